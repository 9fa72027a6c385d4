/*
 * Receives task-protocol responses and routes them to the tutorial, the house UI and GameData. One
 * shared instance, created on first access, serves all calls. A finished-task notice is either
 * shown at once or queued in GameData.FinishTaskList. Claiming a task's award later removes that
 * task id from the queue. Most list, direct-finish and award responses close the house UI's
 * connecting-wait indicator.
 */
using UnityEngine;

using protocol;

public class NetTask : protocol.TaskProto.ClientRequest.IReceiveRequest
{
    private static NetTask sInstance;
    public NetTask()
    {
    }
    
    public static NetTask instance
    {
        get 
        {
            if(sInstance == null)
            {
                sInstance = new NetTask();
            }
            
            return sInstance;
        }
    }

    // 完成任务通知
    public void On_LS2C_HasOneTaskFinished(PtCntUserTaskInfo usertask, int sessionID)
    {
        Debug.Log("On_LS2C_HasOneTaskFinished");

        // Immediate handling happens only when loading has not started and the current level is
        // not LoadingLevel; during any load the id is queued for later.
        if(LoadingLevelControl.instance.Load_State == LoadingLevelControl.LOAD_STATE.Unstart_State && Application.loadedLevelName!="LoadingLevel")
        {
            // The tutorial is told about every finished task that reaches this branch, whatever
            // the scene.
            if(UITutorial.instance!=null)//引导系统有任务完成。
            {
                UITutorial.instance.HasOneTaskFinished(usertask.TaskID);
            }
           
            switch(newGameMain.instance.curScene)
            {
                case(newGameMain.GameScene._GAMEHOUSE):
                case(newGameMain.GameScene._GAMESTREET):
                case(newGameMain.GameScene._GAMEPARK):
                case(newGameMain.GameScene._FRIENDSHOUSE):
                case(newGameMain.GameScene._GAMEBACKYARD):
                case(newGameMain.GameScene._FRIENDSBACKYARD):
                {
                    // Shown at once only while no task window is open; in any other task state it is
                    // queued.
                    if(UIHouse.instance.task_state == UIHouse.UI_TASK_STATE.Empty_State)
                    {
                        UIHouse.instance.HasOneTaskFinish(usertask.TaskID);
                    }else
                        GameData.instance.FinishTaskList.Add(usertask.TaskID);
                }
                break;
                // Any scene not listed above queues the id without showing it.
                default:
                {
                    GameData.instance.FinishTaskList.Add(usertask.TaskID);
                }
                break;
            }
        }else
        {
            GameData.instance.FinishTaskList.Add(usertask.TaskID);
        }
    }

    // 新任务到达。墙上的任务项。
    public void On_LS2C_HasOneTaskAppear(PtCntUserTaskInfo usertask, int sessionID)
    {
    }
    
    // 得到任务列表
    public void On_LS2C_GetTaskListFail(PtKeyValueInfo errinfo, byte tasktype, int sessionID)
    {
        Debug.Log("On_LS2C_GetTaskListFail");
        if(UIHouse.instance!=null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false);
        }
    }
    
    public void On_LS2C_GetTaskListOK(byte tasktype, PtCntUserTaskList taskList, int sessionID)
    {
        Debug.Log("On_LS2C_GetTaskListOK"+taskList.Count);
        // The task count and the stored list are updated on every successful response, even when
        // no task window is open.
        GameData.instance.ChangeTaskNum(taskList);
        
        GameData.instance.ReSetPlayerTaskList(taskList);
        if(UIHouse.instance!=null)
        {
            if (UIHouse.instance.task_state == UIHouse.UI_TASK_STATE.TaskList_State)
            {
                // TaskRecOnce lets only one response build the task items. It is cleared first, so
                // a later list for the same open window does not rebuild them.
                if (UIHouse.instance.TaskRecOnce)
                {
                    UIHouse.instance.TaskRecOnce = false;
                    UIHouse.instance.CreateTaskItem();
                    UIHouse.instance.OPCloseConectingWaiting(false);
                }
            }
        }
    }
    
    public void On_LS2C_DirectFinishTaskFail(PtKeyValueInfo errinfo, int taskid, int sessionID)
    {
        Debug.Log("On_LS2C_DirectFinishTaskFail");
        UIHouse.instance.OPCloseConectingWaiting(false);
    }
    
    // 一键完成任务
    public void On_LS2C_DirectFinishTaskOK(int taskid, int sessionID)
    {
        Debug.Log("On_LS2C_DirectFinishTaskOK");
        
        UIHouse.instance.OPCloseConectingWaiting(false);
        UIHouse.instance.DirectFinishTask();
    }
    
    public void On_LS2C_TakeTaskAwardFail(PtKeyValueInfo errinfo, int taskid, int sessionID)
    {
        Debug.Log("On_LS2C_TakeTaskAwardFail");
        UIHouse.instance.OPCloseConectingWaiting(false);
    }
    
    public void On_LS2C_TakeTaskAwardOK(int taskid, int sessionID)
    {
        Debug.Log("On_LS2C_TakeTaskAwardOK");
        UIHouse.instance.OPCloseConectingWaiting(false);
        // The award UI update runs before the queue cleanup.
        UIHouse.instance.AfterGetAwardForOneTask();
        // Removes only the first occurrence of taskid from the queue. A duplicate entry stays, and
        // an id that was never queued leaves the list unchanged.
        for(int i = 0;i<GameData.instance.FinishTaskList.Count;i++)
        {
            if(GameData.instance.FinishTaskList[i]==taskid)
            {
                GameData.instance.FinishTaskList.RemoveAt(i);
                break;
            }
        }
    }
}
