/*
 * Describes a SideWalkLeft motion with a speed (default 8) and a time (default 0.45), read and
 * written through Width and Step.
 */
using System;

sealed class SideWalkLeftAction : ValueWrapper
{
    private double speed;
    private double time;

    public SideWalkLeftAction()
    {
        initialisePublicPropertiesToDefault();
    }

    public SideWalkLeftAction(params string[] args)
    {
        initialisePublicPropertiesToDefault();
        if (args.Length > 0)
        {
            speed = Convert.ToDouble(args[0]);
            if (args.Length > 1)
            {
                time = Convert.ToDouble(args[1]);
            }
        }
    }

    public SideWalkLeftAction(double speed, double time)
    {
        initialisePublicPropertiesToDefault();
        this.speed = speed;
        this.time = time;
    }

    public double Width()
    {
        return speed;
    }

    public void Width(double speed)
    {
        this.speed = speed;
    }

    public double Step()
    {
        return time;
    }

    public void Step(double time)
    {
        this.time = time;
    }

    private void initialisePublicPropertiesToDefault()
    {
        Value = PlayerMotion.SideWalkLeft;
        speed = 8;
        time = 0.45;
    }
}
