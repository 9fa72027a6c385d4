/*
 * Holds the instance state of UIHouse, which derives from UIBase: panel handles, toggle and radio
 * buttons, text labels, scroll lists, counters, flags, paging stacks and several static
 * string-to-int tables, grouped by region. Each field only records state; its role comes from the
 * code that reads and writes it. When an instance is created, reference fields start null and
 * value fields start at zero or false, unless an initializer gives another value. The static
 * dictionaries are built once, on first use of the type, and every instance shares them, so a
 * change made through one instance is seen by all of them.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;

public partial class UIHouse : UIBase
{
    #region 常量
    /// <summary>
    /// As a const, 6 is copied into every expression that names ClothTypeNum when that expression
    /// is compiled. It can never change at run time, and a new value only takes effect in code that
    /// is recompiled.
    /// </summary>
    private const int ClothTypeNum = 6; 
	#endregion

    #region  成员变量/实体定义
    private GameObject go;
    public Camera EZGUI_Camera;

    private GAME_STATE game_state;
    /// <summary>
    /// DragFurni starts false. DragFurniId and DragFurniUnique hold 0 and null until they are
    /// assigned, so those defaults cannot be told apart from real values without another check.
    /// </summary>
    private bool DragFurni = false;
    private int DragFurniId;
    private string DragFurniUnique;
    private bool isfurnilistshow = false;


    #region  小组件实体定义

    //宠物属性控制区
    private Transform PlayerControl_BG_Left = null;

    //上一级目录（最高优先级）
    public UIBase.Panel PlayerControlWindow;

    //二级菜单（次级优先级）
    private UIBase.Panel OperationWindow;
    private UIBase.Panel PracticeWindow;
    private UIBase.Panel CloseOpWindow;

    private UIBase.Panel FrendAddDetailWindow;

    //爱宠日常目录
    private UIBase.Panel DailyWindow;

    //朋友/家目录
    private UIBase.Panel FriendsWindow;

    //装修目录
    private UIBase.Panel FurnitureWindow;

    private UIBase.Panel ClothesWindow;

    private UIBase.Panel ClothShopWindow;

    private UIBase.Panel FurnitureShopWindow;

    private UIBase.Panel DailyBehaviourWindow; 

    private UIBase.Panel FriendsBehaviourWindow;

    //装修二级目录
    private UIBase.Panel FurnitureBehaviourWindow;

    private UIBase.Panel ClothesBehaviourWindow;
    //召唤狗牌分类
    private UIBase.Panel CallDogAttributeSignWindow;

    private UIBase.Panel ClothShopBehaviourWindow;

    //左边开关目录
    private UIStateToggleBtn OpenCloseBtn;//开关

    //日常图标
    private UIStateToggleBtn daily_btn;

    //打扮图标
    private UIStateToggleBtn clothes_btn;

    //安装图标
    private UIStateToggleBtn furniture_btn;

    //朋友图标
    private UIStateToggleBtn friends_btn;

    //MAP图标
    private UIStateToggleBtn map_btn;

    /// <summary>
    /// Like every UI handle in this class, good_list stays null until it is assigned, and calling a
    /// member on it before then throws a NullReferenceException.
    /// </summary>
    private UIScrollList good_list;

    //主场景当前状态
    public UIHouse.SHOW_STATE cur_showstate;

    /// <summary>
    /// cur_showstate and change_showstate share the SHOW_STATE type and both start at its zero
    /// value, so the two compare equal until one of them is written.
    /// </summary>
    public UIHouse.SHOW_STATE change_showstate;


    #endregion


    #region 特殊窗口数据实体定义

    private UIButton practice_btn;
    private bool RecycleFlag = false;

    //gesture scroll control
    //当实体初始化后
    private MyScrollList My_Good_List = null;

    //通知窗口
    private GameObject notice_window;
    private SpriteText player_text;
    private SpriteText notice_message;

    private int player_id = 0;
    /// <summary>
    /// An enum field that is never assigned, such as logtype, holds the numeric value 0, whether or
    /// not EnumGameLogType names a member with that value.
    /// </summary>
    private EnumGameLogType logtype;
    private bool isshowdone = false;
    #endregion

    #endregion


    #region 朋友窗体
    private bool isfriendapplyshow = false;
    private UIButton Friend_Note_ViewBtn;
    private UIButton Friend_Note_YesBtn;
    private UIButton Friend_Note_InviteBtn;
    #endregion

    #region 登陆奖励实体定义
    /// <summary>
    /// The explicit null initializers in this block match the default that C# already gives
    /// reference fields, so they do not change behaviour.
    /// </summary>
    private UIPanel login_reward_window = null;
    private UIPanel login_reward_scrollist_container = null;
    private UIButton login_reward_collect = null;
    private UIScrollList login_reward_scrollist = null;
    private UIListItemContainer login_reward_listcontainer = null;
    private UIButton login_reward_check = null;
    private UIButton login_reward_itembtn = null;
    private SpriteText days_label = null;
    private SpriteText num_label = null;
    private GameObject reward_gold = null;
    private GameObject reward_gem = null;
    private GameObject reward_cash = null;

    /// <summary>
    /// Typed as UnityEngine.Object rather than GameObject, so code needs a cast or an instantiation
    /// before it can use GameObject members on it.
    /// </summary>
    private UnityEngine.Object dailyreward_roll = null;
    /// <summary>
    /// award_num and continuous_day carry no access modifier, which makes them private in C#, the
    /// same as the fields marked private around them.
    /// </summary>
    int award_num = 0;
    int continuous_day = 0;
    public string finallygoodsid = "";
    private int finallyrandomid = 0;    //最终随机出来的随机ID
    bool ISdailyrewardshow = false;  //每日窗口是否显示
    bool IsCollect = false;     //是否已经领取
    #region 模拟数据实体与方法
    /// <summary>
    /// DailyRewardRandomList and DailyRondomInfo are non-generic ArrayLists with no initializer.
    /// They are null until assigned, accept elements of any type, and each element read back needs
    /// a cast to its real type.
    /// </summary>
    public ArrayList DailyRewardRandomList;
    public ArrayList DailyRondomInfo;
    /// <summary>
    /// randomid is created along with the instance, so Add and Count work at once.
    /// List&lt;string&gt; keeps insertion order and accepts duplicate entries.
    /// </summary>
    List<string> randomid = new List<string>();
    #endregion
    #endregion

    #region 自拍实体定义
    private bool IsPractice = false;
    private bool IsCreatePI = false;
    private UIScrollList PIScrollList;
    /// <summary>
    /// PracticeInstructList is another untyped ArrayList that stays null until assigned, unlike
    /// PIScrollList's items, which the scroll list manages itself.
    /// </summary>
    private ArrayList PracticeInstructList;


    public GameObject mWhistling = null;
    public GameObject mCurrentSelectedMotion = null;
    public GameObject mFoodForPractice = null;
    /// <summary>
    /// mCurrentSkillExp and mCurrentSkillLimit have no modifier, so they are private, and both
    /// start at 0.
    /// </summary>
    int mCurrentSkillExp = 0;
    int mCurrentSkillLimit = 0;
    private GameObject mFoodForPracticModel = null;
    /// <summary>
    /// A short holds values from -32768 to 32767. Storing an int here needs an explicit cast, and
    /// in the default unchecked context that cast silently drops the high bits; for example, 40000
    /// becomes -25536.
    /// </summary>
    public short mCurrentSkillID = 0;
    //motion dog food
    public bool mFoodEat = false;
    public int mCurrentFoodID = 0;//id 根据必须的食物种类变化而变化
    public SpriteText mFoodPracticeNum;
    /// <summary>
    /// mCurrentFoodNum and the label mFoodPracticeNum are separate fields, so assigning this int
    /// does not change the label's text.
    /// </summary>
    public int mCurrentFoodNum = 0;
    /// <summary>
    /// The non-generic Queue is created along with the instance. It stores items as object, boxing
    /// value types, so Dequeue needs a cast. Dequeue or Peek on an empty queue throws
    /// InvalidOperationException.
    /// </summary>
    public Queue gestureQueue = new Queue();

    private bool mIsLeftGesture = false;
    /// <summary>
    /// The three ParticleSystem references are null until assigned. Calling Play or Stop on an
    /// unassigned one throws.
    /// </summary>
    public ParticleSystem mEatCookieParticle = null;
    public ParticleSystem mTrainSuccessParticle = null;
    public ParticleSystem mEatCookieMouthParticle = null;

    public string mCurrentMotionName = null;
    public UIButton mCurrentClickMotionButton = null;
    /// <summary>
    /// mCurrentClickMotionID starts at -1 rather than the int default of 0, so any test for the
    /// unset state has to compare against -1.
    /// </summary>
    public int mCurrentClickMotionID = -1;
    
    #endregion


    #region 打扮实体定义
    private UIBase.Panel CameraRotaWindow;

    /// <summary>
    /// clothes_state holds the zero value of CLOTHES_STATE until it is first set.
    /// </summary>
    private CLOTHES_STATE clothes_state;

    //衣服实体
    private UIRadioBtn body_rb;
    private UIRadioBtn eye_rb;
    private UIRadioBtn head_rb;
    private UIRadioBtn neck_rb;
    private UIRadioBtn foot_rb;
    /// <summary>
    /// cloth_all, together with body_rb, eye_rb, head_rb, neck_rb and foot_rb, makes six clothing
    /// radio handles, the same count as ClothTypeNum.
    /// </summary>
    private UIRadioBtn cloth_all;
    private UnityEngine.Object CareFriend_BG;
    private UnityEngine.Object Good_BG1;
    /// <summary>
    /// CareFriend_BG, Good_BG1 and Good_BG2 are UnityEngine.Object references, so they need a cast
    /// or an instantiation before GameObject members apply.
    /// </summary>
    private UnityEngine.Object Good_BG2;

    private ArrayList Cloth_List;
    /// <summary>
    /// Cloth_Index starts at 0. An index into Cloth_List is valid only while it is below the list's
    /// Count, and the list itself is null until assigned.
    /// </summary>
    private int Cloth_Index;
	#endregion

    #region 日常实体定义
    //爱宠日常实体
    private DAILY_STATE daily_state;
    private UIRadioBtn food_rb;
    private UIRadioBtn wash_rb;
    private UIRadioBtn treat_rb;
    private UIRadioBtn toy_rb;
    private UIRadioBtn other_rb;
    /// <summary>
    /// daily_all is the sixth handle in this radio group, after food_rb, wash_rb, treat_rb, toy_rb
    /// and other_rb.
    /// </summary>
    private UIRadioBtn daily_all;

    //爱宠闪烁
    private string dailydog_state_str;

    private int use_caregoods_id;

    /// <summary>
    /// Max_usecaregoodtime is an int while the timer and value fields below are floats, so
    /// comparing one with the other promotes the int to float.
    /// </summary>
    private int Max_usecaregoodtime;

    private float usecare_good_changevalue;

    /// <summary>
    /// usecaregoodtime, caredogvalueoffset and totalcaredogvalue start at 0f. Repeated float
    /// additions build up rounding error, so exact equality tests against a target value may never
    /// succeed.
    /// </summary>
    private float usecaregoodtime;

    private float caredogvalueoffset;

    private float totalcaredogvalue;

    private int caredogaddexp = 0;
    private int caredogaddmaturity = 0;

    private string caredogitemtypeforexp = "";
    private string caredogitemtypeformaturity = "";

    private UIProgressBar usecaregoodbar;

    private bool StartToDogsFood = false;

    private UIPanel arimage_window = null;
	#endregion

    #region 玩具实体定义
    //爱宠玩具
    private int mCurrentPatternGoodID = -1;
    /// <summary>
    /// mCurrentPatternGoodUnique starts null while the matching id starts at -1, so each marks its
    /// unset state in a different way and has to be checked separately.
    /// </summary>
    private string mCurrentPatternGoodUnique = null;
    private GoodsManager.GoodItem PlayToyItem;
    private string Toy_Unique = null;
    private bool Toy_flag = false;
    #endregion

    #region 物品实体定义
    //装修实体
    private FURNITURE_STATE furniture_state;

    private UIRadioBtn build_rb;
    private UIRadioBtn decor_rb;
    private UIRadioBtn device_rb;
    private UIRadioBtn furniture_rb;
    private UIRadioBtn house_rb;
    /// <summary>
    /// Furn_all joins build_rb, decor_rb, device_rb, furniture_rb and house_rb in a six-handle
    /// radio group.
    /// </summary>
    private UIRadioBtn Furn_all;


    private bool isbuild = false;

    private UIBase.Panel PlayerFurniContorlWindow = null;

    /// <summary>
    /// Furni_List is an untyped ArrayList, while the AllFurni_List that follows is a typed
    /// List&lt;FurniCompareItem&gt;. Only the typed list checks element types at compile time, and
    /// both start null.
    /// </summary>
    private ArrayList Furni_List;

    //按照多种顺序缓存实例对象
    private List<FurniCompareItem> AllFurni_List;

    /// <summary>
    /// Furni_Index starts at 0, the first valid index once a list has at least one item.
    /// </summary>
    private int Furni_Index;

    private bool isbuyall = false;
    private bool Isneedunlock = false;

    //进度条
    private int buy_process;

    /// <summary>
    /// PlayControlShopItemBox is a UnityEngine.Object reference, not a GameObject, and holds null
    /// until assigned.
    /// </summary>
    private UnityEngine.Object PlayControlShopItemBox;

    #endregion

    #region 购物实体定义
    //购物实体
    private int SelectTestFurniId = 0;


    private UIRadioBtn shopother_rb;
    private UIRadioBtn shopclean_rb;
    private UIRadioBtn shopfood_rb;
    private UIRadioBtn shopmedical_rb;
    private UIRadioBtn shoptoy_rb;


    private UIRadioBtn shopbody_rb;
    private UIRadioBtn shopeye_rb;
    private UIRadioBtn shophead_rb;
    private UIRadioBtn shopfoot_rb;
    private UIRadioBtn shopneck_rb;
    private UIRadioBtn shopfurni_rb;
    private UIRadioBtn shopbuild_rb;
    private UIRadioBtn shopdecor_rb;
    private UIRadioBtn shopdevice_rb;
    private UIRadioBtn shophouse_rb;

    /// <summary>
    /// shopdiamond_rb is the only radio handle in its group. The five care-shop handles and the ten
    /// clothing and furniture handles above it are each declared together.
    /// </summary>
    private UIRadioBtn shopdiamond_rb;

    //购买物品弹出说明所需
    private BuyItemInfo buyinfo;
    private string shopshowname;

    private SHOP_STATE shop_state;
    private SHOP_CARE_STATE shopcare_state;
    private SHOP_CLOTH_STATE shopcloth_state;
    private SHOP_DIAMOND_STATE shopdiamond_state;
    /// <summary>
    /// Each of the five shop state fields holds its own enum's zero value until assigned, and
    /// setting one leaves the others unchanged.
    /// </summary>
    private SHOP_FURNI_STATE shopfurni_state;
    private UIBase.Panel CareShopWindow;
    private UIBase.Panel DiamondShopWindow;
    private UIBase.Panel ShopWindow;
    private UIBase.Panel BuyItemComfirmWindow;
    private UIScrollList shopitem_list;
    /// <summary>
    /// buy_num holds its quantity as text, so the text must be parsed before any arithmetic:
    /// int.Parse throws on non-numeric text, while int.TryParse returns false instead.
    /// </summary>
    private UITextField buy_num;
    private SpriteText buy_item_cost;
    private UIStateToggleBtn buy_item_pay_way;

    private UnityEngine.Object shop_mover;
    private GameObject ShopItemEmpty;
    private UnityEngine.Object shopitembox;
    private UnityEngine.Object lockBtn;
    private UnityEngine.Object Diamond_Item;
    private UnityEngine.Object Gold_Item;
    /// <summary>
    /// Apart from ShopItemEmpty, which is a GameObject, the six object fields here are
    /// UnityEngine.Object references and need a cast or an instantiation before GameObject members
    /// apply.
    /// </summary>
    private UnityEngine.Object empty_item;


    private SpriteText BuyItemNeedLevel; 
    private SpriteText BuyItemName;
    private SpriteText BuyItemDetail;
    private GameObject BuyItemBoxBg;

    private bool IsBuyComFirmShowFlag = false;

    private UIButton ShopBuyCrownSign;

    //paybtns
    private UIStateToggleBtn[] ShopPointerBtnS; 


    //fortest
    private int gold_num;



    //diamondbuy
    private string mCurrentProductID = null;

    #endregion

    #region 朋友界面定义
    //朋友实体
    private ButtonBar FriendButtonbar;


    private FRIENDS_STATE friends_state;

    private UIRadioBtn rooms_rb;
    private UIRadioBtn friends_rb;
    private UIRadioBtn nearby_rb;

    private UnityEngine.Texture2D Default_Boy_Image;
    private UnityEngine.Texture2D Default_Girl_Iamge;

    private int FriendSelectId;
    /// <summary>
    /// FriendSelectId starts at 0 and FriendSelectName at null, so a selection only exists once
    /// both have been written.
    /// </summary>
    private string FriendSelectName;

    private UIBase.Panel DeleteFriendPanel;

    private int default_onlineuser_id;
    private int friend_photo_apply_id;

    /// <summary>
    /// my_friend_page is created along with the instance. A Stack&lt;int&gt; returns the value
    /// pushed most recently first, and Pop or Peek on an empty stack throws
    /// InvalidOperationException, so Count is the guard.
    /// </summary>
    private Stack<int> my_friend_page = new Stack<int>();
    private int Friend_Index;
    private int my_friend_apply_count = 0;

    /// <summary>
    /// online_friend_page is a separate stack object, so pushing or popping it never changes
    /// my_friend_page.
    /// </summary>
    private Stack<int> online_friend_page = new Stack<int>();
    private int Last_Online_ID;
    /// <summary>
    /// Frinend_Online_Over and online_friend_has_apply both start false, and
    /// online_friend_apply_count starts at 0.
    /// </summary>
    private bool Frinend_Online_Over = false;
    private bool online_friend_has_apply = false;
    private int online_friend_apply_count = 0;

    //我的好友表
    private List<PtCntUserFriendInfo> My_Friends_List = null;

    private FRIENDS_COMPARE Friends_Compare;

    private int cur_user_dog_id;
    private string cur_olusername;
    #endregion

    #region 其他混合窗口变量

    //地图
    private UIBase.Panel MapWindow;

    //Item types
    private UIBase.Panel Item_Places;
    private UIBase.Panel Item_Shop;

    //状态提示界面
    private UIBase.Panel ChangeStateWindow;

    private UIBase.Panel AddFriendsWindow;

    private bool IsFriendHouseFlag = false;

    //Street
    private UIButton StreetRankingChart;

    //留言界面
    private UIBase.Panel MessageWindow;

    //任务界面
    private UIBase.Panel PlayerTaskWindow;

    private UIStateToggleBtn CameraBtn;

    public UIBase.Panel PhotoWindow;
    public UIBase.Panel CameraModeWindow;
    public UIButton PhotoBG;
	
	
	/// <summary>
	/// PhotoLastState has the same SHOW_STATE type as cur_showstate, so a value can move between
	/// the two fields without conversion.
	/// </summary>
	private UIHouse.SHOW_STATE PhotoLastState;
    #endregion

    #region 任务界面实体定义
    private UIBase.Panel TaskDetailWindow;
    private UIStateToggleBtn TaskAlert;
    private UIButton TaskDetailReturnBtn;
    private UnityEngine.Object TaskItemBox1;
    private UnityEngine.Object TaskItemBox2;
    private UIScrollList TaskDetailList;
    //单条任务实体定义
    /// <summary>
    /// 一条任务实体定义
    /// </summary>
    private bool OneTaskWindowInitFlag = false;
    private GameObject TaskProtectWindow;
    private GameObject OneTaskDetailWindow;
    private SpriteText OneTaskName;
    private SpriteText OneTaskDesc;
    private SpriteText OneTaskCondDesc;
    private SpriteText OneTaskPreformance;
    /// <summary>
    /// OneTaskAward is an array reference that starts null. It needs new SpriteText[n] before any
    /// slot can be stored, and an index at or beyond its Length throws IndexOutOfRangeException.
    /// </summary>
    private SpriteText[] OneTaskAward;
    private GameObject OneTaskAwardContainer;
    public UIButton OneTaskGetAwardBtn;
    private UIButton OneTaskUseCashBtn;
    private UIButton TaskDetailCloseBtn;

    public int LastTaskID = 0;
    private SpriteText TaskNum;
    public bool TaskRecOnce = false;
    /// <summary>
    /// Each instance creates its own two AnimParams objects, so the forward and back parameters can
    /// be changed independently.
    /// </summary>
    private AnimParams taskdetail_bringforward = new AnimParams();
    private AnimParams taskdetail_bringback = new AnimParams();
    public UI_TASK_STATE task_state;
    /// <summary>
    /// TaskInterInfoList has no initializer and stays null until a dictionary is assigned. After
    /// that, its int keys are unique, the indexer throws KeyNotFoundException for a missing key,
    /// and TryGetValue returns false instead.
    /// </summary>
    private Dictionary<int, TaskInterInfo> TaskInterInfoList;
    private int finishtaskid;
    private int task_pre_pristate;
    private int task_pre_secstate;
    #endregion

    #region 玩家信息界面定义
    private UI_PLAYER_DETAIL_STATE playerdetail_state;
    private UIBase.Panel PlayerDetailWindow;
    private UIBase.Panel DogsDetailWindow;
    private UIBase.Panel DogsExtendWindow;
    private UIBase.Panel DogsEnergyWindow;
    private UIBase.Panel PlayerDetailProfileWindow;
    private UIBase.Panel PlayerDetailDogsWindow;
    private UIBase.Panel DogsDetailAttributeWindow;
    private UIBase.Panel PlayerDetailChangeInfoWindow;
    private UIBase.Panel DogsChangeInfoWindow;
    private UIBase.Panel DogsDetailActionWindow;
    private UIBase.Panel DogsDetailMateWindow;
    private UIBase.Panel DogsDetailNoMate;

    private SpriteText dogs_card_name;

    private UIStateToggleBtn dogscard_bg;

    //选择狗牌列表
    private UIScrollList playerdetail_dogs_list;

    //选择动作头
    private UIScrollList motion_list;

    private List<UpdateMotionInfo> updatemotionList;

    private UIPanel show_photo;

    private GameObject point_slider;

    //动态添加
    private UnityEngine.Object dogs_card;


    private UITextField ChangeBType;
    private UITextField ChangeGender;
    private MyTextField ChangeBirthday_Year;
    private MyTextField ChangeBirthday_Month;
    private MyTextField ChangeBirthday_Day;
    private MyTextField ChangePlayerSignature;
    private MyTextField ChangeNickname;
    private MyTextField ChangeDogName;
    private MyTextField ChangeCity;
    private SimpleSprite playerchagephoto;
    private SimpleSprite dogschangephoto;
    private bool changegendertoboy = false;
    private bool changeinfocusormove = false;
    private bool isdogextendup = false;
    /// <summary>
    /// birth is a DateTime struct, so before assignment it holds DateTime.MinValue and can never be
    /// null.
    /// </summary>
    private DateTime birth;

    private ChangeInfoData changerplayerinfo;
    /// <summary>
    /// changerplayerinfo and orignal_playerinfo are two separate ChangeInfoData fields, and both
    /// start at their type's default value.
    /// </summary>
    private ChangeInfoData orignal_playerinfo;

    private string changedogsinfo = null;

    private string orignal_dogname = null;
	
    private DetailInfoFlag PlayerDetailFlag;
    private DetailInfoFlag DogsDetailFlag;
	
	private UIStateToggleBtn[] DogsPointerBtnS;
	/// <summary>
	/// DogsPointerBtnS and PlayerDogsBtnS are array references with no initializer, so each needs
	/// an array of a chosen length assigned before any use.
	/// </summary>
	private UIStateToggleBtn[] PlayerDogsBtnS;

    public int dogMaturity;
    #endregion
    /// <summary>
    /// isChangePhoto sits outside every region, starts false and is public, so any code that holds
    /// the instance can write it.
    /// </summary>
    public bool isChangePhoto;

    #region 线外商店宠物信息变量
    private int DogsList_Index;
    #endregion

    #region 过期提示窗口实体定义
    private UIBase.Panel OutOfDateWindow;
    private UIBase.Panel SellItemWindow;
    private UIButton OutOfDateRepairBtn;
    private SpriteText OutOfDateText;
    private SpriteText OutOfDateRepairCost;
    private SpriteText sell_item_cost;
    private UIStateToggleBtn OutOfDateGoldOrDiamond;
    private UIStateToggleBtn sell_item_pay_way;
    /// <summary>
    /// sell_num, like buy_num, holds its quantity as text, which has to be parsed before it can be
    /// compared with max_sellnum.
    /// </summary>
    private UITextField sell_num;
    private int sellprice;
    private int sellnum;
    /// <summary>
    /// sellprice, sellnum and max_sellnum are ints. In the default unchecked context, arithmetic
    /// that passes 2,147,483,647 wraps to negative; for example, 100,000 × 30,000 gives a negative
    /// result.
    /// </summary>
    private int max_sellnum;
    #endregion

    #region 详细信息界面内容
    private UIBase.Panel MessageDetailWindow;
    private UIRadioBtn consume_rb;
    private UIRadioBtn event_rb;
    private UIRadioBtn message_rb;
    private UIRadioBtn record_rb;
    private UIRadioBtn mate_rb;
    private MESSAGE_STATE message_state;

    //高级scrollList
    private UIScrollList MessageScrollList;//单个信息内容里面的所有内容(Title管理着内部内容)

    //设定好列表的先后次标记id
    private bool[] MessageFlag = new bool[5];

    //记录不同状态那里的信息
    private Dictionary<int, UIListItemContainer> MessageList = new Dictionary<int, UIListItemContainer>();
    /// <summary>
    /// EventList, RecordList, ConsumeList and MateList, like MessageList, are created along with
    /// the instance and keyed by int. Add throws ArgumentException on a duplicate key, while the
    /// indexer setter replaces the existing entry.
    /// </summary>
    private Dictionary<int, UIListItemContainer> EventList = new Dictionary<int, UIListItemContainer>();
    private Dictionary<int, UIListItemContainer> RecordList = new Dictionary<int, UIListItemContainer>();
    private Dictionary<int, UIListItemContainer> ConsumeList = new Dictionary<int, UIListItemContainer>();
    /// <summary>
    /// These five dictionaries line up in count with the five radio handles consume_rb to mate_rb
    /// and the five slots of MessageFlag, which all start false.
    /// </summary>
    private Dictionary<int, UIListItemContainer> MateList = new Dictionary<int, UIListItemContainer>();

    //不同类型数据列表下标(Title从1开始定义)
    private int message_index;
    /// <summary>
    /// event_index, record_index, consume_index and mate_index start at 0, the same as
    /// message_index.
    /// </summary>
    private int event_index;
    private int record_index;
    private int consume_index;
    private int mate_index;

    private UnityEngine.Object Message_BG_L1;
    private UnityEngine.Object FriendRequest;
    private UnityEngine.Object ReturnVisit;
    /// <summary>
    /// sendpage_no has no access modifier, so it is private, and it starts at 3 rather than 0.
    /// </summary>
    int sendpage_no = 3;
    private int message_photo_apply_id;

    //添加event所属
    private int addevent_page_count = 5;
    private bool addevent_color = false;
    /// <summary>
    /// addevent_page is a fourth independent paging stack, created along with the instance and
    /// governed by the same empty-stack rule as the others.
    /// </summary>
    private Stack<int> addevent_page = new Stack<int>();
    #endregion

    #region 朋友录
    /// <summary>
    /// 朋友录实体
    /// </summary>
    //点击后产生新朋友信息

    private string FriendDetailStateFlag = null;
    private UIRadioBtn FriendDetailActive_rb;
    private UIRadioBtn FriendDetailApply_rb;
    private UIRadioBtn FriendDetailInvite_rb;

    private UIScrollList AddFriendsDetailList;

    private MyScrollList AddFriendMoverList;
    private UnityEngine.Object AddFriendMover1;
    private UnityEngine.Object AddFriendMover2;

    private bool IfAddFriendSelectFlag = false;

    bool IsThisTypeDateEnd = false;
    /// <summary>
    /// current_pageno and current_start_page are bytes, limited to 0 to 255. Arithmetic on them
    /// produces an int that needs a cast to store back, and in unchecked code 255 + 1 stored back
    /// becomes 0.
    /// </summary>
    byte current_pageno = 0;
    byte current_start_page = 0;
    private UIBase.Panel HasFriendApply_Window;
    private UIBase.Panel AddFriendSearchWindow;
    #endregion

    #region 朋友查找窗口定义
    /// <summary>
    /// 朋友查找窗口
    /// </summary>
    private AddFriend_State addfriend_state;

    /// <summary>
    /// addfriend_page is another independent Stack&lt;int&gt;. Pop on it while it is empty throws
    /// InvalidOperationException.
    /// </summary>
    private Stack<int> addfriend_page = new Stack<int>();
    private int addfriend_photo_apply_id;
    private int Addfriend_Last_Online_ID;
    private bool Addfriend_Over = false;
    private int addfriend_apply_count = 0;

    private bool Addfriend_color = false;
    private MyTextField Serch_Text;
    #endregion

    #region 世界消息窗口定义
    private GameObject mCurrentInviteUI;
    private UIPanel WorldMessageWindow;
    private SpriteText WMesg_Note;

    private UnityEngine.Object worldscoller_obj;

    private UIBase.Panel HasOneNewChatNote;
    /// <summary>
    /// isworldscrolerractive is an int rather than a bool, so it can hold any count, and it starts
    /// at 0.
    /// </summary>
    public int isworldscrolerractive = 0;
    public bool IsCreatScrollMesg = false;
    public bool IsUpdateScroll = false;
    private bool AlreadySetUpScroll = false;
    public int WMesgCount = 0;
    /// <summary>
    /// wmessagescroll_pos starts at 0f, and IsCreatScrollMesg, IsUpdateScroll and
    /// AlreadySetUpScroll all start false.
    /// </summary>
    private float wmessagescroll_pos = 0;
    #endregion


    #region 交换窗口定义
    private UIBase.Panel ExchangeDetailWindow;
    private UnityEngine.Object ExchangeContainerSource;
    /// <summary>
    /// loadExchangeContainerSource starts false while ExchangeContainerSource is still null.
    /// </summary>
    private bool loadExchangeContainerSource = false;

    /// <summary>
    /// collectGoodPosiList is a float array that stays null until one is assigned, and its length
    /// is set only by that assignment.
    /// </summary>
    private float[] collectGoodPosiList;
    /// <summary>
    /// ExchangeGoodsEffectLogoPosi and ExchangeGoodLogoPosi are Vector3 structs. They start at (0,
    /// 0, 0), cannot be null, and assigning one to the other copies all three components.
    /// </summary>
    private Vector3 ExchangeGoodsEffectLogoPosi;
    private Vector3 ExchangeGoodLogoPosi;

    ////动态产生交换条

    private UIScrollList ExchangeScrollList;
    private UIRadioBtn Exchange_Good_rb;
    private UIRadioBtn Exchange_Dog_rb;
    private UIRadioBtn Exchange_Cloth_rb;
    private UIRadioBtn Exchange_Furni_rb;
    private UnityEngine.Object ExchangeInfoResource;

    private Exchange_State exchange_state;
    private string Exchange_Item_Text = null;

    private bool IsExchangeInfoShow = false;
    #endregion

    #region 商品探索实体定义

    private DISCOVER_STATE discover_state;

    private UIBase.Panel DiscoverDetailWindow = null;
    private UIBase.Panel ExchangeBarWindow;
    #region 星球直接数据
    private bool discoverLock = false;
    private string discoverContry = null;
    private string discoverCity = null;
    private string discoverContinent = null;
    private bool mIsIntheDiscover = false;
    /// <summary>
    /// mCurrentDiscoverID and mExploreTimes start at 0, and discoverLock and mIsIntheDiscover start
    /// false.
    /// </summary>
    private int mCurrentDiscoverID = 0;

    private int mExploreTimes = 0;
    #endregion

    #region Scroll实体定义
    private UIScrollList Discoverlist;
    private UnityEngine.Object discoveritem1;
    private UnityEngine.Object discoveritem2;

    /// <summary>
    /// ExploreTimesList is created along with the instance and maps int keys to Transforms. After
    /// its GameObject is destroyed, a stored Transform compares equal to null under Unity's
    /// overloaded equality, even though the entry remains in the dictionary.
    /// </summary>
    private Dictionary<int, Transform> ExploreTimesList = new Dictionary<int, Transform>();
    #endregion

    #region 金宝箱的实体定义
    private GameObject goldenbox = null;
    public int discoverGoldCount = 0;
    /// <summary>
    /// discoverGoldCount and IsPlayAnimForBox are public, so any holder of the instance can read or
    /// change them.
    /// </summary>
    public bool IsPlayAnimForBox = false;
    #endregion
    #endregion

    #region 新版公用控制菜单体系
    public UIStateToggleBtn UIControlBtn;
    public UIBase.Panel LeftMeum;
    public UIBase.Panel BottomMeum;
    public UIBase.Panel MainCrlMeum;
    public UIBase.Panel Cur_Large_Panel;

    /// <summary>
    /// TOTAL_REFRESH_PAGE is a public mutable field rather than a const, so it starts at 10 but can
    /// be changed at run time. CURENT_READ_PAGE and CURENT_REQUEST_PAGE start at 0.
    /// </summary>
    public int TOTAL_REFRESH_PAGE = 10;
    public int CURENT_READ_PAGE = 0;
    public int CURENT_REQUEST_PAGE = 0;
    /// <summary>
    /// 决定当他关闭时应该回到哪个界面
    /// </summary>
    private CURRENT_WINDOW_TPYE Cur_Panel_Type;
    public string str;

    /// <summary>
    /// A MainUIControlDel delegate field that is null until assigned. Invoking a null delegate
    /// throws NullReferenceException.
    /// </summary>
    private MainUIControlDel ClosePlayerControlDel = null;

    private GameObject ButtonToGreyStyle_go_Temp;
    private IUIObject ButtonToGreyStyle_obj_Temp;
    private UIButton ButtonToGreyStyle_btn_Temp;
    private UIStateToggleBtn ButtonToGreyStyle_tb_Temp;
    /// <summary>
    /// Each of the five ButtonToGreyStyle fields holds one reference of its own type, so storing a
    /// new control replaces the previous one.
    /// </summary>
    private UIRadioBtn ButtonToGreyStyle_rb_Temp;
    private bool iscontrolbtnstart;
    #endregion


    #region 同一常量
    public bool IsCommonReturnShow = false;

    private GameObject BottomFrameObj = null;

    //普通最好滚动条位置，用于记录原始和恢复
    private Vector3 original_good_list_posi;

    /// <summary>
    /// 主按钮控制功能实体
    /// </summary>
    private UIRadioBtn LastCheckIfRb = null;

    private GameObject AddFriendsBtn;

    private GameObject DogFoodReturnBtn = null;
    private GameObject PracticeReturnBtn;
    private GameObject CommonReturnBtn = null;
    #endregion

    #region 能动委托定义

    //参数使用：1）state 当前点击状态（显示页面用）启动页面（在普通设置方法里要设置）2）addinfo 额外附加信息设置（用于特殊行为如购物，朋友）
    private UIHouse.UISHowHideActionDelegate UIPrimierShowHideDelegate;
    /// <summary>
    /// Delegate fields are multicast: += appends a handler, while = replaces every handler already
    /// attached. All three start null.
    /// </summary>
    private UIHouse.UIActionDelegate UIPrimierSettingUp;
    private UIHouse.UIActionDelegate UISecondarySettingUp;
    private UIHouse.UIActionDelegate UIExceptionSettngUp;
    #endregion

    #region 状态体系
    //主控制UI当前状态
    private PrimierUIState ui_primierstate;

    /// <summary>
    /// PointerBtnS is an array reference with no initializer, so it is null until an array is
    /// assigned.
    /// </summary>
    private UIStateToggleBtn[] PointerBtnS;
    #endregion


    #region 设置界面
    private UIBase.Panel PlayerDetailSettingWindow;

    #region 声音设置
    private UISlider music_sd;
    private UISlider sound_sd;
    private UIStateToggleBtn music_btn;
    private UIStateToggleBtn sound_btn;
    #endregion

    private bool issettingloadend=false;
    /// <summary>
    /// issettingloadend and isloadstate both start false. Their spacing differs but they are
    /// declared the same way.
    /// </summary>
    private bool isloadstate=false;

    private UIScrollList SettingScroller;

    //返回一级目录确认
    private bool issettingneedback = false;

    /// <summary>
    /// control_toggler_count starts at 0.
    /// </summary>
    private int control_toggler_count;

    #endregion

    #region 收发邮箱控制
    private UIStateToggleBtn mail_tb = null;
    private UIStateToggleBtn talk_tb = null;
    private UIStateToggleBtn money_tb = null;
    private UIStateToggleBtn twitter_btn = null;

    private UIHouse.MailBoxState mailboxstate;

    private UIBase.Panel MailBoxDetail_Window;
    private UIBase.Panel MailBoxDetailReceive_Window;
    private UIBase.Panel MailBoxDetailSend_Window;
    private UIBase.Panel MailBoxDetailView_Window;
    private UIBase.Panel Has_NewMailWindow;

    private UITextField MailBoxSendTitle_tf;
    private UITextField MailBoxSendReceiver_tf;
    private UITextField MailBoxSendContext_tf;
    private SpriteText MailBoxViewTitle_tx;
    private SpriteText MailBoxViewContext_tx;
    private SpriteText MailBoxSend_Letterlimited_tx;
    private SpriteText MailBoxViewAttacthName_tx;
    private SpriteText MailBoxSend_CostDiamond_tx;
    //邮箱滚动列表句柄
    private UIScrollList MailBoxDetail_List;
    private UIScrollList MailBoxDetail_SlectList;
    private UIStateToggleBtn Mail_Box_Toggler;
    private bool HasNewMail = false;
    private bool IsTopItemBGLight = false;
    private bool IsUsingFriendList = false;
    private bool HastakeThisAttacth = false;

    /// <summary>
    /// CurrenRequsetStartID, CurrentShowEndID and CurrentSelectMailId are longs, so they can hold
    /// values beyond int's range. Assigning one to an int needs an explicit cast, which keeps only
    /// the low 32 bits.
    /// </summary>
    private long CurrenRequsetStartID = 0;
    private long CurrentShowEndID = 0;
    private long CurrentSelectMailId = 0;

    private GameObject Send_Attach_Btn;
    private GameObject View_Attach_Btn;
    private string mailcontext;
    private string mailtitle;
    private string mailreceiver;
    private int mailreceiver_id;
    private GameObject MailBoxDetailSelection_Window;
    private GameObject little_trangle;
    //发送邮件数据
    private UnityEngine.Object receive_mail_mover1 = null;
    private UnityEngine.Object receive_mail_mover2 = null;
    private UnityEngine.Object selectfriendsendmover = null;
    private UnityEngine.Object selectattachsendmover = null;
    /// <summary>
    /// attachsendlist holds a PtCntMailAttachSendList reference and is null until one is assigned.
    /// </summary>
    private PtCntMailAttachSendList attachsendlist;

    //查看邮箱数据表
    private MyScrollList My_Mail_View_List = null;
    private int Mail_Box_Photo_id;

    #endregion

    #region 每日送礼
    private bool collectNotFirstCreate = false;
    private UIBase.Panel CollectWindow;
    private GameObject ExChangeIconPosi;
    private SpriteText ExChangeNameText;
    private GameObject[] collectIconPosiList;
    private SpriteText[] collectNumPosiList;
    private UIButton[] collectIconObj;
    /// <summary>
    /// collectIconPosiList, collectNumPosiList, collectIconObj and collectMoveTargetPosiList are
    /// separate arrays, each null until assigned. Nothing in these declarations makes them the same
    /// length.
    /// </summary>
    private Vector3[] collectMoveTargetPosiList;

    private string CurrentExchangeSeletion;
    private bool collectWaiteForClose = false;
    /// <summary>
    /// collectWaiteForClose and collectHasReceive both start false, as collectNotFirstCreate does.
    /// </summary>
    private bool collectHasReceive = false;

    #endregion

    #region 用户详细信息
    private SpriteText PlayerNameText;
    private SpriteText PlayerDiamondText;
    private SpriteText PlayerFlowersText;
    private SpriteText PlayerGoldText;
    private SpriteText PlayerLevelText;
    private SimpleSprite PlayerImage;
    private UIProgressBar PlayerHeartBar;
    private UIButton PlayeVipSign;
    private UIButton PlayerMemberSign;
    private UIButton PlayerAutoFeedSign;
    private UIButton PlayerAutoCollectSign;
    private SpriteText DogsEnergyBar;
    private SpriteText CallDogDogsEnergyBar;
    private UIProgressBar DogsCleanBar;
    private UIProgressBar DogsHungerBar;
    private UIProgressBar DogsThirstBar;
    private UIProgressBar DogsMoodBar;
    private SpriteText DogsName;
    private UIProgressBar DogsMaturityProgressBar;

    private UIStateToggleBtn DogsBoyOrGirl;
    private SimpleSprite DogImage;


    //--玩家信息档案
    private SpriteText PlayerDetail_Signature;
    private SpriteText PlayerDetail_Level;
    private UITextField PlayerDetail_Age;
    private UITextField PlayerDetail_ID;
    private UITextField PlayerDetail_B_Type;
    private UITextField PlayerDetail_City;
    private UITextField PlayerDetail_Career;
    private UITextField PlayerDetail_Name;
    private UITextField PlayerDetail_Polaris;
    private UIStateToggleBtn PlayerDetail_Gender;
    private SimpleSprite PlayerDetail_Image;

    //狗档案
    private SpriteText DogsDetail_Charm;
    private SpriteText DogsDetail_Health;
    private SpriteText DogsDetailAgeText;
    private SpriteText DogsDetail_Birth;
    private SpriteText DogsDetail_Breed;
    private SpriteText DogsDetail_Name;
    private SpriteText DogsDetail_Status;
    private SpriteText DogsDetailGeneration;
    private SpriteText DogsDetailSize;
    private SpriteText DogsDetailBlood;
    private UIStateToggleBtn DogsDetailBoyOrGirl;

    private UIProgressBar DogsDetailMaturityProgressBar;
    private SpriteText DogsMaturityText;
    private SpriteText DogsMaturityDetailText;
    private SimpleSprite DogsDetail_Image;

    private bool IsCleanFull = false;
    private bool IsFoodFull = false;
    private bool IsWaterFull = false;
    /// <summary>
    /// IsCleanFull, IsFoodFull, IsWaterFull and IsMoodFull each start false and are stored
    /// separately, one per bar.
    /// </summary>
    private bool IsMoodFull = false;

    private int player_photo_apply_id;

    #endregion


    #region 服务器连接提示

    #region
    private UIButton DogsChangeBtn;
    #endregion

    #region 服务器链接信号
    private UIBase.Panel PlayerInformation_Window;
    private UIBase.Panel ConectingWaitingWindow;


    private UIBase.Panel ConnectProtectWindow;

    private UIBase.Panel ProtectWindow;

    //服务器上线标志
    public bool ConectFlag = false;

    private bool ExcepShowFlag = false;
    private bool ConnectProtectFlag = false;

    //链接条件1：是否需要等待链接界面
    private bool NeedConnectWaiting = true;

    private GameObject UI_loadingroll;

    #endregion

    #endregion

    #region 朋友家花盆评价
    /// <summary>
    /// 朋友家花盆评价
    /// </summary>

    //界面
    private UIBase.Panel FriendHouseAppWindow;

    //文字
    private UIBase.Panel TempAppWindow = null;
    //还能赞数

    private SpriteText prasie_count;

    private int mypraisecount = 0;
    #endregion

    #region 出门玩的条
    /// <summary>
    /// 出门玩的条
    /// </summary>
    //窗体
    private UIBase.Panel ChangeStateCareBarWindow;

    //食物
    private UIProgressBar CarePetFoodBar;

    //喝水
    private UIProgressBar CarePetThistyBar;

    //心情
    private UIProgressBar CarePetTouchBar;

    //抚摸
    private int touchdogaddexp = 0;
    private int touchdogaddmaturity = 0;

    private float petfood_value;
    private float petwater_value;
    private float petmood_value;

    /// <summary>
    /// delta_mood, touchmydogdelta and touchdogaddoffset start at 0f, as do the three pet value
    /// floats above them.
    /// </summary>
    private float delta_mood;

    private float touchmydogdelta;

    private float touchdogaddoffset;

    private bool TouchDogFlag = false;

    //--Gesture-----
    private bool IsFullStateFlag = false;
    private bool IsWaitEnergyResumeFlag = false;
    private GameObject dogwindowfullstate_effect;
    private GameObject EnergyRusumeTimeLeft;
    private int dogsenergy;
    private int dogsmaturitiy;
    /// <summary>
    /// Until it is assigned, this DateTime holds DateTime.MinValue, so subtracting DateTime.Now
    /// from it gives a negative TimeSpan.
    /// </summary>
    private DateTime NextDogsEnergyResumeTime;
    private SpriteText EnergyResumeLeftTimeText;

    #endregion


    #region 摄像头控制变量
        private int i;
        private bool issamedog;
        private bool isfulleffectshow;
        /// <summary>
        /// RaycastHit is a struct. Until a Physics.Raycast call fills it through its out parameter,
        /// its collider and transform are null.
        /// </summary>
        private RaycastHit hitdoor;
    #endregion

    #region 进入好友界面
    //选中该朋友的家更新该朋友的家天气
    public GameObject mSelectedFriendDog = null;

    public AllPetManager mSelectedFriendDogManager = null;

    private PtCntUserDogInfo curSelectDogInfo;
    private PtCntUserDogInfo curMainDogInfo;
    #endregion

    #region 进入朋友界面的朋友的狗的交互界面
    public GameObject mFriendDogInteractUI = null;             //交互界面
    public UIButton mFriendDogLvl1Interact = null;
    public UIButton mFriendDogLvl2Interact = null;
    public UIButton mFriendDogLvl3Interact = null;
    public UIButton mFriendDogLvl4Interact = null;
    public UIButton mFriendDogLvl5Interact = null;
    public UIButton mFriendDogContestInteract = null;          //照片
    /// <summary>
    /// keepDog is typed with the nested type SceneDogs from newGameMain and starts null.
    /// </summary>
    private newGameMain.SceneDogs keepDog=null;

    public bool mIsShowInterUI = false;                         //交互界面显示状态
    public int mFriendDogawardmaturity;
    public int mFriendDogawardexp;
    public int mFriendDogRelationship;//下限
    /// <summary>
    /// Interactdropgoodslist is public and starts null, so any reader has to allow for a list that
    /// is not there yet.
    /// </summary>
    public PtCntUserGoodsList Interactdropgoodslist = null;

    /// <summary>
    /// mIsCanFriednInteract starts true, unlike most flags in this class, which start false.
    /// </summary>
    public bool mIsCanFriednInteract = true;                    //是否与朋友狗进行交互
    #endregion

    #region RelationSheep

    public GameObject mRelationShipDisplay = null;             //親密度
    public UIProgressBar mRelationProgress = null;
    private UIButton mRelationLvl1 = null;                      //親密度lvl1
    private UIButton mRelationLvl2 = null;                      //親密度lvl2
    private UIButton mRelationLvl3 = null;                      //親密度lvl3
    private UIButton mRealtionLvl4 = null;                      //親密度lvl4
    private UIButton mFriendLvl2Dark = null;                    //親密度2暗状态
    private UIButton mFriendLvl3Dark = null;                    //親密度3暗状态
    private UIButton mFriendLvl4Dark = null;                    //親密度4暗状态
    private UIButton mFriendLvl5Dark = null;                    //親密度5暗状态
    private GameObject mMarryInteractBtn;
    /// <summary>
    /// mMarryInteractBtn and mFetationInteractBt are GameObject references with no initializer, so
    /// they hold null until assigned.
    /// </summary>
    private GameObject mFetationInteractBt;


    #endregion


    #region 角色信息详细
    /// <summary>
    /// 角色信息详细
    /// </summary>
    private UIBase.Panel RoleInfoDetailWindow;
    private UIBase.Panel RoleInfoFrom_Panel;
    private UIBase.Panel FriendDetailAddComfirmWindow;

    private UITextField RoleInfoDetail_Age;
    private UITextField RoleInfoDetail_B_Type;
    private UITextField RoleInfoDetail_City;
    private UITextField RoleInfoDetail_ID;
    private UITextField RoleInfoDetail_Name;
    private UITextField RoleInfoDetail_Polaris;
    private UIStateToggleBtn RoleInfoDetail_Gender;

    private UIButton RoleInfoDetailAddFriendBtn;

    private SpriteText RoleInfoDetail_Level;
    private SpriteText RoleInfoDetail_Signature;
    private SimpleSprite RoleInfoDetail_Image;

    //当前角色详细信息
    private PtCntUserRoleInfo image_roleinfo;

    private UIScrollList other_role_dog_scroller;

    //列表
    //当前窗体ListItemContainers操作
    private UIListItemContainer role_dogs_mover;

    private GameObject addbtn_parent;

    private int FrendDetailListSelectId = 0;

    private PtIntList FequestIdList;

    private int roleinfo_photo_apply_id = 0;

    private bool IsRoleInfoShow = false;

    private UIButton RoleInfoVipSign;
    private UIButton RoleInfoMemberSign;
    private UIButton RoleInfoAutoFeedSign;
    private UIButton RoleInfoCollectSign;
    /// <summary>
    /// RoleInfoDetail_PhotoList has no access modifier, so it is private, and it stays null until a
    /// List&lt;SimpleSprite&gt; is assigned.
    /// </summary>
    List<SimpleSprite>  RoleInfoDetail_PhotoList;



    #endregion

    #region 钻石界面

    //有钻界面
    /// <summary>
    /// 花钻界面
    /// </summary>

    //异步控制（弹出界面）
    private bool IsDiamondIconShow = false;

    #region 消费界面
    //1）显示标志
    private bool IsCostDiamondNoteShow = false;
    private bool IsGoldenShow = false;

    //2）回调函数变量
    private UINoteWindow.UINoteDelegate ComfirmCostDiamondNoteAction;
    private UINoteWindow.UINoteDelegate CancelCostDiamondNoteAction;
    private UINoteWindow.UINoteDelegate ShowEffectCostDiamondNoteAction;

    //3）附加信息（分情况：没有用的附加，附加作为操作条1，附加作为最终交流条，附加组数不超过20）
    private int costdiamond_intpara1;
    private int costdiamond_intpara2;
    private int costdiamond_intpara3;
    private short costdiamond_shortpara1;
    private string costdiamond_strpara1;
    private byte costdiamond_bytepara1;
    /// <summary>
    /// The seven costdiamond fields have different types, so each keeps its own default: 0 for the
    /// numeric ones, null for the string and false for the bool.
    /// </summary>
    private bool costdiamond_boolpara1;
    #endregion

    #endregion

    #region 通知界面处理
    //关闭界面通知消息
    private int note_dogid;
    private int note_visiteusrid;
    private int note_visitedogid;

    //花磚界面
    private bool useMoneyDiscover = false;

    //自拍界面
    private int learnnewactionid;

    //解锁物品
    private int unlockitemid;
    private int frunispeedup_cost;
    private int exchagenow_itemid;
    private int exchangenow_cost;

    //过期物品
    private int outofdatanote_cost;
    private bool outofdatanote_isgole;

    //添加、删除好友实体定义
    private int addfreindnoteid;
    private int deletefreindnoteid;

    private int UseChestNote_goodclass;
    private int UseChestNote_goodid;
    /// <summary>
    /// UseChestNote_goodclass and UseChestNote_goodid start at 0, and UseChestNote_unique starts at
    /// null.
    /// </summary>
    private string UseChestNote_unique;
    #endregion



    public GameObject mCatchProgressBar = null;
    public UIProgressBar mCatchProgressBarCom = null;
    private UnityEngine.Object PatternItem = null;
    private Material mPatternOldMaterial = null;
    private GameObject PatternScrollList = null;
    private UIPanel TaTTooWindow = null;
    /// <summary>
    /// mCurrentPatternID starts at -1, like mCurrentClickMotionID and mCurrentPatternGoodID, rather
    /// than at the int default of 0.
    /// </summary>
    private int mCurrentPatternID = -1;
    private UISlider PatternSlider_X = null;
    private UISlider PatternSlider_Y = null;
    private UISlider PatternSlider_R = null;
    private UISlider PatternSlider_G = null;
    /// <summary>
    /// Each of the five pattern sliders is stored separately, so assigning one handle leaves the
    /// others null.
    /// </summary>
    private UISlider PatternSlider_B = null;
    private Material patternMaterial = null;




    private bool ColorPaletteInitFlag = false;
    private List<ColorPaletteBorder> cpb_list;

    /// <summary>
    /// cur_cpb_color starts at 0 and ColorPaletteInitFlag starts false, while cpb_list stays null
    /// until a list is assigned.
    /// </summary>
    private int cur_cpb_color;


    /// <summary>
    /// This static table is built once by a collection initializer, which calls Add. A duplicate
    /// key would make Add throw, surfacing as TypeInitializationException and leaving the type
    /// unusable. All 16 keys start at 0. The default comparer is case-sensitive, so "Food" would
    /// not find "food". The indexer throws KeyNotFoundException for a missing key, while
    /// TryGetValue returns false.
    /// </summary>
    static Dictionary<string, int> UIHouseGoodsPair = new Dictionary<string, int>(){
        {"food",0},
        {"treat",0},
        {"toy",0},
        {"clean",0},
        {"other",0},
        {"clothes",0},
        {"background_theme",0},
        {"house",0},
        {"deco",0},
        {"device",0},
        {"furniture",0},
        {"edible",0},
        {"collection",0},
        {"medical",0},
        {"care",0},
        {"all",0},
    };

    /// <summary>
    /// 串表
    /// </summary>
	static Dictionary<string , int > BarkStr = new Dictionary<string , int>{
			{"Bark",0},
			{"Bark1",1},
			{"Bark2",2},
			{"Bark3",3},
    };



    /// <summary>
    /// 闻题串表
    /// </summary>
	static Dictionary<string , int > NoseStr = new Dictionary<string , int>{
			{"Nose_high",0},
			{"Nose_high1",1},
			{"Nose_high2",2},
			{"Nose_high3",3},
    };

    /// <summary>
    /// 尾巴串表
    /// </summary>
	static Dictionary<string , int > TailStr = new Dictionary<string , int>{
			{"moton_tail1",0},
			{"moton_tail2",1},
			{"moton_tail3",2},
			{"moton_tail4",3},
			{"moton_tail5",4},
    };

    //family type
    static Dictionary<string,int> DOG_SEX_STR = new Dictionary<string,int>() {
            {"b1_foot",0},
            {"b2_foot",1},
            {"b3_foot",2},
            {"b1_first_body",3},
            {"b2_first_body",4},
            {"b3_first_body",5},
            {"b1_first_eye",6},
            {"b2_first_eye",7},
            {"b3_first_eye",8},
            {"b1_first_head",9},
            {"b2_first_head",10},
            {"b3_first_head",11},
            {"b1_first_neck",12},
            {"b2_first_neck",13},
            {"b3_first_neck",14},
        };

    /// <summary>
    /// In DOG_SEX_STR, part p (0 for foot up to 4 for neck) and variant b map to p*3 + b - 1, so
    /// b2_first_head is 3*3 + 1 = 10. Here, by contrast, several keys share a value:
    /// drink_water_png and eat_food_png both give 2001, and 465, 1029 and 501 all give 1001, so a
    /// value cannot be mapped back to one key. Numeric keys are strings, so an int id needs
    /// ToString before lookup, and "0966" would not match "966". A result of 0, as for 1095, still
    /// means the key exists.
    /// </summary>
    static Dictionary<string,int> NEW_PATTERN_TRAN = new Dictionary<string,int>(){
            {"drink_water_png",2001},
            {"eat_food_png",2001},
            {"cloth1d_flabel",2003},
            {"cloth2_flabel",2004},
            {"cloth3b_flabel",2005},
            {"5049_flabel",2006},
            {"5065_flabel",2007},
            {"5090_flabel",2008},
    /// <summary>
    /// 普通购物ID对应关系
    /// </summary>
            {"966",4002},//boy_money toy_dogbrush
            {"962",4003},//girl_diamond toy_catball
            {"957",4004},//girl_diamond toy_dogBird
            //常规颜色
            {"12263",130001},
            {"12264",130002},
             //常规图案
            {"12377",110001},
            {"12378",110002},
            {"12379",110003},
            //记录花盆配置颜色图案
            {"1095",0},
            {"1096",0},
            //经营类物品自定义类型
            {"465",1001},
            {"1029",1001},
            {"501",1001},
    };

    /// <summary>
    /// These 25 static tables, LookupTable07 to LookupTable31, have no initializer, so each is null
    /// until assigned. Any instance sees whatever table was assigned last.
    /// </summary>
    private static Dictionary<string, int> LookupTable07;
    private static Dictionary<string, int> LookupTable08;
    private static Dictionary<string, int> LookupTable09;
    private static Dictionary<string, int> LookupTable10;
    private static Dictionary<string, int> LookupTable11;
    private static Dictionary<string, int> LookupTable12;
    private static Dictionary<string, int> LookupTable13;
    private static Dictionary<string, int> LookupTable14;
    private static Dictionary<string, int> LookupTable15;
    private static Dictionary<string, int> LookupTable16;
    private static Dictionary<string, int> LookupTable17;
    private static Dictionary<string, int> LookupTable18;
    private static Dictionary<string, int> LookupTable19;
    private static Dictionary<string, int> LookupTable20;
    private static Dictionary<string, int> LookupTable21;
    private static Dictionary<string, int> LookupTable22;
    private static Dictionary<string, int> LookupTable23;
    private static Dictionary<string, int> LookupTable24;
    private static Dictionary<string, int> LookupTable25;
    private static Dictionary<string, int> LookupTable26;
    private static Dictionary<string, int> LookupTable27;
    private static Dictionary<string, int> LookupTable28;
    private static Dictionary<string, int> LookupTable29;
    private static Dictionary<string, int> LookupTable30;
    private static Dictionary<string, int> LookupTable31;

}
