/// <summary>
/// The handler is called on tracker updates.
/// </summary>
public interface ITrackerEventHandler
{
    //   Implement this method to receive tracker update events
    void OnTrackablesUpdated();
}
