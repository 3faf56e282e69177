/*
 * Keyboard navigation and button actions for the store, the task list and the achievement list.
 * Each MoveFor method reads arrow-key releases and turns btn_num into a new index from a fixed
 * layout. It scrolls the task or achievement grid when the cursor is at a list edge, then moves
 * the highlight mTra onto the button at that index. The matching Click method waits until
 * publicTime exceeds 0.5, then runs the action for btn_num on a confirm key, or closes on Escape;
 * every action resets publicTime. Purchases check and change balances in UIValue.GetInstance(),
 * and on shortage save the cursor and open a gift pack screen. Each task and achievement has a
 * state: 0 sends the player where it is earned, 1 pays the reward and sets 2, and any other value
 * reports it as already claimed.
 */
using UnityEngine;

public partial class UISelect : MonoBehaviour{
	
		#region === 菜单按键功能 =================================================
	
	//商店按键移动
	void MoveForStore()
	{
		// Each page of the grid is two rows of four: 0-3 over 4-7 on the first page, 8-11 over
		// 12-15 on the second. 16 (privilege) sits under the first page and 17 (refresh) under
		// the second; 18-21 are the top bar (coin, diamond, stamina, back), one per column.
		if (Input.GetKeyUp(KeyCode.UpArrow)) {
			// Up from page one's top row adds 18 (0→18 coin, 3→21 back). From page two's top row,
			// adding 10 lands in the same top-bar columns (8→18, 11→21).
			switch (btn_num) {
			case 0:
			case 1:
			case 2:
			case 3:
				btn_num += 18;
				break;
			case 8:
			case 9:
			case 10:
			case 11:
				btn_num += 10;
				break;
			case 4:
			case 5:
			case 6:
			case 7:
			case 12:
			case 13:
			case 14:
			case 15:
				// A lower-row button moves straight up one row, four indices back, e.g. 13→9.
				btn_num -= 4;
				break;
			// Each bottom button goes to the first column of its own page's lower row.
			case 16:
				btn_num = 4;
				break;
			case 17:
				btn_num = 12;
				break;
			case 18:
			case 19:
			case 20:
			case 21:
				// From the top bar the column is lost: the cursor goes to the bottom button of
				// whichever page storeMenu.IsOneMenu says is shown.
				btn_num = storeMenu.IsOneMenu ? 16 : 17;
				break;
			}
		}
		if (Input.GetKeyUp(KeyCode.DownArrow)) {
			// A top-row button steps four indices down to the row below it, e.g. 9→13.
			switch (btn_num) {
			case 0:
			case 1:
			case 2:
			case 3:
			case 8:
			case 9:
			case 10:
			case 11:
				btn_num += 4;
				break;
			// Lower rows drop to the single button under their page: 16 on page one, 17 on page
			// two.
			case 4:
			case 5:
			case 6:
			case 7:
				btn_num = 16;
				break;
			case 12:
			case 13:
			case 14:
			case 15:
				btn_num = 17;
				break;
			// Both bottom buttons wrap to 18, the first top-bar button, whatever column they came
			// from.
			case 16:
			case 17:
				btn_num = 18;
				break;
			case 18:
			case 19:
			case 20:
			case 21:
				// The cursor enters the top row of the shown page in the same column. With 20 and
				// page two shown, 20 - 18 + 8 = 10; with page one shown it is 2.
				btn_num = btn_num - 18 + (storeMenu.IsOneMenu ? 0 : 8);
				break;
			}
		}
		if (Input.GetKeyUp(KeyCode.LeftArrow)) {
			// Left steps one index within a row. 0, 4, 16 and 17 have no case, so Left leaves the
			// cursor there.
			switch (btn_num) {
			case 1:
			case 2:
			case 3:
			case 5:
			case 6:
			case 7:
			case 9:
			case 10:
			case 11:
			case 13:
			case 14:
			case 15:
			case 19:
			case 20:
			case 21:
				btn_num--;
				break;
			// Left from the first column of the second page slides back to the first page.
			case 8:
			case 12:
				storeMenu.TweenPlay(false);
				// Subtracting 5 lands on the last column of the same row on page one: 8→3, 12→7.
				btn_num -= 5;
				break;
			// 18 wraps round to 21 within the top bar.
			case 18:
				btn_num = 21;
				break;
			}
		}
		if (Input.GetKeyUp(KeyCode.RightArrow)) {
			// Right steps one index within a row. 11, 15, 16 and 17 have no case, so Right leaves
			// the cursor there.
			switch (btn_num) {
			case 0:
			case 1:
			case 2:
			case 4:
			case 5:
			case 6:
			case 8:
			case 9:
			case 10:
			case 12:
			case 13:
			case 14:
			case 18:
			case 19:
			case 20:
				btn_num++;
				break;
			// Right from the last column of the first page slides on to the second page.
			case 3:
			case 7:
				storeMenu.TweenPlay(true);
				// Adding 5 gives the first column of the same row on page two: 3→8, 7→12.
				btn_num += 5;
				break;
			// 21 wraps back to 18.
			case 21:
				btn_num = 18;
				break;
			}
		}
		// Runs on every call, even with no key, so storeBtnArrays must hold a button for each
		// index 0 to 21 the switches can produce. The four key checks are separate ifs, so keys
		// released in the same frame are applied one after another.
		mTra.position = storeBtnArrays[btn_num].transform.position;
	}
	
	//商店回车
	void ClickStoreBtn()
	{
		// Input is ignored until publicTime exceeds 0.5. Every store action below sets it back to
		// 0, so this gate must be passed again before the next action.
		if (publicTime > 0.5f) {
			if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.KeypadEnter) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen())) {
				// Indices 0-15 call ClickStoreBuy1-16 (index plus one). 16 and 17 are the two
				// bottom buttons, and 18-21 are the top bar in order.
				switch (btn_num) {
				case 0:
					ClickStoreBuy1(gameObject);
					break;
				case 1:
					ClickStoreBuy2(gameObject);
					break;
				case 2:
					ClickStoreBuy3(gameObject);
					break;
				case 3:
					ClickStoreBuy4(gameObject);
					break;
				case 4:
					ClickStoreBuy5(gameObject);
					break;
				case 5:
					ClickStoreBuy6(gameObject);
					break;
				case 6:
					ClickStoreBuy7(gameObject);
					break;
				case 7:
					ClickStoreBuy8(gameObject);
					break;
				case 8:
					ClickStoreBuy9(gameObject);
					break;
				case 9:
					ClickStoreBuy10(gameObject);
					break;
				case 10:
					ClickStoreBuy11(gameObject);
					break;
				case 11:
					ClickStoreBuy12(gameObject);
					break;
				case 12:
					ClickStoreBuy13(gameObject);
					break;
				case 13:
					ClickStoreBuy14(gameObject);
					break;
				case 14:
					ClickStoreBuy15(gameObject);
					break;
				case 15:
					ClickStoreBuy16(gameObject);
					break;
				case 16:
					ClickStoreTeQuan(gameObject);
					break;
				case 17:
					ClickStoreShuaXin(gameObject);
					break;
				case 18:
					ClickStoreCoin(gameObject);
					break;
				case 19:
					ClickStoreZuanShi(gameObject);
					break;
				case 20:
					ClickStoreTili(gameObject);
					break;
				case 21:
					ClickStoreClose(gameObject);
					break;
				}
			}
			// Escape closes the store from any cursor position.
			if (Input.GetKeyUp(KeyCode.Escape)) {
				ClickStoreClose(gameObject);
			}
		}
	}
	
	//金币
	public void ClickStoreCoin(GameObject go)
	{
		publicTime = 0;
		// 9 and 10 are the store's coin and stamina sources in ClickErCiOK and ClickErCiClose.
		erCiFromNum = 9;
		// The cursor is saved in erCiFromBtnNum and then reset to 0, so the confirm dialog starts
		// on its first button and the store position can be restored later.
		erCiFromBtnNum = btn_num;
		// In every dialog opened from the store, the erCiLabel index is erCiFromNum minus 9: 9→0,
		// 10→1, 16→7, 19→10.
		UIManager._instance.ShowErCiMenu(true, erCiLabel[0]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
		btn_num = 0;
	}
	
	//钻石
	public void ClickStoreZuanShi(GameObject go)
	{
		publicTime = 0;
		erCiFromBtnNum = btn_num;
		// Diamonds skip the confirm dialog and open the gift pack screen directly, with the cursor
		// saved the same way.
		OpenLiBao(4);
	}
	
	//体力
	public void ClickStoreTili(GameObject go)
	{
		publicTime = 0;
		erCiFromNum = 10;
		erCiFromBtnNum = btn_num;
		UIManager._instance.ShowErCiMenu(true, erCiLabel[1]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
		btn_num = 0;
	}
	
	//关闭
	public void ClickStoreClose(GameObject go)
	{
		publicTime = 0;
		// The store is hidden before the switch below picks the screen that becomes current again.
		UIManager._instance.ShowStore(false);
		// storeForMenu: 0 main menu (ClickStore), 1 level select (ClickXuanGuanStore). Both left
		// their screen open under the store.
		switch (storeForMenu) {
		case 0:
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
			break;
		case 1:
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;
			break;
		}
		// The cursor comes from storeFromBtnNum, not from erCiFromBtnNum. For a storeForMenu value
		// other than 0 or 1, nowUIShow stays as it was.
		btn_num = storeFromBtnNum;
	}
	
	//钻石包（付费），确认框 16-19 在 ClickErCiOK 里转成 buy6-buy9
	public void ClickStoreBuy1(GameObject go)
	{
		publicTime = 0;
		erCiFromNum = 16;
		erCiFromBtnNum = btn_num;
		// Same dialog pattern as the coin button: 16 pairs with erCiLabel[7], keeping the offset
		// of 9.
		UIManager._instance.ShowErCiMenu(true, erCiLabel[7]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
		btn_num = 0;
	}
	
	public void ClickStoreBuy2(GameObject go)
	{
		publicTime = 0;
		erCiFromNum = 17;
		erCiFromBtnNum = btn_num;
		UIManager._instance.ShowErCiMenu(true, erCiLabel[8]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
		btn_num = 0;
	}
	
	//金币：coin1、coin2 按 AllJiage[10]、[11] 钻石
	public void ClickStoreBuy3(GameObject go)
	{
		// Passes 0 stamina, so only coins are added and the coin message is shown.
		StoreBuyCoinOrTili(UIValue.GetInstance().AllJiage[10], storeMenu.coin1, 0);
	}
	
	public void ClickStoreBuy4(GameObject go)
	{
		StoreBuyCoinOrTili(UIValue.GetInstance().AllJiage[11], storeMenu.coin2, 0);
	}
	
	//碎片
	public void ClickStoreBuy5(GameObject go)
	{
		publicTime = 0;
		// Buttons 4-7 and 12-15 each ask storeMenu for a row (Num1 to Num8) and buy the fragment
		// entry in that row.
		PanDuanClickSui(storeMenu.Num1());
	}
	
	public void ClickStoreBuy6(GameObject go)
	{
		publicTime = 0;
		PanDuanClickSui(storeMenu.Num2());
	}
	
	public void ClickStoreBuy7(GameObject go)
	{
		publicTime = 0;
		PanDuanClickSui(storeMenu.Num3());
	}
	
	public void ClickStoreBuy8(GameObject go)
	{
		publicTime = 0;
		PanDuanClickSui(storeMenu.Num4());
	}
	
	//钻石包（付费）
	public void ClickStoreBuy9(GameObject go)
	{
		publicTime = 0;
		erCiFromNum = 18;
		erCiFromBtnNum = btn_num;
		UIManager._instance.ShowErCiMenu(true, erCiLabel[9]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
		btn_num = 0;
	}
	
	public void ClickStoreBuy10(GameObject go)
	{
		publicTime = 0;
		erCiFromNum = 19;
		erCiFromBtnNum = btn_num;
		UIManager._instance.ShowErCiMenu(true, erCiLabel[10]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
		btn_num = 0;
	}
	
	//体力：tili1、tili2 按 AllJiage[12]、[13] 钻石
	public void ClickStoreBuy11(GameObject go)
	{
		// Passes 0 coins, so only stamina is added and the stamina message is shown.
		StoreBuyCoinOrTili(UIValue.GetInstance().AllJiage[12], 0, storeMenu.tili1);
	}
	
	public void ClickStoreBuy12(GameObject go)
	{
		StoreBuyCoinOrTili(UIValue.GetInstance().AllJiage[13], 0, storeMenu.tili2);
	}
	
	//钻石买金币或体力，钻石不足时打开钻石礼包（关闭后回到商店）
	void StoreBuyCoinOrTili(int _price, int _coin, int _tili)
	{
		publicTime = 0;
		// A balance equal to the price is enough: 10 diamonds against a price of 10 leaves 0. Both
		// coin and stamina are added; callers pass 0 for the one they do not sell. The message
		// names coins when _coin is above 0 and stamina otherwise.
		if (UIValue.GetInstance().AllZuanshi >= _price) {
			UIValue.GetInstance().AllZuanshi -= _price;
			UIValue.GetInstance().AllCoin += _coin;
			UIValue.GetInstance().NowTili += _tili;
			UIManager._instance.ShowTiSHi(_coin > 0 ? "获得金币" + _coin : "获得体力" + _tili);
		} else {
			// On shortage nothing is deducted, and the cursor is saved before the gift pack opens.
			erCiFromBtnNum = btn_num;
			OpenLiBao(4);
		}
	}
	
	//碎片
	public void ClickStoreBuy13(GameObject go)
	{
		publicTime = 0;
		PanDuanClickSui(storeMenu.Num5());
	}
	
	public void ClickStoreBuy14(GameObject go)
	{
		publicTime = 0;
		PanDuanClickSui(storeMenu.Num6());
	}
	
	#region 商店钻石替代
	
	//购买钻石
	public void ClickStoreBuy15(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;


		PanDuanClickSui(storeMenu.Num7());
	}
	
		
	//购买钻石
	public void ClickStoreBuy16(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;


		PanDuanClickSui(storeMenu.Num8());
	}
	
	#endregion
	
	//一键特权
	public void ClickStoreTeQuan(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		// The position goes in fromToVipBtnNum rather than erCiFromBtnNum, so the VIP screen has
		// its own record of the store cursor.
		fromToVipBtnNum = btn_num;
		comeToVip = 1;
		
	
		UIManager._instance.ShowVip(true);
		
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIVip;
		
		btn_num = 0;
	
	}
	
	//刷新
	public void ClickStoreShuaXin(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;


		// The check and the deduction both read resTake at the same StoreResNum before it is
		// raised, so the amount checked is the amount paid.
		if( UIValue.GetInstance().AllZuanshi >= storeMenu.resTake[UIValue.GetInstance().StoreResNum] ){
			
			// New fragment entries are rolled only when the balance covers the cost.
			storeMenu.RandSuiPian();
			
			UIValue.GetInstance().AllZuanshi -= storeMenu.resTake[UIValue.GetInstance().StoreResNum];
			
			//解锁下一个
			if(UIValue.GetInstance().StoreResNum < 4){
				// StoreResNum stops at 4, so resTake needs five entries, and from the fifth
				// refresh on each refresh costs resTake[4]. Example: at 0 the player pays
				// resTake[0] and the next refresh costs resTake[1].
				UIValue.GetInstance().StoreResNum ++;
			}

			
		}
		else{
			erCiFromBtnNum = btn_num;
			OpenLiBao(4);
		}
	

	}
	
	//购买碎片：row 为 suiPianNameArrays 的行，行号 = 小伙伴 id - 1
	void PanDuanClickSui(int row)
	{
		// Columns: 1 "true" needs VIP, 2 currency, 3 fragment count, 4 price, 5 VIP level.
		int _price = int.Parse(storeMenu.suiPianNameArrays[row, 4]);
		// Price and count are parsed before any check, so a non-numeric cell throws a
		// FormatException from int.Parse. Column 5 is parsed only for VIP rows.
		int _num = int.Parse(storeMenu.suiPianNameArrays[row, 3]);
		// Any currency value other than exactly "zuanshi" is paid in coins.
		bool _isZuanShi = storeMenu.suiPianNameArrays[row, 2] == "zuanshi";
		// The VIP gate applies only when column 1 is exactly "true". It blocks when VipNum is 0 or
		// VipLv is below column 5. Example: column 5 is "3", VipNum 1, VipLv 2 → message only,
		// nothing bought.
		if (storeMenu.suiPianNameArrays[row, 1] == "true" && (UIValue.GetInstance().VipNum == 0 || UIValue.GetInstance().VipLv < int.Parse(storeMenu.suiPianNameArrays[row, 5]))) {
			UIManager._instance.ShowTiSHi("达到VIP" + storeMenu.suiPianNameArrays[row, 5] + "后才可以购买哦");
		} else if ((_isZuanShi ? UIValue.GetInstance().AllZuanshi : UIValue.GetInstance().AllCoin) >= _price) {
			if (_isZuanShi) {
				UIValue.GetInstance().AllZuanshi -= _price;
			} else {
				UIValue.GetInstance().AllCoin -= _price;
			}
			// SuiPianNum receives the row plus one, while the name label below is read at the row
			// itself.
			SuiPianNum(row + 1, _num);
			UIManager._instance.ShowTiSHi("获得" + friendAdd.nameLabelArrays()[row] + "碎片 X" + _num);
		} else {
			erCiFromBtnNum = btn_num;
			// On shortage, the gift pack for the missing currency opens.
			if (_isZuanShi) {
				OpenLiBao(4);
			} else {
				OpenLiBaoCoin(4);
			}
		}
	}
	
	#endregion
	
	#region === 任务按键功能 =================================================
	/// <summary>
	/// On the task screen, 0-2 are the visible task rows, 3 is the box and 4 is close.
	/// taskGridObj's local y takes the values 180, 300 and 420. Up on row 0 and Down on row 2
	/// scroll it 120 at a time before the cursor leaves the list.
	/// </summary>
	void MoveForTask()
	{
		//向上
		if (Input.GetKeyUp(KeyCode.UpArrow)) {
			
			switch (btn_num) {
			case 0:
				// Each check needs y to be exactly one of the three values; any other y matches no
				// branch, so nothing scrolls and the cursor stays. At the top, y 180, Up wraps to
				// close.
				if( taskGridObj.transform.localPosition.y == 180f ){
					btn_num = 4;
				}
				else if( taskGridObj.transform.localPosition.y == 300f ){
					taskGridObj.transform.localPosition = new Vector2(taskGridObj.transform.localPosition.x,180f);
				}
				else if( taskGridObj.transform.localPosition.y == 420f ){
					taskGridObj.transform.localPosition = new Vector2(taskGridObj.transform.localPosition.x,300f);
				}
				break;
			case 4:
				btn_num = 3;
				break;
			case 1:
			case 2:
			case 3:
				--btn_num;
				break;
			}
		}
		
		//向下
		if (Input.GetKeyUp(KeyCode.DownArrow)) {
			
			switch (btn_num) {
			case 0:
			case 1:
				++btn_num;
				break;
			case 2:
				// At the bottom, y 420, Down moves on to the box; otherwise the grid scrolls one
				// step further.
				if( taskGridObj.transform.localPosition.y == 420f ){
					btn_num = 3;
				}
				else if( taskGridObj.transform.localPosition.y == 300f ){
					taskGridObj.transform.localPosition = new Vector2(taskGridObj.transform.localPosition.x,420f);
				}
				else if( taskGridObj.transform.localPosition.y == 180f ){
					taskGridObj.transform.localPosition = new Vector2(taskGridObj.transform.localPosition.x,300f);
				}
				break;
			case 3:
				btn_num = 4;
				break;
			case 4:
				// Close wraps to the first row and leaves the grid where it was.
				btn_num = 0;
				break;
			}
		}
		
		//向左
		if (Input.GetKeyUp (KeyCode.LeftArrow)) {
			
			// Left and Right do the same thing: any list row or the box jumps to close, and close
			// jumps to row 0.
			switch (btn_num) {
			case 0:
			case 1:
			case 2:
			case 3:
				btn_num = 4;
				break;
			case 4:
				btn_num = 0;
				break;
			}
		}
		
		//向右
		if (Input.GetKeyUp (KeyCode.RightArrow)) {
			
			switch (btn_num) {
			case 0:
			case 1:
			case 2:
			case 3:
				btn_num = 4;
				break;
			case 4:
				btn_num = 0;
				break;
			}
		}
		
		// taskBtnArrays needs five entries, indices 0 to 4.
		mTra.position = taskBtnArrays[btn_num].transform.position;
		
	}
	
	void ClickTaskBtn()
	{
		if(publicTime > 0.5f){
			//确定
			if (Input.GetKeyUp (KeyCode.Return) || Input.GetKeyUp (KeyCode.KeypadEnter) || Input.GetKeyUp (UIValue.GetInstance ().KeyCodeTen ())) {
			
				// For rows 0-2 the task comes from colliderName, not from btn_num. A name that
				// matches none of the five cases does nothing.
				switch (btn_num) {
				case 0:
				case 1:
				case 2:
					switch (colliderName) {
					case "taskSpriteBg1":
						ClickTask1 (gameObject);
						break;
					case "taskSpriteBg2":
						ClickTask2 (gameObject);
						break;
					case "taskSpriteBg3":
						ClickTask3 (gameObject);
						break;
					case "taskSpriteBg4":
						ClickTask4 (gameObject);
						break;
					case "taskSpriteBg5":
						ClickTask5 (gameObject);
						break;
					}
					break;
				case 3:
					ClickTaskBox (gameObject);
					break;
				case 4:
					ClickTaskClose (gameObject);
					break;
				}
			}
		
		
		
			//安卓物理返回按键
			if (Input.GetKeyUp (KeyCode.Escape)) {
				ClickTaskClose (gameObject);
			}
		}
	}
	//关闭
	public void ClickTaskClose(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;
		
		// The cursor comes back from jilu_btn_num, and UIGongneng becomes the current screen.
		btn_num = jilu_btn_num;
				
		UIManager._instance.ShowTaskMenu(false);
		
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
	}
	
	//宝箱
	public void ClickTaskBox(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;
		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().TaskHuoYueDu >= 15){
			// Needs a TaskHuoYueDu of at least 15. Claiming all five tasks gives 2 + 3 + 3 + 2 + 5
			// = 15, exactly enough. TaskBoxLingqu is set to 1 on claim, so later presses show the
			// already-claimed message.
			if(UIValue.GetInstance().TaskBoxLingqu == 0){
				UIValue.GetInstance().TaskBoxLingqu = 1;
				UIManager._instance.ShowTiSHi("获得金币1000个");
				UIValue.GetInstance().AllCoin += 1000;
			}
			else{
				UIManager._instance.ShowTiSHi("已领取，明天再来哦");
			}
		}
		else{
			UIManager._instance.ShowTiSHi("活跃度不够哦，赶快去完成任务积累吧");
		}
	}
	
	//任务1
	public void ClickTask1(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().TaskState1 == 0){
			
			
			// State 0 means the task is not done: the task menu closes and the level select opens
			// so it can be done.
			UIManager._instance.ShowTaskMenu(false);
			
			UIManager._instance.ShowXuanGuan(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;

			// Task 5 takes the same route to the level select.
			XuanguanSelect();
			
		}
		else if(	UIValue.GetInstance().TaskState1 == 1){
			UIManager._instance.ShowTiSHi("获得钻石X5 ，活跃度+2");
		
			// Setting 2 sends a second press to the already-claimed branch. The +2 activity counts
			// toward the box's 15.
			UIValue.GetInstance().TaskState1 = 2;

			UIValue.GetInstance().AllZuanshi += 5;
			
			UIValue.GetInstance().TaskHuoYueDu += 2;
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	//任务2
	public void ClickTask2(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().TaskState2 == 0){
			
			
			UIManager._instance.ShowTaskMenu(false);
			
			// Task 2 opens the lucky screen with the cursor on 0.
			UIManager._instance.ShowLucky(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
			
			
			btn_num = 0;

			
		}
		else if(	UIValue.GetInstance().TaskState2 == 1){
			UIManager._instance.ShowTiSHi("获得钻石X5 ，活跃度+3");
			
			UIValue.GetInstance().TaskState2 = 2;

			UIValue.GetInstance().AllZuanshi += 5;
			
			UIValue.GetInstance().TaskHuoYueDu += 3;
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	//任务3
	public void ClickTask3(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().TaskState3 == 0){
			
			
			UIManager._instance.ShowTaskMenu(false);
			
			// Task 3 opens the role screen with the cursor on 5.
			UIManager._instance.ShowJueSeMenu(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;
			
			
			btn_num = 5;

		}
		else if(	UIValue.GetInstance().TaskState3 == 1){
			UIManager._instance.ShowTiSHi("获得钻石X5 ，活跃度+3");
			UIValue.GetInstance().TaskState3 = 2;

			UIValue.GetInstance().AllZuanshi += 5;
			
			UIValue.GetInstance().TaskHuoYueDu += 3;
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	//任务4
	public void ClickTask4(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().TaskState4 == 0){
			
			//判断无尽模式是否解锁
			if(UIValue.GetInstance().PuTongLevel >= 7 ){
				// Only with a PuTongLevel of 7 or more; otherwise a message shows and the task
				// menu stays open.
				UIManager._instance.ShowTaskMenu(false);
				
				UIManager._instance.ShowWuJinMenu(true);
				
				UIManager._instance.nowUIShow = UIManager.NowUIShow.UIWuJin;
				
				
				btn_num = 6;
			}
			else{
				UIManager._instance.ShowTiSHi("无尽模式还未解锁");
			}
		
			
		}
		else if(	UIValue.GetInstance().TaskState4 == 1){
			UIManager._instance.ShowTiSHi("获得钻石X5 ，活跃度+2");
			UIValue.GetInstance().TaskState4 = 2;

			UIValue.GetInstance().AllZuanshi += 5;
			
			UIValue.GetInstance().TaskHuoYueDu += 2;
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	//任务5
	public void ClickTask5(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().TaskState5 == 0){
			
			
			UIManager._instance.ShowTaskMenu(false);
			
			UIManager._instance.ShowXuanGuan(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;

			
			XuanguanSelect();
			
		}
		else if(	UIValue.GetInstance().TaskState5 == 1){
			// Task 5 pays double the diamonds: 10, plus 5 activity.
			UIManager._instance.ShowTiSHi("获得钻石X10 ，活跃度+5");
			UIValue.GetInstance().TaskState5 = 2;
			
			UIValue.GetInstance().AllZuanshi += 10;
			
			UIValue.GetInstance().TaskHuoYueDu += 5;
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}

	#endregion
	
	#region === 成就按键功能 =================================================
	/// <summary>
	/// Same cursor layout as the task screen, but with four list rows (0-3). The grid scrolls by
	/// relative 120-step moves rather than to fixed positions.
	/// </summary>
	void MoveForChengjiu()
	{
		//向上
		if (Input.GetKeyUp(KeyCode.UpArrow)) {
			
			switch (btn_num) {
			case 0:
				// Achievement list scrolling: Up moves the grid by 120 until y reaches 180, then
				// the cursor wraps to the close button. Down moves it by 120 until y reaches 3180.
				// Going from 180 to 3180 takes 25 steps, which, together with the four visible
				// rows, covers the 29 achievements.
				if(chengJiugridObj.transform.localPosition.y > 180f){
					chengJiugridObj.transform.localPosition -= new Vector3(0,120,0);
				}
				else{
					btn_num = 4;
				}
				break;
			case 4:
				btn_num = 3;
				break;
			case 1:
			case 2:
			case 3:
				--btn_num;
				break;
			}
		}
		
		//向下
		if (Input.GetKeyUp(KeyCode.DownArrow)) {
			
			switch (btn_num) {
			case 0:
			case 1:
			case 2:
				++btn_num;
				break;
			case 3:
				// Scrolling here uses < and > comparisons rather than exact matches, so a y value
				// that is off the 120 grid still moves, but can go past 3180 by less than one
				// step.
				if(chengJiugridObj.transform.localPosition.y < 3180f){
					chengJiugridObj.transform.localPosition += new Vector3(0,120,0);
				}
				else{
					btn_num = 4;
				}
				break;
			case 4:
				// Close wraps to row 0 without moving the grid.
				btn_num = 0;
				break;

			}
		}
		
		//向左
		if (Input.GetKeyUp (KeyCode.LeftArrow)) {
			
			// Left and Right both toggle between the list and close, as on the task screen.
			switch (btn_num) {
			case 0:
			case 1:
			case 2:
			case 3:
				btn_num = 4;
				break;
			case 4:
				btn_num = 0;
				break;
			}
		}
		
		//向右
		if (Input.GetKeyUp (KeyCode.RightArrow)) {
			
			switch (btn_num) {
			case 0:
			case 1:
			case 2:
			case 3:
				btn_num = 4;
				break;
			case 4:
				btn_num = 0;
				break;
			}
		}
		
		// chengJiuBtnArrays needs entries 0 to 4.
		mTra.position = chengJiuBtnArrays[btn_num].transform.position;
		
	}
	
	void ClickChengJiuBtn()
	{
		if(publicTime > 0.5f){
			//确定
			if (Input.GetKeyUp (KeyCode.Return) || Input.GetKeyUp (KeyCode.KeypadEnter) || Input.GetKeyUp (UIValue.GetInstance ().KeyCodeTen ())) {
				
				// Rows 0-3 dispatch on colliderName across 29 achievement names; btn_num only
				// shows that a row is selected. A name outside these cases does nothing.
				switch (btn_num) {
				case 0:
				case 1:
				case 2:
				case 3:
					switch (colliderName) {
					case "ChengJiuSpriteBg1":
						ClickChengJiu1 (gameObject);
						break;
					case "ChengJiuSpriteBg2":
						ClickChengJiu2 (gameObject);
						break;
					case "ChengJiuSpriteBg3":
						ClickChengJiu3 (gameObject);
						break;
					case "ChengJiuSpriteBg4":
						ClickChengJiu4 (gameObject);
						break;
					case "ChengJiuSpriteBg5":
						ClickChengJiu5 (gameObject);
						break;
					case "ChengJiuSpriteBg6":
						ClickChengJiu6 (gameObject);
						break;
					case "ChengJiuSpriteBg7":
						ClickChengJiu7 (gameObject);
						break;
					case "ChengJiuSpriteBg8":
						ClickChengJiu8 (gameObject);
						break;
					case "ChengJiuSpriteBg9":
						ClickChengJiu9 (gameObject);
						break;
					case "ChengJiuSpriteBg10":
						ClickChengJiu10 (gameObject);
						break;
					case "ChengJiuSpriteBg11":
						ClickChengJiu11 (gameObject);
						break;
					case "ChengJiuSpriteBg12":
						ClickChengJiu12 (gameObject);
						break;
					case "ChengJiuSpriteBg13":
						ClickChengJiu13 (gameObject);
						break;
					case "ChengJiuSpriteBg14":
						ClickChengJiu14 (gameObject);
						break;
					case "ChengJiuSpriteBg15":
						ClickChengJiu15 (gameObject);
						break;
					case "ChengJiuSpriteBg16":
						ClickChengJiu16 (gameObject);
						break;
					case "ChengJiuSpriteBg17":
						ClickChengJiu17 (gameObject);
						break;
					case "ChengJiuSpriteBg18":
						ClickChengJiu18 (gameObject);
						break;
					case "ChengJiuSpriteBg19":
						ClickChengJiu19 (gameObject);
						break;
					case "ChengJiuSpriteBg20":
						ClickChengJiu20 (gameObject);
						break;
					case "ChengJiuSpriteBg21":
						ClickChengJiu21 (gameObject);
						break;
					case "ChengJiuSpriteBg22":
						ClickChengJiu22 (gameObject);
						break;
					case "ChengJiuSpriteBg23":
						ClickChengJiu23 (gameObject);
						break;
					case "ChengJiuSpriteBg24":
						ClickChengJiu24 (gameObject);
						break;
					case "ChengJiuSpriteBg25":
						ClickChengJiu25 (gameObject);
						break;
					case "ChengJiuSpriteBg26":
						ClickChengJiu26 (gameObject);
						break;
					case "ChengJiuSpriteBg27":
						ClickChengJiu27 (gameObject);
						break;
					case "ChengJiuSpriteBg28":
						ClickChengJiu28 (gameObject);
						break;
					case "ChengJiuSpriteBg29":
						ClickChengJiu29 (gameObject);
						break;
					}
					break;
					
				case 4:
					ClickChengJiuClose (gameObject);
					break;
				}
			}
			
			
			
			//安卓物理返回按键
			if (Input.GetKeyUp (KeyCode.Escape)) {
				ClickChengJiuClose (gameObject);
			}
		}
	}
	//关闭
	public void ClickChengJiuClose(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;
		
		// Returns to UIGongneng with the cursor from jilu_btn_num, as the task close does.
		btn_num = jilu_btn_num;
				
		UIManager._instance.ShowChengJiuMenu(false);
		
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
	}

	/// <summary>
	/// Pays an achievement reward. The amount is jiangliNumArray at id minus one, so id 1 reads
	/// entry 0, and the flag picks coins or diamonds. The message and the balance read the same
	/// entry, so they always agree.
	/// </summary>
	void ShowChengjiuJiangli(bool _isCoin,int _chengjiuId)
	{
		if(_isCoin){
			UIManager._instance.ShowTiSHi("恭喜获得金币" + ChengJiuItem.jiangliNumArray[_chengjiuId - 1]);
			UIValue.GetInstance().AllCoin += ChengJiuItem.jiangliNumArray[_chengjiuId - 1];
		}
		else{
			UIManager._instance.ShowTiSHi("恭喜获得钻石" + ChengJiuItem.jiangliNumArray[_chengjiuId - 1]);
			UIValue.GetInstance().AllZuanshi += ChengJiuItem.jiangliNumArray[_chengjiuId - 1];
		}
	}
	
	//1
	public void ClickChengJiu1(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu1 == 0){
			
			
			// State 0 (not done) sends the player to the level select; achievements 1-6 all take
			// this route.
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowXuanGuan(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;
			
			
			//用于标记普通模式选关
			UIValue.GetInstance().IsPuTongLevel = true;
			
			// Here IsPuTongLevel is set to true before XuanguanSelect runs; the task path calls
			// XuanguanSelect without setting that flag.
			XuanguanSelect();
			
		}
		else if(	UIValue.GetInstance().ChengJiu1 == 1){
			
			// The state moves to 2 before the reward is paid. Achievements 1-3 pay coins and 4-6
			// pay diamonds.
			UIValue.GetInstance().ChengJiu1 = 2;
			ShowChengjiuJiangli(true,1);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}

	
	//2
	public void ClickChengJiu2(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu2 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowXuanGuan(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;
			
			
			//用于标记普通模式选关
			UIValue.GetInstance().IsPuTongLevel = true;
			
			XuanguanSelect();
			
		}
		else if(	UIValue.GetInstance().ChengJiu2 == 1){
			
			UIValue.GetInstance().ChengJiu2 = 2;
			ShowChengjiuJiangli(true,2);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//3
	public void ClickChengJiu3(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu3 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowXuanGuan(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;
			
			
			//用于标记普通模式选关
			UIValue.GetInstance().IsPuTongLevel = true;
			
			XuanguanSelect();
			
		}
		else if(	UIValue.GetInstance().ChengJiu3 == 1){
			
			UIValue.GetInstance().ChengJiu3 = 2;
			ShowChengjiuJiangli(true,3);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//4
	public void ClickChengJiu4(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu4 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowXuanGuan(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;
			
			
			//用于标记普通模式选关
			UIValue.GetInstance().IsPuTongLevel = true;
			
			XuanguanSelect();
			
		}
		else if(	UIValue.GetInstance().ChengJiu4 == 1){
			
			UIValue.GetInstance().ChengJiu4 = 2;
			// From 4 to 6 the reward is paid in diamonds.
			ShowChengjiuJiangli(false,4);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//5
	public void ClickChengJiu5(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu5 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowXuanGuan(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;
			
			
			//用于标记普通模式选关
			UIValue.GetInstance().IsPuTongLevel = true;
			
			XuanguanSelect();
			
		}
		else if(	UIValue.GetInstance().ChengJiu5 == 1){
			
			UIValue.GetInstance().ChengJiu5 = 2;
			ShowChengjiuJiangli(false,5);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//6
	public void ClickChengJiu6(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu6 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowXuanGuan(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;
			
			
			//用于标记普通模式选关
			UIValue.GetInstance().IsPuTongLevel = true;
			
			XuanguanSelect();
			
		}
		else if(	UIValue.GetInstance().ChengJiu6 == 1){
			
			UIValue.GetInstance().ChengJiu6 = 2;
			ShowChengjiuJiangli(false,6);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//7
	public void ClickChengJiu7(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu7 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			// Achievements 7-13 open the role screen with the cursor on 5.
			UIManager._instance.ShowJueSeMenu(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;
			
		
			btn_num = 5;
		}
		else if(	UIValue.GetInstance().ChengJiu7 == 1){
			
			UIValue.GetInstance().ChengJiu7 = 2;
			ShowChengjiuJiangli(true,7);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//8
	public void ClickChengJiu8(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu8 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowJueSeMenu(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;
			
			
			btn_num = 5;
		}
		else if(	UIValue.GetInstance().ChengJiu8 == 1){
			
			UIValue.GetInstance().ChengJiu8 = 2;
			ShowChengjiuJiangli(true,8);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//9
	public void ClickChengJiu9(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu9 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowJueSeMenu(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;
			
		
			btn_num = 5;
		}
		else if(	UIValue.GetInstance().ChengJiu9 == 1){
			
			UIValue.GetInstance().ChengJiu9 = 2;
			ShowChengjiuJiangli(true,9);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//10
	public void ClickChengJiu10(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu10 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowJueSeMenu(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;
			
			
		btn_num = 5;
		}
		else if(	UIValue.GetInstance().ChengJiu10 == 1){
			
			UIValue.GetInstance().ChengJiu10 = 2;
			ShowChengjiuJiangli(true,10);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//11
	public void ClickChengJiu11(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu11 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowJueSeMenu(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;
			
			
			btn_num = 5;
		}
		else if(	UIValue.GetInstance().ChengJiu11 == 1){
			
			UIValue.GetInstance().ChengJiu11 = 2;
			ShowChengjiuJiangli(true,11);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//12
	public void ClickChengJiu12(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu12 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowJueSeMenu(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;
			
			
			
			btn_num = 5;
		}
		else if(	UIValue.GetInstance().ChengJiu12 == 1){
			
			UIValue.GetInstance().ChengJiu12 = 2;
			ShowChengjiuJiangli(true,12);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//13
	public void ClickChengJiu13(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu13 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowJueSeMenu(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;
			
			
			btn_num = 5;
		}
		else if(	UIValue.GetInstance().ChengJiu13 == 1){
			
			UIValue.GetInstance().ChengJiu13 = 2;
			// 13 is the only one of 7-13 paid in diamonds.
			ShowChengjiuJiangli(false,13);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//14
	public void ClickChengJiu14(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu14 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			// Achievements 14-23 open the lucky screen with the cursor on 0.
			UIManager._instance.ShowLucky(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
			
			btn_num = 0;
		}
		else if(	UIValue.GetInstance().ChengJiu14 == 1){
			
			UIValue.GetInstance().ChengJiu14 = 2;
			ShowChengjiuJiangli(true,14);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//15
	public void ClickChengJiu15(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu15 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowLucky(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
			
			
			btn_num = 0;
		}
		else if(	UIValue.GetInstance().ChengJiu15 == 1){
			
			UIValue.GetInstance().ChengJiu15 = 2;
			ShowChengjiuJiangli(true,15);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//16
	public void ClickChengJiu16(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu16 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowLucky(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
			
			
			btn_num = 0;
		}
		else if(	UIValue.GetInstance().ChengJiu16 == 1){
			
			UIValue.GetInstance().ChengJiu16 = 2;
			ShowChengjiuJiangli(true,16);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//17
	public void ClickChengJiu17(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu17 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowLucky(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
			
			
			btn_num = 0;
		}
		else if(	UIValue.GetInstance().ChengJiu17 == 1){
			
			UIValue.GetInstance().ChengJiu17 = 2;
			// Diamonds for 17, 18, 19, 22 and 23; coins for 14-16, 20 and 21.
			ShowChengjiuJiangli(false,17);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//18
	public void ClickChengJiu18(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu18 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowLucky(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
			
			btn_num = 0;
		}
		else if(	UIValue.GetInstance().ChengJiu18 == 1){
			
			UIValue.GetInstance().ChengJiu18 = 2;
			ShowChengjiuJiangli(false,18);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//19
	public void ClickChengJiu19(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu19 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowLucky(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
			
			btn_num = 0;
		}
		else if(	UIValue.GetInstance().ChengJiu19 == 1){
			
			UIValue.GetInstance().ChengJiu19 = 2;
			ShowChengjiuJiangli(false,19);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//20
	public void ClickChengJiu20(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu20 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowLucky(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
			
			
					btn_num = 0;
		}
		else if(	UIValue.GetInstance().ChengJiu20 == 1){
			
			UIValue.GetInstance().ChengJiu20 = 2;
			// 20 and 21 are paid in coins again.
			ShowChengjiuJiangli(true,20);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//21
	public void ClickChengJiu21(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu21 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowLucky(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
			
			btn_num = 0;
		}
		else if(	UIValue.GetInstance().ChengJiu21 == 1){
			
			UIValue.GetInstance().ChengJiu21 = 2;
			ShowChengjiuJiangli(true,21);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//22
	public void ClickChengJiu22(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu22 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowLucky(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
			
			btn_num = 0;
		}
		else if(	UIValue.GetInstance().ChengJiu22 == 1){
			
			UIValue.GetInstance().ChengJiu22 = 2;
			ShowChengjiuJiangli(false,22);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}
	
	//23
	public void ClickChengJiu23(GameObject go)
	{
		//登录按钮停留时间
		publicTime = 0;

		
		//判断成就是否领取或者完成
		if(UIValue.GetInstance().ChengJiu23 == 0){
			
			
			UIManager._instance.ShowChengJiuMenu(false);
			
			UIManager._instance.ShowLucky(true);
			
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
			
			btn_num = 0;
		}
		else if(	UIValue.GetInstance().ChengJiu23 == 1){
			
			UIValue.GetInstance().ChengJiu23 = 2;
			ShowChengjiuJiangli(false,23);
		}
		else{
			UIManager._instance.ShowTiSHi("已领取奖励");
		}
	}

	#endregion
}
