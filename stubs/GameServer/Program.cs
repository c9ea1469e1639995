// Stand-in for the game's own server (not rebuilt): the command line.
//   dotnet run --project stubs/GameServer -- --port 7123 [key=data ...]
// e.g. WELCOME=Medal_Count:100|Gem_Count:5|God:3 (quote it in a shell: '|'). Ctrl+C or SIGTERM stops it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace SlimeGameServer
{
    internal static class Program
    {
        const string Usage = "usage: GameServer [--port 7123] [couponKey=couponData ...]";

        static int Main(string[] args)
        {
            GameServerOptions options = new GameServerOptions();
            List<string> coupons = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i], value = null;
                if (a.StartsWith("--", StringComparison.Ordinal) && a.Contains("="))
                {
                    value = a.Substring(a.IndexOf('=') + 1);
                    a = a.Substring(0, a.IndexOf('='));
                }
                if (a == "--port")
                {
                    if (value == null && i + 1 < args.Length) value = args[++i];
                    int port;
                    if (int.TryParse(value, out port) && port > 0 && port < 65536) options.Port = port;
                    else { Console.Error.WriteLine(a + " needs a value\n" + Usage); return 2; }
                }
                else if (a == "--help" || a == "-h") { Console.WriteLine(Usage); return 0; }
                else if (!a.StartsWith("-", StringComparison.Ordinal) && a.IndexOf('=') > 0) coupons.Add(a);
                else { Console.Error.WriteLine("unknown argument: " + a + "\n" + Usage); return 2; }
            }
            options.Coupons = coupons.ToArray();

            ManualResetEventSlim stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            using PosixSignalRegistration term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Set(); });
            using (GameServerHost.Start(options))
            {
                Console.WriteLine("game server stand-in on http://127.0.0.1:" + options.Port + "/api/, " + coupons.Count + " coupon(s); Ctrl+C stops it");
                stop.Wait();
            }
            Console.WriteLine("stopped");
            return 0;
        }
    }
}
