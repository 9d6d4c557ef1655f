// Start, hold and beam, kick-off, localisation, radio and the head of the soccer agent against the simulator
// stand-in; localisation from two landmarks and the head sweep without landmarks, on perceptor states parsed as the
// host parses them.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using TinMan;
using Xunit;

[Collection("Match")]
public class BasicsTests
{
    static Thread RunProgram(string shirt)
    {
        Thread thread = new Thread(() =>
        {
            try { typeof(PlayerBrain).Assembly.EntryPoint.Invoke(null, new object[] { new[] { shirt, "127.0.0.1" } }); }
            catch (TargetInvocationException) { }
        }) { IsBackground = true };
        thread.Start();
        return thread;
    }

    static string[] Said(Match match, int unum, string prefix)
    {
        return match.Player(unum).Commands().Where(c => c.StartsWith(prefix)).ToArray();
    }

    [Fact]
    public void ProgramStartsOnlyShirtsOneToEleven()
    {
        using (SimServer server = new SimServer(new SimServerOptions { Port = 3100 }, TextWriter.Null))
        {
            server.Start();
            Assert.True(RunProgram("12").Join(10000));
            Assert.Empty(server.Agents);
            Thread player = RunProgram("5");
            Assert.True(Match.Until(() => server.Agents.Any(a => a.Unum == 5), 30));
            server.Stop();
            Assert.True(player.Join(10000));
        }
    }

    [Fact]
    public void HoldsThenBeamsToItsPlace()
    {
        using (Match match = new Match(new SimServerOptions { HoldCycles = 60 }))
        {
            PlayerBrain two = match.Join(new PlayerBrain(2), 2);
            Assert.True(Match.Until(() => two.Percepts != null && two.Percepts.PlayMode == PlayMode.PlayOn, 30));
            Assert.Equal(new[] { "(beam -13.2 -0.7 0)" }, Said(match, 2, "(beam"));
            Assert.Equal(-13.2, match.Player(2).X, 6);
            Assert.Equal(-0.7, match.Player(2).Y, 6);
        }
    }

    [Fact]
    public void ShirtNineKicksOffWithTheLongLeftKick()
    {
        using (Match match = new Match(new SimServerOptions { HoldCycles = 60, KickOffCycles = 200 }))
        {
            PlayerBrain nine = match.Join(new PlayerBrain(9), 9);
            Assert.True(Match.Until(() => nine.CurrentBehaviour == PlayerMotion.KickLeftLong, 30));
            Assert.Equal(PlayMode.KickOffLeft, nine.Percepts.PlayMode);
            Assert.Equal(new[] { "(beam -0.21 -0.01 10)" }, Said(match, 9, "(beam"));
            Assert.True(Match.Until(() => nine.CurrentBehaviour != PlayerMotion.KickLeftLong, 30));
        }
    }

    [Fact]
    public void LocalisesFromPostsAndFlags()
    {
        using (Match match = new Match(new SimServerOptions { HoldCycles = 60 }))
        {
            PlayerBrain nine = match.Join(new PlayerBrain(9), 9);
            // The beam sets the position estimate but not the heading: 10 degrees comes from the landmarks.
            Assert.True(Match.Until(() => nine.Localizer.localisationState == 2 && nine.Localizer.GetNormalisedHeading() > 0.1, 30));
            Assert.Equal(10 * Math.PI / 180, nine.Localizer.GetNormalisedHeading(), 2);
            Assert.Equal(-0.21, nine.Localizer.GetEstimatedPosition().X, 1);
            Assert.Equal(-0.01, nine.Localizer.GetEstimatedPosition().Y, 1);
        }
    }

    [Fact]
    public void TracksBallAndPlayersAndSharesPositionsByRadio()
    {
        using (Match match = new Match(new SimServerOptions { HoldCycles = 60, BallX = 1, BallY = 2 }))
        {
            PlayerBrain two = match.Join(new PlayerBrain(2), 2);
            PlayerBrain three = match.Join(new PlayerBrain(3), 3);
            Assert.True(Match.Until(() => match.Player(2) != null && match.Player(3) != null, 30));
            // An opponent needs another team name than the hidden one; beamed to (-2, 0) in its own frame.
            AgentHost host = new AgentHost { HostName = "127.0.0.1", PortNumber = match.Server.Port, DesiredUniformNumber = 9, TeamName = "Opp" };
            new Thread(() => host.Run(new PlayerBrain(9))) { IsBackground = true }.Start();
            // Player 3 replaces the beam-time guess (-8.8, -0.7) for player 2 with the position player 2 reports.
            Assert.True(Match.Until(() => three.LandmarkTracks[2].offset.X < -13 && two.OpponentTracks[9].range > 0, 30));
            Assert.NotEmpty(Said(match, 2, "(say BP02"));
            Assert.Equal(-0.7, three.LandmarkTracks[2].offset.Y, 1);
            Assert.Equal(1, two.BallPosition.Value.X, 1);
            Assert.Equal(2, two.BallPosition.Value.Y, 1);
            Assert.Contains(two.Teammates, p => p.PlayerId == 3);
            Assert.Equal(2, two.OpponentTracks[9].offset.X, 1);
            Assert.Equal(0, two.OpponentTracks[9].offset.Y, 1);
        }
    }

    [Fact]
    public void HeadFollowsTheBall()
    {
        using (Match match = new Match(new SimServerOptions { HoldCycles = 60, BallX = -5, BallY = 4 }))
        {
            match.Join(new PlayerBrain(5), 5);
            // From its place (-7.5, 1) the ball lies 50.2 degrees to the left; the head turns until within a degree.
            Assert.True(Match.Until(() => match.Player(5) != null && Math.Abs(match.Player(5).Angles[0] - 50.2) < 1.5, 30));
        }
    }

    [Fact]
    public void HeadSweepsWhenLandmarksAreLost()
    {
        PlayerBrain brain = new PlayerBrain(5);
        ((IAgent)brain).Context = new Match.LeftSide();
        double now = 0;
        for (int cycle = 1; cycle <= 40; cycle++)
        {
            now = cycle * 0.02;
            brain.Think(PerceptorState.Parse(string.Format(CultureInfo.InvariantCulture,
                "(time (now {0:F2}))(GS (team left) (pm PlayOn))(ACC (n torso) (a 0.00 0.00 9.81))(See (B (pol 5.00 0.00 0.00)))", now), null));
        }
        Assert.Null(brain.Body.HJ1.Control);
        Assert.Equal(5 * 2 * Math.Sin(2 * Math.PI * now / 1.5 + 0.2), brain.Body.HJ1.Speed.RadiansPerSecond, 6);
    }

    // Landmarks seen from a pose (x, y, heading in degrees) in the landmarks' frame.
    [Theory]
    [InlineData("G1R", "G2R", 5, 2, 30, "left", 5, 2, 30)]        // both opponent posts
    [InlineData("F1L", "F1R", -3, 4, -60, "left", -3, 4, 300)]    // flags along one touchline
    [InlineData("G2L", "F2L", -10, -3, 170, "left", -10, -3, 170)] // own post and own flag
    [InlineData("G1R", "F2R", 4, -5, 20, "right", -4, 5, 200)]    // right team: pose mirrored into its own frame
    public void LocalisesFromTwoLandmarks(string first, string second, double x, double y, double heading, string side,
        double ownX, double ownY, double ownHeading)
    {
        ParticleLocaliser localiser = new ParticleLocaliser();
        FieldSide fieldSide = side == "left" ? FieldSide.Left : FieldSide.Right;
        localiser.UpdateFromPerception(Match.Seen(x, y, heading, first, second), 0, PlayerMotion.Idle, fieldSide, 0, false);
        Assert.Equal(2, localiser.localisationState);
        Assert.Equal(1, localiser.candidateCount);
        Assert.Equal(ownX, localiser.GetEstimatedPosition().X, 2);
        Assert.Equal(ownY, localiser.GetEstimatedPosition().Y, 2);
        Assert.Equal(ownHeading * Math.PI / 180, localiser.GetNormalisedHeading(), 2);
    }

    // With one landmark the particles weigh the pose; all still at one spot, they weigh the same. A right-side
    // player's pose is mirrored into its own frame, as with two landmarks.
    [Fact]
    public void LocalisesFromOneLandmarkWithTheParticles()
    {
        ParticleLocaliser localiser = new ParticleLocaliser();
        localiser.UpdateFromPerception(Match.Seen(0.02, 0, 30, "G1R"), 0, PlayerMotion.Idle, FieldSide.Right, 0, true);
        Assert.Equal(1, localiser.localisationState);
        Assert.Equal(-0.02, localiser.GetEstimatedPosition().X, 3);
        Assert.Equal(0, localiser.GetEstimatedPosition().Y, 3);
        Assert.Equal(210 * Math.PI / 180, localiser.GetNormalisedHeading(), 3);
    }
}
