internal sealed partial class WalkController
{
    /// <summary>
    /// Runs one gait tick and always returns InProgress. A turn-first call hands the tick to
    /// SmallTurn; otherwise it drives the leg joints by speed and records commanded and
    /// measured angles in State.
    /// </summary>
    public StepResult WalkToFast(TinMan.ISimulationContext context, TinMan.PerceptorState perceptorState, int simTime, double phase, TinMan.Vector3 target, double reservedA, double reservedB, double kickGain, bool turnFirst, bool isStepping, int turnDirection)
	{
        double gain = 0.0;

		double distance;
		double period;
		double heading;
		int i;

        this.pose.GetEstimatedPosition();

        this.pose.GetEstimatedPosition();

        {
            this.pose.GetNormalisedHeading();
        }
        distance = Geometry.Distance(this.pose.GetEstimatedPosition(), target);

		period = 0.32;
		phase = simTime / 50.0;
        if (simTime == 1)
        {
            // Only the tick with simTime 1 resets LastStep, Finished and PreferTurn, so the turn
            // choice is fixed for the rest of the run. A turnDirection of 1 forces PreferTurn and
            // 2 clears it. Any other value decides by distance: a target 1.5 away sets it and one
            // 0.8 away clears it.
            this.LastStep = 0;
            this.Finished = false;

            if (turnDirection == 1)
            {
                this.PreferTurn = true;
            }
            else if (turnDirection == 2)
            {
                this.PreferTurn = false;
            }
            else
            {
                this.PreferTurn = (distance > 1.0);
            }
        }

		if (turnFirst && !this.Finished)
		{
		
			// Both branches call SmallTurn with the same arguments. PreferTurn changes only which
			// NextBehaviour is published, Turn or SmallTurn.
			if(this.PreferTurn) 
			{
				this.State.NextBehaviour = PlayerMotion.Turn;
				SmallTurn(context, perceptorState, simTime, phase, target, 2, 0.44, false); //2, 25 degree
			}
			else
			{
				this.State.NextBehaviour = PlayerMotion.SmallTurn;
				SmallTurn(context, perceptorState, simTime, phase, target, 2, 0.44, false); //2, 25 degree
			}

			// LastStep records the tick of the latest turn call. The method returns before any leg
			// joint is commanded, so a turn tick leaves the leg speeds and State histories as the
			// previous tick set them.
			LastStep = simTime;
			return StepResult.InProgress;
		}

        if (this.State.NextBehaviour == PlayerMotion.Turn || this.State.NextBehaviour == PlayerMotion.SmallTurn)
        {
            // Once the robot walks again, a turn behaviour left over from the turn-first path is
            // cleared to Idle. Any other behaviour stays as it is.
            this.State.NextBehaviour = PlayerMotion.Idle;
        }
        if (!isStepping)
        {
			// Without stepping, the gain ramps up with simTime in bands of 20 ticks. For example,
			// simTime 45 gives 5.0, and 100 or more gives 8.0. Gain and the local gain are both
			// set, because the local scales the angle errors and the field feeds the ball test and
			// State.
			if (simTime < 20) {gain = Gain = 2.0;}
			else if (simTime < 40) {gain = Gain = 4.0;}
			else if (simTime < 60) {gain = Gain = 5.0;}
			else if (simTime < 80) {gain = Gain = 6.0;}
			else if (simTime < 100) {gain = Gain = 7.0;}
			else {gain = Gain = 8.0;}

			// Before tick 100, LAJ1/RAJ1 are driven to -60 degrees and LAJ2/RAJ2 to 0. From tick
			// 100 on they take the same radian pose as the stepping branch below.
			if (simTime < 100)
			{
                TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LAJ1, TinMan.Angle.FromDegrees(-60.0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RAJ1, TinMan.Angle.FromDegrees(-60.0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LAJ2, TinMan.Angle.FromDegrees(0.0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RAJ2, TinMan.Angle.FromDegrees(0.0), gain);
			}
			else
			{
				TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LAJ1, TinMan.Angle.FromRadians(-2.0), gain);
				TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RAJ1, TinMan.Angle.FromRadians(-2.0), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LAJ2, TinMan.Angle.FromRadians(0.35), gain);
                TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RAJ2, TinMan.Angle.FromRadians(-0.35), gain);
			}
            // The LAJ3/RAJ3 and LAJ4/RAJ4 targets are mirrored in sign, and they are the same in
            // both branches.
            TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LAJ3, TinMan.Angle.FromRadians(-1.40), gain);
            TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RAJ3, TinMan.Angle.FromRadians(1.40), gain);
            TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LAJ4, TinMan.Angle.FromRadians(-0.52), gain);
            TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RAJ4, TinMan.Angle.FromRadians(0.52), gain);
        }
        else	//if it is already stepping and trying to kick
        {
            // While stepping, kickGain is used at once with no ramp. It also drives the speed
            // scaling and the Gain < 5 ball test below.
            gain = Gain = kickGain;
            TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LAJ1, TinMan.Angle.FromRadians(-2.0), gain);
            TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RAJ1, TinMan.Angle.FromRadians(-2.0), gain);
            TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LAJ2, TinMan.Angle.FromRadians(0.35), gain);
            TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RAJ2, TinMan.Angle.FromRadians(-0.35), gain);
            TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LAJ3, TinMan.Angle.FromRadians(-1.40), gain);
            TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RAJ3, TinMan.Angle.FromRadians(1.40), gain);
            TinMan.HingeControlFunctions.MoveToWithGain(this.robot.LAJ4, TinMan.Angle.FromRadians(-0.52), gain);
            TinMan.HingeControlFunctions.MoveToWithGain(this.robot.RAJ4, TinMan.Angle.FromRadians(0.52), gain);
        }

        {
			// The array slots do not follow joint number. Slot 1 is LLJ3 and slots 3/4 are
			// LLJ2/RLJ2. targetAngles and the DesiredSpeed assignments below use the same slot
			// meaning, so any reordering must change all three together. The angles are read
			// before new speeds are set this tick.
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
		
            // Slot 0 is the only target for LLJ1 and RLJ1 alike. Its error is measured on LLJ1
            // alone and then applied to both joints.
            this.targetAngles[0] = -0.02;
			// phase is recomputed from simTime, so 2π·phase/period equals 2π·simTime/16 and one
			// gait cycle lasts 16 ticks. The left and right knee-like slots are π apart, so they
			// alternate. Slot 1 swings from -0.368 to 1.132, and slot 2 has a slightly smaller
			// amplitude of 0.72.
			this.targetAngles[1] = 0.382 + 0.75 * System.Math.Sin(2.0 * System.Math.PI * phase / period - (System.Math.PI / 2.0) + 1.165);
			this.targetAngles[2] = 0.382 + 0.72 * System.Math.Sin(2.0 * System.Math.PI * phase / period + (System.Math.PI / 2.0) + 1.165);
			this.targetAngles[3] = 0.02;
			
            this.targetAngles[4] = -0.02;
			// Slots 5/6 oscillate around -0.61 and slots 7/8 around 0.465, each with amplitude
			// 0.425. Each left/right pair is in opposite phase.
			this.targetAngles[5] = -0.61 + 0.425 * System.Math.Sin(2.0 * System.Math.PI * phase / period - (System.Math.PI / 2.0) - 1.115);
			this.targetAngles[6] = -0.61 + 0.425 * System.Math.Sin(2.0 * System.Math.PI * phase / period + (System.Math.PI / 2.0) - 1.115);
            this.targetAngles[7] = 0.465 + 0.425 * System.Math.Sin(2.0 * System.Math.PI * phase / period + (System.Math.PI / 2.0) - 0.325);
            this.targetAngles[8] = 0.465 + 0.425 * System.Math.Sin(2.0 * System.Math.PI * phase / period - (System.Math.PI / 2.0) - 0.325);

			this.targetAngles[9] = -0.02;
            this.targetAngles[10] = 0.02;

			this.targetHeading = Geometry.Angle(this.pose.GetEstimatedPosition(), target);
            heading = this.pose.GetNormalisedHeading();

			// Only errors below -π are wrapped. For example, a target of -3.0 against a heading of
			// 3.0 gives -6.0, which becomes about 0.283. The error is taken before targetHeading
			// is remapped below.
			this.headingError = this.targetHeading - heading;
			
			if (this.headingError < -System.Math.PI)
				{this.headingError = 2.0 * System.Math.PI + this.headingError;}

			// A negative target heading is moved into [0, 2π) so it can be compared with the
			// normalised heading. For example, -0.5 becomes about 5.783.
			if (this.targetHeading < 0.0)
				{this.targetHeading = System.Math.PI + (System.Math.PI + this.targetHeading);}


			System.Console.WriteLine("now target is ");

			// A visible ball overrides the heading-based steering. At low gain with the ball
			// within 10 degrees either side, the roll slots 3, 4, 9 and 10 keep constant ±0.02
			// targets. Otherwise they oscillate with amplitude 0.03, shifted by -0.01 for a ball
			// at negative theta and by +0.01 for zero or positive theta.
			if (this.State.BallPolar != null)
			{
				if (this.Gain < 5.0 && System.Math.Abs(this.State.BallPolar.Value.Theta.Degrees) < 10)
				{
					this.targetAngles[3] = 0.02;
					this.targetAngles[4] = -0.02;
					this.targetAngles[9] = -0.02;
					this.targetAngles[10] = 0.02;
				}
				else
				{
                    if (this.State.BallPolar.Value.Theta.Degrees < 0)
					{
						this.targetAngles[3] = 0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period - (System.Math.PI / 2.0) - 0.3) - 0.01;
						this.targetAngles[4] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period + (System.Math.PI / 2.0) - 0.3) - 0.01;
						this.targetAngles[9] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period + (System.Math.PI / 2.0) - 0.3) - 0.01;
						this.targetAngles[10] = 0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period - (System.Math.PI / 2.0) - 0.3) - 0.01;
					}
					else
					{
						this.targetAngles[3] = 0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period - (System.Math.PI / 2.0) - 0.3) + 0.01;
						this.targetAngles[4] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period + (System.Math.PI / 2.0) - 0.3) + 0.01;
						this.targetAngles[9] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period + (System.Math.PI / 2.0) - 0.3) + 0.01;
						this.targetAngles[10] = 0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period - (System.Math.PI / 2.0) - 0.3) + 0.01;
					}
				}
			}
            else if ((System.Math.Abs(this.pose.GetNormalisedHeading() - this.targetHeading) < 0.13 || System.Math.Abs(this.pose.GetNormalisedHeading() - this.targetHeading) > 6.15) || this.Gain < 5.0)
			{
                //walk forward normally, move straight
                //if a close to forward body orientation and has an target then move forward
                this.targetAngles[3] = 0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period - (System.Math.PI / 2.0) - 0.3);
                this.targetAngles[4] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period + (System.Math.PI / 2.0) - 0.3);
                this.targetAngles[9] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period + (System.Math.PI / 2.0) - 0.3);
                this.targetAngles[10] = 0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period - (System.Math.PI / 2.0) - 0.3);
			}
            else if (this.headingError < 0.0)
            {
				// The branches from here on are reached only with no ball, Gain at least 5, and a
				// heading that differs from targetHeading by between 0.13 and 6.15 rad.
				// Differences above 6.15 count as aligned, because they lie within about 0.133 of
				// a full turn. A negative heading error shifts the roll oscillation by -0.01.
				this.targetAngles[3] = 0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period - (System.Math.PI / 2.0) - 0.3) - 0.01;
				this.targetAngles[4] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period + (System.Math.PI / 2.0) - 0.3) - 0.01;
				this.targetAngles[9] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period + (System.Math.PI / 2.0) - 0.3) - 0.01;
				this.targetAngles[10] = 0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period - (System.Math.PI / 2.0) - 0.3) - 0.01;
            }
            else if (this.headingError > 0.0) //left
            {
                // A positive error shifts the oscillation by +0.01. An error of exactly 0.0
                // matches neither branch, so the constant ±0.02 roll targets set above remain.
                this.targetAngles[3] = 0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period - (System.Math.PI / 2.0) - 0.3) + 0.01;
				this.targetAngles[4] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period + (System.Math.PI / 2.0) - 0.3) + 0.01;
				this.targetAngles[9] = -0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period + (System.Math.PI / 2.0) - 0.3) + 0.01;
				this.targetAngles[10] = 0.03 + 0.03 * System.Math.Sin(2.0 * System.Math.PI * phase / period - (System.Math.PI / 2.0) - 0.3) + 0.01;
            }

			for(i=0; i<11; i++)
			{
                // The control is proportional: each slot's desired speed is gain times its angle
                // gap. For example, gain 8, target 0.5 and current 0.3 give 1.6 rad/s.
                this.angleErrors[i] = gain * (this.targetAngles[i] - this.currentAngles[i]);
			}

			// SpeedFactor, TurnLimit and SpeedLimit all receive Gain. SteerBias and NoiseLevel
			// receive the fixed period of 0.32, and BallVector holds the walk target.
			this.State.SpeedFactor = this.Gain;
			this.State.SteerBias = period;

            System.Console.WriteLine(simTime + " max joint speed " + this.Gain + " control model: " + this.State.NextBehaviour + StringTable.Lookup(-2094384528));


			this.State.TurnLimit = this.Gain;
			this.State.SpeedLimit = this.Gain;
			this.State.NoiseLevel = period;
			this.State.BallVector = target;

            // Index 1 of each history holds this tick's commanded value and index 0 holds a
            // measured joint angle. In the first eight histories, index 1 is fixed except HeadYaw
            // and LeftHand. Those two oscillate around -2.0 with amplitude 0.57, π apart.
            this.State.HeadYawHistory[1] = -2.0 + 0.57 * System.Math.Sin(2.0 * System.Math.PI * phase / period + (System.Math.PI / 2.0) + 1.0);
			this.State.HeadPitchHistory[1] = 0.35;
			this.State.LeftFootHistory[1] = -1.4;
			this.State.RightFootHistory[1] = -0.52;
			this.State.LeftHandHistory[1] = -2.0 + 0.57 * System.Math.Sin(2.0 * System.Math.PI * phase / period - (System.Math.PI / 2.0) + 1.0);
			this.State.RightHandHistory[1] = -0.35;
			this.State.LeftHipHistory[1] = 1.4;
			this.State.RightHipHistory[1] = 0.52;

			// Each leg history pairs index 1, a targetAngles slot, with index 0, a reading of the
			// same joint. For example, KneePitch gets slot 1 and LLJ3, and ShoulderPitch gets slot
			// 0 and RLJ1.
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

            // The desired speeds follow the slot mapping used when reading. Both hip joints 1
            // share angleErrors[0], while every other left/right pair gets its own slot.
            this.robot.LLJ1.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(this.angleErrors[0]);
            this.robot.RLJ1.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(this.angleErrors[0]);

			this.robot.LLJ2.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(this.angleErrors[3]);
            this.robot.RLJ2.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(this.angleErrors[4]);
			
            this.robot.LLJ3.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(this.angleErrors[1]);
            this.robot.RLJ3.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(this.angleErrors[2]);
			
            this.robot.LLJ4.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(this.angleErrors[5]);
            this.robot.RLJ4.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(this.angleErrors[6]);

            this.robot.LLJ5.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(this.angleErrors[7]);
            this.robot.RLJ5.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(this.angleErrors[8]);
            
            this.robot.LLJ6.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(this.angleErrors[9]);
            this.robot.RLJ6.DesiredSpeed = TinMan.AngularSpeed.FromRadiansPerSecond(this.angleErrors[10]);	
		
			// These readings are taken after this tick's speed commands have been issued.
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
		
			return StepResult.InProgress;
		}
	}
}
