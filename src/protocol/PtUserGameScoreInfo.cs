namespace protocol {
	/// <summary>
	/// Score for one dog in one game and mode; UpdateTimes counts how often it was updated.
	/// </summary>
	public struct PtUserGameScoreInfo {
		public int UserID;//玩家ID
		public int UserDogID;//宠物ID
		public short GameID;//游戏ID
		public byte GameMode;//游戏模式ID
		public int Score;//游戏得分
		public string RecTime;//得分达成时间
		public int UpdateTimes;//更新次数
	}
}
