namespace protocol {
	/// <summary>
	/// One fight record between two players' dogs; Src is the challenger and Dst the challenged
	/// side, each with role and dog.
	/// </summary>
	public struct PtPremierInfo {
		public long PremierID;//战斗记录的自动递增ID
		public PtCntUserRoleInfo SrcUserRole;//发起方用户角色信息
		public PtCntUserDogInfo SrcUserDog;//发起方爱犬信息
		public PtCntUserRoleInfo DstUserRole;//被挑战方用户角色信息
		public PtCntUserDogInfo DstUserDog;//被挑战方爱犬信息
		public string PremierFor;//战斗用途描述
		public string ParamStr;//用于某些具体用途下需要额外描述的参数
		public string LaunchTime;//发起时间
		public byte State;//比赛状态：0已经向双方发出，1已经开始，2已经完成
		public string StartTime;//开始时间
		public string EndTime;//完成时间
		public byte Result;//比赛结果
	}
}
