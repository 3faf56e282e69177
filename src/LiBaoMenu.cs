/*
 * Shows one selected pack panel. Awake caches the pack sprite, five pairs of price labels and two
 * buttons. Each time the object is enabled, OnEnable uses UIValue's NowClickLiBao to pick a sprite
 * name and show one of the five price rows. Start fills all five rows' texts once from the shared
 * price table. Unity runs Awake before the first OnEnable, so obj_jiage exists by the time
 * OnEnable indexes it.
 */
using UnityEngine;

public class LiBaoMenu : MonoBehaviour {

	private UISprite sprite_libao;
	/// <summary>
	/// Holds the five yuanJian label objects, indexed 0 to 4. Deactivating one also hides the
	/// xianjia label nested under it.
	/// </summary>
	private GameObject[] obj_jiage;
	private UILabel yuanJianLabel1;
	private UILabel xianjiaLabel1;
	private UILabel yuanJianLabel2;
	private UILabel xianjiaLabel2;
	private UILabel yuanJianLabel3;
	private UILabel xianjiaLabel3;
	private UILabel yuanJianLabel4;
	private UILabel xianjiaLabel4;
	private UILabel yuanJianLabel5;
	private UILabel xianjiaLabel5;
	private GameObject btnBuy;
	private GameObject btnClose;
	void Awake()
	{
		sprite_libao=base.transform.Find("Sprite_libao").GetComponent<UISprite>();
		yuanJianLabel1=base.transform.Find("Sprite_libao/Label_jiage1").GetComponent<UILabel>();
		xianjiaLabel1=base.transform.Find("Sprite_libao/Label_jiage1/xianjia").GetComponent<UILabel>();
		yuanJianLabel2=base.transform.Find("Sprite_libao/Label_jiage2").GetComponent<UILabel>();
		xianjiaLabel2=base.transform.Find("Sprite_libao/Label_jiage2/xianjia").GetComponent<UILabel>();
		yuanJianLabel3=base.transform.Find("Sprite_libao/Label_jiage3").GetComponent<UILabel>();
		xianjiaLabel3=base.transform.Find("Sprite_libao/Label_jiage3/xianjia").GetComponent<UILabel>();
		yuanJianLabel4=base.transform.Find("Sprite_libao/Label_jiage4").GetComponent<UILabel>();
		xianjiaLabel4=base.transform.Find("Sprite_libao/Label_jiage4/xianjia").GetComponent<UILabel>();
		yuanJianLabel5=base.transform.Find("Sprite_libao/Label_jiage5").GetComponent<UILabel>();
		xianjiaLabel5=base.transform.Find("Sprite_libao/Label_jiage5/xianjia").GetComponent<UILabel>();
		btnBuy=base.transform.Find("btn_Buy").gameObject;
		btnClose=base.transform.Find("btn_close").gameObject;
		// Click handlers are attached only when UIValue reports touch input. Otherwise this class
		// sets no click delegates on the buttons.
		if(UIValue.GetInstance().IsOnTouch)
		{
			InitEvent();
		}
		// Filled after the labels are found, so slot i holds the GameObject of price label i+1.
		obj_jiage=new GameObject[5];
		obj_jiage[0]=yuanJianLabel1.gameObject;
		obj_jiage[1]=yuanJianLabel2.gameObject;
		obj_jiage[2]=yuanJianLabel3.gameObject;
		obj_jiage[3]=yuanJianLabel4.gameObject;
		obj_jiage[4]=yuanJianLabel5.gameObject;
	}

	void OnEnable()
	{
		// Cases 0 and 1 both show row 0 with sprite "1". Case 4 pairs sprite "5" with row 3, and
		// case 5 pairs sprite "4" with row 4. Any other value leaves the sprite and the rows
		// untouched.
		switch(UIValue.GetInstance().NowClickLiBao)
		{
		case 0:
			sprite_libao.spriteName="1";
			// Every row is hidden first, so only the selected row stays active even if another
			// pack was shown on the last enable.
			for(int i=0;i<obj_jiage.Length;i++)
			{
				obj_jiage[i].SetActive(false);
			}
			obj_jiage[0].SetActive(true);
			break;
		case 1:
			sprite_libao.spriteName="1";
			for(int i=0;i<obj_jiage.Length;i++)
			{
				obj_jiage[i].SetActive(false);
			}
			obj_jiage[0].SetActive(true);
			break;
		case 2:
			sprite_libao.spriteName="2";
			for(int i=0;i<obj_jiage.Length;i++)
			{
				obj_jiage[i].SetActive(false);
			}
			obj_jiage[1].SetActive(true);
			break;
		case 3:
			sprite_libao.spriteName="3";
			for(int i=0;i<obj_jiage.Length;i++)
			{
				obj_jiage[i].SetActive(false);
			}
			obj_jiage[2].SetActive(true);
			break;
		case 4:
			sprite_libao.spriteName="5";
			for(int i=0;i<obj_jiage.Length;i++)
			{
				obj_jiage[i].SetActive(false);
			}
			obj_jiage[3].SetActive(true);
			break;
		case 5:
			sprite_libao.spriteName="4";
			for(int i=0;i<obj_jiage.Length;i++)
			{
				obj_jiage[i].SetActive(false);
			}
			obj_jiage[4].SetActive(true);
			break;
		default:
			break;
		}
	}

	// Use this for initialization
	void Start () {
		// Runs only once, so the price texts are not refreshed when the panel is enabled again
		// later.
		Change();
	}
	
	// Update is called once per frame
	void Update () {

	}

	private void InitEvent()
	{
		// Uses assignment rather than +=, so any delegate already set on these buttons' onClick is
		// replaced.
		UIEventListener.Get(btnBuy).onClick=UIManager._instance.GetUiSelect.ClickLiBaoBuy;
		UIEventListener.Get(btnClose).onClick=UIManager._instance.GetUiSelect.ClickLiBaoClose;
	}

	private void Change()
	{
		yuanJianLabel1.text="仅需";
		// Row n reads AllJiage[n] for n from 1 to 5, so the table needs at least six entries, and
		// index 0 is not read here. Because the result is assigned to text, the + joins the price
		// and Danwei as a string.
		xianjiaLabel1.text=UIValue.GetInstance().AllJiage[1]+UIValue.GetInstance().Danwei;
		yuanJianLabel2.text="仅需";
		xianjiaLabel2.text=UIValue.GetInstance().AllJiage[2]+UIValue.GetInstance().Danwei;
		yuanJianLabel3.text="仅需";
		xianjiaLabel3.text=UIValue.GetInstance().AllJiage[3]+UIValue.GetInstance().Danwei;
		yuanJianLabel4.text="仅需";
		xianjiaLabel4.text=UIValue.GetInstance().AllJiage[4]+UIValue.GetInstance().Danwei;
		yuanJianLabel5.text="仅需";
		xianjiaLabel5.text=UIValue.GetInstance().AllJiage[5]+UIValue.GetInstance().Danwei;
	}
}
