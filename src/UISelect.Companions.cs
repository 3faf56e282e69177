/*
 * Handles keyboard navigation and confirm actions for three companion screens: the all-companions
 * menu, the catalogue grid and the companion detail panel. Each screen has a Click method that
 * works once publicTime is above 0.5. It sends Enter, keypad Enter or the UIValue extra key to a
 * handler chosen by btn_num, and sends Escape to that screen's close handler. The catalogue and
 * detail panel also have Move methods that update btn_num and snap the mTra marker onto the
 * focused button. Handlers reset publicTime, switch panels through UIManager._instance and set
 * nowUIShow. Before resetting btn_num for the next screen, they store the way back in fields such
 * as erCiFromBtnNum, jilu_btn_num, lastMenuToFridMess and lastToJiangli. Companion ids run 1 to 19
 * and index the friendAdd arrays at id − 1, while slots, levels, ownership flags and fragment
 * counts are written into the UIValue singleton.
 */
using UnityEngine;

public partial class UISelect : MonoBehaviour
{
	//界面二
	//选择小伙伴界面

	void ClickAllFriendsBtn ()
	{
		// Input is accepted only while publicTime is above 0.5; every handler below sets it back
		// to 0, so a held or repeated key cannot fire a second action until publicTime is above
		// 0.5 again.
		if (publicTime > 0.5f) {
			// Enter, keypad Enter and the key from UIValue.KeyCodeTen() all confirm. btn_num 0–4
			// and 9–12 are the fixed buttons of this menu; every other value, including 5–8, falls
			// to the default branch, which picks the companion by colliderName instead of by
			// btn_num.
			if (Input.GetKeyUp (KeyCode.Return) || Input.GetKeyUp (KeyCode.KeypadEnter) || Input.GetKeyUp (UIValue.GetInstance ().KeyCodeTen ())) {
				switch (btn_num) {
				case 0:
					{
						FriendCoinAdd (gameObject);
						break;
					}
				case 1:
					{
						FriendZuanShiAdd (gameObject);
						break;
					}
				case 2:
					{
						FriendTiliAdd (gameObject);
						break;
					}
				case 3:
					{
						FriendTuJian (gameObject);
						break;
					}
				case 4:
					{
						FriendClose (gameObject);
						break;
					}
				case 9:
					{
						FriendKaCao1 (gameObject);
						break;
					}
				case 10:
					{
						FriendKaCao2 (gameObject);
						break;
					}
				case 11:
					{
						FriendKaCao3 (gameObject);
						break;
					}
				case 12:
					{
						FriendHuoBanAdd (gameObject);
						break;
					}
				default:
					{
						// colliderName maps each companion button to Friend1–Friend19, that is to
						// companion ids 1–19 in the listed order; a name not listed does nothing.
						switch (colliderName) {
						case "friend_xiaoPang":
							{
								Friend1 (gameObject);
								break;
							}
						case "friend_xiaoYong":
							{
								Friend2 (gameObject);
								break;
							}
						case "friend_xiaoZhi":
							{
								Friend3 (gameObject);
								break;
							}
						case "friend_xiaoJing":
							{
								Friend4 (gameObject);
								break;
							}
						case "friend_xiaoChuang":
							{
								Friend5 (gameObject);
								break;
							}
						case "friend_jiangMengXue":
							{
								Friend6 (gameObject);
								break;
							}
						case "friend_heJunDao":
							{
								Friend7 (gameObject);
								break;
							}
						case "friend_liBin":
							{
								Friend8 (gameObject);
								break;
							}
						case "friend_huangJing":
							{
								Friend9 (gameObject);
								break;
							}
						case "friend_zhangBiao":
							{
								Friend10 (gameObject);
								break;
							}
						case "friend_xiaoMei":
							{
								Friend11 (gameObject);
								break;
							}
						case "friend_xiaoYan":
							{
								Friend12 (gameObject);
								break;
							}
						case "friend_WangKeYe":
							{
								Friend13 (gameObject);
								break;
							}
						case "friend_liYong":
							{
								Friend14 (gameObject);
								break;
							}
						case "friend_xiaoYuan":
							{
								Friend15 (gameObject);
								break;
							}
						case "friend_xiaolan":
							{
								Friend16 (gameObject);
								break;
							}
						case "friend_huaMoSi":
							{
								Friend17 (gameObject);
								break;
							}
						case "friend_jingZhang":
							{
								Friend18 (gameObject);
								break;
							}
						case "friend_xiaoTian":
							{
								Friend19 (gameObject);
								break;
							}
						}
						break;
					}
				}
			}
			// Checked separately from the confirm keys, so Escape closes the menu whatever btn_num
			// holds.
			if (Input.GetKeyUp (KeyCode.Escape)) {
				FriendClose (gameObject);
			}
		}
	}

	public void FriendCoinAdd (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		//二次菜单
		erCiFromNum = 5;
		// erCiFromNum 5 tells the secondary menu which request opened it (6 for the stamina button
		// below, 29 for fragments in FridMesJinJie), and erCiFromBtnNum saves the current focus;
		// btn_num then starts at 0 inside the secondary menu.
		erCiFromBtnNum = btn_num;
		UIManager._instance.ShowErCiMenu (true, erCiLabel[0]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
		btn_num = 0;
	}

	public void FriendZuanShiAdd (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		//礼包菜单
		liBaoFromBtnNum = btn_num;
		// liBaoFromMenu 2 and NowClickLiBao 4 identify this entry to the gift-pack screen, and
		// liBaoFromBtnNum just above saves the focus for the return.
		liBaoFromMenu = 2;//从小伙伴
		UIValue.GetInstance ().NowClickLiBao = 4;
		UIManager._instance.ShowLiBao (true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;
		btn_num = 0;
	}

	public void FriendTiliAdd (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		//二次菜单
		erCiFromNum = 6;
		// Same flow as FriendCoinAdd, with source number 6 and the second label of erCiLabel.
		erCiFromBtnNum = btn_num;
		UIManager._instance.ShowErCiMenu (true, erCiLabel[1]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
		btn_num = 0;
	}

	public void FriendTuJian (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		// Opens the catalogue; TuJianClose later puts focus back on btn_num 3, which is this
		// button.
		UIManager._instance.ShowTuJian (true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UITujian;
		btn_num = 0;
	}


	public void FriendClose (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		// friendFromMenu records which screen opened this menu. With 0 it returns to UIGongneng
		// with focus on button 12, and with 1 it returns to UIZhanQian and restores
		// friendFromBtnNum. With any other value, the menu stays shown and nowUIShow is unchanged.
		switch (friendFromMenu) {
		case 0:
			//从功能菜单过来的
			UIManager._instance.ShowFriendMenu (false);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
			btn_num = 12;
			break;
		case 1:
			//从主菜单过来的
			UIManager._instance.ShowFriendMenu (false);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIZhanQian;
			btn_num = friendFromBtnNum;
			break;
		default:
			break;
		}
	}


	public void FriendKaCao1 (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		// A slot value of 0 means the slot is empty, and only a prompt is shown. Otherwise the
		// value is a companion id from 1 to 19, which becomes ClickFriends and is opened the same
		// way as a companion picked from the list.
		if (UIValue.GetInstance ().FriendKaCao1 != 0) {
			UIValue.GetInstance ().ClickFriends = UIValue.GetInstance ().FriendKaCao1;
			FriendChuanZhi (UIValue.GetInstance ().ClickFriends);
		} else {
			UIManager._instance.ShowTiSHi ("赶紧带上小伙伴出战吧");
		}
	}
	
	public void FriendKaCao2 (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		// Same as FriendKaCao1, for the second slot.
		if (UIValue.GetInstance ().FriendKaCao2 != 0) {
			UIValue.GetInstance ().ClickFriends = UIValue.GetInstance ().FriendKaCao2;
			FriendChuanZhi (UIValue.GetInstance ().ClickFriends);
		} else {
			UIManager._instance.ShowTiSHi ("赶紧带上小伙伴出战吧");
		}
	}
	
	public void FriendKaCao3 (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		// Same as FriendKaCao1, for the third slot.
		if (UIValue.GetInstance ().FriendKaCao3 != 0) {
			UIValue.GetInstance ().ClickFriends = UIValue.GetInstance ().FriendKaCao3;
			FriendChuanZhi (UIValue.GetInstance ().ClickFriends);
		} else {
			UIManager._instance.ShowTiSHi ("赶紧带上小伙伴出战吧");
		}
	}
	
	public void FriendHuoBanAdd (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		// Unlike the other buttons of this menu, this also hides the companion menu; luckyFromMenu
		// 1 and luckyFromBtnNum record the way back from the lucky screen.
		luckyFromBtnNum = btn_num;
		luckyFromMenu = 1;
		UIManager._instance.ShowLucky (true);
		UIManager._instance.ShowFriendMenu (false);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;//切换到幸运水晶界面
		btn_num = 0;
	}
	
	/// <summary>
	/// Routes a companion id from 1 to 19 chosen in the all-companions menu or from a slot. When
	/// isHeCheng is set, the flag is cleared first, and only a companion whose FriendID entry is 0
	/// is composed: the reward panel opens, PanduanHeCheng spends the fragments and ShowOnFriend
	/// shows the name from nameLabelArrays. An id with a nonzero entry just ends compose mode, with
	/// no screen change. Otherwise, the detail panel opens with ClickFriends set and btn_num saved
	/// in jilu_btn_num.
	/// </summary>
	private void FriendChuanZhi (int _allID)
	{
		if (isHeCheng) {
			//开启合成 ，合成相应的
			isHeCheng = false;//合成结束
			lastToJiangli = 1;//关闭奖励菜单的方法，回到上一个界面
			if (friendAdd.FriendID () [_allID - 1] == 0) {
				UIManager._instance.ShowJiangli (true);
				PanduanHeCheng (_allID);
				UIManager._instance.nowUIShow = UIManager.NowUIShow.UIShowJiangLi;//显示道具奖励
				showJiangli.ShowOnFriend (_allID, false, "小伙伴：" + friendAdd.nameLabelArrays () [_allID - 1]);
			}
		} else {
			//跳转到小伙伴信息界面
			jilu_btn_num = btn_num;//菜单2 记录
			lastMenuToFridMess = 1;//上一个菜单为所有小伙伴
			UIManager._instance.ShowFriendMessage (true);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIFriendMessage;//切换到小伙伴信息菜单
			UIValue.GetInstance ().ClickFriends = _allID;
			// Sets the initial focus in the detail panel. Below level 5 it starts on button 0.
			// From level 5 up, it starts on button 1 when a slot is empty or already holds this
			// companion, and on button 2 otherwise. Example: slots 3, 7, 0 with id 5 at level 6
			// give 1; slots 3, 7, 9 give 2.
			if (friendAdd.FriendLv () [_allID - 1] < 5) {
				btn_num = 0;//5阶以下
			} else if (UIValue.GetInstance ().FriendKaCao1 == 0 || UIValue.GetInstance ().FriendKaCao2 == 0 || UIValue.GetInstance ().FriendKaCao3 == 0 || UIValue.GetInstance ().FriendKaCao1 == _allID || UIValue.GetInstance ().FriendKaCao2 == _allID || UIValue.GetInstance ().FriendKaCao3 == _allID) {
				btn_num = 1;//当下卡槽有空格
			} else {
				btn_num = 2;//卡槽已被注满
			}
		}
	}

	/// <summary>
	/// Marks companion _num as composed by setting its UIValue flag to 1, then subtracts the
	/// compose cost NumHeCheng()[level − 1] from its fragment count. Example: level 1,
	/// NumHeCheng()[0] of 10 and 25 fragments leave 15. The level must be at least 1, since level 0
	/// would index −1, and ids outside 1–19 change nothing.
	/// </summary>
	private void PanduanHeCheng (int _num)
	{
		switch (_num) {
		case 1:
			{
				UIValue.GetInstance ().FriendXiaoPang = 1;
				UIValue.GetInstance ().FriendXiaoPangNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 2:
			{
				UIValue.GetInstance ().FriendXiaoYong = 1;
				UIValue.GetInstance ().FriendXiaoYongNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 3:
			{
				UIValue.GetInstance ().FriendXiaoZhi = 1;
				UIValue.GetInstance ().FriendXiaoZhiNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 4:
			{
				UIValue.GetInstance ().FriendXiaoJing = 1;
				UIValue.GetInstance ().FriendXiaoJingNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 5:
			{
				UIValue.GetInstance ().FriendXiaoChuang = 1;
				UIValue.GetInstance ().FriendXiaoChuangNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 6:
			{
				UIValue.GetInstance ().FriendJiangMengXue = 1;
				UIValue.GetInstance ().FriendJiangMengXueNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 7:
			{
				UIValue.GetInstance ().FriendHeJunDao = 1;
				UIValue.GetInstance ().FriendHeJunDaoNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 8:
			{
				UIValue.GetInstance ().FriendLiBin = 1;
				UIValue.GetInstance ().FriendLiBinNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 9:
			{
				UIValue.GetInstance ().FriendHuangJing = 1;
				UIValue.GetInstance ().FriendHuangJingNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 10:
			{
				UIValue.GetInstance ().FriendZhangBiao = 1;
				UIValue.GetInstance ().FriendZhangBiaoNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 11:
			{
				UIValue.GetInstance ().FriendXiaoMei = 1;
				UIValue.GetInstance ().FriendXiaoMeiNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 12:
			{
				UIValue.GetInstance ().FriendXiaoYan = 1;
				UIValue.GetInstance ().FriendXiaoYanNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 13:
			{
				UIValue.GetInstance ().FriendWangKeYe = 1;
				UIValue.GetInstance ().FriendWangKeYeNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 14:
			{
				UIValue.GetInstance ().FriendLiYong = 1;
				UIValue.GetInstance ().FriendLiYongNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 15:
			{
				UIValue.GetInstance ().FriendXiaoYuan = 1;
				UIValue.GetInstance ().FriendXiaoYuanNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 16:
			{
				UIValue.GetInstance ().FriendXiaoLan = 1;
				UIValue.GetInstance ().FriendXiaoLanNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 17:
			{
				UIValue.GetInstance ().FriendHuaMoSi = 1;
				UIValue.GetInstance ().FriendHuaMoSiNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 18:
			{
				UIValue.GetInstance ().FriendJingZhang = 1;
				UIValue.GetInstance ().FriendJingZhangNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		case 19:
			{
				UIValue.GetInstance ().FriendXiaoTian = 1;
				UIValue.GetInstance ().FriendXiaoTianNum -= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_num - 1] - 1];
				break;
			}
		}
	}

//---所有小伙伴按钮
	public void Friend1 (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		// Friend1 to Friend19 each pass their fixed id, 1 to 19 in order, to FriendChuanZhi;
		// ClickAllFriendsBtn reaches them through colliderName.
		FriendChuanZhi (1);
	}
	
	public void Friend2 (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi (2);
	}
	
	public void Friend3 (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi (3);
	}
	
	public void Friend4 (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi (4);
	}
	public void Friend5(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi(5);
	}
	public void Friend6(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi(6);
	}

	public void Friend7(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi(7);
	}

	public void Friend8(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi(8);
	}

	public void Friend9(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi(9);
	}

	public void Friend10(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi(10);
	}

	public void Friend11(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi(11);
	}

	public void Friend12(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi(12);
	}

	public void Friend13(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi(13);
	}

	public void Friend14(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi(14);
	}

	public void Friend15(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi(15);
	}

	public void Friend16(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi(16);
	}

	public void Friend17(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi(17);
	}

	public void Friend18(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi(18);
	}

	public void Friend19(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		FriendChuanZhi(19);
	}
	/// <summary>
	/// 图鉴小伙伴界面
	/// </summary>
	private void MoveForTuJian ()
	{
		// The catalogue has 20 focus positions: 0–9 form the first row, 10–18 the second row, and
		// 19 is the close button. Up from anywhere on the first row jumps to close and resets
		// girdObj_tujian to x −70. Up from the second row goes to the cell above, except that 18
		// (below 8 and 9) goes to 8.
		if (Input.GetKeyUp (KeyCode.UpArrow)) {
			switch (btn_num) {
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			{
				girdObj_tujian.transform.localPosition = new Vector2(-70,-20);
				btn_num = 19;
				break;
			}
			case 10:btn_num = 0;break;
			case 11:btn_num = 1;break;
			case 12:btn_num = 2;break;
			case 13:btn_num = 3;break;
			case 14:btn_num = 4;break;
			case 15:btn_num = 5;break;
			case 16:btn_num = 6;break;
			case 17:btn_num = 7;break;
			case 18:btn_num = 8;break;
			case 19:btn_num = 0;break;
			}
		} 
		// Down from 8 and 9 both land on 18, the last cell of the second row. Down from the second
		// row goes to close and resets the grid to −70, and down from close goes back to 0.
		if (Input.GetKeyUp (KeyCode.DownArrow)) {
			switch (btn_num) {
			case 0:btn_num = 10;break;
			case 1:btn_num = 11;break;
			case 2:btn_num = 12;break;
			case 3:btn_num = 13;break;
			case 4:btn_num = 14;break;
			case 5:btn_num = 15;break;
			case 6:btn_num = 16;break;
			case 7:btn_num = 17;break;
			case 8:
			case 9:
			{
				btn_num = 18;break;
			}
			case 10:
			case 11:
			case 12:
			case 13:
			case 14:
			case 15:
			case 16:
			case 17:
			case 18:
			{
				girdObj_tujian.transform.localPosition = new Vector2(-70,-20);
				btn_num = 19;break;
			}
			case 19:btn_num = 0;break;
			}
		}
		// Left from 0 or 10 wraps to the last cell of that row and scrolls the grid fully to x
		// −550. For 1–3 and 11–13, the step is taken only when the grid x equals one of the tested
		// values, and the grid scrolls back 160 at the left edge. For example, at −390, left from
		// 2 moves focus to 1 and the grid to −230.
		if (Input.GetKeyUp (KeyCode.LeftArrow)) {
			switch (btn_num) {
			case 0:
				{
					girdObj_tujian.transform.localPosition = new Vector2(-550,-20);//第一排位置全执行一样
					btn_num = 9;
					break;
				}
			case 1:
			case 11:
				{
					// These == tests on a float match because every position this method assigns
					// is one of the exact literals −70, −230, −390 or −550.
					if(girdObj_tujian.transform.localPosition.x == -70){
						btn_num--;
					}else if(girdObj_tujian.transform.localPosition.x == -230){
						girdObj_tujian.transform.localPosition = new Vector2(-70,-20);//第一排位置全执行一样
						btn_num--;
					}
					break;
				}
			case 2:
			case 12:
			{
				if(girdObj_tujian.transform.localPosition.x == -70){
					btn_num--;
				}else if(girdObj_tujian.transform.localPosition.x == -230){
					btn_num--;
				}else if(girdObj_tujian.transform.localPosition.x == -390){
					girdObj_tujian.transform.localPosition = new Vector2(-230,-20);//第一排位置全执行一样
					btn_num--;}break;
			}
			case 3:
			case 13:
			{
				if(girdObj_tujian.transform.localPosition.x == -70){
					btn_num--;
				}else if(girdObj_tujian.transform.localPosition.x == -230){
					btn_num--;
				}else if(girdObj_tujian.transform.localPosition.x == -390){
					btn_num--;
				}else if(girdObj_tujian.transform.localPosition.x == -550){
					girdObj_tujian.transform.localPosition = new Vector2(-390,-20);//第一排位置全执行一样
					btn_num--;}
				break;
			}
			case 4:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 14:
			case 15:
			case 16:
			case 17:
			case 18:
			{
				btn_num--;
				break;
			}
			case 10:
			{
				girdObj_tujian.transform.localPosition = new Vector2(-550,-20);
				btn_num = 18;
				break;
			}
			case 19:btn_num = 0;break;
			}
		}
		// Right mirrors left. From 6 or 16 at −70 the grid moves to −230, from 7 or 17 at −230 it
		// moves to −390, and from 8 at −390 it moves to −550. 9 and 18 wrap to the start of their
		// row and reset the grid to −70, and close goes to 0.
		if (Input.GetKeyUp (KeyCode.RightArrow)) {
			switch (btn_num) {
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
				case 15:
				btn_num ++;break;
				case 6:
				case 16:
				if(girdObj_tujian.transform.localPosition.x == -70){
					girdObj_tujian.transform.localPosition = new Vector2(-230,-20);//第一排位置全执行一样
					btn_num++;
				}else if(girdObj_tujian.transform.localPosition.x == -230){
					btn_num++;
				}else if(girdObj_tujian.transform.localPosition.x == -390){
					btn_num++;
				}else if(girdObj_tujian.transform.localPosition.x == -550){
					btn_num++;
				}break;
				case 7:
				case 17:
			if(girdObj_tujian.transform.localPosition.x == -230){
				girdObj_tujian.transform.localPosition = new Vector2(-390,-20);//第一排位置全执行一样
				btn_num++;
			}else if(girdObj_tujian.transform.localPosition.x == -390){
				btn_num++;
			}else if(girdObj_tujian.transform.localPosition.x == -550){
				btn_num++;
			}break;
				case 8:
			if(girdObj_tujian.transform.localPosition.x == -390)
			{
				girdObj_tujian.transform.localPosition = new Vector2(-550,-20);//第一排位置全执行一样
				btn_num++;
			}else if(girdObj_tujian.transform.localPosition.x == -550){
				btn_num++;
			}break;
				case 9:
				{
					girdObj_tujian.transform.localPosition = new Vector2(-70,-20);//第一排位置全执行一样
					btn_num = 0;
					break;
				}
				case 18:
				{
					girdObj_tujian.transform.localPosition = new Vector2(-70,-20);//第一排位置全执行一样
					btn_num = 10;
					break;
				}
				case 19:btn_num = 0;break;
			}
		}
		// Runs after all four arrow checks, so several arrows released in one frame apply in turn
		// before the marker mTra snaps to the focused cell; btn_num must be 0–19 to index
		// tujianBtnArrays.
		mTra.position = tujianBtnArrays[btn_num].transform.position;
	}

	private void ClickTuJianBtn ()
	{
		if (publicTime > 0.5f) {
			if (Input.GetKeyUp (KeyCode.Return) || Input.GetKeyUp (KeyCode.KeypadEnter) || Input.GetKeyUp (UIValue.GetInstance ().KeyCodeTen ())) {
				// Catalogue cell n (0–18) opens companion n + 1 through TuJianFriend(n + 1); 19
				// closes the catalogue.
				switch (btn_num) {
				case 0:
					{
						TuJianFriend1 (gameObject);
						break;
					}
				case 1:
					{
						TuJianFriend2 (gameObject);
						break;
					}
				case 2:
					{
						TuJianFriend3 (gameObject);
						break;
					}
				case 3:
					{
						TuJianFriend4 (gameObject);
						break;
					}
				case 4:
					{
						TuJianFriend5 (gameObject);
						break;
					}
				case 5:
					{
						TuJianFriend6 (gameObject);
						break;
					}
				case 6:
					{
						TuJianFriend7 (gameObject);
						break;
					}
				case 7:
					{
						TuJianFriend8 (gameObject);
						break;
					}
				case 8:
					{
						TuJianFriend9 (gameObject);
						break;
					}
				case 9:
					{
						TuJianFriend10 (gameObject);
						break;
					}
				case 10:
					{
						TuJianFriend11 (gameObject);
						break;
					}
				case 11:
					{
						TuJianFriend12 (gameObject);
						break;
					}
				case 12:
					{
						TuJianFriend13 (gameObject);
						break;
					}
				case 13:
					{
						TuJianFriend14 (gameObject);
						break;
					}
				case 14:
					{
						TuJianFriend15 (gameObject);
						break;
					}
				case 15:
					{
						TuJianFriend16 (gameObject);
						break;
					}
				case 16:
					{
						TuJianFriend17 (gameObject);
						break;
					}
				case 17:
					{
						TuJianFriend18 (gameObject);
						break;
					}
				case 18:
					{
						TuJianFriend19 (gameObject);
						break;
					}
				case 19:
					{
						TuJianClose (gameObject);
						break;
					}
				}
			}
			if (Input.GetKeyUp (KeyCode.Escape)) {
				TuJianClose (gameObject);
			}
		}
	}

	public void TuJianClose (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		UIManager._instance.ShowTuJian (false);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIFriend;
		// Returns to the companion menu with focus on button 3, the catalogue button that opened
		// this screen.
		btn_num = 3;
	}

	/// <summary>
	/// Catalogue counterpart of FriendChuanZhi for id _lvID (1–19). A companion whose FriendID
	/// entry is 0 and whose fragments reach NumHeCheng()[level − 1] is composed at once, and
	/// lastToJiangli 2 marks the catalogue as the way back. Example: cost 10 with 12 fragments
	/// composes, while 8 fragments opens the detail panel. Any other companion opens the detail
	/// panel with lastMenuToFridMess 2 and the same initial-focus rule as FriendChuanZhi; callers
	/// set jilu_btn_num first.
	/// </summary>
	private void chuanZhi (int _lvID)
	{
		if (friendAdd.FriendID () [_lvID - 1] == 0 && friendAdd.FriendNum () [_lvID - 1] >= friendAdd.NumHeCheng () [friendAdd.FriendLv () [_lvID - 1] - 1]) {
			lastToJiangli = 2;//返回合成的按钮
			if (friendAdd.FriendID () [_lvID - 1] == 0) {
				UIManager._instance.ShowJiangli (true);
				PanduanHeCheng (_lvID);
				UIManager._instance.nowUIShow = UIManager.NowUIShow.UIShowJiangLi;//显示道具奖励
				showJiangli.ShowOnFriend (_lvID, false, "小伙伴：" + friendAdd.nameLabelArrays () [_lvID - 1]);
			}
		}else {
			//跳转到小伙伴信息界面
			lastMenuToFridMess = 2;//上一个菜单为图鉴菜单
			UIManager._instance.ShowFriendMessage (true);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIFriendMessage;//切换到小伙伴信息菜单
			UIValue.GetInstance ().ClickFriends = _lvID;
			if (friendAdd.FriendLv () [_lvID - 1] < 5) {
				btn_num = 0;//5阶以下
			} else if (UIValue.GetInstance ().FriendKaCao1 == 0 || UIValue.GetInstance ().FriendKaCao2 == 0 || UIValue.GetInstance ().FriendKaCao3 == 0 || UIValue.GetInstance ().FriendKaCao1 == _lvID || UIValue.GetInstance ().FriendKaCao2 == _lvID || UIValue.GetInstance ().FriendKaCao3 == _lvID) {
				btn_num = 1;//当下卡槽有空格
			} else {
				btn_num = 2;//卡槽已被注满
			}
		}
	}


	public void TuJianFriend1 (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		// Saving btn_num before chuanZhi lets FridMesClose, or a compose from the detail panel,
		// put focus back on this catalogue cell.
		jilu_btn_num = btn_num;
		chuanZhi (1);
	}
	
	public void TuJianFriend2 (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi (2);
	}
	
	public void TuJianFriend3 (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi (3);
	}
	
	public void TuJianFriend4 (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi (4);
	}
	public void TuJianFriend5(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi(5);
	}
	public void TuJianFriend6(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi(6);
	}

	public void TuJianFriend7(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi(7);
	}

	public void TuJianFriend8(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi(8);
	}

	public void TuJianFriend9(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi(9);
	}

	public void TuJianFriend10(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi(10);
	}

	public void TuJianFriend11(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi(11);
	}

	public void TuJianFriend12(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi(12);
	}

	public void TuJianFriend13(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi(13);
	}

	public void TuJianFriend14(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi(14);
	}

	public void TuJianFriend15(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi(15);
	}

	public void TuJianFriend16(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi(16);
	}

	public void TuJianFriend17(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi(17);
	}

	public void TuJianFriend18(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi(18);
	}

	public void TuJianFriend19(GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		jilu_btn_num = btn_num;
		chuanZhi(19);
	}

	/// <summary>
	/// 小伙伴信息菜单
	/// </summary>

	void MoveForFriendMessage ()
	{
		// The detail panel has three buttons: 0 and 1 can be inactive, while 2, the close button,
		// is the fallback target. Each arrow moves to a button whose GameObject is activeSelf,
		// skipping a hidden 0 or 1. For example, Down from 0 with button 1 hidden goes to 2.
		if (Input.GetKeyUp (KeyCode.UpArrow)) {
			switch (btn_num) {
		case 0:
			btn_num = 2;
			break;
		case 1:
			if (friendMessageBtn [0].activeSelf) {
				btn_num = 0;
			} else {
				btn_num = 2;
			}
			break;
		case 2:
			if (friendMessageBtn [0].activeSelf) {
				btn_num = 0;
			} else if (friendMessageBtn [1].activeSelf) {
				btn_num = 1;
			} else {
				btn_num = 2;
			}
			break;
			}
		} 
		if (Input.GetKeyUp (KeyCode.DownArrow)) {
			switch (btn_num) {
		case 0:
			if (friendMessageBtn [1].activeSelf) {
				btn_num = 1;
			} else {
				btn_num = 2;
			}
			break;
		case 1:
			btn_num = 2;
			break;
		case 2:
			if (friendMessageBtn [0].activeSelf) {
				btn_num = 0;
			} else if (friendMessageBtn [1].activeSelf) {
				btn_num = 1;
			} else {
				btn_num = 2;
			}
			break;
			}
		}
		if (Input.GetKeyUp (KeyCode.LeftArrow)) {
			switch (btn_num) {
			case 0:
			if (friendMessageBtn [1].activeSelf) {
				btn_num = 1;
			} else {
				btn_num = 2;
			}
			break;
		case 1:
			if (friendMessageBtn [0].activeSelf) {
				btn_num = 0;
			} else {
				btn_num = 2;
			}
			break;
		case 2:
			if (friendMessageBtn [0].activeSelf) {
				btn_num = 0;
			} else if (friendMessageBtn [1].activeSelf) {
				btn_num = 1;
			} else {
				btn_num = 2;
			}
			break;
			}
		}
		if (Input.GetKeyUp (KeyCode.RightArrow)) {
			switch (btn_num) {
			case 0:
			btn_num = 2;
			break;
		case 1:
			if (friendMessageBtn [0].activeSelf) {
				btn_num = 0;
			} else {
				btn_num = 2;
			}
			break;
		case 2:
			if (friendMessageBtn [1].activeSelf) {
				btn_num = 1;
			} else if (friendMessageBtn [0].activeSelf) {
				btn_num = 0;
			} else {
				btn_num = 2;
			}
			break;
			}
		}

		// Moves the marker onto the focused button; btn_num must be 0–2 to index friendMessageBtn.
		mTra.position = friendMessageBtn [btn_num].transform.position;
	}

	private void ClickFriendMessageBtn ()
	{
		if (publicTime > 0.5f) {
			if (Input.GetKeyUp (KeyCode.Return) || Input.GetKeyUp (KeyCode.KeypadEnter) || Input.GetKeyUp (UIValue.GetInstance ().KeyCodeTen ())) {
				// Button 0 composes or levels up, button 1 adds the companion to or removes it
				// from a slot, and button 2 closes the panel.
				switch (btn_num) {
				case 0:
					{
						FridMesJinJie (gameObject);
						break;
					}
				case 1:
					{
						FridMesOnOrOff (gameObject);
						break;
					}
				case 2:
					{
						FridMesClose (gameObject);
						break;
					}
				}
			}
			if (Input.GetKeyUp (KeyCode.Escape)) {
				FridMesClose (gameObject);
			}
		}
	}

	public void FridMesJinJie (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		// Reads the companion id from ClickFriends and then its level; the level must be at least
		// 1, since both cost tables are read at level − 1.
		int _id = UIValue.GetInstance ().ClickFriends;
		int _lv = friendAdd.FriendLv () [_id - 1];
		// There are three outcomes. An unowned companion (FriendID entry 0) with at least the
		// compose cost in fragments is composed. An owned one with at least NumLvUp()[level − 1]
		// fragments goes up one level. Anything else opens the fragment-pack secondary menu.
		if (friendAdd.FriendID () [_id - 1] == 0 && friendAdd.FriendNum () [_id - 1] >= friendAdd.NumHeCheng () [_lv - 1]) {
			//合成：回到打开信息界面的菜单（1 所有小伙伴，2 图鉴）
			lastToJiangli = lastMenuToFridMess;
			UIManager._instance.ShowFriendMessage (false);
			UIManager._instance.ShowJiangli (true);
			PanduanHeCheng (_id);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIShowJiangLi;//显示道具奖励
			showJiangli.ShowOnFriend (_id, false, "小伙伴：" + friendAdd.nameLabelArrays () [_id - 1]);
			// The detail panel is hidden on compose, so focus goes back to the cell saved in
			// jilu_btn_num.
			btn_num = jilu_btn_num;
		} else if (friendAdd.FriendID () [_id - 1] != 0 && friendAdd.FriendNum () [_id - 1] >= friendAdd.NumLvUp () [_lv - 1]) {
			//升阶：碎片按当前等级扣除
			SuiPianNum (_id, -friendAdd.NumLvUp () [_lv - 1]);
			// SuiPianNum above takes a signed amount, here negative to spend the level-up cost.
			// Example: level 2, NumLvUp()[1] of 30 and 45 fragments leave 15 and reach level 3.
			// The panel stays open with btn_num unchanged, so the button can be pressed again.
			switch (_id) {
			case 1:
				UIValue.GetInstance ().FriendXiaoPangLv++;
				break;
			case 2:
				UIValue.GetInstance ().FriendXiaoYongLv++;
				break;
			case 3:
				UIValue.GetInstance ().FriendXiaoZhiLv++;
				break;
			case 4:
				UIValue.GetInstance ().FriendXiaoJingLv++;
				break;
			case 5:
				UIValue.GetInstance ().FriendXiaoChuangLv++;
				break;
			case 6:
				UIValue.GetInstance ().FriendJiangMengXueLv++;
				break;
			case 7:
				UIValue.GetInstance ().FriendHeJunDaoLv++;
				break;
			case 8:
				UIValue.GetInstance ().FriendLiBinLv++;
				break;
			case 9:
				UIValue.GetInstance ().FriendHuangJingLv++;
				break;
			case 10:
				UIValue.GetInstance ().FriendZhangBiaoLv++;
				break;
			case 11:
				UIValue.GetInstance ().FriendXiaoMeiLv++;
				break;
			case 12:
				UIValue.GetInstance ().FriendXiaoYanLv++;
				break;
			case 13:
				UIValue.GetInstance ().FriendWangKeYeLv++;
				break;
			case 14:
				UIValue.GetInstance ().FriendLiYongLv++;
				break;
			case 15:
				UIValue.GetInstance ().FriendXiaoYuanLv++;
				break;
			case 16:
				UIValue.GetInstance ().FriendXiaoLanLv++;
				break;
			case 17:
				UIValue.GetInstance ().FriendHuaMoSiLv++;
				break;
			case 18:
				UIValue.GetInstance ().FriendJingZhangLv++;
				break;
			case 19:
				UIValue.GetInstance ().FriendXiaoTianLv++;
				break;
			}
			// Sound 1 plays only on a level-up.
			UIManager._instance.PlaySound (1);
		} else {
			//碎片不足：碎片礼包（付费），确认后 buy11
			erCiFromNum = 29;
			// Source 29 and label 21 mark the fragment-pack request; the focus is saved and
			// restarts at 0 in the secondary menu.
			erCiFromBtnNum = btn_num;
			UIManager._instance.ShowErCiMenu (true, erCiLabel [21]);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
			btn_num = 0;
		}
	}

	public void FridMesOnOrOff (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		// All three slots are tested for removal before any insertion, so a companion already in a
		// slot is taken out rather than added a second time. A new companion goes into the first
		// empty slot, and when every slot holds another companion, nothing changes.
		int _id = UIValue.GetInstance ().ClickFriends;
		//已在卡槽中则退场，否则放进第一个空卡槽
		if (UIValue.GetInstance ().FriendKaCao1 == _id) {
			UIValue.GetInstance ().FriendKaCao1 = 0;
		} else if (UIValue.GetInstance ().FriendKaCao2 == _id) {
			UIValue.GetInstance ().FriendKaCao2 = 0;
		} else if (UIValue.GetInstance ().FriendKaCao3 == _id) {
			UIValue.GetInstance ().FriendKaCao3 = 0;
		} else if (UIValue.GetInstance ().FriendKaCao1 == 0) {
			UIValue.GetInstance ().FriendKaCao1 = _id;
		} else if (UIValue.GetInstance ().FriendKaCao2 == 0) {
			UIValue.GetInstance ().FriendKaCao2 = _id;
		} else if (UIValue.GetInstance ().FriendKaCao3 == 0) {
			UIValue.GetInstance ().FriendKaCao3 = _id;
		}
	}

	public void FridMesClose (GameObject go)
	{
		publicTime = 0;//点击之后，鼠标清零
		UIManager._instance.ShowFriendMessage (false);
		// The panel is hidden before the view is chosen from lastMenuToFridMess: 1 returns to the
		// all-companions menu and 2 to the catalogue, while any other value leaves nowUIShow as it
		// was.
		switch (lastMenuToFridMess) {
		case 1:
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIFriend;
			break;
		case 2:
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UITujian;
			break;
		}
		// Restores the focus saved by FriendChuanZhi or by the TuJianFriend methods before the
		// panel opened.
		btn_num = jilu_btn_num;
	}

	/// <summary>
	/// 碎片礼包购买成功：给该小伙伴加一包碎片
	/// </summary>
	void SuccessBuyfriendSuiPian (int friendId)
	{
		// Uses the same SuiPianNum as the level-up path, with a positive amount: one pack of
		// BuySuiPianLibaoNum fragments goes to friendId, and then the purchase prompt is shown.
		SuiPianNum (friendId, friendAdd.BuySuiPianLibaoNum);
		UIManager._instance.ShowTiShiBuy (true);
	}

}
