/*
 * Drives the camera from the device gyroscope and lets a horizontal drag add a heading. Awake
 * inserts two new parents: camParent takes a fixed 90,90,0 orientation, and camGrandParent, under
 * the original parent, carries the heading as local yaw. Each Update writes the gyro attitude
 * times an orientation correction into the camera's local rotation, then applies the heading.
 */
using UnityEngine;

public class GyroCam : MonoBehaviour
{

		private static bool gyroBool;
		private Gyroscope gyro;
		private Quaternion quatMult;
		private Quaternion quatMap;
		GameObject camGrandparent;

		public bool touchRotatesHeading = true;
		float heading;
		Vector2	screenSize;
		Vector2 mouseStartPoint;
		float headingAtTouchStart;

		void Awake()
		{

				Transform origParent = transform.parent;
				GameObject camParent = new GameObject("camParent");
				camParent.transform.position = transform.position;
				transform.parent = camParent.transform;
				camGrandparent = new GameObject("camGrandParent");
				camGrandparent.transform.position = transform.position;
				camParent.transform.parent = camGrandparent.transform;
				camGrandparent.transform.parent = origParent;


				gyroBool = SystemInfo.supportsGyroscope;
				if (gyroBool) {
						gyro = Input.gyro;
						gyro.enabled = true;
			
			
						camParent.transform.eulerAngles = new Vector3 (90, 90, 0);
						// The correction quaternion depends on screen orientation and is chosen
						// once in Awake.
						if (Screen.orientation == ScreenOrientation.LandscapeLeft) {
								quatMult = new Quaternion (0, 0, 0.7071f, 0.7071f);
						} else if (Screen.orientation == ScreenOrientation.LandscapeRight) {
								quatMult = new Quaternion (0, 0, -0.7071f, 0.7071f);
						} else if (Screen.orientation == ScreenOrientation.Portrait) {
								quatMult = new Quaternion (0, 0, 1, 0);
						} else if (Screen.orientation == ScreenOrientation.PortraitUpsideDown) {
								quatMult = new Quaternion (0, 0, 0, 1);
						}

						// Keeps the screen awake only when a gyroscope is supported.
						Screen.sleepTimeout = SleepTimeout.NeverSleep;
				}
		}

		void Start()
		{
				screenSize.x = Screen.width;
				screenSize.y = Screen.height;
		}

		void Update()
		{

				if (gyroBool) {
						quatMap = gyro.attitude;
						transform.localRotation = quatMap * quatMult;
				}

				if (touchRotatesHeading) {
						GetTouchMouseInput ();
				}


				camGrandparent.transform.localEulerAngles =
			 new Vector3 (camGrandparent.transform.localEulerAngles.x, heading, camGrandparent.transform.localEulerAngles.z);
		}

		void GetTouchMouseInput()
		{
				if (Input.GetMouseButtonDown (0)) {
						mouseStartPoint = Input.mousePosition;
						headingAtTouchStart = heading;
				} else if (Input.GetMouseButton (0)) {
						Vector2 currentPoint;
						currentPoint = Input.mousePosition;
						Vector2 dP;
						dP.x = (currentPoint.x - mouseStartPoint.x) / screenSize.x; 
						dP.y = (currentPoint.y - mouseStartPoint.y) / screenSize.y; 

						// A drag across the full screen width adds 100° measured from the press
						// point; dragging right by half the width adds 50, and % keeps the result
						// inside (-360, 360).
						heading = headingAtTouchStart + dP.x * 100.0f;
						heading = heading % 360f;
				}
		}
}
