/*
 * Dresses one pet model and tracks what it wears in per-slot arrays: for each clothing slot, a
 * unique item string, a goods ID (-1 when empty) and an outfit score. To equip an item, the slot
 * and mount bone come from its goods record. The item is then either parented under a bone with
 * per-dog adjustments, or its skinned mesh is rebound to the bones gathered at construction. Worn
 * items can hide body parts through per-part reference counts. When every slot holds the same
 * nonzero score, a matching particle effect is attached; the wash helpers strip and restore
 * everything temporarily.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

//===========================================================================================
//寵物換裝類
//===========================================================================================
public class AlterAvatar{
	/// <summary>
	/// Goods record of the item handled by the latest change or init call; PutOnAvatar and the
	/// score update read it, so it must be set before them.
	/// </summary>
	GoodsManager.ClothItem cloth;
	string[] cloth_flag;//各部位衣服flag
	int[] cloth_flag_id;//各部位衣服ID
	/// <summary>
	/// Per PET_HIDE_STATE ordinal, how many worn items cut that part away; the part stays hidden
	/// while its count is above zero.
	/// </summary>
	int[] pet_hide_flag;//部位是否需要隱藏
	/// <summary>
	/// CheckShowOutFit compares these scores across slots; an empty slot holds 0.
	/// </summary>
	int[] outfit;//各部位分數
	/// <summary>
	/// Written by ReturnBonePath and read by PutOnAvatarByMount; a bone value outside its five
	/// cases leaves the previous path in place.
	/// </summary>
	string bone_path=string.Empty;
    /// <summary>
    /// Ordinals index pet_part_list and pet_hide_flag. The names are both the child objects looked
    /// up on the pet and the targets for cut-part strings, so "ear" parses to DOG_EAR.
    /// </summary>
    private enum PET_HIDE_STATE
    {
        DOG_EAR,
        DOG_BODY,
        DOG_FOOT,
        DOG_CHEST,
        DOG_HEAD,
        DOG_EYE,
    }
    GameObject[] pet_part_list;
    GameObject localPet;
    GameObject localPetEar;
    GameObject localPetBody;
    GameObject localPetFoot;
    GameObject localPetChest;
    GameObject localPetHead;
    GameObject localPetEye;
    AllPetManager petManager;

    /// <summary>
    /// Bone name to transform on this pet, filled once in the constructor and used to rebind
    /// skinned clothing.
    /// </summary>
    Dictionary<string, Transform> bonesInfoDict = new Dictionary<string, Transform>();

    void GetDogBonesInfo()
    {
        // Every transform under the child named "Null", that child included, is collected by name;
        // when two bones share a name, the first one found is kept.
        Transform[] t = HelperTool.FindChildTransform(localPet, "Null").GetComponentsInChildren<Transform>();
        for (int i = 0; i < t.Length; i++)
        {
            if (!bonesInfoDict.ContainsKey(t[i].name))
            {
                bonesInfoDict.Add(t[i].name, t[i]);
            }
        }
    }

    //===========================================================================================
    //初始寵物衣服
    //===========================================================================================
    public void AvatarInit(protocol.PtCntUserDogEquipInfo equip_info)
    {
        // Puts the item on and records it without looking at what the slot already holds and
        // without any server call, so it suits loading an existing equip list.
        cloth = GoodsManager.instance.Cloth_GetDictInfo(equip_info.EquipID);
        int i=ReturnAvaterID(cloth.BagClass);
		ReturnBonePath(cloth.BONE);
        PutOnAvatar();
		cloth_flag[i]=equip_info.UniqueID;
		cloth_flag_id[i]=equip_info.EquipID;
		outfit[i]=cloth.Data07;
    }

    //===========================================================================================
    //初始寵物花紋
    //===========================================================================================
    public void PatternInit(protocol.PtCntUserDogPatternList list)
    {
        // The break at the end of the loop body means only the first pattern entry in the list is
        // applied.
        foreach (protocol.PtCntUserDogPatternInfo info in list)
        {
            Shader texShader = Shader.Find("NewDecal");
            Material texMat = new Material(texShader);

            Texture decalTex = HelperTool.NewTexture2DRes("01_Arts/pattern/" + info.C_PatternName);

            SkinnedMeshRenderer[] pet = localPet.GetComponentsInChildren<SkinnedMeshRenderer>();

            // PatternPos holds two offset floats and optionally three colour floats. For example,
            // "0.1,0.2,1,0.5,0" gives decal offset (0.1,0.2) and _Color (1,0.5,0,0); the alpha is
            // always 0.
            string[] temp = info.PatternPos.Split(',');
            Vector2 vec = new Vector2(float.Parse(temp[0], CultureInfo.InvariantCulture), float.Parse(temp[1], CultureInfo.InvariantCulture));

            if (temp.Length > 2)
            {
                Vector4 pColor = new Vector4(float.Parse(temp[2], CultureInfo.InvariantCulture), float.Parse(temp[3], CultureInfo.InvariantCulture), float.Parse(temp[4], CultureInfo.InvariantCulture), 0f);
                texMat.SetVector("_Color", pColor);
            }

            texMat.SetTexture("_DecalTex", decalTex);

            for (int j = 0; j < pet.Length; j++)
            {
                // Eye meshes are skipped entirely. Every other non-head mesh gets its own new
                // material built from texMat, keeping that mesh's previous main texture under the
                // decal.
                if (pet[j].gameObject.name != "dog_head" && pet[j].gameObject.name != "dog_eye")
                {
                    // The body texture is read before the material is replaced, then copied into
                    // this mesh's own copy of the decal material as _MainTex.
                    Texture t2d = pet[j].sharedMaterial.mainTexture;

                    texMat.SetTexture("_MainTex", t2d);
                    texMat.SetTextureOffset("_DecalTex", vec);
                    pet[j].sharedMaterial = new Material(texMat);

                    pet[j].sharedMaterial.SetTexture("_MainTex", t2d);
                    pet[j].sharedMaterial.SetTexture("_DecalTex", decalTex);
                    pet[j].sharedMaterial.SetTextureOffset("_DecalTex", vec);
                }

                if (pet[j].gameObject.name == "dog_head")
                {
                    // A two-material head swaps only one slot for texMat. The slot is 1 when the
                    // first material is named "dog_shih_tzu_a", otherwise 0. texMat is assigned
                    // itself, so its _MainTex is whatever a body mesh earlier in this loop last
                    // set.
                    if (pet[j].sharedMaterials.Length == 2)
                    {
                        Material[] mats = new Material[2];

                        if (pet[j].sharedMaterial.name == "dog_shih_tzu_a")
                        {
                            mats[1] = texMat;
                            mats[0] = pet[j].sharedMaterials[0];
                        }
                        else
                        {
                            mats[0] = texMat;
                            mats[1] = pet[j].sharedMaterials[1];
                        }
                        pet[j].sharedMaterials = mats;                        
                    }

                    if (pet[j].sharedMaterials.Length == 1)
                    {
                        pet[j].sharedMaterial = texMat;                        
                    }
                }
            }
            break;
        }
    }

    public void SetPetScale(string date)
    {
        // The pet's age in whole days since date picks the first growth cell whose inclusive range
        // covers it. For example, 10 days against a cell from 7 to 14 sets a uniform scale of that
        // cell's size. A null or empty date, or no matching cell, leaves the scale unchanged.
        if (date != null && date != string.Empty)
        {
            TimeSpan t = GameTimeManager.instance.Local_Time - DateTime.Parse(date);

            foreach(GrowInfoConfig.GrowCell cell in GrowInfoConfig.mInfoList)
            {
                if( t.Days >= cell.from && t.Days <= cell.to )
                {
                    localPet.transform.localScale = new Vector3(cell.size, cell.size, cell.size);
                    break;
                }
            }
        }
    }

    //===========================================================================================
    //替換寵物衣服
    //===========================================================================================
    public void ChangeAvatar(int avater_id,string uniqueid)
    {
	    cloth = GoodsManager.instance.Cloth_GetDictInfo(avater_id);
        int i=ReturnAvaterID(cloth.BagClass);
		ReturnBonePath(cloth.BONE);		
		// All branches read the slot state from before the update. Empty slot plus item X puts X
		// on. X again with the same unique ID takes it off and clears the slot. Another item takes
		// the old one off, then puts the new one on, each with its server call.
		if(cloth_flag[i]!=string.Empty)
		{
			if(cloth_flag[i]==uniqueid)
				GameData.instance.PutOff_Cloth.Play();
			PutOffAvater(cloth_flag_id[i]);
			NetControl.instance.netbase.DogWearDown(Dog_ID,cloth_flag_id[i],cloth_flag[i]);
		}
		if(cloth_flag[i]==string.Empty || cloth_flag[i]!=uniqueid)
		{
			GameData.instance.PutOn_Cloth.Play();
			PutOnAvatar();		
			NetControl.instance.netbase.DogWearUp(Dog_ID,avater_id,uniqueid);
		}
		//更新寵物衣服狀態
		if(cloth_flag[i]==uniqueid)
		{
			// Same unique ID here means the item was just removed, so the slot is reset; anything
			// else means the new item is now worn.
			cloth_flag[i]=string.Empty;	
			cloth_flag_id[i]=-1;
			outfit[i]=0;
		}
		else
		{
			cloth_flag[i]=uniqueid;
			cloth_flag_id[i]=avater_id;
			outfit[i]=cloth.Data07;
		}
        // Runs after the slot update so the effect reflects the new scores.
        CheckShowOutFit();
    }

    //===========================================================================================
    //測試專用
    //===========================================================================================
    public void ChangeAvatar(int avater_id)
    {
        // Same toggle as ChangeAvatar but keyed on goods ID only, with no sounds, no server calls
        // and no effect refresh; cloth_flag stays empty.
        cloth = GoodsManager.instance.Cloth_GetDictInfo(avater_id);
        int i = ReturnAvaterID(cloth.BagClass);
        ReturnBonePath(cloth.BONE);
        if (cloth_flag_id[i] != -1)
        {
            PutOffAvater(cloth_flag_id[i]);
        }
        if (cloth_flag_id[i] == -1 || cloth_flag_id[i] != avater_id)
        {
            PutOnAvatar();
        }

        if (cloth_flag_id[i] == avater_id)
        {
            cloth_flag[i] = string.Empty;
            cloth_flag_id[i] = -1;
            outfit[i] = 0;
        }
        else
        {
            cloth_flag[i] = string.Empty;
            cloth_flag_id[i] = avater_id;
            outfit[i] = cloth.Data07;
        }
    }

    /// <summary>
    /// Sets the slot to a requested state rather than toggling: the same goods ID with a non-empty
    /// unique ID keeps the model and only updates the unique ID, while an empty unique ID removes
    /// the item. No sounds or server calls.
    /// </summary>
    public void ChangeAvatarForSure(int avater_id, string uniqueid)
    {
        cloth = GoodsManager.instance.Cloth_GetDictInfo(avater_id);
        int i = ReturnAvaterID(cloth.BagClass);
        ReturnBonePath(cloth.BONE);
        if (cloth_flag_id[i] != -1)
        {
            // The current model is removed only when it is a different item or when removal was
            // asked for with an empty unique ID.
            if (cloth_flag_id[i] != avater_id || uniqueid == string.Empty)
            {
                PutOffAvater(cloth_flag_id[i]);
            }
        }
        if (cloth_flag_id[i] == -1 || cloth_flag_id[i] != avater_id)
        {
            PutOnAvatar();
        }

        if (cloth_flag_id[i] == avater_id)
        {
            if (uniqueid == string.Empty)
            {
                cloth_flag[i] = string.Empty;
                cloth_flag_id[i] = -1;
                outfit[i] = 0;
            }
            else
            {
                cloth_flag[i] = uniqueid;
            }
        }
        else
        {
            cloth_flag[i] = uniqueid;
            cloth_flag_id[i] = avater_id;
            outfit[i] = cloth.Data07;
        }
    }

    //===========================================================================================
    //戴上衣服
    //===========================================================================================
    int ReturnAvaterID(string AvaterClass)
    {
        // Match is case-insensitive; any unrecognised class falls back to the head slot.
        switch (AvaterClass.ToLower())
        {
            case "head":
                return (int)DefaultAvatar.OWN_DOG_CLOTH.cloth_head;
            case "body":
                return (int)DefaultAvatar.OWN_DOG_CLOTH.cloth_body;
            case "eye":
                return (int)DefaultAvatar.OWN_DOG_CLOTH.cloth_eye;
            case "foot":
                return (int)DefaultAvatar.OWN_DOG_CLOTH.cloth_foot;
            case "neck":
                return (int)DefaultAvatar.OWN_DOG_CLOTH.cloth_neck;
            default:
                return (int)DefaultAvatar.OWN_DOG_CLOTH.cloth_head;
        }
    }
    void ReturnBonePath(string bone)
    {
        switch (bone)
        {
            case "head":
                bone_path = DogsGameDefines.CLOTH_HEAD_PATH;
                break;
            case "body":
                bone_path = DogsGameDefines.CLOTH_BODY_PATH;
                break;
            case "eye":
                bone_path = DogsGameDefines.CLOTH_EYE_PATH;
                break;
            case "foot":
                bone_path = DogsGameDefines.CLOTH_FOOT_PATH;
                break;
            case "neck":
                bone_path = DogsGameDefines.CLOTH_NECK_PATH;
                break;
        }
    }
    private void PutOnAvatar()
    {
        // This comparison is exact-case. Body and foot items are skinned meshes rebound to the
        // pet's skeleton; every other class is a rigid prefab mounted on a bone.
        if (cloth.BagClass == "body" || cloth.BagClass == "foot")
        {
            PutOnAvatarByDress();
        }
        else
        {
            PutOnAvatarByMount();
        }
    }

    void PutOnAvatarByMount()
    {
        // For example, BagClass "Head" and GoodsName "hat01" load
        // "01_GameObject/Dress/head/hat01".
        string clothPath = "01_GameObject/Dress/" + cloth.BagClass.ToLower() + "/" + cloth.GoodsName;
        GameObject clothInstance = HelperTool.NewGameObject(clothPath);
        clothInstance.name = cloth.GoodsName;
        GameObject root_bone = HelperTool.FindChildGameObject(localPet, bone_path);
        clothInstance.transform.parent = root_bone.transform;

        // Position, rotation, scale and cut parts are looked up per dog item and goods ID, so the
        // same item can sit differently on different dogs.
        AvatarAdjustConfig.AvatarAdjustInfo info = AvatarAdjustConfig.GetAvatarAdjustInfo(Dog_ItemID, cloth.GoodsID);
        clothInstance.transform.localPosition = info.Position;
        clothInstance.transform.localEulerAngles = info.Rotation;
        clothInstance.transform.localScale = info.Scale;
        ShowHidePetPart(true, info.cutpartlist);
    }
    void PutOnAvatarByDress()
    {
        string clothPath = "01_GameObject/Dress/" + cloth.BagClass.ToLower() + "/" + cloth.GoodsName;
        GameObject clothInstance = HelperTool.NewGameObject(clothPath);
        clothInstance.name = cloth.GoodsName;
        SkinnedMeshRenderer smr = clothInstance.GetComponentInChildren<SkinnedMeshRenderer>();
        // The renderer's object is moved onto the pet before the prefab root is destroyed below,
        // so the mesh survives the Destroy.
        smr.gameObject.transform.parent = localPet.transform;
        smr.gameObject.layer = DogsGameDefines.CLOTH_FOOT_LAYER;

        // Re-Assign bones
        Transform[] origBones = smr.bones;
        Transform[] newBones = new Transform[origBones.Length];

        for (int i = 0; i < smr.bones.Length; ++i)
        {
            // Each cloth bone is replaced by the pet's bone of the same name; a name missing from
            // bonesInfoDict throws KeyNotFoundException.
            newBones[i] = bonesInfoDict[smr.bones[i].name];
        }

        smr.bones = newBones;
        smr.updateWhenOffscreen = true;
        GameObject.Destroy(clothInstance);
        AvatarAdjustConfig.AvatarAdjustInfo info = AvatarAdjustConfig.GetAvatarAdjustInfo(Dog_ItemID, cloth.GoodsID);
        ShowHidePetPart(true, info.cutpartlist);
    }
    //===========================================================================================
    //脫下衣服
    //===========================================================================================
    void PutOffAvater(int avatar_id)
    {
        // Removes the first child of the pet named after the goods record, then lowers the hide
        // counts for that item's cut parts.
        GoodsManager.ClothItem temp = GoodsManager.instance.Cloth_GetDictInfo(avatar_id);
        GameObject.Destroy(HelperTool.FindChildGameObject(localPet, temp.GoodsName));
        AvatarAdjustConfig.AvatarAdjustInfo info = AvatarAdjustConfig.GetAvatarAdjustInfo(Dog_ItemID, avatar_id);
        ShowHidePetPart(false, info.cutpartlist);
    }
    public void GetAvatarInfoForConfig()
    {        
        // Logs one avatar line per worn slot with the item's current local position, rotation and
        // scale, in the attribute form the adjustment data uses; cutear is always written as 0.
        for (int i = 0; i < (int)DefaultAvatar.OWN_DOG_CLOTH.cloth_num; i++)
        {
            if (cloth_flag[i] != string.Empty)
            {
                string str = string.Empty;

                GoodsManager.ClothItem tempcloth = GoodsManager.instance.Cloth_GetDictInfo(cloth_flag_id[i]);
                str += "<avatar ID=\"" + tempcloth.GoodsID + "\" name=\"" + tempcloth.GoodsName + "\" position=\"";
                GameObject avatar_go = HelperTool.FindChildGameObject(localPet, tempcloth.GoodsName);
                str += ConvertVector3ToString(avatar_go.transform.localPosition);
                str += "\" rotation=\"";
                str += ConvertVector3ToString(avatar_go.transform.localEulerAngles);
                str += "\" scale=\"";
                str += ConvertVector3ToString(avatar_go.transform.localScale);
                str += "\" cutear=\"0\"/>";
                Debug.Log(str);
            }
        }

    }
    //===========================================================================================
    //檢查身上衣物，紀錄並顯示分數
    //===========================================================================================
    public void CheckShowOutFit()
    {
        // The effect shows only if slot 0 is nonzero and every slot below cloth_num holds the same
        // score. For example, all slots at 3 loads "01_Particles/Dress/cloth_3".
        bool isshow=outfit[0] == 0 ? false : true;
        if (isshow)
        {
            for (int i = 0; i < (int)DefaultAvatar.OWN_DOG_CLOTH.cloth_num-1; i++)
            {
                if (outfit[i] != outfit[i + 1])
                {
                    isshow = false;
                    break;
                }
            }
        }
        // Skipping when the state is unchanged stops a second effect from being created or a
        // missing one destroyed.
        if(isshow==Show_OFPS)
            return;
        if (isshow)
        {
            petManager.mOutFitPS = HelperTool.NewGameObject("01_Particles/Dress/cloth_" + outfit[0]);
            petManager.mOutFitPartSystem = petManager.mOutFitPS.GetComponentInChildren<ParticleSystem>();
            petManager.mOutFitPSTransform = petManager.mOutFitPS.transform;
            petManager.mOutFitPSTransform.parent = localPet.transform;
        }
        else
        {
            GameObject.DestroyImmediate(petManager.mOutFitPS);
        }
        Show_OFPS = isshow;
    }
    
    //===========================================================================================
    //換寵物衣服遊戲用，暫時脫掉身上所有衣物
    //===========================================================================================
	bool Show_OFPS=false;
    int Dog_ID;
    int Dog_ItemID;
	ArrayList Cloth_List;

    public void PutOffAllClothForWashing()
    {
        // Must be paired with PutOnAllClothForWashing: Cloth_List holds every deactivated cloth
        // object until then. Hidden body parts are shown and the outfit particles stopped.
        Cloth_List.Clear();
        for (int i = 0; i < 10; i++)
        {
            if (cloth_flag[i] != string.Empty)
            {
                GoodsManager.ClothItem tempcloth = GoodsManager.instance.Cloth_GetDictInfo(cloth_flag_id[i]);
                GameObject cloth_go = HelperTool.FindChildGameObject(localPet, tempcloth.GoodsName);
                Transform[] temp = cloth_go.GetComponentsInChildren<Transform>();
                foreach (Transform t in temp)
                {
                    t.gameObject.active = false;
                    Cloth_List.Add(t.gameObject);
                }
            }
        }
        // Any part currently cut by clothing is made visible for washing; pet_hide_flag is left
        // untouched, so the counts survive.
        foreach (PET_HIDE_STATE state in System.Enum.GetValues(typeof(PET_HIDE_STATE)))
        {
            if (pet_hide_flag[(int)state] > 0)
            {
                pet_part_list[(int)state].active = true;
            }
        }
        if (Show_OFPS)
        {
            if (petManager.mOutFitPS != null)
            {
                petManager.mOutFitPartSystem.Stop();
                petManager.mOutFitPartSystem.Clear();
            }
        }
    }
    //===========================================================================================
    //換寵物衣服遊戲用，再次襯上身上所有衣物
    //===========================================================================================
    public void PutOnAllClothForWashing()
    {
        // Reactivates exactly what the put-off pass recorded, then re-hides the parts whose counts
        // are still above zero.
        foreach (GameObject go in Cloth_List)
        {
            go.active = true;
        }
        Cloth_List.Clear();
        foreach (PET_HIDE_STATE state in System.Enum.GetValues(typeof(PET_HIDE_STATE)))
        {
            if (pet_hide_flag[(int)state] > 0)
            {
                pet_part_list[(int)state].active = false;
            }
        }
        if (Show_OFPS)
        {
            if (petManager.mOutFitPS != null)
            {
                petManager.mOutFitPartSystem.Play();
            }
        }
    }
    
    //===========================================================================================
    //取得座標字串
    //===========================================================================================
    string ConvertVector3ToString(Vector3 vec)
    {
        // Produces "x,y,z" using each float's default ToString formatting.
        string str = string.Empty;
        str += vec.x.ToString() + ",";
        str += vec.y.ToString() + ",";
        str += vec.z.ToString();
        return str;
    }

    public void DogInfoReSet(int dog_id, int dog_itemid)
    {
        Dog_ID = dog_id;
        Dog_ItemID = dog_itemid;
    }

    void ShowHidePetPart(bool isputon, string[] petpartlist)
    {
        foreach (string s in petpartlist)
        {
            // Enum.Parse throws ArgumentException when "DOG_" plus the upper-cased string names no
            // member.
            PET_HIDE_STATE state = (PET_HIDE_STATE)System.Enum.Parse(typeof(PET_HIDE_STATE), "DOG_" + s.ToUpper());
            if (isputon)
            {
                // Reference counting lets items share a cut part. Two items cutting EAR take the
                // count 0 to 1, which hides the ear, then to 2. Removal goes 2 to 1, still hidden,
                // then 0, which shows it again.
                if (pet_hide_flag[(int)state] == 0)
                {
                    pet_part_list[(int)state].active = false;
                }
                pet_hide_flag[(int)state]++;
            }
            else
            {
                pet_hide_flag[(int)state]--;
                if (pet_hide_flag[(int)state] == 0)
                {
                    pet_part_list[(int)state].active = true;
                }
            }
        }
    }
    static Dictionary<string, int> hx;
    static Dictionary<string, int> hy;
    public AlterAvatar(AllPetManager pm,GameObject pet,int dog_id,int user_id,int dog_itemid)
    {        
        petManager = pm;
        localPet=pet;
        Cloth_List = new ArrayList();

        // Bones must be collected before any body or foot item is put on, since rebinding reads
        // this dictionary.
        GetDogBonesInfo();

		pet_part_list=new GameObject[10];
        // Slots beyond the enum's member count stay null.
        for (int i = 0, j = System.Enum.GetNames(typeof(PET_HIDE_STATE)).Length; i < j; i++)
        {
            pet_part_list[i] = HelperTool.FindChildGameObject(localPet, System.Enum.GetName(typeof(PET_HIDE_STATE), i));
        }

        //初始化換裝參數
		int k=10;
        // Ten slots per array; -1 in cloth_flag_id and an empty string in cloth_flag mark an empty
        // slot, and the wash loop walks these same ten.
        cloth_flag = new string[k];
        cloth_flag_id = new int[k];
		pet_hide_flag = new int[k];
		outfit=new int[k];
		for (int i = 0; i < cloth_flag.Length; i++)
        {
            cloth_flag[i] = string.Empty;
            cloth_flag_id[i] = -1;
			pet_hide_flag[i]=0;
			outfit[i]=0;
        }

        //增加分數特效
		Show_OFPS=false;

        Dog_ID=dog_id;
        Dog_ItemID = dog_itemid;
    }
} //EOF
