/*
 * Decides how a soccer agent moves and kicks each time Think receives a perceptor state. Think
 * runs the base update, then takes one of three paths: it continues a multi-frame walk or turn
 * step, it recovers an interrupted walk, or it plans a new behaviour from the ball position, the
 * robot's pose from Localizer and the tracked goal posts. The planning path relies on geometric
 * helpers. Some test whether the ball lies inside rectangles, strips or circles laid out around
 * the robot's heading. AngleToPosition picks a walk or sidestep point where the robot's axis rays
 * meet the line from the ball toward x = -10.5. Each choice is handed to StartBehaviour with a
 * motion type and a target. Progress is kept in inherited state such as WalkFrames,
 * CurrentBehaviour, NextBehaviour, IsWalkInterrupted and WalkDistance, which the next tick reads
 * back. Uniform numbers 4 and 5 get mirrored lateral offsets and separate support points.
 */
using System;
using System.Linq;
using TinMan;

/// <summary>
/// Forward agent code.
/// </summary>
internal sealed class SoccerBehavior : SoccerAgent
{
    /// <summary>
    /// Overwritten with the ball position at the end of each pass through the planning part of
    /// Think; it starts at the origin.
    /// </summary>
    Vector3 lastBallPosition;
    /// <summary>
    /// Aim point stored by the branch of Think that handles a ball level with or behind the robot
    /// in X. It is either (-10, -4) or (-10, 4). Its coordinates are later passed as text arguments
    /// whenever a TurnTowardsBall behaviour is restarted.
    /// </summary>
    Vector3 KickPos;
    /// <summary>
    /// Scratch field points written by BestHeadingTurn and BackwardChk. Each X/Y pair is the spot
    /// reached by moving the robot-to-ball distance ahead, backward, left or right of the current
    /// heading. They keep their last values between calls, so a reader sees whichever method ran
    /// most recently.
    /// </summary>
    double kAheadX;
    double kAheadY;
    double kbackwardsX;
    double kbackwardsY;
    double kleftX;
    double kleftY;
    double krightX;
    double krightY;
    /// <summary>
    /// Smallest weighted distance found by BestHeadingTurn. It starts at 10000 here and is reset to
    /// 100 at the start of every BestHeadingTurn call.
    /// </summary>
    double kclosesthpdistance;
    /// <summary>
    /// Goal post index, 4 or 5, chosen by DesiredKickDirection and compared against UniformNumber
    /// in Think to decide which forward goes straight for the ball.
    /// </summary>
    int desiredPost;
    /// <summary>
    /// Target point filled as out parameters by AngleToPosition. When that call is skipped, for
    /// uniform numbers other than 4 and 5, the values from an earlier tick remain and are still
    /// used as walk targets.
    /// </summary>
    double AdjustX;
    double AdjustY;
    /// <summary>
    /// Zone flags refreshed from KickInForward, KickInBackward and DecideToKickR only on ticks
    /// where a ball position is known. On other ticks they keep the last computed values.
    /// </summary>
    bool ballInForwardZone;
    bool ballInBackwardZone;
    bool kickBackwardClear;
    /// <summary>
    /// Cleared in Think whenever the ball is in the forward zone.
    /// </summary>
    bool holdPosition;
    /// <summary>
    /// Index returned by KickEvaluator.FindNearestOpponent on the most recent search in Think.
    /// </summary>
    int closestOpponentIndex;

    /// <summary>
    /// Passes the team to SoccerAgent and seeds the fields. ballInForwardZone starts true, so
    /// holdPosition is cleared on the first tick even before the ball has been seen.
    /// </summary>
    public SoccerBehavior(int team)
        : base(team)
    {
        lastBallPosition = new Vector3(0, 0, 0);
        kclosesthpdistance = 10000;
        KickPos = new Vector3(0, 0, 0);
        ballInForwardZone = true;
        ballInBackwardZone = false;
        kickBackwardClear = false;
        holdPosition = false;
    }

    /// <summary>
    /// Tests theta against a band of ±2 whose sides depend on type. Type 2 keeps only the lower
    /// bound (theta &gt; -2), type 3 only the upper bound (theta &lt; 2), and any other type needs
    /// both. Example: theta 2.5 gives true for type 2 but false for type 3 and for type 1. The
    /// bounds are open, so theta of exactly -2 or 2 fails on the side it touches.
    /// </summary>
    public bool AngleToRelativePosition(int type, double theta)
    {
        if (type == 2)
        {
            if (theta > -2.0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (type == 3)
        {
            if (theta < 2.0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (theta > -2.0 && theta < 2.0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Returns true only when three checks pass together. First, the robot is not more than 0.05
    /// past target in X. Second, the line from the robot through target reaches destination.X
    /// within a Y tolerance. Third, the heading points into the +X half of the field.
    /// </summary>
    public bool AngleToOppose(Vector3 target, int type, Vector3 destination, double errang)
    {
        bool xmatch = false;
        bool ymatch = false;
        bool thetamatch = false;
        double me_X;
        double me_Y;
        double y;
        double mx = target.X;
        double my = target.Y;
        me_X = Localizer.GetSelfFieldPosition().X;
        me_Y = Localizer.GetSelfFieldPosition().Y;


        // xmatch holds while the robot's X is below target.X + 0.05, so a robot level with the
        // target or slightly past it still passes.
        if (me_X < target.X + 0.05)
        {
            xmatch = true;
        }

        // Y of the robot-to-target line at destination.X, from slope m and intercept c. Example:
        // robot (0,0), target (1,1) and destination.X 10 give m 1, c 0 and y 10. When the two X
        // values are 0.04 or less apart, the slope would blow up. If the points are also within
        // 0.25 in Y, y is estimated from the heading. Otherwise y is set to 10.
        if (Math.Abs(mx - me_X) > 0.04)
        {
            double m, c;
            m = (my - me_Y) / (mx - me_X);
            c = me_Y - m * me_X;
            y = m * destination.X + c;
        }
        else if (Math.Abs(my - me_Y) < 0.25)
        {
            y = Math.Abs(destination.X - me_X) * Math.Sin(Localizer.GetSelfDirection());
        }
        else
        {
            y = 10;
        }

        // The errang argument is overwritten here, so the Y tolerance comes from the robot's X: 8
        // below X 2, 4 below X 6, and 1 from X 6 on. Continuing the example with the robot at X 0
        // and destination.Y 0, the tolerance is 8, and y 10 lies outside ±8, so the result is
        // false.
        if (Localizer.GetSelfFieldPosition().X < 2)
        {
            errang = 8.0;
        }
        else if (Localizer.GetSelfFieldPosition().X < 6)
        {
            errang = 4.0;
        }
        else
        {
            errang = 1.0;
        }
        // Within 3.5 of the centre line in Y, the tolerance band is centred on destination.Y.
        // Farther out, a fixed band of ±2.5 around Y 0 is used instead, and errang plays no part.
        if (Math.Abs(Localizer.GetSelfFieldPosition().Y) < 3.5)
        {
            if (y < destination.Y + errang && y > destination.Y - errang)
            {
                ymatch = true;
            }

            // Heading test in radians, with 90° and 270° converted: a heading of 0.5 rad passes,
            // while π fails.
            if (Localizer.GetSelfDirection() < 90 * (Math.PI / 180) || Localizer.GetSelfDirection() > 270 * (Math.PI / 180))
            {
                thetamatch = true;
            }
        }
        else
        {
            if (y < 2.5 && y > -2.5)
            {
                ymatch = true;
            }

            if (Localizer.GetSelfDirection() < 90 * (Math.PI / 180) || Localizer.GetSelfDirection() > 270 * (Math.PI / 180))
            {
                thetamatch = true;
            }
        }
        // All three flags must hold; a failure of any one drops through to false.
        if (xmatch == true)
        {
            if (ymatch == true)
            {
                if (thetamatch == true)
                {
                    return true;
                }
            }
        }

        return false;
    }



    /// <summary>
    /// Tests whether mylocation lies inside a rectangle. The rectangle starts 0.03 past pole along
    /// direction. Its near edge runs from x1,Y1 to x2,Y2 and reaches the pole-to-mylocation
    /// distance on each side. It extends that same distance along direction to X3,Y3. Because that
    /// distance is measured to mylocation itself, the point always fits between the side edges and
    /// short of the far edge. The result therefore reduces to whether its component along
    /// direction, measured from pole, is at least 0.03.
    /// </summary>
    public bool AngleToOppose(Vector3 mylocation, Vector3 pole, double direction)
    {

        double distance = Geometry.Distance(mylocation, pole);
        double x1, Y1, x2, Y2;
        double X = pole.X + (0.03 * Math.Cos(direction));
        double Y = pole.Y + (0.03 * Math.Sin(direction));
        x1 = X + (distance * Math.Cos(direction - (Math.PI / 2)));
        Y1 = Y + (distance * Math.Sin(direction - (Math.PI / 2)));
        x2 = X + (distance * Math.Cos(direction + (Math.PI / 2)));
        Y2 = Y + (distance * Math.Sin(direction + (Math.PI / 2)));

        double X3, Y3;
        X3 = x1 + (distance * Math.Cos(direction));
        Y3 = Y1 + (distance * Math.Sin(direction));

        double ab_x = x2 - x1;
        double ab_y = Y2 - Y1;
        double am_x = X3 - x1;
        double am_y = Y3 - Y1;


        // The first two checks bound the point between the side edges by its projection on x1→x2.
        // The last two bound it between the near and far edges by its projection on x1→X3. A point
        // exactly on an edge gives 0 and is accepted. Example: pole (0,0), direction 0 and
        // mylocation (1,0) pass all four checks, while mylocation (-1,0) fails the third.
        if (((mylocation.X - x1) * ab_x + (mylocation.Y - Y1) * ab_y) < 0)
        {
            return false;
        }
        if (((mylocation.X - x2) * ab_x + (mylocation.Y - Y2) * ab_y) > 0)
        {
            return false;
        }
        if (((mylocation.X - x1) * am_x + (mylocation.Y - Y1) * am_y) < 0)
        {
            return false;
        }
        if (((mylocation.X - X3) * am_x + (mylocation.Y - Y3) * am_y) > 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Places a check point 0.40 ahead of the robot along its heading: 0.05 back, then 0.45
    /// forward. Returns true when the ball lies within 0.4 of that point, inclusive. Example: robot
    /// (0,0) with heading 0 gives check point (0.4, 0). A ball at (0.7, 0) is 0.3 away and passes.
    /// A ball at the robot's own position is exactly 0.4 away and still passes. BallPosition must
    /// have a value, because Value is read directly.
    /// </summary>
    public bool AngleToOppose()
    {
        double backX, backY, x, X, Y;
        backX = Localizer.GetSelfFieldPosition().X - (0.05 * Math.Cos(Localizer.GetSelfDirection()));
        backY = Localizer.GetSelfFieldPosition().Y - (0.05 * Math.Sin(Localizer.GetSelfDirection()));
        x = 0.45;
        X = backX + (x * Math.Cos(Localizer.GetSelfDirection()));
        Y = backY + (x * Math.Sin(Localizer.GetSelfDirection()));
        if (Geometry.Distance(new Vector3(X, Y, 0), BallPosition.Value) > 0.4)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Returns which of landmark tracks 4 and 5 is nearer the ball. A post with range -1 keeps
    /// distance 1000, so when both are unseen the &lt;= test settles the tie on 4. The final -1
    /// branch is reached only when a comparison involves NaN. Any exception inside the try, such as
    /// reading an empty BallPosition, also yields -1.
    /// </summary>
    public int GetClosestGoalPost()
    {
        double distance1, distance2;
        distance1 = 1000;
        distance2 = 1000;
        try
        {
            if (LandmarkTracks[4].range != -1)
            {
                distance1 = Geometry.Distance(LandmarkTracks[4].offset, BallPosition.Value);
            }
            if (LandmarkTracks[5].range != -1)
            {
                distance2 = Geometry.Distance(LandmarkTracks[5].offset, BallPosition.Value);
            }

            if (distance1 <= distance2)
            {
                return 4;
            }
            else if (distance1 > distance2)
            {
                return 5;
            }
            else
            {
                return -1;
            }

        }
        catch (Exception)
        {
            return -1;
        }
    }

    /// <summary>
    /// Builds the line through the robot perpendicular to its heading, from two points lying the
    /// robot-to-ball distance to each side. It then compares Position.Y with that line's Y at
    /// Position.X. For headings below π the forward side of the line has the larger Y, so "above"
    /// means in front. From π on, the comparison is flipped. Example: robot (0,0), heading π/2 and
    /// ball 1 away give points (-1,0) and (1,0), slope 0 and lineY 0, so Position (0.5, 0.2)
    /// returns true.
    /// </summary>
    public bool AboveLine(Vector3 Position)
    {
        //To check whether the position is above a line constructed by the robot from its current position
        double distance = Geometry.Distance(BallPosition.Value, Localizer.GetSelfFieldPosition());
        double x1, Y1, x2, Y2, slope, intercept;
        x1 = Localizer.GetSelfFieldPosition().X + (distance * Math.Cos(Localizer.GetSelfDirection() + (90 * (Math.PI / 180))));
        Y1 = Localizer.GetSelfFieldPosition().Y + (distance * Math.Sin(Localizer.GetSelfDirection() + (90 * (Math.PI / 180))));

        x2 = Localizer.GetSelfFieldPosition().X + (distance * Math.Cos(Localizer.GetSelfDirection() - (90 * (Math.PI / 180))));
        Y2 = Localizer.GetSelfFieldPosition().Y + (distance * Math.Sin(Localizer.GetSelfDirection() - (90 * (Math.PI / 180))));

        slope = (Y2 - Y1) / (x2 - x1);
        intercept = Y1 - (slope * x1);
        double lineY = (slope * Position.X) + intercept;

        if (Localizer.GetSelfDirection() < (180 * (Math.PI / 180)))
        {
            if (Position.Y > lineY)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            //For bottom part after the line has been rotated by 180 degrees
            if (Position.Y > lineY)
            {
                return false;
            }
            else
            {
                return true;
            }

        }
    }

    /// <summary>
    /// Think calls this with the ball as mylocation and the robot as pole. So the result is true
    /// when the ball is at least 0.03 ahead of the robot along its heading, for the reason
    /// explained on the three-argument AngleToOppose.
    /// </summary>
    public bool BelowLine(Vector3 mylocation, Vector3 pole, double direction)
    {
        //Same rectangle test as AngleToOppose

        double distance = Geometry.Distance(mylocation, pole);
        double x1, Y1, x2, Y2;
        double X = pole.X + (0.03 * Math.Cos(direction));
        double Y = pole.Y + (0.03 * Math.Sin(direction));
        x1 = X + (distance * Math.Cos(direction - (Math.PI / 2)));
        Y1 = Y + (distance * Math.Sin(direction - (Math.PI / 2)));
        x2 = X + (distance * Math.Cos(direction + (Math.PI / 2)));
        Y2 = Y + (distance * Math.Sin(direction + (Math.PI / 2)));

        double X3, Y3;
        X3 = x1 + (distance * Math.Cos(direction));
        Y3 = Y1 + (distance * Math.Sin(direction));

        double ab_x = x2 - x1;
        double ab_y = Y2 - Y1;
        double am_x = X3 - x1;
        double am_y = Y3 - Y1;


        if (((mylocation.X - x1) * ab_x + (mylocation.Y - Y1) * ab_y) < 0)
        {
            return false;
        }
        if (((mylocation.X - x2) * ab_x + (mylocation.Y - Y2) * ab_y) > 0)
        {
            return false;
        }
        if (((mylocation.X - x1) * am_x + (mylocation.Y - Y1) * am_y) < 0)
        {
            return false;
        }
        if (((mylocation.X - X3) * am_x + (mylocation.Y - Y3) * am_y) > 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Scores four candidate moves by how close the resulting spot comes to the ball. Each score is
    /// divided by a weight: 0.67 ahead, 0.5 back and 0.4 for each side. A smaller weight inflates
    /// the score, so ahead is favoured. Returns 1 for ahead, 2 for back, 3 for left and 4 for
    /// right. Strict &lt; keeps the earlier option on ties.
    /// </summary>
    public int BestHeadingTurn()
    {

        int result = 1;
        kclosesthpdistance = 100;

        double DistanceTarget = Geometry.Distance(Localizer.GetSelfFieldPosition(), new Vector3(BallPosition.Value.X, BallPosition.Value.Y, 0));

        double deltaX = DistanceTarget * Math.Cos(Localizer.GetSelfDirection());
        double deltaY = DistanceTarget * Math.Sin(Localizer.GetSelfDirection());

        kAheadX = Localizer.GetSelfFieldPosition().X + deltaX;
        kAheadY = Localizer.GetSelfFieldPosition().Y + deltaY;
        double dista = Geometry.Distance(BallPosition.Value, new Vector3(kAheadX, kAheadY, 0));

        dista = dista / .67;
        if (dista < kclosesthpdistance)
        {
            kclosesthpdistance = dista;
            result = 1;
        }

        // Back and side moves are scored only when the ball is under 2 away or lies at lower X
        // than the robot; otherwise the result stays 1. Example: robot (0,0), heading 0, ball
        // (0,1). The ahead spot (1,0) scores 1.414/0.67 ≈ 2.11 and the back spot (-1,0) scores
        // 2.83. The left spot (0,1) coincides with the ball and scores 0, so 3 is returned.
        if (DistanceTarget < 2.0 || BallPosition.Value.X < Localizer.GetSelfFieldPosition().X)
        {
            deltaX = -1 * DistanceTarget * Math.Cos(Localizer.GetSelfDirection());
            deltaY = -1 * DistanceTarget * Math.Sin(Localizer.GetSelfDirection());

            kbackwardsX = Localizer.GetSelfFieldPosition().X + deltaX;
            kbackwardsY = Localizer.GetSelfFieldPosition().Y + deltaY;
            double distb = Geometry.Distance(BallPosition.Value, new Vector3(kbackwardsX, kbackwardsY, 0));
            distb = distb / .5;
            if (distb < kclosesthpdistance)
            {
                kclosesthpdistance = distb;
                result = 2;
            }


            deltaX = DistanceTarget * Math.Cos(Localizer.GetSelfDirection() + (Math.PI / 2));
            deltaY = DistanceTarget * Math.Sin(Localizer.GetSelfDirection() + (Math.PI / 2));

            kleftX = Localizer.GetSelfFieldPosition().X + deltaX;
            kleftY = Localizer.GetSelfFieldPosition().Y + deltaY;
            double distl = Geometry.Distance(BallPosition.Value, new Vector3(kleftX, kleftY, 0));
            distl = distl / .4;
            if (distl < kclosesthpdistance)
            {
                kclosesthpdistance = distl;
                result = 3;
            }


            deltaX = DistanceTarget * Math.Cos(Localizer.GetSelfDirection() - (Math.PI / 2));
            deltaY = DistanceTarget * Math.Sin(Localizer.GetSelfDirection() - (Math.PI / 2));

            krightX = Localizer.GetSelfFieldPosition().X + deltaX;
            krightY = Localizer.GetSelfFieldPosition().Y + deltaY;
            double distr = Geometry.Distance(BallPosition.Value, new Vector3(krightX, krightY, 0));
            distr = distr / .4;
            if (distr < kclosesthpdistance)
            {
                kclosesthpdistance = distr;
                result = 4;
            }
            // Side effect: the console foreground colour is set to blue whenever the back and side
            // options were scored.
            System.Console.ForegroundColor = ConsoleColor.Blue;
        }

        return result;

    }

    /// <summary>
    /// Checks whether to go backwards or sidewalk so as to minimize kick time
    /// </summary>
    /// <returns>0 when no sidewalk helps, 1 on left and 2 on right</returns>
    public int BackwardChk()
    {
        // Both candidate spots lie at the robot-to-ball distance, at right angles to the heading.
        // The right result overrides the left one when both qualify.
        int result = 0;

        double DistanceTarget = Geometry.Distance(Localizer.GetSelfFieldPosition(), new Vector3(BallPosition.Value.X, BallPosition.Value.Y, 0));

        double deltaX = DistanceTarget * Math.Cos(Localizer.GetSelfDirection() + (Math.PI / 2));
        double deltaY = DistanceTarget * Math.Sin(Localizer.GetSelfDirection() + (Math.PI / 2));

        kleftX = Localizer.GetSelfFieldPosition().X + deltaX;
        kleftY = Localizer.GetSelfFieldPosition().Y + deltaY;
        double distl = Geometry.Distance(BallPosition.Value, new Vector3(kleftX, kleftY, 0));

        // Left qualifies when the left spot is closer to the ball than the robot is, and the
        // spot's X is below the ball's X.
        if (distl < DistanceTarget)
        {
            if (kleftX < BallPosition.Value.X)
                result = 1;
        }

        deltaX = DistanceTarget * Math.Cos(Localizer.GetSelfDirection() - (Math.PI / 2));
        deltaY = DistanceTarget * Math.Sin(Localizer.GetSelfDirection() - (Math.PI / 2));

        krightX = Localizer.GetSelfFieldPosition().X + deltaX;
        krightY = Localizer.GetSelfFieldPosition().Y + deltaY;
        double distr = Geometry.Distance(BallPosition.Value, new Vector3(krightX, krightY, 0));

        // Right needs its spot closer to the ball than both the left spot and the robot, again
        // with the spot's X below the ball's X. Example: robot (0,0), heading 0, ball (0.5, -1)
        // give a distance of about 1.118. The left spot (0, 1.118) is 2.17 from the ball and
        // fails. The right spot (0, -1.118) is 0.51 from the ball, at X 0 < 0.5, so 2 is returned.
        if (distr < distl && distr < DistanceTarget)
        {
            if (krightX < BallPosition.Value.X)
                result = 2;
        }
        return result;
    }

    // Whether the ball lies in the wide band ahead of the robot
    public bool KickInForward()
    {
        double selfX = Localizer.GetSelfFieldPosition().X;
        double selfY = Localizer.GetSelfFieldPosition().Y;
        Vector3 ball = BallPosition.Value;
        // The band is a 30 by 30 square. x1,y1 and x3,y3 sit 15 to the right and left of the
        // robot, and x2,y2 lies 30 forward of the right corner. The four dot-product checks keep
        // the ball between the robot's lateral line and 30 ahead, and within 15 to either side;
        // edge points count as inside. Example: robot (0,0) with heading 0 accepts a ball at (5,
        // -3) and rejects one at (-0.1, 0).
        double halfWidth = 15;
        double x1 = selfX + halfWidth * Math.Cos(Localizer.GetSelfDirection() - (Math.PI / 2));
        double y1 = selfY + halfWidth * Math.Sin(Localizer.GetSelfDirection() - (Math.PI / 2));
        double x3 = selfX + halfWidth * Math.Cos(Localizer.GetSelfDirection() + (Math.PI / 2));
        double y3 = selfY + halfWidth * Math.Sin(Localizer.GetSelfDirection() + (Math.PI / 2));
        double x2 = x1 + 2 * halfWidth * Math.Cos(Localizer.GetSelfDirection());
        double y2 = y1 + 2 * halfWidth * Math.Sin(Localizer.GetSelfDirection());

        double ab_x = x2 - x1;
        double ab_y = y2 - y1;
        double ad_x = x3 - x1;
        double ad_y = y3 - y1;

        if ((ball.X - x1) * ab_x + (ball.Y - y1) * ab_y < 0)
        {
            return false;
        }
        if ((ball.X - x2) * ab_x + (ball.Y - y2) * ab_y > 0)
        {
            return false;
        }
        if ((ball.X - x1) * ad_x + (ball.Y - y1) * ad_y < 0)
        {
            return false;
        }
        if ((ball.X - x3) * ad_x + (ball.Y - y3) * ad_y > 0)
        {
            return false;
        }
        return true;
    }

    // Whether the ball lies in the narrow band behind the robot
    public bool KickInBackward()
    {
        double selfX = Localizer.GetSelfFieldPosition().X;
        double selfY = Localizer.GetSelfFieldPosition().Y;
        Vector3 ball = BallPosition.Value;
        // The band is 0.6 wide and 45 long (150 × 0.3), running backward from the robot. The ball
        // must be behind the robot's lateral line and within 0.3 of the heading line. Example:
        // robot (0,0) with heading 0 accepts a ball at (-2, 0.2) and rejects one at (-2, 0.4).
        double halfWidth = 0.3;
        double x1 = selfX + halfWidth * Math.Cos(Localizer.GetSelfDirection() - (Math.PI / 2));
        double y1 = selfY + halfWidth * Math.Sin(Localizer.GetSelfDirection() - (Math.PI / 2));
        double x3 = selfX + halfWidth * Math.Cos(Localizer.GetSelfDirection() + (Math.PI / 2));
        double y3 = selfY + halfWidth * Math.Sin(Localizer.GetSelfDirection() + (Math.PI / 2));
        double x2 = x1 + 150 * halfWidth * Math.Cos(Localizer.GetSelfDirection() + Math.PI);
        double y2 = y1 + 150 * halfWidth * Math.Sin(Localizer.GetSelfDirection() + Math.PI);

        double ab_x = x2 - x1;
        double ab_y = y2 - y1;
        double ad_x = x3 - x1;
        double ad_y = y3 - y1;

        if ((ball.X - x1) * ab_x + (ball.Y - y1) * ab_y < 0)
        {
            return false;
        }
        if ((ball.X - x2) * ab_x + (ball.Y - y2) * ab_y > 0)
        {
            return false;
        }
        if ((ball.X - x1) * ad_x + (ball.Y - y1) * ad_y < 0)
        {
            return false;
        }
        if ((ball.X - x3) * ad_x + (ball.Y - y3) * ad_y > 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Uses the point 1.5 behind the robot to get the slope of the heading line. kconstant and
    /// crossPoint then give that line's Y at x = -10.5. Returns true when the robot faces the -X
    /// half, because the behind point then has larger X. It also returns true when the crossing
    /// lies more than 1.2 from Y 0. Example: at (0,0), heading 0.2 rad gives slope ≈ 0.203 and
    /// crossPoint ≈ -2.13, so true. Heading 0.05 gives crossPoint ≈ -0.53, so false.
    /// </summary>
    public bool DecideToKickR()
    {
        double kforwardsX = Localizer.GetSelfFieldPosition().X + (1.5 * Math.Cos(Localizer.GetSelfDirection() + (Math.PI)));
        double kforwardsY = Localizer.GetSelfFieldPosition().Y + (1.5 * Math.Sin(Localizer.GetSelfDirection() + (Math.PI)));

        double slope;
        // An exactly vertical heading line is marked with slope 10000, and crossPoint is then
        // taken from the robot's own X.
        if (Localizer.GetSelfFieldPosition().X - kforwardsX == 0)
        {
            slope = 10000;
        }
        else
        {
            slope = (Localizer.GetSelfFieldPosition().Y - kforwardsY) / (Localizer.GetSelfFieldPosition().X - kforwardsX);
        }
        double kconstant = Localizer.GetSelfFieldPosition().Y - (slope * Localizer.GetSelfFieldPosition().X);
        double crossPoint = (slope * -10.5) + kconstant;
        if (slope == 10000)
        {
            crossPoint = Localizer.GetSelfFieldPosition().X;
        }


        if (kforwardsX > Localizer.GetSelfFieldPosition().X || Math.Abs(crossPoint) > 1.2)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Per-tick decision entry. After the base update and the early exits, the if / else-if / else
    /// below picks one path: continue the running motion loop, finish it, or recover or plan.
    /// </summary>
    public override void Think(TinMan.PerceptorState perceptorState)
    {
        // One try wraps the whole tick, so an exception ends the tick with a console message
        // instead of leaving Think.
        try
        {
            base.Think(perceptorState);
            // Planning goes on only while IsGetUpPending is true and neither a kick nor a queued
            // action is pending. Otherwise the tick ends right after the base update.
            if (!IsGetUpPending) return;
            if (IsKickPending) return;
            if (IsActionQueued) return;

            // When the ball is not seen, kick gets a distance of 1000. That value fails every
            // later kick test that needs 0.25 or less.
            Polar kick;
            if (BallPolar.HasValue)
                kick = BallPolar.Value;
            else
            {
                kick = new Polar(1000, Angle.FromDegrees(1000), Angle.FromDegrees(1000));
            }

            // Refreshed only when a ball position is known, because each of these helpers reads
            // BallPosition.Value.
            if (BallPosition.HasValue)
            {
                ballInForwardZone = KickInForward();
                ballInBackwardZone = KickInBackward();
                kickBackwardClear = DecideToKickR();
            }

            if (ballInForwardZone)
            {
                holdPosition = false;
            }

            // While WalkFrames is between 1 and Walker.Loops for the current behaviour, the
            // matching immediate step repeats each tick and WalkFrames advances by one. Example:
            // with 4 loops, frames 1, 2 and 3 each issue a step, and frame 4 reaches the branch
            // that resets to Idle.
            if (WalkFrames > 0 && WalkFrames < Walker.Loops(CurrentBehaviour))          //Skill loop
            {
                // A WalkTo step is skipped when NextBehaviour is Turn or SmallTurn, so the queued
                // turn is served by the turn branches below instead.
                if (CurrentBehaviour == PlayerMotion.WalkTo && NextBehaviour != PlayerMotion.Turn && NextBehaviour != PlayerMotion.SmallTurn)
                {
                    Walker.ImmediateWalkTo();
                }
                else if (CurrentBehaviour == PlayerMotion.BackWalk)
                {
                    Walker.ImmediateBackwardSlowWalk(1);
                }
                else if (CurrentBehaviour == PlayerMotion.SideWalkLeft)
                {
                    Walker.ImmediateSideLeftWalk(2);
                }
                else if (CurrentBehaviour == PlayerMotion.SideWalkRight)
                {
                    Walker.ImmediateSideRightWalk(2);
                }
                else if (CurrentBehaviour == PlayerMotion.SmallTurnBP || CurrentBehaviour == PlayerMotion.SmallTurn || NextBehaviour == PlayerMotion.SmallTurn)
                {
                    // Small turns step in the direction held in Walker.Side. With any other Side
                    // value no step is issued, but WalkFrames still advances.
                    if (Walker.Side == TurnSide.Right)
                    { Walker.ImmediateRightTurn(2); }
                    else if (Walker.Side == TurnSide.Left)
                    { Walker.ImmediateLeftTurn(2); }
                }
                else if (CurrentBehaviour == PlayerMotion.Turn || NextBehaviour == PlayerMotion.Turn)
                {
                    // Turn steps are issued as side walks chosen by Walker.Side.
                    if (Walker.Side == TurnSide.Right)
                    { Walker.ImmediateSideLeftWalk(2); }
                    else if (Walker.Side == TurnSide.Left)
                    { Walker.ImmediateSideRightWalk(2); }
                }
                else
                {
                    // Any other behaviour inside the loop holds a standing pose for this frame.
                    Walker.ImmediateStand();
                }


                // Advancing the counter is what eventually makes WalkFrames equal Loops and ends
                // the loop.
                WalkFrames++;
            }
            else if (WalkFrames == Walker.Loops(CurrentBehaviour))
            {
                // Loop finished: the behaviour and the queued next behaviour return to Idle, and
                // the frame counters are cleared so that a new behaviour can start.
                WalkFrames = 0;
                CurrentBehaviour = PlayerMotion.Idle;
                NextBehaviour = PlayerMotion.Idle;
                ActionFrame = 0;
            }
            else
            {
                // Interrupted walk with a free path: the same behaviour is restarted toward
                // LastTargetPosition, or toward the ball for TurnTowardsBall. Walks pass
                // WalkDistance as a text argument. The single & still evaluates
                // KickEvaluator.IsWalkBlocked when IsWalkInterrupted is false.
                if (IsWalkInterrupted & !KickEvaluator.IsWalkBlocked(Percepts))   //Attack
                {
                    if (CurrentBehaviour == PlayerMotion.WalkTo)
                    {
                        StartBehaviour(CurrentBehaviour, LastTargetPosition, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), WalkDistance.ToString(), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383274) });
                    }
                    else if (CurrentBehaviour == PlayerMotion.BackWalk)
                    {
                        StartBehaviour(CurrentBehaviour, LastTargetPosition, null, false, new string[] { WalkDistance.ToString(), StringTable.Lookup(-2094383283), StringTable.Lookup(-2094383274) });
                    }
                    else if (CurrentBehaviour == PlayerMotion.SideWalkLeft || CurrentBehaviour == PlayerMotion.SideWalkRight)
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
                        StartBehaviour(CurrentBehaviour, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383437), StringTable.Lookup(-2094383442) });
                    }
                }
                else if (IsWalkInterrupted & KickEvaluator.IsWalkBlocked(Percepts))
                {
                    // Blocked path: WalkDistance drops by one per tick while it is above 1. It is
                    // pushed back up by one while WalkTimer is below 6 and the distance is under
                    // 2. Example: at 2 it drops to 1 and returns to 2, so it stays at 2 until
                    // WalkTimer reaches 6. After that it falls to 1, and the WalkTo/BackWalk
                    // restart branch below no longer applies.
                    if (WalkDistance > 1.0) { WalkDistance--; }
                    if (WalkTimer < 6 && WalkDistance < 2)
                        WalkDistance++;
                    // StartTicks records the ActionFrame at which this recovery step ran.
                    StartTicks = ActionFrame;
                    // A blocked turn toward the ball is abandoned: the state returns to Idle with
                    // the interruption cleared and WalkDistance reset to 8.
                    if (CurrentBehaviour == PlayerMotion.TurnTowardsBall)
                    {
                        WalkFrames = 0;
                        WalkTimer = 0;
                        IsWalkInterrupted = false;
                        WalkDistance = 8;
                        CurrentBehaviour = PlayerMotion.Idle;
                        NextBehaviour = PlayerMotion.Idle;
                        ActionFrame = 0;
                    }
                    else if ((CurrentBehaviour == PlayerMotion.WalkTo || CurrentBehaviour == PlayerMotion.BackWalk) && WalkDistance > 1.0)
                    {
                        // Walks restart with the reduced distance while it stays above 1. Each
                        // restart counts toward WalkTimer, which limits how long the distance is
                        // held at 2.
                        if (CurrentBehaviour == PlayerMotion.WalkTo)
                        {
                            StartBehaviour(CurrentBehaviour, LastTargetPosition, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), WalkDistance.ToString(), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383274) });
                        }
                        else if (CurrentBehaviour == PlayerMotion.BackWalk)
                        {
                            StartBehaviour(CurrentBehaviour, LastTargetPosition, null, false, new string[] { WalkDistance.ToString(), StringTable.Lookup(-2094383283), StringTable.Lookup(-2094383274) });
                        }
                        WalkTimer++;
                    }
                    else if (CurrentBehaviour == PlayerMotion.SideWalkLeft || CurrentBehaviour == PlayerMotion.SideWalkRight)
                    {
                        // For side walks, small turns and turns, a pending Stop restarts the same
                        // motion at frame 1 and clears the interruption. Any other pending type
                        // drops the agent to Idle with WalkDistance back at 8.
                        if (PendingBehaviourType == PlayerMotion.Stop)
                        {
                            StartBehaviour(CurrentBehaviour, LastTargetPosition, null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383245) });
                            WalkFrames = 1;
                            WalkTimer = 0;
                            IsWalkInterrupted = false;
                            WalkDistance = 8;
                        }
                        else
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
                    else if (CurrentBehaviour == PlayerMotion.SmallTurnBP)
                    {
                        if (PendingBehaviourType == PlayerMotion.Stop)
                        {
                            // The SmallTurnBP and SmallTurn restarts aim at (0, current Y), a
                            // point at X 0 level with the robot.
                            StartBehaviour(CurrentBehaviour, new Vector3(0, Localizer.GetSelfFieldPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                            WalkFrames = 1;
                            WalkTimer = 0;
                            IsWalkInterrupted = false;
                            WalkDistance = 8;
                        }
                        else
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
                    else if (CurrentBehaviour == PlayerMotion.SmallTurn)
                    {
                        if (PendingBehaviourType == PlayerMotion.Stop)
                        {
                            StartBehaviour(PlayerMotion.SmallTurn, new Vector3(0, Localizer.GetSelfFieldPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                            WalkFrames = 1;
                            WalkTimer = 0;
                            IsWalkInterrupted = false;
                            WalkDistance = 8;
                        }
                        else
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
                    else if (CurrentBehaviour == PlayerMotion.Turn)
                    {
                        if (PendingBehaviourType == PlayerMotion.Stop)
                        {
                            StartBehaviour(PlayerMotion.Turn, new Vector3(0, Localizer.GetSelfFieldPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383274) });
                            WalkFrames = 1;
                            WalkTimer = 0;
                            IsWalkInterrupted = false;
                            WalkDistance = 8;
                        }
                        else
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
                    else if (PendingBehaviourType == PlayerMotion.Stop)
                    {
                        // Fallback for remaining behaviours, including WalkTo and BackWalk once
                        // WalkDistance is 1 or less. A pending Stop restarts the loop at frame 1
                        // with one immediate step; otherwise the state resets to Idle.
                        WalkFrames = 1;
                        WalkTimer = 0;
                        IsWalkInterrupted = false;
                        WalkDistance = 8;
                        if (CurrentBehaviour == PlayerMotion.WalkTo)
                            Walker.ImmediateWalkTo(1);
                        else if (CurrentBehaviour == PlayerMotion.BackWalk)
                            Walker.ImmediateBackwardSlowWalk(1);
                    }
                    else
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
                else
                {
                    // Planning runs only when the robot is not getting up and a ball position is
                    // known. Every branch below reads BallPosition.Value.
                    if (!(CurrentBehaviour == PlayerMotion.GetupFromBack) & !(CurrentBehaviour == PlayerMotion.GetupFromBelly) && BallPosition.HasValue)   //Calculating and moving there
                    {
                        // MyDis, the robot-to-ball distance, drives both the speed band and the
                        // far/near choice later in the band between X -8 and -2.
                        double MyDis = Geometry.Distance(Localizer.GetSelfFieldPosition(), BallPosition.Value);
                        Vector3? closestOpponent = null;
                        double closestOpponentDist = 100;
                        double xspeed;

                        // The first search only supplies closestOpponentDist for the speed band
                        // below.
                        KickEvaluator.FindNearestOpponent(BallPosition.Value, out closestOpponent, out closestOpponentDist);
                        // The approach speed depends on distance to the ball. Under 1 with the
                        // nearest opponent 2 or more from the ball gives 0.15, under 1 near an opponent
                        // 0.4, under 2 0.4, under 4 0.5, and anything farther 0.6. Example: a ball
                        // 3 away gives 0.5. xspeed is only passed to IsSpeedCapped.
                        if (MyDis < 1.0 && closestOpponentDist >= 2.0)
                        { xspeed = 0.15; }
                        else if (MyDis < 1.0 && closestOpponentDist < 2.0) { xspeed = 0.4; }
                        else if (MyDis < 2.0) { xspeed = 0.4; }
                        else if (MyDis < 4.0) { xspeed = 0.5; }
                        else { xspeed = 0.6; }

                        closestOpponent = null;
                        closestOpponentDist = 100;
                        // The opponent search is repeated with reset outputs so that closestOpponentIndex
                        // keeps its return value.
                        closestOpponentIndex = KickEvaluator.FindNearestOpponent(BallPosition.Value, out closestOpponent, out closestOpponentDist);
                        // isClosePoleX is fixed at true, so each condition that tests it depends
                        // only on its other terms.
                        bool isClosePoleX = true;

                        // Within 0.3 of the ball while the walker still plans more than 2, the
                        // walk is marked interrupted and its distance copied. A later tick then
                        // takes the interrupted-walk path.
                        if (isClosePoleX & MyDis < 1.0)
                        {
                            if (MyDis < 0.3 & Walker.WalkDistance > 2)
                            {
                                IsWalkInterrupted = true;
                                WalkDistance = Walker.WalkDistance;
                            }
                        }
                        // A back-walk toward (-10, 0) is requested on every planning pass, before
                        // the branches below, which may request another behaviour in the same
                        // pass.
                        StartBehaviour(PlayerMotion.BackWalk, new Vector3(-10, 0, 0), null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094385663), StringTable.Lookup(-2094383353) });

                        int ComputeAdjusts = 0;
                        // Applies when the ball is under 0.5 away, less than 0.03 ahead along the
                        // heading (BelowLine false), between X -8 and -2, and at lower X than the
                        // robot. In that case the robot either turns back toward +X or walks
                        // backward onto the ball.
                        if (!BelowLine(BallPosition.Value, Localizer.GetSelfFieldPosition(), Localizer.GetSelfDirection()) & Geometry.Distance(Localizer.GetSelfFieldPosition(), BallPosition.Value) < 0.5 & (BallPosition.Value.X > -8 && BallPosition.Value.X < -2) && BallPosition.Value.X < Localizer.GetSelfFieldPosition().X)
                        {
                            // The window (0.4, 2π - 0.4) means the heading is more than 0.4 rad,
                            // about 23°, away from +X on either side.
                            if (Localizer.GetSelfDirection() > 0.4 & Localizer.GetSelfDirection() < 2 * Math.PI - 0.4)
                            {
                                StartBehaviour(PlayerMotion.SmallTurnBP, new Vector3(0, Localizer.GetSelfFieldPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                            }
                            else
                            {
                                StartBehaviour(PlayerMotion.BackWalk, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383353) });
                            }
                        }
                        else
                        {
                            // Lateral offset of the aim line used by the circle test below: +0.8
                            // for uniform 4, -0.8 for uniform 5, and 0 for any other number.
                            double lateralOffset = 0;
                            if (UniformNumber == 4)
                            {
                                lateralOffset = 0.8;
                            }
                            else if (UniformNumber == 5)
                            {
                                lateralOffset = -0.8;
                            }

                            // While a kick is the current behaviour, the same kick is requested
                            // again, and the rest of the else-if chain is skipped for this tick.
                            if (CurrentBehaviour == PlayerMotion.RightDeltaKick)
                            {
                                StartBehaviour(PlayerMotion.RightDeltaKick, null, null, false, new string[0]);
                            }
                            else if (CurrentBehaviour == PlayerMotion.LeftDeltaKick)
                            {
                                StartBehaviour(PlayerMotion.LeftDeltaKick, null, null, false, new string[0]);
                            }
                            else if (CurrentBehaviour == PlayerMotion.KickRight)
                            {
                                StartBehaviour(PlayerMotion.KickRight, null, null, false, new string[0]);
                            }
                            else if (CurrentBehaviour == PlayerMotion.KickLeft)
                            {
                                StartBehaviour(PlayerMotion.KickLeft, null, null, false, new string[0]);
                            }
                            else if (isClosePoleX && BallPolar.HasValue && BallPolar.Value.Distance <= 0.2 && BallPolar.Value.Theta.Degrees < 0 && BallPolar.Value.Theta.Degrees > -20 && KickEvaluator.IsDeltaKickReady())
                            {
                                // Reached when the ball is within 0.2 and between -20° and 0°. The
                                // next test widens the distance to 0.25 but narrows the angle to
                                // between -9° and 0°, and the two left tests mirror these for
                                // positive angles. Example: a ball 0.22 away at -5° fails this
                                // test, passes the next, and gives a right delta kick.
                                StartBehaviour(PlayerMotion.RightDeltaKick, null, null, false, new string[0]);
                            }
                            else if (isClosePoleX && BallPolar.HasValue && BallPolar.Value.Distance <= 0.25 && BallPolar.Value.Theta.Degrees < 0 && BallPolar.Value.Theta.Degrees > -9 && KickEvaluator.IsDeltaKickReady())
                            {
                                StartBehaviour(PlayerMotion.RightDeltaKick, null, null, false, new string[0]);
                            }
                            else if (isClosePoleX && BallPolar.HasValue && BallPolar.Value.Distance <= 0.2 && BallPolar.Value.Theta.Degrees > 0 && BallPolar.Value.Theta.Degrees < 20 && KickEvaluator.IsDeltaKickReady())
                            {
                                StartBehaviour(PlayerMotion.LeftDeltaKick, null, null, false, new string[0]);
                            }
                            else if (isClosePoleX && BallPolar.HasValue && BallPolar.Value.Distance <= 0.25 && BallPolar.Value.Theta.Degrees > 0 && BallPolar.Value.Theta.Degrees < 9 && KickEvaluator.IsLeftDeltaKickReady())
                            {
                                StartBehaviour(PlayerMotion.LeftDeltaKick, null, null, false, new string[0]);
                            }
                            else if (isClosePoleX && kick.Distance <= 0.25 && kick.Theta.Degrees < -9 && kick.Theta.Degrees >= -17 && KickEvaluator.CanKickRight())
                            {
                                // Plain side kicks cover 9° to 17° on either side within 0.25, and
                                // they read kick rather than BallPolar. Exact boundaries such as
                                // -9° fall through. Example: a ball 0.22 away at -12° fails both
                                // right delta tests and reaches KickRight if CanKickRight allows.
                                StartBehaviour(PlayerMotion.KickRight, null, null, false, new string[0]);
                            }
                            else if (isClosePoleX && kick.Distance <= 0.25 && kick.Theta.Degrees > 9 && kick.Theta.Degrees <= 17 && KickEvaluator.CanKickLeft())
                            {
                                StartBehaviour(PlayerMotion.KickLeft, null, null, false, new string[0]);
                            }
                            else if (BallPosition.Value.X > -8 && BallPosition.Value.X < -2)
                            {
                                // Band between X -8 and -2: the nearest-opponent search is
                                // repeated to refresh closestOpponentIndex before the robot chases
                                // the ball and lines up on it.
                                closestOpponent = null;
                                closestOpponentDist = 100;
                                closestOpponentIndex = KickEvaluator.FindNearestOpponent(BallPosition.Value, out closestOpponent, out closestOpponentDist);
                                // Ball at higher X than the robot. When it is farther than 2, the
                                // robot swerves onto the line from the ball toward the aim point.
                                // When it is closer, the robot walks straight at the ball if
                                // DesiredKickDirection picks the post matching its uniform number,
                                // and otherwise swerves as well.
                                if (BallPosition.Value.X > Localizer.GetSelfFieldPosition().X)
                                {
                                    if (MyDis > 2)
                                    {
                                        if (UniformNumber == 4)
                                        {
                                            // Fills AdjustX and AdjustY with the nearest crossing
                                            // of the robot's four axis rays with the line from the
                                            // ball toward (-10.5, +0.8). Uniform 5 uses -0.8. For
                                            // other numbers ComputeAdjusts stays 0.
                                            ComputeAdjusts = AngleToPosition(Localizer.GetSelfFieldPosition(), BallPosition.Value, Localizer.GetSelfDirection(), out AdjustX, out AdjustY, 0.8);
                                        }
                                        else if (UniformNumber == 5)
                                        {
                                            ComputeAdjusts = AngleToPosition(Localizer.GetSelfFieldPosition(), BallPosition.Value, Localizer.GetSelfDirection(), out AdjustX, out AdjustY, -0.8);
                                        }

                                        double GoalAngle = Geometry.Angle(Localizer.GetSelfFieldPosition(), BallPosition.Value);
                                        double CurrentHeading = Localizer.GetSelfDirection();
                                        // Bearing error from the heading to the ball. Values below
                                        // -π are wrapped by adding 2π; for example, -4 becomes
                                        // about 2.28.
                                        double DifferenceinAngles = GoalAngle - CurrentHeading;

                                        if (DifferenceinAngles < -Math.PI)
                                            DifferenceinAngles = (2 * Math.PI) + DifferenceinAngles;


                                        // SideCase 2 means the line from the ball toward (-10.5,
                                        // lateralOffset) passes through a circle of radius 0.15
                                        // around the robot, so the robot already stands on that
                                        // line.
                                        int SideCase = AngleToPosition(Localizer.GetSelfFieldPosition(), 0.15, BallPosition.Value, lateralOffset);

                                        // On the line: if the bearing error exceeds 0.15 rad, the
                                        // robot turns in place toward the ball. Otherwise the walk
                                        // is marked interrupted and the current motion is
                                        // restarted so it carries on toward its target.
                                        if (SideCase == 2)
                                        {
                                            if (Math.Abs(DifferenceinAngles) > 0.15)
                                            {
                                                StartBehaviour(PlayerMotion.SmallTurnBP, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                                            }
                                            else if (CurrentBehaviour != PlayerMotion.GetupFromBack)
                                            {
                                                IsWalkInterrupted = true;
                                                WalkDistance = Walker.WalkDistance;

                                                if (CurrentBehaviour == PlayerMotion.SideWalkLeft)
                                                {
                                                    StartBehaviour(PlayerMotion.SideWalkLeft, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                                }
                                                else if (CurrentBehaviour == PlayerMotion.SideWalkRight)
                                                {
                                                    StartBehaviour(PlayerMotion.SideWalkRight, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                                }
                                                else if (CurrentBehaviour == PlayerMotion.BackWalk)
                                                {
                                                    StartBehaviour(PlayerMotion.BackWalk, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094383283), StringTable.Lookup(-2094383274) });
                                                }
                                                else if (CurrentBehaviour == PlayerMotion.SmallTurnBP)
                                                {
                                                    StartBehaviour(PlayerMotion.SmallTurnBP, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                                                }
                                                else if (CurrentBehaviour == PlayerMotion.TurnTowardsBall)
                                                {
                                                    StartBehaviour(PlayerMotion.TurnTowardsBall, BallPosition.Value, null, false, new string[] { KickPos.X.ToString(), KickPos.Y.ToString() });
                                                }
                                                else if (CurrentBehaviour == PlayerMotion.WalkTo)
                                                {
                                                    StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
                                                }
                                                else if (CurrentBehaviour == PlayerMotion.Turn)
                                                {
                                                    StartBehaviour(PlayerMotion.Turn, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383353) });
                                                }
                                            }
                                        }
                                        else if (ComputeAdjusts == 1)
                                        {
                                            // Off the line: the robot moves toward the
                                            // AngleToPosition point with the matching motion,
                                            // where 1 is a walk, 2 a left side walk, 3 a back walk
                                            // and 4 a right side walk.
                                            StartBehaviour(PlayerMotion.WalkTo, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
                                        }
                                        else if (ComputeAdjusts == 2)
                                        {
                                            StartBehaviour(PlayerMotion.SideWalkLeft, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                        }
                                        else if (ComputeAdjusts == 3)
                                        {
                                            StartBehaviour(PlayerMotion.BackWalk, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383353) });
                                        }
                                        else if (ComputeAdjusts == 4)
                                        {
                                            StartBehaviour(PlayerMotion.SideWalkRight, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                        }
                                        else if (CurrentBehaviour != PlayerMotion.GetupFromBack)
                                        {
                                            // ComputeAdjusts 0 means no ray crossed the line, so
                                            // the current motion is continued in the same way as
                                            // in the on-line case.
                                            IsWalkInterrupted = true;
                                            WalkDistance = Walker.WalkDistance;

                                            if (CurrentBehaviour == PlayerMotion.SideWalkLeft)
                                            {
                                                StartBehaviour(PlayerMotion.SideWalkLeft, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                            }
                                            else if (CurrentBehaviour == PlayerMotion.SideWalkRight)
                                            {
                                                StartBehaviour(PlayerMotion.SideWalkRight, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                            }
                                            else if (CurrentBehaviour == PlayerMotion.BackWalk)
                                            {
                                                StartBehaviour(PlayerMotion.BackWalk, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094383283), StringTable.Lookup(-2094383274) });
                                            }
                                            else if (CurrentBehaviour == PlayerMotion.SmallTurnBP)
                                            {
                                                StartBehaviour(PlayerMotion.SmallTurnBP, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                                            }
                                            else if (CurrentBehaviour == PlayerMotion.TurnTowardsBall)
                                            {
                                                StartBehaviour(PlayerMotion.TurnTowardsBall, BallPosition.Value, null, false, new string[] { KickPos.X.ToString(), KickPos.Y.ToString() });
                                            }
                                            else if (CurrentBehaviour == PlayerMotion.WalkTo)
                                            {
                                                StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
                                            }
                                            else if (CurrentBehaviour == PlayerMotion.Turn)
                                            {
                                                StartBehaviour(PlayerMotion.Turn, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383353) });
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Close to the ball: DesiredKickDirection returns 4 or 5,
                                        // and only the robot whose uniform number matches walks
                                        // straight at the ball.
                                        desiredPost = DesiredKickDirection();
                                        if (desiredPost == UniformNumber)
                                        {
                                            // The fourth StartBehaviour argument is true only when
                                            // IsSpeedCapped(xspeed) is false and no turn is queued
                                            // next. Otherwise the walk is requested with false and
                                            // the alternative last argument.
                                            if (!KickEvaluator.IsSpeedCapped(xspeed) && NextBehaviour != PlayerMotion.Turn && NextBehaviour != PlayerMotion.SmallTurn)
                                            {
                                                // A ball below X -5 selects a different last
                                                // argument string for the walk than a ball between
                                                // -5 and -2.
                                                if (BallPosition.Value.X < -5)
                                                {
                                                    StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, true, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383258) });
                                                }
                                                else
                                                {
                                                    StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, true, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
                                                }
                                            }
                                            else
                                            {
                                                StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383258) });
                                            }
                                        }
                                        else
                                        {
                                            // The robot whose number does not match the chosen
                                            // post repeats the far-distance swerve logic, with the
                                            // same offsets and branch order.
                                            if (UniformNumber == 4)
                                            {
                                                ComputeAdjusts = AngleToPosition(Localizer.GetSelfFieldPosition(), BallPosition.Value, Localizer.GetSelfDirection(), out AdjustX, out AdjustY, 0.8);
                                            }
                                            else if (UniformNumber == 5)
                                            {
                                                ComputeAdjusts = AngleToPosition(Localizer.GetSelfFieldPosition(), BallPosition.Value, Localizer.GetSelfDirection(), out AdjustX, out AdjustY, -0.8);
                                            }

                                            double GoalAngle = Geometry.Angle(Localizer.GetSelfFieldPosition(), BallPosition.Value);
                                            double CurrentHeading = Localizer.GetSelfDirection();
                                            double DifferenceinAngles = GoalAngle - CurrentHeading;

                                            if (DifferenceinAngles < -Math.PI)
                                                DifferenceinAngles = (2 * Math.PI) + DifferenceinAngles;


                                            int SideCase = AngleToPosition(Localizer.GetSelfFieldPosition(), 0.15, BallPosition.Value, lateralOffset);


                                            if (SideCase == 2)
                                            {
                                                if (Math.Abs(DifferenceinAngles) > 0.15)
                                                {
                                                    StartBehaviour(PlayerMotion.SmallTurnBP, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                                                }
                                                else if (CurrentBehaviour != PlayerMotion.GetupFromBack)
                                                {
                                                    IsWalkInterrupted = true;
                                                    WalkDistance = Walker.WalkDistance;
                                                    if (CurrentBehaviour == PlayerMotion.SideWalkLeft)
                                                    {
                                                        StartBehaviour(PlayerMotion.SideWalkLeft, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                                    }
                                                    else if (CurrentBehaviour == PlayerMotion.SideWalkRight)
                                                    {
                                                        StartBehaviour(PlayerMotion.SideWalkRight, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                                    }
                                                    else if (CurrentBehaviour == PlayerMotion.BackWalk)
                                                    {
                                                        StartBehaviour(PlayerMotion.BackWalk, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094383283), StringTable.Lookup(-2094383274) });
                                                    }
                                                    else if (CurrentBehaviour == PlayerMotion.SmallTurnBP)
                                                    {
                                                        StartBehaviour(PlayerMotion.SmallTurnBP, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                                                    }
                                                    else if (CurrentBehaviour == PlayerMotion.TurnTowardsBall)
                                                    {
                                                        StartBehaviour(PlayerMotion.TurnTowardsBall, BallPosition.Value, null, false, new string[] { KickPos.X.ToString(), KickPos.Y.ToString() });
                                                    }
                                                    else if (CurrentBehaviour == PlayerMotion.WalkTo)
                                                    {
                                                        StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
                                                    }
                                                    else if (CurrentBehaviour == PlayerMotion.Turn)
                                                    {
                                                        StartBehaviour(PlayerMotion.Turn, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383353) });
                                                    }
                                                }
                                            }
                                            else if (ComputeAdjusts == 1)
                                            {
                                                StartBehaviour(PlayerMotion.WalkTo, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
                                            }
                                            else if (ComputeAdjusts == 2)
                                            {
                                                StartBehaviour(PlayerMotion.SideWalkLeft, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                            }
                                            else if (ComputeAdjusts == 3)
                                            {
                                                StartBehaviour(PlayerMotion.BackWalk, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383353) });
                                            }
                                            else if (ComputeAdjusts == 4)
                                            {
                                                StartBehaviour(PlayerMotion.SideWalkRight, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                            }
                                            else if (CurrentBehaviour != PlayerMotion.GetupFromBack)
                                            {
                                                IsWalkInterrupted = true;
                                                WalkDistance = Walker.WalkDistance;
                                                if (CurrentBehaviour == PlayerMotion.SideWalkLeft)
                                                {
                                                    StartBehaviour(PlayerMotion.SideWalkLeft, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                                }
                                                else if (CurrentBehaviour == PlayerMotion.SideWalkRight)
                                                {
                                                    StartBehaviour(PlayerMotion.SideWalkRight, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                                }
                                                else if (CurrentBehaviour == PlayerMotion.BackWalk)
                                                {
                                                    StartBehaviour(PlayerMotion.BackWalk, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094383283), StringTable.Lookup(-2094383274) });
                                                }
                                                else if (CurrentBehaviour == PlayerMotion.SmallTurnBP)
                                                {
                                                    StartBehaviour(PlayerMotion.SmallTurnBP, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                                                }
                                                else if (CurrentBehaviour == PlayerMotion.TurnTowardsBall)
                                                {
                                                    StartBehaviour(PlayerMotion.TurnTowardsBall, BallPosition.Value, null, false, new string[] { KickPos.X.ToString(), KickPos.Y.ToString() });
                                                }
                                                else if (CurrentBehaviour == PlayerMotion.WalkTo)
                                                {
                                                    StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
                                                }
                                                else if (CurrentBehaviour == PlayerMotion.Turn)
                                                {
                                                    StartBehaviour(PlayerMotion.Turn, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383353) });
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Ball level with or behind the robot in X: the aim point is
                                    // (-10, -4), switched to (-10, 4) when the ball is below Y 0.
                                    // It is kept in KickPos for later TurnTowardsBall restarts.
                                    Vector3 aimPoint = new Vector3(-10, -4, 0);
                                    if (BallPosition.Value.Y < 0)
                                    {
                                        aimPoint = new Vector3(-10, 4, 0);
                                    }
                                    KickPos = aimPoint;
                                    // Within 1 of a ball that is in front but not yet aimed at the
                                    // aim point within 0.2, the robot turns around the ball toward
                                    // the aim point. Otherwise it walks to the ball.
                                    if (Geometry.Distance(BallPosition.Value, Localizer.GetSelfFieldPosition()) < 1 && KickEvaluator.IsBallInFront(BallPosition.Value, Localizer.GetSelfFieldPosition(), Localizer.GetSelfDirection()) && !KickEvaluator.IsAimedAt(aimPoint, 0.2))
                                    {
                                        StartBehaviour(PlayerMotion.TurnTowardsBall, BallPosition.Value, null, false, new string[] { aimPoint.X.ToString(), aimPoint.Y.ToString() });
                                    }
                                    else if (!KickEvaluator.IsSpeedCapped(xspeed) && NextBehaviour != PlayerMotion.Turn && NextBehaviour != PlayerMotion.SmallTurn)
                                    {
                                        StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, true, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
                                    }
                                    else
                                    {
                                        StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383258) });
                                    }
                                }
                            }
                            else if (BallPosition.Value.X <= -8 && (BallPosition.Value.Y > 2 || BallPosition.Value.Y < -2))
                            {
                                // Ball at X -8 or less and more than 2 from Y 0: the robot walks
                                // straight at it, with the same speed-cap test as the other walks.
                                if (!KickEvaluator.IsSpeedCapped(xspeed) && NextBehaviour != PlayerMotion.Turn && NextBehaviour != PlayerMotion.SmallTurn)
                                {
                                    StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, true, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
                                }
                                else
                                {
                                    StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383258) });
                                }
                            }
                            else if (UniformNumber == 4)
                            {
                                // Any other ball position: uniform 4 holds the support point (-7,
                                // 0.5). Within 0.15 of it, the robot turns until it faces within
                                // 0.4 rad of +X, then keeps a running SmallTurnBP going toward
                                // (10.5, current Y).
                                if (IsWithinRadius(Localizer.GetSelfFieldPosition(), 0.15, -7, 0.5))
                                {
                                    if (Localizer.GetSelfDirection() > 0.4 & Localizer.GetSelfDirection() < 2 * Math.PI - 0.4)
                                    {
                                        StartBehaviour(PlayerMotion.SmallTurnBP, new Vector3(0, Localizer.GetSelfFieldPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                                    }
                                    else if (CurrentBehaviour != PlayerMotion.GetupFromBack)
                                    {
                                        IsWalkInterrupted = true;
                                        WalkDistance = Walker.WalkDistance;
                                        if (CurrentBehaviour == PlayerMotion.SmallTurnBP)
                                        {
                                            StartBehaviour(PlayerMotion.SmallTurnBP, new Vector3(10.5, Localizer.GetSelfFieldPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                                        }
                                    }
                                }
                                else
                                {
                                    // Away from the support point and at higher X, the robot first
                                    // turns toward +X and then back-walks to the point. At or
                                    // below the point's X, no further request is made on this
                                    // pass.
                                    Vector3 supportPoint = new Vector3(-7, 0.5, 0);
                                    if (Localizer.GetSelfFieldPosition().X > supportPoint.X)
                                    {
                                        if (Localizer.GetSelfDirection() > 0.4 & Localizer.GetSelfDirection() < 2 * Math.PI - 0.4)
                                        {
                                            StartBehaviour(PlayerMotion.SmallTurnBP, new Vector3(10.5, Localizer.GetSelfFieldPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                                        }
                                        else
                                        {
                                            StartBehaviour(PlayerMotion.BackWalk, supportPoint, null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383353) });
                                        }
                                    }
                                }
                            }
                            else if (UniformNumber == 5)
                            {
                                // Uniform 5 mirrors this around (-6.2, -0.5). On the point and
                                // facing +X, it continues whichever motion is running, toward the
                                // ball, LastTargetPosition, (0, current Y) or the stored
                                // AdjustX/AdjustY, depending on the motion.
                                if (IsWithinRadius(Localizer.GetSelfFieldPosition(), 0.15, -6.2, -0.5))
                                {
                                    if (Localizer.GetSelfDirection() > 0.4 & Localizer.GetSelfDirection() < 2 * Math.PI - 0.4)
                                    {
                                        StartBehaviour(PlayerMotion.SmallTurnBP, new Vector3(10.5, Localizer.GetSelfFieldPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                                    }
                                    else if (CurrentBehaviour != PlayerMotion.GetupFromBack)
                                    {
                                        IsWalkInterrupted = true;
                                        WalkDistance = Walker.WalkDistance;
                                        if (CurrentBehaviour == PlayerMotion.SideWalkLeft)
                                        {
                                            StartBehaviour(PlayerMotion.SideWalkLeft, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                        }
                                        else if (CurrentBehaviour == PlayerMotion.SideWalkRight)
                                        {
                                            StartBehaviour(PlayerMotion.SideWalkRight, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                        }
                                        else if (CurrentBehaviour == PlayerMotion.BackWalk)
                                        {
                                            StartBehaviour(PlayerMotion.BackWalk, LastTargetPosition, null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094383283), StringTable.Lookup(-2094383274) });
                                        }
                                        else if (CurrentBehaviour == PlayerMotion.SmallTurnBP)
                                        {
                                            StartBehaviour(PlayerMotion.SmallTurnBP, new Vector3(0, Localizer.GetSelfFieldPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                                        }
                                        else if (CurrentBehaviour == PlayerMotion.TurnTowardsBall)
                                        {
                                            StartBehaviour(PlayerMotion.TurnTowardsBall, BallPosition.Value, null, false, new string[] { KickPos.X.ToString(), KickPos.Y.ToString() });
                                        }
                                        else if (CurrentBehaviour == PlayerMotion.WalkTo)
                                        {
                                            StartBehaviour(PlayerMotion.WalkTo, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
                                        }
                                    }
                                }
                                else
                                {
                                    Vector3 supportPoint = new Vector3(-6.2, -0.5, 0);
                                    if (Localizer.GetSelfFieldPosition().X > supportPoint.X)
                                    {
                                        if (Localizer.GetSelfDirection() > 0.4 & Localizer.GetSelfDirection() < 2 * Math.PI - 0.4)
                                        {
                                            StartBehaviour(PlayerMotion.SmallTurnBP, new Vector3(10.5, Localizer.GetSelfFieldPosition().Y, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                                        }
                                        else
                                        {
                                            StartBehaviour(PlayerMotion.BackWalk, supportPoint, null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383353) });
                                        }
                                    }
                                    else if (CurrentBehaviour != PlayerMotion.GetupFromBack)
                                    {
                                        // At or below the support point's X, uniform 5 continues
                                        // its current motion toward the stored AdjustX/AdjustY or
                                        // the ball. Other uniform numbers get no request from this
                                        // part of the chain.
                                        IsWalkInterrupted = true;
                                        WalkDistance = Walker.WalkDistance;
                                        if (CurrentBehaviour == PlayerMotion.SideWalkLeft)
                                        {
                                            StartBehaviour(PlayerMotion.SideWalkLeft, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                        }
                                        else if (CurrentBehaviour == PlayerMotion.SideWalkRight)
                                        {
                                            StartBehaviour(PlayerMotion.SideWalkRight, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245) });
                                        }
                                        else if (CurrentBehaviour == PlayerMotion.BackWalk)
                                        {
                                            StartBehaviour(PlayerMotion.BackWalk, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094385540), StringTable.Lookup(-2094383283), StringTable.Lookup(-2094383274) });
                                        }
                                        else if (CurrentBehaviour == PlayerMotion.SmallTurnBP)
                                        {
                                            StartBehaviour(PlayerMotion.SmallTurnBP, new Vector3(AdjustX, AdjustY, 0), null, false, new string[] { StringTable.Lookup(-2094383429), StringTable.Lookup(-2094383352), StringTable.Lookup(-2094383274) });
                                        }
                                        else if (CurrentBehaviour == PlayerMotion.TurnTowardsBall)
                                        {
                                            StartBehaviour(PlayerMotion.TurnTowardsBall, BallPosition.Value, null, false, new string[] { KickPos.X.ToString(), KickPos.Y.ToString() });
                                        }
                                        else if (CurrentBehaviour == PlayerMotion.WalkTo)
                                        {
                                            StartBehaviour(PlayerMotion.WalkTo, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383274), StringTable.Lookup(-2094383353), StringTable.Lookup(-2094383429) });
                                        }
                                        else if (CurrentBehaviour == PlayerMotion.Turn)
                                        {
                                            StartBehaviour(PlayerMotion.Turn, BallPosition.Value, null, false, new string[] { StringTable.Lookup(-2094383344), StringTable.Lookup(-2094383245), StringTable.Lookup(-2094383353) });
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Stores this pass's ball position in lastBallPosition.
                    lastBallPosition = BallPosition.Value;
                }
            }
        }
        catch (Exception e)
        {
            // Logs the ActionFrame, the exception message and its source, using text from
            // StringTable, and ends the tick without rethrowing.
            Console.WriteLine(StringTable.Lookup(-2094385854) + ActionFrame + StringTable.Lookup(-2094385999) + e.Message + StringTable.Lookup(-2094384663) + e.Source);
        }
    }


    /// <summary>
    /// Each ray is 5 long. tc is the fraction along the ray, and uc is the fraction along the
    /// segment from FoundPole to (-10.5, errorperperpendicular). A crossing counts only when both
    /// lie in [0, 1]. Example: selfPos (0,0), heading 0, FoundPole (2,1), offset 0. Only the left
    /// ray crosses, at tc 0.168, so the method returns 2 with predicted (0, 0.84).
    /// </summary>
    public int AngleToPosition(Vector3 selfPos, Vector3 FoundPole, double headingAngle, out double predictedX, out double predictedY, double errorperperpendicular)
    {
        //Used to swerve the robot while walking towards a target while aiming for a desired destination
        //Intersects the four rays around the heading with the line from FoundPole to the aim point and picks the closest one (1 ahead, 2 left, 3 behind, 4 right)
        int whichwalk = 0;
        double x1, Y1, x2, Y2;
        double CrossLeftX = -10.5; //The point to arrange everything with respect to
        double CrossLeftY = errorperperpendicular;
        predictedX = 0;
        predictedY = 0;
        // Ray end points: x1,Y1 ahead, x2,Y2 to the left (+π/2), x3,y3 behind and x4,y4 to the
        // right (-π/2), each 5 from selfPos.
        x1 = selfPos.X + (5 * Math.Cos(headingAngle));
        Y1 = selfPos.Y + (5 * Math.Sin(headingAngle));
        x2 = selfPos.X + (5 * Math.Cos(headingAngle + (Math.PI / 2)));
        Y2 = selfPos.Y + (5 * Math.Sin(headingAngle + (Math.PI / 2)));
        double x3, y3, x4, y4;
        x3 = selfPos.X + (5 * Math.Cos(headingAngle + Math.PI));
        y3 = selfPos.Y + (5 * Math.Sin(headingAngle + Math.PI));
        x4 = selfPos.X + (5 * Math.Cos(headingAngle - (Math.PI / 2)));
        y4 = selfPos.Y + (5 * Math.Sin(headingAngle - (Math.PI / 2)));

        // -100 marks a ray with no crossing.
        double newX = -100, newY = -100, newX2 = -100, newY2 = -100, newX3 = -100, newY3 = -100, newX4 = -100, newY4 = -100;
        // t and u are 2D cross products from the usual segment-intersection formula. u is the
        // cross product of the ray and segment directions, so it is 0 when they are parallel.
        double t = ((selfPos.Y - FoundPole.Y) * (CrossLeftX - FoundPole.X) - (selfPos.X - FoundPole.X) * (CrossLeftY - FoundPole.Y));
        double u = ((x1 - selfPos.X) * (CrossLeftY - FoundPole.Y) - (Y1 - selfPos.Y) * (CrossLeftX - FoundPole.X));
        double tc = 0;
        double uc = 0;
        //Case for intersection with X1, Y1
        if (u != 0)
        {
            tc = t / u;
            t = ((selfPos.Y - FoundPole.Y) * (x1 - selfPos.X) - (selfPos.X - FoundPole.X) * (Y1 - selfPos.Y));
            uc = t / u;
        }
        else
        {
            newY = -100;
            newX = -100;
        }

        // For the ahead ray in the example, u is -5 and tc is -2.1, so the crossing lies behind
        // selfPos and is rejected.
        if (tc < 0 || tc > 1 || uc < 0 || uc > 1)
        {
            newY = -100;
            newX = -100;
        }
        else
        {
            // The crossing point is the ray start moved tc of the way toward the ray's end point.
            newX = selfPos.X + (tc * (x1 - selfPos.X));
            newY = selfPos.Y + (tc * (Y1 - selfPos.Y));
        }

        //Case for intersection with X2, Y2



        t = ((selfPos.Y - FoundPole.Y) * (CrossLeftX - FoundPole.X) - (selfPos.X - FoundPole.X) * (CrossLeftY - FoundPole.Y));
        u = ((x2 - selfPos.X) * (CrossLeftY - FoundPole.Y) - (Y2 - selfPos.Y) * (CrossLeftX - FoundPole.X));
        if (u != 0)
        {
            tc = t / u;
            t = ((selfPos.Y - FoundPole.Y) * (x2 - selfPos.X) - (selfPos.X - FoundPole.X) * (Y2 - selfPos.Y));
            uc = t / u;
        }
        else
        {
            newY2 = -100;
            newX2 = -100;
        }

        if (tc < 0 || tc > 1 || uc < 0 || uc > 1)
        {
            newY2 = -100;
            newX2 = -100;
        }
        else
        {
            newX2 = selfPos.X + (tc * (x2 - selfPos.X));
            newY2 = selfPos.Y + (tc * (Y2 - selfPos.Y));
        }



        //Case of intersection with X3, Y3
        t = ((selfPos.Y - FoundPole.Y) * (CrossLeftX - FoundPole.X) - (selfPos.X - FoundPole.X) * (CrossLeftY - FoundPole.Y));
        u = ((x3 - selfPos.X) * (CrossLeftY - FoundPole.Y) - (y3 - selfPos.Y) * (CrossLeftX - FoundPole.X));

        if (u != 0)
        {
            tc = t / u;
            t = ((selfPos.Y - FoundPole.Y) * (x3 - selfPos.X) - (selfPos.X - FoundPole.X) * (y3 - selfPos.Y));
            uc = t / u;
        }
        else
        {
            newY3 = -100;
            newX3 = -100;
        }

        if (tc < 0 || tc > 1 || uc < 0 || uc > 1)
        {
            newY3 = -100;
            newX3 = -100;
        }

        else
        {
            newX3 = selfPos.X + (tc * (x3 - selfPos.X));
            newY3 = selfPos.Y + (tc * (y3 - selfPos.Y));
        }
        //Case of intersection with X4, Y4

        t = ((selfPos.Y - FoundPole.Y) * (CrossLeftX - FoundPole.X) - (selfPos.X - FoundPole.X) * (CrossLeftY - FoundPole.Y));
        u = ((x4 - selfPos.X) * (CrossLeftY - FoundPole.Y) - (y4 - selfPos.Y) * (CrossLeftX - FoundPole.X));

        if (u != 0)
        {
            tc = t / u;
            t = ((selfPos.Y - FoundPole.Y) * (x4 - selfPos.X) - (selfPos.X - FoundPole.X) * (y4 - selfPos.Y));
            uc = t / u;
        }
        else
        {
            newY4 = -100;
            newX4 = -100;
        }

        if (tc < 0 || tc > 1 || uc < 0 || uc > 1)
        {
            newY4 = -100;
            newX4 = -100;
        }

        else
        {
            newX4 = selfPos.X + (tc * (x4 - selfPos.X));
            newY4 = selfPos.Y + (tc * (y4 - selfPos.Y));
        }

        // Distance from selfPos to each crossing; it stays 0 for a ray without one. A crossing
        // exactly at selfPos also gives 0 and is treated as none.
        double newpointpolardist = 0;
        double newpointpolardist2 = 0;
        double newpointpolardist3 = 0;
        double newpointpolardist4 = 0;
        if (newX != 100 && newY != -100)
        {
            double newdistx = Math.Pow(newX - selfPos.X, 2) + Math.Pow(newY - selfPos.Y, 2);
            newpointpolardist = Math.Sqrt(newdistx);
        }

        if (newX2 != 100 && newY2 != -100)
        {
            double newdistx = Math.Pow(newX2 - selfPos.X, 2) + Math.Pow(newY2 - selfPos.Y, 2);
            newpointpolardist2 = Math.Sqrt(newdistx);
        }

        if (newX3 != 100 && newY3 != -100)
        {
            double newdistx = Math.Pow(newX3 - selfPos.X, 2) + Math.Pow(newY3 - selfPos.Y, 2);
            newpointpolardist3 = Math.Sqrt(newdistx);
        }

        if (newX4 != 100 && newY4 != -100)
        {
            double newdistx = Math.Pow(newX4 - selfPos.X, 2) + Math.Pow(newY4 - selfPos.Y, 2);
            newpointpolardist4 = Math.Sqrt(newdistx);
        }

        // A straight line crosses at most two of the four rays, because the rays form two full
        // lines through selfPos. The pairwise checks therefore pick the nearer of two crossings,
        // with a tie going to the second ray of the pair. The single-ray checks below handle a
        // lone crossing.
        if (newpointpolardist != 0 && newpointpolardist2 != 0)
        {

            if (newpointpolardist < newpointpolardist2)
            {
                whichwalk = 1;
                predictedX = newX;
                predictedY = newY;
            }
            else
            {
                whichwalk = 2;
                predictedX = newX2;
                predictedY = newY2;
            }

        }
        else if (newpointpolardist != 0 && newpointpolardist3 != 0)
        {

            if (newpointpolardist < newpointpolardist3)
            {
                whichwalk = 1;
                predictedX = newX;
                predictedY = newY;
            }
            else
            {
                whichwalk = 3;
                predictedX = newX3;
                predictedY = newY3;
            }
        }
        else if (newpointpolardist != 0 && newpointpolardist4 != 0)
        {

            if (newpointpolardist < newpointpolardist4)
            {
                whichwalk = 1;
                predictedX = newX;
                predictedY = newY;
            }
            else
            {
                whichwalk = 4;
                predictedX = newX4;
                predictedY = newY4;
            }

        }
        else if (newpointpolardist2 != 0 && newpointpolardist3 != 0)
        {
            if (newpointpolardist2 < newpointpolardist3)
            {
                whichwalk = 2;
                predictedX = newX2;
                predictedY = newY2;
            }
            else
            {
                whichwalk = 3;
                predictedX = newX3;
                predictedY = newY3;
            }
        }
        else if (newpointpolardist2 != 0 && newpointpolardist4 != 0)
        {
            if (newpointpolardist2 < newpointpolardist4)
            {
                whichwalk = 2;
                predictedX = newX2;
                predictedY = newY2;
            }
            else
            {
                whichwalk = 4;
                predictedX = newX4;
                predictedY = newY4;
            }

        }
        else if (newpointpolardist3 != 0 && newpointpolardist4 != 0)
        {
            if (newpointpolardist3 < newpointpolardist4)
            {
                whichwalk = 3;
                predictedX = newX3;
                predictedY = newY3;
            }
            else
            {
                whichwalk = 4;
                predictedX = newX4;
                predictedY = newY4;
            }
        }
        else if (newpointpolardist != 0)
        {
            // With exactly one crossing, that ray wins outright.
            whichwalk = 1;
            predictedX = newX;
            predictedY = newY;
        }
        else if (newpointpolardist2 != 0)
        {
            whichwalk = 2;
            predictedX = newX2;
            predictedY = newY2;
        }
        else if (newpointpolardist3 != 0)
        {
            whichwalk = 3;
            predictedX = newX3;
            predictedY = newY3;
        }
        else if (newpointpolardist4 != 0)
        {
            whichwalk = 4;
            predictedX = newX4;
            predictedY = newY4;
        }

        // 0 means no crossing; predictedX and predictedY then stay at (0, 0).
        return whichwalk;
    }

    /// <summary>
    /// Solves |goalPosition + s·d - selfPos|² = r² for s, where d points to the end point, and
    /// counts the real roots from the discriminant. The whole infinite line counts, not just the
    /// segment. Example: selfPos (0,0), r 0.15, goal (1,0) and hyp 0 give a 132.25, b -23, c 0.9775
    /// and a discriminant of about 11.9, so the result is 2. Moving the goal to (1, 0.2) puts the
    /// line about 0.18 from selfPos, so the result is 0.
    /// </summary>
    public int AngleToPosition(Vector3 selfPos, double r, Vector3 goalPosition, double hyp)
    {
        //Counts the points where the circle of radius r around selfPos meets the line from goalPosition towards (-10.5, hyp)
        double endX = -10.5;
        double endY = hyp;
        double dx = endX - goalPosition.X;
        double dy = endY - goalPosition.Y;
        double a = dx * dx + dy * dy;
        double b = 2 * (dx * (goalPosition.X - selfPos.X) + dy * (goalPosition.Y - selfPos.Y));
        double c = (goalPosition.X - selfPos.X) * (goalPosition.X - selfPos.X) + (goalPosition.Y - selfPos.Y) * (goalPosition.Y - selfPos.Y) - r * r;
        double discriminant = b * b - 4 * a * c;
        // When goalPosition sits on the end point, a is near zero and there is no direction, so 0
        // is returned.
        if (a <= 1e-7 || discriminant < 0)
        {
            return 0;
        }
        // Exact tangency gives 1; Think acts only on 2.
        if (discriminant == 0)
        {
            return 1;
        }
        return 2;
    }

    /// <summary>
    /// Strict test: a point exactly r away counts as outside. Think uses it with r 0.15 around the
    /// support points.
    /// </summary>
    public bool IsWithinRadius(Vector3 selfPos, double r, double x, double y)
    {
        double d = Math.Sqrt(Math.Pow(x - selfPos.X, 2) + Math.Pow(y - selfPos.Y, 2));
        if (d < r)
        {
            return true;
        }
        return false;
    }

    // Picks the goal post (4 or 5) with the lowest combined distance and confidence score
    private int DesiredKickDirection()
    {
        // Rows 0 and 1 stand for posts 4 and 5. Column 1 holds the post-to-ball distance and
        // column 2 the angle difference from KickEvaluator. Column 3 is a penalty: 50 for an
        // unseen post, 5 for a seen post of rank 1, and 0 otherwise. Column 0 receives the final
        // score, and rows 2 and 3 stay zero.
        double[,] foundGoalPoles = new double[4, 8];
        int i;
        ScoredObservation post;
        for (i = 0; i <= 1; i++)
        {
            post = LandmarkTracks[i + 4];
            if (post.range == -1)
                foundGoalPoles[i, 3] = 50.0;
            else
            {
                // Distance and angle are filled only for a seen post; an unseen one keeps 0 in
                // both, so its score comes from the 50 penalty.
                foundGoalPoles[i, 1] = Geometry.Distance(post.offset, BallPosition.Value);
                foundGoalPoles[i, 2] = KickEvaluator.GetAngleDifference(post.offset, BallPosition.Value, post.heading);
                if (post.rank == 1)
                    foundGoalPoles[i, 3] = 5.0;
            }
        }


        // Columns are normalised by their maximum over all four rows, and the zero rows cannot
        // raise that maximum. Example: post 4 at distance 2 and angle 0.5, post 5 at distance 4
        // and angle 0.25, both seen with a rank other than 1. The maxima are 4 and 0.5, giving
        // scores 0.5 + 0.75 = 1.25 and 1 + 0.375 = 1.375, so 4 is returned.
        double DistanceMax = returnMaxValue(foundGoalPoles, 1);
        double OrientationMax = returnMaxValue(foundGoalPoles, 2);
        double MinPath = 1000;
        int DesiredPath = 0;
        for (int ii = 0; ii <= 1; ii++)
        {
            foundGoalPoles[ii, 6] = foundGoalPoles[ii, 1] / DistanceMax;
            foundGoalPoles[ii, 7] = foundGoalPoles[ii, 2] / OrientationMax;
            // The angle term is weighted at 0.75, so the distance term counts slightly more than
            // the angle term at equal normalised values.
            double tempMaxPath = foundGoalPoles[ii, 3] + foundGoalPoles[ii, 6] + foundGoalPoles[ii, 7] * 0.75;

            foundGoalPoles[ii, 0] = tempMaxPath;

            // Strict < keeps post 4 on a tie. When a column maximum is 0, as with both posts
            // unseen, the division gives NaN, no score beats MinPath, and the result is 4.
            if (tempMaxPath < MinPath)
            {
                MinPath = tempMaxPath;
                DesiredPath = ii;
            }
        }

        // Converts the row index 0 or 1 into post number 4 or 5, the same numbering as the
        // landmark tracks and the uniform numbers Think compares it with.
        return DesiredPath + 4;
    }

    // Return maximum value of an array.
    public double returnMaxValue(double[,] input, int col)
    {
        // Starts from -1, so a column whose values are all -1 or lower returns -1. Otherwise the
        // result is the largest entry across every row of the column.
        double MaxValue = -1.0;
        for (int ii = 0; ii < input.GetLength(0); ii++)
        {
            if (input[ii, col] > MaxValue)
                MaxValue = input[ii, col];
        }
        return MaxValue;
    }



}
