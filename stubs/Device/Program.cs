// Stand-in device's entry point: hands appbox to the device and reads commands from standard input.
Android.Device.Run(typeof(appbox.MainActivity).Assembly, System.Console.In);
