/*
 * Converts protocol enums and records to and from a stream: each _Write method puts a value into a
 * VirtualWorld.InStream, and the matching _Read method takes it back out of a
 * VirtualWorld.OutStream. Enum members travel as int codes chosen explicitly in the switch
 * statements, not as the enum's own numeric values, so the two switches of a pair must agree case
 * by case. Record serializers write their fields one after another and call the enum writers for
 * enum-typed fields. A record can therefore be read only by the reader that repeats its writer's
 * order and widths. Enum readers throw System.Exception for an int code their switch does not
 * list.
 */
namespace protocol
{
	public partial class METHODS
	{
		/// <summary>
		/// Maps each EnumGameLogContext member to a fixed code and writes it with one WriteInt
		/// call. The codes fall in blocks by hundreds (0, 101–102, 201–210, 301–305, 401–408, 501,
		/// 601–613) and are not contiguous. Adding a member therefore means picking an unused code
		/// and adding the same number to EnumGameLogContext_Read. A value that matches no case
		/// leaves the switch without writing anything.
		/// </summary>
		public static void EnumGameLogContext_Write( VirtualWorld.InStream ins, EnumGameLogContext  v )
		{
			switch( v ) 
			{
			case EnumGameLogContext.EGLC_Unknown:
				// Zero is used for EGLC_Unknown, and EnumGameLogContext_Read maps 0 back to it.
				ins.WriteInt( 0 );
				break;
			case EnumGameLogContext.EGLC_SendCommentMe:
				ins.WriteInt( 101 );
				break;
			case EnumGameLogContext.EGLC_ReplyMyComment:
				ins.WriteInt( 102 );
				break;
			case EnumGameLogContext.EGLC_TreatIllness:
				ins.WriteInt( 201 );
				break;
			case EnumGameLogContext.EGLC_CaressDog:
				ins.WriteInt( 202 );
				break;
			case EnumGameLogContext.EGLC_FoodDog:
				ins.WriteInt( 203 );
				break;
			case EnumGameLogContext.EGLC_WaterDog:
				ins.WriteInt( 204 );
				break;
			case EnumGameLogContext.EGLC_WashDog:
				ins.WriteInt( 205 );
				break;
			case EnumGameLogContext.EGLC_InteractiveDog:
				ins.WriteInt( 206 );
				break;
			case EnumGameLogContext.EGLC_TakeGold:
				ins.WriteInt( 207 );
				break;
			case EnumGameLogContext.EGLC_WinLbsChallenged:
				ins.WriteInt( 208 );
				break;
			case EnumGameLogContext.EGLC_LoseLbsChallenged:
				ins.WriteInt( 209 );
				break;
			case EnumGameLogContext.EGLC_PraiseHouse:
				ins.WriteInt( 210 );
				break;
			case EnumGameLogContext.EGLC_MatchRec:
				ins.WriteInt( 301 );
				break;
			case EnumGameLogContext.EGLC_DogLevelUp:
				ins.WriteInt( 302 );
				break;
			case EnumGameLogContext.EGLC_SendMyComment:
				ins.WriteInt( 303 );
				break;
			case EnumGameLogContext.EGLC_ReplyOtComment:
				ins.WriteInt( 304 );
				break;
			case EnumGameLogContext.EGLC_ChangeRemark:
				ins.WriteInt( 305 );
				break;
			case EnumGameLogContext.EGLC_GoodsExpired:
				ins.WriteInt( 401 );
				break;
			case EnumGameLogContext.EGLC_DogEquipExpired:
				ins.WriteInt( 402 );
				break;
			case EnumGameLogContext.EGLC_RoomSetExpired:
				ins.WriteInt( 403 );
				break;
			case EnumGameLogContext.EGLC_BuyGoods:
				ins.WriteInt( 404 );
				break;
			case EnumGameLogContext.EGLC_RepaireGoods:
				ins.WriteInt( 405 );
				break;
			case EnumGameLogContext.EGLC_Recharge:
				ins.WriteInt( 406 );
				break;
			case EnumGameLogContext.EGLC_BuyDog:
				ins.WriteInt( 407 );
				break;
			case EnumGameLogContext.EGLC_BuyPattern:
				ins.WriteInt( 408 );
				break;
			case EnumGameLogContext.EGLC_FriendApply:
				ins.WriteInt( 501 );
				break;
			case EnumGameLogContext.EGLC_MakeProposal:
				ins.WriteInt( 601 );
				break;
			case EnumGameLogContext.EGLC_PassProposal:
				ins.WriteInt( 602 );
				break;
			case EnumGameLogContext.EGLC_RejectProposal:
				ins.WriteInt( 603 );
				break;
			case EnumGameLogContext.EGLC_BeBreakMarriaged:
				ins.WriteInt( 604 );
				break;
			case EnumGameLogContext.EGLC_BreakMarriage:
				ins.WriteInt( 605 );
				break;
			case EnumGameLogContext.EGLC_Copulation:
				ins.WriteInt( 606 );
				break;
			case EnumGameLogContext.EGLC_BeCopulated:
				ins.WriteInt( 607 );
				break;
			case EnumGameLogContext.EGLC_TakeCared:
				ins.WriteInt( 608 );
				break;
			// The codes go from 608 straight to 610, so no member here uses 609, and
			// EnumGameLogContext_Read rejects it.
			case EnumGameLogContext.EGLC_Abortion:
				ins.WriteInt( 610 );
				break;
			case EnumGameLogContext.EGLC_MateAbortion:
				ins.WriteInt( 611 );
				break;
			case EnumGameLogContext.EGLC_BirthChild:
				ins.WriteInt( 612 );
				break;
			case EnumGameLogContext.EGLC_MateBirthChild:
				ins.WriteInt( 613 );
				break;
			}
		}
		
		/// <summary>
		/// Reads one int and maps it back through the inverse of the table in
		/// EnumGameLogContext_Write. For example, 206 gives EGLC_InteractiveDog and 610 gives
		/// EGLC_Abortion. Every path either assigns the out parameter or throws, which C# requires
		/// for an out argument.
		/// </summary>
		public static void EnumGameLogContext_Read( VirtualWorld.OutStream os, out EnumGameLogContext  v )
		{
			int enumValue = os.ReadInt();
			switch( enumValue ) 
			{
			case 0:
				v = EnumGameLogContext.EGLC_Unknown;
				break;
			case 101:
				v = EnumGameLogContext.EGLC_SendCommentMe;
				break;
			case 102:
				v = EnumGameLogContext.EGLC_ReplyMyComment;
				break;
			case 201:
				v = EnumGameLogContext.EGLC_TreatIllness;
				break;
			case 202:
				v = EnumGameLogContext.EGLC_CaressDog;
				break;
			case 203:
				v = EnumGameLogContext.EGLC_FoodDog;
				break;
			case 204:
				v = EnumGameLogContext.EGLC_WaterDog;
				break;
			case 205:
				v = EnumGameLogContext.EGLC_WashDog;
				break;
			case 206:
				v = EnumGameLogContext.EGLC_InteractiveDog;
				break;
			case 207:
				v = EnumGameLogContext.EGLC_TakeGold;
				break;
			case 208:
				v = EnumGameLogContext.EGLC_WinLbsChallenged;
				break;
			case 209:
				v = EnumGameLogContext.EGLC_LoseLbsChallenged;
				break;
			case 210:
				v = EnumGameLogContext.EGLC_PraiseHouse;
				break;
			case 301:
				v = EnumGameLogContext.EGLC_MatchRec;
				break;
			case 302:
				v = EnumGameLogContext.EGLC_DogLevelUp;
				break;
			case 303:
				v = EnumGameLogContext.EGLC_SendMyComment;
				break;
			case 304:
				v = EnumGameLogContext.EGLC_ReplyOtComment;
				break;
			case 305:
				v = EnumGameLogContext.EGLC_ChangeRemark;
				break;
			case 401:
				v = EnumGameLogContext.EGLC_GoodsExpired;
				break;
			case 402:
				v = EnumGameLogContext.EGLC_DogEquipExpired;
				break;
			case 403:
				v = EnumGameLogContext.EGLC_RoomSetExpired;
				break;
			case 404:
				v = EnumGameLogContext.EGLC_BuyGoods;
				break;
			case 405:
				v = EnumGameLogContext.EGLC_RepaireGoods;
				break;
			case 406:
				v = EnumGameLogContext.EGLC_Recharge;
				break;
			case 407:
				v = EnumGameLogContext.EGLC_BuyDog;
				break;
			case 408:
				v = EnumGameLogContext.EGLC_BuyPattern;
				break;
			case 501:
				v = EnumGameLogContext.EGLC_FriendApply;
				break;
			case 601:
				v = EnumGameLogContext.EGLC_MakeProposal;
				break;
			case 602:
				v = EnumGameLogContext.EGLC_PassProposal;
				break;
			case 603:
				v = EnumGameLogContext.EGLC_RejectProposal;
				break;
			case 604:
				v = EnumGameLogContext.EGLC_BeBreakMarriaged;
				break;
			case 605:
				v = EnumGameLogContext.EGLC_BreakMarriage;
				break;
			case 606:
				v = EnumGameLogContext.EGLC_Copulation;
				break;
			case 607:
				v = EnumGameLogContext.EGLC_BeCopulated;
				break;
			case 608:
				v = EnumGameLogContext.EGLC_TakeCared;
				break;
			case 610:
				v = EnumGameLogContext.EGLC_Abortion;
				break;
			case 611:
				v = EnumGameLogContext.EGLC_MateAbortion;
				break;
			case 612:
				v = EnumGameLogContext.EGLC_BirthChild;
				break;
			case 613:
				v = EnumGameLogContext.EGLC_MateBirthChild;
				break;
			// Any code not in the table, such as 609 or a negative number, throws here, after the
			// int has already been consumed from os.
			default:
				throw new System.Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Writes the condition type as a dense code from 0 to 39 that follows the case order here,
		/// for example ETCT_VisitFriend as 1 and ETCT_UploadRolePhoto as 39. Because the switch
		/// matches members by name, reordering the enum declaration does not change these codes.
		/// Renumbering a case here does change them and must be repeated in EnumTaskCondType_Read.
		/// </summary>
		public static void EnumTaskCondType_Write( VirtualWorld.InStream ins, EnumTaskCondType  v )
		{
			switch( v ) 
			{
			case EnumTaskCondType.ETCT_Unknown:
				ins.WriteInt( 0 );
				break;
			case EnumTaskCondType.ETCT_VisitFriend:
				ins.WriteInt( 1 );
				break;
			case EnumTaskCondType.ETCT_PraiseHouse:
				ins.WriteInt( 2 );
				break;
			case EnumTaskCondType.ETCT_PraiseDog:
				ins.WriteInt( 3 );
				break;
			case EnumTaskCondType.ETCT_DogPropReach:
				ins.WriteInt( 4 );
				break;
			case EnumTaskCondType.ETCT_UseGoods:
				ins.WriteInt( 5 );
				break;
			case EnumTaskCondType.ETCT_ToyInteract:
				ins.WriteInt( 6 );
				break;
			case EnumTaskCondType.ETCT_LbsExplore:
				ins.WriteInt( 7 );
				break;
			case EnumTaskCondType.ETCT_FurnitureInteract:
				ins.WriteInt( 8 );
				break;
			case EnumTaskCondType.ETCT_BuyGoods:
				ins.WriteInt( 9 );
				break;
			case EnumTaskCondType.ETCT_ChangeRoleName:
				ins.WriteInt( 10 );
				break;
			case EnumTaskCondType.ETCT_MotionLevel:
				ins.WriteInt( 11 );
				break;
			case EnumTaskCondType.ETCT_MotionMastery:
				ins.WriteInt( 12 );
				break;
			case EnumTaskCondType.ETCT_ModifyRoleInfo:
				ins.WriteInt( 13 );
				break;
			case EnumTaskCondType.ETCT_CallDog:
				ins.WriteInt( 14 );
				break;
			case EnumTaskCondType.ETCT_WalkDog:
				ins.WriteInt( 15 );
				break;
			case EnumTaskCondType.ETCT_WearDog:
				ins.WriteInt( 16 );
				break;
			case EnumTaskCondType.ETCT_RoomSet:
				ins.WriteInt( 17 );
				break;
			case EnumTaskCondType.ETCT_RoleLevel:
				ins.WriteInt( 18 );
				break;
			case EnumTaskCondType.ETCT_DogNum:
				ins.WriteInt( 19 );
				break;
			case EnumTaskCondType.ETCT_DogInteractive:
				ins.WriteInt( 20 );
				break;
			case EnumTaskCondType.ETCT_AskPremier:
				ins.WriteInt( 21 );
				break;
			case EnumTaskCondType.ETCT_PremierWin:
				ins.WriteInt( 22 );
				break;
			case EnumTaskCondType.ETCT_TriggerStreetEvent:
				ins.WriteInt( 23 );
				break;
			case EnumTaskCondType.ETCT_RelationShip:
				ins.WriteInt( 24 );
				break;
			case EnumTaskCondType.ETCT_FurnitureInteractSpeed:
				ins.WriteInt( 25 );
				break;
			case EnumTaskCondType.ETCT_FriendNum:
				ins.WriteInt( 26 );
				break;
			case EnumTaskCondType.ETCT_StealFurnitureDrop:
				ins.WriteInt( 27 );
				break;
			case EnumTaskCondType.ETCT_CaptureSmallAnimalInHome:
				ins.WriteInt( 28 );
				break;
			case EnumTaskCondType.ETCT_CollectSmallAnimalNum:
				ins.WriteInt( 29 );
				break;
			case EnumTaskCondType.ETCT_RoomSetNum:
				ins.WriteInt( 30 );
				break;
			case EnumTaskCondType.ETCT_SpecialStreetEvent:
				ins.WriteInt( 31 );
				break;
			case EnumTaskCondType.ETCT_CollectGoods:
				ins.WriteInt( 32 );
				break;
			case EnumTaskCondType.ETCT_GetGoldFromSelfFurniture:
				ins.WriteInt( 33 );
				break;
			case EnumTaskCondType.ETCT_SharePhoto:
				ins.WriteInt( 34 );
				break;
			case EnumTaskCondType.ETCT_GiveAppScore:
				ins.WriteInt( 35 );
				break;
			case EnumTaskCondType.ETCT_GameScore:
				ins.WriteInt( 36 );
				break;
			case EnumTaskCondType.ETCT_StreetFightWin:
				ins.WriteInt( 37 );
				break;
			case EnumTaskCondType.ETCT_MessageInvite:
				ins.WriteInt( 38 );
				break;
			case EnumTaskCondType.ETCT_UploadRolePhoto:
				ins.WriteInt( 39 );
				break;
			}
		}
		
		/// <summary>
		/// Inverse of EnumTaskCondType_Write: reads one int, accepts only 0 through 39 and throws
		/// for anything else. PtTaskCondInfo_Read calls this in the middle of a record, so a bad
		/// code stops the whole record read.
		/// </summary>
		public static void EnumTaskCondType_Read( VirtualWorld.OutStream os, out EnumTaskCondType  v )
		{
			int enumValue = os.ReadInt();
			// The read codes match the written ones: for example, 15 comes back as ETCT_WalkDog
			// and 28 as ETCT_CaptureSmallAnimalInHome.
			switch( enumValue ) 
			{
			case 0:
				v = EnumTaskCondType.ETCT_Unknown;
				break;
			case 1:
				v = EnumTaskCondType.ETCT_VisitFriend;
				break;
			case 2:
				v = EnumTaskCondType.ETCT_PraiseHouse;
				break;
			case 3:
				v = EnumTaskCondType.ETCT_PraiseDog;
				break;
			case 4:
				v = EnumTaskCondType.ETCT_DogPropReach;
				break;
			case 5:
				v = EnumTaskCondType.ETCT_UseGoods;
				break;
			case 6:
				v = EnumTaskCondType.ETCT_ToyInteract;
				break;
			case 7:
				v = EnumTaskCondType.ETCT_LbsExplore;
				break;
			case 8:
				v = EnumTaskCondType.ETCT_FurnitureInteract;
				break;
			case 9:
				v = EnumTaskCondType.ETCT_BuyGoods;
				break;
			case 10:
				v = EnumTaskCondType.ETCT_ChangeRoleName;
				break;
			case 11:
				v = EnumTaskCondType.ETCT_MotionLevel;
				break;
			case 12:
				v = EnumTaskCondType.ETCT_MotionMastery;
				break;
			case 13:
				v = EnumTaskCondType.ETCT_ModifyRoleInfo;
				break;
			case 14:
				v = EnumTaskCondType.ETCT_CallDog;
				break;
			case 15:
				v = EnumTaskCondType.ETCT_WalkDog;
				break;
			case 16:
				v = EnumTaskCondType.ETCT_WearDog;
				break;
			case 17:
				v = EnumTaskCondType.ETCT_RoomSet;
				break;
			case 18:
				v = EnumTaskCondType.ETCT_RoleLevel;
				break;
			case 19:
				v = EnumTaskCondType.ETCT_DogNum;
				break;
			case 20:
				v = EnumTaskCondType.ETCT_DogInteractive;
				break;
			case 21:
				v = EnumTaskCondType.ETCT_AskPremier;
				break;
			case 22:
				v = EnumTaskCondType.ETCT_PremierWin;
				break;
			case 23:
				v = EnumTaskCondType.ETCT_TriggerStreetEvent;
				break;
			case 24:
				v = EnumTaskCondType.ETCT_RelationShip;
				break;
			case 25:
				v = EnumTaskCondType.ETCT_FurnitureInteractSpeed;
				break;
			case 26:
				v = EnumTaskCondType.ETCT_FriendNum;
				break;
			case 27:
				v = EnumTaskCondType.ETCT_StealFurnitureDrop;
				break;
			case 28:
				v = EnumTaskCondType.ETCT_CaptureSmallAnimalInHome;
				break;
			case 29:
				v = EnumTaskCondType.ETCT_CollectSmallAnimalNum;
				break;
			case 30:
				v = EnumTaskCondType.ETCT_RoomSetNum;
				break;
			case 31:
				v = EnumTaskCondType.ETCT_SpecialStreetEvent;
				break;
			case 32:
				v = EnumTaskCondType.ETCT_CollectGoods;
				break;
			case 33:
				v = EnumTaskCondType.ETCT_GetGoldFromSelfFurniture;
				break;
			case 34:
				v = EnumTaskCondType.ETCT_SharePhoto;
				break;
			case 35:
				v = EnumTaskCondType.ETCT_GiveAppScore;
				break;
			case 36:
				v = EnumTaskCondType.ETCT_GameScore;
				break;
			case 37:
				v = EnumTaskCondType.ETCT_StreetFightWin;
				break;
			case 38:
				v = EnumTaskCondType.ETCT_MessageInvite;
				break;
			case 39:
				v = EnumTaskCondType.ETCT_UploadRolePhoto;
				break;
			default:
				throw new System.Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Street event types use only the two codes 0 and 1. Any other EnumStreetEventType value
		/// matches no case and writes nothing.
		/// </summary>
		public static void EnumStreetEventType_Write( VirtualWorld.InStream ins, EnumStreetEventType  v )
		{
			switch( v ) 
			{
			case EnumStreetEventType.ESET_Unknown:
				ins.WriteInt( 0 );
				break;
			case EnumStreetEventType.ESET_PickMoney:
				ins.WriteInt( 1 );
				break;
			}
		}
		
		/// <summary>
		/// Reads the int written by EnumStreetEventType_Write: 1 yields ESET_PickMoney, while 2 or
		/// any other unlisted value throws.
		/// </summary>
		public static void EnumStreetEventType_Read( VirtualWorld.OutStream os, out EnumStreetEventType  v )
		{
			int enumValue = os.ReadInt();
			switch( enumValue ) 
			{
			case 0:
				v = EnumStreetEventType.ESET_Unknown;
				break;
			case 1:
				v = EnumStreetEventType.ESET_PickMoney;
				break;
			default:
				throw new System.Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Drop interaction types are written as 0 to 8 in the order listed. Some names resemble
		/// EnumGameLogContext members, but the codes are separate: EDIT_Caress is 4 while
		/// EGLC_CaressDog is 202. A value written by one enum's writer can therefore not be decoded
		/// with the other's reader.
		/// </summary>
		public static void EnumDropInteractType_Write( VirtualWorld.InStream ins, EnumDropInteractType  v )
		{
			switch( v ) 
			{
			case EnumDropInteractType.EDIT_Unknown:
				ins.WriteInt( 0 );
				break;
			case EnumDropInteractType.EDIT_Food:
				ins.WriteInt( 1 );
				break;
			case EnumDropInteractType.EDIT_Water:
				ins.WriteInt( 2 );
				break;
			case EnumDropInteractType.EDIT_Wash:
				ins.WriteInt( 3 );
				break;
			case EnumDropInteractType.EDIT_Caress:
				ins.WriteInt( 4 );
				break;
			case EnumDropInteractType.EDIT_StreetEvent:
				ins.WriteInt( 5 );
				break;
			case EnumDropInteractType.EDIT_TreatIllness:
				ins.WriteInt( 6 );
				break;
			case EnumDropInteractType.EDIT_PremierWin:
				ins.WriteInt( 7 );
				break;
			case EnumDropInteractType.EDIT_StreetFightWin:
				ins.WriteInt( 8 );
				break;
			}
		}
		
		/// <summary>
		/// Accepts 0 through 8, repeating EnumDropInteractType_Write's table, and throws for
		/// anything else.
		/// </summary>
		public static void EnumDropInteractType_Read( VirtualWorld.OutStream os, out EnumDropInteractType  v )
		{
			int enumValue = os.ReadInt();
			switch( enumValue ) 
			{
			case 0:
				v = EnumDropInteractType.EDIT_Unknown;
				break;
			case 1:
				v = EnumDropInteractType.EDIT_Food;
				break;
			case 2:
				v = EnumDropInteractType.EDIT_Water;
				break;
			case 3:
				v = EnumDropInteractType.EDIT_Wash;
				break;
			case 4:
				v = EnumDropInteractType.EDIT_Caress;
				break;
			case 5:
				v = EnumDropInteractType.EDIT_StreetEvent;
				break;
			case 6:
				v = EnumDropInteractType.EDIT_TreatIllness;
				break;
			case 7:
				v = EnumDropInteractType.EDIT_PremierWin;
				break;
			case 8:
				v = EnumDropInteractType.EDIT_StreetFightWin;
				break;
			default:
				throw new System.Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Gather item types have codes 0 and 1 only, and other values write nothing.
		/// </summary>
		public static void EnumGatherItemType_Write( VirtualWorld.InStream ins, EnumGatherItemType  v )
		{
			switch( v ) 
			{
			case EnumGatherItemType.EGIT_Unknown:
				ins.WriteInt( 0 );
				break;
			case EnumGatherItemType.EGIT_SmallAnimal:
				ins.WriteInt( 1 );
				break;
			}
		}
		
		/// <summary>
		/// Reading 0 or 1 assigns the matching member, and any other int throws.
		/// </summary>
		public static void EnumGatherItemType_Read( VirtualWorld.OutStream os, out EnumGatherItemType  v )
		{
			int enumValue = os.ReadInt();
			switch( enumValue ) 
			{
			case 0:
				v = EnumGatherItemType.EGIT_Unknown;
				break;
			case 1:
				v = EnumGatherItemType.EGIT_SmallAnimal;
				break;
			default:
				throw new System.Exception("unknown enumeration member!");
			}
		}
		
		/// <summary>
		/// Writes a goods record as a flat sequence of 27 values: ints, strings, bytes, and the
		/// goods class through EnumGoodsClass_Write. The reader relies only on position, so the
		/// order and the width of each call must stay identical in PtGoodsInfo_Read. Switching one
		/// field from WriteInt to WriteByte on one side shifts every later field.
		/// </summary>
		public static void  PtGoodsInfo_Write(VirtualWorld.InStream ins, PtGoodsInfo v)
		{
			ins.WriteInt( v.GoodsID );
			ins.WriteString( v.GoodsName );
			// The goods class is written through EnumGoodsClass_Write rather than as a plain int,
			// so its wire code comes from that method's table.
			EnumGoodsClass_Write( ins, v.GoodsClass ); 
			ins.WriteInt( v.SortOrder );
			ins.WriteString( v.BagClass );
			ins.WriteString( v.Icon );
			ins.WriteInt( v.CumulateLimit );
			ins.WriteInt( v.CashPrice );
			ins.WriteInt( v.GoldPrice );
			ins.WriteInt( v.GemPrice );
			// RepairPriceRate, RecOperAct, NeedRoleLevel and UseNeedRoleLevel go out through
			// WriteByte rather than WriteInt, and the reader uses ReadByte for the same four.
			ins.WriteByte( v.RepairPriceRate );
			ins.WriteInt( v.SellPrice );
			ins.WriteString( v.Describe );
			ins.WriteByte( v.RecOperAct );
			ins.WriteByte( v.NeedRoleLevel );
			ins.WriteInt( v.UnlockNeedCash );
			ins.WriteByte( v.UseNeedRoleLevel );
			// The ten DataNN strings are written in numeric order and end the record. Any field
			// added after Data10 must also be read after Data10 in PtGoodsInfo_Read.
			ins.WriteString( v.Data01 );
			ins.WriteString( v.Data02 );
			ins.WriteString( v.Data03 );
			ins.WriteString( v.Data04 );
			ins.WriteString( v.Data05 );
			ins.WriteString( v.Data06 );
			ins.WriteString( v.Data07 );
			ins.WriteString( v.Data08 );
			ins.WriteString( v.Data09 );
			ins.WriteString( v.Data10 );
		}
		
		/// <summary>
		/// Allocates a fresh PtGoodsInfo and fills it by reading fields in exactly the order
		/// PtGoodsInfo_Write wrote them. If a nested read throws, reading stops partway, with
		/// GoodsID and GoodsName already consumed from os.
		/// </summary>
		public static void PtGoodsInfo_Read( VirtualWorld.OutStream os, out PtGoodsInfo v)
		{
			v = new PtGoodsInfo();
			v.GoodsID = os.ReadInt();
			v.GoodsName = os.ReadString();
			// GoodsClass is passed as an out argument, which C# allows only for a variable such as
			// a field. Turning GoodsClass into a property would break this call.
			EnumGoodsClass_Read( os, out v.GoodsClass );
			v.SortOrder = os.ReadInt();
			v.BagClass = os.ReadString();
			v.Icon = os.ReadString();
			v.CumulateLimit = os.ReadInt();
			v.CashPrice = os.ReadInt();
			v.GoldPrice = os.ReadInt();
			v.GemPrice = os.ReadInt();
			v.RepairPriceRate = os.ReadByte();
			v.SellPrice = os.ReadInt();
			v.Describe = os.ReadString();
			v.RecOperAct = os.ReadByte();
			v.NeedRoleLevel = os.ReadByte();
			v.UnlockNeedCash = os.ReadInt();
			v.UseNeedRoleLevel = os.ReadByte();
			v.Data01 = os.ReadString();
			v.Data02 = os.ReadString();
			v.Data03 = os.ReadString();
			v.Data04 = os.ReadString();
			v.Data05 = os.ReadString();
			v.Data06 = os.ReadString();
			v.Data07 = os.ReadString();
			v.Data08 = os.ReadString();
			v.Data09 = os.ReadString();
			v.Data10 = os.ReadString();
		}
		
		/// <summary>
		/// Writes a mall listing in the order int, string, int, byte, int, int, int, byte, byte.
		/// MallID, GoodsID and the three current prices are ints, ViewClass is a string, and
		/// NeedMallLevel, IsHotSell and IsNewSell are bytes.
		/// </summary>
		public static void  PtGoodsMallInfo_Write(VirtualWorld.InStream ins, PtGoodsMallInfo v)
		{
			ins.WriteInt( v.MallID );
			ins.WriteString( v.ViewClass );
			ins.WriteInt( v.GoodsID );
			ins.WriteByte( v.NeedMallLevel );
			ins.WriteInt( v.CurrCashPrice );
			ins.WriteInt( v.CurrGoldPrice );
			ins.WriteInt( v.CurrGemPrice );
			ins.WriteByte( v.IsHotSell );
			ins.WriteByte( v.IsNewSell );
		}
		
		/// <summary>
		/// Mirrors PtGoodsMallInfo_Write field for field. IsHotSell and IsNewSell come back as raw
		/// bytes, with no check on their values.
		/// </summary>
		public static void PtGoodsMallInfo_Read( VirtualWorld.OutStream os, out PtGoodsMallInfo v)
		{
			v = new PtGoodsMallInfo();
			v.MallID = os.ReadInt();
			v.ViewClass = os.ReadString();
			v.GoodsID = os.ReadInt();
			v.NeedMallLevel = os.ReadByte();
			v.CurrCashPrice = os.ReadInt();
			v.CurrGoldPrice = os.ReadInt();
			v.CurrGemPrice = os.ReadInt();
			v.IsHotSell = os.ReadByte();
			v.IsNewSell = os.ReadByte();
		}
		
		/// <summary>
		/// Writes a dog record in a fixed order that mixes four widths. Ints carry ids, prices and
		/// drop settings; bytes carry values such as Breed, Quality and the level-up additions;
		/// shorts carry InitMaxBones and the initial Speed, Stamina, Agile and Charm; strings carry
		/// names and lists. Physique goes through EnumPhysiqueType_Write. PtDogInfo_Read chooses
		/// each read call by position alone, so both sides must agree on every width.
		/// </summary>
		public static void  PtDogInfo_Write(VirtualWorld.InStream ins, PtDogInfo v)
		{
			ins.WriteInt( v.DogItemID );
			ins.WriteString( v.DogName );
			ins.WriteByte( v.Breed );
			ins.WriteString( v.Icon );
			ins.WriteByte( v.Quality );
			EnumPhysiqueType_Write( ins, v.Physique ); 
			// The three trait lists are each written as a single string, not as collections.
			ins.WriteString( v.AvaTraitsList1 );
			ins.WriteString( v.AvaTraitsList2 );
			ins.WriteString( v.AvaTraitsList3 );
			ins.WriteInt( v.CashPrice );
			ins.WriteInt( v.GoldPrice );
			ins.WriteInt( v.GemPrice );
			ins.WriteByte( v.AvailableForCreateRole );
			ins.WriteByte( v.NeedRoleLevel );
			ins.WriteInt( v.UnlockNeedCash );
			ins.WriteString( v.Describe );
			ins.WriteInt( v.BornProbability );
			ins.WriteByte( v.InitHealth );
			ins.WriteShort( v.InitMaxBones );
			ins.WriteByte( v.FoodDuceSpeed );
			ins.WriteByte( v.WaterDuceSpeed );
			ins.WriteByte( v.CleanDuceSpeed );
			ins.WriteByte( v.IntimacyDuceSpeed );
			// Speed, Stamina and Agile each pair a short initial value with a byte level-up
			// addition. InitCharm has only the short, so the next write is the InitMotionSet
			// string.
			ins.WriteShort( v.InitSpeed );
			ins.WriteByte( v.LevelUpAddSpeed );
			ins.WriteShort( v.InitStamina );
			ins.WriteByte( v.LevelUpAddStamina );
			ins.WriteShort( v.InitAgile );
			ins.WriteByte( v.LevelUpAddAgile );
			ins.WriteShort( v.InitCharm );
			ins.WriteString( v.InitMotionSet );
			// MaturityFullAwardRoleExp is followed by two groups of three ints, each written as an
			// id, a rate base and then a rate.
			ins.WriteInt( v.MaturityFullAwardRoleExp );
			ins.WriteInt( v.MaturityFullInteractDropID );
			ins.WriteInt( v.MaturityFullInteractDropRateBase );
			ins.WriteInt( v.MaturityFullInteractDropRate );
			ins.WriteInt( v.DogInteractDropID );
			ins.WriteInt( v.DogInteractDropRateBase );
			ins.WriteInt( v.DogInteractDropRate );
		}
		
		/// <summary>
		/// Builds a new PtDogInfo and reads the fields in PtDogInfo_Write's order, using the
		/// ReadByte, ReadShort, ReadInt or ReadString call that matches each write.
		/// </summary>
		public static void PtDogInfo_Read( VirtualWorld.OutStream os, out PtDogInfo v)
		{
			v = new PtDogInfo();
			v.DogItemID = os.ReadInt();
			v.DogName = os.ReadString();
			v.Breed = os.ReadByte();
			v.Icon = os.ReadString();
			v.Quality = os.ReadByte();
			// Physique is an out argument, so it has to stay a field. Its int code is translated
			// by EnumPhysiqueType_Read.
			EnumPhysiqueType_Read( os, out v.Physique );
			v.AvaTraitsList1 = os.ReadString();
			v.AvaTraitsList2 = os.ReadString();
			v.AvaTraitsList3 = os.ReadString();
			v.CashPrice = os.ReadInt();
			v.GoldPrice = os.ReadInt();
			v.GemPrice = os.ReadInt();
			v.AvailableForCreateRole = os.ReadByte();
			v.NeedRoleLevel = os.ReadByte();
			v.UnlockNeedCash = os.ReadInt();
			v.Describe = os.ReadString();
			v.BornProbability = os.ReadInt();
			v.InitHealth = os.ReadByte();
			v.InitMaxBones = os.ReadShort();
			v.FoodDuceSpeed = os.ReadByte();
			v.WaterDuceSpeed = os.ReadByte();
			v.CleanDuceSpeed = os.ReadByte();
			v.IntimacyDuceSpeed = os.ReadByte();
			v.InitSpeed = os.ReadShort();
			v.LevelUpAddSpeed = os.ReadByte();
			v.InitStamina = os.ReadShort();
			v.LevelUpAddStamina = os.ReadByte();
			v.InitAgile = os.ReadShort();
			v.LevelUpAddAgile = os.ReadByte();
			v.InitCharm = os.ReadShort();
			v.InitMotionSet = os.ReadString();
			v.MaturityFullAwardRoleExp = os.ReadInt();
			v.MaturityFullInteractDropID = os.ReadInt();
			v.MaturityFullInteractDropRateBase = os.ReadInt();
			v.MaturityFullInteractDropRate = os.ReadInt();
			v.DogInteractDropID = os.ReadInt();
			v.DogInteractDropRateBase = os.ReadInt();
			v.DogInteractDropRate = os.ReadInt();
		}
		
		/// <summary>
		/// Writes a pattern record of twelve values. PatternType, NeedRoleLevel and AppearInGens
		/// are bytes, PatternName and BornPosSet are strings, and the rest, including OwnSeconds
		/// and BornAppearRate, are ints.
		/// </summary>
		public static void  PtPatternInfo_Write(VirtualWorld.InStream ins, PtPatternInfo v)
		{
			ins.WriteInt( v.PatternID );
			ins.WriteString( v.PatternName );
			ins.WriteByte( v.PatternType );
			ins.WriteInt( v.CashPrice );
			ins.WriteInt( v.GoldPrice );
			ins.WriteInt( v.OwnSeconds );
			ins.WriteInt( v.UpgradCharm );
			ins.WriteByte( v.NeedRoleLevel );
			ins.WriteInt( v.UnlockNeedCash );
			ins.WriteByte( v.AppearInGens );
			ins.WriteString( v.BornPosSet );
			ins.WriteInt( v.BornAppearRate );
		}
		
		/// <summary>
		/// Reads the twelve fields back in writer order. No enum lookup happens in this record, and
		/// it carries no GemPrice, unlike PtGoodsInfo and PtDogInfo.
		/// </summary>
		public static void PtPatternInfo_Read( VirtualWorld.OutStream os, out PtPatternInfo v)
		{
			v = new PtPatternInfo();
			v.PatternID = os.ReadInt();
			v.PatternName = os.ReadString();
			v.PatternType = os.ReadByte();
			v.CashPrice = os.ReadInt();
			v.GoldPrice = os.ReadInt();
			v.OwnSeconds = os.ReadInt();
			v.UpgradCharm = os.ReadInt();
			v.NeedRoleLevel = os.ReadByte();
			v.UnlockNeedCash = os.ReadInt();
			v.AppearInGens = os.ReadByte();
			v.BornPosSet = os.ReadString();
			v.BornAppearRate = os.ReadInt();
		}
		
		/// <summary>
		/// Writes a buff record of five values in order: AddBuffType as a plain int rather than
		/// through an enum writer, then AddBuffName, DogPropAdd, SpecialAddVal and Remark.
		/// </summary>
		public static void  PtAddBuffInfo_Write(VirtualWorld.InStream ins, PtAddBuffInfo v)
		{
			ins.WriteInt( v.AddBuffType );
			ins.WriteString( v.AddBuffName );
			ins.WriteString( v.DogPropAdd );
			ins.WriteInt( v.SpecialAddVal );
			ins.WriteString( v.Remark );
		}
		
		/// <summary>
		/// Reads the five values in the same order. AddBuffType is taken as a raw int with no range
		/// check.
		/// </summary>
		public static void PtAddBuffInfo_Read( VirtualWorld.OutStream os, out PtAddBuffInfo v)
		{
			v = new PtAddBuffInfo();
			v.AddBuffType = os.ReadInt();
			v.AddBuffName = os.ReadString();
			v.DogPropAdd = os.ReadString();
			v.SpecialAddVal = os.ReadInt();
			v.Remark = os.ReadString();
		}
		
		/// <summary>
		/// Writes one task condition: TaskID, the byte CondID, the condition type encoded by
		/// EnumTaskCondType_Write (ETCT_WalkDog becomes 15, for example), three string parameters
		/// and a description. The parameters are strings on the wire whatever the condition type
		/// is.
		/// </summary>
		public static void  PtTaskCondInfo_Write(VirtualWorld.InStream ins, PtTaskCondInfo v)
		{
			ins.WriteInt( v.TaskID );
			ins.WriteByte( v.CondID );
			EnumTaskCondType_Write( ins, v.CondType ); 
			ins.WriteString( v.Param1 );
			ins.WriteString( v.Param2 );
			ins.WriteString( v.Param3 );
			ins.WriteString( v.CondDesc );
		}
		
		/// <summary>
		/// Reads a condition in writer order. If the type code is outside 0–39,
		/// EnumTaskCondType_Read throws after TaskID and CondID have been consumed, leaving os
		/// positioned mid-record.
		/// </summary>
		public static void PtTaskCondInfo_Read( VirtualWorld.OutStream os, out PtTaskCondInfo v)
		{
			v = new PtTaskCondInfo();
			v.TaskID = os.ReadInt();
			v.CondID = os.ReadByte();
			// CondType is passed as an out argument, so it must remain a field.
			EnumTaskCondType_Read( os, out v.CondType );
			v.Param1 = os.ReadString();
			v.Param2 = os.ReadString();
			v.Param3 = os.ReadString();
			v.CondDesc = os.ReadString();
		}
		
		/// <summary>
		/// Writes a task award as three ints, TaskID, GoodsID and Num, followed by the AwardDesc
		/// string. No enum is involved.
		/// </summary>
		public static void  PtTaskAwardInfo_Write(VirtualWorld.InStream ins, PtTaskAwardInfo v)
		{
			ins.WriteInt( v.TaskID );
			ins.WriteInt( v.GoodsID );
			ins.WriteInt( v.Num );
			ins.WriteString( v.AwardDesc );
		}
		
		/// <summary>
		/// Reads the award in the same int, int, int, string order. Num is not checked, so zero or
		/// negative values pass through as written.
		/// </summary>
		public static void PtTaskAwardInfo_Read( VirtualWorld.OutStream os, out PtTaskAwardInfo v)
		{
			v = new PtTaskAwardInfo();
			v.TaskID = os.ReadInt();
			v.GoodsID = os.ReadInt();
			v.Num = os.ReadInt();
			v.AwardDesc = os.ReadString();
		}
		
		/// <summary>
		/// Writes a task definition: TaskID, TaskName, the byte TaskType, PreTaskID, the byte
		/// NeedRoleLevel, FinishableCash and TaskDesc. TaskType is sent as a raw byte rather than
		/// through an enum writer.
		/// </summary>
		public static void  PtTaskInfo_Write(VirtualWorld.InStream ins, PtTaskInfo v)
		{
			ins.WriteInt( v.TaskID );
			ins.WriteString( v.TaskName );
			ins.WriteByte( v.TaskType );
			ins.WriteInt( v.PreTaskID );
			ins.WriteByte( v.NeedRoleLevel );
			ins.WriteInt( v.FinishableCash );
			ins.WriteString( v.TaskDesc );
		}
		
		/// <summary>
		/// Mirrors PtTaskInfo_Write field for field. PreTaskID is read as a plain int and is not
		/// looked up or validated here.
		/// </summary>
		public static void PtTaskInfo_Read( VirtualWorld.OutStream os, out PtTaskInfo v)
		{
			v = new PtTaskInfo();
			v.TaskID = os.ReadInt();
			v.TaskName = os.ReadString();
			v.TaskType = os.ReadByte();
			v.PreTaskID = os.ReadInt();
			v.NeedRoleLevel = os.ReadByte();
			v.FinishableCash = os.ReadInt();
			v.TaskDesc = os.ReadString();
		}
		
	}
}
