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
/// <summary>
/// Low to High map to 0 to 2, so integer order follows quality order.
/// </summary>
public enum WaterQuality{
	High = (int) 2,
	Medium = (int) 1,
	Low = (int) 0
}
