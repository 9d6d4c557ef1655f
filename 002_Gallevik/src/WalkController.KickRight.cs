/*
 * Scripts timed joint motions: each public method takes a tick count n, drives the robot to a
 * start pose on every early tick, then sends hinge targets through
 * HingeControlFunctions.MoveToWithGain only on the exact ticks its keyframes name. It returns
 * StepResult.Sit until its own end tick and StepResult.Stand from then on. The caller must raise n
 * by one per call, because a skipped value silently skips that tick's keyframe. PlayKeyframesA and
 * PlayKeyframesE read the same 26-value table, while KickRight, PlayKeyframesC and PlayKeyframesD
 * use literal angles. No method keeps state of its own between calls, so timing comes from n
 * alone.
 */
using System;
using TinMan;

internal sealed partial class WalkController
{
    /// <summary>
    /// Plays a two-keyframe sequence whose angles, gain scales and delays all come from
    /// paramenters. With the table as written, ticks 0–29 hold the stance at gain 8.0 and tick 30
    /// sets the first keyframe. Tick 45 sets the second, tick 63 prints "Fallen Down" and returns
    /// to the stance at gain 2.0, and Sit turns to Stand at tick 120.
    /// </summary>
    public StepResult PlayKeyframesA(int n)
    {
        // Index layout: 0–10 are first-keyframe angles in degrees, 11 is its speed and 12 is the
        // tick delay to the second keyframe. 13–23 are second-keyframe angles, 24 is its speed and
        // 25 is the delay from the second keyframe to the stance reset. PlayKeyframesE holds an
        // identical copy, so an edit here has to be repeated there to keep the two methods in
        // step.
        double[] paramenters = new double[]{
            -7.5603299497442,0.4867018100278,5.96503322709587,7.68792464290184,-14.4838070629554,
            3.56080131957345,-9.24338623892676,28.1320931567495,-13.0311413584422,-5.76006507117305,
            -46.9388018934703,3.3938890241058,15.8527505769641,-4.45172550876241,-0.267501890783895,
            -7.58708822056049,6.94186825209385,45.1028123102629,1.21633333070964,-8.08190208770423,
            -33.1432107696978,2.4852045273805,-3.46981122925403,0.776768731315049,8.50283908913975,18.2698805929487};
        double SPEED = 3.0;
        int BASE_TIME = 30;
        // Runs on every tick before 30, so the stance command is sent again on each call rather
        // than once.
        if (n < BASE_TIME)
        {
            MoveToStance(8.0);
        }
        if(n == BASE_TIME)
        {
            // SPEED becomes 3.3938890241058, so a 1.5 multiplier gives a gain of about 5.09 and a
            // 5.0 multiplier about 16.97.
            SPEED = paramenters[11];
            // Both J1 hinges receive the same angle, paramenters[0].
            HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromDegrees(paramenters[0]), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromDegrees(paramenters[0]), 1.5 * SPEED);
			// Compared with PlayKeyframesE, this method sends the J2–J6 indices to the opposite
			// side and negates the values for J2 and J6, while J3, J4 and J5 keep their sign. The
			// -5 and +5 offsets travel with their index.
			HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(-1* paramenters[1]), 1.5 * SPEED);
			HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(-5+paramenters[2]), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(-1*paramenters[3]), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(paramenters[4]), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(5+paramenters[5]), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(-1*paramenters[6]), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(paramenters[7]), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(-1*paramenters[8]), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(paramenters[9]), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(paramenters[10]), 1.0 * SPEED);
        }
                   
		// The cast truncates toward zero, so (int)15.8527505769641 is 15 and this block fires at
		// tick 45. These are separate if statements, so a delay that truncated to 0 would run this
		// block on tick 30, right after the first keyframe's calls.
		if (n == BASE_TIME + (int)paramenters[12])
		{
			// SPEED becomes 8.50283908913975, so the 8.0 multipliers on RLJ3 and RLJ4 give gains
			// of about 68.0.
			SPEED = paramenters[24];
			HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromDegrees(paramenters[13]), 1.5 * SPEED);
			HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromDegrees(paramenters[13]), 1.5 * SPEED);
			HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(-1*paramenters[14]), 1.5 * SPEED);
			HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(-15+paramenters[15]), 1.5 * SPEED);
			HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(-1*paramenters[16]), 4.0 * SPEED);
			HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(paramenters[17]), 8.0 * SPEED);
			HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(15+paramenters[18]), 2.0 * SPEED);
			HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(-1*paramenters[19]), 2.0 * SPEED);
			HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(paramenters[20]), 2.0 * SPEED);
			HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(-1*paramenters[21]), 2.0 * SPEED);
			HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(paramenters[22]), 6.0 * SPEED);
			HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(paramenters[23]), 8.0 * SPEED);
		}
                    
         // Fires at 30 + 15 + (int)18.2698805929487 = 63. Only the tick count selects this branch;
         // no joint or sensor value is checked before the message is printed.
         if (n == BASE_TIME + (int)paramenters[12]+(int)paramenters[25])
         {
            Console.WriteLine("Fallen Down");
            // The stance is requested here at gain 2.0, against 8.0 in the start phase.
            MoveToStance(2.0);
         }

        // The end tick is fixed at 120 and does not follow paramenters[12] or [25]. Delays summing
        // past 90 would therefore place keyframes after the tick where Stand is first returned.
        if (n >= BASE_TIME+90)
        {
            return StepResult.Stand;
        }
        return StepResult.Sit;
    }
	
    /// <summary>
    /// Plays three fixed keyframes on the J2–J6 joints of the RLJ and LLJ sets, and never commands
    /// the J1 joints. Ticks 0–9 hold the stance at gain 8.0, tick 10 sets the first keyframe and
    /// tick 30 the second. Tick 45 prints "Fallen Down" and sends all ten joints to 0 degrees, and
    /// Stand is returned from tick 50.
    /// </summary>
    public StepResult KickRight(int n)
    {
		double SPEED=3.0;
		int BASE_TIME=10;
        if(n<BASE_TIME)
        {
            MoveToStance(8.0);
        }
        // BASE_TIME+40-40 is just 10. Every tick here is written as an offset minus 40, so the
        // frames land 0, 20 and 35 ticks after BASE_TIME and the end falls at 50.
        if(n==BASE_TIME+40-40)
        {
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(-5), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(-15), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(10), 1.0 * SPEED);
            // RLJ5 and RLJ6 get the largest gain in this frame, 5.0 × 3.0 = 15, against 3.0 to 4.5
            // for the others.
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(30), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(15), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(-40), 1.0 * SPEED);
        }
        if(n==BASE_TIME+60-40)
        {
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 4.0 * SPEED);
            // RLJ3 is driven to 50 degrees with the method's highest gain, 8.0 × 3.0 = 24, shared
            // only with RLJ4.
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(50), 8.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(10), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(-40), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(0), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 6.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 8.0 * SPEED);
        }
        // Zeroes the joints with literal calls, where PlayKeyframesA and PlayKeyframesE call
        // MoveToStance(2.0) at the matching point.
        if(n==BASE_TIME+75-40)
        {
            Console.WriteLine("Fallen Down");
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 6.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(0), 6.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 3.0 * SPEED);
        }
        // Stand is returned from tick 50, five ticks after the zeroing frame.
        if (n >= BASE_TIME+90-40)
        {
            return StepResult.Stand;
        }
        return StepResult.Sit;
    }
    /// <summary>
    /// Plays seven keyframes after a zero-pose start, with SPEED 1.5, half that of the other
    /// methods, so a 1.5 multiplier gives a gain of 2.25. Ticks 0–39 call MoveToZeroPose and ticks
    /// 40 and 41 send nothing. Keyframes land at 42, 60, 80, 100, 110, 115 and 120, and Stand is
    /// returned from 140. The first four keyframes match PlayKeyframesD apart from LLJ3's angle and
    /// LLJ4's gain in the fourth.
    /// </summary>
    public StepResult PlayKeyframesC(int n)
    {
		double SPEED=1.5;
		int BASE_TIME=40;
        if(n<BASE_TIME)
        {
            // Unlike PlayKeyframesA, PlayKeyframesE and KickRight, this start phase calls
            // MoveToZeroPose, which takes no gain argument.
            MoveToZeroPose();
        }
        // Starts two ticks after the zero-pose phase ends, leaving ticks 40 and 41 without any
        // joint command.
        if(n==BASE_TIME+2)
        {
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(-5), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(-13), 1.0 * SPEED);
            // LLJ5 and LLJ6 carry the 5.0 multiplier in the first three frames, a gain of 7.5 at
            // SPEED 1.5.
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(13), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 1.0 * SPEED);
        }
        if(n==BASE_TIME+20)
        {
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(20), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(-5), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(-10), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(24), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(-15), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(-37), 1.0 * SPEED);
        }
         if(n==BASE_TIME+40)
        {
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(5), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(-15), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(-10), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(30), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(-15), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(-40), 1.0 * SPEED);
        }
        if(n==BASE_TIME+60)
        {
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 4.0 * SPEED);
            // LLJ3 goes to 20 degrees here at gain 8.0 × 1.5 = 12. PlayKeyframesD uses 50 degrees
            // for the same joint at 8.0 × 3.0 = 24.
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(20), 8.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(-10), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(-40), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(0), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 6.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 6.0 * SPEED);
        }
        // Only LLJ2 is commanded here, and no other joint gets a new command until tick 120.
        if(n==BASE_TIME+70)
        {
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(20), 6.0 * SPEED);
        }
        // Five ticks later LLJ2 reverses to -30 degrees at gain 12 and LLJ3 goes to 50 degrees at
        // gain 9.
        if(n==BASE_TIME+75)
        {
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(-30), 8.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(50), 6.0 * SPEED);
        }
        // Returns all ten joints to 0 degrees with the same multipliers as PlayKeyframesD's
        // closing frame, but prints no message.
        if(n==BASE_TIME+80)
        {
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 6.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(0), 6.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 3.0 * SPEED);
        }
         // Stand is returned from tick 140, 20 ticks after the zeroing frame.
         if (n >= BASE_TIME+100)
        {
            return StepResult.Stand;
        }
        return StepResult.Sit;
    }  

    /// <summary>
    /// Uses the same start phase and first three keyframes as PlayKeyframesC, but at SPEED 3.0 and
    /// with BASE_TIME 20. Ticks 0–19 hold the zero pose and keyframes land at 22, 40 and 60, then
    /// at 80. Tick 95 prints "Fallen Down" and zeroes all joints, and Stand is returned from 115.
    /// Doubling SPEED doubles every gain, so a 1.0 multiplier gives 3.0 here and 1.5 in C.
    /// </summary>
    public StepResult PlayKeyframesD(int n)
    {
		double SPEED=3.0;
		int BASE_TIME=20;
        if(n<BASE_TIME)
        {
            MoveToZeroPose();
        }
        if(n==BASE_TIME+2)
        {
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(-5), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(-13), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(13), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 1.0 * SPEED);
        }
        if(n==BASE_TIME+20)
        {
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(20), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(-5), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(-10), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(24), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(-15), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(-37), 1.0 * SPEED);
        }
         if(n==BASE_TIME+40)
        {
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(5), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(-15), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(-10), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(30), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(-15), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(-40), 1.0 * SPEED);
        }
        if(n==BASE_TIME+60)
        {
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 4.0 * SPEED);
            // LLJ3 goes to 50 degrees rather than C's 20, and LLJ4 below uses an 8.0 multiplier
            // (gain 24) where C uses 6.0.
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(50), 8.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(-10), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(-40), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(0), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 6.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 8.0 * SPEED);
        }
        // At tick 95 this prints the message and zeroes the ten joints with the same multipliers
        // as C's tick-120 frame.
        if(n==BASE_TIME+75)
        {
            Console.WriteLine("Fallen Down");
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(0), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 6.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(0), 6.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 3.0 * SPEED);
        }
         // Stand is returned from tick 115, 20 ticks after the zeroing frame.
         if (n >= BASE_TIME+95)
        {
            return StepResult.Stand;
        }
        return StepResult.Sit;
    }  	

    /// <summary>
    /// Uses the same table, ticks and gain multipliers as PlayKeyframesA: stance until 30,
    /// keyframes at 30 and 45, and the reset at 63. It differs in two ways: the J2–J6 values go to
    /// the opposite side's joints without sign changes, and Stand starts at tick 125 instead of
    /// 120.
    /// </summary>
    public StepResult PlayKeyframesE(int n)
    {
        double[] paramenters = new double[]{
            -7.5603299497442,0.4867018100278,5.96503322709587,7.68792464290184,-14.4838070629554,
            3.56080131957345,-9.24338623892676,28.1320931567495,-13.0311413584422,-5.76006507117305,
            -46.9388018934703,3.3938890241058,15.8527505769641,-4.45172550876241,-0.267501890783895,
            -7.58708822056049,6.94186825209385,45.1028123102629,1.21633333070964,-8.08190208770423,
            -33.1432107696978,2.4852045273805,-3.46981122925403,0.776768731315049,8.50283908913975,18.2698805929487};
        double SPEED = 3.0;
        int BASE_TIME = 30;
        if (n < BASE_TIME)
        {
            MoveToStance(8.0);
        }
        if(n == BASE_TIME)
        {
            SPEED = paramenters[11];
            HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromDegrees(paramenters[0]), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromDegrees(paramenters[0]), 1.5 * SPEED);
            // paramenters[1] goes to RLJ2 unnegated here, and paramenters[6] goes to RLJ6 below.
            // PlayKeyframesA instead sends -paramenters[1] to LLJ2 and -paramenters[6] to LLJ6.
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(paramenters[1]), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(-5+paramenters[2]), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(paramenters[3]), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(paramenters[4]), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(5+paramenters[5]), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(paramenters[6]), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(paramenters[7]), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(paramenters[8]), 5.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(paramenters[9]), 1.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(paramenters[10]), 1.0 * SPEED);
        }
        // Truncation gives tick 45. A delay that truncated to 0 would run this block on tick 30,
        // after the first keyframe's calls.
        if (n == BASE_TIME + (int)paramenters[12])
        {
            SPEED = paramenters[24];
            HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromDegrees(paramenters[13]), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromDegrees(paramenters[13]), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(paramenters[14]), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(-15+paramenters[15]), 1.5 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(paramenters[16]), 4.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(paramenters[17]), 8.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(15+paramenters[18]), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(paramenters[19]), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(paramenters[20]), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(paramenters[21]), 2.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(paramenters[22]), 6.0 * SPEED);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(paramenters[23]), 8.0 * SPEED);
        }
        // Fires at tick 30 + 15 + 18 = 63, printing the message and requesting the stance at gain
        // 2.0.
        if (n == BASE_TIME + (int)paramenters[12]+(int)paramenters[25])
        {
            Console.WriteLine("Fallen Down");
            MoveToStance(2.0);
        }
        // Ends at BASE_TIME+95 = 125, five ticks later than PlayKeyframesA, so the caller sees Sit
        // for 62 ticks after the reset instead of 57.
        if (n >= BASE_TIME+95)
        {
            return StepResult.Stand;
        }
        return StepResult.Sit;
    }
}
