using Xunit;

public class ServicesDemoTests
{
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
        Assert.Contains($"\n{launched}\n", screen);
    }
}
