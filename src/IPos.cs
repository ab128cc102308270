using System;

/// <summary>
/// Screen anchor flags for Button and GuiImg2.
/// </summary>
[Serializable]
public class IPos {
	public bool CenterX;
	public bool CenterY;
	public bool Left;
	public bool Right;
	public bool Top;
	public bool Bottom;
}
