// Runs players of the soccer agent, joined as Program.Main joins them, against the simulator stand-in on a free
// loopback port.
using System;
using System.Collections.Generic;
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

    public void Dispose()
    {
        Server.Stop();
        foreach (Thread player in players)
            player.Join(5000);
    }
}
