using UnityEngine;

/// <summary>
/// Counting segment selection mode.
/// </summary>
public enum SegmentSelectionMode { RoundRobin, Random }

/// <summary>
/// Determines the procedure to take when we encounter a line that is too long to fit the max characters per
/// line setting -- do we 'round' the line, i.e. cut off extra characters to make it fit, or do we extend the line
/// past the normal limit to preserve the integrity of the word?
/// </summary>
public enum LineOverflowMode {
	/// <summary>
	/// Values keep declaration order, so Round is 0, Shrink 1 and Extend 2 as integers.
	/// </summary>
	Round,
	Shrink,
	Extend
}
