using System.Xml;
using UnityEngine;

/// <summary>
/// Plays one clip on layer 0 while its state runs. Configured by an "animation" child:
/// name = clip, looptime = plays before the state may leave (0 = looping, may leave at once).
/// CanLeave tells State.Update whether the clip has played out. Update returns false (leave now)
/// when the state is the start of a new path or a node passed through on the way.
/// </summary>
public class BehaviourPlayAnimation : BehaviourInterface
{
    private string mAnimName;
    private int mLoopTime;
    private float mTime;
    private bool mIsStartState;
    private bool mIsPathEnd = true;
    private Animation mOwnerAnim;

    public bool CanLeave
    {
        get
        {
            if (mLoopTime <= 0 || mOwnerAnim == null || mOwnerAnim[mAnimName] == null)
            {
                return true;
            }
            return mTime >= mOwnerAnim[mAnimName].length * mLoopTime;
        }
    }

    public void LoadXML(XmlElement element)
    {
        XmlNodeList nodes = element.ChildNodes;
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlElement itemNode = nodes[i] as XmlElement;
            if (itemNode != null && itemNode.Name == "animation")
            {
                mAnimName = itemNode.GetAttribute("name");
                mLoopTime = int.Parse(itemNode.GetAttribute("looptime"));
            }
        }
    }

    public void Start(GameObject owner)
    {
        mTime = 0;
        mOwnerAnim = owner.animation;
        if (mOwnerAnim == null || mOwnerAnim[mAnimName] == null)
        {
            return;
        }
        mOwnerAnim[mAnimName].wrapMode = mLoopTime > 0 ? WrapMode.ClampForever : WrapMode.Loop;
        mOwnerAnim[mAnimName].layer = 0;
        mOwnerAnim.CrossFade(mAnimName, 0.3f);
    }

    public bool Update(GameObject owner)
    {
        mTime += Time.deltaTime;
        if (mIsStartState || !mIsPathEnd)
        {
            return false;
        }
        return true;
    }

    public void LateUpdate(GameObject owner)
    {
    }

    public void End(GameObject owner)
    {
        mTime = 0;
    }

    public void SetVales(InstructionData data)
    {
    }

    public void SetPathInfo(bool flag)
    {
        mIsPathEnd = flag;
    }

    public void SetStartInfo(bool flag)
    {
        mIsStartState = flag;
    }

    public void SendMessage(StateMessageData data)
    {
    }

    public BehaviourInterface Create(GameObject owner)
    {
        BehaviourPlayAnimation behaviour = new BehaviourPlayAnimation();
        behaviour.mAnimName = mAnimName;
        behaviour.mLoopTime = mLoopTime;
        behaviour.mOwnerAnim = owner.animation;
        return behaviour;
    }
}
