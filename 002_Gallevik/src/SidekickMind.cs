/*
 * A goalkeeper brain that runs once per simulation cycle through Think and keeps state across
 * calls. Each cycle it refreshes flags about ball position, clearing duty and return-to-goal, then
 * pushes the ball position and distance into five-slot histories. From those histories it
 * estimates approach speed and where the ball's path meets the goal line and the goalie's own X.
 * It then either continues a walk, turn or kick already in progress or picks a new task:
 * reposition, dive, sidestep, clear, block or face the ball. The geometry helpers are pure
 * functions of the localizer pose and the ball position.
 */
#region Using Directives

using System;
using System.Linq;

using TinMan;
using weka.core;
using weka.classifiers;
using weka.filters;

#endregion

/// <summary>
/// Goalkeeper behaviour: predicts incoming shots, dives or sidesteps to block them and keeps the goal covered.
/// </summary>
sealed class SidekickMind : PlayerBrain
{
    /// <summary>
    /// Ball position history, oldest first. Think refills all five slots with the current ball
    /// after any gap in frames, so a fresh window has zero spread and the speed estimate waits
    /// until the positions differ. In steady state slot 0 is three frames older than slot 4.
    /// </summary>
    private Vector3[] previousVectors = new Vector3[5];

    /// <summary>
    /// Ball distance history, filled the same way and at the same time as previousVectors. Slot 0
    /// minus slot 4 is the drop in distance that approachSpeed is built from.
    /// </summary>
    private double[] distToCompare = new double[5];
    private Vector3? nearestTeammatePosition = null;
    private double nearestTeammateDistance;
    /// <summary>
    /// Uniform number of the teammate nearest the ball. Think compares it with UniformNumber when
    /// deciding to return to goal, and it starts at 0 until the first lookup.
    /// </summary>
    private int nearestTeammate;
    private Vector3? nearestOpponentPosition = new Vector3(0, 0, 0);
    private Vector3 leftLinePoint = new Vector3(0, 0, 0);
    private Vector3 rightLinePoint = new Vector3(0, 0, 0);
    /// <summary>
    /// Counts consecutive cycles in which the perceptor state had no ball. A value above 50 is one
    /// of the FaceBall conditions.
    /// </summary>
    private double tickCounter = 0;

    /// <summary>
    /// These three track the nearest opponent to the ball. nearestOpponentPosition falls back to the origin when
    /// none is found, so it is never empty after the lookup.
    /// </summary>
    private double nearestOpponent = -1.0;
    /// <summary>
    /// Starts at 100 so that it reads as far away until the first lookup replaces it.
    /// </summary>
    private double nearestOpponentDistance = 100;
    /// <summary>
    /// Stays set until the goalie is within 0.5 m of the goal centre, even if the ball comes close
    /// in between.
    /// </summary>
    bool returningToGoal = false;

    /// <summary>
    /// The CycleFrame of the last ball position sample. A difference of exactly 1 from the current
    /// frame means the sample is consecutive and the history shifts; any other difference resets
    /// it.
    /// </summary>
    double lastPositionFrame = 0;
    double lastDistanceFrame = 0;
    /// <summary>
    /// Ball approach speed, positive while the ball is coming closer. It starts at -1, which fails
    /// every shot tier until a real estimate exists.
    /// </summary>
    double approachSpeed = -1;
    /// <summary>
    /// Both crossing estimates start at 10, well outside the 1.0 limit the shot tiers use, so no
    /// dive can fire before the first estimate.
    /// </summary>
    double goalLineCrossingY = 10;
    double goalieCrossingY = 10;

    /// <summary>
    /// These are set each cycle from isConnected, IsBallInFront and IsBallBehind while the ball is
    /// seen.
    /// </summary>
    bool new_shoot = false;
    /// <summary>
    /// Set only when TeamCoordinator picks player 1 to clear. It is cleared once the ball leaves
    /// the penalty-area X or |Y| &lt; 3 box, or when the goalie decides to return to goal.
    /// </summary>
    bool clearingBall = false;
    /// <summary>
    /// Hysteresis flag for sidestepping back toward the centre line, updated at the start of Think.
    /// </summary>
    bool awayFromCentre = false;

    private bool was_closetoball = true;
    private bool was_clear = false;



    /// <summary>
    /// Constructor function.
    /// </summary>
    /// <param name="uniformNumber"></param>
    public SidekickMind(int uniformNumber)
        : base(uniformNumber)
    {
    }

    //returns the largest value in the given column
    public double ColumnMax(double[,] trajectoryArray, int field)
    {
        // Starting at -1 means an array with no rows, or with every value at or below -1, returns
        // -1.
        double columnMax = -1;

        //Find max value for current coordinate
        for (int i = 0; i < trajectoryArray.GetLength(0); i++)
        {
            if (trajectoryArray[i, field] > columnMax)
            {
                columnMax = trajectoryArray[i, field];
            }
        }

        return columnMax;
    }

    //gives us the difference between closest and prefer
    public string GetDifference(double vectorDistance, Vector3 closestVector, Vector3 preferredVector)
    {
        // Branches only when the target Y is within 0.8 m of the goalie. The first tag means the
        // target lies between the goalie's Y and closestVector.Y, and the second means it lies
        // between preferredVector.Y and the goalie's Y. The third means it is near but not
        // bracketed. The fourth means it is more than 0.8 m away. Think compares the result
        // against the same lookups to choose DiveLeft, DiveRight or a sidestep.
        if (Math.Abs(vectorDistance - Localizer.GetPosition().Y) <= 0.8)
        {
            Vector3 me = Localizer.GetPosition();
            if( me.Y < vectorDistance && vectorDistance < closestVector.Y){
                return StringTable.Lookup(-2094385548);
            }else if( Localizer.GetPosition().Y > vectorDistance && vectorDistance > preferredVector.Y ){
                return StringTable.Lookup(-2094385561);
            }else{
                return StringTable.Lookup(-2094385577);
            }
        }else{
            return StringTable.Lookup(-2094385596);
        }
    }


    //generate vector for the right line
    public Vector3 GetLineRightVector()
    {
        // Returns a ground point 0.7 m from the goalie, perpendicular to the heading on the
        // heading + π/2 side. GetLineLeftVector mirrors it on the heading - π/2 side. Think passes
        // both as the bracketing Ys for GetDifference.
        double x, y;
        Vector3 me = Localizer.GetPosition();

        x = me.X + (0.7 * Math.Cos(Localizer.GetHeading() + (Math.PI / 2)));
        y = Localizer.GetPosition().Y + (0.7 * Math.Sin(Localizer.GetHeading() + (Math.PI / 2)));

        return new Vector3(x , y, 0);
    }

    //generate vector for the left line
    public Vector3 GetLineLeftVector()
    {
        double x, y;
        Vector3 me = Localizer.GetPosition();

        x = me.X + (0.7 * Math.Cos(Localizer.GetHeading() - (Math.PI / 2)));
        y = Localizer.GetPosition().Y + (0.7 * Math.Sin(Localizer.GetHeading() - (Math.PI / 2)));

        return new Vector3(x, y, 0);
    }

    //true if the ball vector lies at a smaller X than the goal vector
    public bool IsGoalVectorRight(Vector3 goalRightVector, Vector3 ballVector)
    {
        // Think calls this with the oldest and newest ball positions. It is true when the newer
        // ball X is smaller, that is, when the ball has moved toward negative X over the window.
        if (ballVector.X < goalRightVector.X)
        {
            return true;
        }
        return false;
    }


    //gives the Y where the line through the point crosses our goal line
    public double getYDist(double player_angle, Vector3 point_vector)
    {
        // Builds the line y = m·x + b through the point with slope tan(angle) and evaluates it at
        // the own goal line X. For example, an angle of π gives slope 0, so the result is simply
        // point.Y. An angle near ±π/2 makes the tangent huge, and the result grows very large.
        double m = Math.Tan(player_angle);
        double b = point_vector.Y - m * point_vector.X;
        double placed_y_pos = m * SituationChecks.OwnGoalLineX + b;
        return placed_y_pos;
    }

    /// <summary>
    /// Same line as getYDist, but evaluated at the goalie's current X, giving the Y where the
    /// ball's path passes the goalie.
    /// </summary>
    public double getYDistAtGoalie(double player_angle, Vector3 point_vector)
    {
        double m = Math.Tan(player_angle);
        double b = point_vector.Y - m * point_vector.X;
        double placed_y_pos = m * Localizer.GetPosition().X + b;             
        if (Math.Abs(placed_y_pos) < SituationChecks.GoalPostHalfWidth)
        {
            placed_y_pos = m * Localizer.GetPosition().X + b;
        }
        return placed_y_pos;
    }


    

    /// <summary>
    /// Takes the line through two points, extends it to x = -10.5 and returns its Y. When the two X
    /// values are equal it returns the first point's Y. For example, (-8, 1) and (-9, 0.5) give m =
    /// 0.5 and b = 5, so the line reaches Y = -0.25 at x = -10.5.
    /// </summary>
    public double getYDist_CF(Vector3 point_vector_closest, Vector3 point_vector_pref) 
    {
        if ((point_vector_closest.X - point_vector_pref.X) == 0)
            {
                return point_vector_closest.Y;
            }

        double m = (point_vector_closest.Y - point_vector_pref.Y) / (point_vector_closest.X - point_vector_pref.X);
        double b = point_vector_closest.Y - m * point_vector_closest.X;
        double placed_y_pos = m * (-10.5) + b;
        if (Math.Abs(placed_y_pos) < SituationChecks.GoalPostHalfWidth)
        {
            placed_y_pos = m * Localizer.GetPosition().X + b;
        }
        return placed_y_pos;
    }

    /// <summary>
    /// Projects a point 1.5 m from the ball along the goalie's heading and extends that line to x =
    /// -10.5. Returns true when the heading points toward larger X, or when the extended line
    /// passes more than 1.3 m off centre. A vertical line is marked by the 10000 slope sentinel.
    /// </summary>
    public bool CanKickFurther(Vector3 ballVector)
    {
        //obtain a point that is very close to the ball but behind it
        double x1 = ballVector.X + 1.5 * Math.Cos(Localizer.GetHeading());
        double y1 = ballVector.Y + 1.5 * Math.Sin(Localizer.GetHeading());

        double m2;
        if ((ballVector.X - x1) == 0)
        {
            m2 = 10000;
        }
        else
        {
            m2 = ((ballVector.Y - y1) / (ballVector.X - x1));
        }

        double b2 = ballVector.Y - m2 * ballVector.X;

        double placed_y_pos = m2 * (-10.5) + b2;

        if (m2 == 10000)
        {
            placed_y_pos = ballVector.X;
        }

        if (x1 > ballVector.X || Math.Abs(placed_y_pos) > 1.3)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Mirror of CanKickFurther for the goalie's own body. It uses a point 1.5 m behind the goalie
    /// and a 1.2 m limit. The result is true when the goalie faces negative X, or when its backward
    /// line meets x = -10.5 more than 1.2 m off centre.
    /// </summary>
    public bool isConnected()
    {
        double x1 = Localizer.GetPosition().X + 1.5 * Math.Cos(Localizer.GetHeading() + Math.PI);
        double y1 = (Localizer.GetPosition().Y + 1.5 * Math.Sin(Localizer.GetHeading() + Math.PI));

        double m2;
        if ((Localizer.GetPosition().X - x1) == 0)
        {
            m2 = 10000;
        }
        else
        {
            m2 = ((Localizer.GetPosition().Y - y1) / (Localizer.GetPosition().X - x1));
        }

        double b2 = Localizer.GetPosition().Y - (Localizer.GetPosition().X) * m2;

        double placed_y_pos = m2 * (-10.5) + b2;

        if (m2 == 10000)
        {
            placed_y_pos = Localizer.GetPosition().X;
        }

        if (x1 > Localizer.GetPosition().X || Math.Abs(placed_y_pos) > 1.2)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// The check point lies 0.4 m ahead of the goalie along its heading: 0.05 m back plus 0.45 m
    /// forward. Returns true when the ball is within 0.4 m of that point.
    /// </summary>
    public bool isConnected2()
    {
        double x1 = Localizer.GetPosition().X - (0.05 * Math.Cos(Localizer.GetHeading()));
        double y1 = Localizer.GetPosition().Y - (0.05 * Math.Sin(Localizer.GetHeading()));

        double err_length = 0.45;


        double x2 = x1 + (err_length) * Math.Cos(Localizer.GetHeading());
        double y2 = y1 + (err_length) * Math.Sin(Localizer.GetHeading());

        if (Geometry.Distance(new Vector3(x2, y2, 0), BallPosition.Value) > 0.4)
        {

            return false;
        }
        return true;
        
    }
    
    //is the ball inside the wide box in front of the goalie
    public bool IsBallInFront()
    {
        // Tests the ball against a rectangle with corner A 15 m to the heading - π/2 side, edge AB
        // running 30 m forward and edge AC running 30 m across. The result is a 30 × 30 m box
        // centred on the goalie and lying ahead of it.
        double x1 = Localizer.GetPosition().X;
        double y1 = Localizer.GetPosition().Y;
        double x2 = BallPosition.Value.X;
        double y2 = BallPosition.Value.Y;
        double x3 = x1 + (15 * Math.Cos(Localizer.GetHeading() - (Math.PI / 2)));
        double y3 = y1 + (15 * Math.Sin(Localizer.GetHeading() - (Math.PI / 2)));

        double x4 = x1 + (15 * Math.Cos(Localizer.GetHeading() + (Math.PI / 2)));
        double y4 = y1 + (15 * Math.Sin(Localizer.GetHeading() + (Math.PI / 2)));

        double x5 = x3 + 2 * (15) * Math.Cos(Localizer.GetHeading());
        double y5 = y3 + 2 * (15) * Math.Sin(Localizer.GetHeading());

        double xAB = x5 - x3;
        double yAB = y5 - y3;

        double xACC = x4 - x3;
        double yACC = y4 - y3;

        double xAPP = x2 - x3;
        double yAPP = y2 - y3;

        // Each pair of dot products checks that the ball's projection onto an edge falls between
        // that edge's two ends. Any check that fails returns false.
        if ((xAPP * xAB + yAPP * yAB) < 0)
        {
            return false;
        }

        if (((x2 - x5) * xAB + (y2 - y5) * yAB) > 0)
        {
            return false;
        }



        if ((xAPP * xACC + yAPP * yACC) < 0)
        {
            return false;
        }

        if (((x2 - x4) * xACC + (y2 - y4) * yACC) > 0)
        {
            return false;
        }

        return true;

    }

    /// <summary>
    /// Same rectangle test as IsBallInFront, but the box is 0.6 m wide and reaches 45 m straight
    /// behind the goalie.
    /// </summary>
    public bool IsBallBehind()
    {
        double x1 = Localizer.GetPosition().X;
        double y1 = Localizer.GetPosition().Y;
        double x2 = BallPosition.Value.X;
        double y2 = BallPosition.Value.Y;
        double x3 = x1 + (0.3 * Math.Cos(Localizer.GetHeading() - (Math.PI / 2)));
        double y3 = y1 + (0.3 * Math.Sin(Localizer.GetHeading() - (Math.PI / 2)));

        double x4 = x1 + (0.3 * Math.Cos(Localizer.GetHeading() + (Math.PI / 2)));
        double y4 = y1 + (0.3 * Math.Sin(Localizer.GetHeading() + (Math.PI / 2)));

        double x5 = x3 + 150 * (0.3) * Math.Cos(Localizer.GetHeading() + Math.PI);
        double y5 = y3 + 150 * (0.3) * Math.Sin(Localizer.GetHeading() + Math.PI);

        double xAB = x5 - x3;
        double yAB = y5 - y3;

        double xACC = x4 - x3;
        double yACC = y4 - y3;

        double xAPP = x2 - x3;
        double yAPP = y2 - y3;

        if ((xAPP * xAB + yAPP * yAB) < 0)
        {
            return false;
        }

        if (((x2 - x5) * xAB + (y2 - y5) * yAB) > 0)
        {
            return false;
        }



        if ((xAPP * xACC + yAPP * yACC) < 0)
        {
            return false;
        }

        if (((x2 - x4) * xACC + (y2 - y4) * yACC) > 0)
        {
            return false;
        }

        return true;

    }


    /// <summary>
    /// Builds a rectangle that starts 0.03 m past the point along point_angle. It spans the
    /// player-to-point distance on each side and runs that distance forward. The result is true
    /// only when the player lies inside it.
    /// </summary>
    public bool is_intercepting(Vector3 player, Vector3 point, double point_angle)
    {
        
        double distance = Geometry.Distance(player, point);
        
        double x1 = point.X + (0.03 * Math.Cos(point_angle));
        double y1 = point.Y + (0.03 * Math.Sin(point_angle));

        double x2 = x1 + (distance) * Math.Cos(point_angle - (Math.PI / 2));
        double y2 = y1 + (distance) * Math.Sin(point_angle - (Math.PI / 2));

        double x3 = x1 + (distance) * Math.Cos(point_angle + (Math.PI / 2));
        double y3 = y1 + (distance) * Math.Sin(point_angle + (Math.PI / 2));

        double x4 = x2 + (distance) * Math.Cos(point_angle);
        double y4 = y2 +(distance) * Math.Sin(point_angle);


        double xAB = x3 - x2;
        double yAB = y3 - y2;

        double xAPP = x4 - x2;
        double yAPP = y4 - y2;

        if ((player.X - x2) * xAB + (player.Y - y2) * yAB < 0)
        {
            return false;
        }

        if ((player.X - x3) * xAB + (player.Y - y3) * yAB > 0)
        {
            return false;
        }

        if ((player.X - x2) * xAPP + (player.Y - y2) * yAPP < 0)
        {
            return false;
        }

        if ((player.X - x4) * xAPP + (player.Y - y4) * yAPP > 0)
        {
            return false;
        }

        return true;
    }
    /// <summary>
    /// Returns true only when three conditions all hold. The goalie's X must be below the player's
    /// X plus 0.05. The line from the goalie through the player must reach point.X inside the
    /// allowed lane. The heading must be below π/2 or above 3π/2.
    /// </summary>
    public bool is_intercepting_enemy(Vector3 player, int target, Vector3 point, double point_angle)
    {
        Vector3 my_pos = Localizer.GetPosition();

        bool leftSide = false;
        bool rightSide = false;
        bool inFront = false;

        double myX = my_pos.X;
        double myY = my_pos.Y;
        double playerX = player.X;
        double playerY = player.Y;

        if (myX < playerX + 0.05)
        {
            leftSide = true;
        }

        double m;
        double b;
        double y;
        // When the goalie and player share nearly the same X, the slope is not used. A Y gap under
        // 0.25 m falls back to a heading-based estimate, and otherwise y is set to 10.
        if (Math.Abs(playerX - myX) > 0.04)
        {
            m = (playerY - myY) / (playerX - myX);
            b = myY - m * myX;
            y = m * point.X + b;
        }
        else
        {
            if (Math.Abs(playerY - myY) < 0.25)//player is within 0.25 m of x line catch
            {
                y = Math.Abs(point.X - myX) * Math.Sin(Localizer.GetHeading());
            }
            else
            {
                y = 10;
            }
        }
        // The lane narrows as the goalie advances: half-width 8 m below x = 2, 4 m below x = 6,
        // and 1 m beyond.
        double laneHalfWidth;
        if (Localizer.GetPosition().X < 2.0)
        {   // x < 2
            laneHalfWidth = 8.0;
        }
        else if (Localizer.GetPosition().X < 6.0)
        {   // 2 < x < 6
            laneHalfWidth = 4.0;
        }
        else
        {   // x > 6
            laneHalfWidth = 1.0;
        }
        // Near the centre (|Y| < 3.5) the lane is centred on point.Y. Farther out it is a fixed
        // band of |y| < 2.5.
        if (Math.Abs(Localizer.GetPosition().Y) < 3.5)
        {
            if (y < point.Y + laneHalfWidth && y > point.Y - laneHalfWidth)
            {
                inFront = true;
            }
            if (Localizer.GetHeading() < (Math.PI / 2) || Localizer.GetHeading() > (3 * (Math.PI / 2)))
            {
                rightSide = true;
            }
        }
        else
        {
            if (y < 2.5 && y > -2.5)
            {
                inFront = true;
            }
            if (Localizer.GetHeading() < (Math.PI / 2) || Localizer.GetHeading() > (3 * (Math.PI / 2)))
            {
                rightSide = true;
            }
        }

        if (leftSide)
        {
            if (inFront)
            {
                return rightSide;
            }
        }

        return false;
    }



    /// <summary>
    /// Decides the action to take given the current state of the player and the ball.
    /// </summary>
    /// <param name="state">Current environment and player state.</param>
    public override void Think(PerceptorState state)
    {
        try
        {
            base.Think(state);

            // Think does nothing this cycle while a kick or action is pending, unless
            // IsGetUpPending is set, or during the first 100 frames or startup. These early
            // returns come after base.Think, so the base perception update still runs.
            if (IsKickPending)
            {
                return;
            }
            if (IsActionQueued)
            {
                return;
            }

            if (!IsGetUpPending)
            {
                return;
            }

            if (CycleFrame < 100 || StartupPhase > 0)
            {
                return;
            }

            // awayFromCentre has hysteresis. It is cleared within 0.8 m of the centre line and set
            // beyond 1.3 m, so between the two it keeps its last value and the goalie does not
            // flicker between tasks.
            if (Math.Abs(Localizer.GetPosition().Y) <= 0.8)
            {
                awayFromCentre = false;

            }

            // Clearing is cancelled here, before the awayFromCentre check below reads it. This
            // lets a goalie that just stopped clearing start sidestepping in the same cycle.
            if (BallPosition.Value.X > SituationChecks.OwnPenaltyAreaX || Math.Abs(BallPosition.Value.Y) > 3)
            {
                clearingBall = false;
            }
            if (Math.Abs(Localizer.GetPosition().Y) > 1.3 && !clearingBall)
            {
                awayFromCentre = true;
            }


            if (BallPosition.HasValue)
            {
                was_closetoball = IsBallInFront();
                was_clear = IsBallBehind();
                new_shoot = isConnected();
                // If the ball is unseen this cycle, nearestTeammate keeps the previous cycle's value for
                // the check below.
                nearestTeammate = KickEvaluator.FindNearestTeammate(BallPosition.Value, out nearestTeammatePosition, out nearestTeammateDistance);
            }

            // The home spot is 0.5 m in front of the centre of the own goal line. Both the
            // return-to-goal trigger and its release are measured from it.
            Vector3 goalCentre = new Vector3(SituationChecks.OwnGoalLineX + 0.5, 0.0, 0.0);
            double ballDistance = Geometry.Distance(Localizer.GetPosition(), BallPosition.Value);
            double goalDistance = Geometry.Distance(Localizer.GetPosition(), goalCentre);
            // returningToGoal sends the goalie back to goalCentre. It is set once it is more than 1.5 m
            // from both goal and ball while another player is nearest the ball, and it stays set
            // until the goalie is within 0.5 m of goalCentre.
            if (goalDistance > 1.5 && ballDistance > 1.5 && nearestTeammate != UniformNumber)
            {
                returningToGoal = true;
                clearingBall = false;
            }
            else if (goalDistance < 0.5)
            {
                returningToGoal = false;
            }

            //this is the trigger for the clear action
            if (BallPosition.Value.X < SituationChecks.OwnPenaltyAreaX && Math.Abs(BallPosition.Value.Y) < 3   ||   ballDistance < 2)
            {
                TeamCoordinator.ClearingPlayer = TeamCoordinator.SelectClearingPlayer(this);
                int clearingPlayer = TeamCoordinator.ClearingPlayer;
                clearingBall = false;
                if (clearingPlayer == 1)
                {//this is the trigger for the sidemind to take turn to clear
                    clearingBall = true;
                    returningToGoal = false;
                }
            }

            if (BallPosition.HasValue)
            {
                // With consecutive frames, the new sample goes into slot 4 and the older slots
                // move down one place, so slots 3 and 4 both hold the newest position. Any gap
                // instead refills every slot with the current ball.
                if (CycleFrame - lastPositionFrame == 1)
                {
                    previousVectors[4] = BallPosition.Value;
                    previousVectors[0] = previousVectors[1];
                    previousVectors[1] = previousVectors[2];
                    previousVectors[2] = previousVectors[3];
                    previousVectors[3] = previousVectors[4];
                }
                else
                {
                    previousVectors[0] = BallPosition.Value;
                    previousVectors[1] = BallPosition.Value;
                    previousVectors[2] = BallPosition.Value;
                    previousVectors[3] = BallPosition.Value;
                    previousVectors[4] = BallPosition.Value;
                }
                lastPositionFrame = CycleFrame;
            }

            if (BallPolar.HasValue)
            {
                // Same shift-or-reset scheme as the position history. It is keyed on its own frame
                // counter because the polar reading can be present when the position is not.
                if (CycleFrame - lastDistanceFrame == 1)
                {
                    //previous ball distances
                    distToCompare[4] = BallPolar.Value.Distance;

                    distToCompare[0] = distToCompare[1];
                    distToCompare[1] = distToCompare[2];
                    distToCompare[2] = distToCompare[3];
                    distToCompare[3] = distToCompare[4];
                }
                else
                {
                    distToCompare[4] = BallPolar.Value.Distance;
                    distToCompare[0] = BallPolar.Value.Distance;
                    distToCompare[1] = BallPolar.Value.Distance;
                    distToCompare[2] = BallPolar.Value.Distance;
                    distToCompare[3] = BallPolar.Value.Distance;
                }
                lastDistanceFrame = CycleFrame;
            }

            // ball speed and where its path crosses the goal line
            if (BallPosition.HasValue && BallPolar.HasValue && Geometry.Distance(previousVectors[4], previousVectors[0]) > 0.0)
            {

                // The speed divides the distance drop across the window by 0.1. For example,
                // distances falling from 2.0 to 1.7 give 0.3 / 0.1 = 3.0, above the strictest 2.0
                // tier. Both crossing Ys use the oldest-to-newest ball direction, so they are
                // refreshed only while the ball has moved.
                double ballDirection = Geometry.Angle(previousVectors[0], previousVectors[4]);
                approachSpeed = (distToCompare[0] - distToCompare[4]) / 0.1;
                goalLineCrossingY = getYDist(ballDirection, previousVectors[4]);
                goalieCrossingY = getYDistAtGoalie(ballDirection, previousVectors[4]);
                rightLinePoint = GetLineRightVector();
                leftLinePoint = GetLineLeftVector();
            }

            //nearest opponent
            if (BallPosition.HasValue)
            {
                nearestOpponent = KickEvaluator.FindNearestOpponent(BallPosition.Value, out nearestOpponentPosition, out nearestOpponentDistance);
                // Null is replaced so later reads of nearestOpponentPosition never see an empty value.
                if (!nearestOpponentPosition.HasValue)
                {
                    nearestOpponentPosition = new Vector3(0, 0, 0);
                }
            }


            //walking action
            if (WalkFrames > 0 && WalkFrames < Walker.SumGridToEnd(CurrentBehaviour))
            {
                if (CurrentBehaviour == PlayerMotion.WalkTo && NextBehaviour != PlayerMotion.Turn && NextBehaviour != PlayerMotion.SmallTurn)
                {
                    Walker.DiscreteActionOneCycle();
                }
                else if (CurrentBehaviour == PlayerMotion.BackWalk)
                {
                    Walker.DiscreteActionOneCycle(1);
                }
                else if (CurrentBehaviour == PlayerMotion.SideWalkLeft)
                {
                    Walker.DiscreteActionLeft(2);
                }
                else if (CurrentBehaviour == PlayerMotion.SideWalkRight)
                {
                    Walker.DiscreteActionRight(2);
                }
                else if (CurrentBehaviour == PlayerMotion.SmallTurnBP || CurrentBehaviour == PlayerMotion.SmallTurn || NextBehaviour == PlayerMotion.SmallTurn)
                {
                    if (Walker.myFootSide == TurnSide.Right)
                    {
                        Walker.DiscreteActionLeftTurn(2);
                    }
                    else if (Walker.myFootSide == TurnSide.Left)
                    {
                        Walker.DiscreteActionRightTurn(2);
                    }
                    Walker.DiscreteActionFullSide(2);
                }
                else if (CurrentBehaviour == PlayerMotion.Turn || NextBehaviour == PlayerMotion.Turn)
                {
                    if (Walker.myFootSide == TurnSide.Right)
                    {
                        Walker.DiscreteActionLeft(2);
                    }
                    else if (Walker.myFootSide == TurnSide.Left)
                    {
                        Walker.DiscreteActionRight(2);
                    }
                    HingeControlFunctions.MoveToWithGain(Body.LLJ6, Angle.FromRadians(0), 2);
                    HingeControlFunctions.MoveToWithGain(Body.RLJ6, Angle.FromRadians(0), 2);
                }
                else if (CurrentBehaviour == PlayerMotion.TurnTowardsBall || CurrentBehaviour == PlayerMotion.TurnTowardsBall2)
                {
                    Walker.DiscreteAction(2);
                }
                else
                {
                    Walker.DiscreteActionStep();
                }
                WalkFrames++;
            }
            else if (WalkFrames == Walker.SumGridToEnd(CurrentBehaviour))// finished looping time to stop
            {
                WalkFrames = 0;
                CurrentBehaviour = PlayerMotion.Idle;
                NextBehaviour = PlayerMotion.Idle;
                ActionFrame = 0;
            }
            else if (IsWalkInterrupted && !KickEvaluator.HasMultipleForces(Percepts))
            {
                if (CurrentBehaviour == PlayerMotion.WalkTo)
                {
                    StartBehaviour(PlayerMotion.WalkTo, LastTargetPosition, null, false, new string[]
                    {
                        StringTable.Lookup(-2094383344),
                        StringTable.Lookup(-2094383245),
                        WalkDistance.ToString(),
                        StringTable.Lookup(-2094383353),
                        StringTable.Lookup(-2094383274)
                    });
                }
                else if (CurrentBehaviour == PlayerMotion.BackWalk)
                {
                    StartBehaviour(PlayerMotion.BackWalk, LastTargetPosition, null, false, new string[]
                    {
                        WalkDistance.ToString(),
                        StringTable.Lookup(-2094383283),
                        StringTable.Lookup(-2094383274)
                    });
                }
                else if (CurrentBehaviour == PlayerMotion.SideWalkLeft || CurrentBehaviour == PlayerMotion.SideWalkRight)
                {
                    StartBehaviour(CurrentBehaviour, LastTargetPosition, null, false, new string[]
                    {
                        StringTable.Lookup(-2094383429),
                        StringTable.Lookup(-2094383245)
                    });
                }
                else if (CurrentBehaviour == PlayerMotion.Turn)
                {
                    StartBehaviour(PlayerMotion.Turn, LastTargetPosition, null, false, new string[]
                    {
                        StringTable.Lookup(-2094383344),
                        StringTable.Lookup(-2094383245),
                        StringTable.Lookup(-2094383274)
                    });
                }
                else if (CurrentBehaviour == PlayerMotion.SmallTurn || CurrentBehaviour == PlayerMotion.SmallTurnBP)
                {
                    StartBehaviour(CurrentBehaviour, LastTargetPosition, null, false, new string[]
                    {
                        StringTable.Lookup(-2094383429),
                        StringTable.Lookup(-2094383352),
                        StringTable.Lookup(-2094383274)
                    });
                }
                else if (CurrentBehaviour == PlayerMotion.TurnTowardsBall)
                {
                    StartBehaviour(PlayerMotion.TurnTowardsBall, BallPosition.Value, null, false, new string[]
                    {
                        StringTable.Lookup(-2094383437),
                        StringTable.Lookup(-2094383442)
                    });
                }
            }
            else if (IsWalkInterrupted && KickEvaluator.HasMultipleForces(Percepts))
            {
                // Each interrupted cycle takes 1 m off the walk, then gives it back while fewer
                // than 6 retries have run and the distance is under 2. For example, 1.5 m becomes
                // 0.5 and then 1.5 again, whereas 3.0 becomes 2.0 and stays there. After six
                // retries the distance shrinks until it is 1 m or less, and the walk stops being
                // restarted.
                if (WalkDistance > 1.0)
                {
                    WalkDistance -= 1.0;
                }
                if (WalkTimer < 6 && WalkDistance < 2.0)
                {
                    WalkDistance += 1.0;
                }
                StartTicks = ActionFrame;
                if (CurrentBehaviour == PlayerMotion.TurnTowardsBall || CurrentBehaviour == PlayerMotion.TurnTowardsBall2)
                {
                    if (PendingBehaviourType == PlayerMotion.Stop)
                    {
                        WalkFrames = 1;
                        WalkTimer = 0;
                        IsWalkInterrupted = false;
                        WalkDistance = 8.0;
                    }
                    else
                    {
                        WalkFrames = 0;
                        WalkTimer = 0;
                        IsWalkInterrupted = false;
                        WalkDistance = 8.0;
                        CurrentBehaviour = PlayerMotion.Idle;
                        NextBehaviour = PlayerMotion.Idle;
                        ActionFrame = 0;
                    }
                }
                else
                {
                    // WalkTo and BackWalk restart only while more than 1 m remains. Once it is
                    // used up they fall through to the Stop-pending or Idle branches at the end of
                    // this chain.
                    if ((CurrentBehaviour == PlayerMotion.WalkTo || CurrentBehaviour == PlayerMotion.BackWalk) && WalkDistance > 1.0)
                    {
                        if (CurrentBehaviour == PlayerMotion.WalkTo)
                        {
                            StartBehaviour(PlayerMotion.WalkTo, LastTargetPosition, null, false, new string[]
                            {
                                StringTable.Lookup(-2094383344),
                                StringTable.Lookup(-2094383245),
                                WalkDistance.ToString(),
                                StringTable.Lookup(-2094383353),
                                StringTable.Lookup(-2094383274)
                            });
                        }
                        else if (CurrentBehaviour == PlayerMotion.BackWalk)
                        {
                            StartBehaviour(PlayerMotion.BackWalk, LastTargetPosition, null, false, new string[]
                            {
                                WalkDistance.ToString(),
                                StringTable.Lookup(-2094383283),
                                StringTable.Lookup(-2094383274)
                            });
                        }
                        WalkTimer++;
                    }
                    else if (CurrentBehaviour == PlayerMotion.SideWalkLeft || CurrentBehaviour == PlayerMotion.SideWalkRight)
                    {
                        if (PendingBehaviourType == PlayerMotion.Stop)
                        {
                            StartBehaviour(CurrentBehaviour, LastTargetPosition, null, false, new string[]
                            {
                                StringTable.Lookup(-2094383429),
                                StringTable.Lookup(-2094383245)
                            });
                            WalkFrames = 1;
                            WalkTimer = 0;
                            IsWalkInterrupted = false;
                            WalkDistance = 8.0;
                        }
                        else
                        {
                            WalkFrames = 0;
                            WalkTimer = 0;
                            IsWalkInterrupted = false;
                            WalkDistance = 8.0;
                            CurrentBehaviour = PlayerMotion.Idle;
                            NextBehaviour = PlayerMotion.Idle;
                            ActionFrame = 0;
                        }
                    }
                    else if (CurrentBehaviour == PlayerMotion.SmallTurnBP)
                    {
                        if (PendingBehaviourType == PlayerMotion.Stop)
                        {
                            // For the turning behaviours with a Stop pending, the turn restarts
                            // toward X = 0 at the goalie's own Y, and WalkFrames is set to 1 so
                            // the step loop above drives it.
                            StartBehaviour(CurrentBehaviour, new Vector3(0.0, Localizer.GetPosition().Y, 0.0), null, false, new string[]
                            {
                                StringTable.Lookup(-2094383429),
                                StringTable.Lookup(-2094383352),
                                StringTable.Lookup(-2094383274)
                            });
                            WalkFrames = 1;
                            WalkTimer = 0;
                            IsWalkInterrupted = false;
                            WalkDistance = 8.0;
                        }
                        else
                        {
                            WalkFrames = 0;
                            WalkTimer = 0;
                            IsWalkInterrupted = false;
                            WalkDistance = 8.0;
                            CurrentBehaviour = PlayerMotion.Idle;
                            NextBehaviour = PlayerMotion.Idle;
                            ActionFrame = 0;
                        }
                    }
                    else if (CurrentBehaviour == PlayerMotion.SmallTurn)
                    {
                        if (PendingBehaviourType == PlayerMotion.Stop)
                        {
                            StartBehaviour(PlayerMotion.SmallTurn, new Vector3(0.0, Localizer.GetPosition().Y, 0.0), null, false, new string[]
                            {
                                StringTable.Lookup(-2094383429),
                                StringTable.Lookup(-2094383352),
                                StringTable.Lookup(-2094383274)
                            });
                            WalkFrames = 1;
                            WalkTimer = 0;
                            IsWalkInterrupted = false;
                            WalkDistance = 8.0;
                        }
                        else
                        {
                            WalkFrames = 0;
                            WalkTimer = 0;
                            IsWalkInterrupted = false;
                            WalkDistance = 8.0;
                            CurrentBehaviour = PlayerMotion.Idle;
                            NextBehaviour = PlayerMotion.Idle;
                            ActionFrame = 0;
                        }
                    }
                    else if (CurrentBehaviour == PlayerMotion.Turn)
                    {
                        if (PendingBehaviourType == PlayerMotion.Stop)
                        {
                            StartBehaviour(PlayerMotion.Turn, new Vector3(0.0, Localizer.GetPosition().Y, 0.0), null, false, new string[]
                            {
                                StringTable.Lookup(-2094383344),
                                StringTable.Lookup(-2094383245),
                                StringTable.Lookup(-2094383274)
                            });
                            WalkFrames = 1;
                            WalkTimer = 0;
                            IsWalkInterrupted = false;
                            WalkDistance = 8.0;
                        }
                        else
                        {
                            WalkFrames = 0;
                            WalkTimer = 0;
                            IsWalkInterrupted = false;
                            WalkDistance = 8.0;
                            CurrentBehaviour = PlayerMotion.Idle;
                            NextBehaviour = PlayerMotion.Idle;
                            ActionFrame = 0;
                        }
                    }
                    else if (PendingBehaviourType == PlayerMotion.Stop)
                    {
                        WalkFrames = 1;
                        WalkTimer = 0;
                        IsWalkInterrupted = false;
                        WalkDistance = 8.0;
                        if (CurrentBehaviour == PlayerMotion.WalkTo)
                        {
                            Walker.DiscreteActionFullSide(1);
                        }
                        else if (CurrentBehaviour == PlayerMotion.BackWalk)
                        {
                            Walker.DiscreteActionOneCycle(1);
                        }
                    }
                    else
                    {
                        WalkFrames = 0;
                        WalkTimer = 0;
                        IsWalkInterrupted = false;
                        WalkDistance = 8.0;
                        CurrentBehaviour = PlayerMotion.Idle;
                        NextBehaviour = PlayerMotion.Idle;
                        ActionFrame = 0;
                    }
                }
            }
            else if (CurrentBehaviour != PlayerMotion.GetupFromBack && CurrentBehaviour != PlayerMotion.GetupFromBelly)
            {
                Polar? localBallPosition = state.BallPosition;
                if (localBallPosition == null)
                {
                    tickCounter++;
                }
                else
                {
                    tickCounter = 0;
                }
                // A kick that is already the current behaviour is restarted every cycle, which
                // takes priority over any new decision.
                if (BallPosition.HasValue)
                {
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
                    else
                    {
                        // The goalie counts as out of position when it is more than 0.5 m past a
                        // touchline, more than 0.5 m past the goal-line X, or behind its own goal
                        // line within 1 m of centre.
                        bool outOfPosition = Math.Abs(Localizer.GetPosition().Y) >= SituationChecks.TouchlineY + 0.5
                            || Math.Abs(Localizer.GetPosition().X) >= SituationChecks.OpponentGoalLineX + 0.5
                            || (Localizer.GetPosition().X < SituationChecks.OwnGoalLineX && Math.Abs(Localizer.GetPosition().Y) < 1.0);
                        bool ballInGoalMouth = BallPosition.Value.X < SituationChecks.OwnGoalLineX + 0.5 && Math.Abs(BallPosition.Value.Y) < 1.0 && Math.Abs(Localizer.GetPosition().Y) < 1.0;
                        // Four tiers ask for less speed the closer the ball is. Within 3.5 m of
                        // the goal line the ball needs more than 2.0, within 2.5 m more than 1.5,
                        // within 2.0 m more than 1.0, and between 0.5 and 1.5 m more than 0.5.
                        // Every tier also needs both crossing Ys within 1 m and the ball moving
                        // toward negative X. For example, a ball 2.2 m out at speed 1.8 passes the
                        // second tier.
                        bool shotIncoming =
                            (BallPosition.Value.X < SituationChecks.OwnGoalLineX + 3.5 && approachSpeed > 2.0 && Math.Abs(goalLineCrossingY) < 1.0 && Math.Abs(goalieCrossingY) < 1.0 && IsGoalVectorRight(previousVectors[0], previousVectors[4]))
                            || (BallPosition.Value.X < SituationChecks.OwnGoalLineX + 2.5 && approachSpeed > 1.5 && Math.Abs(goalLineCrossingY) < 1.0 && Math.Abs(goalieCrossingY) < 1.0 && IsGoalVectorRight(previousVectors[0], previousVectors[4]))
                            || (BallPosition.Value.X < SituationChecks.OwnGoalLineX + 2.0 && approachSpeed > 1.0 && Math.Abs(goalLineCrossingY) < 1.0 && Math.Abs(goalieCrossingY) < 1.0 && IsGoalVectorRight(previousVectors[0], previousVectors[4]))
                            || (BallPosition.Value.X < SituationChecks.OwnGoalLineX + 1.5 && BallPosition.Value.X > SituationChecks.OwnGoalLineX + 0.5 && approachSpeed > 0.5 && Math.Abs(goalLineCrossingY) < 1.0 && Math.Abs(goalieCrossingY) < 1.0 && IsGoalVectorRight(previousVectors[0], previousVectors[4]));

                        if (outOfPosition && CurrentBehaviour != PlayerMotion.TurnTowardsBall && !ballInGoalMouth)
                        {
                            ExecuteCommand(new ApproachAction(new Vector3(0, 0, 0)));
                        }
                        else if (shotIncoming)
                        {
                            // A dive needs the crossing to be between 0.2 and 0.8 m from the
                            // goalie and on the matching side. When the crossing is more than 0.8
                            // m away the goalie sidesteps instead. A near but unbracketed crossing
                            // starts nothing this cycle.
                            if (StringTable.Lookup(-2094385548).Equals(GetDifference(goalieCrossingY, rightLinePoint, leftLinePoint)) && Math.Abs(Localizer.GetPosition().Y - goalieCrossingY) >= 0.2 && Math.Abs(Localizer.GetPosition().Y - goalieCrossingY) <= 0.8)
                            {
                                StartBehaviour(PlayerMotion.DiveLeft, null, null, false, new string[0]);
                            }
                            else if (StringTable.Lookup(-2094385561).Equals(GetDifference(goalieCrossingY, rightLinePoint, leftLinePoint)) && Math.Abs(Localizer.GetPosition().Y - goalieCrossingY) >= 0.2 && Math.Abs(Localizer.GetPosition().Y - goalieCrossingY) <= 0.8)
                            {
                                StartBehaviour(PlayerMotion.DiveRight, null, null, false, new string[0]);
                            }
                            else if (StringTable.Lookup(-2094385596).Equals(GetDifference(goalieCrossingY, rightLinePoint, leftLinePoint)))
                            {
                                // The goalie walks right when its own Y exceeds the crossing by at
                                // least 0.8 m, and left in every other far case.
                                if (Localizer.GetPosition().Y - goalieCrossingY >= 0.8)
                                {
                                    StartBehaviour(PlayerMotion.SideWalkRight, BallPosition.Value, null, false, new string[]
                                    {
                                        StringTable.Lookup(-2094385731),
                                        StringTable.Lookup(-2094383245)
                                    });
                                }
                                else
                                {
                                    StartBehaviour(PlayerMotion.SideWalkLeft, BallPosition.Value, null, false, new string[]
                                    {
                                        StringTable.Lookup(-2094385731),
                                        StringTable.Lookup(-2094383245)
                                    });
                                }
                            }
                        }
                        else
                        {
                            // Fallback priority, highest first: return to the goal centre, clear,
                            // go behind the ball toward the opponent goal once more than 0.8 m off
                            // the line, block when the ball X is under a quarter of the own goal
                            // line X and more than 0.3 m off in Y, sidestep back to the centre
                            // line, and finally face the ball. Both remaining branches choose
                            // FaceBall.
                            if (returningToGoal)
                            {
                                ExecuteCommand(new ApproachAction(goalCentre));
                            }
                            else if (clearingBall)
                            {
                                ExecuteActionType(PlayerTask.ClearBallDefender);
                            }
                            else if ((Localizer.GetPosition().X > SituationChecks.OwnGoalLineX + 0.8))
                            {
                                ExecuteCommand(new GoBehindBallAction(SituationChecks.OpponentGoalCentre));
                            }
                            else if (BallPosition.Value.X < SituationChecks.OwnGoalLineX / 4 &&
                                (Math.Abs(BallPosition.Value.Y - Localizer.GetPosition().Y) > 0.3))
                            {

                                ExecuteActionType(PlayerTask.BlockGoalGoalie);
                            }
                            else if (awayFromCentre)
                            {
                                ExecuteActionType(PlayerTask.SideWalkGoalie);
                            }
                            else if ((tickCounter > 50 || BallPosition.Value.X - Localizer.GetPosition().X < 0.3) && (Localizer.GetPosition().X > SituationChecks.OwnGoalLineX + 0.3))
                            {

                                ExecuteActionType(PlayerTask.FaceBall);
                            }
                            else
                            {
                                ExecuteActionType(PlayerTask.FaceBall);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception from the cycle is caught and printed as message, source and full text.
            // Think then returns normally, with nothing new issued for the rest of that cycle.
            string[] array = new string[6];
            array[0] = StringTable.Lookup(-2094385750);
            array[1] = ex.Message;
            array[2] = StringTable.Lookup(-2094384663);
            array[3] = ex.Source;
            array[4] = StringTable.Lookup(-2094385774);
            array[5] = ex.ToString();
            Console.WriteLine(string.Concat(array));
        }
    }
}
