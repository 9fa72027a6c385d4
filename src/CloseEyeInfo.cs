/*
 * Plain data holder for a name and two float timing values.
 */
using UnityEngine;


public class CloseEyeInfo
{
    public string name;
    public float mStartTime;
    public float mTime;
  
}
