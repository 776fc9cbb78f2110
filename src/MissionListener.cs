/// <summary>
/// Callbacks notified when a mission starts and when it finishes.
/// </summary>
public interface MissionListener
{
	void MissionStarted();
	
	void MissionFinished();
}
