using System.Windows;
using WindowsPhone;
using Xunit;

// The phone is one per process: the emulator, the app and its frame are static there.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs an app in the emulator, as its example starts it, with the given input lines.
static class Phone
{
    public static (int Code, string Screen) Run(Application app, params string[] lines)
    {
        var output = new StringWriter();
        var code = Emulator.Run(app, "/MainPage.xaml", new StringReader(string.Join("\n", lines)), output);
        return (code, output.ToString());
    }
}
