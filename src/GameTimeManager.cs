/*
 * Keeps an estimate of server time. SetServerTime stores a parsed server timestamp together with
 * the local real time at which it arrived. Local_Time adds the real time elapsed since then. Once
 * a time has been set, Update pings the server at a fixed interval.
 */
using UnityEngine;
using System;

public class GameTimeManager : MonoBehaviour
{
    #region static

    private static GameTimeManager sInstance;

    public static GameTimeManager instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = GameObject.FindObjectOfType(typeof(GameTimeManager)) as GameTimeManager;
            }

            return sInstance;
        }
    }

    #endregion

    private DateTime Server_Time;

    private float offect_time;

    private float clock = 0;

    private bool StartToConnect;
    public DateTime Local_Time
    {
        get
        {
            // Example: if 12:00:00 was set when realtimeSinceStartup was 10, then at 25 this
            // returns 12:00:15.
            return Server_Time.AddSeconds(Time.realtimeSinceStartup - offect_time);
        }
    }
    void Start()
    {
        this.Server_Time = new DateTime();

        StartToConnect = false;

        offect_time = 0;

        clock = 0;
    }
    void Update()
    {
        if (StartToConnect)
        {
            clock += Time.deltaTime;
            // The clock resets after each ping, so pings repeat roughly every
            // CONNECT_TO_SERVER_TIME seconds.
            if (clock > DogsGameDefines.CONNECT_TO_SERVER_TIME)
            {
                NetControl.instance.netbase.PingToServer();
                clock = 0;
            }
        }
    }
    public void SetServerTime(string str,object class_type)
    {
        // Only an exact NetBase instance, not a subclass, may set the time; any other caller is
        // logged and ignored.
        if(class_type.GetType() != typeof(NetBase))
        {
            Debug.Log("you can't change server time!!!!");
            return;
        }
        DateTime NetTime = DateTime.Parse(str);

        Server_Time = NetTime;

        offect_time = Time.realtimeSinceStartup;

        StartToConnect = true;
    }

    public void CheckServerTime(string str)
    {
    }
}
