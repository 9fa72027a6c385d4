/*
 * Decodes the toy-game replies sent by the server and encodes the client's score and play
 * requests. ReceiveRequest.Parse reads a short code, selects one __parse_ helper by switching on
 * the id enum, and that helper reads its fields in sequence. It then passes them, with the
 * caller's session id, to one IReceiveRequest method. SendCallback builds each request in a fresh
 * InStream, writing the code first and then the arguments. The five games share one request layout
 * and, apart from push ball, one reply layout, yet each game keeps its own code, helper and
 * builder.
 */
namespace protocol.ToyGameProto.ClientRequest
{
	/// <summary>Server-to-client message codes of this protocol.</summary>
	public enum id : short
	{
		/// <summary>
		/// Parse uses these members as case labels, so every value here must be distinct. Reusing
		/// one METHODS constant for two games would stop Parse compiling.
		/// </summary>
		IDE_LS2C_GetGameScoreFail = METHODS.ID_LS2C_GetGameScoreFail,
		IDE_LS2C_GetGameScoreOK = METHODS.ID_LS2C_GetGameScoreOK,
		IDE_LS2C_PlayJumpRopeGameFail = METHODS.ID_LS2C_PlayJumpRopeGameFail,
		IDE_LS2C_PlayJumpRopeGameOK = METHODS.ID_LS2C_PlayJumpRopeGameOK,
		IDE_LS2C_PlayThrowCookieGameFail = METHODS.ID_LS2C_PlayThrowCookieGameFail,
		IDE_LS2C_PlayThrowCookieGameOK = METHODS.ID_LS2C_PlayThrowCookieGameOK,
		IDE_LS2C_PlayHeadBallGameFail = METHODS.ID_LS2C_PlayHeadBallGameFail,
		IDE_LS2C_PlayHeadBallGameOK = METHODS.ID_LS2C_PlayHeadBallGameOK,
		IDE_LS2C_PlayGuessCookieGameFail = METHODS.ID_LS2C_PlayGuessCookieGameFail,
		IDE_LS2C_PlayGuessCookieGameOK = METHODS.ID_LS2C_PlayGuessCookieGameOK,
		IDE_LS2C_PlayPushBallGameFail = METHODS.ID_LS2C_PlayPushBallGameFail,
		IDE_LS2C_PlayPushBallGameOK = METHODS.ID_LS2C_PlayPushBallGameOK,
	}

	/// <summary>
	/// A receiver gets either a Fail call or an OK call for each recognised reply. The Fail calls
	/// carry the request fields after errinfo, so a handler can tell from the message alone which
	/// dog, toy or game the failure concerns.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_LS2C_GetGameScoreFail(PtKeyValueInfo errinfo, int userdogid, short gameid, byte gamemode, int sessionID);
		void On_LS2C_GetGameScoreOK(int userdogid, short gameid, byte gamemode, int score, string recTime, int updateTimes, int sessionID);
		void On_LS2C_PlayJumpRopeGameFail(PtKeyValueInfo errinfo, int userdogid, int toygoodsid, int newscore, int sessionID);
		void On_LS2C_PlayJumpRopeGameOK(int userdogid, int toygoodsid, int newscore, byte updateScore, int currScore, string recTime, int updateTimes, int consumedbones, int awardmaturity, byte addedhealth, int awardexp, int sessionID);
		void On_LS2C_PlayThrowCookieGameFail(PtKeyValueInfo errinfo, int userdogid, int toygoodsid, int newscore, int sessionID);
		void On_LS2C_PlayThrowCookieGameOK(int userdogid, int toygoodsid, int newscore, byte updateScore, int currScore, string recTime, int updateTimes, int consumedbones, int awardmaturity, byte addedhealth, int awardexp, int sessionID);
		void On_LS2C_PlayHeadBallGameFail(PtKeyValueInfo errinfo, int userdogid, int toygoodsid, int newscore, int sessionID);
		void On_LS2C_PlayHeadBallGameOK(int userdogid, int toygoodsid, int newscore, byte updateScore, int currScore, string recTime, int updateTimes, int consumedbones, int awardmaturity, byte addedhealth, int awardexp, int sessionID);
		void On_LS2C_PlayGuessCookieGameFail(PtKeyValueInfo errinfo, int userdogid, int toygoodsid, int newscore, int sessionID);
		void On_LS2C_PlayGuessCookieGameOK(int userdogid, int toygoodsid, int newscore, byte updateScore, int currScore, string recTime, int updateTimes, int consumedbones, int awardmaturity, byte addedhealth, int awardexp, int sessionID);
		void On_LS2C_PlayPushBallGameFail(PtKeyValueInfo errinfo, int userdogid, int toygoodsid, int newscore, int sessionID);
		/// <summary>
		/// Only push ball passes awardgold, which comes after awardexp and just before sessionID.
		/// </summary>
		void On_LS2C_PlayPushBallGameOK(int userdogid, int toygoodsid, int newscore, byte updateScore, int currScore, string recTime, int updateTimes, int consumedbones, int awardmaturity, byte addedhealth, int awardexp, int awardgold, int sessionID);
	}
}

namespace protocol.ToyGameProto.ClientRequest
{
/// <summary>
/// Decodes this protocol's server messages; each parser reads the fields in the order the
/// server wrote them and hands them with the session id to the receiver.
/// </summary>
sealed public class ReceiveRequest
{
// LS2C_GetGameScoreFail
public static void __parse_LS2C_GetGameScoreFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	// After errinfo come userdogid, gameid and gamemode, with the same types and order that
	// C2LS_GetGameScore writes them: int, short, byte.
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	short gameid = os.ReadShort();
	byte gamemode = os.ReadByte();
	
	receiver.On_LS2C_GetGameScoreFail(errinfo, userdogid, gameid, gamemode, sessionID);
}
// LS2C_GetGameScoreOK
public static void __parse_LS2C_GetGameScoreOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// The OK form has no errinfo. It starts with the same three request fields, then gives the
	// stored score, recTime and updateTimes.
	int userdogid = os.ReadInt();
	short gameid = os.ReadShort();
	byte gamemode = os.ReadByte();
	int score = os.ReadInt();
	// recTime sits between two ints. Its encoding belongs to OutStream.ReadString, and updateTimes
	// can only be read correctly after the whole string has been consumed.
	string recTime = os.ReadString();
	int updateTimes = os.ReadInt();
	
	receiver.On_LS2C_GetGameScoreOK(userdogid, gameid, gamemode, score, recTime, updateTimes, sessionID);
}
// LS2C_PlayJumpRopeGameFail
public static void __parse_LS2C_PlayJumpRopeGameFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	// Every Play Fail reply reads errinfo and then the three ints sent by the matching C2LS_Play
	// request, including the newscore the client submitted.
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	int toygoodsid = os.ReadInt();
	int newscore = os.ReadInt();
	
	receiver.On_LS2C_PlayJumpRopeGameFail(errinfo, userdogid, toygoodsid, newscore, sessionID);
}
// LS2C_PlayJumpRopeGameOK
public static void __parse_LS2C_PlayJumpRopeGameOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Eleven fields in a fixed order: the three request values, then updateScore, currScore,
	// recTime, updateTimes, and the results consumedbones, awardmaturity, addedhealth and
	// awardexp.
	int userdogid = os.ReadInt();
	int toygoodsid = os.ReadInt();
	int newscore = os.ReadInt();
	// updateScore and addedhealth are the only byte fields in this reply. Reading either of them
	// with ReadInt would shift every field after it.
	byte updateScore = os.ReadByte();
	int currScore = os.ReadInt();
	string recTime = os.ReadString();
	int updateTimes = os.ReadInt();
	int consumedbones = os.ReadInt();
	int awardmaturity = os.ReadInt();
	byte addedhealth = os.ReadByte();
	int awardexp = os.ReadInt();
	
	receiver.On_LS2C_PlayJumpRopeGameOK(userdogid, toygoodsid, newscore, updateScore, currScore, recTime, updateTimes, consumedbones, awardmaturity, addedhealth, awardexp, sessionID);
}
// LS2C_PlayThrowCookieGameFail
public static void __parse_LS2C_PlayThrowCookieGameFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	// Same layout as the jump-rope failure. The helpers share no code, so a layout change has to
	// be repeated in each one.
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	int toygoodsid = os.ReadInt();
	int newscore = os.ReadInt();
	
	receiver.On_LS2C_PlayThrowCookieGameFail(errinfo, userdogid, toygoodsid, newscore, sessionID);
}
// LS2C_PlayThrowCookieGameOK
public static void __parse_LS2C_PlayThrowCookieGameOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Same eleven-field layout as jump rope. A change to one game's reply must be made here
	// separately.
	int userdogid = os.ReadInt();
	int toygoodsid = os.ReadInt();
	int newscore = os.ReadInt();
	byte updateScore = os.ReadByte();
	int currScore = os.ReadInt();
	string recTime = os.ReadString();
	int updateTimes = os.ReadInt();
	int consumedbones = os.ReadInt();
	int awardmaturity = os.ReadInt();
	byte addedhealth = os.ReadByte();
	int awardexp = os.ReadInt();
	
	receiver.On_LS2C_PlayThrowCookieGameOK(userdogid, toygoodsid, newscore, updateScore, currScore, recTime, updateTimes, consumedbones, awardmaturity, addedhealth, awardexp, sessionID);
}
// LS2C_PlayHeadBallGameFail
public static void __parse_LS2C_PlayHeadBallGameFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	// Same failure layout as the other games: errinfo, then userdogid, toygoodsid and newscore.
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	int toygoodsid = os.ReadInt();
	int newscore = os.ReadInt();
	
	receiver.On_LS2C_PlayHeadBallGameFail(errinfo, userdogid, toygoodsid, newscore, sessionID);
}
// LS2C_PlayHeadBallGameOK
public static void __parse_LS2C_PlayHeadBallGameOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Read field by field exactly like the jump-rope and throw-cookie replies.
	int userdogid = os.ReadInt();
	int toygoodsid = os.ReadInt();
	int newscore = os.ReadInt();
	byte updateScore = os.ReadByte();
	int currScore = os.ReadInt();
	string recTime = os.ReadString();
	int updateTimes = os.ReadInt();
	int consumedbones = os.ReadInt();
	int awardmaturity = os.ReadInt();
	byte addedhealth = os.ReadByte();
	int awardexp = os.ReadInt();
	
	receiver.On_LS2C_PlayHeadBallGameOK(userdogid, toygoodsid, newscore, updateScore, currScore, recTime, updateTimes, consumedbones, awardmaturity, addedhealth, awardexp, sessionID);
}
// LS2C_PlayGuessCookieGameFail
public static void __parse_LS2C_PlayGuessCookieGameFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	// errinfo, then the three request ints, as in the other Play failures.
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	int toygoodsid = os.ReadInt();
	int newscore = os.ReadInt();
	
	receiver.On_LS2C_PlayGuessCookieGameFail(errinfo, userdogid, toygoodsid, newscore, sessionID);
}
// LS2C_PlayGuessCookieGameOK
public static void __parse_LS2C_PlayGuessCookieGameOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Same eleven-field layout. Only the case label in Parse tells this reply apart from the other
	// games'.
	int userdogid = os.ReadInt();
	int toygoodsid = os.ReadInt();
	int newscore = os.ReadInt();
	byte updateScore = os.ReadByte();
	int currScore = os.ReadInt();
	string recTime = os.ReadString();
	int updateTimes = os.ReadInt();
	int consumedbones = os.ReadInt();
	int awardmaturity = os.ReadInt();
	byte addedhealth = os.ReadByte();
	int awardexp = os.ReadInt();
	
	receiver.On_LS2C_PlayGuessCookieGameOK(userdogid, toygoodsid, newscore, updateScore, currScore, recTime, updateTimes, consumedbones, awardmaturity, addedhealth, awardexp, sessionID);
}
// LS2C_PlayPushBallGameFail
public static void __parse_LS2C_PlayPushBallGameFail(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	PtKeyValueInfo errinfo;
	// The push-ball failure has no extra field. Only its OK form differs from the other games.
	METHODS.PtKeyValueInfo_Read( os, out errinfo );
	int userdogid = os.ReadInt();
	int toygoodsid = os.ReadInt();
	int newscore = os.ReadInt();
	
	receiver.On_LS2C_PlayPushBallGameFail(errinfo, userdogid, toygoodsid, newscore, sessionID);
}
// LS2C_PlayPushBallGameOK
public static void __parse_LS2C_PlayPushBallGameOK(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
{
	
	// Starts like the other Play replies but runs to twelve fields.
	int userdogid = os.ReadInt();
	int toygoodsid = os.ReadInt();
	int newscore = os.ReadInt();
	byte updateScore = os.ReadByte();
	int currScore = os.ReadInt();
	string recTime = os.ReadString();
	int updateTimes = os.ReadInt();
	int consumedbones = os.ReadInt();
	int awardmaturity = os.ReadInt();
	byte addedhealth = os.ReadByte();
	int awardexp = os.ReadInt();
	// awardgold is read last, after awardexp. If a push-ball reply were written with the
	// eleven-field layout of the other games, this read would go past the fields that were sent.
	int awardgold = os.ReadInt();
	
	receiver.On_LS2C_PlayPushBallGameOK(userdogid, toygoodsid, newscore, updateScore, currScore, recTime, updateTimes, consumedbones, awardmaturity, addedhealth, awardexp, awardgold, sessionID);
}
		/// <summary>
		/// Returns true once the leading code names a known reply and its handler has run. Returns
		/// false when no case matches, and the receiver is then never called. Exceptions from the
		/// readers or the handler pass through.
		/// </summary>
		public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
			
			short command = 0;
			// The code is read first, and the chosen helper continues reading from the same os.
			command = os.ReadShort();
			{
				switch (command)
				{
					// LS2C_GetGameScoreFail
					case (short)id.IDE_LS2C_GetGameScoreFail:
						__parse_LS2C_GetGameScoreFail(receiver, os, sessionID);
						return true;
					// LS2C_GetGameScoreOK
					case (short)id.IDE_LS2C_GetGameScoreOK:
						__parse_LS2C_GetGameScoreOK(receiver, os, sessionID);
						return true;
					// LS2C_PlayJumpRopeGameFail
					case (short)id.IDE_LS2C_PlayJumpRopeGameFail:
						__parse_LS2C_PlayJumpRopeGameFail(receiver, os, sessionID);
						return true;
					// LS2C_PlayJumpRopeGameOK
					case (short)id.IDE_LS2C_PlayJumpRopeGameOK:
						__parse_LS2C_PlayJumpRopeGameOK(receiver, os, sessionID);
						return true;
					// LS2C_PlayThrowCookieGameFail
					case (short)id.IDE_LS2C_PlayThrowCookieGameFail:
						__parse_LS2C_PlayThrowCookieGameFail(receiver, os, sessionID);
						return true;
					// LS2C_PlayThrowCookieGameOK
					case (short)id.IDE_LS2C_PlayThrowCookieGameOK:
						__parse_LS2C_PlayThrowCookieGameOK(receiver, os, sessionID);
						return true;
					// LS2C_PlayHeadBallGameFail
					case (short)id.IDE_LS2C_PlayHeadBallGameFail:
						__parse_LS2C_PlayHeadBallGameFail(receiver, os, sessionID);
						return true;
					// LS2C_PlayHeadBallGameOK
					case (short)id.IDE_LS2C_PlayHeadBallGameOK:
						__parse_LS2C_PlayHeadBallGameOK(receiver, os, sessionID);
						return true;
					// LS2C_PlayGuessCookieGameFail
					case (short)id.IDE_LS2C_PlayGuessCookieGameFail:
						__parse_LS2C_PlayGuessCookieGameFail(receiver, os, sessionID);
						return true;
					// LS2C_PlayGuessCookieGameOK
					case (short)id.IDE_LS2C_PlayGuessCookieGameOK:
						__parse_LS2C_PlayGuessCookieGameOK(receiver, os, sessionID);
						return true;
					// LS2C_PlayPushBallGameFail
					case (short)id.IDE_LS2C_PlayPushBallGameFail:
						__parse_LS2C_PlayPushBallGameFail(receiver, os, sessionID);
						return true;
					// LS2C_PlayPushBallGameOK
					case (short)id.IDE_LS2C_PlayPushBallGameOK:
						__parse_LS2C_PlayPushBallGameOK(receiver, os, sessionID);
						return true;
				}
			}
			// Reached only for codes not listed above, and the receiver is not called.
			return false;
		}
}
}

namespace protocol.ToyGameProto.ClientCallback
{
	/// <summary>Client-to-server message codes of this protocol.</summary>
	public enum id : short
	{
		IDE_C2LS_GetGameScore = METHODS.ID_C2LS_GetGameScore,
		IDE_C2LS_PlayJumpRopeGame = METHODS.ID_C2LS_PlayJumpRopeGame,
		IDE_C2LS_PlayThrowCookieGame = METHODS.ID_C2LS_PlayThrowCookieGame,
		IDE_C2LS_PlayHeadBallGame = METHODS.ID_C2LS_PlayHeadBallGame,
		IDE_C2LS_PlayGuessCookieGame = METHODS.ID_C2LS_PlayGuessCookieGame,
		IDE_C2LS_PlayPushBallGame = METHODS.ID_C2LS_PlayPushBallGame,
	}

	public class SendCallback
	{
// C2LS_GetGameScore
public static byte[] C2LS_GetGameScore(int userdogid, short gameid, byte gamemode)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// The GetGameScore replies give these three fields back in the same order.
	os.WriteShort((short)id.IDE_C2LS_GetGameScore);
	os.WriteInt(userdogid);
	os.WriteShort(gameid);
	// gamemode is written as a byte and gameid as a short, so callers narrow their values to those
	// types before the call.
	os.WriteByte(gamemode);
	
	return os.GetByteStream();
}
// C2LS_PlayJumpRopeGame
public static byte[] C2LS_PlayJumpRopeGame(int userdogid, int toygoodsid, int newscore)
{
	// Play requests carry userdogid, toygoodsid and newscore as three ints after the code. For
	// example, C2LS_PlayJumpRopeGame(7, 12, 350) writes the jump-rope code and then 7, 12 and 350.
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	os.WriteShort((short)id.IDE_C2LS_PlayJumpRopeGame);
	os.WriteInt(userdogid);
	os.WriteInt(toygoodsid);
	os.WriteInt(newscore);
	
	// The returned bytes begin with the short code, which is the same layout Parse expects on the
	// receiving side.
	return os.GetByteStream();
}
// C2LS_PlayThrowCookieGame
public static byte[] C2LS_PlayThrowCookieGame(int userdogid, int toygoodsid, int newscore)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// Identical to the jump-rope builder except for the code written first, which alone tells the
	// games apart.
	os.WriteShort((short)id.IDE_C2LS_PlayThrowCookieGame);
	os.WriteInt(userdogid);
	os.WriteInt(toygoodsid);
	os.WriteInt(newscore);
	
	return os.GetByteStream();
}
// C2LS_PlayHeadBallGame
public static byte[] C2LS_PlayHeadBallGame(int userdogid, int toygoodsid, int newscore)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// Only the head-ball code differs from the other Play builders.
	os.WriteShort((short)id.IDE_C2LS_PlayHeadBallGame);
	os.WriteInt(userdogid);
	os.WriteInt(toygoodsid);
	os.WriteInt(newscore);
	
	return os.GetByteStream();
}
// C2LS_PlayGuessCookieGame
public static byte[] C2LS_PlayGuessCookieGame(int userdogid, int toygoodsid, int newscore)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// Only the guess-cookie code differs from the other Play builders.
	os.WriteShort((short)id.IDE_C2LS_PlayGuessCookieGame);
	os.WriteInt(userdogid);
	os.WriteInt(toygoodsid);
	os.WriteInt(newscore);
	
	return os.GetByteStream();
}
// C2LS_PlayPushBallGame
public static byte[] C2LS_PlayPushBallGame(int userdogid, int toygoodsid, int newscore)
{
	VirtualWorld.InStream os = new VirtualWorld.InStream();

	// The request has the same three ints as the other games, even though the push-ball reply adds
	// awardgold.
	os.WriteShort((short)id.IDE_C2LS_PlayPushBallGame);
	os.WriteInt(userdogid);
	os.WriteInt(toygoodsid);
	os.WriteInt(newscore);
	
	return os.GetByteStream();
}
	
	}// end class SendCallback
}// end namespace protocol
