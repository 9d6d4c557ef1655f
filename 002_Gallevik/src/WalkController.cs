/*
 * Drives a simulated humanoid's legs and arms through a sine-based walking gait and a few fixed
 * postures, as one part of a partial class. The per-tick entry is UpdateGait. It ramps a gain up
 * with the step count and reads the leg hinge angles into currentAngles. It then builds sine
 * targets in targetAngles, turns the differences into hinge speeds through angleErrors, and writes
 * targets and readings into the shared SoccerAgent. Steering comes from small offsets added to
 * four leg targets, chosen from the localiser's pose or the ball bearing. MoveToStance and
 * MoveToReadyPose set whole-body postures directly, and two geometric tests check where a point
 * lies relative to the robot.
 */
using System;
using TinMan;

internal sealed partial class WalkController
{
    private NaoBody robot;
    /// <summary>
    /// Shared agent state: UpdateGait reads the final-kick flag and ball data from it, and writes
    /// gait values and angle histories into it.
    /// </summary>
    private SoccerAgent State;

    /// <summary>
    /// Measured leg angles in radians, refreshed at the start of each UpdateGait call into slots 2
    /// to 12, using the same slot numbering as targetAngles and angleErrors.
    /// </summary>
    private double[] currentAngles;
    /// <summary>
    /// Gait targets per slot. UpdateGait rewrites slots 2 to 4 and 7 to 10 on every call, and slots
    /// 5, 6, 11 and 12 in its steering branches.
    /// </summary>
    private double[] targetAngles;
    /// <summary>
    /// Per-slot Gain × (target − measured), sent directly to a hinge as its speed in radians per
    /// second.
    /// </summary>
    private double[] angleErrors;

    /// <summary>
    /// Localiser queried for estimated position and normalised heading when UpdateGait computes
    /// steering.
    /// </summary>
    private ParticleLocaliser pose;
    private DebugLogger logger;

    public bool Finished;

    private int LastStep;
    /// <summary>
    /// Effective gain for the current tick after the start-up ramp in UpdateGait. It is copied into
    /// several SoccerAgent fields and also read back through StepCount and WalkDistance.
    /// </summary>
    public double Gain;
    public double StepCount { get { return Gain; } }
    public double WalkDistance { get { return Gain; } }
    /// <summary>
    /// Target bearing minus current heading, taken before targetHeading is remapped. Its sign picks
    /// the steering offset.
    /// </summary>
    private double headingError;
    /// <summary>
    /// Initialised to TurnSide.None. Side and myFootSide return it unchanged.
    /// </summary>
    public TurnSide Phase;
    public TurnSide Side { get { return Phase; } }
    public TurnSide myFootSide { get { return Phase; } }

    /// <summary>
    /// Bearing from the estimated position to the walk target, remapped by UpdateGait into 0 to 2π.
    /// </summary>
    private double targetHeading;
    private bool isStanding;
    private int phase;
    private bool PreferTurn;
    private bool avoiding;
    protected SituationChecks Planner;

    private int tickCount;

    /// <summary>
    /// Constructor
    /// </summary>
    public WalkController(NaoBody body, ParticleLocaliser pose, DebugLogger logger, SoccerAgent state)
    {
        // The arrays hold 18 and 20 entries, but UpdateGait touches only slots 0 to 12. Planner is
        // built from the same localiser and state this controller uses.
        this.State = state;
        this.robot = body;
        this.currentAngles = new double[18];
        this.targetAngles = new double[20];
        this.angleErrors = new double[18];
        for (int i = 0; i < 20; i++)
        {
            this.targetAngles[0] = 0.0;
        }
        this.pose = pose;
        this.logger = logger;
        this.Finished = false;
        this.Phase = TurnSide.None;
        this.headingError = 0.0;
        this.isStanding = true;
        this.phase = 0;
        this.PreferTurn = true;
        this.avoiding = false;
        this.Planner = new SituationChecks(this.pose, this.State);
        this.tickCount = 0;
    }

    /// <summary>
    /// Compares the squared planar distance with the squared radius, so no square root is taken and
    /// Z is ignored. For example, dx 0.03 and dy 0.02 give 0.0013, below 0.0016, so the result is
    /// true. The comparison is strict, so a point exactly 0.04 away is not near.
    /// </summary>
    public bool IsNear(Vector3 ball, Vector3 robot)
    {
        double ballX = ball.X;
        double ballY = ball.Y;
        double robotX = robot.X;
        double robotY = robot.Y;

        double radius = 0.04;

        if (Math.Pow(ballX - robotX, 2) + Math.Pow(ballY - robotY, 2) < Math.Pow(radius, 2))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Builds a rectangle in the robot's heading frame (heading in radians) and tests the point
    /// against its four edges with dot products. The rectangle's length and left extent both equal
    /// the point's own distance, so those two far edges can never exclude it. The result is
    /// therefore true exactly when the point is not behind the robot and lies no more than 0.1 to
    /// its right. With heading 0 and the robot at the origin, (0.3, −0.05) is inside, while (0.3,
    /// −0.2) and (−0.01, 0) are not.
    /// </summary>
    public bool IsInsideFootprint(Vector3 point, Vector3 robot, double heading)
    {
        double size = Geometry.Distance(point, robot);
        double robotX = robot.X;
        double robotY = robot.Y;
        // corner sits 0.1 along heading − π/2, the robot's right side. side sits size along
        // heading + π/2, to the left.
        double cornerX = robotX + 0.1 * Math.Cos(heading - Math.PI / 2.0);
        double cornerY = robotY + 0.1 * Math.Sin(heading - Math.PI / 2.0);
        double sideX = robotX + size * Math.Cos(heading + Math.PI / 2.0);
        double sideY = robotY + size * Math.Sin(heading + Math.PI / 2.0);

        // front lies size ahead of corner, so the rectangle spans size forward from the robot's
        // lateral line.
        double frontX = cornerX + size * Math.Cos(heading);
        double frontY = cornerY + size * Math.Sin(heading);

        // edgeA runs across the heading with length size + 0.1, and edgeB runs along it with
        // length size. They are perpendicular, so each pair of projections below bounds one axis.
        double edgeAX = sideX - cornerX;
        double edgeAY = sideY - cornerY;
        double edgeBX = frontX - cornerX;
        double edgeBY = frontY - cornerY;
        // The first pair bounds the lateral axis: the point may not lie right of corner or left of
        // side.
        if ((point.X - cornerX) * edgeAX + (point.Y - cornerY) * edgeAY < 0)
        {
            return false;
        }
        if ((point.X - sideX) * edgeAX + (point.Y - sideY) * edgeAY > 0)
        {
            return false;
        }
        // The second pair bounds the forward axis: the point may not lie behind corner's line or
        // beyond front.
        if ((point.X - cornerX) * edgeBX + (point.Y - cornerY) * edgeBY < 0)
        {
            return false;
        }
        if ((point.X - frontX) * edgeBX + (point.Y - frontY) * edgeBY > 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Both names only forward the gain to MoveToStance; neither takes a destination or starts
    /// stepping.
    /// </summary>
    public void ImmediateWalkTo(double gain) { MoveToStance(gain); }
    public void DiscreteActionFullSide(double gain) { MoveToStance(gain); }

    /// <summary>
    /// Sets every leg and arm hinge to the centre of the UpdateGait cycle. The leg values 0.6,
    /// −0.9, 0.6 and ±0.03 are the centres of its sine targets, and the arm values are the ones
    /// UpdateGait holds each tick. Walking started from this stance therefore begins mid-swing.
    /// Mirrored left/right pairs carry opposite signs.
    /// </summary>
    public void MoveToStance(double gain)
    {
        // LLJ1 and RLJ1 take 1 degree, about 0.017 rad; every other target here is given in
        // radians.
        HingeControlFunctions.MoveToWithGain(this.robot.LLJ1, Angle.FromDegrees(1.0), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RLJ1, Angle.FromDegrees(1.0), gain);

        HingeControlFunctions.MoveToWithGain(this.robot.LLJ2, Angle.FromRadians(0.03), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RLJ2, Angle.FromRadians(-0.03), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LLJ3, Angle.FromRadians(0.6), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RLJ3, Angle.FromRadians(0.6), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LLJ4, Angle.FromRadians(-0.9), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RLJ4, Angle.FromRadians(-0.9), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LLJ5, Angle.FromRadians(0.6), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RLJ5, Angle.FromRadians(0.6), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LLJ6, Angle.FromRadians(-0.03), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RLJ6, Angle.FromRadians(0.03), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ1, Angle.FromRadians(-2.0), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ1, Angle.FromRadians(-2.0), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ2, Angle.FromRadians(0.35), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ2, Angle.FromRadians(-0.35), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ3, Angle.FromRadians(-1.4), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ3, Angle.FromRadians(1.4), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ4, Angle.FromRadians(-0.52), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ4, Angle.FromRadians(0.52), gain);
    }

    /// <summary>
    /// Computes one tick of the walk. It derives phase time from step and ramps the gain, then
    /// samples the leg angles and builds sine targets with a steering offset. Finally it converts
    /// errors to hinge speeds and records targets and readings into State. It returns
    /// StepResult.Continue on every path.
    /// </summary>
    public StepResult UpdateGait(ISimulationContext context, PerceptorState state, int step, double time, Vector3 target, double speed, double turn, double gain, bool kicking, bool steady, int mode)
    {
        this.pose.GetEstimatedPosition();
        this.pose.GetEstimatedPosition();
        this.pose.GetNormalisedHeading();
        Geometry.Distance(this.pose.GetEstimatedPosition(), target);
        // Because time is step / 50, a 0.32 period spans 16 steps, and the 0.25 final-kick period
        // spans 12.5 steps.
        double period = 0.32;
        if (this.State.IsFinalKick)
        {
            period = 0.25;
        }

        double armGain;
        // Phase time comes from step alone and replaces the passed time. Step 8 gives 0.16, which
        // is half a 0.32 cycle.
        time = step / 50.0;

        // When not steady, the gain ramps up in 20-step bands from gain − 6 and reaches the full
        // gain from step 140 on. With gain 10, step 45 falls in the step < 60 band and gives 6.
        // armGain and Gain are equal in every branch, and steady mode uses the full gain at once.
        if (!steady)
        {
            if (step < 20)
            {
                armGain = this.Gain = gain - 6.0;
            }
            else if (step < 40)
            {
                armGain = this.Gain = gain - 5;
            }
            else if (step < 60)
            {
                armGain = this.Gain = gain - 4;
            }
            else if (step < 80)
            {
                armGain = this.Gain = gain - 3;
            }
            else if (step < 100)
            {
                armGain = this.Gain = gain - 2.0;
            }
            else if (step < 120)
            {
                armGain = this.Gain = gain - 1.0;
            }
            else if (step < 140)
            {
                armGain = this.Gain = gain - 0.5;
            }
            else
            {
                armGain = gain;
                this.Gain = gain;
            }
        }
        else
        {
            armGain = gain;
            this.Gain = gain;
        }

        // Slot 2 holds LLJ1's reading. Its error later drives both LLJ1 and RLJ1, which share one
        // speed.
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

        if (!steady)
        {
            this.targetAngles[2] = 0.0;
        }
        else
        {
            this.targetAngles[2] = 0.1;
        }
        // Slots 3/4, 7/8 and 9/10 each pair a left and a right sine that differ by π in phase, so
        // one side peaks when the other bottoms. The added constants (+1, −1, +0.1) shift each
        // pair's phase relative to the others. At time 0, slot 3 is 0.6 + 0.4·sin(1 − π/2) ≈ 0.38.
        this.targetAngles[3] = 0.6 + 0.4 * Math.Sin(2 * Math.PI * time / period - Math.PI / 2 + 1);
        this.targetAngles[4] = 0.6 + 0.4 * Math.Sin(2 * Math.PI * time / period + Math.PI / 2 + 1);
        this.targetAngles[7] = -0.9 + 0.3 * Math.Sin(2 * Math.PI * time / period - Math.PI / 2 - 1);
        this.targetAngles[8] = -0.9 + 0.3 * Math.Sin(2 * Math.PI * time / period + Math.PI / 2 - 1);
        this.targetAngles[9] = 0.6 + 0.3 * Math.Sin(2 * Math.PI * time / period + Math.PI / 2 + 0.1);
        this.targetAngles[10] = 0.6 + 0.3 * Math.Sin(2 * Math.PI * time / period - Math.PI / 2 + 0.1);

        // The heading error only wraps values below −π, by adding 2π. For example, a bearing of
        // −3.0 with heading 1.0 gives −4.0, which becomes about 2.28.
        this.targetHeading = Geometry.Angle(this.pose.GetEstimatedPosition(), target);
        double heading = this.pose.GetNormalisedHeading();
        this.headingError = this.targetHeading - heading;
        if (this.headingError < -Math.PI)
        {
            this.headingError = 2 * Math.PI + this.headingError;
        }

        // π + (π + θ) equals 2π + θ, so a bearing of −0.5 becomes about 5.78.
        if (this.targetHeading < 0)
        {
            this.targetHeading = (Math.PI + (Math.PI + this.targetHeading));
        }

        // When the target is the ball's known position, the ball bearing decides steering instead
        // of the pose. There is no offset while the gain is below 5 and the ball is within 10
        // degrees. Otherwise the offset is −0.01 for a negative bearing and +0.01 for zero or
        // positive.
        if (this.State.BallPolar.HasValue && this.State.BallPosition.HasValue && target == this.State.BallPosition)
        {
            if (this.Gain < 5.0 && Math.Abs(this.State.BallPolar.Value.Theta.Degrees) < 10.0)
            {
                // The four steering slots oscillate with amplitude 0.03 around ±0.03, the same
                // values MoveToStance uses. The offsets in the next branches shift all four slots
                // by the same 0.01.
                this.targetAngles[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period - Math.PI / 2 - 0.3);
                this.targetAngles[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period + Math.PI / 2 - 0.3);
                this.targetAngles[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period + Math.PI / 2 - 0.3);
                this.targetAngles[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period - Math.PI / 2 - 0.3);
            }
            else if (this.State.BallPolar.Value.Theta.Degrees < 0)
            {
                this.targetAngles[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period - Math.PI / 2 - 0.3) - 0.01;
                this.targetAngles[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period + Math.PI / 2 - 0.3) - 0.01;
                this.targetAngles[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period + Math.PI / 2 - 0.3) - 0.01;
                this.targetAngles[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period - Math.PI / 2 - 0.3) - 0.01;
            }
            else
            {
                this.targetAngles[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period - Math.PI / 2 - 0.3) + 0.01;
                this.targetAngles[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period + Math.PI / 2 - 0.3) + 0.01;
                this.targetAngles[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period + Math.PI / 2 - 0.3) + 0.01;
                this.targetAngles[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period - Math.PI / 2 - 0.3) + 0.01;
            }
        }
        else if (Math.Abs(this.pose.GetNormalisedHeading() - this.targetHeading) < 0.13 || Math.Abs(this.pose.GetNormalisedHeading() - this.targetHeading) > 6.15 || this.Gain < 5)
        {
            this.targetAngles[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period - Math.PI / 2 - 0.3);
            this.targetAngles[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period + Math.PI / 2 - 0.3);
            this.targetAngles[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period + Math.PI / 2 - 0.3);
            this.targetAngles[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period - Math.PI / 2 - 0.3);
        }
        else if (this.headingError < 0)
        {
            this.targetAngles[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period - Math.PI / 2 - 0.3) - 0.01;
            this.targetAngles[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period + Math.PI / 2 - 0.3) - 0.01;
            this.targetAngles[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period + Math.PI / 2 - 0.3) - 0.01;
            this.targetAngles[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period - Math.PI / 2 - 0.3) - 0.01;
        }
        else if (this.headingError > 0)
        {
            this.targetAngles[5] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period - Math.PI / 2 - 0.3) + 0.01;
            this.targetAngles[6] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period + Math.PI / 2 - 0.3) + 0.01;
            this.targetAngles[11] = -0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period + Math.PI / 2 - 0.3) + 0.01;
            this.targetAngles[12] = 0.03 + 0.03 * Math.Sin(2 * Math.PI * time / period - Math.PI / 2 - 0.3) + 0.01;
        }

        // Proportional control: with Gain 6, a target of 0.9 and a reading of 0.7, the hinge is
        // driven at 1.2 rad/s.
        for (int i = 0; i < 13; i++)
        {
            this.angleErrors[i] = this.Gain * (this.targetAngles[i] - this.currentAngles[i]);
        }

        // Gain goes into three State fields, the period into two, and the target into BallVector.
        this.State.SpeedFactor = this.Gain;
        this.State.SteerBias = period;
        this.State.TurnLimit = this.Gain;
        this.State.SpeedLimit = this.Gain;
        this.State.NoiseLevel = period;
        this.State.BallVector = target;
        // Slot 1 of each history array holds a commanded value. For these eight arrays, the
        // constant equals the arm target sent to the hinge whose reading later lands in slot 0 of
        // the same array.
        this.State.HeadYawHistory[1] = -2.0;
        this.State.HeadPitchHistory[1] = 0.35;
        this.State.LeftFootHistory[1] = -1.4;
        this.State.RightFootHistory[1] = -0.52;
        this.State.LeftHandHistory[1] = -2.0;
        this.State.RightHandHistory[1] = -0.35;
        this.State.LeftHipHistory[1] = 1.4;
        this.State.RightHipHistory[1] = 0.52;
        // The remaining arrays take targetAngles entries in slot 1. Their slot 0 later receives
        // the leg readings in LLJ1 to LLJ6, then RLJ1 to RLJ6, order.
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

        // Arms are held at the same fixed targets as in MoveToStance, using armGain, which equals
        // the ramped Gain.
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ1, Angle.FromRadians(-2.0), armGain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ1, Angle.FromRadians(-2.0), armGain);
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ2, Angle.FromRadians(0.35), armGain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ2, Angle.FromRadians(-0.35), armGain);

        HingeControlFunctions.MoveToWithGain(this.robot.LAJ3, Angle.FromRadians(-1.4), armGain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ3, Angle.FromRadians(1.4), armGain);
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ4, Angle.FromRadians(-0.52), armGain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ4, Angle.FromRadians(0.52), armGain);
        // Both LLJ1 and RLJ1 get the slot-2 speed. MoveToWithGain is then called on them with
        // target 0.0, or 0.01 in steady mode.
        this.robot.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[2]);
        this.robot.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[2]);
        if (!steady)
        {
            HingeControlFunctions.MoveToWithGain(this.robot.LLJ1, Angle.FromRadians(0.0), this.Gain);
            HingeControlFunctions.MoveToWithGain(this.robot.RLJ1, Angle.FromRadians(0.0), this.Gain);
        }
        else
        {
            HingeControlFunctions.MoveToWithGain(this.robot.LLJ1, Angle.FromRadians(0.01), this.Gain);
            HingeControlFunctions.MoveToWithGain(this.robot.RLJ1, Angle.FromRadians(0.01), this.Gain);
        }

        // Each leg hinge receives the error from the slot it was sampled into earlier, so its
        // speed comes from its own reading. For example, LLJ2 uses slot 5 and RLJ3 uses slot 4.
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
        // These readings are taken after this call has issued its commands.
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
        return StepResult.Continue;
    }

    /// <summary>
    /// Uses the same arm posture as MoveToStance but a different leg posture. LLJ1 and RLJ1 get
    /// 0.15, and joints 2 and 6 get mirrored ±0.212. Joints 3 to 5 get 0.382, −0.5 and 0.465, so
    /// joint 4 bends to −0.5 instead of the stance's −0.9.
    /// </summary>
    public void MoveToReadyPose(double gain)
    {
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ1, Angle.FromRadians(-2.0), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ1, Angle.FromRadians(-2.0), gain);

        HingeControlFunctions.MoveToWithGain(this.robot.LAJ2, Angle.FromRadians(0.35), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ2, Angle.FromRadians(-0.35), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ3, Angle.FromRadians(-1.4), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ3, Angle.FromRadians(1.4), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LAJ4, Angle.FromRadians(-0.52), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RAJ4, Angle.FromRadians(0.52), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LLJ1, Angle.FromRadians(0.15), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RLJ1, Angle.FromRadians(0.15), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LLJ2, Angle.FromRadians(-0.212), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RLJ2, Angle.FromRadians(0.212), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LLJ3, Angle.FromRadians(0.382), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RLJ3, Angle.FromRadians(0.382), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LLJ4, Angle.FromRadians(-0.5), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RLJ4, Angle.FromRadians(-0.5), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LLJ5, Angle.FromRadians(0.465), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RLJ5, Angle.FromRadians(0.465), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.LLJ6, Angle.FromRadians(0.212), gain);
        HingeControlFunctions.MoveToWithGain(this.robot.RLJ6, Angle.FromRadians(-0.212), gain);
    }
}
