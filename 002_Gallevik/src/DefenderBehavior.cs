/*
 * Decides one defender's action on each call of Act, using the shared brain state, the localiser's
 * position estimate and the geometry helpers from PlayerContext. Act first recomputes per-call
 * values from the ball position and the player's role (right, left or centre defence): a home
 * point, a block point and flags for rotating home, clearing, a special configuration and being on
 * the ball's side. It then walks a priority chain. The chain continues a running kick or pulls a
 * stray player back toward (0,0,0). Otherwise it issues at most one approach, block,
 * go-behind-ball, clear or face-front command to the brain. Only the occluded-ball counter is read
 * before it is set within a call.
 */
using System;
using System.Linq;
using TinMan;

sealed class DefenderBehavior : PlayerContext
{
    /// <summary>
    /// Counts consecutive calls in which the raw percepts held no ball position. It is not reset at
    /// the top of Act, so it spans calls, and it is left unchanged while a get-up motion runs.
    /// </summary>
    private double ballFramesOccluded;

    private bool rotateCenterC;

    private bool specialConfCase;

    private bool sameSideAsBall;

    /// <summary>
    /// Number that FindNearestTeammate returns for the current ball position, or -1 when the ball
    /// is unknown; it is compared with this player's number to decide who rotates home.
    /// </summary>
    private int closestPlayerNumber;

    private double targetAngleFromGoal;

    private double behindBallPosX;

    private double behindBallPosY;

    public DefenderBehavior(int agentID, PlayerBrain _state, WalkController _brain, ParticleLocaliser _localizer, SituationChecks _geometry)
        : base(agentID, _state, _brain, _localizer, _geometry)
    {
        ballFramesOccluded = 0;
        rotateCenterC = false;
        specialConfCase = false;
        sameSideAsBall = false;
        closestPlayerNumber = -1;
        targetAngleFromGoal = 0;
        behindBallPosX = 0;
        behindBallPosY = 0;
    }

    public void Act(PerceptorState percepts)
    {
        try
        {
            Vector3? closestTeammatePosition;
            double closestTeammateDistance = 0;

            // Per-call flags and block geometry are reset here so a previous call's decision
            // cannot carry into this one; sameSideAsBall is instead assigned on every path further
            // down.
            closestPlayerNumber = -1;
            rotateCenterC = false;
            specialConfCase = false;
            targetAngleFromGoal = 0;
            behindBallPosX = 0;
            behindBallPosY = 0;

            if (BallPosition().HasValue)
            {
                closestPlayerNumber = geometry.FindNearestTeammate(BallPosition().Value, out closestTeammatePosition, out closestTeammateDistance);
            }

            // For any other role this target stays in place, and blockY and blockX stay 0.
            Vector3 ourNewPoint = new Vector3(-7, 0, 0);
            double blockY = 0;
            double blockX = 0;
            // Track at index 1 of the landmark list; only its offset is used, to test whether it
            // lies inside the role's quad.
            ScoredObservation trackedBall = state.LandmarkTracks[1];

            // Right defender: the home point is on the penalty line at y -0.7. blockX moves 1.2 off
            // the goal line when the ball is at positive Y and the tracked offset lies in the quad
            // from (-10.8,-1.5) to (-9.7,0).
            if (state.GetRolePosition() == PlayerRole.RightDefense)
            {
                ourNewPoint = new Vector3(SituationChecks.OwnPenaltyAreaX, -0.7, 0);
                blockY = -0.9;
                if (BallPosition().Value.Y > 0 && geometry.IsPointInQuad(trackedBall.offset, new Vector3(-10.8, -1.5, 0), new Vector3(-10.8, 0, 0), new Vector3(-9.7, 0, 0), new Vector3(-9.7, -1.5, 0)))
                {
                    blockX = SituationChecks.OwnGoalLineX + 1.2;
                }
                else
                {
                    blockX = SituationChecks.OwnGoalLineX;
                }
            }
            else if (state.GetRolePosition() == PlayerRole.LeftDefense)
            {
                // Left defender mirrors the right one: blockY is +0.9 and the quad spans y 0 to 1.5.
                ourNewPoint = new Vector3(SituationChecks.OwnGoalLineX + 1.3, 0.7, 0);
                blockY = 0.9;
                if (BallPosition().Value.Y < 0 && geometry.IsPointInQuad(trackedBall.offset, new Vector3(-10.8, 0, 0), new Vector3(-10.8, 1.5, 0), new Vector3(-9.7, 1.5, 0), new Vector3(-9.7, 0, 0)))
                {
                    blockX = SituationChecks.OwnGoalLineX + 1.2;
                }
                else
                {
                    blockX = SituationChecks.OwnGoalLineX;
                }
            }
            else if (state.GetRolePosition() == PlayerRole.CenterDefense)
            {
                ourNewPoint = new Vector3(SituationChecks.OwnPenaltyAreaX + 1.7, 0, 0);
                blockY = 0;
            }

            // Both distances come from the localiser's estimate; ourDistToBall gates rotating
            // home, and distToNewPoint measures how far the player is from its home point.
            double ourDistToBall = Geometry.Distance(localizer.GetEstimatedPosition(), BallPosition().Value);
            double distToNewPoint = Geometry.Distance(localizer.GetEstimatedPosition(), ourNewPoint);
            bool shouldClear = false;

            // A side defender rotates home when it is more than 3 from its home point, more than
            // 1.5 from the ball and not the teammate nearest the ball; the centre defender needs
            // more than 6. Example: 4 from home and 2 from the ball makes a side defender rotate
            // but not the centre one.
            if (state.GetRolePosition() == PlayerRole.RightDefense || state.GetRolePosition() == PlayerRole.LeftDefense)
            {
                if (distToNewPoint > 3 && ourDistToBall > 1.5 && closestPlayerNumber != PlayerNumber())
                {
                    rotateCenterC = true;
                    shouldClear = false;
                }
            }
            if (state.GetRolePosition() == PlayerRole.CenterDefense && distToNewPoint > 6 && ourDistToBall > 1.5 && closestPlayerNumber != PlayerNumber())
            {
                rotateCenterC = true;
                shouldClear = false;
            }

            // Within 0.8 of home the rotation flag is dropped, so a player that has arrived is no
            // longer sent to that point.
            if (distToNewPoint < 0.8)
            {
                rotateCenterC = false;
            }

            if (BallPosition().Value.X > SituationChecks.OwnPenaltyAreaX || Math.Abs(BallPosition().Value.Y) > SituationChecks.PenaltyBoxHalfHeight + 1.5)
            {
                shouldClear = false;
            }

            geometry.FindPlayerWithinRange(1);

            if (BallPosition().HasValue)
            {
                // When this player's number equals TeamRoster.attackerId, it clears and cancels rotating.
                // This runs after the checks above and overrides them.
                int closestToBall = state.TeamRoster.attackerId;
                if (state.UniformNumber == closestToBall)
                {
                    shouldClear = true;
                    rotateCenterC = false;
                }
            }

            // The blockX equality holds only because both sides compute OwnGoalLineX + 1.2 the same
            // way. Changing one 1.2 breaks the match.
            if ((state.GetRolePosition() == PlayerRole.RightDefense || state.GetRolePosition() == PlayerRole.LeftDefense) && blockX == SituationChecks.OwnGoalLineX + 1.2 && localizer.GetEstimatedPosition().X < SituationChecks.OwnGoalLineX + 0.8 && Math.Abs(localizer.GetEstimatedPosition().Y) < 1.3)
            {
                specialConfCase = true;
            }
            else if (state.GetRolePosition() == PlayerRole.CenterDefense && localizer.GetEstimatedPosition().X < SituationChecks.OwnPenaltyAreaX + 0.5 && BallPosition().Value.X > SituationChecks.OwnPenaltyAreaX + 0.5)
            {
                specialConfCase = true;
            }
            else
            {
                specialConfCase = false;
            }

            // The left defender counts as on the ball's side when ball and player both have
            // negative Y, and the right defender when both have positive Y; for centre defence
            // this is always false.
            if (state.GetRolePosition() == PlayerRole.LeftDefense && BallPosition().Value.Y < 0 && localizer.GetEstimatedPosition().Y < 0)
            {
                sameSideAsBall = true;
            }
            else if (state.GetRolePosition() == PlayerRole.RightDefense && BallPosition().Value.Y > 0 && localizer.GetEstimatedPosition().Y > 0)
            {
                sameSideAsBall = true;
            }
            else
            {
                sameSideAsBall = false;
            }

            // While a get-up motion runs, no command is issued and the occlusion counter is not
            // updated.
            if (CurrentAction() != PlayerMotion.GetupFromBack && CurrentAction() != PlayerMotion.GetupFromBelly)
            {
                // The counter reads the raw percepts, not the brain's BallPosition() used
                // elsewhere, so it can grow while BallPosition() still has a value.
                if (!percepts.BallPosition.HasValue)
                {
                    ballFramesOccluded++;
                }
                else
                {
                    ballFramesOccluded = 0;
                }

                if (BallPosition().HasValue)
                {
                    // A current kick motion is passed back to StartBehaviour with the same motion
                    // and empty arguments, and no other decision is made in this call.
                    if (CurrentAction() == PlayerMotion.RightDeltaKick)
                    {
                        state.StartBehaviour(PlayerMotion.RightDeltaKick, null, null, false, new string[0]);
                    }
                    else if (CurrentAction() == PlayerMotion.LeftDeltaKick)
                    {
                        state.StartBehaviour(PlayerMotion.LeftDeltaKick, null, null, false, new string[0]);
                    }
                    else if (CurrentAction() == PlayerMotion.KickLeft)
                    {
                        state.StartBehaviour(PlayerMotion.KickLeft, null, null, false, new string[0]);
                    }
                    else if (CurrentAction() == PlayerMotion.KickRight)
                    {
                        state.StartBehaviour(PlayerMotion.KickRight, null, null, false, new string[0]);
                    }
                    else
                    {
                        if (shouldClear == false)
                        {
                            // A player that is not clearing and has gone 0.5 past the touchline,
                            // or has |X| at least OpponentGoalLineX + 0.5, or stands inside its
                            // own goal (X behind the goal line with |Y| < 1), is sent to (0,0,0)
                            // and the call ends. This is skipped while it turns towards the ball,
                            // and also when the ball is within 0.5 of the goal line with |Y| < 1
                            // while the player's |Y| < 1.
                            if (Math.Abs(localizer.GetEstimatedPosition().Y) >= SituationChecks.TouchlineY + 0.5 || Math.Abs(localizer.GetEstimatedPosition().X) >= SituationChecks.OpponentGoalLineX + 0.5 || (localizer.GetEstimatedPosition().X < SituationChecks.OwnGoalLineX && Math.Abs(localizer.GetEstimatedPosition().Y) < 1))
                            {
                                if (CurrentAction() != PlayerMotion.TurnTowardsBall)
                                {
                                    if (!(BallPosition().Value.X < SituationChecks.OwnGoalLineX + 0.5 && Math.Abs(BallPosition().Value.Y) < 1 && Math.Abs(localizer.GetEstimatedPosition().Y) < 1))
                                    {
                                        Console.WriteLine("optimized case");
                                        state.ExecuteCommand(new ApproachAction(new Vector3(0, 0, 0)));
                                        return;
                                    }
                                }
                            }
                        }

                        // Rotating home takes priority over blocking. Side defenders block when
                        // they are not in the special case and not clearing, ball X is below
                        // OwnGoalLineX / 4 + 1 and their own X is below OwnPenaltyAreaX + 0.7. The
                        // centre defender needs ball X below OwnGoalLineX / 5 and its own X below
                        // OwnGoalLineX / 2. It also needs either itself and the ball both beyond
                        // OwnPenaltyAreaX + 0.5, or an uncrowded box with the ball inside that
                        // line.
                        if (rotateCenterC)
                        {
                            state.ExecuteCommand(new ApproachAction(ourNewPoint));
                        }
                        else if ((specialConfCase == false && BallPosition().Value.X < SituationChecks.OwnGoalLineX / 4 + 1 && (state.GetRolePosition() == PlayerRole.RightDefense || state.GetRolePosition() == PlayerRole.LeftDefense) && shouldClear == false && localizer.GetEstimatedPosition().X < SituationChecks.OwnPenaltyAreaX + 0.7)
                            || (BallPosition().Value.X < SituationChecks.OwnGoalLineX / 5 && state.GetRolePosition() == PlayerRole.CenterDefense && shouldClear == false && localizer.GetEstimatedPosition().X < SituationChecks.OwnGoalLineX / 2 && ((localizer.GetEstimatedPosition().X > SituationChecks.OwnPenaltyAreaX + 0.5 && BallPosition().Value.X > SituationChecks.OwnPenaltyAreaX + 0.5) || (geometry.IsBoxCrowded() == false && BallPosition().Value.X < SituationChecks.OwnPenaltyAreaX + 0.5))))
                        {
                            if (state.GetRolePosition() == PlayerRole.CenterDefense)
                            {
                                // The centre defender blocks 6 units from the ball along the angle
                                // that Geometry.Angle gives for the ball and the centre of its own
                                // goal. Negative angles are shifted by 2π, which leaves cos and
                                // sin unchanged. Example: ball (-5, 2) with an angle of π gives
                                // (-11, 2).
                                targetAngleFromGoal = Geometry.Angle(BallPosition().Value, new Vector3(SituationChecks.OwnGoalLineX, 0, 0));
                                if (targetAngleFromGoal < 0)
                                {
                                    targetAngleFromGoal += 2 * Math.PI;
                                }
                                behindBallPosX = BallPosition().Value.X + 6 * Math.Cos(targetAngleFromGoal);
                                behindBallPosY = BallPosition().Value.Y + 6 * Math.Sin(targetAngleFromGoal);
                                state.ExecuteCommand(new BlockPathAction(new Vector3(behindBallPosX, behindBallPosY, 0)));
                            }
                            else
                            {
                                // Side defenders block at (blockX, ±0.9).
                                state.ExecuteCommand(new BlockPathAction(new Vector3(blockX, blockY, 0)));
                            }
                        }
                        else if (shouldClear)
                        {
                            Console.WriteLine("optimum defense hard");
                            // Reached only when this player is the roster's attacker, because that
                            // check is the only place shouldClear becomes true.
                            state.ExecuteActionType(PlayerTask.ClearBallDefender);
                        }
                        else
                        {
                            // Fallback chain in which the first match issues its command and
                            // returns. A side defender ahead of OwnPenaltyAreaX + 0.7 goes behind
                            // the ball toward its own goal centre, and a centre defender ahead of
                            // OwnGoalLineX / 2 walks to its home point.
                            if (state.GetRolePosition() == PlayerRole.RightDefense || state.GetRolePosition() == PlayerRole.LeftDefense)
                            {
                                if (localizer.GetEstimatedPosition().X > SituationChecks.OwnPenaltyAreaX + 0.7)
                                {
                                    state.ExecuteCommand(new GoBehindBallAction(new Vector3(SituationChecks.OwnGoalLineX, 0, 0)));
                                    return;
                                }
                            }
                            if (state.GetRolePosition() == PlayerRole.CenterDefense)
                            {
                                if (localizer.GetEstimatedPosition().X > SituationChecks.OwnGoalLineX / 2)
                                {
                                    state.ExecuteCommand(new ApproachAction(ourNewPoint));
                                    return;
                                }
                            }
                            // A side defender on the ball's side walks to its block point rather
                            // than issuing a block command.
                            if (sameSideAsBall)
                            {
                                if (state.GetRolePosition() == PlayerRole.RightDefense || state.GetRolePosition() == PlayerRole.LeftDefense)
                                {
                                    state.ExecuteCommand(new ApproachAction(new Vector3(blockX, blockY, 0)));
                                    return;
                                }
                            }

                            // When the ball has been missing from the percepts for more than 50
                            // calls, or is less than 0.3 ahead of the player in X, a player more
                            // than 1.1 ahead of the goal line faces front; a player closer to the
                            // line falls through.
                            if (ballFramesOccluded > 50 || BallPosition().Value.X - localizer.GetEstimatedPosition().X < 0.3)
                            {
                                if (localizer.GetEstimatedPosition().X > SituationChecks.OwnGoalLineX + 1.1)
                                {
                                    state.ExecuteActionType(PlayerTask.FaceFront);
                                    return;
                                }
                            }

                            // In the special configuration the player moves to X = 0 and keeps its
                            // current Y; otherwise it faces front.
                            if (specialConfCase)
                            {
                                Console.WriteLine(StringTable.Lookup(-2094384732));
                                state.ExecuteCommand(new ApproachAction(new Vector3(0, localizer.GetEstimatedPosition().Y, 0)));
                            }
                            else
                            {
                                state.ExecuteActionType(PlayerTask.FaceFront);
                            }
                        }
                    }
                }
            }

        }catch(Exception e){
            // Any exception during the decision, including reading Value of an empty Nullable, is
            // logged with its message, source and stack text, and the call returns without issuing
            // a further command.
            Console.WriteLine("An exception occured: " + e.Message + ". | Source: " + e.Source + "\nTrace:" + e.ToString()); 
        }        
    }
}
