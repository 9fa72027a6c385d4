/*
 * Sorts friends with online ones first (higher online value first), then by higher level.
 */
using System.Collections.Generic;
using protocol;

public class FRIENDS_COMPARE : IComparer<PtCntUserFriendInfo>
{
	public int Compare(PtCntUserFriendInfo f_a, PtCntUserFriendInfo f_b)
	{
		if (f_a.C_IsOnline != f_b.C_IsOnline)
		{
			return f_b.C_IsOnline - f_a.C_IsOnline;
		}
		return f_b.Level - f_a.Level;
	}
}
