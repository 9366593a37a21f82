// The start of RestSample: the phone's part, which hands the app and its start page to the emulator.
return WindowsPhone.Emulator.Run(new RestSample.App(), "/MainPage.xaml", System.Console.In, System.Console.Out);
