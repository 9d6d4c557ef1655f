/*
 * Keeps a role for each uniform number and rebuilds the whole lineup from one agent's view of the
 * field. GetRole drives it: UpdateRoles counts kick votes to pick the attacker and, when that pick
 * changes or the cycle frame is under 200, clears every role but the goalie, places the attacker,
 * then lets AssignDefenders and AssignMidfieldAndForwards fill the rest by ranking
 * still-unassigned players on distance. The roles array and attackerId persist across calls, so a
 * role stays until the next rebuild. ChooseAttacker is a separate, distance-based way of picking
 * the attacker that also writes attackerId.
 */
using System;
using System.Collections.Generic;
using TinMan;

class Formation
{

    /// <summary>
    /// Indexed directly by uniform number, hence PlayerCount + 1 slots with slot 0 never written.
    /// </summary>
    public PlayerRole[] roles;

    public int attackerId;
    public int spareId;
    /// <summary>
    /// Overwritten with attackerId at the start of every UpdateRoles call, so the 9 set in the
    /// constructor is never compared.
    /// </summary>
    public int previousAttackerId;

    public Formation()
    {
        roles = new PlayerRole[SituationChecks.PlayerCount + 1];

        roles[1] = PlayerRole.Goalie;
        roles[2] = PlayerRole.RightDefense;
        roles[3] = PlayerRole.LeftDefense;
        roles[4] = PlayerRole.CenterDefense;
        roles[5] = PlayerRole.LeftMidfield;
        roles[6] = PlayerRole.RightMidField;
        roles[7] = PlayerRole.LeftSupport;
        roles[8] = PlayerRole.RightSupport;
        roles[9] = PlayerRole.Attacker;
        roles[10] = PlayerRole.LeftForward;
        roles[11] = PlayerRole.RightForward;
        
        previousAttackerId = 9;

    }//Constructor


    /// <summary>
    /// Rebuilds roles before reading, so any call may reassign every player, not only the one
    /// asking.
    /// </summary>
    public PlayerRole GetRole(PlayerBrain agent)
    {
        UpdateRoles(agent);
        return roles[agent.UniformNumber];
    }

    public void UpdateRoles(PlayerBrain agent)
    {
        // On the first call attackerId is still 0, so any vote winner differs from it and the full
        // rebuild runs.
        previousAttackerId = attackerId;
        attackerId = FindMostVotedPlayer(agent);            

        if (previousAttackerId != attackerId || agent.CycleFrame < 200)
        {
            // The assign methods below only rank Unassigned slots, so this reset is what frees
            // players to be picked again; the goalie alone stays fixed.
            roles[1] = PlayerRole.Goalie;
            roles[2] = PlayerRole.Unassigned;
            roles[3] = PlayerRole.Unassigned;
            roles[4] = PlayerRole.Unassigned;
            roles[5] = PlayerRole.Unassigned;
            roles[6] = PlayerRole.Unassigned;
            roles[7] = PlayerRole.Unassigned;
            roles[8] = PlayerRole.Unassigned;
            roles[9] = PlayerRole.Unassigned;
            roles[10] = PlayerRole.Unassigned;
            roles[11] = PlayerRole.Unassigned;

            // A winner numbered 2 to 4 becomes centre defense instead when the ball lies below
            // OwnGoalLineX / 4 in X; any other winner becomes Attacker, and a winner of 1 thereby
            // replaces the goalie role.
            if (attackerId > 1 && attackerId <= 4)
            {
                if (agent.BallPosition.Value.X < SituationChecks.OwnGoalLineX / 4.0)
                {
                    roles[attackerId] = PlayerRole.CenterDefense;
                }
                else
                {
                    roles[attackerId] = PlayerRole.Attacker;
                }
            }
            else
            {
                roles[attackerId] = PlayerRole.Attacker;
            }

            // Defenders must be placed first, because each pass treats already assigned players as
            // taken.
            AssignDefenders(agent);
            AssignMidfieldAndForwards(agent);

        }
    }

    /// <summary>
    /// Picks the attacker from the three players tracked nearest the ball, after penalties and a
    /// bonus for the current attacker, then marks the winner Attacker without clearing any other
    /// role.
    /// </summary>
    public void ChooseAttacker(PlayerBrain agent)
    {
        List<PlayerScore> ranking = new List<PlayerScore>();
        int i;
        double weight;

        for (i = 1; i <= SituationChecks.PlayerCount; ++i)
        {
            weight = 1000;
            // A player whose track range is not above zero gets weight 1000, so it sorts after
            // every seen player.
            if (agent.LandmarkTracks[i].range > 0)
                weight = Geometry.Distance(agent.LandmarkTracks[i].offset, agent.BallPosition.Value);
            ranking.Add(new PlayerScore(i, weight));
        }//for
        ranking.Sort(new Comparison<PlayerScore>(PlayerScore.CompareAscending));
        List<PlayerScore> shortlist = new List<PlayerScore>();
        // Reads ranking[0] to ranking[2], so at least three players must be listed.
        for (int j = 0; j < 3; ++j)
        {
            ScoredObservation track = agent.LandmarkTracks[ranking[j].PlayerNumber];
            double distance = Geometry.Distance(agent.BallPosition.Value, track.offset);
            if (track.rank == 1)
            {
                // For a track with rank 1, being over 0.65 from the ball, or sitting near own goal
                // (X below -8.7 and |Y| under 2), adds 10.
                if (distance > 0.65 || (track.offset.X < -8.7 && Math.Abs(track.offset.Y) < 2))
                {
                    distance += 10;
                }
            }
            // A player more than 0.1 past the ball in X and over 0.75 away from it adds 5.
            if (track.offset.X - agent.BallPosition.Value.X > 0.1 && Geometry.Distance(track.offset, agent.BallPosition.Value) > 0.75)
            {
                distance += 5;
            }
            // Taking 5 off the current attacker makes it hard to displace: at 1.2 from the ball it
            // scores -3.8 and still beats a rival at 0.3, other penalties aside.
            if (track.number == attackerId)
                distance -= 5;
                            
            shortlist.Add(new PlayerScore(track.number, distance));                
        }
        shortlist.Sort(new Comparison<PlayerScore>(PlayerScore.CompareAscending));

        attackerId = shortlist[0].PlayerNumber;
        roles[shortlist[0].PlayerNumber] = PlayerRole.Attacker;
    }//ChooseAttacker

    /// <summary>
    /// Assign Roles for Defenders
    /// </summary>
    /// <param name="agent"></param>
    public void AssignDefenders(PlayerBrain agent)
    {
        int n1 = -1;
        int n2 = -1;
        int n3 = -1;
        List<PlayerScore> ranking = new List<PlayerScore>();
        for (int i = 1; i <= SituationChecks.PlayerCount; ++i)
        {
            double weight = 1000;
            // Unassigned seen players rank by distance to own goal centre, unseen ones at 1000,
            // and assigned ones at 5000 so they sort last; List.Sort is unstable, so ties at 1000
            // come out in no fixed order.
            if (roles[i] == PlayerRole.Unassigned && agent.LandmarkTracks[i].range > 0)
                weight = Geometry.Distance(agent.LandmarkTracks[i].offset, SituationChecks.OwnGoalCentre);
            else if (roles[i] != PlayerRole.Unassigned)
                weight = 5000;
            ranking.Add(new PlayerScore(i, weight));
        }//for
        ranking.Sort(new Comparison<PlayerScore>(PlayerScore.CompareAscending));
        n1 = ranking[0].PlayerNumber;
        n2 = ranking[1].PlayerNumber;
        n3 = ranking[2].PlayerNumber;            
        // Of the two nearest own goal, the one with smaller Y becomes right defense; the third
        // nearest becomes centre defense.
        if (agent.LandmarkTracks[n1].offset.Y < agent.LandmarkTracks[n2].offset.Y)
        {
            roles[n1] = PlayerRole.RightDefense;
            roles[n2] = PlayerRole.LeftDefense;

        }
        else
        {
            roles[n1] = PlayerRole.LeftDefense;
            roles[n2] = PlayerRole.RightDefense;
        }
        roles[n3] = PlayerRole.CenterDefense;
    }//AssignDefenders

    /// <summary>
    /// Fills six more unassigned slots in pairs; within each pair the player with larger Y takes
    /// the left role, matching the side rule in AssignDefenders.
    /// </summary>
    public void AssignMidfieldAndForwards(PlayerBrain agent)
    {
        List<PlayerScore> ranking = new List<PlayerScore>();            
        int i;
        double weight;

        // While the ball is short of OpponentGoalLineX, players nearest own goal become midfield,
        // the next pair support, and the farthest pair forwards.
        if (agent.BallPosition.Value.X < SituationChecks.OpponentGoalLineX)
        {
            for (i = 1; i <= SituationChecks.PlayerCount; ++i)
            {
                weight = 1000;
                if (roles[i] == PlayerRole.Unassigned && agent.LandmarkTracks[i].range > 0)
                    weight = Geometry.Distance(agent.LandmarkTracks[i].offset, SituationChecks.OwnGoalCentre);
                else if (roles[i] != PlayerRole.Unassigned)
                    weight = 5000;
                ranking.Add(new PlayerScore(i, weight));
            }//for
            ranking.Sort(new Comparison<PlayerScore>(PlayerScore.CompareAscending));
            // With eleven players, goalie, attacker and three defenders leave exactly six
            // unassigned, so these six fill every remaining slot.
            int n1 = ranking[0].PlayerNumber;
            int n2 = ranking[1].PlayerNumber;
            int n3 = ranking[2].PlayerNumber;
            int n4 = ranking[3].PlayerNumber;
            int n5 = ranking[4].PlayerNumber;
            int n6 = ranking[5].PlayerNumber;

            //Side Players
            if (agent.LandmarkTracks[n1].offset.Y > agent.LandmarkTracks[n2].offset.Y)
            {
                roles[n1] = PlayerRole.LeftMidfield;
                roles[n2] = PlayerRole.RightMidField;

            }
            else
            {
                roles[n2] = PlayerRole.LeftMidfield;
                roles[n1] = PlayerRole.RightMidField;
            }

            if (agent.LandmarkTracks[n3].offset.Y > agent.LandmarkTracks[n4].offset.Y)
            {
                roles[n3] = PlayerRole.LeftSupport;
                roles[n4] = PlayerRole.RightSupport;

            }
            else
            {
                roles[n4] = PlayerRole.LeftSupport;
                roles[n3] = PlayerRole.RightSupport;
            }

            if (agent.LandmarkTracks[n5].offset.Y > agent.LandmarkTracks[n6].offset.Y)
            {
                roles[n5] = PlayerRole.LeftForward;
                roles[n6] = PlayerRole.RightForward;
            }
            else {
                roles[n6] = PlayerRole.LeftForward;
                roles[n5] = PlayerRole.RightForward;
            }
        }
        else
        {
            // Otherwise players rank by distance to the ball: the nearest pair becomes support,
            // the next pair forwards and the farthest pair midfield.
            for (i = 1; i <= SituationChecks.PlayerCount; ++i)
            {
                weight = 1000;
                if (roles[i] == PlayerRole.Unassigned && agent.LandmarkTracks[i].range > 0)
                    weight = Geometry.Distance(agent.LandmarkTracks[i].offset, agent.BallPosition.Value);
                else if (roles[i] != PlayerRole.Unassigned)
                    weight = 5000;
                ranking.Add(new PlayerScore(i, weight));
            }//for
            ranking.Sort(new Comparison<PlayerScore>(PlayerScore.CompareAscending));
            int n1 = ranking[0].PlayerNumber;
            int n2 = ranking[1].PlayerNumber;
            int n3 = ranking[2].PlayerNumber;
            int n4 = ranking[3].PlayerNumber;
            int n5 = ranking[4].PlayerNumber;
            int n6 = ranking[5].PlayerNumber;

            //Side Players
            if (agent.LandmarkTracks[n5].offset.Y > agent.LandmarkTracks[n6].offset.Y)
            {
                roles[n5] = PlayerRole.LeftMidfield;
                roles[n6] = PlayerRole.RightMidField;

            }
            else
            {
                roles[n6] = PlayerRole.LeftMidfield;
                roles[n5] = PlayerRole.RightMidField;
            }

            if (agent.LandmarkTracks[n3].offset.Y > agent.LandmarkTracks[n4].offset.Y)
            {
                roles[n3] = PlayerRole.LeftForward;
                roles[n4] = PlayerRole.RightForward;

            }
            else
            {
                roles[n4] = PlayerRole.LeftForward;
                roles[n3] = PlayerRole.RightForward;
            }

            if (agent.LandmarkTracks[n1].offset.Y > agent.LandmarkTracks[n2].offset.Y)
            {
                roles[n1] = PlayerRole.LeftSupport;
                roles[n2] = PlayerRole.RightSupport;
            }
            else {
                roles[n2] = PlayerRole.LeftSupport;
                roles[n1] = PlayerRole.RightSupport;
            }
        }//else
    }//AssignMidfieldAndForwards

    /// <summary>
    /// Counts how many entries of KickIndices[1..PlayerCount] name each uniform number and returns
    /// the number with most votes; with no votes at all it returns 1. Example: if 3 appears three
    /// times and 9 twice, it returns 3.
    /// </summary>
    public int FindMostVotedPlayer(PlayerBrain agent)
    {
        int[] votes = new int[SituationChecks.PlayerCount + 1];
        for (int i = 1; i < SituationChecks.PlayerCount + 1; ++i)
        {
            votes[i] = 0;
            for (int j = 1; j < SituationChecks.PlayerCount + 1; ++j)
            {
                if (agent.KickIndices[j] == i)
                    ++votes[i];
            }//for
        }//for
        int index = -1;
        int max = -1;
        for (int i = 1; i < SituationChecks.PlayerCount + 1; ++i)
        {
            // Strict greater-than keeps the first maximum, so ties go to the lower uniform number.
            if (votes[i] > max)
            {
                max = votes[i];
                index = i;
            }//if
        }//for

        return index;
    }//FindMostVotedPlayer
}//class Formation
