// Runs players of the soccer agent, joined as Program.Main joins them, against the simulator stand-in on a free
// loopback port.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using TinMan;
using Xunit;

[CollectionDefinition("Match", DisableParallelization = true)]
public sealed class MatchCollection { }

sealed class Match : IDisposable
{
    readonly List<Thread> players = new List<Thread>();
    public readonly SimServer Server;

    public Match(SimServerOptions options)
    {
        options.Port = 0;
        Server = new SimServer(options, TextWriter.Null);
        Server.Start();
    }

    // Starts a player with the host settings that Program.Main gives it, on this server's port.
    public T Join<T>(T agent, int uniformNumber) where T : IAgent
    {
        AgentHost host = new AgentHost();
        host.HostName = "127.0.0.1";
        host.PortNumber = Server.Port;
        host.DesiredUniformNumber = uniformNumber;
        host.TeamName = StringTable.Lookup(-2094385696);
        Thread thread = new Thread(() => host.Run(agent)) { IsBackground = true };
        thread.Start();
        players.Add(thread);
        return agent;
    }

    // What the server knows of the player with this shirt number, or null before it has joined.
    public SimAgent Player(int uniformNumber)
    {
        return Server.Agents.FirstOrDefault(a => a.Unum == uniformNumber);
    }

    // Waits until the condition holds, for at most the given time; returns whether it held.
    public static bool Until(Func<bool> condition, double seconds = 20)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(seconds);
        while (!condition())
        {
            if (DateTime.UtcNow > end)
                return false;
            Thread.Sleep(20);
        }
        return true;
    }

    // Landmarks seen from a pose (x, y, heading in degrees) at their field spots, flat distances, head straight.
    public static PerceptorState Seen(double x, double y, double heading, params string[] names)
    {
        string see = "(See";
        foreach (string name in names)
        {
            double lx = name[2] == 'L' ? -15 : 15;
            double ly = name == "G1L" || name == "G1R" ? 1.05 : name[0] == 'G' ? -1.05 : name[1] == '1' ? 10 : -10;
            see += string.Format(CultureInfo.InvariantCulture, " ({0} (pol {1:F4} {2:F4} 0))", name,
                Math.Sqrt((lx - x) * (lx - x) + (ly - y) * (ly - y)), Math.Atan2(ly - y, lx - x) * 180 / Math.PI - heading);
        }
        return PerceptorState.Parse(see + ")", null);
    }

    public sealed class LeftSide : ISimulationContext
    {
        public FieldSide TeamSide { get { return FieldSide.Left; } }
        public void Say(string message) { }
        public void Beam(double x, double y, Angle rotation) { }
    }

    // A left-side player off the server, in play, placed by two landmarks, with the ball at (ballX, ballY).
    public static T Placed<T>(T brain, double x, double y, double heading, double ballX, double ballY) where T : SoccerAgent
    {
        ((IAgent)brain).Context = new LeftSide();
        brain.Percepts = PerceptorState.Parse("(time (now 1.00))(GS (team left) (pm PlayOn))", null);
        brain.Localizer.UpdateFromPerception(Seen(x, y, heading, "G1R", "G2R"), 0, PlayerMotion.Idle, FieldSide.Left, 0, false);
        brain.BallPosition = new Vector3(ballX, ballY, 0);
        return brain;
    }

    public void Dispose()
    {
        Server.Stop();
        foreach (Thread player in players)
            player.Join(5000);
    }
}
