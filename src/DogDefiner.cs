/// <summary>
/// There are two call states, and the integers behind them follow declaration order.
/// </summary>
public enum CallDogState
{
    UnStart,
    Start

}

/// <summary>
/// Both fields are single bytes, so each one holds only 0 to 255.
/// </summary>
public struct FURNI_INTERACT_INSTRUCT_INFO
{


    public byte interact_id;

    public byte usepowervalue;


}

public enum FURNI_INTERACT_STATE
{

    Stop,
    Start


}
/// <summary>
/// Grid_Move and Free_Move are the two ways a piece of furniture can be moved.
/// </summary>
public enum FURNI_MOVE_STATE
{

    Grid_Move,
    Free_Move


}

/// <summary>
/// Moving and rotating are separate states from plain Start.
/// </summary>
public enum FURNI_STATE
{
    UnStart,
    Start,
    Furni_Moving,
    Furni_Rotate
}

/// <summary>
/// Over_Reset comes first, so it is the default value of a new FURNI_VIEW.
/// </summary>
public enum FURNI_VIEW
{
    Over_Reset,
    View_One,
    View_Two,
    View_Three,
    View_Four
}
public enum GAME_STATE
{
    Normal_State,
    Practice_State,
    Camera_State

}
/// <summary>
/// The values are pinned explicitly from 0 to 3. Casting an integer to this enum depends on those
/// exact numbers, so they should not be renumbered.
/// </summary>
public enum MarriageState
{
    Single = 0,
    Married = 1,
    Pregnant = 2,
    GiveBirth = 3
}

/// <summary>
/// DisConnect comes first, so a default NetState reads as disconnected.
/// </summary>
public enum NetState
{
    DisConnect,
    Connect


}

/// <summary>
/// STATE_INT is 0, which makes it the default MOVE_STATE.
/// </summary>
public enum MOVE_STATE
{
    STATE_INT,
    STATE_TURN,
    STATE_STARTMove,
    STATE_MOVE,
    STATE_STREETMOVE,
    STATE_STREETMOVETOEND,
    STATE_STREETTOEND,
    STATE_TOENDMOVE,
    STATE_ENDMOVE,
    STATE_TURN_SIXTY,
    STATE_TURN_THIRTY,
    STATE_TURN_DOUBLE,
    STATE_TURN_WALK,
    STATE_TURN_RUN,
    STATE_TURN_BACK,
    STATE_TURN_PRO,
    STATE_RUN

}

public enum STATE_JUMP
{
    STATE_ADJUST,
    STATE_UP,
    STATE_DOWN,
    STATE_TURN,
    STATE_IDLE


}

public enum VISIT_BEHAVIOUR
{
    Friend_House,
    Friend_BackYard,
    NotFriend_House,
    NotFriend_BackYard


}

/// <summary>
/// INVALID is first, so a head-look model that has not been set defaults to it.
/// </summary>
public enum _HEADLOOKMODEL
{
    INVALID,    // not set
    SPECIFIC,   // look at the specific position where you set
    FORWARD,    // forward to look around
    MOUSECONTROL,  // control the looking by the mouse
    AICONTROL,     // control the looking by AI
    MOVETOCAMERA,   // move to camera
    MOVETOTARGET,  // move to the target
    LOOK_MOUSE_POSITION,  // look the mouse position
    LOOK_TARGET, // look the target position
}

/// <summary>
/// These values are ordered only by declaration. STATE_STAND is 0.
/// </summary>
public enum _STATEMACHINE_STATE
{
    STATE_STAND,		// 站立
    STATE_MOVE,		// 移动
    STATE_SIT03,
    STATE_LIEDOWN02,
    STATE_PLAYDEAD
}
