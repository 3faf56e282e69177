/*
 * Drives the daily sign-in panel. Start finds its child objects, wires the buttons to UISelect
 * handlers, and draws the current state. Update then redraws the state from UIValue every frame,
 * but only while UIManager reports the sign-in screen as current. Once today's sign-in is
 * recorded, a five-second countdown closes this panel and switches to the function panel.
 */
using UnityEngine;

public class QianDaoMenu : MonoBehaviour {
	private Transform txTra;
	private UILabel btnLabel;

	private Transform[] dayTra;
	private UISprite[] redSprite;

	private GameObject btnQiandao;
	private GameObject btnVip;
	private GameObject btnClose;

	private MeshRenderer vipTxRender;
	/// <summary>
	/// Countdown in seconds. OnEnable resets it, so the countdown restarts each time the panel is
	/// shown.
	/// </summary>
	private float showTime=5;

	void OnEnable(){
		showTime=5;
	}

	void Start(){
		txTra=transform.Find("QiandaoBg/TX").transform;
		btnLabel=transform.Find("QiandaoBg/btn_qiandao/Label").GetComponent<UILabel>();

		// Sprite1 to Sprite10 map to indices 0 to 9, and the red "signed" stamp of each slot sits
		// at the same index in redSprite.
		dayTra=new Transform[10];
		dayTra[0]=transform.Find("QiandaoBg/Sprite1").transform;
		dayTra[1]=transform.Find("QiandaoBg/Sprite2").transform;
		dayTra[2]=transform.Find("QiandaoBg/Sprite3").transform;
		dayTra[3]=transform.Find("QiandaoBg/Sprite4").transform;
		dayTra[4]=transform.Find("QiandaoBg/Sprite5").transform;
		dayTra[5]=transform.Find("QiandaoBg/Sprite6").transform;
		dayTra[6]=transform.Find("QiandaoBg/Sprite7").transform;
		dayTra[7]=transform.Find("QiandaoBg/Sprite8").transform;
		dayTra[8]=transform.Find("QiandaoBg/Sprite9").transform;
		dayTra[9]=transform.Find("QiandaoBg/Sprite10").transform;


		redSprite=new UISprite[10];
		redSprite[0]=transform.Find("QiandaoBg/Sprite1/redYiqian").GetComponent<UISprite>();
		redSprite[1]=transform.Find("QiandaoBg/Sprite2/redYiqian").GetComponent<UISprite>();
		redSprite[2]=transform.Find("QiandaoBg/Sprite3/redYiqian").GetComponent<UISprite>();
		redSprite[3]=transform.Find("QiandaoBg/Sprite4/redYiqian").GetComponent<UISprite>();
		redSprite[4]=transform.Find("QiandaoBg/Sprite5/redYiqian").GetComponent<UISprite>();
		redSprite[5]=transform.Find("QiandaoBg/Sprite6/redYiqian").GetComponent<UISprite>();
		redSprite[6]=transform.Find("QiandaoBg/Sprite7/redYiqian").GetComponent<UISprite>();
		redSprite[7]=transform.Find("QiandaoBg/Sprite8/redYiqian").GetComponent<UISprite>();
		redSprite[8]=transform.Find("QiandaoBg/Sprite9/redYiqian").GetComponent<UISprite>();
		redSprite[9]=transform.Find("QiandaoBg/Sprite10/redYiqian").GetComponent<UISprite>();


		btnQiandao=transform.Find("QiandaoBg/btn_qiandao").gameObject;
		btnVip=transform.Find("QiandaoBg/btn_vip").gameObject;
		btnClose=transform.Find("QiandaoBg/btn_close").gameObject;

		vipTxRender=transform.Find("QiandaoBg/btn_vip/tx").GetComponent<MeshRenderer>();

		// Click handlers are attached only when IsOnTouch is set; otherwise this class leaves the
		// buttons without handlers.
		if(UIValue.GetInstance().IsOnTouch){
			InitEvent();
		}
		
		ShowAllQiandao();
		ShowVipTx();
	}

	void Update(){
		if(UIManager._instance.nowUIShow==UIManager.NowUIShow.UIQiandao){
			ShowAllQiandao();
			if(UIValue.GetInstance().TodayQiandaoNum==1){
				showTime-=Time.deltaTime;
				// The countdown is clamped to zero, and the screen state is switched before the
				// function panel is shown.
				if(showTime<=0){
					showTime=0;
					UIManager._instance.ShowQianDao(false);
					UIManager._instance.nowUIShow=UIManager.NowUIShow.UIGongneng;
					UIManager._instance.ShowGongNeng(true);
					UISelect.btn_num=18;
				}
			}
		}
	}









	void InitEvent(){
		UIEventListener.Get (btnQiandao).onClick=UIManager._instance.Select.GetComponent<UISelect>().ClickQianDao;
		UIEventListener.Get (btnVip).onClick=UIManager._instance.Select.GetComponent<UISelect>().ClickQianDaoVip;
		UIEventListener.Get (btnClose).onClick=UIManager._instance.Select.GetComponent<UISelect>().ClickQianDaoClose;
	}

	void ShowAllQiandao(){
		if(UIValue.GetInstance().TodayQiandaoNum==0){
			btnLabel.text="签到";
			txTra.gameObject.SetActive(true);
			// The marker moves to the slot at index QianDaoAllNum. For example, a total of 3 puts
			// it on Sprite4. The total must stay within 0–9 here, or the array index fails.
			txTra.position=dayTra[UIValue.GetInstance().QianDaoAllNum].position;
		}else{
			btnLabel.text="已签到";
			txTra.gameObject.SetActive(false);
		}
		for(int i=0;i<redSprite.Length;i++){
			// When the total is 0 but today is already signed, all ten stamps show. Otherwise only
			// the first QianDaoAllNum stamps show: a total of 3 lights indices 0, 1 and 2.
			if(UIValue.GetInstance().QianDaoAllNum==0&&UIValue.GetInstance().TodayQiandaoNum==1){  
				redSprite[i].enabled=true;
			}else if(i<UIValue.GetInstance().QianDaoAllNum){
				redSprite[i].enabled=true;
			}else{
				redSprite[i].enabled=false;
			}
		}
	}



	/// <summary>
	/// The effect is hidden only when VipLv is at least 3 and all three gift flags equal 1. This
	/// runs only from Start, so it is not redrawn while the panel stays open.
	/// </summary>
	void ShowVipTx(){
		if(UIValue.GetInstance().VipLv>=3 && UIValue.GetInstance().VipLiabao1==1
		   && UIValue.GetInstance().VipLiabao2==1 && UIValue.GetInstance().VipLiabao3==1){
			vipTxRender.enabled=false;
		}else{
			vipTxRender.enabled=true;
		}
	}
}
