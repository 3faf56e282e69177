/*
 * Drives the character selection screen: it shows currency and stamina totals, the large character
 * image, a three-portrait carousel with lock icons, and a hint sprite. It reads and writes the
 * shared UIValue singleton: OnEnable resets the shown index to the one in use, and every frame
 * PanDuanYiJianMax makes the shown character the one in use whenever it is owned. Start caches
 * widgets, optionally wires click handlers to UIManager's UISelect, and builds the per-character
 * image tables that ShowAll indexes by NowShowPlayer. Update then redraws everything each frame,
 * so changes made by the click handlers appear on the next frame.
 */
using UnityEngine;

public class JueSeMenu : MonoBehaviour 
{
	private UILabel label_coinNum;
	private UILabel label_zuanShiNum;
	private UILabel label_tiliNum;
	private GameObject sprite_Use;
	private UISprite sprite_player;
	private UISprite sprite_showTouXiang;
	private UISprite sprite_showTouXiangSuo;
	private UISprite sprite_leftTouXiang;
	private UISprite sprite_leftTouXiangSuo;
	private UISprite sprite_rightTouXiang;
	private UISprite sprite_rightTouXiangSuo;
	private UISprite tishiSprite;
	/// <summary>
	/// Indexed by NowShowPlayer, so both arrays must keep four entries in character order; an index
	/// outside 0 to 3 throws in ShowAll.
	/// </summary>
	private string[] jueseSpriteArrays;
	/// <summary>
	/// Width and height for each character image, cast to int in ShowAll and passed to
	/// SetDimensions.
	/// </summary>
	private Vector2[] jueseVec2;

	private GameObject[] btnArrays;
	/// <summary>
	/// Runs each time the screen is enabled, so browsing always starts at the character currently
	/// in use.
	/// </summary>
	void OnEnable()
	{
		UIValue.GetInstance().NowShowPlayer = UIValue.GetInstance().NowUsePlayer;
	}
	void Start () 
	{
		label_coinNum = transform.Find("upBar/coinBg/coinNumLabel").GetComponent<UILabel>();
		label_zuanShiNum = transform.Find("upBar/zuanshiBg/zuanshiNumLabel").GetComponent<UILabel>();
		label_tiliNum = transform.Find("upBar/tiliBg/tiliNumLabel").GetComponent<UILabel>();
		sprite_Use = transform.Find("leftBar/btn_yiJianMax").gameObject;
		sprite_player = transform.Find("leftBar/juese").GetComponent<UISprite>();
		sprite_showTouXiang = transform.Find("leftBar/TouXiangMid").GetComponent<UISprite>();
		sprite_showTouXiangSuo = transform.Find("leftBar/TouXiangMid/Sprite_Suo").GetComponent<UISprite>();
		sprite_leftTouXiang = transform.Find("leftBar/TouXiangLeft").GetComponent<UISprite>();
		sprite_leftTouXiangSuo = transform.Find("leftBar/TouXiangLeft/Sprite_Suo").GetComponent<UISprite>();
		sprite_rightTouXiang = transform.Find("leftBar/TouXianRight").GetComponent<UISprite>();
		sprite_rightTouXiangSuo = transform.Find("leftBar/TouXianRight/Sprite_Suo").GetComponent<UISprite>();
		tishiSprite = transform.Find("leftBar/tishi_sprite").GetComponent<UISprite>();
		// Indexes 0 to 10 map one to one onto the handlers assigned in InitEvent; index 5 is the
		// same object as sprite_player, so the large image is also clickable.
		btnArrays = new GameObject[11];
		btnArrays[0] = transform.Find("upBar/coinBg/btn_coinAdd").gameObject;
		btnArrays[1] = transform.Find("upBar/zuanshiBg/btn_zuanshiAdd").gameObject;
		btnArrays[2] = transform.Find("upBar/tiliBg/btn_tiliAdd").gameObject;
		btnArrays[3] = transform.Find("upBar/btn_back").gameObject;
		btnArrays[4] = transform.Find("leftBar/btn_skill").gameObject;
		btnArrays[5] = transform.Find("leftBar/juese").gameObject;
		btnArrays[6] = transform.Find("leftBar/btn_left").gameObject;
		btnArrays[7] = transform.Find("leftBar/btn_right").gameObject;
		btnArrays[8] = transform.Find("leftBar/have_ShowBtn/btn_buyOrUse").gameObject;
		btnArrays[9] = transform.Find("leftBar/have_ShowBtn/btn_lvUp").gameObject;
		btnArrays[10] = transform.Find("leftBar/noHave_ShowBtn/btn_lvUp").gameObject;
		// Click handlers are attached only when this flag is set at Start; if it is off then,
		// these buttons get no handler from this class.
		if (UIValue.GetInstance().IsOnTouch)
		{
			InitEvent();
		}
		// Set after the Find calls but before ShowAll, which is the first reader of these arrays.
		jueseSpriteArrays = new string[]{"27", "29", "28", "26"};
		jueseVec2 = new Vector2[] {new Vector2(231, 407), new Vector2(178, 411), new Vector2(274, 405), new Vector2(244, 400)};
		ShowAll();
	}
	
	/// <summary>
	/// ShowAll must run before Update returns on the first frame after Start; both rely on the
	/// arrays filled there.
	/// </summary>
	void Update () 
	{
		ShowAll();
		ShowTiShiMes();
	}

	/// <summary>
	/// Assigning onClick replaces any handler already on the listener rather than adding one.
	/// </summary>
	private void InitEvent()
	{
		UIEventListener.Get(btnArrays[0]).onClick = UIManager._instance.GetUiSelect.ClickJueSeCoin;
		UIEventListener.Get(btnArrays[1]).onClick = UIManager._instance.GetUiSelect.ClickJueSeZuanShi;
		UIEventListener.Get(btnArrays[2]).onClick = UIManager._instance.GetUiSelect.ClickJueSeTili;
		UIEventListener.Get(btnArrays[3]).onClick = UIManager._instance.GetUiSelect.ClickJueSeClose;
		UIEventListener.Get(btnArrays[4]).onClick = UIManager._instance.GetUiSelect.ClickJueSeSkill;
		UIEventListener.Get(btnArrays[5]).onClick = UIManager._instance.GetUiSelect.ClickJueSeShow;
		UIEventListener.Get(btnArrays[6]).onClick = UIManager._instance.GetUiSelect.ClickJueSeLeft;
		UIEventListener.Get(btnArrays[7]).onClick = UIManager._instance.GetUiSelect.ClickJueSeRight;
		UIEventListener.Get(btnArrays[8]).onClick = UIManager._instance.GetUiSelect.ClickJueSeYijianMax;
		UIEventListener.Get(btnArrays[9]).onClick = UIManager._instance.GetUiSelect.ClickJueSeLvUp;
		UIEventListener.Get(btnArrays[10]).onClick = UIManager._instance.GetUiSelect.ClickJueSeBuy;
	}

	/// <summary>
	/// The hint sprite is visible only while UISelect.btn_num is 4, 5 or 6, and hidden for any
	/// other value.
	/// </summary>
	private void ShowTiShiMes()
	{
		if (UISelect.btn_num == 6 || UISelect.btn_num == 5 || UISelect.btn_num == 4)
		{
			tishiSprite.enabled = true;
		}
		else
		{
			tishiSprite.enabled = false;
		}
	}
	/// <summary>
	/// Refreshes the top bar, then the character image and size for the shown index, then the use
	/// button and carousel.
	/// </summary>
	private void ShowAll()
	{
		label_coinNum.text = UIValue.GetInstance().AllCoin.ToString();
		label_zuanShiNum.text = UIValue.GetInstance().AllZuanshi.ToString();
		// Stamina is shown as current over total, for example 3/10.
		label_tiliNum.text = UIValue.GetInstance().NowTili + "/" + UIValue.GetInstance().AllTili;
		sprite_player.spriteName = jueseSpriteArrays[UIValue.GetInstance().NowShowPlayer];
		sprite_player.SetDimensions((int)jueseVec2[UIValue.GetInstance().NowShowPlayer].x, (int)jueseVec2[UIValue.GetInstance().NowShowPlayer].y);
		PanDuanYiJianMax();
		PanDuanTouXiang();
	}

	/// <summary>
	/// Besides toggling the button, this writes UIValue: when the shown character's flag is 1,
	/// NowUsePlayer is set to the shown index, so moving to an owned character selects it for use;
	/// an unowned one leaves NowUsePlayer unchanged.
	/// </summary>
	private void PanDuanYiJianMax()
	{
		switch (UIValue.GetInstance().NowShowPlayer)
		{
		case 0:
			if (UIValue.GetInstance().JueSe1 == 1)
			{
				sprite_Use.SetActive(true);
				if (UIValue.GetInstance().NowUsePlayer != 0)
				{
					UIValue.GetInstance().NowUsePlayer = 0;
				}
			}
			else
			{
				sprite_Use.SetActive(false);
			}
			break;
		case 1:
			if (UIValue.GetInstance().JueSe2 == 1)
			{
				sprite_Use.SetActive(true);
				if (UIValue.GetInstance().NowUsePlayer != 1)
				{
					UIValue.GetInstance().NowUsePlayer = 1;
				}
			}
			else
			{
				sprite_Use.SetActive(false);
			}
			break;
		case 2:
			if (UIValue.GetInstance().JueSe3 == 1)
			{
				sprite_Use.SetActive(true);
				if (UIValue.GetInstance().NowUsePlayer != 2)
				{
					UIValue.GetInstance().NowUsePlayer = 2;
				}
			}
			else
			{
				sprite_Use.SetActive(false);
			}
			break;
		case 3:
			if (UIValue.GetInstance().JueSe4 == 1)
			{
				sprite_Use.SetActive(true);
				if (UIValue.GetInstance().NowUsePlayer != 3)
				{
					UIValue.GetInstance().NowUsePlayer = 3;
				}
			}
			else
			{
				sprite_Use.SetActive(false);
			}
			break;
		}
	}

	/// <summary>
	/// Each character keeps one portrait name: 0 zr, 1 qq, 2 nn, 3 wd. The left slot shows index
	/// (shown + 1) mod 4 and the right slot (shown + 3) mod 4, and each lock icon is hidden exactly
	/// when that slot's character flag is 1.
	/// </summary>
	private void PanDuanTouXiang()
	{
		switch (UIValue.GetInstance().NowShowPlayer)
		{
		case 0:
			// For shown index 0 the left slot is character 1 and the right slot is character 3, so
			// the locks below read JueSe2 and JueSe4.
			sprite_leftTouXiang.spriteName = "qq";
			sprite_showTouXiang.spriteName = "zr";
			sprite_rightTouXiang.spriteName = "wd";
			if (UIValue.GetInstance().JueSe1 == 1)
			{
				sprite_showTouXiangSuo.enabled = false;
			}
			else
			{
				sprite_showTouXiangSuo.enabled = true;
			}

			if (UIValue.GetInstance().JueSe2 == 1)
			{
				sprite_leftTouXiangSuo.enabled = false;
			}
			else
			{
				sprite_leftTouXiangSuo.enabled = true;
			}
			
			if (UIValue.GetInstance().JueSe4 == 1)
			{
				sprite_rightTouXiangSuo.enabled = false;
			}
			else
			{
				sprite_rightTouXiangSuo.enabled = true;
			}
			break;
			
		case 1:
			// Shown index 1 places character 2 on the left and character 0 on the right, hence
			// JueSe3 and JueSe1 below.
			sprite_leftTouXiang.spriteName = "nn";
			sprite_showTouXiang.spriteName = "qq";
			sprite_rightTouXiang.spriteName = "zr";
			if (UIValue.GetInstance().JueSe2 == 1)
			{
				sprite_showTouXiangSuo.enabled = false;
			}
			else
			{
				sprite_showTouXiangSuo.enabled = true;
			}
			
			if (UIValue.GetInstance().JueSe3 == 1)
			{
				sprite_leftTouXiangSuo.enabled = false;
			}
			else
			{
				sprite_leftTouXiangSuo.enabled = true;
			}
			
			if (UIValue.GetInstance().JueSe1 == 1)
			{
				sprite_rightTouXiangSuo.enabled = false;
			}
			else
			{
				sprite_rightTouXiangSuo.enabled = true;
			}
			break;
			
		case 2:
			sprite_leftTouXiang.spriteName = "wd";
			sprite_showTouXiang.spriteName = "nn";
			sprite_rightTouXiang.spriteName = "qq";
			if (UIValue.GetInstance().JueSe3 == 1)
			{
				sprite_showTouXiangSuo.enabled = false;
			}
			else
			{
				sprite_showTouXiangSuo.enabled = true;
			}
			
			if (UIValue.GetInstance().JueSe4 == 1)
			{
				sprite_leftTouXiangSuo.enabled = false;
			}
			else
			{
				sprite_leftTouXiangSuo.enabled = true;
			}
			
			if (UIValue.GetInstance().JueSe2 == 1)
			{
				sprite_rightTouXiangSuo.enabled = false;
			}
			else
			{
				sprite_rightTouXiangSuo.enabled = true;
			}
			break;
			
		case 3:
			sprite_leftTouXiang.spriteName = "zr";
			sprite_showTouXiang.spriteName = "wd";
			sprite_rightTouXiang.spriteName = "nn";
			if (UIValue.GetInstance().JueSe4 == 1)
			{
				sprite_showTouXiangSuo.enabled = false;
			}
			else
			{
				sprite_showTouXiangSuo.enabled = true;
			}
			
			if (UIValue.GetInstance().JueSe1 == 1)
			{
				sprite_leftTouXiangSuo.enabled = false;
			}
			else
			{
				sprite_leftTouXiangSuo.enabled = true;
			}

			if (UIValue.GetInstance().JueSe3 == 1)
			{
				sprite_rightTouXiangSuo.enabled = false;
			}
			else
			{
				sprite_rightTouXiangSuo.enabled = true;
			}
			break;
		}
	}
}
