/*
 * Application object that builds the phone frame, breaks into the debugger on crashes and failed
 * navigation, and on first run creates and seeds the local SQL CE database. The constructor works
 * in a fixed order: it attaches the exception handler, loads the XAML-defined parts, builds the
 * frame, and only then opens the shared data context. The frame becomes visible only after its
 * first navigation, when CompleteInitializePhoneApplication moves it into RootVisual and detaches
 * itself. Pages read the static data context to query the database.
 */
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using WP7_GettingStartedWithSqlCe.Database;

namespace WP7_GettingStartedWithSqlCe
{
    public partial class App
    {
        /// <summary>
        /// Hosts every page; it is created in InitializePhoneApplication but is not shown until its
        /// first Navigated event.
        /// </summary>
        public PhoneApplicationFrame RootFrame { get; private set; }
        /// <summary>
        /// Assigned once in the constructor, before any page can be navigated to; MainPage passes
        /// this same instance to its view model, so pages share one change tracker.
        /// </summary>
        public static VeldevelDataContext VeldevelDataContext { get; set; }
        /// <summary>
        /// InitializePhoneApplication reads this guard so that the frame and its handlers are
        /// created at most once.
        /// </summary>
        private bool phoneApplicationInitialized = false;

        public App()
        {
            // Attached first so the handler is in place for everything that follows.
            UnhandledException += Application_UnhandledException;
            InitializeComponent();
            InitializePhoneApplication();

            #region Profiling Code
            // Show graphics profiling information while debugging.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // Display the current frame rate counters.
                Current.Host.Settings.EnableFrameRateCounter = true;

                // Prevent the screen from turning off while under the debugger by disabling
                // the application's idle detection.
                // Caution:- Use this under debug mode only. Application that disables user idle detection will continue to run
                // and consume battery power when the user is not using the phone.
                PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
            }
            #endregion
            // Creates the context for the database file named in VeldevelDataContext; no query
            // runs here.
            VeldevelDataContext = new VeldevelDataContext();

            // Seeding runs only on the launch that finds no database file, so existing data is
            // never overwritten or duplicated; CreateDatabase builds the schema from the Episode
            // and EpisodeTag mappings before DatabaseHelper fills it.
            if (!VeldevelDataContext.DatabaseExists())
            {
                VeldevelDataContext.CreateDatabase();
                DatabaseHelper.SetupDatabase(VeldevelDataContext);
            }
        }

        // Code to execute when the application is launching (eg, from Start)
        // This code will not execute when the application is reactivated
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
        }

        // Code to execute when the application is activated (brought to foreground)
        // This code will not execute when the application is first launched
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
        }

        // Code to execute when the application is deactivated (sent to background)
        // This code will not execute when the application is closing
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        // Code to execute when the application is closing (eg, user hit Back)
        // This code will not execute when the application is deactivated
        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        // Code to execute if a navigation fails
        private void RootFrame_NavigationFailed(object sender, System.Windows.Navigation.NavigationFailedEventArgs e)
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // A navigation has failed; break into the debugger
                System.Diagnostics.Debugger.Break();
            }
        }

        // Code to execute on Unhandled Exceptions
        private void Application_UnhandledException(object sender, System.Windows.ApplicationUnhandledExceptionEventArgs e)
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // An unhandled exception has occurred; break into the debugger
                System.Diagnostics.Debugger.Break();
            }
        }

        // Do not add any additional code to this method
        private void InitializePhoneApplication()
        {
            // A second call returns early, so the Navigated and NavigationFailed handlers are
            // never attached twice.
            if (phoneApplicationInitialized)
                return;

            // Create the frame but don't set it as RootVisual yet; this allows the splash
            // screen to remain active until the application is ready to render.
            RootFrame = new PhoneApplicationFrame();
            // CompleteInitializePhoneApplication removes this handler, so it fires only for the
            // first navigation.
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // Handle navigation failures
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            // Ensure we don't initialize again
            phoneApplicationInitialized = true;
        }

        // Do not add any additional code to this method
        private void CompleteInitializePhoneApplication(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            // Set the root visual to allow the application to render
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            // Remove this handler since it is no longer needed
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }
    }
}
