/// <summary>
/// Contract for objects that can refill their ammunition on request.
/// </summary>
public interface AmmoSupport
{
	void ReloadAmmo();
}
