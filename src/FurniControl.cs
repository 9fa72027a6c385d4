/*
 * Each furniture object in a house scene carries this component: it places the object on a grid
 * shared through FurniControlManager.instance.Furni_Map, moves and rotates it, and runs its
 * coin-drop flow. Start calls Init, which marks the grid cells for furniture already in
 * FurniControlManager.instance.furni_list, then FurniDropInit. While the object is dragged,
 * FurniGridMove snaps it to free cells; blocked cells turn it see-through and switch to
 * FruniFreeMove until a free spot is found again. PutDownFurni then either marks the new cells or
 * restores the last valid position and rotation. The drop code sends a server request, waits on
 * two flags and shows a countdown sign and a coin marker that face the camera.
 */
using UnityEngine;
using System;
using System.Collections;
using protocol;

// 家具控制
public class FurniControl : MonoBehaviour {
	
	// 场景边界
	private Vector3 Border_LB;
	private Vector3 Border_RT;
	
	// 家具移动状态
	public FURNI_MOVE_STATE move_state;
	
	// 家具自身
	public GameObject Self_Go; 
	public Transform Self_Tf;	
	public GameObject Furniture;					// 场景内实例化的家具
	
	// 运动家具的关键信息
	private bool isRightPosi;						// 标记家具是否在正确位置
	public Vector3 RightPosition; 		
	public int RihtRotation;						// 记录位置正确情况下的旋转角度
	private int furni_width;						// x轴占格子数
	private int furni_length;						// z轴占格数
	
	public bool NewCreate;
	
	public int RotateState;							// 绕y轴旋转的角度:90 180 270 360 %360
	public MAP_CROORD cur_furni_croord;				// 家具所在格子坐标 x-y方向上 每增加1相当于增加2.5m实际物理坐标
	public MAP_CROORD past_furni_croord;			// 相对 cur_furni_croord 而言的保留上一次有效坐标
	 
	// 点击操作类家具相关
	public string furni_unique;		 
	public int furni_itemid;						// 家具id
	
	// 不同高度的家具
	public int furni_height_level;
	private Color furni_color;
	private int color_x;
	
	public GameObject boom_point;					// 记录点击金币冒出的点
	
	public ArrayList furni_material_list;			// 家具各个零件模型材质列表
	
	private short addordrop = -1;					// 控制着点击放置类家具时颜色的加深加浅
	
	public byte hasbeenstolen = 1; //1:被偷光  0:有偷盗次数
	
	// 点击产出机制
	public bool WaiteForFurniDrop;
	public bool WaiteForServerCommit;
	public int GetCoinValue;
	public int GetMaturityValue;
	public int GetExpValue;
	public PtCntUserGoodsList GetGoodsList;
	// 家具产出buffer
	public byte ignoreCoolTime;
	
	// 产出倒计时
	public bool HadShowLeftTime;
	public GameObject GetMoneyLeftTime;
	public SpriteText LeftTime;
	public Transform Main_Camera;
	public System.DateTime Furni_Drop_Time;			// 下一次可获取时间
	private byte index;
	
	// 产出金币标志
	public GameObject PointGetMoney;
	public bool HadShowPointMoney;
	
	#region basic
	/// <summary>
	/// Init must run before FurniDropInit and before any move, because it fills the material list,
	/// the footprint size and the grid coordinates that every later method reads.
	/// </summary>
	void Start () {
		Init ();
		FurniDropInit ();
	}
	
	/// <summary>
	/// The reward pop-up needs both the delay flag and WaiteForServerCommit to be set. Both are
	/// cleared before FurniDropPop, so each request shows the pop-up once.
	/// </summary>
	void Update () {
		// 检查是否可以点击产出
		if (WaiteForFurniDrop && WaiteForServerCommit) { 
			WaiteForServerCommit = false;
			WaiteForFurniDrop = false;
			GetDropManager.instance.FurniDropPop (furni_unique, GetCoinValue, GetExpValue, GetMaturityValue, GetGoodsList);
		}
		
		// 检查是否出来倒计时或者金币
		if (FurniControlManager.instance.Furni_State == FURNI_STATE.Furni_Moving) {
			// In a house that is not a friend's, both the marker and the countdown sign are
			// removed instead of refreshed.
			if (((newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE) && (GameData.instance.Visit_Behaviour == VISIT_BEHAVIOUR.NotFriend_House))) {
				if (HadShowPointMoney) {
					HidePointMoney ();
				}
				if (HadShowLeftTime) {
					HideGetMoneyLeftTimeImmediately ();
				}
			} else {
				CheckForPointMoney ();
				RefleshGetMoneyLeftTime ();
			}
		}
	}
	
	/// <summary>
	/// At 90 or 270 degrees (RotateState 1 or 3) the footprint is turned, so width and length swap.
	/// Every grid calculation uses these two properties, not the raw fields.
	/// </summary>
	private int Furni_Width {
		get {
			return ((RotateState & 1) == 0)? furni_width : furni_length;
		}
	}
	
	private int Furni_Length {
		get {
			return ((RotateState & 1) == 0)? furni_length : furni_width;
		}
	}
	#endregion
	
	#region furni init
	/// <summary>
	/// A new object that is not yet in furni_list keeps NewCreate true and isRightPosi false. It
	/// has no grid cells until it is put down at a free spot.
	/// </summary>
	private void Init() {
		
		// 获取场景边界
		Border_LB = GameObject.Find("Border_LB").transform.position;
		Border_RT = GameObject.Find("Border_RT").transform.position;
		
		// 初始化自己的信息
		Self_Go = gameObject;
		Self_Tf = transform;
		
		Furniture = GetFurniModel();

		furni_material_list = new ArrayList();
		
		GetFurniMaterialInit();
		
		// The cast applies to localScale before the division, so a scale of 10 gives a footprint
		// of 2 cells, and 12 also gives 2.
		furni_width = (int)Self_Tf.localScale.x / 5;
		furni_length = (int)Self_Tf.localScale.z / 5;
		move_state = FURNI_MOVE_STATE.Grid_Move;
		cur_furni_croord = new MAP_CROORD();
		past_furni_croord = new MAP_CROORD();
		
		// The object name must be the unique key, an underscore and the integer item id, as in
		// "abc_42". Without an underscore, Substring(0, -1) throws.
		furni_itemid = System.Convert.ToInt32(Self_Go.name.Substring(Self_Go.name.LastIndexOf("_")+1));
		furni_unique = Self_Go.name.Substring(0, Self_Go.name.LastIndexOf("_"));
		furni_height_level = 0;
		// An angle of 270 gives state 3. Because the angle is cast to int first, 89.9 gives 0.
		RotateState = (int)Self_Tf.localEulerAngles.y / 90;
		
		RightPosition = Self_Tf.position;
		RihtRotation = RotateState;
		isRightPosi = false;
		NewCreate = true;
		
		ShowPointOutInit();
			
		// 场景家具初始化
		foreach (SCENE_FURNI furni_infos in FurniControlManager.instance.furni_list) {		
			if(furni_infos.furni_unique == furni_unique) {
				
				Furni_Drop_Time = furni_infos.furni_drop_time;
				
				// A furniture object that was already saved takes its grid coordinates from its
				// current world position. It marks those cells as occupied and keeps them as both
				// current and last valid position.
				MAP_CROORD furni_croord = GetFurniMapCoord(Self_Tf.position);		
				cur_furni_croord.x = past_furni_croord.x = furni_croord.x;
				cur_furni_croord.y = past_furni_croord.y = furni_croord.y;
				SignedFurniMap(cur_furni_croord, 1);
				isRightPosi = true;
				NewCreate = false;
				hasbeenstolen = furni_infos.HasBeenStolen;
				boom_point = furni_infos.furni_boom;
				break;
			}
		}
	}
	
	/// <summary>
	/// Searches all descendants, inactive ones too, for the first one named "good" in any letter
	/// case, and returns null if none is found.
	/// </summary>
	private GameObject GetFurniModel() {
		Component[] components = Self_Go.GetComponentsInChildren(typeof(Transform), true);
		foreach (Component tr in components) {
			if(tr.name.ToLower() == "good") {
				return tr.gameObject;
			}
		}
		
		return null;
	}
	#endregion
	
	#region furni move
	
	// 移动算法 根据移动状态调用不同算法
	public void FurniMove(Vector3 targetPos) {
		switch(move_state) {
		case FURNI_MOVE_STATE.Grid_Move:
			FurniGridMove(targetPos);
			break;
		case FURNI_MOVE_STATE.Free_Move:
			FruniFreeMove(targetPos);
			break;
		}
	}
	
	// 自由移动算法
	private void FruniFreeMove(Vector3 targetPos) {
		// The position is first clamped inside the house. If the footprint fits the grid there,
		// FurniFreeMoveCheck has already moved the object in grid mode, so the free placement is
		// skipped.
		targetPos = FreeOutAndRecover(targetPos);
		
		if(!FurniFreeMoveCheck(targetPos)) {
			return;
		}
		
		int rota = CheckFurniRota(targetPos);
		if(rota != -1 && rota != RotateState) {
			ChangeToRoate(rota);
		}
		
		Self_Tf.position = targetPos;
	}
	
	// 自由移动检查 
	// 若不再重叠 则切换回格子移动方式 采用格子移动方式
	private bool FurniFreeMoveCheck(Vector3 targetPos) {
		// On a free spot this switches to grid mode, restores the opaque materials and runs
		// FurniMove again, which now goes to FurniGridMove. Returning false stops the caller from
		// also placing the object freely.
		MAP_CROORD furni_croord = GetFurniMapCoord(targetPos);

		if(FurniGridMoveCheck(furni_croord)) {
			move_state = FURNI_MOVE_STATE.Grid_Move;
			SetFurniShader(false);
			FurniMove(targetPos);
			return false;
		}
	
		return true;
	}
	
	// 格子移动算法
	private void FurniGridMove(Vector3 targetPos) {
		// The cell coordinates are clamped so the whole footprint stays in the house. After that,
		// the object may turn to face the wall it is near.
		MAP_CROORD map_croord = GetFurniMapCoord(targetPos);
		map_croord = GridOutAndRecover(map_croord);
		int rota = CheckFurniRota(targetPos);
		if(rota != -1 && rota != RotateState) {
			ChangeToRoate(rota);
		}
		
		// The object's own last cells are cleared first so that it does not block itself. They
		// stay cleared until PutDownFurni or FurniRoate marks cells again.
		if(!NewCreate) {
			SignedFurniMap(past_furni_croord, 0);
		}
		

		// 依据当前状态数据检查该位置是否合理
		if(!FurniGridMoveCheck(map_croord)) {
			// If the cells are blocked, the object keeps its last position, becomes see-through
			// and switches to free movement.
			SetFurniShader(true);
			move_state = FURNI_MOVE_STATE.Free_Move;
			return;
		}
		
		// 若上一步能通过 则设置家具新位置
		Vector3 newPostion = new Vector3(0f, 0f, 0f); 
		// Coordinates count half-cells of 2.5 units from the house edge. Coordinate 4 gives x = 10
		// - HOUSE_WIDTH / 2.
		newPostion.x = (float)(map_croord.x * 2.5 - DogsGameDefines.HOUSE_WIDTH / 2.0);
		newPostion.z = (float)(map_croord.y * 2.5 - DogsGameDefines.HOUSE_HEIGHT / 2.0);
		cur_furni_croord.x = map_croord.x;
		cur_furni_croord.y = map_croord.y;
		
		
		Self_Tf.position = newPostion;
		isRightPosi = true;
		
	}
	
	// 返回结果为横纵坐标的格子数量
	private MAP_CROORD GetFurniMapCoord(Vector3 targetPos) {
		// Example with an offset of 12 from the house edge: an even width gives (int)(12 / 5 +
		// 0.5) * 2 = 4, which puts the centre on the line between two cells. An odd width gives
		// (int)(12 / 5) * 2 + 1 = 5, the centre of a cell.
		MAP_CROORD map_croord = new MAP_CROORD();
		
		/**
		 *  关于横纵坐标的宽高是能整被2整除，如3*3的家具，就是3格占一个地块长宽为7.5*7.5，如果是2*2的家具，
		 *  就是4格占一个地块，长宽都是5.
		 *  
		 */
		if((Furni_Width & 1) == 0) {
			// 家具坐标为偶数系列
			map_croord.x = (int)(((targetPos.x + DogsGameDefines.HOUSE_WIDTH / 2) / 5 + 0.5)) * 2;			
		}
		else {
			// 家具坐标为奇数系列
			map_croord.x = ((int)((targetPos.x + DogsGameDefines.HOUSE_WIDTH / 2) / 5)) * 2 + 1;
		}
		
		if(((Furni_Length & 1) == 0)) {
			map_croord.y = (int)(((targetPos.z + DogsGameDefines.HOUSE_HEIGHT / 2) / 5 + 0.5)) * 2;
		}
		else {
			map_croord.y = ((int)((targetPos.z + DogsGameDefines.HOUSE_HEIGHT / 2) / 5)) * 2 + 1;
		}

		return map_croord;
	}
	
	// 返回处理后的坐标 检查该格子组合是否可以放家具 
	private bool FurniGridMoveCheck(MAP_CROORD map_croord) {
		// Turns the centre coordinate into the first cell column and row. Width 2 at coordinate 4
		// gives (4 - 2 + 2) / 2 = 2, so columns 2 and 3 are checked. Width 3 at coordinate 5 gives
		// (5 - 2 + 1) / 2 = 2, so columns 2 to 4 are checked.
		int width_begin;
		int length_begin;
	
		if((Furni_Width & 1) == 0) {
			width_begin = (map_croord.x - Furni_Width + 2) / 2;		
		}
		else {
			width_begin = (map_croord.x - (Furni_Width / 2) * 2 + 1) / 2;
		}
		
		
		if((Furni_Length & 1) == 0) {
			length_begin = (map_croord.y - Furni_Length + 2) / 2;		
		}
		else {
			length_begin = (map_croord.y - (Furni_Length / 2) * 2 + 1) / 2;		
		}
		
		// 检查下宽度方向是否都是可用的
		for(int i = width_begin; i < width_begin + Furni_Width; i++) {
			// Any nonzero cell counts as taken; the first one found ends the check.
			for(int j = length_begin; j < length_begin + Furni_Length; j++) {
				if(FurniControlManager.instance.Furni_Map[i,j] != 0) {
					return false;
				}
			}
		}
		

		return true;
	}
	#endregion
	
	#region furni shader
	// 家具在被点击后的不同状态的显示
	
	// 初始化不同家具部分的材质列表
	private void GetFurniMaterialInit() {
		
		// Each renderer keeps a copy of its starting material and its starting shader.
		// SetFurniShader(false) puts the copy back; EndToNoteBeSelect puts only the shader back.
		Component[] compoents = Furniture.GetComponentsInChildren<Renderer>();
		foreach (Component comps in compoents) {
			Furni_Material furni_material = new Furni_Material();
			furni_material.furni_model = comps.gameObject;
			furni_material.Orginal_Material = new Material((comps as Renderer).material);
			furni_material.shader = (comps as Renderer).material.shader;
			furni_material_list.Add(furni_material);
		}
	}
	
	/// <summary>
	/// With true, every part gets the manager's see-through shader at 0.4 alpha. With false, the
	/// saved materials come back at full alpha. isRightPosi follows this state, and PutDownFurni
	/// reads it.
	/// </summary>
	public void SetFurniShader(bool isHyaline) {
		// 家具置入冲突状态
		foreach (Furni_Material furni_material in furni_material_list) {
			if(isHyaline) {
				furni_material.furni_model.renderer.material.shader = FurniControlManager.instance.Hyaline_Shader;
				furni_material.furni_model.renderer.material.color = new Color(1, 1, 1, 0.4f);
			}
			else {
				furni_material.furni_model.renderer.material = furni_material.Orginal_Material;
				furni_material.furni_model.renderer.material.color = new Color(1, 1, 1, 1);
			}
		}	
		
		isRightPosi = !isHyaline;
	}
	
	/// <summary>
	/// Sets color_x to 0 and addordrop to -1, so the first NoteBeSelectUpdate goes below 210 and
	/// starts the brightness climb from 210.
	/// </summary>
	public void StartToNoteBeSelect() {
		color_x = 0;
		addordrop = -1;
		foreach (Furni_Material furni_material in furni_material_list) {
			furni_material.furni_model.renderer.material.shader = FurniControlManager.instance.Select_Shader;	
			furni_material.furni_model.renderer.material.color = new Color(1, 1, 1, 1);
		}	
	}
	
	/// <summary>
	/// Called once per frame, this moves the grey level by 4 between 210 and 255. The sequence is
	/// 210, 214 … 254, then 258 is cut to 255 and the direction turns down.
	/// </summary>
	public void NoteBeSelectUpdate() {
		color_x = color_x + 4 * addordrop;
		if(color_x > 255) {
			addordrop = -1;
			color_x = 255;
		}
		else if(color_x < 210) {
			addordrop = 1;
			color_x = 210;
		}

		foreach (Furni_Material furni_material in furni_material_list) {
			furni_material.furni_model.renderer.material.color = new Color((float)color_x/255, (float)color_x/255, (float)color_x/255, 1.0f);
		}
	}
	
	/// <summary>
	/// Only the shader is restored here, so the white colour set below stays on the current
	/// material.
	/// </summary>
	public void EndToNoteBeSelect() {
		foreach (Furni_Material furni_material in furni_material_list) {
			furni_material.furni_model.renderer.material.shader = furni_material.shader;
			furni_material.furni_model.renderer.material.color = new Color(1, 1, 1, 1);
		}	
	}
	#endregion
	
	#region furni rotation

	
	// 家具放下
	public void PutDownFurni() {
		// On an invalid spot, a new object is destroyed and the furniture list is shown again.
		// This early return skips the put-down sound.
		if(!isRightPosi) {
			if(NewCreate) {
				// burden出新的家具列表弹出以便保存后的家具显示
				UIHouse.instance.FurniListShow = true;
				//检查tutorialtask
				UITutorial.instance.ReCurStateTutorialTrigger();
				DestroyImmediate(Self_Go);
				return;
			}
			else{
				Self_Tf.position = RightPosition;
				// The rotation is restored before the cells are marked, so that Furni_Width and
				// Furni_Length match the footprint the last valid cells were recorded with.
				if(RihtRotation != RotateState) {
					ChangeToRoate(RihtRotation);
				}
				SignedFurniMap(past_furni_croord, 1);
				cur_furni_croord = past_furni_croord;
				SetFurniShader(false);
				move_state = FURNI_MOVE_STATE.Grid_Move;
			}
		}
		else {
			// On a valid spot, the current cells, position and rotation become the new fallback
			// used when a later move fails.
			SignedFurniMap(cur_furni_croord, 1);
			past_furni_croord = cur_furni_croord;
			RightPosition = Self_Tf.position;
			RihtRotation = RotateState;
			
			if(NewCreate) {
				NewCreate = false;
				// burden出新的家具列表弹出以便保存后的家具显示
				PutInOrPutOutFurni(true);
			}		
		}
		
		GameData.instance.PutDown_Furni.Play();
	}
	
	/// <summary>
	/// Placing adds a SCENE_FURNI entry and takes its coin point from it. Removing deletes the
	/// first entry with the same unique key and clears the object's cells. Both paths then notify
	/// UIHouse.
	/// </summary>
	public void PutInOrPutOutFurni(bool isPutOn) {
		if (isPutOn) {
			SCENE_FURNI furni_info = new SCENE_FURNI(GoodsManager.instance.Furni_GetDictInfo(furni_itemid).GoodsClass, furni_unique, furni_itemid, this);
			boom_point = furni_info.furni_boom;
			
			FurniControlManager.instance.furni_list.Add(furni_info);
		}
		else {
			for(int i = 0; i < FurniControlManager.instance.furni_list.Count; i ++) {
				if(FurniControlManager.instance.furni_list[i].furni_unique == furni_unique) {
					FurniControlManager.instance.furni_list.RemoveAt(i);
					break;
				}
			}
			SignedFurniMap(cur_furni_croord, 0);
		}
		
		UIHouse.instance.PutInOrPutOutFurni(isPutOn, furni_unique);
	}
	
	// 检查是否在角落处可以设置家具的方向
	private int CheckFurniRota(Vector3 furni_posi) {
		// Outside the central box (|x| > 20 or |z| > 30), the direction comes from how close the
		// cell coordinates are to each wall. Inside the box, it comes from four wedges around the
		// origin.
		float x = furni_posi.x;
		float z = furni_posi.z;
		// 从东向西
		if(x < -20 || x > 20
			|| z < -30 || z > 30) {
			MAP_CROORD map_croord = GetFurniMapCoord(furni_posi);
			// Example: at coordinate (10, 2), y < 4 and 3 < 10 < HOUSE_CROORD_WIDTH - 3, so the
			// result is 0.
			if(map_croord.y < 4 && (map_croord.x > (map_croord.y + 1)) && (map_croord.x < (DogsGameDefines.HOUSE_CROORD_WIDTH - 1 - map_croord.y))) {
				return 0;
			}
			else if(map_croord.x < 4&& map_croord.y > (map_croord.x + 1) && (map_croord.y < (DogsGameDefines.HOUSE_CROORD_HEIGHT - 1 - map_croord.x))) {
				return 1;
			}
			else if(map_croord.y > (DogsGameDefines.HOUSE_CROORD_HEIGHT - 1 - 3) && map_croord.x > (DogsGameDefines.HOUSE_CROORD_HEIGHT - map_croord.y)
				&& map_croord.x < (map_croord.y - (DogsGameDefines.HOUSE_CROORD_HEIGHT - DogsGameDefines.HOUSE_CROORD_WIDTH))) {
				return 2;
			}
			else if(map_croord.x > (DogsGameDefines.HOUSE_CROORD_WIDTH - 1 - 3) && map_croord.y > (DogsGameDefines.HOUSE_CROORD_WIDTH - map_croord.x)
				&& map_croord.y < (map_croord.x + (DogsGameDefines.HOUSE_CROORD_HEIGHT - DogsGameDefines.HOUSE_CROORD_WIDTH))) {
				return 3;
			}
		}
		else {
			// The lines x = ±2z/3 and z = ±1.5x are the same two lines, so the four wedges meet
			// without a gap. For example, (0, -10) gives 0 because -6.67 < 0 < 6.67.
			if(z < 0 && x > (2 * z / 3.0f) && x < (-2 * z / 3.0f)) {
				return 0;
			}
			else if(x < 0 && z > (3/2.0f * x) && z < (-3/2.0f * x)) {
				return 1;
			}
			else if(z > 0 && (x > -2 * z / 3.0f) && (x < 2 * z / 3.0f)) {
				return 2;
			}
			else if(x > 0 && (z > -3/2.0f * x) && (z < 3/2.0f * x)) {
				return 3;
			}
		}
		
		// -1 means no direction matched, such as on a wedge line or in the outer corners, and the
		// callers keep the current rotation.
		return -1;
	}
	
	/// <summary>
	/// The cells are cleared first, so the search below can reuse the object's own cells. At the
	/// end, either the new cells or the unchanged old ones are marked again.
	/// </summary>
	public void FurniRoate(bool isCW) {
		SignedFurniMap(cur_furni_croord, 0);
		
		if (isCW) {
			RotateState++;
		}
		else {
			RotateState--;
		}
		
		// 这里裁剪值大于３或小于０的情形
		RotateState = (RotateState + 4) % 4;
		// The wrap makes 0 - 1 into 3 and 3 + 1 into 0.
		ChangeToRoate(RotateState);

		// If no fitting cell is found, the rotation is undone and the position stays the same.
		if(SetFurniRoateCroord()){
			Vector3 newPostion = new Vector3(0f, 0f, 0f); 
			newPostion.x = (float)(cur_furni_croord.x * 2.5 - DogsGameDefines.HOUSE_WIDTH / 2.0);
			newPostion.z = (float)(cur_furni_croord.y * 2.5 - DogsGameDefines.HOUSE_HEIGHT / 2.0);
			
			Self_Tf.position = newPostion;
		}
		else {
			// 转换失败的情况下 旋转方向相反
			if (isCW) {
				RotateState--;
			}
			else {
				RotateState++;
			}
			RotateState = (RotateState + 4) % 4;
			ChangeToRoate(RotateState);
		}
		
		SignedFurniMap(cur_furni_croord, 1);
	}
	
	/// <summary>
	/// Keeps the current x Euler angle and sets y to 90 × RS. A value outside 0 to 3 is stored but
	/// leaves the transform unchanged.
	/// </summary>
	private void ChangeToRoate(int RS) {
		RotateState = RS;
		switch (RS) {
		case 0:
			Self_Tf.localRotation = Quaternion.Euler(Self_Tf.eulerAngles.x, 0, 0);
			break;
		case 1:
			Self_Tf.localRotation = Quaternion.Euler(Self_Tf.eulerAngles.x, 90, 0);
			break;
		case 2:
			Self_Tf.localRotation = Quaternion.Euler(Self_Tf.eulerAngles.x, 180, 0);
			break;
		case 3:
			Self_Tf.localRotation = Quaternion.Euler(Self_Tf.eulerAngles.x, 270, 0);
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Runs after the rotation, so the turned footprint is used. On success, the chosen coordinate
	/// also becomes past_furni_croord, so the rotated position is treated as valid right away.
	/// </summary>
	private bool SetFurniRoateCroord() {
		ArrayList roate_postion = new ArrayList();
		
		// Builds an n-by-n grid of candidates, where n = W + L - 1, one cell (2 units) apart and
		// centred on the current coordinate. For 2×3, the offsets are -3, -1, 1 and 3. That odd
		// shift matches the parity change the swapped footprint needs. For 2×2, the offsets are
		// -2, 0 and 2.
		int x_start_coord = cur_furni_croord.x - Furni_Width - Furni_Length + 2;
		int y_start_coord = cur_furni_croord.y - Furni_Width - Furni_Length + 2;
		
		for(int i = 0; i < Furni_Width + Furni_Length - 1; i ++) {
			for (int j = 0; j < Furni_Width + Furni_Length - 1; j++) {
				MAP_CROORD posi = new MAP_CROORD();
				posi.x = x_start_coord + 2 * i;
				posi.y = y_start_coord + 2 * j;
				roate_postion.Add(posi);
			}
		}
		
		FurniRoatePosiCompare furni_roate_posi_compare = new FurniRoatePosiCompare(cur_furni_croord, Furni_Width, Furni_Length);
		roate_postion.Sort(furni_roate_posi_compare);
		
		// The first candidate that is inside the house and on free cells wins, because the list is
		// sorted nearest first.
		for(int k = 0; k < roate_postion.Count; k ++) {
			MAP_CROORD new_croord = (MAP_CROORD)roate_postion[k];
			if(IsFurniOutHouse(new_croord)) {
				continue;
			}
			
			if(!FurniGridMoveCheck(new_croord)) {
				continue;
			}

			
			cur_furni_croord = new_croord;
			past_furni_croord = cur_furni_croord;
			return true;
		}
		
		return false;
	}
	#endregion
	
	#region furni out

	
	// 格子移动令家具超出范围 或回到角落
	private MAP_CROORD GridOutAndRecover(MAP_CROORD map_croord) {
		// Coordinates count half-cells, so the half-extent in coordinate units equals the cell
		// count. Width 2 at coordinate 1 is pushed to 2. IsFurniOutHouse applies the same four
		// bounds as a test instead of clamping.
		if(map_croord.x - Furni_Width < 0) {
			map_croord.x = Furni_Width;
		}
		
		if(map_croord.x + Furni_Width > DogsGameDefines.HOUSE_CROORD_WIDTH) {
			map_croord.x = DogsGameDefines.HOUSE_CROORD_WIDTH - Furni_Width;
		}
		
		if(map_croord.y - Furni_Length < 0) {
			map_croord.y = Furni_Length;
		}
		
		if(map_croord.y + Furni_Length > DogsGameDefines.HOUSE_CROORD_HEIGHT) {
			map_croord.y = DogsGameDefines.HOUSE_CROORD_HEIGHT - Furni_Length;
		}
		
		return map_croord;
	}
	
	// 判断家具是否完全在房间内
	private bool IsFurniOutHouse(MAP_CROORD map_croord) {
		// 无旋转
		if(map_croord.x - Furni_Width < 0) {
			return true;
		}
		
		if(map_croord.x + Furni_Width > DogsGameDefines.HOUSE_CROORD_WIDTH) {
			return true;
		}
		
		if(map_croord.y - Furni_Length < 0) {
			return true;
		}
		
		if(map_croord.y + Furni_Length > DogsGameDefines.HOUSE_CROORD_HEIGHT) {
			return true;
		}	

		return false;
	}
	
	// 自由移动令家具超出范围或回到边界
	private Vector3 FreeOutAndRecover(Vector3 targetPos) {
		// Clamps the world position so the half-extent (Furni_Width / 2.0 × 5, for example 7.5 for
		// 3 cells) stays within ±HOUSE_WIDTH / 2.
		if (targetPos.x < (Furni_Width / 2.0 * 5 - DogsGameDefines.HOUSE_WIDTH / 2)) {
			targetPos.x = (float)(Furni_Width / 2.0 * 5 - DogsGameDefines.HOUSE_WIDTH / 2);
		}
		
		if(targetPos.x > (DogsGameDefines.HOUSE_WIDTH / 2 - Furni_Width / 2.0 * 5)) {
			targetPos.x = (float)(DogsGameDefines.HOUSE_WIDTH / 2 - Furni_Width / 2.0 * 5);
		}
		
		if(targetPos.z < (Furni_Length / 2.0 * 5 - DogsGameDefines.HOUSE_HEIGHT / 2)) {
			targetPos.z = (float)(Furni_Length / 2.0 * 5 - DogsGameDefines.HOUSE_HEIGHT / 2);
		}
		
		if(targetPos.z > (DogsGameDefines.HOUSE_HEIGHT / 2 - Furni_Length / 2.0 * 5)) {
			targetPos.z = (float)(DogsGameDefines.HOUSE_HEIGHT / 2 - Furni_Length / 2.0 * 5);
		}
		
		return targetPos;
	}
	#endregion
	
	#region furni info save load
	/// <summary>
	/// Writes heightlevel into every footprint cell, using the same start formula as
	/// FurniGridMoveCheck. Callers pass 1 to occupy the cells and 0 to free them.
	/// </summary>
	private void SignedFurniMap(MAP_CROORD map_croord, int heightlevel) {
		// A coordinate of 0 on either axis is treated as having no cells, so nothing is written.
		if(map_croord.x == 0 || map_croord.y == 0) {
			return;
		}
		int width_begin;
		int length_begin;
	
		if((Furni_Width & 1) == 0) {
			width_begin = (map_croord.x - Furni_Width + 2) / 2;		
		}
		else {
			width_begin = (map_croord.x - (Furni_Width / 2) * 2 + 1) / 2;
		}
		
		if((Furni_Length & 1) == 0) {
			length_begin = (map_croord.y - Furni_Length + 2) / 2;		
		}
		else {
			length_begin = (map_croord.y - (Furni_Length / 2) * 2 + 1) / 2;		
		}
		
		for(int i = width_begin; i < width_begin + Furni_Width; i++) {
			for(int j = length_begin; j < length_begin + Furni_Length; j++) {
				FurniControlManager.instance.Furni_Map[i,j] = heightlevel;
			}
		}
	}
	#endregion
	
	#region furni drop
	/// <summary>
	/// Resets the drop flags and reward values so that Update does not show a pop-up before a
	/// request is made.
	/// </summary>
	private void FurniDropInit() {
		GetGoodsList = new PtCntUserGoodsList();
		WaiteForFurniDrop = false;
		WaiteForServerCommit = false;
		GetCoinValue = 0;
		GetMaturityValue = 0;
		GetExpValue = 0;
	}
	
	// 开始倒计时
	public void FruniDropStartToGetCoin() {
		// Waits FURNI_DROP_TIME_DELAY before setting the drop flag and sending the request.
		// FurniDropByBuffer does both right away.
		Debug.Log("FruniDropStartToGetCoin");
		StartCoroutine(WaitForFurniDropCoinPop());
	}
	
	private IEnumerator WaitForFurniDropCoinPop() {
		yield return new WaitForSeconds(DogsGameDefines.FURNI_DROP_TIME_DELAY);
		Debug.Log("WaitForFurniDropCoinPop");
		WaiteForFurniDrop = true;
		WaitForServerDropCoin();
	}
	
	public void FurniDropByBuffer() {
		WaiteForFurniDrop = true;
		WaitForServerDropCoin();
	}
	
	/// <summary>
	/// Clears the commit flag before sending, so the pop-up in Update waits for this request. The
	/// owner's house sends FurnitureDrop; a friend's house sends StealFurnitureDrop. Any other
	/// scene sends nothing.
	/// </summary>
	public void WaitForServerDropCoin() {
		WaiteForServerCommit = false;
		switch (newGameMain.instance.curScene)
		{
			case newGameMain.GameScene._GAMEHOUSE:
				// Both branches use the first room in the matching RoomList.
				NetControl.instance.netbase.FurnitureDrop(newGameMain.instance.selectDogManager.dog_id, ((PtCntUserRoomInfo)GameData.instance.RoleInfo.RoomList[0]).RoomID, furni_itemid, furni_unique, 0, ignoreCoolTime);
				if (UITutorial.instance.CheckCurTaskAndUnFinished(1009)) {
					FurniControlManager.instance.DelectDCT();
				}
				break;
			case newGameMain.GameScene._FRIENDSHOUSE:
				NetControl.instance.netbase.StealFurnitureDrop(GameData.instance.VisitUserRoleInfo.UserID, newGameMain.instance.selectDogManager.dog_id, ((PtCntUserRoomInfo)GameData.instance.VisitUserRoleInfo.RoomList[0]).RoomID, furni_itemid, furni_unique);
				break;
			default:
				break;
		}
	}
	#endregion
	
	#region furni Point out
	
	private void ShowPointOutInit() {
		index = 0;
		Main_Camera = Camera.main.transform;
	}
	
	// 实时控制产出倒计时计或货币产出标志旋转与大小
	private void RefleshGetMoneyLeftTime() {
		// The countdown sign and the coin marker share the index counter as a frame divider.
		if(HadShowLeftTime) {
			// The text is updated on every seventh call, when index is 6 before the increment, and
			// index then resets to 0.
			if(index++ > 5) {
				index = 0;
				if(Furni_Drop_Time > GameTimeManager.instance.Local_Time) {
					// TimeSpan text such as "01:02:03.4567" is cut to its first eight characters,
					// "01:02:03".
					LeftTime.Text = (Furni_Drop_Time - GameTimeManager.instance.Local_Time).ToString().Substring(0, 8);
				}
				else {
					// At or after the drop time, the sign shows a zero span and the coin marker
					// appears.
					LeftTime.Text = (new DateTime(1, 1, 1) - new DateTime(1, 1, 1)).ToString();
					ShowPointMoney();
				}
			}
			
			// The scale grows with camera distance and LookAt turns the sign to face the camera.
			if(index % 2 == 0) {
				float f = Vector3.Distance(Main_Camera.transform.position, GetMoneyLeftTime.transform.position) / 3000 + 0.00566666667f;
				GetMoneyLeftTime.transform.localScale = new Vector3(f, f, 1);
				GetMoneyLeftTime.transform.LookAt(Main_Camera);
			}
		}
		
		if(HadShowPointMoney) {
			// The marker is rescaled and turned toward the camera when index is odd, and index
			// then resets to 0.
			if(index++ % 2 != 0) {
				index = 0;
				float f = Vector3.Distance(Main_Camera.transform.position, PointGetMoney.transform.position) / 45;
				PointGetMoney.transform.localScale = new Vector3(f, f, 1); 
				PointGetMoney.transform.LookAt(Main_Camera);
			}
		}
	}

	/// <summary>
	/// If the sign is already shown, only the target time changes, the coin marker is removed and
	/// the hide timer restarts. Otherwise, the sign is created under the manager's container at
	/// boom_point and hides itself after the timer ends.
	/// </summary>
	public void ShowGetMoneyLeftTime(System.DateTime dt) {
			
		if(HadShowLeftTime) {
			// 更新倒计时
			Furni_Drop_Time = dt;
			HidePointMoney();
			StopCoroutine("HidePointOut");
			StartCoroutine("HidePointOut", 0);
		}
		else {
			Furni_Drop_Time = dt;
			HadShowLeftTime = true;
			GetMoneyLeftTime = Instantiate(FurniControlManager.instance.GetMoneyLeftTimeResource) as GameObject;
			GetMoneyLeftTime.transform.parent = FurniControlManager.instance.FurniPointOutContainer.transform;
			LeftTime = GetMoneyLeftTime.GetComponentInChildren<SpriteText>();
			LeftTime.Text = (Furni_Drop_Time - GameTimeManager.instance.Local_Time).ToString().Substring(0, 8);
			
			GetMoneyLeftTime.transform.position = boom_point.transform.position;
			float f = Vector3.Distance(Main_Camera.transform.position, GetMoneyLeftTime.transform.position) / 3000 + 0.00566666667f;
			GetMoneyLeftTime.transform.localScale = new Vector3(f, f, 1);
			GetMoneyLeftTime.transform.LookAt(Main_Camera);
			StartCoroutine("HidePointOut");
		}
	}
	
	/// <summary>
	/// After SHOW_FURNI_POINT_OUT_TIME seconds, the sign is destroyed and the flag is cleared, so
	/// the next call builds a new one.
	/// </summary>
	private IEnumerator HidePointOut() {
		yield return new WaitForSeconds(DogsGameDefines.SHOW_FURNI_POINT_OUT_TIME);
		HadShowLeftTime = false;
		DestroyImmediate(GetMoneyLeftTime);
	}
	
	// 立即放下倒计时牌
	public void HideGetMoneyLeftTimeImmediately() {
		// Removes the sign right away, without waiting for the timer.
		if(HadShowLeftTime) {
			StopCoroutine("HidePointOut");
			HadShowLeftTime = false;
			DestroyImmediate(GetMoneyLeftTime);
		}
	}
	
	// 检查家具是否为可点击产出
	public void CheckForPointMoney() {
		// While the next drop time is still ahead, the coin marker stays hidden.
		if(Furni_Drop_Time > GameTimeManager.instance.Local_Time) {
			HidePointMoney();
		}
		else {
			if(!HadShowPointMoney) {
				// The owner always sees the marker. In another house it is shown only when
				// hasbeenstolen is 0, while coins are still there to steal.
				if(newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE || hasbeenstolen == 0) {
					ShowPointMoney();
				}
			}
		}
	}
	
	// 显示钱图标
	public void ShowPointMoney() {
		// The flag makes repeat calls do nothing. The marker is placed at boom_point and scaled by
		// distance / 45.
		if(!HadShowPointMoney) {
			HadShowPointMoney = true;
			PointGetMoney = Instantiate(FurniControlManager.instance.PointMoneyResource) as GameObject;
			PointGetMoney.transform.parent = FurniControlManager.instance.FurniPointOutContainer.transform;
			PointGetMoney.transform.position = boom_point.transform.position;
			float f = Vector3.Distance(Main_Camera.transform.position, PointGetMoney.transform.position) / 45;
			
			PointGetMoney.transform.localScale = new Vector3(f, f, 1);
			PointGetMoney.transform.LookAt(Main_Camera);
		}
	}
	
	public void HidePointMoney() {
		// Also stops the countdown sign's hide timer.
		if(HadShowPointMoney) {
			HadShowPointMoney = false;
			StopCoroutine("HidePointOut");
			DestroyImmediate(PointGetMoney);
		}
	}
	#endregion
	
	/// <summary>
	/// Orders rotation candidates nearest first, by squared distance in coordinate units. Ties go
	/// to the smaller y offset when length ≤ width, otherwise to the smaller x offset.
	/// </summary>
	private class FurniRoatePosiCompare : IComparer
	{
		int furni_width;
		int furni_length;
		MAP_CROORD cur_furni_posi = new MAP_CROORD();
		public FurniRoatePosiCompare(MAP_CROORD furni_posi, int width, int length) {
			cur_furni_posi = furni_posi;
			furni_width = width;
			furni_length = length;
		}
		
		public int Compare(object posi_a, object posi_b) 
		{ 
			MAP_CROORD posititon_a = (MAP_CROORD)posi_a;
			MAP_CROORD posititon_b = (MAP_CROORD)posi_b;
			// 以为直角边因此减少开方
			int length_a = (posititon_a.x - cur_furni_posi.x) * (posititon_a.x - cur_furni_posi.x) + (posititon_a.y - cur_furni_posi.y) * (posititon_a.y - cur_furni_posi.y);
			int length_b = (posititon_b.x - cur_furni_posi.x) * (posititon_b.x - cur_furni_posi.x) + (posititon_b.y - cur_furni_posi.y) * (posititon_b.y - cur_furni_posi.y);
			
			// 这里引入俩个子条件 如果俩个位置的距离相等 根据长宽来判断 宽度的话选取
			if (length_a == length_b) {
				// 保证最多为2轮
				if(furni_length <= furni_width) {
					// For example, with equal distances, offsets (2, 0) come before (0, 2) here,
					// because the y offsets are 0 and 2.
					return Math.Abs(posititon_a.y - cur_furni_posi.y) - Math.Abs(posititon_b.y - cur_furni_posi.y);
				}
				return Math.Abs(posititon_a.x - cur_furni_posi.x) - Math.Abs(posititon_b.x - cur_furni_posi.x);
			}

			return length_a - length_b;
		} 
	}
}
