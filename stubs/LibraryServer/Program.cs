// Stands in for the library's e-book web service (MyOPAC), which can't be had here.
using System;
using System.Threading;

namespace LibraryServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            var service = new LibraryService(AppDomain.CurrentDomain.BaseDirectory);
            service.Start(port);
            Console.WriteLine("LibraryServer listening on " + service.BaseUrl + " (Ctrl+C to stop)");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
