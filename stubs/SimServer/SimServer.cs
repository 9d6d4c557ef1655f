// Stand-in for the rcssserver3d simulator (a game's server, not rebuilt): serves agents on loopback with length-framed
// S-expressions in lock-step cycles of 20 ms. No physics: bodies stay where beamed, joints move by the commanded speeds,
// the ball lies where the scene puts it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

public sealed class SimServerOptions
{
    public int Port = 3100;
    public int HoldCycles = 100;      // BeforeKickOff cycles after the last agent joined
    public int KickOffCycles;         // KickOff_Left cycles before PlayOn (0: straight to PlayOn)
    public double BallX, BallY;
    public Dictionary<int, string> Fallen = new Dictionary<int, string>();   // unum -> "back" or "belly"
}

public sealed class SimAgent
{
    public static readonly string[] Joints = { "hj1", "hj2", "laj1", "laj2", "laj3", "laj4", "raj1", "raj2", "raj3", "raj4",
        "llj1", "llj2", "llj3", "llj4", "llj5", "llj6", "rlj1", "rlj2", "rlj3", "rlj4", "rlj5", "rlj6" };
    internal static readonly string[] Effectors = Joints.Select(j => j.Replace('j', 'e')).ToArray();

    internal readonly TcpClient Client;
    internal readonly double[] Speeds = new double[22];   // degrees per cycle
    internal readonly List<string> commands = new List<string>();
    internal string PendingSay;
    internal bool Ready, Synced;

    internal SimAgent(TcpClient client)
    {
        Client = client;
    }

    public int Unum { get; internal set; }
    public string Team { get; internal set; }
    public bool Left { get; internal set; }
    public double X { get; internal set; }
    public double Y { get; internal set; }
    public double Heading { get; internal set; }   // degrees, counter-clockwise from +x
    public readonly double[] Angles = new double[22];   // degrees, in the order of Joints

    // Every command received except (syn), as sent.
    public string[] Commands()
    {
        lock (commands)
            return commands.ToArray();
    }
}

public sealed class SimServer : IDisposable
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly (string Name, double X, double Y, double Z)[] Landmarks = {
        ("F1L", -15, 10, 0), ("F2L", -15, -10, 0), ("F1R", 15, 10, 0), ("F2R", 15, -10, 0),
        ("G1L", -15, 1.05, 0.8), ("G2L", -15, -1.05, 0.8), ("G1R", 15, 1.05, 0.8), ("G2R", 15, -1.05, 0.8) };
    const double CameraHeight = 0.5;

    readonly SimServerOptions options;
    readonly TextWriter log;
    readonly List<SimAgent> agents = new List<SimAgent>();
    TcpListener listener;
    Thread acceptThread, stepThread;
    volatile bool running;
    string leftTeam, mode = "BeforeKickOff";
    int cycle, lastJoin, playStart = -1;

    public SimServer(SimServerOptions options, TextWriter log)
    {
        this.options = options;
        this.log = TextWriter.Synchronized(log);
    }

    public int Port { get; private set; }

    public IList<SimAgent> Agents
    {
        get { lock (agents) return agents.Where(a => a.Ready).ToList(); }
    }

    public void Start()
    {
        listener = new TcpListener(IPAddress.Loopback, options.Port);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        running = true;
        acceptThread = new Thread(Accept) { IsBackground = true };
        stepThread = new Thread(StepLoop) { IsBackground = true };
        acceptThread.Start();
        stepThread.Start();
        log.WriteLine("listening on 127.0.0.1:{0}", Port);
    }

    public void Stop()
    {
        if (!running)
            return;
        running = false;
        listener.Stop();
        lock (agents)
            foreach (SimAgent agent in agents)
                agent.Client.Close();
        acceptThread.Join();
        stepThread.Join();
    }

    public void Dispose()
    {
        Stop();
    }

    void Accept()
    {
        while (running)
        {
            SimAgent agent;
            try
            {
                agent = new SimAgent(listener.AcceptTcpClient());
            }
            catch (SocketException)
            {
                return;
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            agent.Client.SendTimeout = 5000;
            lock (agents)
                agents.Add(agent);
            new Thread(() => Read(agent)) { IsBackground = true }.Start();
        }
    }

    void Read(SimAgent agent)
    {
        try
        {
            Stream stream = agent.Client.GetStream();
            byte[] head = new byte[4];
            while (ReadFull(stream, head))
            {
                byte[] body = new byte[head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3]];
                if (!ReadFull(stream, body))
                    break;
                foreach (string command in TopLevel(Encoding.ASCII.GetString(body)))
                    Apply(agent, command);
            }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        catch (InvalidOperationException) { }
        lock (agents)
            agents.Remove(agent);
        agent.Client.Close();
        if (agent.Ready && running)
            Print(agent, "disconnected");
    }

    static bool ReadFull(Stream stream, byte[] buffer)
    {
        for (int done = 0, n; done < buffer.Length; done += n)
            if ((n = stream.Read(buffer, done, buffer.Length - done)) == 0)
                return false;
        return true;
    }

    // Splits "(a ...)(b (c ...))" into its top-level expressions.
    static IEnumerable<string> TopLevel(string text)
    {
        for (int i = 0, depth = 0, start = 0; i < text.Length; i++)
        {
            if (text[i] == '(' && depth++ == 0)
                start = i;
            else if (text[i] == ')' && --depth == 0)
                yield return text.Substring(start, i - start + 1);
        }
    }

    void Apply(SimAgent agent, string command)
    {
        Match m = Regex.Match(command, @"^\(\s*([^\s()]+)\s*(.*)\)$", RegexOptions.Singleline);
        string name = m.Groups[1].Value, rest = m.Groups[2].Value.Trim();
        if (name != "syn")
            lock (agent.commands)
                agent.commands.Add(command);
        lock (agents)
        {
            // A speed is added to its angle once per cycle with no bound, unlike rcssserver3d,
            // where the effector drives a simulated joint that stops at its limits.
            int joint = Array.IndexOf(SimAgent.Effectors, name);
            if (joint >= 0)
                agent.Speeds[joint] = double.Parse(rest, Inv);
            else if (name == "syn")
                agent.Synced = true;
            else if (name == "init")
                Init(agent, rest);
            else if (name == "say")
            {
                agent.PendingSay = rest;
                Print(agent, "says " + rest);
            }
            else if (name == "beam")
            {
                // A beam is taken in every play mode; rcssserver3d takes beams only before
                // kick-off and after a goal.
                double[] v = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, Inv)).ToArray();
                // A right-side team beams in its own frame: mirrored through the origin.
                agent.X = agent.Left ? v[0] : -v[0];
                agent.Y = agent.Left ? v[1] : -v[1];
                agent.Heading = agent.Left ? v[2] : v[2] + 180;
                Print(agent, string.Format(Inv, "beam {0} -> at ({1:F2}, {2:F2}) heading {3:F0}", rest, agent.X, agent.Y, Normalise(agent.Heading)));
            }
        }
    }

    // The team name may be empty (or missing): every empty name is one team.
    void Init(SimAgent agent, string rest)
    {
        Match unum = Regex.Match(rest, @"\(unum\s+(\d+)\s*\)");
        // An unum of 0, or none at all, stays 0 here, where rcssserver3d gives such an agent the
        // next free number of its team.
        agent.Unum = unum.Success ? int.Parse(unum.Groups[1].Value) : 0;
        agent.Team = Regex.Match(rest, @"\(teamname\s*([^\s()]*)\s*\)").Groups[1].Value;
        if (leftTeam == null)
            leftTeam = agent.Team;
        agent.Left = agent.Team == leftTeam;
        // Until beamed it stands on its own half beside the field, facing it.
        agent.X = agent.Left ? -agent.Unum : agent.Unum;
        agent.Y = -10.5;
        agent.Heading = 90;
        agent.Ready = agent.Synced = true;
        lastJoin = cycle;
        Print(agent, string.Format("connected: unum {0}, team \"{1}\", side {2}", agent.Unum, agent.Team, agent.Left ? "left" : "right"));
    }

    // Steps once every agent has answered with (syn), at most every 20 ms; after 1 s without an answer it steps anyway.
    void StepLoop()
    {
        DateTime last = DateTime.UtcNow;
        while (running)
        {
            Thread.Sleep(2);
            lock (agents)
            {
                List<SimAgent> ready = agents.Where(a => a.Ready).ToList();
                double waited = (DateTime.UtcNow - last).TotalMilliseconds;
                if (ready.Count == 0 || waited < 20 || waited < 1000 && ready.Any(a => !a.Synced))
                    continue;
                last = DateTime.UtcNow;
                Step(ready);
            }
        }
    }

    void Step(List<SimAgent> ready)
    {
        cycle++;
        string next = mode;
        if (mode == "BeforeKickOff" && cycle - lastJoin > options.HoldCycles)
            next = options.KickOffCycles > 0 ? "KickOff_Left" : "PlayOn";
        else if (mode == "KickOff_Left" && cycle - playStart >= options.KickOffCycles)
            next = "PlayOn";
        if (next != mode)
        {
            if (mode == "BeforeKickOff")
                playStart = cycle;
            mode = next;
            log.WriteLine("cycle {0}: play mode {1}", cycle, mode);
        }
        double time = cycle * 0.02, gameTime = playStart < 0 ? 0 : (cycle - playStart) * 0.02;
        foreach (SimAgent a in ready)
            for (int i = 0; i < a.Angles.Length; i++)
                a.Angles[i] += a.Speeds[i];
        List<SimAgent> speakers = ready.Where(a => a.PendingSay != null).ToList();
        foreach (SimAgent a in ready)
        {
            StringBuilder m = new StringBuilder();
            m.AppendFormat(Inv, "(time (now {0:F2}))(GS (unum {1}) (team {2}) (t {3:F2}) (pm {4}))(GYR (n torso) (rt 0.00 0.00 0.00))",
                time, a.Unum, a.Left ? "left" : "right", gameTime, mode);
            string fallen;
            options.Fallen.TryGetValue(a.Unum, out fallen);
            // Lying on its back the torso's forward (y) axis points up, on its belly down.
            m.Append(fallen == "back" ? "(ACC (n torso) (a 0.00 9.81 0.00))" : fallen == "belly" ? "(ACC (n torso) (a 0.00 -9.81 0.00))" : "(ACC (n torso) (a 0.00 0.00 9.81))");
            for (int i = 0; i < a.Angles.Length; i++)
                m.AppendFormat(Inv, "(HJ (n {0}) (ax {1:F2}))", SimAgent.Joints[i], a.Angles[i]);
            if (fallen == null)
                m.Append("(FRP (n lf) (c 0.00 0.00 -0.01) (f 0.00 0.00 22.50))(FRP (n rf) (c 0.00 0.00 -0.01) (f 0.00 0.00 22.50))");
            // Every landmark, the ball and each other player appear in every message with exact
            // values, unlike rcssserver3d, which lists only what lies in the camera's view cone,
            // adds noise and reports players by their arms and feet as well as the head.
            m.Append("(See");
            foreach (var l in Landmarks)
                m.AppendFormat(" ({0} (pol {1}))", l.Name, Polar(a, l.X, l.Y, l.Z));
            m.AppendFormat(" (B (pol {0}))", Polar(a, options.BallX, options.BallY, 0.042));
            // An empty team name is sent as no team entry, which the agent reads as the empty name.
            foreach (SimAgent p in ready.Where(p => p != a))
                m.AppendFormat(" (P {0}(id {1}) (head (pol {2})))", p.Team == "" ? "" : "(team " + p.Team + ") ", p.Unum, Polar(a, p.X, p.Y, CameraHeight));
            m.Append(")");
            foreach (SimAgent s in speakers)
                m.AppendFormat(Inv, "(hear {0:F2} {1} {2})", time, s == a ? "self" : Normalise(Bearing(a, s.X, s.Y) - a.Heading).ToString("F2", Inv), s.PendingSay);
            Send(a, m.ToString());
            if (cycle % 50 == 0)
                Print(a, "cycle " + cycle + " joints: " + string.Join(" ", SimAgent.Joints.Select((j, i) => j + " " + a.Angles[i].ToString("F1", Inv))));
        }
        foreach (SimAgent s in speakers)
            s.PendingSay = null;
    }

    void Send(SimAgent agent, string message)
    {
        byte[] body = Encoding.ASCII.GetBytes(message);
        byte[] frame = new byte[4 + body.Length];
        frame[0] = (byte)(body.Length >> 24);
        frame[1] = (byte)(body.Length >> 16);
        frame[2] = (byte)(body.Length >> 8);
        frame[3] = (byte)body.Length;
        body.CopyTo(frame, 4);
        agent.Synced = false;
        try
        {
            agent.Client.GetStream().Write(frame, 0, frame.Length);
        }
        catch (IOException)
        {
            agent.Client.Close();
        }
    }

    // Distance, direction relative to torso heading + hj1 and elevation relative to hj2, seen from the camera.
    static string Polar(SimAgent a, double x, double y, double z)
    {
        double dx = x - a.X, dy = y - a.Y, dz = z - CameraHeight, flat = Math.Sqrt(dx * dx + dy * dy);
        return string.Format(Inv, "{0:F2} {1:F2} {2:F2}", Math.Sqrt(flat * flat + dz * dz),
            Normalise(Bearing(a, x, y) - a.Heading - a.Angles[0]), Math.Atan2(dz, flat) * 180 / Math.PI - a.Angles[1]);
    }

    static double Bearing(SimAgent a, double x, double y)
    {
        return Math.Atan2(y - a.Y, x - a.X) * 180 / Math.PI;
    }

    static double Normalise(double degrees)
    {
        degrees %= 360;
        return degrees > 180 ? degrees - 360 : degrees <= -180 ? degrees + 360 : degrees;
    }

    void Print(SimAgent agent, string text)
    {
        log.WriteLine("[#{0} {1} \"{2}\"] {3}", agent.Unum, agent.Left ? "left" : "right", agent.Team, text);
    }
}
