/// <summary>
/// A class with no members.
/// </summary>
public class UITouch
{
}
