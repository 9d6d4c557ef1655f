/*
 * Runs one simulated Nao soccer player. PlanNextAction is the step for each cycle. It reads
 * Percepts, which must already hold that cycle's perceptor state with at least one accelerometer
 * reading, and updates pose, tilt, ball, player and message state before it may start a motion. A
 * motion request goes through StartBehaviour, which turns a PlayerMotion and string parameters
 * into an action object, and then ExecuteBehaviour, which decides whether the request replaces
 * CurrentBehaviour or the running ActiveBehaviour keeps going, and advances the chosen motion one
 * ActionFrame through WalkController. TickWalk runs the wind-down that ExecuteBehaviour arms after
 * repeated refused switches, while teammates trade positions and ball estimates as text through
 * Context.Say, decoded by ReadHeardMessages and ReadSensorMessages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using TinMan;
using TinMan.RoboViz;

/// <summary>
/// Keeps all per-player state in instance fields, and one agent is built per uniform number.
/// WalkController, SituationChecks, ShotEvaluator and TrajectoryPlanner are each constructed with
/// this agent, and most fields are public, so state set here is visible to them between cycles.
/// </summary>
internal class SoccerAgent : AgentBase<NaoBody>
{
    #region Global variables

    #region Variables
    protected GoToBallBehaviour Perception;
    protected DefenderBehavior Actuation;
    /// <summary>
    /// Not assigned in the constructor. GetRolePosition, GetTeamSize and LogState dereference it,
    /// so it must be set before any cycle that reaches them, such as a goal kick for our side or
    /// visualisation inside ExecuteBehaviour.
    /// </summary>
    public Formation TeamRoster;
    /// <summary>
    /// Chooses the beam spot in PlanNextAction, the two message slots 4n-2 and 4n in the 46-cycle
    /// rotation, and the index into TeamRoster.roles, KickIndices and LandmarkTracks.
    /// </summary>
    public int UniformNumber;
    /// <summary>
    /// Within this class it is read only by LogState, which writes it into each log row.
    /// </summary>
    public PlayerTask Role;
    /// <summary>
    /// Held while PlanNextAction appends to LogLines, so that the debug buffer is extended by one
    /// thread at a time.
    /// </summary>
    private readonly object LogLock = new object();
    /// <summary>
    /// Counts switch requests that ExecuteBehaviour refused after the minimum run time. When it
    /// passes 5 it arms IsWalkInterrupted and goes back to 0; any accepted request also resets it.
    /// </summary>
    private int InterruptCount;
    public double PreviousAngle;
    public double SmoothedAngle;
    public double TargetAngle;
    /// <summary>
    /// Copy of the isForced argument of the latest ExecuteBehaviour call.
    /// </summary>
    public bool IsTransitionForced;
    /// <summary>
    /// Текущий локомоторный статус.
    /// </summary>
    public PlayerMotion CurrentBehaviour;
    /// <summary>
    /// Secondary motion next to CurrentBehaviour. PlanNextAction may set DynamicLeftTurn or
    /// DynamicRightTurn, and resets it to Idle on any cycle where CurrentBehaviour is not WalkTo
    /// and whenever a motion finishes.
    /// </summary>
    public PlayerMotion NextBehaviour;
    /// <summary>
    /// Action object of the motion that is running. When ExecuteBehaviour refuses a switch it puts
    /// this object back into the caller's ref variable and steps it instead.
    /// </summary>
    public ValueWrapper ActiveBehaviour;
    public ConsoleKey StartKey;
    public ConsoleKey StopKey;
    /// <summary>
    /// Result of the last ExecuteBehaviour step. Idle has no case in that switch, so an Idle
    /// request leaves the previous value in place.
    /// </summary>
    protected StepResult ActionResult;
    /// <summary>
    /// Record of the latest refused switch request; both fields go back to Idle and null when a
    /// motion reports done.
    /// </summary>
    protected PlayerMotion PendingBehaviourType;
    protected ValueWrapper PendingBehaviour;
    /// <summary>
    /// Текущий локомоторный шаг.
    /// </summary>
    public int ActionFrame;
    /// <summary>
    /// Общий шаг.
    /// </summary>
    public int CycleFrame;
    protected int LastCycle;
    /// <summary>
    /// Subtracted from the perceptor clock to give SimulationTime; it starts at 0 and this class
    /// does not change it.
    /// </summary>
    protected double StartTime;
    /// <summary>
    /// Seconds since StartTime, refreshed only once the warm-up cycles are over. The head sweep and
    /// the WalkController calls read it.
    /// </summary>
    protected double SimulationTime;
    /// <summary>
    /// Perceptor state for the cycle; PlanNextAction, TickWalk and the message readers all read it
    /// without assigning it.
    /// </summary>
    public PerceptorState Percepts;
    /// <summary>
    /// When seen during a stopped play mode it resets ActionFrame to 0, so the pre-game block in
    /// PlanNextAction runs again. It is set after player 9 is beamed and when live play starts.
    /// </summary>
    protected bool IsGetUpPending;
    protected bool IsStopped;

    /// <summary>
    /// Target of the accepted action. The walking, turning and side-walk cases read .Value, and
    /// TickWalk reuses it when it restarts a motion, so it must be non-null for those motions.
    /// </summary>
    protected Vector3? LastTargetPosition;
    /// <summary>
    /// Ball in field coordinates. It is set to the origin during pre-game so that the .Value reads
    /// in head control, the message readers and the dives have a value from the start.
    /// </summary>
    public Vector3? BallPosition;
    /// <summary>
    /// Ball relative to the body, with the head joint angles already added. It keeps its last value
    /// until more than 28 cycles pass without a sighting.
    /// </summary>
    public Polar? BallPolar;
    /// <summary>
    /// Consecutive cycles without a ball in Percepts. It gates the ball broadcast (below 6), the
    /// fallback to BallHistory (above 6) and clearing BallPolar (above 28).
    /// </summary>
    protected int BallLostFrames;
    protected WalkController Walker;
    public ParticleLocaliser Localizer;
    protected DebugLogger Logger;
    public SituationChecks KickEvaluator;
    /// <summary>
    /// Reset on every cycle past the warm-up and set whenever PlanNextAction issued a motion
    /// itself; together with IsKickPending it forms the method's return value.
    /// </summary>
    protected bool IsActionQueued;
    protected RoboVizRemote RoboViz;
    /// <summary>
    /// RoboViz shapes. They are created on cycle 20 only when IsVisualizing is set and stay null
    /// otherwise.
    /// </summary>
    private Dot SelfDot;
    private Line HeadingLine;
    private Dot BallDot;
    private FieldAnnotation StateAnnotation;
    public FieldAnnotation StatusLabel;
    /// <summary>
    /// Must already be true when CycleFrame reaches 20. The drawing code in PlanNextAction and
    /// ExecuteBehaviour uses the shapes built on that cycle.
    /// </summary>
    public bool IsVisualizing;
    public Dot TargetDot;
    public Dot WhiteDot;
    public Dot BlueDot;
    public Dot YellowDot;
    public Circle HeadCircle;
    public Dot OrangeDot;
    public Circle[] OpponentCircles;
    public Circle[] TeammateCircles;
    public Circle BallCircle;
    public Line[] LineSegments;
    public Polygon PathPolygon;

    /// <summary>
    /// Makes PlanNextAction return true while set; the get-up branches clear it.
    /// </summary>
    protected bool IsKickPending;
    protected double LastYaw;
    protected double LastPitch;
    protected bool IsLeftLocked;
    protected bool IsRightLocked;
    protected bool IsDiving;
    protected bool IsBackLocked;
    /// <summary>
    /// Last opponent list from Percepts. It is kept through gaps and set to null after more than 12
    /// cycles without one.
    /// </summary>
    public List<PlayerPosition> Opponents;
    /// <summary>
    /// Twenty slots indexed by opponent PlayerId. number and offset hold the last field position,
    /// range holds the simulation time of that sighting or -1 when none, and score holds the
    /// distance to BallPosition.
    /// </summary>
    public List<ScoredObservation> OpponentTracks;
    /// <summary>
    /// Cycles without an opponent list; above 12 Opponents becomes null.
    /// </summary>
    public int OpponentMissingCount;
    /// <summary>
    /// Same ScoredObservation objects as OpponentTracks, reordered by
    /// ScoredObservation.CompareByScore, with stale entries scored 100. Player 1 broadcasts entry
    /// 0.
    /// </summary>
    public List<ScoredObservation> SortedOpponentTracks;
    /// <summary>
    /// Last teammate list from Percepts; null after more than 12 cycles without one.
    /// </summary>
    public List<PlayerPosition> Teammates;
    /// <summary>
    /// Indexed by uniform number, 0 to PlayerCount. It is filled by BeamPlayer and by decoded BP
    /// messages with position, heading, rank and receive time in range, and range becomes -1 after
    /// 5 seconds of silence.
    /// </summary>
    public List<ScoredObservation> LandmarkTracks;
    public int TeammateMissingCount;
    /// <summary>
    /// Last landmark list from Percepts. LandmarkMissingCount resets only when more than one
    /// landmark is seen, and above 12 missing cycles the list becomes null and the head sweeps.
    /// </summary>
    public List<LandmarkPosition> Landmarks;
    public int LandmarkMissingCount;
    /// <summary>
    /// Armed by ExecuteBehaviour after repeated refused switches. While set, TickWalk steps
    /// WalkTimer and restarts or stops the running motion.
    /// </summary>
    protected bool IsWalkInterrupted;
    /// <summary>
    /// Wind-down counter used by TickWalk. 0 means inactive; from 1 it counts up to
    /// Walker.GetGain(CurrentBehaviour), and at that value the motion ends as Idle.
    /// </summary>
    protected int WalkFrames;
    /// <summary>
    /// Cycles spent in interrupt mode; TickWalk stops its interrupt handling once this reaches
    /// Walker.GetDuration(CurrentBehaviour).
    /// </summary>
    protected int WalkTimer;
    protected int WalkStep;
    /// <summary>
    /// Step count that TickWalk lowers during interrupt mode and passes as a motion parameter. At 1
    /// the wind-down starts and it goes back to its default of 8.
    /// </summary>
    public double WalkDistance;
    protected long StartTicks;

    /// <summary>
    /// Scratch totals for ReadHeardMessages: sums of decoded ball X and Y, then their averages over
    /// HeardCount.
    /// </summary>
    public double HeardX;
    public double HeardY;
    public int HeardCount;

    public int SideFrames;
    public int CornerFrames;

    /// <summary>
    /// Cleared only for player 9 when it is beamed to the centre. PlanNextAction then sets it and
    /// starts KickLeftLong once.
    /// </summary>
    private bool IsKickOffDone;

    /// <summary>
    /// Low-pass filtered acceleration. Each cycle it keeps 90% of the old value and takes 10% of
    /// the new reading, and the first reading seeds it directly.
    /// </summary>
    public Vector3? SmoothedAcceleration;
    /// <summary>
    /// Last five ball positions, from heard averages and own sightings; oldest is dropped by hand
    /// before each Enqueue. After 6 missing cycles BallPosition takes the newest entry.
    /// </summary>
    public Queue<Vector3> BallHistory;
    /// <summary>
    /// Last five localiser estimates, added only on cycles where the robot is not getting up.
    /// </summary>
    public Queue<Vector3> SelfHistory;
    public Queue<Vector3> TargetHistory;
    /// <summary>
    /// Cycles spent in the stopped-play block. It zero-poses below 50, beams at exactly 50 and
    /// holds the stance above 50, and it returns to 0 on each cycle of live play.
    /// </summary>
    private int InitFrames;

    /// <summary>
    /// 0 at start and 1 after the beam. During live play it counts up each cycle while holding Idle
    /// and the stance, and becomes -1 once it passes 15, or earlier when the first live cycles
    /// force it.
    /// </summary>
    public int StartupPhase;

    /// <summary>
    /// Uniform numbers compared with UniformNumber to choose roleCode 2, 3 or 4 in the BP
    /// broadcast.
    /// </summary>
    public int FirstRoleNumber;
    public int SecondRoleNumber;
    public int ThirdRoleNumber;

    /// <summary>
    /// Latest BM message: sender number, ball position, receive time in range, and distance to our
    /// BallPosition in score.
    /// </summary>
    public ScoredObservation HeardBall;
    public ScoredObservation PreviousBall;
    public ScoredObservation GoalBall;

    protected bool IsFalling;

    /// <summary>
    /// Gyro rates of the last GyroState, each scaled by 0.02.
    /// </summary>
    public double GyroX;
    public double GyroY;
    public double GyroZ;
    /// <summary>
    /// Running sums of the scaled gyro rates. TiltX is compared against FallTiltLimit and
    /// RecoverTiltLimit, and TiltX and TiltY go back to 0 during get-up motions.
    /// </summary>
    public double TiltX;
    public double TiltY;
    public double TiltZ;

    public double PreviousTiltX;
    public double PreviousTiltY;

    /// <summary>
    /// Two-slot histories. In this class only KneePitchHistory is shifted, taking Body.LLJ3 in
    /// degrees with slot 1 newest.
    /// </summary>
    public double[] HipPitchHistory;
    public double[] HipRollHistory;
    public double[] KneePitchHistory;
    public double[] KneeRollHistory;
    public double[] AnklePitchHistory;
    public double[] AnkleRollHistory;

    public double[] ShoulderPitchHistory;
    public double[] ShoulderRollHistory;
    public double[] ElbowYawHistory;
    public double[] ElbowRollHistory;
    public double[] TorsoPitchHistory;
    public double[] TorsoRollHistory;

    public double[] HeadYawHistory;
    public double[] HeadPitchHistory;
    public double[] LeftFootHistory;
    public double[] RightFootHistory;
    public double[] LeftHandHistory;
    public double[] RightHandHistory;
    public double[] LeftHipHistory;
    public double[] RightHipHistory;

    /// <summary>
    /// Force labels from ClassifyForce and ClassifyForceSimple, shifted each cycle that force data
    /// exists; see the force block in PlanNextAction for the order.
    /// </summary>
    public string CurrentForceLabel;
    public string PreviousForceLabel;
    public string OlderForceLabel;
    public string OldestForceLabel;

    /// <summary>
    /// Lean flags set from TiltX. IsLeaningRight is set only during WalkTo, and each flag records
    /// in LeftTurnFrame or RightTurnFrame the cycle it first became true.
    /// </summary>
    public bool FallDetected;
    public bool IsLeaningLeft;
    public bool IsLeaningRight;

    public double SpeedFactor;
    public double KickPower;
    public double LeftTurnFrame;
    public double RightTurnFrame;
    /// <summary>
    /// TiltX thresholds: below -18 sets IsLeaningRight, above 8 sets IsLeaningLeft. Example: a
    /// steady scaled rate of -1 per cycle passes -18 after 19 cycles.
    /// </summary>
    public double FallTiltLimit;
    public double RecoverTiltLimit;
    public double KickDelay;
    public double SteerBias;
    /// <summary>
    /// Sliding window of the last 25 (TiltX, TiltY, TiltZ) sums, index 24 newest.
    /// </summary>
    public Vector3[] TiltHistoryVectors;
    public Vector3 HomePosition;
    public Vector3 StartPosition;
    public bool IsStanding;
    public bool IsPenaltyTaken;
    public bool IsCoachMode;
    public bool IsRecovering;
    public bool IsPaused;
    public double SpeedLimit;
    public double DistanceLimit;
    public double FallbackLimit;
    /// <summary>
    /// Two-slot history of Body.LLJ4 in degrees, slot 1 newest.
    /// </summary>
    protected double[] HeadAnglesHistory;
    /// <summary>
    /// Three-slot history of Body.LLJ4 in radians, slot 2 newest.
    /// </summary>
    public double[] ArmAnglesHistory;
    protected string AuxLabel1;
    protected string AuxLabel2;
    protected string AuxLabel3;
    protected string AuxLabel4;
    /// <summary>
    /// Last five CurrentForceLabel values, index 4 newest; IsWalkingPoseWithLabels compares entries
    /// 0 and 4.
    /// </summary>
    public string[] ForceHistory;
    protected double[] HipAngles;
    protected double TimeOffset;
    protected double ErrorAccumulator;
    protected double PreviousError;
    /// <summary>
    /// Compared with TiltZ by IsFacing and IsNearTarget. Its starting value of 1000 makes
    /// IsNearTarget true only when |TiltZ| exceeds 990.
    /// </summary>
    public double TargetHeading;
    public double TurnLimit;
    public double NoiseLevel;
    public double Bias;
    public double SwingAmount;
    public double SwingOffset;
    public int Pattern;
    public Vector3 BallVector;
    public bool IsBallLost;

    public double WaitSeconds;
    public bool IsAtBall;
    public bool IsTurning;
    public bool IsKicking;
    public bool IsFinalKick;
    public bool IsGoalVisible;
    public bool IsTeamInPossession;
    public bool IsHeardBall;
    public bool IsReady;

    public Vector3 CurrentPosition;
    public Vector3 PreviousPosition;
    public Vector3 TargetVector;

    /// <summary>
    /// Five-slot history arrays, all seeded with Idle and 0.
    /// </summary>
    public PlayerMotion[] BehaviourHistory;
    public double[] TimingHistory;
    public ShotEvaluator Planner;

    private bool IsLoggingEnabled;
    /// <summary>
    /// Uniform numbers whose debug lines are written when IsLoggingEnabled is set.
    /// </summary>
    private List<int> LoggedPlayers = new List<int>();
    public string LogFileName;
    public string SourceName;
    /// <summary>
    /// Debug lines collected under LogLock in PlanNextAction.
    /// </summary>
    private List<string> LogLines = new List<string>();
    public bool IsGoalSeen;
    public bool CanRetry;
    /// <summary>
    /// Log file name built from the uniform number and the current minute, or from a fuller
    /// timestamp when logging is enabled for this player.
    /// </summary>
    public string LogPath;
    public Vector3? NearestOpponent;
    /// <summary>
    /// Divisor of CycleFrame that sets how often KickPlanner runs. PlanNextAction sets it to 1, so
    /// it runs on every cycle that has a ball estimate.
    /// </summary>
    public int BufferSize = 150;
    public double NearestOpponentNumber;
    public double NearestOpponentDistance;
    public int KickCounter;
    public int ShotCounter;
    public int PassCounter;
    public int DribbleCounter;
    public TrajectoryPlanner KickPlanner;

    protected int LastKickPhase;
    /// <summary>
    /// Per uniform number, the two-digit action code taken from teammates' BP messages.
    /// </summary>
    public int[] KickIndices;

    /// <summary>
    /// Nine slots, of which the constructor fills 1 to 3.
    /// </summary>
    public Vector3[] KickTargets;
    /// <summary>
    /// Action code from KickPlanner.ChooseBestSample, sent as two digits at the end of each BP
    /// message; it starts at 9.
    /// </summary>
    public int LastAction;
    #endregion Variables

    #region Constructors

    /// <summary>
    /// Sets every field to its starting value. The agent begins Idle with zero counters, and
    /// BallPosition, BallPolar and LastTargetPosition start null until the pre-game block fills
    /// them.
    /// </summary>
    public SoccerAgent(int number)
        : base(new NaoBody())
    {
        PreviousAngle = 0;
        SmoothedAngle = 0;
        TargetAngle = 0;

        UniformNumber = number;
        ActionFrame = 0;
        CycleFrame = 0;
        LastCycle = -1;
        InterruptCount = 0;
        LastAction = 9;

        CurrentBehaviour = PlayerMotion.Idle;
        NextBehaviour = PlayerMotion.Idle;
        // Localizer is created before Walker, KickEvaluator, Planner and KickPlanner because each
        // of them is given it or this agent.
        Localizer = new ParticleLocaliser();
        Walker = new WalkController(this.Body, Localizer, Logger, this);
        Logger = new DebugLogger("Behaviour" + UniformNumber + ".txt");
        KickEvaluator = new SituationChecks(Localizer, this);
        // Slots 1 to 3 sit at a quarter of OwnGoalLineX, at y = 3, -3 and 0.
        KickTargets = new Vector3[9];
        KickTargets[1] = new Vector3(SituationChecks.OwnGoalLineX / 4, 3, 0);
        KickTargets[2] = new Vector3(SituationChecks.OwnGoalLineX / 4, -3, 0);
        KickTargets[3] = new Vector3(SituationChecks.OwnGoalLineX / 4, 0, 0);
        Opponents = new List<PlayerPosition>();
        // Twenty opponent slots indexed by PlayerId. range -1 marks a slot with no sighting, and
        // in the sorted copy score 100 is the value given to such slots.
        OpponentTracks = new List<ScoredObservation>(20);
        SortedOpponentTracks = new List<ScoredObservation>(20);
        for (int i = 0; i < 20; i++)
        {
            OpponentTracks.Add(new ScoredObservation());
            OpponentTracks[i].range = -1;
            SortedOpponentTracks.Add(new ScoredObservation());
            SortedOpponentTracks[i].range = -1;
            SortedOpponentTracks[i].score = 100;
        }
        OpponentMissingCount = 0;
        Teammates = new List<PlayerPosition>();
        // Sized PlayerCount + 1 so uniform numbers index it directly; slot 0 is never filled by BP
        // messages or by the stale check.
        LandmarkTracks = new List<ScoredObservation>(SituationChecks.PlayerCount + 1);
        for (int i = 0; i < SituationChecks.PlayerCount + 1; i++)
        {
            LandmarkTracks.Add(new ScoredObservation());
            LandmarkTracks[i].range = -1;
        }

        TeammateMissingCount = 0;
        SideFrames = 0;
        CornerFrames = 0;
        // Capacities are only hints; the cycle code itself dequeues at 5 entries.
        BallHistory = new Queue<Vector3>(5);
        TargetHistory = new Queue<Vector3>(9);
        SelfHistory = new Queue<Vector3>(5);
        IsGetUpPending = false;
        IsStopped = false;
        StartTime = 0;
        SimulationTime = 0;
        LastTargetPosition = null;
        BallPosition = null;
        BallPolar = null;
        BallLostFrames = 0;
        IsKickPending = false;
        WalkFrames = 0;
        IsWalkInterrupted = false;
        WalkTimer = 0;
        WalkStep = 0;
        PendingBehaviourType = PlayerMotion.Idle;
        // WalkDistance default; TickWalk restores 8 after each wind-down.
        WalkDistance = 8;
        StartTicks = 1000;
        SmoothedAcceleration = null;
        IsVisualizing = false;
        Logger.Level = LogLevel.None;
        IsKickOffDone = false;
        InitFrames = 0;
        StartupPhase = 0;
        HeardBall = new ScoredObservation();
        PreviousBall = new ScoredObservation();
        GoalBall = new ScoredObservation();
        Logger.Disable();
        IsStanding = false;
        HeadAnglesHistory = new double[2] { 0, 0 };
        FallbackLimit = 0;
        HipAngles = new double[3] { 0, 0, 0 };
        ArmAnglesHistory = new double[3] { 0, 0, 0 };
        PreviousError = 0;
        TimeOffset = 0;
        ErrorAccumulator = 0;
        HeadYawHistory = new double[2];
        HeadPitchHistory = new double[2];
        LeftFootHistory = new double[2];
        RightFootHistory = new double[2];
        HipPitchHistory = new double[2];
        HipRollHistory = new double[2];
        KneePitchHistory = new double[2];
        KneeRollHistory = new double[2];
        AnklePitchHistory = new double[2];
        AnkleRollHistory = new double[2];
        LeftHandHistory = new double[2];
        RightHandHistory = new double[2];
        LeftHipHistory = new double[2];
        RightHipHistory = new double[2];
        ShoulderPitchHistory = new double[2];
        ShoulderRollHistory = new double[2];
        ElbowYawHistory = new double[2];
        ElbowRollHistory = new double[2];
        TorsoPitchHistory = new double[2];
        TorsoRollHistory = new double[2];
        CurrentForceLabel = "0";
        OlderForceLabel = "0";
        PreviousForceLabel = "0";
        OldestForceLabel = "0";
        ForceHistory = new string[5];
        FallDetected = false;
        IsLeaningLeft = false;
        IsLeaningRight = false;
        // FallTiltLimit and RecoverTiltLimit, compared with TiltX each cycle.
        FallTiltLimit = -18;
        RecoverTiltLimit = 8;
        TiltHistoryVectors = new Vector3[25];
        SpeedFactor = 1;
        SpeedLimit = 8;
        DistanceLimit = 6;
        KickPower = 0.25;
        KickDelay = 0.3;
        SteerBias = 0;
        LeftTurnFrame = 0;
        RightTurnFrame = 0;
        PreviousTiltX = 0.0d;
        PreviousTiltY = 0.0d;
        // Home and start positions both on the x axis at -10.5.
        HomePosition = new Vector3(-10.5, 0, 0);
        StartPosition = new Vector3(-10.5, 0, 0);
        TargetHeading = 1000;
        TurnLimit = 8;
        NoiseLevel = 0;
        Bias = 0;
        BallVector = new Vector3(0, 0, 0);
        SwingAmount = 0;
        SwingOffset = 0;
        Pattern = 0;
        IsBallLost = false;
        IsFinalKick = false;
        Planner = new ShotEvaluator(this);
        WaitSeconds = 0;
        CurrentPosition = new Vector3(0, 0, 0);
        PreviousPosition = new Vector3(0, 0, 0);
        TargetVector = new Vector3(0, 0, 0);
        IsReady = false;
        BehaviourHistory = new PlayerMotion[5];
        TimingHistory = new double[5];
        BehaviourHistory[0] = PlayerMotion.Idle;
        BehaviourHistory[1] = PlayerMotion.Idle;
        BehaviourHistory[2] = PlayerMotion.Idle;
        BehaviourHistory[3] = PlayerMotion.Idle;
        BehaviourHistory[4] = PlayerMotion.Idle;
        TimingHistory[0] = 0;
        TimingHistory[1] = 0;
        TimingHistory[2] = 0;
        TimingHistory[3] = 0;
        TimingHistory[4] = 0;
        LogFileName = "";
        SourceName = "";
        IsGoalSeen = false;
        CanRetry = true;
        // Default log name from uniform number and minute; replaced below only for logged players.
        LogPath = "Log_" + UniformNumber.ToString() + "_" + DateTime.Now.Minute.ToString() + ".txt";
        NearestOpponent = new Vector3(0, 0, 0);
        NearestOpponentDistance = 100;
        NearestOpponentNumber = -1;

        // Runs only when IsLoggingEnabled is set for players 1 to 3. It creates the file, writes
        // the semicolon-separated header and copies whatever LogLines holds.
        if (IsLoggingEnabled == true)
        {
            LoggedPlayers.Add(1);
            LoggedPlayers.Add(2);
            LoggedPlayers.Add(3);

            if (LoggedPlayers.Contains(UniformNumber))
            {
                LogPath = "Log_" + UniformNumber.ToString() + "_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + ".txt";
                using (StreamWriter writer = File.CreateText(LogPath))
                {
                    writer.WriteLine(("No;World;Behaviour;Ball;GyroX(rad);GyroY(rad);GyroZ(rad);GyroXSum(deg);GyroYSum(deg);GyroZSum(deg);FLL;FRL;X;Y;Theta;T;Dis"));
                    for (int i = 0; i < LogLines.Count; i++)
                    {
                        writer.WriteLine(LogLines[i]);
                    }
                }
            }
        }
        KickPlanner = new TrajectoryPlanner(this);

        // One action code per uniform number, indexed like LandmarkTracks.
        KickIndices = new int[SituationChecks.PlayerCount + 1];
    }
    #endregion Constructors
    #endregion Global variables

    /// <summary>
    /// Возвращает типа робота в зависимости от его порядкового номера.
    /// </summary>
    public PlayerRole GetRolePosition()
    {
        // Looks up this player's role by uniform number; TeamRoster must already be assigned.
        return TeamRoster.roles[UniformNumber];
    }

    /// <summary>
    /// Возвращает сторону, за которую играет робот.
    /// </summary>
    public FieldSide GetTeamSide()
    {
        // Side reported by the agent context, used to mirror drawings and to pick own kick-offs
        // and goal kicks.
        return Context.TeamSide;
    }

    public override void Think(PerceptorState state)
    {

    }

    /// <summary>
    /// Итерационный обработчик факторов, влияющих на локомоцию.
    /// </summary>
    public bool PlanNextAction()
    {
        // First() throws when the perceptor state has no accelerometer entry, so at least one is
        // required every cycle.
        AccelerometerState accelerometer = Percepts.AccelerometerStates.First();
        Vector3 acceleration = accelerometer.AccelerationVector;

        // First reading seeds the filter. After that each axis is 0.9 old plus 0.1 new; for
        // example 9.8 followed by 0 gives 8.82, then 7.94.
        if (SmoothedAcceleration == null)
        {
            SmoothedAcceleration = new Vector3(acceleration.X, acceleration.Y, acceleration.Z);
        }
        else
        {
            SmoothedAcceleration = new Vector3(0.9 * SmoothedAcceleration.Value.X + 0.1 * acceleration.X, 0.9 * SmoothedAcceleration.Value.Y + 0.1 * acceleration.Y, 0.9 * SmoothedAcceleration.Value.Z + 0.1 * acceleration.Z);
        }

        #region Остановка локомоторных статусов, если игра не происходит.

        // Before kick-off and after either goal the current motion is dropped at once.
        if (Percepts.PlayMode == PlayMode.BeforeKickOff || Percepts.PlayMode == PlayMode.GoalLeft || Percepts.PlayMode == PlayMode.GoalRight)
        {
            CurrentBehaviour = PlayerMotion.Idle;
        }

        #endregion

        // Stopped-play branch: before kick-off, the other side's kick-off and after a goal. The
        // pre-game work below runs only while ActionFrame is 0.
        if (Percepts.PlayMode == PlayMode.BeforeKickOff || (Context.TeamSide == FieldSide.Right && Percepts.PlayMode == PlayMode.KickOffLeft) || (Context.TeamSide == FieldSide.Left && Percepts.PlayMode == PlayMode.KickOffRight) || Percepts.PlayMode == PlayMode.GoalLeft || Percepts.PlayMode == PlayMode.GoalRight)
        {
            // Clears a pending flag left from the beam or from live play and zeroes ActionFrame,
            // so the block below can run.
            if (IsGetUpPending)
            {
                IsGetUpPending = false;
                ActionFrame = 0;
            }

            if (ActionFrame == 0)
            {
                // First 50 stopped cycles: stay Idle in the zero pose and keep the ball at the
                // origin, so later .Value reads have a value.
                if (InitFrames < 50)
                {
                    CurrentBehaviour = PlayerMotion.Idle;
                    NextBehaviour = PlayerMotion.Idle;
                    Walker.MoveToZeroPose();
                    BallPosition = new Vector3(0, 0, 0);
                }
                else if (InitFrames == 50)
                {
                    StartupPhase = 1;

                    #region Инициализация положения робота в начале игры.

                    if (UniformNumber == 1)
                    {
                        // BeamPlayer also moves the localiser estimate, so localisation starts
                        // from the beamed pose.
                        BeamPlayer(1, SituationChecks.OwnGoalLineX + 0.5, 0, 0);
                    }
                    if (UniformNumber == 2)
                    {
                        BeamPlayer(2, SituationChecks.OwnPenaltyAreaX, -0.7, 0);
                    }
                    if (UniformNumber == 3)
                    {
                        BeamPlayer(3, SituationChecks.OwnPenaltyAreaX - 0.5, 0.7, 0);
                    }
                    if (UniformNumber == 4)
                    {
                        BeamPlayer(4, (SituationChecks.OwnGoalLineX / 2) - 2, 0, 0);
                    }
                    if (UniformNumber == 5)
                    {
                        BeamPlayer(5, SituationChecks.OwnGoalLineX / 2, 1, 0);
                    }
                    if (UniformNumber == 6)
                    {
                        BeamPlayer(6, SituationChecks.OwnGoalLineX / 2, -1, 0);
                    }
                    if (UniformNumber == 7)
                    {
                        BeamPlayer(7, -1.5, 1.5, 0);
                    }
                    if (UniformNumber == 8)
                    {
                        BeamPlayer(8, -1.5, -1.5, 0);
                    }
                    if (UniformNumber == 9)
                    {
                        // In these three modes player 9 waits at (-2, 0) and IsKickOffDone stays
                        // true. Otherwise it is placed at the centre with the head pitched down,
                        // and the cleared flag makes the kick-off check below start KickLeftLong
                        // when play begins.
                        if ((Context.TeamSide == FieldSide.Left && Percepts.PlayMode == PlayMode.GoalLeft) ||
                           (Context.TeamSide == FieldSide.Right && Percepts.PlayMode == PlayMode.GoalRight) ||
                           (Context.TeamSide == FieldSide.Right && Percepts.PlayMode == PlayMode.BeforeKickOff))
                        {
                            BeamPlayer(9, -2, 0, 0);
                            IsKickOffDone = true;
                        }
                        else
                        {
                            BeamPlayer(9, -0.21, -0.01, 10);
                            HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(-20), 2);
                            IsKickOffDone = false;
                        }
                        // Makes the next stopped cycle reset ActionFrame, so player 9 re-enters
                        // this block.
                        IsGetUpPending = true;
                    }
                    if (UniformNumber == 10)
                    {
                        BeamPlayer(10, -1, 3, 0);
                    }
                    if (UniformNumber == 11)
                    {
                        BeamPlayer(11, (SituationChecks.OwnGoalLineX / 4), 0, 0);
                    }

                    #endregion
                }
                else if (InitFrames > 50)
                {
                    // After the beam, the head joints are driven to 0 and the stance is held until
                    // play starts.
                    HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), 1);
                    HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(0), 5);
                    Walker.MoveToStance(1);
                    CurrentBehaviour = PlayerMotion.Idle;
                    NextBehaviour = PlayerMotion.Idle;
                }

                // Each stopped cycle with ActionFrame 0 ends here and returns true. CycleFrame is
                // reset too, so the warm-up runs again when play resumes.
                InitFrames++;
                ActionFrame = 0;
                CycleFrame = 0;
                return true;
            }
        }
        else
        {
            // InitFrames returns to 0 in live play, so a later stoppage waits 50 cycles and beams
            // again.
            InitFrames = 0;

            #region Разблокировка всех локомоторных статусов.
            // Post-beam hold: while StartupPhase is at least 1, each live cycle keeps Idle and the
            // stance and counts up. Starting from 1 it becomes 16 after 15 cycles and is then set
            // to -1.
            if (StartupPhase >= 1)
            {
                CurrentBehaviour = PlayerMotion.Idle;
                NextBehaviour = PlayerMotion.Idle;
                Walker.MoveToStance(1);
                BallPosition = new Vector3(0, 0, 0);
                StartupPhase++;
            }
            if (StartupPhase > 15)
            {
                StartupPhase = -1;
                IsGetUpPending = true;
            }
            #endregion
        }

        // While CycleFrame is below 10 in live play or a kick-off, StartupPhase is forced to -1,
        // which ends the hold above from the next cycle on.
        if (Percepts.PlayMode == PlayMode.PlayOn || Percepts.PlayMode == PlayMode.KickOffLeft || Percepts.PlayMode == PlayMode.KickOffRight)
        {
            if (CycleFrame < 10)
            {
                StartupPhase = -1;
                IsGetUpPending = true;
            }
        }

        // ActionFrame counts frames of the running motion and is set back to 0 below on any cycle
        // where CurrentBehaviour is Idle.
        ActionFrame++;

        // Shift the two- and three-slot joint histories; the newest sample goes in the highest
        // index.
        KneePitchHistory[0] = KneePitchHistory[1];
        KneePitchHistory[1] = Body.LLJ3.Angle.Degrees;

        HeadAnglesHistory[0] = HeadAnglesHistory[1];
        HeadAnglesHistory[1] = Body.LLJ4.Angle.Degrees;

        ArmAnglesHistory[0] = ArmAnglesHistory[1];
        ArmAnglesHistory[1] = ArmAnglesHistory[2];
        ArmAnglesHistory[2] = Body.LLJ4.Angle.Radians;

        #region Реакция на статус ног.
        if (Percepts != null && Percepts.ForceStates != null)
        {
            // OlderForceLabel takes the old CurrentForceLabel and OldestForceLabel the old
            // PreviousForceLabel before both are recomputed, and ForceHistory shifts with its
            // newest label at index 4.
            OlderForceLabel = CurrentForceLabel;
            OldestForceLabel = PreviousForceLabel;
            PreviousForceLabel = ClassifyForceSimple(Percepts);
            CurrentForceLabel = ClassifyForce(Percepts);
            ForceHistory[0] = ForceHistory[1];
            ForceHistory[1] = ForceHistory[2];
            ForceHistory[2] = ForceHistory[3];
            ForceHistory[3] = ForceHistory[4];
            ForceHistory[4] = CurrentForceLabel;
        }
        #endregion Реакция на статус ног.

        if (CurrentBehaviour == PlayerMotion.Idle)
        {
            ActionFrame = 0;
        }

        #region Пропуск первых 20 шагов.

        // Warm-up: while CycleFrame is below 20 the robot only holds the stance and returns true,
        // so localisation, messages and motions start from cycle 20.
        CycleFrame++;
        if (CycleFrame < 20)
        {
            Walker.MoveToStance(2);
            return true;
        }
        // CycleFrame wraps to 0 at 60000.
        if (CycleFrame == 60000) CycleFrame = 0;
        // Cleared here so the return value reflects only motions issued on this cycle.
        IsActionQueued = false;
        SimulationTime = Percepts.SimulationTime.TotalSeconds - StartTime;

        #endregion Пропуск первых 20 шагов.

        // Cycle 20 runs once after each reset of CycleFrame. It builds the RoboViz shapes when
        // visualising and takes a first localiser update.
        if (CycleFrame == 20)
        {
            #region Проверка на отладочный режим.

            if (IsVisualizing)
            {
                // Every shape is added in its own named ShapeSet; all start hidden except the two
                // annotations, which are hidden again right after their text and position are set.
                RoboViz = new RoboVizRemote(this);

                SelfDot = new Dot();
                SelfDot.PixelSize = 5;
                SelfDot.Color = Color.Black;
                SelfDot.IsVisible = false;

                RoboViz.Add(new ShapeSet("Communication") { SelfDot });

                HeadingLine = new Line();
                HeadingLine.PixelThickness = 1;
                HeadingLine.Color = Color.Red;
                HeadingLine.IsVisible = false;

                RoboViz.Add(new ShapeSet("Movement") { HeadingLine });

                BallDot = new Dot();
                BallDot.PixelSize = 8;
                BallDot.Color = Color.Blue;
                BallDot.IsVisible = false;

                RoboViz.Add(new ShapeSet("Ball") { BallDot });

                TargetDot = new Dot();
                TargetDot.PixelSize = 5;
                TargetDot.Color = Color.Red;
                TargetDot.IsVisible = false;

                RoboViz.Add(new ShapeSet("OpponentVision") { TargetDot });

                WhiteDot = new Dot();
                WhiteDot.PixelSize = 5;
                WhiteDot.Color = Color.White;
                WhiteDot.IsVisible = false;

                RoboViz.Add(new ShapeSet("AnnotationVision") { WhiteDot });

                YellowDot = new Dot();
                YellowDot.PixelSize = 5;
                YellowDot.Color = Color.Yellow;
                YellowDot.IsVisible = false;

                RoboViz.Add(new ShapeSet("BallPos") { YellowDot });

                BlueDot = new Dot();
                BlueDot.PixelSize = 5;
                BlueDot.Color = Color.Blue;
                BlueDot.IsVisible = false;

                RoboViz.Add(new ShapeSet("FlagsPos") { BlueDot });

                OrangeDot = new Dot();
                OrangeDot.PixelSize = 5;
                OrangeDot.Color = Color.Orange;
                OrangeDot.IsVisible = false;

                RoboViz.Add(new ShapeSet("GyroProj") { OrangeDot });

                HeadCircle = new Circle();
                HeadCircle.PixelThickness = 1;
                HeadCircle.Color = Color.White;
                HeadCircle.RadiusMetres = 0.2;
                HeadCircle.IsVisible = false;

                RoboViz.Add(new ShapeSet("Circle") { HeadCircle });

                // Ten red opponent circles, thirty yellow teammate circles and ten white lines,
                // each set named with its loop index.
                OpponentCircles = new Circle[10];
                for (int i = 0; i < 10; i++)
                {
                    OpponentCircles[i] = new Circle();
                    OpponentCircles[i].PixelThickness = 1;
                    OpponentCircles[i].Color = Color.Red;
                    OpponentCircles[i].RadiusMetres = 0.3;
                    OpponentCircles[i].IsVisible = false;
                    RoboViz.Add(new ShapeSet("radius" + i.ToString()) { OpponentCircles[i] });
                }

                TeammateCircles = new Circle[30];
                for (int i = 0; i < 30; i++)
                {
                    TeammateCircles[i] = new Circle();
                    TeammateCircles[i].PixelThickness = 1;
                    TeammateCircles[i].Color = Color.Yellow;
                    TeammateCircles[i].RadiusMetres = 0.2;
                    TeammateCircles[i].IsVisible = false;
                    RoboViz.Add(new ShapeSet("Teammskatelle" + i.ToString()) { TeammateCircles[i] });
                }

                BallCircle = new Circle();
                BallCircle.PixelThickness = 1;
                BallCircle.Color = Color.Yellow;
                BallCircle.RadiusMetres = 0.45;
                BallCircle.IsVisible = false;

                RoboViz.Add(new ShapeSet("TeammskatelleMiddle") { BallCircle });

                LineSegments = new Line[10];
                for (int i = 0; i < 10; i++)
                {
                    LineSegments[i] = new Line();
                    LineSegments[i].PixelThickness = 1;
                    LineSegments[i].Color = Color.White;
                    LineSegments[i].IsVisible = false;

                    RoboViz.Add(new ShapeSet("Memory" + i.ToString()) { LineSegments[i] });
                }

                PathPolygon = new Polygon();
                PathPolygon.Color = Color.White;
                PathPolygon.IsVisible = false;
                PathPolygon.Color = Color.White;

                RoboViz.Add(new ShapeSet("Memories") { PathPolygon });

                StateAnnotation = new FieldAnnotation();
                StateAnnotation.Color = Color.Pink;
                StateAnnotation.IsVisible = true;

                RoboViz.Add(new ShapeSet("StateCircle") { StateAnnotation });
                StateAnnotation.Text = "?????";
                StateAnnotation.Position = Localizer.GetEstimatedPosition();
                StateAnnotation.IsVisible = false;

                StatusLabel = new FieldAnnotation();
                StatusLabel.Color = Color.Pink;
                StatusLabel.IsVisible = true;

                RoboViz.Add(new ShapeSet("BehaviourCircle") { StatusLabel });
                StatusLabel.Text = "?????";
                StatusLabel.Position = Localizer.GetEstimatedPosition();
                StatusLabel.IsVisible = false;
            }

            #endregion Проверка на отладочный режим.

            // Both branches call UpdateFromPerception with the same arguments.
            if (CurrentBehaviour == PlayerMotion.WalkTo && NextBehaviour != PlayerMotion.Turn && NextBehaviour != PlayerMotion.SmallTurnBP || CurrentBehaviour == PlayerMotion.BackWalk)
            {
                Localizer.UpdateFromPerception(Percepts, ActionFrame, CurrentBehaviour, Context.TeamSide, Body.HJ1.Angle.Radians, false);
            }
            else
            {
                Localizer.UpdateFromPerception(Percepts, ActionFrame, CurrentBehaviour, Context.TeamSide, Body.HJ1.Angle.Radians, false);
            }
        }

        // Integrates the gyro. Each rate is scaled by 0.02 and added to TiltX, TiltY and TiltZ.
        // Example: a rate of -50 adds -1 per cycle, so TiltX drops below -18 after 19 such cycles.
        if (Percepts.GyroStates != null)
        {
            foreach (GyroState gyro in Percepts.GyroStates)
            {
                GyroX = gyro.XOrientation * 0.02;
                GyroY = gyro.YOrientation * 0.02;
                GyroZ = gyro.ZOrientation * 0.02;
                TiltX = TiltX + GyroX;
                TiltY = TiltY + GyroY;
                TiltZ = TiltZ + GyroZ;

                // During either get-up motion the X and Y sums are zeroed, so a fall does not
                // carry into the next lean check.
                if (CurrentBehaviour == PlayerMotion.GetupFromBack || CurrentBehaviour == PlayerMotion.GetupFromBelly)
                {
                    TiltX = 0;
                    TiltY = 0;
                }
            }

            // Shift the 25-slot window down one slot and put the newest sums at index 24.
            for (int d = 0; d <= 23; d++)
            {
                TiltHistoryVectors[d] = TiltHistoryVectors[d + 1];
            }
            TiltHistoryVectors[24] = new Vector3(TiltX, TiltY, TiltZ);
        }

        // Forward lean check: TiltX below FallTiltLimit, skipped during turns and delta kicks.
        // During WalkTo it sets IsLeaningRight and stores the cycle of its first detection.
        if ((TiltX < FallTiltLimit) && CurrentBehaviour != PlayerMotion.SmallTurn && CurrentBehaviour != PlayerMotion.LeftDeltaKick && CurrentBehaviour != PlayerMotion.RightDeltaKick && CurrentBehaviour != PlayerMotion.TurnTowardsBall && CurrentBehaviour != PlayerMotion.TurnTowardsBall2 && NextBehaviour != PlayerMotion.SmallTurn && NextBehaviour != PlayerMotion.Turn)
        {
            FallDetected = true;
            if (CurrentBehaviour == PlayerMotion.WalkTo)
            {
                if (IsLeaningRight == false)
                {
                    RightTurnFrame = CycleFrame;
                }
                IsLeaningRight = true;
                IsLeaningLeft = false;
            }
        }

        // Opposite check: TiltX above RecoverTiltLimit under the same exclusions sets
        // IsLeaningLeft in any motion and stores the cycle it first became true.
        if (TiltX > RecoverTiltLimit && CurrentBehaviour != PlayerMotion.SmallTurn && CurrentBehaviour != PlayerMotion.LeftDeltaKick && CurrentBehaviour != PlayerMotion.RightDeltaKick && CurrentBehaviour != PlayerMotion.TurnTowardsBall && CurrentBehaviour != PlayerMotion.TurnTowardsBall2 && NextBehaviour != PlayerMotion.SmallTurn && NextBehaviour != PlayerMotion.Turn)
        {
            FallDetected = true;
            if (IsLeaningLeft == false)
            {
                LeftTurnFrame = CycleFrame;
            }
            IsLeaningLeft = true;
            IsLeaningRight = false;
        }

        // Get-up motions and |TiltX| above 100 clear all lean flags.
        if ((CurrentBehaviour == PlayerMotion.GetupFromBack) || (CurrentBehaviour == PlayerMotion.GetupFromBelly) || (Math.Abs(TiltX) > 100))
        {
            FallDetected = false;
            IsLeaningLeft = false;
            IsLeaningRight = false;
        }

        bool resetFall = true;
        if (resetFall == true)
        {
            FallDetected = false;
        }

        // Player 9's kick-off kick starts once after it is beamed to the centre; the flag is set
        // first so the call is not repeated.
        if (UniformNumber == 9 && !IsKickOffDone)
        {
            IsKickOffDone = true;
            StartBehaviour(PlayerMotion.KickLeftLong, null, null, false, new string[0]);
        }

        #region Определение того из какого положения встает робот.

        // fallState names the side the robot lies on. Outside get-ups it comes from
        // Walker.ClassifyDirection on the filtered acceleration, which is non-null here because it
        // was seeded above; during a get-up it is fixed to that get-up's side.
        ActionArgs fallState = ActionArgs.None;
        if (CurrentBehaviour != PlayerMotion.GetupFromBack && CurrentBehaviour != PlayerMotion.GetupFromBelly)
        {
            fallState = Walker.ClassifyDirection(SmoothedAcceleration.Value);
        }
        else if (CurrentBehaviour == PlayerMotion.GetupFromBelly)
        {
            fallState = ActionArgs.OnBelly;
        }
        else if (CurrentBehaviour == PlayerMotion.GetupFromBack)
        {
            fallState = ActionArgs.OnBack;
        }

        bool isGettingUp = false;
        // Getting up: a fall side is detected, GetupFromBack is before frame 185, or
        // GetupFromBelly is before frame 135. Localisation, the ball broadcast and the ball
        // estimate wait while it holds.
        if (fallState != ActionArgs.None || (CurrentBehaviour == PlayerMotion.GetupFromBack && ActionFrame < 185 || CurrentBehaviour == PlayerMotion.GetupFromBelly && ActionFrame < 135))
        {
            isGettingUp = true;
        }

        #endregion Определение того из какого положения встает робот.

        if (!isGettingUp)
        {
            if (CurrentBehaviour == PlayerMotion.WalkTo || CurrentBehaviour == PlayerMotion.BackWalk)
            {
                Localizer.UpdateFromPerception(Percepts, ActionFrame, CurrentBehaviour, Context.TeamSide, Body.HJ1.Angle.Radians, false);
            }
            else
            {
                Localizer.UpdateFromPerception(Percepts, ActionFrame, CurrentBehaviour, Context.TeamSide, Body.HJ1.Angle.Radians, false);
            }
            // Keep SelfHistory at five entries by dropping the oldest before adding the new
            // estimate.
            if (SelfHistory.Count == 5)
            {
                SelfHistory.Dequeue();
            }
            SelfHistory.Enqueue(Localizer.GetEstimatedPosition());
        }

        // One-digit status for the BP message: 1 while getting up, 2 to 4 for the three role
        // numbers, otherwise 0.
        int roleCode = 0;
        if (CurrentBehaviour == PlayerMotion.GetupFromBack || CurrentBehaviour == PlayerMotion.GetupFromBelly)
        {
            roleCode = 1;
        }
        else if (UniformNumber == FirstRoleNumber)
        {
            roleCode = 2;
        }
        else if (UniformNumber == SecondRoleNumber)
        {
            roleCode = 3;
        }
        else if (UniformNumber == ThirdRoleNumber)
        {
            roleCode = 4;
        }

        #region Положение мяча относительно робота.

        if (Percepts.BallPosition.HasValue)
        {
            BallLostFrames = 0;
            Polar seen = Percepts.BallPosition.Value;
            // The ball angles are made body-relative by adding the head joint angles, and the
            // distance is projected flat with cos(phi). Example: 2 m at phi -20 degrees gives 2
            // cos 20 = 1.879. A negative result is clamped to 0.
            double theta = seen.Theta.Degrees + Body.HJ1.Angle.Degrees;
            double phi = seen.Phi.Degrees + Body.HJ2.Angle.Degrees;
            double distance = seen.Distance * Math.Cos(Angle.DegreesToRadians(phi));
            if (distance < 0)
            {
                distance = 0;
            }
            BallPolar = new Polar(Math.Round(distance, 3), Angle.FromDegrees(theta), Angle.FromDegrees(phi));
        }
        else
        {
            BallLostFrames++;
        }
        // BallPolar survives up to 28 cycles without a sighting before it is cleared.
        if (BallLostFrames > 28)
        {
            BallPolar = null;
        }

        #endregion Положение мяча относительно робота.

        #region Передача сообщений.

        // Message rotation of 46 slots: CycleFrame % 46 + 1 runs from 1 to 46. Player n sends the
        // ball at slot 4n-2 and its position at 4n; for player 3 these are CycleFrame % 46 equal
        // to 9 and 11.
        if (CycleFrame % 46 + 1 == 4 * UniformNumber - 2)
        {
            // The ball is sent only when it was seen within the last 5 cycles, BallPolar exists
            // and the robot is not getting up.
            if (BallLostFrames < 6 && BallPolar.HasValue && !isGettingUp)
            {
                Polar relative = BallPolar.Value;
                // Field position of the ball from the localiser pose plus the relative polar
                // turned by the heading.
                double ballX = Localizer.GetEstimatedPosition().X + relative.Distance * Math.Cos(relative.Theta.Radians + Localizer.GetNormalisedHeading());
                double ballY = Localizer.GetEstimatedPosition().Y + relative.Distance * Math.Sin(relative.Theta.Radians + Localizer.GetNormalisedHeading());
                Vector3 ballOnField = new Vector3(ballX, ballY, 0);
                string ballMessage = StringTable.Lookup(-2094383303) + Math.Round(ballOnField.X, 3) + StringTable.Lookup(-2094383308) + Math.Round(ballOnField.Y, 3) + StringTable.Lookup(-2094383308);
                // Dots become 'd' and minus signs 'n' before saying the message; ReadHeardMessages
                // maps them back.
                ballMessage = ballMessage.Replace('.', 'd');
                ballMessage = ballMessage.Replace('-', 'n');
                Context.Say(ballMessage);
            }
        }
        else if (CycleFrame % 46 + 1 == 4 * UniformNumber)
        {
            // Fixed-width BP message: number as 2 digits, X+20 and Y+20 rounded to 0.1 and padded
            // to 4, heading rounded and padded to 3, roleCode, then LastAction as 2 digits.
            // Example: player 3 at (-4.7, 0.2), heading 2.1, role 0, action 9 gives
            // BP0315.320.22.1009, sent as BP0315d320d22d1009.
            string positionMessage = "BP" + UniformNumber.ToString().PadLeft(2, '0')
                + Math.Round(Localizer.GetEstimatedPosition().X + 20, 1).ToString().PadLeft(4, '0')
                + Math.Round(Localizer.GetEstimatedPosition().Y + 20, 1).ToString().PadLeft(4, '0')
                + Math.Round(Localizer.GetNormalisedHeading(), 1).ToString().PadLeft(3, '0')
                + roleCode
                + LastAction.ToString().PadLeft(2, '0');
            positionMessage = positionMessage.Replace('.', 'd');
            Context.Say(positionMessage);
        }
        else if (CycleFrame % 46 + 1 == 46 && UniformNumber == 1 && SortedOpponentTracks[0].number != 0)
        {
            string opponentMessage = StringTable.Lookup(-2094383323) + SortedOpponentTracks[0].number + StringTable.Lookup(-2094383308) + Math.Round(SortedOpponentTracks[0].offset.X, 3) + StringTable.Lookup(-2094383308) + Math.Round(SortedOpponentTracks[0].offset.Y, 3);
            opponentMessage = opponentMessage.Replace('.', 'd');
            opponentMessage = opponentMessage.Replace('-', 'n');
            Context.Say(opponentMessage);
        }

        #endregion Передача сообщений.

        #region Положение мяча в поле.

        // An averaged heard ball, or the unchanged BallPosition when nothing usable was heard,
        // goes into the five-entry history.
        Vector3? heardBall = ReadHeardMessages();
        if (heardBall.HasValue)
        {
            if (BallHistory.Count == 5)
            {
                BallHistory.Dequeue();
            }
            BallHistory.Enqueue(heardBall.Value);
        }

        // Own sighting overrides everything heard. The field position uses cos(phi + HJ2) for the
        // flat distance and theta + HJ1 + heading for the direction.
        if (Percepts.BallPosition.HasValue && !isGettingUp)
        {
            Polar seenBall = Percepts.BallPosition.Value;
            double ballX = Localizer.GetEstimatedPosition().X + seenBall.Distance * Math.Cos(seenBall.Phi.Radians + Body.HJ2.Angle.Radians) * Math.Cos(seenBall.Theta.Radians + Body.HJ1.Angle.Radians + Localizer.GetNormalisedHeading());
            double ballY = Localizer.GetEstimatedPosition().Y + seenBall.Distance * Math.Cos(seenBall.Phi.Radians + Body.HJ2.Angle.Radians) * Math.Sin(seenBall.Theta.Radians + Body.HJ1.Angle.Radians + Localizer.GetNormalisedHeading());
            BallPosition = new Vector3(ballX, ballY, 0);
            if (BallHistory.Count == 5)
            {
                BallHistory.Dequeue();
            }
            BallHistory.Enqueue(BallPosition.Value);
        }
        else if (BallLostFrames > 6)
        {
            BallPosition = BallHistory.Last();
        }

        #endregion Положение мяча в поле.

        #region Видимые игроки и флаги.

        if (Percepts.OppositionPositions != null)
        {
            // The cast requires Percepts to hold a List instance. The list is kept through gaps of
            // up to 12 cycles.
            Opponents = (List<PlayerPosition>)Percepts.OppositionPositions;
            OpponentMissingCount = 0;
        }
        else
        {
            OpponentMissingCount++;
        }
        if (OpponentMissingCount > 12)
        {
            Opponents = null;
        }

        if (Percepts.TeamMatePositions != null)
        {
            Teammates = (List<PlayerPosition>)Percepts.TeamMatePositions;
            TeammateMissingCount = 0;
        }
        else
        {
            TeammateMissingCount++;
        }
        if (TeammateMissingCount > 12)
        {
            Teammates = null;
        }

        // Opponent tracks and teammate messages are decoded after Opponents is refreshed, so this
        // cycle's sightings are used.
        ReadSensorMessages();

        if (Percepts.LandmarkPositions != null)
        {
            Landmarks = (List<LandmarkPosition>)Percepts.LandmarkPositions;
            // A single landmark counts as missing, so the head sweep begins after 12 cycles with
            // fewer than two.
            if (Landmarks.Count > 1)
            {
                LandmarkMissingCount = 0;
            }
            else
            {
                LandmarkMissingCount++;
            }
        }
        else
        {
            LandmarkMissingCount++;
        }
        if (LandmarkMissingCount > 12)
        {
            Landmarks = null;
        }

        #endregion Видимые игроки и флаги.

        #region Вывод параметров в поле.

        if (IsVisualizing)
        {
            // Drawings use one fixed frame: on the right side X and Y are negated.
            if (BallPosition != null)
            {
                if (Context.TeamSide == FieldSide.Left)
                {
                    BallDot.Position = (Vector3)BallPosition;
                }
                else
                {
                    BallDot.Position = new Vector3(((Vector3)BallPosition).X * -1, ((Vector3)BallPosition).Y * -1, 0);
                }

                BallDot.IsVisible = true;
            }
            else
            {
                BallDot.IsVisible = false;
            }

            SelfDot.Position = Localizer.GetEstimatedPosition();
            SelfDot.IsVisible = true;

            HeadingLine.End1 = Localizer.GetEstimatedPosition();
            HeadingLine.End2 = new Vector3(Localizer.GetEstimatedPosition().X + 0.5 * Math.Cos(Localizer.GetNormalisedHeading()), Localizer.GetEstimatedPosition().Y + 0.5 * Math.Sin(Localizer.GetNormalisedHeading()), 0);
            HeadingLine.IsVisible = true;

            if (Context.TeamSide == FieldSide.Left)
            {
                SelfDot.Position = Localizer.GetEstimatedPosition();
                SelfDot.IsVisible = true;

                HeadingLine.End1 = Localizer.GetEstimatedPosition();
                HeadingLine.End2 = new Vector3(Localizer.GetEstimatedPosition().X + 0.5 * Math.Cos(Localizer.GetNormalisedHeading()), Localizer.GetEstimatedPosition().Y + 0.5 * Math.Sin(Localizer.GetNormalisedHeading()), 0);
            }
            else
            {
                SelfDot.Position = new Vector3(Localizer.GetEstimatedPosition().X * -1, Localizer.GetEstimatedPosition().Y * -1, 0);
                SelfDot.IsVisible = true;

                // On the right side the heading is turned by pi and wrapped into 0 to 2pi.
                // Example: 1 rad gives 1 - pi = -2.14, then 4.14.
                double angle = Localizer.GetNormalisedHeading() - Math.PI;
                if (angle < 0)
                {
                    angle = 2 * Math.PI + angle;
                }
                HeadingLine.End1 = new Vector3(Localizer.GetEstimatedPosition().X * -1, Localizer.GetEstimatedPosition().Y * -1, 0);
                HeadingLine.End2 = new Vector3(Localizer.GetEstimatedPosition().X * -1 + 0.5 * Math.Cos(angle), Localizer.GetEstimatedPosition().Y * -1 + 0.5 * Math.Sin(angle), 0);
            }
            HeadingLine.IsVisible = true;
        }

        #endregion Вывод параметров в поле.

        #region Работа с локомоторными статусами.

        // A goalkeeper dive in progress is stepped again every cycle and ends the cycle here,
        // skipping head control and the motion checks below.
        if (UniformNumber == 1)
        {
            if (CurrentBehaviour == PlayerMotion.DiveLeft || CurrentBehaviour == PlayerMotion.DiveRight)
            {
                if (CurrentBehaviour == PlayerMotion.DiveLeft)
                {
                    ValueWrapper dive = new DiveLeftAction();
                    ExecuteBehaviour(null, null, false, ref dive);
                }
                else
                {
                    ValueWrapper dive = new DiveRightAction();
                    ExecuteBehaviour(null, null, false, ref dive);
                }
                IsActionQueued = true;
                return true;
            }
        }

        bool isHandled = false;
        // On our own goal kick every role but the two midfield ones holds a neutral leg pose.
        // isHandled then skips the get-up and goal-mouth rules.
        if (Context.TeamSide == FieldSide.Left && Percepts.PlayMode == PlayMode.GoalKickLeft || Context.TeamSide == FieldSide.Right && Percepts.PlayMode == PlayMode.GoalKickRight)
        {
            if (GetRolePosition() != PlayerRole.LeftMidfield && GetRolePosition() != PlayerRole.RightMidField)
            {
                Walker.MoveToNeutralLegPose();
                IsActionQueued = true;
                isHandled = true;
            }
        }

        if (!isHandled)
        {
            // Getting up comes first among the rules. Lying on the belly uses the belly routine,
            // while back or either side uses GetupFromBackProfile, each with the detected side.
            if (fallState == ActionArgs.OnBelly || CurrentBehaviour == PlayerMotion.GetupFromBelly)
            {
                IsActionQueued = true;
                IsKickPending = false;
                FallDetected = false;
                IsLeaningLeft = false;
                IsLeaningRight = false;
                ValueWrapper getup = new GetupFromBellyAction();
                ExecuteBehaviour(null, fallState, false, ref getup);
            }
            else if (fallState == ActionArgs.OnBack || fallState == ActionArgs.OnRightSide || fallState == ActionArgs.OnLeftSide || CurrentBehaviour == PlayerMotion.GetupFromBack)
            {
                IsActionQueued = true;
                IsKickPending = false;
                FallDetected = false;
                IsLeaningLeft = false;
                IsLeaningRight = false;
                ValueWrapper getup = new GetupFromBackProfile();
                ExecuteBehaviour(null, fallState, false, ref getup);
            }
            else if ((KickEvaluator.IsPointInOpponentGoalMouth(Localizer.GetEstimatedPosition(), Localizer.GetEstimatedPosition(), Localizer.GetNormalisedHeading()) || KickEvaluator.IsPointInFarGoalMouth(Localizer.GetEstimatedPosition(), Localizer.GetEstimatedPosition(), Localizer.GetNormalisedHeading()))
                && (Localizer.GetNormalisedHeading() < 0.5235987755982988 || Localizer.GetNormalisedHeading() > 5.759586531581287))
            {
                if (!IsWalkInterrupted)
                {
                    IsActionQueued = true;
                }
                StartBehaviour(PlayerMotion.WalkToFast, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383353) });
            }
            else if (KickEvaluator.IsPointInOwnGoalMouth(Localizer.GetEstimatedPosition(), Localizer.GetEstimatedPosition(), Localizer.GetNormalisedHeading()) || KickEvaluator.IsPointInNearGoalMouth(Localizer.GetEstimatedPosition(), Localizer.GetEstimatedPosition(), Localizer.GetNormalisedHeading()))
            {
                // Inside the own or near goal mouth, the same fast walk runs only when the heading
                // lies between 170 and 190 degrees.
                if (Localizer.GetNormalisedHeading() > 2.9670597283903604 && Localizer.GetNormalisedHeading() < 3.3161255787892263)
                {
                    if (!IsWalkInterrupted)
                    {
                        IsActionQueued = true;
                    }
                    StartBehaviour(PlayerMotion.WalkToFast, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383353) });
                }
            }
        }

        #region Управление головой.

        if (CurrentBehaviour != PlayerMotion.GetupFromBack && CurrentBehaviour != PlayerMotion.GetupFromBelly)
        {
            // BallPosition.Value must exist here; pre-game sets it to the origin.
            double ballDistance = Geometry.Distance(Localizer.GetEstimatedPosition(), BallPosition.Value);
            // Ball more than 2 m away: track BallPolar's angle with gain 5 while landmarks are
            // recent, otherwise sweep.
            if (ballDistance > 2)
            {
                if (LandmarkMissingCount <= 12)
                {
                    if (BallPolar.HasValue)
                    {
                        HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(BallPolar.Value.Theta.Degrees), 5);
                    }
                    else
                    {
                        HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), 2);
                    }
                }
                else
                {
                    // Sweep: the target is 2 sin(2pi t / 1.5 + 0.2) rad, and speed is 5 times the
                    // gap. Example: at t = 0.375 s the target is 2 cos 0.2 = 1.96, so from 1.0 rad
                    // the speed is 4.8 rad/s.
                    double currentAngle = Body.HJ1.Angle.Radians;
                    double targetAngle = 0 + 2 * Math.Sin(2 * Math.PI * SimulationTime / 1.5 + 0.2);
                    double speed = (targetAngle - currentAngle) * 5;
                    Body.HJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(speed);
                }
            }
            else if (CurrentBehaviour == PlayerMotion.LeftDeltaKick || CurrentBehaviour == PlayerMotion.RightDeltaKick || CurrentBehaviour == PlayerMotion.KickLeft || CurrentBehaviour == PlayerMotion.KickRight)
            {
                HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), 2);
            }
            else if (LandmarkMissingCount > 12)
            {
                double currentAngle = Body.HJ1.Angle.Radians;
                double targetAngle = 0 + 2 * Math.Sin(2 * Math.PI * SimulationTime / 1.5 + 0.2);
                double speed = (targetAngle - currentAngle) * 5;
                Body.HJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(speed);
            }
            else if (BallPolar.HasValue)
            {
                HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(BallPolar.Value.Theta.Degrees), 5);
            }
            else
            {
                HingeControlFunctions.MoveToWithGain(Body.HJ1, Angle.FromDegrees(0), 2);
            }

            // HJ2 goes to -30 degrees during the long kick and to -10 degrees when the ball is
            // under 0.4 m (except while turning to it), otherwise to 0.
            if (CurrentBehaviour == PlayerMotion.KickLeftLong)
            {
                HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(-30), 2);
            }
            else if (ballDistance < 0.4 && CurrentBehaviour != PlayerMotion.TurnTowardsBall)
            {
                HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(-10), 2);
            }
            else
            {
                HingeControlFunctions.MoveToWithGain(Body.HJ2, Angle.FromDegrees(0), 2);
            }
        }

        // Get-ups stop HJ1 by setting its speed to 0.
        if (CurrentBehaviour == PlayerMotion.GetupFromBack || CurrentBehaviour == PlayerMotion.GetupFromBelly)
        {
            Body.HJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(0);
        }

        #endregion Управление головой.

        #region Поворот к мячу во время ходьбы.

        // A walk-time turn is wanted when the ball is over 0.45 m away, between 15 and 50 degrees
        // off, the robot is in WalkTo without a small turn, and Walker.Gain is above 7.
        bool needsTurn = BallPolar.HasValue
            && BallPolar.Value.Distance > 0.45
            && Math.Abs(BallPolar.Value.Theta.Degrees) > 15
            && Math.Abs(BallPolar.Value.Theta.Degrees) < 50
            && CurrentBehaviour == PlayerMotion.WalkTo
            && NextBehaviour != PlayerMotion.SmallTurn
            && CurrentBehaviour != PlayerMotion.TurnTowardsBall
            && Walker.Gain > 7;

        if (needsTurn || NextBehaviour == PlayerMotion.DynamicLeftTurn || NextBehaviour == PlayerMotion.DynamicRightTurn)
        {
            // The turn direction follows the sign of the ball angle, and a turn is kept only when
            // IsKickRouteBlocked is false for 0.12 and true for 1; otherwise NextBehaviour goes
            // back to Idle.
            if (BallPolar.HasValue && BallPolar.Value.Theta.Degrees > 0 && !KickEvaluator.IsKickRouteBlocked(0.12) && KickEvaluator.IsKickRouteBlocked(1))
            {
                NextBehaviour = PlayerMotion.DynamicLeftTurn;
            }
            else if (BallPolar.HasValue && BallPolar.Value.Theta.Degrees < 0 && !KickEvaluator.IsKickRouteBlocked(0.12) && KickEvaluator.IsKickRouteBlocked(1))
            {
                NextBehaviour = PlayerMotion.DynamicRightTurn;
            }
            else
            {
                NextBehaviour = PlayerMotion.Idle;
            }
        }

        // A chosen dynamic turn restarts WalkTo toward the ball while the angle stays in 15 to 50
        // degrees; outside that range the turn is dropped.
        if ((NextBehaviour == PlayerMotion.DynamicLeftTurn || NextBehaviour == PlayerMotion.DynamicRightTurn)
            && BallPolar.HasValue
            && Math.Abs(BallPolar.Value.Theta.Degrees) > 15
            && Math.Abs(BallPolar.Value.Theta.Degrees) < 50)
        {
            IsActionQueued = true;
            StartBehaviour(PlayerMotion.WalkTo, BallPosition, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383250), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383258) });
        }
        else if (NextBehaviour == PlayerMotion.DynamicLeftTurn || NextBehaviour == PlayerMotion.DynamicRightTurn)
        {
            NextBehaviour = PlayerMotion.Idle;
        }

        // NextBehaviour only survives while CurrentBehaviour is WalkTo.
        if (CurrentBehaviour != PlayerMotion.WalkTo)
        {
            NextBehaviour = PlayerMotion.Idle;
        }

        #endregion Поворот к мячу во время ходьбы.

        #endregion Работа с локомоторными статусами.

        #region Отладка.

        if (IsLoggingEnabled)
        {
            for (int index = 0; index < LoggedPlayers.Count; index++)
            {
                if (LoggedPlayers[index] == UniformNumber)
                {
                    lock (LogLock)
                    {
                        // Rows are logged on whole-second game times only: one row per opponent
                        // slot 1 to 9 with a positive range, with its position and the ball.
                        if (Percepts.GameTime.TotalSeconds - (int)Percepts.GameTime.TotalSeconds == 0)
                        {
                            for (int id = 1; id <= 9; id++)
                            {
                                ScoredObservation track = OpponentTracks[id];
                                if (track.range > 0)
                                {
                                    LogLines.Add(Percepts.GameTime.TotalSeconds.ToString() + ";" + track.number.ToString() + ";" + track.offset.X.ToString() + ";" + track.offset.Y.ToString() + ";" + track.offset.Z.ToString() + ";" + BallPosition.Value.X.ToString() + ";" + BallPosition.Value.Y.ToString() + ";" + BallPosition.Value.Z.ToString());
                                }
                            }
                        }
                    }
                    break;
                }
            }
        }

        #endregion Отладка.

        BufferSize = 1;
        // With BufferSize 1, the planner result becomes the next LastAction whenever a ball
        // estimate exists.
        if (BallPosition.HasValue && CycleFrame % BufferSize == 0)
        {
            LastAction = KickPlanner.ChooseBestSample(BallPosition.Value, 1, UniformNumber, LastKickPhase);
        }

        // True when this cycle issued a motion or a kick is pending; the early exits above also
        // return true.
        if (IsActionQueued || IsKickPending)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Текущая стадия движения робота до цели.
    /// </summary>
    protected bool TickWalk()
    {
        // Wind-down: while WalkFrames is between 1 and Walker.GetGain(CurrentBehaviour) - 1, each
        // call applies the pose for the current motion and counts up. When it reaches the gain,
        // the motion ends as Idle with ActionFrame 0.
        if (WalkFrames > 0 && WalkFrames < Walker.GetGain(CurrentBehaviour))
        {
            if (CurrentBehaviour == PlayerMotion.WalkTo && NextBehaviour != PlayerMotion.Turn && NextBehaviour != PlayerMotion.SmallTurn)
            {
                Walker.MoveToNeutralLegPose();
            }
            else if (CurrentBehaviour == PlayerMotion.WalkToFast)
            {
                Walker.MoveToReadyPose(1);
            }
            else if (CurrentBehaviour == PlayerMotion.BackWalk)
            {
                Walker.ResetPose(1);
            }
            else if (CurrentBehaviour == PlayerMotion.SideWalkLeft)
            {
                Walker.MoveToReadyPose2(2);
            }
            else if (CurrentBehaviour == PlayerMotion.SideWalkRight)
            {
                Walker.MoveToNeutralPose(2);
            }
            else if (CurrentBehaviour == PlayerMotion.SmallTurnBP || CurrentBehaviour == PlayerMotion.SmallTurn || NextBehaviour == PlayerMotion.SmallTurn)
            {
                // Small turns pick the pose from Walker.Phase; other phase values apply no pose,
                // though WalkFrames still counts.
                if (Walker.Phase == TurnSide.SMALLTURN_CLOCKWISE)
                {
                    Walker.SetLeftKickPose(2);
                }
                else if (Walker.Phase == TurnSide.SMALLTURN_COUNTERCLOCKWISE)
                {
                    Walker.SetRightKickPose(2);
                }
            }
            else if (CurrentBehaviour == PlayerMotion.Turn || NextBehaviour == PlayerMotion.Turn)
            {
                if (Walker.Phase == TurnSide.TURN_CLOCKWISE)
                {
                    Walker.MoveToReadyPose2(2);
                }
                else if (Walker.Phase == TurnSide.TURN_COUNTERCLOCKWISE)
                {
                    Walker.MoveToNeutralPose(2);
                }
            }
            else if (CurrentBehaviour == PlayerMotion.TurnTowardsBall)
            {
                if (Walker.Phase == TurnSide.TURN_CLOCKWISE)
                {
                    Walker.MoveToReadyPose2(2);
                }
                else if (Walker.Phase == TurnSide.TURN_COUNTERCLOCKWISE)
                {
                    Walker.MoveToNeutralPose(2);
                }
            }
            else
            {
                Walker.MoveToZeroPose();
            }

            WalkFrames++;
            return true;
        }

        if (WalkFrames == Walker.GetGain(CurrentBehaviour))
        {
            WalkFrames = 0;
            CurrentBehaviour = PlayerMotion.Idle;
            NextBehaviour = PlayerMotion.Idle;
            ActionFrame = 0;
            return true;
        }

        // Interrupt mode lasts until WalkTimer reaches Walker.GetDuration(CurrentBehaviour). Each
        // call advances it and either restarts the current motion or starts the wind-down.
        if (IsWalkInterrupted && WalkTimer < Walker.GetDuration(CurrentBehaviour))
        {
            WalkTimer++;
            if (CurrentBehaviour == PlayerMotion.WalkTo || CurrentBehaviour == PlayerMotion.WalkToFast || CurrentBehaviour == PlayerMotion.BackWalk)
            {
                // WalkDistance drops by one on ActionFrame multiples of 15 for the fast walk and
                // 10 otherwise. Example: from 8 it reaches 1 after 7 drops, which starts the
                // wind-down and restores 8.
                if (CurrentBehaviour == PlayerMotion.WalkToFast)
                {
                    if (ActionFrame % 15 == 0) WalkDistance--;
                }
                else
                {
                    if (ActionFrame % 10 == 0) WalkDistance--;
                }
                if (WalkDistance == 1)
                {
                    WalkFrames = 1;
                    WalkTimer = 0;
                    IsWalkInterrupted = false;
                    WalkDistance = 8;
                    if (CurrentBehaviour == PlayerMotion.WalkTo)
                    {
                        Walker.MoveToStance(1);
                    }
                    if (CurrentBehaviour == PlayerMotion.WalkToFast)
                    {
                        Walker.MoveToReadyPose(1);
                    }
                    else if (CurrentBehaviour == PlayerMotion.BackWalk)
                    {
                        Walker.ResetPose(1);
                    }
                }
                else
                {
                    // Above 1, the walk restarts toward LastTargetPosition with the lowered
                    // WalkDistance as its third parameter (the first for BackWalk).
                    if (CurrentBehaviour == PlayerMotion.WalkTo)
                    {
                        StartBehaviour(CurrentBehaviour, LastTargetPosition, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), WalkDistance.ToString(), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383274) });
                    }
                    else if (CurrentBehaviour == PlayerMotion.WalkToFast)
                    {
                        StartBehaviour(CurrentBehaviour, LastTargetPosition, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), WalkDistance.ToString(), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383274) });
                    }
                    else if (CurrentBehaviour == PlayerMotion.BackWalk)
                    {
                        StartBehaviour(CurrentBehaviour, LastTargetPosition, null, false, new string[] { WalkDistance.ToString(), StringTable.Lookup(-2094383283), StringTable.Lookup(-2094383274) });
                    }
                }
            }
            else if (!KickEvaluator.HasMultipleForces(Percepts))
            {
                if (CurrentBehaviour == PlayerMotion.SideWalkLeft || CurrentBehaviour == PlayerMotion.SideWalkRight)
                {
                    StartBehaviour(CurrentBehaviour, LastTargetPosition, null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383245) });
                }
                else if (CurrentBehaviour == PlayerMotion.Turn)
                {
                    StartBehaviour(CurrentBehaviour, LastTargetPosition, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383274) });
                }
                else if (CurrentBehaviour == PlayerMotion.SmallTurn || CurrentBehaviour == PlayerMotion.SmallTurnBP)
                {
                    StartBehaviour(CurrentBehaviour, LastTargetPosition, null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                }
                else if (CurrentBehaviour == PlayerMotion.TurnTowardsBall)
                {
                    StartBehaviour(CurrentBehaviour, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383437), StringTable.Lookup(-2094383442), StringTable.Lookup(-2094383442) });
                }
            }
            else
            {
                // When it reports true, side walks and SmallTurn restart once and begin the
                // wind-down, and TurnTowardsBall motions end at once as Idle.
                if (CurrentBehaviour == PlayerMotion.SideWalkLeft || CurrentBehaviour == PlayerMotion.SideWalkRight)
                {
                    StartBehaviour(CurrentBehaviour, LastTargetPosition, null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383245) });
                    WalkFrames = 1;
                    WalkTimer = 0;
                    IsWalkInterrupted = false;
                    WalkDistance = 8;
                }
                else if (CurrentBehaviour == PlayerMotion.SmallTurn)
                {
                    StartBehaviour(PlayerMotion.SmallTurn, new Vector3(0, Localizer.GetEstimatedPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                    WalkFrames = 1;
                    WalkTimer = 0;
                    IsWalkInterrupted = false;
                    WalkDistance = 8;
                }
                else if (CurrentBehaviour == PlayerMotion.TurnTowardsBall || CurrentBehaviour == PlayerMotion.TurnTowardsBall2)
                {
                    WalkFrames = 0;
                    WalkTimer = 0;
                    IsWalkInterrupted = false;
                    WalkDistance = 8;
                    CurrentBehaviour = PlayerMotion.Idle;
                    NextBehaviour = PlayerMotion.Idle;
                    ActionFrame = 0;
                }
            }
            // True when interrupt mode handled the cycle; false means TickWalk did nothing.
            return true;
        }

        return false;
    }

    /// <summary>
    /// Выполняет локомоторное действие на текущем шаге.
    /// </summary>
    public StepResult ExecuteBehaviour(Vector3? target, ActionArgs? fallState, bool isForced, ref ValueWrapper action)
    {
        // Recorded for collaborators that read the flag.
        IsTransitionForced = isForced;

        // When visualising, the role label is drawn 0.7 m above the robot's estimated position.
        if (IsVisualizing)
        {
            StateAnnotation.Text = GetRolePosition().ToString();
            StateAnnotation.Position = new Vector3(Localizer.GetEstimatedPosition().X, Localizer.GetEstimatedPosition().Y, 0.7);
            StateAnnotation.IsVisible = true;
        }

        bool isStarted = false;
        // A get-up different from the current motion always takes over, with ActionFrame 0 and the
        // new target.
        if (action.GetMotion() == PlayerMotion.GetupFromBack || action.GetMotion() == PlayerMotion.GetupFromBelly)
        {
            if (action.GetMotion() != CurrentBehaviour)
            {
                ActionFrame = 0;
                CurrentBehaviour = action.GetMotion();
                ActiveBehaviour = action;
                LastTargetPosition = target;
                isStarted = true;
            }
        }

        if (!isStarted)
        {
            // A switch request is a different, non-Idle, non-get-up motion that is not one of the
            // kicks or passes, made while something runs, or any forced request while something
            // runs. Other requests are accepted below.
            if ((action.GetMotion() != PlayerMotion.RightDeltaKick && action.GetMotion() != PlayerMotion.LeftDeltaKick && action.GetMotion() != PlayerMotion.KickLeftLong && action.GetMotion() != PlayerMotion.FPassLeft && action.GetMotion() != PlayerMotion.FPassRight && action.GetMotion() != PlayerMotion.SKickLeft && action.GetMotion() != PlayerMotion.SKickRight) && (action.GetMotion() != PlayerMotion.Idle) && (CurrentBehaviour != PlayerMotion.Idle) && action.GetMotion() != CurrentBehaviour && action.GetMotion() != PlayerMotion.GetupFromBack && action.GetMotion() != PlayerMotion.GetupFromBelly || isForced == true && CurrentBehaviour != PlayerMotion.Idle)
            {
                // A switch never replaces the running motion here. Side walks under 80 frames and
                // other motions (except TurnTowardsBall) under 50 frames simply keep
                // ActiveBehaviour.
                if (ActionFrame < 80 && (CurrentBehaviour == PlayerMotion.SideWalkLeft || CurrentBehaviour == PlayerMotion.SideWalkRight))
                {
                    action = ActiveBehaviour;
                }
                else if (ActionFrame < 50 && CurrentBehaviour != PlayerMotion.TurnTowardsBall)
                {
                    action = ActiveBehaviour;
                }
                else
                {
                    // Past that, the request is stored as pending and counted. The sixth such
                    // request arms IsWalkInterrupted with WalkDistance from Walker.Gain, and
                    // TickWalk then winds the motion down.
                    PendingBehaviourType = action.GetMotion();
                    PendingBehaviour = action;
                    InterruptCount++;
                    if (InterruptCount > 5)
                    {
                        IsWalkInterrupted = true;
                        WalkTimer = 0;
                        WalkDistance = Walker.Gain;
                        action = ActiveBehaviour;
                        Logger.Write(StringTable.Lookup(-2094383450));
                        InterruptCount = 0;
                    }
                    else
                    {
                        action = ActiveBehaviour;
                    }
                }
            }
            else
            {
                // Accepted requests become current without touching ActionFrame, so the running
                // motion re-issued each cycle keeps counting its frames.
                CurrentBehaviour = action.GetMotion();
                ActiveBehaviour = action;
                LastTargetPosition = target;
                InterruptCount = 0;
            }
        }

        // Runs one frame of whatever action is now current. The casts throw when the action object
        // does not match its PlayerMotion, and the walking and turning cases need
        // LastTargetPosition.
        switch (action.GetMotion())
        {
            #region Локомоторный статус ходьбы в определенную позицию.
            case PlayerMotion.WalkTo:
                WalkToAction walkTo = (WalkToAction)action;
                Logger.Write("m = " + LastTargetPosition.ToString() + ", oe = " + ActionFrame + StringTable.Lookup(-2094383391) + walkTo.Range());

                ActionResult = Walker.WalkTo(null, Percepts, ActionFrame, SimulationTime, LastTargetPosition.Value, walkTo.Speed(), walkTo.Tolerance(), walkTo.Range(), walkTo.Enabled(), walkTo.Reversed(), walkTo.Priority());

                break;
            #endregion Локомоторный статус ходьбы в определенную позицию.

            case PlayerMotion.WalkToFast:
                WalkToFastAction walkToFast = (WalkToFastAction)action;
                Logger.Write("m = " + LastTargetPosition.ToString() + ", oe = " + ActionFrame + StringTable.Lookup(-2094383391) + walkToFast.Range());
                ActionResult = Walker.WalkToFast(null, Percepts, ActionFrame, SimulationTime, LastTargetPosition.Value, walkToFast.Speed(), walkToFast.Tolerance(), walkToFast.Range(), walkToFast.Enabled(), walkToFast.Reversed(), walkToFast.Priority());

                break;
            case PlayerMotion.Turn:
                TurnAction turn = (TurnAction)action;
                Logger.Write("a = " + target.ToString() + ", oe = " + ActionFrame);

                ActionResult = Walker.Turn(null, Percepts, ActionFrame, SimulationTime, LastTargetPosition.Value, turn.Radius(), turn.Speed(), turn.Mirror());

                break;

            case PlayerMotion.SmallTurn:
                SmallTurnProfile smallTurn = (SmallTurnProfile)action;
                Logger.Write("a = " + target.ToString() + ", oe = " + ActionFrame);
                ActionResult = Walker.SmallTurn(null, Percepts, ActionFrame, SimulationTime, LastTargetPosition.Value, smallTurn.GetStepLength(), smallTurn.GetStepWidth(), smallTurn.GetBalanceEnabled());
                break;

            case PlayerMotion.SmallTurnBP:
                SmallTurnBehavior smallTurnBehavior = (SmallTurnBehavior)action;
                ActionResult = Walker.SmallTurnBP(null, Percepts, ActionFrame, smallTurnBehavior.SecondaryGain(), LastTargetPosition.Value, smallTurnBehavior.PrimaryGain(), smallTurnBehavior.SecondaryGain(), smallTurnBehavior.IsEnabled());
                break;

            case PlayerMotion.SideWalkLeft:
                SideWalkLeftAction sideWalk = (SideWalkLeftAction)action;
                ActionResult = Walker.SideWalkLeft(null, Percepts, ActionFrame, SimulationTime, LastTargetPosition.Value, sideWalk.Width());
                break;

            case PlayerMotion.SideWalkRight:
                SideWalkRightAction sideWalkRight = (SideWalkRightAction)action;
                ActionResult = Walker.SideWalkRight(null, Percepts, ActionFrame, SimulationTime, LastTargetPosition.Value, sideWalkRight.GetX());
                break;

            case PlayerMotion.BackWalk:
                BackWalkAction backWalk = (BackWalkAction)action;
                Logger.Write("m = " + LastTargetPosition.ToString() + ", oe = " + ActionFrame);
                ActionResult = Walker.BackWalk(null, Percepts, ActionFrame, SimulationTime, LastTargetPosition.Value, backWalk.Distance(), backWalk.Tolerance(), backWalk.Enabled());
                break;

            case PlayerMotion.TurnTowardsBall:
                {
                    TurnTowardsBallAction turnTowardsBall = (TurnTowardsBallAction)action;
                    Logger.Write("m = " + LastTargetPosition.ToString() + ", oe = " + ActionFrame);
                    // TurnTowardsBall and TurnTowardsBall2 pass the fixed values 8 and 0.45 in
                    // addition to the action's own settings.
                    ActionResult = Walker.TurnTowardsBall(null, Percepts, LastTargetPosition.Value, ActionFrame, 8, 0.45, turnTowardsBall.Angle(), turnTowardsBall.Offset(), turnTowardsBall.Priority());
                }
                break;
            case PlayerMotion.TurnTowardsBall2:
                {
                    TurnTowardsBall2Action turnTowardsBall2 = (TurnTowardsBall2Action)action;
                    ActionResult = Walker.TurnTowardsBall2(null, Percepts, LastTargetPosition.Value, ActionFrame, 8, 0.45, turnTowardsBall2.TurnRate(), turnTowardsBall2.MinDistance(), turnTowardsBall2.Mode());
                }
                break;

            case PlayerMotion.GetupFromBack:
                Logger.Write("GetupFromBack, oe =" + ActionFrame);
                // Get-ups need a non-null fallState, which the get-up branches in PlanNextAction
                // supply.
                ActionResult = Walker.GetUpFromBack(ActionFrame, fallState.Value);
                break;

            case PlayerMotion.GetupFromBelly:
                Logger.Write("GetupFromBelly, oe =" + ActionFrame);
                ActionResult = Walker.GetUpFromBelly(ActionFrame, fallState.Value);
                break;

            case PlayerMotion.Stop:
                Logger.Write("Stop, oe =" + ActionFrame);
                ActionResult = StepResult.done;
                break;

            case PlayerMotion.KickRight:
                Logger.Write("KickRight, oe =" + ActionFrame);
                ActionResult = Walker.KickRight(ActionFrame);
                break;

            case PlayerMotion.KickLeft:
                Logger.Write("KickLeft, oe =" + ActionFrame);
                ActionResult = Walker.KickLeft(ActionFrame);
                break;

            case PlayerMotion.KickLeftLong:
                Logger.Write("KickLeft, oe =" + ActionFrame);
                ActionResult = Walker.KickLeftLong(ActionFrame);
                break;

            case PlayerMotion.BackKickRight:
                Logger.Write("m = " + LastTargetPosition.ToString() + ", oe = " + ActionFrame);
                ActionResult = Walker.BackKickRight(ActionFrame);
                break;

            case PlayerMotion.BackKickLeft:
                Logger.Write("m = " + LastTargetPosition.ToString() + ", oe = " + ActionFrame);
                ActionResult = Walker.BackKickLeft(ActionFrame);
                break;

            case PlayerMotion.SKickLeft:
                ActionResult = Walker.SKickLeft(ActionFrame);
                break;

            case PlayerMotion.SKickRight:
                ActionResult = Walker.SKickRight(ActionFrame);
                break;

            case PlayerMotion.RightDeltaKick:
                ActionResult = Walker.RightDeltaKick(ActionFrame);
                break;

            case PlayerMotion.LeftDeltaKick:
                ActionResult = Walker.LeftDeltaKick(ActionFrame);
                break;

            case PlayerMotion.FPassLeft:
                ActionResult = Walker.FPassLeft(ActionFrame);
                break;

            case PlayerMotion.FPassRight:
                ActionResult = Walker.FPassRight(ActionFrame);
                break;

            case PlayerMotion.DiveLeft:
                // Dives aim with BallPosition.Value, so a ball estimate must exist.
                ActionResult = Walker.DiveLeft(ActionFrame, BallPosition.Value);
                break;

            case PlayerMotion.DiveRight:
                ActionResult = Walker.DiveRight(ActionFrame, BallPosition.Value);
                break;
        }

        // A finished motion clears ActionFrame, the pending request and both behaviours, so the
        // next request is accepted directly.
        if (ActionResult == StepResult.done)
        {
            ActionFrame = 0;
            PendingBehaviourType = PlayerMotion.Idle;
            PendingBehaviour = null;
            CurrentBehaviour = PlayerMotion.Idle;
            NextBehaviour = PlayerMotion.Idle;
            Logger.Write(StringTable.Lookup(-2094383776));
        }
        return ActionResult;
    }

    /// <summary>
    /// Создает локомоторное действие по статусу и выполняет его.
    /// </summary>
    public StepResult StartBehaviour(PlayerMotion motion, Vector3? target, ActionArgs? fallState, bool isForced, string[] parameters)
    {
        // Builds an action for the motion. Walks and turns parse the parameters, while kicks,
        // dives and get-ups ignore them. A motion with no case here, such as the dynamic turns,
        // leaves behaviour null and ExecuteBehaviour throws NullReferenceException.
        ValueWrapper behaviour = null;
        switch (motion)
        {
            #region Настройка параметров конструкторов.

            case PlayerMotion.BackKickLeft:
                behaviour = new BackKickLeftAction();
                break;
            case PlayerMotion.BackKickRight:
                behaviour = new BackKickRightAction();
                break;
            case PlayerMotion.BackWalk:
                behaviour = new BackWalkAction(parameters);
                break;
            case PlayerMotion.DiveLeft:
                behaviour = new DiveLeftAction();
                break;
            case PlayerMotion.DiveRight:
                behaviour = new DiveRightAction();
                break;
            case PlayerMotion.FPassLeft:
                behaviour = new PassLeftAction();
                break;
            case PlayerMotion.FPassRight:
                behaviour = new PassRightAction();
                break;
            case PlayerMotion.GetupFromBack:
                behaviour = new GetupFromBackProfile();
                break;
            case PlayerMotion.GetupFromBelly:
                behaviour = new GetupFromBellyAction();
                break;
            case PlayerMotion.Idle:
                behaviour = new IdleAction();
                break;
            case PlayerMotion.KickLeft:
                behaviour = new KickLeftAction();
                break;
            case PlayerMotion.KickLeftLong:
                behaviour = new KickLeftLongAction();
                break;
            case PlayerMotion.KickRight:
                behaviour = new KickRightAction();
                break;
            case PlayerMotion.LeftDeltaKick:
                behaviour = new LeftDeltaKickAction();
                break;
            case PlayerMotion.RightDeltaKick:
                behaviour = new RightDeltaKickAction();
                break;
            case PlayerMotion.SideWalkLeft:
                behaviour = new SideWalkLeftAction(parameters);
                break;
            case PlayerMotion.SideWalkRight:
                behaviour = new SideWalkRightAction(parameters);
                break;
            case PlayerMotion.SKickLeft:
                behaviour = new SideKickLeftAction();
                break;
            case PlayerMotion.SKickRight:
                behaviour = new SideKickRightAction();
                break;
            case PlayerMotion.SmallTurn:
                behaviour = new SmallTurnProfile(parameters);
                break;
            case PlayerMotion.SmallTurnBP:
                behaviour = new SmallTurnBehavior(parameters);
                break;
            case PlayerMotion.Stop:
                behaviour = new StopAction();
                break;
            case PlayerMotion.Turn:
                behaviour = new TurnAction(parameters);
                break;
            case PlayerMotion.TurnTowardsBall:
                behaviour = new TurnTowardsBallAction(parameters);
                break;
            case PlayerMotion.TurnTowardsBall2:
                behaviour = new TurnTowardsBall2Action(parameters);
                break;
            case PlayerMotion.WalkTo:
                behaviour = new WalkToAction(parameters);
                break;
            case PlayerMotion.WalkToFast:
                behaviour = new WalkToFastAction(parameters);
                break;
            #endregion Настройка параметров конструкторов.
        }
        return ExecuteBehaviour(target, fallState, isForced, ref behaviour);
    }
    /// <summary>
    /// Shortcut with no target, no fall side, no force and no parameters.
    /// </summary>
    public StepResult StartBehaviour(PlayerMotion motion) { return StartBehaviour(motion, null, null, false, new string[0]); }
    /// <summary>
    /// Both overloads pass an already built action to ExecuteBehaviour unchanged.
    /// </summary>
    public StepResult StartBehaviour(Vector3? target, ActionArgs? fallState, bool isForced, ref ValueWrapper action) { return ExecuteBehaviour(target, fallState, isForced, ref action); }
    public StepResult PerformAction(Vector3? target, ActionArgs? fallState, bool isForced, ref ValueWrapper action) { return ExecuteBehaviour(target, fallState, isForced, ref action); }

    /// <summary>
    /// Averages every heard message whose first 'S'-separated part matches the ball tag. Example: X
    /// values 1.0 and 3.0 give 2.0. With no match it returns the current BallPosition, which may be
    /// null.
    /// </summary>
    public Vector3? ReadHeardMessages()
    {
        Vector3? value;
        int i;
        HeardMessage message;
        string text;
        string[] parts;

        try
        {
            value = this.BallPosition;
            this.HeardX = this.HeardY = 0;
            this.HeardCount = 0;

            if (this.Percepts.HeardMessages != null)
            {
                for (i = 0; i < this.Percepts.HeardMessages.Count(); i++)
                {
                    message = this.Percepts.HeardMessages.ElementAt(i);
                    text = message.Text;

                    // Messages with fewer than three parts after a tag match throw
                    // IndexOutOfRangeException; the catch logs it and falls back.
                    parts = text.Split('S');

                    if (parts[0] == StringTable.Lookup(-2094383794))
                    {
                        parts[1] = parts[1].Replace('d', '.');
                        parts[1] = parts[1].Replace('n', '-');
                        parts[2] = parts[2].Replace('d', '.');
                        parts[2] = parts[2].Replace('n', '-');

                        this.HeardX = this.HeardX + Convert.ToDouble(parts[1]);
                        this.HeardY = this.HeardY + Convert.ToDouble(parts[2]);

                        this.HeardCount++;
                    }
                }
                if (this.HeardCount > 0)
                {
                    this.HeardX = this.HeardX / this.HeardCount;
                    this.HeardY = this.HeardY / this.HeardCount;

                    value = new Vector3(this.HeardX, this.HeardY, 0);
                }
            }
        }
        catch (Exception exception)
        {
            Console.WriteLine("Error при приеме информации о том куда было передвинуто тело: " + exception.ToString());
            // The fallback reads BallPosition.Value, so it needs a ball estimate to exist.
            value = this.BallPosition.Value;
        }
        return value;
    }

    /// <summary>
    /// Decodes opponents and teammate messages into the track lists. Any exception stops the rest
    /// of the pass and is only printed.
    /// </summary>
    public void ReadSensorMessages()
    {
        try
        {
            int s;
            int playerId;
            double distance;
            double theta;
            double x;
            double y;
            double ballDistance;

            int i;
            HeardMessage message;
            string text;
            int number;
            double posX;
            double posY;
            double heading;
            int rank;
            int ballNumber;
            double ballX;
            double ballY;

            if (this.Opponents != null)
            {
                for (s = 0; s < this.Opponents.Count; s++)
                {
                    playerId = Opponents[s].PlayerId;
                    // The first body part's polar gives the opponent; its field position adds the
                    // heading and HJ1 to theta, without a phi correction.
                    distance = Opponents[s].PartPositions.ElementAt(0).PolarPosition.Distance;
                    theta = Opponents[s].PartPositions.ElementAt(0).PolarPosition.Theta.Radians;

                    x = Localizer.GetEstimatedPosition().X + distance * Math.Cos(Localizer.GetNormalisedHeading() + theta + Body.HJ1.Angle.Radians);
                    y = Localizer.GetEstimatedPosition().Y + distance * Math.Sin(Localizer.GetNormalisedHeading() + theta + Body.HJ1.Angle.Radians);

                    ballDistance = Geometry.Distance(this.BallPosition.Value, new Vector3(x, y, 0));

                    // Only ids below 20 fit the track list; their sighting time and distance to
                    // BallPosition are stored.
                    if (playerId < 20)
                    {
                        OpponentTracks[playerId].number = playerId;
                        OpponentTracks[playerId].offset = new Vector3(x, y, 0);
                        OpponentTracks[playerId].range = Percepts.SimulationTime.TotalSeconds;
                        OpponentTracks[playerId].score = ballDistance;
                    }
                }
            }

            for (s = 1; s <= 19; s++)
            {
                // Slots 1 to 19 unseen for more than 5 seconds go back to range -1.
                if (Percepts.SimulationTime.TotalSeconds - OpponentTracks[s].range > 5)
                {
                    OpponentTracks[s].range = -1;
                }
            }

            for (i = 0; i < OpponentTracks.Count; i++)
            {
                // ScoredObservation is a reference type, so this copies references: setting score
                // 100 on a stale slot also changes the matching OpponentTracks entry, and after
                // sorting both lists hold the same objects in different orders.
                SortedOpponentTracks[i] = OpponentTracks[i];
                if (OpponentTracks[i].range == -1)
                {
                    SortedOpponentTracks[i].score = 100;
                }
            }

            SortedOpponentTracks.Sort(ScoredObservation.CompareByScore);

            if (Percepts.HeardMessages != null)
            {
                for (i = 0; i < this.Percepts.HeardMessages.Count(); i++)
                {
                    message = this.Percepts.HeardMessages.ElementAt(i);
                    text = message.Text;

                    // 'd' and 'n' are mapped back to '.' and '-' over the whole text before it is
                    // split or parsed.
                    text = text.Replace('d', '.');
                    text = text.Replace('n', '-');

                    string[] parts = text.Split('S');

                    // BP messages are read by fixed offsets matching the sender's widths: number
                    // at 2, X at 4, Y at 8, heading at 12, role at 15, action at 16. X and Y lose
                    // the +20 shift.
                    if (text.StartsWith("BP"))
                    {
                        number = Convert.ToInt32(text.Substring(2, 2));
                        posX = Convert.ToDouble(text.Substring(4, 4)) - 20;
                        posY = Convert.ToDouble(text.Substring(8, 4)) - 20;
                        heading = Convert.ToDouble(text.Substring(12, 3));
                        rank = Convert.ToInt32(text.Substring(15, 1));

                        KickIndices[number] = Convert.ToInt32(text.Substring(16, 2));

                        // Only numbers up to PlayerCount are stored in LandmarkTracks, with the
                        // receive time in range.
                        if (number <= SituationChecks.PlayerCount)
                        {
                            LandmarkTracks[number].number = number;
                            LandmarkTracks[number].offset = new Vector3(posX, posY, 0);
                            LandmarkTracks[number].heading = heading;
                            LandmarkTracks[number].rank = rank;
                            LandmarkTracks[number].range = Percepts.SimulationTime.TotalSeconds;
                        }
                    }
                    else if (parts[0] == "BM")
                    {
                        ballNumber = Convert.ToInt32(parts[1]);
                        ballX = Convert.ToDouble(parts[2]);
                        ballY = Convert.ToDouble(parts[3]);

                        HeardBall.offset = new Vector3(ballX, ballY, 0);
                        HeardBall.number = ballNumber;
                        HeardBall.range = Percepts.SimulationTime.TotalSeconds;
                        HeardBall.score = Geometry.Distance(this.BallPosition.Value, HeardBall.offset);
                    }
                }
            }

            // Teammate slots silent for more than 5 seconds go back to range -1.
            for (s = 1; s <= SituationChecks.PlayerCount; s++)
            {
                if (Percepts.SimulationTime.TotalSeconds - LandmarkTracks[s].range > 5)
                {
                    LandmarkTracks[s].range = -1;
                }
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("Apo = Error при приеме информации о других роботах: " + e.Message + e.ToString());
        }
    }

    /// <summary>
    /// Feed-forward net with 3 inputs, 20 sigmoid hidden units and 1 sigmoid output, without bias
    /// terms. The weights are parsed from the string on every call.
    /// </summary>
    public double EvaluateNetwork(double angle, double distance, double bearing)
    {
        int number = 3;
        int numberLevel = 20;
        int numberExit = 1;

        double[] hiddenSums = new double[numberLevel];
        double[] hiddenOutputs = new double[numberLevel];
        double[] outputSums = new double[numberExit];
        double[] outputs = new double[numberExit];

        string weightList = "5.000000,-1.154822,5.031901,-1.170950,1.686812,3.609026,3.852320,-0.478432,2.479345,-1.156136,2.357171,2.481169,4.204864,3.183342,3.152769,-3.458002,-1.990691,-0.980707,0.789627,-0.414120,2.043366,2.123887,1.310686,1.084848,24.391524,2.685128,-2.830594,-1.862336,-1.131177,1.278437,1.008899,-3.835090,-0.389742,-0.634110,-0.729119,-0.330088,28.796999,0.148970,0.933830,-0.234731,-0.238653,-0.034218,-0.120962,-38.945567,53.563766,7.333358,4.514861,-0.064979,5.496751,0.396762,24.599106,7.701201,-6.130250,-0.945485,0.096168,1.546824,-0.128306,-14.695574,-2.165508,0.347814,0.068151,0.335118,-1.733330,-0.088337,16.857737,-1.629954,2.427061,-0.803032,3.031890,4.127795,-3.679017,20.055762,-4.160858,5.037445,-3.978139,-17.293113,-6.353127,42.871593,23.000000,3.000000";
        string[] weightTexts = weightList.Split(',');
        double[] weights = new double[weightTexts.Length];

        for (int s = 0; s < weightTexts.Length; s++)
        {
            weights[s] = Convert.ToDouble(weightTexts[s]);
        }

        double[] inputs = new double[3];
        // Inputs are scaled: distance over 0.7, angle from -95..95 and bearing from -110..110 onto
        // 0..1. Example: an angle of 0 gives 95/190 = 0.5.
        inputs[0] = distance / 0.7;
        inputs[1] = (angle - (-95)) / 190;
        inputs[2] = (bearing - (-110)) / 220;

        for (int s = 0; s < numberLevel; s++)
        {
            hiddenSums[s] = 0;
            for (int s2 = 0; s2 < number; s2++)
            {
                // Hidden unit j sums inputs times weights[i * 20 + j] for inputs i from 0 to 2.
                hiddenSums[s] = hiddenSums[s] + inputs[s2] * weights[s2 * numberLevel + s];
            }

            hiddenOutputs[s] = 1 / (1 + Math.Exp(hiddenSums[s] * (-1)));
        }

        for (int s = 0; s < numberLevel; s++)
        {
            // Output weights begin at index 60, one per hidden unit.
            outputSums[0] = outputSums[0] + hiddenOutputs[s] * weights[numberLevel * number + s];
        }

        outputs[0] = 1 / (1 + Math.Exp(outputSums[0] * (-1)));
        double y = outputs[0];

        // The output sigmoid in 0..1 is mapped onto -75..75; a zero output sum gives 0.5 and so 0.
        y = y * 150 - 75;

        return y;
    }

    /// <summary>
    /// Переносит робота в заданную точку и задает начальные позиции партнеров.
    /// </summary>
    private void BeamPlayer(int number, double x, double y, double theta)
    {
        // Beams the robot and writes the same pose straight into the localiser, so its estimate
        // starts at the beamed spot.
        Context.Beam(x, y, Angle.FromDegrees(theta));
        Localizer.estimatedX = x;
        Localizer.estimatedY = y;
        Localizer.estimatedHeading = theta;

        // The caller's slot gets the beamed pose, then slots 1 to 9 are overwritten with fixed
        // positions. For numbers 1 to 9 their own slot ends with the fixed value, and number 11
        // needs PlayerCount of at least 11.
        LandmarkTracks[number].offset = new Vector3(x, y, 0);
        LandmarkTracks[number].heading = theta;
        LandmarkTracks[number].rank = 0;
        // range 1 marks these entries as heard at time 1, so the 5-second stale check clears them
        // once simulation time passes 6.
        LandmarkTracks[number].range = 1;
        LandmarkTracks[1].offset = new Vector3(-10, 0, 0);
        LandmarkTracks[1].rank = 0;
        LandmarkTracks[1].range = 1;
        LandmarkTracks[1].heading = 0;
        LandmarkTracks[2].offset = new Vector3(-8.8, -0.7, 0);
        LandmarkTracks[2].rank = 0;
        LandmarkTracks[2].range = 1;
        LandmarkTracks[2].heading = 0;
        LandmarkTracks[3].offset = new Vector3(-9.2, 0.7, 0);
        LandmarkTracks[3].rank = 0;
        LandmarkTracks[3].range = 1;
        LandmarkTracks[3].heading = 0;
        LandmarkTracks[4].offset = new Vector3(-7, 0, 0);
        LandmarkTracks[4].rank = 0;
        LandmarkTracks[4].range = 1;
        LandmarkTracks[4].heading = 0;
        LandmarkTracks[5].offset = new Vector3(-3, 1, 0);
        LandmarkTracks[5].rank = 0;
        LandmarkTracks[5].range = 1;
        LandmarkTracks[5].heading = 0;
        LandmarkTracks[5].index = 4;
        LandmarkTracks[6].offset = new Vector3(-3, -1, 0);
        LandmarkTracks[6].rank = 0;
        LandmarkTracks[6].range = 1;
        LandmarkTracks[6].heading = 0;
        LandmarkTracks[6].index = 5;
        LandmarkTracks[7].offset = new Vector3(-1.5, 2, 0);
        LandmarkTracks[7].rank = 0;
        LandmarkTracks[7].range = 1;
        LandmarkTracks[7].heading = 0;
        LandmarkTracks[7].index = 2;
        LandmarkTracks[8].offset = new Vector3(-1.5, -2, 0);
        LandmarkTracks[8].rank = 0;
        LandmarkTracks[8].range = 1;
        LandmarkTracks[8].heading = 0;
        LandmarkTracks[8].index = 3;
        LandmarkTracks[9].offset = new Vector3(-0.2, -0.03, 5.7);
        LandmarkTracks[9].rank = 0;
        LandmarkTracks[9].range = 1;
        LandmarkTracks[9].heading = 0;
        LandmarkTracks[9].index = 1;
    }

    /// <summary>
    /// Compares the bearing to the point with the heading, adding 2pi only when the difference is
    /// below -pi. Example: bearing 0.1 and heading 6.2 give -6.1, then 0.18 rad, about 10.5
    /// degrees, so false.
    /// </summary>
    public bool IsFacing(Vector3 point)
    {
        double bearing = Geometry.Angle(Localizer.GetEstimatedPosition(), point);
        double heading = Localizer.GetNormalisedHeading();

        double difference = bearing - heading;
        if (difference < -Math.PI) difference = 2 * Math.PI + difference;

        if (CurrentBehaviour != PlayerMotion.SmallTurn)
        {
            if (Math.Abs(difference * 180 / Math.PI) < 10) return true;
            return false;
        }

        // During SmallTurn, TiltZ must also be within 10 of TargetHeading.
        if (Math.Abs(TiltZ - TargetHeading) < 10 && Math.Abs(difference * 180 / Math.PI) < 10) return true;
        return false;
    }

    public bool IsNearTarget()
    {
        // True when TargetHeading minus |TiltZ| is under 10; with TargetHeading 1000 that needs
        // |TiltZ| above 990.
        if (TargetHeading - Math.Abs(TiltZ) < 10) return true;
        return false;
    }

    /// <summary>
    /// Two contacts give the tagged label, one "Belly" contact gives "ll", one "Back" contact gives
    /// "I", and any other case, including none, gives "g".
    /// </summary>
    public string ClassifyForce(PerceptorState state)
    {
        int count = 0;

        count = state.ForceStates.Count();

        if (count == 2)
        {
            return StringTable.Lookup(-2094384704);
        }

        if (count == 1)
        {
            ForceState forceState = state.ForceStates.ElementAt(0);

            if (forceState.Label == "Belly")
            {
                return "ll";
            }
        }

        if (count == 1)
        {
            if (state.ForceStates.ElementAt(0).Label == "Back")
            {
                return "I";
            }
        }

        return "g";
    }

    /// <summary>
    /// Возвращает true, если ходьба и робот в нормальном состоянии, в противном случае false.
    /// </summary>
    public bool IsWalkingPose(double[] qs)
    {
        // qs holds three samples, oldest first, and must have at least three entries. WalkTo needs
        // strictly falling samples with qs[1] below -0.8 and qs[2] at least -0.91; {-0.7, -0.85,
        // -0.9} gives true.
        if (CurrentBehaviour == PlayerMotion.WalkTo)
        {
            if (qs[1] < -0.8 && qs[2] >= -0.91)
            {
                if (qs[0] > qs[1] && qs[1] > qs[2])
                {
                    return true;
                }
                return false;
            }
            return false;

        }

        else if (CurrentBehaviour == PlayerMotion.BackWalk)
        {
            // BackWalk needs strictly falling samples with qs[1] at most -0.7 and qs[2] at least
            // -0.82.
            if (qs[0] > qs[1] && qs[1] > qs[2])
            {
                if (qs[1] <= -0.7 && qs[2] >= -0.82)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        return false;
    }

    public bool IsBackWalkPose(double[] qs)
    {
        // Strictly falling samples that start above the bound and end at or below it: -0.9 for
        // WalkTo and -0.8 for BackWalk. Any other motion gives false.
        if (CurrentBehaviour == PlayerMotion.WalkTo)
        {
            if (qs[0] > qs[1] && qs[1] > qs[2])
            {
                if (qs[0] > -0.9 && qs[2] <= -0.9)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        else if (CurrentBehaviour == PlayerMotion.BackWalk)
        {
            if (qs[0] > qs[1] && qs[1] > qs[2])
            {
                if (qs[0] > -0.8 && qs[2] <= -0.8)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        return false;
    }

    public bool IsWalkingPoseWithLabels(double[] qs, string[] labels)
    {
        if (CurrentBehaviour == PlayerMotion.WalkTo)
        {
            // A strictly falling sequence that misses the bounds returns false without checking
            // the labels.
            if (qs[0] > qs[1] && qs[1] > qs[2])
            {
                if (qs[0] > -0.9 && qs[2] <= -0.9)
                {
                    return true;
                }

                return false;
            }

            // When the samples do not fall strictly, the oldest and newest force labels both being
            // the two-contact label also counts. labels needs at least five entries, as ForceHistory
            // has.
            if (labels[0] == StringTable.Lookup(-2094384704) && labels[4] == StringTable.Lookup(-2094384704))
            {
                return true;
            }

            return false;
        }
        else if (CurrentBehaviour == PlayerMotion.BackWalk)
        {
            if (qs[0] > qs[1] && qs[1] > qs[2])
            {
                if (qs[0] > -0.8 && qs[2] <= -0.8)
                {
                    return true;
                }
                return false;
            }

            if (labels[0] == StringTable.Lookup(-2094384704) && labels[4] == StringTable.Lookup(-2094384704))
            {
                return true;
            }

            return false;
        }
        return false;
    }

    /// <summary>
    /// Two force contacts give "ll", any other count gives "I"; these strings mean different things
    /// from the same strings in ClassifyForce.
    /// </summary>
    public string ClassifyForceSimple(PerceptorState state)
    {
        int count = 0;

        count = state.ForceStates.Count();

        if (count == 2)
        {
            return "ll";
        }

        return "I";
    }

    public bool IsBallInRange()
    {
        // Uses Geometry.Angle from the estimated position to the ball, without subtracting the
        // heading, and accepts an absolute value up to 1.31 rad.
        double bearing = Geometry.Angle(Localizer.GetEstimatedPosition(), BallPosition.Value);

        if (Math.Abs(bearing) <= 1.31) return true;

        return false;
    }

    #region Отладка.

    protected void LogState(PerceptorState state)
    {
        // The first call only creates the file with its header line; rows are appended from the
        // next call on, and each needs BallPosition and TeamRoster.
        if (!File.Exists(LogPath))
        {
            using (StreamWriter writer = File.CreateText(LogPath))
            {
                writer.WriteLine(("No Consol Dbg"));
            }
        }
        else
        {
            double distance = Geometry.Distance(this.BallPosition.Value, Localizer.GetEstimatedPosition());

            using (StreamWriter writer = File.AppendText(LogPath))
            {
                writer.WriteLine(("" + Percepts.GameTime.TotalSeconds.ToString() +
                               ";" + CurrentBehaviour.ToString() + ";" + NextBehaviour.ToString() +
                               ";" + IsWalkInterrupted.ToString() + ";" + WalkDistance + ";" + Walker.Gain + ";" + ActionFrame + ";" + Role + ";" + distance +
                               ";" + BallPosition.Value.X.ToString() + ";" + BallPosition.Value.Y.ToString() + ";" + Context.TeamSide + ";" + state.PlayMode +
                               GetRolePosition().ToString())
                            );
            }
        }
    }

    #endregion Отладка.
    public int GetTeamSize()
    {
        // Returns TeamRoster.attackerId as it stands; TeamRoster must be assigned first.
        return this.TeamRoster.attackerId;
    }
}
