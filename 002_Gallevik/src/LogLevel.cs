/// <summary>
/// Where DebugLogger writes: nowhere, or to the text box.
/// </summary>
public enum LogLevel
{
	None,
	TextBox,
}
