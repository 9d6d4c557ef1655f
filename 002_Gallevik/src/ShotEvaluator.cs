/*
 * Decides whether a shot may be taken for the agent given at construction: the ball must be seen,
 * its X above 7.5, the given vector's Y within 1.2, and ready true.
 */
using System;
using TinMan;

class ShotEvaluator
{
    SoccerAgent agent;


    public ShotEvaluator(SoccerAgent owner)
    {
        agent = owner;
    }


    public bool CanShoot(Vector3 v1, bool ready)
    {
        if (agent.BallPolar.HasValue)
        {
            if (agent.BallPosition.Value.X > 7.5f && Math.Abs(v1.Y) < 1.2)
            {
                if (ready)
                {
                    return true;
                }
            }
        }
        return false;
    }


}//class ShotEvaluator
