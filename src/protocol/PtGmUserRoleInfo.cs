namespace protocol {
	/// <summary>
	/// Admin-side role record; mirrors PtUserRoleInfo but adds C_ computed fields and Gm list
	/// variants.
	/// </summary>
	public struct PtGmUserRoleInfo {
		public int UserID;//玩家ID
		/// <summary>
		/// HouseNo usually equals UserID but is a separate field, so code should not assume they
		/// match.
		/// </summary>
		public int HouseNo;//有努力唯一编号（一般等于USERID）
		public string RoleName;//角色名称
		public byte Gender;//性别
		public string Birthday;//出生年月日
		public int C_Age;//年龄
		public string Blood;//血型
		public string Country;//国家
		public string City;//城市
		public string Icon;//角色头像
		public string Signature;//个性签名
		public string CreateTime;//创建时间
		public string C_MyInviteCode;//我的邀请码
		public string UsedInviteCode;//所使用的邀请码
		public string MemberExpireTime;//vip会员过期时间
		public int Gold;//猫币
		public int Gem;//钻石
		public byte Level;//玩家等级
		public int Exp;//当前玩家经验
		public int C_UpgradeExp;//升到下一级需要玩的经验
		public int HouseWorth;//房屋价值
		public int VisitedToday;//今天被访问的次数	
		public string LastVisitedTime;//最后访问时间
		public int VisitedTotal;//累计被访问总次数	
		public int HousePraisedTimes;//房屋历史被赞次数
		public int HouseScore;//房屋竞技积分
		public int HouseID;//房屋样式ID
		public string HouseUniqueID;//房屋的唯一标识
		/// <summary>
		/// The value 1970-01-01 00:00:00 marks a house style that never expires.
		/// </summary>
		public string HouseExpireTime;//过期时间（自然时间，不到该时刻还都有效,若为 "1970-01-01 00:00:00" 则不会过期）
		public string UnlockGoods;//解锁物品集
		public string UnlockDogs;//解锁宠物
		public string UnlockPatterns;//解锁胎记集
		public byte OpenedDogShowNum;//扩展开启的犬舍次数
		public byte C_DogLimit;//拥有犬只下限
		public byte C_IsVip;//是不是vip会员
		/// <summary>
		/// LbsX holds longitude and LbsY latitude, the reverse of latitude-first order.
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
		public PtGmUserGoodsList GoodsBag;//玩家的物品包裹
		public PtGmUserDogList DogList;//玩家拥有的狗狗列表
		public PtGmUserRoomList RoomList;//玩家所拥有的房间样式列表
		public PtGmUserAddBuffList AddBuffList;//附加的缓冲状态列表
		public PtUserOperActList OperActList;//玩家的操作统计数据列表
		public PtGmUserTaskList TaskList;//玩家的任务列表
		public PtUserGatherList GatherList;//玩家的采集数据列表
		public PtUserGameScoreList GameScoreList;//玩家的游戏得分数据列表
		public PtUserStreetFightList StreetFightList;//玩家的街斗积分列表
	}
}
