/*
 * Decides what a soccer agent does for each perceptor state it is given, and turns that decision
 * into a motion request. Think is the entry point: it stores the percepts, lets a pending plan or
 * walk run first, then picks one of two behaviour objects by the player's formation role.
 * ExecuteCommand and ExecuteActionType take a task kind and dispatch it to one of the movement
 * methods here. Each movement method reads the ball position, the localizer's pose and the
 * walker's step count, then ends in a StartBehaviour call with a PlayerMotion and a target. The
 * methods share BallPolar, the nearest-opponent fields, NextBehaviour and CurrentBehaviour, so
 * clearing BallPolar or queuing a NextBehaviour in one call changes what later checks in the same
 * cycle see.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinMan;

/// <summary>
/// The methods read many fields that are not declared in this class body, among them Percepts,
/// BallPosition, BallPolar, Walker, Localizer, KickEvaluator and TeamRoster. They read
/// BallPosition.Value without checking it first, so each movement method relies on a ball position
/// being known.
/// </summary>
class PlayerBrain : SoccerAgent {
    /// <summary>
    /// Perception serves the attacking and midfield roles and Actuation the defensive roles in
    /// Think. Both get this agent's walker, localizer and kick evaluator, so they work on the same
    /// state. Each agent gets its own new Formation as its roster.
    /// </summary>
    public PlayerBrain(int uniformNumber) : base(uniformNumber) {
        Perception = new GoToBallBehaviour(UniformNumber, this, Walker, Localizer, KickEvaluator);
        Actuation = new DefenderBehavior(UniformNumber, this, Walker, Localizer, KickEvaluator);
        TeamRoster = new Formation();
    }

    /// <summary>
    /// Runs PlanNextAction for every state, then ends the cycle early during the first 20 frames,
    /// when IsGetUpPending is false, and for uniform number 1. After that, a plan or a walk in
    /// progress takes the cycle. Only when neither applies does the player's role choose a
    /// behaviour to Act on the percepts.
    /// </summary>
    public override void Think(PerceptorState state) {
        try {
            // Stored before anything else because the movement methods read play mode and force
            // data from Percepts rather than from the parameter.
            Percepts = state;

            // Called ahead of the early returns, so it runs even in the first 20 frames and for
            // uniform number 1.
            bool planned = PlanNextAction();
            if (CycleFrame < 20) { 
                return; 
            }

            if (!IsGetUpPending) {
                return; 
            }

            if (UniformNumber == 1) { // goalie
                return;
            }

            // TickWalk runs only when no plan was made, so a plan takes priority over an ongoing
            // walk, and a walk in turn takes priority over role behaviour.
            bool walking = false;
            if (!planned) {
                walking = TickWalk();
            }

            if (!planned && !walking) {
                // This first result is always replaced by one of the two branches below.
                PlayerRole role = GetRolePosition();

                // On this side's own goal kick (the left team with GoalKickLeft, the right team
                // with GoalKickRight) the role comes from GetRolePosition. In every other play
                // mode the formation assigns it.
                if (base.Context.TeamSide == TinMan.FieldSide.Left && Percepts.PlayMode == PlayMode.GoalKickLeft
                    || base.Context.TeamSide == TinMan.FieldSide.Right && Percepts.PlayMode == PlayMode.GoalKickRight) {
                    role = GetRolePosition();
                } else {
                    role = TeamRoster.GetRole(this);
                }

                // The roster entry is set to LeftDefense, but the local role stays Unassigned, so
                // this cycle reaches the default case below and does nothing.
                if (role == PlayerRole.Unassigned) {
                    TeamRoster.roles[UniformNumber] = PlayerRole.LeftDefense;
                }

                // Attacker, midfield, support and forward roles act through Perception. The three
                // defensive roles act through Actuation. Any other role, including Unassigned,
                // ends the cycle with no action.
                switch (role) {
                    case PlayerRole.Attacker:
                    case PlayerRole.LeftMidfield:
                    case PlayerRole.RightMidField:
                    case PlayerRole.LeftSupport:
                    case PlayerRole.RightSupport:
                    case PlayerRole.LeftForward:
                    case PlayerRole.RightForward:
                        Perception.Act(Percepts);
                        break;
                    case PlayerRole.CenterDefense:
                    case PlayerRole.RightDefense:
                    case PlayerRole.LeftDefense:
                        Actuation.Act(Percepts);
                        break;
                    default:
                        return;
                }
            }
        }
        catch (Exception) 
        { }
    }

    /// <summary>
    /// The Command built here carries only the task kind. It therefore suits the branches of
    /// ExecuteCommand that do not cast the command to read a target from it.
    /// </summary>
    public void ExecuteActionType(PlayerTask task) {
        ExecuteCommand(new Command(task));
    }

    /// <summary>
    /// Records the command's kind in Role and runs the first matching branch. Each branch starts
    /// exactly one movement method and returns. Branches that need a target cast the command to the
    /// matching action type and read the target from it. A kind with no branch leaves Role updated
    /// and starts nothing.
    /// </summary>
    public void ExecuteCommand(Command command) {
        Role = command.Kind();

        if (Role == PlayerTask.ApproachBall) {
            ApproachBallSafely();
            return; 
        }

        if (Role == PlayerTask.ApproachPoint) {
            ApproachAction approach = (ApproachAction)command;
            MoveTo(approach.Target()); 
            return; 
        }

        if (Role == PlayerTask.DribbleTowardsGoal) {
            DribbleTowardsGoal();
            return; 
        }

        // SteerAroundObstacle uses only the target's X. The player walks along its own Y toward
        // that X once no sidestep or backwalk is needed.
        if (Role == PlayerTask.GoBehindBall) {
            GoBehindBallAction goBehind = (GoBehindBallAction)command;
            SteerAroundObstacle(goBehind.Target()); 
            return; 
        }

        if (Role == PlayerTask.ClearBall) {
            TryClearBall();
            return; 
        }

        if (Role == PlayerTask.ClearBallDefender)
        {
            DefendBallCarrier(); 
            return; 
        }

        // The block target becomes the far end of the ball-to-target segment that
        // ChooseBallApproach tries to intercept.
        if (Role == PlayerTask.BlockPath) {
            BlockPathAction block = (BlockPathAction)command;
            ChooseBallApproach(block.Target()); 
            return; 
        }

        if (Role == PlayerTask.TakeHomePosition) {
            TakeHomeTask home = (TakeHomeTask)command;
            EvadeOrApproach(home.GetTargetPosition()); 
            return; 
        }

        // With no task, the player stops if IsPathBlocked holds and otherwise turns toward the
        // ball.
        if (Role == PlayerTask.None) {
            HoldStopOrFace(); 
            return; 
        }

        // FaceFront turns toward the +X direction, not toward the ball; see TurnToFaceBall.
        if (Role == PlayerTask.FaceFront) {
            TurnToFaceBall(); 
            return; 
        }

        if (Role == PlayerTask.ReturntoField) {
            MoveToOrigin(); 
            return; 
        }

        if (Role == PlayerTask.AvoidOwnGoal) {
            AvoidOwnGoal(); 
            return; 
        }

        if (Role == PlayerTask.GotoD) {
            GotoDefensePosition();
            return; 
        }

        if (Role == PlayerTask.BlockGoalGoalie) {
            BlockGoalFromGoalie(); 
            return;
        }

        if (Role == PlayerTask.SideWalkGoalie) {
            SideWalkGoalie(); 
            return; 
        }

        if (Role == PlayerTask.ClearAttackerPath) {
            ClearAttackerPath(); 
            return; 
        }

        // The steer command's start and target positions go to KickEvaluator, whose side code
        // selects back, left or right walking in MoveAroundObstacle.
        if (Role == PlayerTask.TowardsTargetAvoidObstacle) {
            SteerToTargetBehaviour steer = (SteerToTargetBehaviour)command;
            MoveAroundObstacle(steer.GetStartPosition(), steer.GetTargetPosition());
            return; 
        }

        // Stop and Discard start the same Stop motion with the same two arguments.
        if (Role == PlayerTask.Stop) {
            StartBehaviour(PlayerMotion.Stop, null, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
            return; 
        }

        if (Role == PlayerTask.Discard) {
            StartBehaviour(PlayerMotion.Stop, null, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
            return; 
        }
    }

    /// <summary>
    /// Uses MoveTo to reach the field origin, so side selection, tolerances and the facing hand-off
    /// under 0.5 m all apply.
    /// </summary>
    public void MoveToOrigin() {
        MoveTo(new Vector3(0, 0, 0));
    }

    /// <summary>
    /// Clears the ball with a side kick when it is close and well placed. Otherwise it approaches
    /// with a distance argument that shrinks near the ball, or steps around the ball when the foot
    /// path is blocked.
    /// </summary>
    public void TryClearBall() {
        // Once IsGoalSeen is set below, every later call takes this branch, and no method in this
        // class clears it. The behind-ball point lies 1.5 m toward -X from the ball, at the ball's
        // Y.
        if (KickEvaluator.IsFootPathBlocked() || IsGoalSeen) {
            SourceName = StringTable.Lookup(-2094385646);
            Command command = new GoBehindBallAction(new Vector3(BallPosition.Value.X - 1.5, BallPosition.Value.Y, 0));
            ExecuteCommand(command);
            IsGoalSeen = true;
            return;
        }

        // Writes the nearest opponent's number, position and distance into shared fields, which
        // DefendBallCarrier and DribbleTowardsGoal also overwrite.
        NearestOpponentNumber = KickEvaluator.FindNearestOpponent(BallPosition.Value, out NearestOpponent, out NearestOpponentDistance);
        double ballDistance = Geometry.Distance(Localizer.GetPosition(), BallPosition.Value);

        // Kicks or a short approach are tried only within 1 m of the ball, and only when the ball
        // is past X = 7 or no opponent is within 2 m of it. Every other case falls to the final
        // walk.
        if (ballDistance < 1 && (BallPosition.Value.X > 7 || NearestOpponentDistance > 2)) {
            // try to kick the ball to a side
            if (BallPolar.HasValue)
            {
                // A negative theta down to -17 degrees selects KickRight, and a positive theta up
                // to 17 degrees selects KickLeft, each within 0.25 m. Theta exactly 0 matches
                // neither: over 0.22 m it goes to the approach branch, and at 0.22 m or closer it
                // falls to the final walk.
                if (BallPolar.Value.Distance <= 0.25 && BallPolar.Value.Theta.Degrees < 0 && BallPolar.Value.Theta.Degrees >= -17 && KickEvaluator.CanReachBallFromBehind())
                {
                    StartBehaviour(PlayerMotion.KickRight);
                    return;
                }
                else if (BallPolar.Value.Distance <= 0.25 && BallPolar.Value.Theta.Degrees > 0 && BallPolar.Value.Theta.Degrees <= 17 && KickEvaluator.CanReachBallFromSide())
                {
                    StartBehaviour(PlayerMotion.KickLeft);
                    return;
                }
                else if (BallPolar.Value.Distance > 0.22 && BallPolar.Value.Theta.Degrees < 15 && BallPolar.Value.Theta.Degrees > -15)
                {

                    // The distance argument shrinks as the ball gets closer. At 0.25 m, with more
                    // than two steps and no multiple forces, it is 2, and the walk is recorded as
                    // interrupted with its step count. With one step at 0.25 m it is 4. At 0.4 m
                    // it is 4, and at 0.8 m it is 6.
                    double kickDistance;
                    // stop when area is clear
                    if (ballDistance < 0.3 & Walker.StepCount > 2 && !KickEvaluator.HasMultipleForces(Percepts))
                    {
                        IsWalkInterrupted = true;
                        WalkDistance = Walker.StepCount;
                        kickDistance = 2;
                    }
                    else if (ballDistance < .5)
                    {
                        kickDistance = 4;
                    }
                    else
                    {
                        kickDistance = 6;
                    }

                    StartBehaviour(PlayerMotion.WalkTo, BallPosition, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), kickDistance.ToString(), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383258) });
                    return;
                }
            }
        }

        // The fallback for every case not handled above, including a missing polar reading.
        StartBehaviour(PlayerMotion.WalkTo, BallPosition, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383258) });
    }

    /// <summary>
    /// Chooses between turning to face +X near the ball and a plain approach. All three turn cases
    /// need the ball within 0.8 m and on the line of the player's heading, as judged by
    /// IsPointNearLine. The first case that matches wins. Each turn passes a TurnTowardsBallAction
    /// aimed 2 m along +X from the player.
    /// </summary>
    public void DefendBallCarrier() {
        NearestOpponentNumber = KickEvaluator.FindNearestOpponent(BallPosition.Value, out NearestOpponent, out NearestOpponentDistance);

        ValueWrapper action;
        double ballDistance = Geometry.Distance(Localizer.GetPosition(), BallPosition.Value);
        Vector3? opponent;
        double opponentDistance;

        // True only when an opponent was found and is more than 2 m from the ball.
        bool opponentFar = false;
        KickEvaluator.FindNearestOpponent(BallPosition.Value, out opponent, out opponentDistance);
        if (opponent.HasValue && opponentDistance > 2) {
            opponentFar = true;
        }

        if (ballDistance < 0.8) {
            // First case: no opponent within 2 m, and the ball is not reported as near and in
            // front.
            if (opponentFar && KickEvaluator.IsPointNearLine(BallPosition.Value, Localizer.GetPosition(), Localizer.GetHeading()) && !KickEvaluator.IsBallNearAndInFront())
            {
                action = new TurnTowardsBallAction(Localizer.GetPosition().X + 2, Localizer.GetPosition().Y, 0);

                StartBehaviour(BallPosition.Value, null, false, ref action);
                return;
            }
        }

        // Second case: KickEvaluator reports the ball blocking the path, whatever the opponents
        // are doing.
        if (ballDistance < 0.8 && KickEvaluator.IsPointNearLine(BallPosition.Value, Localizer.GetPosition(), Localizer.GetHeading()) && KickEvaluator.IsBallBlockingPath())
        {
            action = new TurnTowardsBallAction(Localizer.GetPosition().X + 2, Localizer.GetPosition().Y, 0);

            StartBehaviour(BallPosition.Value, null, false, ref action);
            return;
        }

        // Third case: the heading is between about 70 and 290 degrees, so the player faces more
        // than 70 degrees away from +X, and an absent opponent counts as far. For example, a
        // heading of 3.14 passes and a heading of 0.5 does not.
        if (ballDistance < 0.8 && (opponentDistance > 2 || !opponent.HasValue) && KickEvaluator.IsPointNearLine(BallPosition.Value, Localizer.GetPosition(), Localizer.GetHeading()) && Localizer.GetHeading() > 1.2217304763960306 && Localizer.GetHeading() < 5.061454830783555)
        {
            action = new TurnTowardsBallAction(Localizer.GetPosition().X + 2, Localizer.GetPosition().Y, 0);

            StartBehaviour(BallPosition.Value, null, false, ref action);
            return;
        }

        // Every other case goes through the ApproachBall branch of ExecuteCommand to
        // ApproachBallSafely.
        ExecuteActionType(PlayerTask.ApproachBall);
    }

    /// <summary>
    /// Works down a list of cases, and the first match wins. The order is: a kick or short approach
    /// when a shot is possible, then a walk to the ball in three field zones, then a walk when a
    /// shot is possible, then a turn toward the opponent goal centre, and finally
    /// ApproachBallSafely.
    /// </summary>
    public void DribbleTowardsGoal() {
        ValueWrapper action;
        double ballDistance = Geometry.Distance(Localizer.GetPosition(), BallPosition.Value);

        NearestOpponentNumber = KickEvaluator.FindNearestOpponent(BallPosition.Value, out NearestOpponent, out NearestOpponentDistance);
        double ballAngle = Geometry.Angle(Localizer.GetPosition(), BallPosition.Value);
        // The ahead point lies 2 m from the player in the direction of the ball. It tests whether
        // moving this way stays on the field and gains ground.
        double aheadX = Localizer.GetPosition().X + 2 * Math.Cos(ballAngle);
        double aheadY = Localizer.GetPosition().Y + 2 * Math.Sin(ballAngle);
        double goalDistance = Geometry.Distance(Localizer.GetPosition(), SituationChecks.OpponentGoalCentre);
        double aheadGoalDistance = Geometry.Distance(new Vector3(aheadX, aheadY, 0), SituationChecks.OpponentGoalCentre);

        // Kicks are considered only under these conditions: the ball within 0.8 m; the ball
        // strictly between the two penalty-area X values; a shot judged possible for 0.12 and the
        // HJ1 angle; and either a play mode other than PlayOn or no opponent within 1.5 m.
        if (ballDistance < 0.8 && BallPosition.Value.X > SituationChecks.OwnPenaltyAreaX && BallPosition.Value.X < SituationChecks.OpponentPenaltyAreaX && (Percepts.PlayMode != PlayMode.PlayOn || NearestOpponentDistance > 1.5) && KickEvaluator.CanShootAtGoal(0.12, base.Body.HJ1.Angle.Degrees))
        {
            if (BallPolar.HasValue) {
                // Delta kicks are checked before ordinary kicks, so a ball at -5 degrees gives
                // RightDeltaKick and one at -12 degrees gives KickRight. All four kicks need the
                // ball within 0.22 m, at most four steps and HasMultipleForces true. Theta exactly
                // 0 matches none of them.
                if (BallPolar.Value.Distance <= 0.22 && BallPolar.Value.Theta.Degrees > -9 && BallPolar.Value.Theta.Degrees < 0 && Walker.StepCount <= 4 && KickEvaluator.HasMultipleForces(Percepts)) {
                    StartBehaviour(PlayerMotion.RightDeltaKick);
                    return;
                }

                if (BallPolar.Value.Distance <= 0.22 && BallPolar.Value.Theta.Degrees < 9 && BallPolar.Value.Theta.Degrees > 0 && Walker.StepCount <= 4 && KickEvaluator.HasMultipleForces(Percepts))
                {
                    StartBehaviour(PlayerMotion.LeftDeltaKick);
                    return;
                }

                if (BallPolar.Value.Distance <= 0.22 && BallPolar.Value.Theta.Degrees < 0 && BallPolar.Value.Theta.Degrees >= -17 && Walker.StepCount <= 4 && KickEvaluator.HasMultipleForces(Percepts))
                {
                    StartBehaviour(PlayerMotion.KickRight);
                    return;
                }

                if (BallPolar.Value.Distance <= 0.22 && BallPolar.Value.Theta.Degrees > 0 && BallPolar.Value.Theta.Degrees <= 17 && Walker.StepCount <= 4 && KickEvaluator.HasMultipleForces(Percepts))
                {
                    StartBehaviour(PlayerMotion.KickLeft);
                    return;
                }

                // Approach with a distance argument. At 0.25 m after two or more steps it is 4,
                // and the walk is recorded as interrupted. At 0.4 m it is also 4, and at 0.6 m it
                // is 6.
                if (BallPolar.Value.Distance > 0.2 && BallPolar.Value.Theta.Degrees < 17 && BallPolar.Value.Theta.Degrees > -17)
                {

                    double kickDistance;
                    // stop when area is clear
                    if (BallPolar.Value.Distance < 0.3 & Walker.StepCount >= 2)
                    {
                        IsWalkInterrupted = true;
                        WalkDistance = Walker.StepCount;
                        kickDistance = 4;
                    }
                    else if (BallPolar.Value.Distance < .5)
                    {
                        kickDistance = 4;
                    }
                    else
                    {
                        kickDistance = 6;
                    }

                    StartBehaviour(PlayerMotion.WalkTo, BallPosition, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), kickDistance.ToString(), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383258) });
                    return;
                }
            }

            // Reached when BallPolar is empty or no polar case matched. Inside the shot window,
            // the method always ends here.
            StartBehaviour(PlayerMotion.WalkTo, BallPosition, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383258) });
            return;
        }

        // Zone one: the ahead point is at least 0.5 m inside the goal-line X, inside the
        // touchlines, and more than 1 m further along +X than the player, with the ball's X below
        // OwnGoalLineX / 5.
        if (Math.Abs(aheadX) < SituationChecks.OpponentGoalLineX - 0.5 && Math.Abs(aheadY) < SituationChecks.TouchlineY && aheadX - Localizer.GetPosition().X > 1 && BallPosition.Value.X < SituationChecks.OwnGoalLineX / 5) {
            action = new WalkToAction(new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });

            StartBehaviour(BallPosition.Value, null, false, ref action);
            return;
        }

        // Zone two: any forward gain by the ahead point, an opponent within 2 m, and the ball's X
        // below OpponentGoalLineX / 1.5.
        if (Math.Abs(aheadX) < SituationChecks.OpponentGoalLineX - 0.5 && Math.Abs(aheadY) < SituationChecks.TouchlineY && aheadX - Localizer.GetPosition().X > 0 && NearestOpponentDistance < 2 && BallPosition.Value.X < SituationChecks.OpponentGoalLineX / 1.5) {
            action = new WalkToAction(new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });

            StartBehaviour(BallPosition.Value, null, false, ref action);
            return;
        }

        // Zone three: the ahead point is closer to the opponent goal centre than the player, and
        // the ball's X lies between OpponentGoalLineX / 1.5 and the opponent penalty-area X.
        if (Math.Abs(aheadX) < SituationChecks.OpponentGoalLineX - 0.5 && Math.Abs(aheadY) < SituationChecks.TouchlineY && goalDistance - aheadGoalDistance > 0 && BallPosition.Value.X > SituationChecks.OpponentGoalLineX / 1.5 && BallPosition.Value.X < SituationChecks.OpponentPenaltyAreaX) {
            action = new WalkToAction(new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });

            StartBehaviour(BallPosition.Value, null, false, ref action);
            return;
        }

        // Near the ball with a shot possible, but outside the kick window checked first.
        if (ballDistance < 0.8 && KickEvaluator.CanShootAtGoal(0.12, base.Body.HJ1.Angle.Degrees)) {
            action = new WalkToAction(new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });

            StartBehaviour(BallPosition.Value, null, false, ref action);
            return;
        }

        // The reach for turning grows with the step count: under five steps the ball must be
        // within 0.5 m, and from five steps on within 0.8 m. For example, three steps at 0.6 m
        // does not turn.
        if (Walker.StepCount < 5 && ballDistance < 0.5 || Walker.StepCount >= 5 && ballDistance < 0.8) {
            if (KickEvaluator.IsPointNearLine(BallPosition.Value, Localizer.GetPosition(), Localizer.GetHeading())) {
                // The turn aims at the opponent goal centre, so the player lines up the ball
                // toward that goal.
                action = new TurnTowardsBallAction(SituationChecks.OpponentGoalCentre.X, SituationChecks.OpponentGoalCentre.Y, 0);

                StartBehaviour(BallPosition.Value, null, false, ref action);
                return;
            }
        }

        ApproachBallSafely();
    }

    /// <summary>
    /// Walks to the ball in both cases. The only difference is the flag, which is true when
    /// IsPathBlocked returns false.
    /// </summary>
    public void ApproachBallSafely() {
        if (!IsPathBlocked()) {
            StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, true, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
            return;
        }

        StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
    }

    /// <summary>
    /// Chooses a walking mode from GetClosestApproachSide: 1 forward, 2 backward, 3 sideways left,
    /// 4 sideways right. BallPolar is cleared first, so later checks in this cycle, such as
    /// IsPathBlocked, see no polar reading unless it is set again.
    /// </summary>
    public void MoveTo(Vector3 target) {
        BallPolar = null;
        int side = GetClosestApproachSide(target);
        double distance = Geometry.Distance(Localizer.GetPosition(), target);

        KickEvaluator.FindPlayerWithinRange(1.5);

        // Within 0.5 m the player stops walking and is handed the FaceBall task.
        if (distance < 0.5) {
            ExecuteActionType(PlayerTask.FaceBall);
            return; 
        }

        // Tolerance passed to IsBallInReach for forward walks: 0.2 under 1 m, 0.35 under 2 m, 0.5
        // under 4 m, otherwise 0.6. For example, 3 m gives 0.5.
        double tolerance = .6;
        if (distance < 1) {
            tolerance = .2;
        } else if (distance < 2) {
            tolerance = .35;
        } else if (distance < 4) {
            tolerance = .5;
        }

        if (side == 1) {
            // Walks fast once 9 m or more away. It keeps walking fast while WalkToFast is the
            // current motion, even after the distance drops below 9 m.
            if (distance < 9 && CurrentBehaviour != PlayerMotion.WalkToFast) {
                // The flag is true only when no turn is queued as the next motion and the target
                // is not within reach at the chosen tolerance.
                if ((NextBehaviour != PlayerMotion.Turn && NextBehaviour != PlayerMotion.SmallTurn) && !KickEvaluator.IsBallInReach(target, null, base.Body.HJ1.Angle.Degrees, tolerance)) {
                    StartBehaviour(PlayerMotion.WalkTo, target, null, true, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
                    return;
                } else {
                    StartBehaviour(PlayerMotion.WalkTo, target, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
                    return;
                }
            } else {
                BallPolar = null;
                StartBehaviour(PlayerMotion.WalkToFast, target, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383258) });
                return;
            }
        }

        if (side == 2) {
            StartBehaviour(PlayerMotion.BackWalk, target, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094385663), StringTable.Lookup(-2094383353) });
            return;
        }

        if (side == 3) {
            StartBehaviour(PlayerMotion.SideWalkLeft, target, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
            return;
        }

        if (side == 4) {
            StartBehaviour(PlayerMotion.SideWalkRight, target, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
            return;
        }

        ExecuteActionType(PlayerTask.FaceBall);
    }

    /// <summary>
    /// Same forward walk as the near case of MoveTo, but with a tolerance chosen by the caller and
    /// no side selection, distance check or fast mode.
    /// </summary>
    public void MoveToFacing(Vector3 target, double tolerance) {
        BallPolar = null;

        if ((NextBehaviour != PlayerMotion.Turn && NextBehaviour != PlayerMotion.SmallTurn) && !KickEvaluator.IsBallInReach(target, null, base.Body.HJ1.Angle.Degrees, tolerance)) {
            StartBehaviour(PlayerMotion.WalkTo, target, null, true, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
            return;
        }

        StartBehaviour(PlayerMotion.WalkTo, target, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
    }

    /// <summary>
    /// For a player facing roughly +X (heading within 0.4 rad of 0, about 23 degrees), slides along
    /// Y without turning toward a Y chosen from the ball. That Y is 0.7 when the ball is above 1.2,
    /// and -0.7 when the ball is below -1.2. It is the ball's own Y when the ball is central and
    /// less than 0.5 m past the own penalty-area X, and 0 otherwise. A band of 0.2 m around the
    /// chosen Y counts as arrived. Any other heading first turns to face +X.
    /// </summary>
    public void BlockGoalFromGoalie() {
        if (Localizer.GetHeading() < 0.4 || Localizer.GetHeading() > 5.883185307179586) {
            // For example, a ball at Y 2 and a player at Y 0.95 give |0.7 - 0.95| = 0.25, which is
            // outside the band; since the player's Y is above 0.7, it sidewalks right.
            if (BallPosition.Value.Y > 1.2) {
                if (Math.Abs(0.7 - Localizer.GetPosition().Y) <= 0.2) {
                    ExecuteActionType(PlayerTask.Stop);
                    return; 
                }

                if (Localizer.GetPosition().Y > 0.7) {
                    StartBehaviour(PlayerMotion.SideWalkRight, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                    return; 
                }

                if (Localizer.GetPosition().Y < 0.7) {
                    StartBehaviour(PlayerMotion.SideWalkLeft, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                    return; 
                }
            } else if (BallPosition.Value.Y < -1.2) { 
                if (Math.Abs(-0.7 - Localizer.GetPosition().Y) <= 0.2) {
                    ExecuteActionType(PlayerTask.Stop);
                    return; 
                }

                if (Localizer.GetPosition().Y > -0.7) {
                    StartBehaviour(PlayerMotion.SideWalkRight, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                    return; 
                }

                if (Localizer.GetPosition().Y < -0.7) {
                    StartBehaviour(PlayerMotion.SideWalkLeft, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                    return; 
                }
            } else if (Math.Abs(BallPosition.Value.Y) < 1.2 && BallPosition.Value.X < SituationChecks.OwnPenaltyAreaX + .5) {
                // Arriving while tracking the ball's Y hands over to FaceBall instead of Stop.
                if (Math.Abs(BallPosition.Value.Y - Localizer.GetPosition().Y) <= 0.2) {
                    ExecuteActionType(PlayerTask.FaceBall);
                    return; 
                }

                if (Localizer.GetPosition().Y > BallPosition.Value.Y) {
                    StartBehaviour(PlayerMotion.SideWalkRight, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                    return; 
                }

                if (Localizer.GetPosition().Y < BallPosition.Value.Y) {
                    StartBehaviour(PlayerMotion.SideWalkLeft, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                    return; 
                }

                ExecuteActionType(PlayerTask.FaceBall);
            } else {
                if (Math.Abs(0 - Localizer.GetPosition().Y) <= 0.2) {
                    ExecuteActionType(PlayerTask.Stop);
                    return; 
                }

                if (Localizer.GetPosition().Y > 0) {
                    StartBehaviour(PlayerMotion.SideWalkRight, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                    return; 
                }

                if (Localizer.GetPosition().Y < 0) {
                    StartBehaviour(PlayerMotion.SideWalkLeft, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                    return; 
                }

                ExecuteActionType(PlayerTask.Stop);
            }
        } else {
            ExecuteActionType(PlayerTask.FaceFront);
        }
    }

    /// <summary>
    /// Unless the heading is within 0.3 rad of 0, turns toward the point at X 0 on the player's own
    /// Y. Otherwise it sidewalks toward Y = 0 with no arrival band, so only a Y of exactly 0 starts
    /// nothing.
    /// </summary>
    public void SideWalkGoalie() {
        if (Localizer.GetHeading() > 0.3 & Localizer.GetHeading() < 5.983185307179586) {
            StartBehaviour(PlayerMotion.TurnMove, new Vector3(0, Localizer.GetPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
            return; 
        }

        if (Localizer.GetPosition().Y < 0) {
            StartBehaviour(PlayerMotion.SideWalkLeft, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
            return; 
        }

        if (Localizer.GetPosition().Y > 0) {
            StartBehaviour(PlayerMotion.SideWalkRight, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
        }
    }

    /// <summary>
    /// The defensive spot is X -8.5 on the centre line, reached with the full mode selection of
    /// MoveTo.
    /// </summary>
    public void GotoDefensePosition() {
        MoveTo(new Vector3(-8.5, 0, 0));
    }

    /// <summary>
    /// Gets the player behind the ball without running through it. It first sidesteps while
    /// KickEvaluator reports the player behind the ball or a player in the kick lane, or while the
    /// ball sits in a box 0.4 m wide and 1.5 m long straight ahead. Otherwise, if facing within 80
    /// degrees of +X, it backwalks toward (-10, 0). Only when facing further away does it walk
    /// toward the target's X.
    /// </summary>
    public void SteerAroundObstacle(Vector3 target) {
        // Box corners lie 0.2 m to each side of the player, then 1.5 m along the heading from
        // those side points.
        double leftX = Localizer.GetPosition().X + .2 * Math.Cos(Localizer.GetHeading() + Math.PI / 2);
        double leftY = Localizer.GetPosition().Y + .2 * Math.Sin(Localizer.GetHeading() + Math.PI / 2);
        double leftFarX = leftX + 1.5 * Math.Cos(Localizer.GetHeading());
        double leftFarY = leftY + 1.5 * Math.Sin(Localizer.GetHeading());

        double rightX = Localizer.GetPosition().X + .2 * Math.Cos(Localizer.GetHeading() - Math.PI / 2);
        double rightY = Localizer.GetPosition().Y + .2 * Math.Sin(Localizer.GetHeading() - Math.PI / 2);
        double rightFarX = rightX + 1.5 * Math.Cos(Localizer.GetHeading());
        double rightFarY = rightY + 1.5 * Math.Sin(Localizer.GetHeading());

        if (KickEvaluator.IsPointBehindBall() || KickEvaluator.IsAnyPlayerInKickLane()) {
            // Sidesteps to the side away from the ball: right when the ball has the larger Y, left
            // otherwise. The target is 1 m back or forward in X.
            if (Localizer.GetPosition().Y < BallPosition.Value.Y) {
                StartBehaviour(PlayerMotion.SideWalkRight, new Vector3(Localizer.GetPosition().X - 1, Localizer.GetPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                return; 
            } else {
                StartBehaviour(PlayerMotion.SideWalkLeft, new Vector3(Localizer.GetPosition().X + 1, Localizer.GetPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                return; 
            }
        }

        if (KickEvaluator.IsPointInQuad(BallPosition.Value, new Vector3(leftX, leftY, 0), new Vector3(leftFarX, leftFarY, 0), new Vector3(rightFarX, rightFarY, 0), new Vector3(rightX, rightY, 0))) {
            if (Localizer.GetPosition().Y < BallPosition.Value.Y) {
                StartBehaviour(PlayerMotion.SideWalkRight, new Vector3(Localizer.GetPosition().X - 1, Localizer.GetPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                return; 
            } else {
                StartBehaviour(PlayerMotion.SideWalkLeft, new Vector3(Localizer.GetPosition().X + 1, Localizer.GetPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                return; 
            }
        } else if (Localizer.GetHeading() < 1.3962634015954636 || Localizer.GetHeading() > 4.886921905584122) {
            // Between 15 and 80 degrees, a dynamic left turn is queued after the backwalk. Between
            // 280 and 345 degrees a right turn is queued. Within 15 degrees of +X, nothing is
            // queued (Idle).
            if (Localizer.GetHeading() > 0.2617993877991494 && Localizer.GetHeading() < 1.3962634015954636) {
                NextBehaviour = PlayerMotion.DynamicLeftTurnBW;
                StartBehaviour(PlayerMotion.BackWalk, new Vector3(-10, 0, 0), null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383353) });
                return; 
            }

            if (Localizer.GetHeading() < 6.021385919380437 && Localizer.GetHeading() > 4.886921905584122) {
                NextBehaviour = PlayerMotion.DynamicRightTurnBW;
                StartBehaviour(PlayerMotion.BackWalk, new Vector3(-10, 0, 0), null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383353) });
                return; 
            }

            NextBehaviour = PlayerMotion.Idle;
            StartBehaviour(PlayerMotion.BackWalk, new Vector3(-10, 0, 0), null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383353) });
            return;
        }

        // Only the target's X is used. Y stays the player's own, so the walk runs parallel to the
        // X axis.
        Vector3 walkTarget = new Vector3(target.X, Localizer.GetPosition().Y, 0);
        double walkDistance = Geometry.Distance(walkTarget, Localizer.GetPosition());

        // The same fast-walk hold as in MoveTo, with 8 m instead of 9 m.
        if (walkDistance < 8 && CurrentBehaviour != PlayerMotion.WalkToFast) {
            BallPolar = null;
            StartBehaviour(PlayerMotion.WalkTo, walkTarget, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383258) });
            return;
        }

        BallPolar = null;
        StartBehaviour(PlayerMotion.WalkToFast, walkTarget, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383258) });
    }

    /// <summary>
    /// Retreats toward the line X = target.X while facing +X. It chases the ball instead when more
    /// than 4 m from it in Y, and stops once at or behind target X. It turns to face +X when the
    /// heading is more than 0.55 rad off, sidesteps when KickEvaluator reports a blocked lane, and
    /// otherwise backwalks toward (-10, 0).
    /// </summary>
    public void DefendGoalLine(Vector3 target) {
        // Because offset is the ball's X minus the target's X, the stop test reduces to the
        // player's X being at or below target X. With the ball at X 3 and the target at X -5,
        // offset is 8 and the threshold is 3 - 8 = -5.
        double offset = BallPosition.Value.X - target.X;

        if (Math.Abs(Localizer.GetPosition().Y - BallPosition.Value.Y) > 4) {
            ExecuteActionType(PlayerTask.ApproachBall);
            return;
        }

        if (Localizer.GetPosition().X <= BallPosition.Value.X - offset) {
            StartBehaviour(PlayerMotion.Stop);
            return;
        }

        if (Localizer.GetHeading() > 0.55 & Localizer.GetHeading() < 5.733185307179586) {
            BallPolar = null;
            StartBehaviour(PlayerMotion.TurnMove, new Vector3(Localizer.GetPosition().X + 3, Localizer.GetPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
            return; 
        }

        if (KickEvaluator.IsPointBehindBall() || KickEvaluator.IsAnyPlayerInKickLane()) {
            if (Localizer.GetPosition().Y < BallPosition.Value.Y) {
                StartBehaviour(PlayerMotion.SideWalkRight, new Vector3(Localizer.GetPosition().X - 1, Localizer.GetPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                return; 
            }

            StartBehaviour(PlayerMotion.SideWalkLeft, new Vector3(Localizer.GetPosition().X + 1, Localizer.GetPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
            return; 
        }

        StartBehaviour(PlayerMotion.BackWalk, new Vector3(-10, 0, 0), null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383353) });
    }

    /// <summary>
    /// Stops when IsPathBlocked is true, which includes the ball lying in the corridor ahead.
    /// Otherwise it turns toward the ball.
    /// </summary>
    public void HoldStopOrFace() {
        if (IsPathBlocked()) {
            StartBehaviour(PlayerMotion.Stop); 
            return;
        }

        StartBehaviour(PlayerMotion.TurnMove, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
    }

    /// <summary>
    /// Aims at a point 3 m along +X from the player rather than at the ball. A heading within 0.4
    /// rad of 0 counts as already facing and leads to Stop.
    /// </summary>
    public void TurnToFaceBall() {
        if (Localizer.GetHeading() > 0.4 & Localizer.GetHeading() < 5.883185307179586) {
            BallPolar = null;
            StartBehaviour(PlayerMotion.TurnMove, new Vector3(Localizer.GetPosition().X + 3, Localizer.GetPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383353) });
            return; 
        }

        StartBehaviour(PlayerMotion.Stop);
    }

    /// <summary>
    /// Tries to get onto the segment from the ball to the given target. FindNearestIntercept casts
    /// four 5 m rays and reports which one crosses that segment (1 front, 2 left, 3 back, 4 right,
    /// 0 none) and where.
    /// </summary>
    public void ChooseBallApproach(Vector3 target) {
        double interceptX;
        double interceptY;
        int side = FindNearestIntercept(Localizer.GetPosition(), BallPosition.Value, Localizer.GetHeading(), out interceptX, out interceptY, target.X, target.Y);
        Vector3 intercept = new Vector3(interceptX, interceptY, 0);
        double interceptDistance = Geometry.Distance(Localizer.GetPosition(), intercept);
        double ballDistance = Geometry.Distance(Localizer.GetPosition(), BallPosition.Value);

        // A ball behind the player in X, unless it is at or past X -9, first sends the player
        // around it. The GoBehindBall target has X 0, so SteerAroundObstacle can end with a walk
        // toward X 0 along the player's Y.
        if (BallPosition.Value.X < Localizer.GetPosition().X && BallPosition.Value.X > -9) {
            GoBehindBallAction goBehind = new GoBehindBallAction(new Vector3(0, 0, 0));

            ExecuteCommand(goBehind);
            return;
        }

        // When already within 0.5 m of the intercept, the player holds or faces the ball if the
        // ball is under 5 m away, and turns toward +X if it is farther. When no ray crossed, the
        // intercept stays (0, 0), so this check then measures distance to the field origin.
        if (Geometry.Distance(Localizer.GetPosition(), new Vector3(interceptX, interceptY, 0)) < 0.5) {
            if (ballDistance < 5) {
                HoldStopOrFace();
                return; 
            }

            TurnToFaceBall();
            return;
        }

        if (side == 0) {
            ApproachBallSafely();
            return; 
        }

        if (side == 1) {
            // A front crossing more than 2 m away keeps the player walking 2 m along its current
            // heading rather than straight to the ball.
            if (interceptDistance > 2) {
                double aheadX = Localizer.GetPosition().X + 2 * Math.Cos(Localizer.GetHeading());
                double aheadY = Localizer.GetPosition().Y + 2 * Math.Sin(Localizer.GetHeading());

                BallPolar = null;
                StartBehaviour(PlayerMotion.WalkTo, new Vector3(aheadX, aheadY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383258) });
                return; 
            }

            StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
            return;
        } else if (side == 2) {
            if (interceptDistance > 2) {
                BallPolar = null;
                StartBehaviour(PlayerMotion.WalkTo, intercept, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383258) });
                return; 
            }

            StartBehaviour(PlayerMotion.SideWalkLeft, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
            return;
        } else if (side == 3) {
            StartBehaviour(PlayerMotion.BackWalk, new Vector3(-10, 0, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094385663), StringTable.Lookup(-2094383353) });
            return;
        } else if (side == 4) {
            if (interceptDistance > 2) {
                BallPolar = null;
                StartBehaviour(PlayerMotion.WalkTo, intercept, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383258) });
                return; 
            }

            StartBehaviour(PlayerMotion.SideWalkRight, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
            return;
        }

        StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
    }

    /// <summary>
    /// When the home position is behind the player in X, a player facing within 0.55 rad of +X
    /// backwalks toward (-10, 0); otherwise it first turns toward +X. A home position level with or
    /// ahead of the player is approached with MoveTo, unless the player is already within 0.2 m,
    /// where HoldStopOrFace takes over.
    /// </summary>
    public void EvadeOrApproach(Vector3 target) {
        if (target.X < Localizer.GetPosition().X) { 
            // home position is backward
            if (Localizer.GetHeading() < 0.55 || Localizer.GetHeading() > 5.733185307179586) {
                StartBehaviour(PlayerMotion.BackWalk, new Vector3(-10, 0, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094385663), StringTable.Lookup(-2094383353) });
                return;
            }

            BallPolar = null;
            StartBehaviour(PlayerMotion.TurnMove, new Vector3(Localizer.GetPosition().X + 3, Localizer.GetPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
            return; 
        }

        if (Geometry.Distance(Localizer.GetPosition(), target) < 0.2) {
            HoldStopOrFace(); return; 
        }

        MoveTo(target);
    }

    /// <summary>
    /// Picks the escape corner on the Y side opposite the facing direction. A heading strictly
    /// between 0 and pi gives Y -7; any other heading, including exactly 0, gives Y 7. Both corners
    /// are at X -10.5, and they are passed as strings to WalkAround with the ball as the target.
    /// </summary>
    public void AvoidOwnGoal() {
        Vector3 escape;
        if (Localizer.GetHeading() > 0 && Localizer.GetHeading() < Math.PI) {
            escape = new Vector3(-10.5, -7, 0);
        } else {
            escape = new Vector3(-10.5, 7, 0);
        }

        StartBehaviour(PlayerMotion.WalkAround, BallPosition.Value, null, false, new string[] { escape.X.ToString(), escape.Y.ToString() });
    }

    /// <summary>
    /// The KickEvaluator side code is read here as 1 back, 2 left, 3 right, and any other value
    /// walks 2 m along the current heading. This numbering differs from those of
    /// FindNearestIntercept and GetClosestApproachSide.
    /// </summary>
    public void MoveAroundObstacle(Vector3 start, Vector3 target) {
        int side = KickEvaluator.FindClosestInterceptPoint(start, target);

        if (side == 1) {
            StartBehaviour(PlayerMotion.BackWalk, new Vector3(-10, 0, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094385663), StringTable.Lookup(-2094383353) });
            return; 
        }

        if (side == 2) {
            StartBehaviour(PlayerMotion.SideWalkLeft, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
            return; 
        }

        if (side == 3) {
            StartBehaviour(PlayerMotion.SideWalkRight, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
            return; 
        }

        double aheadX = Localizer.GetPosition().X + 2 * Math.Cos(Localizer.GetHeading());
        double aheadY = Localizer.GetPosition().Y + 2 * Math.Sin(Localizer.GetHeading());

        BallPolar = null;
        StartBehaviour(PlayerMotion.WalkTo, new Vector3(aheadX, aheadY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383258) });
    }

    /// <summary>
    /// Classifies against the segment from the ball to the tracked position of the roster's
    /// attacker, and walks in the returned direction. The two sidewalks and the forward walk target
    /// the ball, and the backwalk targets (-10, 0).
    /// </summary>
    public void WalkTowardsTarget() {
        PlayerMotion direction = ClassifyWalkDirection(Localizer.GetPosition(), Localizer.GetHeading(), BallPosition.Value, LandmarkTracks[TeamRoster.attackerId].Position);

        if (direction == PlayerMotion.BackWalk) {
            StartBehaviour(PlayerMotion.BackWalk, new Vector3(-10, 0, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094385663), StringTable.Lookup(-2094383353) });
            return; 
        }

        if (direction == PlayerMotion.SideWalkLeft) {
            StartBehaviour(PlayerMotion.SideWalkLeft, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
            return; 
        }

        if (direction == PlayerMotion.SideWalkRight) {
            StartBehaviour(PlayerMotion.SideWalkRight, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
            return; 
        }

        StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
    }

    /// <summary>
    /// Uses the same side mapping as MoveAroundObstacle, but takes the side from
    /// FindSafestInterceptPoint on the segment from the attacker's tracked position to the ball.
    /// </summary>
    public void ClearAttackerPath() {
        int side = KickEvaluator.FindSafestInterceptPoint(LandmarkTracks[TeamRoster.attackerId].Position, BallPosition.Value);

        if (side == 1) {
            StartBehaviour(PlayerMotion.BackWalk, new Vector3(-10, 0, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094385663), StringTable.Lookup(-2094383353) });
            return; 
        }

        if (side == 2) {
            StartBehaviour(PlayerMotion.SideWalkLeft, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
            return; 
        }

        if (side == 3) {
            StartBehaviour(PlayerMotion.SideWalkRight, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
            return; 
        }

        double aheadX = Localizer.GetPosition().X + 2 * Math.Cos(Localizer.GetHeading());
        double aheadY = Localizer.GetPosition().Y + 2 * Math.Sin(Localizer.GetHeading());

        BallPolar = null;
        StartBehaviour(PlayerMotion.WalkTo, new Vector3(aheadX, aheadY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383258) });
    }

    /// <summary>
    /// Casts four 5 m rays from position: front along the heading, left, back and right. It
    /// intersects each ray with the segment from lineStart to (lineEndX, lineEndY). For each ray,
    /// rayT is the fraction along the ray and lineT the fraction along the segment where they
    /// cross; both must lie in [0, 1] for a hit, and a miss is marked with -100 coordinates.
    /// Returns 1 front, 2 left, 3 back, 4 right or 0 for no hit, with the crossing in interceptX/Y,
    /// which are otherwise (0, 0).
    /// </summary>
    public int FindNearestIntercept(Vector3 position, Vector3 lineStart, double heading, out double interceptX, out double interceptY, double lineEndX, double lineEndY) {
        int side = 0;

        interceptX = 0;
        interceptY = 0;

        double frontX = position.X + 5 * Math.Cos(heading);
        double frontY = position.Y + 5 * Math.Sin(heading);
        double leftX = position.X + 5 * Math.Cos(heading + Math.PI / 2);
        double leftY = position.Y + 5 * Math.Sin(heading + Math.PI / 2);
        double backX = position.X + 5 * Math.Cos(heading + Math.PI);
        double backY = position.Y + 5 * Math.Sin(heading + Math.PI);
        double rightX = position.X + 5 * Math.Cos(heading - Math.PI / 2);
        double rightY = position.Y + 5 * Math.Sin(heading - Math.PI / 2);

        double frontHitX, frontHitY, leftHitX, leftHitY, backHitX, backHitY, rightHitX, rightHitY;
        // For example, take position (0, 0), heading 0 and a segment from (2, -1) to (2, 1). The
        // front ray ends at (5, 0). The numerator is 1*0 - (-2)*2 = 4 and the denominator is 5*2 -
        // 0*0 = 10, so rayT = 0.4. The second numerator is 1*5 - (-2)*0 = 5, so lineT = 0.5. The
        // hit is (2, 0), midway along the segment and 2 m ahead.
        double numerator = (position.Y - lineStart.Y) * (lineEndX - lineStart.X) - (position.X - lineStart.X) * (lineEndY - lineStart.Y);
        double denominator = (frontX - position.X) * (lineEndY - lineStart.Y) - (frontY - position.Y) * (lineEndX - lineStart.X);
        double rayT = 0;
        double lineT = 0;

        if (denominator != 0) {
            rayT = numerator / denominator;
            numerator = (position.Y - lineStart.Y) * (frontX - position.X) - (position.X - lineStart.X) * (frontY - position.Y);
            lineT = numerator / denominator;
        } else {
            frontHitX = -100;
            frontHitY = -100;
        }

        if (rayT < 0 || rayT > 1 || lineT < 0 || lineT > 1) {
            frontHitX = -100;
            frontHitY = -100;
        } else {
            frontHitX = position.X + rayT * (frontX - position.X);
            frontHitY = position.Y + rayT * (frontY - position.Y);
        }

        numerator = (position.Y - lineStart.Y) * (lineEndX - lineStart.X) - (position.X - lineStart.X) * (lineEndY - lineStart.Y);
        denominator = (leftX - position.X) * (lineEndY - lineStart.Y) - (leftY - position.Y) * (lineEndX - lineStart.X);

        if (denominator != 0) {
            rayT = numerator / denominator;
            numerator = (position.Y - lineStart.Y) * (leftX - position.X) - (position.X - lineStart.X) * (leftY - position.Y);
            lineT = numerator / denominator;
        } else {
            leftHitX = -100;
            leftHitY = -100;
        }

        if (rayT < 0 || rayT > 1 || lineT < 0 || lineT > 1) {
            leftHitX = -100;
            leftHitY = -100;
        } else {
            leftHitX = position.X + rayT * (leftX - position.X);
            leftHitY = position.Y + rayT * (leftY - position.Y);
        }

        numerator = (position.Y - lineStart.Y) * (lineEndX - lineStart.X) - (position.X - lineStart.X) * (lineEndY - lineStart.Y);
        denominator = (backX - position.X) * (lineEndY - lineStart.Y) - (backY - position.Y) * (lineEndX - lineStart.X);

        if (denominator != 0) {
            rayT = numerator / denominator;
            numerator = (position.Y - lineStart.Y) * (backX - position.X) - (position.X - lineStart.X) * (backY - position.Y);
            lineT = numerator / denominator;
        } else {
            backHitX = -100;
            backHitY = -100;
        }

        if (rayT < 0 || rayT > 1 || lineT < 0 || lineT > 1) {
            backHitX = -100;
            backHitY = -100;
        } else {
            backHitX = position.X + rayT * (backX - position.X);
            backHitY = position.Y + rayT * (backY - position.Y);
        }

        numerator = (position.Y - lineStart.Y) * (lineEndX - lineStart.X) - (position.X - lineStart.X) * (lineEndY - lineStart.Y);
        denominator = (rightX - position.X) * (lineEndY - lineStart.Y) - (rightY - position.Y) * (lineEndX - lineStart.X);

        if (denominator != 0) {
            rayT = numerator / denominator;
            numerator = (position.Y - lineStart.Y) * (rightX - position.X) - (position.X - lineStart.X) * (rightY - position.Y);
            lineT = numerator / denominator;
        } else {
            rightHitX = -100;
            rightHitY = -100;
        }

        if (rayT < 0 || rayT > 1 || lineT < 0 || lineT > 1) {
            rightHitX = -100;
            rightHitY = -100;
        } else {
            rightHitX = position.X + rayT * (rightX - position.X);
            rightHitY = position.Y + rayT * (rightY - position.Y);
        }

        // Distances stay 0 for rays without a usable hit, and the selection below treats 0 as no
        // hit.
        double frontDistance = 0;
        double leftDistance = 0;
        double backDistance = 0;
        double rightDistance = 0;

        if (frontHitX != 100 && frontHitY != -100) {
            frontDistance = Math.Sqrt(Math.Pow(frontHitX - position.X, 2) + Math.Pow(frontHitY - position.Y, 2));
        }

        if (leftHitX != 100 && leftHitY != -100) {
            leftDistance = Math.Sqrt(Math.Pow(leftHitX - position.X, 2) + Math.Pow(leftHitY - position.Y, 2));
        }

        if (backHitX != 100 && backHitY != -100) {
            backDistance = Math.Sqrt(Math.Pow(backHitX - position.X, 2) + Math.Pow(backHitY - position.Y, 2));
        }

        if (rightHitX != 100 && rightHitY != -100) {
            rightDistance = Math.Sqrt(Math.Pow(rightHitX - position.X, 2) + Math.Pow(rightHitY - position.Y, 2));
        }

        // Pairs are checked in a fixed order: front-left, front-back, front-right, left-back,
        // left-right, back-right. The first pair in which both rays hit decides, by the shorter
        // distance, and on a tie the later ray of the pair wins. If no pair has two hits, the
        // single hit is used.
        if (frontDistance != 0 && leftDistance != 0) {
            if (frontDistance < leftDistance) {
                side = 1;
                interceptX = frontHitX;
                interceptY = frontHitY;
            } else {
                side = 2;
                interceptX = leftHitX;
                interceptY = leftHitY;
            }
        } else if (frontDistance != 0 && backDistance != 0) {
            if (frontDistance < backDistance) {
                side = 1;
                interceptX = frontHitX;
                interceptY = frontHitY;
            } else {
                side = 3;
                interceptX = backHitX;
                interceptY = backHitY;
            }
        } else if (frontDistance != 0 && rightDistance != 0) {
            if (frontDistance < rightDistance) {
                side = 1;
                interceptX = frontHitX;
                interceptY = frontHitY;
            } else {
                side = 4;
                interceptX = rightHitX;
                interceptY = rightHitY;
            }
        } else if (leftDistance != 0 && backDistance != 0) {
            if (leftDistance < backDistance) {
                side = 2;
                interceptX = leftHitX;
                interceptY = leftHitY;
            } else {
                side = 3;
                interceptX = backHitX;
                interceptY = backHitY;
            }
        } else if (leftDistance != 0 && rightDistance != 0) {
            if (leftDistance < rightDistance) {
                side = 2;
                interceptX = leftHitX;
                interceptY = leftHitY;
            } else {
                side = 4;
                interceptX = rightHitX;
                interceptY = rightHitY;
            }
        } else if (backDistance != 0 && rightDistance != 0) {
            if (backDistance < rightDistance) {
                side = 3;
                interceptX = backHitX;
                interceptY = backHitY;
            } else {
                side = 4;
                interceptX = rightHitX;
                interceptY = rightHitY;
            }
        } else if (frontDistance != 0) {
            side = 1;
            interceptX = frontHitX;
            interceptY = frontHitY;
        } else if (leftDistance != 0) {
            side = 2;
            interceptX = leftHitX;
            interceptY = leftHitY;
        } else if (backDistance != 0) {
            side = 3;
            interceptX = backHitX;
            interceptY = backHitY;
        } else if (rightDistance != 0) {
            side = 4;
            interceptX = rightHitX;
            interceptY = rightHitY;
        }

        return side;
    }

    /// <summary>
    /// Uses the same ray-segment test with 5 m rays, but only back, left and right, in that order.
    /// It returns the motion for the first ray that does not cross the segment from lineStart to
    /// lineEnd: BackWalk, then SideWalkLeft, then SideWalkRight. WalkTo is returned only when all
    /// three rays cross.
    /// </summary>
    public PlayerMotion ClassifyWalkDirection(Vector3 position, double heading, Vector3 lineStart, Vector3 lineEnd) {
        double leftX = position.X + 5 * Math.Cos(heading + Math.PI / 2);
        double leftY = position.Y + 5 * Math.Sin(heading + Math.PI / 2);
        double backX = position.X + 5 * Math.Cos(heading + Math.PI);
        double backY = position.Y + 5 * Math.Sin(heading + Math.PI);
        double rightX = position.X + 5 * Math.Cos(heading - Math.PI / 2);
        double rightY = position.Y + 5 * Math.Sin(heading - Math.PI / 2);
        double numerator = (position.Y - lineStart.Y) * (lineEnd.X - lineStart.X) - (position.X - lineStart.X) * (lineEnd.Y - lineStart.Y);
        double denominator = (backX - position.X) * (lineEnd.Y - lineStart.Y) - (backY - position.Y) * (lineEnd.X - lineStart.X);
        double rayT = 0;
        double lineT = 0;

        if (denominator != 0) {
            rayT = numerator / denominator;
            numerator = (position.Y - lineStart.Y) * (backX - position.X) - (position.X - lineStart.X) * (backY - position.Y);
            lineT = numerator / denominator;
        }

        if (rayT < 0 || rayT > 1 || lineT < 0 || lineT > 1) {
            return PlayerMotion.BackWalk;
        } else {
            numerator = (position.Y - lineStart.Y) * (lineEnd.X - lineStart.X) - (position.X - lineStart.X) * (lineEnd.Y - lineStart.Y);
            denominator = (leftX - position.X) * (lineEnd.Y - lineStart.Y) - (leftY - position.Y) * (lineEnd.X - lineStart.X);

            if (denominator != 0) {
                rayT = numerator / denominator;
                numerator = (position.Y - lineStart.Y) * (leftX - position.X) - (position.X - lineStart.X) * (leftY - position.Y);
                lineT = numerator / denominator;
            }

            if (rayT < 0 || rayT > 1 || lineT < 0 || lineT > 1) {
                return PlayerMotion.SideWalkLeft;
            } else {
                numerator = (position.Y - lineStart.Y) * (lineEnd.X - lineStart.X) - (position.X - lineStart.X) * (lineEnd.Y - lineStart.Y);
                denominator = (rightX - position.X) * (lineEnd.Y - lineStart.Y) - (rightY - position.Y) * (lineEnd.X - lineStart.X);

                if (denominator != 0) {
                    rayT = numerator / denominator;
                    numerator = (position.Y - lineStart.Y) * (rightX - position.X) - (position.X - lineStart.X) * (rightY - position.Y);
                    lineT = numerator / denominator;
                }

                if (rayT < 0 || rayT > 1 || lineT < 0 || lineT > 1) {
                    return PlayerMotion.SideWalkRight;
                } else {
                    return PlayerMotion.WalkTo;
                }
            }
        }
    }

    /// <summary>
    /// Uses the same four-ray search and pairwise selection as FindNearestIntercept, with two
    /// differences. The segment always starts at (-1, 0) and runs to (lineEndX, lineEndY). Ray
    /// distances are measured from reference instead of from position, so the chosen ray is the one
    /// whose crossing lies closest to reference.
    /// </summary>
    public int FindInterceptNearPoint(Vector3 position, Vector3 reference, double heading, out double interceptX, out double interceptY, double lineEndX, double lineEndY) {
        int side = 0;

        interceptX = 0;
        interceptY = 0;

        Vector3 lineStart = new Vector3(-1, 0, 0);

        double frontX = position.X + 5 * Math.Cos(heading);
        double frontY = position.Y + 5 * Math.Sin(heading);
        double leftX = position.X + 5 * Math.Cos(heading + Math.PI / 2);
        double leftY = position.Y + 5 * Math.Sin(heading + Math.PI / 2);
        double backX = position.X + 5 * Math.Cos(heading + Math.PI);
        double backY = position.Y + 5 * Math.Sin(heading + Math.PI);
        double rightX = position.X + 5 * Math.Cos(heading - Math.PI / 2);
        double rightY = position.Y + 5 * Math.Sin(heading - Math.PI / 2);

        double frontHitX, frontHitY, leftHitX, leftHitY, backHitX, backHitY, rightHitX, rightHitY;
        double numerator = (position.Y - lineStart.Y) * (lineEndX - lineStart.X) - (position.X - lineStart.X) * (lineEndY - lineStart.Y);
        double denominator = (frontX - position.X) * (lineEndY - lineStart.Y) - (frontY - position.Y) * (lineEndX - lineStart.X);
        double rayT = 0;
        double lineT = 0;

        if (denominator != 0) {
            rayT = numerator / denominator;
            numerator = (position.Y - lineStart.Y) * (frontX - position.X) - (position.X - lineStart.X) * (frontY - position.Y);
            lineT = numerator / denominator;
        } else {
            frontHitX = -100;
            frontHitY = -100;
        }

        if (rayT < 0 || rayT > 1 || lineT < 0 || lineT > 1) {
            frontHitX = -100;
            frontHitY = -100;
        } else {
            frontHitX = position.X + rayT * (frontX - position.X);
            frontHitY = position.Y + rayT * (frontY - position.Y);
        }

        numerator = (position.Y - lineStart.Y) * (lineEndX - lineStart.X) - (position.X - lineStart.X) * (lineEndY - lineStart.Y);
        denominator = (leftX - position.X) * (lineEndY - lineStart.Y) - (leftY - position.Y) * (lineEndX - lineStart.X);

        if (denominator != 0) {
            rayT = numerator / denominator;
            numerator = (position.Y - lineStart.Y) * (leftX - position.X) - (position.X - lineStart.X) * (leftY - position.Y);
            lineT = numerator / denominator;
        } else {
            leftHitX = -100;
            leftHitY = -100;
        }

        if (rayT < 0 || rayT > 1 || lineT < 0 || lineT > 1) {
            leftHitX = -100;
            leftHitY = -100;
        } else {
            leftHitX = position.X + rayT * (leftX - position.X);
            leftHitY = position.Y + rayT * (leftY - position.Y);
        }

        numerator = (position.Y - lineStart.Y) * (lineEndX - lineStart.X) - (position.X - lineStart.X) * (lineEndY - lineStart.Y);
        denominator = (backX - position.X) * (lineEndY - lineStart.Y) - (backY - position.Y) * (lineEndX - lineStart.X);

        if (denominator != 0) {
            rayT = numerator / denominator;
            numerator = (position.Y - lineStart.Y) * (backX - position.X) - (position.X - lineStart.X) * (backY - position.Y);
            lineT = numerator / denominator;
        } else {
            backHitX = -100;
            backHitY = -100;
        }

        if (rayT < 0 || rayT > 1 || lineT < 0 || lineT > 1) {
            backHitX = -100;
            backHitY = -100;
        } else {
            backHitX = position.X + rayT * (backX - position.X);
            backHitY = position.Y + rayT * (backY - position.Y);
        }

        numerator = (position.Y - lineStart.Y) * (lineEndX - lineStart.X) - (position.X - lineStart.X) * (lineEndY - lineStart.Y);
        denominator = (rightX - position.X) * (lineEndY - lineStart.Y) - (rightY - position.Y) * (lineEndX - lineStart.X);

        if (denominator != 0) {
            rayT = numerator / denominator;
            numerator = (position.Y - lineStart.Y) * (rightX - position.X) - (position.X - lineStart.X) * (rightY - position.Y);
            lineT = numerator / denominator;
        } else {
            rightHitX = -100;
            rightHitY = -100;
        }

        if (rayT < 0 || rayT > 1 || lineT < 0 || lineT > 1) {
            rightHitX = -100;
            rightHitY = -100;
        } else {
            rightHitX = position.X + rayT * (rightX - position.X);
            rightHitY = position.Y + rayT * (rightY - position.Y);
        }

        double frontDistance = 0;
        double leftDistance = 0;
        double backDistance = 0;
        double rightDistance = 0;

        if (frontHitX != 100 && frontHitY != -100) {
            frontDistance = Math.Sqrt(Math.Pow(frontHitX - reference.X, 2) + Math.Pow(frontHitY - reference.Y, 2));
        }

        if (leftHitX != 100 && leftHitY != -100) {
            leftDistance = Math.Sqrt(Math.Pow(leftHitX - reference.X, 2) + Math.Pow(leftHitY - reference.Y, 2));
        }

        if (backHitX != 100 && backHitY != -100) {
            backDistance = Math.Sqrt(Math.Pow(backHitX - reference.X, 2) + Math.Pow(backHitY - reference.Y, 2));
        }

        if (rightHitX != 100 && rightHitY != -100) {
            rightDistance = Math.Sqrt(Math.Pow(rightHitX - reference.X, 2) + Math.Pow(rightHitY - reference.Y, 2));
        }

        if (frontDistance != 0 && leftDistance != 0) {
            if (frontDistance < leftDistance) {
                side = 1;
                interceptX = frontHitX;
                interceptY = frontHitY;
            } else {
                side = 2;
                interceptX = leftHitX;
                interceptY = leftHitY;
            }
        } else if (frontDistance != 0 && backDistance != 0) {
            if (frontDistance < backDistance) {
                side = 1;
                interceptX = frontHitX;
                interceptY = frontHitY;
            } else {
                side = 3;
                interceptX = backHitX;
                interceptY = backHitY;
            }
        } else if (frontDistance != 0 && rightDistance != 0) {
            if (frontDistance < rightDistance) {
                side = 1;
                interceptX = frontHitX;
                interceptY = frontHitY;
            } else {
                side = 4;
                interceptX = rightHitX;
                interceptY = rightHitY;
            }
        } else if (leftDistance != 0 && backDistance != 0) {
            if (leftDistance < backDistance) {
                side = 2;
                interceptX = leftHitX;
                interceptY = leftHitY;
            } else {
                side = 3;
                interceptX = backHitX;
                interceptY = backHitY;
            }
        } else if (leftDistance != 0 && rightDistance != 0) {
            if (leftDistance < rightDistance) {
                side = 2;
                interceptX = leftHitX;
                interceptY = leftHitY;
            } else {
                side = 4;
                interceptX = rightHitX;
                interceptY = rightHitY;
            }
        } else if (backDistance != 0 && rightDistance != 0) {
            if (backDistance < rightDistance) {
                side = 3;
                interceptX = backHitX;
                interceptY = backHitY;
            } else {
                side = 4;
                interceptX = rightHitX;
                interceptY = rightHitY;
            }
        } else if (frontDistance != 0) {
            side = 1;
            interceptX = frontHitX;
            interceptY = frontHitY;
        } else if (leftDistance != 0) {
            side = 2;
            interceptX = leftHitX;
            interceptY = leftHitY;
        } else if (backDistance != 0) {
            side = 3;
            interceptX = backHitX;
            interceptY = backHitY;
        } else if (rightDistance != 0) {
            side = 4;
            interceptX = rightHitX;
            interceptY = rightHitY;
        }

        return side;
    }

    /// <summary>
    /// Returns true when any of four checks holds. The polar reading shows the ball over 0.45 m
    /// away within 50 degrees of straight ahead after more than seven steps. A dynamic turn is
    /// queued next. The ball lies in a corridor ahead of the player. IsBallInReach accepts the ball
    /// with the corridor half-width as tolerance.
    /// </summary>
    public bool IsPathBlocked() {
        double width = 0.2;
        double ballDistance = Geometry.Distance(Localizer.GetPosition(), BallPosition.Value);

        // The corridor half-width grows with ball distance: over 4 m it is 2, over 3 m 1.5, over 2
        // m 1, over 1 m 0.5, else 0.2. For example, a ball 2.5 m away gives a corridor 2 m wide
        // and 30 m long.
        if (ballDistance > 4) {
            width = 2;
        } else if (ballDistance > 3) {
            width = 1.5;
        } else if (ballDistance > 2) {
            width = 1;
        } else if (ballDistance > 1) {
            width = 0.5;
        } else {
            width = 0.2;
        }

        double leftX = Localizer.GetPosition().X + width * Math.Cos(Localizer.GetHeading() + Math.PI / 2);
        double leftY = Localizer.GetPosition().Y + width * Math.Sin(Localizer.GetHeading() + Math.PI / 2);
        double leftFarX = leftX + 30 * Math.Cos(Localizer.GetHeading());
        double leftFarY = leftY + 30 * Math.Sin(Localizer.GetHeading());
        double rightX = Localizer.GetPosition().X + width * Math.Cos(Localizer.GetHeading() - Math.PI / 2);
        double rightY = Localizer.GetPosition().Y + width * Math.Sin(Localizer.GetHeading() - Math.PI / 2);
        double rightFarX = rightX + 30 * Math.Cos(Localizer.GetHeading());
        double rightFarY = rightY + 30 * Math.Sin(Localizer.GetHeading());

        // Skipped when BallPolar is empty, which it is after MoveTo and several other methods here
        // clear it.
        if (BallPolar.HasValue) {
            if (BallPolar.Value.Distance > 0.45 && Math.Abs(BallPolar.Value.Theta.Degrees) < 50 && Walker.StepCount > 7) {
                return true;
            }
        }

        if (NextBehaviour == PlayerMotion.DynamicLeftTurn || NextBehaviour == PlayerMotion.DynamicRightTurn) {
            return true;
        }

        if (KickEvaluator.IsPointInQuad(BallPosition.Value, new Vector3(leftX, leftY, 0), new Vector3(leftFarX, leftFarY, 0), new Vector3(rightFarX, rightFarY, 0), new Vector3(rightX, rightY, 0))) {
            return true;
        }

        if (KickEvaluator.IsBallInReach(BallPosition.Value, BallPolar, base.Body.HJ1.Angle.Degrees, width)) {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Scores four walking directions by how close a point, placed at the target's distance in that
    /// direction, lands to the target. Returns 1 front, 2 back, 3 left or 4 right. Front and back
    /// errors are divided by 0.7 and side errors by 0.4, so a sideways walk needs a clearly better
    /// fit to win. Beyond 2 m only forward is used. At exactly 2 m the other three directions are
    /// tried only when the target is behind in X.
    /// </summary>
    public int GetClosestApproachSide(Vector3 target) {

        int side = 1;
        double bestError = 100;
        double distance = Geometry.Distance(Localizer.GetPosition(), new Vector3(target.X, target.Y, 0));
        double offsetX = distance * Math.Cos(Localizer.GetHeading());
        double offsetY = distance * Math.Sin(Localizer.GetHeading());
        double frontError, backError, leftError, rightError;

        double frontX = Localizer.GetPosition().X + offsetX;
        double frontY = Localizer.GetPosition().Y + offsetY;
        // For example, a target 1 m directly to the left gives front and back errors of about
        // 1.414 / 0.7 = 2.02 and a left error of 0, so 3 is returned. Back needs a strictly lower
        // error than front, so equal errors keep 1.
        frontError = Geometry.Distance(target, new Vector3(frontX, frontY, 0));
        frontError /= 0.7;

        if (distance > 2) {
            side = 1;
        } else {
            if (frontError < bestError) { 
                bestError = frontError; 
                side = 1; 
            }

            if (distance < 2 || target.X < Localizer.GetPosition().X) {
                offsetX = -1 * distance * Math.Cos(Localizer.GetHeading());
                offsetY = -1 * distance * Math.Sin(Localizer.GetHeading());
                double backX = Localizer.GetPosition().X + offsetX;
                double backY = Localizer.GetPosition().Y + offsetY;
                backError = Geometry.Distance(target, new Vector3(backX, backY, 0));
                backError /= 0.7;

                if (backError < bestError) { 
                    bestError = backError; 
                    side = 2; 
                }

                offsetX = distance * Math.Cos(Localizer.GetHeading() + Math.PI / 2);
                offsetY = distance * Math.Sin(Localizer.GetHeading() + Math.PI / 2);
                double leftX = Localizer.GetPosition().X + offsetX;
                double leftY = Localizer.GetPosition().Y + offsetY;
                leftError = Geometry.Distance(target, new Vector3(leftX, leftY, 0));
                leftError /= 0.4;

                if (leftError < bestError) { 
                    bestError = leftError; 
                    side = 3; 
                }

                offsetX = distance * Math.Cos(Localizer.GetHeading() - Math.PI / 2);
                offsetY = distance * Math.Sin(Localizer.GetHeading() - Math.PI / 2);
                double rightX = Localizer.GetPosition().X + offsetX;
                double rightY = Localizer.GetPosition().Y + offsetY;
                rightError = Geometry.Distance(target, new Vector3(rightX, rightY, 0));
                rightError /= 0.4;

                if (rightError < bestError) { 
                    bestError = rightError;
                    side = 4; 
                }
            }
        }

        return side;
    }

    /// <summary>
    /// Scores six candidate points and returns the one with the lowest score: five points 2 m ahead
    /// of the ball in X, plus one 2 m ahead of the player along its heading. Each score adds four
    /// terms: the min-max normalised distance to (10.5, 0), and the normalised angle difference
    /// from the player's heading. It also adds a fixed 0.5 for the point ahead of the player only.
    /// Finally, it adds the normalised opponent count when the counts differ.
    /// </summary>
    public Vector3 FindBestPassTarget() {
        int index;

        Vector3 goal = new Vector3(10.5, 0, 0);
        Vector3 ball = BallPosition.Value;
        List<Vector3> candidates = new List<Vector3>();

        // index * 3 gives Y values of -6, -3, 0, 3 and 6 for index -2 to 2.
        for (index = -2; index <= 2; index++) {
            double candidateX = ball.X + 2;
            double candidateY;

            candidateY = index * 3; 
            candidates.Add(new Vector3(candidateX, candidateY, 0));
        }

        candidates.Add(new Vector3(Localizer.GetPosition().X + 2 * Math.Cos(Localizer.GetHeading()), Localizer.GetPosition().Y + 2 * Math.Sin(Localizer.GetHeading()), 0));
        double[,] scores = new double[candidates.Count, 5];

        // After each pass of this loop, column 1 holds the distance to the goal point, column 2
        // the angle difference from the player's heading, and column 0 the count of opponents near
        // the candidate.
        for (index = 0; index < candidates.Count; index++) {
            if (KickEvaluator.IsLineOfSightBlocked(ball, candidates[index], true)) {
                scores[index, 0] = 2;
            } else {
                scores[index, 0] = 0;
            }

            scores[index, 1] = Geometry.Distance(candidates[index], goal);
            scores[index, 2] = KickEvaluator.GetAngleDifference(Localizer.GetPosition(), candidates[index], Localizer.GetHeading());
            scores[index, 0] = KickEvaluator.CountOpponentsNear(candidates[index]);
        }

        // Only the last candidate, the point ahead of the player, carries 0.5 in column 3, and all
        // others keep 0. Because lower scores win, this counts against that point.
        scores[candidates.Count - 1, 3] = .5;

        double bestScore = 1000;
        double score;
        int bestIndex = -1;
        double maxDistance = Geometry.ColumnMax(scores, 1);
        double minDistance = Geometry.ColumnMin(scores, 1);
        double maxAngle = Geometry.ColumnMax(scores, 2);
        double minAngle = Geometry.ColumnMin(scores, 2);
        double maxOpponents = Geometry.ColumnMax(scores, 0);
        double minOpponents = Geometry.ColumnMin(scores, 0);

        for (index = 0; index < candidates.Count; index++) {
            // Normalisation maps each column to the range 0 to 1. For example, with goal distances
            // ranging from 4 to 10, a candidate at 7 contributes (7 - 4) / (10 - 4) = 0.5.
            score = (scores[index, 1] - minDistance) / (maxDistance - minDistance) + scores[index, 3] + (scores[index, 2] - minAngle) / (maxAngle - minAngle);

            if ((maxOpponents - minOpponents) != 0) {
                score += (scores[index, 0] - minOpponents) / (maxOpponents - minOpponents);
            }

            // The strict comparison keeps the earliest candidate when scores tie.
            if (score < bestScore) {
                bestScore = score;
                bestIndex = index;
            }
        }

        return candidates[bestIndex];
    }
}
