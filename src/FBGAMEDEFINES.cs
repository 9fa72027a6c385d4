/// <summary>
/// Tuning values of the fetch-ball mini game (speeds per second, heights in world units).
/// </summary>
public class FBGAMEDEFINES
{
    public static float cameraFollowSpeed = 2f;

    public static float runSpeed = 8f;
    public static float walkSpeed = 2f;
    public static float turnSpeed = 360f;
    public static float walkTurnSpeed = 180f;
    public static float jumpUpSpeed = 6f;
    public static float jumpDownSpeed = -6f;
    public static float dashSpeed = 10f;

    /// <summary>
    /// Extra distance past the arrival radius beyond which the pet runs instead of walks.
    /// </summary>
    public static float startWalkDistance = 3f;
    public static float startFollowDistance = 4f;

    /// <summary>
    /// Below catch1Y the toy is caught with a dash; between catch2Y1 and catch2Y2 with a jump.
    /// </summary>
    public static float catch1Y = 0.5f;
    public static float catch2Y1 = 0.5f;
    public static float catch2Y2 = 2.5f;

    public static float expect_ani_sec = 5f;
    public static float default_skill_obedient = 1f;

    /// <summary>
    /// Run animation speed = runSpeedAdjust_a * move speed + runSpeedAdjust_b.
    /// </summary>
    public static float runSpeedAdjust_a = 0.1f;
    public static float runSpeedAdjust_b = 0.5f;

    public static float GRAVITY_PARAM_PARK = 1f;
    public static float GRAVITY_PARAM_HOUSE = 1f;
    public static float GRAVITY_PARAM_DISCGAME = 1f;
    public static float START_DRAG_TIME = 0.5f;
    public static float TOY_COLLIDER_DOWN_FORCE = 10f;
}
