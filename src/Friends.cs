/*
 * Drives one partner card in a Unity UI screen. The FriendType chosen in the inspector picks which
 * partner's name, portrait, level, fragment count and unlock state the card shows. Start caches
 * the child widgets by path, loads the name lists and per-level fragment thresholds from
 * FriendAdd, writes the name and portrait once, then runs ChangAll. Update repeats ChangAll every
 * frame while UIManager reports the partner screen as shown. ChangAll reads the partner's values
 * from the UIValue singleton and passes them, in order, through ShowNowUse, ChangeBg and
 * ShowSuiPian, which set the tint, stars, progress bar and tip and store the level, unlock flag
 * and readiness flags exposed by the read-only properties.
 */
using UnityEngine;

public class Friends : MonoBehaviour {
	//作名字选择
	public enum FriendType{
		XiaoPang ,
		XiaoYong,
		XiaoZhi ,
		XiaoJing  ,
		XiaoChuang,
		JiangMengXue ,
		HeJunDao,
		LiBin  ,
		HuangJing,
		ZhangBiao  ,
		XiaoMei,
		XiaoYan,
		WangKeYe,
		LiYong ,
		XiaoYuan ,
		XiaoLan  ,
		HuaMoSi,
		JingZhang,
		XiaoTian ,
		}
	/// <summary>
	/// This is the only input that selects which UIValue fields and which array entries this card
	/// uses.
	/// </summary>
	public FriendType friendType;//伙伴类型设置
	
	//外部链接
	private UILabel label_Name;
	private UISprite sprite_Bg;
	private UISprite sprite_Friend;
	
	//lv 外部连接
	private UISprite sprite_star1;
	private UISprite sprite_star2;
	private UISprite sprite_star3;
	private UISprite sprite_star4;
	private UISprite sprite_star5;

	//提示 外部连接
	private GameObject obj_tishi;
	private UILabel label_tishi;

	//进度条 外部连接
	private GameObject obj_slider;
	private UISlider slider_Slider;
	private UILabel label_SuipianNum;


	/// <summary>
	/// Set by ShowNowUse and read by ShowTiShi in the same ChangAll pass, so ShowNowUse has to run
	/// first for the tip to be current.
	/// </summary>
	private bool isUsed;
	private string nameLabel;
	private string[] nameLabelArrays;
	
	private string friendSprite;
	private string[] friendSpriteArrays;
	
	//数字
	private int[] num_HeCheng;
	private int[] num_LvUp;
	/// <summary>
	/// lv mirrors the last level passed to ChangeBg. id is 0 for a locked partner and 1 for an
	/// unlocked one, and is set by ShowFriendTouMing.
	/// </summary>
	private int lv;
	private int id;
	private bool isCanHeCheng;
	private bool isCanLvUp;

	FriendAdd friendAdd;
	void Start () {

		friendAdd = new FriendAdd();

		// Transform.Find returns null when a path is missing, so renaming any of these children
		// makes the GetComponent call throw and the card never initialises.
		label_Name = transform.Find("SpriteBg/nameLabel").GetComponent<UILabel>();
		sprite_Bg = transform.Find("SpriteBg").GetComponent<UISprite>();
		sprite_Friend = transform.Find("SpriteBg/friendSprite").GetComponent<UISprite>();


		sprite_star1 = transform.Find("SpriteBg/star1").GetComponent<UISprite>();
		sprite_star2 = transform.Find("SpriteBg/star2").GetComponent<UISprite>();
		sprite_star3 = transform.Find("SpriteBg/star3").GetComponent<UISprite>();
		sprite_star4 = transform.Find("SpriteBg/star4").GetComponent<UISprite>();
		sprite_star5 = transform.Find("SpriteBg/star5").GetComponent<UISprite>();

		obj_tishi = transform.Find("SpriteTishiBg").gameObject;
		label_tishi = transform.Find("SpriteTishiBg/Label").GetComponent<UILabel>();

		obj_slider = transform.Find("SpriteBgDown").gameObject;
		slider_Slider = transform.Find("SpriteBgDown/jindutiao").GetComponent<UISlider>();
		label_SuipianNum = transform.Find("SpriteBgDown/Label").GetComponent<UILabel>();

		nameLabelArrays = friendAdd.nameLabelArrays();
		friendSpriteArrays = friendAdd.nameLabelArrays();

		num_HeCheng = friendAdd.NumHeCheng();
		num_LvUp = friendAdd.NumLvUp();
		

		// ShowNameAndSprite needs both arrays filled, so it must follow the FriendAdd calls.
		// ChangAll then draws the state once before the first Update.
		ShowNameAndSprite();
		ChangAll();
	}
	
	//调用UIManager
	private void Update(){
		// Refreshing every frame while the partner screen is shown picks up UIValue changes made
		// elsewhere, such as summons, level ups and slot changes, without any event. On other
		// screens the card stays as last drawn.
		if (UIManager._instance.nowUIShow == UIManager.NowUIShow.UIFriend) {
			ChangAll();
		}
	}
	
	/// <summary>
	/// 显示名字和图片
	/// </summary>
	private void ShowNameAndSprite(){
		// Each case reads the entry at the partner's zero-based enum position, so both arrays need
		// at least 19 entries. The default branch leaves nameLabel and friendSprite unchanged,
		// which is null before the first assignment.
		switch (friendType) {
			//id：0
			case FriendType.XiaoPang:
				nameLabel =	nameLabelArrays[0];
				friendSprite = friendSpriteArrays[0];
				break;
			//id：1
			case FriendType.XiaoYong:
				nameLabel =	 nameLabelArrays[1];
				friendSprite = friendSpriteArrays[1];
				break;
			//id：2
			case FriendType.XiaoZhi:
				nameLabel =	nameLabelArrays[2];
				friendSprite = friendSpriteArrays[2];
				break;
			//id：3
			case FriendType.XiaoJing:
				nameLabel =		nameLabelArrays[3];
				friendSprite = friendSpriteArrays[3];
				break;
			//id：4
			case FriendType.XiaoChuang:
				nameLabel =	 nameLabelArrays[4];
				friendSprite =	friendSpriteArrays[4];
				break;
			//id：5
			case FriendType.JiangMengXue:
				nameLabel =  nameLabelArrays[5];
				friendSprite = friendSpriteArrays[5];
				break;
			//id：6
			case FriendType.HeJunDao:
				nameLabel =  nameLabelArrays[6];
				friendSprite = friendSpriteArrays[6];
				break;
			//id：7
			case FriendType.LiBin:
				nameLabel =nameLabelArrays[7];
				friendSprite = friendSpriteArrays[7];
				break;
			//id：8
			case FriendType.HuangJing:
				nameLabel =nameLabelArrays[8];
				friendSprite =	friendSpriteArrays[8];
				break;
			//id：9
			case FriendType.ZhangBiao:
				nameLabel = nameLabelArrays[9];
				friendSprite =	friendSpriteArrays[9];
				break;
			//id：10
			case FriendType.XiaoMei:
				nameLabel =	nameLabelArrays[10];
				friendSprite = friendSpriteArrays[10];
				break;
			//id：11
			case FriendType.XiaoYan:
				nameLabel =nameLabelArrays[11];
				friendSprite = friendSpriteArrays[11];
				break;
			//id：12
			case FriendType.WangKeYe:
				nameLabel =	 nameLabelArrays[12];
				friendSprite = friendSpriteArrays[12];
				break;
			//id：13
			case FriendType.LiYong:
				nameLabel =nameLabelArrays[13];
				friendSprite = friendSpriteArrays[13];
				break;
			//id：14
			case FriendType.XiaoYuan:
				nameLabel = nameLabelArrays[14];
				friendSprite = friendSpriteArrays[14];
				break;
			//id：15
			case FriendType.XiaoLan:
				nameLabel =nameLabelArrays[15];
				friendSprite =friendSpriteArrays[15];
				break;
			//id：16
			case FriendType.HuaMoSi:
				nameLabel =	nameLabelArrays[16];
				friendSprite = friendSpriteArrays[16];
				break;
			//id：17
			case FriendType.JingZhang:
				nameLabel = nameLabelArrays[17];
				friendSprite =	friendSpriteArrays[17];
				break;
			//id：18
			case FriendType.XiaoTian:
				nameLabel =nameLabelArrays[18];
				friendSprite = friendSpriteArrays[18];
				break;
		
			default:
				break;
		}
		
		label_Name.text = nameLabel;
		sprite_Friend.spriteName = friendSprite;
	}
	
	private void ChangAll(){
		// The number passed to ShowNowUse is the partner's position plus one, so XiaoPang is 1 and
		// XiaoTian is 19, and it is compared against the slot values. ShowNowUse precedes
		// ShowSuiPian because ShowTiShi reads the isUsed flag it sets.
		switch (friendType) {
			//id：0
			case FriendType.XiaoPang:
				ShowNowUse(1);

				ChangeBg(UIValue.GetInstance().FriendXiaoPangLv);

				ShowSuiPian(UIValue.GetInstance().FriendXiaoPang,
				            UIValue.GetInstance().FriendXiaoPangNum,
				            UIValue.GetInstance().FriendXiaoPangLv);
				break;
			//id：1
			case FriendType.XiaoYong:
				ShowNowUse(2);

				ChangeBg(UIValue.GetInstance().FriendXiaoYongLv);

				ShowSuiPian(UIValue.GetInstance().FriendXiaoYong,
				            UIValue.GetInstance().FriendXiaoYongNum,
				            UIValue.GetInstance().FriendXiaoYongLv);
				break;
			//id：2
			case FriendType.XiaoZhi:
				ShowNowUse(3);

				ChangeBg(UIValue.GetInstance().FriendXiaoZhiLv);

				ShowSuiPian(UIValue.GetInstance().FriendXiaoZhi,
				            UIValue.GetInstance().FriendXiaoZhiNum,
				            UIValue.GetInstance().FriendXiaoZhiLv);
				break;
			//id：3
			case FriendType.XiaoJing:
				ShowNowUse(4);

				ChangeBg(UIValue.GetInstance().FriendXiaoJingLv);

				ShowSuiPian(UIValue.GetInstance().FriendXiaoJing,
				            UIValue.GetInstance().FriendXiaoJingNum,
				            UIValue.GetInstance().FriendXiaoJingLv);
				break;
			//id：4
			case FriendType.XiaoChuang:
				ShowNowUse(5);
				
				ChangeBg(UIValue.GetInstance().FriendXiaoChuangLv);

				ShowSuiPian(UIValue.GetInstance().FriendXiaoChuang,
				            UIValue.GetInstance().FriendXiaoChuangNum,
				            UIValue.GetInstance().FriendXiaoChuangLv);
				break;
			//id：5
			case FriendType.JiangMengXue:
				ShowNowUse(6);

				ChangeBg(UIValue.GetInstance().FriendJiangMengXueLv);
				
				ShowSuiPian(UIValue.GetInstance().FriendJiangMengXue,
				            UIValue.GetInstance().FriendJiangMengXueNum,
				            UIValue.GetInstance().FriendJiangMengXueLv);
				break;
			//id：6
			case FriendType.HeJunDao:
				ShowNowUse(7);
				
				ChangeBg(UIValue.GetInstance().FriendHeJunDaoLv);
				
				ShowSuiPian(UIValue.GetInstance().FriendHeJunDao,
				            UIValue.GetInstance().FriendHeJunDaoNum,
				            UIValue.GetInstance().FriendHeJunDaoLv);
				break;
			//id：7
			case FriendType.LiBin:
				ShowNowUse(8);

				ChangeBg(UIValue.GetInstance().FriendLiBinLv);

				ShowSuiPian(UIValue.GetInstance().FriendLiBin,
				            UIValue.GetInstance().FriendLiBinNum,
				            UIValue.GetInstance().FriendLiBinLv);
				break;
			//id：8
			case FriendType.HuangJing:
				ShowNowUse(9);
				
				ChangeBg(UIValue.GetInstance().FriendHuangJingLv);
				
				ShowSuiPian(UIValue.GetInstance().FriendHuangJing,
				            UIValue.GetInstance().FriendHuangJingNum,
				            UIValue.GetInstance().FriendHuangJingLv);
				break;
			//id：9
			case FriendType.ZhangBiao:
				ShowNowUse(10);
				
				ChangeBg(UIValue.GetInstance().FriendZhangBiaoLv);
				
				ShowSuiPian(UIValue.GetInstance().FriendZhangBiao,
				            UIValue.GetInstance().FriendZhangBiaoNum,
				            UIValue.GetInstance().FriendZhangBiaoLv);
				break;
			//id：10
			case FriendType.XiaoMei:
				ShowNowUse(11);
				
				ChangeBg(UIValue.GetInstance().FriendXiaoMeiLv);
				
				ShowSuiPian(UIValue.GetInstance().FriendXiaoMei,
				            UIValue.GetInstance().FriendXiaoMeiNum,
				            UIValue.GetInstance().FriendXiaoMeiLv);
				break;
			//id：11
			case FriendType.XiaoYan:
				ShowNowUse(12);
				
				ChangeBg(UIValue.GetInstance().FriendXiaoYanLv);
				
				ShowSuiPian(UIValue.GetInstance().FriendXiaoYan,
				            UIValue.GetInstance().FriendXiaoYanNum,
				            UIValue.GetInstance().FriendXiaoYanLv);
				break;
			//id：12
			case FriendType.WangKeYe:
				ShowNowUse(13);
				
				ChangeBg(UIValue.GetInstance().FriendWangKeYeLv);
				
				ShowSuiPian(UIValue.GetInstance().FriendWangKeYe,
				            UIValue.GetInstance().FriendWangKeYeNum,
				            UIValue.GetInstance().FriendWangKeYeLv);
				break;
			//id：13
			case FriendType.LiYong:
				ShowNowUse(14);
				
				ChangeBg(UIValue.GetInstance().FriendLiYongLv);
				
				ShowSuiPian(UIValue.GetInstance().FriendLiYong,
				            UIValue.GetInstance().FriendLiYongNum,
				            UIValue.GetInstance().FriendLiYongLv);
				break;
			//id：14
			case FriendType.XiaoYuan:
				ShowNowUse(15);
				
				ChangeBg(UIValue.GetInstance().FriendXiaoYuanLv);
				
				ShowSuiPian(UIValue.GetInstance().FriendXiaoYuan,
				            UIValue.GetInstance().FriendXiaoYuanNum,
				            UIValue.GetInstance().FriendXiaoYuanLv);
				break;
			//id：15
			case FriendType.XiaoLan:
				ShowNowUse(16);
				
				ChangeBg(UIValue.GetInstance().FriendXiaoLanLv);
				
				ShowSuiPian(UIValue.GetInstance().FriendXiaoLan,
				            UIValue.GetInstance().FriendXiaoLanNum,
				            UIValue.GetInstance().FriendXiaoLanLv);
				break;
			//id：16
			case FriendType.HuaMoSi:
				ShowNowUse(17);
				
				ChangeBg(UIValue.GetInstance().FriendHuaMoSiLv);
				
				ShowSuiPian(UIValue.GetInstance().FriendHuaMoSi,
				            UIValue.GetInstance().FriendHuaMoSiNum,
				            UIValue.GetInstance().FriendHuaMoSiLv);
				break;
			//id：17
			case FriendType.JingZhang:
				ShowNowUse(18);
				
				ChangeBg(UIValue.GetInstance().FriendJingZhangLv);
				
				ShowSuiPian(UIValue.GetInstance().FriendJingZhang,
				            UIValue.GetInstance().FriendJingZhangNum,
				            UIValue.GetInstance().FriendJingZhangLv);
				break;
			//id：18
			case FriendType.XiaoTian:
				ShowNowUse(19);
				
				ChangeBg(UIValue.GetInstance().FriendXiaoTianLv);
				
				ShowSuiPian(UIValue.GetInstance().FriendXiaoTian,
				            UIValue.GetInstance().FriendXiaoTianNum,
				            UIValue.GetInstance().FriendXiaoTianLv);
				break;			
		
			default:
				break;
		}
	}

	/// <summary>
	/// These are read-only views of state written during the last ChangAll pass. They hold 0 and
	/// false until Start has run.
	/// </summary>
	public int LV{
		get {
			return lv;
		}
	}
	public int ID{
		get{
			return id;		
		}
	}
	public bool IsCanHeCheng{
		get{
			return isCanHeCheng;
		}
	}
	public bool IsCanLvUp{
		get{
			return isCanLvUp;		
		}
	}

	/// <summary>
	/// Levels 1 to 5 light that many stars, from star1 upward. The background sprite names step
	/// through "1", "3", "5" and "7", with levels 4 and 5 sharing "7". Any other value still
	/// updates lv but leaves the sprites as they were.
	/// </summary>
	private void ChangeBg(int _id){
		lv = _id;
		switch (_id) {
			case 1 :
				sprite_Bg.spriteName = "1";
				sprite_star1.enabled = true;
				sprite_star2.enabled = false;
				sprite_star3.enabled = false;
				sprite_star4.enabled = false;
				sprite_star5.enabled = false;
				break;
			case 2 :
				sprite_Bg.spriteName = "3";
				sprite_star1.enabled = true;
				sprite_star2.enabled = true;
				sprite_star3.enabled = false;
				sprite_star4.enabled = false;
				sprite_star5.enabled = false;
				break;	
			case 3 :
				sprite_Bg.spriteName = "5";
				sprite_star1.enabled = true;
				sprite_star2.enabled = true;
				sprite_star3.enabled = true;
				sprite_star4.enabled = false;
				sprite_star5.enabled = false;
				break;
			case 4 :
				sprite_Bg.spriteName = "7";
				sprite_star1.enabled = true;
				sprite_star2.enabled = true;
				sprite_star3.enabled = true;
				sprite_star4.enabled = true;
				sprite_star5.enabled = false;
				break;
			case 5 :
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

	/// <summary>
	/// 显示碎片进度条
	/// </summary>
	/// <param name="_id">伙伴是否解锁.</param>
	/// <param name="_idNum">伙伴碎片数字.</param>
	/// <param name="_idLv">伙伴图片等级.</param>
	private void ShowSuiPian(int _id , int _idNum, int _idLv){
		ShowFriendTouMing(_id);
		ShowTiShi(_id ,_idNum,_idLv);
		//隐藏
		if (_idNum == 0 && _id == 0) {
			obj_slider.SetActive(false);
			return;
		}

		if (_idLv<5) {
			obj_slider.SetActive(true);
			if ( _id == 0) {
				label_SuipianNum.text = _idNum + "/" + num_HeCheng[_idLv -1];
				// Casting to float keeps the ratio from truncating to zero. Example: 3 fragments
				// against a threshold of 10 at level 2 gives the label "3/10", a bar value of 0.3,
				// and isCanHeCheng false. At 10 or more fragments the flag becomes true.
				slider_Slider.value = (float)_idNum/(float)num_HeCheng[_idLv -1];
				
				if (_idNum >= num_HeCheng[_idLv -1]) {
					isCanHeCheng = true;
				}else{
					isCanHeCheng = false;
				}				
			}else{
				// An unlocked partner cannot be summoned, so the summon flag is cleared, and the
				// bar measures against the advance threshold instead.
				isCanHeCheng = false;			
				label_SuipianNum.text = _idNum + "/" + num_LvUp[_idLv -1];
				slider_Slider.value = (float)_idNum/(float)num_LvUp[_idLv -1];

				if (_idNum >= num_LvUp[_idLv -1]) {
					isCanLvUp = true;
				}else{
					isCanLvUp = false;
				}

			}
		}else{
			// At level 5 or above no advance is possible, so the bar is hidden and isCanLvUp is
			// cleared. isCanHeCheng is not changed on this path.
			isCanLvUp = false;
			obj_slider.SetActive(false);
		}
	}

	private void ShowFriendTouMing(int _id){
		if (_id == 0) {
			// The Vector4 converts implicitly to Color. An alpha of 0.5 fades a locked partner's
			// background. Any nonzero _id counts as unlocked and stores id as 1.
			sprite_Bg.color = new Vector4(1f,1f,1f,0.5f);
			id = 0;
		}else{
			sprite_Bg.color = new Vector4(1f,1f,1f,1f);
			id = 1;
		}

	}

	private void ShowNowUse(int _friend){
		// A partner counts as in use when its number equals any of the three slot values. Its
		// portrait is then tinted black; otherwise the tint returns to white.
		if (UIValue.GetInstance().FriendKaCao1 == _friend||
		    UIValue.GetInstance().FriendKaCao2 == _friend||
		    UIValue.GetInstance().FriendKaCao3 == _friend) {
			sprite_Friend.color = Color.black;
			isUsed = true;
		}else{
			sprite_Friend.color = Color.white;
			isUsed = false;
		}


	}

	//提示文字
	private void ShowTiShi(int _id,int _idNum,int _idLv){
		// Checks run in priority order: locked, then in use, then plain unlocked. The locked
		// branch indexes num_HeCheng without a level-below-5 guard, so a locked partner's level
		// must stay within that table. Once the fragments reach the summon threshold, it shows the
		// summon prompt.
		if (_id == 0) {
			if (_idNum >= num_HeCheng[_idLv -1]) {
				ShowTiShi(true);
				label_tishi.text = "点击召唤伙伴";
			}else{
				ShowTiShi(false);
			}
		}else if (isUsed) {
			// An in-use partner always shows the tip. It reads "can advance" when the partner is
			// below level 5 with enough fragments for num_LvUp, and "in use" otherwise.
			ShowTiShi(true);
			if (_idLv < 5) {
				if (_idNum >= num_LvUp[_idLv -1]) {
					label_tishi.text = "可以进阶";
				}else{
					label_tishi.text = "使用中";
				}
			}else{
				label_tishi.text = "使用中";
			}
		}else if(_idLv < 5) {
			if (_idNum >= num_LvUp[_idLv -1]) {
				ShowTiShi(true);
				label_tishi.text = "可以进阶";
			}else{
				ShowTiShi(false);
			}
		}else{
			ShowTiShi(false);
		}
	}

	/// <summary>
	/// Public toggle for the tip object. The int overload above also calls it to show or hide the
	/// tip before setting the text.
	/// </summary>
	public void ShowTiShi(bool _isShow){
		if (_isShow) {
			obj_tishi.SetActive(true);
		}else{
			obj_tishi.SetActive(false);
		}
	}
}
