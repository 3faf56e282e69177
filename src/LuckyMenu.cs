/*
 * Runs a two-machine capsule lottery screen, with a coin machine on the left and a diamond machine
 * on the right. Start looks up every widget by hierarchy path and, when touch input is on, hands
 * button clicks to handlers on the UIManager's GetUiSelect object. While the lucky screen is the
 * current UI, Update redraws the balances, progress bars and price labels each frame and polls
 * draw-click flags kept in the UIValue singleton. A detected click marks the screen busy, advances
 * that machine's progress counter and starts a coroutine. The coroutine plays the machine
 * animation, then rolls a weighted reward for each slot. It adds the winnings to the UIValue
 * totals and describes them to ShowJiangLiMenu through its Mes text and per-slot id and fragment
 * fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Every Find path starts at this object's transform under TextureBg, so the component must sit on
/// the lucky screen's root.
/// </summary>
public class LuckyMenu : MonoBehaviour {

	/// <summary>
	/// Pending-reward flags. ChouJiang sets the one that matches the click, and ShowCoiniangli or
	/// ShowZuanshiJiangli grants that reward after the animation and clears the flag, so each click
	/// pays out once even though payment happens seconds later.
	/// </summary>
	private bool isCoin1 = false;
	private bool isCoin5 = false;
	private bool isZuanShi1 = false;
	private bool isZuanShi5 = false;
	/// <summary>
	/// Once-guards for the stop half of ZuanShiAnim (bool_isOne) and CoinAnim (bool_isOne1). The
	/// start call resets the guard to false and the first stop call sets it to true, so extra stop
	/// calls do nothing until the next start.
	/// </summary>
	private bool bool_isOne = false;//钻石
	private bool bool_isOne1 = false;//金币
	/// <summary>
	/// Seconds between starting and stopping the machine animation; rewards follow 0.3 seconds
	/// after the stop, so about 2.3 seconds after a click.
	/// </summary>
	private float playTime = 2f;//播放出队动画的时间

	/// <summary>
	/// Thresholds for the progress counters LuckyAllCoinNum and LuckyAllZuanShiNum: reaching them
	/// makes ShowAllLuck raise the matching double flag and start the highlighted egg's scale
	/// tween.
	/// </summary>
	private int doubleLuckyNumCoin = 10;//大放送的数量
	private int doubleLuckyNumZuanshi = 20;//大放送的数量
	/// <summary>
	/// Within this class the prices are read only by ShowAllLuck to fill the price labels.
	/// </summary>
	public int coinPriceOne = 1000;//单抽金币花费
	public int coinPriceFive = 4500;//五连抽金币花费
	public int zuanShiPriceOne = 50;//单抽钻石花费
	public int zuanShiPriceFive = 220;//五连抽钻石花费

	/// <summary>
	/// Top-bar balance labels, rewritten every frame from UIValue while this screen is current.
	/// </summary>
	private UILabel coinAllLabel;
	private UILabel zuanshiAllLabel;
	private UILabel tiliAllLabel;
	//第一个牛蛋机
	private Animator left_NiudanAnim1;//动画蛋1
	private Animator left_NiudanAnim2;//动画蛋2
	private Animator left_NiudanAnim3;//动画蛋3
	private Animator left_NiudanAnim4;//动画蛋4
	private Animator left_NiudanAnim5;//动画蛋5
	private Animator left_NiudanAnim6;//正常蛋
	/// <summary>
	/// Dropped-egg sprite, shown from the end of the animation until the reward is granted.
	/// </summary>
	private UISprite left_showNiudanSprite;//显示牛蛋
	/// <summary>
	/// Turned to 90 degrees about z while the machine plays and back to 0 when it stops.
	/// </summary>
	private Transform left_kaiguanTram;//打开关的角度
	private UISlider left_Slider;//提示的进度条
	private TweenScale left_DoubleDanScale;//显示可以大放送的蛋
	private UILabel left_OnePiceLabel;//单抽价格
	private UILabel left_FivePiceLabel;//five单抽价格
	private UILabel left_shengYuNumLabel;//剩余数量
	//第二个牛蛋机
	private Animator right_NiudanAnim1;//动画蛋1
	private Animator right_NiudanAnim2;//动画蛋2
	private Animator right_NiudanAnim3;//动画蛋3
	private Animator right_NiudanAnim4;//动画蛋4
	private Animator right_NiudanAnim5;//动画蛋5
	private Animator right_NiudanAnim6;//正常蛋
	private UISprite right_showNiudanSprite;//显示牛蛋
	private Transform right_kaiguanTram;//打开关的角度
	private UISlider right_Slider;//提示的进度条
	private TweenScale right_DoubleDanScale;//显示可以大放送的蛋
	private UILabel right_OnePiceLabel;//单抽价格
	private UILabel right_FivePiceLabel;//five单抽价格
	private UILabel right_shengYuNumLabel;//剩余数量
	/// <summary>
	/// 显示奖励脚本
	/// </summary>
	private ShowJiangLiMenu showJiangli;

	/// <summary>
	/// Button objects are kept only so InitEvent can attach click callbacks to them.
	/// </summary>
	private GameObject btnCoin;
	private GameObject btnzuanshi;
	private GameObject btntili;
	private GameObject btnclose;
	private GameObject btnyindan;
	private GameObject btnjindan;
	private GameObject btncoinone;
	private GameObject btncoinfive;
	private GameObject btnzuanshione;
	private GameObject btnzuanshifive;

	/// <summary>
	/// isCoinDouble and isZuanShiDouble mirror whether each counter has reached its threshold and
	/// are rewritten on every ShowAllLuck. isClickDouble is read and cleared by ChouJiang; when it
	/// is set, a single draw does not add to its machine's counter.
	/// </summary>
	public bool isCoinDouble = false;
	public bool isZuanShiDouble = false;
	public bool isClickDouble = false;


	/// <summary>
	/// Used when a drawn partner is already owned: below level 5 the card turns into this many
	/// fragments, and at level 5 or more it pays one of the star coin amounts, chosen per partner
	/// in ZhongHuoBan.
	/// </summary>
	private int kapaiChangSuipian = 6;//卡牌装化为碎片数量
	private int star1coin = 1800;//1星卡牌满级获得金币
	private int star2coin = 3000;//2星卡牌满级获得金币
	private int star3coin = 5000;//3星卡牌满级获得金币
	// Use this for initialization
	void Start () {
		// Each lookup assumes the named child exists; a wrong path makes Find return null, and the
		// GetComponent call after it then throws.
		coinAllLabel = transform.Find ("TextureBg/coinBg/coinLabel").GetComponent<UILabel> ();
		zuanshiAllLabel = transform.Find ("TextureBg/zuanShiBg/zuanShiLabel").GetComponent<UILabel> ();
		tiliAllLabel = transform.Find ("TextureBg/tiliBg/tiliLabel").GetComponent<UILabel> ();
		left_NiudanAnim1 = transform.Find ("TextureBg/niuDanjiCoin/niuDan1").GetComponent<Animator> ();
		left_NiudanAnim2 = transform.Find ("TextureBg/niuDanjiCoin/niuDan2").GetComponent<Animator> ();
		left_NiudanAnim3 = transform.Find ("TextureBg/niuDanjiCoin/niuDan3").GetComponent<Animator> ();
		left_NiudanAnim4 = transform.Find ("TextureBg/niuDanjiCoin/niuDan4").GetComponent<Animator> ();
		left_NiudanAnim5 = transform.Find ("TextureBg/niuDanjiCoin/niuDan5").GetComponent<Animator> ();
		left_NiudanAnim6 = transform.Find ("TextureBg/niuDanjiCoin/niuDan6").GetComponent<Animator> ();
		left_showNiudanSprite = transform.Find ("TextureBg/niuDanjiCoin/diaoChuDan").GetComponent<UISprite> ();
		left_kaiguanTram = transform.Find ("TextureBg/niuDanjiCoin/Kaiguan").GetComponent<Transform> ();
		left_Slider = transform.Find ("TextureBg/niuDanjiCoin/jinDuTiaoBg").GetComponent<UISlider> ();
		left_DoubleDanScale = transform.Find ("TextureBg/niuDanjiCoin/yinSeDan").GetComponent<TweenScale> ();
		left_OnePiceLabel = transform.Find ("TextureBg/niuDanjiCoin/coinBg1/coinLabel").GetComponent<UILabel> ();
		left_FivePiceLabel = transform.Find ("TextureBg/niuDanjiCoin/coinBg2/coinLabel").GetComponent<UILabel> ();
		left_shengYuNumLabel = transform.Find ("TextureBg/niuDanjiCoin/LabelShengyuNum").GetComponent<UILabel> ();
		right_NiudanAnim1 = transform.Find ("TextureBg/niuDanjiZuanshi/niuDan1").GetComponent<Animator> ();
		right_NiudanAnim2 = transform.Find ("TextureBg/niuDanjiZuanshi/niuDan2").GetComponent<Animator> ();
		right_NiudanAnim3 = transform.Find ("TextureBg/niuDanjiZuanshi/niuDan3").GetComponent<Animator> ();
		right_NiudanAnim4 = transform.Find ("TextureBg/niuDanjiZuanshi/niuDan4").GetComponent<Animator> ();
		right_NiudanAnim5 = transform.Find ("TextureBg/niuDanjiZuanshi/niuDan5").GetComponent<Animator> ();
		right_NiudanAnim6 = transform.Find ("TextureBg/niuDanjiZuanshi/niuDan6").GetComponent<Animator> ();
		right_showNiudanSprite = transform.Find ("TextureBg/niuDanjiZuanshi/diaoChuDan").GetComponent<UISprite> ();
		// The diamond machine's switch is looked up as lowercase kaiguan, while the coin machine's
		// is Kaiguan; Find matches names exactly.
		right_kaiguanTram = transform.Find ("TextureBg/niuDanjiZuanshi/kaiguan").GetComponent<Transform> ();
		right_Slider = transform.Find ("TextureBg/niuDanjiZuanshi/jinDuTiaoBg").GetComponent<UISlider> ();
		// The highlighted eggs yinSeDan and jinSeDan serve both as tweens here and as clickable
		// buttons in InitEvent.
		right_DoubleDanScale = transform.Find ("TextureBg/niuDanjiZuanshi/jinSeDan").GetComponent<TweenScale> ();
		right_OnePiceLabel = transform.Find ("TextureBg/niuDanjiZuanshi/zuanShiBg1/zuanShiLabel").GetComponent<UILabel> ();
		right_FivePiceLabel = transform.Find ("TextureBg/niuDanjiZuanshi/zuanShiBg2/zuanShiLabel").GetComponent<UILabel> ();
		right_shengYuNumLabel = transform.Find ("TextureBg/niuDanjiZuanshi/LabelShengyuNum").GetComponent<UILabel> ();
		// Requires UIManager._instance and its HuoDeJiangliObj to be set before this Start runs.
		showJiangli = UIManager._instance.HuoDeJiangliObj.GetComponent<ShowJiangLiMenu> ();

		// The silver and gold egg buttons reuse the same objects whose TweenScale was fetched
		// above.
		btnCoin = transform.Find ("TextureBg/coinBg/btn_coinAdd").gameObject;
		btnzuanshi = transform.Find ("TextureBg/zuanShiBg/btn_zuanShiAdd").gameObject;
		btntili = transform.Find ("TextureBg/tiliBg/btn_tiliAdd").gameObject;
		btnclose = transform.Find ("TextureBg/btn_back").gameObject;
		btnyindan = transform.Find ("TextureBg/niuDanjiCoin/yinSeDan").gameObject;
		btnjindan = transform.Find ("TextureBg/niuDanjiZuanshi/jinSeDan").gameObject;
		btncoinone = transform.Find ("TextureBg/niuDanjiCoin/btn_coinOne").gameObject;
		btncoinfive = transform.Find ("TextureBg/niuDanjiCoin/btn_coinFive").gameObject;
		btnzuanshione = transform.Find ("TextureBg/niuDanjiZuanshi/btn_zuanShiOne").gameObject;
		btnzuanshifive = transform.Find ("TextureBg/niuDanjiZuanshi/btn_zuanShiFive").gameObject;

		// Callbacks are attached only when UIValue reports touch input on; otherwise this class
		// gives the buttons no handlers.
		if (UIValue.GetInstance().IsOnTouch) {
			InitEvent ();
		}

		// Fills the labels once so the screen is correct before Update's first redraw.
		ShowAllLuck ();
	}
	
	// Update is called once per frame
	void Update () {
		// All per-frame work depends on the lucky screen being current. The reward methods switch
		// nowUIShow to UIShowJiangLi, which pauses both the redraw and the click polling until
		// another screen state is set back.
		if (UIManager._instance.nowUIShow == UIManager.NowUIShow.UILucky) {
			ShowAllLuck ();
			ChouJiang ();
		}
	}

	/// <summary>
	/// 初始化事件
	/// </summary>
	void InitEvent()
	{
		// Assigning onClick replaces any callback already on that listener instead of adding to
		// it.
		UIEventListener.Get (btnCoin).onClick = UIManager._instance.GetUiSelect.ClickLuckyCoinAdd;
		UIEventListener.Get (btnzuanshi).onClick = UIManager._instance.GetUiSelect.ClickLuckyZuanshiAdd;
		UIEventListener.Get (btntili).onClick = UIManager._instance.GetUiSelect.ClickLuckyTiliAdd;
		UIEventListener.Get (btnclose).onClick = UIManager._instance.GetUiSelect.ClickLuckyClose;
		UIEventListener.Get (btnyindan).onClick = UIManager._instance.GetUiSelect.ClickLuckYinDan;
		UIEventListener.Get (btnjindan).onClick = UIManager._instance.GetUiSelect.ClickLuckJinDan;
		UIEventListener.Get (btncoinone).onClick = UIManager._instance.GetUiSelect.ClickLuckyCoin1;
		UIEventListener.Get (btncoinfive).onClick = UIManager._instance.GetUiSelect.ClickLuckyCoin5;
		UIEventListener.Get (btnzuanshione).onClick = UIManager._instance.GetUiSelect.ClickLuckyZuanshi1;
		UIEventListener.Get (btnzuanshifive).onClick = UIManager._instance.GetUiSelect.ClickLuckyZuanshi5;
	}

	/// <summary>
	/// 显示所有属性
	/// </summary>
	void ShowAllLuck()
	{
		//金币的显示
		coinAllLabel.text = UIValue.GetInstance ().AllCoin.ToString();
		zuanshiAllLabel.text = UIValue.GetInstance ().AllZuanshi.ToString();
		// Stamina is shown as current over maximum, e.g. 30/60.
		tiliAllLabel.text = UIValue.GetInstance ().NowTili+"/"+UIValue.GetInstance ().AllTili;
		// Fill is counter over threshold, e.g. 7 coin draws give 7 / 10 = 0.7; the float cast
		// stops integer division from truncating that to 0.
		left_Slider.value = UIValue.GetInstance ().LuckyAllCoinNum / (float)doubleLuckyNumCoin;
		// At 10 or more the silver egg's tween runs and isCoinDouble is true. Below 10 both are
		// switched off again on every frame, so the flag always follows the counter.
		if (UIValue.GetInstance ().LuckyAllCoinNum >= doubleLuckyNumCoin) {
			left_DoubleDanScale.enabled = true;
			isCoinDouble = true;
		} else {
			left_DoubleDanScale.enabled = false;
			isCoinDouble = false;
		}
		left_FivePiceLabel.text = string.Empty + coinPriceFive;
		// The single-draw label shows the free text and the remaining free count while any free
		// draws remain; the five-draw label always shows its price.
		if (UIValue.GetInstance ().LuckyAllCoinMianfeiNum > 0) {
			left_OnePiceLabel.text = "免费";
			left_shengYuNumLabel.text = "今日剩余免费次数："+UIValue.GetInstance().LuckyAllCoinMianfeiNum;
		} else {
			left_OnePiceLabel.text = string.Empty + coinPriceOne;
			left_shengYuNumLabel.text = string.Empty;
		}
		// Same rules on the diamond side with a threshold of 20, e.g. 5 draws give 0.25.
		right_Slider.value = UIValue.GetInstance ().LuckyAllZuanShiNum / (float)doubleLuckyNumZuanshi;
		if (UIValue.GetInstance ().LuckyAllZuanShiNum >= doubleLuckyNumZuanshi) {
			right_DoubleDanScale.enabled = true;
			isZuanShiDouble = true;
		} else {
			right_DoubleDanScale.enabled = false;
			isZuanShiDouble = false;
		}
		right_FivePiceLabel.text = string.Empty + zuanShiPriceFive;
		if (UIValue.GetInstance ().LuckyAllZuanShiMianfeiNum > 0) {
			right_OnePiceLabel.text = "免费";
			right_shengYuNumLabel.text = "今日剩余免费次数："+UIValue.GetInstance().LuckyAllZuanShiMianfeiNum;
		} else {
			right_OnePiceLabel.text = string.Empty + zuanShiPriceOne;
			right_shengYuNumLabel.text = string.Empty;
		}
	}


	/// <summary>
	/// 抽奖
	/// </summary>
	void ChouJiang()
	{
		//点击了金币牛蛋
		if(UIValue.GetInstance().IsClickNiuDanCoin1 || UIValue.GetInstance().IsClickNiuDanCoin5)
		{
			//这样奖励界面才会弹出
			UIValue.GetInstance().IsDongSth = true;
			// The coroutine reads isCoin1 and isCoin5 only after its waits, so setting them after
			// starting it is in time.
			StartCoroutine (PlayCoinAnim ());
			if (UIValue.GetInstance ().IsClickNiuDanCoin1) {
				// A single draw made while isClickDouble is set uses up that flag instead of
				// adding 1; e.g. a counter at 10 with the flag set stays at 10.
				if (isClickDouble) {
					isClickDouble = false;
				} else {
					UIValue.GetInstance ().LuckyAllCoinNum++;
				}
				isCoin1 = true;
				// Clearing the UIValue flag limits this to once per click; left set, the next
				// frame would start another coroutine and add to the counter again.
				UIValue.GetInstance ().IsClickNiuDanCoin1 = false;
			} 
			if (UIValue.GetInstance ().IsClickNiuDanCoin5) {
				isCoin5 = true;
				// A five-draw adds 5 whatever isClickDouble holds, e.g. 8 becomes 13.
				UIValue.GetInstance ().LuckyAllCoinNum += 5;
				UIValue.GetInstance ().IsClickNiuDanCoin5 = false;
			}
		}
		//点击了钻石
		if (UIValue.GetInstance ().IsClickNiuDanZunashi1 || UIValue.GetInstance ().IsClickNiuDanZunashi5) {
			//这样奖励界面才会弹出
			UIValue.GetInstance().IsDongSth = true;
			// The coin and diamond checks are separate ifs, so both machines can start in the same
			// frame.
			StartCoroutine (PlayZuanShiAnim ());
			if (UIValue.GetInstance ().IsClickNiuDanZunashi1) {
				isZuanShi1 = true;
				// The coin side and the diamond side share the one isClickDouble flag, so
				// whichever single draw is polled first clears it.
				if (isClickDouble) {
					isClickDouble = false;
				} else {
					UIValue.GetInstance ().LuckyAllZuanShiNum ++;
				}
				UIValue.GetInstance ().IsClickNiuDanZunashi1 = false;
			} 
			if (UIValue.GetInstance ().IsClickNiuDanZunashi5) {
				isZuanShi5 = true;
				// A five-draw adds 5 to the diamond counter, e.g. 18 becomes 23 and passes the
				// threshold of 20.
				UIValue.GetInstance ().LuckyAllZuanShiNum += 5;
				UIValue.GetInstance ().IsClickNiuDanZunashi5 = false;
			}
		}
	}
	/// <summary>
	/// 播放金币抽奖动画
	/// </summary>
	/// <returns>The coin anim.</returns>
	IEnumerator PlayCoinAnim(){
		// Waits one frame, then runs: start, playTime seconds of animation, stop, 0.3 seconds,
		// rewards.
		yield return new WaitForSeconds (0f);
		CoinAnim (true);
		yield return new WaitForSeconds (playTime);
		CoinAnim (false);
		// The short pause leaves the dropped-egg sprite on screen before the reward panel replaces
		// the screen.
		yield return new WaitForSeconds (0.3f);
		ShowCoiniangli ();
	}

	/// <summary>
	/// 金币抽奖动画
	/// </summary>
	/// <param name="_isPlay">If set to <c>true</c> is play.</param>
	public void CoinAnim(bool _isPlay)
	{
		//这里播放动画
		if (_isPlay) {
			// Play state: the switch turns, the animators run, and the rigidbodies are kinematic,
			// so the animation rather than physics moves the eggs.
			left_kaiguanTram.eulerAngles = new Vector3 (0, 0, 90);
			left_NiudanAnim1.enabled = true;
			left_NiudanAnim2.enabled = true;
			left_NiudanAnim3.enabled = true;
			left_NiudanAnim4.enabled = true;
			left_NiudanAnim5.enabled = true;
			left_NiudanAnim6.enabled = true;
			left_NiudanAnim1.GetComponent<Rigidbody2D> ().isKinematic = true;
			left_NiudanAnim2.GetComponent<Rigidbody2D> ().isKinematic = true;
			left_NiudanAnim3.GetComponent<Rigidbody2D> ().isKinematic = true;
			left_NiudanAnim4.GetComponent<Rigidbody2D> ().isKinematic = true;
			left_NiudanAnim5.GetComponent<Rigidbody2D> ().isKinematic = true;
			left_NiudanAnim6.GetComponent<Rigidbody2D> ().isKinematic = true;
			// Rearms the stop branch for this run.
			bool_isOne1 = false;
		} else {
			// The stop branch runs once per play. It turns the switch back, shows the dropped egg,
			// stops the animators, and hands the eggs back to Rigidbody2D physics.
			if (!bool_isOne1) {
				bool_isOne1 = true;
				left_kaiguanTram.eulerAngles = new Vector3 (0, 0, 0);
				left_showNiudanSprite.enabled = true;
				left_NiudanAnim1.enabled = false;
				left_NiudanAnim2.enabled = false;
				left_NiudanAnim3.enabled = false;
				left_NiudanAnim4.enabled = false;
				left_NiudanAnim5.enabled = false;
				left_NiudanAnim6.enabled = false;
				left_NiudanAnim1.GetComponent<Rigidbody2D> ().isKinematic = false;
				left_NiudanAnim2.GetComponent<Rigidbody2D> ().isKinematic = false;
				left_NiudanAnim3.GetComponent<Rigidbody2D> ().isKinematic = false;
				left_NiudanAnim4.GetComponent<Rigidbody2D> ().isKinematic = false;
				left_NiudanAnim5.GetComponent<Rigidbody2D> ().isKinematic = false;
				left_NiudanAnim6.GetComponent<Rigidbody2D> ().isKinematic = false;
			}
		}
	}
	/// <summary>
	/// 显示金币抽奖蛋的奖励
	/// </summary>
	void ShowCoiniangli(){
		// Each flag is cleared right after its reward is granted, so a later run of this method
		// does not grant it again.
		if (isCoin1) {
			CoinJiangli1 ();
			isCoin1 = false;
		}
		if (isCoin5) {
			CoinJiangli5 ();
			isCoin5 = false;
		}
		// Hides the dropped egg and clears IsDongSth, ending the busy state that ChouJiang began.
		left_showNiudanSprite.enabled = false;
		UIValue.GetInstance ().IsDongSth = false;
	}

	/// <summary>
	/// 播放钻石抽奖动画
	/// </summary>
	/// <returns>The zuan shi anim.</returns>
	IEnumerator PlayZuanShiAnim(){
		// Same timeline as PlayCoinAnim, driving the right-hand machine.
		yield return new WaitForSeconds (0f);
		ZuanShiAnim (true);
		yield return new WaitForSeconds (playTime);
		ZuanShiAnim (false);
		yield return new WaitForSeconds (0.3f);
		ShowZuanshiJiangli ();
	}

	/// <summary>
	/// 钻石抽奖动画
	/// </summary>
	/// <param name="_isPlay">If set to <c>true</c> is play.</param>
	public void ZuanShiAnim(bool _isPlay)
	{
		//这里播放动画
		if (_isPlay) {
			// Mirrors CoinAnim on the diamond machine's widgets.
			right_kaiguanTram.eulerAngles = new Vector3 (0, 0, 90);
			right_NiudanAnim1.enabled = true;
			right_NiudanAnim2.enabled = true;
			right_NiudanAnim3.enabled = true;
			right_NiudanAnim4.enabled = true;
			right_NiudanAnim5.enabled = true;
			right_NiudanAnim6.enabled = true;
			right_NiudanAnim1.GetComponent<Rigidbody2D> ().isKinematic = true;
			right_NiudanAnim2.GetComponent<Rigidbody2D> ().isKinematic = true;
			right_NiudanAnim3.GetComponent<Rigidbody2D> ().isKinematic = true;
			right_NiudanAnim4.GetComponent<Rigidbody2D> ().isKinematic = true;
			right_NiudanAnim5.GetComponent<Rigidbody2D> ().isKinematic = true;
			right_NiudanAnim6.GetComponent<Rigidbody2D> ().isKinematic = true;
			bool_isOne = false;
		} else {
			// Guarded by bool_isOne, which belongs to this machine alone, so stopping one machine
			// does not affect the other's guard.
			if (!bool_isOne) {
				bool_isOne = true;
				right_kaiguanTram.eulerAngles = new Vector3 (0, 0, 0);
				right_showNiudanSprite.enabled = true;
				right_NiudanAnim1.enabled = false;
				right_NiudanAnim2.enabled = false;
				right_NiudanAnim3.enabled = false;
				right_NiudanAnim4.enabled = false;
				right_NiudanAnim5.enabled = false;
				right_NiudanAnim6.enabled = false;
				right_NiudanAnim1.GetComponent<Rigidbody2D> ().isKinematic = false;
				right_NiudanAnim2.GetComponent<Rigidbody2D> ().isKinematic = false;
				right_NiudanAnim3.GetComponent<Rigidbody2D> ().isKinematic = false;
				right_NiudanAnim4.GetComponent<Rigidbody2D> ().isKinematic = false;
				right_NiudanAnim5.GetComponent<Rigidbody2D> ().isKinematic = false;
				right_NiudanAnim6.GetComponent<Rigidbody2D> ().isKinematic = false;
			}
		}
	}
	/// <summary>
	/// 显示钻石抽奖蛋的奖励
	/// </summary>
	void ShowZuanshiJiangli (){
		if (isZuanShi1) {
			ZuanShiJiangli1 ();
			isZuanShi1 = false;
		}
		if (isZuanShi5) {
			ZuanShiJiangli5 ();
			isZuanShi5 = false;
		}
		// Ends the busy state the same way as the coin side; IsDongSth is shared, so a coin draw
		// and a diamond draw running together share it.
		right_showNiudanSprite.enabled = false;
		UIValue.GetInstance ().IsDongSth = false;
	}

	/// <summary>
	/// 单抽金币抽奖奖励
	/// </summary>
	void CoinJiangli1 ()
	{
		// Mes is cleared first because every Zhong method appends to it.
		showJiangli.Mes = string.Empty;
		// Rolls only slot 3 with weights of 40 coin, 5 diamond, 40 fragment, 5 partner and 10
		// item. The weights sum to 100, so every roll lands in one category.
		ShowCoinOne (3,40,5,40,5,10,true);
		// lastToJiangli is set to 3 on every reward path in this class before the panel opens.
		UISelect.lastToJiangli = 3;
		// Opens the reward panel and hands the UI state to it, which also stops this screen's
		// Update work.
		UIManager._instance.ShowJiangli(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIShowJiangLi;
		// The panel's show calls come after the slot fields are filled, so they see this draw's id
		// and fragment flag.
		showJiangli.ShowChouJiang (false);
		showJiangli.ShowID3 ();
	}
	/// <summary>
	/// 五抽金币抽奖奖励
	/// </summary>
	void CoinJiangli5 (){
		showJiangli.Mes = string.Empty;
		// Slots 1 to 5 each get their own roll with the same weights, so a five-draw can repeat a
		// category; Mes gathers the five results in slot order.
		ShowCoinOne (1,40,5,40,5,10,true);
		ShowCoinOne (2,40,5,40,5,10,true);
		ShowCoinOne (3,40,5,40,5,10,true);
		ShowCoinOne (4,40,5,40,5,10,true);
		ShowCoinOne (5,40,5,40,5,10,true);
		UISelect.lastToJiangli = 3;
		UIManager._instance.ShowJiangli(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIShowJiangLi;
		showJiangli.ShowChouJiang (true);
		showJiangli.ShowID1 ();
		showJiangli.ShowID2 ();
		showJiangli.ShowID3 ();
		showJiangli.ShowID4 ();
		showJiangli.ShowID5 ();
	}
	/// <summary>
	/// 单抽钻石抽奖奖励
	/// </summary>
	void ZuanShiJiangli1 (){
		showJiangli.Mes = string.Empty;
		// Same weights as the coin machine. Passing false selects the diamond machine's larger
		// amounts and wider partner pool in the Zhong methods.
		ShowCoinOne (3,40,5,40,5,10,false);
		UISelect.lastToJiangli = 3;
		UIManager._instance.ShowJiangli(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIShowJiangLi;
		showJiangli.ShowChouJiang (false);
		showJiangli.ShowID3 ();
	}
	/// <summary>
	/// 五抽钻石抽奖奖励
	/// </summary>
	void ZuanShiJiangli5 (){
		
		showJiangli.Mes = string.Empty;
		// Five independent rolls, as in CoinJiangli5, with diamond-machine amounts.
		ShowCoinOne (1,40,5,40,5,10,false);
		ShowCoinOne (2,40,5,40,5,10,false);
		ShowCoinOne (3,40,5,40,5,10,false);
		ShowCoinOne (4,40,5,40,5,10,false);
		ShowCoinOne (5,40,5,40,5,10,false);
		UISelect.lastToJiangli = 3;
		UIManager._instance.ShowJiangli(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIShowJiangLi;
		showJiangli.ShowChouJiang (true);
		showJiangli.ShowID1 ();
		showJiangli.ShowID2 ();
		showJiangli.ShowID3 ();
		showJiangli.ShowID4 ();
		showJiangli.ShowID5 ();
	}

	//================================================================================
	/// <summary>
	/// 单抽的抽奖方法
	/// </summary>
	/// <returns>The chou jiang fang fa.</returns>
	int ChouJiangFangFa(int _max)
	{
		// The integer Random.Range excludes its upper bound, so adding 1 makes the result run from
		// 1 to _max inclusive; e.g. _max 3 yields 1, 2 or 3.
		int lottery = Random.Range (1, _max+1);
		return lottery;
	}

	/// <summary>
	/// 显示每一个卡牌位置
	/// </summary>
	/// <param name="_showId">Show I.</param>
	/// <param name="_coinGailv">Coin gailv.</param>
	/// <param name="_zuanShiGailv">Zuan shi gailv.</param>
	/// <param name="_suiPianGailv">Sui pian gailv.</param>
	/// <param name="_huoBanGaiLv">Huo ban gai lv.</param>
	/// <param name="_DaojuGailv">道具.</param>
	/// <param name="_isCoin">If set to <c>true</c> is coin.</param>
	void ShowCoinOne(int _showId,int _coinGailv,int _zuanShiGailv,int _suiPianGailv,int _huoBanGaiLv,int _DaojuGailv,bool _isCoin)
	{
		//这里由于我计算的问题所以显得比较复杂
		int lottery = ChouJiangFangFa (100);
		// The weights become cumulative bounds on a roll from 1 to 100. With 40/5/40/5/10 that
		// gives 1–40 coin, 41–45 diamond, 46–85 fragment, 86–90 partner and 91–100 item. A roll of
		// 87 passes 40, 45 and 85 and lands on partner. If the weights summed to less than 100, a
		// high roll would match no branch and leave the slot unchanged.
		if (lottery <= _coinGailv) {
			//中了金币
			switch (_showId) {
			// The slot shows id 20 with the fragment flag off. A _showId outside 1–5 changes no
			// slot, but the coins are still granted.
			case 1:
				showJiangli.id1 = 20;
				showJiangli.isSuipain1 = false;
				break;
			case 2:
				showJiangli.id2 = 20;
				showJiangli.isSuipain2 = false;
				break;
			case 3:
				showJiangli.id3 = 20;
				showJiangli.isSuipain3 = false;
				break;
			case 4:
				showJiangli.id4 = 20;
				showJiangli.isSuipain4 = false;
				break;
			case 5:
				showJiangli.id5 = 20;
				showJiangli.isSuipain5 = false;
				break;
			default:
				break;
			}
			ZhongCoin (_isCoin);
		} else if (lottery <= _coinGailv + _zuanShiGailv) {
			// A diamond reward uses id 21 in the same way.
			switch (_showId) {
			case 1:
				showJiangli.id1 = 21;
				showJiangli.isSuipain1 = false;
				break;
			case 2:
				showJiangli.id2 = 21;
				showJiangli.isSuipain2 = false;
				break;
			case 3:
				showJiangli.id3 = 21;
				showJiangli.isSuipain3 = false;
				break;
			case 4:
				showJiangli.id4 = 21;
				showJiangli.isSuipain4 = false;
				break;
			case 5:
				showJiangli.id5 = 21;
				showJiangli.isSuipain5 = false;
				break;
			default:
				break;
			}
			ZhongZuanShi (_isCoin);
		} else if (lottery <= _coinGailv + _zuanShiGailv + _suiPianGailv) {
			// The fragment, partner and item branches fill their slot themselves through
			// ChangeSuiPian.
			ZhongSuiPian (_showId,_isCoin);
		} else if (lottery <= _coinGailv + _zuanShiGailv + _suiPianGailv + _huoBanGaiLv) {
			ZhongHuoBan (_showId,_isCoin);
		} else if (lottery <= _coinGailv + _zuanShiGailv + _suiPianGailv + _huoBanGaiLv +_DaojuGailv) {
			ZhongDaoju (_showId,_isCoin);
		}
	}

	/// <summary>
	/// 修改图片对象展示的Id
	/// </summary>
	/// <param name="_showId">Show I.</param>
	/// <param name="_id">Identifier.</param>
	/// <param name="_isShow">If set to <c>true</c> is show.</param>
	void ChangeSuiPian(int _showId , int _id , bool _isShow)
	{
		// Writes the id and fragment flag to the ShowJiangLiMenu fields for slot 1–5 and ignores
		// any other _showId. Callers use ids 1–19 for partners, shown as a fragment when the flag
		// is true and as a card when it is false, plus 22–24 for items.
		switch (_showId) {
		case 1:
			showJiangli.id1 = _id;
			showJiangli.isSuipain1 = _isShow;
			break;
		case 2:
			showJiangli.id2 = _id;
			showJiangli.isSuipain2 = _isShow;
			break;
		case 3:
			showJiangli.id3 = _id;
			showJiangli.isSuipain3 = _isShow;
			break;
		case 4:
			showJiangli.id4 = _id;
			showJiangli.isSuipain4 = _isShow;
			break;
		case 5:
			showJiangli.id5 = _id;
			showJiangli.isSuipain5 = _isShow;
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// 中了金币
	/// </summary>
	/// <param name="_isCoin">If set to <c>true</c> is coin.</param>
	void ZhongCoin(bool _isCoin)
	{
		// The coin machine pays 900–1000 coins and the diamond machine 5000–6000, because the
		// integer Random.Range excludes its upper bound.
		int coin = _isCoin ? Random.Range (900, 1001) : Random.Range (5000, 6001);
		// Each result is appended with three leading spaces, so several results form one line of
		// entries.
		showJiangli.Mes += "   金币X" + coin;
		UIValue.GetInstance ().AllCoin += coin;
	}

	/// <summary>
	/// 中了钻石
	/// </summary>
	/// <param name="_isCoin">If set to <c>true</c> is coin.</param>
	void ZhongZuanShi(bool _isCoin)
	{
		// The coin machine gives 5–8 diamonds, since 9 is excluded, and the diamond machine gives
		// 50–70.
		int coin = _isCoin ? Random.Range ( 5,9) : Random.Range (50, 71);
		showJiangli.Mes += "   钻石X" + coin;
		UIValue.GetInstance ().AllZuanshi += coin;
	}
	//中了碎片
	void ZhongSuiPian(int _showId,bool _isCoin)
	{
		// The amount is 1–2 fragments from the coin machine and 8–12 from the diamond machine.
		int suiNum = _isCoin ? Random.Range (1, 3) : Random.Range (8, 13);
		// The coin machine picks a partner from 6–16, while the diamond machine picks from all 19
		// through ChouJiangFangFa.
		int showSui = _isCoin ? Random.Range (6, 17) : ChouJiangFangFa (19);
		// Each case shows the partner's id with the fragment flag on, appends the name and amount
		// to Mes, and adds the amount to that partner's fragment total.
		switch (showSui) {
		case 1:
			ChangeSuiPian (_showId , 1,true);
			showJiangli.Mes += "   小胖碎片X" + suiNum;
			UIValue.GetInstance ().FriendXiaoPangNum += suiNum;
			break;
		case 2:
			ChangeSuiPian (_showId , 2 , true);
			showJiangli.Mes += "   小勇碎片X" + suiNum;
			UIValue.GetInstance ().FriendXiaoYongNum += suiNum;
			break;
		case 3:
			ChangeSuiPian (_showId , 3 , true);
			showJiangli.Mes += "   小智碎片X" + suiNum;
			UIValue.GetInstance ().FriendXiaoZhiNum += suiNum;
			break;
		case 4:
			ChangeSuiPian (_showId , 4,true);
			showJiangli.Mes += "   小静碎片X" + suiNum;
			UIValue.GetInstance ().FriendXiaoJingNum += suiNum;
			break;
		case 5:
			ChangeSuiPian (_showId , 5,true);
			showJiangli.Mes += "   小闯碎片X" + suiNum;
			UIValue.GetInstance ().FriendXiaoChuangNum += suiNum;
			break;
		case 6:
			ChangeSuiPian (_showId , 6 , true);
			showJiangli.Mes += "   蒋梦雪 碎片X" + suiNum;
			UIValue.GetInstance ().FriendJiangMengXueNum += suiNum;
			break;
		case 7:
			ChangeSuiPian (_showId , 7 , true);
			showJiangli.Mes += "   何君道碎片X" + suiNum;
			UIValue.GetInstance ().FriendHeJunDaoNum += suiNum;
			break;
		case 8:
			ChangeSuiPian (_showId , 8,true);
			showJiangli.Mes += "   李斌碎片X" + suiNum;
			UIValue.GetInstance ().FriendLiBinNum += suiNum;
			break;
		case 9:
			ChangeSuiPian (_showId , 9,true);
			showJiangli.Mes += "   黄景碎片X" + suiNum;
			UIValue.GetInstance ().FriendHuangJingNum += suiNum;
			break;
		case 10:
			ChangeSuiPian (_showId , 10 , true);
			showJiangli.Mes += "   张表碎片X" + suiNum;
			UIValue.GetInstance ().FriendZhangBiaoNum += suiNum;
			break;
		case 11:
			ChangeSuiPian (_showId , 11 , true);
			showJiangli.Mes += "   小美碎片X" + suiNum;
			UIValue.GetInstance ().FriendXiaoMeiNum += suiNum;
			break;
		case 12:
			ChangeSuiPian (_showId , 12,true);
			showJiangli.Mes += "   小艳碎片X" + suiNum;
			UIValue.GetInstance ().FriendXiaoYanNum += suiNum;
			break;
		case 13:
			ChangeSuiPian (_showId , 13,true);
			showJiangli.Mes += "   王兢业碎片X" + suiNum;
			UIValue.GetInstance ().FriendWangKeYeNum += suiNum;
			break;
		case 14:
			ChangeSuiPian (_showId , 14 , true);
			showJiangli.Mes += "   李勇碎片X" + suiNum;
			UIValue.GetInstance ().FriendLiYongNum += suiNum;
			break;
		case 15:
			ChangeSuiPian (_showId ,15 , true);
			showJiangli.Mes += "   小圆碎片X" + suiNum;
			UIValue.GetInstance ().FriendXiaoYuanNum += suiNum;
			break;
		case 16:
			ChangeSuiPian (_showId , 16,true);
			showJiangli.Mes += "   小兰碎片X" + suiNum;
			UIValue.GetInstance ().FriendXiaoLanNum += suiNum;
			break;
		case 17:
			ChangeSuiPian (_showId , 17,true);
			showJiangli.Mes += "   华摩斯侦探碎片X" + suiNum;
			UIValue.GetInstance ().FriendHuaMoSiNum += suiNum;
			break;
		case 18:
			ChangeSuiPian (_showId , 18 , true);
			showJiangli.Mes += "   警长碎片X" + suiNum;
			UIValue.GetInstance ().FriendJingZhangNum += suiNum;
			break;
		case 19:
			ChangeSuiPian (_showId , 19 , true);
			showJiangli.Mes += "   哮天碎片X" + suiNum;
			UIValue.GetInstance ().FriendXiaoTianNum += suiNum;
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// 中了伙伴
	/// </summary>
	void ZhongHuoBan(int _showId,bool _isCoin)
	{
		// The coin machine draws partners 6–16 and the diamond machine draws 1–17.
		int showSui = _isCoin ? Random.Range (6, 17) : ChouJiangFangFa (17);
		// A first copy sets the owned value to 1. A duplicate below level 5 becomes 6 fragments,
		// and a duplicate at level 5 or more becomes coins: 5000 for partners 1–5 and 17–19, 3000
		// for 6–12, and 1800 for 13–16.
		switch (showSui) {
		case 1:
			// The slot shows the partner card, not a fragment, whichever of the three outcomes
			// below applies.
			ChangeSuiPian (_showId,1,false);
			if (UIValue.GetInstance ().FriendXiaoPang == 0) {
				showJiangli.Mes += "   伙伴小胖";
				UIValue.GetInstance ().FriendXiaoPang = 1;
			} else {
				if (UIValue.GetInstance ().FriendXiaoPangLv < 5) {
					showJiangli.Mes += "   伙伴小胖已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendXiaoPangNum += kapaiChangSuipian;
				} else {
					showJiangli.Mes += "   伙伴小胖已满级获得金币X" + star3coin;
					UIValue.GetInstance ().AllCoin += star3coin;
				}
			}
			break;
		case 2:
			ChangeSuiPian (_showId , 2,false);
			if (UIValue.GetInstance ().FriendXiaoYong == 0) {
				showJiangli.Mes += "   伙伴小勇";
				UIValue.GetInstance ().FriendXiaoYong = 1;
			} else {
				if (UIValue.GetInstance ().FriendXiaoYongLv < 5) {
					showJiangli.Mes += "   伙伴小勇已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendXiaoYongNum += kapaiChangSuipian;
				} else {
					showJiangli.Mes += "   伙伴小勇已满级获得金币X" + star3coin;
					UIValue.GetInstance ().AllCoin += star3coin;
				}
			}
			break;
		case 3:
			ChangeSuiPian (_showId , 3 , false);
			if (UIValue.GetInstance ().FriendXiaoZhi == 0) {
				showJiangli.Mes += "   伙伴小智";
				UIValue.GetInstance ().FriendXiaoZhi = 1;
			} else {
				if (UIValue.GetInstance ().FriendXiaoZhiLv < 5) {
					showJiangli.Mes += "   伙伴小智已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendXiaoZhiNum += kapaiChangSuipian;
				} else {
					showJiangli.Mes += "   伙伴小智已满级获得金币X" + star3coin;
					UIValue.GetInstance ().AllCoin += star3coin;
				}
			}
			break;
		case 4:
			ChangeSuiPian (_showId , 4,false);
			if (UIValue.GetInstance ().FriendXiaoJing == 0) {
				showJiangli.Mes += "   伙伴小静";
				UIValue.GetInstance ().FriendXiaoJing = 1;
			} else {
				if (UIValue.GetInstance ().FriendXiaoJingLv < 5) {
					showJiangli.Mes += "   伙伴小静已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendXiaoJingNum += kapaiChangSuipian;
				} else {
					showJiangli.Mes += "   伙伴小静已满级获得金币X" + star3coin;
					UIValue.GetInstance ().AllCoin += star3coin;
				}
			}
			break;
		case 5:
			ChangeSuiPian (_showId , 5,false);
			if (UIValue.GetInstance ().FriendXiaoChuang == 0) {
				showJiangli.Mes += "   伙伴小闯";
				UIValue.GetInstance ().FriendXiaoChuang = 1;
			} else {
				if (UIValue.GetInstance ().FriendXiaoChuangLv < 5) {
					showJiangli.Mes += "   伙伴小闯已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendXiaoChuangNum += kapaiChangSuipian;
				} else {
					showJiangli.Mes += "   伙伴小闯已满级获得金币X" + star3coin;
					UIValue.GetInstance ().AllCoin += star3coin;
				}
			}
			break;
		case 6:
			ChangeSuiPian (_showId , 6 , false);
			if (UIValue.GetInstance ().FriendJiangMengXue == 0) {
				showJiangli.Mes += "   伙伴蒋梦雪";
				UIValue.GetInstance ().FriendJiangMengXue = 1;
			} else {
				if (UIValue.GetInstance ().FriendJiangMengXueLv < 5) {
					
					showJiangli.Mes += "   伙伴蒋梦雪已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendJiangMengXueNum += kapaiChangSuipian;
				} else {
					// Partners 6 to 12 pay star2coin, 3000 coins, when already at level 5 or more.
					showJiangli.Mes += "   伙伴蒋梦雪已满级获得金币X" + star2coin;
					UIValue.GetInstance ().AllCoin += star2coin;
				}
			}
			break;
		case 7:
			ChangeSuiPian (_showId , 7 , false);
			if (UIValue.GetInstance ().FriendHeJunDao == 0) {
				showJiangli.Mes += "   伙伴何君道";
				UIValue.GetInstance ().FriendHeJunDao = 1;
			} else {
				if (UIValue.GetInstance ().FriendHeJunDaoLv < 5) {
					showJiangli.Mes += "   伙伴何君道已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendHeJunDaoNum += kapaiChangSuipian;
				} else {
					showJiangli.Mes += "   伙伴何君道已满级获得金币X" + star2coin;
					UIValue.GetInstance ().AllCoin += star2coin;
				}
			}
			break;
		case 8:
			ChangeSuiPian (_showId , 8,false);
			if (UIValue.GetInstance ().FriendLiBin == 0) {
				showJiangli.Mes += "   伙伴李斌";
				UIValue.GetInstance ().FriendLiBin = 1;
			} else {
				if (UIValue.GetInstance ().FriendLiBinLv < 5) {
					showJiangli.Mes += "   伙伴李斌已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendLiBinNum += kapaiChangSuipian;
				} else {
					showJiangli.Mes += "   伙伴李斌已满级获得金币X" + star2coin;
					UIValue.GetInstance ().AllCoin += star2coin;
				}
			}
			break;
		case 9:
			ChangeSuiPian (_showId , 9 , false);
			if (UIValue.GetInstance ().FriendHuangJing == 0) {
				showJiangli.Mes += "   伙伴黄景";
				UIValue.GetInstance ().FriendHuangJing = 1;
			} else {
				if (UIValue.GetInstance ().FriendHuangJingLv < 5) {
					showJiangli.Mes += "   伙伴黄景已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendHuangJingNum += kapaiChangSuipian;
				} else {
					showJiangli.Mes += "   伙伴黄景已满级获得金币X" + star2coin;
					UIValue.GetInstance ().AllCoin += star2coin;
				}
			}
			break;
		case 10:
			ChangeSuiPian (_showId , 10 , false);
			if (UIValue.GetInstance ().FriendZhangBiao == 0) {
				showJiangli.Mes += "   伙伴张表";
				UIValue.GetInstance ().FriendZhangBiao = 1;
			} else {
				if (UIValue.GetInstance ().FriendZhangBiaoLv < 5) {
					showJiangli.Mes += "   伙伴张表已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendZhangBiaoNum += kapaiChangSuipian;
				} else {
					showJiangli.Mes += "   伙伴张表已满级获得金币X" + star2coin;
					UIValue.GetInstance ().AllCoin += star2coin;
				}
			}
			break;
		case 11:
			ChangeSuiPian (_showId , 11 , false);
			if (UIValue.GetInstance ().FriendXiaoMei == 0) {
				showJiangli.Mes += "   伙伴小美";
				UIValue.GetInstance ().FriendXiaoMei = 1;
			} else {
				if (UIValue.GetInstance ().FriendXiaoMeiLv < 5) {
					showJiangli.Mes += "   伙伴小美已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendXiaoMeiNum += kapaiChangSuipian;
				} else {
					showJiangli.Mes += "   伙伴小美已满级获得金币X" + star2coin;
					UIValue.GetInstance ().AllCoin += star2coin;
				}
			}
			break;
		case 12:
			ChangeSuiPian (_showId,12,false);
			if (UIValue.GetInstance ().FriendXiaoYan == 0) {
				showJiangli.Mes += "   伙伴小艳";
				UIValue.GetInstance ().FriendXiaoYan = 1;
			} else {
				if (UIValue.GetInstance ().FriendXiaoYanLv < 5) {
					showJiangli.Mes += "   伙伴小艳已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendXiaoYanNum += kapaiChangSuipian;
				} else {
					showJiangli.Mes += "   伙伴小艳已满级获得金币X" + star2coin;
					UIValue.GetInstance ().AllCoin += star2coin;
				}
			}
			break;
		case 13:
			ChangeSuiPian (_showId , 13,false);
			if (UIValue.GetInstance ().FriendWangKeYe == 0) {
				showJiangli.Mes += "   伙伴王兢业";
				UIValue.GetInstance ().FriendWangKeYe = 1;
			} else {
				if (UIValue.GetInstance ().FriendWangKeYeLv < 5) {
					showJiangli.Mes += "   伙伴王兢业已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendWangKeYeNum += kapaiChangSuipian;
				} else {
					// Partners 13 to 16 pay star1coin, 1800 coins, when already at level 5 or
					// more.
					showJiangli.Mes += "   伙伴王兢业已满级获得金币X" + star1coin;
					UIValue.GetInstance ().AllCoin += star1coin;
				}
			}
			break;
		case 14:
			ChangeSuiPian (_showId , 14,false);
			if (UIValue.GetInstance ().FriendLiYong == 0) {
				showJiangli.Mes += "   伙伴李勇";
				UIValue.GetInstance ().FriendLiYong = 1;
			} else {
				if (UIValue.GetInstance ().FriendLiYongLv < 5) {
					showJiangli.Mes += "   伙伴李勇已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendLiYongNum += kapaiChangSuipian;
				} else {
					showJiangli.Mes += "   伙伴李勇已满级获得金币X" + star1coin;
					UIValue.GetInstance ().AllCoin += star1coin;
				}
			}
			break;
		case 15:
			ChangeSuiPian (_showId , 15 , false);
			if (UIValue.GetInstance ().FriendXiaoYuan == 0) {
				showJiangli.Mes += "   伙伴小圆";
				UIValue.GetInstance ().FriendXiaoYuan = 1;
			} else {
				if (UIValue.GetInstance ().FriendXiaoYuanLv < 5) {
					showJiangli.Mes += "   伙伴小圆已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendXiaoYuanNum += kapaiChangSuipian;
				} else {
					showJiangli.Mes += "   伙伴小圆已满级获得金币X" + star1coin;
					UIValue.GetInstance ().AllCoin += star1coin;
				}
			}
			break;
		case 16:
			ChangeSuiPian (_showId , 16,false);
			if (UIValue.GetInstance ().FriendXiaoLan == 0) {
				showJiangli.Mes += "   伙伴小兰";
				UIValue.GetInstance ().FriendXiaoLan = 1;
			} else {
				if (UIValue.GetInstance ().FriendXiaoLanLv < 5) {
					showJiangli.Mes += "   伙伴小兰已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendXiaoLanNum += kapaiChangSuipian;
				} else {
					showJiangli.Mes += "   伙伴小兰已满级获得金币X" + star1coin;
					UIValue.GetInstance ().AllCoin += star1coin;
				}
			}
			break;
		case 17:
			ChangeSuiPian (_showId , 17,false);
			if (UIValue.GetInstance ().FriendHuaMoSi == 0) {
				showJiangli.Mes += "   伙伴华摩斯侦探";
				UIValue.GetInstance ().FriendHuaMoSi = 1;
			} else {
				if (UIValue.GetInstance ().FriendHuaMoSiLv < 5) {
					showJiangli.Mes += "   伙伴华摩斯侦探已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendHuaMoSiNum += kapaiChangSuipian;
				} else {
					// Partners 17 to 19 pay star3coin, 5000 coins, the same as partners 1 to 5.
					showJiangli.Mes += "   伙伴华摩斯侦探已满级获得金币X" + star3coin;
					UIValue.GetInstance ().AllCoin += star3coin;
				}
			}
			break;
		case 18:
			ChangeSuiPian (_showId , 18 , false);
			if (UIValue.GetInstance ().FriendJingZhang == 0) {
				showJiangli.Mes += "   伙伴警长";
				UIValue.GetInstance ().FriendJingZhang = 1;
			} else {
				if (UIValue.GetInstance ().FriendJingZhangLv < 5) {
					showJiangli.Mes += "   伙伴警长已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendJingZhangNum += kapaiChangSuipian;
				}else {
					showJiangli.Mes += "   伙伴警长已满级获得金币X" + star3coin;
					UIValue.GetInstance ().AllCoin += star3coin;
				}
			}
			break;
		case 19:
			ChangeSuiPian (_showId , 19 , false);
			if (UIValue.GetInstance ().FriendXiaoTian == 0) {
				showJiangli.Mes += "   伙伴哮天";
				UIValue.GetInstance ().FriendXiaoTian = 1;
			} else {
				if (UIValue.GetInstance ().FriendXiaoTianLv < 5) {
					showJiangli.Mes += "   伙伴哮天已拥有转化为碎片X" + kapaiChangSuipian;
					UIValue.GetInstance ().FriendXiaoTianNum += kapaiChangSuipian;
				} else {
					showJiangli.Mes += "   伙伴哮天已满级获得金币X" + star3coin;
					UIValue.GetInstance ().AllCoin += star3coin;
				}
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// 中了道具
	/// </summary>
	/// <param name="_showId">Show I.</param>
	void ZhongDaoju(int _showId,bool _isCoin)
	{
		// Picks one of three items with equal chance. Each case adds one to that item's count and
		// shows id 22, 23 or 24 in the slot.
		int showSui = ChouJiangFangFa (3);
		switch (showSui) {
		case 1:
			showJiangli.Mes+="   脚力增强鞋X1";
			UIValue.GetInstance ().ZhanQianSmallChongCiNum++;
			ChangeSuiPian (_showId , 22 , false);
			break;
		case 2:
			showJiangli.Mes+="   滑翔翼X1";
			UIValue.GetInstance ().ZhanQianSmallFlyNum++;
			ChangeSuiPian (_showId , 23 , false);
			break;
		case 3:
			showJiangli.Mes+="   侦探团勋章X1";
			UIValue.GetInstance ().ZhanQianJieLiNum++;
			ChangeSuiPian (_showId , 24 , false);
			break;
		default:
			break;
		}
	}
}
