// Stand-in for App.g.cs, which the phone's XAML build generates from App.xaml: it creates the
// PhoneApplicationService that App.xaml declares and hooks App's four handlers to it.
using Microsoft.Phone.Shell;

namespace WP7_GettingStartedWithSqlCe
{
    public partial class App : System.Windows.Application
    {
        private void InitializeComponent()
        {
            var service = new PhoneApplicationService();
            service.Launching += Application_Launching;
            service.Closing += Application_Closing;
            service.Activated += Application_Activated;
            service.Deactivated += Application_Deactivated;
        }
    }
}
