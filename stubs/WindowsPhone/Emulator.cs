// Stand-in for the phone itself: runs an app from the console. It puts a UI loop under the app, raises its
// lifetime events, navigates to the start page, and then takes one input line at a time: a button's content
// taps it, a list item's text selects it, "back" goes back or, on the first page, closes the app. After each
// step, once what the step started has finished, it prints the screen. A launcher prints itself; a chooser
// also takes the user's answer from the next line. An exception that escapes the app's code goes to
// Application.UnhandledException and, unless handled, ends the app with exit code 1, as the phone ends it.
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace WindowsPhone
{
    public static class Emulator
    {
        private static TextReader input;
        private static TextWriter output;

        public static int Run(Application app, string startPage, TextReader input, TextWriter output)
        {
            Emulator.input = input;
            Emulator.output = output;
            var frame = PhoneApplicationFrame.Current;
            var service = PhoneApplicationService.Current;
            var loop = new UiLoop(app);
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(loop);
            try
            {
                loop.Run(() =>
                {
                    service?.OnLaunching();
                    frame.Navigate(new Uri(startPage, UriKind.Relative));
                });
                PrintScreen(frame);
                for (var line = input.ReadLine(); line != null && !(line == "back" && !frame.CanGoBack); line = input.ReadLine())
                {
                    loop.Run(() =>
                    {
                        if (line == "back")
                            frame.GoBack();
                        else
                            Tap((FrameworkElement)frame.Content, line);
                    });
                    PrintScreen(frame);
                }
                loop.Run(() => service?.OnClosing());
                return 0;
            }
            catch (AppEndedException ended)
            {
                output.WriteLine("The app ended on an unhandled exception: " + ended.InnerException);
                return 1;
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        internal static void Print(string line)
        {
            output.WriteLine(line);
        }

        // Does what the phone does with a task: prints it with the values set on it, with the app deactivated
        // meanwhile; for a chooser, returns the user's answer, "" for none.
        internal static string Show(object task, bool chooser)
        {
            var values = task.GetType().GetProperties()
                .Select(property => (property.Name, Value: property.GetValue(task)))
                .Where(value => value.Value != null)
                .Select(value => $"{value.Name} = {value.Value}")
                .ToList();
            Print(task.GetType().Name + (values.Count > 0 ? " { " + string.Join(", ", values) + " }" : ""));
            PhoneApplicationService.Current?.OnDeactivated();
            string answer = null;
            if (chooser)
            {
                Print("(the answer, or an empty line to cancel)");
                answer = input.ReadLine() ?? "";
            }
            PhoneApplicationService.Current?.OnActivated();
            return answer;
        }

        private static void Tap(FrameworkElement page, string text)
        {
            foreach (var element in page.Descendants())
            {
                if (element is Button button && Equals(button.Content, text))
                {
                    button.OnClick();
                    return;
                }
                if (element is ListBox list && list.Items.FindIndex(item => list.TextOf(item) == text) is var index && index >= 0)
                {
                    list.SelectedIndex = index;
                    return;
                }
            }
            Print($"Nothing on this page is called \"{text}\".");
        }

        private static void PrintScreen(PhoneApplicationFrame frame)
        {
            Print($"--- {frame.Source} ---");
            foreach (var element in ((FrameworkElement)frame.Content).Descendants())
            {
                switch (element)
                {
                    case TextBlock text when !string.IsNullOrEmpty(text.Text):
                        Print(text.Text);
                        break;
                    case Button button:
                        Print($"[{button.Content}]");
                        break;
                    case ListBox list:
                        foreach (var item in list.Items)
                            Print("- " + list.TextOf(item));
                        break;
                    case Image { Source: BitmapImage bitmap }:
                        Print($"(image of {bitmap.Bytes.Length} bytes)");
                        break;
                }
            }
        }
    }

    // The UI thread's loop: what is posted to it runs on the emulator's thread, and it counts the operations
    // under way (a WebClient's among them), so that a step can wait for them.
    internal sealed class UiLoop : SynchronizationContext
    {
        private readonly Application app;
        private readonly BlockingCollection<(SendOrPostCallback Callback, object State)> queue = new();
        private int operations;

        public UiLoop(Application app)
        {
            this.app = app;
        }

        public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));

        public override void OperationStarted() => Interlocked.Increment(ref operations);

        public override void OperationCompleted() => Interlocked.Decrement(ref operations);

        // Runs the action, then what is posted, until nothing is queued and no operation is under way.
        public void Run(Action action)
        {
            Invoke(action);
            while (Volatile.Read(ref operations) > 0 || queue.Count > 0)
                if (queue.TryTake(out var item, 50))
                    Invoke(() => item.Callback(item.State));
        }

        private void Invoke(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception) when (exception is not AppEndedException)
            {
                if (!app.OnUnhandledException(exception))
                    throw new AppEndedException(exception);
            }
        }
    }

    internal sealed class AppEndedException : Exception
    {
        public AppEndedException(Exception inner) : base("The app ended.", inner)
        {
        }
    }
}
