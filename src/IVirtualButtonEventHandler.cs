/// <summary>
/// Press and release arrive as separate calls, each naming the virtual button.
/// </summary>
public interface IVirtualButtonEventHandler
{

  //   Implement this method to receive button pressed events

    void OnButtonPressed(VirtualButtonBehaviour vb);

  //   Implement this method to receive button released events

    void OnButtonReleased(VirtualButtonBehaviour vb);
}
