/*
 * A behaviour that reads a sound name from its XML element and does nothing else: every lifecycle
 * hook is empty and Update always returns true. Create returns a fresh instance, so the name
 * loaded into this instance is not carried over to it.
 */
using System.Xml;
using UnityEngine;


public class BehaviourPlaySound : BehaviourInterface
{
    private string mSoundName;

    public void LoadXML(XmlElement element)
    {
        XmlNodeList nodes = element.ChildNodes;
        for (int i = 0; i < nodes.Count; i++)
        {
            XmlElement itemNode = nodes[i] as XmlElement;
            // Children that are not elements fail the as-cast and are skipped. If there are
            // several sound elements, the name from the last one is kept.
            if (itemNode != null && itemNode.Name == "sound")
            {
                mSoundName = itemNode.GetAttribute("name");
            }
        }
    }

    public void Start(UnityEngine.GameObject owner)
    {
    }

    public bool Update(GameObject owner)
    {
        return true;
    }


    public void End(UnityEngine.GameObject owner)
    {
    }

    public void LateUpdate(UnityEngine.GameObject owner)
    {
    }


    public void SetVales(InstructionData data)
    {
    }


    public void SetPathInfo(bool flag)
    {
    }


    public void SetStartInfo(bool flag)
    {
    }

    public void SendMessage(StateMessageData data)
    {
    }



    #region BehaviourInterface 成员

    public BehaviourInterface Create(GameObject owner)
    {
        BehaviourPlaySound state = new BehaviourPlaySound();
        return state;
    }

    #endregion
}
