/*
 * These tests exercise UITutorial with the shipped TutorialInfo data. StartTutorial loads that
 * data, creates the main logic object in the house scene and returns the tutorial instance, and
 * Tasks builds a one-task list. Tutorial steps appear as GameObjects named after the task id, so
 * the tests look them up by name. One test walks task 1001 through both of its steps and on to
 * task 1002. The other checks that finishing while the current interface shows no step leaves that
 * step pending.
 */
using System;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class TutorialTests
    {
        static PtCntUserTaskList Tasks(int taskid, byte state)
        {
            PtCntUserTaskInfo task = new PtCntUserTaskInfo();
            task.TaskID = taskid;
            task.State = state;
            // The task has an empty condition list.
            task.CondList = new PtCntUserTaskCondList();
            PtCntUserTaskList list = new PtCntUserTaskList();
            list.Add(task);
            return list;
        }

        // The house scene with the shipped TutorialInfo loaded.
        static UITutorial StartTutorial()
        {
            GameSession.UseShippedData();
            TutorialConfig.LoadFromXml("DogConfigs/TutorialInfo");
            newGameMain main = new GameObject("GameMainLogic").AddComponent<newGameMain>();
            main.curScene = newGameMain.GameScene._GAMEHOUSE;
            return UITutorial.instance;
        }

        // Task 1001 of the shipped TutorialInfo: step 1 in the house's empty interface (0, -1),
        // step 2 once the call-dog interface (24) is open.
        [Fact]
        public void TaskTutorialShowsItsStepsInTurnAndGivesWayToTheNextTask()
        {
            UITutorial tutorial = StartTutorial();
            tutorial.TutorialTrigger(0, -1);
            // The task list is set after the house interface (0, -1) is triggered, and step 1
            // shows at once.
            GameData.instance.ReSetPlayerTaskList(Tasks(1001, 0));
            Assert.True(tutorial.CheckCurTaskAndUnFinished(1001));
            Assert.NotNull(GameObject.Find("TutorialWord_1001"));

            // Step 2 belongs to another interface: nothing is shown until it opens.
            tutorial.FinishCurTutorial();
            Assert.Null(GameObject.Find("TutorialWord_1001"));
            tutorial.TutorialTrigger(24, -1);
            Assert.NotNull(GameObject.Find("TutorialArrow_1001"));

            tutorial.HasOneTaskFinished(1001);
            Assert.False(tutorial.CheckCurTaskAndUnFinished(1001));
            // OverTheTask closes task 1001, and ReSetCurTutorial then makes task 1002 the current
            // one.
            tutorial.OverTheTask();
            tutorial.ReSetCurTutorial(Tasks(1002, 0));
            Assert.True(tutorial.CheckCurTaskAndUnFinished(1002));
        }

        [Fact]
        public void FinishingWhileNoStepIsShownKeepsTheStep()
        {
            UITutorial tutorial = StartTutorial();
            // Interface 7 has no step of task 1001, so the finish call below happens with nothing
            // on screen. Step 1 then appears once interface 0 is triggered.
            tutorial.TutorialTrigger(7, -1);
            tutorial.ReSetCurTutorial(Tasks(1001, 0));
            tutorial.FinishCurTutorial();
            tutorial.TutorialTrigger(0, -1);
            Assert.NotNull(GameObject.Find("TutorialWord_1001"));
        }
    }
}
