/*
 * Runs Services_Demo on the emulator, feeding it input lines in order. The first line picks a task
 * from the main page's list and the second taps a button on that task's page. Later lines answer
 * the chooser that opens: a value, a photo path or "yes", while an empty line cancels. "back"
 * returns to the main page. The tests check the screens printed in turn, each headed by "--- " and
 * its page path.
 */
using Xunit;

public class ServicesDemoTests
{
    /// <summary>
    /// The whole main-page screen: header, title, then the launcher tasks and chooser tasks, each
    /// prefixed by "- ".
    /// </summary>
    private const string MainPage = "--- /MainPage.xaml ---\nSERVICES DEMO\ntasks\nLaunchers\n- EmailComposeTask\n- MarketplaceDetailTask\n"
        + "- MarketplaceHubTask\n- MarketplaceSearchTask\n- MarketplaceReviewTask\n- MediaPlayerLauncher\n- PhoneCallTask\n- SearchTask\n"
        + "- SmsComposeTask\n- WebBrowserTask\nChoosers\n- CameraCaptureTask\n- PhotoChooserTask\n- SaveEmailAddressTask\n"
        + "- EmailAddressChooserTask\n- SavePhoneNumberTask\n- PhoneNumberChooserTask\n";

    [Fact]
    public void MainPageListsTheTasksAndOpensThePickedOneAgainAfterBack()
    {
        var (code, screen) = Phone.Run(new Services_Demo.App(), "PhoneCallTask", "back", "PhoneCallTask");

        const string callPage = "--- /PhoneCallTaskPage.xaml ---\nSERVICES DEMO\n[Call Me]\n";
        Assert.Equal(0, code);
        // Going back redraws the main page in full, and picking the same task again shows its page
        // again unchanged.
        Assert.Equal(MainPage + callPage + MainPage + callPage, screen);
    }

    [Theory]
    [InlineData("EmailComposeTask", "Compose Email", "EmailComposeTask { To = someone@mail.example, Subject = Services Demo, Body = You got to check out the App I am working on! }")]
    [InlineData("MarketplaceDetailTask", "Show Details", "MarketplaceDetailTask { ContentIdentifier = 11111111-2222-3333-4444-555555555555, ContentType = Applications }")]
    [InlineData("MarketplaceHubTask", "Marketplace", "MarketplaceHubTask")]
    [InlineData("MarketplaceSearchTask", "Search Applications", "MarketplaceSearchTask { ContentType = Applications, SearchTerms = jaldaza }")]
    [InlineData("MarketplaceSearchTask", "Search Music", "MarketplaceSearchTask { ContentType = Music, SearchTerms = artist or title }")]
    [InlineData("MarketplaceReviewTask", "Review", "MarketplaceReviewTask")]
    [InlineData("MediaPlayerLauncher", "Play Media", "MediaPlayerLauncher { Media = http://media.example/sample.wmv, Controls = All }")]
    [InlineData("PhoneCallTask", "Call Me", "PhoneCallTask { PhoneNumber = 1231231234, DisplayName = ABC, Corp. }")]
    [InlineData("SearchTask", "Search", "SearchTask { SearchQuery = Windows Phone }")]
    [InlineData("SmsComposeTask", "Compose SMS", "SmsComposeTask { To = 18131231234, Body = You got to check out the App I am working on! }")]
    [InlineData("WebBrowserTask", "Browse", "WebBrowserTask { URL = http://www.WindowsPhone.com }")]
    public void EachLauncherOpensItsPageAndLaunches(string task, string button, string launched)
    {
        var (code, screen) = Phone.Run(new Services_Demo.App(), task, button);

        Assert.Equal(0, code);
        Assert.Contains($"[{button}]\n", screen);
        // The launched task is printed on a line of its own, with its settings in braces where it
        // has any.
        Assert.Contains($"\n{launched}\n", screen);
    }

    [Theory]
    [InlineData("PhoneNumberChooserTask", "Choose Phone Number", "5551234", "Selected phone # is: 5551234")]
    [InlineData("EmailAddressChooserTask", "Choose Email Address", "someone@mail.example", "Selected email is: someone@mail.example")]
    [InlineData("SavePhoneNumberTask", "Save Phone Number", "yes", "Phone number saved.")]
    [InlineData("SaveEmailAddressTask", "Save Email Address", "yes", "Email was saved.")]
    public void EachChooserShowsWhatComesBack(string task, string button, string answer, string message)
    {
        var (code, screen) = Phone.Run(new Services_Demo.App(), task, button, answer);

        Assert.Equal(0, code);
        // A chooser's result is reported as a MessageBox line after the answer is read.
        Assert.Contains($"\nMessageBox: {message}\n", screen);
    }

    [Theory]
    [InlineData("CameraCaptureTask", "Take Photo")]
    [InlineData("PhotoChooserTask", "Choose Photo")]
    public void EachPhotoPageShowsThePhotoAndDropsItOnCancel(string task, string button)
    {
        var photo = Path.GetTempFileName();
        File.WriteAllBytes(photo, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg=="));
        // The button is tapped twice: first the photo path is answered, then the empty line
        // cancels.
        var (code, screen) = Phone.Run(new Services_Demo.App(), task, button, photo, button, "");
        File.Delete(photo);

        // Splitting on the page header makes the last two parts the screens printed after the
        // answer and after the cancel.
        var screens = screen.Split("--- ");
        Assert.Equal(0, code);
        // With the photo answered, the page shows the image by its size in bytes under the button.
        Assert.Contains($"[{button}]\n(image of 70 bytes)\n", screens[^2]);
        // After cancelling, the page ends at its button, with no image line.
        Assert.EndsWith($"[{button}]\n", screens[^1]);
    }

    [Theory]
    [InlineData("CameraCaptureTask", "Take Photo")]
    [InlineData("PhotoChooserTask", "Choose Photo")]
    [InlineData("SaveEmailAddressTask", "Save Email Address")]
    [InlineData("EmailAddressChooserTask", "Choose Email Address")]
    [InlineData("SavePhoneNumberTask", "Save Phone Number")]
    [InlineData("PhoneNumberChooserTask", "Choose Phone Number")]
    public void EachChooserCancelledShowsTheCancelResult(string task, string button)
    {
        var (code, screen) = Phone.Run(new Services_Demo.App(), task, button, "");

        Assert.Equal(0, code);
        // The cancel message is shown before the task's page is drawn again, and that page is the
        // last thing on the screen.
        Assert.EndsWith($"\nMessageBox: Task returned with Cancel result.\n--- /{task}Page.xaml ---\nSERVICES DEMO\n[{button}]\n", screen);
    }
}
