/// <summary>
/// Data file paths (Resources paths, without extension) and the movement tuning values of the dog
/// behaviours.
/// </summary>
public class GameDefines
{
    public const string petListConfig = "DogConfigs/PetList";
    public const string petInfoConfig = "DogConfigs/PetInfo";
    public const string stateAIConfig = "DogConfigs/StateAI";
    public const string dynamicConfig = "DogConfigs/DynamicCollider";
    public const string avatarInformationConfig = "DogConfigs/AvatarInfo";
    public const string ItemDataConfig = "DogConfigs/ItemData";
    public const string ActionAnimationConfigPath = "DogConfigs/ActionAnimation";
    public const string DiscgameToyConfigPath = "DogConfigs/DiscgameToy";

    /// <summary>
    /// Folder of the dog model prefabs (a model per PetList name, plus golden, identifying and the
    /// tongues).
    /// </summary>
    public const string petResourcesFile = "01_GameObject/Dog";
    /// <summary>
    /// Folder of the PetControl prefab and the dynamic collider prefabs.
    /// </summary>
    public const string logicObject = "01_GameObject/Logic";
    public const string audioPath = "01_Sound/Dog";

    /// <summary>
    /// Per-frame steps at 50 frames a second (callers multiply by 50 * deltaTime).
    /// </summary>
    public static float walkSpeed = 0.03f;
    public static float runSpeed = 0.08f;
    public static float runToWalkBlend = 0.3f;
    public static float distanceToWalk = 3f;
    public static float distanceToEndMove = 0.5f;
    public static float walkDistance = 1.5f;
    public static float InteractTurnSpeed = 0.02f;
    /// <summary>
    /// A dog-to-dog interaction ends after interactAnimTime + 2 rounds.
    /// </summary>
    public static int interactAnimTime = 2;
    /// <summary>
    /// Percent chance that the other dog joins an interaction.
    /// </summary>
    public static int probabilityTargetInteract = 50;
    /// <summary>
    /// Seconds a press may last to count as a tap.
    /// </summary>
    public static float clickTime = 0.3f;
    public static float DISC_MINI_TOY_FORWARD_OFFSET = 10f;
}
