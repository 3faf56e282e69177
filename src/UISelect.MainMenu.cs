/*
 * Runs the menu's per-frame input and keeps the UIValue singleton's live fields and Data* fields
 * in step. Update first copies live values into Data* when isUpdateData is set, plays key sounds,
 * then switches on UIManager's nowUIShow to call that screen's move and click handlers, or only
 * MoveTishi while a hint is up. The handlers share btn_num (the highlighted index in the current
 * screen's button array, which mTra is moved onto), publicTime (a debounce timer that confirm keys
 * must wait 0.5 s on) and return slots such as jilu_btn_num. Most click handlers follow one order:
 * reset publicTime, record where to return, show the target screen, set nowUIShow, then choose
 * btn_num for it.
 */
using UnityEngine;

public partial class UISelect : MonoBehaviour
{
	void Update()
	{

		// The flag is cleared before UpdateData runs, so each request copies the live values into
		// Data* once, on the first frame after it was raised.
		if(isUpdateData)
		{
			isUpdateData = false;
			UpdateData();
		}


		// Runs every frame on every screen; concatenating with an empty string turns the number
		// into label text.
		ceshiLabel.text = ceshiNum + "";

		// Only when the IsDeBugMoneny switch is on: releasing Q sets each friend flag listed below
		// to 1 in the live fields; UpdateData copies only some of them into Data*.
		if (UIValue.GetInstance().IsDeBugMoneny)
		{
			if (Input.GetKeyUp(KeyCode.Q))
			{
				UIValue.GetInstance().FriendXiaoPang = 1;
				UIValue.GetInstance().FriendXiaoTian = 1;
				UIValue.GetInstance().FriendXiaoJing = 1;
				UIValue.GetInstance().FriendXiaoLan = 1;
				UIValue.GetInstance().FriendXiaoMei = 1;
				UIValue.GetInstance().FriendXiaoYan = 1;
				UIValue.GetInstance().FriendXiaoLan = 1;
				UIValue.GetInstance().FriendXiaoZhi = 1;
				UIValue.GetInstance().FriendXiaoYong = 1;
				UIValue.GetInstance().FriendXiaoChuang = 1;
				UIValue.GetInstance().FriendXiaoYuan = 1;
				UIValue.GetInstance().FriendJiangMengXue = 1;
				UIValue.GetInstance().FriendWangKeYe = 1;
				UIValue.GetInstance().FriendHuaMoSi = 1;
				UIValue.GetInstance().FriendLiBin = 1;
				UIValue.GetInstance().FriendLiYong = 1;
				UIValue.GetInstance().FriendZhangBiao = 1;
				UIValue.GetInstance().FriendJingZhang = 1;
				UIValue.GetInstance().FriendHuangJing = 1;
			}

		}
		// Frame time adds up across every screen; past 20 s the timer restarts and a full
		// collection is forced, so at 60 fps that is roughly once every 1200 frames.
		timerForClear = timerForClear + Time.deltaTime;
		if(timerForClear > 20f)
		{
			timerForClear = 0f;
			System.GC.Collect();
		}

		{
			// Sounds fire on key press, before and apart from the screen handlers, which act on
			// key release, so a key still plays its sound while the handler ignores it inside the
			// 0.5 s debounce. The KeyCodeTen key is checked on release instead.
			if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.DownArrow))
			{
				UIManager._instance.PlaySound(6);
			}
			if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()) || Input.GetKeyDown(KeyCode.Escape))
			{
				UIManager._instance.PlaySound(7);
			}
		}
		// While a hint is showing, none of the screen handlers run, so the screen under the hint
		// cannot move or confirm. In each case PublicTimeAdd comes first so the timer has advanced
		// before the click handler tests it, and the move handler runs before the click handler so
		// a confirm acts on the index just moved to.
		if (!UIManager._instance.IsNowTiShi)
		{
			switch (UIManager._instance.nowUIShow)
			{
				// UI, UILogo and UIStart get no handling here, and UINPCtalk below only advances
				// the timer.
				case UIManager.NowUIShow.UI:
					break;
				case UIManager.NowUIShow.UILogo:
					break;
				case UIManager.NowUIShow.UIStart://开始界面
					break;
				case UIManager.NowUIShow.UIGongneng:
					PublicTimeAdd();
					MoveSelectForGongneng();
					ClickForGongNeng();
					break;
				case UIManager.NowUIShow.UIVip:
					PublicTimeAdd();
					MoveForVip();
					ClickVipAll();
					break;
				case UIManager.NowUIShow.UILucky:
					PublicTimeAdd();
					MoveForLucky();
					ClickAllLuckybtn();
					break;
				case UIManager.NowUIShow.UIQiandao:
					PublicTimeAdd();
					MoveForQianDao();
					ClickAllQiandaoBtn();
					break;
				case UIManager.NowUIShow.UIFriend:
					PublicTimeAdd();
					MoveForFriend();
					ClickAllFriendsBtn();
					break;
				case UIManager.NowUIShow.UIFriendMessage:
					PublicTimeAdd();
					MoveForFriendMessage();
					ClickFriendMessageBtn();
					break;
				case UIManager.NowUIShow.UITujian:
					PublicTimeAdd();
					MoveForTuJian();
					ClickTuJianBtn();
					break;
				// The reward popup has no cursor movement; ClickForTake only waits for confirm or
				// Escape.
				case UIManager.NowUIShow.UIShowJiangLi:
					PublicTimeAdd();
					ClickForTake();
					break;
				case UIManager.NowUIShow.UIStore:
					PublicTimeAdd();
					MoveForStore();
					ClickStoreBtn();
					break;
				case UIManager.NowUIShow.UITask://任务
					PublicTimeAdd();
					MoveForTask();
					ClickTaskBtn();
					break;
				case UIManager.NowUIShow.UIChengJiu://成就
					PublicTimeAdd();
					MoveForChengjiu();
					ClickChengJiuBtn();
					break;
				case UIManager.NowUIShow.UIJueSe:
					PublicTimeAdd();
					MoveForJueSe();
					ClickJueSeAllBtn();
					break;
				case UIManager.NowUIShow.UILiBao:
					PublicTimeAdd();
					MoveForLiBao();
					ClicklibaoBtn();
					break;
				case UIManager.NowUIShow.UIErCi:
					PublicTimeAdd();
					MoveForErCi();
					ClickErCiBtn();
					break;
				case UIManager.NowUIShow.UILvMessage:
					PublicTimeAdd();
					MoveForLvMessage();
					ClickLvMessageBtn();
					break;
				case UIManager.NowUIShow.UISet:
					PublicTimeAdd();
					MoveForSet();
					ClickSetBtn();
					break;
				case UIManager.NowUIShow.UIHelp:
					// Help does its movement and clicking in a single handler.
					PublicTimeAdd();
					MoveClickForHelp();
					break;
				case UIManager.NowUIShow.UIXuanGuan://剧情
					PublicTimeAdd();
					MoveForXuanGuan();
					ClickXuanGuanBtn();
					break;
				case UIManager.NowUIShow.UILevelMessage:
					PublicTimeAdd();
					MoveForLevelMessage();
					ClickLevelMessageBtn();
					break;
				// The level-up screen has no separate move handler, only ZhangHaolvUp.
				case UIManager.NowUIShow.UILvUp:
					PublicTimeAdd();
					ZhangHaolvUp();
					break;
				case UIManager.NowUIShow.UIZhanQian:
					PublicTimeAdd();
					MoveForZhanQian();
					ClickZhanQianBtn();
					break;
				case UIManager.NowUIShow.UIWuJin:
					PublicTimeAdd();
					MoveForWuJin();
					ClickWuJinBtn();
					break;
				case UIManager.NowUIShow.UIWuJinLieBiao:
					PublicTimeAdd();
					WuJinLieBiao();
					break;
				case UIManager.NowUIShow.UISkillMessage:
					PublicTimeAdd();
					SkillMenu();
					break;
				case UIManager.NowUIShow.UIWinOrLose:
					PublicTimeAdd();
					WinOrLoseMenu();
					break;
				case UIManager.NowUIShow.UIStarNoAnim:
					PublicTimeAdd();
					MoveForStartNoAnim();
					break;
				case UIManager.NowUIShow.UINPCtalk:
					PublicTimeAdd();
					break;
				default:
					break;
			}
		}
		else
		{
			PublicTimeAdd();
			MoveTishi();
		}
	}

	/// <summary>
	/// Loads the live UIValue fields from their Data* counterparts; it is the exact reverse of
	/// UpdateData over the same field list, so a field added to one needs adding to the other.
	/// Friend flags not named here keep whatever value they already had.
	/// </summary>
	void InItData()
	{
		UIValue.GetInstance().AllZuanshi = UIValue.GetInstance().DataZuanshi;
		UIValue.GetInstance().AllCoin = UIValue.GetInstance().DataCoin;
		UIValue.GetInstance().NowTili = UIValue.GetInstance().DataNowTili;
		UIValue.GetInstance().VipNum = UIValue.GetInstance().DataVipNum;
		UIValue.GetInstance().VipLv = UIValue.GetInstance().DataVipLv;
		UIValue.GetInstance().JueSe2 = UIValue.GetInstance().DataJueSe2;
		UIValue.GetInstance().JueSe3 = UIValue.GetInstance().DataJueSe3;
		UIValue.GetInstance().JueSe4 = UIValue.GetInstance().DataJueSe4;
		UIValue.GetInstance().FriendWangKeYe = UIValue.GetInstance().DataFriendWangKeYe;
		UIValue.GetInstance().FriendXiaoYuan = UIValue.GetInstance().DataFriendXiaoYuan;
		UIValue.GetInstance().FriendXiaoLan = UIValue.GetInstance().DataFriendXiaoLan;
		UIValue.GetInstance().FriendLiYong = UIValue.GetInstance().DataFriendLiYong;
		UIValue.GetInstance().FriendXiaoPangNum = UIValue.GetInstance().DataFriendXiaoPangNum;
		UIValue.GetInstance().FriendXiaoYuanNum = UIValue.GetInstance().DataFriendXiaoYuanNum;
		UIValue.GetInstance().FriendXiaoLanNum = UIValue.GetInstance().DataFriendXiaoLanNum;
		UIValue.GetInstance().FriendXiaoChuangNum = UIValue.GetInstance().DataFriendXiaoChuangNum;
		UIValue.GetInstance().FriendXiaoZhiNum = UIValue.GetInstance().DataFriendXiaoZhiNum;
		UIValue.GetInstance().FriendXiaoMeiNum = UIValue.GetInstance().DataFriendXiaoMeiNum;
		UIValue.GetInstance().FriendXiaoYongNum = UIValue.GetInstance().DataFriendXiaoYongNum;
		UIValue.GetInstance().FriendXiaoJingNum = UIValue.GetInstance().DataFriendXiaoJingNum;
		UIValue.GetInstance().FriendXiaoYanNum = UIValue.GetInstance().DataFriendXiaoYanNum;
		UIValue.GetInstance().FriendJiangMengXueNum = UIValue.GetInstance().DataFriendJiangMengXueNum;
		UIValue.GetInstance().FriendHeJunDaoNum = UIValue.GetInstance().DataFriendHeJunDaoNum;
		UIValue.GetInstance().FriendLiBinNum = UIValue.GetInstance().DataFriendLiBinNum;
		UIValue.GetInstance().FriendHuangJingNum = UIValue.GetInstance().DataFriendHuangJingNum;
		UIValue.GetInstance().FriendZhangBiaoNum = UIValue.GetInstance().DataFriendZhangBiaoNum;
		UIValue.GetInstance().FriendWangKeYeNum = UIValue.GetInstance().DataFriendWangKeYeNum;
		UIValue.GetInstance().FriendLiYongNum = UIValue.GetInstance().DataFriendLiYongNum;
		UIValue.GetInstance().FriendHuaMoSiNum = UIValue.GetInstance().DataFriendHuaMoSiNum;
		UIValue.GetInstance().FriendJingZhangNum = UIValue.GetInstance().DataFriendJingZhangNum;
		UIValue.GetInstance().FriendXiaoTianNum = UIValue.GetInstance().DataFriendXiaoTianNum;
	}
	/// <summary>
	/// Saves live UIValue fields into their Data* counterparts; Update calls it once each time
	/// isUpdateData is raised. Checks such as the pack-purchase tests below read the Data* side, so
	/// a change to a live field only affects them after this copy has run.
	/// </summary>
	void UpdateData()
	{
		UIValue.GetInstance().DataZuanshi = UIValue.GetInstance().AllZuanshi;
		UIValue.GetInstance().DataCoin = UIValue.GetInstance().AllCoin;
		UIValue.GetInstance().DataNowTili = UIValue.GetInstance().NowTili;
		UIValue.GetInstance().DataVipNum = UIValue.GetInstance().VipNum;
		UIValue.GetInstance().DataVipLv = UIValue.GetInstance().VipLv;
		UIValue.GetInstance().DataJueSe2 = UIValue.GetInstance().JueSe2;
		UIValue.GetInstance().DataJueSe3 = UIValue.GetInstance().JueSe3;
		UIValue.GetInstance().DataJueSe4 = UIValue.GetInstance().JueSe4;
		UIValue.GetInstance().DataFriendWangKeYe = UIValue.GetInstance().FriendWangKeYe;
		UIValue.GetInstance().DataFriendXiaoYuan = UIValue.GetInstance().FriendXiaoYuan;
		UIValue.GetInstance().DataFriendXiaoLan = UIValue.GetInstance().FriendXiaoLan;
		UIValue.GetInstance().DataFriendLiYong = UIValue.GetInstance().FriendLiYong;
		UIValue.GetInstance().DataFriendXiaoPangNum = UIValue.GetInstance().FriendXiaoPangNum;
		UIValue.GetInstance().DataFriendXiaoYuanNum = UIValue.GetInstance().FriendXiaoYuanNum;
		UIValue.GetInstance().DataFriendXiaoLanNum = UIValue.GetInstance().FriendXiaoLanNum;
		UIValue.GetInstance().DataFriendXiaoChuangNum = UIValue.GetInstance().FriendXiaoChuangNum;
		UIValue.GetInstance().DataFriendXiaoZhiNum = UIValue.GetInstance().FriendXiaoZhiNum;
		UIValue.GetInstance().DataFriendXiaoMeiNum = UIValue.GetInstance().FriendXiaoMeiNum;
		UIValue.GetInstance().DataFriendXiaoYongNum = UIValue.GetInstance().FriendXiaoYongNum;
		UIValue.GetInstance().DataFriendXiaoJingNum = UIValue.GetInstance().FriendXiaoJingNum;
		UIValue.GetInstance().DataFriendXiaoYanNum = UIValue.GetInstance().FriendXiaoYanNum;
		UIValue.GetInstance().DataFriendJiangMengXueNum = UIValue.GetInstance().FriendJiangMengXueNum;
		UIValue.GetInstance().DataFriendHeJunDaoNum = UIValue.GetInstance().FriendHeJunDaoNum;
		UIValue.GetInstance().DataFriendLiBinNum = UIValue.GetInstance().FriendLiBinNum;
		UIValue.GetInstance().DataFriendHuangJingNum = UIValue.GetInstance().FriendHuangJingNum;
		UIValue.GetInstance().DataFriendZhangBiaoNum = UIValue.GetInstance().FriendZhangBiaoNum;
		UIValue.GetInstance().DataFriendWangKeYeNum = UIValue.GetInstance().FriendWangKeYeNum;
		UIValue.GetInstance().DataFriendLiYongNum = UIValue.GetInstance().FriendLiYongNum;
		UIValue.GetInstance().DataFriendHuaMoSiNum = UIValue.GetInstance().FriendHuaMoSiNum;
		UIValue.GetInstance().DataFriendJingZhangNum = UIValue.GetInstance().FriendJingZhangNum;
		UIValue.GetInstance().DataFriendXiaoTianNum = UIValue.GetInstance().FriendXiaoTianNum;
	}

	/// <summary>
	/// The timer only grows while under 10 s, so it stops between 10 and 10 plus one frame's delta
	/// instead of growing for ever; the 0.5 s checks still pass. At about 0.016 s a frame, 0.5 s is
	/// reached after roughly 32 frames.
	/// </summary>
	void PublicTimeAdd()
	{
		if (publicTime < 10f)
		{
			publicTime = publicTime + Time.deltaTime;
		}
	}

	/// <summary>
	/// Start screen without animation: confirm needs publicTime of at least 0.5 s (&gt;= here, &gt;
	/// in the other handlers), while Escape goes to ShowCloseGame every frame with no debounce.
	/// </summary>
	void MoveForStartNoAnim()
	{
		if (publicTime >= 0.5f)
		{
			if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.KeypadEnter) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()))
			{
				publicTime = 0f;
				// clickStarOk does not read its GameObject argument, so this object is passed only
				// to fill the parameter.
				clickStarOk(gameObject);
			}
		}
		ShowCloseGame(28);
	}
	/// <summary>
	/// Leaves the start screen: with no sign-in recorded today it opens the sign-in screen over the
	/// main menu with button 0 selected; otherwise it moves on to the main menu. In every path the
	/// start screen is hidden last.
	/// </summary>
	public void clickStarOk(GameObject go)
	{
		if (UIValue.GetInstance().TodayQiandaoNum == 0)
		{
			UIManager._instance.ShowGongNeng(true);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIQiandao;
			UIManager._instance.ShowQianDao(true);
			btn_num = 0;
		}
		else
		{
			// The int overload of Random.Range excludes its upper bound, so num is between 0 and
			// 4.
			int num = UnityEngine.Random.Range(0, 5);
			if (num <= 5)
			{
				// Button 18 is the entry that ClickForGongNeng maps to ClickJuQing, so the cursor
				// starts on the story button.
				UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
				btn_num = 18;
				UIManager._instance.ShowGongNeng(true);
			}
			else if (num < 10)
			{
				UIValue.GetInstance().NowClickLiBao = UnityEngine.Random.Range(1, 6);//应该是5个礼包
				UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;
				btn_num = 0;
				liBaoFromMenu = 8;
				UIManager._instance.ShowGongNeng(true);
				UIManager._instance.ShowLiBao(true);
			}
		}
		UIManager._instance.ShowStartNoAnim(false);
	}
	public void ShowCloseGame(int _from)//_from:28 游戏退出界面
	{
		// Opens the confirm dialog with erCiLabel[2]; btn_num is kept in jilu_btn_num and _from in
		// erCiFromNum so the dialog can tell where to go back. The coin and stamina buttons use
		// labels 0 and 1 with from-values 0 and 1.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			publicTime = 0f;
			jilu_btn_num = btn_num;
			erCiFromNum = _from;
			UIManager._instance.ShowErCiMenu(true, erCiLabel[2]);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
			btn_num = 0;
		}
	}

	/// <summary>
	/// Navigation over main-menu buttons 0 to 19, written as a hand-made neighbour table for each
	/// arrow key; an index with no case is left unchanged. The graph is not symmetric: Up from 1
	/// goes to 13, but Down from 13 goes to 2. If several arrows are released in one frame they
	/// apply in the order Up, Down, Left, Right.
	/// </summary>
	void MoveSelectForGongneng()//------------------进入主菜单的btnnum位置
	{
		if (Input.GetKeyUp(KeyCode.UpArrow))
		{
			switch (btn_num)
			{
				case 0:
					btn_num = 10;
					break;
				case 1:
					btn_num = 13;
					break;
				case 2:
					btn_num = 14;
					break;
				case 3:
					btn_num = 15;
					break;
				case 4:
					btn_num = 16;
					break;
				case 5:
					btn_num = 17;
					break;
				case 6:
					btn_num = 0;
					break;
				case 7:
				case 8:
				case 9:
				case 10:
				case 19:
					btn_num--;
					break;
				case 11:
					btn_num = 1;
					break;
				case 12:
				case 13:
				case 14:
				case 15:
					btn_num = 11;
					break;
				case 16:
				case 17:
					btn_num = 19;
					break;
				case 18:
					btn_num = 3;
					break;
				default:
					break;
			}
		}
		if (Input.GetKeyUp(KeyCode.DownArrow))
		{
			switch (btn_num)
			{
				case 0:
					btn_num = 6;
					break;
				case 1:
					btn_num = 11;
					break;
				case 2:
				case 3:
				case 4:
				case 5:
					btn_num = 18;
					break;
				case 6:
				case 7:
				case 8:
				case 9:
				case 18:
					btn_num++;
					break;
				case 10:
					btn_num = 0;
					break;
				case 11:
					btn_num = 13;
					break;
				case 12:
					btn_num = 1;
					break;
				case 13:
				case 14:
					btn_num = 2;
					break;
				case 15:
					btn_num = 3;
					break;
				case 16:
					btn_num = 4;
					break;
				case 17:
					btn_num = 5;
					break;
				case 19:
					btn_num = 17;
					break;
				default:
					break;
			}
		}
		// Buttons 0 to 5 form a wrapping row: Left from 0 goes to 5, and Right from 5 comes back
		// to 0.
		if (Input.GetKeyUp(KeyCode.LeftArrow))
		{
			switch (btn_num)
			{
				case 0:
					btn_num = 5;
					break;
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
					btn_num--;
					break;
				case 6:
				case 7:
					btn_num = 18;
					break;
				case 8:
				case 9:
					btn_num = 19;
					break;
				case 10:
					btn_num = 17;
					break;
				case 11:
					btn_num = 7;
					break;
				case 12:
					btn_num = 10;
					break;
				case 13:
				case 14:
				case 15:
				case 16:
				case 17:
					btn_num--;
					break;
				case 18:
				case 19:
					btn_num = 11;
					break;
				default:
					break;
			}
		}
		if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			switch (btn_num)
			{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
					btn_num++;
					break;
				case 5:
					btn_num = 0;
					break;
				case 6:
				case 7:
				case 8:
				case 9:
					btn_num = 11;
					break;
				case 11:
					btn_num = 18;
					break;
				case 10:
					btn_num = 12;
					break;
				case 12:
				case 13:
				case 14:
				case 15:
				case 16:
					btn_num++;
					break;
				case 17:
					btn_num = 10;
					break;
				case 18:
					btn_num = 6;
					break;
				case 19:
					btn_num = 8;
					break;
				default:
					break;
			}
		}
		// The cursor is snapped every frame, so btn_num must always be a valid index into
		// gongnengBtnArrays; the click handlers set it on every entry to this screen.
		mTra.position = gongnengBtnArrays[btn_num].transform.position;
	}
	/// <summary>
	/// Confirm runs the action for the highlighted index; this table, the button array order and
	/// the navigation table above must stay in step. For example, 18 starts story level select and
	/// 19 the endless mode. Confirm and Escape both do nothing until publicTime passes 0.5 s.
	/// </summary>
	void ClickForGongNeng()
	{
		if (publicTime > 0.5f)
		{
			if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.KeypadEnter) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()))
			{
				switch (btn_num)
				{
					case 0:
						ClickTouXiang(gameObject);
						break;
					case 1://金钱按钮
						ClickCoin(gameObject);
						break;
					case 2://钻石按钮
						ClickZuanShi(gameObject);
						break;
					case 3://体力按钮
						ClickTiLi(gameObject);
						break;
					case 4:
						ClickSet(gameObject);
						break;
					case 5:
						ClickClose(gameObject);
						break;
					case 6:
						ClickXinShouLiBao(gameObject);
						break;
					case 7:
						ClickNNLiBao(gameObject);
						break;
					case 8:
						ClickWDLiBao(gameObject);
						break;
					case 9:
						ClickZuanShiLiBao(gameObject);
						break;
					case 10:
						ClickCoinLiBao(gameObject);
						break;
					case 11:
						ClickJueSe(gameObject);
						break;
					case 12:
						ClickFriends(gameObject);
						break;
					case 13:
						ClickChouJiang(gameObject);
						break;
					case 14:
						ClickStore(gameObject);
						break;
					case 15:
						ClickVip(gameObject);
						break;
					case 16:
						ClickRenWu(gameObject);
						break;
					case 17:
						ClickChengJiu(gameObject);
						break;
					case 18:
						ClickJuQing(gameObject);
						break;
					case 19:
						ClickWuJin(gameObject);
						break;
					default:
						break;
				}
			}
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				// Escape returns to the start screen, where a second Escape then opens the exit
				// dialog through ShowCloseGame.
				ClickClose(gameObject);//进入关闭按钮设置
			}
		}
	}
	/// <summary>
	/// Reward popup: confirm or Escape closes it and goes back by lastToJiangli (1 companions,
	/// 2 collection, 3 lucky draw, 4 characters). btn_num is not touched while the popup shows, so
	/// it still holds the button of the screen that opened it.
	/// </summary>
	void ClickForTake()
	{
		if (publicTime > 0.5f)
		{
			if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.KeypadEnter) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()) || Input.GetKeyUp(KeyCode.Escape))
			{
				// Resetting the timer makes the screen returned to ignore confirm for another half
				// second.
				publicTime = 0f;
				UIManager._instance.ShowJiangli(false);
				switch (lastToJiangli)
				{
					case 1:
						UIManager._instance.nowUIShow = UIManager.NowUIShow.UIFriend;
						break;
					case 2:
						UIManager._instance.nowUIShow = UIManager.NowUIShow.UITujian;
						break;
					case 3:
						UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
						break;
					case 4:
						UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;
						break;
					default:
						break;
				}
			}
		}
	}
	/// <summary>
	/// Opens the level info screen; the main-menu index is stored in jilu_btn_num for the way back.
	/// </summary>
	public void ClickTouXiang(GameObject go)
	{
		publicTime = 0f;
		jilu_btn_num = btn_num;
		UIManager._instance.ShowLvMessageMenu(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UILvMessage;
		btn_num = 0;
	}
	/// <summary>
	/// erCiFromNum 0 and erCiLabel[0] select the coin variant of the shared confirm dialog.
	/// </summary>
	public void ClickCoin(GameObject go)//点击金钱  获取金币界面
	{
		publicTime = 0f;
		jilu_btn_num = btn_num;
		erCiFromNum = 0;
		UIManager._instance.ShowErCiMenu(true, erCiLabel[0]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
		btn_num = 0;
	}
	/// <summary>
	/// Opens the same pack, number 4, as ClickZuanShiLiBao; liBaoFromMenu 0 marks the main menu as
	/// where the pack screen came from, while the start screen path uses 8.
	/// </summary>
	public void ClickZuanShi(GameObject go)//点击钻石  获取钻石界面
	{
		publicTime = 0f;
		jilu_btn_num = btn_num;
		liBaoFromMenu = 0;
		UIValue.GetInstance().NowClickLiBao = 4;
		UIManager._instance.ShowLiBao(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;
		btn_num = 0;
	}
	/// <summary>
	/// Same dialog as ClickCoin, in its stamina variant: from-value 1 and erCiLabel[1].
	/// </summary>
	public void ClickTiLi(GameObject go)
	{
		publicTime = 0f;
		jilu_btn_num = btn_num;
		erCiFromNum = 1;
		UIManager._instance.ShowErCiMenu(true, erCiLabel[1]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
		btn_num = 0;
	}
	public void ClickSet(GameObject go)
	{
		publicTime = 0f;
		jilu_btn_num = btn_num;
		UIManager._instance.ShowSetMenu(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UISet;
		btn_num = 0;
	}
	/// <summary>
	/// No return index is stored, since leaving the start screen picks btn_num again in
	/// clickStarOk. The cursor is moved to y = -10 because the start screen has no button array for
	/// it to sit on.
	/// </summary>
	public void ClickClose(GameObject go)
	{
		publicTime = 0f;
		UIManager._instance.ShowStartNoAnim(true);
		mTra.position = new Vector3(0f, -10, 0f);
		UIManager._instance.ShowGongNeng(false);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIStarNoAnim;
	}
	/// <summary>
	/// Pack 1 opens only while the saved DataJueSe2 is 0; otherwise a hint is shown and the menu
	/// stays as it was, with btn_num unchanged. publicTime is reset either way.
	/// </summary>
	public void ClickXinShouLiBao(GameObject go)
	{
		publicTime = 0f;
		if (UIValue.GetInstance().DataJueSe2 == 0)
		{
			jilu_btn_num = btn_num;
			liBaoFromMenu = 0;
			UIValue.GetInstance().NowClickLiBao = 1;
			UIManager._instance.ShowLiBao(true);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;
			btn_num = 0;
		}
		else
		{
			UIManager._instance.ShowTiSHi("已购买过该礼包");
		}
	}
	/// <summary>
	/// Same pattern as pack 1, for pack 2 and DataJueSe3.
	/// </summary>
	public void ClickNNLiBao(GameObject go)
	{
		publicTime = 0f;
		if (UIValue.GetInstance().DataJueSe3 == 0)
		{
			jilu_btn_num = btn_num;
			liBaoFromMenu = 0;
			UIValue.GetInstance().NowClickLiBao = 2;
			UIManager._instance.ShowLiBao(true);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;
			btn_num = 0;
		}
		else
		{
			UIManager._instance.ShowTiSHi("已购买过该礼包");
		}
	}
	/// <summary>
	/// Same pattern, for pack 3 and DataJueSe4.
	/// </summary>
	public void ClickWDLiBao(GameObject go)
	{
		publicTime = 0f;
		if (UIValue.GetInstance().DataJueSe4 == 0)
		{
			jilu_btn_num = btn_num;
			liBaoFromMenu = 0;
			UIValue.GetInstance().NowClickLiBao = 3;
			UIManager._instance.ShowLiBao(true);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;
			btn_num = 0;
		}
		else
		{
			UIManager._instance.ShowTiSHi("已购买过该礼包");
		}
	}
	/// <summary>
	/// Packs 4 and 5 open with no purchase check.
	/// </summary>
	public void ClickZuanShiLiBao(GameObject go)
	{
		publicTime = 0f;
		jilu_btn_num = btn_num;
		liBaoFromMenu = 0;
		UIValue.GetInstance().NowClickLiBao = 4;
		UIManager._instance.ShowLiBao(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;
		btn_num = 0;
	}
	public void ClickCoinLiBao(GameObject go)
	{
		publicTime = 0f;
		jilu_btn_num = btn_num;
		liBaoFromMenu = 0;
		UIValue.GetInstance().NowClickLiBao = 5;
		UIManager._instance.ShowLiBao(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;
		btn_num = 0;
	}
	/// <summary>
	/// jueSeFromMenu 0 marks the main menu as where the character screen came from, and the cursor
	/// starts on that screen's button 5.
	/// </summary>
	public void ClickJueSe(GameObject go)
	{
		publicTime = 0f;
		jilu_btn_num = btn_num;
		jueSeFromMenu = 0;
		UIManager._instance.ShowJueSeMenu(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;
		btn_num = 5;
	}
	/// <summary>
	/// Unlike most entries, no return index is stored; the friends screen starts on its button 12.
	/// </summary>
	public void ClickFriends(GameObject go)
	{
		publicTime = 0f;
		friendFromMenu = 0;
		UIManager._instance.ShowFriendMenu(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIFriend;
		btn_num = 12;
	}
	/// <summary>
	/// The lucky-draw screen keeps its own return slot, luckyFromBtnNum, instead of jilu_btn_num;
	/// the reward popup can also return to this screen.
	/// </summary>
	public void ClickChouJiang(GameObject go)//抽奖按钮
	{
		publicTime = 0f;
		luckyFromBtnNum = btn_num;
		luckyFromMenu = 0;
		UIManager._instance.ShowLucky(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
		btn_num = 0;
	}
	/// <summary>
	/// Like the lucky draw, the store has its own return slot, storeFromBtnNum, and its origin flag
	/// storeForMenu.
	/// </summary>
	public void ClickStore(GameObject go)
	{
		publicTime = 0f;
		storeFromBtnNum = btn_num;
		storeForMenu = 0;
		UIManager._instance.ShowStore(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIStore;
		btn_num = 0;
	}
	/// <summary>
	/// comeToVip 0 marks the main menu as where the VIP screen came from; no return index is
	/// stored.
	/// </summary>
	public void ClickVip(GameObject go)
	{
		publicTime = 0f;
		btn_num = 0;
		comeToVip = 0;
		UIManager._instance.ShowVip(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIVip;
	}
	public void ClickRenWu(GameObject go)
	{
		publicTime = 0f;
		jilu_btn_num = btn_num;
		UIManager._instance.ShowTaskMenu(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UITask;
		btn_num = 0;
	}
	public void ClickChengJiu(GameObject go)
	{
		publicTime = 0f;
		jilu_btn_num = btn_num;
		UIManager._instance.ShowChengJiuMenu(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIChengJiu;
		btn_num = 0;
	}
	/// <summary>
	/// Hides the main menu, switches to normal levels outside endless mode, then XuanguanSelect
	/// places the cursor on the current level.
	/// </summary>
	public void ClickJuQing(GameObject go)
	{
		publicTime = 0f;
		jilu_btn_num = btn_num;
		UIManager._instance.ShowXuanGuan(true);
		UIManager._instance.ShowGongNeng(false);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;
		UIValue.GetInstance().IsPuTongLevel = true;
		UIValue.GetInstance().IsWuJin = false;
		XuanguanSelect();
	}
	public void ClickWuJin(GameObject go)
	{
		publicTime = 0f;
		// Endless mode needs PuTongLevel strictly above xianZhi_WuJin; otherwise a hint is shown
		// and the main menu stays active.
		if (UIValue.GetInstance().PuTongLevel > xianZhi_WuJin)
		{
			jilu_btn_num = btn_num;
			UIManager._instance.ShowWuJinMenu(true);
			UIManager._instance.ShowGongNeng(false);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIWuJin;
			btn_num = 6;
			UIValue.GetInstance().IsWuJin = true;
		}
		else
		{
			UIManager._instance.ShowTiSHi("完成剧情模式第一章节后才能进入哦");
		}
	}
	/// <summary>
	/// Levels count from 1 and buttons from 0: with PuTongLevel 12 the cursor goes to button 11. At
	/// level 30 with PuTong_level30 of at least 1 the list switches to challenge levels, and the
	/// cursor goes to TiaoZhanLevel minus 1.
	/// </summary>
	void XuanguanSelect()
	{
		if (UIValue.GetInstance().PuTongLevel == 30 && UIValue.GetInstance().PuTong_level30 >= 1)
		{
			UIValue.GetInstance().IsPuTongLevel = false;
			btn_num = UIValue.GetInstance().TiaoZhanLevel - 1;
		}
		else if (UIValue.GetInstance().PuTongLevel < 30)
		{
			btn_num = UIValue.GetInstance().PuTongLevel - 1;
		}
	}

    
	/// <summary>
	/// VIP screen with five buttons: 0 opens or upgrades VIP, 1 to 3 are packs, 4 is close. Buttons
	/// 1 to 3 form a column that Down wraps from 3 back to 1, and Up from 1 leaves the column to
	/// the close button.
	/// </summary>
	void MoveForVip()
	{
		if (Input.GetKeyUp(KeyCode.UpArrow))
		{
			switch (btn_num)
			{
				case 0:
					btn_num = 4;
					break;
				case 1:
					btn_num = 4;
					break;
				case 2:
				case 3:
					btn_num = btn_num - 1;
					break;
				case 4:
					btn_num = 0;
					break;
				default:
					break;
			}
		}
		if (Input.GetKeyUp(KeyCode.DownArrow))
		{
			switch (btn_num)
			{
				case 0:
					btn_num = 4;
					break;
				case 1:
				case 2:
					btn_num = btn_num + 1;
					break;
				case 3:
					btn_num = 1;
					break;
				case 4:
					btn_num = 0;
					break;
				default:
					break;
			}
		}
		if (Input.GetKeyUp(KeyCode.LeftArrow))
		{
			switch (btn_num)
			{
				case 0:
					btn_num = 1;
					break;
				case 1:
					btn_num = 4;
					break;
				case 2:
				case 3:
				case 4:
					btn_num = 0;
					break;
				default:
					break;
			}
		}
		if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			switch (btn_num)
			{
				case 0:
				case 1:
					btn_num = 4;
					break;
				case 2:
				case 3:
					btn_num = 0;
					break;
				case 4:
					btn_num = 1;
					break;
				default:
					break;
			}
		}
		// btn_num stays between 0 and 4 here, so vipBtnArrays needs at least five entries.
		mTra.position = vipBtnArrays[btn_num].transform.position;
	}

	/// <summary>
	/// Confirm runs the highlighted VIP action and Escape always closes; both wait for publicTime
	/// to pass 0.5 s.
	/// </summary>
	void ClickVipAll()
	{
		if (publicTime > 0.5f)
		{
			if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.KeypadEnter) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()))
			{
				switch (btn_num)
				{
					case 0:
						ClickVipOpenOrUp(gameObject);
						break;
					case 1:
						ClickVipLibao1(gameObject);
						break;
					case 2:
						ClickVipLibao2(gameObject);
						break;
					case 3:
						ClickVipLibao3(gameObject);
						break;
					case 4:
						ClickVipClose(gameObject);
						break;
					default:
						break;
				}
			}
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				ClickVipClose(gameObject);
			}
		}
	}
}
