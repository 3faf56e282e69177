/*
 * Runs the menu scene. Awake finds every panel under this object by child path, caches them in
 * fields, and exposes them through read-only properties. It then applies the daily reset to the
 * shared UIValue singleton. Start picks the first panel from UIValue flags: the logo on first
 * entry, otherwise one of four panels chosen by FromGameToUI. Each frame, Update advances the logo
 * timer and recomputes the score and coin bonuses, task states, achievement flags and total coins
 * spent, all written back into UIValue. The Show* methods open and close panels, most by playing a
 * tween forward or in reverse and toggling the GameObject.
 */
using UnityEngine;
using System.Collections;
using System;

public class UIManager : MonoBehaviour
{
	//==============================
	// 定义一个全局变量
	public static UIManager _instance;
	/// <summary>
	/// Records which panel is current. In Update only UILogo triggers per-frame work (ShowLogo);
	/// the other values are only assigned.
	/// </summary>
	public enum NowUIShow 
	{
		UI,
		UILogo,			//logo界面
		UIStart,		//开始界面
		UIGongneng,		//功能界面
		UIVip,			//Vip界面
		UILucky,		//抽奖界面
		UIQiandao,		//签到界面
		UIFriend,		//好友面板
		UIFriendMessage,//好友小界面
		UITujian,		//图鉴界面
		UIShowJiangLi,	//显示获得的奖励
		UIStore,		//商城界面
		UITask,			//任务界面
		UIChengJiu,		//成就界面
		UIJueSe,		//角色界面
		UILiBao,		//礼包界面
		UIErCi,			//二次可能
		UILvMessage,	//经验面板
		UISet,			//设置面板
		UIHelp,			//帮助界面
		UIXuanGuan,		//选关界面
		UILevelMessage,	//得分面板
		UILvUp,			//升级面板
		UIZhanQian,		//战前面板
		UIWuJin,		//无尽面板
		UIWuJinLieBiao,	//无尽模式的奖励面板
		UISkillMessage, //技能面板(点击技能后出现的详细面板)
		UIWinOrLose,	//游戏结束时的判定面板
		UIStarNoAnim,	//无动画的开始界面
        UINPCtalk       //选关时npc的对话面板
	} 
	/// <summary>
	/// Defaults to UILogo. If Start leaves it unchanged, Update runs ShowLogo, which moves to the
	/// start panel after the logo time.
	/// </summary>
	public NowUIShow nowUIShow = NowUIShow.UILogo; 

	//----------------------
	//logo相关
	private float logoTime_show = 3;		//logo展示时间
	private float logoTime_jishi;			//logo计时器



	private GameObject logoObj;				//logo面板
	private GameObject startObj;			//开始界面
	private GameObject select;				//UI点击效果
	private UISelect uiselect;				//点击效果的脚本
	private GameObject gongNengObj;			//功能界面	(总的下面有四大频道和菜单按钮)
	private GameObject vipObj;				//Vip界面	(点击Vip图标出现这个面板)
	private GameObject luckyObj;			//抽奖界面	(点击抽奖频道出现的面板)
	private GameObject qianDaoObj;			//签到界面	(点击签到面板出现的面板)
	private GameObject friendsObj;			//好友面板	(点击好友便秘出现的面板)
	private GameObject friendMessageObj;	//好友具体信息界面		(点击好友里面的一个好友后出现的面板)
	private GameObject tuJianObj;			//图鉴界面	(点击图鉴按钮出现的面板)
	private GameObject huodeJiangliObj;		//获得奖励界面	(战斗或者抽奖获得奖励后出现的面板)
	private GameObject storeObj;			//商店界面			(点击钻石中的加减按钮出现的面板)
	private GameObject taskObj;				//任务界面			(点击任务按钮出现的面板)
	private GameObject chengJiuObj;			//成就界面			(点击成就按钮出现的面板)
	private GameObject jueSeObj;			//角色界面			(点击角色按钮出现的面板)
	private GameObject buyObj;				//购买的图标			(点击角色面板中，未拥有的角色右边出现的购买按钮)
	private GameObject liBaoObj;			//礼包界面			(点击钱袋中的加减按钮出现的面板)
	private GameObject erCiobj;				//二次可能界面		(点击离开房间，或者离开无尽模式后出现的二次可能的面板)
	/// <summary>
	/// Filled in Awake: index 0 is the confirm button and index 1 the close button. InitEvent binds
	/// both by these indices.
	/// </summary>
	private GameObject[] erciBtnArrays;		//二次可能面板中的两个按钮

	private GameObject lvMessageAndSetObj;	//经验面板和设置面板
	private GameObject xuanGuanObj;			//选关界面
	private Transform xuanguanPos;			//选关界面的地图
	private TweenPosition xuanGuanTween;	//选关地图的移动

	private GameObject tishiObj;			//提示界面
    /// <summary>
    /// Set true by ShowTiSHi. It is cleared either by CloseTiShi two seconds later or at once by
    /// CloseTishi.
    /// </summary>
    public bool IsNowTiShi { get; set; }
	private GameObject levelMessageObj;		//关卡信息面板
	private GameObject lvUpObj;				//战斗后玩家升级提示面板
	private GameObject zhanQianObj;			//战前准备面板
	private GameObject wuJinObj;			//无尽模式面板
	private GameObject skillMenuObj;		//技能面板（点击技能后出现的面板）
	private GameObject tishiBuyObj;			//点击购买按键出现的购买成功面板
	private GameObject winOrLoseObj;			// 游戏结束时的判断面板

	private GameObject uiStartNoAnimObj;	//去掉了动画的开始面板
    private GameObject npcTalkObj;           //选关时npc的对话面板
	AudioSource audios;						//音乐播放器组件
	AudioSource selectAudios;				//音效播放器组件

	bool isClickClose;
	/// <summary>
	/// These read-only properties return references cached in Awake, so they are null if read
	/// before this component's Awake has run.
	/// </summary>
	public GameObject LogoObj
	{
		get { return logoObj; }
	}
	public GameObject StartObj
	{
		get { return startObj; }
	}
	public GameObject Select
	{
		get { return select; }
	}
	public UISelect GetUiSelect
	{
		get { return uiselect; }
	}
	public GameObject GongNengObj
	{
		get { return gongNengObj; }
	}
	public GameObject VipObj
	{
		get { return vipObj; }
	}
	public GameObject LuckyObj
	{
		get { return luckyObj; }
	}
	public GameObject QiandaoObj
	{
		get { return qianDaoObj; }
	}
	public GameObject FriendsObj
	{
		get { return friendsObj; }
	}
	public GameObject FriendMessageObj
	{
		get { return friendMessageObj; }
	}
	public GameObject TuJianObj
	{
		get { return tuJianObj; }
	}
	public GameObject HuoDeJiangliObj
	{
		get { return huodeJiangliObj; }
	}
	public GameObject StoreObj
	{
		get { return storeObj; }
	}
	public GameObject TaskObj
	{
		get { return taskObj; }
	}
	public GameObject ChengJiuObj
	{
		get { return chengJiuObj; }
	}
	public GameObject JueSeObj
	{
		get { return jueSeObj; }
	}
	public GameObject BuyObj
	{
		get { return buyObj; }
	}
	public GameObject LiBaoObj	
	{
		get { return liBaoObj; }
	}
	public GameObject ErCiObj
	{
		get { return erCiobj; }
	}
	public GameObject LvMessageAndSetObj
	{
		get { return lvMessageAndSetObj; }
	}
	public GameObject XuanGuanObj
	{
		get { return xuanGuanObj; }
	}
	public GameObject TiShiObj
	{
		get { return tishiObj; }
	}
	public GameObject LevelMessageObj
	{
		get { return levelMessageObj; }
	}
	public GameObject LvUpObj
	{
		get { return lvUpObj; }
	}
	public GameObject ZhanQianObj
	{
		get { return zhanQianObj; }
	}
	public GameObject WuJinObj
	{
		get { return wuJinObj; }
	}
	public GameObject SkillMenuObj
	{
		get { return skillMenuObj; }
	}
	public GameObject TishiBuyObj
	{
		get { return tishiBuyObj; }
	}
	public GameObject WinOrLoseObj
	{
		get{ return winOrLoseObj;}
	}
	public GameObject UiStartNoAnimObj
	{
		get { return uiStartNoAnimObj; }
	}
    public GameObject NpcTalkObjj
    {
        get { return npcTalkObj; }
    }

	/// <summary>
	/// Must finish before any other script uses _instance or the properties. Each lookup below
	/// assumes the child exists.
	/// </summary>
	void Awake()
	{
		_instance = this;

		// Forces windowed mode each time this scene's manager awakes.
		Screen.fullScreen = false;
		// A value of -1 is Unity's SleepTimeout.NeverSleep, so the device screen does not dim
		// while this runs.
		Screen.sleepTimeout = -1;


		//-----------进行面板的初始化-------------
		logoObj = transform.Find("PanelLogo").gameObject;
		startObj = transform.Find("PanelStartAnim").gameObject;
		uiStartNoAnimObj = transform.Find ("PanelStart").gameObject;
		// The same child holds both the click-effect object and its UISelect script. Later calls
		// to select.GetComponent<UISelect>() reach the component cached in uiselect.
		select = transform.Find("PanelSelect/select").gameObject;
		uiselect = transform.Find("PanelSelect/select").GetComponent<UISelect>();
		gongNengObj = transform.Find("PanelGongNeng").gameObject;
		vipObj = transform.Find("PanelVip").gameObject;
		luckyObj = transform.Find("PanelChouJiang").gameObject;
		qianDaoObj = transform.Find("PanelQiandao").gameObject;
		friendsObj = transform.Find("PanelFriends").gameObject;
		friendMessageObj = transform.Find("PanelFriendMessage").gameObject;
		tuJianObj = transform.Find("PanelTuJian").gameObject;
		huodeJiangliObj = transform.Find("PanelHuoDe").gameObject;
		storeObj = transform.Find("PanelStore").gameObject;
		taskObj = transform.Find ("PanelRenWu").gameObject;
		chengJiuObj = transform.Find ("PanelChengjiu").gameObject;
		jueSeObj = transform.Find("PanelJueSe").gameObject;
		// The buy button is a child of the role panel, so it becomes visible only while that panel
		// is active.
		buyObj = transform.Find("PanelJueSe/leftBar/noHave_ShowBtn").gameObject;
		liBaoObj = transform.Find("PanelLiBao").gameObject;
		erCiobj = transform.Find("PanelErCi").gameObject;
		lvMessageAndSetObj = transform.Find("PanelLvMessageAndSet").gameObject;
		xuanGuanObj = transform.Find("Panel_XuanGuan").gameObject;
		// Both fields point at the same map node, so SetXuanGuanPos and SetTween_xuanGuan move the
		// same transform.
		xuanguanPos = transform.Find("Panel_XuanGuan/midBar/pos").GetComponent<Transform>();
		xuanGuanTween = transform.Find("Panel_XuanGuan/midBar/pos").GetComponent<TweenPosition>();
		tishiObj = transform.Find ("PanelTiShi").gameObject;
		levelMessageObj = transform.Find ("PanelLevelMessage").gameObject;
		lvUpObj = transform.Find ("PanelLVUp").gameObject;
		zhanQianObj = transform.Find ("Panel_ZhanQianZhunBei").gameObject;
		wuJinObj = transform.Find ("Panel_wuJin").gameObject;
		skillMenuObj = transform.Find ("PanelSkill").gameObject;
		winOrLoseObj = transform.Find ("PanelWinOrLost").gameObject;
        npcTalkObj = transform.Find("Panel_XuanGuanDuiHua").gameObject;

		// Two sources are kept: this object's plays background music, and PanelSelect's plays
		// one-shot effects in PlaySound.
		audios = GetComponent<AudioSource>();
		selectAudios = transform.Find("PanelSelect").GetComponent<AudioSource>();
		tishiBuyObj = transform.Find("PanelTiShiSuccessBuy").gameObject;
		//购买图鉴后的面板


		erciBtnArrays = new GameObject[2];
		erciBtnArrays[0] = transform.Find("PanelErCi/SpriteBlackBg/btn_ok").gameObject;
		erciBtnArrays[1] = transform.Find("PanelErCi/SpriteBlackBg/btn_no").gameObject;

		//注册事件
		if (UIValue.GetInstance().IsOnTouch)
		{
			InitEvent();
		}

		// Runs in Awake so that the maximum stamina and the daily counters are up to date before
		// Start and the first PanDuanRenWu call read them.
		ShuaXin();
	}
	// Use this for initialization
	void Start () 
	{
		// Loads the UI clips before UIClips[0] is used below and before any PlaySound call indexes
		// UIClips.
		SoundManager.GetInstance().LoadUIMusic();
		//载入UI的背景音乐

		//解锁游戏内的所有音乐,是否进行继续判定，看背景音乐是否有进行播放
		if (UIValue.GetInstance().IsUseMusic ) 
		{
			// Enabled and assigned here only when music is on. Update keeps toggling enabled every
			// frame afterwards.
			audios.enabled = true;
			audios.clip = SoundManager.GetInstance().UIClips[0];
		}
		//判定是都为首次进入游戏,是的话，出现logo
		if (UIValue.GetInstance().IsFristPlayGame==0) 
		{
			UIValue.GetInstance().IsFristPlayGame = 1;
			UIValue.GetInstance().NowTili = UIValue.GetInstance().AllTili;
		}
		// Sets the baseline for PanDuanHuaFeiCoin, so only coins spent after this point are added
		// to the spending total.
		UIValue.GetInstance().AllChangeCoin = UIValue.GetInstance().AllCoin;
		//临时的充值方法
		UIValue.GetInstance().ChongZhiLinSHi();

		// When true, the logo is shown and the flag is cleared, so later loads of this scene take
		// the switch branch instead.
		if(UIValue.GetInstance().IsFristEnterUI)	//当为true时，未进入游戏
		{
			//进入logo
			logoObj.SetActive(true);
			nowUIShow = NowUIShow.UILogo;
			UIValue.GetInstance().IsFristEnterUI = false;

		}
		else
		{
			//从游戏结束场景回来
			switch(UIValue.GetInstance().FromGameToUI)
			{
			case 0:		//进入功能界面
				ShowGongNeng(true);
				nowUIShow = NowUIShow.UIGongneng;
				break;
			case 1:		//游戏失败，进入游戏结束界面
				ShowWinOrLose(true);
				nowUIShow = NowUIShow.UIWinOrLose;
				break;
			case 2:		//进入选关界面
				ShowXuanGuan(true);
				nowUIShow = NowUIShow.UIXuanGuan;
				break;
			case 3:		//进入无尽界面
				ShowWuJinMenu(true);
				nowUIShow = NowUIShow.UIWuJin;
				break;
			default:
				break;
			}
		}
		// Runs both checks once before the first frame, so task and achievement flags are current
		// when a panel first draws.
		PanDuanRenWu();
		PanDuanChengJiu();
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Rechecked every frame, so turning music off or on in settings takes effect on the next
		// frame.
		if (UIValue.GetInstance ().IsUseMusic) 
		{
			audios.enabled = true;
		}
		else
		{
			audios.enabled = false;
		}
						if (Input.GetKeyUp(KeyCode.Delete)) {
								FlileData.GetInstance().DeleteFile();
						}
		//计时器
		UIValue.GetInstance().jishi();
		// Only the logo state does work here; every other state falls through with no action.
		switch(nowUIShow)
		{

		case NowUIShow.UI:
			break;
		case NowUIShow.UILogo:	
			ShowLogo();
			break;
		case NowUIShow.UIStart:
			break;
		case NowUIShow.UIGongneng:	
			break;
		default :
			break;
		}
		//刷新好友完成联动效果
		UIValue.GetInstance ().ChangeFriendAdd();
		AllScoreAdd();
		AllCoinAdd();
		PanDuanRenWu();
		PanDuanChengJiu();
		PanDuanHuaFeiCoin();
	}
	/*
	 * 1.二次可能所需事件
	 * 实现,判断是哪个按钮发出的信息
	 */
	void InitEvent()
	{
		// Both handlers are methods of the UISelect component on the select child. That component
		// therefore decides what confirm and close do for whatever the dialog is asking.
		UIEventListener.Get(erciBtnArrays[0]).onClick = GetUiSelect.ClickErCiOK;
		UIEventListener.Get(erciBtnArrays[1]).onClick = GetUiSelect.ClickErCiClose;
	}



	/// <summary>
	/// 下面是菜单功能
	/// </summary>
	//LOGO界面的功能
	void ShowLogo()
	{
		// Accumulates frame time. At 60 fps (about 0.0167 s per frame) it passes 3 s after roughly
		// 180 frames. The timer then resets and the state becomes UIStart, so Update stops calling
		// this method.
		logoTime_jishi += Time.deltaTime;
		if(logoTime_jishi>this.logoTime_show)
		{
			logoTime_jishi = 0 ;
			nowUIShow = NowUIShow.UIStart;
			logoObj.SetActive(false);
			startObj.SetActive(true);
		}
	}

	/*
	 * 功能菜单的功能
	 * 包括Vip频道、抽奖频道、签到频道、好友频道
	 */
	//功能面板的出现与消失
	public void ShowGongNeng(bool _isShow)
	{
		// Switches the panel immediately, with no tween.
		if(_isShow)
		{
			gongNengObj.SetActive(true);
		}
		else
		{
			gongNengObj.SetActive(false);
		}
	}
	//VIP面板的出现与消失
	public void ShowVip(bool _isShow)
	{
		if(_isShow)
		{
			vipObj.SetActive(true);
			// Activates first so the tween can run on an active object.
			vipObj.transform.Find("vipBg").GetComponent<TweenPosition>().PlayForward();

		}
		else
		{
			vipObj.transform.Find("vipBg").GetComponent<TweenPosition>().PlayReverse();
			// Hides vipBg's tween-duration seconds after the reverse starts. For example, a 0.3 s
			// tween deactivates the panel 0.3 s later, once the slide-out has played.
			StartCoroutine(CloseVip(vipObj.transform.Find("vipBg").GetComponent<TweenPosition>().duration));
		}
	}
	IEnumerator CloseVip(float _a)
	{
		yield return new WaitForSeconds(_a);
		vipObj.SetActive(false);
	}
	//抽奖面板的出现与消失
	public void ShowLucky(bool _isShow)
	{
		// Same timed pattern as the VIP panel, but the tween sits on the panel root rather than on
		// a child.
		if(_isShow)
		{
			luckyObj.SetActive(true);
			luckyObj.GetComponent<TweenPosition> ().PlayForward ();
		}
		else
		{
			luckyObj.GetComponent<TweenPosition>().PlayReverse();
			StartCoroutine(CloseLucky(luckyObj.GetComponent<TweenPosition>().duration));
		}
	}
	IEnumerator CloseLucky(float _time)
	{
		yield return new WaitForSeconds(_time);
		luckyObj.SetActive(false);
	}
	//签到面板的出现与消失
	public void ShowQianDao(bool _isShow)
	{
		// Scales in on open. On close, CloseQianDao waits the scale tween's duration before
		// deactivating.
		if(_isShow)
		{
			qianDaoObj.SetActive(true);
			qianDaoObj.GetComponent<TweenScale>().PlayForward();

		}
		else
		{
			qianDaoObj.GetComponent<TweenScale>().PlayReverse();
			StartCoroutine(CloseQianDao(qianDaoObj.GetComponent<TweenScale>().duration));
		}
	}
	IEnumerator CloseQianDao(float _time)
	{
		yield return new WaitForSeconds(_time);
		qianDaoObj.SetActive(false);
	}

	/*
	 * 好友面板的出现与消失
	 * 好友面板分为2个面板，一个是显示全部好友的，点击每个好友身上的按钮后会显示具体信息的另一个界面
	 */
	//全部好友显示界面
	public void ShowFriendMenu(bool _isShow)
	{
		if(_isShow)
		{
			friendsObj.SetActive(true);
			// SetOnFinished replaces the previous finish callback. Open and close swap it every
			// time, so this panel should be toggled only through this method.
			friendsObj.GetComponent<TweenPosition>().SetOnFinished(OpenFriendmenu);
			friendsObj.GetComponent<TweenPosition>().PlayForward();
		}
		else
		{
			// The callback is set before the reverse starts, so CloseFriendmenu deactivates the
			// panel when the slide-out ends.
			friendsObj.GetComponent<TweenPosition>().SetOnFinished(CloseFriendmenu);
			friendsObj.GetComponent<TweenPosition>().PlayReverse();
		}

	}
	/// <summary>
	/// The finish callback after an open. It re-activates a panel that is already active.
	/// </summary>
	void OpenFriendmenu()
	{
		friendsObj.SetActive(true);
	}
	void CloseFriendmenu()
	{
		friendsObj.SetActive(false);
	}
	//好友显示界面
	public void ShowFriendMessage(bool _isShow)
	{
		// Same callback-swapping pattern as the friend list, using a scale tween.
		if(_isShow)
		{
			friendMessageObj.SetActive(true);
			friendMessageObj.GetComponent<TweenScale>().SetOnFinished(OpenMessage);
			friendMessageObj.GetComponent<TweenScale>().PlayForward();
			
		}
		else
		{
			friendMessageObj.GetComponent<TweenScale>().SetOnFinished(CloseMessage);
			friendMessageObj.GetComponent<TweenScale>().PlayReverse();
		}
		
	}
	void OpenMessage()
	{
		friendMessageObj.SetActive(true);
	}
	void CloseMessage()
	{
		friendMessageObj.SetActive(false);
	}
	/*
	 * 图鉴面板的功能
	 */
	public void ShowTuJian(bool _isShow)
	{
		// Same open/close pattern as the friend list, sliding the catalogue panel.
		if(_isShow)
		{
			tuJianObj.SetActive(true);
			tuJianObj.GetComponent<TweenPosition>().SetOnFinished(OpenTujian);
			tuJianObj.GetComponent<TweenPosition>().PlayForward();
			
		}
		else
		{
			tuJianObj.GetComponent<TweenPosition>().SetOnFinished(CloseTujian);
			tuJianObj.GetComponent<TweenPosition>().PlayReverse();
		}
	}
	void OpenTujian()
	{
		tuJianObj.SetActive(true);
	}
	void CloseTujian()
	{
		tuJianObj.SetActive(false);
	}
	/*
	 * 显示获得的东西
	 */
	public void ShowJiangli(bool _isShow)
	{
		// On open, plays effect clip 4, hides the click-effect sprite while the reward is shown,
		// and sets isUpdateData on UISelect. Closing re-enables the sprite.
		if(_isShow)
		{
			//显示
			PlaySound(4);
			select.GetComponent<UISprite>().enabled = false;
			huodeJiangliObj.SetActive(true);
			huodeJiangliObj.GetComponent<TweenScale>().SetOnFinished(OpenJiangli);
			huodeJiangliObj.GetComponent<TweenScale>().PlayForward();
			select.GetComponent<UISelect>().isUpdateData=true;
		}
		else
		{
			select.GetComponent<UISprite>().enabled = true;
			huodeJiangliObj.GetComponent<TweenScale>().SetOnFinished(CloseJiangli);
			huodeJiangliObj.GetComponent<TweenScale>().PlayReverse();
		}
	}
	void OpenJiangli()
	{
		huodeJiangliObj.SetActive(true);
	}
	void CloseJiangli()
	{
		huodeJiangliObj.SetActive(false);
	}

	/*
	 * 商店面板 
	 */
	public void ShowStore(bool _isShow)
	{
		// Fades the store in or out. CloseStore deactivates the panel once the reverse fade
		// finishes.
		if(_isShow)
		{
			storeObj.SetActive(true);
			storeObj.GetComponent<TweenAlpha>().SetOnFinished(OpenStore);
			storeObj.GetComponent<TweenAlpha>().PlayForward();
		}
		else
		{
			storeObj.GetComponent<TweenAlpha>().PlayReverse();
			storeObj.GetComponent<TweenAlpha>().SetOnFinished(CloseStore);
		}
	}
	void OpenStore()
	{
		
		storeObj.SetActive(true);
	}
	void CloseStore()
	{
		storeObj.SetActive(false);
	}
	/*
	 * 任务界面
	 */
	public void ShowTaskMenu(bool _isShow)
	{
		// Task panel uses the same scale open/close with finish callbacks as the achievement panel
		// below.
		if (_isShow) 
		{
			taskObj.SetActive(true);
			taskObj.GetComponent<TweenScale>().SetOnFinished(OpenTask);
			taskObj.GetComponent<TweenScale>().PlayForward();
		}
		else
		{
			taskObj.GetComponent<TweenScale>().PlayReverse();
			taskObj.GetComponent<TweenScale>().SetOnFinished(CloseTask);
		}
	}
	void OpenTask()
	{
		taskObj.SetActive(true);
	}
	void CloseTask()
	{
		taskObj.SetActive(false);
	}
	/*
	 * 成就界面
	 */
	public void ShowChengJiuMenu(bool _isShow)
	{
		if (_isShow) 
		{
			chengJiuObj.SetActive(true);
			chengJiuObj.GetComponent<TweenScale>().SetOnFinished(OpenChengJiu);
			chengJiuObj.GetComponent<TweenScale>().PlayForward();
		}
		else
		{
			chengJiuObj.GetComponent<TweenScale>().PlayReverse();
			chengJiuObj.GetComponent<TweenScale>().SetOnFinished(CloseChengJiu);
		}
	}
	void OpenChengJiu()
	{
		chengJiuObj.SetActive(true);
	}
	void CloseChengJiu()
	{
		chengJiuObj.SetActive(false);
	}
	/*
	 * 角色界面
	 */
	public void ShowJueSeMenu(bool _isShow)
	{
		// Role panel fades with an alpha tween. Its buy button child is shown and hidden with it.
		if (_isShow) 
		{
			jueSeObj.SetActive(true);
			jueSeObj.GetComponent<TweenAlpha>().SetOnFinished(OpenJueSe);
			jueSeObj.GetComponent<TweenAlpha>().PlayForward();
		}
		else
		{
			jueSeObj.GetComponent<TweenAlpha>().SetOnFinished(CloseJueSe);
			jueSeObj.GetComponent<TweenAlpha>().PlayReverse();
		}
	}
	void OpenJueSe()
	{
		jueSeObj.SetActive(true);
	}
	void CloseJueSe()
	{
		jueSeObj.SetActive(false);
	}
	//进入简易面板
	public void ShowJueSeTween()
	{
		// Plays rightBar forward. When that finishes, CloseTwn plays it in reverse, so one call
		// gives an out-and-back motion.
		jueSeObj.transform.Find("rightBar").GetComponent<TweenPosition>().SetOnFinished(CloseTwn);
		jueSeObj.transform.Find("rightBar").GetComponent<TweenPosition>().PlayForward();
	}
	//退出简易面板
	void CloseTwn()
	{
			jueSeObj.transform.Find("rightBar").GetComponent<TweenPosition>().PlayReverse();
	}
	/*
	 * 礼包面板
	 */
	public void ShowLiBao(bool _isShow)
	{
		if (_isShow) 
		{
			liBaoObj.SetActive(true);
			liBaoObj.GetComponent<TweenPosition>().SetOnFinished(OpenLiBao);
			liBaoObj.GetComponent<TweenPosition>().PlayForward();
		}
		else
		{
			liBaoObj.GetComponent<TweenPosition>().SetOnFinished(CloseLiBao);
			liBaoObj.GetComponent<TweenPosition>().PlayReverse();
		}
	}
	void OpenLiBao()
	{
		liBaoObj.SetActive(true);
	}
	void CloseLiBao()
	{
		liBaoObj.SetActive(false);
	}
	/*
	 * 二次可能面板
	 */
	public void ShowErCiMenu(bool _isShow , string _neiRong)
	{
		if (_isShow) 
		{
			// The message is set before activation, so the text is correct from the dialog's first
			// visible frame.
			erCiobj.transform.Find("SpriteBlackBg/Label_message").GetComponent<UILabel>().text = _neiRong;
			erCiobj.SetActive(true);
			erCiobj.GetComponent<TweenScale>().SetOnFinished(OpenErCi);
			erCiobj.GetComponent<TweenScale>().PlayForward();
		}
		else
		{
			erCiobj.GetComponent<TweenScale>().SetOnFinished(CloseErCi);
			erCiobj.GetComponent<TweenScale>().PlayReverse();
		}
	}
	void OpenErCi()
	{
		erCiobj.SetActive(true);
	}
	void CloseErCi()
	{
		erCiobj.SetActive(false);
	}
	/*
	 * 经验System，设置，帮助面板
	 */
	public void ShowLvMessageMenu(bool _isShow)
	{
		// The level, settings and help views are children of one panel. ShowLvMessageMenu and
		// ShowSetMenu both activate the root, make exactly one child visible, and share the root's
		// tween and callbacks.
		if(_isShow)
		{
			lvMessageAndSetObj.SetActive(true);
			lvMessageAndSetObj.transform.Find("lvMessage").gameObject.SetActive(true);
			lvMessageAndSetObj.transform.Find("Set").gameObject.SetActive(false);
			lvMessageAndSetObj.transform.Find("help").gameObject.SetActive(false);
			lvMessageAndSetObj.GetComponent<TweenScale>().SetOnFinished(OpenLvmessage);
			lvMessageAndSetObj.GetComponent<TweenScale>().PlayForward();
		}
		else
		{
			lvMessageAndSetObj.GetComponent<TweenScale>().SetOnFinished(CloseLvmessage);
			lvMessageAndSetObj.GetComponent<TweenScale>().PlayReverse();
		}
	}
	void OpenLvmessage()
	{
		lvMessageAndSetObj.SetActive(true);
	}
	void CloseLvmessage()
	{
		lvMessageAndSetObj.SetActive(false);
	}
	/*
	 * 设置面板
	 */
	//开关设置面板
	public void ShowSetMenu(bool _isShow)
	{
		if(_isShow)
		{
			lvMessageAndSetObj.SetActive(true);
			lvMessageAndSetObj.transform.Find("lvMessage").gameObject.SetActive(false);
			lvMessageAndSetObj.transform.Find("help").gameObject.SetActive(false);
			lvMessageAndSetObj.transform.Find("Set").gameObject.SetActive(true);
			lvMessageAndSetObj.GetComponent<TweenScale>().SetOnFinished(OpenLvmessage);
			lvMessageAndSetObj.GetComponent<TweenScale>().PlayForward();
		}
		else
		{
			lvMessageAndSetObj.GetComponent<TweenScale>().SetOnFinished(CloseLvmessage);
			lvMessageAndSetObj.GetComponent<TweenScale>().PlayReverse();
		}
	}
	/*
	 * 帮助面板
	 */
	//开关帮助面板
	public void ShowHelp(bool _isShow)
	{
		// Only the children and help's own fade are changed here; the root panel's active state is
		// not touched. The help view is therefore visible only while the shared panel is already
		// open.
		if(_isShow)
		{
			//显示
			lvMessageAndSetObj.transform.Find("lvMessage").gameObject.SetActive(false);
			lvMessageAndSetObj.transform.Find("help").gameObject.SetActive(true);
			lvMessageAndSetObj.transform.Find("Set").gameObject.SetActive(false);
			lvMessageAndSetObj.transform.Find("help").GetComponent<TweenAlpha>().SetOnFinished(OpenHelp);
			lvMessageAndSetObj.transform.Find("help").GetComponent<TweenAlpha>().PlayForward();
		}
		else
		{
			lvMessageAndSetObj.transform.Find("help").GetComponent<TweenAlpha>().SetOnFinished(CloseHelp);
			lvMessageAndSetObj.transform.Find("help").GetComponent<TweenAlpha>().PlayReverse();
		}
	}
	void OpenHelp()
	{
		lvMessageAndSetObj.transform.Find("help").gameObject.SetActive(true);
	}
	/// <summary>
	/// After help fades out, the settings view is switched back on in the shared panel.
	/// </summary>
	void CloseHelp()
	{
		lvMessageAndSetObj.transform.Find("help").gameObject.SetActive(false);
		lvMessageAndSetObj.transform.Find("Set").gameObject.SetActive(true);
	}
	//选关面板的开或者关
	public void ShowXuanGuan(bool _isShow)
	{
		if(_isShow)
		{
			//打开
			xuanGuanObj.SetActive(true);
		}
		else
		{
			xuanGuanObj.SetActive(false);
		}
	}
	//点击按键后，场景切换，选关界面地图移动
	public void SetTween_xuanGuan(float _from,float _to)
	{
		// Resets first so that the replay starts from the new from value. Only x is changed; y and
		// z keep the tween's existing values. For example, (0, -800) slides the map from x 0 to x
		// -800 over the tween's duration.
		xuanGuanTween.ResetToBeginning();
		xuanGuanTween.from.x = _from ;
		xuanGuanTween.to.x = _to;
		xuanGuanTween.PlayForward();
	}
	//用于同步地图位置和WP点的对应位置
	public void SetXuanGuanPos(float _x)
	{
		// Sets only the local x, keeping y and z, so the map snaps to a position without running
		// the tween.
		xuanguanPos.localPosition = new Vector3(_x,xuanguanPos.localPosition.y,xuanguanPos.localPosition.z);
	}
	
	//显示提示面板,并且提示后影藏
	public void ShowTiSHi(string _str)
	{
		// Moves the click effect to world position (0, -7, 0) while the hint is shown.
		select.transform.position = new Vector3(0,-7,0);
		IsNowTiShi = true;
		tishiObj.SetActive(true);
		tishiObj.transform.Find("SpriteBlackBg/Label_message").GetComponent<UILabel>().text = _str;
		select.GetComponent<UISelect>().isUpdateData = true;
		// Each call starts its own coroutine, which hides the hint two seconds after that call.
		StartCoroutine(CloseTiShi());
	}
	/// <summary>
	/// The activeSelf check makes this a no-op for the panel if CloseTishi has already hidden it,
	/// though IsNowTiShi is still cleared.
	/// </summary>
	IEnumerator CloseTiShi()
	{
		yield return new WaitForSeconds(2);
		IsNowTiShi = false;
		if(tishiObj.activeSelf)
		{
			tishiObj.SetActive(false);
		}
	}
	/// <summary>
	/// Closes the hint immediately instead of waiting for the two-second coroutine.
	/// </summary>
	public void CloseTishi()
	{
		isClickClose = true;
		IsNowTiShi = false;
		if(tishiObj.activeSelf)
		{
			tishiObj.SetActive(false);
		}
	}
	IEnumerator clos()
	{
		yield return new WaitForSeconds(0.1f);
		tishiObj.SetActive(false);
		isClickClose = false;
	}

	/*
	 * 购买成功或者购买失败的面板
	 */
	public void ShowTiShiBuy(bool _success)
	{
		// Swaps the sprite by name on one shared panel. Only a successful purchase also sets
		// UISelect.isUpdateData.
		if (_success) 
		{
			tishiBuyObj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "购买成功";
			select.GetComponent<UISelect>().isUpdateData = true;
		}
		else
		{
			tishiBuyObj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "购买失败";
		}
		tishiBuyObj.SetActive(true);
		StartCoroutine (CloseTiShiBuy ());
	}
	/// <summary>
	/// Hides the purchase result after 1.5 s whichever sprite was shown.
	/// </summary>
	IEnumerator CloseTiShiBuy()
	{
		yield return new WaitForSeconds(1.5f);
		tishiBuyObj.SetActive(false);
	}
	/*
	 * 关卡信息面板
	 */
	public void ShowLevelMessage(bool _isShow)
	{
		if(_isShow)
		{
			levelMessageObj.SetActive(true);
		}
		else
		{
			levelMessageObj.SetActive(false);
		}
	}
	/*
	 * 等级提升的面板
	 */
	public void ShowLvUpMenu(bool _isShow)
	{
		if(_isShow)
		{
			lvUpObj.SetActive(true);
		}
		else
		{
			lvUpObj.SetActive(false);
			// Closing copies the current account level into ZhangHaoJiLuLv, so the two values
			// match once the level-up panel is dismissed.
			UIValue.GetInstance().ZhangHaoJiLuLv = UIValue.GetInstance().ZhangHaoLv;
		}
	}
	/*
	 * 准备面板
	 */
	public void ShowZhanQianMenu(bool _isShow)
	{
		if(_isShow)
		{
			zhanQianObj.SetActive(true);
		}
		else
		{
			zhanQianObj.SetActive(false);
		}
	}
	/*
	 * 无尽模式面板
	 */
	public void ShowWuJinMenu(bool _isShow)
	{
		if(_isShow)
		{
			wuJinObj.SetActive(true);
		}
		else
		{
			wuJinObj.SetActive(false);
		}
	}
	/*
	 * 无尽面板中按RENWU弹出的面板
	 */
	public void ShowWuJinLieBiao(bool _isShow)
	{
		if(_isShow)
		{
			// The reward list is a child of the endless-mode panel, so it shows only while that
			// panel is active.
			wuJinObj.transform.Find("jiangLiLieBiao").gameObject.SetActive(true);
		}
		else
		{
			wuJinObj.transform.Find("jiangLiLieBiao").gameObject.SetActive(false);
		}
	}
	/*
	 * 技能面板
	 */
	public void ShowSkillMenu(bool _isShow)
	{
		// Skill detail panel uses scale open/close with swapped finish callbacks, like the task
		// panel.
		if (_isShow) 
		{
			skillMenuObj.SetActive(true);
			skillMenuObj.GetComponent<TweenScale>().SetOnFinished(OpenSkill);
			skillMenuObj.GetComponent<TweenScale>().PlayForward();
		}
		else
		{
			skillMenuObj.GetComponent<TweenScale>().SetOnFinished(CloseSkill);
			skillMenuObj.GetComponent<TweenScale>().PlayReverse();
		}
	}
	void OpenSkill()
	{
		skillMenuObj.SetActive(true);
	}
	void CloseSkill()
	{
		skillMenuObj.SetActive(false);
	}
	/*
	 * 游戏结束面板
	 */
	public void ShowWinOrLose(bool _isShow)
	{
		if(_isShow)
		{
			winOrLoseObj.SetActive(true);
		}
		else
		{
			winOrLoseObj.SetActive(false);
		}
	}
	/*
	 * 无动画的开始面板
	 */
	public void ShowStartNoAnim(bool _isShow)
	{
		if(_isShow)
		{
			uiStartNoAnimObj.SetActive(true);
		}
		else
		{
			uiStartNoAnimObj.SetActive(false);
		}
	}
    /*
     * NPC对话面板
     */
    public void ShowNpcTalk(bool _isShow)
    {
        // Dialog fades by alpha. CloseTalk deactivates it when the reverse fade finishes.
        if (_isShow)
        {
            npcTalkObj.SetActive(true);
            npcTalkObj.GetComponent<TweenAlpha>().SetOnFinished(OpenTalk);
            npcTalkObj.GetComponent<TweenAlpha>().PlayForward();
        }
        else
        {
            npcTalkObj.GetComponent<TweenAlpha>().PlayReverse();
            npcTalkObj.GetComponent<TweenAlpha>().SetOnFinished(CloseTalk);
        }
    }
    void OpenTalk()
    {
        npcTalkObj.SetActive(true);
    }
    void CloseTalk()
    {
        npcTalkObj.SetActive(false);
    }
	/*
	 * 在UI界面处理加成的计算
	 */
	//计算总的分数加成
	void AllScoreAdd()
	{
		// Adds the four score bonus sources, scales by 100 and casts to int, dropping any
		// fraction. For example, sources summing to 0.125 store 12.
		UIValue.GetInstance().AllScoreAdd = (int)((UIValue.GetInstance().ScoreJueSeAdd()+UIValue.GetInstance().ScoreFriendAdd()+UIValue.GetInstance().ScoreVipAdd()+UIValue.GetInstance().ScoreZhangHaoAdd())*100);
	}

	void AllCoinAdd()
	{
		// Same scaling as the score bonus, over three coin sources. A sum of 0.3 is intended to
		// store 30, though float rounding can land one lower.
		UIValue.GetInstance().AllCoinAdd = (int)((UIValue.GetInstance().CoinAddJueSe()+UIValue.GetInstance().CoinAddVip()+UIValue.GetInstance().CoinAddZhangHao())*100);
	}

	/*
	 * 任务的判断
	 */
	void PanDuanRenWu()
	{
		// Each task moves from state 0 to 1 once its daily count reaches its threshold: 3 for
		// tasks 2 and 5, and 1 for the rest. States other than 0 are never changed here, and
		// ShuaXin resets all of them to 0 on a new day.
		if(UIValue.GetInstance().TaskState1 == 0 && UIValue.GetInstance().TaskFinishNum1 >=1)
		{
			UIValue.GetInstance().TaskState1 = 1;
		}
		if(UIValue.GetInstance().TaskState2 == 0 && UIValue.GetInstance().TaskFinishNum2 >=3)
		{
			UIValue.GetInstance().TaskState2 = 1;
		}
		if(UIValue.GetInstance().TaskState3 == 0 && UIValue.GetInstance().TaskFinishNum3 >=1)
		{
			UIValue.GetInstance().TaskState3 = 1;
		}
		if(UIValue.GetInstance().TaskState4 == 0 && UIValue.GetInstance().TaskFinishNum4 >=1)
		{
			UIValue.GetInstance().TaskState4 = 1;
		}
		if(UIValue.GetInstance().TaskState5 == 0 && UIValue.GetInstance().TaskFinishNum5 >=3)
		{
			UIValue.GetInstance().TaskState5 = 1;
		}
	}

	/*
	 * 成就的判断
	 */
	void PanDuanChengJiu()
	{
		//成就1-5的数据更新
		if(UIValue.GetInstance().PuTongLevel<30)	//普通模式下通关不是30关
		{
			UIValue.GetInstance().ChengJiuLevelNum = UIValue.GetInstance().PuTongLevel-1;
		}
		else										//普通模式下通关是30关
		{
			if(UIValue.GetInstance().PuTong_level30>=1)
			{
				UIValue.GetInstance().ChengJiuLevelNum = UIValue.GetInstance().PuTongLevel;
			}
		}
		// Nested thresholds 6, 12, 18, 24 and 30 unlock ChengJiu1 to ChengJiu5 cumulatively. Each
		// flag changes only from 0 to 1, so later values such as a claimed state are not
		// overwritten.
		if(UIValue.GetInstance().ChengJiuLevelNum>=6)
		{
			if(UIValue.GetInstance().ChengJiu1 == 0)
			{
				UIValue.GetInstance().ChengJiu1 = 1;
			}
			if(UIValue.GetInstance().ChengJiuLevelNum>=12)
			{
				if(UIValue.GetInstance().ChengJiu2 == 0)
				{
					UIValue.GetInstance().ChengJiu2 = 1;
				}
				if(UIValue.GetInstance().ChengJiuLevelNum>=18)
				{
					if(UIValue.GetInstance().ChengJiu3 == 0)
					{
						UIValue.GetInstance().ChengJiu3 = 1;
					}
					if(UIValue.GetInstance().ChengJiuLevelNum>=24)
					{
						if(UIValue.GetInstance().ChengJiu4 == 0)
						{
							UIValue.GetInstance().ChengJiu4 = 1;
						}
						if(UIValue.GetInstance().ChengJiuLevelNum>=30)
						{
							if(UIValue.GetInstance().ChengJiu5 == 0)
							{
								UIValue.GetInstance().ChengJiu5 = 1;
							}
						}
					}
				}
			}
		}

		//成就6
		if(UIValue.GetInstance().TiaoZhanLevel >=30)
		{
			if(UIValue.GetInstance().ChengJiu6 == 0)
			{
				UIValue.GetInstance().ChengJiu6 = 1;
			}
		}

		//成就7-9的数据更新
		if(UIValue.GetInstance().JueSe4==1 && UIValue.GetInstance().JueSe2 ==1 && UIValue.GetInstance().JueSe3==1)
		{
			UIValue.GetInstance().ChengJiuAllPlayerNum = 4; 
			if(UIValue.GetInstance().ChengJiu9 == 0)
			{
				UIValue.GetInstance().ChengJiu9 = 1;
			}
		}
		else if((UIValue.GetInstance().JueSe2==1 && UIValue.GetInstance().JueSe3==1) ||(UIValue.GetInstance().JueSe4==1 && UIValue.GetInstance().JueSe3==1) ||(UIValue.GetInstance().JueSe4==1 && UIValue.GetInstance().JueSe2==1))
		{
			UIValue.GetInstance().ChengJiuAllPlayerNum = 3;
			if(UIValue.GetInstance().ChengJiu8 == 0)
			{
				UIValue.GetInstance().ChengJiu8 = 1;
			}
		}
		else if(UIValue.GetInstance().JueSe2==1 || UIValue.GetInstance().JueSe3==1 ||UIValue.GetInstance().JueSe4==1 )
		{
			UIValue.GetInstance().ChengJiuAllPlayerNum = 2;
			if(UIValue.GetInstance().ChengJiu7 == 0)
			{
				UIValue.GetInstance().ChengJiu7 = 1;
			}
		}
		else
		{
			UIValue.GetInstance().ChengJiuAllPlayerNum =1;
		}

		//成就10-13的数据更新
		if(UIValue.GetInstance().JueSe1Lv == 5 && UIValue.GetInstance().JueSe2Lv == 5 && UIValue.GetInstance().JueSe3Lv == 5 && UIValue.GetInstance().JueSe4Lv == 5)
		{
			UIValue.GetInstance().ChengJiuAllLvMaxNum = 4;
			if(UIValue.GetInstance().ChengJiu13 == 0)
			{
				UIValue.GetInstance().ChengJiu13 = 1;
			}
		}
		else if((UIValue.GetInstance().JueSe1Lv == 5 && UIValue.GetInstance().JueSe2Lv == 5 && UIValue.GetInstance().JueSe3Lv == 5) || 
		        (UIValue.GetInstance().JueSe1Lv == 5 && UIValue.GetInstance().JueSe2Lv == 5 && UIValue.GetInstance().JueSe4Lv == 5) || 
		        (UIValue.GetInstance().JueSe2Lv == 5 && UIValue.GetInstance().JueSe3Lv == 5 && UIValue.GetInstance().JueSe4Lv == 5))
		{
			UIValue.GetInstance().ChengJiuAllLvMaxNum = 3;
			if(UIValue.GetInstance().ChengJiu12 == 0)
			{
				UIValue.GetInstance().ChengJiu12 = 1;
			}
		}
		else if((UIValue.GetInstance().JueSe1Lv == 5 && UIValue.GetInstance().JueSe2Lv == 5)||
		        (UIValue.GetInstance().JueSe1Lv == 5 && UIValue.GetInstance().JueSe3Lv == 5)||
		        (UIValue.GetInstance().JueSe1Lv == 5 && UIValue.GetInstance().JueSe4Lv == 5)||
		        (UIValue.GetInstance().JueSe2Lv == 5 && UIValue.GetInstance().JueSe3Lv == 5)||
		        (UIValue.GetInstance().JueSe2Lv == 5 && UIValue.GetInstance().JueSe4Lv == 5)||
		        (UIValue.GetInstance().JueSe3Lv == 5 && UIValue.GetInstance().JueSe4Lv == 5))
		{
			UIValue.GetInstance().ChengJiuAllLvMaxNum = 2;
			if (UIValue.GetInstance().ChengJiu11 == 0) 
			{
				UIValue.GetInstance().ChengJiu11 = 1;
			}
		}
		else if(UIValue.GetInstance().JueSe1Lv == 5||UIValue.GetInstance().JueSe2Lv == 5||UIValue.GetInstance().JueSe3Lv == 5||UIValue.GetInstance().JueSe4Lv == 5)
		{
			UIValue.GetInstance().ChengJiuAllLvMaxNum = 1;
			if(UIValue.GetInstance().ChengJiu10 == 0)
			{
				UIValue.GetInstance().ChengJiu10 = 1;
			}
		}

		//成就14-19
		if(UIValue.GetInstance().ChengJiuTakeAllCoinNum >=10000)
		{
			if(UIValue.GetInstance().ChengJiu14 == 0)
			{
				UIValue.GetInstance().ChengJiu14 = 1;
			}
			if(UIValue.GetInstance().ChengJiuTakeAllCoinNum >= 50000)
			{
				if(UIValue.GetInstance().ChengJiu15 == 0)
				{
					UIValue.GetInstance().ChengJiu15 = 1;
				}
				if(UIValue.GetInstance().ChengJiuTakeAllCoinNum>=100000)
				{
					if(UIValue.GetInstance().ChengJiu16 == 0)
					{
						UIValue.GetInstance().ChengJiu16 = 1;
					}
					if(UIValue.GetInstance().ChengJiuTakeAllCoinNum>=500000)
					{
						if(UIValue.GetInstance().ChengJiu17 == 0)
						{
							UIValue.GetInstance().ChengJiu17 = 1;
						}
						if(UIValue.GetInstance().ChengJiuTakeAllCoinNum>=1000000)
						{
							if(UIValue.GetInstance().ChengJiu18 == 0)
							{
								UIValue.GetInstance().ChengJiu18 = 1;
							}
							if(UIValue.GetInstance().ChengJiuTakeAllCoinNum>=2000000)
							{
								if(UIValue.GetInstance().ChengJiu19 == 0)
								{
									UIValue.GetInstance().ChengJiu19 = 1;
								}
							}
						}
					}
				}
			}
		}

		//成就20-23
		if(UIValue.GetInstance().ChengJiuLuckyAllNum>=5)
		{
			if(UIValue.GetInstance().ChengJiu20 == 0)
			{
				UIValue.GetInstance().ChengJiu20=1;
			}
			if(UIValue.GetInstance().ChengJiuLuckyAllNum>=10)
			{
				if(UIValue.GetInstance().ChengJiu21 == 0)
				{
					UIValue.GetInstance().ChengJiu21 = 1;
				}
				if(UIValue.GetInstance().ChengJiuLuckyAllNum>=20)
				{
					if(UIValue.GetInstance().ChengJiu22 == 0)
					{
						UIValue.GetInstance().ChengJiu22 = 1;
					}
					if(UIValue.GetInstance().ChengJiuLuckyAllNum>=50)
					{
						if(UIValue.GetInstance().ChengJiu23 == 0)
						{
							UIValue.GetInstance().ChengJiu23 = 1;
						}
					}
				}
			}
		}

		//成就24-29
		if(UIValue.GetInstance().VipNum ==1)
		{
			if(UIValue.GetInstance().ChengJiu24 == 0)
			{
				UIValue.GetInstance().ChengJiu24 = 1;
			}
			if(UIValue.GetInstance().ChengjiuVipLv >= 2)
			{
				if(UIValue.GetInstance().ChengJiu25 == 0)
				{
					UIValue.GetInstance().ChengJiu25 = 1;
				}
				if(UIValue.GetInstance().ChengjiuVipLv >=3)
				{
					if(UIValue.GetInstance().ChengJiu26 == 0)
					{
						UIValue.GetInstance().ChengJiu26 = 1;
					}
					if(UIValue.GetInstance().ChengjiuVipLv >=4)
					{
						if(UIValue.GetInstance().ChengJiu27 == 0)
						{
							UIValue.GetInstance().ChengJiu27 = 1;
						}
						if(UIValue.GetInstance().ChengjiuVipLv >=5)
						{
							if(UIValue.GetInstance().ChengJiu28 == 0)
							{
								UIValue.GetInstance().ChengJiu28 = 1;
							}
							if(UIValue.GetInstance().ChengjiuVipLv >=6)
							{
								if(UIValue.GetInstance().ChengJiu29 == 0)
								{
									UIValue.GetInstance().ChengJiu29 = 1;
								}
							}
						}
					}
				}
			}
		}
	}

	/*
	 * 判断花费了多少金币
	 */
	void PanDuanHuaFeiCoin()
	{
		// A rise in coins only moves the baseline up; a drop adds the difference to the spending
		// total. For example, a baseline of 500 and 300 now adds 200 and sets the baseline to 300.
		// Since this runs every frame, a gain and a spend in the same frame net out.
		if(UIValue.GetInstance().AllCoin>=UIValue.GetInstance().AllChangeCoin)
		{
			UIValue.GetInstance().AllChangeCoin = UIValue.GetInstance().AllCoin;
		}
		else
		{
			UIValue.GetInstance().ChengJiuTakeAllCoinNum += UIValue.GetInstance().AllChangeCoin - UIValue.GetInstance().AllCoin;
			UIValue.GetInstance().AllChangeCoin = UIValue.GetInstance().AllCoin;
		}
	}

	/*
	 * 刷新,跨日事件
	 */
	void ShuaXin()
	{
		//更新当前体力的最大值
		UIValue.GetInstance().AllTili = UIValue.GetInstance().TiLiMax[UIValue.GetInstance().ZhangHaoLv-1] + UIValue.GetInstance().TequanAddArrays[UIValue.GetInstance().VipLv-1,2];

		// Compares only the day number within the year with the stored value. Any change of that
		// number, including one across a new year, triggers the daily reset once and stores the
		// new day.
		if(System.DateTime.Now.DayOfYear != UIValue.GetInstance().DateTime)
		{
			//更新判定时间
			UIValue.GetInstance().DateTime = System.DateTime.Now.DayOfYear;
				//更新当天签到次数
				UIValue.GetInstance().TodayQiandaoNum = 0;
					//更新当天商店已购买资源的次数
				UIValue.GetInstance().StoreResNum = 0;
					//刷新无尽模式宝箱购买的次数
				UIValue.GetInstance().WuJinBoxNum = 5;
					//刷新任务完成情况
				UIValue.GetInstance().TaskFinishNum1 = 0;
				UIValue.GetInstance().TaskFinishNum2 = 0;
				UIValue.GetInstance().TaskFinishNum3 = 0;
				UIValue.GetInstance().TaskFinishNum4 = 0;
				UIValue.GetInstance().TaskFinishNum5 = 0;
				UIValue.GetInstance().TaskState1 = 0;
				UIValue.GetInstance().TaskState2 = 0;
				UIValue.GetInstance().TaskState3 = 0;
				UIValue.GetInstance().TaskState4 = 0;
				UIValue.GetInstance().TaskState5 = 0;
				UIValue.GetInstance().TaskHuoYueDu = 0;
				UIValue.GetInstance().TaskBoxLingqu = 0;

				//刷新普通模式的当天挑战次数
				UIValue.GetInstance().PuTong_level1_1 = 0;
				UIValue.GetInstance().PuTong_level1_2 = 0;
				UIValue.GetInstance().PuTong_level2_1 = 0;
				UIValue.GetInstance().PuTong_level2_2 = 0;
				UIValue.GetInstance().PuTong_level3_1 = 0;
				UIValue.GetInstance().PuTong_level3_2 = 0;
				UIValue.GetInstance().PuTong_level4_1 = 0;
				UIValue.GetInstance().PuTong_level4_2 = 0;
				UIValue.GetInstance().PuTong_level5_1 = 0;
				UIValue.GetInstance().PuTong_level5_2 = 0;
				//刷新挑战模式的当天挑战次数
				UIValue.GetInstance().TiaoZhan_level1_1 = 0;
				UIValue.GetInstance().TiaoZhan_level1_2 = 0;
				UIValue.GetInstance().TiaoZhan_level2_1 = 0;
				UIValue.GetInstance().TiaoZhan_level2_2 = 0;
				UIValue.GetInstance().TiaoZhan_level3_1 = 0;
				UIValue.GetInstance().TiaoZhan_level3_2 = 0;
				UIValue.GetInstance().TiaoZhan_level4_1 = 0;
				UIValue.GetInstance().TiaoZhan_level4_2 = 0;
				UIValue.GetInstance().TiaoZhan_level5_1 = 0;
				UIValue.GetInstance().TiaoZhan_level5_2 = 0;

				//刷新前方幸运星抽奖的免费次数
				if(UIValue.GetInstance().VipNum==1)
				{
					UIValue.GetInstance().LuckyAllCoinMianfeiNum = UIValue.GetInstance().TequanAddArrays[UIValue.GetInstance().VipLv-1,3];
					UIValue.GetInstance().LuckyAllZuanShiMianfeiNum = UIValue.GetInstance().TequanAddArrays[UIValue.GetInstance().VipLv-1,4];
                    UIValue.GetInstance().FuHuoNum = UIValue.GetInstance().TequanAddArrays[UIValue.GetInstance().VipLv - 1, 5];
				}
				else
				{
					UIValue.GetInstance().LuckyAllCoinMianfeiNum = 1;
					UIValue.GetInstance().LuckyAllZuanShiMianfeiNum = 0;
		            UIValue.GetInstance().FuHuoNum = 0;
				}
		}
	}
    #region 音效与音乐播放

    //播放音效
    public void PlaySound(int _id)
    {
        
        // _id indexes UIClips, so the clips must already be loaded by Start. When music is off the
        // effect source is disabled and nothing plays.
        if (UIValue.GetInstance().IsUseMusic)
        {
            selectAudios.enabled = true;
            selectAudios.PlayOneShot(SoundManager.GetInstance().UIClips[_id]);
        }
        else
        {
            selectAudios.enabled = false;
        }
    }

    #endregion
}
