// Stand-in for MainPage.g.cs, which the phone's XAML build generates from MainPage.xaml;
// the phone draws the page's XAML, and nothing here draws it.
namespace WP7_GettingStartedWithSqlCe
{
    public partial class MainPage
    {
        private void InitializeComponent()
        {
        }
    }
}
