using Xunit;

public class RestSampleTests
{
    [Fact]
    public void StartsOnItsPageWithBothButtons()
    {
        var (code, screen) = Phone.Run(new RestSample.App());

        Assert.Equal(0, code);
        Assert.Equal("--- /MainPage.xaml ---\nREST SAMPLE\ngeocode\n[XML]\n[JSON]\n", screen);
    }
}
