/*
 * Declares a pluggable behaviour contract: it is configured from an XML element, made per owner
 * through Create, then driven by lifecycle calls on that owner.
 */
using System.Xml;
using UnityEngine;

public interface BehaviourInterface
{
    void LoadXML(System.Xml.XmlElement element);

    void Start(GameObject owner);

    bool Update(GameObject owner);

    void LateUpdate(GameObject owner);

    void End(GameObject owner);

    void SetVales(InstructionData data);

    void SetPathInfo(bool flag);

    void SetStartInfo(bool flag);

    void SendMessage(StateMessageData data);

    BehaviourInterface Create(GameObject owner);


}
