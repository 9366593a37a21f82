// Stand-in for the phone's platform: the launchers and choosers that the apps start. The emulator does
// what the phone does with them; a chooser's result comes back through Completed on the UI loop.
using WindowsPhone;

namespace Microsoft.Phone.Tasks
{
    public enum TaskResult
    {
        None,
        OK,
        Cancel
    }

    public enum MarketplaceContentType
    {
        Applications,
        Music
    }

    [Flags]
    public enum MediaPlaybackControls
    {
        None = 0,
        Pause = 1,
        Stop = 2,
        Seek = 4,
        FastForward = 8,
        Rewind = 16,
        Skip = 32,
        All = Pause | Stop | Seek | FastForward | Rewind | Skip
    }

    /// <summary>
    /// Has no Error, unlike the phone's TaskEventArgs, which also reports a failure as an
    /// exception.
    /// </summary>
    public class TaskEventArgs : EventArgs
    {
        public TaskResult TaskResult { get; internal set; }
    }

    public class PhotoResult : TaskEventArgs
    {
        public Stream ChosenPhoto { get; internal set; }
    }

    public class PhoneNumberResult : TaskEventArgs
    {
        public string PhoneNumber { get; internal set; }
    }

    public class EmailResult : TaskEventArgs
    {
        public string Email { get; internal set; }
    }

    public abstract class ChooserBase<TTaskEventArgs> where TTaskEventArgs : TaskEventArgs, new()
    {
        public event EventHandler<TTaskEventArgs> Completed;

        /// <summary>
        /// Blocks until the answer line is read, then posts Completed so that it runs only after
        /// the current step's code, through the UI loop; the phone instead returns at once and
        /// raises Completed when the app is reactivated. Unlike the phone, it never throws
        /// InvalidOperationException on a second Show before the first chooser returns.
        /// </summary>
        public void Show()
        {
            var answer = Emulator.Show(this, true);
            var result = answer == "" ? new TTaskEventArgs() : Answer(answer);
            result.TaskResult = answer == "" ? TaskResult.Cancel : TaskResult.OK;
            SynchronizationContext.Current.Post(_ => Completed?.Invoke(this, result), null);
        }

        // The result for the user's answer, which is not empty.
        internal abstract TTaskEventArgs Answer(string answer);
    }

    public sealed class CameraCaptureTask : ChooserBase<PhotoResult>
    {
        internal override PhotoResult Answer(string answer) => new PhotoResult { ChosenPhoto = new MemoryStream(File.ReadAllBytes(answer)) };
    }

    public sealed class PhotoChooserTask : ChooserBase<PhotoResult>
    {
        internal override PhotoResult Answer(string answer) => new PhotoResult { ChosenPhoto = new MemoryStream(File.ReadAllBytes(answer)) };
    }

    public sealed class PhoneNumberChooserTask : ChooserBase<PhoneNumberResult>
    {
        internal override PhoneNumberResult Answer(string answer) => new PhoneNumberResult { PhoneNumber = answer };
    }

    public sealed class EmailAddressChooserTask : ChooserBase<EmailResult>
    {
        internal override EmailResult Answer(string answer) => new EmailResult { Email = answer };
    }

    public sealed class SaveEmailAddressTask : ChooserBase<TaskEventArgs>
    {
        public string Email { get; set; }

        internal override TaskEventArgs Answer(string answer) => new TaskEventArgs();
    }

    public sealed class SavePhoneNumberTask : ChooserBase<TaskEventArgs>
    {
        public string PhoneNumber { get; set; }

        internal override TaskEventArgs Answer(string answer) => new TaskEventArgs();
    }

    public sealed class PhoneCallTask
    {
        public string PhoneNumber { get; set; }

        public string DisplayName { get; set; }

        public void Show() => Emulator.Show(this, false);
    }

    public sealed class SmsComposeTask
    {
        public string To { get; set; }

        public string Body { get; set; }

        public void Show() => Emulator.Show(this, false);
    }

    public sealed class WebBrowserTask
    {
        public string URL { get; set; }

        public void Show() => Emulator.Show(this, false);
    }

    public sealed class MarketplaceHubTask
    {
        public void Show() => Emulator.Show(this, false);
    }

    public sealed class MarketplaceReviewTask
    {
        public void Show() => Emulator.Show(this, false);
    }

    public sealed class MarketplaceSearchTask
    {
        public MarketplaceContentType ContentType { get; set; }

        public string SearchTerms { get; set; }

        public void Show() => Emulator.Show(this, false);
    }

    public sealed class EmailComposeTask
    {
        public string To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public void Show() => Emulator.Show(this, false);
    }

    public sealed class MarketplaceDetailTask
    {
        public string ContentIdentifier { get; set; }

        public MarketplaceContentType ContentType { get; set; }

        public void Show() => Emulator.Show(this, false);
    }

    public sealed class MediaPlayerLauncher
    {
        public Uri Media { get; set; }

        public MediaPlaybackControls Controls { get; set; }

        public void Show() => Emulator.Show(this, false);
    }

    public sealed class SearchTask
    {
        public string SearchQuery { get; set; }

        public void Show() => Emulator.Show(this, false);
    }
}
