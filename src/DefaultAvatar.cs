/// <summary>
/// The dog's clothes slots.
/// </summary>
public class DefaultAvatar
{
    /// <summary>
    /// Slot indices of AlterAvatar's clothes arrays; cloth_num is the number of slots.
    /// </summary>
    public enum OWN_DOG_CLOTH
    {
        cloth_head,
        cloth_body,
        cloth_eye,
        cloth_foot,
        cloth_neck,
        cloth_num
    }
}
