/*
 * Keeps one template StateMachine built from the current scene's state XML and copies it onto each
 * dog's machine. Reset must run once per scene, before Create: it replaces templemachine with a
 * fresh StateMachine and loads the scene's file from Resources. Several scenes share
 * DogConfigs/StateBackYard.
 */
using System.Collections;
using System.IO;
using UnityEngine;

public static class StateMachineConfig
{  
    /// <summary>
    /// Template shared by every dog created through Create until the next Reset.
    /// </summary>
    public static StateMachine templemachine;
    //可以公用1 个 AI 属性
    public static TextAsset stateFile;

    //动画随机数集合
    private static ArrayList mAnims = new ArrayList();
   
    //重置
    public static void Reset()
    {
        templemachine = null;
        templemachine = new StateMachine();
        string temp = null;
        switch (newGameMain.instance.curScene)
        {
            case newGameMain.GameScene._GAMEHOUSE:
                temp = "DogConfigs/StateHouse";
                break;
            case newGameMain.GameScene._FRIENDSHOUSE:
                temp = "DogConfigs/StateFriend";
                break;
            case newGameMain.GameScene._GAMEBACKYARD:
                temp = "DogConfigs/StateBackYard";				
                break;
            case newGameMain.GameScene._FRIENDSBACKYARD:
                temp = "DogConfigs/StateBackYard";
                break;
            case newGameMain.GameScene._GAMEKENNEL:
                temp = "DogConfigs/StateKennel";
                break;
            case newGameMain.GameScene._GAMEPARK:
                temp = "DogConfigs/StatePark";
                break;
            case newGameMain.GameScene._GAMESTREET:
                temp = "DogConfigs/StateStreet";
                break;
            case newGameMain.GameScene._GAMEBATHROOM:
                temp = "DogConfigs/StateBathroom";
                break;
            case newGameMain.GameScene._GAMECONTEST:
                temp = "DogConfigs/StateContest";
                break;
            case newGameMain.GameScene._GAMEVIRTUALREALITY:
                temp = "DogConfigs/StateBackYard";
                break;
            case newGameMain.GameScene._GAMEARGUMENTEDREALITY:
                temp = "DogConfigs/StateBackYard";
                break;
			case newGameMain.GameScene._GAMENURSERY:
                temp = "DogConfigs/StateBabyHouse";
                break;			
        }

        // Resources.Load takes a path under a Resources folder without an extension. A missing
        // asset gives null, and the .text access below then throws.
        stateFile = (TextAsset)Resources.Load(temp);
        templemachine.LoadStatesXML(stateFile.text);
    }

    //创建一个狗狗的状态机
    public static void Create(StateMachine machine, GameObject owner)
    {
        // Uses the template from the latest Reset, so a dog created after a scene change without a
        // new Reset gets the previous scene's states.
        templemachine.Create(machine, owner);
    }


}
