/*
 * Decodes the update messages the server sends about user, role, money, dog, goods, room and
 * gather data. ReceiveRequest.Parse reads a short code and picks one __parse_ helper. That helper
 * reads a few ints or shorts, or one or two structured records through METHODS readers, then calls
 * one IReceiveRequest method with the caller's session id. The client-to-server half has an empty
 * id enum and an empty SendCallback, so in this code these messages travel only from server to
 * client.
 */
namespace protocol.UpdateProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Parse uses these members as case labels, so each METHODS constant here must be a
		/// distinct compile-time value that fits in short.
		/// </summary>
		IDE_LS2C_UpdateUserInfo2C = METHODS.ID_LS2C_UpdateUserInfo2C,
		IDE_LS2C_UpdateUserCash2C = METHODS.ID_LS2C_UpdateUserCash2C,
		IDE_LS2C_UpdateUserDog4RoleLevelUp2C = METHODS.ID_LS2C_UpdateUserDog4RoleLevelUp2C,
		IDE_LS2C_UpdateUserRole2C = METHODS.ID_LS2C_UpdateUserRole2C,
		IDE_LS2C_UpdateUserMoney2C = METHODS.ID_LS2C_UpdateUserMoney2C,
		IDE_LS2C_UpdateUserDog2C = METHODS.ID_LS2C_UpdateUserDog2C,
		IDE_LS2C_UpdateUserDogEquip2C = METHODS.ID_LS2C_UpdateUserDogEquip2C,
		IDE_LS2C_UpdateUserDogPattern2C = METHODS.ID_LS2C_UpdateUserDogPattern2C,
		IDE_LS2C_UpdateUserDogMotion2C = METHODS.ID_LS2C_UpdateUserDogMotion2C,
		IDE_LS2C_UpdateUserGoods2C = METHODS.ID_LS2C_UpdateUserGoods2C,
		IDE_LS2C_ReceiveUserGoods2C = METHODS.ID_LS2C_ReceiveUserGoods2C,
		IDE_LS2C_ConsumeUserGoods2C = METHODS.ID_LS2C_ConsumeUserGoods2C,
		IDE_LS2C_UpdateUserRoom2C = METHODS.ID_LS2C_UpdateUserRoom2C,
		IDE_LS2C_UpdateUserRoomSet2C = METHODS.ID_LS2C_UpdateUserRoomSet2C,
		IDE_LS2C_UpdateUserGather2C = METHODS.ID_LS2C_UpdateUserGather2C,
	}

	/// <summary>
	/// Each method receives already decoded values. When a message carries an id together with a
	/// record, the id comes first both in the stream and in the parameter list.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_LS2C_UpdateUserInfo2C(PtCntUserInfo userinfo, int sessionID);
		void On_LS2C_UpdateUserCash2C(int cash, int sessionID);
		void On_LS2C_UpdateUserDog4RoleLevelUp2C(int userdogid, short bones, int sessionID);
		void On_LS2C_UpdateUserRole2C(PtCntUserRoleInfo userrole, int sessionID);
		void On_LS2C_UpdateUserMoney2C(int gold, int gem, int sessionID);
		void On_LS2C_UpdateUserDog2C(PtCntUserDogInfo userdog, int sessionID);
		void On_LS2C_UpdateUserDogEquip2C(int userdogid, PtCntUserDogEquipInfo userdogequip, int sessionID);
		void On_LS2C_UpdateUserDogPattern2C(int userdogid, PtCntUserDogPatternInfo userdogpattern, int sessionID);
		void On_LS2C_UpdateUserDogMotion2C(int userdogid, PtCntUserDogMotionInfo userdogmotion, int sessionID);
		void On_LS2C_UpdateUserGoods2C(PtCntUserGoodsInfo usergoods, int sessionID);
		void On_LS2C_ReceiveUserGoods2C(PtCntUserGoodsInfo receivedusergoods, PtCntUserGoodsInfo mergedusergoods, int sessionID);
		void On_LS2C_ConsumeUserGoods2C(PtCntUserGoodsInfo consumedusergoods, PtCntUserGoodsInfo leftedusergoods, int sessionID);
		void On_LS2C_UpdateUserRoom2C(PtCntUserRoomInfo userroom, int sessionID);
		void On_LS2C_UpdateUserRoomSet2C(short roomid, PtCntUserRoomSetInfo userroomset, int sessionID);
		void On_LS2C_UpdateUserGather2C(PtCntUserGatherInfo usergather, int sessionID);
	}
}

namespace protocol.UpdateProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// LS2C_UpdateUserInfo2C
public static void __parse_LS2C_UpdateUserInfo2C(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserInfo userinfo;
	// The whole payload is one record, filled by a METHODS reader through the out parameter.
	METHODS.PtCntUserInfo_Read( os, out userinfo );
	
	receiver.On_LS2C_UpdateUserInfo2C(userinfo, sessionID);
}
// LS2C_UpdateUserCash2C
public static void __parse_LS2C_UpdateUserCash2C(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// A single int makes up the whole cash payload.
	int cash = os.ReadInt();
	
	receiver.On_LS2C_UpdateUserCash2C(cash, sessionID);
}
// LS2C_UpdateUserDog4RoleLevelUp2C
public static void __parse_LS2C_UpdateUserDog4RoleLevelUp2C(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int userdogid = os.ReadInt();
	// bones is read with ReadShort. Reading it as an int would consume bytes that do not belong to
	// it.
	short bones = os.ReadShort();
	
	receiver.On_LS2C_UpdateUserDog4RoleLevelUp2C(userdogid, bones, sessionID);
}
// LS2C_UpdateUserRole2C
public static void __parse_LS2C_UpdateUserRole2C(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserRoleInfo userrole;
	// The whole payload is one role record.
	METHODS.PtCntUserRoleInfo_Read( os, out userrole );
	
	receiver.On_LS2C_UpdateUserRole2C(userrole, sessionID);
}
// LS2C_UpdateUserMoney2C
public static void __parse_LS2C_UpdateUserMoney2C(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int gold = os.ReadInt();
	// gold is read before gem. The two ints are told apart only by their position.
	int gem = os.ReadInt();
	
	receiver.On_LS2C_UpdateUserMoney2C(gold, gem, sessionID);
}
// LS2C_UpdateUserDog2C
public static void __parse_LS2C_UpdateUserDog2C(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserDogInfo userdog;
	// The whole payload is one dog record. Unlike the equip, pattern and motion updates, it has no
	// separate dog id in front.
	METHODS.PtCntUserDogInfo_Read( os, out userdog );
	
	receiver.On_LS2C_UpdateUserDog2C(userdog, sessionID);
}
// LS2C_UpdateUserDogEquip2C
public static void __parse_LS2C_UpdateUserDogEquip2C(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The dog id comes before the equip record, and the same id-then-record order holds for the
	// pattern and motion messages below.
	int userdogid = os.ReadInt();
	PtCntUserDogEquipInfo userdogequip;
	METHODS.PtCntUserDogEquipInfo_Read( os, out userdogequip );
	
	receiver.On_LS2C_UpdateUserDogEquip2C(userdogid, userdogequip, sessionID);
}
// LS2C_UpdateUserDogPattern2C
public static void __parse_LS2C_UpdateUserDogPattern2C(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int userdogid = os.ReadInt();
	PtCntUserDogPatternInfo userdogpattern;
	// The pattern record follows the dog id, so the reader starts right after that int.
	METHODS.PtCntUserDogPatternInfo_Read( os, out userdogpattern );
	
	receiver.On_LS2C_UpdateUserDogPattern2C(userdogid, userdogpattern, sessionID);
}
// LS2C_UpdateUserDogMotion2C
public static void __parse_LS2C_UpdateUserDogMotion2C(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int userdogid = os.ReadInt();
	PtCntUserDogMotionInfo userdogmotion;
	// The motion record follows the dog id, as in the equip and pattern messages.
	METHODS.PtCntUserDogMotionInfo_Read( os, out userdogmotion );
	
	receiver.On_LS2C_UpdateUserDogMotion2C(userdogid, userdogmotion, sessionID);
}
// LS2C_UpdateUserGoods2C
public static void __parse_LS2C_UpdateUserGoods2C(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserGoodsInfo usergoods;
	// A single goods record, with the same record type that the receive and consume messages read
	// twice.
	METHODS.PtCntUserGoodsInfo_Read( os, out usergoods );
	
	receiver.On_LS2C_UpdateUserGoods2C(usergoods, sessionID);
}
// LS2C_ReceiveUserGoods2C
public static void __parse_LS2C_ReceiveUserGoods2C(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserGoodsInfo receivedusergoods;
	// Two goods records are read back to back. The first becomes receivedusergoods and the second
	// mergedusergoods, and their order in the stream is the only thing that tells them apart.
	METHODS.PtCntUserGoodsInfo_Read( os, out receivedusergoods );
	PtCntUserGoodsInfo mergedusergoods;
	METHODS.PtCntUserGoodsInfo_Read( os, out mergedusergoods );
	
	receiver.On_LS2C_ReceiveUserGoods2C(receivedusergoods, mergedusergoods, sessionID);
}
// LS2C_ConsumeUserGoods2C
public static void __parse_LS2C_ConsumeUserGoods2C(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserGoodsInfo consumedusergoods;
	// The same two-record pattern: the first record is consumedusergoods and the second is
	// leftedusergoods.
	METHODS.PtCntUserGoodsInfo_Read( os, out consumedusergoods );
	PtCntUserGoodsInfo leftedusergoods;
	METHODS.PtCntUserGoodsInfo_Read( os, out leftedusergoods );
	
	receiver.On_LS2C_ConsumeUserGoods2C(consumedusergoods, leftedusergoods, sessionID);
}
// LS2C_UpdateUserRoom2C
public static void __parse_LS2C_UpdateUserRoom2C(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserRoomInfo userroom;
	// The whole payload is one room record.
	METHODS.PtCntUserRoomInfo_Read( os, out userroom );
	
	receiver.On_LS2C_UpdateUserRoom2C(userroom, sessionID);
}
// LS2C_UpdateUserRoomSet2C
public static void __parse_LS2C_UpdateUserRoomSet2C(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// roomid is a short read before the room-set record. Unlike the dog messages, the id here is a
	// short rather than an int.
	short roomid = os.ReadShort();
	PtCntUserRoomSetInfo userroomset;
	METHODS.PtCntUserRoomSetInfo_Read( os, out userroomset );
	
	receiver.On_LS2C_UpdateUserRoomSet2C(roomid, userroomset, sessionID);
}
// LS2C_UpdateUserGather2C
public static void __parse_LS2C_UpdateUserGather2C(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtCntUserGatherInfo usergather;
	// The whole payload is one gather record.
	METHODS.PtCntUserGatherInfo_Read( os, out usergather );
	
	receiver.On_LS2C_UpdateUserGather2C(usergather, sessionID);
}
		/// <summary>
		/// Returns true once the leading code names a known update and its handler has run. Returns
		/// false when no case matches, and the receiver is then never called. Exceptions from the
		/// readers or the handler pass through.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			// The code is read first, and the chosen helper continues from the same os.
			command = os.ReadShort();
			{
				switch (command)
				{
					// LS2C_UpdateUserInfo2C
					case (short)id.IDE_LS2C_UpdateUserInfo2C:
						__parse_LS2C_UpdateUserInfo2C(receiver, os, sessionID);
						return true;
					// LS2C_UpdateUserCash2C
					case (short)id.IDE_LS2C_UpdateUserCash2C:
						__parse_LS2C_UpdateUserCash2C(receiver, os, sessionID);
						return true;
					// LS2C_UpdateUserDog4RoleLevelUp2C
					case (short)id.IDE_LS2C_UpdateUserDog4RoleLevelUp2C:
						__parse_LS2C_UpdateUserDog4RoleLevelUp2C(receiver, os, sessionID);
						return true;
					// LS2C_UpdateUserRole2C
					case (short)id.IDE_LS2C_UpdateUserRole2C:
						__parse_LS2C_UpdateUserRole2C(receiver, os, sessionID);
						return true;
					// LS2C_UpdateUserMoney2C
					case (short)id.IDE_LS2C_UpdateUserMoney2C:
						__parse_LS2C_UpdateUserMoney2C(receiver, os, sessionID);
						return true;
					// LS2C_UpdateUserDog2C
					case (short)id.IDE_LS2C_UpdateUserDog2C:
						__parse_LS2C_UpdateUserDog2C(receiver, os, sessionID);
						return true;
					// LS2C_UpdateUserDogEquip2C
					case (short)id.IDE_LS2C_UpdateUserDogEquip2C:
						__parse_LS2C_UpdateUserDogEquip2C(receiver, os, sessionID);
						return true;
					// LS2C_UpdateUserDogPattern2C
					case (short)id.IDE_LS2C_UpdateUserDogPattern2C:
						__parse_LS2C_UpdateUserDogPattern2C(receiver, os, sessionID);
						return true;
					// LS2C_UpdateUserDogMotion2C
					case (short)id.IDE_LS2C_UpdateUserDogMotion2C:
						__parse_LS2C_UpdateUserDogMotion2C(receiver, os, sessionID);
						return true;
					// LS2C_UpdateUserGoods2C
					case (short)id.IDE_LS2C_UpdateUserGoods2C:
						__parse_LS2C_UpdateUserGoods2C(receiver, os, sessionID);
						return true;
					// LS2C_ReceiveUserGoods2C
					case (short)id.IDE_LS2C_ReceiveUserGoods2C:
						__parse_LS2C_ReceiveUserGoods2C(receiver, os, sessionID);
						return true;
					// LS2C_ConsumeUserGoods2C
					case (short)id.IDE_LS2C_ConsumeUserGoods2C:
						__parse_LS2C_ConsumeUserGoods2C(receiver, os, sessionID);
						return true;
					// LS2C_UpdateUserRoom2C
					case (short)id.IDE_LS2C_UpdateUserRoom2C:
						__parse_LS2C_UpdateUserRoom2C(receiver, os, sessionID);
						return true;
					// LS2C_UpdateUserRoomSet2C
					case (short)id.IDE_LS2C_UpdateUserRoomSet2C:
						__parse_LS2C_UpdateUserRoomSet2C(receiver, os, sessionID);
						return true;
					// LS2C_UpdateUserGather2C
					case (short)id.IDE_LS2C_UpdateUserGather2C:
						__parse_LS2C_UpdateUserGather2C(receiver, os, sessionID);
						return true;
				}
			}
			// Reached only for codes not listed above.
			return false;
		}
}
}

namespace protocol.UpdateProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
	}

	/// <summary>
	/// Has no members, matching the empty id enum above, so this protocol offers no request
	/// builders.
	/// </summary>
	public class SendCallback
	{
	
	}// end class SendCallback
}// end namespace protocol
