/*
 * Shows the VIP panel: the level, a join or upgrade prompt, the privilege values for the current
 * level, and the claimed state of three gifts. Start caches the child widgets, wires the buttons
 * to UISelect handlers when IsOnTouch is set, takes the privilege table from UIValue, and draws
 * once. Update redraws everything from UIValue every frame, but only while UIManager reports the
 * VIP screen as current.
 */
using UnityEngine;

public class VIP : MonoBehaviour {
	private UILabel vipLvLabel;                         //vip等级label
	private UILabel nextLvTakeLabel;                    //下一级需要label
	private UILabel tequanLabelAdd1;                    //特权label
	private UILabel tequanLabelAdd2;
	private UILabel tequanLabelAdd3;
	private UILabel tequanLabelAdd5;
	private UILabel tequanLabelAdd6;
	private UILabel tequanLabelAdd7;
	private UILabel tequanLabelAdd8;
	private UILabel tequanLabelAdd9;
	private UISprite vipLibao1;                         //礼包
	private UISprite vipLibao2;
	private UISprite vipLibao3;
	private UISprite btnSprite;                         //开通按钮


	
	/// <summary>
	/// Row VipLv-1 holds the values for that level. Its columns 0–7 feed the labels in field order.
	/// There is no tequan4 label, so column 3 goes to tequan5 and the later columns shift the same
	/// way.
	/// </summary>
	public int[,] tequanAddArrays;                      //特权增加

	private GameObject btnJihuo;
	private GameObject btnClose;
	private GameObject btnBox1;
	private GameObject btnBox2;
	private GameObject btnBox3;

	private MeshRenderer libaoTx1;
	private MeshRenderer libaoTx2;
	private MeshRenderer libaoTx3;




	void Start(){
		vipLvLabel=transform.Find("vipBg/title/LvLabel").GetComponent<UILabel>();
		nextLvTakeLabel=transform.Find("vipBg/SpriteBg/LabelCanUp").GetComponent<UILabel>();
		tequanLabelAdd1=transform.Find("vipBg/SpriteBg/Grid/tequan1/Label").GetComponent<UILabel>();
		tequanLabelAdd2=transform.Find("vipBg/SpriteBg/Grid/tequan2/Label").GetComponent<UILabel>();
		tequanLabelAdd3=transform.Find("vipBg/SpriteBg/Grid/tequan3/Label").GetComponent<UILabel>();
		tequanLabelAdd5=transform.Find("vipBg/SpriteBg/Grid/tequan5/Label").GetComponent<UILabel>();
		tequanLabelAdd6=transform.Find("vipBg/SpriteBg/Grid/tequan6/Label").GetComponent<UILabel>();
		tequanLabelAdd7=transform.Find("vipBg/SpriteBg/Grid/tequan7/Label").GetComponent<UILabel>();
		tequanLabelAdd8=transform.Find("vipBg/SpriteBg/Grid/tequan8/Label").GetComponent<UILabel>();
        tequanLabelAdd9=transform.Find("vipBg/SpriteBg/Grid/tequan9/Label").GetComponent<UILabel>();
		vipLibao1=transform.Find("vipBg/btn_libao1").GetComponent<UISprite>();
		vipLibao2=transform.Find("vipBg/btn_libao2").GetComponent<UISprite>();
		vipLibao3=transform.Find("vipBg/btn_libao3").GetComponent<UISprite>();
		btnSprite=transform.Find("vipBg/btn_vipLvUp/Sprite").GetComponent<UISprite>();

		libaoTx1=transform.Find ("vipBg/btn_libao1/tx").GetComponent<MeshRenderer> ();
		libaoTx2=transform.Find ("vipBg/btn_libao2/tx").GetComponent<MeshRenderer> ();
		libaoTx3=transform.Find ("vipBg/btn_libao3/tx").GetComponent<MeshRenderer> ();

		btnJihuo=transform.Find("vipBg/btn_vipLvUp").gameObject;
		btnClose=transform.Find("vipBg/btn_back").gameObject;
		btnBox1=transform.Find("vipBg/btn_libao1").gameObject;
		btnBox2=transform.Find("vipBg/btn_libao2").gameObject;
		btnBox3=transform.Find("vipBg/btn_libao3").gameObject;

		if(UIValue.GetInstance().IsOnTouch){
			InitEvent();
		}
		// This must be set before ShowVipMessage, which indexes it right away.
		tequanAddArrays = UIValue.GetInstance().TequanAddArrays;
		ShowVipMessage();
	}


	/// <summary>
	/// Gift effects are refreshed here rather than in Start, so the first frame on the VIP screen
	/// sets them.
	/// </summary>
	void Update(){
		if(UIManager._instance.nowUIShow==UIManager.NowUIShow.UIVip){
			ShowLibaoTx();
			ShowVipMessage();
		}
	}




	/// <summary>
	/// Each of the five buttons gets its own UISelect handler through GetUiSelect.
	/// </summary>
	void InitEvent(){
		UIEventListener.Get (btnJihuo).onClick=UIManager._instance.GetUiSelect.ClickVipOpenOrUp;
		UIEventListener.Get (btnClose).onClick=UIManager._instance.GetUiSelect.ClickVipClose;
		UIEventListener.Get (btnBox1).onClick=UIManager._instance.GetUiSelect.ClickVipLibao1;
		UIEventListener.Get (btnBox2).onClick=UIManager._instance.GetUiSelect.ClickVipLibao2;
		UIEventListener.Get (btnBox3).onClick=UIManager._instance.GetUiSelect.ClickVipLibao3;
	}



	void ShowVipMessage(){
		vipLvLabel.text=UIValue.GetInstance().VipLv.ToString();
		// VipNum 0 means not yet a member: the prompt offers joining and the button shows the
		// activate sprite. A member below VipMax is offered an upgrade, and at VipMax it reads as
		// max level.
		if(UIValue.GetInstance().VipNum==0){                           //没有是vip，现在充值
			// Joining and upgrading both quote the first entry of AllJiage with the Danwei unit
			// appended.
			nextLvTakeLabel.text="充值"+UIValue.GetInstance().AllJiage[0]+UIValue.GetInstance().Danwei+"成为VIP";
			btnSprite.spriteName="jihuoVIP";
		}else{                                                         //已经是VIP，现在充值检查是否已经最高级vip
			btnSprite.spriteName="3";
			if(UIValue.GetInstance().VipLv<UIValue.GetInstance().VipMax){
				nextLvTakeLabel.text="充值"+UIValue.GetInstance().AllJiage[0]+UIValue.GetInstance().Danwei+"升级VIP";
			}else{
				nextLvTakeLabel.text="已满级";
			}
		}
		// The row index requires VipLv to be at least 1 and no greater than the number of rows.
		// For example, VipLv 2 reads row 1, while VipLv 0 throws IndexOutOfRangeException.
		tequanLabelAdd1.text=tequanAddArrays[UIValue.GetInstance().VipLv-1,0].ToString();
		tequanLabelAdd2.text=tequanAddArrays[UIValue.GetInstance().VipLv-1,1].ToString();
		tequanLabelAdd3.text=tequanAddArrays[UIValue.GetInstance().VipLv-1,2].ToString();
		tequanLabelAdd5.text=tequanAddArrays[UIValue.GetInstance().VipLv-1,3].ToString();
		tequanLabelAdd6.text=tequanAddArrays[UIValue.GetInstance().VipLv-1,4].ToString();
		tequanLabelAdd7.text=tequanAddArrays[UIValue.GetInstance().VipLv-1,5].ToString();
		tequanLabelAdd8.text=tequanAddArrays[UIValue.GetInstance().VipLv-1,6].ToString();
        tequanLabelAdd9.text=tequanAddArrays[UIValue.GetInstance().VipLv-1,7].ToString();
		// A flag of 0 picks the first sprite name of each pair. Any other value picks the second.
		if(UIValue.GetInstance().VipLiabao1==0){
			vipLibao1.spriteName="5";
		}else{
			vipLibao1.spriteName="6";
		}
		if(UIValue.GetInstance().VipLiabao2==0){
			vipLibao2.spriteName="7";
		}else{
			vipLibao2.spriteName="8";
		}
		if(UIValue.GetInstance().VipLiabao3==0){
			vipLibao3.spriteName="9";
		}else{
			vipLibao3.spriteName="10";
		}
	}



	/// <summary>
	/// Each gift effect is hidden only when its flag equals exactly 1 and is shown for any other
	/// value.
	/// </summary>
	void ShowLibaoTx(){
		if(UIValue.GetInstance().VipLiabao1==1){
			libaoTx1.enabled=false;
		}else{
			libaoTx1.enabled=true;
		}
		if(UIValue.GetInstance().VipLiabao2==1){
			libaoTx2.enabled=false;
		}else{
			libaoTx2.enabled=true;
		}
		if(UIValue.GetInstance().VipLiabao3==1){
			libaoTx3.enabled=false;
		}else{
			libaoTx3.enabled=true;
		}
	}

}
