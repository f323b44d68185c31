// The OM7 library's example: connects to a handheld and uses it through IOm7Handheld only.
using System;
using System.IO;
using System.Linq;
using System.Net;
using GALVONIA.Devices.OM7;

namespace Om7Example
{
    static class Program
    {
        static int Main(string[] args)
        {
            // Exactly one argument, the handheld's IP address, is accepted; anything else prints
            // the usage and exits with 1.
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: Om7Example <address>");
                return 1;
            }

            // IPAddress.Parse throws on text that is not an IP address, so a host name is not
            // accepted here.
            IOm7Handheld handheld = Om7Factory.CreateOM7Handheld(IPAddress.Parse(args[0]));
            Console.WriteLine("Device:      {0}", handheld.DeviceInfo);
            Console.WriteLine("Online:      {0}", handheld.CheckOnline());
            Console.WriteLine("API level:   {0}", handheld.ApiLevel);
            Console.WriteLine("Logging:     {0}", handheld.LogEnabled);

            handheld.Screen.ShowScreen("Om7Example", "Hello from the example");
            handheld.Screen.HideScreen();
            Console.WriteLine("Screen:      shown and hidden");

            // GetTempFileName already creates an empty file, which WriteAllText then overwrites;
            // back is the same name plus .back.
            string local = Path.GetTempFileName();
            string back = local + ".back";
            File.WriteAllText(local, "Sent by Om7Example at " + DateTime.Now.ToString("s"));

            handheld.FileIO.CreateDirectory("/data/incoming/example");
            handheld.FileIO.SendFile(local, "/data/incoming/example/hello.txt", percent => Console.WriteLine("Sending:     {0}%", percent));
            handheld.FileIO.GetFile("/data/incoming/example/hello.txt", back);
            // A byte-for-byte comparison of the file sent and the copy fetched back checks the
            // round trip.
            bool same = File.ReadAllBytes(local).SequenceEqual(File.ReadAllBytes(back));
            Console.WriteLine("Round trip:  {0}", same ? "same bytes" : "DIFFERENT");
            handheld.FileIO.RemoveDirectoryOrFile("/data/incoming/example");

            // The returned value is treated as a name inside the temp folder, so the full path is
            // rebuilt with Path.Combine.
            string logs = handheld.FileIO.GetLogfiles(Path.GetTempPath());
            Console.WriteLine("Log archive: {0}", Path.Combine(Path.GetTempPath(), logs));

            File.Delete(local);
            File.Delete(back);
            // The exit code is 0 only when the round trip matched.
            return same ? 0 : 1;
        }
    }
}
