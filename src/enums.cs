/*
 * Declares an alignment choice and three ordered water quality levels.
 */
using UnityEngine;

public enum Alignment{
	None,
	LeftTop,
	RightTop,
	LeftBot,
	RightBot,
	MiddleTop,
	MiddleBot
}
public enum WaterQuality{
	High = 2,
	Medium = 1,
	Low = 0
}
