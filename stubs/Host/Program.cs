// The start command of the headless host: starts the app as the phone would, runs it until the start is over,
// prints what it shows. "dotnet run --project stubs/Host [-- seconds]" keeps it running that many seconds more.
using System;
using System.Globalization;

namespace NorvoNia.Headless
{
    static class Program
    {
        static int Main(string[] args)
        {
            try
            {
                Host.Start();
                if (args.Length > 0 && double.TryParse(args[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
                    Host.Run(TimeSpan.FromSeconds(seconds));
                Console.WriteLine(Host.Describe());
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine("The app crashed: " + e);
                return 1;
            }
        }
    }
}
