/*
 * Orbits the main camera around a target using a yaw `x`, a pitch `y` and a radius `distance` that
 * persist between calls. MainCameraFollow scales its changes by Time.deltaTime, so it is driven
 * frame by frame. It turns mouse drags into spin speeds and the scroll wheel into radius. After
 * the button is released, it keeps applying those speeds while they decay, so the orbit coasts to
 * a stop. BtnControlCameraRota instead rereads the camera's current angles and steps the yaw
 * around the selected dog. It leaves the stored `x`, `y` and `distance` untouched. The state is
 * held by a shared instance created on first access.
 */
using UnityEngine;

public class GameCameraContorl
{

    /// <summary>
    /// Yaw and pitch in degrees; MainCameraFollow feeds them to Quaternion.Euler as (y, x, 0).
    /// </summary>
    private float x = 0.0f;
    private float y = 0.0f;
    float distance = 0;

    /// <summary>
    /// Last drag speeds; after release they keep turning the camera while decaying.
    /// </summary>
    float xspeed;
    float yspeed;

    float xacceler;
    float yacceler;

    /// <summary>
    /// Set on mouse release to start coasting; cleared once both speeds are at most 0.005, or when
    /// a new drag moves over non-UI.
    /// </summary>
    public bool MouseUpFlag = false;

    /// <summary>
    /// When set, the next follow call remeasures the radius from where the camera stands now, then
    /// clears the flag.
    /// </summary>
    public bool ResetDis = false;

    public GameObject MainCamera;


    /// <summary>
    /// Working angles and radius used only by button rotation.
    /// </summary>
    private float part_x;
    private float part_y;
    private float part_distance;


    bool[] showflag = new bool[4];

    public GameCameraContorl()
    {
    }

    private static GameCameraContorl sInstance = null;
    public static GameCameraContorl instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new GameCameraContorl();
                if (sInstance == null)
                {
                    Debug.Log("get GameCameraContorl error!!!");
                }
            }
            return sInstance;
        }
    }


    /// <summary>
    /// Aims at the target first, so the starting yaw and pitch match the current view and the first
    /// follow frame does not jump.
    /// </summary>
    void MainCameraInit(GameObject obj)
    {
        MainCamera.transform.LookAt(obj.transform);
        x = MainCamera.transform.eulerAngles.y;
        y = MainCamera.transform.eulerAngles.x;

        distance = (MainCamera.transform.position - obj.transform.position).magnitude;

        MouseUpFlag = false;
    }

    public void MainCameraFollow(GameObject TargetObject, Vector3 Target_Offset, bool Can_Tensile, bool Can_Roate)
    {
        if (MainCamera == null)
        {
            MainCamera = GameObject.Find("Main Camera");
            // Runs only when the camera has just been looked up.
            MainCameraInit(TargetObject);
        }

        if (ResetDis)
        {
            distance = (MainCamera.transform.position - TargetObject.transform.position).magnitude;
            ResetDis = false;
        }

        
        if (Can_Roate && GameInput.GetMouseButton(0))
        {

			// Drags that start over UI do not turn the camera.
			if(!UIManager.instance.DidAnyPointerHitUI()){
	            if (Mathf.Abs(GameInput.GetAxis("Mouse X")) > 0.01)
	            {
	                xspeed = GameInput.GetAxis("Mouse X") * DogsGameDefines.X_SPEED;
	                // A speed of 1 at deltaTime 0.02 adds 7.2 degrees of yaw.
	                x += xspeed * 360 * Time.deltaTime;
	            }
	            if (Mathf.Abs(GameInput.GetAxis("Mouse Y")) > 0.01)
	            {
	                yspeed = GameInput.GetAxis("Mouse Y") * DogsGameDefines.Y_SPEED;
	                y -= yspeed * 120 * Time.deltaTime;
	            }
	            MouseUpFlag = false;
			}
        }
        float wheelAxis = GameInput.GetAxis("Mouse ScrollWheel");
        // Scroll magnitudes below 0.1 are ignored; a reading of 0.1 at deltaTime 0.02 moves the
        // camera 3 units closer before clamping.
        if (Can_Tensile && Mathf.Abs(wheelAxis) >= 0.1)
        {
            distance -= wheelAxis*Time.deltaTime*1500;
            distance = Mathf.Clamp(distance, DogsGameDefines.CAMERA_NEAR_DIS, DogsGameDefines.CAMERA_FAR_DIS);
        }

        if (GameInput.GetMouseButtonUp(0))
        {
            MouseUpFlag = true;
        }

        if (MouseUpFlag)
        {
            xacceler = Mathf.Abs(xspeed * DogsGameDefines.CAMERA_X_FACTOR);
            yacceler = Mathf.Abs(yspeed * DogsGameDefines.CAMERA_Y_FACTOR);

            // Each frame removes CAMERA_X_FACTOR of the speed's own size, so the decay is
            // geometric; with a factor of 0.1, the speed goes 1, 0.9, 0.81.
            if (Mathf.Abs(xspeed) > 0.005f)
            {
                xspeed -= xacceler * ((xspeed > 0) ? 1 : -1);
            }
            if (Mathf.Abs(yspeed) > 0.005f)
            {
                yspeed -= yacceler * ((yspeed > 0) ? 1 : -1);
            }

            x += xspeed * 360 * Time.deltaTime;
            y -= yspeed * 120 * Time.deltaTime;

            if (Mathf.Abs(xspeed) <= 0.005f && Mathf.Abs(yspeed) <= 0.005f)
            {
                MouseUpFlag = false;
            }
        }

        // Pitch is folded back within ±360 once, then limited to the allowed vertical range.
        y = Mathf.Clamp(ClampNum(y), DogsGameDefines.CAMERA_LOW_ANGLE, DogsGameDefines.CAMERA_HIGH_ANGLE);


        MainCamera.transform.rotation = Quaternion.Euler(y, x, 0);
        // Backing off `distance` along the rotated forward axis places the camera on a sphere
        // around target plus offset, facing it.
        MainCamera.transform.position = MainCamera.transform.rotation * new Vector3(0.0f, 0.0f, -distance) + TargetObject.transform.position + Target_Offset;
    }

    //摄像机视角左右按钮 围绕狗旋转
    public void BtnControlCameraRota(bool isleft)
    {
        if (MainCamera == null)
        {
            MainCamera = Camera.main.gameObject;
        }
        part_x = MainCamera.transform.eulerAngles.y;
        part_y = MainCamera.transform.eulerAngles.x;


        Vector3 _lookup = new Vector3(0.0f, 0.0f, 0.0f);
        // Other scenes orbit the dog's origin with no offset.
        if (Application.loadedLevelName == "house")
        {
            _lookup = DogsGameDefines.HOUSE_CAMERA_LOOKAT_POSI;
        }
        else if (Application.loadedLevelName == "bathroom")
        {
            _lookup = DogsGameDefines.BATHROOM_CAMERA_LOOKAT_POSI;
        }
        part_distance = (MainCamera.transform.position - (newGameMain.instance.selectDogManager.gameObject.transform.position + _lookup)).magnitude;


        if (isleft)
        {
            // The step is a fraction of a full turn; 0.05 would give 18 degrees.
            part_x += DogsGameDefines.BTNCONTROL_CAMERA_SPEED * 360;
        }
        else
        {
            part_x -= DogsGameDefines.BTNCONTROL_CAMERA_SPEED * 360;
        }

        MainCamera.transform.rotation = Quaternion.Euler(part_y, part_x, 0);
        MainCamera.transform.position = MainCamera.transform.rotation * new Vector3(0.0f, 0.0f, -part_distance) + newGameMain.instance.selectDogManager.gameObject.transform.position + _lookup;

    }

    /// <summary>
    /// Removes at most one turn, so 400 becomes 40 but 800 becomes 440.
    /// </summary>
    float ClampNum(float num)
    {
        num = (num > 360.0f) ? num - 360.0f : num;
        num = (num < -360.0f) ? num + 360.0f : num;

        return num;
    }

}
