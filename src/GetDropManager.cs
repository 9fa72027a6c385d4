/*
 * Spawns collectible coins, experience orbs, maturity balls and item drops around dogs and
 * furniture, lets the player pick them up, and batches picked-up values into server reports.
 * Update releases timed coin batches from dogs listed in GameData, raycasts for objects whose
 * names start with "drop", and hands hits to DropControl. AddDrop receives each pickup and moves
 * its value from a spawned-but-uncollected total into a pending total. SendDropMsgToServer,
 * CheckAndShowPlayerExp, PutOnOffSendToServer and CollectAllDrops each flush the pending totals
 * through PickDropedGold into the already-sent counters. Init must run before any spawn call,
 * because it loads the prefabs and creates the parent containers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Scene component, reached through the static instance property; the flush and display methods
/// share its pending and sent counters.
/// </summary>
public class GetDropManager : MonoBehaviour {
	private static GetDropManager sInstance;
	int my_user_id;
	int cur_house_user_id;
	/// <summary>
	/// Seconds since the last dog coin batch; Update resets it to zero each time it passes
	/// DOGCOINTIMEINTERVAL.
	/// </summary>
	float dogcointimer = 0;
	/// <summary>
	/// Frame counter that throttles desktop pickup raycasts to one in five frames.
	/// </summary>
	int getcoinindex = 0;
	
	Object coin_copper;
	Object coin_silver;
	Object coin_gold;
	Object maturity_model;
	
	Object exp_red;
    Object exp_blue;
    Object exp_green;
	
	public Camera Main_Camera;
	public Camera EZGUI_Camera;
	
	/// <summary>
	/// Set by isRayColCoin on a hit and read by Update right after it returns true.
	/// </summary>
	GameObject hit_drop;
	
	//储存场景中的金钱的父节点
	GameObject FurniDropCoinContainer;
	GameObject AttributeCoinContainer;
	GameObject ExpContainer;
	GameObject MaturityContainer;
	GameObject CollectContaner;
	GameObject EffectContainer;

	public Object Coin_Effect;
	/// <summary>
	/// Incremented once per frame; as a byte it wraps to 0 after 255.
	/// </summary>
	public byte waite_count =0;
	
	/// <summary>
	/// Scratch list of expired dog entries, collected during the scan and removed after it, so
	/// DogDropList is not changed while it is being indexed.
	/// </summary>
	List<DogDropInfo> delectdoglist;
	/// <summary>
	/// Sum of COIN_ATTRIBUTE_PRO weights at indices 1 to 10, computed once in Init and used as the
	/// upper bound of the random roll.
	/// </summary>
	int Total_Pro;
	
	/// <summary>
	/// Pool of idle coin particle effects; ShowDropEffect pops from it and WaitForRecoverEffect
	/// pushes back.
	/// </summary>
	Stack<ParticleSystem> Effect_Stack;
	
	public static GetDropManager instance 
    { 
        get 
        { 
            // Looks the component up in the scene only on first use and caches it; returns null if
            // no GetDropManager exists.
            if (sInstance == null)
            { 
                sInstance = FindObjectOfType(typeof(GetDropManager)) as GetDropManager;
            } 
             
            return sInstance; 
        }
    }
	
	// Use this for initialization
	void Start () {
		Init();
	}

    /// <summary>
    /// Dog coin release runs only in the player's own house scene; pickup raycasting and the server
    /// flush check run every frame in every scene.
    /// </summary>
    void Update()
    {
		//掉落狗头上的金币
		if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
		{
			if (GameData.instance.DogDropList.Count > 0)
			{
				
				dogcointimer += Time.deltaTime;
				// With DogDropList non-empty, a batch is released at most once per interval, so a
				// dog listed for its full lifetime drops roughly 30 divided by the interval
				// batches.
				if (dogcointimer>DogsGameDefines.DOGCOINTIMEINTERVAL)
				{
					dogcointimer = 0;
					delectdoglist.Clear();
					for (int i=0;i < GameData.instance.DogDropList.Count;i++)
					{
						// An entry more than 30 real-time seconds past its starttime is queued for
						// removal instead of dropping coins, and the selected dog's full-state
						// effect is switched off.
						if (Time.realtimeSinceStartup - GameData.instance.DogDropList[i].starttime > 30)//延迟掉币
						{
							delectdoglist.Add(GameData.instance.DogDropList[i]);
							if (newGameMain.instance.selectDogManager!=null && GameData.instance.DogDropList[i].dogid==newGameMain.instance.selectDogManager.dog_id)
								UIHouse.instance.SetDisableFullStateEffectFlag();
						}
						else
						{	
							// Only dogs owned by the local user with a live petControl drop coins;
							// the break stops after the first matching scene dog.
							foreach (newGameMain.SceneDogs s in newGameMain.instance.dogList)
							{
								if (my_user_id==s.user_ID &&
									GameData.instance.DogDropList[i].dogid == s.dog_ID&&
									s.petControl!=null)
								{
									CreateCoinOfDog(s.petControl,GetCoinValueProbabilty(),"drop_coin_attribute");
									if (newGameMain.instance.selectDogManager!=null && s.dog_ID == newGameMain.instance.selectDogManager.dog_id)
										UIHouse.instance.ShowFullStateEffect();
									break;
								}
							}
						}
					}
					for (int i=0;i < delectdoglist.Count;i++)
					{
						GameData.instance.DogDropList.Remove(delectdoglist[i]);
					}
				}
			}
		}

		// On Android and iPhone the raycast runs on every frame the pointer is held, so dragging
		// over drops collects them.
		if (Application.platform==RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if (GameInput.GetMouseButton(0) && isRayColCoin())
			{
				hit_drop.transform.GetComponentInChildren<DropControl>().StartToCollectDrop();
			}
		}
		else
		{
			// Post-increment compares the old value: counts 0 to 3 fail, 4 passes and resets to 0,
			// so the ray is cast once every five frames.
			if ((getcoinindex++)>3)
			{
				getcoinindex = 0;
				if (isRayColCoin())
				{
					hit_drop.transform.GetComponentInChildren<DropControl>().StartToCollectDrop();
				}
			}
		}
		
		waite_count ++;
		SendDropMsgToServer();
    }
	
	/// <summary>
	/// Order matters: the user IDs must be read before any server report, and the containers and
	/// prefabs must exist before the first spawn.
	/// </summary>
	void Init()
	{
		Effect_Stack = new Stack<ParticleSystem>();
		
		my_user_id = GameData.instance.RoleInfo.UserID;
		
		// In a friend's house, pickups are reported against the visited user's ID; otherwise
		// against the local user's.
		cur_house_user_id = newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE ?GameData.instance.VisitUserRoleInfo.UserID :GameData.instance.RoleInfo.UserID;
		
		dogcointimer = 0;
		getcoinindex = 0;
		waite_count = 0;
		
		Main_Camera = Camera.main;
		EZGUI_Camera = GameObject.Find("EZGUI_Camera").camera;
		
		string prefab_loadurl = "01_Particles/Object/Tool/";
		coin_copper = Resources.Load(prefab_loadurl+"copper");
		coin_gold = Resources.Load(prefab_loadurl+"gold");
		coin_silver = Resources.Load(prefab_loadurl+"silver");
		Coin_Effect = Resources.Load(prefab_loadurl+"getgold");
		maturity_model = Resources.Load(prefab_loadurl+"maturity");
		
		exp_red = Resources.Load(prefab_loadurl+"exp_1");
        exp_blue = Resources.Load(prefab_loadurl+"exp_2");
        exp_green = Resources.Load(prefab_loadurl+"exp_3");
				
		// Empty root objects that group spawned drops by kind; CollectAllDrops sums the
		// DropControl values found beneath the coin and exp containers.
		FurniDropCoinContainer = new GameObject();
		FurniDropCoinContainer.name="FurniDropCoinContainer";
		
		AttributeCoinContainer = new GameObject();
		AttributeCoinContainer.name="AttributeCoinContainer";
		
		ExpContainer = new GameObject();
		ExpContainer.name="ExpContainer";
		
		MaturityContainer = new GameObject();
		MaturityContainer.name="MaturityContainer";
		
		CollectContaner = new GameObject();
		CollectContaner.name="CollectContaner";
		
		EffectContainer = new GameObject();
		EffectContainer.name="Effect_Container";
		
		delectdoglist = new List<DogDropInfo>();
		
		// Index 0 of COIN_ATTRIBUTE_PRO is skipped here and in GetCoinValueProbabilty, so both
		// loops cover the same ten weights.
		for (int i=1;i <= 10;i++)
		{
			Total_Pro += DogsGameDefines.COIN_ATTRIBUTE_PRO[i];
		}
		
		// Resets all counters and decides whether server reporting starts enabled.
		SendCoinMsgToServerInit();
	}
	//掉落策划案的金币 建筑产生金币和球球掉金币
	public void CreateCoinOfDog(GameObject dog,int coin_number,string coin_type)
	{
		// Only the attribute coin type adds to the spawned-but-uncollected total that AddDrop
		// later draws down.
		switch(coin_type)
		{
			case "drop_coin_attribute" :Total_AttributeCoin_AllValue += coin_number;break;
		}
		// One sound object per call, destroyed after 0.75 seconds, whatever the number of coins
		// spawned.
		GameObject GoldSoundObj=HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/gold");
		Destroy(GoldSoundObj,0.75f);
										
		// Greedy split into coin denominations: if gold were 10 and silver 5, a value of 27 gives
		// two gold, leaves 7, then one silver, leaves 2, then two copper coins.
		if(coin_number >= DogsGameDefines.COINFACEVALUE_GOLD)
		{
			int pop_num = coin_number/DogsGameDefines.COINFACEVALUE_GOLD;
			coin_number %= DogsGameDefines.COINFACEVALUE_GOLD;
			for(int i=0;i<pop_num;i++)
			{
				GameObject Coin = (GameObject)Instantiate(coin_gold);
				Coin.name=coin_type+"_"+DogsGameDefines.COINFACEVALUE_GOLD;
				Coin.transform.parent =  AttributeCoinContainer.transform;
				FallDownDrop(dog,Coin);
			}
		}
		
		if(coin_number >= DogsGameDefines.COINFACEVALUE_SILVER)
		{
			int pop_num = coin_number/DogsGameDefines.COINFACEVALUE_SILVER;
			coin_number %= DogsGameDefines.COINFACEVALUE_SILVER;
			for(int i=0;i<pop_num;i++)
			{
				GameObject Coin = (GameObject)Instantiate(coin_silver);
				Coin.name=coin_type+"_"+DogsGameDefines.COINFACEVALUE_SILVER;
				Coin.transform.parent =  AttributeCoinContainer.transform;
				FallDownDrop(dog,Coin);
			}
		}
		
		// The copper loop runs once per remaining unit, so each copper coin stands for one unit of
		// value.
		for(int i=0;i<coin_number;i++)
		{
			GameObject Coin = (GameObject)Instantiate(coin_copper);
			Coin.name=coin_type+"_"+DogsGameDefines.COINFACEVALUE_COPPER;
			Coin.transform.parent =  AttributeCoinContainer.transform;
			FallDownDrop(dog,Coin);
		}
	}
	
	//掉落策划案的经验
	public void CreateExpForDog(GameObject dog,int exp_number,string exp_type)
	{
		
		// Same denomination split as the coin version, with green, blue and red orbs; it adds to
		// no running total.
		GameObject GoldSoundObj=HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/gold");
		Destroy(GoldSoundObj,0.75f);
		
		if(exp_number >= DogsGameDefines.EXPFACEVALUE_GREEN)
		{
			int pop_num = exp_number/DogsGameDefines.EXPFACEVALUE_GREEN;
			exp_number %= DogsGameDefines.EXPFACEVALUE_GREEN;
			for(int i=0;i<pop_num;i++)
			{
				GameObject Coin = (GameObject)Instantiate(exp_green);
				Coin.name=exp_type+"_"+DogsGameDefines.EXPFACEVALUE_GREEN;
				Coin.transform.parent = ExpContainer.transform;
				FallDownDrop(dog,Coin);
			}
		}
		
		if(exp_number >= DogsGameDefines.EXPFACEVALUE_BLUE)
		{
			int pop_num = exp_number/DogsGameDefines.EXPFACEVALUE_BLUE;
			exp_number %= DogsGameDefines.EXPFACEVALUE_BLUE;
			for(int i=0;i<pop_num;i++)
			{
				GameObject Coin = (GameObject)Instantiate(exp_blue);
				Coin.name=exp_type+"_"+DogsGameDefines.EXPFACEVALUE_BLUE;
				Coin.transform.parent =  ExpContainer.transform;
				FallDownDrop(dog,Coin);
			}
		}
		
		for(int i=0;i<exp_number;i++)
		{
			GameObject Coin = (GameObject)Instantiate(exp_red);
			Coin.name=exp_type+"_"+DogsGameDefines.EXPFACEVALUE_RED;
			Coin.transform.parent = ExpContainer.transform;
			FallDownDrop(dog,Coin);
		}
	}
	
	//掉落计算
	void FallDownDrop(GameObject dog,GameObject Drop)
	{
		Vector3 dog_transform_position = dog.transform.position;
		// Drops start 4 units above the dog's own height.
		dog_transform_position.y += 4;
		Drop.transform.position = dog_transform_position;
		Drop.transform.localEulerAngles = new Vector3 (0,Random.Range(0,360),0);
		// Pushes the drop backward along its random yaw, so drops land in a ring around the dog at
		// a random distance between 7 minus COINFALLDOWNAREAMAX and 7 minus COINFALLDOWNAREAMIN.
		Drop.transform.position = Drop.transform.position + Drop.transform.rotation * (Vector3.back*Random.Range((7 - DogsGameDefines.COINFALLDOWNAREAMAX),(7 - DogsGameDefines.COINFALLDOWNAREAMIN)));
	}
	
	
	//------------建筑物产生金币------------//
	public void NormalCreateCoinOfDog(GameObject obj,int coin_number,string coin_type)
	{
		// Same coin split and totals as CreateCoinOfDog; only the placement differs, through
		// NormalFallDownDrop.
		switch(coin_type)
		{
			case "drop_coin_attribute" :Total_AttributeCoin_AllValue += coin_number;break;
		}
		GameObject GoldSoundObj=HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/gold");
		Destroy(GoldSoundObj,0.75f);
		if(coin_number >= DogsGameDefines.COINFACEVALUE_GOLD)
		{
			int pop_num = coin_number/DogsGameDefines.COINFACEVALUE_GOLD;
			coin_number %= DogsGameDefines.COINFACEVALUE_GOLD;
			for(int i=0;i<pop_num;i++)
			{
				GameObject Coin = (GameObject)Instantiate(coin_gold);
				Coin.name=coin_type+"_"+DogsGameDefines.COINFACEVALUE_GOLD;
				Coin.transform.parent =  AttributeCoinContainer.transform;
				NormalFallDownDrop(obj,Coin);
			}
		}
		
		if(coin_number >= DogsGameDefines.COINFACEVALUE_SILVER)
		{
			int pop_num = coin_number/DogsGameDefines.COINFACEVALUE_SILVER;
			coin_number %= DogsGameDefines.COINFACEVALUE_SILVER;
			for(int i=0;i<pop_num;i++)
			{
				GameObject Coin = (GameObject)Instantiate(coin_silver);
				Coin.name=coin_type+"_"+DogsGameDefines.COINFACEVALUE_SILVER;
				Coin.transform.parent = AttributeCoinContainer.transform;
				NormalFallDownDrop(obj,Coin);
			}
		}
		
		for(int i=0;i<coin_number;i++)
		{
			GameObject Coin = (GameObject)Instantiate(coin_copper);
			Coin.name=coin_type+"_"+DogsGameDefines.COINFACEVALUE_COPPER;
			Coin.transform.parent =  AttributeCoinContainer.transform;
			NormalFallDownDrop(obj,Coin);
		}
	}
	
	//-----------建筑物经验下落方法-----------//
	void NormalFallDownDrop(GameObject obj,GameObject Drop)
	{
		Vector3 dog_transform_position = obj.transform.position;
		// Unlike FallDownDrop, the start height is set to 4 in world space rather than 4 above the
		// source object.
		dog_transform_position.y =4;
		Drop.transform.position = dog_transform_position;
		Drop.transform.localEulerAngles = new Vector3 (0,Random.Range(0,360),0);
		Drop.transform.position = Drop.transform.position + Drop.transform.rotation * (Vector3.back*Random.Range((7 - DogsGameDefines.COINFALLDOWNAREAMAX),(7 - DogsGameDefines.COINFALLDOWNAREAMIN)));
	}
	
	
	/// <summary>
	/// Returns false whenever the pointer is over UI, so taps on interface elements never collect
	/// drops behind them.
	/// </summary>
	bool isRayColCoin()
	{
		if (UIManager.instance.DidAnyPointerHitUI())
			return false;
		RaycastHit[] hitarray =  HelperTool.GetHitObjectsByRaycastAll();
		foreach (RaycastHit hit in hitarray)
		{
			string name = hit.transform.name;
			// The length check keeps Substring in range; a name of exactly "drop" is not matched,
			// and only the first matching hit counts.
			if(name.Length > 4 && name.Substring(0,4) == "drop")
			{
				hit_drop = hit.transform.gameObject;
				return true;
			}
		}
		return false;
	}

	//随机获取Coin值
	int GetCoinValueProbabilty()
	{	
		// Weighted roll: if weights 1 and 2 were 4 and 6, rolls 1 to 4 return 3 and rolls 5 to 10
		// return 6, so results are multiples of 3 from 3 to 30.
		int Prob = Random.Range(1,Total_Pro+1);
		int Sum_Pro = 0;
		for (int i=1;i <= 10;i++)
		{
			Sum_Pro += DogsGameDefines.COIN_ATTRIBUTE_PRO[i];
			if (Sum_Pro >= Prob)
				return i*3;
		}
		// Reached only when the cumulative weights never reach the roll, such as when all ten
		// weights are zero.
		return 3;
	}
	
	/// <summary>
	/// Plays a pooled coin effect at a screen position, instantiating a new one only when the pool
	/// is empty, so the pool grows to the peak number of overlapping effects.
	/// </summary>
	public void ShowDropEffect(Vector2 effect_screen_posi)
	{
		ParticleSystem particle_system;
		if (Effect_Stack.Count == 0)
		{
			GameObject Effect =(GameObject)Instantiate(Coin_Effect);
			particle_system = Effect.GetComponent<ParticleSystem>();
		}
		else
		{
			particle_system =Effect_Stack.Pop();
			particle_system.active = true;
		}
		particle_system.transform.parent = EffectContainer.transform;
		// The screen point is converted through the GUI camera at depth 100, so the effect shows
		// in the GUI layer rather than the 3D scene.
		particle_system.transform.position = EZGUI_Camera.ScreenToWorldPoint(new Vector3(effect_screen_posi.x,effect_screen_posi.y,100));
		particle_system.Clear();
		particle_system.Play();
		// Each play schedules its own return to the pool after EFFECT_PLAY_TIME.
		StartCoroutine(WaitForRecoverEffect(particle_system));
	}
	
	/// <summary>
	/// Deactivates the effect and recentres it in its container before pushing it back, so a reused
	/// effect starts hidden until ShowDropEffect reactivates it.
	/// </summary>
	IEnumerator WaitForRecoverEffect(ParticleSystem particle_system)
	{
		yield return new WaitForSeconds(DogsGameDefines.EFFECT_PLAY_TIME);
		particle_system.active = false;
		particle_system.transform.localPosition = new Vector3(0,0,0);
		Effect_Stack.Push(particle_system);
	}
	
	void SendCoinMsgToServerInit()
	{
		// Reporting starts disabled in the bathroom scene; PutOnOffSendToServer(true) later
		// enables it and flushes whatever is pending.
		if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEBATHROOM)
		{
			AllowSendToServer = false;
		}
		else
		{
			AllowSendToServer = true;
		}
		SendToServerTime = 0;
		Get_AttributeCoin_AllValue = 0;
		Had_SendToServerForCoin = 0;
		Get_NormalCoin_AllValue = 0;
		Get_NormalExp_AllValue = 0;
		
		Total_AttributeCoin_AllValue = Total_NormalCoin_AllValue = Total_NormalExp_AllValue = 0;
		
		Get_FurniCollect_AllGoods = new Dictionary<int, int>();
	}
	
	/// <summary>
	/// Called per pickup: the Total_ counters shrink and the Get_ pending counters grow by the same
	/// value, then the displayed figures refresh.
	/// </summary>
	public void AddDrop(int drop_value,string drop_type)
	{
		switch(drop_type)
		{
			case "drop_coin_normal" :
				Total_NormalCoin_AllValue -= drop_value ;
				Get_NormalCoin_AllValue += drop_value;
				ShowPlayerCoinNum();
				break;
			case "drop_coin_attribute" :
				Total_AttributeCoin_AllValue -= drop_value;
				Get_AttributeCoin_AllValue += drop_value;
				ShowPlayerCoinNum();
				break;
			case "drop_exp_normal" :
				Total_NormalExp_AllValue -= drop_value;
				Get_NormalExp_AllValue += drop_value;
				CheckAndShowPlayerExp();
				break;
			// For furniture items the value is a goods ID; one unit is taken from the per-item
			// tally and added to the player's bag entry for that ID.
			case "drop_collect_furni" :
				Get_FurniCollect_AllGoods[drop_value] -= 1;
				RefreshPlayerGoodsData(drop_value,1);
				
				UIHouse.instance.ReflashCollectNum(drop_value);
				break;
		}
	}

	
	/// <summary>
	/// Attribute coin value picked up but not yet reported; zeroed after each flush.
	/// </summary>
	int Get_AttributeCoin_AllValue;
	/// <summary>
	/// Attribute coin value spawned but not yet picked up.
	/// </summary>
	int Total_AttributeCoin_AllValue;
	
	//按是否开启收集掉落物品的权限发送队列到服务器
	public void PutOnOffSendToServer(bool isAllow)
	{
		// Enabling reporting flushes any pending coin or exp at once; disabling only stops later
		// flushes, and pending values keep accumulating.
		if (isAllow)
		{
			AllowSendToServer = true;
			// The send happens only when something is pending; the pending values move into the
			// already-sent counters before they are zeroed.
			if (Get_NormalExp_AllValue+Get_NormalCoin_AllValue+Get_AttributeCoin_AllValue != 0)
			{
				NetControl.instance.netbase.PickDropedGold(cur_house_user_id,Get_NormalCoin_AllValue,Get_AttributeCoin_AllValue,Get_NormalExp_AllValue);
				Had_SendToServerForCoin += Get_AttributeCoin_AllValue + Get_NormalCoin_AllValue;
				Had_SendToServerForExp += Get_NormalExp_AllValue;
				SendToServerTime = 0;
				Get_AttributeCoin_AllValue = Get_NormalCoin_AllValue = Get_NormalExp_AllValue = 0;
			}
		}
		else
		{
			AllowSendToServer = false;
		}
	}
	
	/// <summary>
	/// Seconds since the last flush; it advances only while reporting is allowed.
	/// </summary>
	float SendToServerTime;
	int Get_NormalCoin_AllValue;
	int Total_NormalCoin_AllValue;
	
	public int Get_NormalExp_AllValue;
	int Total_NormalExp_AllValue;
	
	/// <summary>
	/// Per goods ID tally updated when furniture items are picked up; created empty in
	/// SendCoinMsgToServerInit.
	/// </summary>
	public Dictionary <int ,int> Get_FurniCollect_AllGoods;
	/// <summary>
	/// Cumulative value already reported this session, added to the role's stored gold and exp for
	/// display.
	/// </summary>
	public int Had_SendToServerForCoin;
	public int Had_SendToServerForExp;
	bool AllowSendToServer;
	void SendDropMsgToServer()
	{
		if (!AllowSendToServer)
			return ;
		SendToServerTime += Time.deltaTime;
		
		// A flush fires on elapsed time or when any single pending kind reaches its limit; if time
		// runs out with nothing pending, the timer is not reset, so the next pickup is sent on the
		// following frame.
		if (SendToServerTime >= DogsGameDefines.SENDDROPMSGTOSERVER_TIMELIMIT
			|| Get_AttributeCoin_AllValue >= DogsGameDefines.SENDCOINMSGTOSERVER_COUNTLIMIT_DOG
			|| Get_NormalCoin_AllValue >= DogsGameDefines.SENDCOINMSGTOSERVER_COUNTLIMIT_FURNIDROP
			|| Get_NormalExp_AllValue >= DogsGameDefines.SENDEXPMSGTOSERVER_COUNTLIMIT_FURNIDROP)
		{
			if (Get_NormalExp_AllValue+Get_NormalCoin_AllValue+Get_AttributeCoin_AllValue != 0)
			{
				NetControl.instance.netbase.PickDropedGold(cur_house_user_id,Get_NormalCoin_AllValue,Get_AttributeCoin_AllValue,Get_NormalExp_AllValue);
				Had_SendToServerForCoin += Get_AttributeCoin_AllValue + Get_NormalCoin_AllValue;
				Had_SendToServerForExp += Get_NormalExp_AllValue;
				SendToServerTime = 0;
				Get_AttributeCoin_AllValue = Get_NormalCoin_AllValue = Get_NormalExp_AllValue = 0;
			}
		}
	}
	/// <summary>
	/// Displayed gold is the stored role gold plus everything already reported plus everything
	/// still pending.
	/// </summary>
	public void ShowPlayerCoinNum()
	{
		InfoExChange.instance.SetPlayerGoldNum(GameData.instance.RoleInfo.Gold + Had_SendToServerForCoin + Get_AttributeCoin_AllValue + Get_NormalCoin_AllValue);
	}
	public void CheckAndShowPlayerExp()
	{
		// While reporting is disabled, exp pickups neither update the display nor trigger a flush.
		if (!AllowSendToServer)
			return ;
		int new_exp =GameData.instance.RoleInfo.Exp + Had_SendToServerForExp + Get_NormalExp_AllValue;
		// When projected exp reaches the current level's requirement, pending values are flushed
		// immediately instead of updating the heart display.
		if (new_exp >= RoleLevelNeedExpConfig.LevelNeedExp[GameData.instance.RoleInfo.Level])
		{
			NetControl.instance.netbase.PickDropedGold(cur_house_user_id,Get_NormalCoin_AllValue,Get_AttributeCoin_AllValue,Get_NormalExp_AllValue);
			Had_SendToServerForCoin += Get_AttributeCoin_AllValue + Get_NormalCoin_AllValue;
			Had_SendToServerForExp += Get_NormalExp_AllValue;
			SendToServerTime = 0;
			Get_AttributeCoin_AllValue = Get_NormalCoin_AllValue = Get_NormalExp_AllValue = 0;
		}
		else
		{
			InfoExChange.instance.SetPlayerHeart(new_exp,GameData.instance.RoleInfo.Level);
		}
	}
	
	/// <summary>
	/// Adds goodsnum to the first bag entry whose GoodsID matches; if no entry matches, the bag is
	/// left unchanged.
	/// </summary>
	public void RefreshPlayerGoodsData(int goodid,int goodsnum)
	{
		for (int i=0;i < GameData.instance.RoleInfo.GoodsBag.Count;i ++)
		{
			protocol.PtCntUserGoodsInfo pgood = (protocol.PtCntUserGoodsInfo)GameData.instance.RoleInfo.GoodsBag[i];
			if (pgood.GoodsID == goodid)
			{
				pgood.Num += goodsnum;
				// The modified copy is written back into the bag, so the change lands even when
				// the entry is a value type.
				GameData.instance.RoleInfo.GoodsBag[i] = pgood;
				return ;
			}
		}
	}
	
	/// <summary>
	/// Sweeps every coin and exp drop still in the scene, counting inactive ones too, into the
	/// pending totals and reports them in one flush; item and maturity drops are not included.
	/// </summary>
	public void CollectAllDrops()
	{
		Component[] compons;
		 
        compons = FurniDropCoinContainer.GetComponentsInChildren(typeof(DropControl), true);
		
        foreach (DropControl dropcontrol in compons) 
		{
			// GetComponentsInChildren also returns components on the container itself, so the name
			// check keeps the container out of the sum.
			if (dropcontrol.name != "FurniDropCoinContainer")
				Get_NormalCoin_AllValue += dropcontrol.Drop_Value;
		}
		
		compons = AttributeCoinContainer.GetComponentsInChildren(typeof(DropControl), true);
		
        foreach (DropControl dropcontrol in compons) 
		{		
			if (dropcontrol.name != "AttributeCoinContainer")
				Get_AttributeCoin_AllValue += dropcontrol.Drop_Value;
		}
		
		compons = ExpContainer.GetComponentsInChildren(typeof(DropControl), true);
		
        foreach (DropControl dropcontrol in compons) 
		{
			if (dropcontrol.name != "ExpContainer")
				Get_NormalExp_AllValue += dropcontrol.Drop_Value;
		}
		
		if (Get_NormalExp_AllValue+Get_AttributeCoin_AllValue+Get_NormalCoin_AllValue != 0)
		{
			NetControl.instance.netbase.PickDropedGold(cur_house_user_id,Get_NormalCoin_AllValue,Get_AttributeCoin_AllValue,Get_NormalExp_AllValue);
			Had_SendToServerForCoin += Get_AttributeCoin_AllValue + Get_NormalCoin_AllValue;
			Had_SendToServerForExp += Get_NormalExp_AllValue;
			SendToServerTime = 0;
			Get_AttributeCoin_AllValue = Get_NormalCoin_AllValue = Get_NormalExp_AllValue = 0;
		}
	}
	
	
	/// <summary>
	/// Finds the first furniture entry whose unique key matches and uses its object as the origin
	/// for every drop kind.
	/// </summary>
	public void FurniDropPop(string furni_unique,int getcoinsvalue,int getexpvalue,int getmaturityvalue,protocol.PtCntUserGoodsList getgoodslist)
	{
		GameObject Furni_Point = null;
		foreach (SCENE_FURNI sf in FurniControlManager.instance.furni_list)
		{
			if (sf.furni_unique == furni_unique)
			{
				Furni_Point = sf.furni_control.Self_Go;
				break;
			}
		}
		// Spawned totals grow before the drops are created, so AddDrop can subtract each pickup
		// from them.
		Total_NormalExp_AllValue += getexpvalue;
		Total_NormalCoin_AllValue += getcoinsvalue;
		
		// One shared sound for the whole burst of coins, exp, maturity and goods.
		GameObject GoldSoundObj=HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/gold");
		Destroy(GoldSoundObj,0.75f);
		
		FurniDropPopCoins(Furni_Point,getcoinsvalue);
		
		FurniDropPopExp(Furni_Point,getexpvalue);
		
		Drop2DMaturity(Furni_Point,getmaturityvalue,"drop_maturity_furni");
		
		FurniDropGoods(Furni_Point,getgoodslist);
		
	}
	
	//下落家具产生的金币
	public void FurniDropPopCoins(GameObject Furni_Point,int getcoinsvalue)
	{
		// Denomination split as in CreateCoinOfDog, but the names carry the drop_coin_normal
		// prefix so AddDrop books them as furniture coins.
		if (getcoinsvalue >= DogsGameDefines.COINFACEVALUE_GOLD)
		{
			int pop_num = getcoinsvalue/DogsGameDefines.COINFACEVALUE_GOLD;
			getcoinsvalue %= DogsGameDefines.COINFACEVALUE_GOLD;
			for (int i=0;i < pop_num;i ++)
			{
				GameObject Coin = (GameObject)Instantiate(coin_gold);
				Coin.name ="drop_coin_normal_"+DogsGameDefines.COINFACEVALUE_GOLD;
				Coin.transform.parent = FurniDropCoinContainer.transform;
				PopDrops(Furni_Point,Coin);
			}
		}
		if (getcoinsvalue >= DogsGameDefines.COINFACEVALUE_SILVER)
		{
			int pop_num = getcoinsvalue/DogsGameDefines.COINFACEVALUE_SILVER;
			getcoinsvalue %= DogsGameDefines.COINFACEVALUE_SILVER;
			for (int i=0;i < pop_num;i ++)
			{
				GameObject Coin = (GameObject)Instantiate(coin_silver);
				Coin.name ="drop_coin_normal_"+DogsGameDefines.COINFACEVALUE_SILVER;
				Coin.transform.parent = FurniDropCoinContainer.transform;
				PopDrops(Furni_Point,Coin);
			}
		}
	
		// One copper coin per remaining unit.
		for (int i=0;i < getcoinsvalue;i ++)
		{
			GameObject Coin = (GameObject)Instantiate(coin_copper);
			Coin.name ="drop_coin_normal_"+DogsGameDefines.COINFACEVALUE_COPPER;
			Coin.transform.parent = FurniDropCoinContainer.transform;
			PopDrops(Furni_Point,Coin);
		}
		
	}
	/// <summary>
	/// 掉落经验
	/// </summary>
	/// <param name='Furni_Point'>
	/// furni gameobject.
	/// </param>
	/// <param name='getexpvalue'>
	/// 获得经验
	/// </param>
	// Furni_Point 设施游戏物体
	// getexpvalue 获得经验值
	public void FurniDropPopExp(GameObject Furni_Point,int getexpvalue)
	{
		// Same green, blue, red split, named drop_exp_normal so pickups update the normal exp
		// counters.
		if (getexpvalue >= DogsGameDefines.EXPFACEVALUE_GREEN)
		{
			int pop_num = getexpvalue/DogsGameDefines.EXPFACEVALUE_GREEN;
			getexpvalue %= DogsGameDefines.EXPFACEVALUE_GREEN;
			for (int i=0;i < pop_num;i ++)
			{
				GameObject Coin = (GameObject)Instantiate(exp_green);
				Coin.name ="drop_exp_normal_"+DogsGameDefines.EXPFACEVALUE_GREEN;
				Coin.transform.parent = ExpContainer.transform;
				PopDrops(Furni_Point,Coin);
			}
		}
		if (getexpvalue >= DogsGameDefines.EXPFACEVALUE_BLUE)
		{
			int pop_num = getexpvalue/DogsGameDefines.EXPFACEVALUE_BLUE;
			getexpvalue %= DogsGameDefines.EXPFACEVALUE_BLUE;
			for (int i=0;i < pop_num;i ++)
			{
				GameObject Coin = (GameObject)Instantiate(exp_blue);
				Coin.name ="drop_exp_normal_"+DogsGameDefines.EXPFACEVALUE_BLUE;
				Coin.transform.parent = ExpContainer.transform;
				PopDrops(Furni_Point,Coin);
			}
		}
	
		for (int i=0;i < getexpvalue;i ++)
		{
			GameObject Coin = (GameObject)Instantiate(exp_red);
			Coin.name ="drop_exp_normal_"+DogsGameDefines.EXPFACEVALUE_RED;
			Coin.transform.parent = ExpContainer.transform;
			PopDrops(Furni_Point,Coin);
		}
	}
	
	public void PopDrops(GameObject Furni_Point,GameObject Coin)
	{
		// Every drop starts at the same point, the furniture position plus FURNI_POINT_OUT_OFFEST
		// rotated by the furniture's rotation.
		Coin.transform.position = Furni_Point.transform.position + Furni_Point.transform.rotation*DogsGameDefines.FURNI_POINT_OUT_OFFEST;
		Vector3 coin_layerEulerAngle = Furni_Point.transform.eulerAngles;
		// Only the yaw is randomised, within plus or minus FURNI_DROP_ANGLE_RANG, so drops from
		// one furniture piece fan out by heading.
		coin_layerEulerAngle.y += Random.Range(DogsGameDefines.FURNI_DROP_ANGLE_RANG*-1,DogsGameDefines.FURNI_DROP_ANGLE_RANG);
		Coin.transform.eulerAngles = coin_layerEulerAngle;
	}
	
	//建筑物产生的球球
	public void Drop2DMaturity(GameObject Furni_Point,int getmaturityvalue,string maturity_type)
	{
    	// Integer division drops any remainder: if the face value were 5, a value of 12 spawns two
    	// balls.
    	int pop_num = getmaturityvalue/DogsGameDefines.MATURITYFACEVALUE;
		
		// Projects the furniture's world position to the screen with the main camera, then back
		// into GUI-camera space at depth 1000, so the balls appear over the furniture on the GUI
		// layer.
		Vector3 _3pos = Main_Camera.WorldToScreenPoint(Furni_Point.transform.position);
		_3pos.z = 1000;
		_3pos = EZGUI_Camera.ScreenToWorldPoint(_3pos);
		
    	for (int i = 0;i < pop_num;i ++)
    	{
    		GameObject Maturity = (GameObject)Instantiate(maturity_model);
    		Maturity.name = maturity_type+"_"+DogsGameDefines.MATURITYFACEVALUE;
			Maturity.transform.parent = MaturityContainer.transform;
			Vector3 MaturityPos = new Vector3(_3pos.x + Random.Range(-100f,100f),_3pos.y + Random.Range(-100f,100f),_3pos.z);
			Maturity.transform.position = MaturityPos;
    	}
	}
	
	/// <summary>
	/// Spawns one object per unit of each listed goods entry, loading its prefab by the goods name
	/// from GoodsManager, and fans them out from the pop point.
	/// </summary>
	public void FurniDropGoods(GameObject Pop_Point,protocol.PtCntUserGoodsList GoodsList)
	{
		foreach (protocol.PtCntUserGoodsInfo info in GoodsList)
		{
			GoodsManager.CollectItem col_item = GoodsManager.instance.Collect_GetDictInfo(info.GoodsID);
			Object GoodsObject = Resources.Load("01_Particles/Object/item/"+col_item.GoodsName);
			
			for (int i = 0;i < info.Num;i ++)
			{
				GameObject Drop_Item = (GameObject)Instantiate(GoodsObject);
				// Names use the drop prefix and the goods ID, which lets the pickup raycast match
				// them.
				Drop_Item.layer = 11;
				Drop_Item.name = "drop_collect_furni_"+info.GoodsID;
				Drop_Item.transform.parent = CollectContaner.transform;
				PopDrops(Pop_Point,Drop_Item);
			}
		}
	}
	
	/// <summary>
	/// Same as FurniDropGoods, but scatters each item in a ring around the source through
	/// NormalFallDownDrop.
	/// </summary>
	public void NormalDropGoods(GameObject Pop_Point,protocol.PtCntUserGoodsList GoodsList)
	{
		foreach (protocol.PtCntUserGoodsInfo info in GoodsList)
		{
			GoodsManager.CollectItem col_item = GoodsManager.instance.Collect_GetDictInfo(info.GoodsID);
			Object GoodsObject = Resources.Load("01_Particles/Object/item/"+col_item.GoodsName);
			
			for (int i = 0;i < info.Num;i ++)
			{
				GameObject Drop_Item = (GameObject)Instantiate(GoodsObject);
				Drop_Item.layer = 11;
				Drop_Item.name = "drop_collect_furni_"+info.GoodsID;
				Drop_Item.transform.parent = CollectContaner.transform;
				NormalFallDownDrop(Pop_Point,Drop_Item);
			}
		}
	}
}
