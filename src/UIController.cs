using UnityEngine;

// A screen; a hidden one stays active
public class UIController : MonoBehaviour
{
	private static UIController current;
	private UIController previous;

	public bool show { get; private set; }

	public virtual void Show ()
	{
		if (current != null && current != this)
		{
			previous = current;
			current.Hide ();
		}
		current = this;
		show = true;
	}

	public void Hide ()
	{
		show = false;
	}

	public virtual void Back ()
	{
		Hide ();
		if (previous != null)
		{
			current = null; // the screen shown again keeps its own previous
			previous.Show ();
		}
	}
}
