// Starts the replacement for the rental company's reservation web service: ReservationService.exe <port> [data-file].
using System;
using System.Threading;

namespace ReservationService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: ReservationService.exe <port> [data-file]");
                return 2;
            }
            var server = new Server(args.Length > 1 ? args[1] : Server.DefaultDataFile);
            server.Start(port);
            Console.WriteLine($"ReservationService listening on {server.BaseUrl} (SOAP at {server.Url})");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
