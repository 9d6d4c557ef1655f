using System;

/// <summary>
/// Pairs a uniform number with a score so lists can be sorted.
/// </summary>
class PlayerScore
{
    public int PlayerNumber;
    public double Score;

    public PlayerScore(int index, double value)
    {
        PlayerNumber = index;
        Score = value;
    }//PlayerScore

    /// <summary>
    /// Sort Highest to Lowest
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public static int CompareDescending(PlayerScore x, PlayerScore y)
    {
        // Negating the ascending result reverses the order; NaN compares below every number, so it
        // sorts last here.
        return (x.Score.CompareTo(y.Score)) * -1;
    }//CompareDescending

    /// <summary>
    /// Sort Lowest to Highest
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public static int CompareAscending(PlayerScore x, PlayerScore y)
    {
        return x.Score.CompareTo(y.Score);
    }//CompareAscending

}//class PlayerScore
