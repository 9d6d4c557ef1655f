/*
 * Generates the per-cycle joint commands for a walking robot: a forward walk that steers towards a
 * target, a backward walk, and a fixed standing pose. Both walk methods use the same timebase of
 * step/50 seconds and a 0.32 s gait period, so one cycle spans 16 steps. Each one fills
 * currentAngles from the leg hinges and targetAngles from sinusoids, then turns each
 * target-minus-current difference, times a gain, into a desired hinge speed; the arms are held
 * with MoveToWithGain. They share Gain, the three angle arrays and the State history arrays, but
 * place leg joints in different slots. WalkTo expects to be called with step 1 first, which resets
 * LastStep, Finished and PreferTurn.
 */
using System;
using TinMan;

  internal sealed partial class WalkController
  {
    /// <summary>
    /// The execution code must run every cycle
    /// </summary>
    public StepResult WalkTo(ISimulationContext context, PerceptorState state, int step, double time, Vector3 target, double maxGain, double stepLength, double fixedGain, bool turnFirst, bool useFixedGain, int turnPreference)
    {
      // The local gain drives the arm hinges, and Gain scales the leg errors; every branch below
      // sets both to the same value.
      double gain = 0.0;
      // Distance to the target is used only at step 1, to choose PreferTurn when turnPreference is
      // neither 1 nor 2.
      double distance = Geometry.Distance(this.pose.GetEstimatedPosition(), target);
      // With seconds = step / 50, a 0.32 s period spans 16 steps; for example, step 8 gives 0.16
      // s, which is a phase of π.
      double period = 0.32;
      double seconds = step / 50.0;
      // Step 1 starts a new walk, so LastStep goes back to 0 and the gain ramp below counts from
      // the absolute step.
      if (step == 1)
      {
        this.LastStep = 0;
        this.Finished = false;
        // A turnPreference of 1 forces PreferTurn, 2 clears it, and any other value decides by
        // distance; for example, a distance of 1.5 gives true and 0.8 gives false.
        if (turnPreference == 1)
          this.PreferTurn = true;
        else if (turnPreference == 2)
          this.PreferTurn = false;
        else if (distance > 1.0)
          this.PreferTurn = true;
        else
          this.PreferTurn = false;
      }
      // While turnFirst is set and Finished is false, each call only turns and returns. LastStep
      // is updated on every turning call, so after turning ends at step 30, step 45 still gets
      // gain 4 (45 < 20 + 30).
      if (turnFirst && !this.Finished)
      {
        // Both branches call SmallTurn with the same arguments and differ only in the behaviour
        // they record.
        if (this.PreferTurn)
        {
          this.State.NextBehaviour = PlayerMotion.Turn;
          this.SmallTurn(context, state, step, seconds, target, 2.0, 0.44, false);
        }
        else
        {
          this.State.NextBehaviour = PlayerMotion.SmallTurn;
          this.SmallTurn(context, state, step, seconds, target, 2.0, 0.44, false);
        }
        this.LastStep = step;
        return StepResult.Running;
      }
      // A Turn or SmallTurn behaviour left over from the turning phase is cleared to Idle, so the
      // dynamic-turn branches below do not see it.
      if (this.State.NextBehaviour == PlayerMotion.Turn || this.State.NextBehaviour == PlayerMotion.SmallTurn)
        this.State.NextBehaviour = PlayerMotion.Idle;
      if (!useFixedGain)
      {
        // Ramp counted from LastStep: steps 0–19 after it give 4, 20–39 give 5, then 6, 7 and 8
        // for each following 10 steps. After 70, a Gain below 8 climbs by 1 on each step divisible
        // by 10, using the absolute step, not the relative one; otherwise Gain is kept.
        if (step < 20 + this.LastStep)
          gain = this.Gain = 4.0;
        else if (step < 40 + this.LastStep)
          gain = this.Gain = 5.0;
        else if (step < 50 + this.LastStep)
          gain = this.Gain = 6.0;
        else if (step < 60 + this.LastStep)
          gain = this.Gain = 7.0;
        else if (step < 70 + this.LastStep)
          gain = this.Gain = 8.0;
        else if (this.Gain < 8.0 && step % 10 == 0)
        {
          // Gain reaches this branch below 8 only when an earlier call left it there, such as a
          // fixed-gain call or BackWalk. For example, Gain 5 from BackWalk becomes 6 at absolute
          // step 80 and 7 at step 90.
          ++this.Gain;
          gain = this.Gain;
        }
        else
          gain = this.Gain;
      }
      else
      {
        // A fixed gain overrides the ramp on every call, and it is also stored in Gain, so the
        // ramp's "keep Gain" branch later resumes from it.
        gain = fixedGain;
        this.Gain = fixedGain;
      }
      // Gain is raised to 10 only from exactly 8, and only when the ball is closer than 0.3 and
      // the heading is below π/2 or above 3π/2.
      if (this.State.BallPolar.HasValue && this.State.BallPolar.Value.Distance < 0.3 && (this.pose.GetNormalisedHeading() < 1.5707963267948966 || this.pose.GetNormalisedHeading() > 4.7123889803846897) && this.Gain == 8.0)
        gain = this.Gain = 10.0;
      // Gain drops back to 8 only once the ball is beyond 0.4, so between 0.3 and 0.4 it stays at
      // 10. If the ball is not seen, Gain also stays at 10. Once the ramp is past its fixed
      // stages, the ramp keeps 10 because it is not below 8.
      if (this.Gain == 10.0 && this.State.BallPolar.HasValue && this.State.BallPolar.Value.Distance > 0.4)
        gain = this.Gain = 8.0;
      // Slot layout here is offset by two from BackWalk (LLJ1 in slot 2, not 0); slots 0 and
      // 1 are not refreshed here, so they keep what BackWalk last stored.
      this.currentAngles[2] = this.robot.LLJ1.Angle.Radians;
      this.currentAngles[3] = this.robot.LLJ3.Angle.Radians;
      this.currentAngles[4] = this.robot.RLJ3.Angle.Radians;
      this.currentAngles[5] = this.robot.LLJ2.Angle.Radians;
      this.currentAngles[6] = this.robot.RLJ2.Angle.Radians;
      this.currentAngles[7] = this.robot.LLJ4.Angle.Radians;
      this.currentAngles[8] = this.robot.RLJ4.Angle.Radians;
      this.currentAngles[9] = this.robot.LLJ5.Angle.Radians;
      this.currentAngles[10] = this.robot.RLJ5.Angle.Radians;
      this.currentAngles[11] = this.robot.LLJ6.Angle.Radians;
      this.currentAngles[12] = this.robot.RLJ6.Angle.Radians;
      // The LLJ1 target is 0 on the ramp and 0.1 with a fixed gain. RLJ1 is driven from the same
      // error slot later.
      if (!useFixedGain)
        this.targetAngles[2] = 0.0;
      else
        this.targetAngles[2] = 0.1;
      // The LLJ3 and RLJ3 targets swing between 0.2 and 1.0, π apart, so the legs alternate. At
      // step 0, slot 3 is 0.6 + 0.4·sin(−0.571) ≈ 0.384 and slot 4 ≈ 0.816.
      this.targetAngles[3] = 0.6 + 0.4 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 + 1.0);
      this.targetAngles[4] = 0.6 + 0.4 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 + 1.0);
      // These default roll targets swing within 0 to 0.06 and −0.06 to 0. The steering branches
      // below may rewrite them; where no branch does, as when headingError is exactly 0, these
      // values stay.
      this.targetAngles[5] = 0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 - 0.3);
      this.targetAngles[6] = -0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 0.3);
      this.targetAngles[11] = -0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 0.3);
      this.targetAngles[12] = 0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 - 0.3);
      // The LLJ4 and RLJ4 targets swing between −1.2 and −0.6, in opposite phase.
      this.targetAngles[7] = -0.9 + 0.3 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 - 1.0);
      this.targetAngles[8] = -0.9 + 0.3 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 1.0);
      // The LLJ5 and RLJ5 targets swing between 0.3 and 0.9, in opposite phase.
      this.targetAngles[9] = 0.6 + 0.3 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 + 0.1);
      this.targetAngles[10] = 0.6 + 0.3 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 + 0.1);
      // headingError is taken from the raw angle before targetHeading is remapped below.
      this.targetHeading = Geometry.Angle(this.pose.GetEstimatedPosition(), target);
      double heading = this.pose.GetNormalisedHeading();
      this.headingError = this.targetHeading - heading;
      // Only errors below −π are wrapped, by adding 2π; for example, a target of −0.2 with a
      // heading of 6.0 gives −6.2, which becomes about 0.083.
      if (this.headingError < -Math.PI)
        this.headingError = 6.283185307179586 + this.headingError;
      // A negative target heading is moved into [π, 2π) by adding 2π, for example −0.5 → 5.783, so
      // it can be compared with the normalised heading below.
      if (this.targetHeading < 0.0)
        this.targetHeading = Math.PI + (Math.PI + this.targetHeading);
      // A dynamic right turn replaces only the RLJ2 roll target, with a value from −0.6 to 0.2. A
      // left turn replaces only the LLJ2 target, with the negated value, from −0.2 to 0.6.
      if (this.State.NextBehaviour == PlayerMotion.DynamicRightTurn)
      {
        double rightRoll = -0.2 + 0.4 * Math.Sin(6.283185307179586 * seconds / period - 1.7);
        this.targetAngles[6] = rightRoll;
      }
      else if (this.State.NextBehaviour == PlayerMotion.DynamicLeftTurn)
      {
        double leftRoll = -0.2 + 0.4 * Math.Sin(6.283185307179586 * seconds / period + 0.9);
        this.targetAngles[5] = -1.0 * leftRoll;
      }
      else if (this.State.BallPolar.HasValue)
      {
        // When the ball is seen, its bearing steers instead of the target heading. During the
        // first ramp stage (Gain below 5), or with the ball within 10°, there is no bias. A
        // negative bearing shifts all four rolls by −0.01, and a positive one by +0.01.
        if (this.Gain < 5.0 && Math.Abs(this.State.BallPolar.Value.Theta.Degrees) < 10.0)
        {
          this.targetAngles[5] = 0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 - 0.3);
          this.targetAngles[6] = -0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 0.3);
          this.targetAngles[11] = -0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 0.3);
          this.targetAngles[12] = 0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 - 0.3);
        }
        else if (this.State.BallPolar.Value.Theta.Degrees < 0.0)
        {
          this.targetAngles[5] = 0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 - 0.3) - 0.01;
          this.targetAngles[6] = -0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 0.3) - 0.01;
          this.targetAngles[11] = -0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 0.3) - 0.01;
          this.targetAngles[12] = 0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 - 0.3) - 0.01;
        }
        else
        {
          this.targetAngles[5] = 0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 - 0.3) + 0.01;
          this.targetAngles[6] = -0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 0.3) + 0.01;
          this.targetAngles[11] = -0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 0.3) + 0.01;
          this.targetAngles[12] = 0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 - 0.3) + 0.01;
        }
      }
      else if (Math.Abs(this.pose.GetNormalisedHeading() - this.targetHeading) < 0.13 || Math.Abs(this.pose.GetNormalisedHeading() - this.targetHeading) > 6.15 || this.Gain < 5.0)
      {
        this.targetAngles[5] = 0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 - 0.3);
        this.targetAngles[6] = -0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 0.3);
        this.targetAngles[11] = -0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 0.3);
        this.targetAngles[12] = 0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 - 0.3);
      }
      else if (this.headingError < 0.0)
      {
        this.targetAngles[5] = 0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 - 0.3) - 0.01;
        this.targetAngles[6] = -0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 0.3) - 0.01;
        this.targetAngles[11] = -0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 0.3) - 0.01;
        this.targetAngles[12] = 0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 - 0.3) - 0.01;
      }
      else if (this.headingError > 0.0)
      {
        this.targetAngles[5] = 0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 - 0.3) + 0.01;
        this.targetAngles[6] = -0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 0.3) + 0.01;
        this.targetAngles[11] = -0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 0.3) + 0.01;
        this.targetAngles[12] = 0.03 + 0.03 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 - 0.3) + 0.01;
      }
      // All 13 slots get an error, but only slots 2 to 12 are sent to hinges below. Error = Gain ×
      // (target − current); for example, 4 × (0.384 − 0.3) = 0.336 rad/s.
      for (int i = 0; i < 13; ++i)
        this.angleErrors[i] = this.Gain * (this.targetAngles[i] - this.currentAngles[i]);
      // The current Gain and the period are published into State on each call.
      this.State.SpeedFactor = this.Gain;
      this.State.SteerBias = period;
      // Logs the step, Gain and NextBehaviour on one console line, joined by a looked-up separator
      // string.
      Console.WriteLine(string.Concat(new object[] { step, StringTable.Lookup(-2094384635), this.Gain, StringTable.Lookup(-2094384635), this.State.NextBehaviour }));
      this.State.TurnLimit = this.Gain;
      this.State.SpeedLimit = this.Gain;
      this.State.NoiseLevel = period;
      this.State.BallVector = target;
      // Index 1 of each history array records commanded values, and index 0, filled at the end,
      // records measured angles.
      this.State.HeadYawHistory[1] = -2.0;
      this.State.HeadPitchHistory[1] = 0.35;
      this.State.LeftFootHistory[1] = -1.4;
      this.State.RightFootHistory[1] = -0.52;
      this.State.LeftHandHistory[1] = -2.0;
      this.State.RightHandHistory[1] = -0.35;
      this.State.LeftHipHistory[1] = 1.4;
      this.State.RightHipHistory[1] = 0.52;
      // targetAngles[0] and [1] are not written in this method, so these record whatever
      // BackWalk last set.
      this.State.HipPitchHistory[1] = this.targetAngles[0];
      // Each history name takes a fixed slot number. Because the slot layout differs,
      // HipRollHistory[1] holds the LLJ3 target here but the LLJ2 target in BackWalk.
      this.State.HipRollHistory[1] = this.targetAngles[3];
      this.State.KneePitchHistory[1] = this.targetAngles[1];
      this.State.KneeRollHistory[1] = this.targetAngles[5];
      this.State.AnklePitchHistory[1] = this.targetAngles[7];
      this.State.AnkleRollHistory[1] = this.targetAngles[9];
      this.State.ShoulderPitchHistory[1] = this.targetAngles[0];
      this.State.ShoulderRollHistory[1] = this.targetAngles[4];
      this.State.ElbowYawHistory[1] = this.targetAngles[2];
      this.State.ElbowRollHistory[1] = this.targetAngles[6];
      this.State.TorsoPitchHistory[1] = this.targetAngles[8];
      this.State.TorsoRollHistory[1] = this.targetAngles[10];
      // The arms are held at the same fixed angles that ResetPose uses, at the walk's current
      // gain.
      HingeControlFunctions.MoveToWithGain(this.robot.LAJ1, Angle.FromRadians(-2.0), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.RAJ1, Angle.FromRadians(-2.0), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.LAJ2, Angle.FromRadians(0.35), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.RAJ2, Angle.FromRadians(-0.35), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.LAJ3, Angle.FromRadians(-1.4), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.RAJ3, Angle.FromRadians(1.4), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.LAJ4, Angle.FromRadians(-0.52), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.RAJ4, Angle.FromRadians(0.52), gain);
      // LLJ1 and RLJ1 share slot 2, so both follow the error measured on LLJ1.
      this.robot.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[2]);
      this.robot.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[2]);
      this.robot.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[5]);
      this.robot.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[6]);
      this.robot.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[3]);
      this.robot.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[4]);
      this.robot.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[7]);
      this.robot.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[8]);
      this.robot.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[9]);
      this.robot.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[10]);
      this.robot.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[11]);
      this.robot.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[12]);
      // These angles are read after the new speeds are set; index 0 takes arm joints first, then
      // LLJ1 to LLJ6, then RLJ1 to RLJ6.
      this.State.HeadYawHistory[0] = this.robot.LAJ1.Angle.Radians;
      this.State.HeadPitchHistory[0] = this.robot.LAJ2.Angle.Radians;
      this.State.LeftFootHistory[0] = this.robot.LAJ3.Angle.Radians;
      this.State.RightFootHistory[0] = this.robot.LAJ4.Angle.Radians;
      this.State.LeftHandHistory[0] = this.robot.RAJ1.Angle.Radians;
      this.State.RightHandHistory[0] = this.robot.RAJ2.Angle.Radians;
      this.State.LeftHipHistory[0] = this.robot.RAJ3.Angle.Radians;
      this.State.RightHipHistory[0] = this.robot.RAJ4.Angle.Radians;
      this.State.HipPitchHistory[0] = this.robot.LLJ1.Angle.Radians;
      this.State.HipRollHistory[0] = this.robot.LLJ2.Angle.Radians;
      this.State.KneePitchHistory[0] = this.robot.LLJ3.Angle.Radians;
      this.State.KneeRollHistory[0] = this.robot.LLJ4.Angle.Radians;
      this.State.AnklePitchHistory[0] = this.robot.LLJ5.Angle.Radians;
      this.State.AnkleRollHistory[0] = this.robot.LLJ6.Angle.Radians;
      this.State.ShoulderPitchHistory[0] = this.robot.RLJ1.Angle.Radians;
      this.State.ShoulderRollHistory[0] = this.robot.RLJ2.Angle.Radians;
      this.State.ElbowYawHistory[0] = this.robot.RLJ3.Angle.Radians;
      this.State.ElbowRollHistory[0] = this.robot.RLJ4.Angle.Radians;
      this.State.TorsoPitchHistory[0] = this.robot.RLJ5.Angle.Radians;
      this.State.TorsoRollHistory[0] = this.robot.RLJ6.Angle.Radians;
      // The method always returns Running, so the caller must decide when walking ends.
      return StepResult.Running;
    }

    /// <summary>
    /// Both entry points do nothing but call ResetPose with the given gain.
    /// </summary>
    public void ImmediateBackwardSlowWalk(double gain) { ResetPose(gain); }
    public void DiscreteActionOneCycle(double gain) { ResetPose(gain); }

    /// <summary>
    /// Drives every arm and leg hinge straight to a fixed standing pose at one gain. Leg values
    /// match or are close to what BackWalk holds or centres on (±0.03 rolls, −0.805 for
    /// LLJ4/RLJ4), so that walk starts near its targets.
    /// </summary>
    public void ResetPose(double gain)
    {
      HingeControlFunctions.MoveToWithGain(this.robot.LAJ1, Angle.FromRadians(-2.0), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.RAJ1, Angle.FromRadians(-2.0), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.LAJ2, Angle.FromRadians(0.35), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.RAJ2, Angle.FromRadians(-0.35), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.LAJ3, Angle.FromRadians(-1.4), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.RAJ3, Angle.FromRadians(1.4), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.LAJ4, Angle.FromRadians(-0.52), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.RAJ4, Angle.FromRadians(0.52), gain);
      // The 0.1 target for LLJ1 and RLJ1 equals WalkTo's fixed-gain LLJ1 target.
      HingeControlFunctions.MoveToWithGain(this.robot.LLJ1, Angle.FromRadians(0.1), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.RLJ1, Angle.FromRadians(0.1), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.LLJ2, Angle.FromRadians(0.03), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.RLJ2, Angle.FromRadians(-0.03), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.LLJ3, Angle.FromRadians(0.4), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.RLJ3, Angle.FromRadians(0.4), gain);
      // A value of −0.805 is the centre of BackWalk's LLJ4 and RLJ4 swing.
      HingeControlFunctions.MoveToWithGain(this.robot.LLJ4, Angle.FromRadians(-0.805), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.RLJ4, Angle.FromRadians(-0.805), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.LLJ5, Angle.FromRadians(0.4), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.RLJ5, Angle.FromRadians(0.4), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.LLJ6, Angle.FromRadians(-0.03), gain);
      HingeControlFunctions.MoveToWithGain(this.robot.RLJ6, Angle.FromRadians(0.03), gain);
    }

    /// <summary>
    /// The execution code must run every cycle
    /// </summary>
    public StepResult BackWalk(ISimulationContext context, PerceptorState state, int step, double time, Vector3 target, double maxGain, double stepLength, bool armsDown)
    {
      // Same timing as WalkTo: 50 steps per second, 16-step cycle.
      double period = 0.32;
      double seconds = step / 50.0;
      double gain;
      // With the arms up, the gain ramps by absolute step in 20-step stages, from maxGain − 5 up
      // to maxGain. For example, with maxGain 10, step 85 gives 9 and step 100 gives 10. Unlike
      // WalkTo, there is no LastStep offset.
      if (!armsDown)
      {
        if (step < 20)
          gain = maxGain - 5.0;
        else if (step < 40)
          gain = maxGain - 4.0;
        else if (step < 60)
          gain = maxGain - 3.0;
        else if (step < 80)
          gain = maxGain - 2.0;
        else
          gain = step >= 100 ? maxGain : maxGain - 1.0;
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ1, Angle.FromRadians(-2.0), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ1, Angle.FromRadians(-2.0), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ2, Angle.FromRadians(0.35), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ2, Angle.FromRadians(-0.35), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ3, Angle.FromRadians(-1.4), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ3, Angle.FromRadians(1.4), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ4, Angle.FromRadians(-0.52), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ4, Angle.FromRadians(0.52), gain);
      }
      else
      {
        // With the arms down, the full maxGain applies at once and every arm hinge is driven to 0.
        gain = maxGain;
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ1, Angle.FromRadians(0.0), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ1, Angle.FromRadians(0.0), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ2, Angle.FromRadians(0.0), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ2, Angle.FromRadians(0.0), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ3, Angle.FromRadians(0.0), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ3, Angle.FromRadians(0.0), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ4, Angle.FromRadians(0.0), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ4, Angle.FromRadians(0.0), gain);
      }
      // Gain mirrors the ramp value. The turn branches below overwrite it with 5, but the errors
      // use the local gain, so that 5 only reaches whoever reads Gain next, such as WalkTo's ramp.
      this.Gain = gain;
      // The BackWalk slot layout is: 0 for LLJ1, 1 and 2 for LLJ3 and RLJ3, 3 and 4 for LLJ2 and
      // RLJ2, 5 and 6 for LLJ4 and RLJ4, 7 and 8 for LLJ5 and RLJ5, and 9 and 10 for LLJ6 and
      // RLJ6. Slots 11 and 12 are left as WalkTo set them.
      this.currentAngles[0] = this.robot.LLJ1.Angle.Radians;
      this.currentAngles[1] = this.robot.LLJ3.Angle.Radians;
      this.currentAngles[2] = this.robot.RLJ3.Angle.Radians;
      this.currentAngles[3] = this.robot.LLJ2.Angle.Radians;
      this.currentAngles[4] = this.robot.RLJ2.Angle.Radians;
      this.currentAngles[5] = this.robot.LLJ4.Angle.Radians;
      this.currentAngles[6] = this.robot.RLJ4.Angle.Radians;
      this.currentAngles[7] = this.robot.LLJ5.Angle.Radians;
      this.currentAngles[8] = this.robot.RLJ5.Angle.Radians;
      this.currentAngles[9] = this.robot.LLJ6.Angle.Radians;
      this.currentAngles[10] = this.robot.RLJ6.Angle.Radians;
      // The hip target is fixed at −0.02 and the rolls at ±0.03. The LLJ3 and RLJ3 targets swing
      // between −0.185 and 0.905, a half cycle apart.
      this.targetAngles[0] = -0.02;
      this.targetAngles[1] = 0.36 + 0.545 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 + 0.07);
      this.targetAngles[2] = 0.36 + 0.545 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 + 0.07);
      this.targetAngles[3] = 0.03;
      this.targetAngles[4] = -0.03;
      // The LLJ4 and RLJ4 targets swing between −1.17 and −0.44, exactly π apart.
      this.targetAngles[5] = -0.805 + 0.365 * Math.Sin(6.283185307179586 * seconds / period + 0.14);
      this.targetAngles[6] = -0.805 + 0.365 * Math.Sin(6.283185307179586 * seconds / period + Math.PI + 0.14);
      // The LLJ5 and RLJ5 targets swing between 0.11 and 0.78, in opposite phase.
      this.targetAngles[7] = 0.445 + 0.335 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 + 1.09);
      this.targetAngles[8] = 0.445 + 0.335 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 + 1.09);
      this.targetAngles[9] = -0.03;
      this.targetAngles[10] = 0.03;
      // A backward right turn swaps the left and right phases of the LLJ3/RLJ3, LLJ4/RLJ4 and
      // LLJ5/RLJ5 pairs and sets the RLJ2 roll to −rightRoll. rightRoll lies between 0.033 and
      // 0.233.
      if (this.State.NextBehaviour == PlayerMotion.DynamicRightTurnBW)
      {
        this.Gain = 5.0;
        double rightRoll = 0.5 * (0.266 + 0.2 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 1.5));
        this.targetAngles[4] = -1.0 * rightRoll;
        this.targetAngles[2] = 0.36 + 0.545 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 + 0.07);
        this.targetAngles[1] = 0.36 + 0.545 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 + 0.07);
        this.targetAngles[6] = -0.805 + 0.365 * Math.Sin(6.283185307179586 * seconds / period + 0.14);
        this.targetAngles[5] = -0.805 + 0.365 * Math.Sin(6.283185307179586 * seconds / period + Math.PI + 0.14);
        this.targetAngles[8] = 0.445 + 0.335 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 + 1.09);
        this.targetAngles[7] = 0.445 + 0.335 * Math.Sin(6.283185307179586 * seconds / period - 1.5707963267948966 + 1.09);
      }
      else if (this.State.NextBehaviour == PlayerMotion.DynamicLeftTurnBW)
      {
        // A backward left turn only sets the LLJ2 roll to the same 0.033 to 0.233 range, with no
        // phase swap.
        this.Gain = 5.0;
        double leftRoll = 0.5 * (0.266 + 0.2 * Math.Sin(6.283185307179586 * seconds / period + 1.5707963267948966 - 1.5));
        this.targetAngles[3] = leftRoll;
      }
      // Only the 11 slots BackWalk uses are scaled, with the local ramp gain rather than Gain.
      for (int i = 0; i < 11; ++i)
        this.angleErrors[i] = gain * (this.targetAngles[i] - this.currentAngles[i]);
      // The arm entries at index 1 record the same fixed values as in WalkTo, even when armsDown
      // drives the arms to 0.
      this.State.HeadYawHistory[1] = -2.0;
      this.State.HeadPitchHistory[1] = 0.35;
      this.State.LeftFootHistory[1] = -1.4;
      this.State.RightFootHistory[1] = -0.52;
      this.State.LeftHandHistory[1] = -2.0;
      this.State.RightHandHistory[1] = -0.35;
      this.State.LeftHipHistory[1] = 1.4;
      this.State.RightHipHistory[1] = 0.52;
      this.State.HipPitchHistory[1] = this.targetAngles[0];
      this.State.HipRollHistory[1] = this.targetAngles[3];
      this.State.KneePitchHistory[1] = this.targetAngles[1];
      this.State.KneeRollHistory[1] = this.targetAngles[5];
      this.State.AnklePitchHistory[1] = this.targetAngles[7];
      this.State.AnkleRollHistory[1] = this.targetAngles[9];
      this.State.ShoulderPitchHistory[1] = this.targetAngles[0];
      this.State.ShoulderRollHistory[1] = this.targetAngles[4];
      this.State.ElbowYawHistory[1] = this.targetAngles[2];
      this.State.ElbowRollHistory[1] = this.targetAngles[6];
      this.State.TorsoPitchHistory[1] = this.targetAngles[8];
      this.State.TorsoRollHistory[1] = this.targetAngles[10];
      // The ramp gain goes into TurnLimit and DistanceLimit. SpeedFactor, SteerBias and SpeedLimit
      // are not touched here.
      this.State.TurnLimit = gain;
      this.State.NoiseLevel = period;
      this.State.DistanceLimit = gain;
      this.State.BallVector = target;
      // LLJ1 and RLJ1 share slot 0, so both follow the error measured on LLJ1.
      this.robot.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[0]);
      this.robot.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[0]);
      this.robot.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[3]);
      this.robot.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[4]);
      this.robot.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[1]);
      this.robot.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[2]);
      this.robot.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[5]);
      this.robot.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[6]);
      this.robot.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[7]);
      this.robot.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[8]);
      this.robot.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[9]);
      this.robot.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[10]);
      // The measured angles are recorded after the commands, in the same order as in WalkTo.
      this.State.HeadYawHistory[0] = this.robot.LAJ1.Angle.Radians;
      this.State.HeadPitchHistory[0] = this.robot.LAJ2.Angle.Radians;
      this.State.LeftFootHistory[0] = this.robot.LAJ3.Angle.Radians;
      this.State.RightFootHistory[0] = this.robot.LAJ4.Angle.Radians;
      this.State.LeftHandHistory[0] = this.robot.RAJ1.Angle.Radians;
      this.State.RightHandHistory[0] = this.robot.RAJ2.Angle.Radians;
      this.State.LeftHipHistory[0] = this.robot.RAJ3.Angle.Radians;
      this.State.RightHipHistory[0] = this.robot.RAJ4.Angle.Radians;
      this.State.HipPitchHistory[0] = this.robot.LLJ1.Angle.Radians;
      this.State.HipRollHistory[0] = this.robot.LLJ2.Angle.Radians;
      this.State.KneePitchHistory[0] = this.robot.LLJ3.Angle.Radians;
      this.State.KneeRollHistory[0] = this.robot.LLJ4.Angle.Radians;
      this.State.AnklePitchHistory[0] = this.robot.LLJ5.Angle.Radians;
      this.State.AnkleRollHistory[0] = this.robot.LLJ6.Angle.Radians;
      this.State.ShoulderPitchHistory[0] = this.robot.RLJ1.Angle.Radians;
      this.State.ShoulderRollHistory[0] = this.robot.RLJ2.Angle.Radians;
      this.State.ElbowYawHistory[0] = this.robot.RLJ3.Angle.Radians;
      this.State.ElbowRollHistory[0] = this.robot.RLJ4.Angle.Radians;
      this.State.TorsoPitchHistory[0] = this.robot.RLJ5.Angle.Radians;
      this.State.TorsoRollHistory[0] = this.robot.RLJ6.Angle.Radians;
      // Like WalkTo, this method always returns Running.
      return StepResult.Running;
    }
  }
