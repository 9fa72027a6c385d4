/*
 * Holds the client's shared settings in one class. These are server hosts and web endpoints, scene
 * keys, the Chinese text shown to players, and tuning numbers for the camera, drops, mini-games
 * and limits, plus a device-id property. Other code reads these members by name. CurMac_Code is
 * the only member with logic: its getter picks a device id by runtime platform. const members are
 * copied into calling code when it compiles, while static fields are read at runtime and can be
 * reassigned, so a change to a static value reaches every later reader. Many strings are templates
 * with XX, X, xx, (n) or {0} markers for callers to fill.
 */
using UnityEngine;

/// <summary>
/// Has no instance state: every member is const, static or a nested type, so all access goes
/// through the class name.
/// </summary>
public class DogsGameDefines {
    /// <summary>
    /// Bare host with no scheme or port; the port comes separately from GamePort.
    /// </summary>
    public const string GAME_NETWORK_PATH = "203.0.113.10";
    public const string GAME_PHOTO_PATH = "/Photo_Android/";
    public const string GAME_VERSION = "1.1.2";
    public const string GAME_BUY_URL = "http://203.0.113.11/TradeWeb/AlipayTrade.aspx";
    public const string GAME_VERSIN_UPDATE_URL = "http://files.example/pet_android/dogssweetie_android.apk";

    /// <summary>
    /// The two login-address lookups below differ only in host, one per _CH and _EN suffix; the
    /// caller decides which one to request.
    /// </summary>
    public const string GAME_BROAD_PATH = "http://203.0.113.12/DogUtilityWeb/GetLoginBroad.aspx";
    public const string GAME_LOGIN_ADDR_PROT_CH = "http://203.0.113.11/DogUtilityWeb/GetLoginAddrPort.aspx";
    public const string GAME_LOGIN_ADDR_PROT_EN = "http://203.0.113.12/DogUtilityWeb/GetLoginAddrPort.aspx";
    public const string GAME_FindPassword_Path = "http://203.0.113.10/GameUserAbout/DogPassFetch.aspx";

    public const string GAME_MARK_URL = "itms-apps://ax.itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=YOUR_APP_STORE_ID"; 
    
    public const string GAME_EMAIL_ADDRESS = "support@dogsgame.example";
	public const string Game_Find_Password_ADDRESS="support@dogsgame.example";
    /// <summary>
    /// Held as a short, whose ceiling is 32767, so 18000 fits; a port above 32767 would not fit
    /// this type.
    /// </summary>
    public const short GamePort = 18000;
    public const string GAME_IPHONE_VERSION_URL = "http://itunes.apple.com/app/dogs-sweetie/idYOUR_APP_STORE_ID?mt=8";
    /// <summary>
    /// Runtime record of the last host and port used. Until something assigns them they keep C#
    /// defaults: null for the string and 0 for the short, so readers must allow for both before the
    /// first connection.
    /// </summary>
    public static string LAST_GAME_NETWORK_IP;
    public static short LAST_GAME_PORT;

    /// <summary>
    /// Scene keys compared as exact strings, and string equality in C# is case-sensitive. KENNEL is
    /// the only key that starts with a capital letter, so "kennel" in lowercase would not match it.
    /// </summary>
    public const string GAMESTART = "GameStart";
    public const string HOUSE = "house";
    public const string KENNEL = "Kennel";
    public const string BACKYARD = "backyard";
    public const string FRIENDSHOUSE = "friendshouse";
    public const string FRIENDSBACKYARD = "friendsbackyard";
    public const string STREET = "street";
    public const string PARK = "park";
    /// <summary>
    /// Ten display names in a fixed order: start, kennel, home, street, park, bathroom, friend's
    /// home, backyard, friend's backyard and contest arena. This order is not the order of the key
    /// constants above, and bathroom and arena have no key constant at all, so readers index it by
    /// their own numbers from 0 to 9. Index 10 throws IndexOutOfRangeException. As a static array,
    /// any caller can overwrite its entries.
    /// </summary>
    public static string[] SCENE_NAME = new string[]{"开始","狗舍","家里","街道","公园","浴室","好友家里","后院","好友的后院","比美赛场"}; 
    /// <summary>
    /// Credits and feedback text held as one string. Each \n is a line break, so a label that
    /// honours newlines shows it as a column of headed sections.
    /// </summary>
    public static string Game_ProList_Text = "Dog Sweetie是我们的第一款游戏。\n我们希望制作手机平台上最好的狗狗模拟游戏。\n如果您有任何建议，请致信:support@dogsgame.example.\n我们洗耳恭听。\n\n--------------- 制作名单 ---------------\n----制作，指导----\nAlex Chen\n\n----游戏设计----\nBen Wang\n\n----服务器程序----\nCarl Zhao\n\n----客户端程序----\nDana Sun\nEvan Lin\nFay Guo\n\n----3D模型制作----\nGina Hu\n\n----动画和骨骼绑定----\nHank Lu\n\n----界面设计----\nIris Tang\n\n----外部合作伙伴----\n3D模型制作: Kevin Song\nHarmony Sound\n\n---------版权所有 2012 obtaro -------------\n";
    /// <summary>
    /// The literal XX marks where a scene or goods name goes, and the caller replaces it.
    /// string.Format only fills brace markers such as {0}, so it would leave XX in place.
    /// </summary>
    public static string CANNOT_USE_THE_PROP_IN_SCENE = "请在 XX 使用该道具！";
    public static string USE_GOODS_PROMPT = "是否使用 XX ？";
    public static string HAVENOT_ENOUGH_DIAMOND = "您的钻石数量不足!";
    public static string HAVENOT_ENOUGH_JEWEL = "";
    public static string ADD_FRIEND_APPLY_SUCCEED = "加好友请求已发出！";
    public static string OPEN_CHEST_PROMPT = "是否打开";
    public static string DOG_CATCH_TOOL_EMPTY = "您当前背包中没有网兜，请到商城中购买";
    public static string DOG_COOKI_TOOL_EMPTY = "您当前背包中没有小饼干，请到商城中购买";
    /// <summary>
    /// Two pairs of pull hints. The first pair says to release so the list refreshes or loads more;
    /// the second pair says to keep pulling. The Upper strings go with pulling down and the Bottom
    /// strings with pulling up.
    /// </summary>
    public static string ReleseUpdate_Upper_Text = "释放即可刷新";
    public static string ReleseUpdate_Bottom_Text = "释放可获取更多";
    public static string ReleseUpdate_Upper_Text2 = "继续下拉可刷新";
    public static string ReleseUpdate_Bottom_Text2 = "继续上拉获取更多";
    public static string MailBox_Reply_Text = "回复";
    public static string MailBox_Send_Sucess_NOTE = "发送成功！";
    public static string MailBox_Sender_LIMITED_NOTE = "发件人不能为空！";
    public static string MailBox_Titile_LIMITED_NOTE = "您还没有写邮件标题哦！";
    public static string MailBox_Context_LIMITED_NOTE = "您还没有写邮件内容哦！";
    public static string MailBox_Accept_Attach_NOTE = "接收附件成功，请查看物品栏！";
    public static string MailBox_AlreadyHas_Attach_NOTE = "(已领取)";
    /// <summary>
    /// Note1 and Note2 wrap a number: "需要" + 3 + "个钻石。" reads as "needs 3 diamonds."
    /// </summary>
    public static string MailBox_LeftLetters_Note1 = "需要";
    public static string MailBox_LeftLetters_Note2 = "个钻石。";
    public static string MailBox_NonAttacth_NOTE = "没有附件";
    public static string MailBox_Select_Receiver_Text = "请选择好友...";
    /// <summary>
    /// The marker here is lowercase xx. String replacement is case-sensitive, so replacing "XX"
    /// would leave this text unchanged.
    /// </summary>
    public static string PARK_FIND_ANIMAL_LEVEL_LIMIT_PROMPT = "您当前等级不足，需要xx级！";
    public static string TASK_NOTE_CANNOTUSEMONEY = "该任务无法使用钻石完成！";
    public static string Attribute_Married_SHOW_Text = "已婚";
    public static string Attribute_Single_SHOW_Text = "单身";
    /// <summary>
    /// Unit words meant to follow a number, as in 3 + "天" for three days. Attribute_Time_Hour ("时")
    /// is the clock-time hour and Attribute_Hour_SHOW_Text ("小时") is the hour of a duration; they
    /// are not interchangeable.
    /// </summary>
    public static string Attribute_Year_SHOW_Text = "年";
    public static string Attribute_Month_SHOW_Text = "月";
    public static string Attribute_Data_SHOW_Text = "日";
    public static string Attribute_Hour_SHOW_Text = "小时";
    public static string Attribute_Time_Hour = "时";
    public static string Attribute_Minute_SHOW_Text = "分";
    public static string Attribute_Second_SHOW_Text = "秒";
    public static string Attribute_Days_SHOW_Text = "天";
    public static string Attribute_Male_SHOW_Text = "男";
    public static string Attribute_Female_SHOW_Text = "女";
    public static string LettersNum_Limited_SHOW_Text = "字符";
    /// <summary>
    /// The leading space in these three texts separates them from whatever text they are joined
    /// after.
    /// </summary>
    public static string Exchange_Now_SHOW_Text = " 立刻兑换";
    public static string Exchange_Free_SHOW_Text = " 免费兑换";
    public static string Ranking_Order_SHOW_Text = " 第X名";
    public static string Buy_Level_SHOW_Text = "等级:";
    public static string Buy_Detail_SHOW_Text = "详细说明:";
    public static string Buy_Max_Num_SHOW_Text = "最大叠加:";
    public static string Creat_Account_Fail_SHOW_Text = "用户创建失败...";
    public static string Creat_Accont_Sucess_SHOW_Text = "用户创建成功了！";
    public static string Login_Fail_SHOW_Text = "登陆失败";
    public static string Need_Cost_SHOW_Text = "将消耗";
    public static string Discover_People_Num_SHOW_Text = "总人次：";
    public static string Register_Account_Check_Note = "请输入正确的邮箱。";
    /// <summary>
    /// States a minimum password length of 6 characters; nothing in this class enforces that
    /// length.
    /// </summary>
    public static string Register_PassWord_Check_Note = "密码长度不能低于6位数。";
    public static string Birth_Show_Text = "生日：";
    public static string Signature_Show_Text = "签名：";
    public static string Age_Show_Text = "年龄：";
    public static string Polaris_Show_Text = "星座：";
    public static string Status_Show_Text = "伴侣：";
    public static string City_Show_Text = "城市：";
    public static string Blood_Show_Text = "血型：";
    public static string NickName_Show_Text = "昵称：";
    public static string Gender_Show_Text = "性别：";
    public static string Change_PlayerIcon_Show_Text = "修改头像";

    /// <summary>
    /// Window titles. The three UINoteDefault titles give the default heading, confirm and cancel
    /// captions of a notice box.
    /// </summary>
    public static string RankingChartTitile = "排行榜";
    public static string WorldMesgTitile = "世界留言";
    public static string MapCareTitile = "百货店";
    public static string MapClothTitile = "服装店";
    public static string MapFurniTitile = "家具店";
    public static string MapDiamondTitile = "货币兑换";
    public static string DiscoverTitile = "探索";
    public static string MessageTitile = "消息";								
    public static string ExchangeTitile = "兑换";
    public static string AddFriendDetailTitile = "添加好友";
    public static string PlayerDetailTitile = "玩家信息";
    public static string DogsDetailTitile = "狗狗信息";
    public static string MailBoxDetailTitile = "邮箱";
    public static string SettingDetailTitile = "我的设置";
    public static string UINoteDefaultTitile = "确认";
    public static string UINoteDefaultComfirmTitile = "确认";
    public static string UINoteDefaultConcelTitile = "返回";
    public static string UILoginTitile = "心动小狗";
    public static string UIDailyWishTitile = "每日登陆奖励";
    public static string TaskDetailTitile = "任务";
    public static string DogsActionTitile = "动作";
    public static string DogsInfoTitile = "资料";
    public static string ChangeInfoTitile = "修改资料";
    /// <summary>
    /// Tab captions joined by '|'. Splitting on '|' gives two captions for WmesgLabelText, four for
    /// AddFriendLabelText and five each for the two ranking label texts.
    /// </summary>
    public static string WmesgLabelText = "留言|聊天";
    public static string AddFriendLabelText = "活跃|请求|邀请|搜索";
    public static string RankingChartLabelText = "等级|人气|跳绳|扔饼|顶球";
    public static string StreetRankingChartLabelText = "日榜|周榜|月榜|总榜|规则";
    public static string ExchangeLabelText = "狗狗|物品|衣服|家具";
    public static string MessageLabelText = "事件|消费";
    public static string DogDetailLabelText = "自己|伴侣";
    public static string ComandComfirmTitile = "确认";
    public static string BuyComfirmTitile = "购买确认";
    public static string SellComfirmTitile = "出售确认";
    public static string RegisterRoleShowText = "注册";
    public static string AdoptDogShowText = "领养狗狗";
    public static string BuyCostShowText = "话费金额";
    public static string BuyNumShowText = "购买数量";
    public static string SellCostShowText = "获得金额";
    public static string SellNumShowText = "出售数量";
    public static string DescribeShowText = "描述";
    public static string GoodFunctionShowText = "功能";
    public static string BuyShowText = "购买";
    public static string DogsNameShowText = "狗狗昵称";
    public static string DogsGenderShowText = "狗狗性别";
    public static string AdoptBtnShowText = "领养";
    public static string UnLockBtnShowText = "解锁";
    public static string AutoLoginShowText = "自动登录";
    public static string LoginBtnShowText = "登录";
    public static string RemeberPassWordShowText = "记住密码";
    public static string FastRegisterShowText = "注册账号";
    public static string CollectShowText = "领取";
    public static string RankingChartBtnShowText = "排行";
    public static string SettingBtnShowText = "设置";
    public static string CollectLableShowText = "收集";
    public static string AllLableShowText = "全部";
    public static string ProductorListShowText = "制作名单";
    public static string MyRankingShowText = "我的排行";
    public static string MarkScoreBtnShowText = "评分";
    public static string AboutBtnShowText = "建议反馈";
    public static string LogOutBtnShowText = "注销";
    public static string Post_Btn_Show_Text = "发表";
    public static string Send_Btn_Show_Text = "发送";
    public static string Delete_Btn_Show_Text = "删除";
    /// <summary>
    /// Ends after a line break with "将消耗" ("will cost"), so the amount has to be appended to
    /// complete the sentence.
    /// </summary>
    public static string UNLockDogShowText = "你确定要解锁这只狗狗吗？\n将消耗";
    public static string ContestQuitShowText = "退出";
    public static string ContestWinShowText = "胜利";
    public static string ContestFailShowText = "失败";
    public static string FurniBtn_Show_Text = "家具";
    public static string CareGoods_Show_Text = "物品";
    public static string Colth_Btn_Show_Text = "衣服";
    public static string RankingBtn_Show_Text = "排行";
    public static string MailBoxBTn_Show_Text = "邮件";
    public static string SettingBtn_Show_Text = "设置";
    public static string Visit_Btn_Show_Text = "拜访";
    public static string Chanllage_Btn_Show_Text = "挑战";
    public static string Collect_Btn_Show_Text = "收集";
    public static string Street_Btn_Show_Text = "街道";
    public static string Park_Btn_Show_Text = "公园";
    public static string Kenenl_Btn_Show_Text = "犬舍";
    public static string BackYark_Btn_Show_Text = "后院";
    public static string HomeBtn_Show_Text = "回家";
    public static string RefuseBtn_Show_Text = "拒绝";
    public static string FrendBtn_Show_Text = "好友";
    public static string Comment_Btn_Show_Text = "评论";
    public static string Reply_Btn_Show_Text = "回复";
    public static string AddFriend_Btn_Show_Text = "加好友";
    public static string Agree_Btn_Show_Text = "同意";
    public static string Add_Btn_Show_Text = "添加";
    public static string Contest_Btn_Show_Text = "比美";
    public static string Intimate_Btn_Show_Text = "亲昵";
    public static string Please_Btn_Show_Text = "讨好";
    public static string SayHi_Btn_Show_Text = "打招呼";
    public static string Play_Btn_Show_Text = "玩耍";
    public static string PROPOSE_BTN_SHOW_TEXT = "求婚";
    public static string DIVORCE_BTN_SHOW_TEXT = "离婚";
    /// <summary>
    /// Result notes for proposal and divorce, one for the request side and one for the other
    /// player.
    /// </summary>
    public static string PROPOSE_REQUEST_SUCCESS = "求婚请求发送成功";
    public static string PROPOSE_SUCCESS = "对方同意你的求婚";
    public static string Divorce_OTHER_SUCCESS = "对方和你离婚啦";
    public static string Divorce_REQUEST_SUCCESS = "离婚成功";

    public static string Fetation_Accelerate = "加速";
    /// <summary>
    /// Refusal reasons for a proposal, one text for each condition that can block it, such as
    /// missing actions, the same gender, an existing mate, a missing item or too low a relation
    /// level.
    /// </summary>
    public static string PROPOSE_MYMOTION = "你的狗狗学会的动作未满6个，无法结婚";
    public static string PROPOSE_OTHERMOTION = "对方的狗狗动作数量不足，无法结婚";
    public static string PROPOSE_SAMEGENDER = "对方和你的狗狗性别相同，不能求婚";
    public static string PROPOSE_OTHERNOTSINGLE = "对方狗狗已经有伴侣，去找其他狗狗吧";
    public static string PROPOSE_MENOTSINGLE = "你已经有伴侣，不能求婚";
    public static string PROPOSE_NOTTOOL = "背包里没有求婚道具";
    public static string PROPOSE_TAKECARETOOL = "背包里没有照顾道具";
    public static string PROPOSE_SMALLRELATION = "和对方狗狗关系达到亲密，才能求婚";

    public static string PROPOSE_MAKE_DOG = "生小狗";
    public static string PROPOSE_TAKE_CARE = "照顾";
    public static string BABYDOG_EXCHANGE = "赠送";
    /// <summary>
    /// The two possible results of a mating attempt: pregnant or not.
    /// </summary>
    public static string COMPULATION_SUCCESS = "狗狗怀孕啦，以后要好好照顾哟!";
    public static string COMPULATION_FAIL = "狗狗没怀孕";
    public static string TAKEIN_DOG_SUCCESS = "领养狗狗成功";

    public static string DOG_DETAIL_OWNER = "自己";
    public static string DOG_DETAIL_MATE = "伴侣";
    /// <summary>
    /// The four relation levels. The NeedAchieve texts further down list them in rising order:
    /// stranger, familiar, friendly, close.
    /// </summary>
    public static string RelationClose_ShowText = "亲密";
    public static string RelationFriendly_ShowText = "友好";
    public static string RelationStrager_ShowText = "陌生";
    public static string RelationFamilar_ShowText = "熟悉";
    public static string TaskGetReward_ShowText = "任务奖励";
    public static string PlayerRankInfo_ShowText = "玩家排行";
    public static string DogsPraiticeFirstAction_ShowText = "站立";
    public static string SearchFailNoteText = "搜索失败！";
    public static string CatchNoteTitile = "捕获信息";
    //商店，室内，游戏
    public static string CLOTH_OUTOFDATE_INFO = "狗狗的衣服破了，需要修理吗？\n将消耗";
    public static string FURNI_OUTOFDATE_INFO = "家具坏了啊，需要修理吗？\n将消耗";
    public static string RecycleComfire_INFO = "你确定要出售此物品吗？";
    public static string SellThingIsUse_INFO = "该物品正在被使用，不能出售。";

    public static string SellAfterRecover = "请先把家具收回来再出售！";
    public static string HUNGER_FULL_INFO = "别喂了，狗狗已经很饱了！";
    public static string THIRST_FULL_INFO = "别喂了，狗狗已经喝了很多了！";
    public static string CLEAN_FULL_INFO = "别洗了,狗狗已经很干净了！";
    public static string ILLNESS_NOT_INFO = "当前狗狗没有生病，无法使用！";
    public static string MATURITY_FULL_INFO = "狗狗成长值已满，无法使用！";
    public static string BONES_FULL_INFO = "狗狗当前行动力已满，无法使用！";
    /// <summary>
    /// Ends with "you also got", so the reward name or amount is appended after it.
    /// </summary>
    public static string PRAISE_FRIENDHOUSE_NOTE = "感谢您的鲜花~恭喜你还获得了";
    public static string PLAYER_UP_LEVEL_NOTE = "玩家升级！狗狗行动力加满！";
    public static string MATURILTY_FULL_NOTE = "狗狗成长值加满。您的狗狗现在可以学习新动作了！";
    public static string LEARN_NEW_ACTION_COMFIRM_NOTE = "确定要学习新技能了嘛？";

    /// <summary>
    /// Limits on how many dogs are out at home: at least one, and no more than the house allows.
    /// </summary>
    public static string Select_Dog_Limited_Less_Note = "您的家里至少要放出一只狗！";
    public static string Select_Dog_Limited_Note = "您选择的狗狗数量大于家里可以放出狗狗上限";
    public static string LOG_OUT_COMFIRM_NOTE = "你确定现在要登出游戏么？";
    public static string Cannot_Use_imedially_NOTE = "此物品无法直接使用！";
    public static string BuyDogNoMoney_INFO = "账户中没有足够的金币！";
    public static string BuyDogNoDiamond_INFO = "账户中没有足够的钻石！";
    public static string ExchangeSucess_Info1 = "恭喜您获得";
    public static string ExchangeSucess_Info2 = ".快去物品栏里查看吧~";
    /// <summary>
    /// The 1 diamond for 10 energy points rate appears only inside this text; no numeric constant
    /// here holds it.
    /// </summary>
    public static string Energy_NOT_Encough_INFO = "行动力不足，是否使用1颗钻石换取10点行动力？";
    public static string UnlockGoods_INFO = "你确定要解锁该物品吗？\n将消耗";
    /// <summary>
    /// Uses the lowercase xx marker for the number of speed-up items.
    /// </summary>
    public static string CollectFurniCoinImeidially_INFO = "确定要提前收取金币吗？\n将消耗xx个加速道具";
    public static string ExchangeIMedially_INFO = "确定要立即兑换吗？\n将消耗";
    /// <summary>
    /// The text names a cap of 3 dogs at home. Changing that cap elsewhere leaves this sentence
    /// unchanged.
    /// </summary>
    public static string OpenDogNumMaxNote = "无需使用狗狗扩容卡了，家里现在最多只能放3条狗！";
    public static string OpenDogNumSucesss = "恭喜您扩容成功了，现在家里可以放出的狗狗条数为";
    public static string HasNewDogUnlock = "恭喜您有新的狗狗解锁了，你现在要去查看吗？";
    public static string HasUnlockSucess = "解锁成功~快去购买吧~";
    public static string DogsEnergyAdd = "物品使用成功，狗狗的能量值上升！";
    public static string DogsMoodAdd = "物品使用成功，狗狗的心情值上升！";
    public static string DogsManturityAdd = "物品使用成功，狗狗的成熟度上升了！";
    public static string DogsHasNewAction = "恭喜您的狗狗又学会了新的动作~";
    public static string DogsCannotDoSameAction = "不要让狗狗反复做同样的动作，狗狗会觉得无聊哦！";
    public static string UNLockSucessNote = "解锁成功~";
    public static string CheckNewUNLockDogNote = "你解锁了新的狗狗，需要现在去犬舍看一下吗？";

    /// <summary>
    /// Replacement text shown in place of a world message that has been blocked.
    /// </summary>
    public static string DeleteWmesgText = "【该发言已被屏蔽】";
    //邮件模块文本
    public static string Title_Show_Text = "主题";
    public static string No_Attatch_Show_Text = "没有附件";
    public static string Mail_Receive_Show_Text = "收件人";
    public static string Mail_Context_Show_Text = "内容";
    public static string MailSend_Attatch_Show_Text = "附件：";

    //TaskDetail文本
    public static string Task_Had_Finish = "已完成";
    public static string Task_Goal_ShowText = "任务目标";
    public static string Task_Award_ShowText = "奖励";
	
    //Login文本
    public static string UILoginAccountText = "输入有效邮箱";
    public static string UILoginPasswordText = "输入密码";

    /*排行榜文本*/
    public static string rankingchartstreet = "街道争霸";
    /// <summary>
    /// The rule text puts points at the opponent's charm divided by 10, so charm 250 reads as 25
    /// points.
    /// </summary>
    public static string rankingruleshowtext = "街道争霸规则：\n 玩家在街道上挑战并打败任意其他玩家，即可获得积分。\n 可获得积分=对方魅力值/10";
    public static string serch_note_showtext = "输入玩家ID查找该玩家";
    public static string serchtextfield_showtext = "搜索:";
    /// <summary>
    /// The two halves wrap a rank number: "第" + 3 + "名" gives "第3名", third place.
    /// </summary>
    public static string the_show_text = "第";
    public static string the_orders_show_text = "名";

    //异常相关
    public static string LOGIN_CHECK_NETWORK_LINK = "网络中断, 请检查网络！";
    public static string NETWORK_RELINK_NOW = "网络中断,正在重连...";
    public static string NETWORK_INTERRUPT_RELOGIN = "连接失败,请重新登录";
    public static string NETWORK_RETURN_WRONG_VERSION = "当前版本为未知版本！请检查！";
    public static string NETWORK_RELOGIN = "重登录";

    public static string the_facebook_show_text = "表情";
    public static string the_camera_show_text = "相册";
    public static string the_take_photo_show_text = "相机";
    public static string Continous_word_show_text = "连续";
    public static string MoreThan_show_text = "以上";
    public static string PRE_PAGE_TEXT = "上一页";
    public static string NEXT_PAGE_TEXT = "下一页";
	
	/// <summary>
	/// Tells the player that praise is limited to once a day for the same target.
	/// </summary>
	public static string AlreadyPrasieShow_Text="您今天已经赞过了对方，请明天再来吧。";
    public static string MyDogNoAction = "自己的狗狗没学会动作。";
    public static string FriendDogNoAction = "好友狗狗没学会动作。";
    /// <summary>
    /// The relation level that a dog interaction needs, one text per level in rising order.
    /// </summary>
    public static string NeedAchieveStrangerLevel = "需要达到交互等级：陌生。";
    public static string NeedAchieveFamilarLevel = "需要达到交互等级：熟悉。";
    public static string NeedAchieveFriendlyLevel = "需要达到交互等级：友好";
    public static string NeedAchieveCloseLevel = "需要达到交互等级：亲密";
	
    /// <summary>
    /// These texts have no subject. A dog name goes in front, as in name + "生病了，不能出门！" (the dog is
    /// ill and cannot go out).
    /// </summary>
    public static string DogsIllCanotOut = "生病了，不能出门！";
    public static string DogsHungryCanotOut = "太饿了，不能出门！";
    public static string DogsThirstyCanotOut = "太渴了，不能出门！";
    public static string DogsDirtyCanotOut = "太脏了，不能出门！";
    public static string Years_Old_Show_Text = "岁";
    public static string DISCOVER_NOTE = "在探索途中，您发现了一个宝箱！点击打开看看吧！";
    public static string InputCannotBeEmpty = "输入不能为空。";


    public static string ShampooRanOutNote = "香波用完了";
    public static string ChooseOneDogAdopt = "请选择一只小狗领养。";
    public static string StealFurnitureDropFailProp = "家具已被其他玩家偷取";
    public static string FriendFurniHadStolenProp = "已经被人偷过了，留点给主人吧！";
    public static string VERSION_TO_UPDATE = "请更新到最新版本";

    public static string GET_PICTURE_ALBUM = "相册";
    public static string GET_PICTURE_CAMERA = "相机";
    public static string DEVICE_NOT_SUPPORT_MS = "设备不支持发短信";
    public static string Btn_Lable_View_Friend_Text = "查看";
    public static string Btn_Lable_Chat_Friend_Text = "聊天";
    public static string Cannot_Chat_Off_Liner_User = "当前好友不在线。";
    public static string Btn_Label_CareBar_Friend = "好友";
    public static string Btn_Label_CareBar_Actively = "活跃";
    public static string Btn_Label_CareBar_Room = "房间";
    /// <summary>
    /// Texts for the apple gift between friends; the note itself states an energy gain of 1.
    /// </summary>
    public static string Friend_Bouns_Goods_Show_Note = "主人给你的狗狗喂了个苹果。你的狗狗行动力+1。";
    public static string Friend_Invite_Show_Note = "邀请你去他家访问。";
    public static string Friend_Invite_Send_Show_Note = "邀请已发出。";
    public static string Friend_Invite_Show_Text_Note = "邀请";
    public static string Friend_SendApple_Show_Text_Note = "发苹果";
    public static string Friend_Bouns_Goods_ShowOK_Note = "送苹果成功！";
    public static string Friend_Bouns_Goods_ShowFail_Note = "你没有苹果！";

    public static string AudifyFriendApplySucess = "好友请求处理成功。";
    public static string AddFriendSucessNote = "同意成为你的好友。";

    public static string EMailImprotantNote = "重要！邮箱是找回密码的唯一方法。";

    public static string FourValueFullShowNote = "当狗狗的4个值满时，会得到很多金币奖励哦。";
    public static string BuyAllTextShowText = "全部购买";
    public static string ResetClothBuyText = "重置";

    public static string FindPWSucessText = "操作成功！密码已发往您的邮箱。";


    /// <summary>
    /// The UP and DOWN captions of the hold button are the same word, so both button states show
    /// the same text.
    /// </summary>
    public static string HOLDBUTTONTEXTUP = "抱抱";
    public static string HOLDBUTTONTEXTDOWN = "抱抱";

    public static string Nursery_Btn_Show_Text = "育婴房";
    public static string Beauty_Btn_Show_Text = "美容店";
    public static string NoTattoo_Btn_Show_Text = "无花纹";
    public static string BigMoneyLimited_Btn_Show_Text = "大额购买限制";
    public static string StartGameShowText = "开始游戏";
    public static string AccountInfoShowText = "账号中心";
    public static string ViemWebSiteShowText = "访问网站";
    public static string LoginFindPassWordShowText = "找回密码";
    public static string LoginHistoryShowText = "历史账号";
    public static string LoginFindPWComFirmText = "提交";

    public static string EXCHANGEDOG = "兑换狗狗";
    public static string EXCHANGEDOGCODE = "兑换码";
    public static string DISCOVICE_CONFIRM = "确定要离婚吗";
    /// <summary>
    /// Dog size stage names from unknown through newborn, growing and mature to giant.
    /// </summary>
    public static string DogsSizeU = "未知";
    public static string DogsSizeS = "初生";
    public static string DogsSizeM = "成长";
    public static string DogsSizeX = "成熟";
    public static string DogsSizeXL = "巨型";
    public static string DogsGenerationsText = " 代";

    public static string FindPwDefountText = "请输入已注册的邮箱。";
    public static string TieLessMacCode_AccountText = "请先绑定账号。";
    public static string TieAccountSucessText = "账号绑定成功了。";
    public static string ChangePWShowText = "修改密码";
    public static string ChangeRoleInfoText = "修改成功。";
    public static string ChangeNewPwText = "请输入新密码。";
    /// <summary>
    /// Together these texts describe the dog code flow: a code is taken from a newborn puppy, and
    /// claiming it costs an adoption ticket.
    /// </summary>
    public static string EXCHANGEDOCODEGNOTETXT = "狗狗兑换码可以向其他生出的小狗索取，狗狗兑换需要使用一张领养券";
    public static string GIVEDOGNODOG = "当前没有可赠送的狗狗";
    public static string GIVEDOGHASDOG_B = "您可以将兑换码赠送给玩家";
    public static string GIVEDOGHASDOG = "当前狗狗的兑换码为：";

    public static string GIVEDOGNOTE = "狗狗只能在宠物抚养中心领走前通过育婴房的兑换狗狗功能兑换，兑换码只能兑换一次，兑换后狗狗被领走";
    /// <summary>
    /// Front (_F) and back (_B) parts of a share message; the exchange code goes between them.
    /// </summary>
    public static string SENDDOGCODE_F = "我正在玩#心动小狗#，我的狗狗刚才生了一只小狗，狗狗的兑换码是：";
    public static string SENDDOGCODE_B = "游戏下载地址";

    public static string BABYHOUSENODOG = "育婴房里没有狗狗";
    public static string DOGNOMATE = "狗狗没有伴侣";
    public static string DogsSizeShowText = "代数：";
    public static string DogsGenerationShowText = "阶段：";
    public static string DogsBreedShowText = "血统：";
    /// <summary>
    /// The two blood types: pure and crossbred.
    /// </summary>
    public static string DogsBloodPureTypeText = "纯正";
    public static string DogsBloodTypeText = "杂交";

    public static string ShowExhcangeAwardText = "首次兑换金币，可以获得双倍金币！兑多少送多少！";
    public static string HugDogRockGoldNoteText = "晃动屏幕，从狗狗身上摇出金币！一天只能摇落一次金币哦！";

    public static string BindAccountImoportantNote = "输入邮箱即可绑定账号。未绑定账号的游戏进度有丢失风险。";
    public static string MARRY_DAYS = "结婚天数";
    public static string MARRY_DATE = "结婚纪念日";
    public static string Pregnancy_State = "怀孕状态";
    /// <summary>
    /// _1 is healthy and _2 is unhealthy; they fill the Pregnancy_State field above.
    /// </summary>
    public static string Pregnancy_State_1 = "健康";
    public static string Pregnancy_State_2 = "不健康";
    public static string BindAccoutShowText = "绑定账号";
    public static string PREGNANCY_INFO = "狗狗怀孕信息";
    public static string NO_PREGNANCY_INFO = "狗狗没有怀孕";
    public static string PREGNANCY_TIME = "生育时间";
    public static string NO_MAKE_DOG_COUNT = "今天的交配次数已经消耗完";
    public static string NOT_IN_MAKE_DOG_STATE = "狗狗已经怀孕";
    /// <summary>
    /// Pattern purchase notes; XX takes the price, in gold for the first text and in diamonds for
    /// the second.
    /// </summary>
    public static string Note_Pattern_Buy_Message = "你买了新花纹，花了XX金币~";
    public static string Note_Pattern_Buy_Message_Diamond = "你买了新花纹，花了XX钻石~";
    public static string TAKE_CARE_SUCCESS = "使用营养药剂成功，狗妈妈的怀孕状态变的更好了";
    public static string DOG_MARRY_INFO = "狗狗结婚信息";
    public static string HAS_OTHER_DOG_BABYHOUSE = "有其他怀孕狗狗占用育婴房";

    /// <summary>
    /// X takes the generation number, so "3代" means third generation.
    /// </summary>
    public static string Gen_Show_Text = "X代";

    /// <summary>
    /// Furniture interaction kinds counted up from SITWATCH = 1, so SLEEP is 2 and STICKWALL is 6.
    /// Zero has no member, and default(FURNI_INTERACT_TYPE) is 0, so an unset field of this type
    /// matches none of the named kinds. Inserting a member in the middle would renumber every
    /// member after it.
    /// </summary>
    public enum FURNI_INTERACT_TYPE
    {
        SITWATCH = 1,
        SLEEP,
        SMELL,
        DIG,
        WATCHTV,
        STICKWALL
    }

    /// <summary>
    /// These two texts use {0}, which string.Format fills; the message templates further down use
    /// (0), which string.Format ignores.
    /// </summary>
    public static string DOG_ME_Abortion = "狗狗{0}流产了";
    public static string DOG_MATE_Abortion = "狗狗{0}的伴侣流产了";
    public static string BeingLogOutNote = "你已在别处登录。";

    /// <summary>
    /// Holding parameters: the dog is raised to 3.0 and the camera sits at 3.8, 2.0 away, and both
    /// move at 0.05.
    /// </summary>
    public static float HOLD_DOG_MOVE_SPEED = 0.05f;
    public static float HOLD_CAMERA_SPEED = 0.05f;
    public static float HOLD_DOG_MOVE_HEIGHT = 3.0f;
    public static float HOLD_CAMERA_HEIGHT = 3.8f;
    public static float HOLD_CAMERE_DIS = 2.0f;
    public static float DOG_PROPOSE_MOTION_COUNT = 1f;
    /// <summary>
    /// Stored as a float, so comparing it with integer amounts converts those amounts to float
    /// first.
    /// </summary>
    public static float Big_Money_Limited = 128.0f;

    /// <summary>
    /// 0.5882353 is 150/255, so the disabled look is a grey at 150 in every channel, alpha
    /// included, which also makes it partly transparent.
    /// </summary>
    public static Color UnableBtn_GreyStyleColor = new Color(0.5882353f, 0.5882353f, 0.5882353f, 0.5882353f);
    public static int ShopTryPageItemNum = 10;
    public static int ExtraCharmAddNum = 20;

    /// <summary>
    /// The chat cache holds 20 entries, with 5 more as a buffer.
    /// </summary>
    public static int CHAT_CACHE_COUNT = 20;
    public static int CHAT_CACHE_BUFFER = 5;
    /// <summary>
    /// Works as a multiplier: a price of 100 times 0.8 becomes 80.
    /// </summary>
    public static float MEMBERSHIP_LEVEL_DISCOUNT = 0.8f;

    //相机模式锁定位置
    public static Vector3 HOUSE_CAMERA_MOVE_AREA_LEFTBOTTOM = new Vector3(-20.0f, 0f, -30.0f);
    public static Vector3 HOUSE_CAMERA_MOVE_AREA_RIGHTTOP = new Vector3(20.0f, 0f, 30.0f);

    /// <summary>
    /// The backyard box is 130 by 80 and is not centred: its middle sits at x 15, z 5.
    /// </summary>
    public static Vector3 BACKYARD_CAMERA_MOVE_AREA_LEFTBOTTOM = new Vector3(-50.0f, 0f, -35.0f);
    public static Vector3 BACKYARD_CAMERA_MOVE_AREA_RIGHTTOP = new Vector3(80.0f, 0, 45.0f);

    /// <summary>
    /// The park box is 134 by 152, with its middle at x 27, z 2.
    /// </summary>
    public static Vector3 PARK_CAMERA_MOVE_AREA_LEFTBOTTOM = new Vector3(-40.0f, 0f, -74.0f);
    public static Vector3 PARK_CAMERA_MOVE_AREA_RIGHTTOP = new Vector3(94.0f, 0f, 78.0f);

    /// <summary>
    /// The kennel and bathroom boxes are the same 80 by 80 square centred on the origin.
    /// </summary>
    public static Vector3 KENNEL_CAMERA_MOVE_AREA_LEFTBOTTOM = new Vector3(-40.0f, 0f, -40.0f);
    public static Vector3 KENNEL_CAMERA_MOVE_AREA_RIGHTTOP = new Vector3(40.0f, 0, 40.0f);

    public static Vector3 BATHROOM_CAMERA_MOVE_AREA_LEFTBOTTOM = new Vector3(-40.0f, 0f, -40.0f);
    public static Vector3 BATHROOM_CAMERA_MOVE_AREA_RIGHTTOP = new Vector3(40.0f, 0, 40.0f);



    //相机模式参数
    public static float CAMERA_LOW_ANGLE = 5.0f;			//相机角度
    public static float CAMERA_HIGH_ANGLE = 45.0f;			//相机角度
    public static float CAMERA_X_FACTOR = 0.15f;			//相机转像机系数0.15
    public static float CAMERA_Y_FACTOR = 0.15f;			//相机转向机系数0.15
    public static int CAMERA_SCROLL_PRE = 50;				//相机滚轮往里放一次，改变角度的系数
    public static int CAMERA_SCROLL_ACC = 7;				//滚轮从开始缩放操作到最近视角缩放速度，数值越大，中间缩短的时间越长。
    public static float CAMERA_NEAR_DIS = 10.0f;			//iphone手机的相机攥着移动一个手指的速度
    public static float CAMERA_FAR_DIS = 15.0f;				//近景像，全景像，移动一个手指时，移动速度

    public static float X_SPEED = 0.15f;					//鼠标旋转摄像机时转动速度
    public static float Y_SPEED = 0.15f;
    /// <summary>
    /// Lifts the orbit target 1.5 units above its base point.
    /// </summary>
    public static Vector3 TARGET_OFFSET = new Vector3(0f, 1.5f, 0f);

    //使用按钮控制漫游摄像机时的系数
    public static float BTNCONTROL_CAMERA_SPEED = 0.005f;
    public static Vector3 HOUSE_CAMERA_LOOKAT_POSI = new Vector3(0f, 0f, 0f);
    public static Vector3 BATHROOM_CAMERA_LOOKAT_POSI = new Vector3(0f, 0f, 0f);

    //摄像机各项参数
    public static float NORMAL_CAMERA_TARGET_LEVEL_SPEED_MAX = 1.0f;
    public static float MOVE_CAMERA_TARGET_LEVEL_SPEED_MAX = 50.0f;
    public static float CHANGEDOG_CAMERA_TARGET_LEVEL_SPEED_MAX = 150.0f;
    public static float STREET_CAMERA_TARGET_LEVEL_SPEED_MAX = 50.0f;
    public static float PRACTICE_CAMERA_TARGET_LEVEL_SPEED_MAX = 30.0f;
    public static float STICK_CAMERA_TARGET_LEVEL_SPEED_MAX = 30.0f;
    public static float AFTERSTICK_CAMERA_TARGET_LEVEL_SPEED_MAX = 30.0f;

    /// <summary>
    /// Top speeds on the height axis. NORMAL allows 10 here against 1.0 on the level axis above.
    /// </summary>
    public static float NORMAL_CAMERA_TARGET_HIGHT_SPEED_MAX = 10.0f;
    public static float MOVE_CAMERA_TARGET_HIGHT_SPEED_MAX = 8.0f;
    public static float CHANGEDOG_CAMERA_TARGET_HIGHT_SPEED_MAX = 50.0f;
    public static float STREET_CAMERA_TARGET_HIGHT_SPEED_MAX = 50.0f;
    public static float PRACTICE_CAMERA_TARGET_HIGHT_SPEED_MAX = 8.0f;
    public static float STICK_CAMERA_TARGET_HIGHT_SPEED_MAX = 30.0f;
    public static float AFTERSTICK_CAMERA_TARGET_HIGHT_SPEED_MAX = 30.0f;

    /// <summary>
    /// ADD_ACC and DROP_ACC come in pairs per mode. NORMAL speeds up at 0.3 but slows down at 2.0,
    /// while MOVE speeds up at 30 and slows down at 50.
    /// </summary>
    public static float NORMAL_CAMERA_TARGET_LEVEL_ADD_ACC = 0.3f;
    public static float MOVE_CAMERA_TARGET_LEVEL_ADD_ACC = 30f;
    public static float CHANGEDOG_CAMERA_TARGET_LEVEL_ADD_ACC = 70f;
    public static float STREET_CAMERA_TARGET_LEVEL_ADD_ACC = 50.0f;
    public static float PRACTICE_CAMERA_TARGET_LEVEL_ADD_ACC = 1.0f;
    public static float STICK_CAMERA_TARGET_LEVEL_ADD_ACC = 1.0f;
    public static float AFTERSTICK_CAMERA_TARGET_LEVEL_ADD_ACC = 1.0f;

    public static float NORMAL_CAMERA_TARGET_LEVEL_DROP_ACC = 2.0f;
    public static float MOVE_CAMERA_TARGET_LEVEL_DROP_ACC = 50f;
    public static float CHANGEDOG_CAMERA_TARGET_LEVEL_DROP_ACC = 10f;
    public static float STREET_CAMERA_TARGET_LEVEL_DROP_ACC = 30f;
    public static float PRACTICE_CAMERA_TARGET_LEVEL_DROP_ACC = 1.0f;
    public static float STICK_CAMERA_TARGET_LEVEL_DROP_ACC = 20f;
    public static float AFTERSTICK_CAMERA_TARGET_LEVEL_DROP_ACC = 20f;

    public static float NORMAL_CAMERA_TARGET_HIGHT_ACC = 5.0f;
    public static float MOVE_CAMERA_TARGET_HIGHT_ACC = 5.0f;
    public static float CHANGEDOG_CAMERA_TARGET_HIGHT_ACC = 2.0f;
    public static float STREET_CAMERA_TARGET_HIGHT_ACC = 10.0f;
    public static float PRACTICE_CAMERA_TARGET_HIGHT_ACC = 1.0f;
    public static float STICK_CAMERA_TARGET_HIGHT_ACC = 30.0f;
    public static float AFTERSTICK_CAMERA_TARGET_HIGHT_ACC = 30.0f;

    /// <summary>
    /// Bone names have to match the model's transform names exactly, spaces included. "Bip01
    /// Spine2" is also the bone for the love effect further down.
    /// </summary>
    public static string CAMERA_TARGET_BONE_NAME = "Bip01 Spine2";
    /// <summary>
    /// Buffer distances per mode. STICK and AFTERSTICK use the smallest, 0.05, on both axes.
    /// </summary>
    public static float NORMAL_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE = 0.8f;
    public static float MOVE_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE = 0.5f;
    public static float CHANGEDOG_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE = 0.5f;
    public static float STREET_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE = 1f;
    public static float PRACTICE_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE = 0.5f;
    public static float STICK_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE = 0.05f;
    public static float AFTERSTICK_CAMERA_TARGET_LEVEL_BUFFER_DISTANCE = 0.05f;



    public static float NORMAL_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE = 0.5f;
    public static float MOVE_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE = 0.5f;
    public static float CHANGEDOG_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE = 1f;
    public static float STREET_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE = 2f;
    public static float PRACTICE_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE = 0.5f;
    public static float STICK_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE = 0.05f;
    public static float AFTERSTICK_CAMERA_TARGET_HIGHT_BUFFER_DISTANCE = 0.05f;

    /// <summary>
    /// Target offsets: none for normal, 7 up for the street, and a fixed off-axis point for the
    /// bathroom.
    /// </summary>
    public static Vector3 CAMERA_TARGET_OFFSET_NORMAL = new Vector3(0f, 0f, 0f);
    public static Vector3 CAMERA_TARGET_OFFSET_STREET = new Vector3(0f, 7f, 0f);
    public static Vector3 CAMERA_TARGET_OFFSET_BATHROOM = new Vector3(-22.16291f, 4.513279f, 5.226932f);
    public static float CAMEAR_TARGET_HIGHT_NORMAL = 1f;

    //各个场景下相机默认位置
    public static Vector3 CAMERA_START_OFFSET_HOUSE = new Vector3(10f, 2f, 10f);
    public static Vector3 CAMERA_START_OFFSET_STREET = new Vector3(41f, 0f, 0f);

    public static Vector3 CAMERA_START_OFFSET_KENNEL = new Vector3(10f, 2f, 10f);
    public static Vector3 CAMERA_START_OFFSET_PARK = new Vector3(10f, 2f, 10f);
    public static Vector3 CAMERA_START_OFFSET_BACKYARD = new Vector3(10f, 2f, 10f);
    public static Vector3 CAMERA_START_OFFSET_RRIENDHOUSE = new Vector3(10f, 2f, 10f);
    public static Vector3 CAMERA_START_OFFSET_BATHROOM = new Vector3(-10f, 1.5f, 0f);
    public static float PRACTICE_CAMERA_MOVE_MAX_DIS = 10.0f;//相机移到开玩后训练的最远
    public static float PRACTICE_CAMREA_MOVE_HIGTH = 3.0f;//相机的默认高度
    public static float PRACTICE_CAMERA_MOVE_ADD_ACC = 100f;
    public static float PRACTICE_CAMERA_MOVE_DROP_ACC = 100f;
    public static float PRACTICE_CAMERA_MOVE_MAX_SPEED = 40f;//相机可以移动的最大速度
    /// <summary>
    /// Worked example: 5.5 gives a zoom span from 5.5 to 11 units from the dog.
    /// </summary>
    public static float PRACTICE_CAMERA_DOG_DIS = 5.5f;//相机开玩后训练变焦，在两倍这个距离和一倍这个距离间移动
    /// <summary>
    /// A two-component offset for the practice camera target: 3.5 and 0.5.
    /// </summary>
    public static Vector2 PRACTICE_CAMERA_TARGET_OFFSET = new Vector2(3.5f, 0.5f);

    /// <summary>
    /// Path with no file extension, then the bone the shadow hangs on and its offset of 0.5 along
    /// negative x.
    /// </summary>
    public static string SHADOW_FILE_PATH = "01_Particles/shadow/Blob Shadow Projector";	//影子特效文件夹路径
    public static string SHADOW_PARENT_BONE_NAME = "Bip01 Spine";							//影子特效创建的父节点骨骼名
    public static Vector3 SHADOW_OFFSET = new Vector3(-0.5f, 0f, 0f);							//影子特效产生后的偏移

    /// <summary>
    /// The illness effect hangs on the head bone, 1.5 units up. The sleep effect offset is zero on
    /// every axis.
    /// </summary>
    public static string ILLNESS_PARENT_BONE_NAME = "Bip01 Head";							//生病时产生特效的父节点骨骼名
    public static Vector3 ILLNESS_PS_OFFSET = new Vector3(0f, 1.5f, 0f);							//生病时特效的偏移量
    public static Vector3 SLEEP_PS_OFFSET = new Vector3(0f, 0f, 0f);
    /// <summary>
    /// The tap limit of 0.2 is shorter than the 0.25 click window, so a press that counts as a tap
    /// always lands inside the click window.
    /// </summary>
    public static float CLICK_INTERVAL = 0.25f;								//单击双击的时间间隔
    public static float TAP_INTERVAL = 0.2f;								//单点的最大间隔

    //探索
    public static int HOUSE_WIDTH = 60;
    public static int HOUSE_HEIGHT = 80;
    public static int HOUSE_CROORD_WIDTH = 24;
    public static int HOUSE_CROORD_HEIGHT = 32;

    //狗狗换衣服
    public static string CLOTH_HEAD_PATH = "Bip01 Head";
    public static string CLOTH_BODY_PATH = "";
    public static string CLOTH_EYE_PATH = "Bip01 Head";
    public static string CLOTH_FOOT_PATH = "";
    public static string CLOTH_NECK_PATH = "Bip01 Neck1";
    /// <summary>
    /// 255 is the largest value a byte can hold.
    /// </summary>
    public static int DOG_SPEED_MAX = 255;
    public static int DOG_AGILE_MAX = 255;
    public static int DOG_STAMINA_MAX = 255;

    //好友家正门
    public static Vector3 HODE_HAND_POS = new Vector3(-0.04401188f, 0.7832058f, -0.6764994f);
    public static Vector3 HODE_HAND_ROT = new Vector3(324.1958f, 336.3925f, 126.7617f);
    public static Vector3 STREET_HOUSE_DEVIANT = new Vector3(-1f, 4.2f, 34f);

    //街道的模型格式，参考STreetMapTool
    public static int STREET_PROSTREET_NEED_BONES = 2;	//街道位置需要的骨骼数
    public static int STREET_HOUSE_STYLE_NUM = 1;   //街道上自家房子的数量
    public static int STREET_YARD_STYLE_NUM = 2;       //好友家房子的数量
    public static int HOUSE_NUM_BETWEEN_STREET = 3;		//街道的房子类型数
    public static string STREET_MODEL_PREFIX = "scene_street_road";	//街道的开头

    //街道动物移动的范围
    public static float STREET_DOG_MOVE_AREA = 20f;
    /// <summary>
    /// These are held as short and byte. The random range runs from 5 to 10 and the player count is
    /// 10, all well inside those types.
    /// </summary>
    public static short STREET_RESPONSE_INTERVAL = 5;		//带响应的动物赶出来时，赶出来系数上升的频率
    public static short STREET_DOG_RANDOM_MIN = 5;			//创建小动物时，小动物的随机数下限
    public static short STREET_DOG_RANDOM_MAX = 10;			//创建小动物的随机数上限
    public static byte STREET_DOG_APPLY_NUM = 10;			//当当前街上的玩家周围没有动物时，街上最多遇到的不同玩家的数量

    /// <summary>
    /// Street timing: a 1 second clear time, a 2 second apply time, and a create/destroy distance
    /// of 35 units.
    /// </summary>
    public static float STREET_CLEAR_DOG_TIME = 1f;
    public static float STREET_APPLY_DOG_TIME = 2f;
    public static int STREET_CREATE_DESTORY_DIS = 35;

    //升级后，狗狗身上特效变化的值
    public static float WASH_EFFECT_LOW_TO_MIDDLE = 33f;
    public static float WASH_EFFECT_MIDDLE_TO_HIGH = 66f;
    public static float WASH_EFFECT_TO_STOP = 0f;

    public static Vector3 BACKYARD_HOUSE_POSI = new Vector3(0f, 0f, 0f);
    public static int SHOP_REFLASH_PAGE = 1;
    /// <summary>
    /// Carpet placement: just below the floor at -0.1 on y, rotated 270 degrees on x and 90 degrees
    /// on y, at unit scale.
    /// </summary>
    public static Vector3 CARPET_POSITION = new Vector3(0f, -0.1f, 0f);
    public static Vector3 CARPET_ROTATION = new Vector3(270f, 90f, 0f);
    public static Vector3 CARPET_SCALE = new Vector3(1f, 1f, 1f);
    /// <summary>
    /// Furniture collider name and the two shader names; Shader.Find-style names must match a
    /// shader exactly.
    /// </summary>
    public static string FURNI_COLLIDER_NAME = "good";
    public static string FURNI_HYALINE_SHADER = "Transparent/Diffuse";
    public static string FURNI_SELECT_SHADER = "Transparent/Cutout/Diffuse";
    public static Vector3 DCT_DEVIANT = new Vector3(0f, 1f, 0f);
    public static float FURNI_TEST_SCALE = 0.6f;
    /// <summary>
    /// Food, water and clean each share the same outdoor limit of 20.
    /// </summary>
    public static int OUTDOOR_FOOD_LIMIT = 20;
    public static int OUTDOOR_WATER_LIMIT = 20;
    public static int OUTDOOR_CLEAN_LIMIT = 20;
    /// <summary>
    /// Unity layers run from 0 to 31; the mask bit for layer 9 is 1 &lt;&lt; 9, which is 512.
    /// </summary>
    public static int CLOTH_FOOT_LAYER = 9;

    /// <summary>
    /// Coins land in a ring between radius 3 and radius 5, at a height of 4.
    /// </summary>
    public static float COINFALLDOWNAREAMIN = 3f;					//小狗掉落金币的区域半径范围的最小半径
    public static float COINFALLDOWNAREAMAX = 5f;					//小狗掉落金币的区域半径范围的最大半径
    public static float COINFALLDOWNHEIGHT = 4f;					//小狗掉落金币的区域半径范围的高度
    public static float COIN_CANCEL_RIGIDBODY_TIME = 1f;
    /// <summary>
    /// One silver is worth 5 copper and one gold is worth 10 copper. Each exp colour and maturity
    /// drop is worth 1.
    /// </summary>
    public static int COINFACEVALUE_COPPER = 1;						//小狗掉落铜币的价值
    public static int COINFACEVALUE_SILVER = 5;						//小狗掉落银币的价值
    public static int COINFACEVALUE_GOLD = 10;						//小狗掉落金币的价值
    public static int EXPFACEVALUE_RED = 1;							//小狗掉落的红色经验对应值
    public static int EXPFACEVALUE_BLUE = 1;						//小狗掉落的蓝色经验对应值
    public static int EXPFACEVALUE_GREEN = 1;						//小狗掉落的绿色经验对应值
    public static int MATURITYFACEVALUE = 1;					//小狗掉落的成熟度对应值
    /// <summary>
    /// This count is a const and the following cap of 99 is a static field, so only the cap can be
    /// changed at runtime.
    /// </summary>
    public const int COIN_FALLDOWN_TIME = 30;
    public static int COIN_FALLDOWN_START_VALUE = 99;				//小狗掉落金币的最大量

    //小狗金币掉落
    public static float COIN_COLLECT_DIS = 12f;						//当局小狗爪子到金币多少米时，会收取金币
    /// <summary>
    /// A screen target area 183 wide (142 to 325) and 62 tall (886 to 948).
    /// </summary>
    public static Vector2 COIN_MOVE_TARGET_OF_SCREEN_LB = new Vector2(142f, 886f);							//掉落的货币在窗口中移动的目的地左下角
    public static Vector2 COIN_MOVE_TARGET_OF_SCREEN_RT = new Vector2(325f, 948f);							//掉落的货币在窗口中移动的目的地右上角
    public static float DROP_COIN_COLLECT_3DSPEED = 45f;							//掉落的东西在3维屏幕上移动的速度
    public static float DROP_GOODS_COLLECT_3DSPEED = 40f;							//小狗掉落的经验和成熟度在3维屏幕上移动的速度
    /// <summary>
    /// The 2D speed of 1100 is far above the 3D speeds of 45 and 40, which suits screen-pixel
    /// units.
    /// </summary>
    public static float DROP_COLLECT_2DSPEED = 1100f;							//小狗掉落的东西在2维屏幕上移动的速度

    public const string ATTRIBUTE_COIN_NAME = "drop_coin_attribute";				//属性掉金币的货币描述名
    /// <summary>
    /// Attribute drops use a multiplier of 3. The weight array has 11 entries, indices 0 to 10,
    /// summing to 41, with 0 at index 0 and 10 at index 1.
    /// </summary>
    public const int COIN_ATTRIBUTE_MULTIPLE = 3;									//属性掉金币的货币倍率
    public static int[] COIN_ATTRIBUTE_PRO = new int[] { 0, 10, 8, 7, 5, 4, 3, 1, 1, 1, 1 };							//属性掉金币的概率

    /// <summary>
    /// Drop description names; each is a distinct string beginning with "drop_".
    /// </summary>
    public const string NORMAL_DROP_COIN_NAME = "drop_coin_normal";				//交互中掉落的普通金币的货币描述名
    public const string NORMAL_DROP_EXP_NAME = "drop_exp_normal";					//交互中掉落的普通经验的货币描述名
    public const string FURNI_DROP_MATURITY_NAME = "drop_maturity_furni";			//家具中掉落的成熟度描述名
    public const string FURNI_DROP_COLLECT_NAME = "drop_collect_furni";			//家具尺寸改变中掉落的经验值描述名

    //探索
    public static string PARK_CATCH_ANIMALS_PROP = "在(0)里抓到了:(1)";
    public static string PARK_CATCH_NOTHING_PROP = "在(0)里搜寻了半天,什么都没有找到!";

    /// <summary>
    /// Rope-skip announcer words for the start, speeding up, faster change and the varying-speed
    /// mode.
    /// </summary>
    public static string RS_WORD_GAMESTART = "开始";
    public static string RS_WORD_FASTER = "加快！";
    public static string RS_WORD_ACC_FASTER = "加速变化！";
    public static string RS_WORD_VARYINGSPEED_MODE = "变速模式！";
    /// <summary>
    /// Hint texts for the mini-games, keyed by the prefixes RS, TC, HB, PB and TP.
    /// </summary>
    public static string RS_WORD_GAME_PROP = "单击屏幕让狗狗跳起，碰到绳子就算输！";
    public static string TC_WORD_GAME_PROP = "按住碎饼扔给狗狗！狗狗接不住就算输！注意风向！";
    public static string HB_WORD_GAME_PROP = "当球靠近时点击球球，落地或飞过就算输！";
    public static string PB_WORD_GAME_PROP = "推球游戏提示！";
    public static string GC_WORD_GAME_PROP = "";
    /// <summary>
    /// End-of-round texts: record, best score, score and reward words, a nothing-won note, and the
    /// replay prompt with its out-of-toys variant.
    /// </summary>
    public static string GAME_WORD_NEW_RECORD = "新纪录！";
    public static string GAME_WORD_NEW_RECORD_ICON = "新纪录：";
    public static string GAME_WORD_OLD_RECORD_ICON = "最高得分：";
    public static string GAME_WORD_SCORE_ICON = "得分：";
    public static string GAME_WORD_YOUGET = "您获得了：";
    public static string GAME_WORD_POINT = "点";
    public static string GAME_WORD_YOUGETNOTHING = "本次没有获得奖励，请再接再厉！";
    public static string GAME_WORD_PLAYEREXP = "爱心经验值";
    public static string GAME_WORD_REPLAY = "是否再玩一次？";
    public static string GAME_WORD_REPLAY_WITHOUT_NOT_ENOUGH_TOY = "您没有足够的玩具，请去商城购买！";
    public static string TP_WORD_GAME_PROP = "恭喜！获得抽奖机会！点击即可抽奖！";


    /// <summary>
    /// Maturity drop names for touching, food, water and cleaning.
    /// </summary>
    public const string DOG_TOUCH_MATURITY_NAME = "drop_maturity_dogtouch";				//狗狗在跟人玩耍中掉落的成熟度描述名
    public const string DOG_FOOD_MATURITY_NAME = "drop_maturity_dogfood";					//狗狗在吃东西中掉落的成熟度描述名
    public const string DOG_WATER_MATURITY_NAME = "drop_maturity_dogwater";				//狗狗在喝水中掉落的成熟度描述名
    public const string DOG_CLEAN_MATURITY_NAME = "drop_maturity_dogclean";				//狗狗在洗澡中掉落的成熟度描述名
    public const int GESTRUE_POINT_RANGE = 100;											//手势认识的误差范围
    public static Vector3 FURNI_POINT_OUT_OFFEST = new Vector3(0f, 4f, -2f);
    public static float SHOW_FURNI_POINT_OUT_TIME = 2f;

    /// <summary>
    /// Held as byte, so each must stay at or below 255; MaxChatAllowInput at 140 is the largest of
    /// them.
    /// </summary>
    public const byte L2_Vel_Scroll_ShowItem_Count = 5;													//二级界面下拉滚动条的每次显示的条目数
    public const byte L2_Vel_Scroll_Max_Page_Count = 20;
    public const byte Max_Chat_Text_length = 15;
    public const byte Max_Signture_Length = 20;
    public const int CREATE_ANIMAL_TIME = 10;
    public const byte Login_Scroller_Word_Per_Second = 10;
    public const int Game_User_Id = 0;
    public const int Max_CareValue = 100;
    /// <summary>
    /// 348000 needs int; it would not fit in the byte or short types used nearby.
    /// </summary>
    public const int ChangeIconGoldNum = 348000;
    public const int MaxSaveAccountData = 5;
    public const byte MaxShopItemPage = 5;
    public const byte MaxPlayerDogsPage = 10;
    public const byte MaxDogsListItemPage = 4;
    public const byte MaxChangeCityAllowInput = 14;
    public const byte MaxChatAllowInput = 140;

    //道具的参数
    public static int FURNI_DROP_ANGLE_RANG = 60;	//掉落的随机数的范围，如果范围越大，小狗身体的任意方向都可以掉落

    //指定家具数据
    public static int[,] FUNRI_COLLECT_CHARGE = new int[,] { { 30, 1 }, { 120, 2 }, { 120, 10 } };
    public static float EFFECT_PLAY_TIME = 2f;
    public static int ICON_COLOR_WHEN_NONE = 80;					//当部件的品质低于等于此值时，图片为灰色标识
    /// <summary>
    /// 255 is the top of a byte colour channel.
    /// </summary>
    public static int LOAD_BG_COLOR_PRE = 255;				//读取界面的背景的颜色深浅比利
    public const float DropThingDeltaValue = 0.1f;
    /// <summary>
    /// The interrupt restart wait is 300.
    /// </summary>
    public static int NET_INTERRUPT_WAITE_RESTART_TIME = 300;
    /// <summary>
    /// Mood cap of 100 and 20 touches for full mood. Touch, eat and clean each drop 1 exp and 0
    /// maturity.
    /// </summary>
    public static int FULL_MOOD_TOUCH_TIME = 20;
    public static int DOG_MOOD_UP_LIMITED = 100;
    public static int DOG_TOUCH_FOR_EXP_DROP = 1;
    public static int DOG_TOUCH_FOR_MATURITY_DROP = 0;

    public static int DOG_EAT_FOR_EXP_DROP = 1;
    public static int DOG_EAT_FOR_MATURITY_DROP = 0;

    public static int DOG_CLEAN_FOR_EXP_DROP = 1;
    public static int DOG_CLEAN_FOR_MATURITY_DROP = 0;

    /// <summary>
    /// At 15 minutes a point, an hour restores 4 points and 10 points take 150 minutes.
    /// </summary>
    public static int Energy_Resume_Time = 15;	//多少分钟恢复一点体力
    /// <summary>
    /// Send limits for coin and exp drops as time and count pairs: 30 and 20 for dog coins, 30 and
    /// 100 for furniture coins, and 30 and 10 for furniture exp.
    /// </summary>
    public static float SENDDROPMSGTOSERVER_TIMELIMIT = 7.0f;

    public static float SENDCOINMSGTOSERVER_TIMELIMIT_DOG = 30.0f;
    public static float SENDCOINMSGTOSERVER_COUNTLIMIT_DOG = 20.0f;

    public static float SENDCOINMSGTOSERVER_TIMELIMIT_FURNIDROP = 30.0f;
    public static float SENDCOINMSGTOSERVER_COUNTLIMIT_FURNIDROP = 100.0f;

    public static float SENDEXPMSGTOSERVER_TIMELIMIT_FURNIDROP = 30.0f;
    public static float SENDEXPMSGTOSERVER_COUNTLIMIT_FURNIDROP = 10.0f;
    /// <summary>
    /// Drop and collect delays: 0.5 for furniture drops, 10 for coin collection, and 8 frames for
    /// auto-collect.
    /// </summary>
    public static float FURNI_DROP_TIME_DELAY = 0.5f;
    public static float COLLECT_COIN_DELAY = 10.0f;
    public static int COLLECT_COIN_AUTO_FRAME_DELAY = 8;

    public static float FRIENDDOG_INTERACT_TIME = 1f;						//好友 狗狗交互开始计时

    public static float CONTEST_PLAYPARTICLE_TIME = 0.5f;			//比美动画时，输赢特效播放时间
    public static float DOG_SPACE = 5f;

    public static float DOGCOINTIMEINTERVAL = 3f;		//小狗掉落的金币时间间隔
    /// <summary>
    /// Message counts: 30 in the UI, 100 in memory, loaded 10 at a time with a buffer of 10.
    /// </summary>
    public static int MESSAGE_UI_MAX_COUNT = 30;
    public static int MESSAGE_MEM_MAX_COUNT = 100;
    public static int MESSAGE_LOAD_COUNT = 10;
    public static int MESSAGE_BUFFER_COUNT = 10;

    /// <summary>
    /// Thirteen animation names, indices 0 to 12; each must match an animation name exactly.
    /// </summary>
    public static string[] PRACTICE_INSTRUCT = new string[]{"standtouch","Lplaydeadtouch","Rplaydeadtouch","Lrollovertouch","Rrollovertouch",
        "sittouch","liedowntouch","stand02","sit02","stand02_courtesy","sit02_courtesy","handstand","stand_howl" };


    public static float LOVE_CREATE_TIME = 0.5f;

    public const string LOVE_CREATE_BONE_NAME = "Bip01 Spine2";

    /// <summary>
    /// Every scene's start box runs from (-10, -20) to (10, 20), 20 by 40. Only the height differs
    /// per scene, and the park's height is slightly below zero.
    /// </summary>
    public static Vector2 HOUSE_DOGS_START_POSI_LEFT_BOTTOM = new Vector2(-10f, -20f);
    public static Vector2 HOUSE_DOGS_START_POSI_RIGHT_TOP = new Vector2(10f, 20f);
    public static float HOUSE_DOGS_START_POSI_HIGHT = 0.08810902f;
    public static Vector2 FRIENDSHOUSE_DOGS_START_POSI_LEFT_BOTTOM = new Vector2(-10f, -20f);
    public static Vector2 FRIENDSHOUSE_DOGS_START_POSI_RIGHT_TOP = new Vector2(10f, 20f);
    public static float FRIENDSHOUSE_DOGS_START_POSI_HIGHT = 0.08810902f;
    public static Vector2 BACKYARD_DOGS_START_POSI_LEFT_BOTTOM = new Vector2(-10f, -20f);
    public static Vector2 BACKYARD_DOGS_START_POSI_RIGHT_TOP = new Vector2(10f, 20f);
    public static float BACKYARD_DOGS_START_POSI_HIGHT = 0.0312494f;
    public static Vector2 KENNEL_DOGS_START_POSI_LEFT_BOTTOM = new Vector2(-10f, -20f);
    public static Vector2 KENNEL_DOGS_START_POSI_RIGHT_TOP = new Vector2(10f, 20f);
    public static float KENNEL_DOGS_START_POSI_HIGHT = 0.01811373f;
    public static Vector2 PARK_DOGS_START_POSI_LEFT_BOTTOM = new Vector2(-10f, -20f);
    public static Vector2 PARK_DOGS_START_POSI_RIGHT_TOP = new Vector2(10f, 20f);
    public static float PARK_DOGS_START_POSI_HIGHT = -0.01188767f;

    //绳子的系数---
    public static int ROPE_SKIP_CAMREA_FOV = 45;		//远近视野
    public static int ROPE_SKIP_START_SCENARIOS = 0;	//开始显示可跳的动作所在的blendshape id
    /// <summary>
    /// A 3-by-2 table whose first column, 0, 1 and 2, matches each row's index. The second column
    /// holds 5, 80000 and 10000.
    /// </summary>
    public static int[,] ROPE_SKIP_SCENARIOS = new int[,]{{0,5},{1,80000},{2,10000}}; 						//跳绳 场景轮回生成系数

    public static Vector3 ROPE_SKIP_CAMERA_POSI = new Vector3(0f, 4f, 15f);
    public static Vector3 ROPE_SKIP_CAMERA_LOOKAT_OFFSET = new Vector3(0f, 2f, 0f);

    public static int RS_ROPE_CAMERA_FOV = 45;
    /// <summary>
    /// Dog jump speed runs from 0.8 to 1.7. The click force factor is 0.7 and the click tolerance
    /// window is 0.2.
    /// </summary>
    public static float RS_ROPE_AUDIO_TIME = 60f;  //音乐播放完成，绳子加速时间，暂时设计为60s
    public static float RS_DOG_SPEED_MAX = 1.7f; // 狗狗最大跳速
    public static float RS_DOG_SPEED_MIN = 0.8f; // 狗狗最小跳速
    public static float RS_CLICK_FORCE_FACTOR = 0.7f;	//屏幕点击力度系数
    public static int ROPE_SKIP_SC_NUM = 10;	//绳子跳动游戏，需要配置的场景数
    public static float RS_REMEMBER_CLICK_TIME_RANGE = 0.2f;	//绳子变速模式在这个误差范围内点击狗狗均会跳起一次

    /// <summary>
    /// Starting at 0.7, seven steps of 0.1 would reach the 1.4 top speed. The varying-speed range
    /// of 0.2 is ten steps of 0.02.
    /// </summary>
    public static float RS_SPEEDUP_START_SPEED = 0.7f;	//绳子刚开始的加速速度
    public static float RS_SPEEDUP_ACC_GRADED = 0.1f;	//绳子加速速度的加速度梯度量
    public static float RS_ROPE_SPEED_MAX = 1.4f;	//跳绳速度最大值
    public static float RS_ROPE_SPEED_MIN = 0.3f;	//跳绳速度最小值
    public static float RS_ROPE_VARYINGSPEED_RANGE = 0.2f;	//绳子变速模式随机数上下限
    public static float RS_SPEEDVARYING_RANGE = 0.02f;	//变速模式绳子每次加速量


    public static int HEAD_BALL_CAMREA_FOV = 45; // 视野宽度
    /// <summary>
    /// A 1-by-2 table: the single row is {0, 100000}.
    /// </summary>
    public static int[,] HEAD_BALL_SCENARIOS ={ { 0, 100000 } }; // 顶球小游戏的绳子场景系数
    public static Vector3 PATTERN_POS = new Vector3(0f, 0.04f, 0f);
    public static Vector3 BABYHOUSE_DOG_POS = new Vector3(0.1427208f, 0.3000f, -0.1806882f);

    /// <summary>
    /// Ball x speed runs from 20 to 40, so ten steps of 2 cover the whole range. There are 5
    /// rounds.
    /// </summary>
    public static byte HD_Game_G_Force = 10;  // 小游戏 重力
    public static int HD_GAME_BALL_SPEED_X_MIN = 20; // 小球x轴最小速度
    public static int HD_GAME_BALL_SPEED_X_MAX = 40; // 小球x轴最大速度
    public static float HD_GAME_BALL_ACC_GRADED = 2f;	// 小球速度随时间增加梯度量
    public static byte HD_GAME_ROUND_NUM = 5; // 小游戏局数
    public static byte HD_GAME_RETURN_BALL_RANG = 4;  // 顶球游戏返回球的区域
    public static int TC_GAME_CAMERA_FOV = 45; // 扔饼干游戏视野

    /// <summary>
    /// Mail length caps: 12 for the receiver name, 8 for the title and 80 for the body.
    /// </summary>
    public static int MailBox_ReceiveName_LETTER_LIMITED = 12;
    public static int MailBox_Titile_LETTER_LIMITED = 8;
    public static int MailBox_Context_LETTER_LIMITED = 80;

    /// <summary>
    /// Notice timing: wait 3, then show for 5. Exploring costs 1 diamond.
    /// </summary>
    public static int Notice_Waittime = 3;
    public static int Notice_Showtime = 5;
    public static byte Discorver_Need_Diamond_Num = 1;

    /// <summary>
    /// The alpha is 0, so this colour is fully transparent when drawn.
    /// </summary>
    public static Color XXOO_COLOR = new Color(0.9215f, 0.6780f, 0.7333f, 0.0000f);

    public static string DefaultAccountInfo = "5e";
    public static string CurConutMainKeyStr = "sssadas";
    public static string GameDefaultSetting = "101111110000";
    /// <summary>
    /// World message timing: scroll step 0.02, a 600-second refresh period and a 12-second list
    /// refresh. Messages are capped at 60 and notes last 5.
    /// </summary>
    public static float WorldMesgScrollerMoveUpdata = 0.02f;  //世界留言滚动移动速度
    public static float WorldMesgScrollerUpdataTime = 600.0f; //世界留言刷新周期
    public static float WorldMesgListUpdataTime = 12.0f;      //世界留言列表刷新时间
    public const int WorldMesgMaxLength = 60;               //世界留言上限
    public static float WMesgNoteTime = 5f;
    /// <summary>
    /// The three-argument Color constructor sets alpha to 1, so this dark red is opaque.
    /// </summary>
    public static Color WorldMesg_COLOR = new Color(0.2f, 0f, 0f);

    /// <summary>
    /// 0.69803923, 0.5019608 and 0.06666667 are 178, 128 and 17 out of 255. RANKING_TEST_COLOR
    /// repeats the same value.
    /// </summary>
    public static Color WorldMesg_RoleName_COLOR = new Color(0.69803923f, 0.5019608f, 0.06666667f);
    public static Color MESSAGE_TEST_COLOR = Color.white;
    public static Color RANKING_TEST_COLOR = new Color(0.69803923f, 0.5019608f, 0.06666667f);


    /// <summary>
    /// 36, 154 and 240 out of 255, a blue; alpha defaults to 1.
    /// </summary>
    public static Color ChatOthers_TextColor = new Color(0.14117648f, 0.6039216f, 0.9411765f);
    public static int AD_IAD = 50;
    public static int AD_ADMOB = 50;
    /// <summary>
    /// 60 seconds allowed for connecting to the server.
    /// </summary>
    public static float CONNECT_TO_SERVER_TIME = 60.0f;


    public static string WorldMesgInputDefaultText = "快说些什么吧！";
    /// <summary>
    /// Friend add and remove confirmations; XX takes the other player's name.
    /// </summary>
    public static string ADD_FRIEND_NOTICE = "您确定想添加 XX 为你的好友吗?";
    public static string DELETE_FRIEND_NOTICE = "你确定要跟 XX 解除好友关系吗?";
    public static string CONTEST_FAIL = "比美失败!您的狗狗被鄙视了！";
    public static string NON_FRIEND_NOTE = "请先加好友";
    public static string DOG_IS_INTERACT = "狗狗正在交互";
    public static string INTERACT__NOT_Encough = "行动力不足";

    /// <summary>
    /// Uses the lowercase xx marker; the second text says one exploration chance is added per hour.
    /// </summary>
    public static string DISCOVER_TAKE_MONEY_1 = "确定要再次探索吗？\n将消耗xx个加速道具";
    public static string DISCOVER_TAKE_MONEY_2 = "提示：每小时增加1次探索机会。";

    public static string HAVENOT_DIA_TO_TASK_FINISH = "您的钻石数量不足！";
    /// <summary>
    /// The lowercase xx marker takes the number of diamonds.
    /// </summary>
    public static string TASK_FINISH_USE_DIS_TILE = "是否使用xx颗钻石立刻完成任务？";


    public static string BUY_DIAMOND_SUCCESS = "购买成功";
    public static string BUY_DIAMOND_FAIL = "购买失败";

    public static string DOG_NO_ILLNESS = "狗狗恢复了健康！";

    /// <summary>
    /// Result pairs for buying diamonds, sharing photos, sending codes and social login/logout.
    /// </summary>
    public static string SHARE_PIC_SUCCESS = "分享成功";
    public static string SHARE_PIC_FAIL = "请不要频繁的发送照片";

    public static string SEND_NOTE_SUCCESS = "发送成功";
    public static string SEND_NOTE_FAIL = "请不要频繁的分享激活码";

    public static string WB_LOGIN_SUCCESS = "登陆成功";
    public static string WB_LOGIN_FALI = "登陆失败";

    public static string WB_LOGOUT_SUCCESS = "注销成功";
    public static string WB_LOGOUT_FALI = "注销失败";

    public static string WB_SHARE_PIC_NOTE = "我在玩#心动小狗#，里面的狗狗很可爱！来一起玩吧！安卓版地址:http://get.example/dogs (@心动小狗萌宠集中营）";


    /// <summary>
    /// The invite texts put the reward at 1000 gold and the friend's trigger at level 5; these
    /// numbers live only in the text.
    /// </summary>
    public static string INVITE_NOTE_INPUT = "输入好友提供的邀请码，立刻获得1000金币奖励。发送邀请码邀请好友游戏，当好友升到5级，您就可以获得1000金币奖励！";
    public static string INVITE_NOTE_SEND = "发送邀请码邀请好友游戏，当好友升到5级，您就可以获得1000金币奖励！";
    /// <summary>
    /// Front and back parts around an invite code.
    /// </summary>
    public static string INVITE_SEND_INFO_F = "我在玩#心动小狗#，里面的狗狗很可爱！来一起玩吧！输入我的邀请码:";
    public static string INVITE_SEND_INFO_B = "，可以获得1000金币的新人奖励！安卓版地址:http://get.example/dogs";
    public static string INVITE_VERIFY_SUCCESS = "感谢您的参与！";
    public static string INVITE_VERIFY_ERROR = "邀请码无效，请检查后重新输入！";
    public static string INVITE_VERIFY_FAIL = "邀请码已经被激活，无法再次使用！";

    public static string UI_INVITE_SENDMESSAGE = "发短信";
    public static string UI_INVITE_SENDWB = "发微博";
    public static string UI_INVITE_VERTIFY = "验证";
    public static string UI_INVITE_CODE = "邀请码";

    /// <summary>
    /// Templates with numbered markers in parentheses, filled by number rather than by position. In
    /// MESSAGE_PassProposal "(2)" comes before "(1)", so a filler that went by order of appearance
    /// would swap the two dog names.
    /// </summary>
    public static string MESSAGE_FRIEND_APPLY = " (0) 想加你为好友, 你是否同意?";
    public static string MESSAGE_Send_Comment_Me = " (0) 给你发了一条评论.";
    public static string MESSAGE_Caress_Dog = " (0) 抚摸了你的狗狗,(1)(2)(3)";
    public static string MESSAGE_Food_Dog = " (0) 喂食了你的狗狗,(1)(2)(3).";
    public static string MESSAGE_Water_Dog = " (0) 喂水了你的狗狗,(1)(2)(3).";
    public static string MESSAGE_Wash_Dog = " (0) 洗了你的狗狗,(1)(2)(3).";
    public static string MESSAGE_Interactive_Dog = " (0) 和你的进行狗狗交互,(1)(2)(3).";
    public static string MESSAGE_Take_Gold = " (0) 从你家拿走了(1)个金币!";

    public static string MESSAGE_WinLbsChallenged = " (0) 在LBS挑战中获胜.";
    public static string MESSAGE_LoseLbsChallenged = " (0) 在LBS挑战中输掉了...";
    public static string MESSAGE_DogLevelUp = " 您的狗狗——(0)升级了.快去学习新动作吧！";
    public static string MESSAGE_SendMyComment = " (0) 给您发了一条评论";
    public static string MESSAGE_GoodsExpired = " (0)：物品过期!";
    public static string MESSAGE_DogEquipExpired = " (0):狗狗装备过期!";
    public static string MESSAGE_RoomSetExpired = " (0)：房屋装备过期!";
    public static string MESSAGE_BuyGoods = " 您购买了(0),花费了(1)金币~";
    public static string MESSAGE_Proposal = "(0)的狗狗(1)向您的狗狗(2)求婚";
    public static string MESSAGE_PassProposal = "(0)同意您的狗狗(2)向(1)的求婚";
    public static string MESSAGE_RejectProposal = "(0)拒绝您的狗狗(2)向(1)的求婚";
    public static string MESSAGE_BeBreakMarriaged = "(0)的狗狗(1)和您的狗狗(2)离婚";
    public static string MESSAGE_BreakMarriage = "您的狗狗(2)和(0)的狗狗(1)离婚";
    public static string MESSAGE_Copulation = "您的狗狗(2)和(0)的狗狗(1)交配";
    public static string MESSAGE_BeCopulated = "(0)的狗狗(1)和您的狗狗(2)交配";
    public static string MESSAGE_TakeCared = "(0)照顾您的狗狗(1)";
    public static string MESSAGE_Abortion = "您的狗狗(0)流产";
    public static string MESSAGE_MateAbortion = "(0)的狗狗(1)流产";
    public static string MESSAGE_BirthChild = "您的狗狗(0)生了一只小狗";
    public static string MESSAGE_MateBirthChild = "(0)的狗狗(1)生了一只小狗";
    public static string MESSAGE_BuyGoods_Diamond = " 您购买了(0),花费了(1)钻石~";

    public static string MESSAGE_RepaireGoods = " 你修复了(0),花费了(1)金币.";
    public static string MESSAGE_Recharge = " 你成功充值了 (0)！";
    public static string MESSAGE_PraiseHouse = "刚刚称赞了你的房子！";
    /// <summary>
    /// Suffixes after a player name: _0 is the text for a contest the player won and _1 for one the
    /// player lost.
    /// </summary>
    public static string MESSAGE_ContestHouse_0 = "的狗狗在比美中被您的狗狗打败了！\n您的狗狗太厉害了！";
    public static string MESSAGE_ContestHouse_1 = "的狗狗在比美中战胜了您的狗狗！\n您的狗狗被鄙视了！";

    //关闭or打开功能
    public static string OPenSettingFunctionText = "你打开了 | 功能.";
    public static string STopSettingFunctionText = "你关闭了 | 功能.";


    /// <summary>
    /// Display names of dog and player stats, ending with the word for none.
    /// </summary>
    public static string EDP_Charm = "魅力值";
    public static string EDP_Health = "健康值";
    public static string EDP_Manturity = "成长值";
    public static string EDP_Energy = "行动力";
    public static string EDP_Clean = "清洁值";
    public static string EDP_Food = "饥饿度";
    public static string EDP_Water = "口渴度";
    public static string EDP_Mood = "心情值";
    public static string EDP_Money = "金币";
    public static string EDP_Null = "无";

    /// <summary>
    /// Notice prefixes for a friend request and a reminder.
    /// </summary>
    public static string Notice_Text_Apply = "好友请求: ";
    public static string Notice_Text = "提醒: ";


    //玩家信息
    public static string Visit_Text = " 来拜访你啦！";
    public static string Message_Text = " 给你留言了.";
    public static string Present_Text = " 给你送礼物了呢.";
    public static string Attend_Text = "有人关注了你。";
    public static string Care_Text = " 有人照顾了你的狗狗呢！";
    public static string Trunpet_Run_Out_Note = "小喇叭用完了，是否需要购买？";
    public static string WorldMesg_Text_Length_Notallow = "留言不能为空.";

    public static string CatchThiefBtnText = "抓小偷";


    /// <summary>
    /// Display names of the switchable settings.
    /// </summary>
    public static string SettingWeiboFunctionName = "微博";
    public static string SettingFacebookFunctionName = "脸谱";
    public static string SettingMusicFunctionName = "背景音乐";
    public static string SettingSoundFunctionName = "音效";
    public static string SettingImageFunctionName = "个性头像";
    public static string[] SettingTextNotes = new string[] { "", "", "", "" };
    public static string FindPasswordShowText = "找回密码";
    public static string Game_Pro_User_Name = "心动小狗运营团队";


    /// <summary>
    /// X takes the gold amount. In the two success texts (0) takes the gold gained and (1) the
    /// extra from a first purchase.
    /// </summary>
    public static string ComFirmMallBuyGoldNum = "你确定要购买X金币吗？";
    public static string CashBuyGoldSuccessForFirstBuy = "兑换金币成功，获得(0)金币，首次兑换额外获得(1)金币。";
    public static string CashBuyGoldSuccess = "兑换金币成功，获得(0)金币。";

    public static string Btn_Recycle_Show_Text = "回收";
    public static string Btn_FastShop_Show_Text = "商店";
    public static string Title_Acount_Show_Text = "账号";
    public static string WannaBuyNow_Show_Text = "想现在购买吗？";

    /// <summary>
    /// Texts for a failed friend list load, finished tasks and the parental control sections.
    /// </summary>
    public static string GetNoOnlineUserWithNetFault = "网络异常，获取好友列表失败！";
    public static string TaskFinishPromot = "有已完成的任务，快去领取奖励吧！";
    public static string Parent_MailBox_Fun_Text = "邮箱";
    public static string Parent_Talk_Fun_Text = "聊天和留言";
    public static string Parent_Setting_Fun_Text = "家长控制";


    /// <summary>
    /// Chooses a device id by runtime platform each time it is read; nothing is cached, so each
    /// read repeats the native lookup.
    /// </summary>
    public static string CurMac_Code
    {
        get
        {

            // On iPhone the id comes from VersionInterface.GetUDID.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return VersionInterface.GetUDID();
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                string macCode = "testss3";
                // Reaches the current Android activity through Unity's player class, then calls
                // its GetMachineCode method for a string. If the activity has no such method, the
                // call fails at runtime instead of returning the initial value.
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                macCode = jo.Call<string>("GetMachineCode");
                return macCode;
            }
            // Every other platform, the editor included, gets this same fixed string, so all such
            // devices report one shared id.
            return "*#0000#asdadadadadada*#06#";
        }
    }

    /// <summary>
    /// An int flag set to 1.
    /// </summary>
    public static int Attribute_IS_CHN_Version = 1;

    /// <summary>
    /// Scene names as InfoExChange switches on them; the same values as the scene keys above.
    /// </summary>
    public const string Level_GAME_START = GAMESTART;
    /// <summary>
    /// Each of these is a const built from another const, so the pair can never hold different
    /// values. A string switch on Level_KENNEL matches only "Kennel" with its capital K.
    /// </summary>
    public const string Level_KENNEL = KENNEL;
    public const string Level_HOUSE = HOUSE;
    public const string Level_STREET = STREET;
    public const string Level_PARK = PARK;
    public const string Level_BACK_YARD = BACKYARD;
    public const string Level_FRIENDS_HOUSE = FRIENDSHOUSE;
    public const string Level_FRIENDS_BACK_YARD = FRIENDSBACKYARD;

    /// <summary>
    /// Named small integers for -1, 0, 1, 3, 4 and 6.
    /// </summary>
    public const int MINUS_ONE = -1;
    public const int ZERO = 0;
    public const int ONE = 1;
    public const int THREE = 3;
    public const int FOUR = 4;
    public const int SIX = 6;

    /// <summary>
    /// Ids below 20 that stand for a role or dog property instead of goods; the same numbers the
    /// task awards and the contest and street notes use (1 diamond, 2 gold, 8 maturity, 9 exp, 16 score).
    /// </summary>
    public enum ROLE_PROPERTY_ID
    {
        /// <summary>
        /// Casting an id with no member, such as 3 or 10, to this enum compiles and runs but gives
        /// an unnamed value, so a switch over it falls through to default.
        /// </summary>
        DIAMOND = 1,
        GOLD = 2,
        MATURITY = 8,
        EXP = 9,
        /// <summary>
        /// HEALTH at 11 is the one member the summary above leaves out.
        /// </summary>
        HEALTH = 11,
        SCORE = 16
    }

    /// <summary>
    /// Task ids of tutorial steps checked by name.
    /// </summary>
    public static class TUTORIAL_CUE
    {
        /// <summary>
        /// A const, so the number is copied into every check that uses it.
        /// </summary>
        public const int ClickWhoAndSeeBuyClothDetail = 1005;
    }

    /// <summary>
    /// The contest type is the scene the contest screen returns to (UIContest.mReturnSceneType).
    /// </summary>
    public enum DOGFIGHT_TYPE
    {
        /// <summary>
        /// The value is whatever integer _GAMESTREET has, so renumbering that scene changes this
        /// member with it.
        /// </summary>
        ProStreet = (int)newGameMain.GameScene._GAMESTREET
    }
}
