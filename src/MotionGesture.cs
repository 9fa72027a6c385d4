/*
 * Checks a stroke drawn with the pointer against a template made of this object's child
 * transforms. On press it projects the children to screen space through the EZGUI camera and notes
 * the ones named "Start" and "End". While the button is held it moves the trail object under the
 * pointer and records up to 200 screen samples. On release it rejects the stroke if its ends are
 * far from the template's ends, or if the two point sets differ by more than 50 pixels. Otherwise
 * it reports success, or starts the next queued gesture of the current scene's UI.
 */
using UnityEngine;
using System.Collections;

public class MotionGesture : MonoBehaviour {

    public int depth;
    public Transform[] points;
    private ArrayList templatePoints;
    private ArrayList inputPoints;
    private Vector2 mCurrentPoint;
    private GameObject drawPen;
    private Vector2 mStartPoint;
    private Vector3 mEndPoint;
    private int mCurrentIndex;
    private float mCurrentDistance;
    private float mDistance = 30;
    private GameObject mDisplayScore;//显示画图分数
    private GameObject mEZGUICamera;//EZGUI中固定的世界坐标系摄影机
    private Vector2 inputStart;//记录用户画图的开始端点
    private Vector2 inputEnd;//记录用户画图的结束端点
    // Use this for initialization
    void Start()
    {
        // GetComponentsInChildren also returns this object's own transform, which is why the press
        // loop skips the entry whose gameObject is this one.
        points = GetComponentsInChildren<Transform>();
        mEZGUICamera = GameObject.Find("EZGUI_Camera");
        drawPen = GameObject.Find("GestureTrail");
        inputPoints = new ArrayList();
        templatePoints = new ArrayList();
    }

    // Update is called once per frame
    void Update()
    {
        // The press, release and held checks run in this order. On the press frame the held check
        // is also true, so the first sample is added right after the lists are cleared.
        if (GameInput.GetMouseButtonDown(0))
        {
            inputStart = new Vector2(GameInput.mousePosition.x, GameInput.mousePosition.y);
            inputPoints.Clear();
            templatePoints.Clear();
            for (int i = 0; i < points.Length; i++)
            {
                if (points[i].gameObject == gameObject)
                {
                    continue;
                }
                if (points[i].gameObject.name == "picture")
                {
                    continue;
                }
                // WorldToScreenPoint gives a pixel position with depth, and assigning it to a
                // Vector2 drops the depth. Template points are rebuilt on every press, so camera
                // or child moves between strokes are picked up.
                Vector2 templatePoint = mEZGUICamera.camera.WorldToScreenPoint(points[i].position);
                templatePoints.Add(templatePoint);
                if (points[i].name == "Start")
                {
                    mStartPoint = templatePoint;
                }
                if (points[i].name == "End")
                {
                    mEndPoint = templatePoint;
                }
            }
        }
        if (GameInput.GetMouseButtonUp(0))
        {

            // A stroke with fewer than two samples only logs. This object and the trail stay in
            // place, and nothing is reported to the UI.
            if (inputPoints.Count < 2)
            {
                Debug.Log("Fail");
            }
            else
            {
                // Once the 200-sample cap is reached, the end used here is the 200th sample rather
                // than the release position.
                inputEnd = (Vector2)inputPoints[inputPoints.Count - 1];
                // Both ends must lie within 100 pixels of the template's Start and End points. A
                // stroke starting 120 pixels from Start fails here even if its shape matches.
                if (Vector2.Distance(inputStart, mStartPoint) > 100 || Vector2.Distance(inputEnd, mEndPoint) > 100)
                {
                    switch (newGameMain.instance.curScene)
                    {
                        case newGameMain.GameScene._GAMECONTEST:
                            UIContest.instance.MotionFail();
                            break;
                        case newGameMain.GameScene._GAMEARGUMENTEDREALITY:
                            UIArgumentedReality.instance.MotionFail();
                            break;
                        default:
                            UIHouse.instance.MotionFail();
                            break;
                    }
                    Destroy(gameObject);
                    Destroy(drawPen);
                    Debug.Log("Fail");
                }
                else
                {
                    float score = 100;
                    float fscore = 0;
                    float maxScore;
                    // For each template point, the distance to its nearest sample is found,
                    // starting from 100 so no result exceeds 100. fscore keeps the largest of
                    // these, which belongs to the worst-covered template point.
                    foreach (Vector2 p in templatePoints)
                    {
                        score = 100;
                        foreach (Vector2 point in inputPoints)
                        {
                            if (Vector2.Distance(p, point) < score)
                            {
                                score = Vector2.Distance(p, point);
                            }
                        }
                        if (score > fscore)
                        {
                            fscore = score;
                        }
                    }
                    float score2 = 100;
                    float fscore2 = 0;
                    // This is the same search in the other direction, and it catches samples that
                    // stray far from every template point even when every template point is
                    // covered.
                    foreach (Vector2 point2 in inputPoints)
                    {
                        score2 = 100;
                        foreach (Vector2 p2 in templatePoints)
                        {
                            if (Vector2.Distance(p2, point2) < score2)
                            {
                                score2 = Vector2.Distance(p2, point2);
                            }
                        }
                        if (score2 > fscore2)
                        {
                            fscore2 = score2;
                        }
                    }
                    // Example: every template point has a sample within 20 pixels, but one sample
                    // is 60 pixels from any template point. Then fscore is 20, fscore2 is 60,
                    // maxScore is 60, and the stroke fails.
                    if (fscore > fscore2)
                    {
                        maxScore = fscore;
                    }
                    else
                    {
                        maxScore = fscore2;
                    }
                    
                    if (maxScore>50)
                    {
                        switch (newGameMain.instance.curScene)
                        {
                            case newGameMain.GameScene._GAMECONTEST:
                                UIContest.instance.MotionFail();
                                break;
                            case newGameMain.GameScene._GAMEARGUMENTEDREALITY:
                                UIArgumentedReality.instance.MotionFail();
                                break;
                            default:
                                UIHouse.instance.MotionFail();
                                break;
                        }
                        Destroy(drawPen);
                    }
                    else
                    {
                        switch (newGameMain.instance.curScene)
                        {
                            case newGameMain.GameScene._GAMECONTEST:
                                // A non-empty queue means the sequence continues, so the next
                                // gesture's path is built and the trail is kept. Only an empty
                                // queue reports success and destroys the trail.
                                if (UIContest.instance.gestureQueue.Count > 0)
                                {
                                    string ges = (string)UIContest.instance.gestureQueue.Dequeue();
                                    UIContest.instance.CreateGesturePath(ges);
                                }
                                else
                                {
                                    UIContest.instance.MotionSuccess();
                                    Destroy(drawPen);
                                }
                                break;
                            case newGameMain.GameScene._GAMEARGUMENTEDREALITY:
                                if (UIArgumentedReality.instance.gestureQueue.Count > 0)
                                {
                                    string ges2 = UIArgumentedReality.instance.gestureQueue.Dequeue();
                                    UIArgumentedReality.instance.CreateGesturePath(ges2);
                                }
                                else
                                {
                                    UIArgumentedReality.instance.MotionSuccess();
                                    Destroy(drawPen);
                                }
                                break;
                            default:
                                if (UIHouse.instance.gestureQueue.Count > 0)
                                {
                                    string ges3 = (string)UIHouse.instance.gestureQueue.Dequeue();
                                    UIHouse.instance.CreateGesturePath(ges3);
                                }
                                else
                                {
                                    UIHouse.instance.MotionSuccess();
                                    Destroy(drawPen);
                                }
                                break;
                        }
                    }
                    Destroy(gameObject);
                }
            }
        }
        if (GameInput.GetMouseButton(0) && drawPen != null)
        {
            // The z of 300 is the distance in front of the EZGUI camera at which the screen point
            // becomes the trail's world position.
            Vector3 screenPoint = new Vector3(GameInput.mousePosition.x, GameInput.mousePosition.y, 300);
            drawPen.transform.position = mEZGUICamera.camera.ScreenToWorldPoint(screenPoint);
            Vector2 v2 = new Vector2(GameInput.mousePosition.x, GameInput.mousePosition.y);
            // Samples past 200 are dropped, which also bounds the nested distance loops on
            // release.
            if (inputPoints.Count < 200)
            {
                inputPoints.Add(v2);
            }

        }
    }
}
