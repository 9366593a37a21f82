// Stand-in for the phone's platform: the frame that shows one page at a time, its pages and navigation.
// A page is found by its XAML path without regard to case, as on the phone.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using WindowsPhone;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl
    {
        public NavigationService NavigationService { get; internal set; }
    }

    public class PhoneApplicationFrame : ContentControl
    {
        private readonly Stack<(Uri Source, PhoneApplicationPage Page)> backStack = new();

        public PhoneApplicationFrame()
        {
            // The phone navigates the frame that the app creates.
            Current = this;
        }

        internal static PhoneApplicationFrame Current { get; private set; }

        internal Uri Source { get; private set; }

        internal bool CanGoBack => backStack.Count > 0;

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        /// <summary>
        /// Loads and shows the page, and raises its Loaded, before returning, unlike the phone,
        /// where navigation is asynchronous and the page appears later.
        /// </summary>
        public bool Navigate(Uri source)
        {
            var assembly = Application.Current.GetType().Assembly;
            // The whole original string is matched against the resource names, so a query string
            // such as ?id=1 leaves the page unfound here, whereas the phone strips it off and
            // passes it to the page.
            var path = source.OriginalString.TrimStart('/');
            var resource = assembly.GetManifestResourceNames().FirstOrDefault(name => string.Equals(name, path, StringComparison.OrdinalIgnoreCase));
            if (resource == null)
            {
                var failed = new NavigationFailedEventArgs(new InvalidOperationException($"Navigation failed: no page at {source}."));
                NavigationFailed?.Invoke(this, failed);
                if (!failed.Handled)
                    throw failed.Exception;
                return false;
            }
            var className = (string)XamlLoader.Read(assembly, resource).Attribute(XamlLoader.X + "Class");
            var page = (PhoneApplicationPage)Activator.CreateInstance(assembly.GetType(className, true));
            if (Content != null)
                backStack.Push((Source, (PhoneApplicationPage)Content));
            Show(source, page);
            return true;
        }

        internal void GoBack()
        {
            var (source, page) = backStack.Pop();
            Show(source, page);
        }

        private void Show(Uri source, PhoneApplicationPage page)
        {
            Source = source;
            Content = page;
            page.NavigationService = new NavigationService(this);
            Navigated?.Invoke(this, new NavigationEventArgs());
            page.OnLoaded();
        }
    }
}

namespace System.Windows.Navigation
{
    public sealed class NavigationService
    {
        private readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool Navigate(Uri source)
        {
            return frame.Navigate(source);
        }
    }

    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        internal NavigationFailedEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }

        public bool Handled { get; set; }
    }
}
