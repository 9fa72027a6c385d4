using UnityEngine;
using protocol;

public partial class UIHouse : UIBase
{
    /// <summary>
    /// Rebuilds the player detail dog cards from the role's dogs. A dog already in the scene is
    /// selected (state 0), the others are not (state 1); the first page is built at once and
    /// PlayerDetailDogsListCheckUpdate adds the rest on scrolling.
    /// </summary>
    void CreateDogsListInfo()
    {
        dogdetaillist.Clear();
        dogselectlist.Clear();
        playerdetail_dogs_list.ClearList(true);
        DogsList_Index = 0;
        foreach (PtCntUserDogInfo dog in GameData.instance.RoleInfo.DogList)
        {
            DogSelectInfo info = new DogSelectInfo();
            info.dogid = dog.UserDogID;
            info.marrystate = dog.MarryState;
            info.dogname = dog.NickName;
            info.gender = dog.Gender;
            info.icon = dog.C_Icon;
            info.genartion = dog.Generations.ToString();
            info.state = 1;
            foreach (newGameMain.SceneDogs sd in newGameMain.instance.dogList)
            {
                if (sd.dog_ID == dog.UserDogID)
                {
                    info.state = 0;
                    dogselectlist.Add(info);
                    break;
                }
            }
            dogdetaillist.Add(info);
        }
        AddOneDogsListInfo();
    }

    /// <summary>
    /// The whole gesture was traced: the dog plays the trick's touch pose, and the treat button
    /// (ShowFoodForPractice) then sends the training result.
    /// </summary>
    public void MotionSuccess()
    {
        if (UITutorial.instance.CheckCurTaskAndUnFinished(1012) && mCurrentSkillID == 1)
        {
            UITutorial.instance.DismissMotionTutorial();
        }
        newGameMain.instance.selectDogManager.canTouch = true;
        newGameMain.instance.selectDogManager.mDoMotionFaild = false;
        string targetMotion = PtDogMotionInfoConfig.GetSimpleMotionName(mCurrentSkillID);
        switch (targetMotion)
        {
            case "idle": targetMotion = "standtouch"; break;
            case "sit": targetMotion = "sittouch"; break;
            case "liedown": targetMotion = "liedowntouch"; break;
            case "Lplaydead": targetMotion = mIsLeftGesture ? "Lplaydeadtouch" : "Rplaydeadtouch"; break;
            case "Lrollover": targetMotion = mIsLeftGesture ? "Lrollovertouch" : "Rrollovertouch"; break;
            case "Rplaydead": targetMotion = "Rplaydeadtouch"; break;
            case "Rrollover": targetMotion = "Rrollovertouch"; break;
            case "standhowl": targetMotion = "stand_howl"; break;
        }
        newGameMain.instance.ProcessSelectPet().ChangeTrain(targetMotion);
    }
}
