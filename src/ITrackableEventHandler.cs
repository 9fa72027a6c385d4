/// <summary>
/// The handler receives both the old status and the new one, so it can react to transitions.
/// </summary>
public interface ITrackableEventHandler
{
    //   Implement this method to receive trackable change events

    void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
}
