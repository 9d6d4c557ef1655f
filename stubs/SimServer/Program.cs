// Stand-in for the rcssserver3d simulator (a game's server, not rebuilt): command line, runs the server until stopped.
using System;
using System.Globalization;
using System.Threading;

static class Program
{
    /// <summary>
    /// --hold, --kickoff, --ball and --fallen fix the scene, where in rcssserver3d the referee sets
    /// play modes and physics moves ball and bodies.
    /// </summary>
    const string Usage = "usage: SimServer [--port 3100] [--hold 100] [--kickoff cycles] [--ball x,y] [--fallen unum:back|belly]...";

    static void Main(string[] args)
    {
        SimServerOptions options = new SimServerOptions();
        for (int i = 0; i < args.Length; i += 2)
        {
            string value = i + 1 < args.Length ? args[i + 1] : "";
            switch (args[i])
            {
                case "--port": options.Port = int.Parse(value); break;
                case "--hold": options.HoldCycles = int.Parse(value); break;
                case "--kickoff": options.KickOffCycles = int.Parse(value); break;
                case "--ball":
                    string[] xy = value.Split(',');
                    options.BallX = double.Parse(xy[0], CultureInfo.InvariantCulture);
                    options.BallY = double.Parse(xy[1], CultureInfo.InvariantCulture);
                    break;
                case "--fallen":
                    string[] fallen = value.Split(':');
                    options.Fallen[int.Parse(fallen[0])] = fallen[1];
                    break;
                default:
                    Console.Error.WriteLine(Usage);
                    return;
            }
        }
        SimServer server = new SimServer(options, Console.Out);
        server.Start();
        Thread.Sleep(Timeout.Infinite);
    }
}
