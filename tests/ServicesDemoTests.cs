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
}
