namespace protocol
{
    /// <summary>
    /// Explicit values in this namespace are the numbers used on the wire. Keep them unchanged when
    /// adding members.
    /// </summary>
    public enum EnumAddBuffType
    {
        EABT_Unknown = 0,	        //未知,
        EABT_AutoFeed = 1,	        //自动喂食,
        EABT_AutoTakeMoney = 2,	    //自动收取街拍收入,
    }

    /// <summary>
    /// The numbers jump in groups: level and experience 1–2, maturity 5, condition 11–14, needs
    /// 21–24, abilities 31–34. Values outside these are not defined.
    /// </summary>
    public enum EnumDogProp
    {
        EDP_Unknown = 0,	//未知
        EDP_DogLevel = 1,	//狗狗等级
        EDP_DogExp = 2,		//狗狗经验
        EDP_Maturity = 5,	//成熟度
        EDP_Health = 11,	//健康值
        EDP_Comfort = 12,	//舒适度
        EDP_Bones = 13,		//骨头数
        EDP_FetationHealth = 14,	//孕期健康值
        EDP_Food = 21,		//食物值
        EDP_Water = 22,		//水值
        EDP_Clean = 23,		//清洁值
        EDP_Intimacy = 24,	//亲密度
        EDP_Speed = 31,		//速度能力
        EDP_Stamina = 32,	//耐力能力
        EDP_Agile = 33,		//敏捷能力
        EDP_Charm = 34,		//魅力值,

    }

    public enum EnumDropInteractType
    {
        EDIT_Unknown = 0,	//未知
        EDIT_Food = 1,			//喂食
        EDIT_Water = 2,		//喂水
        EDIT_Wash = 3,			//洗澡
        EDIT_Caress = 4,		//抚摸
        EDIT_StreetEvent = 5,	//街拍事件
        EDIT_TreatIllness = 6,	//疾病治疗
        EDIT_PremierWin = 7,	//赛犬大赛胜利
        EDIT_StreetFightWin = 8,	//街斗胜利,

    }

    /// <summary>
    /// 0 is Unknown. Real equipment slots run from 1 to 6.
    /// </summary>
    public enum EnumEquipPart
    {
        EEP_Unknown = 0,	//未知
        EEP_Head = 1,			//头
        EEP_Eye = 2,		//眼睛
        EEP_Neck = 3,		//脖子
        EEP_Body = 4,	//身体
        EEP_Tail = 5,	//尾巴
        EEP_Foot = 6,	//脚,

    }

    public enum EnumFurnitureType
    {
        EFT_Unknown = 0,	//未知
        EFT_Table = 1,		//桌子
        EFT_Furnish = 2,	//家具
        EFT_DogHouse = 3,	//狗窝
        EFT_PotPlant = 4,	//盆栽,

    }

    /// <summary>
    /// The hundreds digit groups the contexts: 1xx comments, 2xx events, 3xx own records, 4xx
    /// expenses, 5xx friend requests, 6xx relationships. Note that 609 is skipped.
    /// </summary>
    public enum EnumGameLogContext
    {
        EGLC_Unknown = 0,	//未知
        EGLC_SendCommentMe = 101,	//发表关于我的评论
        EGLC_ReplyMyComment = 102,	//回复了我发表的评论
        EGLC_TreatIllness = 201,	//宠物治愈了某疾病
        EGLC_CaressDog = 202,		//抚摸了某玩偶
        EGLC_FoodDog = 203,			//喂食了某宠物
        EGLC_WaterDog = 204,		//喂水了某宠物
        EGLC_WashDog = 205,			//洗澡了某宠物
        EGLC_InteractiveDog = 206,	//互动了某宠物
        EGLC_TakeGold = 207,		//自动收取了街拍赚取的辛勤币
        EGLC_WinLbsChallenged = 208,	//街斗胜利
        EGLC_LoseLbsChallenged = 209,	//街斗失败
        EGLC_PraiseHouse = 210,			//点赞了玩家小屋
        EGLC_MatchRec = 301,		//参赛记录
        EGLC_DogLevelUp = 302,		//宠物升级
        EGLC_SendMyComment = 303,	//对街犬评论
        EGLC_ReplyOtComment = 304,	//回复了街犬评论
        EGLC_ChangeRemark = 305,	//修改了好友的备注
        EGLC_GoodsExpired = 401,		//宠物用品过期
        EGLC_DogEquipExpired = 402,		//宠物装备过期
        EGLC_RoomSetExpired = 403,		//房间布置过期
        EGLC_BuyGoods = 404,		//购买了道具
        EGLC_RepaireGoods = 405,	//修理了道具
        EGLC_Recharge = 406,		//充值
        EGLC_BuyDog = 407,			//购买了犬
        EGLC_BuyPattern = 408,      //购买了装扮
        EGLC_FriendApply = 501,		//好友申请
        EGLC_MakeProposal = 601,	//求婚了
        EGLC_PassProposal = 602,	//求婚成功
        EGLC_RejectProposal = 603,	//拒绝了求婚
        EGLC_BeBreakMarriaged = 604,	//被离婚
        EGLC_BreakMarriage = 605,		//离婚
        EGLC_Copulation = 606,			//交配了
        EGLC_BeCopulated = 607,			//被交配了
        EGLC_TakeCared = 608,			//宠物护理
        EGLC_Abortion = 610,			//查出怀孕，堕掉了
        EGLC_MateAbortion = 611,		//伴侣查出怀孕，堕掉了
        EGLC_BirthChild = 612,			//自己分娩突破，生育了宠物
        EGLC_MateBirthChild = 613,		//伴侣分娩突破，生育了宠物,

    }

    /// <summary>
    /// EGLT_Count is 7, one past the last real type. It can serve as a bound and is not a log type
    /// itself.
    /// </summary>
    public enum EnumGameLogType
    {
        EGLT_Unknown = 0,	//未知
        EGLT_CommentMe = 1,
        EGLT_Event = 2,
        EGLT_SelfRec = 3,
        EGLT_Expense = 4,
        EGLT_FriendApply = 5,
        EGLT_RelationShip = 6,	//关系好友
        EGLT_Count = 7,

    }

    public enum EnumGatherItemType
    {
        EGIT_Unknown = 0,			//未知
        EGIT_SmallAnimal = 1,		//小动物,

    }

    /// <summary>
    /// Values are grouped by range: 1–9 dog and role consumables, 11–12 toys and vehicles, 21
    /// apparel, 31–35 room decoration, 41 camera, and 51 and up for collections, chests and other
    /// items.
    /// </summary>
    public enum EnumGoodsClass
    {
        EGC_Unknown = 0,		//未知
        EGC_DogRestore = 1,		//宠物恢复类
        EGC_DogUpgrade = 2,		//宠物升级类
        EGC_DogBuffer = 3,		//宠物增益buff
        EGC_DogCare = 4,		//宠物护理
        EGC_DogTraningFood = 5,	//宠物满母乳
        EGC_DogMedic = 6,		//宠物医疗
        EGC_RoomBonus = 7,		//房间奖励
        EGC_RoleUpgrade = 8,	//主角升级
        EGC_RoleBuffer = 9,		//主角增益buff
        EGC_Toy = 11,			//玩具
        EGC_Vehicle = 12,		//交通工具
        EGC_Apparel = 21,		//衣服配饰
        EGC_Furniture = 31,		//家居
        EGC_Wallpaper = 32,		//墙纸
        EGC_Carpet = 33,		//地毯
        EGC_Floor = 34,			//地板
        EGC_House = 35,			//房子
        EGC_Camera = 41,		//相机
        EGC_Collect = 51,		//收藏品
        EGC_GatherTool = 59,		//捕捉道具
        EGC_MemberCard = 60,	//会员年卡
        EGC_Chest = 91,			//通用宝箱
        EGC_DogChest = 93,		//街拍宠物宝箱
        EGC_GoodsSet = 98,		//道具捆绑
        EGC_Others = 99,		//其它

    }

    /// <summary>
    /// The values rise with condition, from Dying at 1 to Vigorous at 5. 0 means unknown.
    /// </summary>
    public enum EnumHealthType
    {
        EHT_Unknown = 0,	//未知
        EHT_Dying = 1,	//濒临死亡
        EHT_Bad = 2,	//欠安
        EHT_Normal = 3,		//平常
        EHT_Good = 4,	//健康
        EHT_Vigorous = 5,	//强健,

    }

    public enum EnumLogoutReason
    {
        ELR_Unknown = 0,		//未知
        ELR_ServerClose = 1,	//服务器正常关闭
        ELR_UserSelfLogout = 2,	//玩家正常退出
        ELR_UserDisconnect = 3,	//玩家失去连接（客户端断线）
        ELR_DuplicateLogin = 4,	//重复登陆
        ELR_AgentNotify = 5,	//平台端通知
        ELR_AgentConnectClosed = 6,	//平台端连接关闭
        ELR_SessionOutTime = 7,		//会话超时
        ELR_GmOper = 8,				//GM后台操作,

    }

    /// <summary>
    /// 0 is Unknown. Cash, gold and gem are 1 to 3.
    /// </summary>
    public enum EnumMoneyType
    {
        EMT_Unknown = 0,
        EMT_Cash = 1,
        EMT_Gold = 2,
        EMT_Gem = 3,

    }

    public enum EnumPhysiqueType
    {
        EPT_Unknown = 0,
        EPT_Small = 1,
        EPT_Middle = 2,
        EPT_Big = 3,
        EPT_Huge = 4,

    }

    /// <summary>
    /// 99 is set apart from the in-town states 0–3. ERAS_InHome is 0, so it is also the default.
    /// </summary>
    public enum EnumRoleActState
    {
        ERAS_InHome = 0,	//在主角小屋
        ERAS_WalkDog = 1,	//正遛宠物
        ERAS_Visit = 2,		//拜访中
        ERAS_InPark = 3,    //公园探索中
        ERAS_OutDoor = 99,	//户外冒险

    }

    public enum EnumRoleProp
    {
        ERP_Unknown = 0,
        ERP_RoleLevel = 1,		//等级
        ERP_RoleExp = 2,		//经验

    }

    public enum EnumServerType
    {
        EST_Unknown = 0,
        EST_Admin = 1,
        EST_Dbcache = 2,
        EST_Logic = 3,
        EST_Branch = 4,
        EST_Fight = 5,
        EST_Map = 6,
        EST_Rank = 7,
        EST_ProxyAlloc = 8,
        EST_Proxy = 9,
        EST_Upload = 10,
        EST_Gm = 11,
        EST_AppUpdate = 12,

    }

    public enum EnumStreetEventType
    {
        ESET_Unknown = 0,
        ESET_PickMoney = 1,			//捡钱,

    }

    /// <summary>
    /// Contiguous from 1 to 39. 0 is Unknown.
    /// </summary>
    public enum EnumTaskCondType
    {
        ETCT_Unknown = 0,
        ETCT_VisitFriend = 1,		//拜访好友
        ETCT_PraiseHouse = 2,		//赞美别人的小屋
        ETCT_PraiseDog = 3,			//点赞了街拍犬
        ETCT_DogPropReach = 4,		//宠物软属性达到
        ETCT_UseGoods = 5,			//使用了道具
        ETCT_ToyInteract = 6,		//与玩具互动
        ETCT_LbsExplore = 7,		//探索了LBS地点
        ETCT_FurnitureInteract = 8,	//与家居互动
        ETCT_BuyGoods = 9,			//购买道具
        ETCT_ChangeRoleName = 10,	//修改了昵称
        ETCT_MotionLevel = 11,		//动作等级达到
        ETCT_MotionMastery = 12,	//动作熟练度达到
        ETCT_ModifyRoleInfo = 13,	//保存个人信息
        ETCT_CallDog = 14,			//召唤狗狗
        ETCT_WalkDog = 15,			//遛狗狗
        ETCT_WearDog = 16,			//给宠物穿戴的装备
        ETCT_RoomSet = 17,			//布置房间
        ETCT_RoleLevel = 18,		//玩家等级达到
        ETCT_DogNum = 19,			//宠物只数达到
        ETCT_DogInteractive = 20,	//宠物完成一次X互动
        ETCT_AskPremier = 21,		//请求赛犬大赛
        ETCT_PremierWin = 22,		//赛犬大赛胜利
        ETCT_TriggerStreetEvent = 23,	//触发街拍事件
        ETCT_RelationShip = 24,			//达到好友关系
        ETCT_FurnitureInteractSpeed = 25,	//完成一件家具互动领取奖励
        ETCT_FriendNum = 26,		//好友数量达到
        ETCT_StealFurnitureDrop = 27,	//偷取家居掉落
        ETCT_CaptureSmallAnimalInHome = 28,	//在家捕捉小动物
        ETCT_CollectSmallAnimalNum = 29,	//收集小动物
        ETCT_RoomSetNum = 30,				//完成n件家具数量布置
        ETCT_SpecialStreetEvent = 31,		//触发指定街拍事件
        ETCT_CollectGoods = 32,			//累计收集到道具(对于在条件编辑进度恒量时使用)
        ETCT_GetGoldFromSelfFurniture = 33,	//从自己家家具中获得X次辛勤币
        ETCT_SharePhoto = 34,				//分享照片到微博
        ETCT_GiveAppScore = 35,				//给游戏商店评分
        ETCT_GameScore = 36,				//游戏商店评分
        ETCT_StreetFightWin = 37,			//街斗胜利
        ETCT_MessageInvite = 38,			//通过短信成功邀请好友
        ETCT_UploadRolePhoto = 39,			//修改玩家头像
    }

    /// <summary>
    /// 0 means update every section. The other values each name a single section.
    /// </summary>
    public enum EnumUserDogUpdType
    {
        EUDUT_All = 0,
        EUDUT_DogBase = 1,
        EUDUT_StateInfo = 2,
        EUDUT_LevelInfo = 3,
        EUDUT_GlobalProp = 4,
        EUDUT_CareProp = 5,
        EUDUT_GameProp = 6,
        EUDUT_MatchInteraction = 7,
        EUDUT_MarryInfo = 8,
    }

    /// <summary>
    /// 1–15 are ways of gaining goods, 61–74 are ways of losing them, and 101 is a renewal. 66 and
    /// 70–72 are not defined.
    /// </summary>
    public enum EnumUserGoodsInOutMode
    {
        EUGIOM_Unknown = 0,

        EUGIOM_MallBuy = 1,		//商城购买
        EUGIOM_TradeGet = 2,	//交易获得
        EUGIOM_SysPresent = 3,	//系统赠送
        EUGIOM_PlayerPresent = 4,
        EUGIOM_TaskGet = 5,		//任务获得
        EUGIOM_DropDown = 6,	//掉落
        EUGIOM_EquipDown = 7,	//装备卸下
        EUGIOM_RoomUnset = 8,	//房间取消布置
        EUGIOM_ChestOpen = 9,	//宝箱打开
        EUGIOM_SysBack = 10,	//系统回馈
        EUGIOM_ActiveCard = 11,	//年卡激活
        EUGIOM_EventGet = 12,	//街拍事件
        EUGIOM_ExchangeIn = 13,	//兑换换入
        EUGIOM_MailAttachRecv = 14,		//附件领取
        EUGIOM_LuckyDraw = 15,	//幸运抽奖

        EUGIOM_GoodsUse = 61,	//道具使用
        EUGIOM_TradeOut = 62,	//交易付出
        EUGIOM_GoodsBack = 63,
        EUGIOM_PresentPlayer = 64,
        EUGIOM_TaskOut = 65,	//任务付出
        EUGIOM_EquipUp = 67,	//装备穿戴
        EUGIOM_RoomSet = 68,	//房间布置
        EUGIOM_SysAdjust = 69,	//系统调整
        EUGIOM_ExchangeOut = 73,	//兑换换出
        EUGIOM_MailAttachSend = 74,		//附件发送

        EUGIOM_Renew = 101,	//续费
    }

    /// <summary>
    /// As with the other update-type enums, 0 means All.
    /// </summary>
    public enum EnumUserInfoUpdType
    {
        EUIUT_All = 0,
        EUIUT_LoginInfo = 1,
        EUIUT_AccountInfo = 2,
        EUIUT_OnlineInfo = 3,
        EUIUT_State = 4,
        EUIUT_GagState = 5,
    }

    /// <summary>
    /// EURT_Count is 6, one past the last real ranking type.
    /// </summary>
    public enum EnumUserRankType
    {
        EURT_Unknown = 0,
        EURT_VisitedNum = 1,		//被拜访数
        EURT_HouseValue = 2,		//小屋价值
        EURT_UserLevel = 3,			//玩家等级
        EURT_PraisedNum = 4,		//被点赞数
        EURT_PremierWinNum = 5,		//赛犬大赛胜利次数
        EURT_Count = 6,

    }

    /// <summary>
    /// Both All at 0 and AllIns at 1 appear, ahead of the section-specific values.
    /// </summary>
    public enum EnumUserRoleUpdType
    {
        EURUT_All = 0,
        EURUT_AllIns = 1,
        EURUT_RoleBase = 2,
        EURUT_Money = 3,
        EURUT_LevelInfo = 4,
        EURUT_ActionInfo = 5,
        EURUT_HouseInfo = 6,
        EURUT_UnlockInfo = 7,
        EURUT_LBS = 8,
        EURUT_StaticNum = 9,
        EURUT_ActState = 10,
    }

    //--------------------------------------------------

    public struct PtAddBuffInfo
    {
        /// <summary>
        /// Declared as an int rather than EnumAddBuffType. Cast it before comparing with that enum.
        /// </summary>
        public int AddBuffType;	//加Buff类型
        public string AddBuffName;	//加Buff名称
        /// <summary>
        /// Free text that describes the care value added.
        /// </summary>
        public string DogPropAdd;	//养成值增加情况
        public int SpecialAddVal;	//特别增加的数值
        public string Remark;	//描述
    }

    //狗狗定价
    public struct PtCntDogMallInfo
    {
        /// <summary>
        /// The three prices sit side by side, one for each currency in EnumMoneyType.
        /// </summary>
        public int DogItemID;	//狗狗配置ID
        public int CurrCashPrice;	//当前定价（现金）
        public int CurrGoldPrice;	//当前定价（辛勤币）
        public int CurrGemPrice;	//当前定价（内点）
    }
    //道具定价
    public struct PtCntGoodsMallInfo
    {
        public string ViewClass;	//正在查看的道具分类
        public int GoodsID;	//道具配置表ID
        public byte NeedMallLevel;	//需要的商城等级
        public int CurrCashPrice;	//当前定价（现金）
        public int OldCashPrice;	//以前定价（现金）
        public int CurrGoldPrice;	//当前定价（辛勤币）
        public int OldGoldPrice;	//以前定价（辛勤币）
        public int CurrGemPrice;	//当前定价（内点）
        public int OldGemPrice;	//以前定价（内点）
        /// <summary>
        /// These flags use 1 for yes and 2 for no, not 0 and 1. A zero here matches neither value.
        /// </summary>
        public byte IsDiscount;	//是否折扣商品，1-是，2-否
        public byte IsHotSell;	//是否热销商品，1-是，2-否
        public byte IsNewSell;	//是否新品，1-是，2-否
    }

    public struct PtCntLbsAddrExploreInfo
    {
        public int LbsAddrID;	//LBS地点ID
        public string C_Continent;	//归属洲
        public string C_Country;	//归属国家
        public string C_City;	//归属市
        public int ExploredNum;	//被探索量
        public byte C_LbsPosLevel;	//地点等级
        /// <summary>
        /// A nested struct, so it is copied along with the record.
        /// </summary>
        public PtCntLbsPosUserInfo LordUser;	//lbs地点中领主玩家信息
        /// <summary>
        /// Kept as a string, like every time field in these records.
        /// </summary>
        public string LastTakeIncomeTime;

    }
    public struct PtCntLbsPosUserInfo
    {
        public int UserID;	//玩家ID
        public string RoleName;	//玩家昵称
        public byte Level;	//玩家等级
        public byte Gender;	//性别
        public string Icon;	//头像
        public int FollowUserDogID;	//正在跟随的狗狗编号
        public string DogNickName;	//狗狗昵称
        public int DogItemID;	//狗狗配置ID
        public byte DogLevel;	//狗狗等级
        public string OperTime;	//当前操作时间
    }
    public struct PtCntMailAttachSendInfo
    {
        public int GoodsID;	//道具配置ID
        public string UniqueID;	//道具标识ID
        public int Num;	//数量
    }
    //装扮定价
    public struct PtCntPatternMallInfo
    {
        public int PatternID;	//装扮配置ID
        public int CurrCashPrice;	//当前定价（现金）
        public int CurrGoldPrice;	//当前定价（辛勤币）
    }

    public struct PtCntStreetDogInfo
    {
        public int UserID;			//主人ID
        public int HouseNo;			//小屋门牌
        public string RoleName;		//主人昵称
        public byte Gender;			//性别
        public string Icon;			//头像
        public byte Level;			//等级
        public int C_HouseWorth;	//小屋价值
        public int UserDogID;		//玩家狗狗编号
        public int DogItemID;		//狗狗ID
        public string GetTime;		//拥有时间
        public string C_DogNickName;	//狗狗昵称
        public byte C_DogGender;		//性别
        public byte C_DogLevel;			//等级
        /// <summary>
        /// A raw byte. Its values line up with MarriageState from 0 to 3.
        /// </summary>
        public byte MarryState;			//婚配状态
        public int PraisedTimes;		//被赞美次数
        public int DogScore;		//宠物评分
        public byte MotionCount;	//动作数
        public int C_DogEquipWorth;	//装备价值
        /// <summary>
        /// Declared as a struct, the same way as in PtCntUserDogInfo.
        /// </summary>
        public PtCntUserDogEquipList EquipList;
        public PtCntUserDogPatternList PatternList;
    }

    public struct PtCntStreetEventInfo
    {
        public int HouseNo;	//事件于哪户小屋触发
        public int EventID;	//事件ID
        public EnumStreetEventType EventType;	//事件类型
        /// <summary>
        /// A short, so the bone cost is limited to 32767.
        /// </summary>
        public short ConsumeBones;	//事件耗费骨头数
    }

    public struct PtCntStreetLodgerInfo
    {
        public int UserID;	//玩家编号
        public string RoleName;	//玩家昵称
        public int HouseNo;	//小屋门牌
        public byte Gender;	//性别
        public string Birthday;	//生日
        public int C_Age;	//年龄
        public string Country;	//国家
        public string City;	//城市
        public string Icon;	//头像
        public byte Level;	//等级
        public int HouseID;	//小屋风格编号
        public string DogItemIdSet;	//狗狗风格ID序列
        /// <summary>
        /// The yes or no value comes from EnumYesOrNo.
        /// </summary>
        public byte C_IsOnline;	//是否在线，见枚举:EnumYesOrNo
    }

    public struct PtCntUserAddBuffInfo
    {
        public int AddBuffType;	//加Buff类型
        public int TargetDogID;	//指定加成于哪只狗狗
        /// <summary>
        /// Expiry as a string.
        /// </summary>
        public string ExpireTime;	//到期时间
    }

    public struct PtCntUserAttentToInfo
    {
        public int AttentToUserID;	//关注的玩家编号
        public string AddTime;	//添加时间
        public string Explain;	//说明
        public string RoleName;	//玩家昵称
        public int HouseNo;	//小屋门牌
        public byte Gender;	//性别
        public string Birthday;	//生日
        public int C_Age;	//年龄
        public string Country;	//国家
        public string City;	//城市
        public string Icon;	//头像
        public byte Level;	//等级
        public string DogItemIdSet;	//狗狗风格ID序列
        public byte C_IsOnline;	//是否在线，见枚举:EnumYesOrNo
    }

    public struct PtCntUserBroadCommentInfo
    {
        public long BroadID;	//广播编号
        public int CommentID;	//评论编号
        public int SendUserID;	//发表评论的玩家编号
        public string SendRoleName;	//发表评论的玩家昵称
        /// <summary>
        /// A byte flag with no comment. Its values are not stated here.
        /// </summary>
        public byte SendIsVip;
        public string SendMemberExpireTime;
        public byte SendGender;	//发表评论的玩家性别
        public string SendIcon;	//发表评论的玩家头像
        public byte SendLevel;	//发表评论的玩家等级
        public string CommentContext;	//评论内容
        public string SendTime;	//广播发表时间
        /// <summary>
        /// The state code comes from EnumDataState.
        /// </summary>
        public byte State;	//广播状态，见枚举：EnumDataState
    }

    public struct PtCntUserBroadInfo
    {
        public long BroadID;	//广播编号
        public string LangType;	//语言类型
        public int SendUserID;	//发表广播的玩家编号
        public string SendRoleName;	//发表广播的玩家昵称
        public byte SendIsVip;
        public string SendMemberExpireTime;
        public byte SendGender;	//发表广播的玩家性别
        public string SendIcon;	//发表广播的玩家头像
        public byte SendLevel;	//发表广播的玩家等级
        public string BroadContext;	//广播内容
        public string SendTime;	//广播发表时间
        public byte State;	//广播状态，见枚举：EnumDataState
        public string StateChangeTime;	//广播状态改变时间
        /// <summary>
        /// The yes or no value comes from EnumYesOrNo.
        /// </summary>
        public byte SetTop;	//是否已置顶，见枚举：EnumYesOrNo
        public string SetTopTime;	//置顶时间
        public int C_CommentCount;	//评论数量
    }

    public struct PtCntUserDogEquipInfo
    {
        public int EquipID;	//装备配置ID
        public string UniqueID;	//装备标识
        public string ExpireTime;	//到期时间
        public string C_EquipName;	//装备名称
        /// <summary>
        /// A typed enum, so 0 means EEP_Unknown.
        /// </summary>
        public EnumEquipPart C_EquipPart;	//穿戴部位
    }
    public struct PtCntUserDogInfo
    {
        public int UserDogID;		//玩家狗狗编号
        public int DogItemID;		//狗狗配置ID
        public string C_DogName;	//狗狗名称
        public byte C_Breed;		//种属
        public string C_Icon;		//头像
        /// <summary>
        /// A byte. Quality is also a byte in PtDogInfo.
        /// </summary>
        public byte C_Quality;		//形态品质
        public EnumPhysiqueType C_Physique;	//形态体格
        public int Generations;		//繁殖代数
        /// <summary>
        /// Here 0 means purebred and 1 means not purebred. This is the opposite polarity from the
        /// 1/2 flags in other records.
        /// </summary>
        public byte NoFullBlood;	//非纯种，0-纯种，1-非纯种
        public string GetTime;		//拥有时间
        public string NickName;		//昵称
        public byte Gender;			//性别
        public byte Traits1;		//性格特征1
        public byte Traits2;		//性格特征2
        public byte Traits3;		//性格特征3
        public byte State;			//养成状态
        public byte Level;			//等级
        public int Exp;				//当前经验
        public int C_UpgradeExp;	//升级所需经验
        public int Maturity;		//成熟度
        public int C_MaxMaturity;	//最大成熟度
        public byte C_Luck;			//幸运值
        public byte Health;			//健康值
        public EnumHealthType C_HealthType;		//健康类型
        /// <summary>
        /// A percentage. When the health value falls to this rate, the dog falls ill.
        /// </summary>
        public byte C_RateForIllness;			//健康值为该百分比时会患病
        public int Illness;			//生病值
        public string GetIllnessTime;			//患病时间
        public byte C_Comfort;		//舒适度
        /// <summary>
        /// Bones and their cap are shorts, with a maximum of 32767.
        /// </summary>
        public short C_MaxBones;	//骨头存储上限
        public short Bones;			//骨头数
        public string LastBonesCalcTime;		//上次骨头时间计算时间
        public byte Food;			//食物值
        /// <summary>
        /// Each DuceSpeed is the amount lost per 24 hours, stored in a byte. A dog with
        /// FoodDuceSpeed 20 loses 20 food in a day.
        /// </summary>
        public byte C_FoodDuceSpeed;			//每24小时减少的食物值
        public byte Water;			//水值
        public byte C_WaterDuceSpeed;			//每24小时减少的水值
        public byte Clean;			//清洁值
        public byte C_CleanDuceSpeed;			//每24小时减少的清洁值
        public byte Intimacy;		//亲密度
        public byte C_IntimacyDuceSpeed;		//每24小时减少的亲密度
        public short C_Speed;		//速度能力
        public short C_Stamina;		//耐力能力
        public short C_Agile;		//敏捷能力
        public int C_Charm;			//魅力值
        public int PraisedTimes;	//被赞美次数
        public int DogScore;		//宠物评分
        public int PremierWinNum;	//赛犬大赛胜利的次数
        /// <summary>
        /// A raw byte. Its values line up with MarriageState from 0 to 3.
        /// </summary>
        public byte MarryState;		//婚配状态
        public int MateUserID;		//伴侣玩家编号
        public int MateUserDogID;	//伴侣狗狗编号
        public string LastMarryTime;//上次结婚时间
        public byte MarryTimes;		//婚配次数
        public string LastDivorceTime;			//上次离婚时间
        public string LastFetationTime;			//上次怀孕时间
        public byte FetationTimes;	//怀孕次数
        public byte FetationHealth;	//孕期当前健康值
        public string LastParturitionTime;		//上次分娩时间
        public byte ParturitionTimes;//分娩次数
        public PtCntUserDogEquipList EquipList;
        public PtCntUserDogPatternList PatternList;
        public PtCntUserDogMotionList MotionList;
    }

    public struct PtCntUserDogMotionInfo
    {
        /// <summary>
        /// Motion ids are shorts here, in PtDogMotionInfo and in PtDogMotionLevelInfo. Keep the
        /// three the same.
        /// </summary>
        public short MotionID;	//动作配置ID
        public string C_MotionName;	//动作名称
        public byte Level;			//等级
        public int SkillExp;	//技能经验
        public int C_SkillExpLimit;	//技能经验上限
        public string UpgradeTime;	//升级时间

    }
    public struct PtCntUserDogPatternInfo
    {
        public int PatternID;	//装扮配置ID
        public string C_PatternName;	//装扮名称
        public byte C_PatternType;	//装扮类型
        /// <summary>
        /// Holds the bound vertex data as a string.
        /// </summary>
        public string PatternPos;	//绑定的顶点数据
        /// <summary>
        /// The yes or no value comes from EnumYesOrNo.
        /// </summary>
        public byte BornPattern;	//是否自带，见枚举：EnumYesOrNo
        public string ExpireTime;	//到期时间
        public string DrawTime;		//绘制时间
    }

    public struct PtCntUserFansInfo
    {
        public int FansUserID;		//粉丝玩家编号
        public string AddTime;		//添加时间
        public string RoleName;		//玩家昵称
        public int HouseNo;			//小屋门牌
        public byte Gender;			//性别
        public string Birthday;		//生日
        public int C_Age;			//年龄
        public string Country;		//国家
        public string City;			//城市
        public string Icon;			//头像
        public byte Level;			//等级
        public string DogItemIdSet;	//宠物风格ID序列
        public byte C_IsOnline;		//是否在线
    }

    public struct PtCntUserFriendInfo
    {
        public int FriendUserID;	//成为好友的玩家编号
        public string AddTime;		//添加时间
        public string AddSource;	//添加来源，见枚举:EnumUserFriendAddSource
        /// <summary>
        /// RelationShip is this player's goodwill, and RelationShipToMe is the reverse direction.
        /// They are two separate values.
        /// </summary>
        public int RelationShip;	//好感度
        public byte C_TodayInteractiveAddRelationShipTimes;	//今日通过宠物互动增加了好感度的次数
        public byte C_RelationShipLevel;					//关系等级
        public string C_RelationShipName;					//关系等级名称
        public string RoleName;		//玩家昵称
        public byte IsVip;			//启用VIP
        /// <summary>
        /// An empty string means the VIP status never expires.
        /// </summary>
        public string MemberExpireTime;//VIP到期时间，空表示永久有效
        public int HouseNo;			//小屋门牌
        public byte Gender;			//性别
        public string Birthday;		//生日
        public int C_Age;			//年龄
        public string Country;		//国家
        public string City;			//城市
        public string Icon;			//头像
        public byte Level;			//等级
        public string DogItemIdSet;	//宠物风格ID序列
        public int RelationShipToMe;//好感度对你
        public byte C_RelationShipToMeLevel;	//关系等级对你
        public string C_RelationShipToMeName;	//关系等级名称对你（好感度对你）
        public byte C_IsOnline;		//是否在线
    }

    public struct PtCntUserGameLogInfo
    {
        public EnumGameLogType LogType;
        public int RelatedUserID;	//相关玩家编号
        public string RelatedRoleName;	//相关玩家昵称
        public byte RelatedGender;		//相关玩家性别
        public string RelatedIcon;		//相关玩家头像
        public byte RelatedLevel;		//相关玩家等级
        public string LogTime;			//发生时间
        public EnumGameLogContext LogContext;	//行为上下文，见枚举:EnumGameLogContext
        public string LogParam;			//行为参数（按上下文类型变化）
        /// <summary>
        /// A short here, while PtCntUserBroadCommentInfo stores CommentID as an int.
        /// </summary>
        public short CommentID;			//评论编号
        public string CommentMsg;		//评论类容
        public byte FriendAudited;		//好友验证段，见枚举：EnumYesOrNo
    }

    public struct PtCntUserGatherInfo
    {
        public int GatherItemID;	//采集物配置ID
        public int GatherNum;		//采集物数量
        public string LastGatherTime;	//最近采集物的时间

        public int HomeTakeNum;	//累计被取量
        public string LastHomeTakeTime;	//最近被取的时间
    }

    public struct PtCntUserGoodsInfo
    {
        /// <summary>
        /// Despite the comment, this id is an int. The per-item identity is the UniqueID string.
        /// </summary>
        public int GoodsID;	//道具标识ID
        public string UniqueID;	//唯一ID
        /// <summary>
        /// Depending on the item, this is either a count or a duration.
        /// </summary>
        public int Num;		//数量或时长
        public string ExpireTime;	//到期时间
        public string C_GoodsName;	//道具名称
        public EnumGoodsClass C_GoodsClass;	//道具类型
        public int C_SortOrder;		//排序号
        /// <summary>
        /// The yes or no value comes from EnumYesOrNo.
        /// </summary>
        public byte C_HasExpired;	//是否过期，见枚举:EnumYesOrNo
    }

    public struct PtCntUserInfo
    {
        public int UserID;		//玩家编号
        public string LoginName;//登录名
        public string PlatKey;	//平台帐号Key
        public string RegTime;	//注册时间
        public string EMail;//登录邮箱
        public string IdentityCard;//证件号码
        public int Cash;		//现金
    }

    public struct PtCntUserMailAttachInfo
    {
        /// <summary>
        /// Numbering starts at 1, so 0 is not a valid attachment.
        /// </summary>
        public byte AttachID;	//附件编号，从1开始编号
        public int GoodsID;	//道具配置ID
        public string UniqueID;	//道具标识ID
        public int Num;	//数量或时长
        public string ExpireTime;	//道具到期时间
        /// <summary>
        /// This flag is 0 for no and 1 for yes, unlike HasAttach in the mail record, which uses 1
        /// and 2.
        /// </summary>
        public byte IsTaked;	//是否已领取，0-否，1-是
    }

    public struct PtCntUserMailInfo
    {
        public long MailID;	//邮件编号
        public int SendUserID;	//发件玩家编号
        public string SendRoleName;	//发件玩家昵称
        public byte SendGender;	//发件玩家性别
        public string SendIcon;	//发件玩家头像
        public string Title;	//标题
        public string Context;	//正文
        /// <summary>
        /// 1 means yes and 2 means no. A zero matches neither.
        /// </summary>
        public byte HasAttach;	//是否有附件，1-是，2-否
        public string SendTime;	//发件时间
        public byte IsReaded;	//是否已阅，1-是，2-否
        public byte IsHolded;	//是否已锁定，1-是，2-否
        public PtCntUserMailAttachList AttachList;//附件列表
    }

    public struct PtCntUserMessageInfo
    {
        public long MessageID;	//信息编号
        public int SendUserID;	//发件玩家编号
        public string SendRoleName;	//发件玩家昵称
        public byte SendGender;	//发件玩家性别
        public string SendIcon;	//发件玩家头像
        public string Context;	//内容
        public string SendTime;	//发件时间
        public byte IsReaded;	//是否已阅，1-是，2-否
        public byte IsHolded;	//是否已锁定，1-是，2-否
    }

    public struct PtCntUserRoleInfo
    {
        public int UserID;			//玩家编号
        public int HouseNo;			//小屋门牌
        public string RoleName;		//角色名称
        public byte Gender;			//性别
        /// <summary>
        /// Stored in yyyyMMdd form, for example 19900315.
        /// </summary>
        public string Birthday;		//生日（自动格式化为yyyyMMdd）
        public int C_Age;			//年龄
        public string Blood;		//血型
        public string Country;		//国家
        public string City;			//城市
        public string Icon;			//头像
        public string Signature;	//签名
        public string CreateTime;	//创建时间
        public string C_MyInviteCode;	//自已的邀请码
        public string UsedInviteCode;	//使用了的邀请码
        /// <summary>
        /// An empty string means membership never expires.
        /// </summary>
        public string MemberExpireTime;	//会员资格到期时间，空表示永久有效
        public int Gold;			//金币
        public int Gem;				//宝石
        public byte Level;			//等级
        public int Exp;				//经验
        public int C_UpgradeExp;	//升级经验
        public int C_VisitedToday;	//今日被拜访数
        public int VisitedTotal;	//被拜访总数
        public int HousePraisedTimes;			//小屋被点赞次数
        /// <summary>
        /// Part of a 24-hour rule for praising another player's house.
        /// </summary>
        public string C_LastHousePraisedByMeTime;//上次为其他玩家小屋点赞时间（24机制）
        public int HouseScore;		//小屋评分
        public int HouseID;			//小屋风格编号
        public string HouseUniqueID;//小屋装饰物唯一ID
        /// <summary>
        /// An empty string means the house never expires.
        /// </summary>
        public string HouseExpireTime;//小屋到期时间，空值表示永久有效
        /// <summary>
        /// The unlock lists are comma-separated ids, for example "3,7,12".
        /// </summary>
        public string UnlockGoods;	//解锁的道具列表（序列化为逗号分隔字符串）
        public string UnlockDogs;	//解锁的宠物列表（序列化为逗号分隔字符串）
        public string UnlockPatterns;//解锁的装扮列表（序列化为逗号分隔字符串）
        public byte OpenedDogShowNum;//开放的宠物展示柜数
        public byte C_DogLimit;		//宠物只数限制
        public byte C_IsVip;		//是否会员，见枚举:EnumYesOrNo
        /// <summary>
        /// LbsX and LbsY are doubles, unlike the int positions used for rooms.
        /// </summary>
        public double LbsX;			//街拍地图地形-x坐标值
        public double LbsY;			//街拍地图地形-y坐标值

        //--------
        public EnumRoleActState ActState;	//行为状态
        public int CurrUserDogID;	//当前宠物编号
        public int VisitedUserID;	//正在拜访的玩家编号
        /// <summary>
        /// 1 means this is a return visit.
        /// </summary>
        public byte IsReturnVisit;	//是否回访 1-是
                                    //--------

        public PtCntUserGoodsList GoodsBag;
        public PtCntUserDogList DogList;
        public PtCntUserRoomList RoomList;
        public PtCntUserAddBuffList AddBuffList;
        public PtCntUserGatherList GatherList;
    }

    public struct PtCntUserRoomInfo
    {
        /// <summary>
        /// Values 1 to 6 map to the six areas.
        /// </summary>
        public short RoomID;	//房间编号（123456对应6个区域）
        public string RoomName;	//房间名称
        public short RoomTheme;	//房间主题（房间区域显示的效果）
        public byte BaseComfort;//房间基础舒适度
        public byte C_Comfort;	//舒适度
        public int BaseWorth;	//房间基础价值
        public int C_RoomWorth;	//房间价值
        public PtCntUserRoomSetList RoomSet;
    }

    public struct PtCntUserRoomSetInfo
    {
        public int FurnitureID;	//家具配置ID
        public string C_FurnitureName;	//家具名称
        public EnumGoodsClass C_GoodsClass;	//物品分类
        public EnumFurnitureType C_FurnitureType;	//家具类型
        public string UniqueID;	//标识ID
        public string ExpireTime;	//到期时间
        public int PosX;		//坐标x
        public int PosY;		//坐标y
        public int PosZ;		//坐标z
        /// <summary>
        /// Facing is stored in a byte.
        /// </summary>
        public byte PosForward;	//朝向
        /// <summary>
        /// A comma separates slots and a pipe separates entries. In "3|8|9,-1|-1|-1", the first
        /// part lists ordered slot sets 3, 8 and 9 and the second is empty, where -1 means empty.
        /// Vertical walls are 0–5, horizontal walls 6–11, and the floor 12–13.
        /// </summary>
        public string Data1;	//数据1（如方位：3|8|9,-1|-1|-1     意为：3、8、9，是三个有序方位集编号（竖墙0～5，横墙6～11，地面12、13）；-1表示空）
        public string C_NextFurnitureDropTime;	//下一次生产时间
        public byte C_HasBeenStolen;	//是否已被偷取

    }

    public struct PtCntUserTaskCondInfo
    {
        /// <summary>
        /// A byte, so there can be at most 256 condition ids per task.
        /// </summary>
        public byte CondID;	//条件ID
        public string DataWhenCreate;	//条件创建时数据
        public string C_DataCurrent;	//当前数据
        public byte C_IsReach;	//是否达到，见枚举：EnumYesOrNo
    }

    public struct PtCntUserTaskInfo
    {
        public int TaskID;	//任务配置ID
        /// <summary>
        /// The state code comes from EnumTaskState.
        /// </summary>
        public byte State;	//当前状态，见枚举：EnumTaskState
        public PtCntUserTaskCondList CondList;
    }

    public struct PtCntUserVisitedLogInfo
    {
        public int VisitUserID;
        public string VisitTime;
        public string RoleName;
        public int HouseNo;
        public byte Gender;
        public string Birthday;
        public int C_Age;
        public string Country;
        public string City;
        public string Icon;
        public byte Level;
        public string DogItemIdSet;
    }

    public struct PtContinuousLoginAwardInfo
    {
        public byte ContinuousDay;
        public int AwardCash;
        public int AwardGold;
        public int AwardGem;
        /// <summary>
        /// Given as a string, where the other awards are numbers.
        /// </summary>
        public string AwardGoodsID;
    }

    public struct PtDogExchangeInfo
    {
        public int TargetDogID;	//宠物配置ID
        /// <summary>
        /// 0 means it cannot be exchanged, 1 cash only, 2 goods only, 3 goods for cash.
        /// </summary>
        public byte ExchangeWay;	//兑换方式，0-不可兑换，1-仅可现金兑换，2-仅可物品兑换，3-物品换现金
        public byte CanUseCash;	//是否允许抵用现金，见枚举：EnumYesOrNo
        /// <summary>
        /// Up to four goods can be traded in, each as an id and count pair.
        /// </summary>
        public int UseGoodsID1;	//需要交换的道具编号
        public int UseGoodsNum1;	//需要交换的道具数量
        public int UseGoodsID2;	//需要交换的道具编号
        public int UseGoodsNum2;	//需要交换的道具数量
        public int UseGoodsID3;	//需要交换的道具编号
        public int UseGoodsNum3;	//需要交换的道具数量
        public int UseGoodsID4;	//需要交换的道具编号
        public int UseGoodsNum4;	//需要交换的道具数量
    }
    public struct PtDogInfo
    {
        public int DogItemID;		//宠物配置ID
        public string DogName;	//宠物名称
        public byte Breed;		//种属
        public string Icon;		//形态头像
        public byte Quality;	//形态品质
        public EnumPhysiqueType Physique;	//形态体格
        public string AvaTraitsList1;	//可性格列表1（序列化为逗号分隔字符串）
        public string AvaTraitsList2;	//可性格列表2（序列化为逗号分隔字符串）
        public string AvaTraitsList3;	//可性格列表3（序列化为逗号分隔字符串）
        public int CashPrice;	//现金价格
        public int GoldPrice;	//辛勤币价格
        public int GemPrice;	//宝石币价格
        /// <summary>
        /// The yes or no value comes from EnumYesOrNo.
        /// </summary>
        public byte AvailableForCreateRole;	//是否建档时可选，见枚举：EnumYesOrNo
        public byte NeedRoleLevel;	//需要的主角等级
        /// <summary>
        /// A value of 0 means unlocking is free.
        /// </summary>
        public int UnlockNeedCash;	//需要花费的解锁金（现金）0为免费
        public string Describe;		//描述
        /// <summary>
        /// Ranges from 1 to 10000. For example, 2500 gives a 25% chance.
        /// </summary>
        public int BornProbability;	//生成概率 1~10000
        public byte InitHealth;		//初始健康值
        public short InitMaxBones;	//初始骨头上限
        public byte FoodDuceSpeed;	//每24小时减少的食物值
        public byte WaterDuceSpeed;	//每24小时减少的水值
        public byte CleanDuceSpeed;	//每24小时减少的清洁值
        public byte IntimacyDuceSpeed;	//每24小时减少的亲密度
        public short InitSpeed;			//初始速度用力
        public byte LevelUpAddSpeed;	//升级速度能力增加
        public short InitStamina;		//初始耐力能力
        public byte LevelUpAddStamina;	//升级耐力能力增加
        public short InitAgile;			//初始敏捷能力
        public byte LevelUpAddAgile;	//升级敏捷能力增加
        public short InitCharm;		//初始魅力值
        /// <summary>
        /// Motions are separated by commas, each written as id|level. "1|1,3|1,5|2" gives three
        /// motions: 1 at level 1, 3 at level 1 and 5 at level 2.
        /// </summary>
        public string InitMotionSet;	//初始动作集1|1,3|1,5|2 表示有3个初始动作
        public int MaturityFullAwardRoleExp;	//成熟充满的经验奖励
        public int MaturityFullInteractDropID;	//成熟充满的互动掉落表配置ID
        /// <summary>
        /// Each drop uses a base and an executed rate, which are read together.
        /// </summary>
        public int MaturityFullInteractDropRateBase;	//成熟充满的互动掉落基准概率
        public int MaturityFullInteractDropRate;	//成熟充满的互动掉落执行概率
        public int DogInteractDropID;	//狗狗互掉落表配置ID
        public int DogInteractDropRateBase;	//狗狗互基准概率
        public int DogInteractDropRate;	//狗狗互动执行概率
    }

    public struct PtDogMotionInfo
    {
        public short MotionID;	//动作配置ID
        public string MotionName;	//动作名称
        public string Describe;	//描述
        public byte NeedDogLevel;	//需要的宠物等级
        /// <summary>
        /// The prerequisite is given by motion id and level.
        /// </summary>
        public short PreMotionID;	//前置动作编号
        public byte PreMotionLevel;	//前置动作等级
        public int SkillUpLimit;	//技能达到多少经验时产生Buff
        public byte TrainNeedBones;	//每次锻炼消耗的骨头
    }

    public struct PtDogMotionLevelInfo
    {
        public short MotionID;	//动作配置ID
        public byte Level;	//动作等级
        /// <summary>
        /// This is total maturity needed, not an increment.
        /// </summary>
        public int NeedMaturity;	//需要的成熟度总点数
        public int Score;	//得分
    }

    public struct PtDogPropChangeInfo
    {
        public EnumDogProp DogProp;	//宠物属性
        public int AddedVal;	//已加数值
    }
    public struct PtDogRelationShipLevelCfgInfo
    {
        /// <summary>
        /// Levels start at 1.
        /// </summary>
        public byte RelationShipLevel;	//Key型主键，等级，由1开始
        public string RelationShipName;	//关系名称
        /// <summary>
        /// From and To give the goodwill range that belongs to this level.
        /// </summary>
        public int RelationShipFrom;	//关系好感度范围
        public int RelationShipTo;	//关系好感度范围
        public short ConsumeBones;	//赠送需消耗骨头数
        public int AwardMaturity;	//赠送奖励成熟度
        public int AwardRoleExp;	//赠送奖励玩家经验
    }

    public struct PtGameRankInfo
    {
        public int RankIdx;		//排名序号
        public int UserID;		//玩家编号
        public int HouseNo;		//小屋门牌
        public string RoleName;//玩家昵称
        public byte Gender;		//玩家性别
        public string Country;	//玩家国家
        public string City;		//玩家城市
        public string Icon;		//玩家头像
        public byte Level;		//等级
        public int Score;		//排行榜分值
    }

    public struct PtGatherItemInfo
    {
        public int GatherItemID;	//采集物ID
        public string GatherItemName;	//采集物名称
        public EnumGatherItemType GatherItemType;	//采集物类型
        /// <summary>
        /// Rates are ints. Their scale is not stated here.
        /// </summary>
        public int ParkGatherAppearRate;	//公园采集基准概率
        public int HomeTakeAwardGold;	//被取时奖励玩家辛勤币
        public int HomeTakeAwardGoodsID;	//被取时奖励玩家道具配置ID
        public int HomeTakeAwardGoodsRate;	//奖励道具概率
        public int HomeTakeAppearRate;	//被取出现概率
        /// <summary>
        /// The number of takes needed before the item appears.
        /// </summary>
        public byte HomeTakeUnitTimes;	//被取几次出现
    }

    public struct PtGmUserAddBuffInfo
    {
        public int UserID;	//玩家编号
        /// <summary>
        /// Declared as an int rather than EnumAddBuffType.
        /// </summary>
        public int AddBuffType;	//加Buff类型
        public int TargetDogID;	//指定加成于哪只狗狗
        public string ExpireTime;	//到期时间
    }
}
