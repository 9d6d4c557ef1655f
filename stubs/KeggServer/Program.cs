// Stand-in for the KEGG SOAP service (which no longer exists): command line, serves until stopped.
using System;
using System.Threading;

static class Program
{
    static void Main(string[] args)
    {
        int port = new KeggServer().Start(args.Length > 0 ? int.Parse(args[0]) : 8080);
        Console.WriteLine("KEGG stand-in: http://127.0.0.1:" + port + "/KEGG");
        Thread.Sleep(Timeout.Infinite);
    }
}
