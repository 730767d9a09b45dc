/*
 * LINQ to SQL context that maps the Episode and EpisodeTag tables onto a SQL CE file in the app's
 * isolated storage.
 */
using System.Data.Linq;
using WP7_GettingStartedWithSqlCe.Model;

namespace WP7_GettingStartedWithSqlCe.Database
{
    public class VeldevelDataContext : DataContext
    {
        public Table<Episode> Episodes;
        public Table<EpisodeTag> EpisodeTags;
        
        public VeldevelDataContext()
            : base("Data Source=isostore:/VeldevelData.sdf")
        {
        }
    }
}
