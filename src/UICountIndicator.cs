/// <summary>
/// A view holding a count that only SetCount changes.
/// </summary>
public class UICountIndicator : UIView
{
	public int count { get; private set; }

	public void SetCount (int count)
	{
		this.count = count;
	}
}
