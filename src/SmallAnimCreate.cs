/*
 * Spawns one small animal at a time and turns a tap on it into a capture request. While spawning
 * is on and no animal exists, it checks every 10 seconds for a gather entry still under its take
 * limit. It then instantiates that entry's npc prefab, named with the item's icon name, because
 * SmallAnimalMove and the raycast look it up by that name. A press on a listed animal followed by
 * a release within TAP_INTERVAL sends a capture request for the selected dog. GetCapture drops
 * coins, removes the animal, and returns a catching dog to its AI state.
 */
using UnityEngine;
using protocol;
/// <summary>
/// 生成小动物脚本
/// </summary>
public class SmallAnimCreate : MonoBehaviour
{
    public GameObject currentSmallAnimal;
    //单件引用
    private static SmallAnimCreate sInstance = null;
    public static SmallAnimCreate instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(SmallAnimCreate)) as SmallAnimCreate;
            }
            return sInstance;
        }
    }

    private bool CloseOpen;//开关
    private float mTime;
    private bool mButtonDown;
    private float mButtonTime;
    private string choosenName;
    private string tempName;
    public bool mCanMove;
    // Use this for initialization
    void Start()
    {
        mTime = 0f;
        CloseOpen = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (CloseOpen)
        {
            return;
        }

        if (currentSmallAnimal == null)
        {
            mTime += Time.deltaTime;
            // The timer restarts after each 10-second check even when no entry qualifies.
            if (mTime > 10f)
            {
                mTime = 0f;
                int tempGatherItemID = HaveAnimCreate();
                if (tempGatherItemID!=-1)//生成
                {
                    InstanceSmallAnim(tempGatherItemID);

                }
            }
        }
        //捕获小动物
        if (mButtonTime < 2f)
        {
            mButtonTime += Time.deltaTime;
        }
        if (!mButtonDown && GameInput.GetMouseButtonDown(0) && isRaySmallAnimal() && !UIManager.instance.DidAnyPointerHitUI())
        {
            mButtonTime = 0;
            mButtonDown = true;
        }
        else if (mButtonDown && GameInput.GetMouseButtonUp(0))
        {
            // The release can happen anywhere; only the press had to hit an animal, and
            // choosenName still holds the name found then.
            if (mButtonTime < DogsGameDefines.TAP_INTERVAL)
            {
                NetControl.instance.netbase.CaptureSmallAnimalInHome(newGameMain.instance.selectDogManager.dog_id, PtGatherItemInfoConfig.GetGatherItemID(choosenName));
            }
            mButtonDown = false;
        }
    }

    //是不是可以生成一个小动物
    public int HaveAnimCreate()
    {

        foreach (protocol.PtCntUserGatherInfo tempGatherInfo in GameData.instance.RoleInfo.GatherList)
        {
            int itemCount = PtGatherItemInfoConfig.GetGatherCaptureCount(tempGatherInfo.GatherItemID);
            // An entry qualifies while HomeTakeNum is below GatherNum times the item's capture
            // count. With GatherNum 2 and a capture count of 3, animals spawn until HomeTakeNum
            // reaches 6. The first qualifying entry in the list wins.
            if (tempGatherInfo.HomeTakeNum < tempGatherInfo.GatherNum * itemCount)//采集数量限制
            {
                return tempGatherInfo.GatherItemID;
            }
        }
        return -1;
    }

    //生成一个小动物
    public void InstanceSmallAnim(int gatherItemID)
    {
        string tempName = PtGatherItemInfoConfig.GetGatherItemIconName(gatherItemID);
        currentSmallAnimal = HelperTool.NewGameObject("01_GameObject/npc/" + tempName);
        currentSmallAnimal.name = tempName;
        // Cleared so the new animal stands still until mCanMove is set again, as
        // SmallAnimalMove.Start does when the dog is not switched to PET_CATCH_MOVE.
        mCanMove = false;
    }

    //射线碰撞小动物
    public bool isRaySmallAnimal()
    {
        RaycastHit[] hits = HelperTool.GetHitObjectsByRaycastAll();
        foreach (RaycastHit hit in hits)
        {
            if (hit.collider == null)
            {
                continue;
            }
            string hitName = hit.transform.name;
            if (PtGatherItemInfoConfig.IsIntheList(hitName))
            {
                choosenName = hitName;
                return true;
            }
        }
        return false;
    }

    public void GetCapture(int gatherItemID, int awardgold, protocol.PtCntUserGoodsList dropgoodslist)
    {
        //金币
        GetDropManager.instance.NormalCreateCoinOfDog(currentSmallAnimal, awardgold, "drop_coin_normal");

        Destroy(currentSmallAnimal);
        currentSmallAnimal = null;
        // A dog still walking to the animal (PET_CATCH_MOVE) or waiting by it (PET_GATHER_ANIMAL)
        // goes back to its AI; any other state is left alone.
        if (newGameMain.instance.selectDogManager.curState == AllPetManager._PET_STATE.PET_CATCH_MOVE
            || newGameMain.instance.selectDogManager.curState == AllPetManager._PET_STATE.PET_GATHER_ANIMAL)
        {
            newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
        }
    }

    //优化：打开关闭小动物生成
    public void OpenOffSmallAnim(bool isopen)
    {
        if (isopen)
        {
            CloseOpen = false;
        }
        else
        {
            CloseOpen = true;
            if (currentSmallAnimal != null)
            {
                // The field is not set to null here, but a destroyed Unity object compares equal
                // to null. So once spawning is switched back on, the spawn check sees no animal.
                Destroy(currentSmallAnimal);
            }
        }
    }
}
