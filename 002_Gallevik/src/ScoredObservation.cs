/*
 * Holds one observed object's number, polar location, offset vector, range, heading, rank, score
 * and index, with an ascending score comparison for sorting and a console summary.
 */
using System;
using TinMan;

public sealed class ScoredObservation {
	public int number;

	public Polar location;

	public Vector3 offset;
	/// <summary>
	/// Read-only view of offset.
	/// </summary>
	public Vector3 Position { get { return offset; } }

	public double range;

	public double heading;

	public int rank;

	public double score;

	public int index;

	public ScoredObservation() {
	}

	/// <summary>
	/// Ascending by score; usable as a Comparison for List.Sort.
	/// </summary>
	public static int CompareByScore(ScoredObservation first, ScoredObservation second) {
		return first.score.CompareTo(second.score);
	}

	public void PrintSummary() {
		// Prints only number, location and offset.
		Console.WriteLine(string.Concat(StringTable.Lookup(-2094385796), number, StringTable.Lookup(-2094385822), location, StringTable.Lookup(-2094385839), offset));
	}
}
