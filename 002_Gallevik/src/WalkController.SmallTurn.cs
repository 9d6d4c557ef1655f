/*
 * Drives a simulated humanoid's joints one call at a time, either circling toward TargetPosition
 * or playing a fixed leg sequence keyed by a counter. SmallTurn and SmallTurnBP pick a circling
 * side, move the arms with MoveToWithGain, and turn sinusoidal leg targets into joint speeds
 * proportional to the angle error. Once the robot is aligned they switch to a countdown held in
 * the phase field. The countdown climbs to 10, and the call that finds 10 resets phase and returns
 * SucceededKick. Both turns share fields such as phase, Phase, avoiding, targetHeading and the
 * angle arrays. PlayKickSequence and PlayRecoverSequence send keyframes only on exact counts.
 */
using System;
using System.Linq;
using TinMan;

sealed partial class WalkController
{
    /// <summary>
    /// Execute an action one step at a time.
    /// </summary>
    public StepResult SmallTurn(ISimulationContext context, PerceptorState perceptorState, int iCounter, double SenseInterval, Vector3 TargetPosition, double TimeTakenLastSense, double Range, bool SkipAlignment)
    {
        // Phases 1 to 9 are the countdown started from the avoiding branch below. Each call adds
        // one and holds the stance, so from phase 1 it takes nine calls to reach 10 and one more
        // call to return SucceededKick.
        if (phase > 0 && phase < 10)
        {
            // While iCounter is under 10 the countdown is dropped by moving phase to 30, which
            // none of these branches match. The call does not return and goes on into the turning
            // code below.
            if (iCounter < 10)
            {
                phase = 30;
                MoveToStance(1);
            }
            else
            {
                phase++;
                MoveToStance(1);
                return StepResult.Running;
            }
        }
        else if (phase == 10)
        {
            // Last countdown call: it clears avoiding so the next call starts turning again, and
            // it puts phase back to 0 before reporting success.
            Finished = true;
            avoiding = false;
            phase = 0;
            MoveToStance(1.0);
            return StepResult.SucceededKick;
        }
        else if (avoiding == true && Planner.HasMultipleForces(perceptorState))
        {
            // Once the alignment check below has set avoiding, this branch starts the countdown if
            // the planner reports multiple forces in perceptorState. Otherwise the next branch
            // only holds the stance on each call, so the robot waits in place until that condition
            // appears.
            phase = 1;
            MoveToStance(1);
            return StepResult.Running;
        }
        else if (avoiding == true && Planner.HasMultipleForces(perceptorState) == false)
        {
            MoveToStance(1);
            return StepResult.Running;
        }

        #region helper var
        bool circleBall = false;
        bool StartKick = false;
        // Gain starts at 4 but is always replaced by 8 or 6 before use. Period is negative, so the
        // leg sine phase runs backwards as Time grows; with a magnitude of 0.26 and Time =
        // iCounter/50, one full cycle spans 13 counts.
        double Gain = 4;
        double Period = -0.26;
        double Time;

        // BallAngle is the bearing from the estimated position to TargetPosition, not a ball
        // perception. headingError is a field that SmallTurnBP also writes.
        double BallAngle = Geometry.Angle(pose.GetEstimatedPosition(), TargetPosition);
        double AgentAngle = pose.GetNormalisedHeading();
        headingError = BallAngle - AgentAngle;

        // Only errors below -π are wrapped, so -4.0 becomes 2π - 4.0 ≈ 2.28. Errors above π are
        // left as they are.
        if (headingError < -Math.PI) { headingError = (2 * Math.PI) + headingError; }


        //Kick Vorbereitung
        if (Math.Abs(headingError) > 1.0)
        {
            // A heading error over 1 rad either way gets gain 8 and a smaller one gets 6. The same
            // gain scales both the arm MoveToWithGain calls and the leg speed loop.
            Gain = 8;
        }
        else
        {
            Gain = 6;
        }

        // Time advances 0.02 per count. Count 26 gives Time 0.52, which is two full cycles of the
        // leg sine at Period -0.26.
        Time = iCounter / 50.0;
        int startStep = 0;
        // startStep is 0, so only a negative counter returns early here.
        if (iCounter < startStep) { return StepResult.Running; }

        #endregion
        // The circling side is chosen again only on counts 1, 21, 41 and so on; Phase keeps its
        // value between those counts.
        if (iCounter % 20 == 1)
        {
            if (State.BallPolar.HasValue)
            {
                if (State.BallPolar.HasValue)
                {
                    Polar Obj = State.BallPolar.Value;
                    Angle Theta = Obj.Theta;
                    #region circle ball

                    // A ball bearing above 0 degrees selects the right circle. A bearing of 0
                    // degrees or less selects the left circle.
                    if (Theta.Degrees > 0)
                    {
                        Phase = TurnSide.Move_RightCircle;
                    }
                    else
                    {
                        Phase = TurnSide.Move_LeftCircle;
                    }
                    #endregion
                }
            }
            else
            {
                // With no ball sighting, the side comes from the heading error to TargetPosition.
                // This is the only place SmallTurn refreshes targetHeading, so the alignment check
                // below compares against the value from the last such count.
                targetHeading = Geometry.Angle(pose.GetEstimatedPosition(), TargetPosition);
                double NAngle = pose.GetNormalisedHeading();
                headingError = targetHeading - NAngle;
                if (headingError < -Math.PI) { headingError = (2 * Math.PI) + headingError; }

                // A negative error selects the left circle; zero or a positive error selects the
                // right.
                if (headingError < 0)
                {
                    Phase = TurnSide.Move_LeftCircle;
                }
                else
                {
                    Phase = TurnSide.Move_RightCircle;
                }
                // A negative heading is mapped into 0 to 2π by π + (π + t) = 2π + t, so -0.5
                // becomes about 5.78.
                if (targetHeading < 0.0) { targetHeading = Math.PI + (Math.PI + targetHeading); }
            }
        }



        #region ball in sight

        // ueberpruefe ob Ziel im Blick ist
        if (!SkipAlignment && avoiding == false && State.BallPolar.HasValue)
        {
            if (State.BallPolar.HasValue)
            {
                Polar Obj1 = State.BallPolar.Value;
                Angle Theta1 = Obj1.Theta;
                // The ball counts as lined up when its bearing is within 10 degrees either way.
                // With the ball still visible, that alone is enough to set avoiding below.
                if (Math.Abs(Theta1.Degrees) < 10.00)
                {
                    StartKick = true;
                }
            }
        }
        else if (!SkipAlignment && avoiding == false)
        {
            // With no ball sighting, a point is projected from the estimated position along the
            // current heading, at the target's distance and with Z 0. If IsNear2 finds that point
            // close to TargetPosition, the robot counts as facing it; a target straight ahead on
            // the heading yields the target itself.
            double Distancetmp = Geometry.Distance(pose.GetEstimatedPosition(), TargetPosition);
            Vector3 TargetDirectedVector = pose.GetEstimatedPosition();
            double BallNewPos_X = TargetDirectedVector.X + Distancetmp * Math.Cos(pose.GetNormalisedHeading());
            double BallNewPos_Y = pose.GetEstimatedPosition().Y + Distancetmp * Math.Sin(pose.GetNormalisedHeading());
            if (IsNear2(TargetPosition, new Vector3(BallNewPos_X, BallNewPos_Y, 0.0)))
            {
                StartKick = true;
            }

            // Heading and targetHeading are compared directly. A difference over 6.13 (about 2π
            // minus 0.15) also counts as aligned when the two sit on either side of the 0/2π seam,
            // e.g. 6.25 and 0.05 differ by 6.20.
            if (Math.Abs(pose.GetNormalisedHeading() - targetHeading) < 0.15 || Math.Abs(pose.GetNormalisedHeading() - targetHeading) > 6.13)
            {
                circleBall = true;
            }
        }
        #endregion

        // & binds tighter than ||, so this reads (ball visible and StartKick) or circleBall. A
        // StartKick from the projection alone, with no ball seen, does not enter avoiding unless
        // circleBall also holds. Setting avoiding sends the next call into one of the avoiding
        // branches at the top.
        if (State.BallPolar.HasValue & StartKick || circleBall == true)
        {
            avoiding = true;
            return StepResult.Running;
        }


        // Counts 2 to 15 hold a kick pose on the leg opposite the circling side. Counts 0 and 1
        // and every count above 15 run the gait below.
        if (iCounter > 1 && iCounter <= 15)
        {
            if (Phase == TurnSide.Move_RightCircle)
            {
                SetLeftKickPose(1);
            }
            else
            {
                SetRightKickPose(1);
            }

        }
        else
        {

            #region new stuff
            // Current joint angles are copied into fixed slots. The layout must match the
            // targetAngles writes and the speed assignments below: LLJ1 goes into both slot 2 and
            // slot 17, slots 3 to 12 hold left/right joint pairs, and slots 15 and 16 are not
            // read.
            currentAngles[0] = robot.LAJ1.Angle.Radians;
            currentAngles[1] = robot.RAJ1.Angle.Radians;

            currentAngles[2] = robot.LLJ1.Angle.Radians;
            currentAngles[3] = robot.LLJ3.Angle.Radians;
            currentAngles[4] = robot.RLJ3.Angle.Radians;

            currentAngles[5] = robot.LLJ2.Angle.Radians;
            currentAngles[6] = robot.RLJ2.Angle.Radians;

            currentAngles[7] = robot.LLJ4.Angle.Radians;
            currentAngles[8] = robot.RLJ4.Angle.Radians;

            currentAngles[9] = robot.LLJ5.Angle.Radians;
            currentAngles[10] = robot.RLJ5.Angle.Radians;

            currentAngles[11] = robot.LLJ6.Angle.Radians;
            currentAngles[12] = robot.RLJ6.Angle.Radians;

            currentAngles[13] = robot.LAJ2.Angle.Radians;
            currentAngles[14] = robot.RAJ2.Angle.Radians;

            currentAngles[17] = robot.LLJ1.Angle.Radians;


            #region arms
            // The arms are driven straight to fixed angles with the heading-dependent gain, not
            // through the slot arrays. LAJ3 and RAJ3 have no slot at all.
            HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-2.00), Gain);
            HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-2.00), Gain);

            //Schultern
            HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.35), Gain);
            HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.35), Gain);
            HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromRadians(-1.40), Gain);
            HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromRadians(1.40), Gain);

            HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-0.52), Gain);
            HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(0.52), Gain);
            #endregion

            #region legpostures
            if (Phase == TurnSide.Move_RightCircle)
            {
                #region rechts

                // Right circle: one sine in slot 2 drives both LLJ1 and RLJ1, and slots 3 and 4
                // fix LLJ3 and RLJ3. LLJ4 (slot 7) oscillates while RLJ4 (slot 8) is held at
                // -0.71. At Time 0, slot 7 = -0.39 + 0.265·sin(-0.37) ≈ -0.39 - 0.096 = -0.486.
                targetAngles[2] = -0.05 - 0.18 * Math.Sin((2 * Math.PI) * Time / Period + 2.575);

                targetAngles[3] = 0.4;
                targetAngles[4] = 0.515;

                targetAngles[7] = -0.39 + 0.265 * Math.Sin((2 * Math.PI) * Time / Period - 0.37); //beugung LLJ4
                targetAngles[8] = -0.71;
                targetAngles[9] = 0.255;
                targetAngles[10] = 0.4;

                targetAngles[6] = 0.126 + 0.400 * Math.Sin((2 * Math.PI) * Time / Period + 0.435); //belastung
                targetAngles[5] = -0.200 + 0.400 * Math.Sin((2 * Math.PI) * Time / Period - 1.70);

                targetAngles[12] = -0.015 - 0.25 * Math.Sin((2 * Math.PI) * Time / Period + 2.215);
                targetAngles[11] = 0.675 + 0.56 * Math.Sin((2 * Math.PI) * Time / Period - 1.69);


                #endregion
                // Negating slots 5, 6, 11 and 12 flips those targets for the right circle. At Time
                // 0, slot 6 is 0.126 + 0.4·sin(0.435) ≈ 0.295 before negation and -0.295 after,
                // while the left circle puts the same 0.295 into slot 5 unnegated.
                targetAngles[5] = -1 * targetAngles[5];
                targetAngles[6] = -1 * targetAngles[6];

                targetAngles[11] = -1 * targetAngles[11];
                targetAngles[12] = -1 * targetAngles[12];
            }



            else if (Phase == TurnSide.Move_LeftCircle)
            {
                #region links
                // The left circle mirrors the right by swapping the paired slots (3/4, 5/6, 7/8,
                // 9/10, 11/12) and skipping the negation. Slot 2 uses the same formula on both
                // sides.
                targetAngles[2] = -0.05 - 0.18 * Math.Sin(2 * Math.PI * Time / Period + 2.575);

                targetAngles[4] = 0.4;
                targetAngles[3] = 0.515;

                targetAngles[8] = -0.39 + 0.265 * Math.Sin((2 * Math.PI) * Time / Period - 0.37);
                targetAngles[7] = -0.71;
                targetAngles[10] = 0.255;
                targetAngles[9] = 0.4;

                targetAngles[5] = 0.126 + 0.400 * Math.Sin((2 * Math.PI) * Time / Period + 0.435);
                targetAngles[6] = -0.200 + 0.400 * Math.Sin((2 * Math.PI) * Time / Period - 1.70);

                targetAngles[11] = -0.015 - 0.25 * Math.Sin((2 * Math.PI) * Time / Period + 2.215);
                targetAngles[12] = 0.675 + 0.56 * Math.Sin((2 * Math.PI) * Time / Period - 1.69);
                #endregion
            }


            for (int i = 0; i < 18; i++)
            {
                // Each slot's speed is Gain times (target minus current); a target of 0.4, a
                // current of 0.3 and gain 6 give 0.6 rad/s. Slots not written this call keep their
                // earlier targetAngles values, and only slots 2 to 12 are sent to joints below.
                angleErrors[i] = Gain * (targetAngles[i] - currentAngles[i]);
            }

            // Both LLJ1 and RLJ1 get the speed from slot 2, which is computed from LLJ1's angle
            // alone, so RLJ1 follows LLJ1's error rather than its own.
            robot.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[2]);
            robot.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[2]);

            robot.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[5]);
            robot.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[6]);
            robot.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[3]);
            robot.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[4]);

            robot.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[11]);

            robot.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[12]);


            robot.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[7]);
            robot.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[8]);

            robot.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[9]);
            robot.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[10]);
            #endregion
            #endregion
        }
        // Every path that reaches the end reports Running; only the phase-10 branch at the top
        // reports success.
        return StepResult.Running;
    }

    /// <summary>
    /// This variant of SmallTurn uses a 0.35 period, fixed targets for slots 7 to 10, a 30-count
    /// kick-pose window, and a gain taken from TimeTakenLastSense. It chooses its side only at the
    /// start and enters the countdown directly when both alignment checks pass. It runs that
    /// countdown only while perceptorState carries accelerometer states.
    /// </summary>
    public StepResult SmallTurnBP(ISimulationContext context, PerceptorState perceptorState, int iCounter, double SenseInterval, Vector3 TargetPosition, double TimeTakenLastSense, double Range, bool SkipAlignment)
    {
        // If AccelerometerStates is null, the countdown branches are skipped. A call in phase 1 to
        // 9 or phase 10 then runs the turning code with phase unchanged.
        if (perceptorState.AccelerometerStates != null)
        {
            if (phase > 0 && phase < 10)
            {
                phase++;
                MoveToStance(1);
                return StepResult.Running;
            }
            else if (phase == 10)
            {

                // On success this does not call MoveToStance or touch avoiding.
                Finished = true;
                phase = 0;
                return StepResult.SucceededKick;
            }
        }
        #region helper var
        bool circleBall = false;
        bool StartKick = false;
        // The proportional gain is whatever value TimeTakenLastSense carries, and it scales both
        // the arm moves and the leg speeds. A zero value gives every leg joint zero speed.
        double Gain = TimeTakenLastSense;
        // A positive Period of 0.35 with Time = iCounter/50 gives one leg cycle per 17.5 counts,
        // so count 35 is exactly two cycles.
        double Period = 0.35;
        double Time = iCounter / 50.0;

        int startStep = 0;
        if (iCounter < startStep) { return StepResult.Running; }

        #endregion


        #region initialize walkmode

        // Side and targetHeading are set only on counts 0 and 1, and no ball sighting is
        // consulted; later counts keep that choice.
        if (iCounter <= 1)
        {
            targetHeading = Geometry.Angle(pose.GetEstimatedPosition(), TargetPosition);
            double NAngle = pose.GetNormalisedHeading();
            headingError = targetHeading - NAngle;

            if (headingError < -Math.PI) { headingError = (2 * Math.PI) + headingError; }

            if (headingError < 0)
            {
                Phase = TurnSide.Move_LeftCircle;
            }
            else
            {
                Phase = TurnSide.Move_RightCircle;
            }
            // Same wrap into 0 to 2π as in SmallTurn: -0.5 becomes about 5.78.
            if (targetHeading < 0.0) { targetHeading = Math.PI + (Math.PI + targetHeading); }
        }
        #endregion




        #region ball in sight

        if (!SkipAlignment)
        {

            // Same projection as in SmallTurn: a point at the target's distance along the
            // current heading.
            double Distancetmp = Geometry.Distance(pose.GetEstimatedPosition(), TargetPosition);
            Vector3 TargetDirectedVector = pose.GetEstimatedPosition();
            double BallNewPos_X = TargetDirectedVector.X + Distancetmp * Math.Cos(pose.GetNormalisedHeading());
            double BallNewPos_Y = pose.GetEstimatedPosition().Y + Distancetmp * Math.Sin(pose.GetNormalisedHeading());
            if (IsNear2(TargetPosition, new Vector3(BallNewPos_X, BallNewPos_Y, 0.0)))
            {
                StartKick = true;
            }

            // This uses a tighter band than SmallTurn: under 0.12 or over 6.16, about 2π
            // minus 0.12.
            if (Math.Abs(pose.GetNormalisedHeading() - targetHeading) < 0.12 || Math.Abs(pose.GetNormalisedHeading() - targetHeading) > 6.16)
            {
                circleBall = true;
            }
        }
        #endregion

        // Both checks must hold here, unlike SmallTurn. Phase 1 then gives nine counted
        // calls before SucceededKick, if accelerometer data keeps arriving.
        if (StartKick && circleBall)
        {
            phase = 1;
            MoveToStance(1);
            return StepResult.Running;
        }

        // The kick pose is held for counts 2 to 30, twice as long as in SmallTurn.
        if (iCounter > 1 && iCounter <= 30)
        {
            if (Phase == TurnSide.Move_RightCircle)
            {
                SetLeftKickPose(1);
            }
            else
            {
                SetRightKickPose(1);
            }

        }
        else
        {
            #region new stuff
            currentAngles[0] = robot.LAJ1.Angle.Radians;
            currentAngles[1] = robot.RAJ1.Angle.Radians;

            currentAngles[2] = robot.LLJ1.Angle.Radians;
            currentAngles[3] = robot.LLJ3.Angle.Radians;
            currentAngles[4] = robot.RLJ3.Angle.Radians;

            currentAngles[5] = robot.LLJ2.Angle.Radians;
            currentAngles[6] = robot.RLJ2.Angle.Radians;

            currentAngles[7] = robot.LLJ4.Angle.Radians;
            currentAngles[8] = robot.RLJ4.Angle.Radians;

            currentAngles[9] = robot.LLJ5.Angle.Radians;
            currentAngles[10] = robot.RLJ5.Angle.Radians;

            currentAngles[11] = robot.LLJ6.Angle.Radians;
            currentAngles[12] = robot.RLJ6.Angle.Radians;

            currentAngles[13] = robot.LAJ2.Angle.Radians;
            currentAngles[14] = robot.RAJ2.Angle.Radians;

            currentAngles[17] = robot.LLJ1.Angle.Radians;


            // Slots 7 to 10 get fixed targets on both sides, so LLJ4/RLJ4 and LLJ5/RLJ5 are held
            // steady instead of oscillating as in SmallTurn.
            targetAngles[7] = -0.9;
            targetAngles[8] = -0.9;
            targetAngles[9] = 0.3;
            targetAngles[10] = 0.3;
            #region arms
            // The arms go to different fixed angles than in SmallTurn, and LAJ3 and RAJ3 are not
            // commanded here.
            HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-0.50), Gain);
            HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-0.50), Gain);

            HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.8), Gain);
            HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.8), Gain);

            HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-1.2), Gain);
            HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(1.2), Gain);
            #endregion


            if (Phase == TurnSide.Move_RightCircle)
            {


                // In this mode slot 17 drives both LLJ1 and RLJ1, not slot 2 as in
                // SmallTurn.
                targetAngles[17] = -0.26 + 0.675 * Math.Sin((2 * Math.PI) * Time / Period - 0.88); //LLH anhebung
                // Slots 3 and 4 share the form 0.6 - 0.26·sin but have phases 2.220 and 3.275.
                // That puts LLJ3 and RLJ3 about a sixth of a cycle apart (1.055 / 2π ≈ 0.17).
                targetAngles[3] = 0.6 - 0.26 * Math.Sin((2 * Math.PI) * Time / Period + 2.220); //LLH beugung

                targetAngles[4] = 0.6 - 0.26 * Math.Sin((2 * Math.PI) * Time / Period + 3.275); //RLH beugung

                // Slots 5 and 6 share amplitude and phase and differ only in offset. At Time 0,
                // sin(-2.27) ≈ -0.765 gives slot 6 ≈ -0.90 and slot 5 ≈ -0.73 before negation.
                targetAngles[6] = -0.04 + 1.125 * Math.Sin((2 * Math.PI) * Time / Period - 2.27);
                targetAngles[5] = 0.13 + 1.125 * Math.Sin((2 * Math.PI) * Time / Period - 2.27);


                #region fuss anspannung
                // Slots 11 and 12 get identical values, so LLJ6 and RLJ6 move together; the right
                // circle only flips their sign.
                targetAngles[12] = 0.0 + 0.32 * Math.Sin((2 * Math.PI) * Time / Period + 1); //fuessanspannung

                targetAngles[11] = 0.0 + 0.32 * Math.Sin((2 * Math.PI) * Time / Period + 1);
                #endregion
                // As in SmallTurn, the right-circle values for slots 5, 6, 11 and 12 are
                // negated.
                targetAngles[5] = targetAngles[5] * -1;
                targetAngles[6] = targetAngles[6] * -1;
                targetAngles[11] = targetAngles[11] * -1;
                targetAngles[12] = targetAngles[12] * -1;

            }
            else if (Phase == TurnSide.Move_LeftCircle)
            {

                // The left circle uses the same formulas, with the offsets of slots 5 and 6
                // swapped and no negation.
                targetAngles[17] = -0.26 + 0.675 * Math.Sin((2 * Math.PI) * Time / Period - 0.88);
                targetAngles[3] = 0.6 - 0.26 * Math.Sin((2 * Math.PI) * Time / Period + 2.220);
                targetAngles[4] = 0.6 - 0.26 * Math.Sin((2 * Math.PI) * Time / Period + 3.275);

                targetAngles[5] = -0.04 + 1.125 * Math.Sin((2 * Math.PI) * Time / Period - 2.27);
                targetAngles[6] = 0.13 + 1.125 * Math.Sin((2 * Math.PI) * Time / Period - 2.27);

                #region fuss anspannung
                targetAngles[11] = 0.0 + 0.32 * Math.Sin((2 * Math.PI) * Time / Period + 1);
                targetAngles[12] = 0.0 + 0.32 * Math.Sin((2 * Math.PI) * Time / Period + 1);
                #endregion

            }
            for (int i = 0; i < 18; i++)
            {
                // This is the same proportional step as in SmallTurn. With a gain of 2, a target
                // of 0.9 and a current of 0.5 give 0.8 rad/s.
                angleErrors[i] = Gain * (targetAngles[i] - currentAngles[i]);
            }

            robot.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[17]);
            robot.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[17]);

            robot.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[5]);
            robot.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[6]);
            robot.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[3]);
            robot.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[4]);

            robot.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[11]);

            robot.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[12]);


            robot.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[7]);
            robot.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[8]);

            robot.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[9]);
            robot.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[10]);

            #endregion
        }
        // Every path that reaches the end reports Running.
        return StepResult.Running;
    }


    /// <summary>
    /// Plays a scripted leg movement keyed by the count ks. Below count 40 it calls MoveToZeroPose
    /// on every call. After that it sends joint targets only on the exact counts 42, 60, 80, 100,
    /// 110, 115 and 120, and from count 140 on it returns SucceededKick. Counts in between send
    /// nothing from here, so a skipped keyframe count is never played. Each joint multiplies the
    /// base gain 1.5, e.g. 5 × 1.5 = 7.5 for RLJ5 and RLJ6 at count 42.
    /// </summary>
    public StepResult PlayKickSequence(int ks)
    {
        #region middle part kick
        double Gain = 1.5;
        int Begin = 40;

        if (ks < Begin)
        {
            MoveToZeroPose();
        }
        //#42 vorne rechts
        if (ks == Begin + 2)
        {
            // At count 42 the left leg stays at zero except LLJ6 at 13 degrees, matched by RLJ6 at
            // -13 degrees with the faster 7.5 gain.
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 1.5 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(-5), 1 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(13), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(-13), 5 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 1 * Gain);
        }


        //#43 vorne links (RLJ2b/RLJ4e)
        if (ks == Begin + 20)
        {
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 1.5 * Gain);

            // Counts 60 and 80 move the right leg further (RLJ4 to -37 then -40 degrees, RLJ5 to
            // 24 then 30). The left joints are sent the same targets again.
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(-20), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(-5), 1 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(10), 1 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(24), 5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(15), 5 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(-37), 1 * Gain);
        }
        if (ks == Begin + 40)
        {
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 1.5 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(-5), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(-15), 1 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(10), 1 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(30), 5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(15), 5 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(-40), 1 * Gain);
        }

        if (ks == Begin + 60)
        {
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 1.5 * Gain);

            // Count 100 swings RLJ3 to 20 and RLJ5 to -40 degrees. It drives LLJ4 and RLJ4 to zero
            // at this step's highest gain, 6 × 1.5 = 9.
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 4 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(20), 2 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 2 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(10), 2 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(-40), 2 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(0), 2 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 6 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 6 * Gain);
        }

        //#52 RLJ2 weit
        if (ks == Begin + 70) //Beugen
        {
            // Counts 110 and 115 are five counts apart. RLJ2 first goes to -20 at gain 9, then to
            // 30 at gain 12, together with RLJ3 to 50 at gain 9.
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(-20), 6 * Gain);
        }

        //#53 RLJ2b4 /RLJ3b5
        if (ks == Begin + 75)
        {
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(30), 8 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(50), 6 * Gain);
        }

        //#54 Halten
        if (ks == Begin + 80)
        {
            // Count 120 sends every listed leg joint back to 0 degrees. After it nothing is
            // commanded until count 140.
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 1.5 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), 1 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 6 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(0), 6 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 1.5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 3 * Gain);
        }
        else if (ks >= Begin + 100)
        {
            // The success result is returned for every ks from 140 upward, so a caller that keeps
            // counting keeps getting it.
            return StepResult.SucceededKick;
        }
        #endregion
        return StepResult.Running;
    }


    /// <summary>
    /// Uses the same keyframe scheme as PlayKickSequence, with base gain 3 and start count 20. That
    /// gives keyframes at 22, 40, 60, 80 and 95, and SucceededKick from 110 on. The first three
    /// keyframes repeat the kick's angles at double the gain.
    /// </summary>
    public StepResult PlayRecoverSequence(int ks)
    {
        #region middle part kick
        double Gain = 3;
        int Begin = 20;

        if (ks < Begin)
        {
            MoveToZeroPose();
        }
        //#42 vorne rechts
        if (ks == Begin + 2)
        {
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 1.5 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(-5), 1 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(13), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(-13), 5 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 1 * Gain);
        }


        //#43 vorne links (RLJ2b/RLJ4e)
        if (ks == Begin + 20)
        {
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 1.5 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(-20), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(-5), 1 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(10), 1 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(24), 5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(15), 5 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(-37), 1 * Gain);
        }
        if (ks == Begin + 40)
        {
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 1.5 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(-5), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(-15), 1 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(10), 1 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(30), 5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(15), 5 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(-40), 1 * Gain);
        }

        if (ks == Begin + 60)
        {
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 1.5 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 4 * Gain);
            // Count 80 differs from the kick's fourth keyframe. RLJ3 goes to 50 degrees and RLJ4
            // to 0, both at 8 × 3 = 24, and RLJ2 moves at 12.
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(50), 8 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 2 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(10), 2 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(-40), 2 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(0), 2 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 6 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 8 * Gain);
        }

        if (ks == Begin + 75)
        {
            // Count 95 writes a looked-up message to the console, then returns every listed leg
            // joint to zero.
            Console.WriteLine(StringTable.Lookup(-2094384538));
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 1.5 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), 1 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(0), 1 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 6 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(0), 6 * Gain);

            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 1.5 * Gain);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 3 * Gain);
        }
        else if (ks >= Begin + 90)
        {
            // Returned for every ks from 110 upward; it is the same result value the kick sequence
            // uses.
            return StepResult.SucceededKick;
        }
        #endregion
        return StepResult.Running;
    }
}
