using UnityEngine;

/// <summary>
/// Defines transform to apply to the tile.
/// </summary>
[System.Flags]
public enum tk2dTileFlags
{
	None		= 0,
	/// <summary>
	/// These are high bits 24 to 26 that combine with |; for example, FlipX | Rot90 is 0x05000000.
	/// </summary>
	FlipX 		= 1 << 24,	// Flip tile horizontally
	FlipY 		= 1 << 25,	// Flip tile vertically
	Rot90		= 1 << 26,	// Rotate tile by 90 degrees clockwise
}
