/*
 * Fills a newly created database with two standalone tags and 1000 episodes, each with two tags of
 * its own. Neither table generates keys, so every Id here must be unique within its table.
 */
using System.Collections.Generic;
using System.Data.Linq;
using WP7_GettingStartedWithSqlCe.Model;

namespace WP7_GettingStartedWithSqlCe.Database
{
    public static class DatabaseHelper
    {
        public static void SetupDatabase(VeldevelDataContext dataContext)
        {
            var episodes = new List<Episode>();

            var firstEpisodeTag = new EpisodeTag { Id = 1, TagName = "Some Tag 1" };
            var secondEpisodeTag = new EpisodeTag { Id = 2, TagName = "Some Tag 2" };

            dataContext.EpisodeTags.InsertOnSubmit(firstEpisodeTag);
            dataContext.EpisodeTags.InsertOnSubmit(secondEpisodeTag);
            // The standalone tags are saved first and keep a null _episodeId; the per-episode
            // copies only reuse their names.
            dataContext.SubmitChanges();

            // Tag ids are 2i+3 and 2i+4, so episode 0 gets 3 and 4 and episode 999 gets 2001 and
            // 2002; these never collide with each other or with 1 and 2.
            for (var i = 0; i < 1000; i++)
            {
                episodes.Add(new Episode
                {
                    Id = i, 
                    Number = i, 
                    Name = string.Format("Some Catchy Title for Episode # {0}", i),
                    EpisodeTags = new EntitySet<EpisodeTag>
                    {
                        new EpisodeTag { Id = 2 * i + 3, TagName = firstEpisodeTag.TagName, _episodeId = i },
                        new EpisodeTag { Id = 2 * i + 4, TagName = secondEpisodeTag.TagName, _episodeId = i }
                    }
                });
            }

            dataContext.Episodes.InsertAllOnSubmit(episodes);
            dataContext.SubmitChanges();
        }
    }
}
