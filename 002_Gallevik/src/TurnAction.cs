/*
 * Describes a Turn motion with an angle (default 2.8), a distance (default 0.35) and a backwards
 * flag (default false), read and written through Radius, Speed and Mirror.
 */
using System;

sealed class TurnAction : ValueWrapper
{
    private double angle;
    private double distance;
    private bool backwards;

    public TurnAction()
    {
        initialisePublicPropertiesToDefault();
    }

    /// <summary>
    /// Arguments apply by position, and any missing ones keep their defaults. The third goes
    /// through Convert.ToBoolean, which accepts "true" or "false" in any case and throws
    /// FormatException for other text. Example: ("1.5") gives angle 1.5, distance 0.35, not
    /// backwards.
    /// </summary>
    public TurnAction(params string[] args)
    {
        initialisePublicPropertiesToDefault();
        if (args.Length > 0)
        {
            angle = Convert.ToDouble(args[0]);
            if (args.Length > 1)
            {
                distance = Convert.ToDouble(args[1]);
                if (args.Length > 2)
                {
                    backwards = Convert.ToBoolean(args[2]);
                }
            }
        }
    }

    /// <summary>
    /// Defaults run first so Value is set before the three values are overwritten.
    /// </summary>
    public TurnAction(double angle, double distance, bool backwards)
    {
        initialisePublicPropertiesToDefault();
        this.angle = angle;
        this.distance = distance;
        this.backwards = backwards;
    }

    public double Radius()
    {
        return angle;
    }
    public void Radius(double angle)
    {
        this.angle = angle;
    }
    public double Speed()
    {
        return distance;
    }
    public void Speed(double distance)
    {
        this.distance = distance;
    }
    public bool Mirror()
    {
        return backwards;
    }
    public void Mirror(bool backwards)
    {
        this.backwards = backwards;
    }

    private void initialisePublicPropertiesToDefault()
    {
        Value = PlayerMotion.Turn;
        angle = 2.8;
        distance = 0.35;
        backwards = false;
    }
}
