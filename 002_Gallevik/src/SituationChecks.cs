/*
 * Answers yes/no and nearest-player questions about the game by combining the agent's estimated
 * field position and heading, the ball position and the tracked positions of teammates and
 * opponents. Position and heading come from the localiser given to the constructor, or in some
 * methods from agent.Localizer. The ball comes from agent.BallPosition. Teammates are read from
 * agent.LandmarkTracks and opponents from agent.OpponentTracks, indexed from 1 upward. Most checks
 * either build a rectangle from the pose and test points with IsPointInQuad, or extend a line to a
 * fixed x and compare where it crosses against a y band. The only instance state besides the two
 * references is TargetX/TargetY, which CanShootWithOffset reads and overwrites across calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using TinMan;

sealed class SituationChecks
{
    /// <summary>
    /// Supplies the estimated position and GetNormalisedHeading; the heading range tests throughout
    /// treat that heading as an angle in [0, 2π) measured in field coordinates.
    /// </summary>
    private ParticleLocaliser localiser;
    private SoccerAgent agent;

    /// <summary>
    /// Keeps both references for the lifetime of the object and seeds the aim point that
    /// CanShootWithOffset falls back on before it first overwrites it.
    /// </summary>
    public SituationChecks(ParticleLocaliser localiser, SoccerAgent agent)
    {
        this.localiser = localiser;
        this.agent = agent;

        // Copies the static OpponentGoalCentre once, so a later change to that static does not
        // move an existing instance's target.
        TargetX = OpponentGoalCentre.X;
        TargetY = 0;
    }


    /// <summary>
    /// Field geometry in field coordinates, with the own goal on negative x; several methods below
    /// use literal coordinates such as 10.5 and ±8.5 instead, and those do not follow changes made
    /// here.
    /// </summary>
    public static TinMan.Vector3 OwnGoalCentre = new TinMan.Vector3(-15, 0, 0);
    public static TinMan.Vector3 OpponentGoalCentre = new TinMan.Vector3(+15, 0, 0);
    public static Double OpponentGoalLineX = 15;
    public static Double OwnGoalLineX = -15;
    public static Double TouchlineY = +10;
    public static Double NegativeTouchlineY = -10;
    public static Double GoalPostHalfWidth = 1.05;
    public static Double NegativeGoalPostHalfWidth = -1.05;
    public static Double OwnPenaltyAreaX = -13.2;
    public static Double PenaltyBoxHalfHeight = 2;
    public static Double OpponentPenaltyAreaX = 13.2;
    public static Double GoalAreaHalfHeight = 2;
    public static Double OwnGoalAreaX = -13.2;
    /// <summary>
    /// Upper bound for the 1-based track loops, so the track lists are indexed up to 11 and slot 0
    /// is not read by those loops.
    /// </summary>
    public static int PlayerCount = 11;
    /// <summary>
    /// Shared aim point that CanShootWithOffset updates and reads on later calls; it starts at (15,
    /// 0) from the constructor.
    /// </summary>
    public double TargetX, TargetY;

    /// <summary>
    /// Looks only at the sign of Target.X: any point with x below 0 gives true, and x of 0 or more
    /// gives false, so (0, 3) returns false.
    /// </summary>
    public bool IsBallCentredAndClose(TinMan.Vector3? Target)
    {
        if (Target.Value.X >= 0)
            return false;
        else
            return true;
    }

    public bool IsFacingBall()
    {
        // Compares the bearing from the agent to the ball, relative to its heading, against 1.31
        // rad (about 75°).
        Double angleToBall = GetAngleDifference(localiser.GetEstimatedPosition(), agent.BallPosition.Value, localiser.GetNormalisedHeading());

        // GetAngleDifference already returns a magnitude, so one bound covers both sides. Example:
        // bearing −0.1 and heading 6.2 give −6.3, which wraps to about −0.017 and passes.
        if (Math.Abs(angleToBall) <= 1.31)
            return true;
        else
            return false;
    }

    //nearest to Target from my team or from the opposition
    public int FindClosestPlayerPart(PerceptorState state, TinMan.Vector3 origin, TinMan.Vector3 target, Double headingOffset, bool teamMates, out TinMan.Vector3? closestLocation, out double closestDistance)
    {
        // Turns each seen player's first body part from a polar reading into a field point around
        // origin, then keeps the player whose point is nearest to target. The return value is that
        // player's PlayerId, and the out parameters carry the point and its distance. Returns −1,
        // with a null location and a distance of 100, when nothing qualifies.
        int nearest = -1;
        // Acts as the cut-off as well as the starting best, so a candidate 100 m or more from
        // target can never be chosen.
        closestDistance = 100;
        closestLocation = null;

        // Any exception while reading the state returns −1, but the out parameters keep whatever
        // candidate had been recorded before the throw.
        try
        {
            TinMan.PlayerPosition[] players;
            if (teamMates == true)
            {
                // A missing list returns before any candidate is recorded, leaving the defaults
                // set above.
                if (state.TeamMatePositions == null) return -1;
                players = state.TeamMatePositions.ToArray();
            }
            else
            {
                if (state.OppositionPositions == null) return -1;
                players = state.OppositionPositions.ToArray();
            }

            foreach (var player in players)
            {
                // Players reported with no parts are skipped; for the rest, only the first listed
                // part stands for the player.
                if (player.PartPositions.Count() > 0)
                {
                    var part = (player.PartPositions.ElementAt(0));
                    // The part's angle is relative to the agent, so the agent's heading rotates it
                    // into field coordinates, and headingOffset lets the caller add a further
                    // rotation in radians. Example: origin (1,0), heading 0, offset 0, part at
                    // distance 2 and 0.3 rad gives roughly (2.911, 0.591).
                    var bearing = part.PolarPosition.Theta.Radians + localiser.GetNormalisedHeading() + headingOffset;
                    var px = (origin.X + (player.PartPositions.ElementAt(0).PolarPosition.Distance) * TinMan.Angle.FromRadians(bearing).Cos);
                    var py = (origin.Y + (player.PartPositions.ElementAt(0).PolarPosition.Distance) * TinMan.Angle.FromRadians(bearing).Sin);
                    // The point is placed at z = 0, whatever height the part was seen at.
                    Vector3 loc = new Vector3(px, py, 0);

                    Double distToTarg = Geometry.Distance(loc, target);

                    // The comparison is strict, so on equal distances the player listed earlier is
                    // kept.
                    if (distToTarg < closestDistance)
                    {
                        closestDistance = distToTarg;
                        closestLocation = loc;
                        nearest = player.PlayerId;
                    }
                }
            }
            return nearest;
        }
        catch (Exception)
        {
            return -1;
        }
    }

    //nearest to Target from my team
    public int FindNearestTeammate(TinMan.Vector3 target, out TinMan.Vector3? closestLocation, out double closestDistance)
    {
        // The agent itself is the starting candidate, with its own uniform number, estimated
        // position and distance; a teammate replaces it only when strictly closer to target.
        int nearest = agent.UniformNumber;
        closestDistance = Geometry.Distance(localiser.GetEstimatedPosition(), target);
        closestLocation = localiser.GetEstimatedPosition();

        // On an exception the method returns −1, while the out parameters still hold the agent's
        // own values or the last closer teammate found.
        try
        {
            // Slots 1 to PlayerCount are scanned, including the agent's own slot, which is then
            // compared against its own estimated position.
            for (int x = 1; x <= PlayerCount; x++)
            {
                ScoredObservation ms = agent.LandmarkTracks[x];

                // Only tracks with a positive range are compared, so tracks with a range of zero
                // and tracks marked −1 (the marker other methods here test opponents against) are
                // both skipped.
                if (ms.range > 0)
                {
                    Double distToTarg = Geometry.Distance(ms.offset, target);
                    if (distToTarg < closestDistance)
                    {
                        closestDistance = distToTarg;
                        closestLocation = ms.offset;
                        // The returned identifier is the track's own number field, not the loop
                        // index.
                        nearest = ms.number;
                    }
                }
            }
            return nearest;
        }
        catch (Exception)
        {
            return -1;
        }
    }

    //nearest to Target from opp team
    public int FindNearestOpponent(TinMan.Vector3 target, out TinMan.Vector3? closestLocation, out double closestDistance)
    {
        // The starting candidate is the heard-ball sender, at its distance from target. A tracked
        // opponent replaces it only when closer to target than that figure.
        int nearest = agent.HeardBall.number;
        closestDistance = Geometry.Distance(target, agent.HeardBall.offset);
        closestLocation = agent.HeardBall.offset;
        try
        {
            // Opponent slots 1 to PlayerCount are read by index, so OpponentTracks needs at least
            // PlayerCount + 1 entries; a shorter list throws inside the try and yields −1.
            for (int x = 1; x <= PlayerCount; x++)
            {
                ScoredObservation ms = agent.OpponentTracks[x];

                // The same positive-range filter as for teammates; strict comparison keeps the
                // earlier candidate on ties.
                if (ms.range > 0)
                {
                    Double distToTarg = Geometry.Distance(ms.offset, target);
                    if (distToTarg < closestDistance)
                    {
                        closestDistance = distToTarg;
                        closestLocation = ms.offset;
                        nearest = ms.number;
                    }
                }
            }
            return nearest;
        }
        catch (Exception)
        {
            return -1;
        }
    }

    /// <summary>
    /// True only when the ball is under 0.44 m away and its angle lies strictly between −5° and 5°.
    /// Example: 0.3 m at 4.9° passes, while 0.3 m at exactly 5° or 0.44 m at 0° fails.
    /// </summary>
    public bool IsBallCentredAndClose(Polar? po)
    {
        if (po == null)
            return false;

        // The null case has returned above, so this cast cannot throw.
        Polar p = (Polar)po;
        if (p.Distance < 0.44 & p.Theta.Degrees < 5 & p.Theta.Degrees > -5)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Covers the band strictly between 5° and 10° at under 0.44 m, just beside the centred band,
    /// so a reading at exactly 5° matches neither check.
    /// </summary>
    public bool IsBallLeftAndClose(Polar? po)
    {
        if (po == null)
            return false;

        Polar p = (Polar)po;
        if (p.Distance < 0.44 & p.Theta.Degrees > 5 & p.Theta.Degrees < 10)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Compares bearings seen from origin rather than distances. It returns false when both points
    /// are null, true when exactly one is null, and otherwise true when the bearings differ by at
    /// least 0.5 rad.
    /// </summary>
    public bool HasDistanceChanged(Vector3? previous, Vector3? current, Vector3 origin)
    {
        if (previous == null & current == null) return false;
        // & binds tighter than ||, so this reads as one null and the other not, in either order.
        if (previous == null & current != null || current == null & previous != null) return true;

        Double previousAngle, currentAngle;
        previousAngle = Geometry.Angle(origin, previous.Value);
        currentAngle = Geometry.Angle(origin, current.Value);
        // The raw difference is used without wrap-around, so bearings of 3.1 and −3.1 rad count as
        // changed (difference 6.2), although those directions are close.
        if (Math.Abs(previousAngle - currentAngle) >= 0.5)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Simply forwards to HasMultipleForces, so a walk counts as blocked whenever two or more force
    /// readings are present.
    /// </summary>
    public bool IsWalkBlocked(PerceptorState st) { return HasMultipleForces(st); }

    /// <summary>
    /// Counts the entries of ForceStates by enumerating them, treats a null collection as zero
    /// entries, and returns true for two or more.
    /// </summary>
    public bool HasMultipleForces(PerceptorState st)
    {
        Double forceCount = 0;
        if (st.ForceStates != null)
        {
            foreach (var v in st.ForceStates)
                forceCount++;
        }
        if (forceCount > 1)
            return true;
        return false;
    }

    public bool CanScoreOnGoal(bool leftSide)
    {
        Double upperAngle, lowerAngle, upperAngleWrapped, lowerAngleWrapped;
        Double heading = localiser.GetNormalisedHeading();

        // leftSide selects the goal at x = −8.5 instead of +8.5, with posts at y = ±1. A heading
        // that points away from that goal's half fails before any post bearing is computed.
        if (leftSide) //left side
        {
            // For the left goal the heading must lie in [π/2, 3π/2]. The right goal rejects only
            // headings strictly inside that range, so exactly π/2 passes the precheck for both
            // goals.
            if (heading < Math.PI / 2 | heading > Math.PI * 3 / 2)
                return false;
            upperAngle = Geometry.Angle(localiser.GetEstimatedPosition(), new TinMan.Vector3(-8.5, 1, 0));
            upperAngleWrapped = upperAngle;
            // Post bearings are moved into [0, 2π) so they can be compared with the heading's
            // range; the unwrapped values are kept to decide below which case applies.
            if (upperAngle < 0) upperAngleWrapped = upperAngle + 2 * Math.PI;
            lowerAngle = Geometry.Angle(localiser.GetEstimatedPosition(), new TinMan.Vector3(-8.5, -1, 0));
            lowerAngleWrapped = lowerAngle;
            if (lowerAngle < 0) lowerAngleWrapped = lowerAngle + 2 * Math.PI;
        }
        else //right side
        {
            if (heading > Math.PI / 2 & heading < Math.PI * 3 / 2)
                return false;
            upperAngle = Geometry.Angle(localiser.GetEstimatedPosition(), new TinMan.Vector3(8.5, 1, 0));
            upperAngleWrapped = upperAngle;
            if (upperAngle < 0) upperAngleWrapped = upperAngle + 2 * Math.PI;
            lowerAngle = Geometry.Angle(localiser.GetEstimatedPosition(), new TinMan.Vector3(8.5, -1, 0));
            lowerAngleWrapped = lowerAngle;
            if (lowerAngle < 0)
                lowerAngleWrapped = lowerAngle + 2 * Math.PI;
        }
        // The upper post at or above zero and the lower post below zero means the right goal
        // straddles heading 0. The cone then wraps: [0, upperWrapped) or [lowerWrapped, 2π).
        // Example: from (0,0) the right posts are at ±0.117 rad, so the lower one wraps to 6.166,
        // and a heading of 0.05 or 6.2 passes. The left goal seen from the field straddles π
        // instead, and its cone is [upperWrapped, lowerWrapped).
        if (upperAngle >= 0 & lowerAngle < 0)
            if (leftSide ? heading >= upperAngleWrapped & heading < lowerAngleWrapped : heading >= 0 & heading < upperAngleWrapped || heading >= lowerAngleWrapped & heading < Math.PI * 2)
                return true;
        // With both posts on the same side of zero the cone is a plain interval, which runs from
        // the upper post to the lower one for the left goal. Other mixes, such as the upper post
        // at exactly 0 with the lower one positive, return false.
        if ((upperAngle < 0 & lowerAngle < 0) || (upperAngle > 0 & lowerAngle > 0))
            if (leftSide ? heading > upperAngleWrapped & heading < lowerAngleWrapped : heading < upperAngleWrapped & heading > lowerAngleWrapped)
                return true;
        // Reached when the heading is outside the cone or when the post bearings match neither
        // case above.
        return false;
    }

    /// <summary>
    /// Judges whether the agent is lined up on a goal, using the posts of the goal opposite to
    /// side. Any generation above 300 returns true before anything is read. A null landmark list
    /// falls back to IsHeadingToOpponentGoal(Target). Otherwise the bearing of the nearer post is
    /// compared against a band, and the result also needs Pt to have a value.
    /// </summary>
    public bool IsLandmarkAimValid(List<LandmarkPosition> landmarks, Vector3 Target, Polar? Pt, Double headingOffset, int generation, FieldSide side)
    {
        if (generation > 300)
            return true;

        bool isInAngle = false;
        bool isInDistance = false;
        var myX = localiser.GetEstimatedPosition().X;
        var myY = localiser.GetEstimatedPosition().Y;

        // 150 marks a post that was not seen: it loses the distance comparison and fails every
        // angle band, whose upper bounds are at most 110. With neither post seen, the equal
        // distances pick the second post, its angle of 150 fails, and the result is false.
        double LThetaLeft = 150, LThetaRight = 150, LDistLeft = 150, LDistRight = 150;

        if (landmarks == null)
            return IsHeadingToOpponentGoal(Target);

        foreach (var landmark in landmarks)
        {
            if (side == FieldSide.Left)
            {
                if (landmark.Landmark == Landmark.GoalRightTop)
                {
                    LDistLeft = landmark.PolarPosition.Distance;
                    // Landmark angles are taken in degrees, so headingOffset must be in degrees
                    // here, unlike the radian offset of FindClosestPlayerPart.
                    LThetaLeft = landmark.PolarPosition.Theta.Degrees + headingOffset;
                }
                if (landmark.Landmark == Landmark.GoalRightBottom)
                {
                    LDistRight = landmark.PolarPosition.Distance;
                    LThetaRight = landmark.PolarPosition.Theta.Degrees + headingOffset;
                }
            }
            else
            {
                if (landmark.Landmark == Landmark.GoalLeftTop)
                {
                    LDistLeft = landmark.PolarPosition.Distance;
                    LThetaLeft = landmark.PolarPosition.Theta.Degrees + headingOffset;
                }
                if (landmark.Landmark == Landmark.GoalLeftBottom)
                {
                    LDistRight = landmark.PolarPosition.Distance;
                    LThetaRight = landmark.PolarPosition.Theta.Degrees + headingOffset;
                }
            }
        }

        // side Left reads GoalRightTop/GoalRightBottom, and side Right reads the GoalLeft posts.
        // Within each side, the nearer of the two posts decides which band is used.
        if (side == FieldSide.Left)
        {
            // Equal distances fall to the else branch and judge by the second post.
            if (Math.Abs(LDistLeft) < Math.Abs(LDistRight))
            {
                // Standing between the posts in y (within 1.05) and beyond x = 4 widens the band.
                // Example: the top post at 80° passes here (−10 to 100) but would fail off-centre
                // (−60 to 75).
                if (Math.Abs(myY) < GoalPostHalfWidth && myX > 4)
                {
                    if (LThetaLeft > -10 && LThetaLeft < 100)
                        isInAngle = true;
                }
                else
                {
                    if (LThetaLeft > -60 && LThetaLeft < 75)
                        isInAngle = true;
                }

            }
            else
            {
                if (Math.Abs(myY) < GoalPostHalfWidth && myX > 4)
                {
                    if (LThetaRight > -110 && LThetaRight < 10)
                        isInAngle = true;
                }
                else
                {
                    if (LThetaRight > -75 && LThetaRight < 60)
                        isInAngle = true;
                }
            }
        }


        // Mirror of the left-side bands, except that the off-centre bands are (−75, 30) and (−30,
        // 75) rather than (−60, 75) and (−75, 60).
        if (side == FieldSide.Right)
        {
            if (Math.Abs(LDistLeft) < Math.Abs(LDistRight))
            {
                if (Math.Abs(myY) < GoalPostHalfWidth && myX > 4)
                {
                    if (LThetaLeft > -110 && LThetaLeft < 10)
                        isInAngle = true;
                }
                else
                {
                    if (LThetaLeft > -75 && LThetaLeft < 30)
                        isInAngle = true;
                }
            }
            else
            {
                if (Math.Abs(myY) < GoalPostHalfWidth && myX > 4)
                {
                    if (LThetaRight > -10 && LThetaRight < 110)
                        isInAngle = true;
                }
                else
                {
                    if (LThetaRight > -30 && LThetaRight < 75)
                        isInAngle = true;
                }
            }
        }

        // Only the presence of Pt matters; its distance and angle are not read.
        if (Pt.HasValue)
            isInDistance = true;

        if (isInAngle == true)
            return isInDistance;
        else
            return false;
    }

    /// <summary>
    /// Same gate, fallback and post logic as the Left-side branch of IsLandmarkAimValid, always
    /// using the GoalRight posts. The only difference in bands is that the centred band for the
    /// nearer top post runs up to 110° instead of 100°.
    /// </summary>
    public bool IsLandmarkAimValidSimple(List<LandmarkPosition> landmarks, Vector3 Target, Polar? Pt, Double headingOffset, int generation)
    {
        if (generation > 300)
            return true;

        bool isInAngle = false;
        bool isInDistance = false;
        var myX = localiser.GetEstimatedPosition().X;
        var myY = localiser.GetEstimatedPosition().Y;

        double LThetaLeft = 150, LThetaRight = 150, LDistLeft = 150, LDistRight = 150;

        if (landmarks == null)
            return IsHeadingToOpponentGoal(Target);

        foreach (var landmark in landmarks)
        {
            if (landmark.Landmark == Landmark.GoalRightTop)
            {
                LDistLeft = landmark.PolarPosition.Distance;
                LThetaLeft = landmark.PolarPosition.Theta.Degrees + headingOffset;
            }
            if (landmark.Landmark == Landmark.GoalRightBottom)
            {
                LDistRight = landmark.PolarPosition.Distance;
                LThetaRight = landmark.PolarPosition.Theta.Degrees + headingOffset;
            }
        }

        if (Math.Abs(LDistLeft) < Math.Abs(LDistRight))
        {
            if (Math.Abs(myY) < GoalPostHalfWidth && myX > 4)
            {
                if (LThetaLeft > -10 && LThetaLeft < 110)
                    isInAngle = true;
            }
            else
            {
                if (LThetaLeft > -60 && LThetaLeft < 75)
                    isInAngle = true;
            }

        }
        else
        {
            if (Math.Abs(myY) < GoalPostHalfWidth && myX > 4)
            {
                if (LThetaRight > -110 && LThetaRight < 10)
                    isInAngle = true;
            }
            else
            {
                if (LThetaRight > -75 && LThetaRight < 60)
                    isInAngle = true;
            }
        }

        if (Pt.HasValue)
            isInDistance = true;

        if (isInAngle == true)
            return isInDistance;
        else
            return false;
    }

    /// <summary>
    /// Used as the fallback when no landmarks are available. It requires Target not to lie behind
    /// the agent in x, the line from the agent through Target to cross x = 10.5 inside a y band
    /// that narrows as the agent nears the goal, and the heading to point roughly towards +x.
    /// </summary>
    private bool IsHeadingToOpponentGoal(Vector3 Target)
    {
        bool xposCheck = false;
        bool isInAngle = false;
        bool isInDistance = false;
        var myX = localiser.GetEstimatedPosition().X;
        var myY = localiser.GetEstimatedPosition().Y;
        var heading = localiser.GetNormalisedHeading();

        double Lx = Target.X;
        double Ly = Target.Y;
        double yPo;

        // The 0.03 margin lets a target at nearly the same x still count as ahead.
        if (myX < Lx + 0.03)
            isInAngle = true;

        // Line through the agent and Target, extended to x = 10.5. Example: agent (7,1) and Target
        // (11,0) give m = −0.25, c = 2.75, and a crossing yPo of 0.125, which is inside the ±7
        // band that applies at that x.
        if (Math.Abs(Lx - myX) > 0.04)
        {
            double m = (Ly - myY) / (Lx - myX);
            double c = myY - m * myX;
            yPo = m * 10.5 + c;
        }
        else if (Math.Abs(Ly - myY) < 0.25)
        {
            // For a target almost straight above or below with almost the same y, the crossing is
            // estimated from the heading instead: the distance to x = 10.5 times sin(heading).
            yPo = Math.Abs(10.5 - myX) * Math.Sin(heading);
        }
        else
        {
            // Otherwise the crossing is taken as 10, which fails the bands used beyond x = 6 but
            // passes the ±12.5 band closer in.
            yPo = 10;
        }

        // Bands by x: beyond 8, ±1.05 when |y| < 2.5 and ±2.5 when wider; over 6 up to 8, ±7;
        // otherwise ±12.5. All bounds are strict.
        if (myX > 8)
        {
            if (Math.Abs(myY) < 2.5)
            {
                if (yPo < GoalPostHalfWidth && yPo > NegativeGoalPostHalfWidth)
                    isInDistance = true;
            }
            else
            {
                if (yPo < 2.5 && yPo > -2.5)
                    isInDistance = true;
            }
            // Heading strictly outside [π/2, 3π/2], meaning it has a positive x component.
            if (heading < Math.PI / 2 || heading > Math.PI * 3 / 2)
                xposCheck = true;
        }
        else if (myX > 6)
        {
            if (yPo < 7 && yPo > -7)
                isInDistance = true;
            if (heading < Math.PI / 2 || heading > Math.PI * 3 / 2)
                xposCheck = true;
        }
        else
        {
            if (yPo < 12.5 && yPo > -12.5)
                isInDistance = true;
            // Closer in, the accepted headings widen to [0, 3π/4] and [5π/4, 2π), which leaves
            // only a 90° cone facing −x as rejected.
            if (heading >= Math.PI * 5 / 4 || heading <= Math.PI * 3 / 4)
                xposCheck = true;
        }

        if (isInAngle == true && isInDistance == true)
            return xposCheck;
        return false;
    }

    /// <summary>
    /// Checks whether the agent's heading line passes near Target, comparing y values at Target.X.
    /// Before generation 100 it also needs the line to cross x = 10.5 within ±0.9 and the heading
    /// to face +x. From generation 100 on, only the line test and the wider not-facing-back cone
    /// are applied.
    /// </summary>
    public bool IsAimedAtPoint(Vector3 Target, int gen)
    {
        bool xposCheck = false;
        bool isInAngle = false;
        bool isFacing = false;
        bool isNotFacingBack = false;
        var x = localiser.GetEstimatedPosition().X;
        var y = localiser.GetEstimatedPosition().Y;
        var heading = localiser.GetNormalisedHeading();

        //Line point1
        var x2 = x + 15 * Math.Cos(heading);
        var y2 = y + 15 * Math.Sin(heading);
        // The 0.0001 in the denominator avoids dividing by zero when the heading is straight along
        // y; the slope then becomes very large instead.
        var m = (y2 - y) / (x2 - x + 0.0001);
        var c = y - m * x;
        //line points
        var onLine = m * Target.X + c;
        // This is a vertical gap, not a perpendicular distance, and the line extends both ways, so
        // a point behind the agent on the line also passes; the heading checks below reject those
        // cases. Example: agent (0,0), heading 0.1, Target (5,0.4): onLine ≈ 0.502, gap ≈ 0.10,
        // which passes.
        if (Math.Abs(Target.Y - onLine) < 0.2)
            xposCheck = true;

        // With the same example, the line meets x = 10.5 at about 1.05, outside ±0.9, so isInAngle
        // stays false.
        var atGoal = m * 10.5 + c;
        if (atGoal < 0.9 && atGoal > -0.9)
            isInAngle = true;

        if (heading < Math.PI / 2 || heading > Math.PI * 3 / 2)
            isFacing = true;
        if (heading >= Math.PI * 5 / 4 || heading <= Math.PI * 3 / 4)
            isNotFacingBack = true;

        // The generation threshold is strict: 99 still uses the stricter combined test.
        if (gen < 100)
        {
            if (xposCheck == true && isInAngle == true)
                return isFacing;
            return false;
        }

        if (xposCheck == true)
            return isNotFacingBack;
        return false;
    }

    /// <summary>
    /// Same line test as the generation ≥ 100 path of IsAimedAtPoint: Target must be within 0.2 in
    /// y of the heading line at Target.X, and the heading outside the backward cone (3π/4, 5π/4).
    /// </summary>
    public bool IsAlignedTo(Vector3 Target)
    {
        bool xposCheck = false;
        bool isNotFacingBack = false;
        var x = localiser.GetEstimatedPosition().X;
        var y = localiser.GetEstimatedPosition().Y;
        var heading = localiser.GetNormalisedHeading();

        //Line point1
        var x2 = x + 15 * Math.Cos(heading);
        var y2 = y + 15 * Math.Sin(heading);
        var m = (y2 - y) / (x2 - x + 0.0001);
        var c = y - m * x;
        //line points
        var onLine = m * Target.X + c;

        if (Math.Abs(Target.Y - onLine) < 0.2)
            xposCheck = true;

        if (heading >= Math.PI * 5 / 4 || heading <= Math.PI * 3 / 4)
            isNotFacingBack = true;

        if (xposCheck == true)
            return isNotFacingBack;
        return false;
    }

    /// <summary>
    /// Projects the distance to Target along the heading's y component from the agent's own y, then
    /// compares that value with a band that narrows as the agent's x grows. Target affects the
    /// result only through its distance. Example: agent (4,0.5), distance 6, heading 0.2 gives yPo
    /// ≈ 1.69, inside the ±2 band for x in [3,6).
    /// </summary>
    public bool IsTargetInSight(Vector3 Target)
    {
        bool isInSight = false;
        Vector3 me = localiser.GetEstimatedPosition();
        double distance = Geometry.Distance(localiser.GetEstimatedPosition(), Target);
        double yPo = me.Y + distance * Math.Sin(localiser.GetNormalisedHeading());

        if (me.X < 0)
        {
            if (yPo < 6.5 && yPo > -6.5)
                isInSight = true;
        }
        else if (me.X < 3)
        {
            if (yPo < 3.5 && yPo > -3.5)
                isInSight = true;
        }
        else if (me.X < 6)
        {
            if (yPo < 2 && yPo > -2)
                isInSight = true;
        }
        else if (yPo < 1 && yPo > -1)
        {
            isInSight = true;
        }
        return isInSight;
    }

    /// <summary>
    /// Uses the field bearing to the ball, not the bearing relative to the heading. It is true when
    /// that bearing is within 50° of +x and a point 3 m past the ball along it stays inside the
    /// touchlines. Example: agent (0,0), ball (2,1): bearing ≈ 0.464 rad and yPo ≈ 2.34, so the
    /// result is true.
    /// </summary>
    public bool IsBallNearAndInFront()
    {
        bool isInAngle = false;
        bool isInField = false;
        double angle = Geometry.Angle(localiser.GetEstimatedPosition(), agent.BallPosition.Value);
        double yPo = agent.BallPosition.Value.Y + 3 * Math.Sin(angle);

        if (Math.Abs(angle) < 50 * Math.PI / 180)
            isInAngle = true;
        if (Math.Abs(yPo) < TouchlineY)
            isInField = true;

        if (isInAngle == true && isInField == true)
            return true;
        return false;
    }

    /// <summary>
    /// Tests whether the ball lies between the agent and its own goal line, wrapping all bearings
    /// into [0, 2π). There are two ways to return true. The first is a special case deep in the own
    /// half. The second requires the ball to lie within the angle spanned by the own goal-line
    /// corners (−15, ±10), with a point 1.5 m beyond the ball reaching x ≤ −15.
    /// </summary>
    public bool IsBallBlockingPath()
    {
        bool isBehindGoalLine = false;
        bool isInAngle = false;
        double ballAngle = Geometry.Angle(localiser.GetEstimatedPosition(), agent.BallPosition.Value);
        double upperAngle = Geometry.Angle(localiser.GetEstimatedPosition(), new TinMan.Vector3(OwnGoalLineX, TouchlineY, 0));
        double lowerAngle = Geometry.Angle(localiser.GetEstimatedPosition(), new TinMan.Vector3(OwnGoalLineX, NegativeTouchlineY, 0));

        if (ballAngle < 0)
            ballAngle = 2 * Math.PI + ballAngle;
        if (upperAngle < 0)
            upperAngle += 2 * Math.PI;
        if (lowerAngle < 0)
            lowerAngle += 2 * Math.PI;

        Vector3 ball = agent.BallPosition.Value;
        double xAhead = ball.X + 1.5 * Math.Cos(ballAngle);
        double yAhead = ball.Y + 1.5 * Math.Sin(ballAngle);

        if (xAhead <= OwnGoalLineX)
            isBehindGoalLine = true;
        // Example: agent (−10,0) sees the corners at about 2.034 and 4.249 rad. A ball at
        // (−14,0.5) lies at about 3.017, inside that range, and 1.5 m beyond it x ≈ −15.49, so the
        // method returns true.
        if (ballAngle > upperAngle && ballAngle < lowerAngle)
            isInAngle = true;

        // Early true when the ball is beyond x = −8, outside |y| = 1.01, and the point 1.5 m
        // beyond it is closer to y = 0 than the agent is.
        if (ball.X < -8 && Math.Abs(ball.Y) > 1.01 && Math.Abs(yAhead) < Math.Abs(localiser.GetEstimatedPosition().Y))
            return true;

        if (isBehindGoalLine == true && isInAngle == true)
            return true;
        return false;
    }

    /// <summary>
    /// Builds a rectangle 1 m wide (0.5 m each side) running from start towards end for their full
    /// separation. It returns true as soon as any teammate track other than the agent's own uniform
    /// number lies inside.
    /// </summary>
    public bool IsPathBlocked(Vector3 start, Vector3 end)
    {
        double angle = Geometry.Angle(start, end);
        double length = Geometry.Distance(start, end);
        if (angle < 0)
            angle += 2 * Math.PI;

        var x1 = start.X + 0.5 * Math.Cos(angle + Math.PI / 2);
        var y1 = start.Y + 0.5 * Math.Sin(angle + Math.PI / 2);
        var x2 = x1 + length * Math.Cos(angle);
        var y2 = y1 + length * Math.Sin(angle);
        var x3 = start.X + 0.5 * Math.Cos(angle - Math.PI / 2);
        var y3 = start.Y + 0.5 * Math.Sin(angle - Math.PI / 2);
        var x4 = x3 + length * Math.Cos(angle);
        var y4 = y3 + length * Math.Sin(angle);

        for (int x = 1; x <= PlayerCount; x++)
        {
            if (x != agent.UniformNumber)
            {
                // Track offsets are tested whatever their range value.
                ScoredObservation ms = agent.LandmarkTracks[x];
                // Corners are passed as start-left, far-left, far-right, start-right;
                // IsPointInQuad uses only the first, second and fourth, which must be the shared
                // corner and its two neighbours.
                if (this.IsPointInQuad(ms.offset, new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Forwards to IsKickBlocked.
    /// </summary>
    public bool IsSpeedCapped(double offset) { return IsKickBlocked(offset); }

    /// <summary>
    /// True when the ball lies in a strip 0.24 m wide (0.12 m each side) reaching 10 m along the
    /// heading, or when IsBallInReach accepts it by angle.
    /// </summary>
    public bool IsKickBlocked(double offset)
    {
        Vector3 me = localiser.GetEstimatedPosition();
        double heading = localiser.GetNormalisedHeading();

        var x1 = me.X + 0.12 * Math.Cos(heading + Math.PI / 2);
        var y1 = me.Y + 0.12 * Math.Sin(heading + Math.PI / 2);

        var x2 = x1 + 10 * Math.Cos(heading);
        var y2 = y1 + 10 * Math.Sin(heading);


        var x3 = me.X + 0.12 * Math.Cos(heading - Math.PI / 2);
        var y3 = me.Y + 0.12 * Math.Sin(heading - Math.PI / 2);

        var x4 = x3 + 10 * Math.Cos(heading);
        var y4 = y3 + 10 * Math.Sin(heading);


        if (this.IsPointInQuad(agent.BallPosition.Value, new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)) || this.IsBallInReach(agent.BallPosition.Value, agent.BallPolar, agent.Body.HJ1.Angle.Degrees, offset))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// With a polar reading, it accepts the ball within 20° beyond 3 m or within 15° closer than 3
    /// m; exactly 3 m fails both. Without one, it applies the same limits to the field bearing
    /// minus the heading.
    /// </summary>
    public bool IsBallInReach(Vector3 Target, Polar? Pt, double headAngle, double offset)
    {
        if (Pt.HasValue)
        {
            if (Pt.Value.Distance > 3)
            {
                if (Math.Abs(Pt.Value.Theta.Degrees) < 20)
                    return true;
            }
            else if (Pt.Value.Distance < 3)
            {
                if (Math.Abs(Pt.Value.Theta.Degrees) < 15)
                    return true;
            }
        }
        else
        {
            double diff = Geometry.Angle(localiser.GetEstimatedPosition(), Target) - localiser.GetNormalisedHeading();
            double ballDistance = Geometry.Distance(agent.BallPosition.Value, localiser.GetEstimatedPosition());
            // Only differences below −π are wrapped. Example: heading 6.1 and bearing 0.05 give
            // −6.05, which becomes 0.233 rad (13.4°) and passes when closer than 3 m.
            if (diff < -Math.PI)
                diff = 2 * Math.PI + diff;

            if (ballDistance > 3 && Math.Abs(diff) <= 0.3490658503988659) //20 degree
                return true;
            if (ballDistance < 3 && Math.Abs(diff) <= 0.2617993877991494) //15 degree
                return true;
        }
        return false;
    }

    /// <summary>
    /// Same structure as IsBallInReach with wider limits that grow as the ball gets nearer: 30°
    /// beyond 3 m and 45° within it. Exactly 3 m again fails.
    /// </summary>
    public bool IsBallInFacingCone(Vector3 Target, Polar? Pt)
    {
        if (Pt.HasValue)
        {
            if (Pt.Value.Distance > 3)
            {
                if (Math.Abs(Pt.Value.Theta.Degrees) < 30)
                    return true;
            }
            else if (Pt.Value.Distance < 3)
            {
                if (Math.Abs(Pt.Value.Theta.Degrees) < 45)
                    return true;
            }
        }
        else
        {
            double diff = Geometry.Angle(localiser.GetEstimatedPosition(), Target) - localiser.GetNormalisedHeading();
            double ballDistance = Geometry.Distance(agent.BallPosition.Value, localiser.GetEstimatedPosition());
            if (diff < -Math.PI)
                diff = 2 * Math.PI + diff;

            if (ballDistance > 3 && Math.Abs(diff) <= Math.PI / 6) //30 degree
                return true;
            if (ballDistance < 3 && Math.Abs(diff) <= Math.PI / 4) //45 degree
                return true;
        }
        return false;
    }

    /// <summary>
    /// Strip of half width width on each side of the agent, 10 m long along the heading. Only the
    /// ball is tested against it.
    /// </summary>
    public bool IsKickRouteBlocked(double width)
    {
        Vector3 me = localiser.GetEstimatedPosition();
        double heading = localiser.GetNormalisedHeading();

        // Corner names M, F, K and L are the start-left, far-left, far-right and start-right
        // corners, passed in that order so the second and fourth are neighbours of the first.
        var xM = me.X + width * Math.Cos(heading + Math.PI / 2);
        var yM = me.Y + width * Math.Sin(heading + Math.PI / 2);

        var xF = xM + 10 * Math.Cos(heading);
        var yF = yM + 10 * Math.Sin(heading);


        var xL = me.X + width * Math.Cos(heading - Math.PI / 2);
        var yL = me.Y + width * Math.Sin(heading - Math.PI / 2);

        var xK = xL + 10 * Math.Cos(heading);
        var yK = yL + 10 * Math.Sin(heading);


        if (this.IsPointInQuad(agent.BallPosition.Value, new Vector3(xM, yM, 0), new Vector3(xF, yF, 0), new Vector3(xK, yK, 0), new Vector3(xL, yL, 0)))
        {
            return true;
        }


        return false;
    }

    /// <summary>
    /// Decides whether a shot toward the opponent goal line would land on target. It can accept
    /// early from the goal-post landmarks. Otherwise it builds a 30 m lane of half width width
    /// along the bearing to the ball and samples target points along the goal: either the goal line
    /// over ±laneHalfWidth, or points along y = 0 when the ball is wide and deep.
    /// </summary>
    public bool CanShootAtGoal(double width, double headingOffset)
    {
        Double laneHalfWidth = 1;
        Vector3 me = localiser.GetEstimatedPosition();
        // A point 1 m ahead along the heading; only its y is used, to decide whether the agent
        // faces inside the touchlines.
        Double yAhead = me.Y + Math.Sin(localiser.GetNormalisedHeading());

        if (Math.Abs(yAhead) < TouchlineY)
        {
            // Sampling width by the agent's x: below −11 it is 20, below 0 it is 10, below 7.5 it
            // is 6, and otherwise 1. When facing outside the touchlines it is 6.
            if (me.X < OwnGoalLineX + 4)
                laneHalfWidth = 20;
            else if (me.X < 0)
                laneHalfWidth = 10;
            else if (me.X < OpponentGoalLineX / 2)
                laneHalfWidth = 6;
            else
                laneHalfWidth = 1;
        }
        else
        {
            laneHalfWidth = 6;
        }

        if (agent.Landmarks != null)
        {
            // A post not seen this cycle keeps an angle of 0, which makes the product 0 and blocks
            // the early accept.
            Double thetaTop = 0, thetaBottom = 0;
            foreach (var landmark in agent.Landmarks)
            {
                if (landmark.Landmark == Landmark.GoalRightTop)
                    thetaTop = landmark.PolarPosition.Theta.Degrees + headingOffset;
                if (landmark.Landmark == Landmark.GoalRightBottom)
                    thetaBottom = landmark.PolarPosition.Theta.Degrees + headingOffset;
            }
            if (agent.BallPolar.HasValue)
            {
                // A negative product means one post lies on each side of the agent's view axis, so
                // with the ball within 12° the shot counts as on target.
                if (Math.Abs(agent.BallPolar.Value.Theta.Degrees) < 12 && thetaTop * thetaBottom < 0)
                    return true;
            }
        }

        double theta1 = Geometry.Angle(localiser.GetEstimatedPosition(), agent.BallPosition.Value);
        var x1 = me.X + width * Math.Cos(theta1 + Math.PI / 2);
        var y1 = me.Y + width * Math.Sin(theta1 + Math.PI / 2);

        var x2 = x1 + 30 * Math.Cos(theta1);
        var y2 = y1 + 30 * Math.Sin(theta1);

        var x3 = me.X + width * Math.Cos(theta1 - Math.PI / 2);
        var y3 = me.Y + width * Math.Sin(theta1 - Math.PI / 2);

        var x4 = x3 + 30 * Math.Cos(theta1);
        var y4 = y3 + 30 * Math.Sin(theta1);

        Double sampleX, sampleY;

        // Ball beyond x = 12.2 and more than 1.5 m off centre: it samples points every 0.1 m along
        // y = 0 from 12.2 up to the goal line, about 28 points.
        if (agent.BallPosition.Value.X > OpponentPenaltyAreaX - 1)
        {
            if (Math.Abs(agent.BallPosition.Value.Y) > 1.5)
            {
                for (sampleX = OpponentPenaltyAreaX - 1; sampleX < OpponentGoalLineX; sampleX += .1)
                    if (this.IsPointInQuad(new Vector3(sampleX, 0, 0), new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
                    {
                        // Writes a line from StringTable to the console before accepting.
                        Console.WriteLine(StringTable.Lookup(-2094384412));
                        return true;
                    }
                return false;
            }
        }

        // With a half width of 20 the samples run beyond the touchlines, about 400 points at 0.1 m
        // steps.
        for (sampleY = -1 * laneHalfWidth; sampleY < laneHalfWidth; sampleY += .1)
        {
            if (this.IsPointInQuad(new Vector3(OpponentGoalLineX, sampleY, 0), new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
            {
                Console.WriteLine(StringTable.Lookup(-2094384446));
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Checks a 15 m lane of half width width along the bearing to the ball against one of three
    /// target sets, chosen by where the ball is. Two branches also rewrite TargetX/TargetY, which a
    /// later call reads.
    /// </summary>
    public bool CanShootWithOffset(double width)
    {
        Double theta1 = Geometry.Angle(localiser.GetEstimatedPosition(), agent.BallPosition.Value);
        Vector3 me = localiser.GetEstimatedPosition();

        var x1 = me.X + width * Math.Cos(theta1 + Math.PI / 2);
        var y1 = me.Y + width * Math.Sin(theta1 + Math.PI / 2);

        var x2 = x1 + 15 * Math.Cos(theta1);
        var y2 = y1 + 15 * Math.Sin(theta1);

        var x3 = me.X + width * Math.Cos(theta1 - Math.PI / 2);
        var y3 = me.Y + width * Math.Sin(theta1 - Math.PI / 2);

        var x4 = x3 + 15 * Math.Cos(theta1);
        var y4 = y3 + 15 * Math.Sin(theta1);


        // Ball short of x = 8: it uses the stored target and samples ±0.5 m in y around it.
        if (agent.BallPosition.Value.X < 8)
        {
            if (agent.CurrentBehaviour == PlayerMotion.TurnTowardsBall)
            {
                // The agent object is cast to PlayerBrain, which throws an InvalidCastException if
                // it is not one. Only while turning towards the ball is the target refreshed;
                // otherwise the value from an earlier call, or (15, 0) from the constructor, is
                // used.
                Vector3 passTarget = ((PlayerBrain)(object)agent).FindBestPassTarget();
                TargetY = passTarget.Y;
                TargetX = passTarget.X;
            }
            // Marks the target with circle 9 of OpponentCircles, so that list needs at least 10
            // entries.
            if (agent.IsVisualizing)
            {
                agent.OpponentCircles[9].CenterX = TargetX;
                agent.OpponentCircles[9].CenterY = TargetY;
                ((TinMan.RoboViz.Shape)agent.OpponentCircles[9]).IsVisible = true;
                agent.OpponentCircles[9].Color = Color.Red;
            }
            for (double y = TargetY - 0.5; y < TargetY + 0.5; y += 0.1)
            {
                if (this.IsPointInQuad(new Vector3(TargetX, y, 0), new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
                {
                    Console.WriteLine(StringTable.Lookup(-2094384446));
                    return true;
                }
            }
            return false;
        }

        // Bearing from the ball to (10.5, 0) beyond 70° either way. Example: a ball at (9,5) gives
        // about −1.28 rad, so points along y = 0 from x 5 to 10.5 are sampled instead of the goal
        // mouth.
        if (Math.Abs(Geometry.Angle(agent.BallPosition.Value, new Vector3(10.5, 0, 0))) > 1.2217304763960306) //70 degree
        {
            TargetX = 10.5;
            TargetY = 0;
            for (double x = 5; x < 10.5; x += 0.1)
            {
                if (this.IsPointInQuad(new Vector3(x, 0, 0), new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
                {
                    Console.WriteLine(StringTable.Lookup(-2094384412));
                    return true;
                }
            }
            return false;
        }

        // Goal-mouth case: it samples x = 10.5 for y from −1.05 to 1.05 in 0.1 m steps. The target
        // ends up as (10.5, 0) whether or not a sample hits.
        for (double y = NegativeGoalPostHalfWidth; y < GoalPostHalfWidth; y += 0.1)
        {
            TargetX = 10.5;
            TargetY = 0;
            if (this.IsPointInQuad(new Vector3(10.5, y, 0), new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
            {
                Console.WriteLine(StringTable.Lookup(-2094384446));
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Counts tracked opponents within 1.5 m of point. Points with |y| above 7, or with x behind
    /// the agent's x, return 50 instead of a count.
    /// </summary>
    public int CountOpponentsNear(Vector3 point)
    {
        int result = 0;
        if (Math.Abs(point.Y) > 7) //out of range
            return 50;

        if (point.X < localiser.GetEstimatedPosition().X) //away from me
            return 50;

        int index;
        // Slot 0 is skipped and the loop runs to the list's end; entries with a range of −1 are
        // not counted.
        for (index = 1; index < agent.OpponentTracks.Count; index++)
        {
            if (agent.OpponentTracks[index].range != -1)
                if (Geometry.Distance(point, agent.OpponentTracks[index].offset) < 1.5)
                    result++;
        }
        return result;
    }

    /// <summary>
    /// Uses the same lane as CanShootWithOffset: 15 m along the bearing to the ball with half width
    /// width. It returns true when p is inside, and with visualisation on it draws the four edges
    /// in red.
    /// </summary>
    public bool IsKickLaneBlocked(TinMan.Vector3 p, double width)
    {
        Double theta1 = Geometry.Angle(localiser.GetEstimatedPosition(), agent.BallPosition.Value);
        Vector3 me = localiser.GetEstimatedPosition();

        var x1 = me.X + width * Math.Cos(theta1 + Math.PI / 2);
        var y1 = me.Y + width * Math.Sin(theta1 + Math.PI / 2);

        var x2 = x1 + 15 * Math.Cos(theta1);
        var y2 = y1 + 15 * Math.Sin(theta1);

        var x3 = me.X + width * Math.Cos(theta1 - Math.PI / 2);
        var y3 = me.Y + width * Math.Sin(theta1 - Math.PI / 2);

        var x4 = x3 + 15 * Math.Cos(theta1);
        var y4 = y3 + 15 * Math.Sin(theta1);

        if (agent.IsVisualizing)
        {
            // Uses LineSegments indices 1 to 4 for the four edges, in the same corner order passed
            // to IsPointInQuad.
            agent.LineSegments[1].End1 = new Vector3(x1, y1, 0);
            agent.LineSegments[1].End2 = new Vector3(x2, y2, 0);

            agent.LineSegments[2].End1 = new Vector3(x2, y2, 0);
            agent.LineSegments[2].End2 = new Vector3(x4, y4, 0);

            agent.LineSegments[3].End1 = new Vector3(x4, y4, 0);
            agent.LineSegments[3].End2 = new Vector3(x3, y3, 0);

            agent.LineSegments[4].End1 = new Vector3(x3, y3, 0);
            agent.LineSegments[4].End2 = new Vector3(x1, y1, 0);

            ((TinMan.RoboViz.Shape)agent.LineSegments[1]).IsVisible = true;
            ((TinMan.RoboViz.Shape)agent.LineSegments[2]).IsVisible = true;
            ((TinMan.RoboViz.Shape)agent.LineSegments[3]).IsVisible = true;
            ((TinMan.RoboViz.Shape)agent.LineSegments[4]).IsVisible = true;
            agent.LineSegments[1].Color = Color.Red;
            agent.LineSegments[2].Color = Color.Red;
            agent.LineSegments[3].Color = Color.Red;
            agent.LineSegments[4].Color = Color.Red;
        }

        if (this.IsPointInQuad(p, new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
        {

            // Writes a StringTable message before reporting the lane as blocked.
            Console.WriteLine(StringTable.Lookup(-2094384598));
            return true;

        }
        return false;
    }

    /// <summary>
    /// Treats A–B and A–D as the two perpendicular edges of a rectangle, so C is never read. A
    /// point is inside when its projection onto each edge falls between the edge's ends, boundaries
    /// included, and z is ignored. Example: A(0,0), B(2,0), D(0,1): (1,0.5) is inside, and (3,0.5)
    /// fails the B test. Every caller in this class passes rectangle corners in that order.
    /// </summary>
    public bool IsPointInQuad(Vector3 point, Vector3 A, Vector3 B, Vector3 C, Vector3 D)
    {
        double AB_x, AB_y;
        double AD_x, AD_y;
        double AM_x, AM_y;
        double BM_x, BM_y;
        double DM_x, DM_y;

        AB_x = B.X - A.X;  // (B-A)
        AB_y = B.Y - A.Y;
        AD_x = D.X - A.X;  // (D-A)
        AD_y = D.Y - A.Y;

        AM_x = point.X - A.X; // (M-A)
        AM_y = point.Y - A.Y;
        BM_x = point.X - B.X; // (M-B)
        BM_y = point.Y - B.Y;
        DM_x = point.X - D.X; // (M-D)
        DM_y = point.Y - D.Y;

        if ((AB_x * AM_x + AB_y * AM_y) < 0) return false;
        if ((AB_x * BM_x + AB_y * BM_y) > 0) return false;

        if ((AD_x * AM_x + AD_y * AM_y) < 0) return false;
        if ((AD_x * DM_x + AD_y * DM_y) > 0) return false;

        return true;
    }

    /// <summary>
    /// Forwards to IsFacingWithin, so tolerance is in radians.
    /// </summary>
    public bool IsAimedAt(Vector3 Target, double tolerance) { return IsFacingWithin(Target, tolerance); }

    /// <summary>
    /// True when the wrapped difference between the bearing to Target and the heading is within
    /// tolerance, bound included.
    /// </summary>
    public bool IsFacingWithin(Vector3 Target, double tolerance)
    {
        double diff = Geometry.Angle(localiser.GetEstimatedPosition(), Target) - localiser.GetNormalisedHeading();
        if (diff < -Math.PI)
            diff = 2 * Math.PI + diff;

        if (Math.Abs(diff) <= tolerance)
            return true;
        return false;
    }

    /// <summary>
    /// Forwards to CanReachBallFromBehind.
    /// </summary>
    public bool CanKickRight() { return CanReachBallFromBehind(); }

    /// <summary>
    /// Returns true when the agent's x is within [−6, 7] and two points 1.5 m away (straight ahead,
    /// and turned 60° to the heading's positive side) are both nearer to (10.5, 0) than the agent.
    /// Example: agent (0,0), heading 0: the ahead point is 9.0 away and the turned point ≈ 9.84,
    /// both under 10.5, so the result is true.
    /// </summary>
    public bool CanReachBallFromBehind()
    {
        Vector3 me = localiser.GetEstimatedPosition();
        double heading = localiser.GetNormalisedHeading();
        Vector3 goal = new Vector3(10.5, 0, 0);

        double xF = me.X + 1.5 * Math.Cos(heading);
        double yF = me.Y + 1.5 * Math.Sin(heading);
        double xS = me.X + 1.5 * Math.Cos(heading + Math.PI / 3);
        double yS = me.Y + 1.5 * Math.Sin(heading + Math.PI / 3);

        double dMe = Geometry.Distance(me, goal);
        double dF = Geometry.Distance(new Vector3(xF, yF, 0), goal);
        double dS = Geometry.Distance(new Vector3(xS, yS, 0), goal);

        if (me.X >= -6 && me.X <= 7)
        {
            if (dF < dMe && dS < dMe)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Forwards to CanReachBallFromSide.
    /// </summary>
    public bool CanKickLeft() { return CanReachBallFromSide(); }

    /// <summary>
    /// Mirror of CanReachBallFromBehind, with the second probe turned 60° to the heading's negative
    /// side.
    /// </summary>
    public bool CanReachBallFromSide()
    {
        Vector3 me = localiser.GetEstimatedPosition();
        double heading = localiser.GetNormalisedHeading();
        Vector3 goal = new Vector3(10.5, 0, 0);

        double xF = me.X + 1.5 * Math.Cos(heading);
        double yF = me.Y + 1.5 * Math.Sin(heading);
        double xS = me.X + 1.5 * Math.Cos(heading - Math.PI / 3);
        double yS = me.Y + 1.5 * Math.Sin(heading - Math.PI / 3);

        double dMe = Geometry.Distance(me, goal);
        double dF = Geometry.Distance(new Vector3(xF, yF, 0), goal);
        double dS = Geometry.Distance(new Vector3(xS, yS, 0), goal);

        if (me.X >= -6 && me.X <= 7)
        {
            if (dF < dMe && dS < dMe)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Forwards to IsGoalThreatenedFromFront.
    /// </summary>
    public bool IsDeltaKickReady() { return IsGoalThreatenedFromFront(); }

    /// <summary>
    /// True when the agent's x is at most 4 and a point 3.5 m ahead along the heading is nearer to
    /// (10.5, 0) than the agent. Example: agent (0,0) with heading π/2 reaches (0,3.5) at ≈ 11.07
    /// from the goal point, so the result is false.
    /// </summary>
    public bool IsGoalThreatenedFromFront()
    {
        Vector3 me = localiser.GetEstimatedPosition();
        double heading = localiser.GetNormalisedHeading();
        Vector3 goal = new Vector3(10.5, 0, 0);

        double xF = me.X + 3.5 * Math.Cos(heading);
        double yF = me.Y + 3.5 * Math.Sin(heading);

        double dMe = Geometry.Distance(me, goal);
        double dF = Geometry.Distance(new Vector3(xF, yF, 0), goal);

        if (me.X <= 4)
        {
            if (dF < dMe)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Forwards to IsGoalThreatenedFromSide.
    /// </summary>
    public bool IsLeftDeltaKickReady() { return IsGoalThreatenedFromSide(); }

    /// <summary>
    /// Computes exactly the same test as IsGoalThreatenedFromFront.
    /// </summary>
    public bool IsGoalThreatenedFromSide()
    {
        Vector3 me = localiser.GetEstimatedPosition();
        double heading = localiser.GetNormalisedHeading();
        Vector3 goal = new Vector3(10.5, 0, 0);

        double xF = me.X + 3.5 * Math.Cos(heading);
        double yF = me.Y + 3.5 * Math.Sin(heading);

        double dMe = Geometry.Distance(me, goal);
        double dF = Geometry.Distance(new Vector3(xF, yF, 0), goal);

        if (me.X <= 4)
        {
            if (dF < dMe)
                return true;
        }
        return false;
    }

    /// <summary>
    /// True when a point 1 m to the heading's negative side (heading − π/2) is nearer to (10.5, 0)
    /// than the agent.
    /// </summary>
    public bool IsBallBehindLeft()
    {
        Vector3 me = localiser.GetEstimatedPosition();
        double heading = localiser.GetNormalisedHeading();
        Vector3 goal = new Vector3(10.5, 0, 0);

        double xS = me.X + Math.Cos(heading - Math.PI / 2);
        double yS = me.Y + Math.Sin(heading - Math.PI / 2);

        if (Geometry.Distance(new Vector3(xS, yS, 0), goal) < Geometry.Distance(me, goal))
            return true;
        return false;
    }

    /// <summary>
    /// As IsBallBehindLeft, but with the probe 1 m to the heading's positive side (heading + π/2).
    /// </summary>
    public bool IsBallBehindRight()
    {
        Vector3 me = localiser.GetEstimatedPosition();
        double heading = localiser.GetNormalisedHeading();
        Vector3 goal = new Vector3(10.5, 0, 0);

        double xS = me.X + Math.Cos(heading + Math.PI / 2);
        double yS = me.Y + Math.Sin(heading + Math.PI / 2);

        if (Geometry.Distance(new Vector3(xS, yS, 0), goal) < Geometry.Distance(me, goal))
            return true;
        return false;
    }

    /// <summary>
    /// Rectangle with one corner at the agent, reaching width sideways in the direction heading +
    /// sideOffset and length forward along the heading. Corners are passed as agent, side, far
    /// corner, front, so the side and front edges meet at the agent.
    /// </summary>
    private bool IsPointInBodyBox(Vector3 point, double sideOffset, double width, double length)
    {
        Vector3 me = localiser.GetEstimatedPosition();
        double heading = localiser.GetNormalisedHeading();

        Vector3 side = new Vector3(me.X + width * Math.Cos(heading + sideOffset), me.Y + width * Math.Sin(heading + sideOffset), 0);
        Vector3 front = new Vector3(me.X + length * Math.Cos(heading), me.Y + length * Math.Sin(heading), 0);
        Vector3 corner = new Vector3(side.X + length * Math.Cos(heading), side.Y + length * Math.Sin(heading), 0);

        return this.IsPointInQuad(point, new Vector3(me.X, me.Y, 0), side, corner, front);
    }

    /// <summary>
    /// A box 0.15 m wide and 0.26 m long; the Right variants use −π/2 and the Left ones +π/2. The
    /// small boxes are 0.06 by 0.18 and the kick boxes 0.16 wide by 0.1 long.
    /// </summary>
    public bool IsPointInRightFootBox(Vector3 point)
    {
        return IsPointInBodyBox(point, -Math.PI / 2, 0.15, 0.26);
    }

    public bool IsPointInLeftFootBox(Vector3 point)
    {
        return IsPointInBodyBox(point, Math.PI / 2, 0.15, 0.26);
    }

    public bool IsPointInRightSmallBox(Vector3 point)
    {
        return IsPointInBodyBox(point, -Math.PI / 2, 0.06, 0.18);
    }

    public bool IsPointInLeftSmallBox(Vector3 point)
    {
        return IsPointInBodyBox(point, Math.PI / 2, 0.06, 0.18);
    }

    public bool IsPointInRightKickBox(Vector3 point)
    {
        return IsPointInBodyBox(point, -Math.PI / 2, 0.16, 0.1);
    }

    public bool IsPointInLeftKickBox(Vector3 point)
    {
        return IsPointInBodyBox(point, Math.PI / 2, 0.16, 0.1);
    }

    public bool IsBallInFront(Vector3 point, Vector3 start, double angle) { return IsPointNearLine(point, start, angle); }

    /// <summary>
    /// Point must be strictly inside a 0.5 m circle whose centre is 0.55 m from start along angle,
    /// so along that direction it covers 0.05 m to 1.05 m. Example: start (0,0), angle 0: the point
    /// (1,0.2) gives 0.2425 &lt; 0.25, so it is inside.
    /// </summary>
    public bool IsPointNearLine(Vector3 point, Vector3 start, double angle)
    {
        double sx = start.X + 0.05 * Math.Cos(angle);
        double sy = start.Y + 0.05 * Math.Sin(angle);
        double radius = 0.5;
        double cx = sx + radius * Math.Cos(angle);
        double cy = sy + radius * Math.Sin(angle);

        return Math.Pow(cx - point.X, 2) + Math.Pow(cy - point.Y, 2) < Math.Pow(radius, 2);
    }

    /// <summary>
    /// A fixed box at the opponent goal line: x from 14.4 to 15, y from −1.15 to −0.9. The Near
    /// variant is the same box at the own line (x from −15 to −14.4). The OpponentGoalMouth and
    /// OwnGoalMouth variants use y from 0.9 to 1.15.
    /// </summary>
    public bool IsPointInFarGoalMouth(Vector3 point, Vector3 reference, double range)
    {
        return this.IsPointInQuad(point, new Vector3(OpponentGoalLineX, -0.9, 0), new Vector3(OpponentGoalLineX - 0.6, -0.9, 0), new Vector3(OpponentGoalLineX - 0.6, -1.15, 0), new Vector3(OpponentGoalLineX, -1.15, 0));
    }

    public bool IsPointInNearGoalMouth(Vector3 point, Vector3 reference, double range)
    {
        return this.IsPointInQuad(point, new Vector3(OwnGoalLineX, -1.15, 0), new Vector3(OwnGoalLineX + 0.6, -1.15, 0), new Vector3(OwnGoalLineX + 0.6, -0.9, 0), new Vector3(OwnGoalLineX, -0.9, 0));
    }

    public bool IsPointInOpponentGoalMouth(Vector3 point, Vector3 reference, double range)
    {
        return this.IsPointInQuad(point, new Vector3(OpponentGoalLineX, 1.15, 0), new Vector3(OpponentGoalLineX - 0.6, 1.15, 0), new Vector3(OpponentGoalLineX - 0.6, 0.9, 0), new Vector3(OpponentGoalLineX, 0.9, 0));
    }

    public bool IsPointInOwnGoalMouth(Vector3 point, Vector3 reference, double range)
    {
        return this.IsPointInQuad(point, new Vector3(OwnGoalLineX, 0.9, 0), new Vector3(OwnGoalLineX + 0.6, 0.9, 0), new Vector3(OwnGoalLineX + 0.6, 1.15, 0), new Vector3(OwnGoalLineX, 1.15, 0));
    }

    /// <summary>
    /// Returns the magnitude of the bearing minus the heading, after adding 2π when the difference
    /// is below −π. Example: bearing −0.1 and heading 6.2 give about 0.017.
    /// </summary>
    public double GetAngleDifference(Vector3 start, Vector3 end, double heading)
    {
        double diff = Geometry.Angle(start, end) - heading;
        if (diff < -Math.PI)
            diff = 2 * Math.PI + diff;
        return Math.Abs(diff);
    }

    /// <summary>
    /// Extends the heading line to x = −10.5 and needs it to cross strictly within ±2 while the
    /// heading points towards −x. Example: agent (−5,1) with heading π has a slope of about 0 and
    /// crosses near y = 1, so the result is true.
    /// </summary>
    public bool IsBallOnTrajectory()
    {
        Vector3 me = localiser.GetEstimatedPosition();
        Double xx = me.X + 15 * Math.Cos(localiser.GetNormalisedHeading());
        Double yy = me.Y + 15 * Math.Sin(localiser.GetNormalisedHeading());

        Double m = (yy - me.Y) / (xx - me.X);
        Double c = me.Y - m * me.X;

        Double yPo = m * -10.5 + c;

        bool isCrossingGoal = false;
        if (yPo > -2 & yPo < 2) isCrossingGoal = true;
        bool isFacingGoal = false;
        if (localiser.GetNormalisedHeading() > Math.PI / 2 && localiser.GetNormalisedHeading() < Math.PI * 3 / 2) isFacingGoal = true; //assuming goal is always at -10.5

        return isCrossingGoal & isFacingGoal;
    }

    /// <summary>
    /// Extends the line from the agent through Target to x = oppGoal.X, using the same
    /// near-vertical fallbacks as IsHeadingToOpponentGoal. It is true when the crossing lies
    /// strictly within oppGoal.Y ± width and the heading faces +x.
    /// </summary>
    public bool IsLineClearForKick(Vector3 Target, Polar? Pt, int generation, Vector3 oppGoal, double width)
    {
        bool xposCheck = false;
        bool isInAngle = false;
        double x, y, m, c, Lx, Ly, yPo;

        x = localiser.GetEstimatedPosition().X;
        y = localiser.GetEstimatedPosition().Y;

        Lx = Target.X;
        Ly = Target.Y;

        if (Math.Abs(Lx - x) > 0.04)
        {
            m = (Ly - y) / (Lx - x);
            c = y - m * x;

            //line points
            yPo = m * oppGoal.X + c;
        }
        else
        {
            if (Math.Abs(Ly - y) < 0.25)
            {
                yPo = Math.Abs(oppGoal.X - x) * Math.Sin(localiser.GetNormalisedHeading());
            }
            else
            {
                // The fixed 10 only passes when the band oppGoal.Y ± width reaches that far.
                yPo = 10;
            }
        }


        if (yPo < oppGoal.Y + width && yPo > oppGoal.Y - width)
        {
            isInAngle = true;
        }

        if (localiser.GetNormalisedHeading() < Math.PI / 2 || localiser.GetNormalisedHeading() > Math.PI * 3 / 2)
        {
            xposCheck = true;
        }
        if (isInAngle == true)
            return xposCheck;
        else
            return false;
    }

    /// <summary>
    /// Rectangle 0.6 m wide reaching 1.5 m behind the agent (heading + π). Only teammate slots 1 to
    /// 4 are tested, skipping the agent's own number.
    /// </summary>
    public bool IsAnyPlayerInKickLane()
    {
        Vector3 me = localiser.GetEstimatedPosition();
        double heading = localiser.GetNormalisedHeading();
        double halfWidth = 0.3;

        double xR = me.X + halfWidth * Math.Cos(heading - Math.PI / 2);
        double yR = me.Y + halfWidth * Math.Sin(heading - Math.PI / 2);
        double xL = me.X + halfWidth * Math.Cos(heading + Math.PI / 2);
        double yL = me.Y + halfWidth * Math.Sin(heading + Math.PI / 2);

        double xRB = xR + 1.5 * Math.Cos(heading + Math.PI);
        double yRB = yR + 1.5 * Math.Sin(heading + Math.PI);
        double xLB = xL + 1.5 * Math.Cos(heading + Math.PI);
        double yLB = yL + 1.5 * Math.Sin(heading + Math.PI);

        bool isOccupied = false;
        // Loop variable 0 to 3 maps to track slots 1 to 4, which is also how the own uniform
        // number is compared.
        for (int x = 0; x <= 3; x++)
            if (agent.UniformNumber != x + 1)
            {
                ScoredObservation ms = agent.LandmarkTracks[x + 1];
                if (this.IsPointInQuad(ms.offset, new Vector3(xR, yR, 0), new Vector3(xRB, yRB, 0), new Vector3(xLB, yLB, 0), new Vector3(xL, yL, 0)))
                    isOccupied = true;
            }

        return isOccupied;
    }

    /// <summary>
    /// Same behind-the-agent rectangle as IsAnyPlayerInKickLane but only 0.3 m wide, tested against
    /// the ball.
    /// </summary>
    public bool IsPointBehindBall()
    {
        Vector3 me = localiser.GetEstimatedPosition();
        double heading = localiser.GetNormalisedHeading();
        Vector3 ball = agent.BallPosition.Value;
        double halfWidth = 0.15;

        double xR = me.X + halfWidth * Math.Cos(heading - Math.PI / 2);
        double yR = me.Y + halfWidth * Math.Sin(heading - Math.PI / 2);
        double xL = me.X + halfWidth * Math.Cos(heading + Math.PI / 2);
        double yL = me.Y + halfWidth * Math.Sin(heading + Math.PI / 2);

        double xRB = xR + 1.5 * Math.Cos(heading + Math.PI);
        double yRB = yR + 1.5 * Math.Sin(heading + Math.PI);
        double xLB = xL + 1.5 * Math.Cos(heading + Math.PI);
        double yLB = yL + 1.5 * Math.Sin(heading + Math.PI);

        return this.IsPointInQuad(ball, new Vector3(xR, yR, 0), new Vector3(xRB, yRB, 0), new Vector3(xLB, yLB, 0), new Vector3(xL, yL, 0));
    }

    /// <summary>
    /// Counts teammate slots 1 to 9 (including the agent's own) inside x from −15 to −12.7 and y
    /// within ±2.5, the own penalty box plus a 0.5 m margin. Three or more counts as crowded.
    /// </summary>
    public bool IsBoxCrowded()
    {
        int count = 0;
        TinMan.Vector3 point1 = new Vector3(OwnGoalLineX, -(PenaltyBoxHalfHeight + .5), 0);
        TinMan.Vector3 point2 = new Vector3(OwnPenaltyAreaX + .5, -(PenaltyBoxHalfHeight + .5), 0);
        TinMan.Vector3 point3 = new Vector3(OwnPenaltyAreaX + .5, (PenaltyBoxHalfHeight + .5), 0);
        TinMan.Vector3 point4 = new Vector3(OwnGoalLineX, (PenaltyBoxHalfHeight + .5), 0);

        // Track offsets are tested whatever their range value.
        for (int x = 1; x <= 9; x++)
        {
            ScoredObservation ms = agent.LandmarkTracks[x];

            if (this.IsPointInQuad(ms.offset, point1, point2, point3, point4))
            {
                count++;
            }
        }
        if (count >= 3)
            return true;
        return false;
    }

    /// <summary>
    /// Returns the lowest slot index, other than the agent's own, whose track lies within range of
    /// the agent, bound included, or 0 if none. This is the first match in index order, not the
    /// nearest.
    /// </summary>
    public int FindPlayerWithinRange(double range)
    {
        for (int x = 1; x <= PlayerCount; x++)
        {
            if (x != agent.UniformNumber)
            {
                ScoredObservation ms = agent.LandmarkTracks[x];

                if (Geometry.Distance(localiser.GetEstimatedPosition(), ms.offset) <= range)
                    return x;
            }
        }
        return 0;
    }

    /// <summary>
    /// Scores four probes 2 m from the agent: 1 behind, 2 to the heading's positive side, 3 to its
    /// negative side, 4 ahead. It keeps the two nearest to location and returns the one of those
    /// farther from Target, taking the second on ties. Example: agent (0,0) heading 0, location
    /// (5,1) sorts to ahead then left; with Target (−3,0) ahead is 5 away versus ≈ 3.61, so it
    /// returns 4.
    /// </summary>
    public int FindClosestInterceptPoint(TinMan.Vector3 location, TinMan.Vector3 Target)
    {
        // Each row pairs a probe code with its distance; the nested loops below sort the rows
        // ascending by distance while keeping code and distance together.
        Double[,] distanceMeter = new Double[4, 2] { { 1, 0 }, { 2, 0 }, { 3, 0 }, { 4, 0 } };
        Double tempCode = 0, tempDistance = 0;
        int i, j;

        Double xBehind, yBehind;
        // Reads pose from agent.Localizer rather than the localiser field used by most other
        // methods.
        xBehind = agent.Localizer.GetEstimatedPosition().X - 2 * Math.Cos(agent.Localizer.GetNormalisedHeading());
        yBehind = agent.Localizer.GetEstimatedPosition().Y - 2 * Math.Sin(agent.Localizer.GetNormalisedHeading());

        Double xLeft, yLeft;
        xLeft = agent.Localizer.GetEstimatedPosition().X + 2 * Math.Cos(agent.Localizer.GetNormalisedHeading() + Math.PI / 2);
        yLeft = agent.Localizer.GetEstimatedPosition().Y + 2 * Math.Sin(agent.Localizer.GetNormalisedHeading() + Math.PI / 2);

        Double xRight, yRight;
        xRight = agent.Localizer.GetEstimatedPosition().X + 2 * Math.Cos(agent.Localizer.GetNormalisedHeading() - Math.PI / 2);
        yRight = agent.Localizer.GetEstimatedPosition().Y + 2 * Math.Sin(agent.Localizer.GetNormalisedHeading() - Math.PI / 2);

        Double xAhead, yAhead;
        xAhead = agent.Localizer.GetEstimatedPosition().X + 2 * Math.Cos(agent.Localizer.GetNormalisedHeading());
        yAhead = agent.Localizer.GetEstimatedPosition().Y + 2 * Math.Sin(agent.Localizer.GetNormalisedHeading());

        distanceMeter[0, 1] = Geometry.Distance(new Vector3(xBehind, yBehind, 0), location);
        distanceMeter[1, 1] = Geometry.Distance(new Vector3(xLeft, yLeft, 0), location);
        distanceMeter[2, 1] = Geometry.Distance(new Vector3(xRight, yRight, 0), location);
        distanceMeter[3, 1] = Geometry.Distance(new Vector3(xAhead, yAhead, 0), location);

        for (i = 0; i < 3; i++)
            for (j = i + 1; j < 4; j++)
                if (distanceMeter[j, 1] < distanceMeter[i, 1])
                {
                    tempCode = distanceMeter[j, 0];
                    tempDistance = distanceMeter[j, 1];

                    distanceMeter[j, 0] = distanceMeter[i, 0];
                    distanceMeter[j, 1] = distanceMeter[i, 1];
                    distanceMeter[i, 0] = tempCode;
                    distanceMeter[i, 1] = tempDistance;
                }

        Double d1 = 0, d2 = 0;
        switch ((int)distanceMeter[0, 0])
        {
            case 1:
                d1 = Geometry.Distance(new Vector3(xBehind, yBehind, 0), Target);
                break;
            case 2:
                d1 = Geometry.Distance(new Vector3(xLeft, yLeft, 0), Target);
                break;
            case 3:
                d1 = Geometry.Distance(new Vector3(xRight, yRight, 0), Target);
                break;
            case 4:
                d1 = Geometry.Distance(new Vector3(xAhead, yAhead, 0), Target);
                break;
        }
        switch ((int)distanceMeter[1, 0])
        {
            case 1:
                d2 = Geometry.Distance(new Vector3(xBehind, yBehind, 0), Target);
                break;
            case 2:
                d2 = Geometry.Distance(new Vector3(xLeft, yLeft, 0), Target);
                break;
            case 3:
                d2 = Geometry.Distance(new Vector3(xRight, yRight, 0), Target);
                break;
            case 4:
                d2 = Geometry.Distance(new Vector3(xAhead, yAhead, 0), Target);
                break;
        }
        if (d1 > d2)
            return (int)distanceMeter[0, 0];
        else
            return (int)distanceMeter[1, 0];

    }

    /// <summary>
    /// Same four probes and codes as FindClosestInterceptPoint, scored by distance to location plus
    /// distance to Target. Returns the code with a strictly largest score; if neither behind, left
    /// nor right wins outright, including ties, it returns 4.
    /// </summary>
    public int FindSafestInterceptPoint(Vector3 location, Vector3 Target)
    {
        Double xBehind, yBehind, xLeft, yLeft, xRight, yRight, xAhead, yAhead;
        xBehind = agent.Localizer.GetEstimatedPosition().X - 2 * Math.Cos(agent.Localizer.GetNormalisedHeading());
        yBehind = agent.Localizer.GetEstimatedPosition().Y - 2 * Math.Sin(agent.Localizer.GetNormalisedHeading());

        xLeft = agent.Localizer.GetEstimatedPosition().X + 2 * Math.Cos(agent.Localizer.GetNormalisedHeading() + Math.PI / 2);
        yLeft = agent.Localizer.GetEstimatedPosition().Y + 2 * Math.Sin(agent.Localizer.GetNormalisedHeading() + Math.PI / 2);

        xRight = agent.Localizer.GetEstimatedPosition().X + 2 * Math.Cos(agent.Localizer.GetNormalisedHeading() - Math.PI / 2);
        yRight = agent.Localizer.GetEstimatedPosition().Y + 2 * Math.Sin(agent.Localizer.GetNormalisedHeading() - Math.PI / 2);

        xAhead = agent.Localizer.GetEstimatedPosition().X + 2 * Math.Cos(agent.Localizer.GetNormalisedHeading());
        yAhead = agent.Localizer.GetEstimatedPosition().Y + 2 * Math.Sin(agent.Localizer.GetNormalisedHeading());


        Double dLeft, dRight, dAhead, dBehind;
        dLeft = Geometry.Distance(new Vector3(xLeft, yLeft, 0), location) + Geometry.Distance(new Vector3(xLeft, yLeft, 0), Target);
        dRight = Geometry.Distance(new Vector3(xRight, yRight, 0), location) + Geometry.Distance(new Vector3(xRight, yRight, 0), Target);
        dAhead = Geometry.Distance(new Vector3(xAhead, yAhead, 0), location) + Geometry.Distance(new Vector3(xAhead, yAhead, 0), Target);
        dBehind = Geometry.Distance(new Vector3(xBehind, yBehind, 0), location) + Geometry.Distance(new Vector3(xBehind, yBehind, 0), Target);

        if ((dBehind > dAhead) & (dBehind > dLeft) & (dBehind > dRight))
            return 1;
        else if ((dLeft > dBehind) & (dLeft > dRight) & (dLeft > dAhead))
            return 2;
        else if ((dRight > dBehind) & (dRight > dLeft) & (dRight > dAhead))
            return 3;
        else
            return 4;
    }

    /// <summary>
    /// Picks a point 2 m in the direction of the current walk (back, left side, right side, or
    /// ahead for any other behaviour) and asks IsRouteBlocked about that route.
    /// </summary>
    public bool IsWalkPathBlocked()
    {
        bool isBlocked;
        double xPoF, yPoF;

        if (agent.CurrentBehaviour == PlayerMotion.BackWalk)
        {
            xPoF = agent.Localizer.GetEstimatedPosition().X - 2 * Math.Cos(agent.Localizer.GetNormalisedHeading());
            yPoF = agent.Localizer.GetEstimatedPosition().Y - 2 * Math.Sin(agent.Localizer.GetNormalisedHeading());
        }
        else if (agent.CurrentBehaviour == PlayerMotion.SideWalkLeft)
        {
            xPoF = agent.Localizer.GetEstimatedPosition().X + 2 * Math.Cos(agent.Localizer.GetNormalisedHeading() + Math.PI / 2);
            yPoF = agent.Localizer.GetEstimatedPosition().Y + 2 * Math.Sin(agent.Localizer.GetNormalisedHeading() + Math.PI / 2);
        }
        else if (agent.CurrentBehaviour == PlayerMotion.SideWalkRight)
        {
            xPoF = agent.Localizer.GetEstimatedPosition().X + 2 * Math.Cos(agent.Localizer.GetNormalisedHeading() - Math.PI / 2);
            yPoF = agent.Localizer.GetEstimatedPosition().Y + 2 * Math.Sin(agent.Localizer.GetNormalisedHeading() - Math.PI / 2);
        }
        else
        {
            xPoF = agent.Localizer.GetEstimatedPosition().X + 2 * Math.Cos(agent.Localizer.GetNormalisedHeading());
            yPoF = agent.Localizer.GetEstimatedPosition().Y + 2 * Math.Sin(agent.Localizer.GetNormalisedHeading());
        }

        isBlocked = this.IsRouteBlocked(agent.Localizer.GetEstimatedPosition(), new Vector3(xPoF, yPoF, 0));

        return isBlocked;
    }

    /// <summary>
    /// Takes only the direction from start to end and builds a 0.6 m wide, 1.5 m long rectangle
    /// anchored at the localiser's position, not at start. It tests teammate slots 1 to 9 other
    /// than the agent's own.
    /// </summary>
    public bool IsRouteBlocked(Vector3 start, Vector3 end)
    {
        double angle = Geometry.Angle(start, end);
        if (angle < 0)
            angle += 2 * Math.PI;

        Vector3 me = localiser.GetEstimatedPosition();
        double x1 = me.X + 0.3 * Math.Cos(angle + Math.PI / 2);
        double y1 = me.Y + 0.3 * Math.Sin(angle + Math.PI / 2);
        double x2 = x1 + 1.5 * Math.Cos(angle);
        double y2 = y1 + 1.5 * Math.Sin(angle);
        double x3 = me.X + 0.3 * Math.Cos(angle - Math.PI / 2);
        double y3 = me.Y + 0.3 * Math.Sin(angle - Math.PI / 2);
        double x4 = x3 + 1.5 * Math.Cos(angle);
        double y4 = y3 + 1.5 * Math.Sin(angle);

        for (int x = 1; x <= 9; x++)
        {
            ScoredObservation ms = agent.LandmarkTracks[x];
            if (x != agent.UniformNumber)
            {
                if (this.IsPointInQuad(ms.offset, new Vector3(x1, y1, 0), new Vector3(x2, y2, 0), new Vector3(x4, y4, 0), new Vector3(x3, y3, 0)))
                    return true;
            }
        }
        return false;
    }

    public bool IsLineOfSightBlocked(Vector3 start, Vector3 end, bool visualise)
    {
        // A route with no change in y is reported as clear straight away.
        if (end.Y - start.Y == 0)
            return false;

        // Slope and intercept of the start–end line; a vertical route makes the slope infinite.
        double m = (end.Y - start.Y) / (end.X - start.X);
        double c = start.Y - m * start.X;
        double yOnLine, yPlayer;
        int blockers = 0;

        for (int index = 1; index < agent.LandmarkTracks.Count; index++)
        {
            if (agent.UniformNumber != agent.LandmarkTracks[index].number)
            {
                Vector3 p = agent.LandmarkTracks[index].offset;
                yOnLine = m * p.X + c;
                yPlayer = p.Y;
                // A player blocks when it is under 2 m from start, within 1 m vertically of the
                // line, and strictly between start and end in both x and y. & binds tighter than
                // ||, so each bracket means between in one order or the other.
                if ((Geometry.Distance(start, p) < 2 && Math.Abs(yOnLine - yPlayer) < 1) & (p.X < start.X & p.X > end.X || p.X > start.X & p.X < end.X) & (p.Y < start.Y & p.Y > end.Y || p.Y > start.Y & p.Y < end.Y))
                    blockers++;
            }
        }
        // Any teammate blocker returns before opponents are examined, so no opponent is
        // highlighted in that case.
        if (blockers > 0)
            return true;

        for (int index = 1; index < agent.OpponentTracks.Count; index++)
        {
            if (agent.OpponentTracks[index].range != -1)
            {
                Vector3 p = agent.OpponentTracks[index].offset;
                yOnLine = m * p.X + c;
                yPlayer = p.Y;
                if ((Geometry.Distance(start, p) < 2 && Math.Abs(yOnLine - yPlayer) < 1) & (p.X < start.X & p.X > end.X || p.X > start.X & p.X < end.X) & (p.Y < start.Y & p.Y > end.Y || p.Y > start.Y & p.Y < end.Y))
                {
                    // When asked and visualisation is on, each blocking opponent is marked with a
                    // yellow circle at its track index.
                    if (visualise & agent.IsVisualizing)
                    {
                        agent.OpponentCircles[index].CenterX = p.X;
                        agent.OpponentCircles[index].CenterY = p.Y;
                        ((TinMan.RoboViz.Shape)agent.OpponentCircles[index]).IsVisible = true;
                        agent.OpponentCircles[index].Color = Color.Yellow;
                    }
                    blockers++;
                }
            }
        }
        if (blockers > 0)
            return true;
        return false;
    }

    public bool IsBallLineOfSightBlocked()
    {
        // Checks only opponents on the line from the agent to the ball.
        return this.IsOpponentBlockingLine(agent.Localizer.GetEstimatedPosition(), agent.BallPosition.Value, true);
    }

    public bool IsOpponentBlockingLine(Vector3 start, Vector3 end, bool visualise)
    {
        if (end.Y - start.Y == 0)
            return false;
        // Besides horizontal routes, near-vertical ones with an x change under 0.05 also count as
        // clear.
        if (Math.Abs(start.X - end.X) < 0.05)
            return false;

        double m = (end.Y - start.Y) / (end.X - start.X);
        double c = start.Y - m * start.X;
        double yOnLine, yPlayer;
        int blockers = 0;

        for (int index = 1; index < agent.OpponentTracks.Count; index++)
        {
            if (agent.OpponentTracks[index].range != -1)
            {
                Vector3 p = agent.OpponentTracks[index].offset;
                yOnLine = m * p.X + c;
                yPlayer = p.Y;
                // Same blocker rule as IsLineOfSightBlocked, applied to opponent tracks whose
                // range is not −1.
                if ((Geometry.Distance(start, p) < 2 && Math.Abs(yOnLine - yPlayer) < 1) & (p.X < start.X && p.X > end.X || p.X > start.X && p.X < end.X) & (p.Y < start.Y && p.Y > end.Y || p.Y > start.Y && p.Y < end.Y))
                    blockers++;
            }
        }
        if (blockers > 0)
            return true;
        return false;
    }

    /// <summary>
    /// Builds a 30 m by 30 m square that starts at point, faces angle and spreads 15 m to each
    /// side. It returns true when the ball is outside it. Example: point (0,0), angle 0, ball
    /// (−1,0) is behind, so the result is true.
    /// </summary>
    public bool IsBodyBlockingRoute(Vector3 point, double angle)
    {
        Vector3 ball = agent.BallPosition.Value;
        double reach = 15;

        double x1 = point.X + reach * Math.Cos(angle - Math.PI / 2);
        double y1 = point.Y + reach * Math.Sin(angle - Math.PI / 2);
        double x2 = point.X + reach * Math.Cos(angle + Math.PI / 2);
        double y2 = point.Y + reach * Math.Sin(angle + Math.PI / 2);
        double x3 = x1 + 2 * reach * Math.Cos(angle);
        double y3 = y1 + 2 * reach * Math.Sin(angle);
        double x4 = x2 + 2 * reach * Math.Cos(angle);
        double y4 = y2 + 2 * reach * Math.Sin(angle);

        return !this.IsPointInQuad(ball, new Vector3(x1, y1, 0), new Vector3(x3, y3, 0), new Vector3(x4, y4, 0), new Vector3(x2, y2, 0));
    }

    /// <summary>
    /// First returns true when the ball lies outside a 30 m square ahead of the agent, the same
    /// area IsBodyBlockingRoute uses around the agent. Then it returns true if the ball is in
    /// either strip from 0.15 m to 0.5 m out to one side, reaching 0.15 m forward. A ball directly
    /// ahead within 0.15 m of the centre line gives false.
    /// </summary>
    public bool IsFootPathBlocked()
    {
        TinMan.Vector3 ball = agent.BallPosition.Value;
        TinMan.Vector3 me = localiser.GetEstimatedPosition();
        double heading = localiser.GetNormalisedHeading();
        double x1, y1, x2, y2, x3, y3;

        double reach = 15;
        x1 = me.X + reach * Math.Cos(heading - Math.PI / 2);
        y1 = me.Y + reach * Math.Sin(heading - Math.PI / 2);

        x2 = me.X + reach * Math.Cos(heading + Math.PI / 2);
        y2 = me.Y + reach * Math.Sin(heading + Math.PI / 2);

        x3 = x1 + 2 * reach * Math.Cos(heading);
        y3 = y1 + 2 * reach * Math.Sin(heading);

        double forwardX = x3 - x1;
        double forwardY = y3 - y1;
        double acrossX = x2 - x1;
        double acrossY = y2 - y1;

        // These four projections are the negated IsPointInQuad tests, with x1 as the shared
        // corner, x3 forward and x2 across.
        if ((ball.X - x1) * forwardX + (ball.Y - y1) * forwardY < 0) return true;
        if ((ball.X - x3) * forwardX + (ball.Y - y3) * forwardY > 0) return true;
        if ((ball.X - x1) * acrossX + (ball.Y - y1) * acrossY < 0) return true;
        if ((ball.X - x2) * acrossX + (ball.Y - y2) * acrossY > 0) return true;

        double xa = me.X + 0.15 * Math.Cos(heading + Math.PI / 2);
        double ya = me.Y + 0.15 * Math.Sin(heading + Math.PI / 2);

        double xb = xa + 0.15 * Math.Cos(heading);
        double yb = ya + 0.15 * Math.Sin(heading);

        double xc = me.X + 0.5 * Math.Cos(heading + Math.PI / 2);
        double yc = me.Y + 0.5 * Math.Sin(heading + Math.PI / 2);

        double xd = xc + 0.15 * Math.Cos(heading);
        double yd = yc + 0.15 * Math.Sin(heading);

        double xe = me.X + 0.15 * Math.Cos(heading - Math.PI / 2);
        double ye = me.Y + 0.15 * Math.Sin(heading - Math.PI / 2);

        double xf = xe + 0.15 * Math.Cos(heading);
        double yf = ye + 0.15 * Math.Sin(heading);

        double xg = me.X + 0.5 * Math.Cos(heading - Math.PI / 2);
        double yg = me.Y + 0.5 * Math.Sin(heading - Math.PI / 2);

        double xh = xg + 0.15 * Math.Cos(heading);
        double yh = yg + 0.15 * Math.Sin(heading);


        // The first strip lies on the heading's negative side (points e to h), and the second on
        // its positive side (a to d).
        if (this.IsPointInQuad(ball, new Vector3(xe, ye, 0), new Vector3(xf, yf, 0), new Vector3(xh, yh, 0), new Vector3(xg, yg, 0)))
            return true;
        if (this.IsPointInQuad(ball, new Vector3(xa, ya, 0), new Vector3(xb, yb, 0), new Vector3(xd, yd, 0), new Vector3(xc, yc, 0)))
            return true;

        return false;
    }
}
