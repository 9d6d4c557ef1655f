/*
 * Drives the robot's hinges toward target angles through HingeControlFunctions.MoveToWithGain.
 * Some methods issue a fixed pose in one call. Others are tick-driven sequences that play one row
 * of a MatrixBuffers table per tick and return RUNNING until a tick threshold, then SUCCESS. The
 * sequences keep no state of their own: the caller passes the tick on each call, so the same tick
 * always gives the same commands. DispatchPose routes an ActionArgs value to one of the two getup
 * sequences, ClassifyDirection turns a vector into an ActionArgs value by fixed thresholds, and
 * DiveLeft sets limbs by a distance, all relying on the class's robot field, and DiveLeft also on
 * pose.
 */
using System.Linq;

using TinMan;

internal sealed partial class WalkController
{
    //Plays a pose from the table while moving the arms out of the way of the legs first
    public StepResult BackKickLeft(int ticks)
    {
        // Every table joint gets gain 1.5 * 6 = 9 while the row block runs.
        int ratemultiplier = 6;
        // For any tick below 50, negative included, the zero pose is reissued on that tick; ticks
        // 50 to 59 send no command at all and only return RUNNING.
        if (ticks < 50)
            MoveToZeroPose();
		// This check comes before the table block, so tick 100 and beyond send no commands and
		// only report SUCCESS.
		if (ticks >= 100)
			return StepResult.SUCCESS;
		// Ticks of 100 and above have already returned SUCCESS, so this block only runs for ticks
		// 60 to 99. The tick itself is the KickTable row, so the table must hold at least 100
		// rows.
		if (ticks >= 60 & ticks < 128) {
			// Tick 60 reads row 60 and tick 99 reads row 99; rows 0 to 59 of the table are never
			// played by this method.
			int row = ticks;
            if (ticks > 100)
                ratemultiplier = 10;
			// KickTable columns run right arm, left arm, right leg, then left leg. GetupFromBellyTable and
			// GetupFromBackTable put the left side first, so a column index cannot be carried between the
			// tables.
			HingeControlFunctions.MoveToWithGain (robot.RAJ1, Angle.FromDegrees (MatrixBuffers.KickTable[row,0]), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.RAJ2, Angle.FromDegrees (MatrixBuffers.KickTable[row,1]), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.RAJ3, Angle.FromDegrees (MatrixBuffers.KickTable[row,2]), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.RAJ4, Angle.FromDegrees (MatrixBuffers.KickTable[row,3]), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.LAJ1, Angle.FromDegrees (MatrixBuffers.KickTable[row,4]), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.LAJ2, Angle.FromDegrees (MatrixBuffers.KickTable[row,5]), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.LAJ3, Angle.FromDegrees (MatrixBuffers.KickTable[row,6]), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.LAJ4, Angle.FromDegrees (MatrixBuffers.KickTable[row,7]), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.RLJ1, Angle.FromDegrees (MatrixBuffers.KickTable[row,8]), 1.5 * ratemultiplier);
			// Columns 9, 13, 15 and 19, the second and sixth joint of each leg, are negated before
			// conversion, so for those joints the table holds the opposite sign of the commanded
			// angle; the two getup tables are used without any negation.
			HingeControlFunctions.MoveToWithGain (robot.RLJ2, Angle.FromDegrees (MatrixBuffers.KickTable[row,9] * -1), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.RLJ3, Angle.FromDegrees (MatrixBuffers.KickTable[row,10]), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.RLJ4, Angle.FromDegrees (MatrixBuffers.KickTable[row,11]), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.RLJ5, Angle.FromDegrees (MatrixBuffers.KickTable[row,12]), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.RLJ6, Angle.FromDegrees (MatrixBuffers.KickTable[row,13] * -1), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.LLJ1, Angle.FromDegrees (MatrixBuffers.KickTable[row,14]), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.LLJ2, Angle.FromDegrees (MatrixBuffers.KickTable[row,15] * -1), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.LLJ3, Angle.FromDegrees (MatrixBuffers.KickTable[row,16]), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.LLJ4, Angle.FromDegrees (MatrixBuffers.KickTable[row,17]), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.LLJ5, Angle.FromDegrees (MatrixBuffers.KickTable[row,18]), 1.5 * ratemultiplier);
			HingeControlFunctions.MoveToWithGain (robot.LLJ6, Angle.FromDegrees (MatrixBuffers.KickTable[row,19] * -1), 1.5 * ratemultiplier);
		}

		// Every tick below 100 ends here, whether or not a command was sent, so the caller keeps
		// calling with rising ticks until SUCCESS.
		return StepResult.RUNNING;
    }

    //Moves the arms straight up and the legs to zero
    public void MoveToReadyPose()
    {
        
         // Gain 5 for all twenty joints, the same as MoveToZeroPose and MoveToHalfSquatPose, so
         // switching between those three poses changes only the targets.
         double DefaultGain = 5;
        
        // Only the first arm joint on each side leaves zero, at -90 degrees; MoveToHalfSquatPose
        // differs by taking these to -96 and keeping the first leg joints at 0.
        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromDegrees(-90), DefaultGain);
		HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromDegrees(-90), DefaultGain);
		HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromDegrees(0), DefaultGain);
		HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromDegrees(0), DefaultGain);
		HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromDegrees(0), DefaultGain);
		HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromDegrees(0), DefaultGain);
        // The first leg joints go to 1 degree rather than 0, the only non-zero leg targets in this
        // pose.
        HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromDegrees(1), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromDegrees(1), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(0), DefaultGain);
       
    }

    /// <summary>
    /// Both take no arguments and return nothing; each call just reissues the zero pose once, so
    /// completion cannot be read from them.
    /// </summary>
    public void ImmediateStand() { MoveToZeroPose(); }
    public void DiscreteActionStep() { MoveToZeroPose(); }

    //Moves every joint to zero
    public void MoveToZeroPose()
    {
        // BackKickLeft calls this on every tick below 50, before its table rows start at tick 60.
        double DefaultGain = 5;

        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromDegrees(0), DefaultGain);
        // FromRadians(0) and FromDegrees(0) both give a zero angle, so the mixed units in this
        // method make no difference to the targets.
        HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromRadians(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromRadians(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(0), DefaultGain);
    }

    /// <summary>
    /// Both wrappers issue the neutral leg pose once per call and return nothing; no arm joint is
    /// commanded through them.
    /// </summary>
    public void ImmediateWalkTo() { MoveToNeutralLegPose(); }
    public void DiscreteActionOneCycle() { MoveToNeutralLegPose(); }

    //Turns the hips slightly and straightens the rest of the legs
    public void MoveToNeutralLegPose()
    {
        // Gain 3 here, lower than the 5 used by the zero, ready and half squat poses.
        double DefaultGain = 3;

        // -0.15 rad is about -8.6 degrees, the same sign on both first leg joints; every other leg
        // joint is sent to 0.
        HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromRadians(-0.15), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromRadians(-0.15), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(0), DefaultGain);
    }

    //Bends the legs into the walking stance and moves the arms out of the way
    public void MoveToWalkStancePose()
    {
        // Gain 2, the lowest of the fixed poses here.
        double DefaultGain = 2;

        HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromRadians(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromRadians(0), DefaultGain);
        // Left and right targets are mirrored by sign on joints 2 and 6 of each leg (±0.038 and
        // ±0.017 rad) and on arm joints 2 and 4 (±0.8 and ±1.2 rad), while leg joints 3 to 5 and
        // arm joint 1 take the same value on both sides.
        HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromRadians(0.038), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromRadians(-0.038), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromRadians(0.85), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromRadians(0.85), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromRadians(-1.58), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromRadians(-1.58), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromRadians(0.81), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromRadians(0.81), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromRadians(-0.017), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromRadians(0.017), DefaultGain);
        // Arm joint 3 on either side receives no target in this pose.
        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-0.5), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-0.5), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.8), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.8), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-1.2), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(1.2), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromRadians(-0.2), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromRadians(-0.2), DefaultGain);
    }

    //Picks the table sequence to play for the given orientation
    public StepResult DispatchPose(int ticks, ActionArgs fall)
    {
        // Starts as FAILURE and is only replaced when fall is RIGHT or LEFT; the tick and fall are
        // forwarded unchanged to the chosen sequence.
        StepResult result = StepResult.FAILURE;
        if (fall == ActionArgs.RIGHT)
            result = GetUpFromBelly(ticks, fall);
        else if (fall == ActionArgs.LEFT)
            result = GetUpFromBack(ticks, fall);
        return result;
    }

    //Reads in from the arrays to find the unroll for the rolling technique
    public StepResult GetUpFromBelly(int ticks, ActionArgs fall)
    {
        // Table joints get 1.5 * 5 = 7.5, while the tick-2 arm commands use the plain value 5.
        int ratemultiplier = 5; //Sets the gain of the joints
        // At tick 2 only, and only for BACKLEFT or BACKRIGHT, both first arm joints go to -1.5
        // rad, about -86 degrees; apart from that, ticks 0 to 9 send no command.
        if(ticks == 2){
            if(fall == ActionArgs.BACKLEFT || fall == ActionArgs.BACKRIGHT) {
                HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-1.5), ratemultiplier); //Keep the arms up
                HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-1.5), ratemultiplier);//so it doesn't hit anything
            }
        }
        // The upper bound 150 matches the SUCCESS check below, so the last table row is played on
        // the final RUNNING tick.
        if (ticks >= 10 & ticks < 150)
        {
            // Ticks 10 to 149 map to GetupFromBellyTable rows 300 to 439, so the table must hold at least
            // 440 rows. If the start tick moves, the offset has to move with it.
            int row = ticks + 300 - 10; // To read from the array, starting at row 300 once the roll starts at tick 10
            // Each row is read as left arm, right arm, left leg, right leg, with four arm joints
            // and six leg joints per side, all in degrees; GetupFromBackTable is read with the
            // same layout.
            HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,0]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,1]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,2]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,3]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,4]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,5]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,6]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,7]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,8]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,9]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,10]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,11]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,12]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,13]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,14]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,15]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,16]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,17]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,18]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(MatrixBuffers.GetupFromBellyTable[row,19]), 1.5 * ratemultiplier);
        }
		// Ticks below 150 return RUNNING even when nothing was commanded, such as ticks 0 to 9
		// apart from tick 2.
		if (ticks >= 150)  // After 150 ticks it returns success
			return StepResult.SUCCESS;
		else
			return StepResult.RUNNING;
    }

    //Arms straight up, legs straight
    public void MoveToHalfSquatPose()
    {
        // GetUpFromBack issues this once at tick 10, between its tick-2 arm lift and the table
        // rows that start at tick 30.
        double DefaultGain = 5;
        // -96 degrees on both first arm joints; every other joint targets 0.
        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromDegrees(-96), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromDegrees(-96), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromRadians(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromRadians(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(0), DefaultGain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(0), DefaultGain);
    }

    //Reads in from the arrays to find the unroll for the standup up technique
    public StepResult GetUpFromBack(int ticks, ActionArgs fall)
    {
        // Table joints get 1.5 * 10 = 15, twice the belly sequence's 7.5, and the tick-2 arm
        // commands use 10.
        int ratemultiplier = 10; //Sets the gain of the joints
        // Same tick-2 arm lift as the belly sequence, at gain 10 instead of 5; only BACKLEFT or
        // BACKRIGHT trigger it.
        if (ticks == 2)
        {
            if (fall == ActionArgs.BACKLEFT || fall == ActionArgs.BACKRIGHT)
            {
                HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-1.5), ratemultiplier); //Keep the arms up
                HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-1.5), ratemultiplier);
            }
        }
        // The half squat pose is issued on tick 10 only; ticks 11 to 29 send no new commands
        // before the table rows begin.
        if (ticks == 10)
            MoveToHalfSquatPose();
        if (ticks >= 30 & ticks < 210)
        {
            // Ticks 30 to 209 map to GetupFromBackTable rows 0 to 179, so the table must hold at least 180
            // rows.
            int row = ticks - 30;
            HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,0]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,1]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,2]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,3]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,4]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,5]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,6]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,7]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,8]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,9]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,10]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,11]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,12]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,13]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,14]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,15]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,16]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,17]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,18]), 1.5 * ratemultiplier);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(MatrixBuffers.GetupFromBackTable[row,19]), 1.5 * ratemultiplier);
        }
        // The back sequence spans 210 ticks against 150 for the belly sequence; SUCCESS begins on
        // the first tick after the last row.
        if (ticks >= 210)  // After 210 ticks it returns success
            return StepResult.SUCCESS;
        else
            return StepResult.RUNNING;
    }

    //Classifies where the ball lies relative to the head
    public ActionArgs ClassifyDirection(Vector3 acceleration)
    {
        // The tests run in a fixed order, Z first, then Y, then X, and the first match wins: (4,
        // -3, 6) gives FORWARD because Z exceeds 5, while (4, -3, 2) gives RIGHT. The Z test is
        // strict (> 5) but the Y and X tests include ±3, so Y = -3 already gives RIGHT. Any vector
        // with Z at most 5 and both |Y| and |X| under 3 gives FORWARD.
        ActionArgs direction = ActionArgs.FORWARD;

        //Determines which position the ball is in according to the varibale given
        if (acceleration.Z > 5)   //If it sees a ball in the distance
            direction = ActionArgs.FORWARD;
        else if (acceleration.Y <= -3) //If the ball is to the right side of the robot head
            direction = ActionArgs.RIGHT;
        else if (acceleration.Y >= 3) //If the ball is to the left side of the robot head 
            direction = ActionArgs.LEFT;
        else if (acceleration.X <= -3) //If the ball is below the robot facing the ball on its side right
            direction = ActionArgs.BACKRIGHT;
        else if (acceleration.X >= 3) //If the ball is below the robot facing the ball on its side left
            direction = ActionArgs.BACKLEFT;
        else // If the ball is directly infornt, or right infront of the robot, or close to the robot
            direction = ActionArgs.FORWARD;

          // RIGHT and LEFT are the only results that DispatchPose maps to a sequence, belly and
          // back respectively; FORWARD, BACKRIGHT and BACKLEFT make it return FAILURE.
          return direction;
        
    }


    
    //Sets the limbs for the tackle according to the distance
    public StepResult DiveLeft(double distance, Vector3 position)
    {
        // At 30 or less only seven joints get targets: the three arm joints at gain 20, the left
        // leg's joints 2 and 6 at 25 and the right leg's at 5; no other joint is commanded.
        if (distance <= 30)
        {
            HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromDegrees(-100), 20);
            HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromDegrees(80), 20);
            HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromDegrees(20), 20);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(-25), 25);
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(-25), 5);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(-45), 25);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(-25), 5);
        }

        // Above 30 all twenty joints are commanded at gain 5, with the same three arm targets as
        // the close branch and zero for every other joint, so here the left leg's joints 2 and 6
        // go to 0 instead of -25 and -45.
        if (distance > 30)
        {
            HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromDegrees(-100), 5);
            HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromDegrees(80), 5);
            HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromDegrees(20), 5);
            HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(0), 5);
        }

        // Above 150 the first left arm joint is commanded a second time in the same call, now to
        // -120 degrees at gain 25, after the 80 degree target sent just above.
        if (distance > 150)
        {
            HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromDegrees(-120), 25);
        }
        // SUCCESS here needs both a distance above 200 and the pose estimate more than 1 away from
        // position; with distance 250 and the estimate 0.5 from position, control falls through to
        // the check below and returns RUNNING.
        if (distance > 200 && Geometry.Distance(pose.GetEstimatedPosition(), position) > 1)
        {
            return StepResult.SUCCESS;
        }

        // Distance 850 or more returns SUCCESS regardless of the position check, so distance 900
        // ends the dive even when the estimate sits at position; any distance of 200 or less
        // returns RUNNING.
        if (distance < 850)
        {
            return StepResult.RUNNING;
        }
        else
        {
            return StepResult.SUCCESS;
        }
    }
}
