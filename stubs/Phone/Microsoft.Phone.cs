// Stand-in for the Windows Phone 7.1 SDK's Microsoft.Phone assembly, which exists only on the phone:
// just the members that the app and the start call.
using System;
using System.Windows;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : UIElement
    {
        public object Content { get; private set; }

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        // Makes the page class that the .xaml is named for, from the app's assembly, as the phone does.
        public void Navigate(Uri source)
        {
            try
            {
                var app = Application.Current.GetType();
                var page = app.Namespace + source.OriginalString.Replace(".xaml", "").Replace('/', '.');
                Content = Activator.CreateInstance(app.Assembly.GetType(page, true));
            }
            catch (Exception)
            {
                var failed = new NavigationFailedEventArgs();
                NavigationFailed?.Invoke(this, failed);
                if (!failed.Handled)
                {
                    throw;
                }
                return;
            }
            Navigated?.Invoke(this, new NavigationEventArgs());
        }
    }

    public class PhoneApplicationPage : UIElement
    {
        public object DataContext { get; set; }
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        /// <summary>
        /// None of these events is ever raised in this stub, while the phone raises them as the app
        /// starts, resumes, leaves and closes.
        /// </summary>
        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;

        public event EventHandler<ClosingEventArgs> Closing;
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }
}
