/*
 * Drives the house screen's task panel, plus the ranking chart button and the setup of the player
 * and dog detail windows. The TaskAlert toggle opens and closes the task list, and a list button
 * opens one task's detail. From the detail, the player either claims the award or pays cash to
 * finish the task. HasOneTaskFinish shows a separate finished-task popup that reuses the same
 * detail widgets. Shared fields such as task_state, LastTaskID, TaskRecOnce, finishtaskid and the
 * saved tutorial states carry the flow between handlers, and LoadTaskInit must run before any of
 * them because it finds the panels they use. Windows are hidden by moving them far away or scaling
 * them to zero, not by deactivating them.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class UIHouse : UIBase {
	/// <summary>
	/// Shows the hide camera mode window.
	/// </summary>
	/// <param name="isshow">If set to <c>true</c> isshow.</param>
	private void ShowHideCameraModeWindow (bool isshow)
	{
		// Showing only slides the window in. Hiding first flips CameraBtn back if it sits in state
		// 1, so the button does not stay pressed once the window has left.
		if (isshow) {
			CameraModeWindow.uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.BringInForward);
		} else {
			if (CameraBtn.StateNum == 1) {
				CameraBtn.ToggleState ();
			}
			CameraModeWindow.uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.BringInBack);
		}
	}


#region task_btn and task_list
	/// <summary>
	/// Changes the state of the task.
	/// </summary>
	/// <param name="state">State.</param>
	private void ChangeTaskState (UI_TASK_STATE state)
	{
		// The tutorial gets the current show state and the new task state before task_state is
		// overwritten.
		UITutorial.instance.TutorialTrigger ((int)cur_showstate, (int)state);
		task_state = state;
	}

	/// <summary>
	/// Loads the task initialize.
	/// </summary>
	public void LoadTaskInit ()
	{

		// Resets the task flow to empty and binds every widget the task handlers read, so later
		// calls depend on this having run.
		task_state = UI_TASK_STATE.Empty_State;

		TaskDetailWindow = FindPanel ("TaskDetail Window");
		// Transition 0 is bring-forward and transition 1 is bring-back. Their first anim params
		// are kept so callers can set the target vec before each StartTransition.
		taskdetail_bringforward = TaskDetailWindow.uiPanelBase.Transitions.list [0].animParams [0];
		taskdetail_bringback = TaskDetailWindow.uiPanelBase.Transitions.list [1].animParams [0];
		OneTaskDetailWindow = TaskDetailWindow.transform.FindChild ("OneTaskDetail Window").gameObject;

		TaskAlert = GameObject.Find ("TaskAlert").GetComponent<UIStateToggleBtn> ();
		TaskAlert.controlIsEnabled = true;
		// State changes of the alert toggle go to OpCloseDailyWishWindow: state 1 opens the task
		// list and state 0 closes it.
		TaskAlert.SetValueChangedDelegate (OpCloseDailyWishWindow);

		TaskProtectWindow = GameObject.Find ("TaskDetailProtectBG");


		TaskDetailList = TaskDetailWindow.transform.FindChild ("TaskDetailList").GetComponent<UIScrollList> ();
		TaskDetailCloseBtn = GameObject.Find ("TaskDetailCloseBtn").GetComponent<UIButton> ();
		// Buttons call methods by string name, so renaming TaskDetailCloseBtnFunction or any other
		// bound handler breaks the binding without a compile error.
		TaskDetailCloseBtn.scriptWithMethodToInvoke = this;
		TaskDetailCloseBtn.methodToInvoke = "TaskDetailCloseBtnFunction";

		TaskDetailReturnBtn = GameObject.Find ("TaskDetailReturnBtn").GetComponent<UIButton> ();

	
		OneTaskGetAwardBtn = GameObject.Find ("OneTaskGetAwardBtn").GetComponent<UIButton> ();
		OneTaskGetAwardBtn.scriptWithMethodToInvoke = this;
		OneTaskGetAwardBtn.methodToInvoke = "GetAwardForOneTask";


		// task_num,一开始就会用
		TaskNum = PlayerTaskWindow.transform.FindChild ("TaskNum").GetComponent<SpriteText> ();

		TaskRecOnce = false;

		// Asks the server for the task list at load time, so the count badge can be filled early.
		FirstToShowTaskNum ();

		// The cached count is applied only when it is positive; at zero or below, SetTaskNum is
		// not called here and the badge keeps its prefab scale.
		if (GameData.instance.PlayerTaskNum > 0) {
			SetTaskNum (GameData.instance.PlayerTaskNum);
		}


		TaskDetailReturnBtn.scriptWithMethodToInvoke = this;
		TaskDetailReturnBtn.methodToInvoke = "TaskDetailReturnBtnFunc";


		// The single-task widgets are bound lazily by OneTaskWindowInit on first use.
		OneTaskWindowInitFlag = false;

		// CreateOneTaskDetailInfo indexes this dictionary directly by task id, so an id that was
		// never added throws KeyNotFoundException.
		TaskInterInfoList = new Dictionary<int, TaskInterInfo> ();

		// -1 means no detail has been built yet, which forces the next OpenOneTaskDetailInfo to
		// rebuild.
		LastTaskID = -1;
	}

	private void OneTaskWindowInit ()
	{
		// Makes the lookups below run once; every call after the first returns at once.
		if (OneTaskWindowInitFlag == true) {
			return;
		} else {
			OneTaskWindowInitFlag = true;
		}

		// the taskname
		OneTaskName = OneTaskDetailWindow.transform.FindChild ("OneTaskName").GetComponent<SpriteText> ();
		// description
		OneTaskDesc = OneTaskDetailWindow.transform.FindChild ("OneTaskDesc").GetComponent<SpriteText> ();
		
		// conddescription
		OneTaskCondDesc = OneTaskDetailWindow.transform.FindChild ("OneTaskCondDesc").GetComponent<SpriteText> ();
		
		// preformance
		OneTaskPreformance = OneTaskDetailWindow.transform.FindChild ("OneTaskcPreformance").GetComponent<SpriteText> ();
		// Four slots are made but only indices 1 to 3 are filled, matching the child names
		// OneTaskAward1 to OneTaskAward3. Index 0 stays null, which is why the award loops count
		// from 1.
		OneTaskAward = new SpriteText[4];
		for (int i = 1; i <= 3; i++) {
			OneTaskAward [i] = OneTaskDetailWindow.transform.FindChild ("OneTaskAward" + i).GetComponent<SpriteText> ();
		}
		

		// The cash button passes itself to FinishTaskUseCash, which reads the cost from its Data
		// and the task id from its name.
		OneTaskUseCashBtn = OneTaskDetailWindow.transform.FindChild ("OneTaskUseCashBtn").GetComponent<UIButton> ();
		OneTaskUseCashBtn.scriptWithMethodToInvoke = this;
		OneTaskUseCashBtn.methodToInvoke = "FinishTaskUseCash";
	}

	public void TaskDetailCloseBtnFunction (UIButton btn)
	{
		TaskAlert.SetToggleState (0);
		// Unloads textures only when a TextureManager instance exists.
		if (TextureManager.instance != null) {
			TextureManager.instance.UnLoadTexture ();
		}
	}

	public void OpCloseDailyWishWindow (IUIObject obj)
	{
		// The cast requires the sender to be a UIStateToggleBtn; any other object throws.
		UIStateToggleBtn btn = (UIStateToggleBtn)obj;
		switch (btn.StateNum) {
			case 0 :
				// When the list closes while a detail is open, the list layout is restored first,
				// so the next open starts on the list and not on a stale detail.
				if (task_state == UI_TASK_STATE.TaskDetail_State) {
					TaskDetailReturnBtn.transform.localScale = new Vector3 (0f, 0f, 0f);
					OneTaskDetailWindow.transform.localPosition = new Vector3 (0f, 1000f, 0f);
					TaskDetailList.transform.localPosition = new Vector3 (0f, -11f, -10f);
				} 
				ChangeTaskState (UI_TASK_STATE.Empty_State);
				LastTaskID = -1;
				ShowHideAllWindow (true);
				// The bring-back target is set before each use. The z here is -135, matching the
				// bring-forward z of the list path; the popup path uses -250.
				taskdetail_bringback.vec = new Vector3 (0f, 1657f, -135f);
				TaskDetailWindow.uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.BringInBack);
				// The protect background is parked at x -2000 while hidden and brought back to x 0
				// when a task view opens.
				TaskProtectWindow.transform.localPosition = new Vector3 (-2000f, 1f, -120f);

				TaskDetailList.ClearList (true);
				ChangeShowState (SHOW_STATE.Empty_State);

				cur_showname = string.Empty;
				TaskRecOnce = false;

				// Finished tasks are checked again half a second after the panel closes.
				StartCoroutine (WaiteForCheckFinishTask (0.5f));
				break;
			case 1 :
				ChangeTaskState (UI_TASK_STATE.TaskList_State);
				TaskProtectWindow.transform.localPosition = new Vector3 (0f, 1f, -120f);
				
				// Clearing LastTaskID makes the first detail opened after this rebuild its content
				// even if it has the same id as before.
				LastTaskID = -1;
				
				TaskDetailList.ClearList (true);
				CheckUIFocus ();

				taskdetail_bringforward.vec = new Vector3 (0f, 0f, -135f);
				TaskDetailWindow.uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.BringInForward);
				

				ShowHideAllWindow (false);
				
				// Each item prefab is loaded from Resources once and then cached in its field.
				if (TaskItemBox1 == null) {
					TaskItemBox1 = (GameObject)Resources.Load ("New Prefab/Goods/TaskItemBox1");
				}
				if (TaskItemBox2 == null) {
					TaskItemBox2 = (GameObject)Resources.Load ("New Prefab/Goods/TaskItemBox2");
				}
				
				// Requests the list and marks TaskRecOnce, which the close path clears again.
				NetControl.instance.netbase.GetTaskList (0);
				TaskRecOnce = true;
				OPCloseConectingWaiting (true, true);
				ChangeShowState (SHOW_STATE.Task_State);
				// cur_showname records the toggle's name and is reset to empty on close.
				cur_showname = btn.name;
				break;
		}
	}

	private void FirstToShowTaskNum ()
	{
		NetControl.instance.netbase.GetTaskList (0);
	}

	public void SetTaskNum (int n)
	{
		// Zero hides the badge by scaling it to nothing; any other value, negative ones included,
		// shows it as text, so 3 displays "3".
		if (n == 0) {
			TaskNum.transform.localScale = new Vector3 (0f, 0f, 0f);
		} else {
			TaskNum.transform.localScale = new Vector3 (1f, 1f, 1f);
			TaskNum.Text = n.ToString ();
		}
	}

		
	/// <summary>
	/// Opens the one task detail info.
	/// </summary>
	/// <param name="btn">Button.</param>
	public void OpenOneTaskDetailInfo (UIButton btn)
	{
		// Data must hold a boxed int task id, or the cast throws.
		int taskid = (int)btn.Data;
		TaskDetailList.transform.localPosition = new Vector3 (0f, 1000f, 0f); // active = false


		// The content is rebuilt only for a new id. Opening task 5, returning, and opening task 5
		// again skips the rebuild and shows the built content.
		if (taskid != LastTaskID) {
		
			CreateOneTaskDetailInfo (taskid);
			LastTaskID = taskid;
		}
		OneTaskDetailWindow.transform.localPosition = new Vector3 (0f, 0f, -30f);
		TaskDetailReturnBtn.transform.localScale = new Vector3 (1f, 1f, 1f);

		ChangeTaskState (UI_TASK_STATE.TaskDetail_State);
	}
	/// <summary>
	/// Creates the one task detail info.
	/// </summary>
	/// <param name="taskid">Taskid.</param>
	private void CreateOneTaskDetailInfo (int taskid)
	{
		// The detail labels must be bound before they are written below.
		OneTaskWindowInit ();
		
		// find the corresponding info from the TaskInterInfo_List
		TaskInterInfo oneTaskInterInfo = TaskInterInfoList [taskid];
		//the taskname
		OneTaskName.Text = oneTaskInterInfo.taskname;
		//the desccription
		OneTaskDesc.Text = oneTaskInterInfo.taskdesc;
		//the conditon description
		OneTaskCondDesc.Text = oneTaskInterInfo.taskconddesc;
		//the preoformance
		OneTaskPreformance.Text = oneTaskInterInfo.taskpreformance;
		
		// Each entry is an ArrayList of TaskManager.TaskAwardInfo for that task; a missing key
		// throws.
		ArrayList TaskAwardInfo = TaskManager.TaskAwardInfo_List [taskid];
		
		
		// DestroyImmediate removes the old award icons at once, so they do not sit beside the new
		// ones for the rest of the frame.
		if (OneTaskAwardContainer != null) {
			GameObject.DestroyImmediate (OneTaskAwardContainer);
		}
		OneTaskAwardContainer = new GameObject ();
		OneTaskAwardContainer.name = "OneTaskAwardContainer";
		OneTaskAwardContainer.transform.parent = OneTaskDetailWindow.transform;
		OneTaskAwardContainer.transform.localPosition = new Vector3 (-278f, -162f, -10f);
		int i = 1;
		// Icons are spaced 120 units apart from the container origin. With two awards, the icons
		// sit at x 0 and x 120, labels 1 and 2 show "+Num", and the loop after this one clears
		// label 3. Only three labels exist, so the list should hold no more than three awards.
		foreach (TaskManager.TaskAwardInfo info in TaskAwardInfo) {
			
			GameObject one_taskaward=GetTaskAwardGoods(info.GoodsID);
			one_taskaward.transform.parent = OneTaskAwardContainer.transform;
			one_taskaward.transform.localPosition = new Vector3 (120f * (i - 1), 0f, 0f);
			OneTaskAward [i].Text = "+" + info.Num; 
			i++;
		}
		while (i <= 3) {
			OneTaskAward [i].Text = string.Empty;
			i++;
		}
		
		// A finished task shows the claim button with the task id in its Data. An unfinished task
		// shows the cash button, with the id stored as its name and the cost in its Data.
		if (oneTaskInterInfo.isFinished) {
			OneTaskGetAwardBtn.transform.localScale = new Vector3 (1f, 1f, 1f);
			OneTaskUseCashBtn.transform.localScale = new Vector3 (0f, 0f, 0f);
			OneTaskGetAwardBtn.Data = taskid;
		
		} else {	
			OneTaskGetAwardBtn.transform.localScale = new Vector3 (0f, 0f, 0f);
			OneTaskUseCashBtn.transform.localScale = new Vector3 (1f, 1f, 1f);
			OneTaskUseCashBtn.name = taskid.ToString ();
			OneTaskUseCashBtn.Data = oneTaskInterInfo.FinishableCash;
		}
	}

	/// <summary>
	/// Creates the one task detail info for finish.
	/// </summary>
	/// <param name="taskid">Taskid.</param>
	private void CreateOneTaskDetailInfoForFinish (int taskid)
	{
		OneTaskWindowInit ();
		
		// Reads the static TaskManager tables instead of TaskInterInfoList, so this works for a
		// task that is not in the current list.
		TaskManager.TaskInfo taskinfo = TaskManager.TaskInfo_List [taskid];
		//the taskname
		OneTaskName.Text = taskinfo.TaskName;
		//the desccription
		OneTaskDesc.Text = taskinfo.TaskDesc;
		//the conditon description
		TaskManager.TaskCondInfo one_taskcond_info = TaskManager.TaskCondInfo_List [taskid];
		OneTaskCondDesc.Text = one_taskcond_info.CondDesc;
		//the preoformance
		OneTaskPreformance.Text = DogsGameDefines.Task_Had_Finish;
		
		// The award layout matches CreateOneTaskDetailInfo. Button visibility is left to
		// HasOneTaskFinish.
		ArrayList TaskAwardInfo = TaskManager.TaskAwardInfo_List [taskid];
		if (OneTaskAwardContainer != null) {
			GameObject.DestroyImmediate (OneTaskAwardContainer);
		}
		OneTaskAwardContainer = new GameObject ();
		OneTaskAwardContainer.name = "OneTaskAwardContainer";
		OneTaskAwardContainer.transform.parent = OneTaskDetailWindow.transform;
		OneTaskAwardContainer.transform.localPosition = new Vector3 (-278f, -162f, -10f);
		int i = 1;
		foreach (TaskManager.TaskAwardInfo info in TaskAwardInfo) {
			
			GameObject one_taskaward=  GetTaskAwardGoods(info.GoodsID);
			one_taskaward.transform.parent = OneTaskAwardContainer.transform;
			one_taskaward.transform.localPosition = new Vector3 (120f * (i - 1), 0f, 0f);
			OneTaskAward [i].Text = "+" + info.Num; 
			i++;
		}
		while (i <= 3) {
			OneTaskAward [i].Text = string.Empty;
			i++;
		}

	}

	public void TaskDetailReturnBtnFunc (UIButton btn)
	{
		// Goes back from a single task to the list by hiding the detail and return button and
		// moving the list back into view.
		ChangeTaskState (UI_TASK_STATE.TaskList_State);
		this.TaskDetailReturnBtn.transform.localScale = new Vector3 (0f, 0f, 0f);
		OneTaskDetailWindow.transform.localPosition = new Vector3 (0f, 1000f, 0f);
		TaskDetailList.transform.localPosition = new Vector3 (0f, -11f, -10f);
		
	}
	
	public void FinishTaskUseCash (UIButton btn)
	{
		// A cost of 0 means cash cannot be used. A cost equal to or above the current cash is also
		// refused: with 10 cash, a cost of 10 is rejected and only 9 or less goes on.
		int cashneed = (int)btn.Data;
		if (cashneed == 0) {
			ExcptionWindowShow (DogsGameDefines.TASK_NOTE_CANNOTUSEMONEY, true);
			return;
		} else if (cashneed >= GameData.instance.AccountInfo.Cash) {
			ExcptionWindowShow (DogsGameDefines.HAVENOT_DIA_TO_TASK_FINISH, true);
			return;
		}
		UINoteWindow one_note = new UINoteWindow ();
		// The "xx" placeholder in the prompt is replaced by the cost.
		one_note.note1 = DogsGameDefines.TASK_FINISH_USE_DIS_TILE.Replace ("xx", cashneed.ToString ());
		one_note.UINoteWindowComFirmDele = UseDiamondToFinishTask;
		one_note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
		// The confirm callback is also kept in ComfirmCostDiamondNoteAction.
		ComfirmCostDiamondNoteAction = UseDiamondToFinishTask;
		// The task id is read back from the button name that CreateOneTaskDetailInfo set, and
		// UseDiamondToFinishTask later sends it.
		finishtaskid = Convert.ToInt32 (btn.name);
		UINoteWindow.instance.AddOneShowToNoteList (one_note);
	}
	#region get task and get award for onetask
	public void GetAwardForOneTask (UIButton btn)
	{
		// The finished-task popup calls the waiting helper with no arguments; the other paths pass
		// (true, true), as other request paths in this file do.
		if (task_state == UI_TASK_STATE.TaskFinish_State) {
			OPCloseConectingWaiting ();	
		} else {
			OPCloseConectingWaiting (true, true);
		}
		// Data holds the task id, set by CreateOneTaskDetailInfo or by HasOneTaskFinish.
		NetControl.instance.netbase.TakeTaskAward ((int)btn.Data);
	}

	public void AfterGetAwardForOneTask ()
	{
		// The detail path only refreshes the list. The popup path restores the show state and the
		// tutorial states that HasOneTaskFinish saved before it took over.
		if (task_state == UI_TASK_STATE.TaskDetail_State) {
			DirectFinishTask ();
		} else {
			// the task that finish by simple click
			UITutorial.instance.OverTheTask ();
			task_state = UI_TASK_STATE.Empty_State;
			ChangeShowState ((SHOW_STATE)task_pre_pristate);
			UITutorial.instance.TutorialTrigger (task_pre_pristate, task_pre_secstate);
			FinishTaskBehaviour ();
			taskdetail_bringback.vec = new Vector3 (0f, 1657f, -250f);
			TaskDetailWindow.uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.BringInBack);
			// This hide sets the world position, while the other hides of this window set
			// localPosition.
			TaskProtectWindow.transform.position = new Vector3 (-2000f, 1f, -120f);
			NetControl.instance.netbase.GetTaskList (0);
			// The delay lets the list request above go out before finished tasks are checked.
			StartCoroutine (WaiteForCheckFinishTask (0.5f));
		}
	}

	IEnumerator WaiteForCheckFinishTask (float t)
	{
		// Waits the given number of seconds before running the check.
		yield return new WaitForSeconds (t);
		GameData.instance.CheckFinishTask ();
	}

	/// <summary>
	/// Finishes the task behaviour.
	/// the path that also should be changed by the TaskDetailReturnBtnFunc
	/// </summary>
	public void FinishTaskBehaviour ()
	{
		// Undoes the popup layout, which hid the close button and showed the claim button, and
		// puts the list back into view.
		TaskDetailCloseBtn.transform.localScale = new Vector3 (1f, 1f, 1f);
		OneTaskGetAwardBtn.transform.localScale = new Vector3 (0f, 0f, 0f);
		OneTaskUseCashBtn.transform.localScale = new Vector3 (1f, 1f, 1f);
		
		TaskDetailReturnBtn.transform.localScale = new Vector3 (0f, 0f, 0f);
		OneTaskDetailWindow.transform.localPosition = new Vector3 (0f, 1000f, 0f);
		TaskDetailList.transform.localPosition = new Vector3 (0f, -11f, -10f);  // active = true
	}
	

	/// <summary>
	/// Directs the finish task.
	/// </summary>
	public void DirectFinishTask ()
	{
		ChangeTaskState (UI_TASK_STATE.TaskList_State);
		// Clears the list, restores the layout, refreshes the list camera and then requests a
		// fresh task list.
		TaskDetailList.ClearList (true);
		FinishTaskBehaviour ();
		TaskDetailList.UpdateCamera ();
		
		TaskRecOnce = true;
		
	
		NetControl.instance.netbase.GetTaskList (0);
	}

	/// <summary>
	/// Uses the diamond to finish task.
	/// </summary>
	public void UseDiamondToFinishTask ()
	{	
		// finishtaskid was stored by FinishTaskUseCash before the confirm window opened.
		OPCloseConectingWaiting (true, true);
		NetControl.instance.netbase.DirectFinishTask (finishtaskid);
	}
	
	private GameObject GetTaskAwardGoods (int goodid)
	{
		
		// Ids below 10 are role properties. An id below 10 that matches none of the three cases is
		// logged and an empty GameObject is returned, so the caller's parenting still works.
		if (goodid < 10) {
			switch (goodid) {
				// money
				case (int)DogsGameDefines.ROLE_PROPERTY_ID.DIAMOND :
					return HelperTool.NewGameObject ("New Prefab/property Task/diamond");
				// starbell
				case (int)DogsGameDefines.ROLE_PROPERTY_ID.GOLD :
					return HelperTool.NewGameObject ("New Prefab/property Task/gold");
				// love
				case (int)DogsGameDefines.ROLE_PROPERTY_ID.EXP :
					return HelperTool.NewGameObject ("New Prefab/property Task/heartexp");
			}
			Debug.Log (goodid + "物品不属于任何类型！");
			return new GameObject ();
		}
		string path;
		// Catalogs are tried in order: goods, then furniture, then clothes, and otherwise collect.
		// The first three load their icon atlas first when a TextureManager exists; the collect
		// case loads none.
		if (GoodsManager.instance.Good_IsExistDictInfo (goodid)) {
			if (TextureManager.instance != null) {
				TextureManager.instance.LoadTexture ("Icon_Goods Material");
			}
			path = "New Prefab/Goods/" + GoodsManager.instance.Good_GetDictInfo (goodid).Icon;
		} else if (GoodsManager.instance.Furni_IsExistDictInfo (goodid)) {
			if (TextureManager.instance != null) {
				TextureManager.instance.LoadTexture ("Icon_Furniture Material");
			}
			path = "New Prefab/furniture/" + GoodsManager.instance.Furni_GetDictInfo (goodid).Icon;
		} else if (GoodsManager.instance.Cloth_IsExistDictInfo (goodid)) {
			if (TextureManager.instance != null) {
				TextureManager.instance.LoadTexture ("Icon_Clothes Material");
			}
			path = "New Prefab/clothes/" + GoodsManager.instance.Cloth_GetDictInfo (goodid).Icon;
		} else {
			path = "New Prefab/Collect/" + GoodsManager.instance.Collect_GetDictInfo (goodid).Icon;
		}
		return HelperTool.NewGameObject (path);
	}
	#endregion
	
	
	#endregion

	// the task had finish,task_detail can not be used
	// but the task_finish detail can be used in it's own window 
	public void HasOneTaskFinish (int taskid)
	{

		// The current tutorial states are saved before ChangeTaskState fires a new trigger, so
		// AfterGetAwardForOneTask can restore them.
		OneTaskWindowInit ();
		task_pre_pristate = UITutorial.instance.mPrimaryState;	// account for some special case
		task_pre_secstate = UITutorial.instance.mSecondaryState;
		Debug.Log (cur_showstate + "  " + (SHOW_STATE)UITutorial.instance.mPrimaryState);

		// cur_showstate is set directly, without ChangeShowState.
		cur_showstate = SHOW_STATE.Task_State;
		ChangeTaskState (UI_TASK_STATE.TaskFinish_State);
		TaskProtectWindow.transform.localPosition = new Vector3 (0f, 1f, -120f);
		
		TaskDetailList.transform.localPosition = new Vector3 (0f, 1000f, 0f); // active = false
		OneTaskDetailWindow.transform.localPosition = new Vector3 (0f, 0f, -30f);
		
		// The popup hides both close and return buttons, leaving the claim button as the only way
		// out.
		TaskDetailCloseBtn.transform.localScale = new Vector3 (0f, 0f, 0f);
		TaskDetailReturnBtn.transform.localScale = new Vector3 (0f, 0f, 0f);
		
		OneTaskGetAwardBtn.transform.localScale = new Vector3 (1f, 1f, 1f);
		OneTaskUseCashBtn.transform.localScale = new Vector3 (0f, 0f, 0f);
		
		CreateOneTaskDetailInfoForFinish (taskid);
		
	    // The popup slides in with a z of -250, and the bring-back in AfterGetAwardForOneTask uses
	    // the same z.
	    taskdetail_bringforward.vec = new Vector3 (0f, 0f, -250f);
		TaskDetailWindow.uiPanelBase.StartTransition (UIPanelManager.SHOW_MODE.BringInForward);
		OneTaskGetAwardBtn.Data = taskid;
		// The particle effect starts 0.4 seconds after the popup opens.
		StartCoroutine (HasOneTaskFinishPS ());
	}
	
	IEnumerator HasOneTaskFinishPS ()
	{
		yield return new WaitForSeconds (0.4f);
		CreateTaskFinishPS ();
	}
	
	private void CreateTaskFinishPS ()
	{
		GameObject taskfinish_ps = HelperTool.NewGameObject ("01_Particles/UI/TaskFinish");
		// The effect is placed at fixed far-off world coordinates and removed after 2 seconds.
		taskfinish_ps.transform.position = new Vector3 (10000f, 10200f, 10300f);
		GameObject.Destroy (taskfinish_ps, 2f);
	}


	#region ranking chart
	public void LoadRankingChart ()
	{
		// Binds the ranking button inside its panel to OpRankingChartFunc by name.
		SetButtonMedthod ("Ranking Window", "OpRankingChart", "OpRankingChartFunc");
	}
	
	/// <summary>
	/// Opens the ranking chart func.
	/// </summary>
	/// <param name="btn">Button.</param>
	public void OpRankingChartFunc (UIButton btn)
	{
		CheckUIFocus ();

		ChangeShowState (SHOW_STATE.Ranking_State);
		
		UIL2TypeWindow.instance.Cur_Show_Name = DogsGameDefines.RankingChartTitile;
		// The first argument is a pipe-separated list of label object names.
		UIRankingChart.instance.RankingSetUpL2 ("Label_Level|Label_Money|Label_Rope|Label_Cookies|Label_Ball", DogsGameDefines.RankingChartLabelText);
		StartCoroutine (RankingStartSlowly ());
	}
	
	IEnumerator RankingStartSlowly ()
	{
		yield return new WaitForSeconds (0.5f);
		// Setting the first tab false and then true after half a second forces its value to
		// change, even if it was already selected.
		UIL2TypeWindow.instance.L2Type_rb [0].Value = false;
		UIL2TypeWindow.instance.L2Type_rb [0].Value = true;
	}
	#endregion

	#region player_protrait

	// deal with the my three states of player_detail window
	// at first we turn all states to the empty
	// when the player changed the state by NetControl or direct click the button

	private void ChangePlayerDetailState (UI_PLAYER_DETAIL_STATE state)
	{
		// Unlike ChangeTaskState, the state is stored before the tutorial trigger fires.
		playerdetail_state = state;
		UITutorial.instance.TutorialTrigger ((int)cur_showstate, (int)state);
	}

	/// <summary>
	/// Loadings the player dogs detail window.
	/// the state window loading
	/// </summary>
	public void LoadingPlayerDogsDetailWindow ()
	{


		// state and window
		playerdetail_state = UI_PLAYER_DETAIL_STATE.Empty_State;
		PlayerDetailProfileWindow = FindPanel ("PlayerDetailProfile Window");
		PlayerDetailDogsWindow = FindPanel ("PlayerDetailDogs Window");
		DogsDetailAttributeWindow = FindPanel ("DogsDetailAttribute Window");
		PlayerDetailWindow = FindPanel ("PlayerDetail Window");
		DogsDetailWindow = FindPanel ("DogsDetail Window");
		DogsExtendWindow = FindPanel ("DogsExtend Window");
		DogsEnergyWindow = FindPanel ("DogsEnergy Window");

		PlayerDetailChangeInfoWindow = FindPanel ("PlayerDetailChangeInfo Window");
		DogsChangeInfoWindow = FindPanel ("DogsDetailChangeInfo Window");
		DogsDetailActionWindow = FindPanel ("DogsAction Window");

		DogsDetailMateWindow = FindPanel ("DogsDetailMateInfo Window");
		DogsDetailNoMate = FindPanel ("DogsDetailNoMateInfo Window");
		
		motion_list = FindScrollList ("DogsAction Window", "MotionItem_List");

		// dogs_list 1
		playerdetail_dogs_list = FindScrollList ("PlayerDetailDogs Window", "PlayerDetailDogs List");
		// Snapping to an item updates the page pointers; the motion list shares the same handler.
		playerdetail_dogs_list.AddItemSnappedDelegate (ChangePagePointer);

		// Makes 10 page pointers for the dog list; the motion list gets 4 at the end of this
		// method.
		PlayerDogsBtnS = CreatPoints (GameObject.Find ("PlayerDogsPointers"), 10);
		
		dogs_card_name = (SpriteText)GameObject.Find ("DogsCardName").GetComponent ("SpriteText");
		dogscard_bg = (UIStateToggleBtn)GameObject.Find ("Dogs Lock Btn").GetComponent ("UIStateToggleBtn");
		point_slider = GameObject.Find ("PointSlider");
		dogs_card = (GameObject)Resources.Load ("New Prefab/MainHouseUI/DogsCard");

		SetButtonMedthod ("DogsPortrait Window", "DogsPortrait BG", "OpenDogsDetailClick");
		SetButtonMedthod ("PlayerPortrait", "PlayerImage BG", "OpenPlayerDetailClick");
		
		// dogsdetail,playdetail
		SetButtonMedthod ("DogsExtend Window", "DogsExtendPullUp", "PullUpORDownDogsExtend");
		SetButtonMedthod ("Dogs Window", "DogsExtendPullDown", "PullUpORDownDogsExtend");
		
		SetButtonMedthod ("PlayerDetail Window", "PlayerDetailCloseBtn", "PlayerDetailCloseBtnClick");
		SetButtonMedthod ("DogsDetail Window", "DogsDetailCloseBtn", "DogsDetailCloseBtnClick");

		//the info will used by change
		ChangeDogName = GameObject.Find ("DogsDetailChange Name").GetComponent<MyTextField> ();
		
		ChangePlayerSignature = GameObject.Find ("PlayerDetailChange Signature").GetComponent<MyTextField> ();
		ChangePlayerSignature.txt_fl.maxLength = DogsGameDefines.Max_Signture_Length;
		ChangeNickname = GameObject.Find ("PlayerDetailChange Name").GetComponent<MyTextField> ();
		
		ChangeCity = GameObject.Find ("PlayerDetailChange City").GetComponent<MyTextField> ();
		ChangeCity.Max_Word_Count = DogsGameDefines.MaxChangeCityAllowInput;
		
		ChangeBirthday_Year = GameObject.Find ("PlayerDetailChange Year").GetComponent<MyTextField> ();
		ChangeBirthday_Month = GameObject.Find ("PlayerDetailChange Month").GetComponent<MyTextField> ();
		ChangeBirthday_Day = GameObject.Find ("PlayerDetailChange Day").GetComponent<MyTextField> ();

		
		ChangeBType = (UITextField)GameObject.Find ("PlayerDetailChange_B_Type").GetComponent ("UITextField");
		ChangeGender = (UITextField)GameObject.Find ("PlayerDetailChange Gender").GetComponent ("UITextField");
		

		playerchagephoto = (SimpleSprite)GameObject.Find ("PlayerDetailChange_Image").GetComponent ("SimpleSprite");
		dogschangephoto = (SimpleSprite)GameObject.Find ("DogsDetailChange_Image").GetComponent ("SimpleSprite");

		// Each date field gets its own character check delegate.
		ChangeBirthday_Year.AddCheckCharDele (MyYearTextFieldCheck);
		ChangeBirthday_Month.AddCheckCharDele (MyMonthTextFieldCheck);
		ChangeBirthday_Day.AddCheckCharDele (MyDataTextFieldCheck);

		// Blood type and gender cannot be typed in; they are changed through the buttons bound to
		// PlayerDetailChangePlayerB_Type and PlayerDetailChangePlayerGender.
		ChangeBType.controlIsEnabled = false;
		ChangeGender.controlIsEnabled = false;

		// Indices 0 to 3 hold the blood type texts.
		ChangeBType_ShowText [0] = "A";
		ChangeBType_ShowText [1] = "B";
		ChangeBType_ShowText [2] = "AB";
		ChangeBType_ShowText [3] = "O";
				
		changeinfocusormove = false;
		isdogextendup = true;


		// reset the different window of click
		// the alert attribute and save the if change


		SetButtonMedthod ("PlayerDetailProfile Window", "PlayerDetailChaneInfoBtn", "OpColseDogsAndPlayerChangeWindowClick");
		SetButtonMedthod ("PlayerDetailChangeInfo Window", "PlayerChaneInfoBackBtn", "OpColseDogsAndPlayerChangeWindowClick");
		SetButtonMedthod ("PlayerDetailChangeInfo Window", "ChangePlayerBType_Btn", "PlayerDetailChangePlayerB_Type");
		SetButtonMedthod ("PlayerDetailChangeInfo Window", "ChangePlayerGender_Btn", "PlayerDetailChangePlayerGender");
		SetButtonMedthod ("PlayerDetailChangeInfo Window", "ChangePlayerInfoComfitBtn", "ComitPlayerDetailInfoChange");
		SetButtonMedthod ("PlayerDetailChangeInfo Window", "PlayerChangeInfoCloseBtn", "OpColseDogsAndPlayerChangeWindowClick");
		SetButtonMedthod ("DogsDetailAttribute Window", "DogsDetailChaneInfoBtn", "OpColseDogsAndPlayerChangeWindowClick");
		SetButtonMedthod ("DogsDetailChangeInfo Window", "DogsDetailChangeBackBtn", "OpColseDogsAndPlayerChangeWindowClick");
		SetButtonMedthod ("DogsDetailChangeInfo Window", "DogsDetailChangeComfitBtn", "ComitDogsDetailInfoChange");
		SetButtonMedthod ("DogsDetailChangeInfo Window", "DogsChangeInfoCloseBtn", "OpColseDogsAndPlayerChangeWindowClick");
		
		motion_list.AddItemSnappedDelegate (ChangePagePointer);
		

		DogsPointerBtnS = CreatPoints (GameObject.Find ("DogsPointers"), 4);
	}
	// set the slder's position 
	public UISlider SetPonitSlider (UIScrollList the_list)
	{
		// in case of creating the same slider for the same list
		if (the_list.slider != null) {
			// Returns the list's existing slider, so a second call does not stack a duplicate.
			return the_list.slider;
		}

		GameObject slider_info = HelperTool.NewGameObject ("New Prefab/MainHouseUI/PointSlider");
		UISlider the_slider = (UISlider)HelperTool.FindChildGameObject (slider_info, "point_slider").GetComponent ("UISlider");
		GameObject slider_bg = HelperTool.FindChildGameObject (slider_info, "PointBG");
		
		the_slider.name = "List Slider";
		slider_info.transform.parent = the_list.transform.parent;
		slider_info.transform.localPosition = new Vector3 (1336f, -240f, 0f);
		
		Vector3 deviate = new Vector3 (5.5f, 0f, 0f);
		// Each list item takes 11 units, so 4 items give a width of 44.
		the_slider.width = 11 * the_list.Count;
		SetSliderBG (the_list.Count, slider_bg);
		
		// An odd count stays centred on the background. An even count shifts by 5.5, half of one
		// 11-unit step.
		if (the_list.Count % 2 == 1) {
			the_slider.transform.localPosition = slider_bg.transform.localPosition ;
		} else {
			the_slider.transform.localPosition = slider_bg.transform.localPosition + deviate;
		}
		slider_info.name = "the_slider";
		return the_slider;
	}

	public void SetSliderBG (int num, GameObject point_btn)
	{
		// A count of 1 keeps only the original dot.
		if (num == 1) {
			return;
		}
		// Each call clones one dot and recurses with one less. An even num goes to +num/2 steps
		// and an odd num to -(num/2) steps. For num 4, clones land at +22, -11 and +11, which with
		// the original at 0 gives four dots from -11 to 22. Zero or negative counts do nothing.
		if (num > 1) {
			Vector3 deviate = new Vector3 (11f, 0f, 0f);
			GameObject sliderbg = (GameObject)Instantiate (point_btn);
			sliderbg.transform.parent = point_btn.transform.parent;
			if (num % 2 == 0) {
				sliderbg.transform.localPosition = point_btn.transform.localPosition + (num / 2) * deviate;
			} else {
				sliderbg.transform.localPosition = point_btn.transform.localPosition - (num / 2) * deviate;
			}
			SetSliderBG (num - 1, point_btn);
		} else {
			return;
		}
	}
	#endregion
}
