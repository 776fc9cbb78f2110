/// <summary>
/// A text view whose count setter writes the number as text.
/// </summary>
public class MedalsInfo : UIText
{
	public int count
	{
		set { text = value.ToString (); }
	}
}
