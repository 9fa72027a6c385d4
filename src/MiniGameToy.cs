/*
 * Runs a throwable toy as a state machine: a drag in IDLE and DRAGGING ends in a physics launch,
 * it flies until it hits a "Plane" or beCatched parents it to the dog's mouth, then in WAITING a
 * long press starts a tug in BOTH_DRAGGING. Awake loads per-toy tuning from DiscgameToyConfig by
 * tag and sets scene-wide gravity. The dog and the main camera are told of each step through
 * SendMessage, and toyIsTaked unparents the toy and resets it to its start.
 */
using UnityEngine;

public class MiniGameToy : MonoBehaviour {
    //ouch that is ugly!
    public float mouthOffset_x;
    public float mouthOffset_y;
    public float mouthOffset_z;
    /// <summary>
    /// initConfig overwrites these, and they are reapplied as local position and rotation every
    /// frame while the toy sits in the mouth.
    /// </summary>
    public Vector3 mouthEulerAnglesOffset;
    private enum _STATE{
        IDLE,
        DRAGGING,
        FLYING,
        FALL_ON_GROUND,
        BECATCHED,
        WAITING,
        BOTH_DRAGGING
    }
	
    private GameObject targetDog;

    private Vector3 toyStartPosition;
    private Quaternion toyStartRotation;
	
	/// <summary>
	/// Accumulates while the held toy is pressed in WAITING; cleared on release or once it passes
	/// START_DRAG_TIME.
	/// </summary>
	private float startDragTime = 0.0f;
	private float value_attract =0f;
	private float openMouthAngle = 0f;

    private float minAngle;
    private float maxAngle;
    private float forwardForce;
    private float upForce;
    private float gravityY;

    private Transform mouthLinkPoint;

    private _STATE state;
    /// <summary>
    /// Screen-space position of the toy at drag start; its z keeps the dragged toy at the same
    /// camera depth.
    /// </summary>
    private Vector3 screenSpace;
    private Vector3 offset;
    /// <summary>
    /// Drag origin for throw direction and height; moved to the pointer whenever it moves slowly,
    /// so a throw measures only the final swipe.
    /// </summary>
    private Vector3 mouseStartPosition;
    //hold the last touch position
    private Vector3 lastMousePosition;

    //fix the iphone/android.
    private float startTime;
    
    private GameObject discgameManager;
    private Transform toyModel;
    private float modelRotSpeed;
    private float mSlowSpeed = 1.0f;

	private float minV = 0.7f;
	private float maxV = 4f;
	private float forwardAngle = 90f;	// 不要改变，disc game上面固定90
	
	void Awake () {
		// Dog that receives flight, mouth and tug messages; beWaiting can replace it.
		targetDog = newGameMain.instance.selectPetModel;
		
        // Kinematic with no gravity, the toy stays put until a throw turns physics on.
        rigidbody.useGravity = false;
        rigidbody.isKinematic = true;
        toyStartPosition = transform.position;
        toyStartRotation = transform.rotation;
        initConfig();
    }

	void Update () {
        switch (state)
        {
            case _STATE.IDLE:
                // Touching the toy starts a drag and records where and when it began.
                if (GameInput.hitObjectByDistance(gameObject.transform, 0, Camera.main, 1000.0f)){
                    initStartPosition();
                    state = _STATE.DRAGGING;
                }
                else if (!UIManager.instance.DidAnyPointerHitUI() && GameInput.GetMouseButtonDown(0))
                {
                    // A tap inside the screen, not on UI, moves the toy under the pointer at
                    // DISC_MINI_TOY_FORWARD_OFFSET depth but leaves it IDLE.
                    if (GameInput.mousePosition.x > 0 && GameInput.mousePosition.y > 0 &&
                        GameInput.mousePosition.x < Screen.width && GameInput.mousePosition.y < Screen.height)
                    {
                        screenSpace = Camera.main.WorldToScreenPoint(transform.position);

                        Vector3 cur = new Vector3(GameInput.mousePosition.x,GameInput.mousePosition.y,GameDefines.DISC_MINI_TOY_FORWARD_OFFSET);
                                                 
                        Vector3 curPosition = Camera.main.ScreenToWorldPoint(cur);
                        transform.position = curPosition;
                    }
                }
                break;
            case _STATE.DRAGGING:
                // Leaving the screen cancels the drag without moving the toy back.
                if (GameInput.mousePosition.x < 0 || GameInput.mousePosition.y < 0 ||
                    GameInput.mousePosition.x > Screen.width || GameInput.mousePosition.y > Screen.height)
                {
                    state = _STATE.IDLE;
                    return;
                }

                //update last mouse position
                if (GameInput.mousePosition != Vector3.zero)
                    lastMousePosition = GameInput.mousePosition;

                {
                    // Zero pointer positions are skipped above, so this follows the last real
                    // touch; a y below 0 is pinned to 0 so the toy stays above the ground.
                    Vector3 cur = new Vector3(lastMousePosition.x, lastMousePosition.y, screenSpace.z);
                    Vector3 curPosition = Camera.main.ScreenToWorldPoint(cur);
                    if (curPosition.y < 0)
                    {
                        transform.position = new Vector3(curPosition.x, 0, curPosition.z);
                    }
                    else
                    {
                        transform.position = curPosition;
                    }
                }

                //reset the start position while the mouse moves slowly.
                {
                    float mouseX = Mathf.Abs(GameInput.GetAxis("Mouse X"));
                    float mouseY = Mathf.Abs(GameInput.GetAxis("Mouse Y"));

                    // Per-frame axis movement of at most 0.5 on both axes counts as slow and
                    // restarts the origin here.
                    if (mouseX <= 0.5 && mouseY <= 0.5)
                    {
                        initStartPosition();
                    }
                }

                if (GameInput.GetMouseButtonUp(0))
                {
                    // calc init force value
                    float deltaY = lastMousePosition.y - mouseStartPosition.y;
                    float deltaX = lastMousePosition.x - mouseStartPosition.x;
                    // if we have mouse down and mouse up on the model, we alway can't get a correct data.
                    // we return.
                        
                    float degree = Mathf.Atan2(deltaY, deltaX) * Mathf.Rad2Deg;

                    
				// Atan2 gives -180 to 180 with 90 straight up the screen; a negative angle is a
				// downward swipe, which puts the toy back at its start.
				if ( degree < 0 ) {
					reset(true);
					return;
				} 

				// Both branches add forwardAngle - nDegree to yaw and zero pitch and roll: a 60°
				// swipe turns 30° one way, a 120° swipe 30° the other, a 90° swipe not at all.
				float nDegree = Mathf.Clamp(degree, minAngle, maxAngle);
				if ( nDegree <= forwardAngle )
				{
					transform.eulerAngles = new Vector3(0, transform.eulerAngles.y + Mathf.Abs(nDegree - forwardAngle), 0);
				}
				else
				{
					transform.eulerAngles = new Vector3(0, transform.eulerAngles.y + (forwardAngle - nDegree), 0);
				}
				
				//如果是iPhone的话，需要运算下拖拽的距离，除以拖拽的时间。等于速度
				float v = 0;
				// Speed is pixels per second divided by 1000; 600 px in 0.25 s gives 2400, then
				// 2.4. A zero distance in zero time gives NaN, and a slow throw returns to IDLE
				// where the toy lies, with its start rotation.
				if (Application.platform == RuntimePlatform.IPhonePlayer)
				{
					v = Vector3.Distance(lastMousePosition,mouseStartPosition) / (Time.time - startTime);
					v = v / 1000;	// 左右其他值在 4~0.7左右
					
					if (float.IsNaN(v) || v < minV) {
						reset(false);
						return;
					}
					
					v = Mathf.Clamp(v, minV, maxV);
				}
				else
				{
					// Elsewhere the last frame's Mouse Y axis is the speed, so only an upward
					// final movement reaches minV.
					v = GameInput.GetAxis("Mouse Y");
					
					if (v < minV) {
						reset(false);
						return;
					}
					
					v = Mathf.Clamp(v, minV, maxV);
				}
				
				// The body must be dynamic with gravity for the forces below to move it.
				rigidbody.useGravity = true;
				rigidbody.isKinematic = false;
				// transform.forward already carries the yaw set above, so the swipe angle steers
				// the throw.
				rigidbody.AddForce(transform.forward * v * forwardForce);
				
				// height force
				{
					// Vertical drag in pixels, clamped: 50 px still gives 100, 300 px gives 180.
					float delta = Mathf.Clamp(lastMousePosition.y - mouseStartPosition.y, 100, 180);
					rigidbody.AddForce(transform.up * delta * upForce);
				}
				
				// The target is sent before the state because FOLLOW_TOY reads currentTarget on
				// its next Update.
				Camera.main.gameObject.SendMessage("setCurrentTarget",gameObject);
                Camera.main.gameObject.SendMessage("changeCameraState",MiniGameCamera._STATE.FOLLOW_TOY);
				
				targetDog.SendMessage("toyStartFlying", value_attract);
				state = _STATE.FLYING;
			}
			break;
		case _STATE.FLYING:
			// Only toys tagged Frisbee spin their rotmodel child, at modelRotSpeed degrees per
			// second.
			if (tag == "Frisbee") {
				toyModel.Rotate(Vector3.forward * Time.deltaTime * modelRotSpeed);
			}
			break;
		case _STATE.FALL_ON_GROUND:
			break;
		case _STATE.BECATCHED:
			updateBeCatchTransform();
			break;
		case _STATE.WAITING:
            updateBeCatchTransform();
			// Holding the pointer on the caught toy longer than START_DRAG_TIME starts a tug with
			// the dog; releasing earlier clears the timer.
			if (GameInput.hitObject(transform, 0))
			{
				startDragTime += Time.deltaTime;
				if (startDragTime > FBGAMEDEFINES.START_DRAG_TIME)
				{
					startDragTime = 0.0f;
					targetDog.SendMessage("bothDraggingStart");

					state = _STATE.BOTH_DRAGGING;
				}
			}
			if(GameInput.GetMouseButtonUp(0))
			{
				startDragTime = 0.0f;
			}
			break;
        case _STATE.BOTH_DRAGGING:
            updateBeCatchTransform();
            // Releasing ends the tug and returns to WAITING, where a new long press can start
            // another.
            if (GameInput.GetMouseButtonUp(0))
            {
                targetDog.SendMessage("bothDraggingEnd");
                state = _STATE.WAITING;
            }
            break;
		}
	}

    /// <summary>
    /// Always restores start rotation and kinematic physics and returns to IDLE; the start position
    /// comes back only when resetPosition is true. The parent is not cleared here.
    /// </summary>
    void reset(bool resetPosition)
    {
        if (resetPosition)
        {
            transform.position = toyStartPosition;
            transform.rotation = toyStartRotation;
        }
        
        rigidbody.useGravity = false;
        rigidbody.isKinematic=true;
        transform.rotation = toyStartRotation;
        state = _STATE.IDLE;
    }

    public void beCatched(Transform t)
    {
        // The mouth transform becomes the toy's parent in setBecCatchTransform, and physics is
        // turned off so it follows the mouth instead of falling.
        mouthLinkPoint = t;
		
        targetDog.SendMessage("openMouth", openMouthAngle);
		
        setBecCatchTransform();
        updateBeCatchTransform();

        rigidbody.useGravity = false;
        rigidbody.isKinematic = true;

        state = _STATE.BECATCHED;
    }

    /// <summary>
    /// 改变toy的状态，让其一直停在嘴巴的位置
    /// </summary>
	public void beWaiting(GameObject obj)
	{
		// Later tug messages go to this object.
		targetDog = obj;
		state = _STATE.WAITING;
	}

    /// <summary>
    /// 当toy被吐出来时
    /// </summary>
    public void toyIsTaked()
    {
        // detach the toy, or the dog will bad.
        transform.parent = null;
        // Unparenting first makes reset restore world position and rotation rather than offsets
        // under the mouth.
        transform.rotation = toyStartRotation;

        // reset camera
        Camera.main.gameObject.SendMessage("changeCameraState",MiniGameCamera._STATE.ROT_TO_IDLE);
        reset(true);
    }
	
	/// <summary>
	/// Gravity scale by scene: "park" exactly, any name starting with "house", or "discgame"; other
	/// scenes keep 1. Physics.gravity is global, so this changes gravity for every rigidbody, not
	/// just the toy.
	/// </summary>
	private void initConfig()
	{
		float gyp = 1.0f;
		if (Application.loadedLevelName == "park") { 
			gyp = FBGAMEDEFINES.GRAVITY_PARAM_PARK;
		} else if(Application.loadedLevelName.StartsWith("house", System.StringComparison.Ordinal)) {
			gyp = FBGAMEDEFINES.GRAVITY_PARAM_HOUSE;
		} else if (Application.loadedLevelName == "discgame") {
			gyp = FBGAMEDEFINES.GRAVITY_PARAM_DISCGAME;
		}

        // Every tuning value below comes from the entry for this object's tag.
        DiscgameToyConfig.ToyData td = DiscgameToyConfig.GetToyData(tag);
        toyModel = transform.Find(td.rotmodel);
        openMouthAngle = td.openMouthAngle;

        mouthOffset_x = td.mouthOffsetPosition.x;
        mouthOffset_y = td.mouthOffsetPosition.y;
        mouthOffset_z = td.mouthOffsetPosition.z;
        mouthEulerAnglesOffset = td.mouthOffsetAngle;

        minAngle = td.throwAngleMin;
        maxAngle = td.throwAngleMax;
        forwardForce = td.miniForceForward;
        upForce = td.miniForceUp;
        Physics.gravity = new Vector3(0, td.gravity*gyp, 0);

        value_attract = td.attract;
        modelRotSpeed = td.speed;
    }

    /// <summary>
    /// On iPhone the origin and startTime change only while a touch is down with a nonzero
    /// position; otherwise the previous values stay. screenSpace is refreshed on every platform.
    /// </summary>
    void initStartPosition()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (Input.touchCount > 0 && GameInput.mousePosition != Vector3.zero)
            {
                Debug.Log("init pos:" + GameInput.mousePosition);
                mouseStartPosition = GameInput.mousePosition;
                startTime = Time.time;
            }
        }
        else
        {
            mouseStartPosition = GameInput.mousePosition;
        }

        screenSpace = Camera.main.WorldToScreenPoint(transform.position);
    }

    private void setBecCatchTransform()
    {
        transform.parent = mouthLinkPoint;

        transform.localPosition = new Vector3(mouthOffset_x, mouthOffset_y, mouthOffset_z);
        transform.localEulerAngles = mouthEulerAnglesOffset;
    }

    /// <summary>
    /// Reapplies only the local offsets, so it depends on setBecCatchTransform having set the
    /// parent first.
    /// </summary>
    private void updateBeCatchTransform()
    {
        transform.localPosition = new Vector3(mouthOffset_x, mouthOffset_y, mouthOffset_z);
        transform.localEulerAngles = mouthEulerAnglesOffset;
    }

    /// <summary>
    /// A "Plane" hit while FLYING only marks FALL_ON_GROUND; physics stays on. Objects whose names
    /// start with "collider" push the toy down along its own axis; the length check keeps Substring
    /// from throwing on shorter names.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Plane" && state == _STATE.FLYING)
        {
                state = _STATE.FALL_ON_GROUND;
                
                return;
        }
        if (collision.gameObject.name.Length >= 8 &&
            collision.gameObject.name.Substring(0, 8) == "collider")
        {
            rigidbody.AddRelativeForce(-Vector3.up * FBGAMEDEFINES.TOY_COLLIDER_DOWN_FORCE);
            return;
        }
    }
	

}
