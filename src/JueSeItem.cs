/*
 * Fills a character detail panel from the shared UIValue singleton and the ReadJueSeAdd and
 * ReadJueSe lookups, keyed by the index in UIValue.NowShowPlayer. Start caches widgets found under
 * this object and under the leftBar of its grandparent. Both Start and Update then call ShowAll,
 * so the panel is redrawn every frame and follows any change to the shown index, ownership flags
 * or levels. ShowUp sets the name sprite, hearts, level text, prices and which purchase or
 * level-up controls are visible. ShowAdd writes the bonus percentages and the five ability sliders
 * and labels.
 */
using UnityEngine;

public class JueSeItem : MonoBehaviour 
{
	private UISprite sprite_Name;
	/// <summary>
	/// Four fixed heart objects under Sprite_Hp; ShowUp switches on a prefix of them whose length
	/// depends on the shown character.
	/// </summary>
	private GameObject[] xinObjArrays;
	private UILabel label_lv;
	private UILabel label_scoreAdd;
	private UILabel label_coinAdd;
	private GameObject scoreNextObj;
	private GameObject coinNextObj;
	/// <summary>
	/// Each slider is paired with the label on its own child Label_time; ShowAdd fills both from
	/// the same ReadJueSe value.
	/// </summary>
	private UISlider slider_CiTie;
	private UILabel label_CiTiemessage;
	private UISlider slider_ChongCi;
	private UILabel label_ChongCiemessage;
	private UISlider slider_Big;
	private UILabel label_Bigmessage;
	private UISlider slider_FuQiao;
	private UILabel label_FuQiaomessage;
	private UISlider slider_FlyCoin;
	private UILabel label_FlyCoinmessage;
	/// <summary>
	/// This and the following button objects sit outside this panel, reached through the
	/// grandparent's leftBar, so the panel only works when placed two levels below that object.
	/// </summary>
	private GameObject buyBtnObj;
	private UILabel label_buyTakeNum;
	private GameObject lvUpBtnObj;
	private UISprite sprite_yijianMax;
	private GameObject noMaxObj;
	private UILabel label_lvUpTakeNum;
	private GameObject maxObj;

	/// <summary>
	/// Every path must exist in the hierarchy: Transform.Find returns null for a missing child, and
	/// the chained .gameObject or GetComponent then throws before ShowAll runs.
	/// </summary>
	void Start () 
	{
		xinObjArrays = new GameObject[4];
		xinObjArrays[0] = transform.Find("Sprite_Hp/Sprite_hp1").gameObject;
		xinObjArrays[1] = transform.Find("Sprite_Hp/Sprite_hp2").gameObject;
		xinObjArrays[2] = transform.Find("Sprite_Hp/Sprite_hp3").gameObject;
		xinObjArrays[3] = transform.Find("Sprite_Hp/Sprite_hp4").gameObject;
		sprite_Name = transform.Find("Sprite_Name").GetComponent<UISprite>();
		label_lv = transform.Find("Label_lv/Label_lvNum").GetComponent<UILabel>();
		label_scoreAdd = transform.Find("Label_ScoreAdd/Label_ScoreAddNum").GetComponent<UILabel>();
		label_coinAdd = transform.Find("Label_CoinAdd/Label_CoinAddNum").GetComponent<UILabel>();
		scoreNextObj = transform.Find("Label_ScoreAdd/Label_Next").gameObject;
		coinNextObj = transform.Find("Label_CoinAdd/Label_Next").gameObject;
		slider_CiTie = transform.Find("Sprite_ciTie/Sprite_JinduBg").GetComponent<UISlider>();
		label_CiTiemessage = transform.Find("Sprite_ciTie/Sprite_JinduBg/Label_time").GetComponent<UILabel>();
		slider_ChongCi = transform.Find("Sprite_chongCi/Sprite_JinduBg").GetComponent<UISlider>();
		label_ChongCiemessage = transform.Find("Sprite_chongCi/Sprite_JinduBg/Label_time").GetComponent<UILabel>();
		slider_Big = transform.Find("Sprite_big/Sprite_JinduBg").GetComponent<UISlider>();
		label_Bigmessage = transform.Find("Sprite_big/Sprite_JinduBg/Label_time").GetComponent<UILabel>();
		slider_FuQiao = transform.Find("Sprite_fuQiao/Sprite_JinduBg").GetComponent<UISlider>();
		label_FuQiaomessage = transform.Find("Sprite_fuQiao/Sprite_JinduBg/Label_time").GetComponent<UILabel>();
		slider_FlyCoin = transform.Find("Sprite_flyCoin/Sprite_JinduBg").GetComponent<UISlider>();
		label_FlyCoinmessage = transform.Find("Sprite_flyCoin/Sprite_JinduBg/Label_time").GetComponent<UILabel>();
		// The leftBar paths match the buttons JueSeMenu wires to click handlers, so this panel
		// decides which of those buttons are visible.
		buyBtnObj = transform.parent.parent.transform.Find("leftBar/noHave_ShowBtn").gameObject;
		label_buyTakeNum = transform.parent.parent.transform.Find("leftBar/noHave_ShowBtn/btn_lvUp/Label_jiage").GetComponent<UILabel>();
		lvUpBtnObj = transform.parent.parent.transform.Find("leftBar/have_ShowBtn").gameObject;
		sprite_yijianMax = transform.parent.parent.transform.Find("leftBar/have_ShowBtn/btn_buyOrUse/Sprite").GetComponent<UISprite>();
		noMaxObj = transform.parent.parent.transform.Find("leftBar/have_ShowBtn/btn_lvUp/noMax").gameObject;
		label_lvUpTakeNum = transform.parent.parent.transform.Find("leftBar/have_ShowBtn/btn_lvUp/noMax/Label_jiage").GetComponent<UILabel>();
		maxObj = transform.parent.parent.transform.Find("leftBar/have_ShowBtn/btn_lvUp/Max").gameObject;
		// Draws once right away so the first frame shows current data rather than the scene
		// defaults.
		ShowAll();
	}

	/// <summary>
	/// Redraws every frame instead of on change, so nothing else has to notify this panel when
	/// UIValue is updated.
	/// </summary>
	void Update () 
	{
		ShowAll();
	}

	private void ShowAll()
	{
		ShowUp();
		ShowAdd();
	}

	/// <summary>
	/// Switches the sprite on the owned-character button and resizes it to match; only a level of
	/// exactly 5 picks the first sprite and its 93 by 38 size.
	/// </summary>
	private void MaxLvBtn(int _lv)
	{
		if (_lv == 5)
		{
			sprite_yijianMax.spriteName = "ymj";
			sprite_yijianMax.SetDimensions(93, 38);
		}
		else
		{
			sprite_yijianMax.spriteName = "yjmj";
			sprite_yijianMax.SetDimensions(154, 42);
		}
	}
	/// <summary>
	/// The four cases share one shape and differ only in sprite names, prices, heart count and
	/// which UIValue level and ownership fields they read; an index outside 0 to 3 matches no case
	/// and leaves every widget as it was.
	/// </summary>
	private void ShowUp()
	{
		switch (UIValue.GetInstance().NowShowPlayer)
		{
		case 0:
			sprite_Name.spriteName = "4";
			// Level-up price rises linearly from level 1; for example JueSe1Lv 3 gives 2000 + 2 *
			// 10000 = 22000.
			label_lvUpTakeNum.text = (2000 + (UIValue.GetInstance().JueSe1Lv - 1) * 10000) + "";
			// Hearts 0 and 1 are shown and 2 and 3 hidden, so this character shows two of the
			// four.
			for (int i = 0; i < 2; i++)
			{
				xinObjArrays[i].SetActive(true);
			}
			xinObjArrays[2].SetActive(false);
			xinObjArrays[3].SetActive(false);
			label_lv.text = UIValue.GetInstance().JueSe1Lv + "/5";
			// An ownership flag of 1 means owned; any other value is treated as not owned and
			// shows the purchase button instead.
			if (UIValue.GetInstance().JueSe1 == 1)
			{
				buyBtnObj.SetActive(false);
				lvUpBtnObj.SetActive(true);
				// At level 5 or above the Max marker replaces the price and the Next hints are
				// hidden, since there is no further level to preview.
				if (UIValue.GetInstance().JueSe1Lv >= 5)
				{
					maxObj.SetActive(true);
					noMaxObj.SetActive(false);
					scoreNextObj.SetActive(false);
					coinNextObj.SetActive(false);
				}
				else
				{
					noMaxObj.SetActive(true);
					maxObj.SetActive(false);
					scoreNextObj.SetActive(true);
					coinNextObj.SetActive(true);
				}
				MaxLvBtn(UIValue.GetInstance().JueSe1Lv);
			}
			else
			{
				// Unowned characters also hide the Next hints, because no level-up is offered.
				buyBtnObj.SetActive(true);
				lvUpBtnObj.SetActive(false);
				scoreNextObj.SetActive(false);
				coinNextObj.SetActive(false);
			}
			break;
		case 1:
			sprite_Name.spriteName = "2";
			label_buyTakeNum.text = "499";
			// Same formula with a larger base and step; JueSe2Lv 2 gives 3000 + 1 * 20000 = 23000.
			label_lvUpTakeNum.text = (3000 + (UIValue.GetInstance().JueSe2Lv - 1) * 20000) + "";
			for (int i = 0; i < 3; i++)
			{
				xinObjArrays[i].SetActive(true);
			}
			xinObjArrays[3].SetActive(false);
			label_lv.text = UIValue.GetInstance().JueSe2Lv + "/5";
			if (UIValue.GetInstance().JueSe2 == 1)
			{
				buyBtnObj.SetActive(false);
				lvUpBtnObj.SetActive(true);
				if (UIValue.GetInstance().JueSe2Lv >= 5)
				{
					maxObj.SetActive(true);
					noMaxObj.SetActive(false);
					scoreNextObj.SetActive(false);
					coinNextObj.SetActive(false);
				}
				else
				{
					noMaxObj.SetActive(true);
					maxObj.SetActive(false);
					scoreNextObj.SetActive(true);
					coinNextObj.SetActive(true);
				}
				MaxLvBtn(UIValue.GetInstance().JueSe2Lv);
			}
			else
			{
				buyBtnObj.SetActive(true);
				lvUpBtnObj.SetActive(false);
				scoreNextObj.SetActive(false);
				coinNextObj.SetActive(false);
			}
			break;
		case 2:
			sprite_Name.spriteName = "5";
			label_buyTakeNum.text = "799";
			label_lvUpTakeNum.text = (5000 + (UIValue.GetInstance().JueSe3Lv - 1) * 30000) + "";
			for (int i = 0; i < 3; i++)
			{
				xinObjArrays[i].SetActive(true);
			}
			xinObjArrays[3].SetActive(false);
			label_lv.text = UIValue.GetInstance().JueSe3Lv + "/5";
			if (UIValue.GetInstance().JueSe3 == 1)
			{
				buyBtnObj.SetActive(false);
				lvUpBtnObj.SetActive(true);
				if (UIValue.GetInstance().JueSe3Lv >= 5)
				{
					maxObj.SetActive(true);
					noMaxObj.SetActive(false);
					scoreNextObj.SetActive(false);
					coinNextObj.SetActive(false);
				}
				else
				{
					noMaxObj.SetActive(true);
					maxObj.SetActive(false);
					scoreNextObj.SetActive(true);
					coinNextObj.SetActive(true);
				}
				MaxLvBtn(UIValue.GetInstance().JueSe3Lv);
			}
			else
			{
				buyBtnObj.SetActive(true);
				lvUpBtnObj.SetActive(false);
				scoreNextObj.SetActive(false);
				coinNextObj.SetActive(false);
			}
			break;
		case 3:
			sprite_Name.spriteName = "3";
			label_buyTakeNum.text = "1099";
			// JueSe4Lv 5 gives 9000 + 4 * 40000 = 169000, though at that level the price label
			// sits under the hidden noMax object.
			label_lvUpTakeNum.text = (9000 + (UIValue.GetInstance().JueSe4Lv - 1) * 40000) + "";
			// All four hearts are shown, so this case needs no SetActive(false) calls.
			for (int i = 0; i < 4; i++)
			{
				xinObjArrays[i].SetActive(true);
			}
			label_lv.text = UIValue.GetInstance().JueSe4Lv + "/5";
			if (UIValue.GetInstance().JueSe4 == 1)
			{
				buyBtnObj.SetActive(false);
				lvUpBtnObj.SetActive(true);
				if (UIValue.GetInstance().JueSe4Lv >= 5)
				{
					maxObj.SetActive(true);
					noMaxObj.SetActive(false);
					scoreNextObj.SetActive(false);
					coinNextObj.SetActive(false);
				}
				else
				{
					noMaxObj.SetActive(true);
					maxObj.SetActive(false);
					scoreNextObj.SetActive(true);
					coinNextObj.SetActive(true);
				}
				MaxLvBtn(UIValue.GetInstance().JueSe4Lv);
			}
			else
			{
				buyBtnObj.SetActive(true);
				lvUpBtnObj.SetActive(false);
				scoreNextObj.SetActive(false);
				coinNextObj.SetActive(false);
			}
			break;
		}
	}

	/// <summary>
	/// Every value is looked up again from the two readers by the shown index, with 1 and 2
	/// selecting the score and coin bonuses and 1 to 5 selecting the five timed values.
	/// </summary>
	private void ShowAdd()
	{
		label_scoreAdd.text = ReadJueSeAdd.GetInstance().JueSeAdd(UIValue.GetInstance().NowShowPlayer, 1) + "%";
		label_coinAdd.text = ReadJueSeAdd.GetInstance().JueSeAdd(UIValue.GetInstance().NowShowPlayer, 2) + "%";
		// Each slider fill is the raw value divided by a fixed divisor; a value of 6 with divisor
		// 12 gives 0.5, half the bar.
		slider_CiTie.value = ReadJueSe.GetInstance().JueSeTime(UIValue.GetInstance().NowShowPlayer, 1) / 12f;
		slider_ChongCi.value = ReadJueSe.GetInstance().JueSeTime(UIValue.GetInstance().NowShowPlayer, 2) / 18f;
		slider_Big.value = ReadJueSe.GetInstance().JueSeTime(UIValue.GetInstance().NowShowPlayer, 3) / 12f;
		slider_FuQiao.value = ReadJueSe.GetInstance().JueSeTime(UIValue.GetInstance().NowShowPlayer, 4) / 12f;
		slider_FlyCoin.value = ReadJueSe.GetInstance().JueSeTime(UIValue.GetInstance().NowShowPlayer, 5) / 80f;
		// The labels print the same unscaled value the slider divides, with a seconds suffix, or a
		// percent sign for the fifth entry.
		label_CiTiemessage.text = "磁铁时间" + ReadJueSe.GetInstance().JueSeTime(UIValue.GetInstance().NowShowPlayer, 1) + "秒";
		label_ChongCiemessage.text = "冲刺时间" + ReadJueSe.GetInstance().JueSeTime(UIValue.GetInstance().NowShowPlayer, 2) + "秒";
		label_Bigmessage.text = "变大时效" + ReadJueSe.GetInstance().JueSeTime(UIValue.GetInstance().NowShowPlayer, 3) + "秒";
		label_FuQiaomessage.text = "浮桥时间" + ReadJueSe.GetInstance().JueSeTime(UIValue.GetInstance().NowShowPlayer, 4) + "秒";
		label_FlyCoinmessage.text = "飞币爆率" + ReadJueSe.GetInstance().JueSeTime(UIValue.GetInstance().NowShowPlayer, 5) + "%";
	}
}
