/*
 * Estimates the agent's field position and direction once per perception frame from distances and
 * angles to eight fixed goal and flag landmarks. UpdateFromPerception records which landmarks are
 * seen and solves a position for each visible pair that has a closed-form answer. It averages
 * those solutions and, for a right-side team, mirrors them through the origin. When no pair
 * succeeds it falls back to a 50-particle filter: MoveAndWeightParticles moves the particles and
 * weights them against one landmark, or, with nothing in sight while walking, the particles are
 * only moved. ScatterParticles reseeds the particles around every pair solution, so the filter
 * continues from wherever pair fixes last placed them.
 */
using System;

public sealed class ParticleLocaliser
{

    #region private fields

    /// <summary>
    /// Rows for landmarks not seen this frame keep old readings, so every reader checks the
    /// matching c_landmarkSeen entry first.
    /// </summary>
    private double[,] c_landmarkReadings;        // perceived distance and angle to each landmark
    /// <summary>
    /// Row i is one particle: column 0 is X and column 1 is Y, kept in the same unmirrored frame as
    /// the landmark formulas, and a right-side team's estimate is negated only when read out of
    /// them. Every row stays at (0, 0) until ScatterParticles first runs.
    /// </summary>
    private double[,] c_particles;               // particle filter
    private bool[] c_landmarkSeen;               // landmarks seen this frame
    /// <summary>
    /// Starts all zero; MoveAndWeightParticles rewrites every entry so they sum to 1, and the
    /// walking branch without landmarks reuses whatever entries the last such call left.
    /// </summary>
    private double[] c_weights;                  // normalised weighting of each particle

    /// <summary>
    /// Reset to 0 at the start of each update, so it describes only the latest frame; a successful
    /// pair raises it to 2 and the single-landmark path to 1.
    /// </summary>
    public int localisationState;                // 2 = from landmark pairs, 1 = from a single landmark, 0 = none

    /// <summary>
    /// Used as scratch as well as result: each pair block overwrites estimatedX and estimatedY with
    /// its own solution before the final average replaces them, so callers should read them between
    /// updates.
    /// </summary>
    public double estimatedX;                    // estimated agent X location
    public double estimatedY;                    // estimated agent Y location
    /// <summary>
    /// Not mirrored and not wrapped: it holds the last computed field bearing minus the perceived
    /// angle minus the movement direction, and can be negative; c_normalisedDirection carries the
    /// wrapped, side-corrected form.
    /// </summary>
    public double estimatedHeading;              // estimated agent direction

    /// <summary>
    /// Wrapped by adding one full turn when negative and, for a right-side team, shifted by π;
    /// averaged over all pair solutions whenever a pair succeeds.
    /// </summary>
    private double c_normalisedDirection;        // estimated direction between 0 and 2 PI
    /// <summary>
    /// Left unchanged on frames where none of the eight landmarks is seen.
    /// </summary>
    private GoalSide c_side;                     // side derived from the visible landmarks
    /// <summary>
    /// Copied from c_normalisedDirection only on frames whose perception carries no landmark list.
    /// </summary>
    private double c_previousDirection;          // direction kept when no landmarks are perceived

    /// <summary>
    /// Weighted mean of the particle positions, rebuilt from zero by MoveAndWeightParticles and by
    /// the walking branch of UpdateFromPerception each time they run.
    /// </summary>
    private double c_sumWeightX;                 // weighted particle sums
    private double c_sumWeightY;

    /// <summary>
    /// Set to 50 in the constructor before c_particles and c_weights are allocated from it, so the
    /// arrays and the loops agree only if it changes there.
    /// </summary>
    private int c_particleCount;                 // number of particles
    /// <summary>
    /// Every particle is shifted by this distance along estimatedHeading in each filter step; e.g.
    /// a heading of 0 adds 0.02 to X and nothing to Y.
    /// </summary>
    private double c_velocity;                   // assumed movement per frame while walking

    /// <summary>
    /// Derived in the constructor from the SituationChecks constants; the pair formulas treat the
    /// flags as lying at Y = ±c_halfWidth and the goal lines at X = ±c_halfLength.
    /// </summary>
    private double c_fieldWidth;
    private double c_fieldLength;
    private double c_halfWidth;
    private double c_halfLength;

    // estimates from each pair of landmarks
    private double c_xPositions1, c_xPositions2, c_xPositions3, c_xPositions7, c_xPositions8, c_xPositions9, c_xPositions10;
    /// <summary>
    /// Each pair block writes only its own X, Y and direction slot, and every slot is zeroed at the
    /// start of an update, so slots of pairs that were not seen or failed their guard add nothing
    /// to the sums divided by candidateCount.
    /// </summary>
    private double c_yPositions1, c_yPositions2, c_yPositions3, c_yPositions7, c_yPositions8, c_yPositions9, c_yPositions10;
    private double c_Direction1, c_Direction2, c_Direction3, c_Direction7, c_Direction8, c_Direction9, c_Direction10;
    private double c_xPositions11, c_xPositions12, c_xPositions13, c_xPositions14, c_xPositions15, c_xPositions16, c_xPositions17;
    private double c_yPositions11, c_yPositions12, c_yPositions13, c_yPositions14, c_yPositions15, c_yPositions16, c_yPositions17;
    private double c_Direction11, c_Direction12, c_Direction13, c_Direction14, c_Direction15, c_Direction16, c_Direction17;

    /// <summary>
    /// Zeroed each update and incremented once per pair that passed its guard; it is the divisor of
    /// the averages, which are taken only when it is above zero.
    /// </summary>
    public int candidateCount;                   // number of landmark pairs that gave a position

    /// <summary>
    /// Set by every UpdateFromPerception call and read by MoveAndWeightParticles to decide whether
    /// to mirror its result; Left until the first update.
    /// </summary>
    private TinMan.FieldSide c_teamSide;         // side of the field the agent is on
    /// <summary>
    /// Copied from the outputData argument each update; when false, both the single-landmark
    /// particle step and the walking fallback are skipped.
    /// </summary>
    private bool c_outputData;

    /// <summary>
    /// Reset to 0 when a pair succeeds and incremented otherwise; frames with a null landmark list
    /// leave it unchanged.
    /// </summary>
    public int missedFrames;                     // consecutive frames without a position from landmark pairs

    /// <summary>
    /// Shared by all instances and filled once by the static constructor; row i holds the X and Y
    /// of the landmark stored at index i of c_landmarkSeen and c_landmarkReadings.
    /// </summary>
    public static double[,] landmarkCoordinates; // field coordinates of each landmark

    /// <summary>
    /// One generator per instance, used only to jitter particles in ScatterParticles.
    /// </summary>
    private Random random;

    #endregion

    #region Constructor

    /// <summary>
    /// Rows 0 to 3 lie on the opponent goal line and rows 4 to 7 on the own goal line, each group
    /// ordered as two goal-post rows followed by two touchline rows, matching the indices
    /// UpdateFromPerception assigns to the perceived landmarks.
    /// </summary>
    static ParticleLocaliser()
    {
        landmarkCoordinates = new double[,]
        {
            { SituationChecks.OpponentGoalLineX, SituationChecks.NegativeGoalPostHalfWidth },
            { SituationChecks.OpponentGoalLineX, SituationChecks.GoalPostHalfWidth },
            { SituationChecks.OpponentGoalLineX, SituationChecks.TouchlineY },
            { SituationChecks.OpponentGoalLineX, SituationChecks.NegativeTouchlineY },
            { SituationChecks.OwnGoalLineX, SituationChecks.NegativeGoalPostHalfWidth },
            { SituationChecks.OwnGoalLineX, SituationChecks.GoalPostHalfWidth },
            { SituationChecks.OwnGoalLineX, SituationChecks.TouchlineY },
            { SituationChecks.OwnGoalLineX, SituationChecks.NegativeTouchlineY }
        };
    }

    /// <summary>
    /// Allocates room for eight landmarks and 50 particles; particle positions and weights start at
    /// zero, so the particles sit at (0, 0) until the first successful pair calls ScatterParticles.
    /// </summary>
    public ParticleLocaliser()
    {
        c_landmarkReadings = new double[8, 2];
        c_landmarkSeen = new bool[8];
        localisationState = 0;
        c_particleCount = 50;
        c_particles = new double[c_particleCount, 3];
        c_weights = new double[c_particleCount];
        // Per-step particle displacement used both in MoveAndWeightParticles and in the walking
        // fallback.
        c_velocity = 0.02;
        random = new Random();

        // Width and length are twice the touchline and goal-line constants, and halving them
        // returns those constants; the pair formulas use all four values.
        c_fieldWidth = 2 * SituationChecks.TouchlineY;
        c_halfWidth = c_fieldWidth / 2;
        c_fieldLength = 2 * SituationChecks.OpponentGoalLineX;
        c_halfLength = c_fieldLength / 2;

        // All 14 pair slots start at zero, the same state each update restores before solving.
        c_xPositions1 = c_xPositions2 = c_xPositions3 = c_xPositions7 = c_xPositions8 = c_xPositions9 = c_xPositions10 = c_xPositions11 = 0;
        c_yPositions1 = c_yPositions2 = c_yPositions3 = c_yPositions7 = c_yPositions8 = c_yPositions9 = c_yPositions10 = c_yPositions11 = 0;
        c_Direction1 = c_Direction2 = c_Direction3 = c_Direction7 = c_Direction8 = c_Direction9 = c_Direction10 = c_Direction11 = 0;
        c_xPositions12 = c_xPositions13 = c_xPositions14 = c_xPositions15 = c_xPositions16 = c_xPositions17 = 0;
        c_yPositions12 = c_yPositions13 = c_yPositions14 = c_yPositions15 = c_yPositions16 = c_yPositions17 = 0;
        c_Direction12 = c_Direction13 = c_Direction14 = c_Direction15 = c_Direction16 = c_Direction17 = 0;
        candidateCount = 0;

        // These defaults hold only until the first UpdateFromPerception call overwrites c_teamSide
        // and c_outputData.
        c_teamSide = TinMan.FieldSide.Left;
        c_previousDirection = 0;
        c_outputData = true;
        missedFrames = 0;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Z is always 0; X and Y are whatever the last update left in estimatedX and estimatedY,
    /// already mirrored for a right-side team on the paths that mirror.
    /// </summary>
    public TinMan.Vector3 GetEstimatedPosition()
    {
        return new TinMan.Vector3(estimatedX, estimatedY, 0);
    }
    /// <summary>
    /// GetPosition and GetSelfFieldPosition are aliases that return the same new vector.
    /// </summary>
    public TinMan.Vector3 GetPosition() { return GetEstimatedPosition(); }
    public TinMan.Vector3 GetSelfFieldPosition() { return GetEstimatedPosition(); }

    /// <summary>
    /// Returns the raw heading, which may be negative and is not turned for a right-side team;
    /// GetNormalisedHeading gives the wrapped value.
    /// </summary>
    public double GetEstimatedHeading()
    {
        return estimatedHeading;
    }

    public double GetNormalisedHeading()
    {
        return c_normalisedDirection;
    }
    /// <summary>
    /// Both are aliases of GetNormalisedHeading.
    /// </summary>
    public double GetHeading() { return GetNormalisedHeading(); }
    public double GetSelfDirection() { return GetNormalisedHeading(); }

    /// <summary>
    /// Reports the side chosen in the most recent update that saw any landmark.
    /// </summary>
    public GoalSide GetAttackDirection()
    {
        return c_side;
    }

    /// <summary>
    /// Accepts a label and does nothing with it.
    /// </summary>
    public void SetDebugLabel(string label)
    {
    }

    /*
    *  UpdateFromPerception - estimates the agent position from the perceived landmarks
    *  
    *  @param state       - perceptor state of this frame
    *  @param playerNo    - our unum
    *  @param moveType    - instruction for movement
    *  @param fieldSide   - our team side
    *  @param direction   - angle of movement - for estimation of direction
    *  @param outputData  - whether single landmarks may be used for the particle filter
    *  
    */

    public void UpdateFromPerception(TinMan.PerceptorState state, int playerNo, PlayerMotion moveType, TinMan.FieldSide fieldSide, double direction, bool outputData)
    {
        // Any exception raised during the update is caught and discarded, so the fields keep
        // whatever values were written up to that point.
        try
        {
            // Both are stored so MoveAndWeightParticles, which takes no side argument, mirrors its
            // result for the same team side and the fallback gate matches this frame.
            c_outputData = outputData;
            c_teamSide = fieldSide;

            // Visibility is rebuilt every frame, but c_landmarkReadings is not cleared.
            for (int i = 0; i < 8; i++)
                c_landmarkSeen[i] = false;

            // Starts at 0 and is raised to 2 by a successful pair or to 1 by the single-landmark
            // path.
            localisationState = 0;

            // Clearing the slots is what lets the averages below sum all 14 slots and divide by
            // candidateCount: a pair that is not seen or fails its guard contributes 0.
            c_xPositions1 = c_xPositions2 = c_xPositions3 = c_xPositions7 = c_xPositions8 = c_xPositions9 = c_xPositions10 = c_xPositions11 = 0;
            c_yPositions1 = c_yPositions2 = c_yPositions3 = c_yPositions7 = c_yPositions8 = c_yPositions9 = c_yPositions10 = c_yPositions11 = 0;
            c_Direction1 = c_Direction2 = c_Direction3 = c_Direction7 = c_Direction8 = c_Direction9 = c_Direction10 = c_Direction11 = 0;
            c_xPositions12 = c_xPositions13 = c_xPositions14 = c_xPositions15 = c_xPositions16 = c_xPositions17 = 0;
            c_yPositions12 = c_yPositions13 = c_yPositions14 = c_yPositions15 = c_yPositions16 = c_yPositions17 = 0;
            c_Direction12 = c_Direction13 = c_Direction14 = c_Direction15 = c_Direction16 = c_Direction17 = 0;
            candidateCount = 0;

            // isMinus marks a pair direction below 0.28 and isPlus one above 6, i.e. directions
            // just either side of the 0 / 2π wrap.
            bool isMinus = false;
            bool isPlus = false;

            // A null list skips all localisation and only records the current direction; an empty
            // list runs the rest with nothing seen.
            if (state.LandmarkPositions != null)
            {
                // Landmarks of other kinds are ignored, and a landmark listed twice keeps the
                // reading that comes last.
                foreach (TinMan.LandmarkPosition landMark in state.LandmarkPositions)
                {
                    if (landMark.Landmark == TinMan.Landmark.GoalRightBottom)
                    {
                        c_landmarkSeen[0] = true;
                        // Column 0 holds the distance and column 1 the angle in radians; the angle
                        // is later subtracted from the field bearing to that landmark to obtain
                        // the agent's heading.
                        c_landmarkReadings[0, 0] = landMark.PolarPosition.Distance;
                        c_landmarkReadings[0, 1] = landMark.PolarPosition.Theta.Radians;
                    }
                    else if (landMark.Landmark == TinMan.Landmark.GoalRightTop)
                    {
                        c_landmarkSeen[1] = true;
                        c_landmarkReadings[1, 0] = landMark.PolarPosition.Distance;
                        c_landmarkReadings[1, 1] = landMark.PolarPosition.Theta.Radians;
                    }
                    else if (landMark.Landmark == TinMan.Landmark.FlagRightTop)
                    {
                        c_landmarkSeen[2] = true;
                        c_landmarkReadings[2, 0] = landMark.PolarPosition.Distance;
                        c_landmarkReadings[2, 1] = landMark.PolarPosition.Theta.Radians;
                    }
                    else if (landMark.Landmark == TinMan.Landmark.FlagRightBottom)
                    {
                        c_landmarkSeen[3] = true;
                        c_landmarkReadings[3, 0] = landMark.PolarPosition.Distance;
                        c_landmarkReadings[3, 1] = landMark.PolarPosition.Theta.Radians;
                    }
                    else if (landMark.Landmark == TinMan.Landmark.GoalLeftBottom)
                    {
                        c_landmarkSeen[4] = true;
                        c_landmarkReadings[4, 0] = landMark.PolarPosition.Distance;
                        c_landmarkReadings[4, 1] = landMark.PolarPosition.Theta.Radians;
                    }
                    else if (landMark.Landmark == TinMan.Landmark.GoalLeftTop)
                    {
                        c_landmarkSeen[5] = true;
                        c_landmarkReadings[5, 0] = landMark.PolarPosition.Distance;
                        c_landmarkReadings[5, 1] = landMark.PolarPosition.Theta.Radians;
                    }
                    else if (landMark.Landmark == TinMan.Landmark.FlagLeftTop)
                    {
                        c_landmarkSeen[6] = true;
                        c_landmarkReadings[6, 0] = landMark.PolarPosition.Distance;
                        c_landmarkReadings[6, 1] = landMark.PolarPosition.Theta.Radians;
                    }
                    else if (landMark.Landmark == TinMan.Landmark.FlagLeftBottom)
                    {
                        c_landmarkSeen[7] = true;
                        c_landmarkReadings[7, 0] = landMark.PolarPosition.Distance;
                        c_landmarkReadings[7, 1] = landMark.PolarPosition.Theta.Radians;
                    }
                }

                // Seeing any landmark with index 0 to 3 decides first: a left-side team then gets
                // LEFT and a right-side team RIGHT, and the mapping is reversed when only
                // landmarks 4 to 7 are seen.
                if (c_landmarkSeen[0] || c_landmarkSeen[1] || c_landmarkSeen[2] || c_landmarkSeen[3])
                {
                    if (fieldSide == TinMan.FieldSide.Left)
                        c_side = GoalSide.LEFT;
                    else
                        c_side = GoalSide.RIGHT;
                }
                else if (c_landmarkSeen[4] || c_landmarkSeen[5] || c_landmarkSeen[6] || c_landmarkSeen[7])
                {
                    if (fieldSide == TinMan.FieldSide.Left)
                        c_side = GoalSide.RIGHT;
                    else
                        c_side = GoalSide.LEFT;
                }

                /*
                 *  each pair of visible landmarks gives a position estimate
                 *  
                 *  the difference in angles between the detected location and the projected 
                 *  direction of the agent is used to determine the estimated direction of the agent
                 *  
                 */

                if (c_landmarkSeen[0] && c_landmarkSeen[3])
                {
                    // Subtracting the circle equations around landmarks 3 and 0 removes X and
                    // leaves Y linear. The formula places landmark 0 at Y = −1.05 and landmark 3
                    // at Y = −c_halfWidth, giving Y = (d3² − d0² − c_halfWidth² + 1.05²) /
                    // (2·c_halfWidth − 2·1.05), where 1.1025 = 1.05² and 2.1 = 2·1.05.
                    estimatedY = Math.Pow(c_landmarkReadings[3, 0], 2) - Math.Pow(c_landmarkReadings[0, 0], 2) - Math.Pow(c_halfWidth, 2) + 1.1025;
                    estimatedY /= c_fieldWidth - 2.1;
                    // temp is the constant term of x² − c_fieldLength·x + temp = 0, the circle of
                    // radius d0 around (c_halfLength, −1.05) written out in X once Y is known.
                    double temp = -Math.Pow(c_landmarkReadings[0, 0], 2) + Math.Pow(estimatedY + 1.05, 2) + Math.Pow(c_halfLength, 2);

                    // The roots are c_halfLength ± √(c_halfLength² − temp), so this test keeps the
                    // square root real; distances whose circle cannot reach this Y leave the pair
                    // unused.
                    if (temp < Math.Pow(c_halfLength, 2))
                    {
                        // interX and interXn are the two crossings on either side of X =
                        // c_halfLength.
                        double interX = (c_fieldLength + Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;
                        double interXn = (c_fieldLength - Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;

                        // The root with the smaller magnitude is taken, the crossing nearer X = 0;
                        // e.g. roots 12.85 and 5.15 give 5.15.
                        if (Math.Abs(interX) < Math.Abs(interXn))
                            estimatedX = interX;
                        else
                            estimatedX = interXn;

                        // The field bearing from the estimate to landmark 0, taken from
                        // landmarkCoordinates, minus the angle at which landmark 0 was perceived
                        // gives the heading.
                        estimatedHeading = Math.Atan2(landmarkCoordinates[0, 1] - estimatedY, landmarkCoordinates[0, 0] - estimatedX) - c_landmarkReadings[0, 1];
                        // Reseeds every particle around this pair's solution; each later
                        // successful pair reseeds again, so the particles end up around the last
                        // pair solved, not around the average.
                        ScatterParticles();

                        localisationState = 2;
                        c_xPositions1 = estimatedX;
                        c_yPositions1 = estimatedY;
                        // The caller's direction argument is subtracted before wrapping, here and
                        // in every pair block.
                        estimatedHeading -= direction;

                        // One full turn is added to a negative heading, e.g. −0.5 becomes about
                        // 5.783.
                        if (estimatedHeading < 0)
                            c_normalisedDirection = 2 * Math.PI + estimatedHeading;
                        else
                            c_normalisedDirection = estimatedHeading;

                        c_Direction1 = c_normalisedDirection;

                        // Flags directions near the wrap: e.g. 0.1 sets isMinus and 6.2 sets
                        // isPlus, and their plain average 3.15 would point the opposite way.
                        if (c_normalisedDirection < 0.28)
                            isMinus = true;
                        else if (c_normalisedDirection > 6)
                            isPlus = true;

                        // Counted only after the guard passed, so it equals the number of filled
                        // slots.
                        candidateCount++;
                    }
                }

                if (c_landmarkSeen[0] && c_landmarkSeen[1])
                {
                    // Landmarks 0 and 1 share the goal line and differ only in Y, so d0² − d1² =
                    // 4·1.05·Y and Y = (d0² − d1²) / 4.2; e.g. d0 = 5 and d1 = 4 give Y ≈ 2.143.
                    estimatedY = Math.Pow(c_landmarkReadings[0, 0], 2) - Math.Pow(c_landmarkReadings[1, 0], 2);
                    estimatedY /= 4.2;
                    // The circle around landmark 0 again; continuing the example with c_halfLength
                    // = 9, temp ≈ 10.196 + 81 − 25 = 66.196, below 81, so the roots 12.85 and 5.15
                    // give X = 5.15.
                    double temp = Math.Pow(estimatedY + 1.05, 2) + Math.Pow(c_halfLength, 2) - Math.Pow(c_landmarkReadings[0, 0], 2);

                    if (temp < Math.Pow(c_halfLength, 2))
                    {
                        double interX = (c_fieldLength + Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;
                        double interXn = (c_fieldLength - Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;

                        if (Math.Abs(interX) < Math.Abs(interXn))
                            estimatedX = interX;
                        else
                            estimatedX = interXn;

                        estimatedHeading = Math.Atan2(landmarkCoordinates[0, 1] - estimatedY, landmarkCoordinates[0, 0] - estimatedX) - c_landmarkReadings[0, 1];
                        ScatterParticles();

                        localisationState = 2;
                        c_xPositions2 = estimatedX;
                        c_yPositions2 = estimatedY;
                        estimatedHeading -= direction;

                        if (estimatedHeading < 0)
                            c_normalisedDirection = 2 * Math.PI + estimatedHeading;
                        else
                            c_normalisedDirection = estimatedHeading;

                        c_Direction2 = c_normalisedDirection;

                        if (c_normalisedDirection < 0.28)
                            isMinus = true;
                        else if (c_normalisedDirection > 6)
                            isPlus = true;

                        candidateCount++;
                    }
                }

                if (c_landmarkSeen[1] && c_landmarkSeen[2])
                {
                    // Landmark 1 at Y = +1.05 and landmark 2 at Y = +c_halfWidth give d1² − d2² =
                    // 2Y(c_halfWidth − 1.05) + 1.05² − c_halfWidth², solved here for Y.
                    estimatedY = Math.Pow(c_landmarkReadings[1, 0], 2) - Math.Pow(c_landmarkReadings[2, 0], 2) + Math.Pow(c_halfWidth, 2) - 1.1025;
                    estimatedY /= c_fieldWidth - 2.1;
                    // X comes from the circle around landmark 1, whose Y offset is +1.05, hence
                    // estimatedY − 1.05.
                    double temp = Math.Pow(estimatedY - 1.05, 2) + Math.Pow(c_halfLength, 2) - Math.Pow(c_landmarkReadings[1, 0], 2);

                    if (temp < Math.Pow(c_halfLength, 2))
                    {
                        double interX = (c_fieldLength + Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;
                        double interXn = (c_fieldLength - Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;

                        if (Math.Abs(interX) < Math.Abs(interXn))
                            estimatedX = interX;
                        else
                            estimatedX = interXn;

                        // The heading uses landmark 1, the same landmark whose circle gave X.
                        estimatedHeading = Math.Atan2(landmarkCoordinates[1, 1] - estimatedY, landmarkCoordinates[1, 0] - estimatedX) - c_landmarkReadings[1, 1];
                        ScatterParticles();

                        localisationState = 2;
                        c_xPositions3 = estimatedX;
                        c_yPositions3 = estimatedY;
                        estimatedHeading -= direction;

                        if (estimatedHeading < 0)
                            c_normalisedDirection = 2 * Math.PI + estimatedHeading;
                        else
                            c_normalisedDirection = estimatedHeading;

                        c_Direction3 = c_normalisedDirection;

                        if (c_normalisedDirection < 0.28)
                            isMinus = true;
                        else if (c_normalisedDirection > 6)
                            isPlus = true;

                        candidateCount++;
                    }
                }

                if (c_landmarkSeen[4] && c_landmarkSeen[7])
                {
                    // The same Y formula as for landmarks 0 and 3, applied to post 4 and flag 7 on
                    // the own goal line.
                    estimatedY = Math.Pow(c_landmarkReadings[7, 0], 2) - Math.Pow(c_landmarkReadings[4, 0], 2) - Math.Pow(c_halfWidth, 2) + 1.1025;
                    estimatedY /= c_fieldWidth - 2.1;
                    double temp = Math.Pow(estimatedY + 1.05, 2) + Math.Pow(c_halfLength, 2) - Math.Pow(c_landmarkReadings[4, 0], 2);

                    if (temp < Math.Pow(c_halfLength, 2))
                    {
                        // The circle is centred on X = −c_halfLength, so the equation becomes x² +
                        // c_fieldLength·x + temp = 0 and the roots are −c_halfLength ±
                        // √(c_halfLength² − temp).
                        double interX = (-c_fieldLength + Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;
                        double interXn = (-c_fieldLength - Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;

                        // The smaller magnitude again picks the crossing nearer X = 0, e.g. −12.85
                        // and −5.15 give −5.15.
                        if (Math.Abs(interX) < Math.Abs(interXn))
                            estimatedX = interX;
                        else
                            estimatedX = interXn;

                        estimatedHeading = Math.Atan2(landmarkCoordinates[4, 1] - estimatedY, landmarkCoordinates[4, 0] - estimatedX) - c_landmarkReadings[4, 1];
                        ScatterParticles();

                        localisationState = 2;
                        c_xPositions7 = estimatedX;
                        c_yPositions7 = estimatedY;
                        estimatedHeading -= direction;

                        if (estimatedHeading < 0)
                            c_normalisedDirection = 2 * Math.PI + estimatedHeading;
                        else
                            c_normalisedDirection = estimatedHeading;

                        c_Direction7 = c_normalisedDirection;

                        if (c_normalisedDirection < 0.28)
                            isMinus = true;
                        else if (c_normalisedDirection > 6)
                            isPlus = true;

                        candidateCount++;
                    }
                }

                if (c_landmarkSeen[4] && c_landmarkSeen[5])
                {
                    // Own-goal-line posts: Y = (d4² − d5²) / 4.2 as for posts 0 and 1, with X
                    // solved on the circle around post 4.
                    estimatedY = Math.Pow(c_landmarkReadings[4, 0], 2) - Math.Pow(c_landmarkReadings[5, 0], 2);
                    estimatedY /= 4.2;
                    double temp = Math.Pow(estimatedY + 1.05, 2) + Math.Pow(c_halfLength, 2) - Math.Pow(c_landmarkReadings[4, 0], 2);

                    if (temp < Math.Pow(c_halfLength, 2))
                    {
                        double interX = (-c_fieldLength + Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;
                        double interXn = (-c_fieldLength - Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;

                        if (Math.Abs(interX) < Math.Abs(interXn))
                            estimatedX = interX;
                        else
                            estimatedX = interXn;

                        estimatedHeading = Math.Atan2(landmarkCoordinates[4, 1] - estimatedY, landmarkCoordinates[4, 0] - estimatedX) - c_landmarkReadings[4, 1];
                        ScatterParticles();

                        localisationState = 2;
                        c_xPositions8 = estimatedX;
                        c_yPositions8 = estimatedY;
                        estimatedHeading -= direction;

                        if (estimatedHeading < 0)
                            c_normalisedDirection = 2 * Math.PI + estimatedHeading;
                        else
                            c_normalisedDirection = estimatedHeading;

                        c_Direction8 = c_normalisedDirection;

                        if (c_normalisedDirection < 0.28)
                            isMinus = true;
                        else if (c_normalisedDirection > 6)
                            isPlus = true;

                        candidateCount++;
                    }
                }

                if (c_landmarkSeen[5] && c_landmarkSeen[6])
                {
                    // Own-goal-line counterpart of landmarks 1 and 2, with X taken from the circle
                    // around post 5.
                    estimatedY = Math.Pow(c_landmarkReadings[5, 0], 2) - Math.Pow(c_landmarkReadings[6, 0], 2) + Math.Pow(c_halfWidth, 2) - 1.1025;
                    estimatedY /= c_fieldWidth - 2.1;
                    double temp = Math.Pow(estimatedY - 1.05, 2) + Math.Pow(c_halfLength, 2) - Math.Pow(c_landmarkReadings[5, 0], 2);

                    if (temp < Math.Pow(c_halfLength, 2))
                    {
                        double interX = (-c_fieldLength + Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;
                        double interXn = (-c_fieldLength - Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;

                        if (Math.Abs(interX) < Math.Abs(interXn))
                            estimatedX = interX;
                        else
                            estimatedX = interXn;

                        estimatedHeading = Math.Atan2(landmarkCoordinates[5, 1] - estimatedY, landmarkCoordinates[5, 0] - estimatedX) - c_landmarkReadings[5, 1];
                        ScatterParticles();

                        localisationState = 2;
                        c_xPositions9 = estimatedX;
                        c_yPositions9 = estimatedY;
                        estimatedHeading -= direction;

                        if (estimatedHeading < 0)
                            c_normalisedDirection = 2 * Math.PI + estimatedHeading;
                        else
                            c_normalisedDirection = estimatedHeading;

                        c_Direction9 = c_normalisedDirection;

                        if (c_normalisedDirection < 0.28)
                            isMinus = true;
                        else if (c_normalisedDirection > 6)
                            isPlus = true;

                        candidateCount++;
                    }
                }

                // pairs along the same touchline
                if (c_landmarkSeen[2] && c_landmarkSeen[6])
                {
                    // Flags 2 and 6 share Y and sit at X = ±c_halfLength, so d6² − d2² =
                    // 4·c_halfLength·X and X = (d6² − d2²) / (2·c_fieldLength); e.g. with
                    // c_halfLength = 9, d6 = 10 and d2 = 8 give X = 36 / 36 = 1.
                    estimatedX = Math.Pow(c_landmarkReadings[6, 0], 2) - Math.Pow(c_landmarkReadings[2, 0], 2);
                    estimatedX /= c_fieldLength * 2;
                    // Here the roles swap: temp is the constant term of y² − c_fieldWidth·y + temp
                    // = 0, the circle of radius d2 around (c_halfLength, c_halfWidth), solved for
                    // Y.
                    double temp = Math.Pow(estimatedX - c_halfLength, 2) + Math.Pow(c_halfWidth, 2) - Math.Pow(c_landmarkReadings[2, 0], 2);

                    // Keeps √(c_halfWidth² − temp) real.
                    if (temp < Math.Pow(c_halfWidth, 2))
                    {
                        // These two hold Y candidates, c_halfWidth ± the square root.
                        double interX = (c_fieldWidth + Math.Sqrt(Math.Pow(c_fieldWidth, 2) - 4 * temp)) / 2;
                        double interXn = (c_fieldWidth - Math.Sqrt(Math.Pow(c_fieldWidth, 2) - 4 * temp)) / 2;

                        // The smaller magnitude picks the crossing nearer Y = 0.
                        if (Math.Abs(interX) < Math.Abs(interXn))
                            estimatedY = interX;
                        else
                            estimatedY = interXn;

                        // The heading uses flag 2, the landmark whose circle gave Y.
                        estimatedHeading = Math.Atan2(landmarkCoordinates[2, 1] - estimatedY, landmarkCoordinates[2, 0] - estimatedX) - c_landmarkReadings[2, 1];
                        ScatterParticles();

                        localisationState = 2;
                        c_xPositions10 = estimatedX;
                        c_yPositions10 = estimatedY;
                        estimatedHeading -= direction;

                        if (estimatedHeading < 0)
                            c_normalisedDirection = 2 * Math.PI + estimatedHeading;
                        else
                            c_normalisedDirection = estimatedHeading;

                        c_Direction10 = c_normalisedDirection;

                        if (c_normalisedDirection < 0.28)
                            isMinus = true;
                        else if (c_normalisedDirection > 6)
                            isPlus = true;

                        candidateCount++;
                    }
                }

                if (c_landmarkSeen[3] && c_landmarkSeen[7])
                {
                    // The same X formula, for flags 3 and 7 on the other touchline.
                    estimatedX = Math.Pow(c_landmarkReadings[7, 0], 2) - Math.Pow(c_landmarkReadings[3, 0], 2);
                    estimatedX /= c_fieldLength * 2;
                    double temp = Math.Pow(estimatedX - c_halfLength, 2) + Math.Pow(c_halfWidth, 2) - Math.Pow(c_landmarkReadings[3, 0], 2);

                    if (temp < Math.Pow(c_halfWidth, 2))
                    {
                        // The circle around flag 3 is centred at Y = −c_halfWidth, so the Y roots
                        // are −c_halfWidth ± √(c_halfWidth² − temp).
                        double interX = (-c_fieldWidth + Math.Sqrt(Math.Pow(c_fieldWidth, 2) - 4 * temp)) / 2;
                        double interXn = (-c_fieldWidth - Math.Sqrt(Math.Pow(c_fieldWidth, 2) - 4 * temp)) / 2;

                        if (Math.Abs(interX) < Math.Abs(interXn))
                            estimatedY = interX;
                        else
                            estimatedY = interXn;

                        estimatedHeading = Math.Atan2(landmarkCoordinates[3, 1] - estimatedY, landmarkCoordinates[3, 0] - estimatedX) - c_landmarkReadings[3, 1];
                        ScatterParticles();

                        localisationState = 2;
                        c_xPositions11 = estimatedX;
                        c_yPositions11 = estimatedY;
                        estimatedHeading -= direction;

                        if (estimatedHeading < 0)
                            c_normalisedDirection = 2 * Math.PI + estimatedHeading;
                        else
                            c_normalisedDirection = estimatedHeading;

                        c_Direction11 = c_normalisedDirection;

                        if (c_normalisedDirection < 0.28)
                            isMinus = true;
                        else if (c_normalisedDirection > 6)
                            isPlus = true;

                        candidateCount++;
                    }
                }

                // diagonals
                if (c_landmarkSeen[0] && c_landmarkSeen[2])
                {
                    // Post 0 at Y = −1.05 and flag 2 at Y = +c_halfWidth share a goal line: d0² −
                    // d2² = 2Y(c_halfWidth + 1.05) + 1.05² − c_halfWidth², hence the divisor
                    // c_fieldWidth + 2.1.
                    estimatedY = Math.Pow(c_landmarkReadings[0, 0], 2) - Math.Pow(c_landmarkReadings[2, 0], 2) + Math.Pow(c_halfWidth, 2) - 1.1025;
                    estimatedY /= c_fieldWidth + 2.1;
                    double temp = -Math.Pow(c_landmarkReadings[0, 0], 2) + Math.Pow(estimatedY + 1.05, 2) + Math.Pow(c_halfLength, 2);

                    if (temp < Math.Pow(c_halfLength, 2))
                    {
                        double interX = (c_fieldLength + Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;
                        double interXn = (c_fieldLength - Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;

                        if (Math.Abs(interX) < Math.Abs(interXn))
                            estimatedX = interX;
                        else
                            estimatedX = interXn;

                        estimatedHeading = Math.Atan2(landmarkCoordinates[0, 1] - estimatedY, landmarkCoordinates[0, 0] - estimatedX) - c_landmarkReadings[0, 1];
                        ScatterParticles();

                        localisationState = 2;
                        c_xPositions12 = estimatedX;
                        c_yPositions12 = estimatedY;
                        estimatedHeading -= direction;

                        if (estimatedHeading < 0)
                            c_normalisedDirection = 2 * Math.PI + estimatedHeading;
                        else
                            c_normalisedDirection = estimatedHeading;

                        c_Direction12 = c_normalisedDirection;

                        if (c_normalisedDirection < 0.28)
                            isMinus = true;
                        else if (c_normalisedDirection > 6)
                            isPlus = true;

                        candidateCount++;
                    }
                }

                if (c_landmarkSeen[1] && c_landmarkSeen[3])
                {
                    // Post 1 at Y = +1.05 with flag 3 at Y = −c_halfWidth: d3² − d1² =
                    // 2Y(c_halfWidth + 1.05) + c_halfWidth² − 1.05².
                    estimatedY = Math.Pow(c_landmarkReadings[3, 0], 2) - Math.Pow(c_landmarkReadings[1, 0], 2) - Math.Pow(c_halfWidth, 2) + 1.1025;
                    estimatedY /= c_fieldWidth + 2.1;
                    double temp = -Math.Pow(c_landmarkReadings[1, 0], 2) + Math.Pow(estimatedY - 1.05, 2) + Math.Pow(c_halfLength, 2);

                    if (temp < Math.Pow(c_halfLength, 2))
                    {
                        double interX = (c_fieldLength + Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;
                        double interXn = (c_fieldLength - Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;

                        if (Math.Abs(interX) < Math.Abs(interXn))
                            estimatedX = interX;
                        else
                            estimatedX = interXn;

                        estimatedHeading = Math.Atan2(landmarkCoordinates[1, 1] - estimatedY, landmarkCoordinates[1, 0] - estimatedX) - c_landmarkReadings[1, 1];
                        ScatterParticles();

                        localisationState = 2;
                        c_xPositions13 = estimatedX;
                        c_yPositions13 = estimatedY;
                        estimatedHeading -= direction;

                        if (estimatedHeading < 0)
                            c_normalisedDirection = 2 * Math.PI + estimatedHeading;
                        else
                            c_normalisedDirection = estimatedHeading;

                        c_Direction13 = c_normalisedDirection;

                        if (c_normalisedDirection < 0.28)
                            isMinus = true;
                        else if (c_normalisedDirection > 6)
                            isPlus = true;

                        candidateCount++;
                    }
                }

                if (c_landmarkSeen[2] && c_landmarkSeen[3])
                {
                    // Both flags of the opponent goal line: d3² − d2² = 4·c_halfWidth·Y, so Y =
                    // (d3² − d2²) / (2·c_fieldWidth); e.g. c_halfWidth = 6, d3 = 7 and d2 = 5 give
                    // Y = 24 / 24 = 1.
                    estimatedY = Math.Pow(c_landmarkReadings[3, 0], 2) - Math.Pow(c_landmarkReadings[2, 0], 2);
                    estimatedY /= c_fieldWidth * 2;
                    // X then comes from the circle around flag 2, centred at Y = c_halfWidth,
                    // hence estimatedY − c_halfWidth.
                    double temp = -Math.Pow(c_landmarkReadings[2, 0], 2) + Math.Pow(estimatedY - c_halfWidth, 2) + Math.Pow(c_halfLength, 2);

                    if (temp < Math.Pow(c_halfLength, 2))
                    {
                        double interX = (c_fieldLength + Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;
                        double interXn = (c_fieldLength - Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;

                        if (Math.Abs(interX) < Math.Abs(interXn))
                            estimatedX = interX;
                        else
                            estimatedX = interXn;

                        estimatedHeading = Math.Atan2(landmarkCoordinates[2, 1] - estimatedY, landmarkCoordinates[2, 0] - estimatedX) - c_landmarkReadings[2, 1];
                        ScatterParticles();

                        localisationState = 2;
                        c_xPositions14 = estimatedX;
                        c_yPositions14 = estimatedY;
                        estimatedHeading -= direction;

                        if (estimatedHeading < 0)
                            c_normalisedDirection = 2 * Math.PI + estimatedHeading;
                        else
                            c_normalisedDirection = estimatedHeading;

                        c_Direction14 = c_normalisedDirection;

                        if (c_normalisedDirection < 0.28)
                            isMinus = true;
                        else if (c_normalisedDirection > 6)
                            isPlus = true;

                        candidateCount++;
                    }
                }

                if (c_landmarkSeen[4] && c_landmarkSeen[6])
                {
                    // Own-goal-line counterpart of post 0 with flag 2, using post 4 and flag 6,
                    // with X roots around −c_halfLength.
                    estimatedY = Math.Pow(c_landmarkReadings[4, 0], 2) - Math.Pow(c_landmarkReadings[6, 0], 2) + Math.Pow(c_halfWidth, 2) - 1.1025;
                    estimatedY /= c_fieldWidth + 2.1;
                    double temp = -Math.Pow(c_landmarkReadings[4, 0], 2) + Math.Pow(estimatedY + 1.05, 2) + Math.Pow(c_halfLength, 2);

                    if (temp < Math.Pow(c_halfLength, 2))
                    {
                        double interX = (-c_fieldLength + Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;
                        double interXn = (-c_fieldLength - Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;

                        if (Math.Abs(interX) < Math.Abs(interXn))
                            estimatedX = interX;
                        else
                            estimatedX = interXn;

                        estimatedHeading = Math.Atan2(landmarkCoordinates[4, 1] - estimatedY, landmarkCoordinates[4, 0] - estimatedX) - c_landmarkReadings[4, 1];
                        ScatterParticles();

                        localisationState = 2;
                        c_xPositions15 = estimatedX;
                        c_yPositions15 = estimatedY;
                        estimatedHeading -= direction;

                        if (estimatedHeading < 0)
                            c_normalisedDirection = 2 * Math.PI + estimatedHeading;
                        else
                            c_normalisedDirection = estimatedHeading;

                        c_Direction15 = c_normalisedDirection;

                        if (c_normalisedDirection < 0.28)
                            isMinus = true;
                        else if (c_normalisedDirection > 6)
                            isPlus = true;

                        candidateCount++;
                    }
                }

                if (c_landmarkSeen[5] && c_landmarkSeen[7])
                {
                    // Own-goal-line counterpart of post 1 with flag 3, using post 5 and flag 7.
                    estimatedY = Math.Pow(c_landmarkReadings[7, 0], 2) - Math.Pow(c_landmarkReadings[5, 0], 2) - Math.Pow(c_halfWidth, 2) + 1.1025;
                    estimatedY /= c_fieldWidth + 2.1;
                    double temp = -Math.Pow(c_landmarkReadings[5, 0], 2) + Math.Pow(estimatedY - 1.05, 2) + Math.Pow(c_halfLength, 2);

                    if (temp < Math.Pow(c_halfLength, 2))
                    {
                        double interX = (-c_fieldLength + Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;
                        double interXn = (-c_fieldLength - Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;

                        if (Math.Abs(interX) < Math.Abs(interXn))
                            estimatedX = interX;
                        else
                            estimatedX = interXn;

                        estimatedHeading = Math.Atan2(landmarkCoordinates[5, 1] - estimatedY, landmarkCoordinates[5, 0] - estimatedX) - c_landmarkReadings[5, 1];
                        ScatterParticles();

                        localisationState = 2;
                        c_xPositions16 = estimatedX;
                        c_yPositions16 = estimatedY;
                        estimatedHeading -= direction;

                        if (estimatedHeading < 0)
                            c_normalisedDirection = 2 * Math.PI + estimatedHeading;
                        else
                            c_normalisedDirection = estimatedHeading;

                        c_Direction16 = c_normalisedDirection;

                        if (c_normalisedDirection < 0.28)
                            isMinus = true;
                        else if (c_normalisedDirection > 6)
                            isPlus = true;

                        candidateCount++;
                    }
                }

                if (c_landmarkSeen[6] && c_landmarkSeen[7])
                {
                    // Both own-goal-line flags, with the same Y formula as flags 2 and 3 and X
                    // roots around −c_halfLength.
                    estimatedY = Math.Pow(c_landmarkReadings[7, 0], 2) - Math.Pow(c_landmarkReadings[6, 0], 2);
                    estimatedY /= c_fieldWidth * 2;
                    double temp = -Math.Pow(c_landmarkReadings[6, 0], 2) + Math.Pow(estimatedY - c_halfWidth, 2) + Math.Pow(c_halfLength, 2);

                    if (temp < Math.Pow(c_halfLength, 2))
                    {
                        double interX = (-c_fieldLength + Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;
                        double interXn = (-c_fieldLength - Math.Sqrt(Math.Pow(c_fieldLength, 2) - 4 * temp)) / 2;

                        if (Math.Abs(interX) < Math.Abs(interXn))
                            estimatedX = interX;
                        else
                            estimatedX = interXn;

                        estimatedHeading = Math.Atan2(landmarkCoordinates[6, 1] - estimatedY, landmarkCoordinates[6, 0] - estimatedX) - c_landmarkReadings[6, 1];
                        ScatterParticles();

                        localisationState = 2;
                        c_xPositions17 = estimatedX;
                        c_yPositions17 = estimatedY;
                        estimatedHeading -= direction;

                        if (estimatedHeading < 0)
                            c_normalisedDirection = 2 * Math.PI + estimatedHeading;
                        else
                            c_normalisedDirection = estimatedHeading;

                        c_Direction17 = c_normalisedDirection;

                        if (c_normalisedDirection < 0.28)
                            isMinus = true;
                        else if (c_normalisedDirection > 6)
                            isPlus = true;

                        candidateCount++;
                    }
                }

                if (candidateCount > 0)
                {
                    missedFrames = 0;

                    // Slots of pairs that did not succeed are 0, so the sum over all 14 divided by
                    // candidateCount is the mean of the successful pairs; e.g. two pairs giving X
                    // = 5.0 and 5.4 average to 5.2.
                    estimatedX = (c_xPositions1 + c_xPositions2 + c_xPositions3 + c_xPositions7 + c_xPositions8 + c_xPositions9 + c_xPositions10
                        + c_xPositions11 + c_xPositions12 + c_xPositions13 + c_xPositions14 + c_xPositions15 + c_xPositions16 + c_xPositions17) / candidateCount;
                    estimatedY = (c_yPositions1 + c_yPositions2 + c_yPositions3 + c_yPositions7 + c_yPositions8 + c_yPositions9 + c_yPositions10
                        + c_yPositions11 + c_yPositions12 + c_yPositions13 + c_yPositions14 + c_yPositions15 + c_yPositions16 + c_yPositions17) / candidateCount;

                    // estimates on both sides of zero would average to a wrong direction
                    if (isMinus && isPlus)
                        c_normalisedDirection = 0;
                    else
                        c_normalisedDirection = (c_Direction1 + c_Direction2 + c_Direction3 + c_Direction7 + c_Direction8 + c_Direction9 + c_Direction10
                          + c_Direction11 + c_Direction12 + c_Direction13 + c_Direction14 + c_Direction15 + c_Direction16 + c_Direction17) / candidateCount;

                    // The pair formulas work in one fixed frame, so for a right-side team the
                    // position is negated and the direction turned by π; e.g. 0.5 becomes 0.5 − π
                    // ≈ −2.642, then 3.642 after the wrap.
                    if (fieldSide == TinMan.FieldSide.Right)
                    {
                        estimatedX = -1 * estimatedX;
                        estimatedY = -1 * estimatedY;
                        c_normalisedDirection -= Math.PI;

                        if (c_normalisedDirection < 0)
                            c_normalisedDirection = 2 * Math.PI + c_normalisedDirection;
                    }
                }
                else
                {
                    // Counts every frame that has a landmark list but no pair fix, including
                    // frames handled by the single-landmark path.
                    missedFrames++;
                }

                // Runs only when no pair succeeded and c_outputData allows it; the lowest-indexed
                // visible landmark is the one handed to the filter.
                if (candidateCount == 0 && c_outputData)
                {
                    // Set before the landmark is chosen and put back to 0 when none is visible.
                    localisationState = 1;

                    // only a single landmark is visible - use it to weight the particles
                    if (c_landmarkSeen[0])
                        MoveAndWeightParticles(0, landmarkCoordinates[0, 0], landmarkCoordinates[0, 1], direction);
                    else if (c_landmarkSeen[1])
                        MoveAndWeightParticles(1, landmarkCoordinates[1, 0], landmarkCoordinates[1, 1], direction);
                    else if (c_landmarkSeen[2])
                        MoveAndWeightParticles(2, landmarkCoordinates[2, 0], landmarkCoordinates[2, 1], direction);
                    else if (c_landmarkSeen[3])
                        MoveAndWeightParticles(3, landmarkCoordinates[3, 0], landmarkCoordinates[3, 1], direction);
                    else if (c_landmarkSeen[4])
                        MoveAndWeightParticles(4, landmarkCoordinates[4, 0], landmarkCoordinates[4, 1], direction);
                    else if (c_landmarkSeen[5])
                        MoveAndWeightParticles(5, landmarkCoordinates[5, 0], landmarkCoordinates[5, 1], direction);
                    else if (c_landmarkSeen[6])
                        MoveAndWeightParticles(6, landmarkCoordinates[6, 0], landmarkCoordinates[6, 1], direction);
                    else if (c_landmarkSeen[7])
                        MoveAndWeightParticles(7, landmarkCoordinates[7, 0], landmarkCoordinates[7, 1], direction);
                    else
                    {
                        // The landmark list was present but none of the eight landmarks was in it.
                        localisationState = 0;

                        // The particles move only while walking; other motions leave the particles
                        // and the estimate untouched.
                        if (moveType == PlayerMotion.WalkTo)
                        {
                            // no landmark in sight - move the particles along the current heading
                            for (int i = 0; i < c_particleCount; i++)
                            {
                                // The same motion step as MoveAndWeightParticles, along the
                                // unmirrored estimatedHeading, without any reweighting.
                                c_particles[i, 0] = c_particles[i, 0] + c_velocity * Math.Cos(estimatedHeading);
                                c_particles[i, 1] = c_particles[i, 1] + c_velocity * Math.Sin(estimatedHeading);
                            }

                            // The weights are those left by the last MoveAndWeightParticles call;
                            // before any such call they are all zero and the estimate becomes (0,
                            // 0).
                            c_sumWeightX = 0;
                            c_sumWeightY = 0;
                            for (int i = 0; i < c_particleCount; i++)
                            {
                                c_sumWeightX += c_particles[i, 0] * c_weights[i];
                                c_sumWeightY += c_particles[i, 1] * c_weights[i];
                            }

                            // The particles sit in the landmarks' frame, mirrored for a right-side team.
                            estimatedX = fieldSide == TinMan.FieldSide.Right ? -c_sumWeightX : c_sumWeightX;
                            estimatedY = fieldSide == TinMan.FieldSide.Right ? -c_sumWeightY : c_sumWeightY;
                        }
                    }
                }
            }
            else
            {
                // With no landmark list, only the current normalised direction is copied;
                // position, side and missedFrames stay as they were.
                c_previousDirection = c_normalisedDirection;
            }
        }
        catch (Exception)
        {
        }
    }


    /*
     * ScatterParticles - spreads all particles around the current estimate
     * 
     */

    public void ScatterParticles()
    {
        // Only the X and Y columns are set; the weights are not touched here.
        for (int i = 0; i < c_particleCount; i++)
        {
            // Random.Next(-50, 50) returns −50 to 49, so each coordinate lands between 0.50 below
            // and 0.49 above the estimate in 0.01 steps; e.g. a draw of 23 gives X + 0.23.
            c_particles[i, 0] = estimatedX + random.Next(-50, 50) / 100.0;
            c_particles[i, 1] = estimatedY + random.Next(-50, 50) / 100.0;
        }
    }

    /*
     * MoveAndWeightParticles - particle filter update from a single landmark
     * 
     * @param landmark   - index of the detected landmark
     * @param landmarkX  - field X coordinate of the landmark
     * @param landmarkY  - field Y coordinate of the landmark
     * @param currentDir - the current direction of movement
     * 
     */

    public void MoveAndWeightParticles(int landmark, double landmarkX, double landmarkY, double currentDir)
    {
        // Expects landmark in 0 to 7 with landmarkX and landmarkY from the same row of
        // landmarkCoordinates, and c_teamSide already set by UpdateFromPerception; the sums are
        // reset here because they are shared with the walking branch there.
        double maxWeight = 0;
        double weightSum = 0;
        c_sumWeightX = 0;
        c_sumWeightY = 0;

        for (int i = 0; i < c_particleCount; i++)
        {
            // move all particles along the current heading
            c_particles[i, 0] = c_particles[i, 0] + c_velocity * Math.Cos(estimatedHeading);
            c_particles[i, 1] = c_particles[i, 1] + c_velocity * Math.Sin(estimatedHeading);

            // squared error between expected and perceived distance to the landmark
            double dist = Math.Sqrt(Math.Pow(c_particles[i, 0] - landmarkX, 2) + Math.Pow(c_particles[i, 1] - landmarkY, 2));
            // The weight first holds the squared difference between the particle's distance to the
            // landmark and the perceived distance, so a larger value means a worse fit.
            c_weights[i] = Math.Pow(c_landmarkReadings[landmark, 0] - dist, 2);

            // maxWeight tracks the worst error, which the next loop uses to invert the errors.
            if (maxWeight < c_weights[i])
                maxWeight = c_weights[i];
        }

        for (int i = 0; i < c_particleCount; i++)
        {
            // Inverting against the worst error makes the worst particle weigh 0 and the best
            // weigh most; e.g. errors 0.04, 0.01 and 0.09 become 0.05, 0.08 and 0.
            c_weights[i] = maxWeight - c_weights[i];
            weightSum += c_weights[i];
        }

        // normalising weights of all particles; when every error is the same, all weigh the same
        for (int i = 0; i < c_particleCount; i++)
        {
            // Continuing the example, dividing by the sum 0.13 gives about 0.385, 0.615 and 0, so
            // the estimate below is 0.385·p1 + 0.615·p2.
            c_weights[i] = weightSum > 0 ? c_weights[i] / weightSum : 1.0 / c_particleCount;
            c_sumWeightX += c_particles[i, 0] * c_weights[i];
            c_sumWeightY += c_particles[i, 1] * c_weights[i];
        }

        // The estimate is the weighted mean of the moved particles, still in the unmirrored frame.
        estimatedX = c_sumWeightX;
        estimatedY = c_sumWeightY;

        // The heading is the landmark's field bearing minus its perceived angle, as in the pair
        // path.
        if (landmark >= 0 && landmark < 8)
            estimatedHeading = Math.Atan2(landmarkCoordinates[landmark, 1] - estimatedY, landmarkCoordinates[landmark, 0] - estimatedX) - c_landmarkReadings[landmark, 1];

        // The caller's direction is removed before wrapping, as in UpdateFromPerception.
        estimatedHeading -= currentDir;

        if (estimatedHeading < 0)
            c_normalisedDirection = 2 * Math.PI + estimatedHeading;
        else
            c_normalisedDirection = estimatedHeading;

        // As in the pair-based path, a right-side team's pose is mirrored through the origin.
        if (c_teamSide == TinMan.FieldSide.Right)
        {
            estimatedX = -1 * estimatedX;
            estimatedY = -1 * estimatedY;
            // Adds π to a direction below π and subtracts it otherwise; e.g. 4.0 becomes about
            // 0.858 and 1.0 about 4.142.
            c_normalisedDirection = c_normalisedDirection < Math.PI ? c_normalisedDirection + Math.PI : c_normalisedDirection - Math.PI;
        }
    }

    #endregion

}
