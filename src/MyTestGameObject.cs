/*
 * Clones a named scene object into a row under the login UI's parent, and has coroutines that
 * overwrite the text of every item in TestList after fixed delays. Start and Update are empty.
 */
using UnityEngine;
using System.Collections;

public class MyTestGameObject : MonoBehaviour 
{
    public UIScrollList TestList;
    public string Path = "New Prefab/Goods/Good_BG1Test";
	// Use this for initialization
	void Start () 
    {

	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}


    /// <summary>
    /// With pos (0,0,0) and num 3 the clones land at x 0, 10 and 20; pos is a Vector3 copy, so the
    /// caller's value is unchanged. Iterations where the source object or UILogin.instance is
    /// missing are logged and skipped, but still count toward num.
    /// </summary>
    void CreatGameObject(int num,Vector3 pos)
    {
        for (int i = 0; i < num; i++)
        {
            GameObject src = GameObject.Find("Good_BG1Test");
            GameObject obj = src == null ? null : (GameObject) Instantiate(src);
            if (obj == null)
            {
                Debug.Log("~~~~~~~~~~~~obj ~~~~~~~~~~~~~~");
                continue;
            }
            if (UILogin.instance == null)
            {
                Debug.Log("------------obj------------------");
                continue;
            }
            obj.transform.parent = UILogin.instance.transform.parent;
            obj.transform.localPosition = pos;
            pos.x += 10;
        }
    }

   /// <summary>
   /// Waits 7 seconds, then sets every item's text to the same defined string; TestChangeText_1
   /// blanks all items after 10 seconds.
   /// </summary>
   IEnumerator TestChangeText()
    {
        yield return new WaitForSeconds(7);
        for (int i = 0; i < TestList.Count; i++)
        {
          IUIListObject obj=  TestList.GetItem(i);
          obj.Text = DogsGameDefines.NON_FRIEND_NOTE;
        }
    }

   IEnumerator TestChangeText_1()
   {
       yield return new WaitForSeconds(10);
       for (int i = 0; i < TestList.Count; i++)
       {
           IUIListObject obj = TestList.GetItem(i);
           obj.Text = string.Empty;
       }
   }

    
}
