// The team's jobs: the role vote heard by radio, the attacker, the supports and the defenders, each run
// against the simulator stand-in with only the players the job needs; then the role vote by Formation itself.
// Players that are not started still count at the spots their teammates' beam gives them (tracks 1-9).
using System.Linq;
using TinMan;
using Xunit;

[Collection("Match")]
public class TeamPlayTests
{
    static PlayerBrain[] Team(Match match, params int[] shirts)
    {
        return shirts.Select(n => match.Join(new PlayerBrain(n), n)).ToArray();
    }

    [Fact]
    public void TeamVotesTheAttackerByRadio()
    {
        using (Match match = new Match(new SimServerOptions { HoldCycles = 60, BallX = -1.1, BallY = 1.5 }))
        {
            PlayerBrain[] team = Team(match, 7, 8);
            Assert.True(Match.Until(() => team.All(b => b.CycleFrame > 100 && b.TeamRoster.attackerId == 7 && b.KickIndices[7] == 7 && b.KickIndices[8] == 7), 30));
            Assert.Equal(PlayerRole.Attacker, team[0].GetRolePosition());
            Assert.Equal(PlayerRole.RightSupport, team[1].GetRolePosition());
            // The vote is the last two characters of the fixed-width position report.
            Assert.Contains(match.Player(8).Commands(), c => c.StartsWith("(say BP08") && c.EndsWith("07)"));
        }
    }

    [Fact]
    public void AttackerAtTheBallKicksTowardGoal()
    {
        using (Match match = new Match(new SimServerOptions { HoldCycles = 60, BallX = -7.32, BallY = -1.016 }))
        {
            PlayerBrain attacker = Team(match, 6)[0];
            Assert.True(Match.Until(() => attacker.CurrentBehaviour == PlayerMotion.RightDeltaKick, 30));
            Assert.Equal(PlayerRole.Attacker, attacker.GetRolePosition());
            Assert.Equal(PlayerTask.DribbleTowardsGoal, attacker.Role);
        }
    }

    [Fact]
    public void MidfieldBlocksAndSupportGoesBehindTheBall()
    {
        using (Match match = new Match(new SimServerOptions { HoldCycles = 60, BallX = -1.1, BallY = 1.5 }))
        {
            PlayerBrain[] team = Team(match, 7, 8, 11);
            Assert.True(Match.Until(() => team.All(b => b.CycleFrame > 100 && b.TeamRoster.attackerId == 7), 30));
            Assert.Contains(team[2].GetRolePosition(), new[] { PlayerRole.LeftMidfield, PlayerRole.RightMidField });
            Assert.Equal(PlayerRole.RightSupport, team[1].GetRolePosition());
            Assert.True(Match.Until(() => team[2].Role == PlayerTask.BlockPath && team[1].Role == PlayerTask.GoBehindBall, 10));
        }
    }

    [Fact]
    public void DefenderBlocksWhileTheClosestClears()
    {
        using (Match match = new Match(new SimServerOptions { HoldCycles = 60, BallX = -11, BallY = 2 }))
        {
            PlayerBrain[] team = Team(match, 2, 3);
            Assert.True(Match.Until(() => team.All(b => b.CycleFrame > 100 && b.TeamRoster.attackerId == 3), 30));
            // Voted deep in its own half, 3 stays a defender but goes for the ball.
            Assert.Equal(PlayerRole.CenterDefense, team[1].GetRolePosition());
            Assert.True(Match.Until(() => team[1].Role == PlayerTask.ApproachBall && team[0].Role == PlayerTask.BlockPath, 10));
            Assert.Equal(PlayerRole.RightDefense, team[0].GetRolePosition());
        }
    }

    // A player that has heard every teammate at these spots, with the ball at (ballX, 0.5).
    static PlayerBrain Heard(double ballX, params int[] votes)
    {
        double[,] spots = { { -14, 0 }, { -12, -1 }, { -11.5, 1 }, { -10, 0 }, { -6, 1 }, { -6.5, -1 }, { -3, 2 }, { -3.5, -2 }, { 0, 0 }, { 0, -3 }, { 0.5, 3 } };
        PlayerBrain brain = new PlayerBrain(9);
        for (int i = 1; i <= 11; i++)
        {
            brain.LandmarkTracks[i].number = i;
            brain.LandmarkTracks[i].offset = new Vector3(spots[i - 1, 0], spots[i - 1, 1], 0);
            brain.LandmarkTracks[i].range = 1;
        }
        for (int i = 0; i < votes.Length; i++)
            brain.KickIndices[i + 1] = votes[i];
        brain.BallPosition = new Vector3(ballX, 0.5, 0);
        brain.CycleFrame = 20;
        return brain;
    }

    [Theory]
    [InlineData(new[] { 9, 9, 9, 5, 5 }, 0, 9, PlayerRole.Attacker)]          // most votes
    [InlineData(new[] { 5, 5, 9, 9 }, 0, 5, PlayerRole.Attacker)]             // a tie goes to the lower number
    [InlineData(new[] { 3, 3, 3 }, -10, 3, PlayerRole.CenterDefense)]         // 2-4 stay back with the ball deep
    [InlineData(new[] { 3, 3, 3 }, 0, 3, PlayerRole.Attacker)]
    public void VoteChoosesTheAttacker(int[] votes, double ballX, int attacker, PlayerRole role)
    {
        PlayerBrain brain = Heard(ballX, votes);
        brain.TeamRoster.GetRole(brain);
        Assert.Equal(attacker, brain.TeamRoster.attackerId);
        Assert.Equal(role, brain.TeamRoster.roles[attacker]);
    }

    [Fact]
    public void RolesGoByDistanceToOwnGoalAndSideAndHoldUntilTheVoteChanges()
    {
        PlayerBrain brain = Heard(0, 9, 9, 9);
        Assert.Equal(PlayerRole.Attacker, brain.TeamRoster.GetRole(brain));
        PlayerRole[] expected = { PlayerRole.Goalie, PlayerRole.RightDefense, PlayerRole.LeftDefense, PlayerRole.CenterDefense,
            PlayerRole.LeftMidfield, PlayerRole.RightMidField, PlayerRole.LeftSupport, PlayerRole.RightSupport, PlayerRole.Attacker,
            PlayerRole.RightForward, PlayerRole.LeftForward };
        Assert.Equal(expected, brain.TeamRoster.roles.Skip(1).ToArray());

        // Past frame 200 a moved teammate keeps its role while the vote stands, and not once it changes.
        brain.CycleFrame = 300;
        brain.LandmarkTracks[2].offset = new Vector3(-12, 2, 0);
        brain.TeamRoster.GetRole(brain);
        Assert.Equal(PlayerRole.RightDefense, brain.TeamRoster.roles[2]);
        brain.KickIndices[4] = brain.KickIndices[5] = brain.KickIndices[6] = 7;
        Assert.Equal(PlayerRole.LeftSupport, brain.TeamRoster.GetRole(brain));
        Assert.Equal(PlayerRole.LeftDefense, brain.TeamRoster.roles[2]);
    }

    // With the ball behind the half-own line a midfielder goes to its fixed spot, even from a support spot.
    [Theory]
    [InlineData(PlayerRole.RightMidField, -10.5, -0.2, -9, 0, PlayerTask.ApproachPoint)]
    [InlineData(PlayerRole.LeftMidfield, -10.5, 1.5, -9, 0, PlayerTask.ApproachPoint)]
    public void MidfielderGoesToItsSpot(PlayerRole role, double x, double y, double ballX, double ballY, PlayerTask task)
    {
        PlayerBrain brain = Match.Placed(new PlayerBrain(11), x, y, 0, ballX, ballY);
        brain.TeamRoster.roles[11] = role;
        new GoToBallBehaviour(11, brain, null, brain.Localizer, brain.KickEvaluator).Act(brain.Percepts);
        Assert.Equal(task, brain.Role);
    }

    // Going behind the ball with the ball in the corridor ahead, the player side-steps away from it.
    [Fact]
    public void PlayerSideStepsAwayFromABallInItsPath()
    {
        PlayerBrain brain = Match.Placed(new PlayerBrain(8), 2, 0.1, 0, 3, 0);
        brain.ExecuteCommand(new GoBehindBallAction(new Vector3(0, 0, 0)));
        Assert.Equal(PlayerMotion.SideWalkLeft, brain.CurrentBehaviour);
    }
}
