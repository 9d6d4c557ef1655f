using System;

/// <summary>
/// Carries PlayerMotion.TurnTowardsBall2. TurnRate reads angle, MinDistance reads distance, and
/// Mode reads rottype; the mode setter is SetMode. Defaults are 10.5, 0 and 0.
/// </summary>
sealed class TurnTowardsBall2Action : ValueWrapper
{
    double angle;
    double distance;
    int rottype;

    public TurnTowardsBall2Action()
    {
        initialisePublicPropertiesToDefault();
    }

    /// <summary>
    /// Positional parsing. The third argument must be an integer string: "1.5" throws
    /// FormatException.
    /// </summary>
    public TurnTowardsBall2Action(params string[] args)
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
                    rottype = Convert.ToInt32(args[2]);
                }
            }
        }
    }

    public TurnTowardsBall2Action(double angle, double distance, int rottype)
    {
        // Defaults run first so Value is set before the three fields are overwritten.
        initialisePublicPropertiesToDefault();

        this.angle = angle;
        this.distance = distance;
        this.rottype = rottype;
    }

    public double TurnRate()
    {
        return angle;
    }
    public void TurnRate(double angle)
    {
        this.angle = angle;
    }
    public double MinDistance()
    {
        return distance;
    }
    public void MinDistance(double distance)
    {
        this.distance = distance;
    }
    public int Mode()
    {
        return rottype;
    }
    public void SetMode(int rottype)
    {
        this.rottype = rottype;
    }
    private void initialisePublicPropertiesToDefault()
    {
        Value = PlayerMotion.TurnTowardsBall2;
        angle = 10.5;
        distance = 0;
        rottype = 0;
    }
}
