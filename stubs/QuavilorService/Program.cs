// Starts the stand-in for the local analytics service: dotnet run --project stubs/QuavilorService -- [PORT]
using System;
using System.Threading;

namespace QuavilorService
{
    class Program
    {
        static void Main(string[] args)
        {
            var service = new AnalyticsServiceStub(args.Length > 0 ? int.Parse(args[0]) : 0);
            service.Start();
            Console.WriteLine("Listening on 127.0.0.1:" + service.Port + "; registered in " + AnalyticsServiceStub.HostFile);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
