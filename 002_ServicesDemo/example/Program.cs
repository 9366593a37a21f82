// The start of Services_Demo: the phone's part, which hands the app and its start page to the emulator.
return WindowsPhone.Emulator.Run(new Services_Demo.App(), "/MainPage.xaml", System.Console.In, System.Console.Out);
