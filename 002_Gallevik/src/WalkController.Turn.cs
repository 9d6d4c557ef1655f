/*
 * Turning routines that drive TinMan hinges once per call, keyed by a step count. ApproachBall,
 * WalkStep, TurnToHeading and SeekBallAndAlign follow one pattern: on early steps they choose a
 * TurnSide from the ball bearing, the pose estimate or a requested heading. Next they hold a
 * transition pose for a fixed window of steps. After that they set sinusoidal targets that depend
 * on time and command each hinge speed as gain times the angle error. They share the arrays
 * currentAngles, targetAngles and angleErrors, the fields targetHeading, headingError, phase,
 * avoiding and Phase, so one call can act on what an earlier call left there. Success comes from a
 * State check (WalkStep, TurnToHeading) or from a countdown of stand calls kept in phase
 * (ApproachBall, SeekBallAndAlign).
 */
using System;
using TinMan;


internal sealed partial class WalkController
{
    /// <summary>
    /// Sends every LAJ/RAJ and LLJ/RLJ hinge toward a fixed angle through MoveToWithGain, all with
    /// the one gain. Left and right values mirror each other: the J2, J3 and J4 angles of LAJ/RAJ
    /// and the J2 and J6 angles of LLJ/RLJ flip sign, and the rest are equal. The four LAJ/RAJ
    /// angles are the same ones the gait branches below use for those hinges.
    /// </summary>
    public void MoveToStance2(double gain)
    {
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LAJ1, TinMan.Angle.FromRadians(-2d), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RAJ1, TinMan.Angle.FromRadians(-2d), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LAJ2, TinMan.Angle.FromRadians(0.35), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RAJ2, TinMan.Angle.FromRadians(-0.35), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LAJ3, TinMan.Angle.FromRadians(-1.4), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RAJ3, TinMan.Angle.FromRadians(1.4), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LAJ4, TinMan.Angle.FromRadians(-0.52), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RAJ4, TinMan.Angle.FromRadians(0.52), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LLJ1, TinMan.Angle.FromRadians(0.1), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LLJ2, TinMan.Angle.FromRadians(0.156), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LLJ3, TinMan.Angle.FromRadians(0.8), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LLJ4, TinMan.Angle.FromRadians(-0.8), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LLJ5, TinMan.Angle.FromRadians(0.3), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LLJ6, TinMan.Angle.FromRadians(-0.056), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RLJ1, TinMan.Angle.FromRadians(0.1), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RLJ2, TinMan.Angle.FromRadians(-0.156), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RLJ3, TinMan.Angle.FromRadians(0.8), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RLJ4, TinMan.Angle.FromRadians(-0.8), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RLJ5, TinMan.Angle.FromRadians(0.3), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RLJ6, TinMan.Angle.FromRadians(0.056), gain);
    }

    /// <summary>
    /// Turns on the spot until the ball or the target lies ahead, then stands. The int field phase
    /// acts as a countdown: 0 means turning, 1 to 9 mean standing, and 10 means done. Phase, with a
    /// capital, holds the chosen TurnSide.
    /// </summary>
    public StepResult ApproachBall(TinMan.ISimulationContext context, TinMan.PerceptorState state, int step, double time, TinMan.Vector3 target, double extra1, double extra2, bool skipAlignment)
    {
        // The aligning call sets phase to 1 and stands once, and each later call stands and
        // advances phase. The call that moves phase from 9 to 10 is the last stand, so Success
        // arrives on the tenth call after alignment.
        if (phase > 0 && phase < 10) { phase++; MoveToStance(1.0); return StepResult.Running; }
        // Resetting phase to 0 makes a later call start turning again instead of reporting Success
        // at once.
        if (phase == 10) { Finished = true; phase = 0; return StepResult.Success; }
        bool ballAhead = false, headingReached = false;
        double period = 0.45, gain = 8.0;
        // The time argument is replaced by step / 50.0, so step 25 gives 0.5 and the gait depends
        // only on the step count.
        time = step / 50.0;

        int startStep = 0;
        // With startStep at 0, only a negative step returns early here.
        if (step < startStep) { return StepResult.Running; }
        // The side is chosen again on steps 1, 11, 21 and so on, so it can flip during the turn if
        // the ball bearing changes sign.
        if (step % 10 == 1)
        {
            if (State.BallPolar != null)
            {
                TinMan.Polar ballPolar = State.BallPolar.Value; TinMan.Angle ballAngle = ballPolar.Theta;
                // A bearing of exactly 0 degrees picks Right.
                if (ballAngle.Degrees > 0.0) { Phase = TurnSide.Left; } else { Phase = TurnSide.Right; }
            }
            else
            {
                // With no ball seen, the side comes from the signed gap between the bearing to the
                // target and the current heading. The gap is kept in the fields targetHeading and
                // headingError, and the alignment test below reads targetHeading.
                targetHeading = Geometry.Angle(pose.GetEstimatedPosition(), target); double heading = pose.GetNormalisedHeading(); headingError = targetHeading - heading;
                // A gap below -π gets 2π added: target -3.0 rad with heading 3.0 gives -6.0,
                // raised to about 0.28, so the robot turns Left.
                if (headingError < -Math.PI) { headingError = 2 * Math.PI + headingError; }
                if (headingError < 0) { Phase = TurnSide.Right; } else { Phase = TurnSide.Left; }
            }
        }
        // When skipAlignment is true, both flags stay false, so the test below cannot start the
        // stand countdown.
        if (!skipAlignment)
        {
            if (State.BallPolar != null)
            {
                TinMan.Polar ballPolar = State.BallPolar.Value; TinMan.Angle ballAngle = ballPolar.Theta;
                // A ball within 10 degrees either side of straight ahead counts as ahead.
                if (Math.Abs(ballAngle.Degrees) < 10.0) { ballAhead = true; }
            }
            else
            {
                // This projects a point at the target's distance along the current heading. If
                // IsNear2 finds that point near the target, the target lies ahead. For example, a
                // robot at the origin with heading 0 and a target 2 away projects to (2, 0).
                double distance = Geometry.Distance(pose.GetEstimatedPosition(), target); TinMan.Vector3 position = pose.GetEstimatedPosition(); double aheadX = position.X + (distance * Math.Cos(pose.GetNormalisedHeading()));
                double aheadY = pose.GetEstimatedPosition().Y + (distance * Math.Sin(pose.GetNormalisedHeading())); if (IsNear2(target, new TinMan.Vector3(aheadX, aheadY, 0.0))) { ballAhead = true; }
                // The heading counts as reached within 0.12 rad of targetHeading. The 6.16 bound
                // catches the same closeness across the wrap, since 2π is about 6.28.
                // targetHeading holds what the last step ending in 1 stored.
                if (Math.Abs(pose.GetNormalisedHeading() - targetHeading) < 0.12 || Math.Abs(pose.GetNormalisedHeading() - targetHeading) > 6.16) { headingReached = true; }
            }
        }
        // & binds tighter than ||, so this reads (ball seen and ahead) or heading reached. Setting
        // phase to 1 and standing here begins the countdown checked at the top.
        if (State.BallPolar != null & ballAhead || headingReached) { phase = 1; MoveToStance(1.0); return StepResult.Running; }
        // Steps 2 to 30 hold a pose that depends on the side, at gain 2. Steps 0, 1 and 31 onward
        // run the gait below.
        if (step > 1 && step <= 30)
        {
            if (Phase == TurnSide.Left) { MoveToReadyPose2(2.0); } else { MoveToNeutralPose(2.0); }
        }
        else
        {
            // Slot layout in this method: 0 and 1 hold LAJ1 and RAJ1, 2 holds LLJ1, 13 holds RLJ1,
            // and pairs 3/4, 5/6, 7/8, 9/10 and 11/12 hold J3, J2, J4, J5 and J6, left first. The
            // other methods put different hinges in slot 13.
            currentAngles[0] = robot.LAJ1.Angle.Radians; currentAngles[1] = robot.RAJ1.Angle.Radians; currentAngles[2] = robot.LLJ1.Angle.Radians; currentAngles[13] = robot.RLJ1.Angle.Radians; currentAngles[3] = robot.LLJ3.Angle.Radians;
            currentAngles[4] = robot.RLJ3.Angle.Radians; currentAngles[5] = robot.LLJ2.Angle.Radians; currentAngles[6] = robot.RLJ2.Angle.Radians; currentAngles[7] = robot.LLJ4.Angle.Radians; currentAngles[8] = robot.RLJ4.Angle.Radians;
            currentAngles[9] = robot.LLJ5.Angle.Radians; currentAngles[10] = robot.RLJ5.Angle.Radians; currentAngles[11] = robot.LLJ6.Angle.Radians; currentAngles[12] = robot.RLJ6.Angle.Radians;
            // The J1 targets swing around -0.05 with amplitude 0.1, between -0.15 and 0.05. The
            // period is 0.45 in time units, which is 22.5 steps. The two phases differ by π, so
            // one side rises while the other falls.
            targetAngles[2] = -0.05 - (0.1 * (Math.Sin((2.0 * Math.PI * (time / period)) + (Math.PI / 2) + 1)));
            targetAngles[13] = -0.05 - (0.1 * (Math.Sin((2.0 * Math.PI * (time / period)) - (Math.PI / 2) + 1)));
            // J3, J4 and J5 on both sides hold fixed targets in this gait.
            targetAngles[3] = 0.42; targetAngles[4] = 0.42; targetAngles[7] = -0.95; targetAngles[8] = -0.95; targetAngles[9] = 0.4; targetAngles[10] = 0.4;
            // A right turn writes the left-turn formulas into swapped slots and then negates those
            // four values, which mirrors the J2 and J6 swing.
            if (Phase == TurnSide.Right)
            {
                targetAngles[6] = 0.256 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) + (Math.PI / 2) - 1.5)));
                targetAngles[5] = -0.256 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) - Math.PI + 1.5)));
                targetAngles[12] = -0.256 - (0.4 * (Math.Sin((2 * Math.PI * (time / period)) + (Math.PI / 2) - 0.3)));
                targetAngles[11] = 0.256 - (0.4 * (Math.Sin((2 * Math.PI * (time / period)) - Math.PI + 0.3)));
                targetAngles[5] = -1 * targetAngles[5]; targetAngles[6] = -1 * targetAngles[6]; targetAngles[11] = -1 * targetAngles[11]; targetAngles[12] = -1 * targetAngles[12];
            }
            else
            {
                targetAngles[5] = 0.256 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) + (Math.PI / 2) - 1.5)));
                targetAngles[6] = -0.256 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) - Math.PI + 1.5)));
                targetAngles[11] = -0.256 - (0.4 * (Math.Sin((2 * Math.PI * (time / period)) + (Math.PI / 2) - 0.3)));
                targetAngles[12] = 0.256 - (0.4 * (Math.Sin((2 * Math.PI * (time / period)) - Math.PI + 0.3)));
            }
            int i;
            // Speed in rad/s is gain times the angle error. For example, target 0.42, current 0.30
            // and gain 8 give 0.96 rad/s. This loop covers slots 0 to 13.
            for (i = 0; i < 14; i++) { angleErrors[i] = gain * (targetAngles[i] - currentAngles[i]); }
            // Each LLJ/RLJ hinge takes its speed from its own slot, so slot 13 drives RLJ1 and
            // slot 2 drives LLJ1.
            robot.LLJ1.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[2]);
            robot.RLJ1.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[13]);
            robot.LLJ2.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[5]);
            robot.RLJ2.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[6]);
            robot.LLJ3.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[3]);
            robot.RLJ3.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[4]);
            robot.LLJ4.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[7]);
            robot.RLJ4.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[8]);
            robot.LLJ5.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[9]);
            robot.RLJ5.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[10]);
            robot.LLJ6.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[11]);
            robot.RLJ6.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[12]);
        }
        return StepResult.Running;
    }

    /// <summary>
    /// Turns on the spot toward target and returns Success once State.IsFacing(target) holds after
    /// step 1. Step 0 or 1 chooses the side and records the heading error. Steps 2 to 19 hold a
    /// kick pose, and later steps run a gait with the LAJ/RAJ hinges held at fixed angles. The gain
    /// drops from 8 to 4 while State.IsStanding is true.
    /// </summary>
    public StepResult WalkStep(TinMan.ISimulationContext context, TinMan.PerceptorState state, int step, double time, TinMan.Vector3 target, double extra1, double extra2, bool skipAlignment)
    {
        // A negative period makes the sine phase fall as step grows. At -0.26 the pattern repeats
        // every 13 steps (0.26 × 50).
        double period = -0.26, gain = 8.0;
        if (State.IsStanding) { gain = 4.0; }
        time = step / 50.0;
        if (step > 1)
        {
            // The facing check runs only after step 1, so the first calls always set up the turn.
            if (State.IsFacing(target)) { return StepResult.Success; }
        }
        if (step <= 1)
        {
            targetHeading = Geometry.Angle(pose.GetEstimatedPosition(), target);
            double heading = pose.GetNormalisedHeading();
            headingError = targetHeading - heading;
            if (headingError < -Math.PI) { headingError = 2 * Math.PI + headingError; }
            if (headingError < 0) { Phase = TurnSide.Right; } else { Phase = TurnSide.Left; }
            // Wraps targetHeading into 0 to 2π after the side is chosen, so -1.0 becomes about
            // 5.28.
            if (targetHeading < 0) { targetHeading = Math.PI + (Math.PI + targetHeading); }
            // State.TargetHeading gets the wrapped error in degrees: 0.5 rad gives about 28.6.
            State.TargetHeading = headingError * 180 / Math.PI;
            State.TiltZ = 0;
        }
        if (step > 1 && step < 20)
        {
            // Steps 2 to 19 only hold the kick pose for the chosen side and return before the
            // gait.
            if (Phase == TurnSide.Right) { SetRightKickPose(2.0); } else { SetLeftKickPose(2.0); }; return StepResult.Running;
        }
        // Slots 0 to 12 match ApproachBall. Here 13 and 14 hold LAJ2 and RAJ2, and 17 holds LLJ1 a
        // second time.
        currentAngles[0] = robot.LAJ1.Angle.Radians; currentAngles[1] = robot.RAJ1.Angle.Radians; currentAngles[2] = robot.LLJ1.Angle.Radians; currentAngles[3] = robot.LLJ3.Angle.Radians;
        currentAngles[4] = robot.RLJ3.Angle.Radians; currentAngles[5] = robot.LLJ2.Angle.Radians; currentAngles[6] = robot.RLJ2.Angle.Radians; currentAngles[7] = robot.LLJ4.Angle.Radians; currentAngles[8] = robot.RLJ4.Angle.Radians;
        currentAngles[9] = robot.LLJ5.Angle.Radians; currentAngles[10] = robot.RLJ5.Angle.Radians; currentAngles[11] = robot.LLJ6.Angle.Radians; currentAngles[12] = robot.RLJ6.Angle.Radians;
        currentAngles[13] = robot.LAJ2.Angle.Radians; currentAngles[14] = robot.RAJ2.Angle.Radians; currentAngles[17] = robot.LLJ1.Angle.Radians;
        // The LAJ/RAJ hinges go straight to the MoveToStance2 angles at the current gain instead
        // of through the speed array.
        TinMan.HingeControlFunctions.MoveToWithGain(robot.LAJ1, TinMan.Angle.FromRadians(-2), gain); TinMan.HingeControlFunctions.MoveToWithGain(robot.RAJ1, TinMan.Angle.FromRadians(-2), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(robot.LAJ2, TinMan.Angle.FromRadians(0.35), gain); TinMan.HingeControlFunctions.MoveToWithGain(robot.RAJ2, TinMan.Angle.FromRadians(-0.35), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(robot.LAJ3, TinMan.Angle.FromRadians(-1.4), gain); TinMan.HingeControlFunctions.MoveToWithGain(robot.RAJ3, TinMan.Angle.FromRadians(1.4), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(robot.LAJ4, TinMan.Angle.FromRadians(-0.52), gain); TinMan.HingeControlFunctions.MoveToWithGain(robot.RAJ4, TinMan.Angle.FromRadians(0.52), gain);
        // For a left turn at step 26 (time 0.52, time/period -2), slot 2 is -0.05 - 0.18 ×
        // sin(2.575) ≈ -0.147. The J2 and J6 values are computed and then negated, and the Right
        // branch swaps slots without negating.
        if (Phase == TurnSide.Left)
        {
            targetAngles[2] = -0.05 - (0.18 * (Math.Sin((2 * Math.PI * (time / period)) + 2.575)));
            targetAngles[3] = 0.4; targetAngles[4] = 0.515;
            targetAngles[7] = -0.39 + (0.265 * (Math.Sin((2 * Math.PI * (time / period)) - 0.37))); targetAngles[8] = -0.71;
            targetAngles[9] = 0.255; targetAngles[10] = 0.4;
            targetAngles[6] = 0.126 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) + 0.435)));
            targetAngles[5] = -0.2 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) - 1.7)));
            targetAngles[12] = -0.015 - (0.25 * (Math.Sin((2 * Math.PI * (time / period)) + 2.215)));
            targetAngles[11] = 0.675 + (0.56 * (Math.Sin((2 * Math.PI * (time / period)) - 1.69)));
            targetAngles[5] = -1 * targetAngles[5]; targetAngles[6] = -1 * targetAngles[6]; targetAngles[11] = -1 * targetAngles[11]; targetAngles[12] = -1 * targetAngles[12];
        }
        else if (Phase == TurnSide.Right)
        {
            targetAngles[2] = -0.05 - (0.18 * (Math.Sin((2 * Math.PI * (time / period)) + 2.575)));
            targetAngles[4] = 0.4; targetAngles[3] = 0.515; targetAngles[8] = -0.39 + (0.265 * (Math.Sin((2 * Math.PI * (time / period)) - 0.37)));
            targetAngles[7] = -0.71; targetAngles[10] = 0.255; targetAngles[9] = 0.4; targetAngles[5] = 0.126 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) + 0.435)));
            targetAngles[6] = -0.2 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) - 1.7)));
            targetAngles[11] = -0.015 - (0.25 * (Math.Sin((2 * Math.PI * (time / period)) + 2.215)));
            targetAngles[12] = 0.675 + (0.56 * (Math.Sin((2 * Math.PI * (time / period)) - 1.69)));
        }
        // The loop runs to slot 17 so it covers slots 13, 14 and 17 read above.
        int i; for (i = 0; i < 18; i++) { angleErrors[i] = gain * (targetAngles[i] - currentAngles[i]); }
        // Publishes this step's gain, period and target on State. NoiseLevel receives the period
        // value.
        State.TurnLimit = gain; State.NoiseLevel = period; State.BallVector = target;
        robot.LLJ1.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[2]);
        // Both J1 hinges get the slot 2 speed, which is computed from the LLJ1 angle alone, so the
        // two share one command.
        robot.RLJ1.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[2]);
        robot.LLJ2.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[5]);
        robot.RLJ2.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[6]);
        robot.LLJ3.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[3]);
        robot.RLJ3.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[4]);
        robot.LLJ6.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[11]);
        robot.RLJ6.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[12]);
        robot.LLJ4.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[7]);
        robot.RLJ4.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[8]);
        robot.LLJ5.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[9]);
        robot.RLJ5.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[10]);
        return StepResult.Running;
    }

    /// <summary>
    /// Turns toward an absolute heading given in degrees, with the same pose, LAJ/RAJ and gait
    /// sequence as WalkStep. It finishes when State.IsNearTarget() holds after step 1, and here
    /// step is a double.
    /// </summary>
    public StepResult TurnToHeading(double heading, double step)
    {
        double period = -0.26, gain = 8.0;
        // The pose heading is converted from radians to degrees so it can be compared with
        // heading.
        double currentHeading = pose.GetNormalisedHeading() * 180 / Math.PI;
        if (State.IsStanding) { gain = 4.0; }
        double time = step / 50.0;
        if (step > 1.0)
        {
            if (State.IsNearTarget()) { return StepResult.Success; }
        }
        if (step <= 1.0)
        {
            // Picks the shorter way round. Heading 170 and current -170 give difference 340, so
            // Right, with TargetHeading 20. Heading 10 and current 30 give difference 20 with
            // heading lower, also Right.
            double difference = heading - currentHeading;
            if (heading > currentHeading)
            {
                if (difference >= 180.0) { Phase = TurnSide.Right; }
                else { Phase = TurnSide.Left; }
            }
            else
            {
                // Equal headings land here with difference 0 and pick Right.
                difference = currentHeading - heading;
                if (difference <= 180) { Phase = TurnSide.Right; }
                else { Phase = TurnSide.Left; }
            }
            // TargetHeading becomes the unsigned shortest gap, from 0 to 180.
            if (difference >= 180.0) { State.TargetHeading = 360.0 - difference; }
            else { State.TargetHeading = difference; }
            State.TiltZ = 0;
        }
        // This is the same kick pose window as WalkStep: steps 2 to 19 hold the pose and return.
        if (step > 1.0 && step < 20.0)
        {
            if (Phase == TurnSide.Right) { SetRightKickPose(2.0); } else { SetLeftKickPose(2.0); }; return StepResult.Running;
        }
        // Slot layout matches WalkStep, including LAJ2, RAJ2 and a second LLJ1 in slots 13, 14 and
        // 17.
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
        TinMan.HingeControlFunctions.MoveToWithGain(robot.LAJ1, TinMan.Angle.FromRadians(-2), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(robot.RAJ1, TinMan.Angle.FromRadians(-2), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(robot.LAJ2, TinMan.Angle.FromRadians(0.35), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(robot.RAJ2, TinMan.Angle.FromRadians(-0.35), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(robot.LAJ3, TinMan.Angle.FromRadians(-1.4), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(robot.RAJ3, TinMan.Angle.FromRadians(1.4), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(robot.LAJ4, TinMan.Angle.FromRadians(-0.52), gain);
        TinMan.HingeControlFunctions.MoveToWithGain(robot.RAJ4, TinMan.Angle.FromRadians(0.52), gain);
        // The target formulas and the Left negation match WalkStep exactly, as does the negative
        // period.
        if (Phase == TurnSide.Left)
        {
            targetAngles[2] = -0.05 - (0.18 * (Math.Sin((2 * Math.PI * (time / period)) + 2.575)));
            targetAngles[3] = 0.4; targetAngles[4] = 0.515;
            targetAngles[7] = -0.39 + (0.265 * (Math.Sin((2 * Math.PI * (time / period)) - 0.37))); targetAngles[8] = -0.71;
            targetAngles[9] = 0.255; targetAngles[10] = 0.4;
            targetAngles[6] = 0.126 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) + 0.435)));
            targetAngles[5] = -0.2 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) - 1.7)));
            targetAngles[12] = -0.015 - (0.25 * (Math.Sin((2 * Math.PI * (time / period)) + 2.215)));
            targetAngles[11] = 0.675 + (0.56 * (Math.Sin((2 * Math.PI * (time / period)) - 1.69)));
            targetAngles[5] = -1 * targetAngles[5]; targetAngles[6] = -1 * targetAngles[6]; targetAngles[11] = -1 * targetAngles[11]; targetAngles[12] = -1 * targetAngles[12];
        }
        else if (Phase == TurnSide.Right)
        {
            targetAngles[2] = -0.05 - (0.18 * (Math.Sin((2 * Math.PI * (time / period)) + 2.575)));
            targetAngles[4] = 0.4;
            targetAngles[3] = 0.515;
            targetAngles[8] = -0.39 + (0.265 * (Math.Sin((2 * Math.PI * (time / period)) - 0.37)));
            targetAngles[7] = -0.71;
            targetAngles[10] = 0.255;
            targetAngles[9] = 0.4;
            targetAngles[5] = 0.126 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) + 0.435)));
            targetAngles[6] = -0.2 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) - 1.7)));
            targetAngles[11] = -0.015 - (0.25 * (Math.Sin((2 * Math.PI * (time / period)) + 2.215)));
            targetAngles[12] = 0.675 + (0.56 * (Math.Sin((2 * Math.PI * (time / period)) - 1.69)));
        }
        int i; for (i = 0; i < 18; i++) { angleErrors[i] = gain * (targetAngles[i] - currentAngles[i]); }
        // State.Bias receives the requested heading in degrees.
        State.TurnLimit = gain; State.NoiseLevel = period; State.Bias = heading;
        robot.LLJ1.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[2]);
        // As in WalkStep, both J1 hinges share the slot 2 command.
        robot.RLJ1.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[2]);
        robot.LLJ2.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[5]);
        robot.RLJ2.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[6]);
        robot.LLJ3.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[3]);
        robot.RLJ3.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[4]);
        robot.LLJ6.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[11]);
        robot.RLJ6.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[12]);
        robot.LLJ4.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[7]);
        robot.RLJ4.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[8]);
        robot.LLJ5.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[9]);
        robot.RLJ5.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[10]);
        return StepResult.Running;
    }

    /// <summary>
    /// Turns until the ball or the target lies ahead, then sets avoiding and keeps stepping. A
    /// later call that finds avoiding set and Planner.HasMultipleForces(state) true starts a stand
    /// countdown in phase, which ends in Success at 30. The phase field is shared with
    /// ApproachBall.
    /// </summary>
    public StepResult SeekBallAndAlign(TinMan.ISimulationContext context, TinMan.PerceptorState state, int step, double time, TinMan.Vector3 target, double extra1, double extra2, bool skipAlignment)
    {
        // During the countdown, a call at step 9 or below jumps phase to 30, stands once, and
        // falls through to the turning body instead of returning. At step 10 or above the call
        // stands and advances phase, so going from 1 to 30 takes 29 calls.
        if (phase > 0 && phase < 30)
        {
            if (step < 10) { phase = 30; MoveToStance(1.0); }
            else { phase++; MoveToStance(1.0); return StepResult.Running; }
        }
        else 
        {
            // Success clears avoiding and phase so the next call turns afresh.
            if (phase == 30) { Finished = true; avoiding = false; phase = 0; MoveToStance(1.0); return StepResult.Success; }
            else if (avoiding && Planner.HasMultipleForces(state)) { phase = 1; MoveToStance(1.0); return StepResult.Running; }
        }
        bool ballAhead = false, headingReached = false;
        // With a positive period of 0.35, the WalkStep formulas run with rising phase and a
        // 17.5-step cycle, driven at gain 2.
        double period = 0.35, gain = 2.0;
        time = step / 50.0;
        int startStep = 0;
        if (step < startStep) { return StepResult.Running; }
        // Unlike ApproachBall, the side is chosen only at step 0 or 1 and then kept.
        if (step <= 1)
        {
            if (State.BallPolar != null)
            {
                if (State.BallPolar != null)
                {
                    TinMan.Polar ballPolar = State.BallPolar.Value; TinMan.Angle ballAngle = ballPolar.Theta;
                    if (ballAngle.Degrees > 0.0) { Phase = TurnSide.Left; } else { Phase = TurnSide.Right; }
                }
            }
            else
            {
                targetHeading = Geometry.Angle(pose.GetEstimatedPosition(), target); double heading = pose.GetNormalisedHeading(); headingError = targetHeading - heading;
                if (headingError < -Math.PI) { headingError = 2 * Math.PI + headingError; }
                if (headingError < 0) { Phase = TurnSide.Right; } else { Phase = TurnSide.Left; }
                // Negative targetHeading moves into 0 to 2π, so the test below compares against
                // that range.
                if (targetHeading < 0) { targetHeading = Math.PI + (Math.PI + targetHeading); }
            }
        }
        // Once avoiding is set, the alignment test is skipped, so both flags stay false and the
        // gait keeps running.
        if (!skipAlignment && !avoiding)
        {
            if (State.BallPolar != null)
            {
                TinMan.Polar ballPolar = State.BallPolar.Value; TinMan.Angle ballAngle = ballPolar.Theta;
                if (Math.Abs(ballAngle.Degrees) < 10.0) { ballAhead = true; }
            }
            else
            {
                double distance = Geometry.Distance(pose.GetEstimatedPosition(), target); TinMan.Vector3 position = pose.GetEstimatedPosition(); double aheadX = position.X + (distance * Math.Cos(pose.GetNormalisedHeading()));
                double aheadY = pose.GetEstimatedPosition().Y + (distance * Math.Sin(pose.GetNormalisedHeading())); 
                if (IsNear2(target, new TinMan.Vector3(aheadX, aheadY, 0)))
                    ballAhead = true; 
                // The tolerance is wider than in ApproachBall: within 0.15 rad, or beyond 6.13
                // across the wrap.
                if (Math.Abs(pose.GetNormalisedHeading() - targetHeading) < 0.15 || Math.Abs(pose.GetNormalisedHeading() - targetHeading) > 6.13) { headingReached = true; }
            }
        }
        // On alignment this sets avoiding and copies the Gain property, not the local gain, into
        // State.WalkDistance. It returns without standing; the countdown waits for the check at
        // the top.
        if (State.BallPolar != null & ballAhead || headingReached) { avoiding = true; State.WalkDistance = Gain; return StepResult.Running; }
        // Steps 2 to 15 set the neutral pose and steps 16 to 30 set the kick pose for the side.
        // Steps 0, 1 and 31 onward run the gait.
        if (step > 1 && step <= 15) { MoveToNeutralLegPose(); }
        else if (step > 15 && step <= 30)
        {
            if (Phase == TurnSide.Left) { SetLeftKickPose(1.0); }
            else { SetRightKickPose(1.0); }
        }
        else
        {
            // The slot layout and the LAJ/RAJ targets match WalkStep, but the gain is 2.
            currentAngles[0] = robot.LAJ1.Angle.Radians; currentAngles[1] = robot.RAJ1.Angle.Radians; currentAngles[2] = robot.LLJ1.Angle.Radians; currentAngles[3] = robot.LLJ3.Angle.Radians; currentAngles[4] = robot.RLJ3.Angle.Radians;
            currentAngles[5] = robot.LLJ2.Angle.Radians; currentAngles[6] = robot.RLJ2.Angle.Radians; currentAngles[7] = robot.LLJ4.Angle.Radians; currentAngles[8] = robot.RLJ4.Angle.Radians; currentAngles[9] = robot.LLJ5.Angle.Radians;
            currentAngles[10] = robot.RLJ5.Angle.Radians; currentAngles[11] = robot.LLJ6.Angle.Radians; currentAngles[12] = robot.RLJ6.Angle.Radians; currentAngles[13] = robot.LAJ2.Angle.Radians; currentAngles[14] = robot.RAJ2.Angle.Radians;
            currentAngles[17] = robot.LLJ1.Angle.Radians;
            TinMan.HingeControlFunctions.MoveToWithGain(robot.LAJ1, TinMan.Angle.FromRadians(-2), gain); TinMan.HingeControlFunctions.MoveToWithGain(robot.RAJ1, TinMan.Angle.FromRadians(-2), gain);
            TinMan.HingeControlFunctions.MoveToWithGain(robot.LAJ2, TinMan.Angle.FromRadians(0.35), gain); TinMan.HingeControlFunctions.MoveToWithGain(robot.RAJ2, TinMan.Angle.FromRadians(-0.35), gain);
            TinMan.HingeControlFunctions.MoveToWithGain(robot.LAJ3, TinMan.Angle.FromRadians(-1.4), gain); TinMan.HingeControlFunctions.MoveToWithGain(robot.RAJ3, TinMan.Angle.FromRadians(1.4), gain);
            TinMan.HingeControlFunctions.MoveToWithGain(robot.LAJ4, TinMan.Angle.FromRadians(-0.52), gain); TinMan.HingeControlFunctions.MoveToWithGain(robot.RAJ4, TinMan.Angle.FromRadians(0.52), gain);
            if (Phase == TurnSide.Left)
            {
                targetAngles[2] = -0.05 - (0.18 * (Math.Sin((2 * Math.PI * (time / period)) + 2.575))); targetAngles[3] = 0.4; targetAngles[4] = 0.515; targetAngles[7] = -0.39 + (0.265 * (Math.Sin((2 * Math.PI * (time / period)) - 0.37)));
                targetAngles[8] = -0.71; targetAngles[9] = 0.255; targetAngles[10] = 0.4; targetAngles[6] = 0.126 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) + 0.435))); targetAngles[5] = -0.2 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) - 1.7)));
                targetAngles[12] = -0.015 - (0.25 * (Math.Sin((2 * Math.PI * (time / period)) + 2.215))); targetAngles[11] = 0.675 + (0.56 * (Math.Sin((2 * Math.PI * (time / period)) - 1.69)));
                targetAngles[5] = -1 * targetAngles[5]; targetAngles[6] = -1 * targetAngles[6]; targetAngles[11] = -1 * targetAngles[11]; targetAngles[12] = -1 * targetAngles[12];
            }
            else if (Phase == TurnSide.Right)
            {
                targetAngles[2] = -0.05 - (0.18 * (Math.Sin((2 * Math.PI * (time / period)) + 2.575))); targetAngles[4] = 0.4; targetAngles[3] = 0.515;
                targetAngles[8] = -0.39 + (0.265 * (Math.Sin((2 * Math.PI * (time / period)) - 0.37))); targetAngles[7] = -0.71; targetAngles[10] = 0.255; targetAngles[9] = 0.4;
                targetAngles[5] = 0.126 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) + 0.435))); targetAngles[6] = -0.2 + (0.4 * (Math.Sin((2 * Math.PI * (time / period)) - 1.7)));
                targetAngles[11] = -0.015 - (0.25 * (Math.Sin((2 * Math.PI * (time / period)) + 2.215))); targetAngles[12] = 0.675 + (0.56 * (Math.Sin((2 * Math.PI * (time / period)) - 1.69)));
            }
            for (int i = 0; i < 18; i++) { angleErrors[i] = gain * (targetAngles[i] - currentAngles[i]); }
            robot.LLJ1.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[2]);
            // Both J1 hinges share the slot 2 command, as in WalkStep.
            robot.RLJ1.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[2]);
            robot.LLJ2.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[5]);
            robot.RLJ2.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[6]);
            robot.LLJ3.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[3]);
            robot.RLJ3.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[4]);
            robot.LLJ6.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[11]);
            robot.RLJ6.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[12]);
            robot.LLJ4.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[7]);
            robot.RLJ4.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[8]);
            robot.LLJ5.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[9]);
            robot.RLJ5.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(angleErrors[10]);
        }
        return StepResult.Running;
    }
}
