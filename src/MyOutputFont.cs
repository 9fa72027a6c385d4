/*
 * Writes a bitmap-font character descriptor in the AngelCode BMFont text style, once, from Start.
 * SetFont picks the grid geometry and character list for FontFlag. WriteFont then lays the
 * characters out row by row from (X_Zero, Y_Zero), stepping X_Add per cell and Y_Add per row, and
 * wrapping after Line_Char_Count cells. Each character gets one char line with its cell position
 * and size.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;

public class MyOutputFont : MonoBehaviour {
	//实现字体框定提取
	/// <summary>
	/// 1. 先小后大
	/// 2. 小写在大写之前
	/// 3. 1大 
	/// 4. 所有标点符号 ！@#¥%……&*（）+_-=|/ｚ：“《》？，。、‘’；【】
	/// 5.此方案需要统计数据，然后再更改 
	/// </summary>
	/// 
	//0-外部字体js描述 1-标准字体 2-活泼字体 3-空白字体 -1-特殊模式
	// 4-鄙视字体
	public int FontFlag;
	/// <summary>
	/// X_Advance goes into every xadvance entry, while X_Add is the grid step between cells, so
	/// they can differ: case -1 advances 65 while cells step 101.
	/// </summary>
	public int X_Advance = 0;
	public int X_Add = 0;
	public int Y_Add = 0;
	public int X_Zero = 0;
	public int Y_Zero = 0;
	public int X_Width = 0;
	public int Y_Heigth = 0;
	public int Line_Char_Count = 10;

	/// <summary>
	/// Used as is when FontFlag is 0 or matches no case. It is static, so SetFont's assignment
	/// changes it for every instance.
	/// </summary>
	public static string char_stream = "ABCDEFGHIJKLMNOPQRSTUVWXYZ天气真好abcdefghijklmnopqrstuvwxyz";

	//外部字体信号
	public string original_file;
	/// <summary>
	/// Only the keys are consulted, to spot characters that already appeared.
	/// </summary>
	private Dictionary<int, int> charMap = new Dictionary<int, int>();
	private short motion_id = 19;
	private void SetFont() {
		// A FontFlag of 0, or any value without a case, keeps the inspector values and the current
		// character list.
		if (FontFlag == 0) {
			return;
		}
		switch (FontFlag) {
			case 1:
				//std_font 100 92

				X_Advance = 101;
				X_Add = 101;
				Y_Add = 92;
				X_Zero = 0;
				Y_Zero = 5;
				X_Width = 100;
				Y_Heigth = 92;
				Line_Char_Count = 10;
				char_stream = "消探索服装百货具币兑换店排行邮箱添加好友玩家信息任务修改世界留言设置每日登陆购买出售确认动作领取奖励养心小狗注册捕获比美胜利失败街道争霸萌主账号";
				break;
			case 2:
				//活泼字体 30 32
				//cap_add
				X_Advance = 30;
				X_Add = 31;
				Y_Add = 32;
				X_Zero = 3;
				Y_Zero = 3;
				X_Width = 30;
				Y_Heigth = 30;
				Line_Char_Count = 16;
				char_stream = "兑换家具街道公园回后院犬舍百货装店币等级邀请世界事复友物品跳绳活跃费设置拒绝拜访排行探索邮件全部表删除评论自己发送求狗收集衣服人气添加消息同意讨好亲昵陌生打招呼玩耍比美密熟悉解锁领养站立转死飞空趴下直坐侧翻起长嚎鞠躬身倒蹲仰天圈退出注销关于分制作名单查找搜扔饼干周日月年总挑战榜规则族房聊看留言建议反馈顶球苹果码商抓小偷聚会控重购买骑马舞婴容伴侣结婚离育照顾滚猜开始游戏账号中心问网册历史登录提交返间修改更多游戏";
				break;
			case 3:
				//空白字体 25 26
				//cap_add
				X_Advance = 25;
				X_Add = 25;
				Y_Add = 26;
				X_Zero = 1;
				Y_Zero = 3;
				X_Width = 25;
				Y_Heigth = 26;
				Line_Char_Count = 10;
				char_stream = "购买数量确认领取描述返回探索出售功能获得金额话费狗性别昵称自动登录快速注册记住密码找退";
				break;
			case -1:

				//标准模式小写+大写 65 
				//  old 58 square 58
				X_Advance = 65;
				X_Add = 101;
				Y_Add = 80;
				X_Zero = 0;
				Y_Zero = 14;
				X_Width = 90;
				Y_Heigth = 80;
				Line_Char_Count = 10;
				//英文规避空格出现
				char_stream = "ABCDEFGHIJKLMNOPQRSTUVWXYZ天气真好abcdefghijklmnopqrstuvwxyz ";
				break;
			case -2:
				//cap_add
				X_Advance = 28;
				X_Add = 31;
				Y_Add = 32;
				X_Zero = 0;
				Y_Zero = 3;
				X_Width = 31;
				Y_Heigth = 32;
				Line_Char_Count = 16;
				//英文规避空格出现
				char_stream = "ABCDEFGHIJKLMNOPQRSTUVWXYZ气真好哎哟abcdefghijklmnopqrstuvwxyz ";
				break;
			case -3:
				//cap_add
				X_Advance = 20;
				X_Add = 25;
				Y_Add = 30;
				X_Zero = 0;
				Y_Zero = 0;
				X_Width = 25;
				Y_Heigth = 28;
				Line_Char_Count = 10;
				//英文规避空格出现
				char_stream = "ABCDEFGHIJKLMNOPQRSTUVWXYZ天气真好abcdefghijklmnopqrstuvwxyz ";
				break;
		}
	}

	// Use this for initialization
	void Start() {
		SetFont();
		WriteFont();
	}
	void WriteFont() {
		try {
			// Each UTF-16 char becomes one entry, and its numeric value is the char id.
			char[] tc = char_stream.ToCharArray(0, char_stream.Length);
			int len = tc.Length;
			int tyadd = Y_Zero;
			int txadd = X_Zero;
			// FileMode.Create truncates, so a shorter run leaves nothing of an
			// older, longer file behind.
			FileStream fs = new FileStream("C:\\Users\\Administrator\\Desktop\\asdasdas.txt", FileMode.Create);
			StreamWriter sw = new StreamWriter(fs);
			// With AutoFlush off, the text reaches the file when Close flushes it.
			sw.AutoFlush = false;
			// The count includes repeated characters, matching the number of char lines that
			// follow.
			sw.WriteLine("chars count=" + len);
			for (int i = 0; i < len; i++) {
				int chatId = System.Convert.ToInt32(tc[i]);
				if (charMap.ContainsKey(chatId)) {
					print("" + i + "Repeating char" + tc[i]);
					// A repeat keeps its grid cell but is written with its index as id: a second
					// copy at index 57 gets id 57.
					chatId = i;
				} else {
					charMap.Add(chatId, -1);
				}
				sw.Write("char id=" + chatId.ToString());
				sw.Write("  x=" + txadd.ToString());
				sw.Write("  y=" + tyadd.ToString());
				sw.Write("  width=" + X_Width.ToString());
				sw.Write("  height=" + Y_Heigth.ToString());
				sw.Write("  xoffset=" + 0);
				sw.Write("  yoffset=" + 0);
				sw.Write("  xadvance=" + X_Advance.ToString());
				sw.Write("  page=" + 0);
				sw.WriteLine("  chnl=" + 0);

				//坐标映射
				txadd += X_Add;
				// With 10 per line, X_Zero 0 and X_Add 101, indices 0 to 9 sit at x 0 to 909.
				// After index 9, x returns to 0 and y grows by Y_Add.
				if ((i + 1) % Line_Char_Count == 0) {
					txadd = X_Zero;
					tyadd += Y_Add;
				}
			}
			sw.Close();

		} catch (System.Exception e) {
			// A failure is only printed; whatever was written before it stays as far as it was
			// flushed.
			print(e.StackTrace);
			print(e.Source);
		}
	}

	// Update is called once per frame
	void Update() {

	}
}
