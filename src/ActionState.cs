/// <summary>
/// Each value names the dog's current action. Nothing in this file fixes the underlying integers,
/// so the declaration order is what defines them.
/// </summary>
public enum ActionState
{
    STAND,                  // 站立，无移动目的地
    MOVE,                   // 移动
    ADJUST_FOR_PLAY,        // 出发到玩耍的位置和方向
    FOLLOW,                 // 跟随目标
    SINGLE_PLAY,            // 单人玩耍
    PLAY,                   // 一起玩耍
}
