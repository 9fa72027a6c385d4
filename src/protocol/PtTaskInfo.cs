namespace protocol {
	/// <summary>
	/// PreTaskID names the task that must come first; TaskType codes are listed inline.
	/// </summary>
	public struct PtTaskInfo {
		public int TaskID;//任务ID
		public string TaskName;//任务动作名称
		public byte TaskType;//任务类型：0-买卖任务，1-日常任务，2-主线任务（每日检查可接任务）
		public int PreTaskID;//前置任务ID
		public byte NeedRoleLevel;//需要的角色等级
		public int FinishableCash;//该任务可重复完成获得的次数
		public string TaskDesc;//任务描述
	}
}
