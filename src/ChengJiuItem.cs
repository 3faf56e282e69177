/*
 * Drives one entry of a 29-achievement list in NGUI; the inspector's chengJiuType picks which
 * achievement it shows. Start caches the child widgets by path, optionally wires click handlers,
 * fills the text and reward tables, then calls noChange and Change in that order. noChange sets
 * the icon, reward icon, description, reward amount and progress slider from UIValue counters.
 * Change picks the background and button look from that achievement's state value in UIValue.
 * OnEnable clears isRes so Update re-runs noChange once after each activation, while Change runs
 * every frame so the button state follows UIValue while the entry is visible.
 */
using UnityEngine;

public class ChengJiuItem : MonoBehaviour {

	/// <summary>
	/// Each switch in this class matches these members by name. Unity serializes an enum field as
	/// its underlying int, though, so inserting or reordering members would shift the values
	/// already assigned to existing items in scenes or prefabs.
	/// </summary>
	public enum ChengJiuType{
		ChengJiu1,ChengJiu2,ChengJiu3,ChengJiu4,ChengJiu5,ChengJiu6,ChengJiu7,ChengJiu8,ChengJiu9,ChengJiu10,ChengJiu11,ChengJiu12,ChengJiu13,ChengJiu14,ChengJiu15,ChengJiu16,ChengJiu17,ChengJiu18,ChengJiu19,ChengJiu20,ChengJiu21,ChengJiu22,ChengJiu23,ChengJiu24,ChengJiu25,ChengJiu26,ChengJiu27,ChengJiu28,ChengJiu29,
	}
	/// <summary>
	/// Set per instance in the inspector; it is the only input that selects the icon, texts,
	/// progress source, click handler and state field for this entry.
	/// </summary>
	public ChengJiuType chengJiuType;

	private UISprite sprite_Bg;
	private UISprite sprite_tuBiao;
	private UILabel label_message;
	private UISlider slider_jindu;
	private UISprite sprite_jiangli;
	private UILabel label_jiangliNum;
	private UISprite sprite_btn;
	private UISprite sprite_btnName;

	/// <summary>
	/// Twenty-nine descriptions in achievement order, so index = achievement number - 1; filled in
	/// Start and read only through Message.
	/// </summary>
	private string[] messageArray;
	/// <summary>
	/// Reward amounts in the same order as messageArray. Being static, one array is shared by every
	/// item and is reassigned with identical values by each item's Start; other classes can read it
	/// without an instance.
	/// </summary>
	public static int[] jiangliNumArray;

	/// <summary>
	/// False means the static content has not yet been refreshed since the last OnEnable; Update
	/// sets it true after calling noChange.
	/// </summary>
	private bool isRes;

	/// <summary>
	/// On first activation Unity calls OnEnable before Start, so the first Update also runs
	/// noChange, and the content is filled twice that frame. On later re-enables only the Update
	/// refresh happens, which picks up counters that changed while the item was hidden.
	/// </summary>
	void OnEnable(){
		isRes = false;
	}

	void Start () {

		// The background sprite is on this object itself; the others are found by child paths, and
		// a missing child makes Find return null so the GetComponent call throws.
		sprite_Bg = this.transform.GetComponent<UISprite>();
		sprite_tuBiao = this.transform.Find("SpriteTuBiaoBg/Sprite").GetComponent<UISprite>();
		label_message = this.transform.Find("LabelJieshao").GetComponent<UILabel>();
		slider_jindu = this.transform.Find("JinDuTiao").GetComponent<UISlider>();
		sprite_jiangli = this.transform.Find("Labeljiangli/Sprite").GetComponent<UISprite>();
		label_jiangliNum = this.transform.Find("Labeljiangli/Sprite/jiangliNum").GetComponent<UILabel>();
		sprite_btn = this.transform.Find("btn").GetComponent<UISprite>();
		sprite_btnName = this.transform.Find("btn/Sprite").GetComponent<UISprite>();

		// The close button is looked up three levels above this item, so every entry must sit at
		// that depth under the panel holding "btn_close".
		btnClose = this.transform.parent.parent.parent.transform.Find("btn_close").gameObject;
		btn = this.transform.Find("btn").gameObject;

		// Handlers are attached only when UIValue reports IsOnTouch; otherwise this script leaves
		// both buttons without an onClick.
		if (UIValue.GetInstance().IsOnTouch) {
			InitEvent();		
		}

		// Must be assigned before noChange below, since Message indexes into it.
		messageArray = new string[]{"完成剧情一","完成剧情二","完成剧情三","完成剧情四","完成剧情五","完成挑战剧情五","获得第2个角色","获得第3个角色","获得第4个角色","将1个角色升至满级","将2个角色升至满级","将3个角色升至满级","将4个角色升至满级","消耗金币10000","消耗金币50000","消耗金币100000","消耗金币500000","消耗金币1000000","消耗金币2000000","抽奖次数达到5次","抽奖次数达到10次","抽奖次数达到20次","抽奖次数达到50次","VIP等级达到1级","VIP等级达到2级","VIP等级达到3级","VIP等级达到4级","VIP等级达到5级","VIP等级达到6级"};

		// Example: ChengJiu14 calls Message(14), reads index 13 here, and shows "X10000".
		jiangliNumArray = new int[]{5000,10000,15000,1000,1500,2000,5000,5000,5000,5000,5000,5000,1000,10000,25000,50000,1000,3000,5000,500,1000,100,300,100,200,300,400,500,600};
		// Content first, then the state-dependent background and button sprites.
		noChange();
		Change();
	}

	/// <summary>
	/// noChange runs once per enable, while Change runs every frame, so only the button look reacts
	/// live; counter-driven slider values refresh only when the item is re-enabled.
	/// </summary>
	void Update () {

		if(!isRes){
			isRes = true;
			noChange();
		}

		Change();

	}
	private GameObject btnClose;
	private GameObject btn;
	/// <summary>
	/// Plain assignment replaces any earlier onClick, so every item writes the same close handler
	/// to the shared close button and the last one wins harmlessly. The switch gives this item's
	/// own button the handler matching its type; an unmatched value leaves it unwired.
	/// </summary>
	void InitEvent(){
		UIEventListener.Get(btnClose).onClick = UIManager._instance.GetUiSelect.ClickChengJiuClose;
		switch (chengJiuType) {
		case ChengJiuType.ChengJiu1:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu1;
			break;
		case ChengJiuType.ChengJiu2:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu2;
			break;
		case ChengJiuType.ChengJiu3:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu3;
			break;
		case ChengJiuType.ChengJiu4:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu4;
			break;
		case ChengJiuType.ChengJiu5:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu5;
			break;
		case ChengJiuType.ChengJiu6:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu6;
			break;
		case ChengJiuType.ChengJiu7:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu7;
			break;
		case ChengJiuType.ChengJiu8:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu8;
			break;
		case ChengJiuType.ChengJiu9:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu9;
			break;
		case ChengJiuType.ChengJiu10:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu10;
			break;
		case ChengJiuType.ChengJiu11:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu11;
			break;
		case ChengJiuType.ChengJiu12:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu12;
			break;
		case ChengJiuType.ChengJiu13:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu13;
			break;
		case ChengJiuType.ChengJiu14:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu14;
			break;
		case ChengJiuType.ChengJiu15:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu15;
			break;
		case ChengJiuType.ChengJiu16:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu16;
			break;
		case ChengJiuType.ChengJiu17:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu17;
			break;
		case ChengJiuType.ChengJiu18:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu18;
			break;
		case ChengJiuType.ChengJiu19:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu19;
			break;
		case ChengJiuType.ChengJiu20:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu20;
			break;
		case ChengJiuType.ChengJiu21:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu21;
			break;
		case ChengJiuType.ChengJiu22:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu22;
			break;
		case ChengJiuType.ChengJiu23:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu23;
			break;
		case ChengJiuType.ChengJiu24:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu24;
			break;
		case ChengJiuType.ChengJiu25:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu25;
			break;
		case ChengJiuType.ChengJiu26:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu26;
			break;
		case ChengJiuType.ChengJiu27:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu27;
			break;
		case ChengJiuType.ChengJiu28:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu28;
			break;
		case ChengJiuType.ChengJiu29:
			UIEventListener.Get(btn).onClick = UIManager._instance.GetUiSelect.ClickChengJiu29;
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// _id is 1-based: 1 reads index 0. Values outside 1 to 29 throw IndexOutOfRangeException. The
	/// reward label is "X" followed by the amount, e.g. "X5000" for _id 1.
	/// </summary>
	private void Message(int _id){
		label_message.text = messageArray[_id - 1];
		label_jiangliNum.text = "X" + jiangliNumArray[_id - 1];
	}
	/// <summary>
	/// For each type, sets the category icon, the reward icon ("coin" or "zuanshi"), the texts via
	/// Message, and the slider as counter divided by target. Most cases cap the ratio at 1 once the
	/// counter passes the target. For example, ChengJiuLevelNum 9 gives 9 / 12 = 0.75 for
	/// ChengJiu2, but for ChengJiu1 (target 6) 9 &gt; 6, so the slider is set to 1.
	/// </summary>
	private void noChange(){
		switch (chengJiuType) {
		case ChengJiuType.ChengJiu1:
			sprite_tuBiao.spriteName = "tb_juqing";
			sprite_jiangli.spriteName = "coin";
			Message(1);
			// The first five cases all read ChengJiuLevelNum against growing targets 6, 12, 18, 24
			// and 30, so one counter advances five sliders at once.
			if(UIValue.GetInstance().ChengJiuLevelNum <= 6){
				// The float divisor forces float division; with an int divisor, 3 / 6 would give
				// 0.
				slider_jindu.value = UIValue.GetInstance().ChengJiuLevelNum / 6f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu2:
			sprite_tuBiao.spriteName = "tb_juqing";
			sprite_jiangli.spriteName = "coin";
			Message(2);
			if(UIValue.GetInstance().ChengJiuLevelNum <= 12){
				slider_jindu.value = UIValue.GetInstance().ChengJiuLevelNum / 12f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu3:
			sprite_tuBiao.spriteName = "tb_juqing";
			sprite_jiangli.spriteName = "coin";
			Message(3);
			if(UIValue.GetInstance().ChengJiuLevelNum <= 18){
				slider_jindu.value = UIValue.GetInstance().ChengJiuLevelNum / 18f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu4:
			sprite_tuBiao.spriteName = "tb_juqing";
			sprite_jiangli.spriteName = "zuanshi";
			Message(4);
			if(UIValue.GetInstance().ChengJiuLevelNum <= 24){
				slider_jindu.value = UIValue.GetInstance().ChengJiuLevelNum / 24f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu5:
			sprite_tuBiao.spriteName = "tb_juqing";
			sprite_jiangli.spriteName = "zuanshi";
			Message(5);
			if(UIValue.GetInstance().ChengJiuLevelNum <= 30){
				slider_jindu.value = UIValue.GetInstance().ChengJiuLevelNum / 30f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu6:
			sprite_tuBiao.spriteName = "tb_juqing";
			sprite_jiangli.spriteName = "zuanshi";
			Message(6);
			// Same target of 30 as ChengJiu5, but it reads TiaoZhanLevel instead of
			// ChengJiuLevelNum.
			if(UIValue.GetInstance().TiaoZhanLevel <= 30){
				slider_jindu.value = UIValue.GetInstance().TiaoZhanLevel / 30f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu7:
			sprite_tuBiao.spriteName = "tb_juese";
			sprite_jiangli.spriteName = "coin";
			Message(7);
			// Cases 7 to 13 divide directly with no cap: 1 of 2 characters gives 0.5, and larger
			// counts give ratios above 1 that go to the slider as they are.
			slider_jindu.value = UIValue.GetInstance().ChengJiuAllPlayerNum / 2f;
			break;
		case ChengJiuType.ChengJiu8:
			sprite_tuBiao.spriteName = "tb_juese";
			sprite_jiangli.spriteName = "coin";
			Message(8);
			slider_jindu.value = UIValue.GetInstance().ChengJiuAllPlayerNum / 3f;
			break;
		case ChengJiuType.ChengJiu9:
			sprite_tuBiao.spriteName = "tb_juese";
			sprite_jiangli.spriteName = "coin";
			Message(9);
			slider_jindu.value = UIValue.GetInstance().ChengJiuAllPlayerNum / 4f;
			break;
		case ChengJiuType.ChengJiu10:
			sprite_tuBiao.spriteName = "tb_lvUp";
			sprite_jiangli.spriteName = "coin";
			Message(10);
			// Dividing by 1f only converts the int count to float for the slider.
			slider_jindu.value = UIValue.GetInstance().ChengJiuAllLvMaxNum / 1f;
			break;
		case ChengJiuType.ChengJiu11:
			sprite_tuBiao.spriteName = "tb_lvUp";
			sprite_jiangli.spriteName = "coin";
			Message(11);
			slider_jindu.value = UIValue.GetInstance().ChengJiuAllLvMaxNum / 2f;
			break;
		case ChengJiuType.ChengJiu12:
			sprite_tuBiao.spriteName = "tb_lvUp";
			sprite_jiangli.spriteName = "coin";
			Message(12);
			slider_jindu.value = UIValue.GetInstance().ChengJiuAllLvMaxNum / 3f;
			break;
		case ChengJiuType.ChengJiu13:
			sprite_tuBiao.spriteName = "tb_lvUp";
			sprite_jiangli.spriteName = "zuanshi";
			Message(13);
			slider_jindu.value = UIValue.GetInstance().ChengJiuAllLvMaxNum / 4f;
			break;
		case ChengJiuType.ChengJiu14:
			sprite_tuBiao.spriteName = "tb_coin";
			sprite_jiangli.spriteName = "coin";
			Message(14);
			// Coin cases 14 to 19 share ChengJiuTakeAllCoinNum with targets from 10000 to 2000000;
			// 25000 spent shows 0.5 on ChengJiu15 and a full bar on ChengJiu14.
			if(UIValue.GetInstance().ChengJiuTakeAllCoinNum <= 10000){
				slider_jindu.value = UIValue.GetInstance().ChengJiuTakeAllCoinNum / 10000f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu15:
			sprite_tuBiao.spriteName = "tb_coin";
			sprite_jiangli.spriteName = "coin";
			Message(15);
			if(UIValue.GetInstance().ChengJiuTakeAllCoinNum <= 50000){
				slider_jindu.value = UIValue.GetInstance().ChengJiuTakeAllCoinNum / 50000f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu16:
			sprite_tuBiao.spriteName = "tb_coin";
			sprite_jiangli.spriteName = "coin";
			Message(16);
			if(UIValue.GetInstance().ChengJiuTakeAllCoinNum <= 100000){
				slider_jindu.value = UIValue.GetInstance().ChengJiuTakeAllCoinNum / 100000f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu17:
			sprite_tuBiao.spriteName = "tb_coin";
			sprite_jiangli.spriteName = "zuanshi";
			Message(17);
			if(UIValue.GetInstance().ChengJiuTakeAllCoinNum <= 500000){
				slider_jindu.value = UIValue.GetInstance().ChengJiuTakeAllCoinNum / 500000f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu18:
			sprite_tuBiao.spriteName = "tb_coin";
			sprite_jiangli.spriteName = "zuanshi";
			Message(18);
			if(UIValue.GetInstance().ChengJiuTakeAllCoinNum <= 1000000){
				slider_jindu.value = UIValue.GetInstance().ChengJiuTakeAllCoinNum / 1000000f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu19:
			sprite_tuBiao.spriteName = "tb_coin";
			sprite_jiangli.spriteName = "zuanshi";
			Message(19);
			if(UIValue.GetInstance().ChengJiuTakeAllCoinNum <= 2000000){
				slider_jindu.value = UIValue.GetInstance().ChengJiuTakeAllCoinNum / 2000000f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu20:
			sprite_tuBiao.spriteName = "tb_niudan";
			sprite_jiangli.spriteName = "coin";
			Message(20);
			// Cases 20 to 23 read ChengJiuLuckyAllNum against 5, 10, 20 and 50; 7 draws give 1 for
			// ChengJiu20 and 0.7 for ChengJiu21.
			if(UIValue.GetInstance().ChengJiuLuckyAllNum <= 5){
				slider_jindu.value = UIValue.GetInstance().ChengJiuLuckyAllNum / 5f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu21:
			sprite_tuBiao.spriteName = "tb_niudan";
			sprite_jiangli.spriteName = "coin";
			Message(21);
			if(UIValue.GetInstance().ChengJiuLuckyAllNum <= 10){
				slider_jindu.value = UIValue.GetInstance().ChengJiuLuckyAllNum / 10f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu22:
			sprite_tuBiao.spriteName = "tb_niudan";
			sprite_jiangli.spriteName = "zuanshi";
			Message(22);
			if(UIValue.GetInstance().ChengJiuLuckyAllNum <= 20){
				slider_jindu.value = UIValue.GetInstance().ChengJiuLuckyAllNum / 20f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu23:
			// Message is called before the sprite assignments here, and after the slider in
			// ChengJiu24. Each step touches a different widget, so the order within a case does
			// not change the result.
			Message(23);
			sprite_tuBiao.spriteName = "tb_niudan";
			sprite_jiangli.spriteName = "zuanshi";
			if(UIValue.GetInstance().ChengJiuLuckyAllNum <= 50){
				slider_jindu.value = UIValue.GetInstance().ChengJiuLuckyAllNum / 50f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu24:
			sprite_tuBiao.spriteName = "tb_vip";
			sprite_jiangli.spriteName = "zuanshi";
			// VIP cases 24 to 29 read ChengjiuVipLv against targets 1 to 6; level 3 gives 1 for
			// ChengJiu24 to 26, 0.75 for ChengJiu27 and 0.5 for ChengJiu29.
			if(UIValue.GetInstance().ChengjiuVipLv <= 1){
				slider_jindu.value = UIValue.GetInstance().ChengjiuVipLv / 1f;
			}else{
				slider_jindu.value = 1f;
			}
			Message(24);
			break;
		case ChengJiuType.ChengJiu25:
			sprite_tuBiao.spriteName = "tb_vip";
			sprite_jiangli.spriteName = "zuanshi";
			Message(25);
			if(UIValue.GetInstance().ChengjiuVipLv <= 2){
				slider_jindu.value = UIValue.GetInstance().ChengjiuVipLv / 2f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu26:
			sprite_tuBiao.spriteName = "tb_vip";
			sprite_jiangli.spriteName = "zuanshi";
			Message(26);
			if(UIValue.GetInstance().ChengjiuVipLv <= 3){
				slider_jindu.value = UIValue.GetInstance().ChengjiuVipLv / 3f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu27:
			sprite_tuBiao.spriteName = "tb_vip";
			sprite_jiangli.spriteName = "zuanshi";
			Message(27);
			if(UIValue.GetInstance().ChengjiuVipLv <= 4){
				slider_jindu.value = UIValue.GetInstance().ChengjiuVipLv / 4f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu28:
			sprite_tuBiao.spriteName = "tb_vip";
			sprite_jiangli.spriteName = "zuanshi";
			Message(28);
			if(UIValue.GetInstance().ChengjiuVipLv <= 5){
				slider_jindu.value = UIValue.GetInstance().ChengjiuVipLv / 5f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		case ChengJiuType.ChengJiu29:
			sprite_tuBiao.spriteName = "tb_vip";
			sprite_jiangli.spriteName = "zuanshi";
			Message(29);
			if(UIValue.GetInstance().ChengjiuVipLv <= 6){
				slider_jindu.value = UIValue.GetInstance().ChengjiuVipLv / 6f;
			}else{
				slider_jindu.value = 1f;
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Maps this entry's type to its own state field on UIValue (ChengJiu1 to ChengJiu29) and hands
	/// that value to PanduanBgbtn. Nothing here touches text or progress, which is why Update can
	/// call it every frame.
	/// </summary>
	private void Change(){
		switch (chengJiuType) {
		case ChengJiuType.ChengJiu1:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu1);
			break;
		case ChengJiuType.ChengJiu2:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu2);
			break;
		case ChengJiuType.ChengJiu3:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu3);
			break;
		case ChengJiuType.ChengJiu4:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu4);
			break;
		case ChengJiuType.ChengJiu5:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu5);
			break;
		case ChengJiuType.ChengJiu6:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu6);
			break;
		case ChengJiuType.ChengJiu7:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu7);
			break;
		case ChengJiuType.ChengJiu8:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu8);
			break;
		case ChengJiuType.ChengJiu9:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu9);
			break;
		case ChengJiuType.ChengJiu10:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu10);
			break;
		case ChengJiuType.ChengJiu11:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu11);
			break;
		case ChengJiuType.ChengJiu12:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu12);
			break;
		case ChengJiuType.ChengJiu13:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu13);
			break;
		case ChengJiuType.ChengJiu14:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu14);
			break;
		case ChengJiuType.ChengJiu15:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu15);
			break;
		case ChengJiuType.ChengJiu16:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu16);
			break;
		case ChengJiuType.ChengJiu17:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu17);
			break;
		case ChengJiuType.ChengJiu18:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu18);
			break;
		case ChengJiuType.ChengJiu19:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu19);
			break;
		case ChengJiuType.ChengJiu20:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu20);
			break;
		case ChengJiuType.ChengJiu21:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu21);
			break;
		case ChengJiuType.ChengJiu22:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu22);
			break;
		case ChengJiuType.ChengJiu23:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu23);
			break;
		case ChengJiuType.ChengJiu24:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu24);
			break;
		case ChengJiuType.ChengJiu25:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu25);
			break;
		case ChengJiuType.ChengJiu26:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu26);
			break;
		case ChengJiuType.ChengJiu27:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu27);
			break;
		case ChengJiuType.ChengJiu28:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu28);
			break;
		case ChengJiuType.ChengJiu29:
			PanduanBgbtn(UIValue.GetInstance().ChengJiu29);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Three state values select three combinations of background, button and button-label sprites.
	/// Example: state 1 sets "okBg" with "huangbtnmid" and label sprite "15"; state 0 uses "noBg",
	/// "lvbtn" and "14".
	/// </summary>
	private void PanduanBgbtn(int _id){
		switch (_id) {
		case 0:
			sprite_Bg.spriteName = "noBg";
			sprite_btn.spriteName = "lvbtn";
			sprite_btnName.spriteName = "14";
			break;
		case 1:
			sprite_Bg.spriteName = "okBg";
			sprite_btn.spriteName = "huangbtnmid";
			sprite_btnName.spriteName = "15";
			break;
		// This state reuses the background from state 0 but swaps the button for "yiLingqu".
		case 2:
			sprite_Bg.spriteName = "noBg";
			sprite_btn.spriteName = "yiLingqu";
			sprite_btnName.spriteName = "";
			break;
		// Any other value leaves all three sprites as they were, so the last valid state, or the
		// prefab's own sprites, stays visible.
		default:
			break;
		}
	}

}
