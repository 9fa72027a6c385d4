/*
 * Moves a spawned small animal in a straight line, on the ground or at height 2 for flying kinds.
 * Start picks a start with X in [-12.1, 0] and an integer Z from -23 to -1, and a target with X in
 * [0, 13.1] and an integer Z from 0 to 22. It faces the target and loops the animation. A dog in
 * AI or gather state is switched to PET_CATCH_MOVE; otherwise mCanMove is set so the animal moves
 * at once.
 */
using UnityEngine;
/// <summary>
/// 小动物移动挂载脚本
/// </summary>
public class SmallAnimalMove : MonoBehaviour
{
    public float mSpeed = 1f;
    private Vector3 mTargetPos;
    public bool mShouldDestroy;
    private bool CanFly;//能不能在天上飞
    // Use this for initialization
    void Start()
    {
        // mSpeed is passed by reference so the gather item config can replace its default of 1.
        CanFly = PtGatherItemInfoConfig.GetGatherItemFlyFlag(gameObject.name, ref mSpeed);
        //生前X轴向左偏移
        float startX = Random.Range(-12.1f, 0);
        float startZ = Random.Range(-23, 0);
        if (CanFly)
        {
            transform.position = new Vector3(startX, 2f, startZ);
            mTargetPos.y = 2f;
        }
        else
        {
            transform.position = new Vector3(startX, 0.03f, startZ);
            mTargetPos.y = 0.03f;
        }

        mTargetPos.x = Random.Range(0f, 13.1f);
        mTargetPos.z = Random.Range(0, 23);
        transform.LookAt(mTargetPos);
        animation.wrapMode = WrapMode.Loop;
        animation.Play();
        mShouldDestroy = false;
        if (newGameMain.instance.selectDogManager.curState == AllPetManager._PET_STATE.PET_AI ||newGameMain.instance.selectDogManager.curState == AllPetManager._PET_STATE.PET_GATHER_ANIMAL  )
        {
            newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_CATCH_MOVE);
        }
        else
        {
            SmallAnimCreate.instance.mCanMove = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (SmallAnimCreate.instance.mCanMove)
        {
            if (Vector3.Distance(transform.position, mTargetPos) > 0.5)
            {
                transform.Translate(Vector3.forward * mSpeed * Time.deltaTime);
                mShouldDestroy = true;
            }
            else
            {
                // Within 0.5 units of the target, the animal is destroyed at once and the
                // spawner's slot is cleared, so a new animal can spawn at a later 10-second check.
                DestroyImmediate(gameObject);
                SmallAnimCreate.instance.currentSmallAnimal = null;
            }
        }
    }
}
