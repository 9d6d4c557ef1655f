/*
 * Step-indexed motion scripts for a pass, two side kicks and three table-driven kicks. Each method
 * takes a step counter, commands joints for that step only, and returns Running until its last
 * step, then Stabilized. The caller has to advance the step itself, because no method stores
 * progress between calls. FPassLeft switches between fixed keyframes by step range. The side kicks
 * share the class's currentAngles, targetAngles and angleErrors arrays to turn sine-wave targets
 * into joint speeds. The delta and back kicks play rows of MatrixBuffers.KickTable. Each left
 * method mirrors its right counterpart by swapping joints and negating some angles.
 */
using System;
using TinMan;

internal sealed partial class WalkController
{
	/// <summary>
	/// Checks the step against ordered ranges, so each step matches exactly one branch. Within a
	/// range the same targets are sent again on every step. Negative steps fall into the first
	/// branch, and steps from 130 on report Stabilized.
	/// </summary>
	public StepResult FPassLeft(int step)
	{
		// Multiplies every gain below. For example, LLJ5 in steps 20–40 gets 5.0 × 1.5 = 7.5, and
		// RLJ2 gets 1.5 × 1.5 = 2.25.
		double gainScale = 1.5;
		if (step < 20)
		{
			MoveToZeroPose();
		}
		else if (step >= 20 && step <= 40)
		{
			// Steps 20–40 straighten both legs. LLJ3 is set to −5°, and the ankle-roll pair
			// LLJ6/RLJ6 is set to ±13°, with the left ankle at the higher gain of 7.5.
			robot.RLJ2.MoveToWithGain(Angle.FromDegrees(0.0), 1.5 * gainScale);
			robot.RLJ3.MoveToWithGain(Angle.FromDegrees(0.0), 1.5 * gainScale);
			robot.LLJ2.MoveToWithGain(Angle.FromDegrees(0.0), 1.0 * gainScale);
			robot.LLJ3.MoveToWithGain(Angle.FromDegrees(-5.0), 1.0 * gainScale);
			robot.RLJ5.MoveToWithGain(Angle.FromDegrees(0.0), 1.0 * gainScale);
			robot.RLJ6.MoveToWithGain(Angle.FromDegrees(-13.0), 1.0 * gainScale);
			robot.LLJ5.MoveToWithGain(Angle.FromDegrees(0.0), 5.0 * gainScale);
			robot.LLJ6.MoveToWithGain(Angle.FromDegrees(13.0), 5.0 * gainScale);
			robot.RLJ4.MoveToWithGain(Angle.FromDegrees(0.0), 1.0 * gainScale);
			robot.LLJ4.MoveToWithGain(Angle.FromDegrees(0.0), 1.0 * gainScale);
		}
		else if (step > 40 && step <= 60)
		{
			// Steps 41–60 keep the right leg close to its previous targets, with RLJ6 moving from
			// −13° to −10°. The left leg is bent through LLJ2, LLJ4 and LLJ5.
			robot.RLJ2.MoveToWithGain(Angle.FromDegrees(0.0), 1.5 * gainScale);
			robot.RLJ3.MoveToWithGain(Angle.FromDegrees(0.0), 1.5 * gainScale);
			robot.LLJ2.MoveToWithGain(Angle.FromDegrees(20.0), 1.0 * gainScale);
			robot.LLJ3.MoveToWithGain(Angle.FromDegrees(-5.0), 1.0 * gainScale);
			robot.RLJ5.MoveToWithGain(Angle.FromDegrees(0.0), 1.0 * gainScale);
			robot.RLJ6.MoveToWithGain(Angle.FromDegrees(-10.0), 1.0 * gainScale);
			robot.LLJ5.MoveToWithGain(Angle.FromDegrees(24.0), 5.0 * gainScale);
			robot.LLJ6.MoveToWithGain(Angle.FromDegrees(-15.0), 5.0 * gainScale);
			robot.RLJ4.MoveToWithGain(Angle.FromDegrees(0.0), 1.0 * gainScale);
			robot.LLJ4.MoveToWithGain(Angle.FromDegrees(-37.0), 1.0 * gainScale);
		}
		else if (step > 60 && step <= 80)
		{
			robot.RLJ2.MoveToWithGain(Angle.FromDegrees(0.0), 1.5 * gainScale);
			robot.RLJ3.MoveToWithGain(Angle.FromDegrees(0.0), 1.5 * gainScale);
			// Steps 61–80 bend the left leg further (LLJ4 to −40°, LLJ5 to 30°) while the right
			// leg holds still.
			robot.LLJ2.MoveToWithGain(Angle.FromDegrees(5.0), 1.0 * gainScale);
			robot.LLJ3.MoveToWithGain(Angle.FromDegrees(-15.0), 1.0 * gainScale);
			robot.RLJ5.MoveToWithGain(Angle.FromDegrees(0.0), 1.0 * gainScale);
			robot.RLJ6.MoveToWithGain(Angle.FromDegrees(-10.0), 1.0 * gainScale);
			robot.LLJ5.MoveToWithGain(Angle.FromDegrees(30.0), 5.0 * gainScale);
			robot.LLJ6.MoveToWithGain(Angle.FromDegrees(-15.0), 5.0 * gainScale);
			robot.RLJ4.MoveToWithGain(Angle.FromDegrees(0.0), 1.0 * gainScale);
			robot.LLJ4.MoveToWithGain(Angle.FromDegrees(-40.0), 1.0 * gainScale);
		}
		else if (step > 80 && step <= 90)
		{
			robot.RLJ2.MoveToWithGain(Angle.FromDegrees(0.0), 1.5 * gainScale);
			robot.RLJ3.MoveToWithGain(Angle.FromDegrees(0.0), 1.5 * gainScale);
			// Steps 81–90 raise several gains: LLJ2 to 4.0 × 1.5 = 6, and both LLJ4 and RLJ4 to
			// 6.0 × 1.5 = 9. This makes the left leg swing back faster than in earlier phases.
			robot.LLJ2.MoveToWithGain(Angle.FromDegrees(0.0), 4.0 * gainScale);
			robot.LLJ3.MoveToWithGain(Angle.FromDegrees(20.0), 2.0 * gainScale);
			robot.RLJ5.MoveToWithGain(Angle.FromDegrees(0.0), 2.0 * gainScale);
			robot.RLJ6.MoveToWithGain(Angle.FromDegrees(-10.0), 2.0 * gainScale);
			robot.LLJ5.MoveToWithGain(Angle.FromDegrees(-40.0), 2.0 * gainScale);
			robot.LLJ6.MoveToWithGain(Angle.FromDegrees(0.0), 2.0 * gainScale);
			robot.RLJ4.MoveToWithGain(Angle.FromDegrees(0.0), 6.0 * gainScale);
			robot.LLJ4.MoveToWithGain(Angle.FromDegrees(0.0), 6.0 * gainScale);
		}
		else if (step <= 100)
		{
			// Reached only for steps 91–100, because every step up to 90 is caught by an earlier
			// branch. LLJ2 is the only joint commanded here, at gain 9.
			robot.LLJ2.MoveToWithGain(Angle.FromDegrees(20.0), 6.0 * gainScale);
		}
		else if (step <= 105)
		{
			// Steps 101–105 command only LLJ2 (gain 12) and LLJ3 (gain 9), the highest gains in
			// this method.
			robot.LLJ2.MoveToWithGain(Angle.FromDegrees(-30.0), 8.0 * gainScale);
			robot.LLJ3.MoveToWithGain(Angle.FromDegrees(50.0), 6.0 * gainScale);
		}
		else if (step <= 110)
		{
			// Steps 106–110 send all ten listed leg joints back to 0°. The left ankle joints use
			// gain 9 and LLJ4 uses gain 4.5.
			robot.RLJ2.MoveToWithGain(Angle.FromDegrees(0.0), 1.5 * gainScale);
			robot.RLJ3.MoveToWithGain(Angle.FromDegrees(0.0), 1.5 * gainScale);
			robot.LLJ2.MoveToWithGain(Angle.FromDegrees(0.0), 1.0 * gainScale);
			robot.LLJ3.MoveToWithGain(Angle.FromDegrees(0.0), 1.0 * gainScale);
			robot.RLJ5.MoveToWithGain(Angle.FromDegrees(0.0), 1.0 * gainScale);
			robot.RLJ6.MoveToWithGain(Angle.FromDegrees(0.0), 1.0 * gainScale);
			robot.LLJ5.MoveToWithGain(Angle.FromDegrees(0.0), 6.0 * gainScale);
			robot.LLJ6.MoveToWithGain(Angle.FromDegrees(0.0), 6.0 * gainScale);
			robot.RLJ4.MoveToWithGain(Angle.FromDegrees(0.0), 1.5 * gainScale);
			robot.LLJ4.MoveToWithGain(Angle.FromDegrees(0.0), 3.0 * gainScale);
		}
		else if (step > 110 && step < 130)
		{
			// Steps 111–129 hold the stance pose at gain 2.0 before completion is reported.
			MoveToStance(2.0);
		}
		else if (step >= 130)
		{
			return StepResult.Stabilized;
		}
		// Every branch except the one for step 130 and later ends here.
		return StepResult.Running;
	}

	/// <summary>
	/// Runs the wave on steps 0, 1 and 20–49, holds stance on steps 2–19, and reports Stabilized
	/// from step 50. All three shared arrays are overwritten on each wave step, so nothing is
	/// carried over between calls.
	/// </summary>
	public StepResult SKickRight(int step)
	{
		// Time is the step divided by 50. With a period of 0.26, one full wave cycle spans 0.26 ×
		// 50 = 13 steps, so steps 20–49 cover about 2.3 cycles. The negative sign makes each sine
		// phase decrease as the step grows.
		double period = -.26,
			gain = 25.0,
			time = ((double)step) / 50;
		// The condition starts above 1, so steps 0 and 1 skip stance and go straight to the wave
		// code below.
		if (step > 1 && step < 20)
		{
			MoveToStance(2.0);
			return StepResult.Running;
		}
		if (step >= 50)
		{
			return StepResult.Stabilized;
		}
		// Index layout shared by all three arrays: 0/1 are arm joint 1, 2 is LLJ1, 3/4 are hip
		// joint 3 (LLJ3/RLJ3), 5/6 are joint 2, 7/8 are joint 4, 9/10 are joint 5, 11/12 are joint
		// 6, and 13/14 are arm joint 2. Even indices from 4 to 12 are right-side joints and odd
		// indices from 3 to 11 are left-side joints.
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
		// Slot 17 also reads LLJ1, the same joint as slot 2.
		currentAngles[17] = robot.LLJ1.Angle.Radians;
		// The arms are set by position commands at the same gain of 25. They hold one fixed pose
		// while the legs follow the wave.
		robot.LAJ1.MoveToWithGain(Angle.FromRadians(-2.0), gain);
		robot.RAJ1.MoveToWithGain(Angle.FromRadians(-2.0), gain);
		robot.LAJ2.MoveToWithGain(Angle.FromRadians(.35), gain);
		robot.RAJ2.MoveToWithGain(Angle.FromRadians(-.35), gain);
		robot.LAJ3.MoveToWithGain(Angle.FromRadians(-1.4), gain);
		robot.RAJ3.MoveToWithGain(Angle.FromRadians(1.4), gain);
		robot.LAJ4.MoveToWithGain(Angle.FromRadians(-.52), gain);
		robot.RAJ4.MoveToWithGain(Angle.FromRadians(.52), gain);
		// Worked example at step 20: time = 0.4, and 2π × 0.4 / −0.26 ≈ −9.666, so the phase is ≈
		// −7.091. Its sine is ≈ −0.723, which gives a target of −0.05 + 0.18 × 0.723 ≈ 0.080 rad.
		targetAngles[2] = -.05 - .18 * Math.Sin(2 * Math.PI * time / period + 2.575);
		// For the right kick, joints 3, 4, 5 on both sides get constant targets, and only the
		// other leg targets oscillate.
		targetAngles[4] = .4;
		targetAngles[3] = .515;
		targetAngles[8] = -.39 + .265 * Math.Sin(2 * Math.PI * time / period - .37);
		targetAngles[7] = -.71;
		targetAngles[10] = .255;
		targetAngles[9] = .4;
		targetAngles[5] = .126 + .4 * Math.Sin(2 * Math.PI * time / period + .435);
		targetAngles[6] = -.200 + .4 * Math.Sin(2 * Math.PI * time / period - 1.7);
		targetAngles[11] = -.015 - .25 * Math.Sin(2 * Math.PI * time / period + 2.215);
		targetAngles[12] = .675 + .56 * Math.Sin(2 * Math.PI * time / period - 1.69);
		// Proportional control: each error is the gap in radians times 25. For example, a target
		// of 0.4 against a reading of 0.3 gives 2.5, which is sent as a speed in rad/s.
		for (int i = 0; i < 18; i++)
		{
			angleErrors[i] = gain * (targetAngles[i] - currentAngles[i]);
		}
		// Both LLJ1 and RLJ1 are driven from slot 2, so the two joint-1 hips always receive the
		// same speed.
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
		return StepResult.Running;
	}

	/// <summary>
	/// Same wave as SKickRight, with left and right indices swapped and four targets
	/// sign-flipped. Timing and return values are identical.
	/// </summary>
	public StepResult SKickLeft(int step)
	{
		double period = -.26,
			gain = 25.0,
			time = ((double)step) / 50;
		if (step > 1 && step < 20)
		{
			MoveToStance(2.0);
			return StepResult.Running;
		}
		if (step >= 50)
		{
			return StepResult.Stabilized;
		}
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
		robot.LAJ1.MoveToWithGain(Angle.FromRadians(-2.0), gain);
		robot.RAJ1.MoveToWithGain(Angle.FromRadians(-2.0), gain);
		robot.LAJ2.MoveToWithGain(Angle.FromRadians(.35), gain);
		robot.RAJ2.MoveToWithGain(Angle.FromRadians(-.35), gain);
		robot.LAJ3.MoveToWithGain(Angle.FromRadians(-1.4), gain);
		robot.RAJ3.MoveToWithGain(Angle.FromRadians(1.4), gain);
		robot.LAJ4.MoveToWithGain(Angle.FromRadians(-.52), gain);
		robot.RAJ4.MoveToWithGain(Angle.FromRadians(.52), gain);
		// Slot 2 is not swapped, because it drives both hips.
		targetAngles[2] = -.05 - .18 * Math.Sin(2 * Math.PI * time / period + 2.575);
		// The constants and sine terms from SKickRight go here to the opposite side's
		// index: 3/4, 7/8, 9/10, 5/6 and 11/12 are exchanged.
		targetAngles[3] = .4;
		targetAngles[4] = .515;
		targetAngles[7] = -.39 + .265 * Math.Sin(2 * Math.PI * time / period - .37);
		targetAngles[8] = -.71;
		targetAngles[9] = .255;
		targetAngles[10] = .4;
		targetAngles[6] = .126 + .4 * Math.Sin(2 * Math.PI * time / period + .435);
		targetAngles[5] = -.200 + .4 * Math.Sin(2 * Math.PI * time / period - 1.7);
		targetAngles[12] = -.015 - .25 * Math.Sin(2 * Math.PI * time / period + 2.215);
		targetAngles[11] = .675 + .56 * Math.Sin(2 * Math.PI * time / period - 1.69);
		// The flips run after the swap. For example, slot 5 (LLJ2) ends up as 0.200 − 0.4 ×
		// sin(phase − 1.7), the negative of RightKick's RLJ2 wave.
		targetAngles[5] = -1.0 * targetAngles[5];
		targetAngles[6] = -1.0 * targetAngles[6];
		targetAngles[11] = -1.0 * targetAngles[11];
		targetAngles[12] = -1.0 * targetAngles[12];
		for (int i = 0; i < 18; i++)
		{
			angleErrors[i] = gain * (targetAngles[i] - currentAngles[i]);
		}
		// This speed wiring is identical to SKickRight, so the mirroring is done entirely through
		// the target values above.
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
		return StepResult.Running;
	}

	/// <summary>
	/// Plays recorded joint angles in degrees from KickTable, column order left arm, right arm,
	/// left leg, right leg. Stance runs before and after playback, and Stabilized is reported from
	/// step 130.
	/// </summary>
	public StepResult RightDeltaKick(int step)
	{
		// Gain is 1.5 × 5 = 7.5 for steps 20–60 and 1.5 × 10 = 15 after that.
		int gainScale = 5;
		if (step < 20)
		{
			MoveToStance(2.0);
		}
		// The non-short-circuit & on two bools gives the same result as &&.
		if (step >= 20 & step < 88)
		{
			// Steps 20–87 read rows 60–127, so KickTable needs at least 128 rows and 20 columns.
			int row = step + 40;
			// For example, step 60 reads row 100 at gain 7.5, and step 61 reads row 101 at gain
			// 15.
			if (step > 60)
			{
				gainScale = 10;
			}
			robot.LAJ1.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 0]), 1.5 * gainScale);
			robot.LAJ2.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 1]), 1.5 * gainScale);
			robot.LAJ3.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 2]), 1.5 * gainScale);
			robot.LAJ4.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 3]), 1.5 * gainScale);
			robot.RAJ1.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 4]), 1.5 * gainScale);
			robot.RAJ2.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 5]), 1.5 * gainScale);
			robot.RAJ3.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 6]), 1.5 * gainScale);
			robot.RAJ4.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 7]), 1.5 * gainScale);
			robot.LLJ1.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 8]), 1.5 * gainScale);
			robot.LLJ2.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 9]), 1.5 * gainScale);
			robot.LLJ3.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 10]), 1.5 * gainScale);
			robot.LLJ4.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 11]), 1.5 * gainScale);
			robot.LLJ5.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 12]), 1.5 * gainScale);
			robot.LLJ6.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 13]), 1.5 * gainScale);
			robot.RLJ1.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 14]), 1.5 * gainScale);
			robot.RLJ2.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 15]), 1.5 * gainScale);
			robot.RLJ3.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 16]), 1.5 * gainScale);
			robot.RLJ4.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 17]), 1.5 * gainScale);
			robot.RLJ5.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 18]), 1.5 * gainScale);
			robot.RLJ6.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 19]), 1.5 * gainScale);
		}
		// After playback, steps 88–129 return to stance at gain 2.0.
		if (step >= 88 && step < 130)
		{
			MoveToStance(2.0);
		}
		// Steps below 130 in every branch above end as Running.
		if (step >= 130)
		{
			return StepResult.Stabilized;
		}
		return StepResult.Running;
	}

	/// <summary>
	/// Mirror of RightDeltaKick. Left and right joints trade columns, and columns 9, 13, 15
	/// and 19 are negated. The timing is the same, but the gain starts at 1.5 * 3 = 4.5.
	/// </summary>
	public StepResult LeftDeltaKick(int step)
	{
		int gainScale = 3;
		if (step < 20)
		{
			MoveToStance(2.0);
		}
		if (step >= 20 & step < 88)
		{
			int row = step + 40;
			if (step > 60)
			{
				gainScale = 10;
			}
			// Columns 0–3 feed the right arm here, where RightDeltaKick sends them to the
			// left arm.
			robot.RAJ1.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 0]), 1.5 * gainScale);
			robot.RAJ2.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 1]), 1.5 * gainScale);
			robot.RAJ3.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 2]), 1.5 * gainScale);
			robot.RAJ4.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 3]), 1.5 * gainScale);
			robot.LAJ1.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 4]), 1.5 * gainScale);
			robot.LAJ2.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 5]), 1.5 * gainScale);
			robot.LAJ3.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 6]), 1.5 * gainScale);
			robot.LAJ4.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 7]), 1.5 * gainScale);
			// Leg columns swap sides: 8–13 go to the right leg and 14–19 to the left leg. Joint
			// numbers are kept the same.
			robot.RLJ1.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 8]), 1.5 * gainScale);
			// Negated columns mirror side-to-side motion. For example, a table value of 10° in
			// column 9 sends RLJ2 to −10°.
			robot.RLJ2.MoveToWithGain(Angle.FromDegrees(-1.0 * MatrixBuffers.KickTable[row, 9]), 1.5 * gainScale);
			robot.RLJ3.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 10]), 1.5 * gainScale);
			robot.RLJ4.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 11]), 1.5 * gainScale);
			robot.RLJ5.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 12]), 1.5 * gainScale);
			robot.RLJ6.MoveToWithGain(Angle.FromDegrees(-1.0 * MatrixBuffers.KickTable[row, 13]), 1.5 * gainScale);
			robot.LLJ1.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 14]), 1.5 * gainScale);
			robot.LLJ2.MoveToWithGain(Angle.FromDegrees(-1.0 * MatrixBuffers.KickTable[row, 15]), 1.5 * gainScale);
			robot.LLJ3.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 16]), 1.5 * gainScale);
			robot.LLJ4.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 17]), 1.5 * gainScale);
			robot.LLJ5.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 18]), 1.5 * gainScale);
			robot.LLJ6.MoveToWithGain(Angle.FromDegrees(-1.0 * MatrixBuffers.KickTable[row, 19]), 1.5 * gainScale);
		}
		// Same recovery as RightDeltaKick: stance from step 88 to 129, and Stabilized from step
		// 130.
		if (step >= 88 && step < 130)
		{
			MoveToStance(2.0);
		}
		if (step >= 130)
		{
			return StepResult.Stabilized;
		}
		return StepResult.Running;
	}

	/// <summary>
	/// Plays KickTable rows by step number, with no offset. The zero pose is applied once, at step
	/// 50.
	/// </summary>
	public StepResult BackKickRight(int step)
	{
		// Starts at 1.5 × 3 = 4.5.
		int gainScale = 3;
		// The condition matches step 50 exactly, so the zero pose is sent on a single call. Steps
		// 0–49 and 51–59 send no commands and only return Running.
		if (step == 50)
		{
			MoveToZeroPose();
		}
		// This check returns before the playback block for every step from 100 on.
		if (step >= 100)
		{
			return StepResult.Stabilized;
		}
		// Because of the early return, this block runs only for steps 60–99, reading KickTable
		// rows 60–99.
		if (step >= 60 & step < 128)
		{
			// The row equals the step, unlike the delta kicks, which add 40.
			int row = step;
			if (step > 100)
			{
				gainScale = 10;
			}
			robot.LAJ1.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 0]), 1.5 * gainScale);
			robot.LAJ2.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 1]), 1.5 * gainScale);
			robot.LAJ3.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 2]), 1.5 * gainScale);
			robot.LAJ4.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 3]), 1.5 * gainScale);
			robot.RAJ1.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 4]), 1.5 * gainScale);
			robot.RAJ2.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 5]), 1.5 * gainScale);
			robot.RAJ3.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 6]), 1.5 * gainScale);
			robot.RAJ4.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 7]), 1.5 * gainScale);
			robot.LLJ1.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 8]), 1.5 * gainScale);
			robot.LLJ2.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 9]), 1.5 * gainScale);
			robot.LLJ3.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 10]), 1.5 * gainScale);
			robot.LLJ4.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 11]), 1.5 * gainScale);
			robot.LLJ5.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 12]), 1.5 * gainScale);
			robot.LLJ6.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 13]), 1.5 * gainScale);
			robot.RLJ1.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 14]), 1.5 * gainScale);
			robot.RLJ2.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 15]), 1.5 * gainScale);
			robot.RLJ3.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 16]), 1.5 * gainScale);
			robot.RLJ4.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 17]), 1.5 * gainScale);
			robot.RLJ5.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 18]), 1.5 * gainScale);
			robot.RLJ6.MoveToWithGain(Angle.FromDegrees(MatrixBuffers.KickTable[row, 19]), 1.5 * gainScale);
		}
		// Steps below 100 always end as Running, whether or not a command was sent.
		return StepResult.Running;
	}
}
