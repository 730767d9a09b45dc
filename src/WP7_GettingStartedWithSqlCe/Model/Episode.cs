/*
 * LINQ to SQL mapping for an episode row whose Id is supplied by code rather than generated by the
 * database, with its tags joined by matching EpisodeTag._episodeId to Id.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace WP7_GettingStartedWithSqlCe.Model
{
    [Table]
    public class Episode
    {
        private EntitySet<EpisodeTag> _episodeTags;

        [Column(IsPrimaryKey = true, IsDbGenerated = false, CanBeNull = false, DbType = "INT NOT NULL")]
        public int Id { get; set; }

        [Column]
        public int Number { get; set; }

        [Column]
        public string Name { get; set; }

        /// <summary>
        /// The association reads and writes the _episodeTags field directly, not through this
        /// property.
        /// </summary>
        [Association(Storage = "_episodeTags", OtherKey = "_episodeId", ThisKey="Id")]
        public EntitySet<EpisodeTag> EpisodeTags
        {
            get
            {
                return _episodeTags;
            }
            set
            {
                _episodeTags = value;
            }
        }
    }
}
