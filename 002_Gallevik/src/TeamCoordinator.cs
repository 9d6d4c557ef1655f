/// <summary>
/// Chooses the player who clears the ball. The goalie takes the team's vote as it has heard it,
/// the same count Formation uses to pick the attacker, so it clears (1) only when the team
/// agrees on it or when it has heard no vote at all.
/// </summary>
static class TeamCoordinator
{
    public static int ClearingPlayer { get; set; }

    public static int SelectClearingPlayer(PlayerBrain agent)
    {
        return agent.TeamRoster.FindMostVotedPlayer(agent);
    }
}
