/*
 * Fills a friend detail panel from the index in UIValue.GetInstance().ClickFriends, which the
 * tables here cover from 1 to 19. Start finds every child widget by path, loads level tables from
 * a FriendAdd instance, builds local name tables, wires the three buttons when touch input is on,
 * and draws once. Update then redraws each frame with Show and SHowGongneng, so changes to the
 * shared UIValue state show up without events. Show picks a per-friend icon pair, value set and
 * load ID, and hands them to Panduan. Panduan runs BgStar, ShowDown, ShowBtn and Add in turn.
 */
using UnityEngine;

public class FriendMessage : MonoBehaviour
{
	/// <summary>
	/// BgStar picks the sprite names for the left and right backgrounds from the level; levels 4
	/// and 5 share a pair.
	/// </summary>
	private UISprite sprite_bgLeft;

	private UISprite sprite_bgRight;

	private UILabel label_name;

	private UISprite sprite_friend;

	/// <summary>
	/// BgStar enables as many of the five star sprites as the current level, counting from star1.
	/// </summary>
	private UISprite sprite_star1;

	private UISprite sprite_star2;

	private UISprite sprite_star3;

	private UISprite sprite_star4;

	private UISprite sprite_star5;

	private UILabel label_gongneng;

	private UISprite sprite_gongneng1;

	private UISprite sprite_gongneng2;

	private UILabel label_message;

	/// <summary>
	/// BgStar sets this slider to level × 0.2, so level 3 gives 0.6. GongnengSprite sets its icon
	/// and Add sets its label.
	/// </summary>
	private UISlider slider_upSlider;

	private UISprite sprite_up;

	private UILabel label_up;

	/// <summary>
	/// This slider is hidden for ClickFriends 2, 7 and 8 but still gets its value, icon and label
	/// each frame.
	/// </summary>
	private UISlider slider_midSlider;

	private UISprite sprite_mid;

	private UILabel label_mid;

	/// <summary>
	/// ShowDown fills this slider with progress toward the next level, or empties it and shows
	/// "Max" at level 5.
	/// </summary>
	private UISlider slider_downSlider;

	private UILabel label_down;

	private GameObject btn_jinjie;

	private GameObject btn_onOroff;

	private UILabel label_btnLabel;

	/// <summary>
	/// Each entry serves as the friend's label text and as the sprite name of its portrait, indexed
	/// by ClickFriends - 1.
	/// </summary>
	private string[] nameLabelArrays;

	/// <summary>
	/// Icon names indexed by GongnengSprite. Slot 0 is empty, which gives a blank second icon.
	/// </summary>
	private string[] gongnengSprite;

	/// <summary>
	/// Nineteen entries, one per ClickFriends value, indexed by ClickFriends - 1.
	/// </summary>
	private string[] messageArrays;

	/// <summary>
	/// Prefixes for the two value labels written by Add. Slot 0 is empty and Show uses slots 1 to
	/// 5.
	/// </summary>
	private string[] addNeiRong;

	/// <summary>
	/// Per-level denominators for the bottom progress bar, read at index _lv - 1. ShowDown uses
	/// num_HeCheng when the friend's id value is 0 and num_LvUp otherwise.
	/// </summary>
	private int[] num_LvUp;

	private int[] num_HeCheng;

	private FriendAdd friendAdd;

	/// <summary>
	/// Order is fixed: 0 is the on/off button, 1 is jinjie, 2 is close. InitEvent relies on this
	/// order.
	/// </summary>
	private GameObject[] btnArrays;

	private void Start()
	{
		friendAdd = new FriendAdd();
		sprite_bgLeft = base.transform.Find("bg/SpriteBgLeft").GetComponent<UISprite>();
		sprite_bgRight = base.transform.Find("bg/SpriteBgRight").GetComponent<UISprite>();
		label_name = base.transform.Find("bg/SpriteBgLeft/LabelName").GetComponent<UILabel>();
		sprite_friend = base.transform.Find("bg/SpriteBgLeft/SpriteFriend").GetComponent<UISprite>();
		sprite_star1 = base.transform.Find("bg/SpriteBgLeft/star1").GetComponent<UISprite>();
		sprite_star2 = base.transform.Find("bg/SpriteBgLeft/star2").GetComponent<UISprite>();
		sprite_star3 = base.transform.Find("bg/SpriteBgLeft/star3").GetComponent<UISprite>();
		sprite_star4 = base.transform.Find("bg/SpriteBgLeft/star4").GetComponent<UISprite>();
		sprite_star5 = base.transform.Find("bg/SpriteBgLeft/star5").GetComponent<UISprite>();
		label_gongneng = base.transform.Find("bg/SpriteBgLeft/blackBg/messageLabel").GetComponent<UILabel>();
		sprite_gongneng1 = base.transform.Find("bg/SpriteBgLeft/blackBg/Sprite1").GetComponent<UISprite>();
		sprite_gongneng2 = base.transform.Find("bg/SpriteBgLeft/blackBg/Sprite2").GetComponent<UISprite>();
		label_message = base.transform.Find("bg/SpriteBgRight/LabelMessage").GetComponent<UILabel>();
		slider_upSlider = base.transform.Find("bg/SpriteBgRight/upJinDuBg").GetComponent<UISlider>();
		sprite_up = base.transform.Find("bg/SpriteBgRight/upJinDuBg/score").GetComponent<UISprite>();
		label_up = base.transform.Find("bg/SpriteBgRight/upJinDuBg/scoreLabel").GetComponent<UILabel>();
		slider_midSlider = base.transform.Find("bg/SpriteBgRight/midJinDuBg").GetComponent<UISlider>();
		sprite_mid = base.transform.Find("bg/SpriteBgRight/midJinDuBg/coin").GetComponent<UISprite>();
		label_mid = base.transform.Find("bg/SpriteBgRight/midJinDuBg/coinLabel").GetComponent<UILabel>();
		slider_downSlider = base.transform.Find("bg/SpriteBgRight/downJinDuBg").GetComponent<UISlider>();
		label_down = base.transform.Find("bg/SpriteBgRight/downJinDuBg/Label").GetComponent<UILabel>();
		btn_jinjie = base.transform.Find("bg/btn_jinjie").gameObject;
		btn_onOroff = base.transform.Find("bg/btn_onOroff").gameObject;
		label_btnLabel = base.transform.Find("bg/btn_onOroff/Label").GetComponent<UILabel>();
		// Slots 0 and 1 hold the same objects as btn_onOroff and btn_jinjie, looked up a second
		// time.
		btnArrays = new GameObject[3];
		btnArrays[0] = base.transform.Find("bg/btn_onOroff").gameObject;
		btnArrays[1] = base.transform.Find("bg/btn_jinjie").gameObject;
		btnArrays[2] = base.transform.Find("bg/btn_close").gameObject;
		// Click handlers are attached only when IsOnTouch is set. Otherwise this script leaves the
		// buttons without handlers.
		if (UIValue.GetInstance().IsOnTouch)
		{
			InitEvent();
		}
		// The tables must be filled before Show runs, because Show indexes nameLabelArrays,
		// messageArrays and the level tables.
		num_HeCheng = friendAdd.NumHeCheng();
		num_LvUp = friendAdd.NumLvUp();
		nameLabelArrays = friendAdd.nameLabelArrays();
		gongnengSprite = new string[6] { string.Empty, "feixingchibang", "score", "bonus", "mianbao", "zhangai" };
		messageArrays = new string[]
		{
			"\u8b66\u5bdf\u5c40\u5211\u4e8b\u79d1\u8b66\u5458", "\u8b66\u5bdf\u5c40\u5211\u4e8b\u79d1\u8b66\u5458", "\u8b66\u5bdf\u5c40\u5211\u4e8b\u79d1\u8b66\u5458", "\u8b66\u5bdf\u5c40\u5211\u4e8b\u79d1\u8b66\u5458", "\u8b66\u5bdf\u5c40\u5211\u4e8b\u79d1\u8b66\u5458", "\u5c0f\u533a\u5c45\u6c11", "\u5c0f\u533a\u5c45\u6c11", "\u5c0f\u533a\u5c45\u6c11", "\u77e5\u540d\u753b\u5bb6", "\u77e5\u540d\u753b\u5bb6",
			"\u5c0f\u533a\u5c45\u6c11", "\u67d0\u516c\u53f8\u79d8\u4e66", "\u67d0\u516c\u53f8\u5458\u5de5", "\u67d0\u516c\u53f8\u4fdd\u5b89", "\u5c0f\u533a\u5c45\u6c11", "\u5c0f\u533a\u5c45\u6c11", "\u5947\u5947\u7684\u8868\u821a\uff0c\u4e2a\u6027\u641e\u602a\uff0c\u559c\u611f\u5341\u8db3\u3002", "\u8b66\u5bdf\u5c40\u5211\u4e8b\u79d1\u8b66\u957f", "\u8b66\u5bdf\u5c40\u8b66\u72ac"
		};
		addNeiRong = new string[6] { string.Empty, "\u98de\u5e01\u52a0\u6210", "\u5206\u6570\u52a0\u6210", "Bouns", "\u6599\u7406\u52a0\u6210", "\u969c\u788d\u52a0\u6210" };
		// Draws once so the panel has content as soon as Start finishes.
		Show();
	}

	/// <summary>
	/// Redraws every frame from the shared UIValue state. A change in level, count or slot
	/// assignment made elsewhere appears on the next frame.
	/// </summary>
	private void Update()
	{
		Show();
		SHowGongneng();
	}

	/// <summary>
	/// Routes the three buttons to the matching handlers on UIManager._instance.GetUiSelect, using
	/// the slot order of btnArrays.
	/// </summary>
	private void InitEvent()
	{
		UIEventListener.Get(btnArrays[0]).onClick = UIManager._instance.GetUiSelect.FridMesOnOrOff;
		UIEventListener.Get(btnArrays[1]).onClick = UIManager._instance.GetUiSelect.FridMesJinJie;
		UIEventListener.Get(btnArrays[2]).onClick = UIManager._instance.GetUiSelect.FridMesClose;
	}

	/// <summary>
	/// Sets the description label from ClickFriends. Most cases insert FriendSkill(ClickFriends)
	/// into a fixed text. Cases 9 and 19 use fixed text only, and case 1 clears the label. A value
	/// outside 1 to 19 matches no case and leaves the previous text.
	/// </summary>
	private void SHowGongneng()
	{
		switch (UIValue.GetInstance().ClickFriends)
		{
		case 1:
			label_gongneng.text = string.Empty;
			break;
		case 2:
			label_gongneng.text = "\u89d2\u8272\u4ec5\u67091\u70b9\u4f53\u529b\u65f6\u83b7\u5f97" + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "% \u5206\u6570\u52a0\u6210";
			break;
		case 3:
			label_gongneng.text = "\u6bcf" + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "\u79d2\u5236\u4f5c\u4e00\u4e2a\u78c1\u529b\u529f\u52cb\u9053\u5177";
			break;
		case 4:
			label_gongneng.text = "\u6599\u7406\u6709" + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "%\u51e0\u7387\u53d8\u6210\u91d1\u8272\u6599\u7406\uff0c2\u500d\u5f97\u5206";
			break;
		case 5:
			label_gongneng.text = "\u98de\u5e01\u6709" + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "%\u51e0\u7387\u53d8\u6210\u5e9f\u7968\uff0c2\u500d\u5f97\u5206";
			break;
		case 6:
			label_gongneng.text = "\u6b7b\u4ea1\u540e\u7ee7\u7eed\u6ed1\u884c" + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "\u7c73";
			break;
		case 7:
			label_gongneng.text = "\u89d2\u8272\u6ee1\u4f53\u529b\u65f6\u83b7\u5f97" + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "%\u5206\u6570\u52a0\u6210";
			break;
		case 8:
			label_gongneng.text = "\u9053\u5177\u6301\u7eed\u65f6\u5e38\u5ef6\u957f" + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "%";
			break;
		case 9:
			label_gongneng.text = "\u81ea\u52a8\u62fe\u53d6\u5c4f\u5e55\u5185\u6240\u6709\u9053\u5177";
			break;
		case 10:
			label_gongneng.text = "\u6bcf" + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "\u79d2\u5c06\u5c4f\u5e55\u5185\u786c\u5e01\u53d8\u6210\u996d\u56e2\uff0c4\u500d\u5f97\u5206";
			break;
		case 11:
			label_gongneng.text = "\u6bcf" + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "\u79d2\u5236\u4f5c1\u4e2a\u53d8\u5927\u836f\u4e38\u9053\u5177";
			break;
		case 12:
			label_gongneng.text = "\u6bcf\u83b7\u5f97" + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "\u4e2a\u6599\u7406\u53ef\u4ee5\u6062\u590d\u4e00\u683c\u751f\u547d";
			break;
		case 13:
			label_gongneng.text = "\u6bcf\u7ecf\u8fc7200\u7c73\u81ea\u52a8\u589e\u52a0" + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "\u5f97\u5206";
			break;
		case 14:
			// The text starts with an empty string so the FriendSkill number comes first, followed
			// by the fixed text.
			label_gongneng.text = string.Empty + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "%\u51e0\u7387\u6b7b\u4ea1\u540e\u590d\u6d3b\uff0c\u6bcf\u5c40\u9650\u4e00\u6b21";
			break;
		case 15:
			label_gongneng.text = "\u6bcf" + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "\u79d2\u5236\u4f5c1\u4e2a\u5149\u5b50\u6d6e\u6865\u9053\u5177";
			break;
		case 16:
			label_gongneng.text = "\u6bcf" + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "\u79d2\u5c04\u51fb1\u6b21\uff0c\u53ef\u7834\u574f\u969c\u788d\u7269\u548cBOSS";
			break;
		case 17:
			label_gongneng.text = "\u6bcf" + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "\u79d2\u5c04\u51fb3\u6b21\uff0c\u53ef\u7834\u574f\u969c\u788d\u7269\u548cBOSS";
			break;
		case 18:
			label_gongneng.text = "\u6bcf" + UIValue.GetInstance().FriendSkill(UIValue.GetInstance().ClickFriends) + "\u79d2\u9632\u6b621\u6b21\u6389\u843d\u5760\u4ea1";
			break;
		case 19:
			label_gongneng.text = "\u589e\u52a01\u683c\u751f\u547d\u4e0a\u9650";
			break;
		}
	}

	/// <summary>
	/// Draws the part of the panel that depends on which friend is shown, then delegates the
	/// level-dependent parts to Panduan with that friend's three UIValue properties.
	/// </summary>
	private void Show()
	{
		// The three arrays are read at ClickFriends - 1, so ClickFriends must be 1 or more. For
		// example, 1 reads slot 0.
		label_name.text = nameLabelArrays[UIValue.GetInstance().ClickFriends - 1];
		sprite_friend.spriteName = nameLabelArrays[UIValue.GetInstance().ClickFriends - 1];
		label_message.text = messageArrays[UIValue.GetInstance().ClickFriends - 1];
		// These three friends are also the ones whose GongnengSprite call passes 0 as the second
		// index, which leaves the second icon blank.
		if (UIValue.GetInstance().ClickFriends == 2 || UIValue.GetInstance().ClickFriends == 7 || UIValue.GetInstance().ClickFriends == 8)
		{
			slider_midSlider.gameObject.SetActive(false);
		}
		else
		{
			slider_midSlider.gameObject.SetActive(true);
		}
		// Each case passes the friend's id, level and count values, the icon and text indices, and
		// a load ID. The load IDs step by two from 2001 to 2037 because Add also reads ID + 1.
		switch (UIValue.GetInstance().ClickFriends)
		{
		case 1:
			GongnengSprite(2, 1);
			Panduan(UIValue.GetInstance().FriendXiaoPang, UIValue.GetInstance().FriendXiaoPangLv, UIValue.GetInstance().FriendXiaoPangNum, addNeiRong[2], addNeiRong[1], 2001);
			break;
		case 2:
			GongnengSprite(2, 0);
			Panduan(UIValue.GetInstance().FriendXiaoYong, UIValue.GetInstance().FriendXiaoYongLv, UIValue.GetInstance().FriendXiaoYongNum, addNeiRong[2], addNeiRong[1], 2003);
			break;
		case 3:
			GongnengSprite(2, 3);
			Panduan(UIValue.GetInstance().FriendXiaoZhi, UIValue.GetInstance().FriendXiaoZhiLv, UIValue.GetInstance().FriendXiaoZhiNum, addNeiRong[2], addNeiRong[3], 2005);
			break;
		case 4:
			GongnengSprite(2, 4);
			Panduan(UIValue.GetInstance().FriendXiaoJing, UIValue.GetInstance().FriendXiaoJingLv, UIValue.GetInstance().FriendXiaoJingNum, addNeiRong[2], addNeiRong[4], 2007);
			break;
		case 5:
			GongnengSprite(2, 1);
			Panduan(UIValue.GetInstance().FriendXiaoChuang, UIValue.GetInstance().FriendXiaoChuangLv, UIValue.GetInstance().FriendXiaoChuangNum, addNeiRong[2], addNeiRong[1], 2009);
			break;
		case 6:
			GongnengSprite(2, 4);
			Panduan(UIValue.GetInstance().FriendJiangMengXue, UIValue.GetInstance().FriendJiangMengXueLv, UIValue.GetInstance().FriendJiangMengXueNum, addNeiRong[2], addNeiRong[4], 2011);
			break;
		case 7:
			// Case 7 is the one case that uses index 1 for the top row, for both its icon and its
			// prefix.
			GongnengSprite(1, 0);
			Panduan(UIValue.GetInstance().FriendHeJunDao, UIValue.GetInstance().FriendHeJunDaoLv, UIValue.GetInstance().FriendHeJunDaoNum, addNeiRong[1], addNeiRong[1], 2013);
			break;
		case 8:
			GongnengSprite(2, 0);
			Panduan(UIValue.GetInstance().FriendLiBin, UIValue.GetInstance().FriendLiBinLv, UIValue.GetInstance().FriendLiBinNum, addNeiRong[2], addNeiRong[1], 2015);
			break;
		case 9:
			GongnengSprite(2, 5);
			Panduan(UIValue.GetInstance().FriendHuangJing, UIValue.GetInstance().FriendHuangJingLv, UIValue.GetInstance().FriendHuangJingNum, addNeiRong[2], addNeiRong[5], 2017);
			break;
		case 10:
			GongnengSprite(2, 4);
			Panduan(UIValue.GetInstance().FriendZhangBiao, UIValue.GetInstance().FriendZhangBiaoLv, UIValue.GetInstance().FriendZhangBiaoNum, addNeiRong[2], addNeiRong[4], 2019);
			break;
		case 11:
			GongnengSprite(2, 3);
			Panduan(UIValue.GetInstance().FriendXiaoMei, UIValue.GetInstance().FriendXiaoMeiLv, UIValue.GetInstance().FriendXiaoMeiNum, addNeiRong[2], addNeiRong[3], 2021);
			break;
		case 12:
			GongnengSprite(2, 4);
			Panduan(UIValue.GetInstance().FriendXiaoYan, UIValue.GetInstance().FriendXiaoYanLv, UIValue.GetInstance().FriendXiaoYanNum, addNeiRong[2], addNeiRong[4], 2023);
			break;
		case 13:
			GongnengSprite(2, 5);
			Panduan(UIValue.GetInstance().FriendWangKeYe, UIValue.GetInstance().FriendWangKeYeLv, UIValue.GetInstance().FriendWangKeYeNum, addNeiRong[2], addNeiRong[5], 2025);
			break;
		case 14:
			GongnengSprite(2, 5);
			Panduan(UIValue.GetInstance().FriendLiYong, UIValue.GetInstance().FriendLiYongLv, UIValue.GetInstance().FriendLiYongNum, addNeiRong[2], addNeiRong[5], 2027);
			break;
		case 15:
			GongnengSprite(2, 3);
			Panduan(UIValue.GetInstance().FriendXiaoYuan, UIValue.GetInstance().FriendXiaoYuanLv, UIValue.GetInstance().FriendXiaoYuanNum, addNeiRong[2], addNeiRong[3], 2029);
			break;
		case 16:
			GongnengSprite(2, 5);
			Panduan(UIValue.GetInstance().FriendXiaoLan, UIValue.GetInstance().FriendXiaoLanLv, UIValue.GetInstance().FriendXiaoLanNum, addNeiRong[2], addNeiRong[5], 2031);
			break;
		case 17:
			GongnengSprite(2, 5);
			Panduan(UIValue.GetInstance().FriendHuaMoSi, UIValue.GetInstance().FriendHuaMoSiLv, UIValue.GetInstance().FriendHuaMoSiNum, addNeiRong[2], addNeiRong[5], 2033);
			break;
		case 18:
			GongnengSprite(2, 5);
			Panduan(UIValue.GetInstance().FriendJingZhang, UIValue.GetInstance().FriendJingZhangLv, UIValue.GetInstance().FriendJingZhangNum, addNeiRong[2], addNeiRong[5], 2035);
			break;
		case 19:
			GongnengSprite(2, 1);
			Panduan(UIValue.GetInstance().FriendXiaoTian, UIValue.GetInstance().FriendXiaoTianLv, UIValue.GetInstance().FriendXiaoTianNum, addNeiRong[2], addNeiRong[1], 2037);
			break;
		}
	}

	/// <summary>
	/// The order matters only for display. BgStar sets the slider values and backgrounds, ShowDown
	/// sets the progress bar, ShowBtn sets the buttons, and Add writes the value labels.
	/// </summary>
	private void Panduan(int _id, int _lv, int _num, string _neirongUP, string _neirongDown, int _LoadID)
	{
		BgStar(_lv);
		ShowDown(_id, _lv, _num);
		ShowBtn(_id, _lv, _num);
		Add(_neirongUP, _neirongDown, _LoadID, _lv);
	}

	/// <summary>
	/// A level outside 1 to 5 matches no case and leaves sliders, backgrounds and stars as the
	/// previous frame set them.
	/// </summary>
	private void BgStar(int _lv)
	{
		switch (_lv)
		{
		case 1:
			slider_upSlider.value = 0.2f;
			slider_midSlider.value = 0.2f;
			sprite_bgLeft.spriteName = "1";
			sprite_bgRight.spriteName = "2";
			sprite_star1.enabled = true;
			sprite_star2.enabled = false;
			sprite_star3.enabled = false;
			sprite_star4.enabled = false;
			sprite_star5.enabled = false;
			break;
		case 2:
			slider_upSlider.value = 0.4f;
			slider_midSlider.value = 0.4f;
			sprite_bgLeft.spriteName = "3";
			sprite_bgRight.spriteName = "4";
			sprite_star1.enabled = true;
			sprite_star2.enabled = true;
			sprite_star3.enabled = false;
			sprite_star4.enabled = false;
			sprite_star5.enabled = false;
			break;
		case 3:
			slider_upSlider.value = 0.6f;
			slider_midSlider.value = 0.6f;
			sprite_bgLeft.spriteName = "5";
			sprite_bgRight.spriteName = "6";
			sprite_star1.enabled = true;
			sprite_star2.enabled = true;
			sprite_star3.enabled = true;
			sprite_star4.enabled = false;
			sprite_star5.enabled = false;
			break;
		case 4:
			slider_upSlider.value = 0.8f;
			slider_midSlider.value = 0.8f;
			sprite_bgLeft.spriteName = "7";
			sprite_bgRight.spriteName = "8";
			sprite_star1.enabled = true;
			sprite_star2.enabled = true;
			sprite_star3.enabled = true;
			sprite_star4.enabled = true;
			sprite_star5.enabled = false;
			break;
		case 5:
			slider_upSlider.value = 1f;
			slider_midSlider.value = 1f;
			// Level 5 reuses the level 4 background sprites. Only the fifth star and the full
			// slider value set it apart.
			sprite_bgLeft.spriteName = "7";
			sprite_bgRight.spriteName = "8";
			sprite_star1.enabled = true;
			sprite_star2.enabled = true;
			sprite_star3.enabled = true;
			sprite_star4.enabled = true;
			sprite_star5.enabled = true;
			break;
		}
	}

	/// <summary>
	/// The first index drives the small top icon and the top slider icon. The second drives the
	/// second small icon and the middle slider icon. Both are looked up in gongnengSprite.
	/// </summary>
	private void GongnengSprite(int _id1, int _id2)
	{
		sprite_gongneng1.spriteName = gongnengSprite[_id1];
		sprite_up.spriteName = gongnengSprite[_id1];
		sprite_gongneng2.spriteName = gongnengSprite[_id2];
		sprite_mid.spriteName = gongnengSprite[_id2];
	}

	/// <summary>
	/// Each label is a prefix plus the value FriendsAdd returns for this level, plus "%". The top
	/// row uses _LoadID and the middle row uses _LoadID + 1. For case 1, level 2 that is
	/// FriendsAdd(2, 2001) and FriendsAdd(2, 2002).
	/// </summary>
	private void Add(string _neirongUP, string _neirongDown, int _LoadID, int _lv)
	{
		label_up.text = _neirongUP + friendAdd.FriendsAdd(_lv, _LoadID) + "%";
		label_mid.text = _neirongDown + friendAdd.FriendsAdd(_lv, _LoadID + 1) + "%";
	}

	/// <summary>
	/// At level 5 or above the bar is emptied and labelled "Max". Below that the label is cleared
	/// and the bar shows _num divided by the threshold for this level.
	/// </summary>
	private void ShowDown(int _id, int _lv, int _num)
	{
		if (_lv >= 5)
		{
			label_down.text = "Max";
			slider_downSlider.value = 0f;
		}
		else
		{
			label_down.text = string.Empty;
			if (_id == 0)
			{
				// Both operands are cast to float so the ratio is fractional. For example, a count
				// of 3 against a threshold of 10 gives 0.3. This branch expects _lv between 1 and
				// 4, because it reads slot _lv - 1.
				slider_downSlider.value = (float)_num / (float)num_HeCheng[_lv - 1];
			}
			else
			{
				slider_downSlider.value = (float)_num / (float)num_LvUp[_lv - 1];
			}
		}
	}

	/// <summary>
	/// When _id is 0 only the jinjie button shows. Otherwise jinjie shows below level 5, and the
	/// on/off button depends on the three FriendKaCao slots.
	/// </summary>
	private void ShowBtn(int _id, int _lv, int _num)
	{
		if (_id == 0)
		{
			btn_onOroff.SetActive(false);
			btn_jinjie.SetActive(true);
		}
		else
		{
			if (_lv >= 5)
			{
				btn_jinjie.SetActive(false);
			}
			else
			{
				btn_jinjie.SetActive(true);
			}
			// Membership is checked before looking for an empty slot, so a friend already in a
			// slot gets the first label. If the friend is in no slot, the other label shows when
			// any slot holds 0. With all three slots taken by other friends, the button is hidden.
			if (UIValue.GetInstance().FriendKaCao1 == UIValue.GetInstance().ClickFriends || UIValue.GetInstance().FriendKaCao2 == UIValue.GetInstance().ClickFriends || UIValue.GetInstance().FriendKaCao3 == UIValue.GetInstance().ClickFriends)
			{
				label_btnLabel.text = "\u9000\u573a";
				btn_onOroff.SetActive(true);
			}
			else if (UIValue.GetInstance().FriendKaCao1 == 0 || UIValue.GetInstance().FriendKaCao2 == 0 || UIValue.GetInstance().FriendKaCao3 == 0)
			{
				label_btnLabel.text = "\u767b\u573a";
				btn_onOroff.SetActive(true);
			}
			else
			{
				btn_onOroff.SetActive(false);
			}
		}
	}
}
