// Stand-in for the ZenroLin server (the real one cannot be had here), not the real server: the
// command line that runs ZenroLinServerStandIn until the process is killed.
using System;
using System.Threading;

namespace ZenroLinServer
{
    internal static class Program
    {
        /// <summary>
        /// ZenroLinServer.exe --port 8731 --connection "server database" --exceptions file
        /// </summary>
        private static int Main(string[] args)
        {
            int port = 8731;
            string connection = null, exceptions = "exceptions.log";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--connection": connection = args[i + 1]; break;
                    case "--exceptions": exceptions = args[i + 1]; break;
                    default: return Usage();
                }
            }
            if (connection == null || args.Length % 2 != 0)
                return Usage();

            ZenroLinServerStandIn server = new ZenroLinServerStandIn();
            server.Start(port, connection, exceptions);
            Console.WriteLine("listening on http://127.0.0.1:{0}/", port);
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static int Usage()
        {
            Console.Error.WriteLine("usage: ZenroLinServer.exe --port 8731 --connection \"<connection string>\" --exceptions <file>");
            return 2;
        }
    }
}
