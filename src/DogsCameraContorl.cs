using UnityEngine;

/// <summary>
/// The camera that follows the selected dog. It sits on "Camera_Target": each frame that object
/// is eased toward the followed point (the selected dog, or the furniture-preview target), and
/// the main camera orbits it through GameCameraContorl. CameraPutOn/Off switch following on and
/// off; the move state picks how fast the target catches up, the camera state the offset and
/// whether the player may turn and zoom.
/// </summary>
public class DogsCameraContorl : MonoBehaviour
{
    public enum CAMERA_MOVE_STATE
    {
        Normal_State,
        ChangeDog_State,
        Street_State,
        TestFurni_State,
        PushBall_State,
        GameRopeSkip_State
    }

    public enum CAMERA_STATE
    {
        Normal_State,
        Call_State,
        Steet_State,
        GameRopeSkip_State
    }

    static DogsCameraContorl sInstance = null;
    public static DogsCameraContorl instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(DogsCameraContorl)) as DogsCameraContorl;
            }
            return sInstance;
        }
    }

    // The selected dog's controller (set by newGameMain.SetSelectPet).
    public GameObject LookAt_Bone;
    // Cleared while a level loads, set again by newGameMain.SceneInit.
    public bool UpdateFlag;

    private bool mCameraOn;
    private CAMERA_MOVE_STATE mMoveState = CAMERA_MOVE_STATE.Normal_State;
    private CAMERA_STATE mCameraState = CAMERA_STATE.Normal_State;
    private float mLevelSpeedMax = DogsGameDefines.NORMAL_CAMERA_TARGET_LEVEL_SPEED_MAX;
    private float mLevelSpeed;

    void Awake()
    {
        sInstance = this;
        DontDestroyOnLoad(gameObject);
    }

    void LateUpdate()
    {
        if (!UpdateFlag || !mCameraOn)
        {
            return;
        }
        GameObject follow = LookAt_Bone;
        if (mMoveState == CAMERA_MOVE_STATE.TestFurni_State && FurniControlManager.instance != null && FurniControlManager.instance.CameraFollowTarget != null)
        {
            follow = FurniControlManager.instance.CameraFollowTarget;
        }
        if (follow == null)
        {
            return;
        }

        // The target accelerates up to the move state's top speed and stops on arrival.
        Vector3 goal = follow.transform.position + TargetOffset();
        float dis = Vector3.Distance(transform.position, goal);
        mLevelSpeed = Mathf.Min(mLevelSpeed + mLevelSpeedMax * Time.deltaTime, mLevelSpeedMax);
        if (dis <= mLevelSpeed * Time.deltaTime || dis < 0.01f)
        {
            transform.position = goal;
            mLevelSpeed = 0;
        }
        else
        {
            transform.position = Vector3.MoveTowards(transform.position, goal, mLevelSpeed * Time.deltaTime);
        }

        bool canTurn = mCameraState == CAMERA_STATE.Normal_State || mCameraState == CAMERA_STATE.Call_State;
        GameCameraContorl.instance.MainCameraFollow(gameObject, Vector3.zero, canTurn, canTurn);
    }

    Vector3 TargetOffset()
    {
        if (mCameraState == CAMERA_STATE.Steet_State)
        {
            return DogsGameDefines.CAMERA_TARGET_OFFSET_STREET;
        }
        return DogsGameDefines.TARGET_OFFSET;
    }

    public void CameraPutOn()
    {
        mCameraOn = true;
    }

    public void CameraPutOff()
    {
        mCameraOn = false;
    }

    /// <summary>
    /// Puts the target on the followed dog and the camera at the scene's start offset from it, then
    /// lets the orbit re-read its angles and distance.
    /// </summary>
    public void CameraInfoReset()
    {
        if (LookAt_Bone == null)
        {
            return;
        }
        transform.position = LookAt_Bone.transform.position + TargetOffset();
        mLevelSpeed = 0;
        Camera cam = Camera.main;
        if (cam != null)
        {
            cam.transform.position = transform.position + StartOffset();
            cam.transform.LookAt(transform);
        }
        ResetCameraInfo();
    }

    Vector3 StartOffset()
    {
        switch (newGameMain.instance.curScene)
        {
            case newGameMain.GameScene._GAMESTREET:
                return DogsGameDefines.CAMERA_START_OFFSET_STREET;
            case newGameMain.GameScene._GAMEKENNEL:
                return DogsGameDefines.CAMERA_START_OFFSET_KENNEL;
            case newGameMain.GameScene._GAMEPARK:
                return DogsGameDefines.CAMERA_START_OFFSET_PARK;
            case newGameMain.GameScene._GAMEBACKYARD:
            case newGameMain.GameScene._FRIENDSBACKYARD:
                return DogsGameDefines.CAMERA_START_OFFSET_BACKYARD;
            case newGameMain.GameScene._FRIENDSHOUSE:
                return DogsGameDefines.CAMERA_START_OFFSET_RRIENDHOUSE;
            case newGameMain.GameScene._GAMEBATHROOM:
                return DogsGameDefines.CAMERA_START_OFFSET_BATHROOM;
            default:
                return DogsGameDefines.CAMERA_START_OFFSET_HOUSE;
        }
    }

    /// <summary>
    /// The orbit takes its angles and distance again from the camera as it now stands.
    /// </summary>
    public void ResetCameraInfo()
    {
        GameCameraContorl.instance.MainCamera = null;
        GameCameraContorl.instance.MouseUpFlag = false;
    }

    public void ChangeCameraMoveState(CAMERA_MOVE_STATE state)
    {
        mMoveState = state;
        switch (state)
        {
            case CAMERA_MOVE_STATE.ChangeDog_State:
            case CAMERA_MOVE_STATE.TestFurni_State:
                mLevelSpeedMax = DogsGameDefines.CHANGEDOG_CAMERA_TARGET_LEVEL_SPEED_MAX;
                break;
            case CAMERA_MOVE_STATE.Street_State:
                mLevelSpeedMax = DogsGameDefines.STREET_CAMERA_TARGET_LEVEL_SPEED_MAX;
                break;
            case CAMERA_MOVE_STATE.PushBall_State:
            case CAMERA_MOVE_STATE.GameRopeSkip_State:
                mLevelSpeedMax = DogsGameDefines.MOVE_CAMERA_TARGET_LEVEL_SPEED_MAX;
                break;
            default:
                mLevelSpeedMax = DogsGameDefines.NORMAL_CAMERA_TARGET_LEVEL_SPEED_MAX;
                break;
        }
    }

    public void SetCameraState(CAMERA_STATE state)
    {
        mCameraState = state;
        if (state == CAMERA_STATE.Call_State)
        {
            mLevelSpeedMax = DogsGameDefines.PRACTICE_CAMERA_TARGET_LEVEL_SPEED_MAX;
        }
    }

    public void BtnControlCameraRota(bool isleft)
    {
        GameCameraContorl.instance.BtnControlCameraRota(isleft);
        ResetCameraInfo();
    }

    public void DestroyCameraControl()
    {
        sInstance = null;
        Destroy(gameObject);
    }
}
