// Stand-in for the phone's platform: the elements that the apps' XAML names, with the members that the apps
// and the emulator use. Only FrameworkElement keeps a tree: Parent, the children, DataContext and bindings.
using System.Collections;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using WindowsPhone;

namespace System.Windows
{
    public class RoutedEventArgs : EventArgs
    {
    }

    public class FrameworkElement
    {
        private object dataContext;

        public string Name { get; set; }

        public FrameworkElement Parent { get; internal set; }

        // Set here or inherited from the parent; setting it applies the bindings below this element.
        public object DataContext
        {
            get { return dataContext ?? Parent?.DataContext; }
            set
            {
                dataContext = value;
                foreach (var element in Descendants())
                    foreach (var (property, path) in element.Bindings)
                        property.SetValue(element, XamlLoader.Evaluate(element.DataContext, path));
            }
        }

        internal List<(PropertyInfo Property, string Path)> Bindings { get; } = new();

        public event EventHandler<RoutedEventArgs> Loaded;

        public object FindName(string name)
        {
            return Descendants().FirstOrDefault(element => element.Name == name);
        }

        internal void OnLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
        }

        internal virtual IEnumerable<FrameworkElement> LogicalChildren()
        {
            return Enumerable.Empty<FrameworkElement>();
        }

        // This element and all below it, in the order of the XAML.
        internal IEnumerable<FrameworkElement> Descendants()
        {
            return LogicalChildren().SelectMany(child => child.Descendants()).Prepend(this);
        }
    }
}

namespace System.Windows.Controls
{
    public class Panel : FrameworkElement
    {
        internal List<FrameworkElement> Children { get; } = new();

        internal override IEnumerable<FrameworkElement> LogicalChildren() => Children;
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }

        internal override IEnumerable<FrameworkElement> LogicalChildren()
        {
            return Content is FrameworkElement element ? new[] { element } : Enumerable.Empty<FrameworkElement>();
        }
    }

    public class Button : ContentControl
    {
        public event EventHandler<RoutedEventArgs> Click;

        internal void OnClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Image : FrameworkElement
    {
        public ImageSource Source { get; set; }
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
    }

    public class ListBox : FrameworkElement
    {
        private int selectedIndex = -1;

        public IEnumerable ItemsSource { get; set; }

        public string DisplayMemberPath { get; set; }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex)
                    return;
                selectedIndex = value;
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
        }

        public object SelectedItem
        {
            get { return selectedIndex < 0 ? null : Items[selectedIndex]; }
            set { SelectedIndex = Items.IndexOf(value); }
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        internal List<object> Items => ItemsSource?.Cast<object>().ToList() ?? new List<object>();

        // What the list shows for an item: its DisplayMemberPath, or the item itself.
        internal string TextOf(object item)
        {
            return (DisplayMemberPath == null ? item : XamlLoader.Evaluate(item, DisplayMemberPath))?.ToString();
        }
    }
}

namespace System.Windows.Media
{
    public abstract class ImageSource
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        internal byte[] Bytes { get; private set; }

        public void SetSource(Stream streamSource)
        {
            using var copy = new MemoryStream();
            streamSource.CopyTo(copy);
            Bytes = copy.ToArray();
        }
    }
}

namespace System.Windows.Ink
{
    // The apps name this namespace in using directives only.
    internal static class Placeholder
    {
    }
}

namespace System.Windows.Media.Animation
{
    // The apps name this namespace in using directives only.
    internal static class Placeholder
    {
    }
}
