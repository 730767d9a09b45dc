using System.IO;
using System.Linq;
using WP7_GettingStartedWithSqlCe.Database;
using Xunit;

namespace WP7_GettingStartedWithSqlCe.Tests
{
    // The app's data lands in the folder "isostore:" of the working directory, so the tests run one at a time.
    public class AppTests
    {
        private static readonly string[] Names = Enumerable.Range(0, 1000).Select(i => "Some Catchy Title for Episode # " + i).ToArray();

        [Fact]
        public void FirstLaunchCreatesAndSeedsTheDatabase()
        {
            if (Directory.Exists("isostore:"))
            {
                Directory.Delete("isostore:", true);
            }

            new App();

            AssertSeeded();
        }

        [Fact]
        public void LaterLaunchReusesTheDatabase()
        {
            new App();
            new App();

            AssertSeeded();
        }

        private static void AssertSeeded()
        {
            using (var dataContext = new VeldevelDataContext())
            {
                Assert.Equal(new[] { "Some Tag 1", "Some Tag 2" }, dataContext.EpisodeTags.OrderBy(t => t.Id).Select(t => t.TagName));
                var episodes = dataContext.Episodes.OrderBy(e => e.Id).ToList();
                Assert.Equal(Enumerable.Range(0, 1000), episodes.Select(e => e.Id));
                Assert.Equal(Enumerable.Range(0, 1000), episodes.Select(e => e.Number));
                Assert.Equal(Names, episodes.Select(e => e.Name));
            }
        }
    }
}
