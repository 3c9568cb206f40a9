// Runs the server stand-in: Server [--port N] [--data FILE]; it serves until the process is killed.
using System;
using System.Threading;

namespace Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 8081;
            string dataFile = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") dataFile = args[i + 1];
            }
            var server = new MirageServer();
            server.Start(port, dataFile);
            Console.WriteLine("listening on " + server.BaseUrl);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
