/*
 * Plain data pairing a drop start time with the dropped dog's kind.
 */
using UnityEngine;

public class DogDropInfo
{
    public float starttime;
    //掉落的狗的种类
    public int dogid;
}
