using System;
using System.Linq;

namespace Gallevik
{
  /// <summary>
  /// @збірник функцій.
  /// </summary>
  internal static class Geometry
  {
    /// <summary>
    /// @повертає відстань між двома точками.
    /// </summary>
    /// <param name="from">перша точка.</param>
    /// <param name="to">друга точка.</param>
    /// <returns>відстань між двома точками.</returns>
    public static double Distance(TinMan.Vector3 from, TinMan.Vector3 to)
    {
      // Only X and Y are used, so Z is ignored and the distance is measured in the ground plane.
      // For example, (0,0,5) to (3,4,0) gives 5.
      return Math.Sqrt(Math.Pow(to.X - from.X, 2.0) + Math.Pow(to.Y - from.Y, 2.0));
    }//Distance
    /// <summary>
    /// @повертає кут між двома точками.
    /// </summary>
    /// <param name="from">перша точка.</param>
    /// <param name="to">друга точка.</param>
    /// <returns>кут між двома точками.</returns>
    public static double Slope(TinMan.Vector3 from, TinMan.Vector3 to)
    {
      // The range is only -π/2..π/2, so opposite directions give the same result. Equal X values
      // divide by zero, which gives ±π/2, or NaN when both points coincide.
      return Math.Atan((to.Y - from.Y)/(to.X - from.X)); 
    }//Slope
    /// <summary>
    /// @повертає кут між двома точками.
    /// </summary>
    /// <param name="from">перша точка.</param>
    /// <param name="to">друга точка.</param>
    /// <returns>кут між двома точками.</returns>
    public static double Angle(TinMan.Vector3 from, TinMan.Vector3 to)
    {
      // Atan2 keeps the quadrant, giving -π..π. For example, from (0,0) to (-1,-1) this gives
      // -3π/4, where Slope gives π/4.
      return Math.Atan2(to.Y - from.Y, to.X - from.X);
    }//Angle
    /// <summary>
    /// @повертає точку, в якій закінчується полярний вектор.
    /// </summary>
    /// <param name="origin">початок вектора.</param>
    /// <param name="polar">полярний вектор.</param>
    /// <returns>точка, в якій закінчується вектор.</returns>
    public static TinMan.Vector3 Project(TinMan.Vector3 origin, TinMan.Polar polar)
    {
      // Z is always 0, so the projected point lies on the ground plane whatever origin.Z is.
      var point = new TinMan.Vector3(origin.X + polar.Distance * polar.Theta.Cos,
        origin.Y + polar.Distance * polar.Theta.Sin, 0.0);
      return point;
    }//Project
    /// <summary>
    /// @возвращает максимальный элемент в столбце.
    /// </summary>
    /// <param name="matrix">матрица.</param>
    /// <param name="column">номер столбца.</param>
    /// <returns>максимальный элемент в столбце.</returns>
    public static double ColumnMax(double[,] matrix, int column)
    {
      // The search starts at -1.0, so a matrix with no rows, or with every value below -1, returns
      // -1.0.
      var max = -1.0;
      for (var i = 0; i < matrix.GetLength(0); ++i)
      {
        if (matrix[i, column] > max)
          max = matrix[i, column];
      }//for
      return max;
    }//ColumnMax
    /// <summary>
    /// @возвращает минимальный элемент в столбце.
    /// </summary>
    /// <param name="matrix">матрица.</param>
    /// <param name="column">номер столбца.</param>
    /// <returns>минимальный элемент в столбце.</returns>
    public static double ColumnMin(double[,] matrix, int column)
    {
      // The search starts at 1e8, so a matrix with no rows, or with every value above 1e8, returns
      // 1e8.
      var min = 100000000.0;
      for (var i = 0; i < matrix.GetLength(0); ++i)
      {
        if (matrix[i, column] < min)
          min = matrix[i, column];
      }//for
      return min;
    }//ColumnMin
  }//Geometry
}
