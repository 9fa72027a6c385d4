/*
 * Holds the dog catalogue, with one DogInfo for each child of an Items XML root. Each entry is
 * kept in a dictionary keyed by DogItemID, and its id is also kept in a list in file order. The
 * shared instance is created the first time it is accessed. LoadConfig reads the text once per run
 * and passes it to LoadStringXMl, which can also be called directly with XML text; lookups work
 * only after one of them has run.
 */
using System;
using System.Xml;
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class DogsInfoConfig
{
    public class DogInfo
    {
        public int DogItemID;
        public string DogName;
        public byte Breed;
        public string Icon;
        public byte Quality;
        public EnumPhysiqueType Physique; //体型
        public string AvaTraitsList1; //属性1
        public string AvaTraitsList2; //属性2
        public string AvaTraitsList3; //属性3
        public int CashPrice;
        public int GoldPrice;
        public int GemPrice;
        public byte AvailableForCreateRole;
        public byte NeedRoleLevel;
        public int UnlockNeedCash;
        public string Describe;
        public int BornProbability;
        public byte InitHealth;
        public short InitMaxBones;
        public byte FoodDuceSpeed;
        public byte WaterDuceSpeed;
        public byte CleanDuceSpeed;
        public byte IntimacyDuceSpeed;
        public short InitSpeed;
        public byte LevelUpAddSpeed;
        public short InitStamina;
        public byte LevelUpAddStamina;
        public short InitAgile;
        public byte LevelUpAddAgile;
        public short InitCharm;
        public string InitMotionSet;
        public int MaturityFullAwardRoleExp;
        public int MaturityFullInteractDropID;
        public int MaturityFullInteractDropRateBase;
        public int MaturityFullInteractDropRate;
        public int DogInteractDropID;
        public int DogInteractDropRateBase;
        public int DogInteractDropRate;
        public string Introduce;
    }

    /// <summary>
    /// Ids in file order, for iterating over all dogs; DogDict provides the lookup by id.
    /// </summary>
    public List<int> DogList = new List<int>();
    /// <summary>全部宠物，的信息缓存 Key:Dog_ID</summary>
    public Dictionary<int, DogInfo> DogDict = new Dictionary<int, DogInfo>();
    /// <summary>
    /// This flag is static while the collections belong to the instance, so the guard applies to
    /// LoadConfig calls on any instance.
    /// </summary>
    private static bool isload;

    private static DogsInfoConfig sInstance = null;
    /// <summary>
    /// Created on the first read and reused after that; this getter has no locking.
    /// </summary>
    public static DogsInfoConfig instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new DogsInfoConfig();
            }
            return sInstance;
        }
    }

    public void LoadConfig(string configFile)
    {
        if (isload)
        {
            return;
        }
        // Set before parsing, so a failed parse is not retried by later LoadConfig calls.
        isload = true;

        string things = HelperTool.LoadTextAsset(configFile);

        //解析加载XML
        LoadStringXMl(things);
    }

    /// <summary>
    /// Parses without the once-only guard and adds to DogDict and DogList on every call, so a
    /// second call with the same ids throws at DogDict.Add.
    /// </summary>
    public void LoadStringXMl(string contex)
    {
        XmlDocument xml = new XmlDocument();
        xml.XmlResolver = null;
        xml.LoadXml(contex);
        XmlNode xmlItem = xml.SelectSingleNode("Items");
        if (xmlItem.NodeType == XmlNodeType.Comment)
        {
            return;
        }
        XmlElement xmlElement = (XmlElement)xmlItem;
        XmlNodeList xmlNodeList = xmlElement.ChildNodes;
        for (int i = 0; i < xmlNodeList.Count; i++)
        {
            if (xmlNodeList[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }
            XmlElement e = (XmlElement)xmlNodeList[i];

            DogInfo info = new DogInfo();

            // The id has no "0" prefix, so an empty DogItemID throws here, while the other numbers
            // below default to 0.
            info.DogItemID = System.Convert.ToInt32(e.GetAttribute("DogItemID"));
            info.DogName = e.GetAttribute("DogName");
            // The "0" prefix makes a missing attribute read as 0: "" becomes "0", and "3" becomes
            // "03". Byte fields hold 0 to 255 and short fields go up to 32767, so larger numbers,
            // or a minus sign, throw.
            info.Breed = System.Convert.ToByte("0" + e.GetAttribute("Breed"));
            info.Icon = e.GetAttribute("Icon");
            info.Quality = System.Convert.ToByte("0" + e.GetAttribute("Quality"));
            info.AvaTraitsList1 = e.GetAttribute("AvaTraitsList1");
            info.AvaTraitsList2 = e.GetAttribute("AvaTraitsList2");
            info.AvaTraitsList3 = e.GetAttribute("AvaTraitsList3");
            info.CashPrice = System.Convert.ToInt32("0" + e.GetAttribute("CashPrice"));
            info.GoldPrice = System.Convert.ToInt32("0" + e.GetAttribute("GoldPrice"));
            info.GemPrice = System.Convert.ToInt32("0" + e.GetAttribute("GemPrice"));

            // Attribute_IS_CHN_Version chooses which attributes supply the text. A value of 1
            // reads Describe and CNintroduce, and -1 reads Endescribe and Enintroduce; any other
            // value leaves Describe and Introduce null.
            if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
            {
                info.Describe = e.GetAttribute("Describe");
            }
            else if (DogsGameDefines.Attribute_IS_CHN_Version == -1)
            {
                info.Describe = e.GetAttribute("Endescribe");
            }

            if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
            {
                info.Introduce = e.GetAttribute("CNintroduce");
            }
            else if (DogsGameDefines.Attribute_IS_CHN_Version == -1)
            {
                info.Introduce = e.GetAttribute("Enintroduce");
            }

            info.InitHealth = System.Convert.ToByte("0" + e.GetAttribute("InitHealth"));
            info.InitMaxBones = System.Convert.ToInt16("0" + e.GetAttribute("InitMaxBones"));
            info.FoodDuceSpeed = System.Convert.ToByte("0" + e.GetAttribute("FoodDuceSpeed"));
            info.WaterDuceSpeed = System.Convert.ToByte("0" + e.GetAttribute("WaterDuceSpeed"));
            info.CleanDuceSpeed = System.Convert.ToByte("0" + e.GetAttribute("CleanDuceSpeed"));
            info.IntimacyDuceSpeed = System.Convert.ToByte("0" + e.GetAttribute("IntimacyDuceSpeed"));
            info.InitSpeed = System.Convert.ToInt16("0" + e.GetAttribute("InitSpeed"));
            info.LevelUpAddSpeed = System.Convert.ToByte("0" + e.GetAttribute("LevelUpAddSpeed"));
            info.InitStamina = System.Convert.ToInt16("0" + e.GetAttribute("InitStamina"));
            info.LevelUpAddStamina = System.Convert.ToByte("0" + e.GetAttribute("LevelUpAddStamina"));
            info.InitAgile = System.Convert.ToInt16("0" + e.GetAttribute("InitAgile"));
            info.LevelUpAddAgile = System.Convert.ToByte("0" + e.GetAttribute("LevelUpAddAgile"));
            info.InitCharm = System.Convert.ToInt16("0" + e.GetAttribute("InitCharm"));
            // The cast accepts any integer, including values that are not named members of
            // EnumPhysiqueType.
            info.Physique = (EnumPhysiqueType)System.Convert.ToInt32("0" + e.GetAttribute("Physique"));
            info.NeedRoleLevel = System.Convert.ToByte("0" + e.GetAttribute("NeedRoleLevel"));
            info.UnlockNeedCash = System.Convert.ToInt32("0" + e.GetAttribute("UnlockNeedCash"));

            // A repeated DogItemID throws here before the id reaches DogList, so the dictionary
            // and the list hold the same ids up to the failing item.
            DogDict.Add(info.DogItemID, info);
            DogList.Add(info.DogItemID);
        }
    }

    /// <summary> 查询 该宠物 是否存在</summary>
    public bool Dog_IsExistDictInfo(int Dog_ID)
    {
        return DogDict.ContainsKey(Dog_ID);
    }

    //返回指定宠物信息
    public DogInfo GetDogInfo(int Dog_ID)
    {
        // Throws KeyNotFoundException for an unknown id; call Dog_IsExistDictInfo first when the
        // id may be missing.
        return DogDict[Dog_ID];
    }
}
