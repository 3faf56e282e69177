/*
 * Drives a reward popup with a message label that shows either a row of up to five reward slots or
 * a single character picture. Awake caches the child widgets by hierarchy path and fills the
 * sprite-name table that the slots index with 1-based ids. ShowChouJiang or ShowOnFriend switches
 * to the slot panel and chooses which slots are visible. The ShowID methods then paint one slot
 * each from the public id and flag fields, while ShowHuodeJueSe switches to the character panel
 * instead. ShowChouJiang and ShowHuodeJueSe read the Mes text when they run, so set it first.
 */
using UnityEngine;

public class ShowJiangLiMenu : MonoBehaviour
{
	private UILabel messageLabel;

	private GameObject chouJiang;

	private UISprite huodeJuese;

	private UISprite Sprite1;
	private UISprite suiPianSprite1;

	private UISprite Sprite2;
	private UISprite suiPianSprite2;

	private UISprite Sprite3;
	private UISprite suiPianSprite3;

	private UISprite Sprite4;
	private UISprite suiPianSprite4;

	private UISprite Sprite5;
	private UISprite suiPianSprite5;

	/// <summary>
	/// Sprite names indexed by id minus one; its 24 entries make ids 1 to 24 valid for Show and
	/// ShowOnFriend.
	/// </summary>
	private string[] friendNameArrays;

	/// <summary>
	/// Message text read by ShowChouJiang and ShowHuodeJueSe; ShowOnFriend ignores it and takes its
	/// own message argument.
	/// </summary>
	public string Mes
	{
		get{return mess;}
		set{mess=value;}
	}
	private string mess;

	/// <summary>
	/// Each id/flag pair is read only when the matching ShowID method runs, so set both before
	/// calling it.
	/// </summary>
	public int id1;
	public bool isSuipain1;

	public int id2;
	public bool isSuipain2;
	
	public int id3;
	public bool isSuipain3;
	
	public int id4;
	public bool isSuipain4;
	
	public int id5;
	public bool isSuipain5;

	void Awake()
	{
		// Every Find path must exist under this object: Find returns null for a missing child, the
		// following GetComponent call then throws, and later fields stay unset.
		messageLabel = transform.Find ("Label_Message").GetComponent<UILabel> ();
		chouJiang = transform.Find ("jiangli_ChouJiang").gameObject;
		huodeJuese = transform.Find ("huode_juese").GetComponent<UISprite> ();

		Sprite1 = transform.Find ("jiangli_ChouJiang/Sprite1").GetComponent<UISprite> ();
		suiPianSprite1 = transform.Find ("jiangli_ChouJiang/Sprite1/Sprite").GetComponent<UISprite> ();
		Sprite2 = transform.Find ("jiangli_ChouJiang/Sprite2").GetComponent<UISprite> ();
		suiPianSprite2 = transform.Find ("jiangli_ChouJiang/Sprite2/Sprite").GetComponent<UISprite> ();
		Sprite3 = transform.Find ("jiangli_ChouJiang/Sprite3").GetComponent<UISprite> ();
		suiPianSprite3 = transform.Find ("jiangli_ChouJiang/Sprite3/Sprite").GetComponent<UISprite> ();
		Sprite4 = transform.Find ("jiangli_ChouJiang/Sprite4").GetComponent<UISprite> ();
		suiPianSprite4 = transform.Find ("jiangli_ChouJiang/Sprite4/Sprite").GetComponent<UISprite> ();
		Sprite5 = transform.Find ("jiangli_ChouJiang/Sprite5").GetComponent<UISprite> ();
		suiPianSprite5 = transform.Find ("jiangli_ChouJiang/Sprite5/Sprite").GetComponent<UISprite> ();
		friendNameArrays = new string[]
		{"xiaopang","xiaoyong","xiaozhi","xiaojing","xiaochuang","jiangmengxue","hejundao","libin",
			"huangjing","zhangbiao","xioamei","xiaoyan","wangkeye","liyong","xiaoyuan","xiaolan","huamosizhentan","jingzhang","xiaotian","coin","zuanshi","31","33","35"
		};
	}

	/// <summary>
	/// 是抽奖
	/// </summary>
	/// <param name="_isFive">If set to <c>true</c> _is five.</param>
	public void ShowChouJiang(bool _isFive)
	{
		messageLabel.text = mess;

		// Both panels share the message label; turning one on and the other off leaves only the
		// slot row visible.
		chouJiang.SetActive (true);
		huodeJuese.gameObject.SetActive (false);
		if (_isFive) {
			Sprite1.gameObject.SetActive(true);
			Sprite2.gameObject.SetActive(true);
			Sprite3.gameObject.SetActive(true);
			Sprite4.gameObject.SetActive(true);
			Sprite5.gameObject.SetActive(true);
		} else {
			// Single draw: only the middle slot is shown, so a one-item result is painted with
			// ShowID3 from id3 and isSuipain3.
			Sprite1.gameObject.SetActive(false);
			Sprite2.gameObject.SetActive(false);
			Sprite3.gameObject.SetActive(true);
			Sprite4.gameObject.SetActive(false);
			Sprite5.gameObject.SetActive(false);
		}
	}


	/// <summary>
	/// Paints slot 1 and shows its fragment overlay only when isSuipain1 is true; ShowID2 to
	/// ShowID5 do the same with their own slot and fields.
	/// </summary>
	public void ShowID1()
	{
		Show(id1,Sprite1);
		if (isSuipain1) {
			suiPianSprite1.enabled = true;
		} else {
			suiPianSprite1.enabled = false;
		}
	}

	public void ShowID2()
	{
		Show(id2,Sprite2);
		if (isSuipain2) {
			suiPianSprite2.enabled = true;
		} else {
			suiPianSprite2.enabled = false;
		}
	}

	public void ShowID3()
	{
		Show(id3,Sprite3);
		if (isSuipain3) {
			suiPianSprite3.enabled = true;
		} else {
			suiPianSprite3.enabled = false;
		}
	}

	public void ShowID4()
	{
		Show(id4,Sprite4);
		if (isSuipain4) {
			suiPianSprite4.enabled = true;
		} else {
			suiPianSprite4.enabled = false;
		}
	}

	public void ShowID5()
	{
		Show(id5,Sprite5);
		if (isSuipain5) {
			suiPianSprite5.enabled = true;
		} else {
			suiPianSprite5.enabled = false;
		}
	}

	private void Show(int _id,UISprite _sprite)
	{
		// Ids below 1 leave the slot's current sprite untouched; id 3, for example, selects table
		// index 2, and ids above 24 run past the table and throw.
		if (_id < 1) {
			return;
		}
		_sprite.spriteName = friendNameArrays [_id-1];
	}

	/// <summary>
	/// 获得角色
	/// </summary>
	/// <param name="_id">Character id.</param>
	public void ShowHuodeJueSe(int _id)
	{
		messageLabel.text=mess;

		chouJiang.SetActive (false);
		huodeJuese.gameObject.SetActive (true);
		// Ids 0 to 3 pick one of four sprite names; any other id still shows the character sprite,
		// keeping whatever name it had before.
		switch (_id) {
		case 0:
			huodeJuese.spriteName="zr";
			break;
		case 1:
			huodeJuese.spriteName="qq";
			break;
		case 2:
			huodeJuese.spriteName="nn";
			break;
		case 3:
			huodeJuese.spriteName="wd";
			break;

		default:
			break;
		}
	}


	/// <summary>
	/// 开启朋友礼包
	/// </summary>
	/// <param name="_message">Message.</param>
	public void ShowOnFriend(int _fridID,bool _isSuiPian,string _message)
	{
		messageLabel.text = _message;
		
		chouJiang.SetActive (true);
		huodeJuese.gameObject.SetActive (false);

		// Same layout as a single draw: only the middle slot is visible.
		Sprite1.gameObject.SetActive (false);
		Sprite2.gameObject.SetActive (false);
		Sprite3.gameObject.SetActive (true);
		Sprite4.gameObject.SetActive (false);
		Sprite5.gameObject.SetActive (false);

		// Unlike Show there is no lower bound here, so _fridID must be 1 to 24; 0 would read index
		// -1 and throw.
		Sprite3.spriteName = friendNameArrays [_fridID - 1];

		if (_isSuiPian) {
			suiPianSprite3.enabled = true;
		} else {
			suiPianSprite3.enabled = false;
		}
	}
}
