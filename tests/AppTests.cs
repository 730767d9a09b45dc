/*
 * Runs the app end to end against the SQLite-backed database, checking the seeded data, the main
 * page's episode list and its change notice. A first launch must create the database and seed two
 * tags and 1000 episodes that each carry both tags. A second launch must reuse the file without
 * adding rows. The start program must print every episode name, and assigning Episodes must raise
 * PropertyChanged.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using WP7_GettingStartedWithSqlCe.Database;
using WP7_GettingStartedWithSqlCe.Model;
using Xunit;

namespace WP7_GettingStartedWithSqlCe.Tests
{
    // The app's data lands in the folder "isostore:" of the working directory, so the tests run one at a time.
    public class AppTests
    {
        /// <summary>
        /// The expected names for indexes 0 to 999, so the first is "Some Catchy Title for Episode
        /// # 0".
        /// </summary>
        private static readonly string[] Names = Enumerable.Range(0, 1000).Select(i => "Some Catchy Title for Episode # " + i).ToArray();

        [Fact]
        public void FirstLaunchCreatesAndSeedsTheDatabase()
        {
            // Deleting the folder makes the App constructor find no database, so it takes the path
            // that creates and seeds it.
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
            // If this second launch seeded again, there would be more than 1000 episodes and the
            // checks in AssertSeeded would fail.
            new App();

            AssertSeeded();
        }

        [Fact]
        public void StartListsTheEpisodesOnTheMainPage()
        {
            // The console is restored in finally, so a failing Main doesn't leave later output
            // going to the writer.
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Start.Program.Main();
            }
            finally
            {
                Console.SetOut(console);
            }

            // Main keeps no reference to its App, so it is reached through Application.Current,
            // which the latest App constructor set.
            var app = (App)Application.Current;
            Assert.Same(app.RootFrame, app.RootVisual);
            var viewModel = Assert.IsType<MainPageViewModel>(Assert.IsType<MainPage>(app.RootFrame.Content).DataContext);
            Assert.Equal(Names, viewModel.Episodes.Select(e => e.Name));
            // Each name ends with a newline, and RemoveEmptyEntries drops the empty piece after
            // the last one.
            Assert.Equal(Names, output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void SettingEpisodesTellsTheListBox()
        {
            var app = new App();
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            var viewModel = (MainPageViewModel)((MainPage)app.RootFrame.Content).DataContext;

            Assert.PropertyChanged(viewModel, "Episodes", () => viewModel.Episodes = new ObservableCollection<Episode>());
        }

        private static void AssertSeeded()
        {
            using (var dataContext = new VeldevelDataContext())
            {
                var tagNames = new[] { "Some Tag 1", "Some Tag 2" };
                // Only the tags with ids 1 and 2 are checked, in id order.
                Assert.Equal(tagNames, dataContext.EpisodeTags.Where(t => t.Id <= 2).OrderBy(t => t.Id).Select(t => t.TagName));
                var episodes = dataContext.Episodes.OrderBy(e => e.Id).ToList();
                Assert.Equal(Enumerable.Range(0, 1000), episodes.Select(e => e.Id));
                Assert.Equal(Enumerable.Range(0, 1000), episodes.Select(e => e.Number));
                Assert.Equal(Names, episodes.Select(e => e.Name));
                // Every episode must link to both seeded tags.
                Assert.All(episodes, e => Assert.Equal(tagNames, e.EpisodeTags.OrderBy(t => t.Id).Select(t => t.TagName)));
            }
        }
    }
}
