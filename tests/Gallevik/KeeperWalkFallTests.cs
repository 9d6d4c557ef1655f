// The goalkeeper, walking to a target and getting up, run against the simulator stand-in; the fall classification
// and the end of a finished motion.
using System;
using System.Collections.Generic;
using System.Linq;
using TinMan;
using Xunit;

[Collection("Match")]
public class KeeperWalkFallTests
{
    // A wide ball on its half makes the goalie side-step toward the ball's side; a ball in its box makes it the
    // clearing player, and it walks to the ball.
    [Theory]
    [InlineData(-8.0, 2.0, "BlockGoalGoalie", "SideWalkLeft")]
    [InlineData(-8.0, -2.0, "BlockGoalGoalie", "SideWalkRight")]
    [InlineData(-13.5, 1.0, "ApproachBall", "WalkTo")]
    public void GoalkeeperSideStepsOrClears(double ballX, double ballY, string task, string motion)
    {
        TeamCoordinator.ClearingPlayer = 0;
        using (Match match = new Match(new SimServerOptions { HoldCycles = 60, BallX = ballX, BallY = ballY }))
        {
            SidekickMind goalie = match.Join(new SidekickMind(1), 1);
            Assert.True(Match.Until(() => goalie.Role.ToString() == task && goalie.CurrentBehaviour.ToString() == motion, 30));
            Assert.Equal(motion == "WalkTo" ? 1 : 0, TeamCoordinator.ClearingPlayer);
        }
    }

    // The walk to the point between ball and goal is wound down by the step-down countdown and the ramp-down,
    // then ends, and the player starts walking again from the first frame.
    [Fact]
    public void WalkIsRampedDownAndEnds()
    {
        using (Match match = new Match(new SimServerOptions { HoldCycles = 60, BallX = -5, BallY = -1 }))
        {
            PlayerBrain player = match.Join(new PlayerBrain(6), 6);
            Assert.True(Match.Until(() => player.CurrentBehaviour == PlayerMotion.WalkTo && player.WalkDistance < 8, 30));
            Assert.True(Match.Until(() => player.CurrentBehaviour == PlayerMotion.WalkTo && player.WalkDistance == 8 && player.ActionFrame < 20, 30));
            Assert.Contains(match.Player(6).Commands(), c => c.StartsWith("(lle3 ") && c != "(lle3 0)");
            // Past the gain ramp the arms still hold their pose: pushed off it, they are driven back.
            Func<Hinge, AngularSpeed> arm = null;
            Assert.True(Match.Until(() => player.CurrentBehaviour == PlayerMotion.WalkTo && player.ActionFrame > 75 && player.ActionFrame < 100 && (arm = player.Body.LAJ1.Control) != null, 30));
            Assert.True(arm(new Hinge("laj1", "lae1")).RadiansPerSecond < 0);
        }
    }

    // Past its settling steps a turning gait drives both hips with its hip pattern.
    [Fact]
    public void TurningGaitsDriveBothHips()
    {
        PlayerBrain brain = Match.Placed(new PlayerBrain(6), 0, 0, 90, 5, 5);
        new WalkController(brain.Body, brain.Localizer, null, brain).Turn(null, brain.Percepts, 31, 0, new Vector3(5, 0, 0), 0, 0, false);
        Assert.False(double.IsNaN(brain.Body.LLJ1.Speed.RadiansPerSecond));
        Assert.NotEqual(brain.Body.LLJ1.Speed.RadiansPerSecond, brain.Body.RLJ1.Speed.RadiansPerSecond);
        WalkController seeking = new WalkController(brain.Body, brain.Localizer, null, brain);
        for (int step = 1; step <= 31; step++)
            seeking.SeekBallAndAlign(null, brain.Percepts, step, 0, new Vector3(5, 0, 0), 0, 0, false);
        Assert.NotEqual(0, brain.Body.LLJ1.Speed.RadiansPerSecond);
    }

    // The field checks behind clearing and shooting, each where its answer turns on the heading, side or shape.
    [Theory]
    [InlineData("BallNearAndInFront", 0, 0, 0, -0.5, 0, false)]   // ball behind
    [InlineData("BallBlockingPath", -12, -3, 0, -11, -1.5, true)]  // wide ball, player on the negative side
    [InlineData("FootPathBlocked", 0, 0, 0, 0.14, -0.12, false)]   // ball between the feet, outside both foot boxes
    [InlineData("FacingBall", 0, 0, 180, 1, 0, false)]
    [InlineData("ScoreOnLeftGoal", 0, 0, 180, 5, 5, true)]
    [InlineData("BallOnTrajectory", -5, 0, 0, 5, 5, false)]        // heading away from the goal at -10.5
    public void FieldChecks(string check, double x, double y, double heading, double ballX, double ballY, bool expected)
    {
        SituationChecks checks = Match.Placed(new PlayerBrain(2), x, y, heading, ballX, ballY).KickEvaluator;
        bool result = check == "BallNearAndInFront" ? checks.IsBallNearAndInFront() : check == "BallBlockingPath" ? checks.IsBallBlockingPath()
            : check == "FootPathBlocked" ? checks.IsFootPathBlocked() : check == "FacingBall" ? checks.IsFacingBall()
            : check == "ScoreOnLeftGoal" ? checks.CanScoreOnGoal(true) : checks.IsBallOnTrajectory();
        Assert.Equal(expected, result);
    }

    [Theory]
    [InlineData("back", "GetupFromBack")]
    [InlineData("belly", "GetupFromBelly")]
    public void FallenPlayerGetsUp(string lying, string getup)
    {
        SimServerOptions options = new SimServerOptions { HoldCycles = 60 };
        options.Fallen[4] = lying;
        using (Match match = new Match(options))
        {
            PlayerBrain player = match.Join(new PlayerBrain(4), 4);
            Assert.True(Match.Until(() => player.CurrentBehaviour.ToString() == getup && player.ActionFrame > 50, 30));
            Assert.Contains(match.Player(4).Commands(), c => c.StartsWith("(lae1 ") && c != "(lae1 0)");
        }
    }

    [Theory]
    [InlineData(0, 0, 9.81, ActionArgs.None)]
    [InlineData(0, 9.81, 0, ActionArgs.OnBack)]
    [InlineData(0, -9.81, 0, ActionArgs.OnBelly)]
    [InlineData(-9.81, 0, 0, ActionArgs.OnRightSide)]
    [InlineData(9.81, 0, 0, ActionArgs.OnLeftSide)]
    public void FallIsClassifiedFromTheAccelerometer(double x, double y, double z, ActionArgs lying)
    {
        Assert.Equal(lying, new WalkController(null, null, null, null).ClassifyDirection(new Vector3(x, y, z)));
    }

    // The get-up runs to its last frame and returns its done name; the motion ends and the goalie, upright again,
    // goes on to side-step.
    [Fact]
    public void FinishedGetupEndsAndTheGoalieGoesOn()
    {
        SimServerOptions options = new SimServerOptions { HoldCycles = 60, BallX = -8, BallY = 2 };
        options.Fallen[1] = "back";
        using (Match match = new Match(options))
        {
            SidekickMind goalie = match.Join(new SidekickMind(1), 1);
            Assert.True(Match.Until(() => goalie.CurrentBehaviour == PlayerMotion.GetupFromBack, 30));
            options.Fallen = new Dictionary<int, string>();
            Assert.True(Match.Until(() => goalie.CurrentBehaviour == PlayerMotion.SideWalkLeft, 30));
        }
    }
}
