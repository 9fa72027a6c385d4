using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;

/// <summary>
/// The tutorial guide. The current tutorial task is the first task of the player's task list
/// (GameData.ReSetPlayerTaskList) that has steps in TutorialConfig. Its steps are shown one at a
/// time: every interface change calls TutorialTrigger(primary, secondary) with the UIHouse show
/// state and the sub-state of that interface (-1 for none), and the current step is shown (arrow
/// at TargetPosi turned by TargetEalur, and/or its LoaderWord at LoadWordPosi, by LoaderType) only
/// while the scene and both interface values equal the step's Scene, PrimaryIF and SecondaryIF.
/// FinishCurTutorial moves on to the next step; when the server reports the task done, the
/// guide stops showing it, and once its award is taken (OverTheTask) the next task list picks
/// the next tutorial task.
/// </summary>
public class UITutorial : MonoBehaviour
{
	/// <summary>
	/// PtCntUserTaskInfo.State of a task whose condition is reached and whose award waits;
	/// 0 is a task still being done.
	/// </summary>
	public const byte TASK_STATE_FINISHED = 1;

	/// <summary>
	/// LoaderType bits: 1 shows the arrow, 2 the words, 3 both; 0 shows nothing.
	/// </summary>
	public const byte LOADER_ARROW = 1;
	public const byte LOADER_WORD = 2;

	public const string ARROW_PREFAB = "New Prefab/MainHouseUI/TutorialArrow";
	public const string WORD_PREFAB = "New Prefab/MainHouseUI/TutorialWord";
	public const string HAND_PREFAB = "New Prefab/MainHouseUI/TutorialHand";

	private static UITutorial sInstance = null;
	/// <summary>
	/// The guide lives across scenes; it is made on first use.
	/// </summary>
	public static UITutorial instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = UnityEngine.Object.FindObjectOfType(typeof(UITutorial)) as UITutorial;
			}
			if (sInstance == null)
			{
				GameObject go = new GameObject("UITutorial");
				UnityEngine.Object.DontDestroyOnLoad(go);
				sInstance = go.AddComponent<UITutorial>();
			}
			return sInstance;
		}
	}

	// 最近一次触发的界面状态
	public int mPrimaryState = 0;
	public int mSecondaryState = -1;

	private int cur_task_id = -1;					// 当前引导任务
	private bool cur_task_finished = false;			// 当前引导任务已完成
	private List<TUTORIAL_INFO> cur_steps = null;	// 当前引导任务的步骤
	private int cur_step_index = 0;					// 当前步骤
	private bool isShowing = false;					// 当前步骤正在显示

	private GameObject arrow_go = null;
	private GameObject word_go = null;

	private GameObject hand_go = null;
	private Vector3 hand_start;
	private Vector3 hand_end;
	private float hand_time = 0;

	/// <summary>
	/// Takes the new task list: keeps the current tutorial task (and its step) while it is in the
	/// list, else starts the first listed task that has tutorial steps at its first step.
	/// </summary>
	public void ReSetCurTutorial(PtCntUserTaskList tasklist)
	{
		bool found = false;
		PtCntUserTaskInfo next = new PtCntUserTaskInfo();
		bool has_next = false;
		foreach (PtCntUserTaskInfo task in tasklist)
		{
			if (!TutorialConfig.Tutorial_IsExistDictInfo(task.TaskID))
			{
				continue;
			}
			if (task.TaskID == cur_task_id)
			{
				cur_task_finished = (task.State == TASK_STATE_FINISHED);
				found = true;
				break;
			}
			if (!has_next)
			{
				next = task;
				has_next = true;
			}
		}

		if (!found)
		{
			if (has_next)
			{
				cur_task_id = next.TaskID;
				cur_task_finished = (next.State == TASK_STATE_FINISHED);
				cur_steps = TutorialConfig.Tutorial_GetDictInfo(next.TaskID);
			}
			else
			{
				cur_task_id = -1;
				cur_task_finished = false;
				cur_steps = null;
			}
			cur_step_index = 0;
		}
		ReCurStateTutorialTrigger();
	}

	public bool CheckCurTaskAndUnFinished(int taskid)
	{
		return cur_task_id != -1 && cur_task_id == taskid && !cur_task_finished;
	}

	/// <summary>
	/// True when the current step waits for the dog property prop to reach its CheckPercent
	/// and value has reached it.
	/// </summary>
	public bool CheckCurAttribute(EnumDogProp prop, int value)
	{
		TUTORIAL_INFO step = CurStep();
		if (step == null || step.CheckAttribute != (int)prop)
		{
			return false;
		}
		return value >= step.CheckPercent;
	}

	public void TutorialTrigger(int primary, int secondary)
	{
		mPrimaryState = primary;
		mSecondaryState = secondary;
		ShowCurStep();
	}

	public void ReCurStateTutorialTrigger()
	{
		TutorialTrigger(mPrimaryState, mSecondaryState);
	}

	/// <summary>
	/// The shown step is done: go on to the next one and show it if it belongs to the interface
	/// that is open. Does nothing while no step is shown.
	/// </summary>
	public void FinishCurTutorial()
	{
		if (!isShowing)
		{
			return;
		}
		cur_step_index++;
		ReCurStateTutorialTrigger();
	}

	/// <summary>
	/// Jumps to the step whose TaskStep is step.
	/// </summary>
	public void GoToAssignStepTutorial(int step)
	{
		if (cur_steps == null)
		{
			return;
		}
		for (int i = 0; i < cur_steps.Count; i++)
		{
			if (cur_steps[i].TaskStep == step)
			{
				cur_step_index = i;
				break;
			}
		}
		ReCurStateTutorialTrigger();
	}

	public void ReturnToLastTutorial()
	{
		if (cur_step_index > 0)
		{
			cur_step_index--;
		}
		ReCurStateTutorialTrigger();
	}

	/// <summary>
	/// Takes the guide off the screen (a mini game starts); the next trigger shows it again.
	/// </summary>
	public void ClearCurTutorial()
	{
		HideStep();
		DismissMotionTutorial();
	}

	public void HasOneTaskFinished(int taskid)
	{
		if (taskid != cur_task_id)
		{
			return;
		}
		cur_task_finished = true;
		ClearCurTutorial();
	}

	/// <summary>
	/// The award of the finished task was taken: the task is over, and the next task list brings
	/// the next tutorial task.
	/// </summary>
	public void OverTheTask()
	{
		if (!cur_task_finished)
		{
			return;
		}
		HideStep();
		cur_task_id = -1;
		cur_task_finished = false;
		cur_steps = null;
		cur_step_index = 0;
	}

	/// <summary>
	/// A hand moving along the training gesture, from start to end (world positions).
	/// </summary>
	public void ShowMotionTutorial(Vector3 start, Vector3 end)
	{
		DismissMotionTutorial();
		hand_go = HelperTool.NewGameObject(HAND_PREFAB);
		hand_go.name = "TutorialHand";
		hand_start = start;
		hand_end = end;
		hand_time = 0;
		hand_go.transform.position = start;
	}

	public void DismissMotionTutorial()
	{
		if (hand_go != null)
		{
			Destroy(hand_go);
			hand_go = null;
		}
	}

	void Update()
	{
		if (hand_go != null)
		{
			// One pass along the gesture takes a second, then it starts again.
			hand_time += Time.deltaTime;
			if (hand_time > 1f)
			{
				hand_time = 0;
			}
			hand_go.transform.position = Vector3.Lerp(hand_start, hand_end, hand_time);
		}
	}

	private TUTORIAL_INFO CurStep()
	{
		if (cur_task_id == -1 || cur_task_finished || cur_steps == null || cur_step_index >= cur_steps.Count)
		{
			return null;
		}
		return cur_steps[cur_step_index];
	}

	private void ShowCurStep()
	{
		HideStep();
		TUTORIAL_INFO step = CurStep();
		if (step == null || newGameMain.instance == null)
		{
			return;
		}
		if (step.Scene != (int)newGameMain.instance.curScene || step.PrimaryIF != mPrimaryState || step.SecondaryIF != mSecondaryState)
		{
			return;
		}

		GameObject ui_camera = GameObject.Find("EZGUI_Camera");
		if ((step.LoaderType & LOADER_ARROW) != 0)
		{
			arrow_go = HelperTool.NewGameObject(ARROW_PREFAB);
			arrow_go.name = "TutorialArrow_" + cur_task_id;
			if (ui_camera != null)
			{
				arrow_go.transform.parent = ui_camera.transform;
			}
			arrow_go.transform.localPosition = step.TargetPosi;
			arrow_go.transform.localEulerAngles = step.TargetEalur;
		}
		if ((step.LoaderType & LOADER_WORD) != 0)
		{
			word_go = HelperTool.NewGameObject(WORD_PREFAB);
			word_go.name = "TutorialWord_" + cur_task_id;
			if (ui_camera != null)
			{
				word_go.transform.parent = ui_camera.transform;
			}
			word_go.transform.localPosition = step.LoaderWordPosi;
			SpriteText text = word_go.GetComponent<SpriteText>();
			if (text != null)
			{
				text.Text = step.LoaderWord;
			}
		}
		isShowing = true;
	}

	private void HideStep()
	{
		// Removed at once: the next step's objects take the same names in the same frame.
		isShowing = false;
		if (arrow_go != null)
		{
			DestroyImmediate(arrow_go);
			arrow_go = null;
		}
		if (word_go != null)
		{
			DestroyImmediate(word_go);
			word_go = null;
		}
	}
}
