/// <summary>
/// A view holding one text string, which Screen prints when it is not empty.
/// </summary>
public class UIText : UIView
{
	public string text;
}
