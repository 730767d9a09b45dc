/*
 * Code-behind that binds the page to a view model built over the app-wide data context.
 */
using Microsoft.Phone.Controls;
using WP7_GettingStartedWithSqlCe.Database;

namespace WP7_GettingStartedWithSqlCe
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        public MainPage()
        {
            InitializeComponent();

            DataContext = new MainPageViewModel(App.VeldevelDataContext);
        }
    }
}
