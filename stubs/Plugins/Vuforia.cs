// Stands in for the Vuforia (QCAR) augmented-reality plug-in: its image targets (TrackableBehaviour) and
// virtual buttons (VirtualButtonBehaviour). There is no AR camera here, so no target is ever tracked and no
// virtual button is ever pressed: the game's ITrackableEventHandler and IVirtualButtonEventHandler are
// never called.
using UnityEngine;

public class TrackableBehaviour : MonoBehaviour
{
    public enum Status
    {
    }
}

public class VirtualButtonBehaviour : MonoBehaviour
{
}
