// The start: stands in for the phone, which creates App and opens its first page,
// and prints what MainPage.xaml's ListBox shows.
using System;
using WP7_GettingStartedWithSqlCe;

namespace Start
{
    public static class Program
    {
        public static void Main()
        {
            var app = new App();
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            // Content holds the page already only because this stub's Navigate is synchronous.
            foreach (var episode in ((MainPageViewModel)((MainPage)app.RootFrame.Content).DataContext).Episodes)
            {
                Console.WriteLine(episode.Name);
            }
        }
    }
}
