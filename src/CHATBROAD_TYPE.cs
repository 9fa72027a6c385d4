/// <summary>
/// Labels of the chat/broadcast window (UIChatBroad.STATE_curlabel); 0 is no label, and the value
/// minus one indexes the L2 radio buttons.
/// </summary>
public static class CHATBROAD_TYPE
{
    public const int CHATBROAD_TYPE_WORLDMESSAGE = 1;
    public const int CHATBROAD_TYPE_CHAT = 2;
}
