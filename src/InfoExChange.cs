/*
 * Pushes the local player's or a visited user's profile and dog data from GameData into whichever
 * scene UI is loaded. The entry points pick a role or dog record and then call one small setter
 * per field. SetPlayerInfo, SetPlayerInfoForPropertyUpdate and ModifyRoleInfo handle player data;
 * the two SetDogsInfo overloads and ModifyDogInfo handle dog data. Each setter re-reads
 * Application.loadedLevelName and switches on DogsGameDefines level names. It forwards the value
 * to UIHouse.instance, to UIKennel, or to a private helper that finds a scene object by name, and
 * does nothing for unlisted levels. Calls must therefore come after the target scene is loaded.
 */
using System;
using UnityEngine;

/// <summary>
/// Keeps no copy of player or dog data; every public call reads GameData and newGameMain at call
/// time, so calling again after the data changes refreshes the display.
/// </summary>
public class InfoExChange
{
 GameObject go;
 
 public InfoExChange()
 {
 }
 
 //单例
 static InfoExChange sInstance=null;
 
 public static InfoExChange instance
 {
  // Creates the object on the first read and returns that same object on every later read. The
  // null check and the creation have no lock, so they rely on being reached from one thread, as
  // Unity scene scripts are.
  get
  {
   if(sInstance==null)
   {
    sInstance = new InfoExChange();
   }
   
   return sInstance;
  }
 }
 
 //设置使用者信息
 public void SetPlayerInfo()
 {
	 // Returns during LoadingLevel before any GameData record is read or any UI setter runs; the
	 // other two player refresh methods use the same guard.
	 string currentLevel = Application.loadedLevelName;

	 if (currentLevel == "LoadingLevel")
	 {
		 return;
	 }
	 protocol.PtCntUserRoleInfo RoleInfo;//玩家角色信息
     int Player_Coins;
     // In a friend's house or back yard the fields come from the visited user's record, and the
     // diamond value passed on is 0 rather than the local AccountInfo.Cash. curScene is checked
     // separately from the loaded level name, and each setter's own level switch still decides
     // what is shown.
     if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE ||
         newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
     {
         RoleInfo = GameData.instance.VisitUserRoleInfo;
         Player_Coins = 0;
     }
     else
     {
         RoleInfo = GameData.instance.RoleInfo;
         Player_Coins = GameData.instance.AccountInfo.Cash;
     }

	 // Level goes into an int here but is also passed straight to SetPlayerHeartLevel, which takes
	 // a byte; that implicit conversion means the field holds byte values, 0 to 255.
	 int nLevel = RoleInfo.Level;
	 int nFlowers = RoleInfo.HousePraisedTimes;//玩家获得的被称赞(点花)数量
	 int nCoins = RoleInfo.Gold;//玩家金币数量
	 int recv_heart = RoleInfo.Exp;//玩家收到的心值

	 // Each setter below re-reads the level name and skips levels its switch does not list. One
	 // call therefore fills the house-style UI fully, while the kennel only gets image, gold,
	 // diamonds, flowers, heart bar and level.
	 SetPlayerSignature(RoleInfo.Signature);//玩家心情
	 SetPlayerName(RoleInfo.RoleName);//玩家昵称
	 SetPlayerID(RoleInfo.UserID);//玩家id
	 // Birthday is used twice: turned into an age here, and passed unchanged to SetPlayerPolaris
	 // below.
	 SetPlayerAge(DataAnalysis.CulcalatePlayerAge(RoleInfo.Birthday));//玩家年龄
	 SetPlayerImage(RoleInfo.Icon, RoleInfo.Gender);//玩家头像
	 SetPlayerBlood(RoleInfo.Blood);//玩家血型
	 SetPlayerSex(RoleInfo.Gender);//玩家性别
	 SetPlayerGoldNum(nCoins);//玩家金币数量
     SetPlayerDiamondNum(Player_Coins);//玩家钻石数
	 SetPlayerFlowerNum(nFlowers);//玩家得到的花朵（被称赞的次数？）
	 SetPlayerCity(RoleInfo.City);//玩家所在地
	 SetPlayerPolaris(RoleInfo.Birthday);//玩家生日（北极星）
	 // Exp travels with the level so the kennel can divide it by that level's requirement;
	 // KennelSetPlayerHeartExp holds the ratio.
	 SetPlayerHeart(recv_heart, nLevel);//玩家心值
	 SetPlayerHeartLevel(RoleInfo.Level);//玩家心值等级
	 SetPlayerHouse(RoleInfo.HouseID);//屋子ID
	 SetPlayerVIPs(RoleInfo.C_IsVip);//玩家会员
	 SetPlayerMemberSign();
 }

 //对玩家改变后的信息进行修改
 public void ModifyRoleInfo()
 {
	 string currentLevel = Application.loadedLevelName;

	 if (currentLevel == "LoadingLevel")
	 {
		 return;
	 }

	 // Always reads the local player's RoleInfo, even in a friend's scene. It refreshes only the
	 // profile text fields and leaves currency, heart, VIP, image and house untouched.
	 protocol.PtCntUserRoleInfo RoleInfo = GameData.instance.RoleInfo;

	 SetPlayerName(RoleInfo.RoleName);//玩家昵称
	 SetPlayerSignature(RoleInfo.Signature);
	 SetPlayerAge(DataAnalysis.CulcalatePlayerAge(RoleInfo.Birthday));//玩家年龄
	 SetPlayerSex(RoleInfo.Gender);//玩家性别
	 SetPlayerBlood(RoleInfo.Blood);//玩家血型
	 SetPlayerCity(RoleInfo.City);//玩家所在地
 }

 public void SetPlayerInfoForPropertyUpdate()
 {
	 // A lighter refresh than SetPlayerInfo: same LoadingLevel guard and the same choice of source
	 // record. Only gold, diamonds, flowers, heart, level and the VIP and member signs are pushed;
	 // profile text, image and house stay as they were.
	 string currentLevel = Application.loadedLevelName;

	 if (currentLevel == "LoadingLevel")
	 {
		 return;
	 }
	 protocol.PtCntUserRoleInfo RoleInfo;//玩家角色信息
     int Player_Coins;
     if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE ||
         newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD)
     {
         RoleInfo = GameData.instance.VisitUserRoleInfo;
         Player_Coins = 0;
     }
     else
     {
         RoleInfo = GameData.instance.RoleInfo;
         Player_Coins = GameData.instance.AccountInfo.Cash;
     }

	 int nLevel = RoleInfo.Level;
	 int nFlowers = RoleInfo.HousePraisedTimes;//玩家获得的被称赞(点花)数量
	 int nCoins = RoleInfo.Gold;//玩家金币数量
	 int recv_heart = RoleInfo.Exp;//玩家收到的心值

	 SetPlayerGoldNum(nCoins);//玩家金币数量
     SetPlayerDiamondNum(Player_Coins);//玩家钻石数
	 SetPlayerFlowerNum(nFlowers);//玩家得到的花朵（被称赞的次数？）
     SetPlayerHeart(recv_heart, nLevel);//玩家心值
	 SetPlayerHeartLevel(RoleInfo.Level);//玩家心值等级
	 SetPlayerVIPs(RoleInfo.C_IsVip);//玩家会员
	 SetPlayerMemberSign();
 }

 //设置宠物信息
 public void SetDogsInfo()
 {
	 protocol.PtCntUserDogInfo mDogInfo;//小狗基础信息
     // Starts from a freshly built record so the setters below always receive an object; if no dog
     // in the searched list matches, they get whatever defaults the parameterless constructor
     // leaves.
     mDogInfo = new protocol.PtCntUserDogInfo();

     // The owner of the selected pet chooses the list: the local DogList when its user_id equals
     // the local UserID, otherwise the visited user's DogList.
     if (newGameMain.instance.ProcessSelectPet().user_id == GameData.instance.RoleInfo.UserID)
     {
         // Linear search that stops at the first matching UserDogID, so if an id appeared twice
         // the earlier entry would be the one shown.
         foreach (protocol.PtCntUserDogInfo mDog in GameData.instance.RoleInfo.DogList)
         {
             if (mDog.UserDogID == newGameMain.instance.selectDogManager.dog_id)
             {
                 mDogInfo = mDog;
                 break;
             }
         }
     }
     else
     {
         foreach (protocol.PtCntUserDogInfo mDog in GameData.instance.VisitUserRoleInfo.DogList)
         {
             if (mDog.UserDogID == newGameMain.instance.selectDogManager.dog_id)
             {
                 mDogInfo = mDog;
                 break;
             }
         }
     }

	 SetDogsID(mDogInfo.UserDogID);
	 SetDogsName(mDogInfo.NickName);
	 SetDogsSex(mDogInfo.Gender);
	 SetDogsCleanIndex(mDogInfo.Clean);
	 SetDogsHungerIndex(mDogInfo.Food);
	 SetDogsThirstIndex(mDogInfo.Water);
	 SetDogMaturity(mDogInfo.Maturity, mDogInfo.C_MaxMaturity);

	 // DogItemID drives both the breed text and the image, so the two always change together.
	 SetDogsBreed(mDogInfo.DogItemID);
	 SetDogsStatus(mDogInfo.MarryState);
	 SetDogsImage(mDogInfo.DogItemID);
	 SetDogsMood(mDogInfo.Intimacy);
	 SetDogsHealth(mDogInfo.Health);
	 SetDogLuck(mDogInfo.C_Luck);
	 SetDogCharm(mDogInfo.C_Charm);
	 // The same GetTime string feeds age, birthday and size. SetDogsAge shows 0 days when the
	 // string cannot be parsed.
	 SetDogsAge(mDogInfo.GetTime);
	 SetDogsBirth(mDogInfo.GetTime);
	 SetDogBones(mDogInfo.Bones, mDogInfo.C_MaxBones);
	 SetDogSize(mDogInfo.GetTime);
	 SetDogGeneration(mDogInfo.Generations);
	 SetDogBlood(mDogInfo.NoFullBlood);
 }

 //设置宠物信息
 public void SetDogsInfo(int dog_id)
 {
	 // Pushes the same fields as the parameterless overload, but searches only the local player's
	 // DogList for the given id instead of the current selection, so a visited user's dog is never
	 // found here.
	 protocol.PtCntUserDogInfo mDogInfo;

     mDogInfo = new protocol.PtCntUserDogInfo();
	 foreach (protocol.PtCntUserDogInfo mDog in GameData.instance.RoleInfo.DogList)
	 {
		 if (mDog.UserDogID == dog_id)
		 {
			 mDogInfo = mDog;
			 break;
		 }
	 }

	 SetDogsID(mDogInfo.UserDogID);
	 SetDogsName(mDogInfo.NickName);
	 SetDogsSex(mDogInfo.Gender);
	 SetDogsCleanIndex(mDogInfo.Clean);
	 SetDogsHungerIndex(mDogInfo.Food);
	 SetDogsThirstIndex(mDogInfo.Water);
	 SetDogMaturity(mDogInfo.Maturity, mDogInfo.C_MaxMaturity);

	 SetDogsBreed(mDogInfo.DogItemID);
	 SetDogsStatus(mDogInfo.MarryState);
	 SetDogsImage(mDogInfo.DogItemID);
	 SetDogsMood(mDogInfo.Intimacy);
	 SetDogsHealth(mDogInfo.Health);
	 SetDogLuck(mDogInfo.C_Luck);
	 SetDogCharm(mDogInfo.C_Charm);
	 SetDogsAge(mDogInfo.GetTime);
	 SetDogsBirth(mDogInfo.GetTime);
	 SetDogBones(mDogInfo.Bones, mDogInfo.C_MaxBones);
	 SetDogSize(mDogInfo.GetTime);
	 SetDogGeneration(mDogInfo.Generations);
	 SetDogBlood(mDogInfo.NoFullBlood);
 }

 //对宠物改变后的信息进行修改
 public void ModifyDogInfo()
 {
     // Returns early when nothing is selected, since the id looked up below is read from
     // selectDogManager.
     if (newGameMain.instance.selectDogManager == null)
     {
         return;
     }
	 // Only stats that can change during play are pushed again: clean, food, water, maturity,
	 // breed, mood, health, charm and bones. Name, sex, status, luck, age, birthday, size,
	 // generation and blood keep the values last set by SetDogsInfo.
	 protocol.PtCntUserDogInfo mDogInfo = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);

	 SetDogsCleanIndex(mDogInfo.Clean);
	 SetDogsHungerIndex(mDogInfo.Food);
	 SetDogsThirstIndex(mDogInfo.Water);
	 SetDogMaturity(mDogInfo.Maturity, mDogInfo.C_MaxMaturity);
	 SetDogsBreed(mDogInfo.DogItemID);
	 SetDogsMood(mDogInfo.Intimacy);
	 SetDogsHealth(mDogInfo.Health);
	 SetDogCharm(mDogInfo.C_Charm);
	 SetDogBones(mDogInfo.Bones, mDogInfo.C_MaxBones);
 }

 public void SetPlayerMemberSign()
 {
	 // Forwards to UIHouse in the street, park, house, back yard and both friends' levels; the
	 // kennel case and any other level name do nothing. SetPlayerVIPs and SetPlayerSignature
	 // follow the same routing.
	 string currentLevel = Application.loadedLevelName;
	 switch (currentLevel)
	 {
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
		 case DogsGameDefines.Level_STREET:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetPlayerMemberSign();
			 break;
		 case DogsGameDefines.Level_KENNEL:
			 break;
	 }
 }

 public void SetPlayerVIPs(byte C_Vip)
 {
	 string currentLevel = Application.loadedLevelName;
	 switch (currentLevel)
	 {
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
		 case DogsGameDefines.Level_STREET:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetPlayerVipSign(C_Vip);
			 break;
		 case DogsGameDefines.Level_KENNEL:
			 break;
	 }
 }

 public void SetPlayerSignature(string signature)
 {
	 string currentLevel = Application.loadedLevelName;
	 switch (currentLevel)
	 {
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
		 case DogsGameDefines.Level_STREET:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetPlayerSignature(signature);
			 break;
		 case DogsGameDefines.Level_KENNEL:
			 break;
	 }
 }


 /*主界面,狗窝*/
 public void SetPlayerName(string player_Name)
 {
 	// In the kennel the name is routed to KennelSetPlayerName rather than to UIHouse.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
		 case DogsGameDefines.Level_STREET:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetPlayerName(player_Name);
			 break;
 		case DogsGameDefines.Level_KENNEL:
 			KennelSetPlayerName(player_Name);
 			break;
 	}
	 
 }
 
 
 /*主界面,狗窝*/
 public void SetPlayerImage(string player_icon,byte player_sex)
 {
 	// The kennel is the only level routed to UIKennel; the house, back yard, park, street and both
 	// friends' levels share UIHouse.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_STREET:
			 UIHouse.instance.SetPlayerImage(player_icon, player_sex);
			 break;
		 case DogsGameDefines.Level_KENNEL:
 			UIKennel.instance.SetPlayerImage(player_icon, player_sex);
 			break;
 	}
 }
 
 /*主界面,狗窝*/
 public void SetPlayerAge(int player_age)
 {
 	// GAME_START and KENNEL have empty cases and so behave like any unlisted level: the age is
 	// dropped.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetPlayerAge(player_age);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 
	/*主界面*/
 public void SetPlayerID(int player_id)
 {
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetPlayerID(player_id);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 
 /*主界面*/
 public void SetPlayerBlood(string player_blood)
 {
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetPlayerBlood(player_blood);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 
 /*主界面,狗窝*/
 public void SetPlayerSex(byte player_Sex)
 {
 	// PARK is not listed, so in the park the gender display is not updated, while name and age
 	// are.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
		 case DogsGameDefines.Level_STREET:
			 UIHouse.instance.SetPlayerGender(player_Sex);
			 break;
 		case DogsGameDefines.Level_KENNEL:
 			KennelSetPlayerSex(player_Sex);
 			break;
 	}
 }
 
 /*主界面,狗窝*/
 public void SetPlayerGoldNum(int gold_Num)
 {
 	// Both friends' levels skip gold, even though SetPlayerInfo still passes the visited user's
 	// Gold; in the kennel the value goes to a sprite through KennelSetPlayerGoldNum.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
		 case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
			 UIHouse.instance.SetPlayerGold(gold_Num);
			 break;
 		case DogsGameDefines.Level_KENNEL:
 			KennelSetPlayerGoldNum(gold_Num);
 			break;
 	}
 }
 
 /*主界面,狗窝*/
 public void SetPlayerDiamondNum(int diamond_Num)
 {
 	// Uses the same levels as gold, so the 0 that SetPlayerInfo sends for a friend's scene reaches
 	// the UI only when the loaded level is not one of the two friends' levels.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
		 case DogsGameDefines.Level_PARK:
			 UIHouse.instance.SetPlayerDiamond(diamond_Num);
			 break;
 		case DogsGameDefines.Level_KENNEL:
 			KennelSetPlayerDiamondNum(diamond_Num);
 			break;
 	}
 }
 
 /*主界面,狗窝*/
 public void SetPlayerFlowerNum(int flower_Num)
 {
 	// Unlike gold and diamonds, flowers are also shown in the friends' levels.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
		 case DogsGameDefines.Level_PARK:
			 UIHouse.instance.SetPlayerFlower(flower_Num);
			 break;
 		case DogsGameDefines.Level_KENNEL:
 			KennelSetPlayerFlowerNum(flower_Num);
 			break;
 	}
 }
 
 /*主界面*/
 public void SetPlayerCity(string City)
 {
 	// There is no kennel case, so the city is not updated there.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
			 UIHouse.instance.SetPlayerCity(City);
			 break;
 	}
 }
 
 /*主界面*/
 public void SetPlayerJobs(string player_jobs)
 {
 	// PARK and KENNEL are absent, so the career text only updates in the house, back yard,
 	// friends' levels and street.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
		 case DogsGameDefines.Level_STREET:
			 UIHouse.instance.SetPlayerCareer(player_jobs);
			 break;
 	}
 }
 
 /*主界面*/
 public void SetPlayerPolaris(string player_birthday)
 {
 	// The birthday string is forwarded unchanged; any formatting is left to
 	// UIHouse.SetPlayerPolaris.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
		 case DogsGameDefines.Level_PARK:
			 UIHouse.instance.SetPlayerPolaris(player_birthday);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 
 /*主界面,狗窝*/
 public void SetPlayerHeart(int player_heart, int player_heartlevel)
 {
 	// The friends' levels skip the heart display; in the kennel the bar ratio is computed by
 	// KennelSetPlayerHeartExp.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
		 case DogsGameDefines.Level_PARK:
			 UIHouse.instance.SetPlayerHeart(player_heart, player_heartlevel);
			 break;
 		case DogsGameDefines.Level_KENNEL:
 			KennelSetPlayerHeartExp(player_heart, player_heartlevel);
 			break;
 	}
 }
 
 /*主界面,狗窝*/
 public void SetPlayerHeartLevel(byte player_heartlevel)
 {
 	// Unlike the heart bar, the level text also updates in the friends' levels.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
		 case DogsGameDefines.Level_PARK:
			 UIHouse.instance.SetPlayerHeartLevel(player_heartlevel);
			 break;
 		case DogsGameDefines.Level_KENNEL:
 			KennelSetPlayerLevel(player_heartlevel);
 			break;
 	}
 }
 
 /*主界面*/
 public void SetPlayerHouse(int player_houseid)
 {
 	// The house id only reaches the UI in the two back yard levels; every other level ignores it.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
		 case DogsGameDefines.Level_BACK_YARD:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetPlayerHouse(player_houseid);
			 break;
 	}
 }

 //正在使用的小狗ID
 public void SetDogsID(int dog_id)
 {
 	// Records the id in UIHouse.instance.LastSelectDogId rather than drawing anything.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.LastSelectDogId = dog_id;
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }

 //正在使用的小狗昵称
 public void SetDogsName(string dogs_Name)
 {
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogName(dogs_Name);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }

 //更改宠物头像
 public void SetDogsImage(int dogitemid)
 {
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogImage(dogitemid);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }

 //正在使用的小狗生日
 public void SetDogsBirth(string get_time)
 {
     // When the Chinese-version flag equals 1, the Chinese path handles every level, and this
     // method returns before building the English form.
     if (DogsGameDefines.Attribute_IS_CHN_Version == 1)
     {
         SetDogsCHN_Birth(get_time);
         return;
     }
	 // The English text is built before the level check, so it is computed even in levels that
	 // then ignore it; only the back yard and house display it.
	 string dog_birth = HelperTool.ComputeEnglishBirth(get_time);
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
			 UIHouse.instance.SetDogBirthday(dog_birth);
			 break;
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
             break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 //正在使用的小狗生日
	public void SetDogsCHN_Birth(string get_time)
	{
		// Covers more levels than the English path: the friends' levels, street and park also show
		// this birthday.
		string dog_birth = HelperTool.ComputeChineseBirth(get_time);

		string currentLevel = Application.loadedLevelName;
		switch (currentLevel)
		{
			case DogsGameDefines.Level_GAME_START:
				break;
			case DogsGameDefines.Level_BACK_YARD:
			case DogsGameDefines.Level_HOUSE:
			case DogsGameDefines.Level_FRIENDS_HOUSE:
			case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			case DogsGameDefines.Level_STREET:
			case DogsGameDefines.Level_PARK:
				UIHouse.instance.SetDogBirthday(dog_birth);
				break;
			case DogsGameDefines.Level_KENNEL:
				break;
		}
	}

 //正在使用的小狗状态
 public void SetDogsStatus(byte dogs_status)
 {
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogStatus(dogs_status);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 
 //正在使用的小狗生命阶段
 public void SetDogMaturity(int dogs_maturity, int dog_maxmaturity)
 {
 	// Current and maximum maturity are passed as a pair to UIHouse.SetDogMaturity, which receives
 	// both for the same dog.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogMaturity(dogs_maturity, dog_maxmaturity);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 
 //正在使用的小狗品种
 public void SetDogsBreed(int dogitemid)
 {
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogBreed(dogitemid);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 
 //正在使用的小狗性别
 public void SetDogsSex(byte dogs_Sex)
 {
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogGender(dogs_Sex);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 //正在使用的小狗饥饿
 public void SetDogsHungerIndex(byte index)
 {
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogFood(index);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 //正在使用的小狗口渴
 public void SetDogsThirstIndex(byte index)
 {
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogWater(index);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 
 //正在使用的小狗清洁
 public void SetDogsCleanIndex(byte index)
 {
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogClean(index);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 
 //设置小狗健康
 public void SetDogsHealth(byte index)
 {
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogHealth(index);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 
 //正在使用的小狗心情
 public void SetDogsMood(byte index)
 {
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogMood(index);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 
 //正在使用的小狗魅力
 public void SetDogCharm(int dogs_charm)
 {
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogCharm(dogs_charm);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 
 //正在使用的小狗运气
 public void SetDogLuck(byte dogs_luck)
 {
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogLuck(dogs_luck);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }

 //小狗的年龄
 public void SetDogsAge(string get_time)
 {
	 // The count is whole days from the obtained time to GameTimeManager's local time, truncated
	 // toward zero. For example, obtained at 10:00 and now 09:00 three days later is 2 days 23
	 // hours, which shows as 2. An obtained time in the future gives a negative count.
	 int days = 0;
	 DateTime obtained;
	 // DateTime.TryParse uses the current culture's formats, so which GetTime layouts are accepted
	 // depends on the device's settings.
	 if (DateTime.TryParse(get_time, out obtained))
	 {
		 days = (GameTimeManager.instance.Local_Time - obtained).Days;
	 }
	 // The parameter is reused for the display text: the day count followed by
	 // Attribute_Days_SHOW_Text.
	 get_time = days + DogsGameDefines.Attribute_Days_SHOW_Text;

 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogAge(get_time);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }

 //正在使用的小狗骨头数量
 public void SetDogBones(short bones, short max_bones)
 {
 	// Bones and their maximum feed UIHouse.SetDogEnergy, so the energy display is driven by the
 	// bone counts.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogEnergy(bones, max_bones);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }

 //小狗的价值
 public void SetDogSize(string gettime)
 {
 	// The raw GetTime string is forwarded; whatever UIHouse.SetDogSize derives from it happens
 	// there.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogSize(gettime);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }

 //正在使用的小狗代数
 public void SetDogGeneration(int Generations)
 {
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogGeneration(Generations);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }

 //正在使用的小狗稀有度(黑钻等等)
 public void SetDogBlood(byte Generations)
 {
 	// SetDogsInfo passes NoFullBlood into this parameter, and UIHouse.SetDogBlood receives it.
 	string currentLevel = Application.loadedLevelName;
 	switch(currentLevel)
 	{
 		case DogsGameDefines.Level_GAME_START:
			 break;
		 case DogsGameDefines.Level_STREET:
		 case DogsGameDefines.Level_PARK:
		 case DogsGameDefines.Level_BACK_YARD:
		 case DogsGameDefines.Level_HOUSE:
         case DogsGameDefines.Level_FRIENDS_HOUSE:
         case DogsGameDefines.Level_FRIENDS_BACK_YARD:
			 UIHouse.instance.SetDogBlood(Generations);
			 break;
 		case DogsGameDefines.Level_KENNEL:
			 break;
 	}
 }
 
 

 void HouseSetPlayerCity(string City)
 {
 	// The House, Kennel and Street helpers find a scene object by its name with GameObject.Find on
 	// every call, then fetch the component by type name and cast it. The named object must exist
 	// and be active; otherwise Find returns null and the GetComponent call throws a
 	// NullReferenceException.
 	UITextField PlayerDetail_City=(UITextField)GameObject.Find("PlayerDetail_City").GetComponent("UITextField");
	 PlayerDetail_City.Text = City;
 }
 
 void HouseSetPlayerPolaris(string player_Polaris)
 {
 	UITextField PlayerDetail_Polaris=(UITextField)GameObject.Find("PlayerDetail_Polaris").GetComponent("UITextField");
 	PlayerDetail_Polaris.Text = player_Polaris;
 }
 
 void HouseSetPlayerJobs(string player_Jobs)
 {
 	UITextField PlayerDetail_Career=(UITextField)GameObject.Find("PlayerDetail_Career").GetComponent("UITextField");
 	PlayerDetail_Career.Text = player_Jobs;
 }
 
 void HouseSetPlayerLevel(byte level)
 {
 	// The same level is written to two sprites, the header text and the detail panel, so both
 	// objects must be present.
 	SpriteText PlayerLevelText=(SpriteText)GameObject.Find("PlayerLevelText").GetComponent("SpriteText");
 	PlayerLevelText.Text=level.ToString();
 	
 	SpriteText PlayerDetail_Level=(SpriteText)GameObject.Find("PlayerDetail_Level").GetComponent("SpriteText");
 	PlayerDetail_Level.Text=level.ToString();
 }
 
 void HouseSetPlayerName(string player_Name)
 {
 }
 
 
 void HouseSetPlayerSex(byte player_Sex)
 {
 	UIStateToggleBtn PlayerBoyOrGirl=(UIStateToggleBtn)GameObject.Find("PlayerDetail_Gender").GetComponent("UIStateToggleBtn");

 	// Maps button state 0 to sex 1 and state 1 to sex 2, toggling only on a mismatch: state 0 with
 	// sex 2 toggles to state 1. Any other sex value leaves the button unchanged. Each && pair
 	// binds before the ||.
 	if(PlayerBoyOrGirl.StateNum == 0 && player_Sex==2 || 
		PlayerBoyOrGirl.StateNum == 1 && player_Sex==1)
 		PlayerBoyOrGirl.ToggleState();
 }
 
 void HouseSetPlayerImage(string player_icon,byte player_Sex)
 {
 }
 
 void HouseSetPlayerAge(int player_age)
 {
 	UITextField PlayerDetail_Age=(UITextField)GameObject.Find("PlayerDetail_Age").GetComponent("UITextField");
 	PlayerDetail_Age.Text=player_age.ToString();
 }
 
 void HouseSetPlayerID(int player_ID)
 {
 	UITextField PlayerDetail_ID=(UITextField)GameObject.Find("PlayerDetail_ID").GetComponent("UITextField");
 	PlayerDetail_ID.Text=player_ID.ToString();
 }
 
 void HouseSetPlayerB_Type(string B_Type)
 {
 	UITextField PlayerDetail_B_Type=(UITextField)GameObject.Find("PlayerDetail_B_Type").GetComponent("UITextField");
 	PlayerDetail_B_Type.Text=B_Type;
 }
 
 void HouseSetPlayerGoldNum(int gold_Num)
 {
 	SpriteText PlayerGoldText=(SpriteText)GameObject.Find("PlayerGoldText").GetComponent("SpriteText");
 	PlayerGoldText.Text=gold_Num.ToString();
 }
 
 void HouseSetPlayerDiamondNum(int diamond_Num)
 {
 	SpriteText PlayerDiamondText=(SpriteText)GameObject.Find("PlayerDiamondText").GetComponent("SpriteText");
 	// Diamonds are written both to the main sprite and to the shop's copy, so
 	// ShopPlayerDiamondText must also be in the scene.
 	PlayerDiamondText.Text=diamond_Num.ToString();

	SpriteText PlayerDiamondText2 = (SpriteText)GameObject.Find("ShopPlayerDiamondText").GetComponent("SpriteText");
	PlayerDiamondText2.Text = diamond_Num.ToString();
 }

 void HouseSetDogsName(string dogs_Name)
 {
 	// The name goes to the header sprite and to the detail text field.
 	SpriteText DogsName=(SpriteText)GameObject.Find("DogsName").GetComponent("SpriteText");
		DogsName.Text=dogs_Name;
		
		UITextField DogsDetail_Name=(UITextField)GameObject.Find("DogsDetail_Name").GetComponent("UITextField");
		DogsDetail_Name.Text=dogs_Name;
	 
 }
 
 void HouseSetDogsImage(string dogs_Name)
 {
 	
 }
 
 void HouseSetDogsLevel(byte dogs_Level)
 {
 	
 }
 
 void HouseSetDogsAge(string dogs_Age)
 {
 	UITextField DogsDetailAgeText=(UITextField)GameObject.Find("DogsDetailAgeText").GetComponent("UITextField");
		DogsDetailAgeText.Text=dogs_Age;
 }
 
 void HouseSetDogsPartner(string partner)
 {
 	
 }
 
 void HouseSetDogsExp(int dogs_Exp,int dogs_UpgradeExp)
 {
 	
 }
 
 void HouseSetDogsSex(byte dogs_Sex)
 {
 		// Uses the same state-to-sex mapping as the player toggle, then clears controlIsEnabled.
 		// Both steps are repeated for the detail panel's button.
 		UIStateToggleBtn DogsBoyOrGirl=(UIStateToggleBtn)GameObject.Find("DogsBoyOrGirl").GetComponent("UIStateToggleBtn");
 		if(DogsBoyOrGirl.StateNum == 0 && dogs_Sex==2 || 
			DogsBoyOrGirl.StateNum == 1 && dogs_Sex==1)
	 		DogsBoyOrGirl.ToggleState();
		DogsBoyOrGirl.controlIsEnabled=false;
		
		UIStateToggleBtn DogsDetailBoyOrGirl=(UIStateToggleBtn)GameObject.Find("DogsDetailBoyOrGirl").GetComponent("UIStateToggleBtn");
		if(DogsDetailBoyOrGirl.StateNum == 0 && dogs_Sex==2 || 
			DogsDetailBoyOrGirl.StateNum == 1 && dogs_Sex==1)
	 		DogsDetailBoyOrGirl.ToggleState();
		DogsDetailBoyOrGirl.controlIsEnabled=false;
 }
 
 void HouseSetDogsBonesNum(int bones_Num)
 {
 	
 }
 
 
 void HouseSetDogsHungerIndex(int index)
 {
 	UIProgressBar progressHunger=(UIProgressBar)GameObject.Find("DogsHungerBar").GetComponent("UIProgressBar");
 	// Stats arrive on a 0 to 100 scale and become a 0 to 1 bar fill, so 75 gives 0.75. The float
 	// cast makes the division fractional; integer division would give 0 for any value under 100.
 	progressHunger.Value=index/(float)100;
 }
 
 void HouseSetDogsThirstIndex(int index)
 {
 	UIProgressBar progressThirst=(UIProgressBar)GameObject.Find("DogsThirstBar").GetComponent("UIProgressBar");
 	progressThirst.Value=index/(float)100;
 }
 
 void HouseSetDogsCleanIndex(int index)
 {
 	UIProgressBar progressClean=(UIProgressBar)GameObject.Find("DogsCleanBar").GetComponent("UIProgressBar");
 	progressClean.Value=index/(float)100;
 }
 
 void HouseSetDogsBreed(string dogs_breed)
 {
 	UITextField DogsDetail_Breed=(UITextField)GameObject.Find("DogsDetail_Breed").GetComponent("UITextField");
 	DogsDetail_Breed.Text=dogs_breed;
 }
 
 void HouseSetDogsBirth(string dogs_birth)
 {
 	UITextField DogsDetail_Birth=(UITextField)GameObject.Find("DogsDetail_Birth").GetComponent("UITextField");
 	DogsDetail_Birth.Text=dogs_birth;
 }
 
 void HouseSetDogsStatus(string dogs_status)
 {
 	UITextField DogsDetail_Status=(UITextField)GameObject.Find("DogsDetail_Status").GetComponent("UITextField");
 	DogsDetail_Status.Text=dogs_status;
 }
 
 void HouseSetDogsMood(int index)
 {
 	UIProgressBar Dogs_Mood=(UIProgressBar)GameObject.Find("DogsDetail_Mood").GetComponent("UIProgressBar");
 	Dogs_Mood.Value=index/(float)100;
 }
 
 void HouseSetDogsHealth(int index)
 {
 	UIProgressBar Dogs_Health=(UIProgressBar)GameObject.Find("DogsDetail_Health").GetComponent("UIProgressBar");
 	Dogs_Health.Value=index/(float)100;
 }
 
 void HouseSetDogsComfort(int index)
 {
	
 }
 
 void HouseSetDogsSpeed(int index)
 {
 	
 }
 
 void HouseSetDogsAgile(int index)
 {
 	
 }
 
 void HouseSetDogsStamina(int index)
 {
 	
 }
 
 void HouseSetDogCharm(int dogs_charm)
 {
 	UIProgressBar Dogs_CharmValue=(UIProgressBar)GameObject.Find("DogsDetail_Charm").GetComponent("UIProgressBar");
 	// Charm uses a step of 0.2 per point, so 3 gives 0.6 and 5 fills the bar at 1.0. This scale
 	// differs from the stats that are divided by 100.
 	Dogs_CharmValue.Value=dogs_charm*0.2f;
 }
 
 void HouseSetDogClass(int dogs_class)
 {
 	
 }
 
 void HouseSetDogLuck(int dog_luck)
 {
 	UIProgressBar Dogs_LuckValue=(UIProgressBar)GameObject.Find("DogsDetail_Luck").GetComponent("UIProgressBar");
 	// Same 0.2-per-point scale as charm: 4 gives 0.8.
 	Dogs_LuckValue.Value=dog_luck*0.2f;
 }
 /// <summary>
 /// KennelSetPlayerName and KennelSetPlayerSex have empty bodies, so the name and sex routed to the
 /// kennel by SetPlayerName and SetPlayerSex produce no visible change.
 /// </summary>
 void KennelSetPlayerName(string player_Name)
 {
 	
 }
 
 void KennelSetPlayerSex(byte player_Sex)
 {
 	
 }
 
 void KennelSetPlayerGoldNum(int gold_Num)
 {
 	// Uses the same object name as the house and street gold helpers; whichever scene is loaded
 	// supplies its own PlayerGoldText.
 	SpriteText PlayerGoldText=(SpriteText)GameObject.Find("PlayerGoldText").GetComponent("SpriteText");
 	PlayerGoldText.Text=gold_Num.ToString();
 }
 
 void KennelSetPlayerDiamondNum(int diamond_Num)
 {
 	SpriteText PlayerDiamondText=(SpriteText)GameObject.Find("PlayerDiamondText").GetComponent("SpriteText");
 	PlayerDiamondText.Text=diamond_Num.ToString();
 }
 
 void KennelSetPlayerFlowerNum(int flower_Num)
 {
 	// In the kennel, flowers go to PlayerFlowersText; other levels go through
 	// UIHouse.SetPlayerFlower instead.
 	SpriteText FlowersText=(SpriteText)GameObject.Find("PlayerFlowersText").GetComponent("SpriteText");
 	FlowersText.Text=flower_Num.ToString();
 }
 
 void KennelSetPlayerLevel(byte level)
 {
 	SpriteText PlayerLevelText=(SpriteText)GameObject.Find("PlayerLevelText").GetComponent("SpriteText");
 	PlayerLevelText.Text=level.ToString();
 }
 
 void KennelSetPlayerHeartExp(int heart, int player_level)
 {
	 // Uses the generic GetComponent, unlike the string lookups elsewhere, so no cast is needed.
	 UIProgressBar HeartBar = GameObject.Find("PlayerHeartBar").GetComponent<UIProgressBar>();
	 // The bar fill is the experience divided by the requirement stored for the current level in
	 // RoleLevelNeedExpConfig.LevelNeedExp. With 30 exp and a requirement of 120, the bar shows
	 // 0.25. The level is used directly as an array index, so it must fall within the array.
	 HeartBar.Value = (float)heart / (float)(RoleLevelNeedExpConfig.LevelNeedExp[player_level]);
 }
 
 void StreetSetPlayerName(string player_Name)
 {
 	SpriteText PlayerNameText=(SpriteText)GameObject.Find("PlayerNameText").GetComponent("SpriteText");
 	PlayerNameText.Text=player_Name;
 }
 
 void StreetSetPlayerImage(string player_icon,byte player_Sex)
 {
 	// Builds a default sprite name only when the icon is empty: sex 1 gives player_boy and any
 	// other value gives player_girl. A non-empty icon leaves ImageName empty.
 	string ImageName=string.Empty;
		if(player_icon==string.Empty)
		{
			ImageName="player_";
			ImageName+= player_Sex==1 ? "boy":"girl";
		}
 }
 
 void StreetSetPlayerSex(byte player_Sex)
 {
 	// Same toggle rule as the house player toggle, applied to the street's PlayerBoyOrGirl button.
 	UIStateToggleBtn PlayerBoyOrGirl=(UIStateToggleBtn)GameObject.Find("PlayerBoyOrGirl").GetComponent("UIStateToggleBtn");
 	if(PlayerBoyOrGirl.StateNum == 0 && player_Sex==2 || 
		PlayerBoyOrGirl.StateNum == 1 && player_Sex==1)
 			PlayerBoyOrGirl.ToggleState();
 }
 
 void StreetSetPlayerGoldNum(int gold_Num)
 {
 	// The street gold and diamond helpers write to the same object names as the house and kennel
 	// ones, so they only differ by which scene is loaded.
 	SpriteText PlayerGoldText=(SpriteText)GameObject.Find("PlayerGoldText").GetComponent("SpriteText");
 	PlayerGoldText.Text=gold_Num.ToString();
 }
 
 void StreetSetPlayerDiamondNum(int diamond_Num)
 {
 	SpriteText PlayerDiamondText=(SpriteText)GameObject.Find("PlayerDiamondText").GetComponent("SpriteText");
 	PlayerDiamondText.Text=diamond_Num.ToString();
 }
}
