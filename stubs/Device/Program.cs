// The device's console: starts the app and reads one command a line (see README.md).
using System;

namespace Device
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var device = new Handset();
            Console.WriteLine(device.Start());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                if (line == "quit") break;
                Console.WriteLine("> " + line);
                Console.WriteLine(device.Run(line));
                if (device.Closed) { Console.WriteLine("(the app is closed)"); break; }
            }
            return 0;
        }
    }
}
