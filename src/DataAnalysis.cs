/*
 * Static helpers for a dog-raising game that turn server and config strings into values and
 * display text, and sort item lists. Several methods branch on
 * DogsGameDefines.Attribute_IS_CHN_Version: -1 selects English output and 1 selects Chinese. The
 * message helpers split a '|' separated parameter string into pieces and write them into a
 * template's "(n)" slots. The comparers (GoodCompare, EquipCompare, FruniCompare) plug into one
 * recursive quicksort through the CompareFunction delegate. SIGN_List and the CJK range fields are
 * shared static data read by the date and character checks.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class DataAnalysis
{
    public static string GetLangTye()
    {
	// -1 gives "EN"; any other value, including 0, gives "CN".
	if (DogsGameDefines.Attribute_IS_CHN_Version ==-1)
	{
	    return "EN";
	}
	else
	{
	    return "CN";
	}
    }
    /// <summary>
    /// 动态设定一些字符串，用于多版本切换（暂时只支持中英版本
    /// </summary>
    public static void SetSomeVersionDate()
    {
	// Only the English setting overwrites these defines; for any other value the existing arrays
	// and texts stay as they are.
	if (DogsGameDefines.Attribute_IS_CHN_Version ==-1)
	{
	    DogsGameDefines.SCENE_NAME = new string[] 
		{
		    "Start",
		    "Kennel",
		    "Home",
		    "Street",
		    "Park",
		    "Bathroom",
		    "Friends house",
		    "Backyard",
		    "Friend's Backyard",
		    "Arena",
		};
	    DogsGameDefines.SettingTextNotes = new string[]
		{
		    string.Empty,
		    string.Empty
		};
	    DogsGameDefines.Game_ProList_Text = @"Dog Sweetie is our debut game.
Our goal for this game is to make the best dog simulation game on smartphones.
If you have any suggestion, please contact us at :support@solrotor.example.
We are all ears.

------------------ Credits --------------------
----Produced and Directed by----
Alex Stone

----Game design----
Ben Carter

----Server program----
Chris Dale

----Client program----
Dana Ellis
Evan Fisher
Fiona Grant

----3D model----
Gary Hall

----Animation and rig----
Helen Irwin

----UI design----
Ian Jones

----Outside Contractor----
3D Model: Julia King
Sample Sound Studio

---------Copyright 2012 Solrotor -------------
";
	}
    }

    public static char[] GetMyTextFieldTirmList()
    {
	// The "GameStart" scene trims only newlines; every other scene also trims '@'.
	switch (Application.loadedLevelName) 
	    {
	    case "GameStart":
		return new char[]{'\n'};
	    default: 
		return new char[]{'\n','@'};
	    }
    }

    //字符串解析函数：<属性Id>=<浮动Level>=值<>
    public static AddDogsProp DataAnalysis_1(string str)
    {
	AddDogsProp temp = new AddDogsProp();
	// The input must hold at least two '='. For "3=10=25" the two positions are 1 and 4, giving
	// dog_prop 3, percent 10 and value 25. With a single '=' both positions are equal, the middle
	// length becomes -1 and Substring throws.
	int str_position_1 = str.IndexOf("=");
	int str_position_2 = str.LastIndexOf("=");

	temp.dog_prop = (EnumDogProp)(Convert.ToInt32(str.Substring(0,str_position_1)));
	temp.percent = Convert.ToInt32(str.Substring(str_position_1+1,str_position_2-str_position_1-1));
	temp.value = Convert.ToInt32(str.Substring(str_position_2+1));
	return temp;
    }

    /// <summary>
    /// 计算字符串字节数.
    /// </summary>
    /// <returns>字符串的字节数</returns>
    public static int CounWordCount(string s)     
    {     
	// Each CJK character (in the chfrom to chend range) counts as 2 and any other character as 1,
	// so "ab中" gives 4.
	int count = 0;     
	for(int i=0;i<s.Length;i++)
	{     
	    if(CheckIsChinese(s,i))
	    {
		count+=2;
	    }
	    else
	    {
		count++;    
	    }
	}     
	return count;     
    }

    /// <summary>
    /// 判断对应版本中是否存在文本(跨语言版本会出现问题)
    /// </summary>
    public static bool IsTextMatchVersion(string s)
    {
	bool isChinese = false;
	for(int i=0;i<s.Length;i++)
	{
	    if(CheckIsChinese(s,i))
	    {
		isChinese = true;
	    }
	}
	// Version 1 needs at least one CJK character and version -1 needs none. Any other version
	// value always returns false.
	return ((DogsGameDefines.Attribute_IS_CHN_Version==1 && isChinese) || (DogsGameDefines.Attribute_IS_CHN_Version==-1 && !isChinese));
    }

    /// <summary>
    /// 检测字符串中是否存在中文字符
    /// </summary>
    public static bool CheckIsChinese(string s,int i)     
    {     
	int code = 0;
	// An empty string is never Chinese, so s[i] is not read with an index into an empty string.
	if(s!=string.Empty)
	{
	    code = s[i];
	    //是否存在中文字符
	    if ((code>=chfrom) && (code<=chend)) return true;     
	    return false; 
	}
	else
	{
	    return false;
	}
    }    

    /// <summary>
    /// 检测字符串中是否存在数字字符
    /// </summary>
    public static bool CheckIsNum(string s,int i)     
    {     
	// Char.IsNumber also accepts non-ASCII numeric characters, not only '0' to '9'.
	return Char.IsNumber(s[i]);
    }  

    //根据体型获取文字表示方式
    public static string GetDogSize(int size)
    {
	// Upper bounds are inclusive: 20 maps to U, 21 to 45 to S, 46 to 90 to M, 91 to 150 to X, and
	// anything above 150 to XL.
	if(size<=20)
	{
	    return DogsGameDefines.DogsSizeU;
	}
	else if(size<=45)
	{
	    return DogsGameDefines.DogsSizeS;
	}
	else if(size<=90)
	{
	    return DogsGameDefines.DogsSizeM;
	}
	else if(size<=150)
	{
	    return DogsGameDefines.DogsSizeX;
	}
	else 
	{
	    return DogsGameDefines.DogsSizeXL;
	}
    }
    //单词检测
    public static bool CheackEmailFormat( string  acc )
    {
	int at = 0;
	int point = 0;

	char[] cTemp = acc.ToCharArray();
	// The loop stops at Length-1, so the final character is never tested. Letters, digits, '-' and
	// '_' pass; '.' and '@' record the index of their last occurrence; anything else rejects the
	// input.
	for( int i=0; i < cTemp.Length-1; ++i ){
	    int asscii = Convert.ToInt32( cTemp[i] );
	    if( ( asscii >= 0x30 && asscii < 0x3A ) || ( asscii >= 0x41 && asscii < 0x5B ) || ( asscii >= 0x61 && asscii < 0x7B ) ||
		asscii == 0x2D || asscii == 0x5F  ){
	    }else if( asscii == 0x2E ){
		point = i;
	    }
	    else if( asscii == 0x40 ){
		at = i;
	    }
	    else{
		return false;
	    }
	}
	//判定“@”是否存在，判定“长度是否小于超出底线”
	if( at <= 0 ){
	    return false;
	}
	//判定“点.”是否存在
	if( point<= 0 ){
	    return false;
	}
	//判定“点是否在@之后”
	if( point - at <= 0 ){
	    return false;
	}
	return true;
    }
    //密码检测
    public static bool PasswordCheck( string  pw )
    {
	return pw.Length >= 6;
    }
    /// <summary>
    /// 属性效果分析(离线快进[hh·mm·ss] + S)
    /// </summary>
    public static string DataAnalysis_7(string str)
    {
	string str1,str2,str3;
	
	//解析离线时间
	int str_position_1 = str.IndexOf(",");
	// The first character is skipped and the seconds are the text up to the first comma. For
	// "[3725,G50,x", str2 is "3725".
	str2 = str.Substring(1,str_position_1-1);
	
	//解析属性
	str_position_1 = str.IndexOf("G");
	// Takes the text from the first 'G'; the next lines then read the value between 'G' and the
	// following comma, so "G50,x" gives "50". A 'G' with no comma after it makes Substring throw.
	str3 = str.Substring(str_position_1,str.Length-str_position_1);
	
	//解析G值
	str_position_1 = str3.IndexOf(",");
	str3 = str3.Substring(1,str_position_1-1);
	
	//单位转换
	int offlineTime = Convert.ToInt32(str2);
	// 3725 seconds gives 1 hour, 2 minutes and 5 seconds. Zero parts are left out, so 60 seconds
	// shows only the minute part.
	int offline_hour = offlineTime/3600;
	int offline_minute = (offlineTime%3600)/60;
	int offline_second = offlineTime%3600%60;
	
	//整合离线显示信息
	str1 = "+"+str3+" / ";
	if (offline_hour!=0)
	{
	    str1 += offline_hour + DogsGameDefines.Attribute_Hour_SHOW_Text;
	}
	
	if (offline_minute!=0)
	{
	    str1 += offline_minute + DogsGameDefines.Attribute_Minute_SHOW_Text;
	}
	
	if (offline_second!=0)
	{
	    str1 += offline_second + DogsGameDefines.Attribute_Second_SHOW_Text;
	}

	return str1;
    }  

    /// <summary>
    /// 属性效果文字接续
    /// </summary>
    public static string DataAnalysis_3TextCHN(string str)
    {
	string str_return = string.Empty;
	// Strings of length 0 or 1 return empty before parsing, because DataAnalysis_1 would throw on
	// them.
	if (str.Length<=1)
	    return str_return;
	
	AddDogsProp Dog_Prop = DataAnalysis_1(str);

	// Parsing runs before this check, so malformed input throws even in the English version.
	if (DogsGameDefines.Attribute_IS_CHN_Version!=1)
	    return DataAnalysis_3TextEN(str);

	switch (Dog_Prop.dog_prop) 
	    {
	    case EnumDogProp.EDP_Bones:		
		str_return = DogsGameDefines.EDP_Energy;
		break;
	    case EnumDogProp.EDP_Intimacy:		
		str_return = DogsGameDefines.EDP_Mood;
		break;
	    case EnumDogProp.EDP_Maturity:		
		str_return = DogsGameDefines.EDP_Manturity;
		break;
	    case EnumDogProp.EDP_Water:		
		str_return = DogsGameDefines.EDP_Water;
		break;
	    case EnumDogProp.EDP_Food:
		str_return = DogsGameDefines.EDP_Food;
		break;
	    case EnumDogProp.EDP_Charm:
		str_return = DogsGameDefines.EDP_Charm;
		break;
	    case EnumDogProp.EDP_Clean:
		str_return = DogsGameDefines.EDP_Clean;
		break;
	    case EnumDogProp.EDP_Health:
		str_return = DogsGameDefines.EDP_Health;
		break;
	    // Properties without a label return an empty string with no "+value" suffix; the English
	    // variant behaves the same way.
	    default: return str_return;
	}

	return str_return + "+" + Dog_Prop.value;
    }

    /// <summary>
    /// 属性效果文字接续(英文)
    /// </summary>
    public static string DataAnalysis_3TextEN(string str)
    {
	AddDogsProp Dog_Prop = DataAnalysis_1(str);
	string str_return = string.Empty;
	switch (Dog_Prop.dog_prop) 
	    {
	    case EnumDogProp.EDP_Bones:		
		str_return = "Energy";
		break;
	    case EnumDogProp.EDP_Intimacy:		
		str_return = "Mood";
		break;
	    case EnumDogProp.EDP_Maturity:		
		str_return = "Maturity";
		break;
	    case EnumDogProp.EDP_Water:		
		str_return = "Water";
		break;
	    case EnumDogProp.EDP_Food:
		str_return = "Food";
		break;
	    case EnumDogProp.EDP_Charm:
		str_return = "Charm";
		break;
	    case EnumDogProp.EDP_Clean:
		str_return = "Clean";
		break;
	    case EnumDogProp.EDP_Health:
		str_return = "Health";
		break;
	    default: return str_return;
	}

	return str_return + "+" + Dog_Prop.value;
    }
    /// <summary>
    /// 家具加速价格计算
    /// </summary>
    public static int DataAnalysisFurniSpeedUp(double minutes)
    {
	// Zero or negative minutes cost nothing.
	if (minutes <= 0)
	{
	    return 0;
	}
	int lenght = DogsGameDefines.FUNRI_COLLECT_CHARGE.GetLength(0);

	// Rows are read as [threshold, price] and the first threshold at or above minutes wins. The
	// last row is never compared; it is the fallback price for everything longer.
	for (int i = 0; i < lenght-1; i++) 
	{
	    if (minutes<=DogsGameDefines.FUNRI_COLLECT_CHARGE[i,0])
	    {
		return DogsGameDefines.FUNRI_COLLECT_CHARGE[i,1];    
	    }
	}
	return DogsGameDefines.FUNRI_COLLECT_CHARGE[lenght-1,1];
    }
    /// <summary>
    /// 角色年龄计算
    /// </summary>
    public static int CulcalatePlayerAge(string birthday)
    {
	DateTime tempDatetime;
	// On a failed parse tempDatetime becomes DateTime.MinValue (year 1), which produces a very
	// large age.
	DateTime.TryParse(birthday,out tempDatetime);
	
	int age = GameTimeManager.instance.Local_Time.Year - tempDatetime.Year;
	
	// A month or day that is still ahead of the game clock's local time means this year's birthday
	// has not come yet, so age drops by one.
	if (tempDatetime.Month>GameTimeManager.instance.Local_Time.Month)
	{
	    age--;
	    return age;
	}
	else if (tempDatetime.Month == GameTimeManager.instance.Local_Time.Month)
	{
	    if (tempDatetime.Day>GameTimeManager.instance.Local_Time.Day)
	    {
		age--;    
		return age;
	    }
	}
	return age;
    }
    /// <summary>
    /// 时间转换
    /// </summary>
    public static UseTimeLimit GetTimesLimit(string time)
    {
	// Uses fixed 365-day years and 30-day months. For example, 90061 seconds gives day 1, hour 1,
	// minute 1 and second 1, with year and month 0.
	int times = Convert.ToInt32(time);
	UseTimeLimit timelimit = new UseTimeLimit();
	timelimit.year = times / 31536000;
	times = times % 31536000;
	
	timelimit.month = times / 2592000;
	times = times % 2592000;
	
	timelimit.day = times / 86400;
	times = times % 86400;
	
	timelimit.hour = times / 3600;
	times = times % 3600;
	
	timelimit.minute = times / 60;
	times = times % 60;
	
	timelimit.second = times;
	return timelimit;
    }
    /// <summary>
    /// 得到消息时间格式[M/d HH:mm]
    /// </summary>
    public static string GetMessageTime(string time)
    {
	DateTime temp;
	temp = new DateTime();
	// An unparseable time falls back to DateTime.MinValue and prints "1/1 00:00".
	DateTime.TryParse(time,out temp);
	return temp.ToString("M/d HH:mm");
    }
    /// <summary>
    ///  获取消息内容（通用）
    /// </summary>
    public static string GetMessageText(string text, string Param)
    {
	ArrayList array = new ArrayList();
	int pos = -1, posTemp;
	for (;;)
	    {
		posTemp = pos + 1;
		// Each piece keeps its trailing '|' (length pos-posTemp+1). For "a|b" the pieces are "a|"
		// and "b"; the '|' left inside the text is turned into a space at the end.
		pos = Param.IndexOf('|', posTemp);
		if (pos < 0)
		    break;
		array.Add(Param.Substring(posTemp, pos - posTemp + 1));
	    }
	array.Add(Param.Substring(posTemp));
	Color color= new Color(91F / 255F, 35F / 255F, 25F / 255F);
	// The color's string form is prefixed, and after each inserted piece the template color is
	// restored, so only the pieces use Color.white.
	text = color + text;
	for (int i = 0; i < array.Count; ++i)
	    {
		text = text.Replace("(" + i + ")", Color.white + (string)array[i] + color); 
	    }           
	text = text.Replace('|',' ');
	return text;
    }

    /// <summary>
    /// 获取消息内容：夺宝赛马
    /// </summary>
    public static string GetMessageText_Context(string Param)
    {
	string outstr_Context = string.Empty;
	ArrayList array = new ArrayList();
	int pos = -1, posTemp;
	for (;;)
	{
	    posTemp = pos + 1;
	    pos = Param.IndexOf('|', posTemp);
	    if (pos < 0)
		break;
	    array.Add(Param.Substring(posTemp, pos - posTemp + 1));
	}
	array.Add(Param.Substring(posTemp));
	int state = 0;
	// The parameter needs at least two pieces; otherwise array[1] throws. A second piece that is
	// missing a number or is 0 selects the _0 message.
	string stateStr = ((string)array[1]).Trim('|');
	int.TryParse(stateStr,out state);
	Color color= new Color(91F / 255F, 35F / 255F, 25F / 255F);
	if (state == 0)
	{
	    outstr_Context = ((string)array[0]).Trim('|') + DogsGameDefines.MESSAGE_ContestHouse_0;
	}
	else
	{
	    outstr_Context = ((string)array[0]).Trim('|') + DogsGameDefines.MESSAGE_ContestHouse_1;
	}
	outstr_Context = color + outstr_Context;
	return outstr_Context;
    }

    /// <summary>
    ///  获取消息内容：购买
    /// </summary>
    public static string GetMessageText_Consume(string text, string Param)
    {
	ArrayList array = new ArrayList();
	int pos = -1, posTemp;
	for (;;)
	    {
		posTemp = pos + 1;
		pos = Param.IndexOf('|', posTemp);
		if (pos < 0)
		    break;
		array.Add(Param.Substring(posTemp, pos - posTemp + 1));
	    }
	array.Add(Param.Substring(posTemp));
	Color color= new Color(91F / 255F, 35F / 255F, 25F / 255F);
	string str_id ;

	text = color + text;
	// The first piece is a goods id. It is removed from the list and later put back at index 0 as
	// that item's description, so "(0)" shows the name.
	str_id = ((string)array[0]).Trim('|');
	array.RemoveAt(0);
	int goods_id = 0;
	if(!int.TryParse(str_id,out goods_id))
	{
	    // A non-numeric first piece falls back to generic substitution of the full parameter
	    // string.
	    return GetMessageText(text, Param);
	}
	
	GoodsManager.DataItem dataItem = GoodsManager.instance.AllType_GetDictInfo(goods_id);

	if(dataItem == null) 
	{
	    // When no goods item matches, the id is looked up as a dog. A GoldPrice of 0 swaps the
	    // caller's template for the diamond purchase template.
	    DogsInfoConfig.DogInfo dogsItem = DogsInfoConfig.instance.GetDogInfo(goods_id);
	    str_id = dogsItem.Describe;
	    if(dogsItem.GoldPrice == 0)
	    {
		text = color + DogsGameDefines.MESSAGE_BuyGoods_Diamond;
	    }
	}
	else
	{
	    str_id = dataItem.Describe;
	    if(dataItem.GoldPrice == 0)
	    {
		text = color + DogsGameDefines.MESSAGE_BuyGoods_Diamond;
	    }
	}

	array.Insert(0, str_id);

	for (int i = 0; i < array.Count; ++i)
	    {
		text = text.Replace("(" + i + ")", Color.white + (string)array[i] + color); 
	    }           
	text = text.Replace('|',' ');

	return text;
    }
    /// <summary>
    /// 获取消息内容：花比时尚购买
    /// </summary>
    /// <returns>The message text_ consume pattern.</returns>
    /// <param name="Param">Param.</param>
    public static string GetMessageText_ConsumePattern(string Param)
    {
	string[] str_temp = Param.Split('|');
	// Exactly four '|' separated fields are required. Field 3 equal to "2" picks the non-diamond
	// template, and field 2 replaces "XX".
	if (str_temp.Length!=4)
	{
	    Debug.Log("~~~~~~yyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyy");
	    return string.Empty;
	}
	if (str_temp[3]=="2")
	    return DogsGameDefines.Note_Pattern_Buy_Message.Replace("XX",str_temp[2]);
	else
	    return DogsGameDefines.Note_Pattern_Buy_Message_Diamond.Replace("XX",str_temp[2]);
    }
    /// <summary>
    /// 获取家具交互属性消息（机器类）
    /// </summary>
    /// <returns>The furni interact info for no power.</returns>
    /// <param name="str">String.</param>
    public static ArrayList GetFurniInteractInfoForNoPower(string str)
    {
	ArrayList list = new ArrayList();
	if(str.Length==0)
	    return list;
	string[] splitArray = HelperTool.SplitterString(str);
	for (int i = 0; i < splitArray.Length; i++) 
	    {
		// Each split piece must parse as a byte, or Convert.ToByte throws.
		list.Add(Convert.ToByte(splitArray[i]));
	    }
	return list;
    }
    /// <summary>
    /// 获取家具交互属性消息（食物类）
    /// </summary>
    /// <returns>The furni interact info for power.</returns>
    /// <param name="str">String.</param>
    public static ArrayList GetFurniInteractInfoForPower(string str)
    {
	ArrayList list = new ArrayList();
	if(str.Length==0)
	    return list;
	string[] splitArray = HelperTool.SplitterString(str);
	for (int i = 0; i < splitArray.Length; i++) 
	{
	    FURNI_INTERACT_INSTRUCT_INFO tempInfo;
	    tempInfo = new FURNI_INTERACT_INSTRUCT_INFO();
	    // Each piece has the form "id=value"; both sides are converted to bytes.
	    string[] temp = splitArray[i].Split('=');
	    tempInfo.interact_id = Convert.ToByte(temp[0]);
	    tempInfo.usepowervalue = Convert.ToByte(temp[1]);
	    list.Add(tempInfo);
	}
	return list;
    }

    /// <summary>
    /// 获取星座
    /// </summary>
    /// <returns>The SI.</returns>
    /// <param name="time">Time.</param>
    public static string GetSIGNByDate(string time)
    {
	DateTime temp;
	DateTime.TryParse(time,out temp);
	int month = temp.Month;
	// SIGN_List is indexed by month and each entry's Day is compared. Feb 10 is below 19, so it
	// steps back to index 1 (Aqr); Jan 5 steps back to 0, which wraps to 12 (Cap).
	if (temp.Day >= DataAnalysis.SIGN_List[month].Day) 
	{
	    //当时间超过了该星座的起始日期，则为当前星座
	    if (DogsGameDefines.Attribute_IS_CHN_Version==1)
	    {
		return DataAnalysis.SIGN_List[month].C_Name;
	    }
	    else if (DogsGameDefines.Attribute_IS_CHN_Version==-1)
	    {
		return DataAnalysis.SIGN_List[month].E_Name;
	    }
	    else
	    {
		return DataAnalysis.SIGN_List[month].C_Name;
	    }
	} 
	else 
	{
	    //否则为上一星座
	    if ((month -=1)==0)
	    {
		month = 12;
	    }
	    if (DogsGameDefines.Attribute_IS_CHN_Version==1)
	    {
		return DataAnalysis.SIGN_List[month].C_Name;
	    }
	    else if (DogsGameDefines.Attribute_IS_CHN_Version==-1)
	    {
		return DataAnalysis.SIGN_List[month].E_Name;
	    }
	    else
	    {
		return DataAnalysis.SIGN_List[month].C_Name;
	    }
	}
    }
    /// <summary>
    /// Exps for change.
    /// </summary>
    /// <param name="AddOrDrop">If set to <c>true</c> add or drop.</param>
    /// <param name="CurLevel">Current level.</param>
    /// <param name="CurExp">Current exp.</param>
    /// <param name="ExpChange">Exp change.</param>
    public static void ExpForChange( bool AddOrDrop , ref byte CurLevel ,ref int CurExp , int ExpChange )
    {
	if (AddOrDrop)
	{
		CurExp = CurExp + ExpChange;
		// Carries experience upward through LevelNeedExp, which is indexed by the current level.
		// With need[1]=100, level 1 holding 80 and adding 50, the result is level 2 with 30, as
		// long as need[2] exceeds 30.
		while(CurExp >= RoleLevelNeedExpConfig.LevelNeedExp[CurLevel])
		{
		    CurExp = CurExp-RoleLevelNeedExpConfig.LevelNeedExp[CurLevel++];
		}
	}
	else
	{
		CurExp = CurExp - ExpChange;
		// Borrows from lower levels: each step decrements the level first and then adds that
		// level's requirement back until the experience is non-negative.
		while(CurExp < 0)
		{
		    CurExp = CurExp + RoleLevelNeedExpConfig.LevelNeedExp[--CurLevel];
		}
	}
    }
    public static string CheckSpechars (string str) 
    {
		int strLen = str.Length;
		char[] chr = str.ToCharArray ();
		int skipCount = 0;
		for (int i = 0; i < strLen; i++) 
		{
	
		    // Removes control characters, '#', '[' and ']' by shifting the kept characters left in
		    // place. "a#b" becomes "ab", and the array is then cut to strLen - skipCount.
		    if (chr [i] < 0x20 || chr [i] == '\n' || chr [i] == '\t' || chr [i] == '#' || chr [i] == '[' || chr [i] == ']' ){
				skipCount ++;
		    } else {
				chr [i - skipCount] = chr [i];
		    }
		}
		char[] chr1 = new char[strLen - skipCount];
		for (int j = 0; j < chr1.Length; j++) {
		    chr1 [j] = chr [j];
		}
		return new string (chr1);
    }

    /// <summary>
    /// Flag 0 asks whether obj_a may stay on the right of the pivot obj_b; flag 1 asks whether it
    /// may stay on the left.
    /// </summary>
    public delegate bool CompareFunction(object obj_a,object obj_b,byte flag);

    /// <summary>
    /// Flags 0, 1 and 2 expect PtCntUserGoodsInfo, ClothCompareItem and FurniCompareItem elements
    /// respectively; the casts throw on other types. Any other flag leaves the list untouched.
    /// </summary>
    public static void ListSort(ArrayList list,byte flag)
    {
	if (list.Count<=1) {
	    return;
	}
	switch(flag)
	{
	case 0:
	    listsort(list,0,list.Count-1,GoodCompare);
	    break;
	case 1:
	    listsort(list,0,list.Count-1,EquipCompare);
	    break;
	case 2:
	    listsort(list,0,list.Count-1,FruniCompare);
	    break;
	default :
	    break;
	}
    }
    /// <summary>
    /// Sorts the inclusive range x..y in place. The pivot is list[x], the scan alternates from both
    /// ends moving elements into the hole, the pivot lands at i, and each side is then sorted
    /// recursively.
    /// </summary>
    static void listsort(ArrayList list,int x,int y,CompareFunction cf)
    {
	if (x<y)
	{
	    int i,j;
	    object obj;
	    i = x;
	    j = y;
	    obj = list[x];
	    while(i<j)
	    {
		while(i<j && cf(list[j],obj,0)) {j--;}
		list[i] = list[j];
		while(i<j && cf(list[i],obj,1)) {i++;}
		list[j] = list[i];
	    }
	    list[i] = obj;
	    listsort(list,x,i-1,cf);
	    listsort(list,i+1,y,cf);
	}
    }
    public static bool EquipCompare(object obj_a,object obj_b,byte flag)
    {
	ClothCompareItem item_a = (ClothCompareItem)obj_a;
	ClothCompareItem item_b = (ClothCompareItem)obj_b;
	int shot_a = item_a.iteminfo.SortOrder;
	int purchased_a,shot_b = item_b.iteminfo.SortOrder,purchased_b;
	purchased_a = item_a.used;
	purchased_b = item_b.used;
	DateTime time_a = item_a.expiretime;
	DateTime time_b = item_b.expiretime;
		
	// The resulting order is SortOrder ascending, then used descending, then expiretime ascending.
	// Ties allowed by >= and <= stay in place because both scans stop at i<j.
	if (flag == 0)
	{
	    if (shot_a != shot_b)
	    {
		return (shot_a>shot_b);
	    }
	    else
	    {
		if(purchased_a!=purchased_b)
		{
		    return (purchased_b>purchased_a);
		}
		else 
		{
		    return (time_a>=time_b);
		}
	    }
	}
	else
	{
	    if (shot_a != shot_b)
	    {
		return (shot_a<shot_b);
	    }
	    else 
	    {
		if (purchased_a!=purchased_b)
		{
		    return(purchased_b<purchased_a);
		}
		else
		{
		    return (time_a<=time_b);
		}
	    }
	}
    }
    public static bool FruniCompare(object obj_a,object obj_b,byte flag)
    {
	FurniCompareItem item_a = (FurniCompareItem)obj_a;
	FurniCompareItem item_b = (FurniCompareItem)obj_b;
	int shot_a = item_a.iteminfo.SortOrder;
	int purchased_a,shot_b = item_b.iteminfo.SortOrder,purchased_b;
	purchased_a = item_a.used;
	purchased_b = item_b.used;
	DateTime time_a = item_a.expiretime;
	DateTime time_b = item_b.expiretime;
		
	// Same ordering as EquipCompare, applied to furniture items.
	if (flag == 0)
	{
	    if (shot_a != shot_b)
	    {
		return (shot_a>shot_b);
	    }
	    else
	    {
		if(purchased_a!=purchased_b)
		{
		    return (purchased_b>purchased_a);
		}
		else 
		{
		    return (time_a>=time_b);
		}
	    }
	}
	else
	{
	    if (shot_a != shot_b)
	    {
		return (shot_a<shot_b);
	    }
	    else 
	    {
		if (purchased_a!=purchased_b)
		{
		    return(purchased_b<purchased_a);
		}
		else
		{
		    return (time_a<=time_b);
		}
	    }
	}
    }	
    static bool GoodCompare(object good_a,object good_b,byte flag)
    {
	PtCntUserGoodsInfo item_a = (PtCntUserGoodsInfo) good_a;
	PtCntUserGoodsInfo item_b = (PtCntUserGoodsInfo) good_b;
	// Orders goods by C_SortOrder ascending.
	if (flag==0)
	    return item_a.C_SortOrder >= item_b.C_SortOrder;
	else
	    return item_a.C_SortOrder <= item_b.C_SortOrder;
    }
    private static int chfrom = Convert.ToInt32("4e00", 16);  //范围（0x4e00～0x9fff）转换成int（chfrom～chend

    /// <summary>
    /// Upper bound, inclusive, of the CJK range tested by CheckIsChinese.
    /// </summary>
    private static int chend = Convert.ToInt32("9fff", 16);

    private static Dictionary<string, int> hz;

    /// <summary>
    /// Index 0 is an empty placeholder so that indices 1 to 12 match DateTime.Month; GetSIGNByDate
    /// also wraps month 0 back to 12.
    /// </summary>
    public static Constellations[] SIGN_List =
    {
	new Constellations(string.Empty,string.Empty,0,0),
	new Constellations("Aqr","水瓶",1,20),
	new Constellations("Psc","双鱼",2,19),
	new Constellations("Ari","白羊",3,21),
	new Constellations("Tau","金牛",4,20),
	new Constellations("Gem","双子",5,21),
	new Constellations("Cnc","巨蟹",6,22),
	new Constellations("Leo","狮子",7,23),
	new Constellations("Vir","处女",8,23),
	new Constellations("Lib","天秤",9,23),
	new Constellations("Sco","天蝎",10,24),
	new Constellations("Sgr","射手",11,23),
	new Constellations("Cap","摩羯",12,22)
    };

}
/// <summary>
/// Furniture entry sorted by FruniCompare, which orders by iteminfo.SortOrder, then used, then
/// expiretime.
/// </summary>
public class FurniCompareItem
{
    public GoodsManager.FurniItem iteminfo;
    public DateTime expiretime;
    public int good_id;
    public string unique;
    public int used;
}
/// <summary>
/// Clothing entry sorted by EquipCompare, which uses the same three keys as FurniCompareItem.
/// </summary>
public class ClothCompareItem
{
    public GoodsManager.ClothItem iteminfo;
    public DateTime expiretime;
    public int good_id;
    public string unique;
    public int used;
}
