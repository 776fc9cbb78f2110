/// <summary>
/// Receiver for requests to lower or raise points by a value.
/// </summary>
public interface PointsLogicDelegate
{
	void DecreasePoints( int value );
	
	void IncreasePoints( int value );
}
