/*
 * Draws one collection-card entry for the friend chosen by friendType: name and portrait, a star
 * row and background by level, a faded look and a progress bar. Start caches child widgets and
 * loads the name list and per-level thresholds from a new FriendAdd. It registers click handlers
 * when UIValue reports touch input is on, then draws the card once. Update redraws through
 * ChangAll on every frame while UIManager reports the handbook screen, so values changed elsewhere
 * in UIValue show up without an explicit refresh. ChangAll maps friendType to three UIValue
 * numbers for that friend and hands them to ChangeBg and ShowSuiPian.
 */
using UnityEngine;

public class TuJian : MonoBehaviour
{
	/// <summary>
	/// Set per instance; its numeric value is the index into the name list, and that value plus one
	/// is the number of the click handler and the ShowNowUse argument.
	/// </summary>
	public FriendType friendType;

	private UILabel label_Name;
	/// <summary>
	/// Besides the level background name, this sprite carries the alpha set by ShowFriendTouMing.
	/// </summary>
	private UISprite sprite_Bg;
	private UISprite sprite_Friend;
	private UISprite sprite_star1;
	private UISprite sprite_star2;
	private UISprite sprite_star3;
	private UISprite sprite_star4;
	private UISprite sprite_star5;

	/// <summary>
	/// Tip panel; Start hides it and ShowTiShi(bool) sets its active state.
	/// </summary>
	private GameObject obj_tishi;

	private GameObject obj_slider;
	private UISlider slider_Slider;
	private UILabel label_SuipianNum;

	/// <summary>
	/// Label text and portrait sprite name, resolved once in ShowNameAndSprite.
	/// </summary>
	private string nameLabel;
	private string[] nameLabelArrays;

	private string friendSprite;
	private string[] friendSpriteArrays;

	/// <summary>
	/// Thresholds read at index level minus one: num_HeCheng when the friend's first UIValue number
	/// is 0, num_LvUp otherwise.
	/// </summary>
	int[] num_HeCheng;
	int[] num_LvUp;

	private FriendAdd friendAdd;

	/// <summary>
	/// Values 0 to 18 line up with list indices in ShowNameAndSprite; the switches in InitEvent,
	/// ShowNameAndSprite and ChangAll each handle all 19 members, so a new member needs a case in
	/// all three.
	/// </summary>
	public enum FriendType
	{
		XiaoPang = 0,
		XiaoYong = 1,
		XiaoZhi = 2,
		XiaoJing = 3,
		XiaoChuang = 4,
		JiangMengXue = 5,
		HeJunDao = 6,
		LiBin = 7,
		HuangJing = 8,
		ZhangBiao = 9,
		XiaoMei = 10,
		XiaoYan = 11,
		WangKeYe = 12,
		LiYong = 13,
		XiaoYuan = 14,
		XiaoLan = 15,
		HuaMoSi = 16,
		JingZhang = 17,
		XiaoTian = 18,
	}
	void Start()
	{
		// FriendAdd supplies the name list and the threshold lists; each card makes its own
		// instance.
		friendAdd = new FriendAdd();
		label_Name = transform.Find("SpriteBg/nameLabel").GetComponent<UILabel>();
		sprite_Bg = transform.Find("SpriteBg").GetComponent<UISprite>();
		sprite_Friend = transform.Find("SpriteBg/friendSprite").GetComponent<UISprite>();
		sprite_star1 = transform.Find("SpriteBg/star1").GetComponent<UISprite>();
		sprite_star2 = transform.Find("SpriteBg/star2").GetComponent<UISprite>();
		sprite_star3 = transform.Find("SpriteBg/star3").GetComponent<UISprite>();
		sprite_star4 = transform.Find("SpriteBg/star4").GetComponent<UISprite>();
		sprite_star5 = transform.Find("SpriteBg/star5").GetComponent<UISprite>();
		obj_tishi = transform.Find ("SpriteTishiBg").gameObject;
		
		// Progress bar group; ShowSuiPian toggles it and fills the slider and the count label.
		obj_slider = transform.Find ("SpriteBgDown").gameObject;
		slider_Slider = transform.Find ("SpriteBgDown/jindutiao").GetComponent<UISlider> ();
		label_SuipianNum = transform.Find ("SpriteBgDown/Label").GetComponent<UILabel> ();

		// Both lists are filled from nameLabelArrays(), so for a given index the portrait sprite
		// name is the same string as the label text.
		nameLabelArrays = friendAdd.nameLabelArrays ();
		friendSpriteArrays = friendAdd.nameLabelArrays ();

		// Click handlers are wired only when touch input is enabled in UIValue; otherwise the card
		// ignores clicks.
		if (UIValue.GetInstance().IsOnTouch) {
			InitEvent();
		}

		// The thresholds must be loaded before ChangAll, which indexes them through ShowSuiPian.
		num_HeCheng = friendAdd.NumHeCheng();
		num_LvUp = friendAdd.NumLvUp ();

		// The tip starts hidden, and the name and portrait are set only here, while ChangAll is
		// repeated from Update.
		obj_tishi.SetActive (false);
		ShowNameAndSprite ();
		ChangAll ();
	}

	void Update()
	{
		// Calls ChangAll every frame while the handbook is the current screen, repeating all
		// UIValue reads so level, fade and progress follow changes made elsewhere.
		if(UIManager._instance.nowUIShow == UIManager.NowUIShow.UITujian)
		{
			ChangAll ();
		}
	}

	private void InitEvent()
	{
		// Every card assigns the same close-button handler; onClick is assigned with =, so
		// repeated assignments replace the handler rather than add to it.
		UIEventListener.Get(UIManager._instance.TuJianObj.transform.Find ("TextureBg/btn_close").gameObject).onClick=UIManager._instance.GetUiSelect.TuJianClose;

		// Enum value n gets handler TuJianFriend(n+1); for example, XiaoZhi (2) is bound to
		// TuJianFriend3.
		switch (friendType)
		{
		case FriendType.XiaoPang:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend1;
			break;
		case FriendType.XiaoYong:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend2;
			break;
		case FriendType.XiaoZhi:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend3;
			break;
		case FriendType.XiaoJing:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend4;
			break;
		case FriendType.XiaoChuang:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend5;
			break;
		case FriendType.JiangMengXue:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend6;
			break;
		case FriendType.HeJunDao:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend7;
			break;
		case FriendType.LiBin:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend8;
			break;
		case FriendType.HuangJing:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend9;
			break;
		case FriendType.ZhangBiao:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend10;
			break;
		case FriendType.XiaoMei:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend11;
			break;
		case FriendType.XiaoYan:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend12;
			break;
		case FriendType.WangKeYe:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend13;
			break;
		case FriendType.LiYong:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend14;
			break;
		case FriendType.XiaoYuan:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend15;
			break;
		case FriendType.XiaoLan:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend16;
			break;
		case FriendType.HuaMoSi:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend17;
			break;
		case FriendType.JingZhang:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend18;
			break;
		case FriendType.XiaoTian:
			UIEventListener.Get (gameObject).onClick = UIManager._instance.GetUiSelect.TuJianFriend19;
			break;
			
		default:
			break;
		}
	}

	private void ShowNameAndSprite()
	{
		// Enum value n reads index n of both lists; HeJunDao (6), for example, uses entry 6. The
		// default case leaves both fields unchanged before they are applied below.
		switch (friendType)
		{
		case FriendType.XiaoPang:
			nameLabel = nameLabelArrays [0];
			friendSprite = friendSpriteArrays [0];
			break;
		case FriendType.XiaoYong:
			nameLabel = nameLabelArrays [1];
			friendSprite = friendSpriteArrays [1];
			break;
		case FriendType.XiaoZhi:
			nameLabel = nameLabelArrays [2];
			friendSprite = friendSpriteArrays [2];
			break;
		case FriendType.XiaoJing:
			nameLabel = nameLabelArrays [3];
			friendSprite = friendSpriteArrays [3];
			break;
		case FriendType.XiaoChuang:
			nameLabel = nameLabelArrays [4];
			friendSprite = friendSpriteArrays [4];
			break;
		case FriendType.JiangMengXue:
			nameLabel = nameLabelArrays [5];
			friendSprite = friendSpriteArrays [5];
			break;
		case FriendType.HeJunDao:
			nameLabel = nameLabelArrays [6];
			friendSprite = friendSpriteArrays [6];
			break;
		case FriendType.LiBin:
			nameLabel = nameLabelArrays [7];
			friendSprite = friendSpriteArrays [7];
			break;
		case FriendType.HuangJing:
			nameLabel = nameLabelArrays [8];
			friendSprite = friendSpriteArrays [8];
			break;
		case FriendType.ZhangBiao:
			nameLabel = nameLabelArrays [9];
			friendSprite = friendSpriteArrays [9];
			break;
		case FriendType.XiaoMei:
			nameLabel = nameLabelArrays [10];
			friendSprite = friendSpriteArrays [10];
			break;
		case FriendType.XiaoYan:
			nameLabel = nameLabelArrays [11];
			friendSprite = friendSpriteArrays [11];
			break;
		case FriendType.WangKeYe:
			nameLabel = nameLabelArrays [12];
			friendSprite = friendSpriteArrays [12];
			break;
		case FriendType.LiYong:
			nameLabel = nameLabelArrays [13];
			friendSprite = friendSpriteArrays [13];
			break;
		case FriendType.XiaoYuan:
			nameLabel = nameLabelArrays [14];
			friendSprite = friendSpriteArrays [14];
			break;
		case FriendType.XiaoLan:
			nameLabel = nameLabelArrays [15];
			friendSprite = friendSpriteArrays [15];
			break;
		case FriendType.HuaMoSi:
			nameLabel = nameLabelArrays [16];
			friendSprite = friendSpriteArrays [16];
			break;
		case FriendType.JingZhang:
			nameLabel = nameLabelArrays [17];
			friendSprite = friendSpriteArrays [17];
			break;
		case FriendType.XiaoTian:
			nameLabel = nameLabelArrays [18];
			friendSprite = friendSpriteArrays [18];
			break;
		default:
			break;
		}
		label_Name.text = nameLabel;
		sprite_Friend.spriteName = friendSprite;
	}


	private void ChangAll()
	{
		// Each case reads three UIValue numbers for the friend. The first, passed as _id, controls
		// the fade and which threshold list applies; the second is the current count and the third
		// is the level.
		switch (friendType)
		{
		case FriendType.XiaoPang:
			ShowNowUse(1);
			ChangeBg(UIValue.GetInstance().FriendXiaoPangLv);
			ShowSuiPian(UIValue.GetInstance().FriendXiaoPang,UIValue.GetInstance().FriendXiaoPangNum,UIValue.GetInstance().FriendXiaoPangLv);
			break;
		case FriendType.XiaoYong:
			ShowNowUse(2);
			ChangeBg(UIValue.GetInstance().FriendXiaoYongLv);
			ShowSuiPian(UIValue.GetInstance().FriendXiaoYong,UIValue.GetInstance().FriendXiaoYongNum,UIValue.GetInstance().FriendXiaoYongLv);
			break;
		case FriendType.XiaoZhi:
			ShowNowUse(3);
			ChangeBg(UIValue.GetInstance().FriendXiaoZhiLv);
			ShowSuiPian(UIValue.GetInstance().FriendXiaoZhi,UIValue.GetInstance().FriendXiaoZhiNum,UIValue.GetInstance().FriendXiaoZhiLv);
			break;
		case FriendType.XiaoJing:
			ShowNowUse(4);
			ChangeBg(UIValue.GetInstance().FriendXiaoJingLv);
			ShowSuiPian(UIValue.GetInstance().FriendXiaoJing,UIValue.GetInstance().FriendXiaoJingNum,UIValue.GetInstance().FriendXiaoJingLv);
			break;
		case FriendType.XiaoChuang:
			ShowNowUse(5);
			ChangeBg(UIValue.GetInstance().FriendXiaoChuangLv);
			ShowSuiPian(UIValue.GetInstance().FriendXiaoChuang,UIValue.GetInstance().FriendXiaoChuangNum,UIValue.GetInstance().FriendXiaoChuangLv);
			break;
		case FriendType.JiangMengXue:
			ShowNowUse(6);
			ChangeBg(UIValue.GetInstance().FriendJiangMengXueLv);
			ShowSuiPian(UIValue.GetInstance().FriendJiangMengXue,UIValue.GetInstance().FriendJiangMengXueNum,UIValue.GetInstance().FriendJiangMengXueLv);
			break;
		case FriendType.HeJunDao:
			ShowNowUse(7);
			ChangeBg(UIValue.GetInstance().FriendHeJunDaoLv);
			ShowSuiPian(UIValue.GetInstance().FriendHeJunDao,UIValue.GetInstance().FriendHeJunDaoNum,UIValue.GetInstance().FriendHeJunDaoLv);
			break;
		case FriendType.LiBin:
			ShowNowUse(8);
			ChangeBg(UIValue.GetInstance().FriendLiBinLv);
			ShowSuiPian(UIValue.GetInstance().FriendLiBin,UIValue.GetInstance().FriendLiBinNum,UIValue.GetInstance().FriendLiBinLv);
			break;
		case FriendType.HuangJing:
			ShowNowUse(9);
			ChangeBg(UIValue.GetInstance().FriendHuangJingLv);
			ShowSuiPian(UIValue.GetInstance().FriendHuangJing,UIValue.GetInstance().FriendHuangJingNum,UIValue.GetInstance().FriendHuangJingLv);
			break;
		case FriendType.ZhangBiao:
			ShowNowUse(10);
			ChangeBg(UIValue.GetInstance().FriendZhangBiaoLv);
			ShowSuiPian(UIValue.GetInstance().FriendZhangBiao,UIValue.GetInstance().FriendZhangBiaoNum,UIValue.GetInstance().FriendZhangBiaoLv);
			break;
		case FriendType.XiaoMei:
			ShowNowUse(11);
			ChangeBg(UIValue.GetInstance().FriendXiaoMeiLv);
			ShowSuiPian(UIValue.GetInstance().FriendXiaoMei,UIValue.GetInstance().FriendXiaoMeiNum,UIValue.GetInstance().FriendXiaoMeiLv);
			break;
		case FriendType.XiaoYan:
			ShowNowUse(12);
			ChangeBg(UIValue.GetInstance().FriendXiaoYanLv);
			ShowSuiPian(UIValue.GetInstance().FriendXiaoYan,UIValue.GetInstance().FriendXiaoYanNum,UIValue.GetInstance().FriendXiaoYanLv);
			break;
		case FriendType.WangKeYe:
			ShowNowUse(13);
			ChangeBg(UIValue.GetInstance().FriendWangKeYeLv);
			ShowSuiPian(UIValue.GetInstance().FriendWangKeYe,UIValue.GetInstance().FriendWangKeYeNum,UIValue.GetInstance().FriendWangKeYeLv);
			break;
		case FriendType.LiYong:
			ShowNowUse(14);
			ChangeBg(UIValue.GetInstance().FriendLiYongLv);
			ShowSuiPian(UIValue.GetInstance().FriendLiYong,UIValue.GetInstance().FriendLiYongNum,UIValue.GetInstance().FriendLiYongLv);
			break;
		case FriendType.XiaoYuan:
			ShowNowUse(15);
			ChangeBg(UIValue.GetInstance().FriendXiaoYuanLv);
			ShowSuiPian(UIValue.GetInstance().FriendXiaoYuan,UIValue.GetInstance().FriendXiaoYuanNum,UIValue.GetInstance().FriendXiaoYuanLv);
			break;
		case FriendType.XiaoLan:
			ShowNowUse(16);
			ChangeBg(UIValue.GetInstance().FriendXiaoLanLv);
			ShowSuiPian(UIValue.GetInstance().FriendXiaoLan,UIValue.GetInstance().FriendXiaoLanNum,UIValue.GetInstance().FriendXiaoLanLv);
			break;
		case FriendType.HuaMoSi:
			ShowNowUse(17);
			ChangeBg(UIValue.GetInstance().FriendHuaMoSiLv);
			ShowSuiPian(UIValue.GetInstance().FriendHuaMoSi,UIValue.GetInstance().FriendHuaMoSiNum,UIValue.GetInstance().FriendHuaMoSiLv);
			break;
		case FriendType.JingZhang:
			ShowNowUse(18);
			ChangeBg(UIValue.GetInstance().FriendJingZhangLv);
			ShowSuiPian(UIValue.GetInstance().FriendJingZhang,UIValue.GetInstance().FriendJingZhangNum,UIValue.GetInstance().FriendJingZhangLv);
			break;
		case FriendType.XiaoTian:
			ShowNowUse(19);
			ChangeBg(UIValue.GetInstance().FriendXiaoTianLv);
			ShowSuiPian(UIValue.GetInstance().FriendXiaoTian,UIValue.GetInstance().FriendXiaoTianNum,UIValue.GetInstance().FriendXiaoTianLv);
			break;
		default:
			break;
		}
	}

	private void ChangeBg(int _id)
	{
		// Levels 1 to 5 enable that many stars and pick a background sprite name, with levels 4
		// and 5 sharing the same background. Any other level, such as 0, leaves the background and
		// stars as they were.
		switch(_id)
		{
		case 1:
			sprite_Bg.spriteName = "1";
			sprite_star1.enabled = true;
			sprite_star2.enabled = false;
			sprite_star3.enabled = false;
			sprite_star4.enabled = false;
			sprite_star5.enabled = false;
			break;

		case 2:
			sprite_Bg.spriteName = "3";
			sprite_star1.enabled = true;
			sprite_star2.enabled = true;
			sprite_star3.enabled = false;
			sprite_star4.enabled = false;
			sprite_star5.enabled = false;
			break;

		case 3:
			sprite_Bg.spriteName = "5";
			sprite_star1.enabled = true;
			sprite_star2.enabled = true;
			sprite_star3.enabled = true;
			sprite_star4.enabled = false;
			sprite_star5.enabled = false;
			break;
			
		case 4:
			sprite_Bg.spriteName = "7";
			sprite_star1.enabled = true;
			sprite_star2.enabled = true;
			sprite_star3.enabled = true;
			sprite_star4.enabled = true;
			sprite_star5.enabled = false;
			break;

		case 5:
			sprite_Bg.spriteName = "7";
			sprite_star1.enabled = true;
			sprite_star2.enabled = true;
			sprite_star3.enabled = true;
			sprite_star4.enabled = true;
			sprite_star5.enabled = true;
			break;

		default:
			break;
		}
	}

	private void ShowSuiPian(int _id, int _idNum,int _idLv)
	{
		// Fade and tip are applied before the slider branch, so they update even when the slider
		// is hidden.
		ShowFriendTouMing (_id);

		ShowTiShi (_id, _idNum, _idLv);

		// The slider is hidden only when both the first value and the count are 0; a first value
		// of 0 with a nonzero count still shows progress against num_HeCheng.
		if (_idNum == 0 && _id == 0) {
			obj_slider.SetActive (false);
		}
		else if (_idLv < 5) {
			// Below level 5 progress is shown; _idLv must be at least 1 here, because level 0
			// would read index -1 and throw.
			obj_slider.SetActive (true);
		
			if (_id == 0) {
				// Example: a count of 3 at level 2 against a threshold of 10 at index 1 shows
				// "3/10" and a slider value of 0.3; the float cast keeps the division from
				// truncating to 0.
				label_SuipianNum.text = _idNum + "/" + num_HeCheng [_idLv - 1];
				slider_Slider.value = _idNum / (float)num_HeCheng [_idLv - 1];
			} else {
				// Same display, measured against num_LvUp, when the first value is nonzero.
				label_SuipianNum.text = _idNum + "/" + num_LvUp [_idLv - 1];
				slider_Slider.value = _idNum / (float)num_LvUp [_idLv - 1];
			}
		}
		else {
			// Level 5 and above hides the slider, so the threshold lists are never read for those
			// levels.
			obj_slider.SetActive (false);
		}
	}

	private void ShowFriendTouMing(int _id)
	{
		// A first value of 0 draws the background at half alpha; Vector4 converts implicitly to
		// Color with its components in r, g, b, a order.
		if (_id == 0) {
			sprite_Bg.color = new Vector4 (1, 1, 1, 0.5f);
		} else {
			sprite_Bg.color = new Vector4 (1, 1, 1, 1);
		}
	}

	private void ShowNowUse(int _friend)
	{
	}

	private void ShowTiShi(int _id, int _idNum,int _idLv)
	{
	}

	public void ShowTiShi(bool _isShow)
	{
		if (_isShow) {
			obj_tishi.SetActive (false);
		} else {
			obj_tishi.SetActive (false);
		}
	}
}
