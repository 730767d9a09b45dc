/*
 * LINQ to SQL mapping for a tag row that may belong to one episode through the nullable _episodeId
 * column; a null value leaves the tag unattached.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace WP7_GettingStartedWithSqlCe.Model
{
    [Table]
    public class EpisodeTag
    {
        [Column] 
        internal int? _episodeId;

        private EntityRef<Episode> _episode;

        [Column(IsPrimaryKey = true, IsDbGenerated = false, CanBeNull = false, DbType = "INT NOT NULL")]
        public int Id { get; set; }

        [Column]
        public string TagName { get; set; }

        /// <summary>
        /// Reading Entity loads the owning episode through _episodeId on first access.
        /// </summary>
        [Association(Storage = "_episode", ThisKey="_episodeId", OtherKey="Id", IsForeignKey = true)]
        public Episode Episode {
            get
            {
                return _episode.Entity;
            }
            set
            {
                _episode.Entity = value;
            }
        }
    }
}
