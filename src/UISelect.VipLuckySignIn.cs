/*
 * Drives the keyboard version of the VIP, lucky-draw, daily sign-in and friend panels, so arrow
 * keys, Enter and Escape replace mouse clicks. Each Move method remaps the shared focus index
 * btn_num on arrow keys and then moves the cursor mTra onto the button at that index. Each
 * ClickAll method sends Enter to the handler for that index. Every handler zeroes publicTime, and
 * the ClickAll methods ignore keys until publicTime passes 0.5, so a single press cannot fire
 * twice. Handlers switch UIManager.nowUIShow, save the focus to return to in fields such as
 * erCiFromBtnNum, fromToVipBtnNum or liBaoFromBtnNum, and set btn_num for the next panel.
 * Currencies, counters and flags are all read and written on UIValue.GetInstance().
 */
using System;
using UnityEngine;

/**
 * 通过【上下左右】和【回车】【esc】来操作界面，代替鼠标操作
 **/
public partial class UISelect:MonoBehaviour
{
	/**
	 * VIP四个按钮
	 * */
	public void ClickVipOpenOrUp(GameObject go){
		publicTime = 0f;
		// The dialog opens only while VipLv is below VipMax. erCiFromBtnNum keeps the current
		// focus, erCiFromNum 20 tags this dialog's source for whoever handles its answer, and
		// btn_num 0 puts focus on the dialog's first button.
		if (UIValue.GetInstance ().VipLv < UIValue.GetInstance ().VipMax) {
			erCiFromBtnNum = btn_num;
			erCiFromNum = 20;
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
			btn_num = 0;
			// The label is picked by VipNum alone: 0 selects erCiLabel[11], any other value
			// selects erCiLabel[12].
			if (UIValue.GetInstance ().VipNum == 0) {
				UIManager._instance.ShowErCiMenu (true, erCiLabel [11]);
			} else {
				UIManager._instance.ShowErCiMenu (true, erCiLabel [12]);
			}
		} else {
			UIManager._instance.ShowTiSHi ("vip等级已满");
		}
	}
	/// <summary>
	/// Claims pack 1 once. It needs VipNum == 1 and VipLv &gt;= 1. VipLiabao1 == 0 means unclaimed:
	/// the coins and diamonds are added and the flag is set to 1, so a second press only shows the
	/// already-claimed notice. If the requirement fails, it falls through to ClickVipOpenOrUp.
	/// </summary>
	public void ClickVipLibao1(GameObject go){
		publicTime = 0f;
		if (UIValue.GetInstance ().VipNum == 1) {
			if(UIValue.GetInstance().VipLv>=1){
				if(UIValue.GetInstance().VipLiabao1==0){
					UIManager._instance.ShowTiSHi("恭喜获得金币3000个，钻石50个");
					UIValue.GetInstance ().AllCoin += 3000;
					UIValue.GetInstance ().AllZuanshi += 50;
					UIValue.GetInstance().VipLiabao1=1;
				}else{
					UIManager._instance.ShowTiSHi("已领取奖励");
				}
			}else{
				// When VipNum is 1 but the level is too low, this opens the open-or-upgrade
				// dialog, or only a notice if VipLv is already at VipMax.
				ClickVipOpenOrUp(this.gameObject);
			}
		} else {
			ClickVipOpenOrUp(this.gameObject);
		}
	}
	/// <summary>
	/// Same pattern as pack 1, but it needs VipLv &gt;= 2 and uses VipLiabao2. For example, VipNum
	/// 1 with VipLv 2 can claim packs 1 and 2, while pack 3 leads to ClickVipOpenOrUp.
	/// </summary>
	public void ClickVipLibao2(GameObject go){
		publicTime = 0f;
		if (UIValue.GetInstance ().VipNum == 1) {
			if(UIValue.GetInstance().VipLv>=2){
				if(UIValue.GetInstance().VipLiabao2==0){
					UIManager._instance.ShowTiSHi("恭喜获得金币10000个，钻石200个");
					UIValue.GetInstance ().AllCoin += 10000;
					UIValue.GetInstance ().AllZuanshi += 200;
					UIValue.GetInstance().VipLiabao2=1;
				}else{
					UIManager._instance.ShowTiSHi("已领取奖励");
				}
			}else{
				ClickVipOpenOrUp(this.gameObject);
			}
		} else {
			ClickVipOpenOrUp(this.gameObject);
		}
	}
	/// <summary>
	/// Same pattern, with the VipLv &gt;= 3 threshold and flag VipLiabao3.
	/// </summary>
	public void ClickVipLibao3(GameObject go){
		publicTime = 0f;
		if (UIValue.GetInstance ().VipNum == 1) {
			if(UIValue.GetInstance().VipLv>=3){
				if(UIValue.GetInstance().VipLiabao3==0){
					UIManager._instance.ShowTiSHi("恭喜获得金币80000个，钻石500个");
					UIValue.GetInstance ().AllCoin += 80000;
					UIValue.GetInstance ().AllZuanshi += 500;
					UIValue.GetInstance().VipLiabao3=1;
				}else{
					UIManager._instance.ShowTiSHi("已领取奖励");
				}
			}else{
				ClickVipOpenOrUp(this.gameObject);
			}
		} else {
			ClickVipOpenOrUp(this.gameObject);
		}
	}
	/// <summary>
	/// Hides the VIP panel and uses comeToVip to choose the return. 0 goes back to UIGongneng with
	/// fixed focus 15. 1 restores the store and 2 restores sign-in, both with the saved
	/// fromToVipBtnNum. Any other value leaves nowUIShow and btn_num unchanged.
	/// </summary>
	public void ClickVipClose(GameObject go){
		publicTime = 0f;
		UIManager._instance.ShowVip (false);
		switch (comeToVip) {
		case 0:
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
			btn_num = 15;
			break;
		case 1:
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIStore;
			btn_num = fromToVipBtnNum;
			break;
		case 2:
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIQiandao;
			btn_num = fromToVipBtnNum;
			break;

		}
	}
	/**
	 * 幸运砸蛋键盘移动
	 **/
	void MoveForLucky(){
		// The ten buttons form three rows: 0–3, 4–5 and 6–9. Up cycles 0–3 → 4/5 → 7 or 9 → back
		// to 0–3. Example: Up from 1 gives 4, Up again gives 7, Up again gives 1.
		if (Input.GetKeyUp (KeyCode.UpArrow)) {
			switch (btn_num) {
			case 0:
			case 1:
				btn_num = 4;
				break;
			case 2:
			case 3:
				btn_num = 5;
				break;
			case 4:
				btn_num = 7;
				break;
			case 5:
				btn_num = 9;
				break;
			case 6:
				btn_num = 0;
				break;
			case 7:
				btn_num = 1;
				break;
			case 8:
				btn_num = 2;
				break;
			case 9:
				btn_num = 3;
				break;
			}
		}
		// Down cycles through the rows in the opposite direction: 0–3 → 6–9, 6–9 → 4 or 5, then 4
		// → 1 and 5 → 3.
		if (Input.GetKeyUp (KeyCode.DownArrow)) {
			switch (btn_num) {
			case 0:
				btn_num = 6;
				break;
			case 1:
				btn_num = 7;
				break;
			case 2:
				btn_num = 8;
				break;
			case 3:
				btn_num = 9;
				break;
			case 4:
				btn_num = 1;
				break;
			case 5:
				btn_num = 3;
				break;
			case 6:
			case 7:
				btn_num = 4;
				break;
			case 8:
			case 9:
				btn_num = 5;
				break;
			}
		}
		// Left steps back within a row and wraps at its start: 0 → 3, 4 → 5, 6 → 9.
		if (Input.GetKeyUp (KeyCode.LeftArrow)) {
			switch (btn_num) {
			case 0:
				btn_num = 3;
				break;
			case 1:
			case 2:
			case 3:
			case 5:
			case 7:
			case 8:
			case 9:
				btn_num--;
				break;
			case 4:
				btn_num = 5;
				break;
			case 6:
				btn_num = 9;
				break;
			}
		}
		// Right steps forward within a row and wraps at its end: 3 → 0, 5 → 4, 9 → 6. The four key
		// checks run in sequence, so several keys released in one frame are all applied.
		if (Input.GetKeyUp (KeyCode.RightArrow)) {
			switch (btn_num) {
			case 0:
			case 1:
			case 2:
			case 4:
			case 6:
			case 7:
			case 8:
				btn_num++;
				break;
			case 3:
				btn_num = 0;
				break;
			case 5:
				btn_num = 4;
				break;
			case 9:
				btn_num = 6;
				break;
			}
		}
		// This runs even when no key was released, so the cursor also follows btn_num values set
		// by other handlers.
		mTra.position = luckyBtnArrays [btn_num].transform.position;
	}
	/**
	 * 幸运砸蛋的回车选择
	 **/
	void ClickAllLuckybtn(){
		// Enter and Escape are also ignored while IsDongSth is true, on top of the publicTime
		// delay.
		if (publicTime > 0.5f && !UIValue.GetInstance ().IsDongSth) {
			// Return, KeypadEnter and the key given by KeyCodeTen() all act as Enter. Index 0–9
			// maps to the ten handlers in the same order as the grid.
			if (Input.GetKeyUp (KeyCode.Return) || Input.GetKeyUp (KeyCode.KeypadEnter) || Input.GetKeyUp (UIValue.GetInstance ().KeyCodeTen ())) {
				switch (btn_num) {
				case 0:
					ClickLuckyCoin1 (this.gameObject);
					break;
				case 1:
					ClickLuckyCoin5 (this.gameObject);
					break;
				case 2:
					ClickLuckyZuanshi1 (this.gameObject);
					break;
				case 3:
					ClickLuckyZuanshi5 (this.gameObject);
					break;
				case 4:
					ClickLuckYinDan (this.gameObject);
					break;
				case 5:
					ClickLuckJinDan (this.gameObject);
					break;
				case 6:
					ClickLuckyCoinAdd(this.gameObject);
					break;
				case 7:
					ClickLuckyZuanshiAdd(this.gameObject);
					break;
				case 8:
					ClickLuckyTiliAdd(this.gameObject);
					break;
				case 9:
					ClickLuckyClose(this.gameObject);
					break;
				}
			}
			// Escape does the same as the close button at index 9.
			if (Input.GetKeyUp (KeyCode.Escape)) {
				ClickLuckyClose(this.gameObject);
			}
		}
	}
	/// <summary>
	/// A free draw (LuckyAllCoinMianfeiNum &gt; 0) is used before any coins are spent. Example:
	/// with 1 free and coins below coinPriceOne, the first press uses the free draw and the second
	/// opens OpenLiBaoCoin(3). Either success path sets IsClickNiuDanCoin1 and adds 1 to
	/// TaskFinishNum2 and to ChengJiuLuckyAllNum. This method performs no draw itself.
	/// </summary>
	public void ClickLuckyCoin1(GameObject go){
		publicTime = 0f;
		if(UIValue.GetInstance().LuckyAllCoinMianfeiNum>0){
			UIManager._instance.PlaySound (5);
			UIValue.GetInstance().LuckyAllCoinMianfeiNum--;
			UIValue.GetInstance().IsClickNiuDanCoin1=true;
			UIValue.GetInstance().TaskFinishNum2+=1;
			UIValue.GetInstance().ChengJiuLuckyAllNum+=1;
		}else if(UIValue.GetInstance().AllCoin >=luckyMenu.coinPriceOne) {
			UIManager._instance.PlaySound (5);
			UIValue.GetInstance ().AllCoin -= luckyMenu.coinPriceOne;
			UIValue.GetInstance().IsClickNiuDanCoin1=true;
			UIValue.GetInstance().TaskFinishNum2+=1;
			UIValue.GetInstance().ChengJiuLuckyAllNum+=1;
		} else {
			// Saves the focus before the coin pack panel opens, so it can be restored afterwards.
			erCiFromBtnNum=btn_num;
			OpenLiBaoCoin(3);
		}
	}
	/// <summary>
	/// The five-draw has no free path. It charges coinPriceFive, sets IsClickNiuDanCoin5 and adds 5
	/// to both counters.
	/// </summary>
	public void ClickLuckyCoin5(GameObject go){
		publicTime = 0f;
		if(UIValue.GetInstance().AllCoin >=luckyMenu.coinPriceFive) {
			UIManager._instance.PlaySound (5);
			UIValue.GetInstance ().AllCoin -= luckyMenu.coinPriceFive;
			UIValue.GetInstance().IsClickNiuDanCoin5=true;
			UIValue.GetInstance().TaskFinishNum2+=5;
			UIValue.GetInstance().ChengJiuLuckyAllNum+=5;
		} else {
			erCiFromBtnNum=btn_num;
			OpenLiBaoCoin(3);
		}
	}
	/// <summary>
	/// Diamond version of the single draw. LuckyAllZuanShiMianfeiNum is used first, then
	/// zuanShiPriceOne is charged from AllZuanshi. A shortfall opens OpenLiBao(3) rather than the
	/// coin pack.
	/// </summary>
	public void ClickLuckyZuanshi1(GameObject go){
		publicTime = 0f;
		if(UIValue.GetInstance().LuckyAllZuanShiMianfeiNum>0){
			UIManager._instance.PlaySound (5);
			UIValue.GetInstance().LuckyAllZuanShiMianfeiNum--;
			UIValue.GetInstance().IsClickNiuDanZunashi1=true;
			UIValue.GetInstance().TaskFinishNum2+=1;
			UIValue.GetInstance().ChengJiuLuckyAllNum+=1;
		}else if(UIValue.GetInstance().AllZuanshi >=luckyMenu.zuanShiPriceOne) {
			UIManager._instance.PlaySound (5);
			UIValue.GetInstance ().AllZuanshi -= luckyMenu.zuanShiPriceOne;
			UIValue.GetInstance().IsClickNiuDanZunashi1=true;
			UIValue.GetInstance().TaskFinishNum2+=1;
			UIValue.GetInstance().ChengJiuLuckyAllNum+=1;
		} else {
			erCiFromBtnNum=btn_num;
			OpenLiBao(3);
		}
	}
	/// <summary>
	/// The five-draw with diamonds, with no free path. It charges zuanShiPriceFive and adds 5 to
	/// both counters.
	/// </summary>
	public void ClickLuckyZuanshi5(GameObject go){
		publicTime = 0f;
		if(UIValue.GetInstance().AllZuanshi >=luckyMenu.zuanShiPriceFive) {
			UIManager._instance.PlaySound (5);
			UIValue.GetInstance ().AllZuanshi -= luckyMenu.zuanShiPriceFive;
			UIValue.GetInstance().IsClickNiuDanZunashi5=true;
			UIValue.GetInstance().TaskFinishNum2+=5;
			UIValue.GetInstance().ChengJiuLuckyAllNum+=5;
		} else {
			erCiFromBtnNum=btn_num;
			OpenLiBao(3);
		}
	}
	/// <summary>
	/// Opens the dialog with erCiLabel[0], tagged erCiFromNum 7, after saving the focus to return
	/// to.
	/// </summary>
	public void ClickLuckyCoinAdd(GameObject go){
		publicTime = 0f;
		erCiFromNum=7;
		erCiFromBtnNum=btn_num;
		UIManager._instance.ShowErCiMenu (true, erCiLabel[0]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
		btn_num = 0;
	}
	/// <summary>
	/// Opens the pack panel directly instead of a dialog. liBaoFromMenu 3 and liBaoFromBtnNum
	/// record where to return, and NowClickLiBao 4 selects the pack.
	/// </summary>
	public void ClickLuckyZuanshiAdd(GameObject go){
		publicTime = 0f;
		liBaoFromBtnNum = btn_num;
		liBaoFromMenu = 3;
		UIValue.GetInstance().NowClickLiBao = 4;
		UIManager._instance.ShowLiBao(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;
		btn_num = 0;
	}
	/// <summary>
	/// Same as the coin add button, but with erCiLabel[1] and tag 8.
	/// </summary>
	public void ClickLuckyTiliAdd(GameObject go){
		publicTime = 0f;
		erCiFromNum=8;
		erCiFromBtnNum=btn_num;
		UIManager._instance.ShowErCiMenu (true, erCiLabel[1]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
		btn_num = 0;
	}
	/// <summary>
	/// Usable only while luckyMenu.isCoinDouble is true. It costs nothing and does not touch the
	/// task or achievement counters. It sets the single coin draw flag and luckyMenu.isClickDouble,
	/// and zeroes LuckyAllCoinNum.
	/// </summary>
	public void ClickLuckYinDan(GameObject go){
		publicTime = 0f;
		if (luckyMenu.isCoinDouble) {
			UIManager._instance.PlaySound(5);
			UIValue.GetInstance().IsClickNiuDanCoin1=true;
			luckyMenu.isClickDouble=true;
			UIValue.GetInstance().LuckyAllCoinNum=0;
		} else {
			UIManager._instance.ShowTiSHi ("幸运值还不够哦");
		}
	}
	/// <summary>
	/// Diamond counterpart. It is gated by isZuanShiDouble and zeroes LuckyAllZuanShiNum.
	/// </summary>
	public void ClickLuckJinDan(GameObject go){
		publicTime = 0f;
		if (luckyMenu.isZuanShiDouble) {
			UIManager._instance.PlaySound(5);
			UIValue.GetInstance().IsClickNiuDanZunashi1=true;
			luckyMenu.isClickDouble=true;
			UIValue.GetInstance().LuckyAllZuanShiNum=0;
		} else {
			UIManager._instance.ShowTiSHi ("幸运值还不够哦");
		}
	}
	/// <summary>
	/// luckyFromMenu chooses the return. 0 goes back to UIGongneng with focus 13. 1 goes back to
	/// the friend panel with the saved luckyFromBtnNum and resets luckyFromMenu to 0, so the next
	/// close takes the default path unless it is set again. Other values do nothing.
	/// </summary>
	public void ClickLuckyClose(GameObject go){
		publicTime = 0f;
		switch (luckyFromMenu) {
		case 0:
			UIManager._instance.ShowLucky (false);
			UIManager._instance.ShowGongNeng (true);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
			btn_num = 13;
			break;
		case 1:
			UIManager._instance.ShowLucky (false);
			UIManager._instance.ShowFriendMenu (true);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIFriend;
			btn_num = luckyFromBtnNum;
			luckyFromMenu = 0;
			break;
		}
	}
	/**
	 * 签到的按键移动
	 * */
	void MoveForQianDao(){
		// There are three buttons, and Up and Left both step backwards with a wrap from 0 to 2. If
		// opposite keys are released in the same frame, the second check undoes the first, so 1
		// goes to 0 and then back to 1.
		if (Input.GetKeyUp (KeyCode.UpArrow)||Input.GetKeyUp (KeyCode.LeftArrow)) {
			switch (btn_num) {
			case 0:
				btn_num = 2;
				break;
			case 1:
			case 2:
				btn_num--;
				break;
			}
		}
		// Down and Right step forwards, wrapping from 2 to 0.
		if (Input.GetKeyUp (KeyCode.DownArrow)||Input.GetKeyUp (KeyCode.RightArrow)) {
			switch (btn_num) {
			case 0:
			case 1:
				btn_num++;
				break;
			case 2:
				btn_num = 0;
				break;
			}
		}
		mTra.position = qianDaoBtnArrays [btn_num].transform.position;
	}
	/**
	 * 签到的按键回车
	 * */
	void ClickAllQiandaoBtn(){
		// Unlike the lucky panel, there is no IsDongSth check here, only the publicTime delay.
		if (publicTime > 0.5f) {
			if (Input.GetKeyUp (KeyCode.Return) || Input.GetKeyUp (KeyCode.KeypadEnter) || Input.GetKeyUp (UIValue.GetInstance ().KeyCodeTen ())) {
				switch (btn_num) {
				case 0:
					ClickQianDao (this.gameObject);
					break;
				case 1:
					ClickQianDaoVip (this.gameObject);
					break;
				case 2:
					ClickQianDaoClose (this.gameObject);
					break;
				}
			}
			if (Input.GetKeyUp (KeyCode.Escape)) {
				ClickQianDaoClose(this.gameObject);
			}
		}
	}
	public void ClickQianDao(GameObject go){
		publicTime = 0f;
		// The reward runs only while TodayQiandaoNum is 0, and it is set to 1 first, so repeated
		// presses that day do nothing. Nothing in this code resets it.
		if (UIValue.GetInstance ().TodayQiandaoNum == 0) {
			UIValue.GetInstance ().TodayQiandaoNum = 1;
			// The reward is chosen with the count taken before the increment, so the first sign-in
			// uses day 0. Counts above 9 match no case in ShowQianDao, so nothing is granted, but
			// the count still grows.
			ShowQianDao (UIValue.GetInstance ().QianDaoAllNum);
			UIValue.GetInstance ().QianDaoAllNum++;
		}
	}
	public void ClickQianDaoClose(GameObject go){
		publicTime = 0f;
		UIManager._instance.ShowQianDao (false);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
		UIManager._instance.ShowGongNeng (true);
		// Sign-in always returns to UIGongneng with fixed focus 18.
		btn_num = 18;
	}
	public void ClickQianDaoVip(GameObject go){
		publicTime = 0f;
		fromToVipBtnNum=btn_num;
		// comeToVip 2 makes ClickVipClose return to sign-in and restore fromToVipBtnNum.
		comeToVip = 2;
		UIManager._instance.ShowVip (true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIVip;
		btn_num = 0;
	}
	private void QianDaoErci(string _str1,string _str2){
		// _str1 is the non-VIP text and _str2 the VIP text. VIP here means VipLv >= 1 with VipNum
		// != 0. Below PuTongLevel 7, only a notice is shown.
		if (UIValue.GetInstance ().PuTongLevel < 7) {
			if (UIValue.GetInstance ().VipLv >= 1&&UIValue.GetInstance().VipNum!=0) {
				UIManager._instance.ShowTiSHi (_str2);
			} else {
				UIManager._instance.ShowTiSHi (_str1);
			}
		} else {
			// From PuTongLevel 7 up, a VIP below level 3 gets a dialog tagged 27, with the text
			// plus AllJiage[0] and Danwei appended. A level 3 VIP gets only the notice. Example:
			// PuTongLevel 8, VipLv 2, VipNum 1 leads to dialog 27 with focus on button 0.
			if (UIValue.GetInstance ().VipLv >= 1&&UIValue.GetInstance().VipNum!=0) {
				if(UIValue.GetInstance().VipLv<3){
					UIManager._instance.ShowErCiMenu (true,_str2+"\r\n"+UIValue.GetInstance().AllJiage[0]+UIValue.GetInstance().Danwei+"升级VIP");
					UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
					erCiFromNum=27;
					btn_num = 0;
				}else{
					UIManager._instance.ShowTiSHi (_str2);
				}
			}else{
				// A non-VIP at this level gets the _str1 dialog, tagged 26.
				UIManager._instance.ShowErCiMenu (true, _str1+"\r\n"+UIValue.GetInstance().AllJiage[0]+UIValue.GetInstance().Danwei+"激活VIP将获得更多奖励");
				UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
				erCiFromNum=26;
				btn_num = 0;
			}
		}
	}
	private void QiandaoHuoBan(int _state,string _name){
		// This only builds messages; the caller changes the values. State 1 means newly gained, 2
		// means already owned and turned into 6 pieces, and 3 means at max level and paid 3000
		// coins. States 2 and 3 pass identical text for both variants.
		switch(_state){
		case 1:
			QianDaoErci("获得伙伴 :"+_name,"获得伙伴:"+_name);
			break;
		case 2:
			QianDaoErci("获得伙伴 :"+_name+",已拥有转化为碎片X6","获得伙伴 :"+_name+",已拥有转化为碎片X6");
			break;
		case 3:
			QianDaoErci("获得伙伴 :"+_name+",等级已满奖励金币 3000","获得伙伴 :"+_name+",等级已满奖励金币 3000");
			break;
		}
	}
	private void ShowQianDao(int _dayNum){
		// Days pair up by kind. Days 0 and 5 give coins, doubled for VipLv >= 1. Days 1/6 and 3/8
		// give pieces, doubled at VipLv >= 2. Days 2 and 7 give diamonds, doubled at VipLv >= 3.
		// Each doubling also needs VipNum != 0. Example: day 5 with VipLv 1 and VipNum 1 adds
		// 10000.
		switch (_dayNum) {
		case 0:
			if (UIValue.GetInstance ().VipLv >= 1 && UIValue.GetInstance ().VipNum != 0) {
				UIValue.GetInstance ().AllCoin += 4000;
			}else{
				UIValue.GetInstance ().AllCoin += 2000;
			}
			QianDaoErci ("获得2000金币", "获得4000金币");
			break;
		case 5:
			if (UIValue.GetInstance ().VipLv >= 1 && UIValue.GetInstance ().VipNum != 0) {
				UIValue.GetInstance ().AllCoin += 10000;
			}else{
				UIValue.GetInstance ().AllCoin += 5000;
			}
			QianDaoErci ("获得5000金币", "获得10000金币");
			break;
		case 1:
			if (UIValue.GetInstance ().VipLv >= 2 && UIValue.GetInstance ().VipNum != 0) {
				UIValue.GetInstance ().FriendHuaMoSiNum += 2;
			} else {
				UIValue.GetInstance ().FriendHuaMoSiNum += 1;
			}
			QianDaoErci ("获得华摩斯侦探碎片 X1", "获得华摩斯侦探碎片 X2");
			break;
		case 6:
			if (UIValue.GetInstance ().VipLv >= 2 && UIValue.GetInstance ().VipNum != 0) {
				UIValue.GetInstance ().FriendHuaMoSiNum += 10;
			} else {
				UIValue.GetInstance ().FriendHuaMoSiNum += 5;
			}
			QianDaoErci ("获得华摩斯侦探碎片 X5", "获得华摩斯侦探碎片 X10");
			break;
		case 2:
			if (UIValue.GetInstance ().VipLv >= 3 && UIValue.GetInstance ().VipNum != 0) {
				UIValue.GetInstance ().AllZuanshi += 10;
			}else{
				UIValue.GetInstance ().AllZuanshi += 5;
			}
			QianDaoErci ("获得5钻石", "获得10钻石");
			break;
		case 7:
			if (UIValue.GetInstance ().VipLv >= 3 && UIValue.GetInstance ().VipNum != 0) {
				UIValue.GetInstance ().AllZuanshi += 30;
			}else{
				UIValue.GetInstance ().AllZuanshi += 15;
			}
			QianDaoErci ("获得15钻石", "获得30钻石");
			break;
		case 3:
			if (UIValue.GetInstance ().VipLv >= 2 && UIValue.GetInstance ().VipNum != 0) {
				UIValue.GetInstance ().FriendXiaoTianNum += 2;
			}else{
				UIValue.GetInstance ().FriendXiaoTianNum += 1;
			}
			QianDaoErci ("获得哮天碎片 X1", "获得哮天碎片 X2");
			break;
		case 8:
			if (UIValue.GetInstance ().VipLv >= 2 && UIValue.GetInstance ().VipNum != 0) {
				UIValue.GetInstance ().FriendXiaoTianNum += 10;
			} else {
				UIValue.GetInstance ().FriendXiaoTianNum += 5;
			}
			QianDaoErci ("获得哮天碎片 X5", "获得哮天碎片 X10");
			break;
		// Days 4 and 9 grant a random companion instead of a fixed item.
		case 4:
		case 9:
			// The int overload of Random.Range excludes its max, so _rand is 6–16, giving 11
			// equally likely outcomes. In each outcome, an unowned companion (flag 0) is granted
			// and flagged 1. An owned one below level 5 gets 6 pieces. One at level 5 or above
			// pays coins.
			int _rand = UnityEngine.Random.Range (6, 17);
			switch (_rand) {
			case 6:
				if (UIValue.GetInstance ().FriendJiangMengXue == 0) {
					QiandaoHuoBan(1,"蒋梦雪");
					UIValue.GetInstance ().FriendJiangMengXue = 1;
				} else {
					if (UIValue.GetInstance ().FriendJiangMengXueLv < 5) {
						QiandaoHuoBan(2,"蒋梦雪");
						UIValue.GetInstance ().FriendJiangMengXueNum += 6;
					} else {
						QiandaoHuoBan(3,"蒋梦雪");
						UIValue.GetInstance ().AllCoin += 3000;
					}
				}
				break;
			case 7:
				if (UIValue.GetInstance ().FriendHeJunDao == 0) {
					QiandaoHuoBan(1,"何君道");
					UIValue.GetInstance ().FriendHeJunDao = 1;
				} else {
					if (UIValue.GetInstance ().FriendHeJunDaoLv < 5) {
						QiandaoHuoBan(2,"何君道");
						UIValue.GetInstance ().FriendHeJunDaoNum += 6;
					} else {
						QiandaoHuoBan(3,"何君道");
						UIValue.GetInstance ().AllCoin += 3000;
					}
				}
				break;
			case 8:
				if (UIValue.GetInstance ().FriendLiBin == 0) {
					QiandaoHuoBan(1,"李斌");
					UIValue.GetInstance ().FriendLiBin = 1;
				} else {
					if (UIValue.GetInstance ().FriendLiBinLv < 5) {
						QiandaoHuoBan(2,"李斌");
						UIValue.GetInstance ().FriendLiBinNum += 6;
					} else {
						QiandaoHuoBan(3,"李斌");
						UIValue.GetInstance ().AllCoin += 3000;
					}
				}
				break;
			case 9:
				if (UIValue.GetInstance ().FriendHuangJing == 0) {
					QiandaoHuoBan(1,"黄景");
					UIValue.GetInstance ().FriendHuangJing = 1;
				} else {
					if (UIValue.GetInstance ().FriendHuangJingLv < 5) {
						QiandaoHuoBan(2,"黄景");
						UIValue.GetInstance ().FriendHuangJingNum += 6;
					} else {
						QiandaoHuoBan(3,"黄景");
						UIValue.GetInstance ().AllCoin += 3000;
					}
				}
				break;
			case 10:
				if (UIValue.GetInstance ().FriendZhangBiao == 0) {
					QiandaoHuoBan(1,"张表");
					UIValue.GetInstance ().FriendZhangBiao = 1;
				} else {
					if (UIValue.GetInstance ().FriendZhangBiaoLv < 5) {
						QiandaoHuoBan(2,"张表");
						UIValue.GetInstance ().FriendZhangBiaoNum += 6;
					} else {
						QiandaoHuoBan(3,"张表");
						UIValue.GetInstance ().AllCoin += 3000;
					}
				}
				break;
			case 11:
				if (UIValue.GetInstance ().FriendXiaoMei == 0) {
					QiandaoHuoBan(1,"小美");
					UIValue.GetInstance ().FriendXiaoMei = 1;
				} else {
					if (UIValue.GetInstance ().FriendXiaoMeiLv < 5) {
						QiandaoHuoBan(2,"小美");
						UIValue.GetInstance ().FriendXiaoMeiNum += 6;
					} else {
						QiandaoHuoBan(3,"小美");
						UIValue.GetInstance ().AllCoin += 3000;
					}
				}
				break;
			case 12:
				if (UIValue.GetInstance ().FriendXiaoYan == 0) {
					QiandaoHuoBan(1,"小艳");
					UIValue.GetInstance ().FriendXiaoYan = 1;
				} else {
					if (UIValue.GetInstance ().FriendXiaoYanLv < 5) {
						QiandaoHuoBan(2,"小艳");
						UIValue.GetInstance ().FriendXiaoYanNum += 6;
					} else {
						QiandaoHuoBan(3,"小艳");
						UIValue.GetInstance ().AllCoin += 3000;
					}
				}
				break;
			case 13:
				if (UIValue.GetInstance ().FriendWangKeYe == 0) {
					QiandaoHuoBan(1,"王兢业");
					UIValue.GetInstance ().FriendWangKeYe = 1;
				} else {
					if (UIValue.GetInstance ().FriendWangKeYeLv < 5) {
						QiandaoHuoBan(2,"王兢业");
						UIValue.GetInstance ().FriendWangKeYeNum += 6;
					} else {
						// Outcomes 13–16 pay 1800 instead of 3000, so they call QianDaoErci with
						// their own text instead of using state 3.
						QianDaoErci("获得伙伴 :王兢业,等级已满奖励金币 1800","获得伙伴 :王兢业,等级已满奖励金币 1800");
						UIValue.GetInstance ().AllCoin += 1800;
					}
				}
				break;
			case 14:
				if (UIValue.GetInstance ().FriendLiYong == 0) {
					QiandaoHuoBan(1,"李勇");
					UIValue.GetInstance ().FriendLiYong = 1;
				} else {
					if (UIValue.GetInstance ().FriendLiYongLv < 5) {
						QiandaoHuoBan(2,"李勇");
						UIValue.GetInstance ().FriendLiYongNum += 6;
					} else {
						QianDaoErci("获得伙伴 :李勇,等级已满奖励金币 1800","获得伙伴 :李勇,等级已满奖励金币 1800");
						UIValue.GetInstance ().AllCoin += 1800;
					}
				}
				break;
			case 15:
				if (UIValue.GetInstance ().FriendXiaoYuan == 0) {
					QiandaoHuoBan(1,"小圆");
					UIValue.GetInstance ().FriendXiaoYuan = 1;
				} else {
					if (UIValue.GetInstance ().FriendXiaoYuanLv < 5) {
						QiandaoHuoBan(2,"小圆");
						UIValue.GetInstance ().FriendXiaoYuanNum += 6;
					} else {
						QianDaoErci("获得伙伴 :小圆,等级已满奖励金币 1800","获得伙伴 :小圆,等级已满奖励金币 1800");
						UIValue.GetInstance ().AllCoin += 1800;
					}
				}
				break;
			case 16:
				if (UIValue.GetInstance ().FriendXiaoLan == 0) {
					QiandaoHuoBan(1,"小兰");
					UIValue.GetInstance ().FriendXiaoLan = 1;
				} else {
					if (UIValue.GetInstance ().FriendXiaoLanLv < 5) {
						QiandaoHuoBan(2,"小兰");
						UIValue.GetInstance ().FriendXiaoLanNum += 6;
					} else {
						QianDaoErci("获得伙伴 :小兰,等级已满奖励金币 1800","获得伙伴 :小兰,等级已满奖励金币 1800");
						UIValue.GetInstance ().AllCoin += 1800;
					}
				}
				break;
			}
			break;
		}
	}
	/**
	 * 朋友界面键盘移动
	 **/
	void MoveForFriend(){
		// There are thirteen slots in three rows: 0–4, a scrolling row 5–8, and 9–12. Up cycles
		// 0–4 → 9–12 → 5–8 → 0–3, with 3 and 4 both going to 12.
		if (Input.GetKeyUp (KeyCode.UpArrow)) {
			switch (btn_num) {
			case 0:
				btn_num = 9;
				break;
			case 1:
				btn_num = 10;
				break;
			case 2:
				btn_num = 11;
				break;
			case 3:
			case 4:
				btn_num = 12;
				break;
			case 5:
				btn_num = 0;
				break;
			case 6:
				btn_num = 1;
				break;
			case 7:
				btn_num = 2;
				break;
			case 8:
				btn_num = 3;
				break;
			case 9:
				btn_num = 5;
				break;
			case 10:
				btn_num = 6;
				break;
			case 11:
				btn_num = 7;
				break;
			case 12:
				btn_num = 8;
				break;
			}
		}
		// Down reverses Up: 0–4 → 5–8 → 9–12 → 0–3.
		if (Input.GetKeyUp (KeyCode.DownArrow)) {
			switch (btn_num) {
			case 0:
				btn_num = 5;
				break;
			case 1:
				btn_num = 6;
				break;
			case 2:
				btn_num = 7;
				break;
			case 3:
			case 4:
				btn_num = 8;
				break;
			case 5:
				btn_num = 9;
				break;
			case 6:
				btn_num = 10;
				break;
			case 7:
				btn_num = 11;
				break;
			case 8:
				btn_num = 12;
				break;
			case 9:
				btn_num = 0;
				break;
			case 10:
				btn_num = 1;
				break;
			case 11:
				btn_num = 2;
				break;
			case 12:
				btn_num = 3;
				break;
			}
		}
		// Left wraps within the fixed rows, 0 → 4 and 9 → 12.
		if (Input.GetKeyUp (KeyCode.LeftArrow)) {
			switch (btn_num) {
			case 0:
				btn_num = 4;
				break;
			case 1:
			case 2:
			case 3:
			case 4:
				btn_num--;
				break;
			case 5:
				// At slot 5, Left scrolls girdObj right by 280 and keeps the focus while x is
				// below -420. Once x reaches -420, focus wraps to 8 and the grid jumps to -4620.
				// Example: x -700 becomes -420, and the next Left moves focus to 8 at -4620.
				if (girdObj.transform.localPosition.x < -420) {
					btn_num = 5;
					girdObj.transform.localPosition += new Vector3 (280, 0, 0);
				} else {
					btn_num = 8;
					girdObj.transform.localPosition = new Vector3 (-4620, 62, 0);
				}
				break;
			case 6:
			case 7:
			case 8:
				btn_num--;
				break;
			case 9:
				btn_num = 12;
				break;
			case 10:
			case 11:
			case 12:
				btn_num--;
				break;
			}
		}
		if (Input.GetKeyUp (KeyCode.RightArrow)) {
			switch (btn_num) {
			case 0:
			case 1:
			case 2:
			case 3:
				btn_num++;
				break;
			case 4:
				btn_num = 0;
				break;
			case 5:
			case 6:
			case 7:
				btn_num++;
				break;
			case 8:
				// This mirrors the case above. Right at slot 8 scrolls left by 280 until x reaches
				// -4620, then wraps to 5 with x at -420. The range of 4200 is 15 steps of 280, and
				// y is reset to 62 on each wrap.
				if (girdObj.transform.localPosition.x > -4620) {
					btn_num = 8;
					girdObj.transform.localPosition -= new Vector3 (280, 0, 0);
				} else {
					btn_num = 5;
					girdObj.transform.localPosition = new Vector3 (-420, 62, 0);
				}
				break;
			case 9:
			case 10:
			case 11:
				btn_num++;
				break;
			case 12:
				btn_num = 9;
				break;
			}
		}
		// The cursor follows btn_num on every call, including after a scroll where the focus index
		// did not change.
		mTra.position = friendsBtnArrays [btn_num].transform.position;
	}
}
