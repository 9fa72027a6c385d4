/*
 * Sends the selected dog to a park animal region when the player clicks a region collider. Update
 * accepts a click only when the dog is not already heading to or catching in a region, the pointer
 * is not over UI, and a ray hits a configured region. That raycast fills HitRegionInfo and
 * pointPosition, which the level, bone and capture-tool checks read before MoveToAnimalRegion is
 * called. Other methods refresh the label for goods 59001 and add or remove a single particle
 * effect at the "npcwater" object.
 */
using UnityEngine;
/// <summary>
/// 生成到动物区域脚本
/// </summary>
public class ParkRayCast : MonoBehaviour
{

    //单件引用
    private static ParkRayCast sInstance = null;
    /// <summary>
    /// The instance is found with FindObjectOfType on first access and cached; the result is null
    /// if none exists in the scene.
    /// </summary>
    public static ParkRayCast instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType(typeof(ParkRayCast)) as ParkRayCast;
            }
            return sInstance;
        }
    }
    /// <summary>
    /// Holds the hit collider object's transform position, not the ray's contact point.
    /// </summary>
    public Vector3 pointPosition;//射线交点坐标
    public PtParkRegionInfoConfig.RegionInfo HitRegionInfo;//射线碰撞信息

    /// <summary>
    /// Starts at 3, grows by frame time until it reaches 3, and is reset to 0 after every click
    /// that passes the checks in Update.
    /// </summary>
    private float calldog_time_cont = 3f;//吼狗时间计期器

    public SpriteText toolNum; //绿色小猫数量
    private AllPetManager cur_dog;

    public bool DCAT_Flag = false;//集中狗进入 捕获小动状态标识
    public Transform DCAT_TF;//捕获状态下的粒子显示


    //更新小猫数量
    public void UpdateToolNum()
    {
        bool hasTool = false;
        protocol.PtCntUserGoodsList goodsBag = GameData.instance.RoleInfo.GoodsBag;
        // If several bag entries have this ID, the label shows the last one's count minus one.
        foreach (protocol.PtCntUserGoodsInfo goods in goodsBag)
        {
            if (goods.GoodsID == 59001)
            {
                hasTool = true;
                toolNum.Text = (goods.Num - 1).ToString();
            }
        }
        if (!hasTool)
        {
            toolNum.Text = "0";
        }
    }
    private void ShowToolException(UIButton button)
    {
        int toolsNum = 0;
        protocol.PtCntUserGoodsList goodsBag = GameData.instance.RoleInfo.GoodsBag;
        foreach (protocol.PtCntUserGoodsInfo goods in goodsBag)
        {
            if (goods.GoodsID == 59001)  
            {
                toolsNum = goods.Num;
            }
        }
        if (toolsNum <= 0)
        {
            UIHouse.instance.ExcptionWindowShow(DogsGameDefines.DOG_CATCH_TOOL_EMPTY, true);
            return;
        }
    }
    void Update()
    {
        if (calldog_time_cont < 3f)
        {
            calldog_time_cont += Time.deltaTime;
        }
        if (GameInput.GetMouseButtonDown(0)
            && cur_dog.curState!=AllPetManager._PET_STATE.PET_MOVETO_REGION
            && cur_dog.curState!=AllPetManager._PET_STATE.PET_CATCH_ANIMAL
            && cur_dog.curState!=AllPetManager._PET_STATE.PET_CATCH_FIND
            && !UIManager.instance.DidAnyPointerHitUI()
            && isRayColAnimals())
        {

            // The region action runs only when at most CLICK_INTERVAL has passed since the
            // previous accepted click. The timer is reset below whether or not the action ran.
            if (calldog_time_cont <= DogsGameDefines.CLICK_INTERVAL)//有效点击间隔
            {
                HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/select_furni").audio.Play();
                // The prompt replaces "xx" with the region's required level.
                if (HitRegionInfo.unlock > GameData.instance.RoleInfo.Level)
                {
                    UIHouse.instance.ExcptionWindowShow(DogsGameDefines.PARK_FIND_ANIMAL_LEVEL_LIMIT_PROMPT.Replace("xx", HitRegionInfo.unlock.ToString()), true);
                    return;
                }
                bool isHaveBone;
                //猎狗是否有骨头
                protocol.PtCntUserDogInfo tempDogInfo = GameData.instance.GetCntDogInfoByDogID(cur_dog.dog_id);
                if (tempDogInfo.Bones <= 0)
                {
                    //使用骨头
                    UIHouse.instance.FurniInterUseCash();
                    return;
                }
                isHaveBone = false;
                // The flag is named for bones, but this loop checks for the region's CaptureTools
                // goods with a positive count; bones were checked above.
                foreach (protocol.PtCntUserGoodsInfo tempGT in GameData.instance.RoleInfo.GoodsBag)
                {

                    if (HitRegionInfo.CaptureTools == tempGT.GoodsID && tempGT.Num > 0)
                    {
                        isHaveBone = true;
                        break;
                    }
                }
                if (isHaveBone)
                {
                    cur_dog.MoveToAnimalRegion(pointPosition);
                    PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;
                }
                else
                {
                    UIHouse.instance.ExcptionWindowShow(DogsGameDefines.DOG_CATCH_TOOL_EMPTY, true);
                }
            }
            calldog_time_cont = 0f;
        }
    }

    //射线碰撞点
    public bool isRayColAnimals()
    {
        RaycastHit[] hits = HelperTool.GetHitObjectsByRaycastAll();
        foreach (RaycastHit hit in hits)
        {
            string hitName = hit.collider.gameObject.name;
            // The first hit with a listed name wins.
            if (PtParkRegionInfoConfig.IsIntheList(hitName, ref HitRegionInfo))
            {
                pointPosition = hit.collider.gameObject.transform.position;
                return true;
            }
        }
        return false;

    }

    public void DisposeCatchAnimalTask()
    {
        
        //效果
        if (!DCAT_Flag)
        {
            DCAT_Flag = true;
            DCAT_TF = HelperTool.NewGameObject("01_Particles/Object/Tool/DCAT").transform;
            DCAT_TF.position = GameObject.Find("npcwater").transform.position;
        }

    }
    public void DelectDCAT()
    {
       
        if (DCAT_Flag)
        {
            DCAT_Flag = false;
            Destroy(DCAT_TF.gameObject);
        }
    }
}
