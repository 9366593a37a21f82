/*
 * Runs RestSample on the emulator and taps its XML or JSON button, steering the app's web request
 * through WebRequest.DefaultWebProxy. The proxy is either a local Geocoder serving a street file,
 * or a loopback port with nothing listening. Each test then checks the tail of the screen: the
 * request URI, followed by the result lines or an error.
 */
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

public class RestSampleTests
{
    private const string Uri = "http://where.yahooapis.com/geocode?q=100+Example+St,+Springfield,+IL&appid=YOUR_APP_ID";
    private const string Streets = "Example St|Springfield|IL|0|200|40.000000|-90.000000|41.000000|-88.000000\n";

    [Fact]
    public void StartsOnItsPageWithBothButtons()
    {
        var (code, screen) = Phone.Run(new RestSample.App());

        Assert.Equal(0, code);
        Assert.Equal("--- /MainPage.xaml ---\nREST SAMPLE\ngeocode\n[XML]\n[JSON]\n", screen);
    }

    [Theory]
    [InlineData("XML", Uri)]
    [InlineData("JSON", Uri + "&flags=J")]
    public async Task ShowsTheFirstResultInterpolatedFromTheData(string button, string uri)
    {
        // The expected 40.5 and -89 lie halfway between the data's 40/41 and -90/-88, just as 100
        // lies halfway between 0 and 200.
        var screen = await Tap(button, Streets);

        // Either button prints the URI after the [JSON] line; the JSON button's URI carries the
        // extra &flags=J.
        Assert.EndsWith($"[JSON]\n{uri}\nlat=40.500000\nlong=-89.000000\naddr=100 Example St\n", screen);
    }

    [Fact]
    public async Task ShowsNoResultWhereTheDataLacksTheStreet()
    {
        var screen = await Tap("XML", "Monroe St|Springfield|IL|0|200|40.000000|-90.000000|41.000000|-88.000000\n");

        Assert.EndsWith($"[JSON]\n{Uri}\n", screen);
    }

    [Fact]
    public void ShowsTheErrorWhereTheServiceCannotBeReached()
    {
        // Port 0 lets the system pick a free loopback port; stopping the listener leaves that port
        // closed, so the request through it fails.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        WebRequest.DefaultWebProxy = new WebProxy("http://" + listener.LocalEndpoint);
        listener.Stop();
        var (code, screen) = Phone.Run(new RestSample.App(), "XML");

        Assert.Equal(0, code);
        // The screen ends with the URI and an error line that names the proxy's address and port.
        Assert.Matches($@"\[JSON\]\n{Regex.Escape(Uri)}\n.*\(127\.0\.0\.1:\d+\)\n$", screen);
    }

    // Taps the button in RestSample with the geocoder serving the data, and returns the screen.
    private static async Task<string> Tap(string button, string streets)
    {
        var data = Path.GetTempFileName();
        File.WriteAllText(data, streets);
        // Disposing at the end of the method stops the geocoder after the run.
        await using var geocoder = Geocoder.Program.Start("0", data);
        // DefaultWebProxy is process-wide, so every test sets it before running the app.
        WebRequest.DefaultWebProxy = new WebProxy(geocoder.Urls.First());
        var (code, screen) = Phone.Run(new RestSample.App(), button);
        File.Delete(data);

        Assert.Equal(0, code);
        return screen;
    }
}
