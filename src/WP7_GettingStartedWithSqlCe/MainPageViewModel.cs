/*
 * View model that loads every stored episode into an observable list for the page to bind to. All
 * loading happens once, in the constructor, through the shared context it is given.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Caliburn.Micro;
using WP7_GettingStartedWithSqlCe.Database;
using WP7_GettingStartedWithSqlCe.Model;

namespace WP7_GettingStartedWithSqlCe
{
    public class MainPageViewModel : PropertyChangedBase
    {
        private readonly VeldevelDataContext _veldevelDataContext;

        private ObservableCollection<Episode> _episodes = new ObservableCollection<Episode>();
        public ObservableCollection<Episode> Episodes
        {
            get
            {
                return _episodes; 
            }
            set
            {
                _episodes = value;
                // Raised only when the whole collection is replaced; the constructor fills the
                // existing collection instead and relies on its own change events.
                NotifyOfPropertyChange(() => Episodes);
            }
        }

        public MainPageViewModel(VeldevelDataContext veldevelDataContext)
        {
            _veldevelDataContext = veldevelDataContext;

            // Runs one query for the whole table, then adds the items one by one; if the table is
            // empty, First below throws InvalidOperationException.
            _veldevelDataContext.Episodes.Select(e => e).ToList().ForEach(x => Episodes.Add(x));

            // This is just forcing a deep load on the current implementation
            // The default behaviour is to lazy load when the EpisodeTags property is accessed.
            var firstEpisode = Episodes.First();
            var episodeTagCount = firstEpisode.EpisodeTags.Count;
        }
    }
}
