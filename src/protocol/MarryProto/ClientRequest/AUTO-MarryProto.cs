/*
 * Turns the bytes of one protocol's messages into handler calls and turns request arguments into
 * bytes. Incoming, ReceiveRequest.Parse reads a short message code from the start of a byte array
 * and switches on it. The matching parser reads that message's fields in a fixed order from the
 * same stream and calls the IReceiveRequest method for that message with those values and the
 * caller's session id. Outgoing, each SendCallback method writes its message code and then its
 * arguments into a new InStream and returns the bytes. Both directions work only if the order and
 * type of each read or write match the other side exactly, and both code enums take their values
 * from METHODS constants.
 */
namespace protocol.MarryProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Each code's value comes from a METHODS constant, and Parse compares the incoming short
		/// against these. A message whose code is not listed here is not recognized: Parse returns
		/// false for it and calls no handler.
		/// </summary>
		IDE_LS2C_DogMakeProposalFail = METHODS.ID_LS2C_DogMakeProposalFail,
		IDE_LS2C_DogMakeProposalOK = METHODS.ID_LS2C_DogMakeProposalOK,
		IDE_LS2C_AuditMakeProposalFail = METHODS.ID_LS2C_AuditMakeProposalFail,
		IDE_LS2C_AuditMakeProposalOK = METHODS.ID_LS2C_AuditMakeProposalOK,
		IDE_LS2C_NotifyDogMarried = METHODS.ID_LS2C_NotifyDogMarried,
		IDE_LS2C_GetMateInfoFail = METHODS.ID_LS2C_GetMateInfoFail,
		IDE_LS2C_GetMateInfoOK = METHODS.ID_LS2C_GetMateInfoOK,
		IDE_LS2C_DogBreakMarriageFail = METHODS.ID_LS2C_DogBreakMarriageFail,
		IDE_LS2C_NotifyDogBreakMarriage = METHODS.ID_LS2C_NotifyDogBreakMarriage,
		IDE_LS2C_DogBreakMarriageOK = METHODS.ID_LS2C_DogBreakMarriageOK,
		IDE_LS2C_DogCopulationFail = METHODS.ID_LS2C_DogCopulationFail,
		IDE_LS2C_NotifyDogCopulation = METHODS.ID_LS2C_NotifyDogCopulation,
		IDE_LS2C_DogCopulationOK = METHODS.ID_LS2C_DogCopulationOK,
		IDE_LS2C_NotifyDogChildBirth = METHODS.ID_LS2C_NotifyDogChildBirth,
		IDE_LS2C_NotifyDogAbortion = METHODS.ID_LS2C_NotifyDogAbortion,
		IDE_MS2C_NotifyBabyDogMiss = METHODS.ID_MS2C_NotifyBabyDogMiss,
		IDE_MS2C_GetBabyDogResult = METHODS.ID_MS2C_GetBabyDogResult,
		IDE_MS2C_TakeInBabyDogFail = METHODS.ID_MS2C_TakeInBabyDogFail,
		IDE_MS2C_TakeInBabyDogOK = METHODS.ID_MS2C_TakeInBabyDogOK,
		IDE_MS2C_ExchangeBabyDogFail = METHODS.ID_MS2C_ExchangeBabyDogFail,
		IDE_MS2C_ExchangeBabyDogOK = METHODS.ID_MS2C_ExchangeBabyDogOK,
	}

	/// <summary>
	/// Implemented by the consumer of decoded messages; every method stands for exactly one
	/// incoming message and gets the sessionID that was passed to Parse, unchanged. The parameter
	/// order here is the order in which the parsers read the fields from the stream.
	/// </summary>
	public interface IReceiveRequest
	{
		/// <summary>
		/// Each Fail callback takes the error info first, then the same id fields that the matching
		/// OK callback receives, so a handler can tell which request failed. For example,
		/// DogMakeProposalFail repeats myuserdogid, targetuserid and targetuserdogid, which are the
		/// three values that SendCallback.C2LS_DogMakeProposal writes.
		/// </summary>
		void On_LS2C_DogMakeProposalFail(PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int sessionID);
		void On_LS2C_DogMakeProposalOK(int myuserdogid, int targetuserid, int targetuserdogid, int sessionID);
		void On_LS2C_AuditMakeProposalFail(PtKeyValueInfo errinfo, int myuserdogid, int applyuserid, int applyuserdogid, byte auditresult, int sessionID);
		void On_LS2C_AuditMakeProposalOK(int myuserdogid, int applyuserid, int applyuserdogid, byte auditresult, int sessionID);
		/// <summary>
		/// marriedfor arrives as a raw byte read after the mate's dog info; its values are not
		/// interpreted in this code.
		/// </summary>
		void On_LS2C_NotifyDogMarried(int myuserdogid, PtCntUserDogInfo mateuserdog, byte marriedfor, int sessionID);
		void On_LS2C_GetMateInfoFail(PtKeyValueInfo errinfo, int myuserdogid, int sessionID);
		void On_LS2C_GetMateInfoOK(int myuserdogid, PtCntUserDogInfo mateUserDog, int sessionID);
		void On_LS2C_DogBreakMarriageFail(PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int sessionID);
		void On_LS2C_NotifyDogBreakMarriage(int myuserdogid, int mateuserid, string materolename, int mateuserdogid, string matedognickname, int sessionID);
		void On_LS2C_DogBreakMarriageOK(int myuserdogid, int targetuserid, int targetuserdogid, int sessionID);
		void On_LS2C_DogCopulationFail(PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int philtregoodsid, int sessionID);
		void On_LS2C_NotifyDogCopulation(int myuserdogid, int mateuserid, string materolename, int mateuserdogid, string matedognickname, byte fetationresult, int sessionID);
		void On_LS2C_DogCopulationOK(int myuserdogid, int targetuserid, int targetuserdogid, int philtregoodsid, byte fetationresult, int sessionID);
		void On_LS2C_NotifyDogChildBirth(int myuserdogid, byte getbabydog, int sessionID);
		void On_LS2C_NotifyDogAbortion(int myuserdogid, int sessionID);
		void On_MS2C_NotifyBabyDogMiss(PtUserBabyDogInfo missbabydog, int sessionID);
		/// <summary>
		/// babydog is read whatever hasbabydog holds, so the message always carries a full baby-dog
		/// record after the flag byte; the handler decides what the flag means.
		/// </summary>
		void On_MS2C_GetBabyDogResult(byte hasbabydog, PtUserBabyDogInfo babydog, int sessionID);
		void On_MS2C_TakeInBabyDogFail(PtKeyValueInfo errinfo, long babyDogID, int sessionID);
		void On_MS2C_TakeInBabyDogOK(long babyDogID, PtCntUserDogInfo userdog, int sessionID);
		void On_MS2C_ExchangeBabyDogFail(PtKeyValueInfo errinfo, string exchangeCode, int sessionID);
		void On_MS2C_ExchangeBabyDogOK(string exchangeCode, PtCntUserDogInfo userdog, int sessionID);
	}
}

namespace protocol.MarryProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// LS2C_DogMakeProposalFail
public static void __parse_LS2C_DogMakeProposalFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The error info is decoded first by the METHODS helper, which moves the stream past it; the
	// three ints that follow start wherever that helper stops.
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// ReadInt takes the next four bytes in order, so swapping two of these lines would hand values
	// to the wrong parameters without any error.
	int myuserdogid = os.ReadInt();
	int targetuserid = os.ReadInt();
	int targetuserdogid = os.ReadInt();
	
	receiver.On_LS2C_DogMakeProposalFail(errinfo, myuserdogid, targetuserid, targetuserdogid, sessionID);
}
// LS2C_DogMakeProposalOK
public static void __parse_LS2C_DogMakeProposalOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int myuserdogid = os.ReadInt();
	int targetuserid = os.ReadInt();
	int targetuserdogid = os.ReadInt();
	
	receiver.On_LS2C_DogMakeProposalOK(myuserdogid, targetuserid, targetuserdogid, sessionID);
}
// LS2C_AuditMakeProposalFail
public static void __parse_LS2C_AuditMakeProposalFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int myuserdogid = os.ReadInt();
	int applyuserid = os.ReadInt();
	int applyuserdogid = os.ReadInt();
	// The audit result is the last field, a single byte, and the Fail variant carries the same
	// byte after its error info.
	byte auditresult = os.ReadByte();
	
	receiver.On_LS2C_AuditMakeProposalFail(errinfo, myuserdogid, applyuserid, applyuserdogid, auditresult, sessionID);
}
// LS2C_AuditMakeProposalOK
public static void __parse_LS2C_AuditMakeProposalOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int myuserdogid = os.ReadInt();
	int applyuserid = os.ReadInt();
	int applyuserdogid = os.ReadInt();
	byte auditresult = os.ReadByte();
	
	receiver.On_LS2C_AuditMakeProposalOK(myuserdogid, applyuserid, applyuserdogid, auditresult, sessionID);
}
// LS2C_NotifyDogMarried
public static void __parse_LS2C_NotifyDogMarried(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int myuserdogid = os.ReadInt();
	PtCntUserDogInfo mateuserdog;
	// The mate's dog info sits between two scalar fields; how much of the stream it takes is
	// decided by PtCntUserDogInfo_Read, so where marriedfor is found depends on that helper
	// reading the record exactly as it was written.
	METHODS.PtCntUserDogInfo_Read( os, out mateuserdog );
	byte marriedfor = os.ReadByte();
	
	receiver.On_LS2C_NotifyDogMarried(myuserdogid, mateuserdog, marriedfor, sessionID);
}
// LS2C_GetMateInfoFail
public static void __parse_LS2C_GetMateInfoFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int myuserdogid = os.ReadInt();
	
	receiver.On_LS2C_GetMateInfoFail(errinfo, myuserdogid, sessionID);
}
// LS2C_GetMateInfoOK
public static void __parse_LS2C_GetMateInfoOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int myuserdogid = os.ReadInt();
	PtCntUserDogInfo mateUserDog;
	// The OK reply carries the mate's dog record directly after the requesting dog's id, with no
	// result flag.
	METHODS.PtCntUserDogInfo_Read( os, out mateUserDog );
	
	receiver.On_LS2C_GetMateInfoOK(myuserdogid, mateUserDog, sessionID);
}
// LS2C_DogBreakMarriageFail
public static void __parse_LS2C_DogBreakMarriageFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int myuserdogid = os.ReadInt();
	int targetuserid = os.ReadInt();
	int targetuserdogid = os.ReadInt();
	
	receiver.On_LS2C_DogBreakMarriageFail(errinfo, myuserdogid, targetuserid, targetuserdogid, sessionID);
}
// LS2C_NotifyDogBreakMarriage
public static void __parse_LS2C_NotifyDogBreakMarriage(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int myuserdogid = os.ReadInt();
	int mateuserid = os.ReadInt();
	// Strings and ints alternate here; ReadString consumes however many bytes the stream's string
	// format requires, and any mismatch there shifts mateuserdogid and every later field.
	string materolename = os.ReadString();
	int mateuserdogid = os.ReadInt();
	string matedognickname = os.ReadString();
	
	receiver.On_LS2C_NotifyDogBreakMarriage(myuserdogid, mateuserid, materolename, mateuserdogid, matedognickname, sessionID);
}
// LS2C_DogBreakMarriageOK
public static void __parse_LS2C_DogBreakMarriageOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int myuserdogid = os.ReadInt();
	int targetuserid = os.ReadInt();
	int targetuserdogid = os.ReadInt();
	
	receiver.On_LS2C_DogBreakMarriageOK(myuserdogid, targetuserid, targetuserdogid, sessionID);
}
// LS2C_DogCopulationFail
public static void __parse_LS2C_DogCopulationFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int myuserdogid = os.ReadInt();
	int targetuserid = os.ReadInt();
	int targetuserdogid = os.ReadInt();
	// The potion item id follows the three ids in the same position that C2LS_DogCopulation writes
	// it, so the failure can be matched to the request that sent it.
	int philtregoodsid = os.ReadInt();
	
	receiver.On_LS2C_DogCopulationFail(errinfo, myuserdogid, targetuserid, targetuserdogid, philtregoodsid, sessionID);
}
// LS2C_NotifyDogCopulation
public static void __parse_LS2C_NotifyDogCopulation(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int myuserdogid = os.ReadInt();
	int mateuserid = os.ReadInt();
	string materolename = os.ReadString();
	int mateuserdogid = os.ReadInt();
	string matedognickname = os.ReadString();
	// fetationresult is a trailing raw byte passed on without interpretation; the DogCopulationOK
	// reply also ends with it.
	byte fetationresult = os.ReadByte();
	
	receiver.On_LS2C_NotifyDogCopulation(myuserdogid, mateuserid, materolename, mateuserdogid, matedognickname, fetationresult, sessionID);
}
// LS2C_DogCopulationOK
public static void __parse_LS2C_DogCopulationOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int myuserdogid = os.ReadInt();
	int targetuserid = os.ReadInt();
	int targetuserdogid = os.ReadInt();
	int philtregoodsid = os.ReadInt();
	// Same order as the Fail message minus the error info, plus the fetation result byte at the
	// end.
	byte fetationresult = os.ReadByte();
	
	receiver.On_LS2C_DogCopulationOK(myuserdogid, targetuserid, targetuserdogid, philtregoodsid, fetationresult, sessionID);
}
// LS2C_NotifyDogChildBirth
public static void __parse_LS2C_NotifyDogChildBirth(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	int myuserdogid = os.ReadInt();
	// getbabydog is passed through as a raw byte; this parser does not branch on it.
	byte getbabydog = os.ReadByte();
	
	receiver.On_LS2C_NotifyDogChildBirth(myuserdogid, getbabydog, sessionID);
}
// LS2C_NotifyDogAbortion
public static void __parse_LS2C_NotifyDogAbortion(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The abortion notice carries only the dog id, so just four bytes follow the code.
	int myuserdogid = os.ReadInt();
	
	receiver.On_LS2C_NotifyDogAbortion(myuserdogid, sessionID);
}
// MS2C_NotifyBabyDogMiss
public static void __parse_MS2C_NotifyBabyDogMiss(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtUserBabyDogInfo missbabydog;
	// The whole payload is one baby-dog record decoded by the METHODS helper.
	METHODS.PtUserBabyDogInfo_Read( os, out missbabydog );
	
	receiver.On_MS2C_NotifyBabyDogMiss(missbabydog, sessionID);
}
// MS2C_GetBabyDogResult
public static void __parse_MS2C_GetBabyDogResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	byte hasbabydog = os.ReadByte();
	PtUserBabyDogInfo babydog;
	METHODS.PtUserBabyDogInfo_Read( os, out babydog );
	
	receiver.On_MS2C_GetBabyDogResult(hasbabydog, babydog, sessionID);
}
// MS2C_TakeInBabyDogFail
public static void __parse_MS2C_TakeInBabyDogFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// The baby dog's id is 64-bit, so it is read with ReadLong, matching the WriteLong in
	// C2MS_TakeInBabyDog.
	long babyDogID = os.ReadLong();
	
	receiver.On_MS2C_TakeInBabyDogFail(errinfo, babyDogID, sessionID);
}
// MS2C_TakeInBabyDogOK
public static void __parse_MS2C_TakeInBabyDogOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	long babyDogID = os.ReadLong();
	PtCntUserDogInfo userdog;
	// On success the reply carries the id from the request followed by the new dog record.
	METHODS.PtCntUserDogInfo_Read( os, out userdog );
	
	receiver.On_MS2C_TakeInBabyDogOK(babyDogID, userdog, sessionID);
}
// MS2C_ExchangeBabyDogFail
public static void __parse_MS2C_ExchangeBabyDogFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	// The exchange code comes back after the error info so the handler can tell which code was
	// rejected.
	string exchangeCode = os.ReadString();
	
	receiver.On_MS2C_ExchangeBabyDogFail(errinfo, exchangeCode, sessionID);
}
// MS2C_ExchangeBabyDogOK
public static void __parse_MS2C_ExchangeBabyDogOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// In the OK reply the exchange code comes first and the resulting dog record follows it.
	string exchangeCode = os.ReadString();
	PtCntUserDogInfo userdog;
	METHODS.PtCntUserDogInfo_Read( os, out userdog );
	
	receiver.On_MS2C_ExchangeBabyDogOK(exchangeCode, userdog, sessionID);
}
		/// <summary>
		/// Returns true once a known code has been matched and its handler has returned, and false
		/// otherwise. Exceptions thrown while reading fields or inside the receiver are not caught
		/// and pass to the caller. Bytes left over after a message's fields are never checked.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			// A new reader is created on every call and starts at the first byte of the array, so
			// nothing is shared between messages or calls.
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			// The first short in the array is the message code, and each parser continues reading
			// from the position right after it.
			command = os.ReadShort();
			{
				// Each case casts its enum member to short so it can be compared with the code
				// that was read. Example: if the code equals METHODS.ID_LS2C_NotifyDogAbortion,
				// that case runs, reads one int, calls On_LS2C_NotifyDogAbortion and returns true.
				switch (command)
				{
					// LS2C_DogMakeProposalFail
					case (short)id.IDE_LS2C_DogMakeProposalFail:
						__parse_LS2C_DogMakeProposalFail(receiver, os, sessionID);
						return true;
					// LS2C_DogMakeProposalOK
					case (short)id.IDE_LS2C_DogMakeProposalOK:
						__parse_LS2C_DogMakeProposalOK(receiver, os, sessionID);
						return true;
					// LS2C_AuditMakeProposalFail
					case (short)id.IDE_LS2C_AuditMakeProposalFail:
						__parse_LS2C_AuditMakeProposalFail(receiver, os, sessionID);
						return true;
					// LS2C_AuditMakeProposalOK
					case (short)id.IDE_LS2C_AuditMakeProposalOK:
						__parse_LS2C_AuditMakeProposalOK(receiver, os, sessionID);
						return true;
					// LS2C_NotifyDogMarried
					case (short)id.IDE_LS2C_NotifyDogMarried:
						__parse_LS2C_NotifyDogMarried(receiver, os, sessionID);
						return true;
					// LS2C_GetMateInfoFail
					case (short)id.IDE_LS2C_GetMateInfoFail:
						__parse_LS2C_GetMateInfoFail(receiver, os, sessionID);
						return true;
					// LS2C_GetMateInfoOK
					case (short)id.IDE_LS2C_GetMateInfoOK:
						__parse_LS2C_GetMateInfoOK(receiver, os, sessionID);
						return true;
					// LS2C_DogBreakMarriageFail
					case (short)id.IDE_LS2C_DogBreakMarriageFail:
						__parse_LS2C_DogBreakMarriageFail(receiver, os, sessionID);
						return true;
					// LS2C_NotifyDogBreakMarriage
					case (short)id.IDE_LS2C_NotifyDogBreakMarriage:
						__parse_LS2C_NotifyDogBreakMarriage(receiver, os, sessionID);
						return true;
					// LS2C_DogBreakMarriageOK
					case (short)id.IDE_LS2C_DogBreakMarriageOK:
						__parse_LS2C_DogBreakMarriageOK(receiver, os, sessionID);
						return true;
					// LS2C_DogCopulationFail
					case (short)id.IDE_LS2C_DogCopulationFail:
						__parse_LS2C_DogCopulationFail(receiver, os, sessionID);
						return true;
					// LS2C_NotifyDogCopulation
					case (short)id.IDE_LS2C_NotifyDogCopulation:
						__parse_LS2C_NotifyDogCopulation(receiver, os, sessionID);
						return true;
					// LS2C_DogCopulationOK
					case (short)id.IDE_LS2C_DogCopulationOK:
						__parse_LS2C_DogCopulationOK(receiver, os, sessionID);
						return true;
					// LS2C_NotifyDogChildBirth
					case (short)id.IDE_LS2C_NotifyDogChildBirth:
						__parse_LS2C_NotifyDogChildBirth(receiver, os, sessionID);
						return true;
					// LS2C_NotifyDogAbortion
					case (short)id.IDE_LS2C_NotifyDogAbortion:
						__parse_LS2C_NotifyDogAbortion(receiver, os, sessionID);
						return true;
					// MS2C_NotifyBabyDogMiss
					case (short)id.IDE_MS2C_NotifyBabyDogMiss:
						__parse_MS2C_NotifyBabyDogMiss(receiver, os, sessionID);
						return true;
					// MS2C_GetBabyDogResult
					case (short)id.IDE_MS2C_GetBabyDogResult:
						__parse_MS2C_GetBabyDogResult(receiver, os, sessionID);
						return true;
					// MS2C_TakeInBabyDogFail
					case (short)id.IDE_MS2C_TakeInBabyDogFail:
						__parse_MS2C_TakeInBabyDogFail(receiver, os, sessionID);
						return true;
					// MS2C_TakeInBabyDogOK
					case (short)id.IDE_MS2C_TakeInBabyDogOK:
						__parse_MS2C_TakeInBabyDogOK(receiver, os, sessionID);
						return true;
					// MS2C_ExchangeBabyDogFail
					case (short)id.IDE_MS2C_ExchangeBabyDogFail:
						__parse_MS2C_ExchangeBabyDogFail(receiver, os, sessionID);
						return true;
					// MS2C_ExchangeBabyDogOK
					case (short)id.IDE_MS2C_ExchangeBabyDogOK:
						__parse_MS2C_ExchangeBabyDogOK(receiver, os, sessionID);
						return true;
				}
			}
			// Reached only when no case matched the code; no receiver method is called and the
			// rest of the array is left unread.
			return false;
		}
}
}

namespace protocol.MarryProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_C2LS_DogMakeProposal = METHODS.ID_C2LS_DogMakeProposal,
		IDE_C2LS_AuditMakeProposal = METHODS.ID_C2LS_AuditMakeProposal,
		IDE_C2LS_GetMateInfo = METHODS.ID_C2LS_GetMateInfo,
		IDE_C2LS_DogBreakMarriage = METHODS.ID_C2LS_DogBreakMarriage,
		IDE_C2LS_DogCopulation = METHODS.ID_C2LS_DogCopulation,
		IDE_C2MS_GetBabyDog = METHODS.ID_C2MS_GetBabyDog,
		IDE_C2MS_TakeInBabyDog = METHODS.ID_C2MS_TakeInBabyDog,
		IDE_C2MS_ExchangeBabyDog = METHODS.ID_C2MS_ExchangeBabyDog,
	}

	/// <summary>
	/// Builds the bytes for outgoing requests. Every method writes its message code first, then its
	/// arguments in parameter order, and returns the bytes; no session id is written, and sending
	/// the bytes is up to the caller.
	/// </summary>
	public class SendCallback
	{
// C2LS_AuditMakeProposal
public static byte[] C2LS_AuditMakeProposal(int myuserdogid, int applyuserid, int applyuserdogid, byte auditresult)
{
	// Each call creates its own writer, so the methods share no state and can be called in any
	// order.
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// The code goes first so that the receiving side can choose the right field reader before it
	// reads any field.
	os.WriteShort((short)id.IDE_C2LS_AuditMakeProposal);
	os.WriteInt(myuserdogid);
	os.WriteInt(applyuserid);
	os.WriteInt(applyuserdogid);
	// The audit result is written as a single byte, the same width as the byte the
	// AuditMakeProposal replies echo back.
	os.WriteByte(auditresult);
	
	// Returns the bytes written so far: the two-byte code plus three ints and one byte.
	return os.GetByteStream();
}
// C2LS_DogBreakMarriage
public static byte[] C2LS_DogBreakMarriage(int myuserdogid, int targetuserid, int targetuserdogid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_DogBreakMarriage);
	os.WriteInt(myuserdogid);
	os.WriteInt(targetuserid);
	// Three ints follow the code, in the same order that the DogBreakMarriage replies repeat them.
	os.WriteInt(targetuserdogid);
	
	return os.GetByteStream();
}
// C2LS_DogCopulation
public static byte[] C2LS_DogCopulation(int myuserdogid, int targetuserid, int targetuserdogid, int philtregoodsid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_DogCopulation);
	os.WriteInt(myuserdogid);
	os.WriteInt(targetuserid);
	os.WriteInt(targetuserdogid);
	// The potion item id is the fourth int, matching where both DogCopulation replies carry it.
	os.WriteInt(philtregoodsid);
	
	return os.GetByteStream();
}
// C2LS_DogMakeProposal
public static byte[] C2LS_DogMakeProposal(int myuserdogid, int targetuserid, int targetuserdogid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_DogMakeProposal);
	os.WriteInt(myuserdogid);
	os.WriteInt(targetuserid);
	// Same layout as C2LS_DogBreakMarriage; only the code in front tells the two requests apart.
	os.WriteInt(targetuserdogid);
	
	return os.GetByteStream();
}
// C2MS_ExchangeBabyDog
public static byte[] C2MS_ExchangeBabyDog(string exchangeCode)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2MS_ExchangeBabyDog);
	// The byte layout of the string is decided by InStream.WriteString, and the ExchangeBabyDog
	// replies read it back with ReadString.
	os.WriteString(exchangeCode);
	
	return os.GetByteStream();
}
// C2MS_GetBabyDog
public static byte[] C2MS_GetBabyDog()
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// The request is only the code, with no arguments after it.
	os.WriteShort((short)id.IDE_C2MS_GetBabyDog);
	
	return os.GetByteStream();
}
// C2LS_GetMateInfo
public static byte[] C2LS_GetMateInfo(int myuserdogid)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_GetMateInfo);
	// Only the caller's own dog id is sent, and the GetMateInfo replies repeat it back as
	// myuserdogid.
	os.WriteInt(myuserdogid);
	
	return os.GetByteStream();
}
// C2MS_TakeInBabyDog
public static byte[] C2MS_TakeInBabyDog(long babyDogID)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2MS_TakeInBabyDog);
	// The id is written as a 64-bit value so it matches the long that the TakeInBabyDog replies
	// read back.
	os.WriteLong(babyDogID);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
