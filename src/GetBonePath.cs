/*
 * Whenever BoneName changes, passes it to HelperTool.FillSkeletonPart and logs any non-empty
 * result; remembering the last name means each new value is handled once.
 */
using UnityEngine;


public class GetBonePath : MonoBehaviour
{
    public string BoneName = string.Empty;

    private string part_BoneName = string.Empty;
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (BoneName != part_BoneName)
        {
            string outstr = HelperTool.FillSkeletonPart(BoneName);
            if (outstr != string.Empty)
                Debug.Log(outstr);
            part_BoneName = BoneName;
        }
	}
}
