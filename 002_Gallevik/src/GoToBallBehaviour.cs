/*
 * Picks one action per perception cycle for a simulated soccer agent. The choice depends on the
 * current play mode, the agent's role, the localiser's position estimate and the ball position.
 * Think runs a first-match decision tree: kicks already under way continue, out-of-field recovery
 * and opponent kick-ins come next, and then role-specific positioning around target points built
 * from the ball. Any exception in that tree is caught and turned into a stop action. The other
 * public methods are geometric tests on pose, ball and marker lists, which the two private scorers
 * use to rank candidate points and markers with ColumnMax normalisation. All shared data is
 * reached through the inherited state, localizer and geometry members, and the debug circles in
 * state are written only while state.IsVisualizing is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TinMan;
using TinMan.RoboViz;


internal sealed class GoToBallBehaviour : PlayerContext 
{
	/// <summary>
	/// Adds no state of its own; all five dependencies go to the PlayerContext base, whose members
	/// the methods below use.
	/// </summary>
	public GoToBallBehaviour(int agentID, PlayerBrain _state, WalkController _brain, ParticleLocaliser _localizer, SituationChecks _geometry) : base(agentID, _state, _brain, _localizer, _geometry)
	{
	}

	/// <summary>
	/// Act passes straight through to Think, so both entry points behave the same.
	/// </summary>
	public void Act(PerceptorState p) { Think(p); }

	/// <summary>
	/// The tree is first-match: once a branch issues a command or an action type, the rest of the
	/// cycle is skipped, either through the else chain or through an early return.
	/// </summary>
	public void Think(PerceptorState p)
	{
		// If BallPosition() has no value, each .Value read throws InvalidOperationException, and
		// that exception also lands in the catch at the end.
		try
		{
			// Keeps the frame counter bounded by wrapping it back to 0 once it passes 1000.
			if (state.ActionFrame > 1000)
				state.ActionFrame = 0;
			// While a get-up motion is the current action nothing below runs, so no new command
			// can interrupt getting up.
			if (CurrentAction() != PlayerMotion.GetupFromBack && CurrentAction() != PlayerMotion.GetupFromBelly)
			{

				geometry.IsFootPathBlocked();
				// Computed once per cycle and compared against the 1, 3 and 4 metre thresholds in
				// the goalkeeper and kick-in branches.
				double ballDistance = Geometry.Distance(localizer.GetEstimatedPosition(), BallPosition().Value);
				bool opponentKickIn = false;
				// opponentKickIn is set only when the kick-in's side is not this team's side. Every opponentKickIn
				// branch below sits above the plain goalkeeper branch, so during such a kick-in
				// the keeper never dribbles.
				if ((state.Percepts.PlayMode == PlayMode.KickInRight && state.GetTeamSide () == FieldSide.Left) || (state.Percepts.PlayMode == PlayMode.KickInLeft && state.GetTeamSide () == FieldSide.Right))
					opponentKickIn = true;
				// Read before any branch runs so that the clear-path check further down can
				// compare this player's position with the attacker's offset.
				ScoredObservation attackerTrack = state.LandmarkTracks[state.TeamRoster.attackerId];
				geometry.FindPlayerWithinRange(1);
				// While any of the five kicks is the current action, that same kick is started
				// again and no later branch runs, so positioning never replaces a kick under way.
				if (CurrentAction() == PlayerMotion.KickLeftLong)
					state.StartBehaviour (PlayerMotion.KickLeftLong);
				else if (CurrentAction() == PlayerMotion.RightDeltaKick)
					state.StartBehaviour (PlayerMotion.RightDeltaKick);
				else if (CurrentAction() ==  PlayerMotion.LeftDeltaKick)
					state.StartBehaviour (PlayerMotion.LeftDeltaKick);
				else if (CurrentAction() == PlayerMotion.KickLeft)
				{
					state.StartBehaviour (PlayerMotion.KickLeft);
				}
				else if (CurrentAction () == PlayerMotion.KickRight) {
					state.StartBehaviour (PlayerMotion.KickRight);
				}

				
				else if (Math.Abs(localizer.GetEstimatedPosition().Y) >= SituationChecks.TouchlineY + 1 || (Math.Abs(localizer.GetEstimatedPosition().X) >= SituationChecks.OpponentGoalLineX + 1 && CurrentAction() != PlayerMotion.TurnTowardsBall))
                { 
					// Taken when the estimate is at least 1 m past a touchline in Y, or at least 1
					// m past either goal line in X while not already turning toward the ball; the
					// approach target is the field origin.
					ApproachAction turnTowardsBall = new ApproachAction(new Vector3(0, 0, 0)); 
					state.ExecuteCommand (turnTowardsBall); 
				}
				
				else if (opponentKickIn && state.GetRolePosition() == PlayerRole.Goalkeeper)
				{ 

					// During an opponent kick-in the keeper only faces the ball when within 3 m
					// and otherwise approaches it; the keeper never dribbles here.
					if (ballDistance < 3)
						state.ExecuteActionType (PlayerTask.FaceBall);
					else
						state.ExecuteActionType (PlayerTask.ApproachBall);
				}

				else if(opponentKickIn && BallPosition().Value.Y < 0  && BallPosition().Value.X > SituationChecks.OwnGoalLineX / 4 && state.GetRolePosition() == PlayerRole.RightSupport)
				{
					// The four kick-in role branches split the field by the sign of the ball's Y
					// and by a quarter of OwnGoalLineX. Support players cover X above that quarter
					// line and midfielders cover X below it. Within 4 m each blocks the path to
					// the own goal centre, otherwise it approaches. A ball exactly at Y = 0 or on
					// the quarter line matches none of them and falls through.
					if (ballDistance<4)
					{
						BlockPathAction goToA = new BlockPathAction(SituationChecks.OwnGoalCentre);
						state.ExecuteCommand (goToA);
					}
					else
					state.ExecuteActionType (PlayerTask.ApproachBall);
				}
				else if(opponentKickIn && BallPosition().Value.Y > 0  && BallPosition().Value.X > SituationChecks.OwnGoalLineX / 4 && state.GetRolePosition() == PlayerRole.LeftSupport)
				{
					if (ballDistance<4)
					{
						BlockPathAction goToA = new BlockPathAction(SituationChecks.OwnGoalCentre);
						state.ExecuteCommand (goToA);
					}

					else
					state.ExecuteActionType (PlayerTask.ApproachBall);
				}
				else if(opponentKickIn&& BallPosition().Value.Y < 0 && BallPosition().Value.X < SituationChecks.OwnGoalLineX/4 && state.GetRolePosition() == PlayerRole.RightMidField)
				{
					if (ballDistance<4)
					{
						BlockPathAction goToA = new BlockPathAction(SituationChecks.OwnGoalCentre);
						state.ExecuteCommand (goToA);
					}

					else
					state.ExecuteActionType (PlayerTask.ApproachBall);
				}
				else if(opponentKickIn && BallPosition().Value.Y > 0 && BallPosition().Value.X < SituationChecks.OwnGoalLineX/4 && state.GetRolePosition() == PlayerRole.LeftMidfield)
				{
					if (ballDistance<4)
					{
						BlockPathAction goToA = new BlockPathAction(SituationChecks.OwnGoalCentre);
						state.ExecuteCommand (goToA);
					}
					else
					state.ExecuteActionType (PlayerTask.ApproachBall);
				}
				else if (state.GetRolePosition() == PlayerRole.Goalkeeper)
				{
					// Outside opponent kick-ins the keeper dribbles toward goal only within 1 m of
					// the ball and otherwise approaches it; the keeper never reaches the
					// positioning code below.
					if (ballDistance < 1)
						state.ExecuteActionType (PlayerTask.DribbleTowardsGoal);
					else
                        state.ExecuteActionType (PlayerTask.ApproachBall);
				}
				
				else
				{
					// Both are out arguments, so these start values are always overwritten by
					// FindNearestTeammate.
					Vector3? intercept = null;
					double nearestDistance = 100;

					// The returned player number is compared with PlayerNumber() in the clear-path
					// check below.
					int realTeammate = geometry.FindNearestTeammate(BallPosition().Value, out intercept, out nearestDistance);

					// Default points lie 1.5 m behind the ball in X and 1.5 m to either side, with
					// ptRight on the larger-Y side. Example: ball (2,1) gives ptRight (0.5,2.5)
					// and ptLeft (0.5,-0.5).
					Vector3 ptRight = new Vector3(BallPosition().Value.X - 1.5, BallPosition().Value.Y + 1.5, 0);
					Vector3 ptLeft = new Vector3(BallPosition().Value.X - 1.5, BallPosition().Value.Y - 1.5, 0);
					// Forwards instead take points 2 m ahead of the ball and 3 m to each side,
					// then clamp them to the field. Example: ball (3,0) gives ptRight (5,3) and
					// ptLeft (5,-3) before clamping.
					if (state.GetRolePosition () == PlayerRole.LeftForward || state.GetRolePosition () == PlayerRole.RightForward) {
						ptRight = new Vector3 (BallPosition ().Value.X + 2, BallPosition ().Value.Y + 3, 0);
						ptLeft = new Vector3 (BallPosition ().Value.X + 2, BallPosition ().Value.Y - 3, 0);

						if (ptRight.Y > SituationChecks.TouchlineY)
							ptRight = new Vector3 (ptRight.X, SituationChecks.TouchlineY, 0);
						if (ptLeft.Y < SituationChecks.NegativeTouchlineY)
							ptLeft = new Vector3 (ptLeft.X, SituationChecks.NegativeTouchlineY, 0);
						// Both points share one X, so testing ptRight.X alone is enough to clamp
						// both to a goal line.
						if (ptRight.X > SituationChecks.OpponentGoalLineX) {
							ptRight = new Vector3 (SituationChecks.OpponentGoalLineX, ptRight.Y, 0);
							ptLeft = new Vector3 (SituationChecks.OpponentGoalLineX, ptLeft.Y, 0);
						}
						if (ptRight.X < SituationChecks.OwnGoalLineX) {
							ptRight = new Vector3 (SituationChecks.OwnGoalLineX, ptRight.Y, 0);
							ptLeft = new Vector3 (SituationChecks.OwnGoalLineX, ptLeft.Y, 0);
						}


						// Near the opponent box both points move to X = OpponentPenaltyAreaX at
						// ball Y plus or minus 3, which overrides the earlier touchline clamp.
						if (BallPosition ().Value.X > SituationChecks.OpponentPenaltyAreaX - 1) {
							ptLeft = new Vector3 (SituationChecks.OpponentPenaltyAreaX, BallPosition ().Value.Y - 3, 0);
							ptRight = new Vector3 (SituationChecks.OpponentPenaltyAreaX, BallPosition ().Value.Y + 3, 0);
						}
							
					} else if (BallPosition ().Value.Y > 0) {
						// Non-forwards with the ball at positive Y keep ptRight just outside the
						// ball at +0.2 m. When the ball is within 1 m of the opponent penalty X,
						// ptLeft becomes a central point 1 m short of it.
						if (BallPosition ().Value.X > SituationChecks.OpponentPenaltyAreaX - 1) {
							ptRight = new Vector3 (BallPosition ().Value.X - 1.5, BallPosition ().Value.Y + .2, 0);
							ptLeft = new Vector3 (SituationChecks.OpponentPenaltyAreaX - 1, 0, 0);
						} else {
							ptRight = new Vector3 (BallPosition ().Value.X - 1.5, BallPosition ().Value.Y + .2, 0);
							ptLeft = new Vector3 (BallPosition ().Value.X - 1.5, BallPosition ().Value.Y - 1.5, 0);
						}
					} else {
						// Mirror of the positive-Y case, but it uses a fixed X > 8 test. Example:
						// ball (9,-2) gives ptRight (OpponentPenaltyAreaX - 1, 0) and ptLeft
						// (7.5,-2.2).
						if (BallPosition ().Value.X > 8) {
							ptRight = new Vector3 (SituationChecks.OpponentPenaltyAreaX - 1, 0, 0);
							ptLeft = new Vector3 (BallPosition ().Value.X - 1.5, BallPosition ().Value.Y - .2, 0);
						} else {
							ptRight = new Vector3 (BallPosition ().Value.X - 1.5, BallPosition ().Value.Y + 1.5, 0);
							ptLeft = new Vector3 (BallPosition ().Value.X - 1.5, BallPosition ().Value.Y - .2, 0);
						}
					}

					// Support and midfield players standing ahead of the ball in X collapse both
					// points onto one spot at their own Y. The spot is 1.5 m behind the ball for
					// supports and 4 m behind for midfielders. Example: a support at (4,2) with
					// the ball at (3,0) gets (1.5,2).
					if(state.GetRolePosition() == PlayerRole.RightSupport || state.GetRolePosition() == PlayerRole.LeftSupport || state.GetRolePosition() == PlayerRole.LeftMidfield || state.GetRolePosition() ==PlayerRole.RightMidField)
					{
						if(localizer.GetEstimatedPosition().X > BallPosition().Value.X)
						{
							if(state.GetRolePosition() == PlayerRole.LeftSupport || state.GetRolePosition() == PlayerRole.RightSupport)
							{
								ptRight = new Vector3(BallPosition().Value.X - 1.5, localizer.GetEstimatedPosition().Y, 0);
								ptLeft = new Vector3(BallPosition().Value.X - 1.5, localizer.GetEstimatedPosition().Y, 0);
							}else
							{
								ptRight = new Vector3(BallPosition().Value.X - 4, localizer.GetEstimatedPosition().Y, 0);
								ptLeft = new Vector3(BallPosition().Value.X - 4, localizer.GetEstimatedPosition().Y, 0);
							}

						}
					}

					// The block-path point sits at the own goal X, at the ball's Y. A midfielder
					// keeps the ball's Y only when the ball is on its own side, otherwise it uses
					// a fixed Y of 2 for the left midfielder or -2 for the right. Example: ball Y
					// = -3 gives the left midfielder (OwnGoalCentre.X, 2).
					Vector3 centerPt = new Vector3(SituationChecks.OwnGoalCentre.X, BallPosition().Value.Y, 0);

					if (state.GetRolePosition () == PlayerRole.LeftMidfield) {
						if (BallPosition ().Value.Y > 0)
							centerPt = new Vector3 (SituationChecks.OwnGoalCentre.X, BallPosition ().Value.Y, 0);
						else
							centerPt = new Vector3 (SituationChecks.OwnGoalCentre.X, 2, 0);
					} else if (state.GetRolePosition () == PlayerRole.RightMidField) {
						if (BallPosition ().Value.Y > 0)
							centerPt = new Vector3 (SituationChecks.OwnGoalCentre.X, -2, 0);
						else
							centerPt = new Vector3 (SituationChecks.OwnGoalCentre.X, BallPosition ().Value.Y, 0);
					}

					// During this team's goal kick, midfielders go to a spot 2.2 m beyond the own
					// penalty X, at +PenaltyBoxHalfHeight for the left midfielder and
					// -PenaltyBoxHalfHeight for the right. Within 0.5 m of it they face the ball.
					// Both paths return, while other roles carry on below.
					if((state.GetTeamSide() == FieldSide.Left && state.Percepts.PlayMode == PlayMode.GoalKickLeft) || (state.GetTeamSide() == FieldSide.Right && state.Percepts.PlayMode == PlayMode.GoalKickRight))
					{

						if (state.GetRolePosition() == PlayerRole.LeftMidfield || state.GetRolePosition() == PlayerRole.RightMidField) {

							Vector3 kickOff1 = new Vector3 (SituationChecks.OwnPenaltyAreaX + 2.2, SituationChecks.PenaltyBoxHalfHeight, 0);
							if (state.GetRolePosition () == PlayerRole.RightMidField) {
								kickOff1 = new Vector3 (SituationChecks.OwnPenaltyAreaX + 2.2, (-1) * SituationChecks.PenaltyBoxHalfHeight, 0);
							}

							double distance1 = Geometry.Distance (localizer.GetEstimatedPosition (), kickOff1);
							if (distance1 < .5) {
								state.ExecuteActionType (PlayerTask.FaceBall);
								return;
							}
							ApproachAction kickOff = new ApproachAction (kickOff1);
							state.ExecuteCommand (kickOff);
							return;
						}
					}

					// attackerTrack is the roster attacker's track. A player within 1 m of it that is
					// not the teammate nearest the ball clears the attacker's path, but only once
					// the ball is past the own penalty-area X.
					if(Geometry.Distance(localizer.GetEstimatedPosition(), attackerTrack.offset ) < 1 && realTeammate != PlayerNumber())
					{
						if(BallPosition().Value.X > SituationChecks.OwnPenaltyAreaX)
						{
							state.ExecuteActionType(PlayerTask.ClearAttackerPath);
							return;
						}
					}

					// A support player standing below a quarter of OwnGoalLineX while the ball is
					// also below it steps 0.5 m past that line and keeps its Y.
					if (state.GetRolePosition () == PlayerRole.LeftSupport || state.GetRolePosition() == PlayerRole.RightSupport || state.GetRolePosition () == PlayerRole.MidSupport) {

						if(localizer.GetEstimatedPosition().X < SituationChecks.OwnGoalLineX/4 && BallPosition().Value.X < SituationChecks.OwnGoalLineX/4 ){

							ApproachAction att = new ApproachAction (new Vector3 (SituationChecks.OwnGoalLineX / 4 + .5, localizer.GetEstimatedPosition ().Y,0));
							state.ExecuteCommand (att);
							return;
						}
					}
				

					// Once a support player is in the 1 m band past the quarter line and the ball
					// is still below it, it heads to KickTargets indexed by its role's integer
					// value. A position exactly on the quarter line matches neither this nor the
					// previous branch.
					if ((state.GetRolePosition () == PlayerRole.RightSupport  || state.GetRolePosition() == PlayerRole.LeftSupport || state.GetRolePosition () == PlayerRole.MidSupport) && localizer.GetEstimatedPosition().X < SituationChecks.OwnGoalLineX/4 + 1 && localizer.GetEstimatedPosition().X > SituationChecks.OwnGoalLineX/4 && BallPosition().Value.X < SituationChecks.OwnGoalLineX/4) {
						ApproachAction goToDefensive = new ApproachAction (state.KickTargets [(int)state.GetRolePosition ()]);
						state.ExecuteCommand (goToDefensive);
						return;
					} else if (state.GetRolePosition() == PlayerRole.RightMidField && BallPosition().Value.X < SituationChecks.OwnGoalLineX/2 && localizer.GetEstimatedPosition().X > SituationChecks.OwnGoalLineX/2)
					{
						// A right midfielder ahead of the half line while the ball is behind it
						// goes behind the ball, to a point 5.5 m lower in X at the ball's Y.
						GoBehindBallAction goAhead = new GoBehindBallAction(new Vector3(BallPosition().Value.X - 5.5, BallPosition().Value.Y, 0));
						state.ExecuteCommand(goAhead);
						return;
					}
					else if(state.GetRolePosition() == PlayerRole.RightMidField && BallPosition().Value.X < SituationChecks.OwnGoalLineX/2 && localizer.GetEstimatedPosition().X <= SituationChecks.OwnGoalLineX/2)
					{
						// Once behind the half line, the right midfielder holds (OwnGoalLineX/2 -
						// 1, -3) with 0.5 m tolerance and then faces the ball.
						if(Geometry.Distance(localizer.GetEstimatedPosition(), new Vector3(SituationChecks.OwnGoalLineX/2 -1 , -3,0)) > .5)
						{

							ApproachAction goToPt = new ApproachAction(new Vector3(SituationChecks.OwnGoalLineX/2 -1 , -3,0));
							state.ExecuteCommand(goToPt);
						} else
						state.ExecuteActionType(PlayerTask.FaceBall);
						return;
					}
					else if(state.GetRolePosition() == PlayerRole.LeftMidfield && BallPosition().Value.X < SituationChecks.OwnGoalLineX/2 && localizer.GetEstimatedPosition().X > SituationChecks.OwnGoalLineX/2)
					{
						GoBehindBallAction goAhead = new GoBehindBallAction(new Vector3(BallPosition().Value.X - 5.5, BallPosition().Value.Y, 0));
						state.ExecuteCommand(goAhead);
						return;
					}
					else if(state.GetRolePosition() == PlayerRole.LeftMidfield && BallPosition().Value.X < SituationChecks.OwnGoalLineX/2 && localizer.GetEstimatedPosition().X <= SituationChecks.OwnGoalLineX/2)
					{
						// Mirror of the right midfielder's hold point, at Y = 3.
						if(Geometry.Distance(localizer.GetEstimatedPosition(), new Vector3(SituationChecks.OwnGoalLineX/2 -1, 3, 0)) > .5)
						{
							ApproachAction goToPt = new ApproachAction(new Vector3(SituationChecks.OwnGoalLineX/2 -1, 3, 0));
							state.ExecuteCommand(goToPt);
						} else
						state.ExecuteActionType(PlayerTask.FaceBall);
						return;
					}
					else if(state.GetRolePosition() == PlayerRole.LeftMidfield && BallPosition().Value.X >SituationChecks.OwnGoalLineX/2)
					{
						// With the ball beyond the half line, a midfielder within 7 m of a ball
						// more than 7.5 m past that line drops to 10 m behind the ball; otherwise
						// it blocks at centerPt. A ball exactly on the half line skips all
						// midfield branches.
						if(Geometry.Distance(localizer.GetEstimatedPosition(), BallPosition().Value) < 7 && BallPosition().Value.X > SituationChecks.OwnGoalLineX/2 + 7.5)
						{
							GoBehindBallAction back = new GoBehindBallAction(new Vector3(BallPosition().Value.X - 10, BallPosition().Value.Y, 0));
							state.ExecuteCommand(back);
							return;

						} else
						{
						   BlockPathAction midfield = new BlockPathAction(centerPt);
							state.ExecuteCommand(midfield);
							return;
						}
					}
					else if(state.GetRolePosition() == PlayerRole.RightMidField && BallPosition().Value.X >SituationChecks.OwnGoalLineX/2)
					{
						if(Geometry.Distance(localizer.GetEstimatedPosition(), BallPosition().Value) < 7 && BallPosition().Value.X > SituationChecks.OwnGoalLineX/2 +7.5)
						{
							GoBehindBallAction back = new GoBehindBallAction(new Vector3(BallPosition().Value.X - 10, BallPosition().Value.Y, 0));
							state.ExecuteCommand(back);
							return;

						} else
						{
							BlockPathAction midfield = new BlockPathAction(centerPt);
							state.ExecuteCommand(midfield);
							return;
						}
					}
					else if(state.GetRolePosition() == PlayerRole.LeftSupport && BallPosition().Value.X >SituationChecks.OwnGoalLineX/4)
					{
						// A left support player that is not at least 1 m behind the ball moves to
						// 2 m behind it at its own Y. Otherwise it holds ptRight within 0.5 m and
						// then faces the ball.
						if(localizer.GetEstimatedPosition().X > BallPosition().Value.X - 1)
						{
							GoBehindBallAction supp = new GoBehindBallAction(new Vector3(BallPosition().Value.X - 2, localizer.GetEstimatedPosition().Y, 0));
							state.ExecuteCommand(supp);
							return;
						} else
						{
							if(Geometry.Distance(localizer.GetEstimatedPosition(), ptRight) > .5)
							{
								ApproachAction goto1 = new ApproachAction(ptRight);
								state.ExecuteCommand(goto1);
								return;
							}else
							state.ExecuteActionType(PlayerTask.FaceBall);
							return;
						}
					}
					else if(state.GetRolePosition() == PlayerRole.RightSupport)
					{
						// Unlike the left support branch, this test uses the player's own X rather
						// than the ball's. When it fails nothing returns, and the player reaches
						// the forward chain, whose final else approaches the ball.
						if(localizer.GetEstimatedPosition().X > SituationChecks.OwnGoalLineX / 4)
						{
							if(localizer.GetEstimatedPosition().X> BallPosition().Value.X - 1)
							{
								GoBehindBallAction supp = new GoBehindBallAction(new Vector3(BallPosition().Value.X - 2, localizer.GetEstimatedPosition().Y, 0));
								state.ExecuteCommand(supp);
								return;
							} else
							{
								if(Geometry.Distance(localizer.GetEstimatedPosition(), ptLeft) > .5)
								{
									ApproachAction goto1 = new ApproachAction(ptLeft);
									state.ExecuteCommand(goto1);
									return;
								}else
								state.ExecuteActionType(PlayerTask.FaceBall);
								return;
							}

						}
					}


					// Forwards repeat the support pattern around a third of OwnGoalLineX: first
					// step 0.5 m past it, then go to their KickTargets entry, then hold ptRight
					// (left forward) or ptLeft (right forward). Roles not caught earlier, such as
					// MidSupport outside its defensive branches, end at the final else.
					if ((state.GetRolePosition () == PlayerRole.LeftForward  || state.GetRolePosition() == PlayerRole.RightForward) && localizer.GetEstimatedPosition().X < SituationChecks.OwnGoalLineX / 3 && BallPosition().Value.X < SituationChecks.OwnGoalLineX / 3) {
						ApproachAction aGoal = new ApproachAction (new Vector3 (SituationChecks.OwnGoalLineX / 3 + .5, localizer.GetEstimatedPosition().Y, 0));
						state.ExecuteCommand (aGoal);
					} else if ((state.GetRolePosition () == PlayerRole.RightForward  || state.GetRolePosition() == PlayerRole.LeftForward) && localizer.GetEstimatedPosition().X < SituationChecks.OwnGoalLineX / 3 + 1 && localizer.GetEstimatedPosition().X > SituationChecks.OwnGoalLineX / 3 && BallPosition().Value.X < SituationChecks.OwnGoalLineX / 3) {
						ApproachAction goToAttacker = new ApproachAction (state.KickTargets [(int)state.GetRolePosition ()]);
						state.ExecuteCommand (goToAttacker);
					} else if (state.GetRolePosition () == PlayerRole.LeftForward && BallPosition ().Value.X > SituationChecks.OwnGoalLineX / 3) {
						if (Geometry.Distance (localizer.GetEstimatedPosition (), ptRight) > .5) {
							ApproachAction goToPt = new ApproachAction (ptRight);
							state.ExecuteCommand (goToPt);
						} else
							state.ExecuteActionType (PlayerTask.FaceBall);
					} else if (state.GetRolePosition () == PlayerRole.RightForward && BallPosition ().Value.X > SituationChecks.OwnGoalLineX / 3) {
						if (Geometry.Distance (localizer.GetEstimatedPosition (), ptLeft) > .5) {
							ApproachAction goToPt = new ApproachAction(ptLeft);
							state.ExecuteCommand(goToPt);
						} else
							state.ExecuteActionType (PlayerTask.FaceBall);
					} 
					else
						state.ExecuteActionType (PlayerTask.ApproachBall);
				}
		}
		}
		catch (Exception)
		{
			// Any exception ends the cycle with a StopAction at the origin instead of propagating
			// to the caller.
			ValueWrapper empty = new StopAction();

			state.PerformAction(new Vector3(0,0,0), null, false, ref empty);
			
		}
	}

	/// <summary>
	/// Performs a WalkToAction toward a, built from six StringTable entries that are passed as they
	/// are; a may be null and is handed on unchanged.
	/// </summary>
	private void ShowInterceptInfo(Vector3? a)
	{
	
        ValueWrapper walk = new WalkToAction(new string[] { 
            StringTable.Lookup(-2094383429), StringTable.Lookup(-2094385787), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383442) }); 
		state.PerformAction (a, null, false, ref walk);


	}

	public bool IsBallInFront()
	{
		double ptX1, ptY1, cX, cY, radius;
		Vector3 position = localizer.GetEstimatedPosition ();
		// The ball circle starts 0.05 m behind the robot and its centre lies 0.45 m further
		// forward, so the centre is 0.40 m ahead. With heading 0 at (0,0), a ball at (0.75, 0) is
		// 0.35 m from the centre and counts as in front. The drawn radius is 0.45 m, but the test
		// below uses 0.4 m.
		ptX1 = position.X - (.05 * Math.Cos (localizer.GetNormalisedHeading ()));
		ptY1 = localizer.GetEstimatedPosition ().Y - (.05 * Math.Sin (localizer.GetNormalisedHeading ()));
		radius = .45;
		cX = ptX1 + (radius) * Math.Cos (localizer.GetNormalisedHeading ());
		cY = ptY1 + (radius) * Math.Sin (localizer.GetNormalisedHeading ());
		// BallCircle is written only for display, and the return value does not depend on it.
		if (state.IsVisualizing) {
			state.BallCircle.CenterX = cX;
			state.BallCircle.CenterY = cY;
			state.BallCircle.RadiusMetres = radius;
			state.BallCircle.IsVisible = true;
		}

		// The test is strict, so a ball exactly 0.4 m from the circle centre still counts as in
		// front.
		if (Geometry.Distance (new Vector3(cX, cY, 0), BallPosition().Value) > .4)
			return false;
		else
			return true;


	}

	/// <summary>
	/// Builds the line through ptA and ptB as y = m x + yInt. It counts markers with X beyond ptB,
	/// within 3 m of ptB and within 1 m of the line measured vertically, not perpendicularly. If
	/// ptA.X equals ptB.X, the double division gives an infinite or NaN slope and the 1 m test
	/// cannot pass.
	/// </summary>
	public bool IsLineBlocked(Vector3 ptA, Vector3 ptB, bool searchTrail)
	{

		////m = (y2-y1)/(x2-x1)		y-y1 = m(x-x1)
		double m = (ptB.Y - ptA.Y)/(ptB.X - ptA.X);
		double yInt = ptA.Y - m * ptA.X;

		double knownValue, value;

		int count = 0;
		for (int i = 0; i < OtherMarkers().Count; i++)
		{
			if (OtherMarkers()[i].offset.X > ptB.X)
			{
			if(Geometry.Distance(OtherMarkers()[i].offset, ptB) < 3)
				{
					value = m * OtherMarkers()[i].offset.X + yInt;
					knownValue = OtherMarkers()[i].offset.Y;

					if(Math.Abs(value - knownValue) < 1)
					{
						if(searchTrail && state.IsVisualizing)
						{
							// OpponentCircles is indexed with the same i as OtherMarkers(), so a
							// blocking marker's circle is turned red.
							state.OpponentCircles[i].CenterX = OtherMarkers()[i].offset.X;
							state.OpponentCircles[i].CenterY = OtherMarkers()[i].offset.Y;
							state.OpponentCircles[i].IsVisible = true;
							state.OpponentCircles[i].Color = System.Drawing.Color.Red;

						}
						count++;
					}
				}


			}

		}
		if (count > 0)
			return true;
		else
			return false;

	}

	/// <summary>
	/// Returns true as soon as any Markers() entry lies strictly closer than radius to position; an
	/// empty list gives false.
	/// </summary>
	public bool IsMarkerWithinRadius(Vector3 position, double radius, bool searchTrail)
	{
		double distance;

		int count = 0;
		for (int i = 0; i < Markers().Count; i++)
		{
			distance = Geometry.Distance(Markers()[i].offset, position);
			if(distance < radius)
				count++;


		}
		if (count > 0)
			return true;
		else
			return false;
		
	}

	public bool IsAimedAtGoal(List<LandmarkPosition> landmarks, Vector3 ballPosition, Polar? pPubGoal, double headingOffset, int generation)
	{
		// A generation above 300 bypasses every geometric test.
		if (generation > 300)
			return true;
		bool rightSide = false;
		bool facingAGoal = false;
		bool headingForward = false;
		double xValue = localizer.GetEstimatedPosition().X;
		double yValue = localizer.GetEstimatedPosition().Y;
		double ballX = ballPosition.X;
		double ballY = ballPosition.Y;
		// The 150 start values let the tests below choose whichever post was seen. If neither post
		// is in landmarks, both distances tie at 150 and the bearing of 150 lies outside every
		// window, so the result is false.
		double thetaPubLeft = 150;
		double thetaPubOp = 150;
		double distPubLeft = 150;
		double distPubOp = 150;
		
		if(landmarks != null)
		{
			
		foreach(LandmarkPosition landmark in landmarks)
		{
			if(landmark.Landmark == Landmark.GoalRightTop)
			{
				distPubLeft = landmark.PolarPosition.Distance;
				// Bearings are in degrees, shifted by headingOffset before the window checks.
				thetaPubLeft = landmark.PolarPosition.Theta.Degrees + headingOffset;
			}
			if(landmark.Landmark == Landmark.GoalRightBottom)
			{
				distPubOp = landmark.PolarPosition.Distance;
				thetaPubOp = landmark.PolarPosition.Theta.Degrees + headingOffset;
			}

		}


		// Uses the bearing of whichever post is nearer. Close to goal (|Y| < 1.05 and X > 7), the
		// accepted bearing window widens toward that post's side. When landmarks is not null, the method
		// returns here and never reaches the line test below.
		if (Math.Abs (distPubLeft) < Math.Abs (distPubOp)) {
			if (Math.Abs (yValue) < SituationChecks.GoalPostHalfWidth && xValue > 7) {
				if (thetaPubLeft > -10 && thetaPubLeft < 100)
					rightSide = true;
			} else if (thetaPubLeft > -30 && thetaPubLeft < 45)
				rightSide = true;
		} else if (Math.Abs (yValue) < SituationChecks.GoalPostHalfWidth && xValue > 7) {
			if (thetaPubOp > -100 && thetaPubOp < 10)
				rightSide = true;
		} else if (thetaPubOp > -45 && thetaPubOp < 30)
			rightSide = true;

		// Only whether pPubGoal has a value matters here; its contents are not read.
		if(pPubGoal != null)
			facingAGoal = true;
		if (rightSide)
			return facingAGoal;
		else
			return false;
		}

			// Line test: rightSide means the robot's X is below the ball's X plus 0.03 m.
			if(xValue < ballX + .03)
				rightSide = true;


			double m, b, finalY;
			// finalY is where the line from the robot through the ball crosses X = 10.5. Example:
			// robot (8,0) and ball (9,0.5) give m = 0.5, b = -4 and finalY = 1.25. For a nearly
			// vertical line it comes from the heading's sine instead, or is set to 10, which only
			// the widest window accepts.
			if(Math.Abs(ballX - xValue) > .04)
			{
				m = (ballY - yValue) / (ballX - xValue);
				b = yValue - m * xValue;
				//y = mx +b

				finalY = m * 10.5 + b;
			}else if(Math.Abs(ballY - yValue) < .25)
				finalY = Math.Abs(10.5 -xValue) * Math.Sin(localizer.GetNormalisedHeading());
            else
				finalY = 10;
			// The accepted finalY window narrows as the robot nears X = 10.5: ±GoalPostHalfWidth
			// or ±2.5 past X = 8, ±7 past X = 6, and ±12.5 otherwise. The heading window in
			// radians is within π/2 of 0, or within 3π/4 of 0 for X ≤ 6.
			if(localizer.GetEstimatedPosition().X > 8)
			{ 
				if(Math.Abs(localizer.GetEstimatedPosition().Y) < 2.5)
				{
					if(finalY < SituationChecks.GoalPostHalfWidth && finalY > SituationChecks.NegativeGoalPostHalfWidth)
						facingAGoal = true;
					if(localizer.GetNormalisedHeading() < Math.PI/2 || localizer.GetNormalisedHeading() > Math.PI *1.5)
						headingForward = true;
				}
				else
					{
						if(finalY < 2.5 && finalY > -2.5)
						facingAGoal = true;
					if(localizer.GetNormalisedHeading() < Math.PI/2 || localizer.GetNormalisedHeading() > Math.PI *1.5)
						headingForward = true;
				}


			}else if(localizer.GetEstimatedPosition().X > 6)
			{
				if(finalY < 7 && finalY > -7)
						facingAGoal = true;

				if(localizer.GetNormalisedHeading() < Math.PI/2 || localizer.GetNormalisedHeading() > Math.PI *1.5)
						headingForward = true;
			}
			else
			{
					
				if(finalY < 12.5 && finalY > -12.5)
						facingAGoal = true;

				if(localizer.GetNormalisedHeading() >= (Math.PI/4)*5 || localizer.GetNormalisedHeading() <= (Math.PI/4)*3)
					headingForward = true;
			}



			if(rightSide)
			{

				if(facingAGoal)
					return headingForward;
				else
					return false;
			}else
				return false;

	}

	/// <summary>
	/// Uses the same line construction as IsAimedAtGoal but evaluates it at receiver.X. Example:
	/// robot (0,0), position (1,1), receiver (4,3) and radius 1.5 give finalY = 4, which lies in
	/// (1.5,4.5), so the result then depends only on the heading being within π/2 of 0.
	/// </summary>
	public bool IsAimedAtTeammate(Vector3 position, Polar? p, int sime, Vector3 receiver, double radius)
	{
		bool rightSide = false;
		bool facingTeam = false;
		double xValue = localizer.GetEstimatedPosition().X;
		double yValue = localizer.GetEstimatedPosition().Y;
		double receiveX = position.X;
		double receiveY = position.Y;

			double m, b, finalY;
			if(Math.Abs(receiveX - xValue) > .04)
			{
				m = (receiveY - yValue) / (receiveX - xValue);
				b = yValue - m * xValue;
				//y = mx +b

				finalY = m * receiver.X + b;
			}else if(Math.Abs(receiveY - yValue) < .25)
				finalY = Math.Abs(receiver.X -xValue) * Math.Sin(localizer.GetNormalisedHeading());
            else
				finalY = 10;

			if(finalY < receiver.Y + radius && finalY > receiver.Y - radius)
				rightSide = true;

			if(localizer.GetNormalisedHeading() < Math.PI/2 || localizer.GetNormalisedHeading() > Math.PI *1.5)
				facingTeam = true;

			if (rightSide)
				return facingTeam;
			else
				return false;
	}
	

	/// <summary>
	/// Builds a square of side 2 × widthOfLine whose near edge is centred 0.06 m past destination
	/// along angleFace. It tests playerLocation by projecting onto two edges. Example: destination
	/// (0,0), angleFace 0 and player (0.5,0) give corners (0.06,±0.5) and (0.56,-0.5), so the
	/// result is true; a player at (-0.5,0) fails the third test.
	/// </summary>
	public bool IsInKickZone(Vector3 playerLocation, Vector3 destination, double angleFace)
	{
		double widthOfLine = Geometry.Distance (playerLocation, destination);
		double xValue = destination.X + (.06 * Math.Cos (angleFace));
		double yValue = destination.Y + (.06 * Math.Sin (angleFace));

		double sideTwo_x, sideTwo_y, sideThree_x, sideThree_y, sideFour_x, sideFour_y;

		sideTwo_x = xValue + widthOfLine * Math.Cos (angleFace - (Math.PI / 2));
		sideTwo_y = yValue + widthOfLine * Math.Sin (angleFace - (Math.PI / 2));

		sideFour_x = xValue + widthOfLine * Math.Cos (angleFace + (Math.PI / 2));
		sideFour_y = yValue + widthOfLine * Math.Sin (angleFace + (Math.PI / 2));

		sideThree_x = sideTwo_x + widthOfLine * Math.Cos (angleFace);
		sideThree_y = sideTwo_y + widthOfLine * Math.Sin (angleFace);

		double ab_x = sideFour_x - sideTwo_x;
		double ab_y = sideFour_y - sideTwo_y;

		double ac_x = sideThree_x - sideTwo_x;
		double ac_y = sideThree_y - sideTwo_y;

		if (((playerLocation.X - sideTwo_x) * ab_x) + ((playerLocation.Y - sideTwo_y) * ab_y) < 0)
			return false;

		if (((playerLocation.X - sideFour_x) * ab_x) + ((playerLocation.Y - sideFour_y) * ab_y) > 0)
			return false;


		if (((playerLocation.X - sideTwo_x) * ac_x) + ((playerLocation.Y - sideTwo_y) * ac_y) < 0)
			return false;

		if (((playerLocation.X - sideThree_x) * ac_x) + ((playerLocation.Y - sideThree_y) * ac_y) > 0)
			return false;

		return true;
	}

	/// <summary>
	/// Seven candidate openings sit 2 m ahead of the ball in X, at Y = 3·(i-3), so i = 0 is Y = -9
	/// and i = 3 is Y = 0. Each score adds 3 if its line to the ball is blocked, -1 if a marker is
	/// within 1.5 m, and the normalised goal distance and turn angle. The lowest score wins.
	/// </summary>
	private Vector3 initSupport()
	{
		double xSupp, ySupp;
		xSupp = BallPosition ().Value.X + 2;




		//wall with four openings
		Vector3 target = new Vector3 (10.5, 0,0);
		List<Vector3> openings = new List<Vector3> ();

		double[,] arrDist = new double[7, 5];
		for(int i = -3; i <= 3; i++ )
		{
			ySupp = 3 * i;
			openings.Add(new Vector3(xSupp, ySupp, 0));
		}



		for (int i = 0; i < openings.Count; i++) {

			// The opening is ptA and the ball is ptB, so only markers beyond the ball in X can
			// block.
			if (IsLineBlocked (openings [i], BallPosition ().Value, false))
				arrDist [i, 0] = 3;
			else arrDist [i, 0] = 0;
			if (IsMarkerWithinRadius (openings [i], 1.5, true))
				arrDist [i, 1] = -1;
			else
				arrDist [i, 1] = 0;
			arrDist [i, 2] = Geometry.Distance (openings [i], target);
			arrDist [i, 3] = geometry.GetAngleDifference (localizer.GetEstimatedPosition (), openings [i], localizer.GetNormalisedHeading ());
		}

		double lowest = 1000;
		int index = -1;

		for (int i=0; i< 7; i ++) {

			// Both terms are divided by their column's largest value, so distance and angle each
			// add at most 1 to a score.
			double denom = ColumnMax (arrDist, 2);
			double denom2 = ColumnMax (arrDist, 3);
			double value = arrDist [i, 0] + arrDist [i,1] + arrDist[i,2]/denom + arrDist[i,3]/denom2;

			if (value < lowest) {
				lowest = value;
				index = i;
			}


		}





		return openings [index];

	}

	/// <summary>
	/// Scores Markers() entries 8 and 9 as rows 0 and 1. An entry with range -1 only gets a penalty
	/// of 50. Otherwise it adds 5 for rank 1, 5 if the walk path is blocked, plus normalised ball
	/// distance and 0.6 × normalised angle; the lowest row plus 8 is returned. Example: distances 2
	/// and 4 and angles 0.5 and 1.0 give 0.8 versus 1.6, so 8 is returned.
	/// </summary>
	private int assignMarker()
	{
		double[,] arrDist = new double[4, 8];//performance, strength, distance, angle, defending, passing;

		for (int i= 0; i< 2; i++) {

			ScoredObservation marker = Markers() [i + 8];
			if (marker.range == -1) {
				arrDist [i, 3] = 50;
				continue;
			}
			//distance
			//angle
			//defending

			arrDist [i, 1] = Geometry.Distance (marker.offset, BallPosition ().Value);
			arrDist [i, 2] = geometry.GetAngleDifference (marker.offset, BallPosition ().Value, marker.heading);

			if (marker.rank == 1)
				arrDist [i, 3] = 5;

			if (geometry.IsWalkPathBlocked ())
			{
				arrDist [i, 4] = 5;
			}


		}

	    double denominator = ColumnMax (arrDist,1);
		double denominator2 = ColumnMax (arrDist, 2);
		double lowVal = 1000;
		// This default, PlayerNumber() - 8 plus 8, is returned only when no row scores below 1000.
		int low =  PlayerNumber() - 8;

		for(int i = 0; i< 2; i++)
		{
			arrDist [i, 6] = arrDist [i, 1] /denominator;
			arrDist [i, 7] = arrDist [i, 2] / denominator2;
			double value = arrDist [i, 3] + arrDist [i, 4] + arrDist [i, 5] + arrDist [i, 6] + arrDist [i, 7] * .6;
			arrDist [i, 0] = value;
			if(value < lowVal)
			{
				lowVal = value;
				low = i;
			}



		}

		return low + 8;
	}

	/// <summary>
	/// Returns false at once when a and intercept share a Y. Otherwise it clears every opponent
	/// circle while visualising. It counts each visible marker from index 1 that is within 1 m of
	/// intercept, within 1 m of the line vertically, and strictly between a and intercept in both X
	/// and Y. Example: a (0,0), intercept (4,2) and marker (3.5,1.8) give a line value of 1.75, so
	/// the pass counts as blocked.
	/// </summary>
	public bool IsPassBlocked(Vector3 a, Vector3 intercept, bool searchTrail)
	{
		if ((intercept.Y - a.Y) == 0)
			return false;

		if(searchTrail && state.IsVisualizing)
		{
			for (int i = 0 ; i < state.OpponentCircles.Count(); i++)
			{
				state.OpponentCircles[i].IsVisible = false;
			}
		}


		double m = (intercept.Y - a.Y) / (intercept.X - a.X);
		double yInt = a.Y - m * a.X;

		double knownValue, value;

		int count = 0;
		for (int i = 1;i < OtherMarkers().Count ; i++)
		{
			if(OtherMarkers()[i].range != -1)
			{
				if (Geometry.Distance(OtherMarkers()[i].offset, intercept) < 1)
				{
					value = m * OtherMarkers()[i].offset.X + yInt;
					knownValue = OtherMarkers()[i].offset.Y;

					if (Math.Abs(value - knownValue) < 1 && 
					    (((OtherMarkers()[i].offset.X < a.X && OtherMarkers()[i].offset.X > intercept.X) 
					  || (OtherMarkers()[i].offset.X > a.X && OtherMarkers()[i].offset.X < intercept.X)) &&
					      (OtherMarkers()[i].offset.Y < a.Y && OtherMarkers()[i].offset.Y > intercept.Y || OtherMarkers()[i].offset.Y > a.Y && OtherMarkers()[i].offset.Y < intercept.Y)))
					{
						if(searchTrail && state.IsVisualizing)
						{
							state.OpponentCircles[i].CenterX = OtherMarkers()[i].offset.X;
							state.OpponentCircles[i].CenterY = OtherMarkers()[i].offset.Y;
							state.OpponentCircles[i].IsVisible = true;
							state.OpponentCircles[i].Color = System.Drawing.Color.Red;

						}
						count++;
					}
				}
			}


		}
		if (count > 0)
			return true;
		else
			return false;
	}

	/// <summary>
	/// Returns the largest value in the column, starting from -1. Example: {0.2, 0.7, 0} gives 0.7.
	/// Zero rows that were never filled cannot exceed positive entries.
	/// </summary>
	public double ColumnMax(double[,] valuesArr, int colNum)
	{
		double val = -1;
		for (int i = 0; i < valuesArr.GetLength (0); i++) {

			if (valuesArr [i, colNum] > val)
				val = valuesArr [i, colNum];


		}

		return val;
	}

	/// <summary>
	/// True when the ball lies in a 30 m by 30 m square starting 0.1 m ahead of the robot along its
	/// heading. Example: at (0,0) with heading 0, a ball at (1,2) is ahead and a ball at (0.05,0)
	/// is not.
	/// </summary>
	public bool IsBallAhead()
	{
		double x1, y1, x2, y2, x3, y3;
		Vector3 robotPos = localizer.GetEstimatedPosition ();
		double x4 = robotPos.X + .1 * Math.Cos(localizer.GetNormalisedHeading());
		double y4 = localizer.GetEstimatedPosition().Y + .1 * Math.Sin(localizer.GetNormalisedHeading());

		Vector3 ball = BallPosition ().Value;

		double Length = 15;


		x1 = x4 + Length * Math.Cos (localizer.GetNormalisedHeading () - (Math.PI / 2));
		y1 = y4 + Length * Math.Sin (localizer.GetNormalisedHeading () - (Math.PI / 2));

		x2 = x4 + Length * Math.Cos (localizer.GetNormalisedHeading () + (Math.PI / 2));
		y2 = y4 + Length * Math.Sin (localizer.GetNormalisedHeading () + (Math.PI / 2));

		x3 = x1 + (2* Length)* Math.Cos (localizer.GetNormalisedHeading ());
		y3 = y1 + (2* Length)* Math.Sin (localizer.GetNormalisedHeading ());


		double abX = x3 - x1;
		double abY = y3 - y1;

		double adX = x2 - x1;
		double adY = y2 - y1;

		if ( ((ball.X - x1)*abX + (ball.Y - y1)*abY) < 0)
			return false;
		if ( ((ball.X - x3)*abX + (ball.Y - y3)*abY) > 0)
			return false;
		if ( ((ball.X - x1)*adX + (ball.Y - y1)*adY) < 0)
			return false;
		if ( ((ball.X - x2)*adX + (ball.Y - y2)*adY) > 0)
			return false;


		return true;
	}

	/// <summary>
	/// The strip runs 150 × 0.3 = 45 m backward from the robot and is 0.3 m wide on each side.
	/// Example: at (0,0) with heading 0, a ball at (-2,0.1) is behind and a ball at (-2,0.5) is
	/// not.
	/// </summary>
	public bool IsBallBehind()
	{
		double x1, y1, x2, y2, x3, y3, x4, y4;
		Vector3 robotPos = localizer.GetEstimatedPosition ();
		x4 = robotPos.X;
		y4 = localizer.GetEstimatedPosition ().Y;
		Vector3 ball = BallPosition ().Value;

		double Length = 150;
		double width = .3;


		x1 = x4 + width * Math.Cos (localizer.GetNormalisedHeading () - (Math.PI / 2));
		y1 = y4 + width * Math.Sin (localizer.GetNormalisedHeading () - (Math.PI / 2));

		x2 = x4 + width * Math.Cos (localizer.GetNormalisedHeading () + (Math.PI / 2));
		y2 = y4 + width * Math.Sin (localizer.GetNormalisedHeading () + (Math.PI / 2));

		x3 = x1 + (Length*width)* Math.Cos (localizer.GetNormalisedHeading () + Math.PI);
		y3 = y1 + (Length*width)* Math.Sin (localizer.GetNormalisedHeading () + Math.PI);


		double abX = x3 - x1;
		double abY = y3 - y1;

		double adX = x2 - x1;
		double adY = y2 - y1;

		if ( ((ball.X - x1)*abX + (ball.Y - y1)*abY) < 0)
			return false;
		if ( ((ball.X - x3)*abX + (ball.Y - y3)*abY) > 0)
			return false;
		if ( ((ball.X - x1)*adX + (ball.Y - y1)*adY) < 0)
			return false;
		if ( ((ball.X - x2)*adX + (ball.Y - y2)*adY) > 0)
			return false;


		return true;
	}

	/// <summary>
	/// The projected point has the larger X exactly when the heading's cosine is negative, so this
	/// is true when the robot faces toward negative X.
	/// </summary>
	public bool IsFacingBackwards()
	{
		double x1;
		Vector3 robotPos = localizer.GetEstimatedPosition ();
		x1 = robotPos.X + 1.5 * Math.Cos (localizer.GetNormalisedHeading () + Math.PI);

		if (x1 > localizer.GetEstimatedPosition ().X)
			return true; 
		return false;
	}
	/// <summary>
	/// Writes the assignMarker winner to state.FirstRoleNumber whatever the outcome, then reports
	/// whether that winner is this player's number.
	/// </summary>
	private bool IsAssignedMarker()
	{

		bool value = true; 
		int marker = assignMarker ();
		state.FirstRoleNumber = marker;
		if(marker != PlayerNumber())
		{
			value = false;
		}
		return value;


	}
}
