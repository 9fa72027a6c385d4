/*
 * Reads an XML sound table and turns it into legacy animation events that play sounds at set times
 * in set clips. LoadConfig walks the Same and Different sections under the root. A Same entry
 * gives one sound per clip for every owner, while a Different entry gives one time per clip and a
 * separate sound for each named dog. Each sound comes from a prefab that is created, read for its
 * AudioSource clip and destroyed straight away. SetAnimtionEvent has to run after LoadConfig,
 * because it only copies what the two static lists hold onto the owner's clips, and each
 * LoadConfig call adds to those lists without clearing them.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;

/// <summary>
/// 节点动作音效配置
/// </summary>
public static class AnimationSoundConfig
{
    /// <summary>
    /// 动物关键帧动画的信息
    /// </summary>
    public static List<EventInfo> animAudioSetList = new List<EventInfo>();

    /// <summary>
    /// 不同动物不同的动画的信息
    /// </summary>
    public static List<DifferentInfo> difAnimAudioSetList = new List<DifferentInfo>();

    /// <summary>
    /// One entry from a Same section: a sound played in one animation clip at startTime seconds,
    /// for every owner that has that clip.
    /// </summary>
    public class EventInfo
    {
        /// <summary>
        /// 动画名字
        /// </summary>
        public string clipName;
        /// <summary>
        /// 声音名字
        /// </summary>
        public string audioName;
        /// <summary>
        /// 关键帧开始时间点
        /// </summary>
        public float startTime;
        /// <summary>
        /// 播放次数(done)
        /// </summary>
        public int playTime;
        /// <summary>
        /// 声音文件
        /// </summary>
        public AudioClip clip;
    }

    /// <summary>
    /// One entry from a Different section: a clip and time shared by all the listed dogs.
    /// dogEventList holds DogEventInof items that choose a sound by owner name.
    /// </summary>
    public class DifferentInfo
    {
        /// <summary>
        /// 动画名字
        /// </summary>
        public string clipName;
        /// <summary>
        /// 关键帧开始时间点
        /// </summary>
        public float startTime;
        /// <summary>
        /// 播放次数(done)
        /// </summary>
        public int playTime;
        /// <summary>
        /// 动物的事件
        /// </summary>
        public ArrayList dogEventList;
    }

    /// <summary>
    /// Pairs an owner name with the sound that owner plays. SetAnimtionEvent compares dogName to
    /// the GameObject's name exactly.
    /// </summary>
    public class DogEventInof
    {
        /// <summary>
        /// 动物节点的名字
        /// </summary>
        public string dogName;
        /// <summary>
        /// Audio的文件名字
        /// </summary>
        public string audioName;
        /// <summary>
        /// 声音
        /// </summary>
        public AudioClip clip;
    }
    
    public static ArrayList audioList = new ArrayList();

    public class AudioInfo
    {
        public string name;
        public AudioClip clip;
    }

    public static void LoadConfig(string configFile)
    {
        string things = HelperTool.LoadTextAsset(configFile);

        //解析XML
        XmlDocument xml = new XmlDocument();
        // With no resolver, the parser does not fetch external DTDs or entities that the text
        // refers to.
        xml.XmlResolver = null;
        xml.LoadXml(things);
        // The root must be named Items. With any other root this returns null and the ChildNodes
        // access below throws.
        XmlNode xmlItem = xml.SelectSingleNode("Items");

        XmlElement xmlElement = (XmlElement)xmlItem;
        XmlNodeList xmlNodeList = xmlElement.ChildNodes;

        // Comments are skipped, and any other child that is not an element, such as text, fails
        // the cast. Children with names other than Same or Different are ignored, and several
        // sections of the same kind all add to the lists.
        for (int i = 0; i < xmlNodeList.Count; i++)
        {
            if (xmlNodeList[i].NodeType == XmlNodeType.Comment)
                continue;
            XmlElement e = (XmlElement) xmlNodeList[i];
            if (e.Name == "Same")
            {
                LoadSameInfo(e);
            }
            if (e.Name == "Different")
            {
                LoadDifferentInfo(e);
            }
        }
    }

    /// <summary>
    /// Reads each lowercase clip element of a Same section into animAudioSetList. The name match is
    /// case-sensitive, unlike the capitalised Clip elements of a Different section.
    /// </summary>
    private static void LoadSameInfo(XmlElement ele)
    {
        //动物关键帧动画的信息
        XmlNodeList xmlClipNodeList = ele.ChildNodes;


        for (int i = 0; i < xmlClipNodeList.Count; i++)
        {
            if (xmlClipNodeList[i].NodeType == XmlNodeType.Comment)
                continue;
            XmlElement e = (XmlElement) xmlClipNodeList[i];
            if (e.Name != "clip")
                continue;

            EventInfo info = new EventInfo();
            info.clipName = e.GetAttribute("name");
            // The invariant culture makes a value like "0.5" parse with a dot on any device
            // locale.
            info.startTime = float.Parse(e.GetAttribute("starttime"), CultureInfo.InvariantCulture);
            info.audioName = e.GetAttribute("audioname");
            // A missing or non-numeric playtime throws, because int.Parse rejects the empty string
            // that GetAttribute returns for an absent attribute.
            info.playTime = int.Parse(e.GetAttribute("playtime"));
            // The object exists only so its AudioSource clip can be read, and it is destroyed
            // right after, so only the clip reference stays in the entry. A prefab without an
            // AudioSource makes the next line throw.
            GameObject obj = HelperTool.NewGameObject("01_Sound/Dog/prefab/" + info.audioName);
            info.clip = obj.GetComponent<AudioSource>().clip;
            Object.DestroyImmediate(obj);
            animAudioSetList.Add(info);
        }
    }

    /// <summary>
    /// Reads each capitalised Clip element of a Different section, together with its Dog children,
    /// into difAnimAudioSetList.
    /// </summary>
    private static void LoadDifferentInfo(XmlElement ele)
    {
        XmlNodeList xmlClipNodeList = ele.ChildNodes;

        for (int i = 0; i < xmlClipNodeList.Count; i++)
        {
            if (xmlClipNodeList[i].NodeType == XmlNodeType.Comment)
                continue;
            XmlElement e = (XmlElement)xmlClipNodeList[i];
            if (e.Name != "Clip")
                continue;

            DifferentInfo info = new DifferentInfo();
            info.dogEventList = new ArrayList();
            info.clipName = e.GetAttribute("name");
            info.startTime = float.Parse(e.GetAttribute("starttime"), CultureInfo.InvariantCulture);
            info.playTime = int.Parse(e.GetAttribute("playtime"));
            XmlNodeList dogNodeList = e.ChildNodes;
            for (int j = 0; j < dogNodeList.Count; j++)
            {
                if (dogNodeList[j].NodeType == XmlNodeType.Comment)
                    continue;
                XmlElement dog = (XmlElement)dogNodeList[j];
                if (dog.Name == "Dog")
                {
                    DogEventInof eventInfo = new DogEventInof();
                    eventInfo.dogName = dog.GetAttribute("name");
                    eventInfo.audioName = dog.GetAttribute("audioname");
                    GameObject obj = HelperTool.NewGameObject("01_Sound/Dog/prefab/" + eventInfo.audioName);
                    eventInfo.clip = obj.GetComponent<AudioSource>().clip;
                    // Renames the loaded AudioClip to the configured audioname, so the clip object
                    // carries that name from here on.
                    eventInfo.clip.name = eventInfo.audioName;
                    Object.DestroyImmediate(obj);
                    info.dogEventList.Add(eventInfo);
                }
            }
            difAnimAudioSetList.Add(info);
        }
    }

    /// <summary>
    /// Adds animation events from both lists to the owner's Animation component. When an event's
    /// time is reached, Unity calls a method named PlaySound or PlayDifSound on the owner's scripts
    /// and passes the event, whose objectReferenceParameter is the AudioClip.
    /// </summary>
    public static void SetAnimtionEvent(GameObject owner)
    {
        Animation anim = owner.animation;
        //设置相同的动画
        foreach (EventInfo element in animAudioSetList)
        {
            AnimationEvent animEvent = new AnimationEvent();
            animEvent.time = element.startTime;
            animEvent.functionName = "PlaySound";
            animEvent.objectReferenceParameter = element.clip;
            // Clips that the owner's Animation does not have are skipped without any error.
            if (anim[element.clipName] != null)
            {
                // The event is added to the AnimationClip itself, so calling this again for the
                // same clip adds the same event again.
                anim[element.clipName].clip.AddEvent(animEvent);
            }
        }



        //设置不同的动画   
        foreach (DifferentInfo info in difAnimAudioSetList)
        {
            foreach (DogEventInof dog in info.dogEventList)
            {
                // Only an owner whose GameObject name equals the dog name gets the sound. For
                // example, a Dog named "A" does not match an owner named "A(Clone)".
                if (dog.dogName == owner.name)
                {
                    AnimationEvent animEvent = new AnimationEvent();
                    // The time comes from the Clip element, so every dog listed in that Clip plays
                    // at the same moment, each with its own sound.
                    animEvent.time = info.startTime;
                    animEvent.functionName = "PlayDifSound";
                    animEvent.objectReferenceParameter = dog.clip;
                    if (anim[info.clipName] != null)
                    {
                        anim[info.clipName].clip.AddEvent(animEvent);
                    }
                }
            }
        }
    }
}
