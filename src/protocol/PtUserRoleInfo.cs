namespace protocol {
	/// <summary>
	/// Stored role record; the Gm variant adds computed fields such as age and the VIP flag.
	/// </summary>
	public struct PtUserRoleInfo {
		public int UserID;//玩家ID
		/// <summary>
		/// Usually equal to UserID, but stored separately.
		/// </summary>
		public int HouseNo;//优乐圈号（一般优乐圈号等于USERID）
		public string RoleName;//角色名称
		public byte Gender;//性别
		public string Birthday;//出生年月日
		public string Blood;//血型
		public string Country;//国家
		public string City;//城市
		public string Icon;//角色头像
		public string Signature;//个性签名
		public string CreateTime;//创建时间
		public string UsedInviteCode;//所使用的邀请码
		public string MemberExpireTime;//vip会员过期时间
		public int Gold;//猫币
		public int Gem;//钻石
		public byte Level;//玩家等级
		public int Exp;//当前玩家经验
		public int HouseWorth;//房屋价值
		public int VisitedToday;//今天被访问的次数	
		public string LastVisitedTime;//最后访问时间
		public int VisitedTotal;//累计被访问总次数	
		public int HousePraisedTimes;//房屋历史被赞次数
		public int HouseScore;//房屋竞技积分
		public int HouseID;//房屋样式ID
		public string HouseUniqueID;//房屋的唯一标识
		/// <summary>
		/// The value 1970-01-01 00:00:00 means the house style never expires.
		/// </summary>
		public string HouseExpireTime;//房屋ID过期时间（自然时间，不到该时刻还都有效,若为 "1970-01-01 00:00:00" 则不会过期）
		public string UnlockGoods;//解锁物品集
		public string UnlockDogs;//解锁宠物
		public string UnlockPatterns;//解锁胎记集
		public byte OpenedDogShowNum;//扩展开启的犬舍次数
		/// <summary>
		/// LbsX holds longitude and LbsY latitude.
		/// </summary>
		public double LbsX;//当前LBS位置经度
		public double LbsY;//当前LBS位置纬度
		public int FriendNum;//好友的数量
		public int MaxRelationShip;//当前最高的好友度
		public int AttentToNum;//关注列表中的用户数
		public int FansNum;//粉丝的数量
		public int ChargedCash;//累计充值猫币数量
		public EnumRoleActState ActState;//活跃状态
		public int CurrUserDogID;//首页显示的狗狗的UserDogID
		public int VisitedUserID;//当前所访问的用户ID
		public byte IsReturnVisit;//是否为返访
		/// <summary>
		/// These lists use the stored Pt variants; the Gm role uses Gm lists that add computed
		/// fields.
		/// </summary>
		public PtUserGoodsList GoodsBag;//玩家的物品包裹
		public PtUserDogList DogList;//玩家拥有的狗狗列表
		public PtUserRoomList RoomList;//玩家所拥有的房间样式列表
		public PtUserAddBuffList AddBuffList;//玩家的增值缓冲状态列表
		public PtUserTaskList TaskList;//玩家的任务列表
		public PtUserOperActList OperActList;//玩家的操作统计数据列表
		public PtUserGatherList GatherList;//玩家的采集数据列表
		public PtUserGameScoreList GameScoreList;//玩家的游戏得分数据列表
		public PtUserStreetFightList StreetFightList;//玩家的街斗积分列表
	}
}
