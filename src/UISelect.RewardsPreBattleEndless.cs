/*
 * Drives keyboard and joystick navigation for several UISelect panels: level rewards, the tip and
 * level-up popups, the pre-battle shop, the endless menu and its list, the skill menu and the
 * win/lose screen. Each panel moves the shared btn_num cursor index through a hand-written table
 * of Input.GetKeyUp cases, places mTra on the matching button, and on a confirm key sends btn_num
 * to a Click handler. Handlers reset the shared publicTime, which holds back confirm keys until it
 * passes 0.5 again. They also switch UIManager panels and nowUIShow, and set btn_num to the button
 * the next panel starts on. Before opening another panel they record where it was opened from in
 * fields such as erCiFromNum, erCiFromBtnNum, liBaoFromMenu and whereToZhanQian;
 * ClickZhanQianClose reads whereToZhanQian to choose where to return.
 */
using UnityEngine;
using System.Collections;

public partial class UISelect : MonoBehaviour {

	/// <summary>
	/// Grants a level's clear reward only for ClickLevel 1 to 30, and gives nothing above 30. Coins
	/// grow linearly as base + perLevelAdd * (level - 1), using the normal or the challenge
	/// constants by IsPuTongLevel, so level 1 pays just the base and level 10 pays base + 9 * add.
	/// </summary>
	private void LevelJiangli() {
		int jiangli = 0;
		if(UIValue.GetInstance().ClickLevel <= 30) {
			if(UIValue.GetInstance().IsPuTongLevel) {
				UIValue.GetInstance().AllCoin += LevelMessage.putongJiangliNum + LevelMessage.putongOneAdd * (UIValue.GetInstance().ClickLevel -	1);
				// The same sum is computed again so the popup can show the amount just added.
				jiangli = LevelMessage.putongJiangliNum + LevelMessage.putongOneAdd * (UIValue.GetInstance().ClickLevel - 1);
			} else {
				UIValue.GetInstance().AllCoin += LevelMessage.tiaozhanJiangliNum + LevelMessage.tiaozhanOneAdd * (UIValue.GetInstance().ClickLevel - 1);
				jiangli = LevelMessage.tiaozhanJiangliNum + LevelMessage.tiaozhanOneAdd * (UIValue.GetInstance().ClickLevel - 1);
			}
			
			// Levels 1 to 16 give one fragment of partner id = level, and levels 17 to 30 reuse
			// ids 1 to 14 as id = level - 16. For example, level 18 gives partner 2 and shows name
			// index 1. The name array is read at id - 1, so it needs at least 16 entries.
			switch(UIValue.GetInstance().ClickLevel) {
				case 1:
				case 17:
					SuiPianNum(1, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[0]);
					break;
				case 2:
				case 18:
					SuiPianNum(2, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[1]);
					break;
				case 3:
				case 19:
					SuiPianNum(3, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[2]);
					break;
				case 4:
				case 20:
					SuiPianNum(4, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[3]);
					break;
				case 5:
				case 21:
					SuiPianNum(5, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[4]);
					break;
				case 6:
				case 22:
					SuiPianNum(6, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[5]);
					break;
				case 7:
				case 23:
					SuiPianNum(7, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[6]);
					break;
				case 8:
				case 24:
					SuiPianNum(8, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[7]);
					break;
				case 9:
				case 25:
					SuiPianNum(9, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[8]);
					break;
				case 10:
				case 26:
					SuiPianNum(10, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[9]);
					break;
				case 11:
				case 27:
					SuiPianNum(11, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[10]);
					break;
				case 12:
				case 28:
					SuiPianNum(12, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[11]);
					break;
				case 13:
				case 29:
					SuiPianNum(13, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[12]);
					break;
				case 14:
				case 30:
					SuiPianNum(14, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[13]);
					break;
				case 15:
					SuiPianNum(15, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[14]);
					break;
				case 16:
					SuiPianNum(16, 1);
					TishiSuiPian(jiangli, friendAdd.nameLabelArrays()[15]);
					break;
				default:
					break;
			}			
		}
	}
	
	
	//碎片
	private void SuiPianNum(int _id, int _num) {
		// Adds _num to the fragment counter on UIValue for partner ids 1 to 19; any other id
		// changes nothing.
		switch(_id) {
			case 1:
				UIValue.GetInstance().FriendXiaoPangNum += _num;
				break;
			case 2:
				UIValue.GetInstance().FriendXiaoYongNum += _num;
				break;
			case 3:
				UIValue.GetInstance().FriendXiaoZhiNum += _num;
				break;
			case 4:
				UIValue.GetInstance().FriendXiaoJingNum += _num;
				break;
			case 5:
				UIValue.GetInstance().FriendXiaoChuangNum += _num;
				break;
			case 6:
				UIValue.GetInstance().FriendJiangMengXueNum += _num;
				break;
			case 7:
				UIValue.GetInstance().FriendHeJunDaoNum += _num;
				break;
			case 8:
				UIValue.GetInstance().FriendLiBinNum += _num;
				break;
			case 9:
				UIValue.GetInstance().FriendHuangJingNum += _num;
				break;
			case 10:
				UIValue.GetInstance().FriendZhangBiaoNum += _num;
				break;
			case 11:
				UIValue.GetInstance().FriendXiaoMeiNum += _num;
				break;
			case 12:
				UIValue.GetInstance().FriendXiaoYanNum += _num;
				break;
			case 13:
				UIValue.GetInstance().FriendWangKeYeNum += _num;
				break;
			case 14:
				UIValue.GetInstance().FriendLiYongNum += _num;
				break;
			case 15:
				UIValue.GetInstance().FriendXiaoYuanNum += _num;
				break;
			case 16:
				UIValue.GetInstance().FriendXiaoLanNum += _num;
				break;
			case 17:
				UIValue.GetInstance().FriendHuaMoSiNum += _num;
				break;
			case 18:
				UIValue.GetInstance().FriendJingZhangNum += _num;
				break;
			case 19:
				UIValue.GetInstance().FriendXiaoTianNum += _num;
				break;
			default:
				break;
		}
	}
	
	//碎片提示
	private void TishiSuiPian(int _num, string _name) {
		// The text reports _num coins and, on a new line, one fragment of the named partner; the
		// fragment count in the text is fixed at 1.
		UIManager._instance.ShowTiSHi("获得金币"+_num+"个\r\n小伙伴："+_name+"碎片1个");
	}
	//*************************
	
	//***********公用区***********
	//移动提示层
	private void MoveTishi() {
		// Closes the tip popup when Return, Escape, any arrow, joystick button 0 or the KeyCodeTen
		// key is released, but only once publicTime has reached 0.5; this check uses >= where the
		// other panels here use >.
		if(publicTime >= 0.5f) {
			if(Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen())) {
				UIManager._instance.CloseTishi();
			}
		}
	}
	
	//***********
	
	//***********主菜单主菜单按钮***********
	private void ZhangHaolvUp() {
		// The cursor is pinned to the one button; any confirm key or Escape closes the menu.
		mTra.position = lvUpMenuBtn.transform.position;
		
		if(publicTime > 0.5f) {
			if(Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance ().KeyCodeTen()) || Input.GetKeyUp(KeyCode.Escape)) {
				ClickLvUpClose();						
			}
		}		
	}	
	
	//******点击关闭
	private void ClickLvUpClose() {
		// Resetting publicTime re-arms the 0.5 gate for the level select panel that XuanguanSelect
		// hands control to.
		publicTime = 0.0f;
		UIManager._instance.ShowLvUpMenu(false);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;
		XuanguanSelect();
		
	}
	//*********************
	//*************************
	
	//***********战前***********
	//移动战前
	private void MoveForZhanQian() {
		// The pre-battle panel has 14 buttons: 0-3 are coin, diamond, stamina and close, 4 is the
		// gift pack, 5-10 are the six items, 11 partner, 12 character and 13 go, as dispatched in
		// ClickZhanQianBtn. The four arrow checks are separate ifs, so several arrows released in
		// one frame are applied in turn.
		if(Input.GetKeyUp(KeyCode.UpArrow)) {
			switch(btn_num) {
				//下拉菜单第一个
				case 0:
					// Up from button 0 wraps to item 8, the last item reached without scrolling
					// the grid.
					btn_num = 8;
					break;
				case 1:
				case 2:
				case 3:
					btn_num = 13;
					break;
				//第一个礼包
				case 4:
					btn_num = 0;
					break;
				//第一个小怪
				case 5:
					btn_num = 4;
					break;
				case 6:
					// In endless mode the item grid scrolls, and its local y is -57, 48 or 153. Up
					// from 6 at 48 scrolls back to -57. At 153 neither branch matches and the
					// cursor stays on 6.
					if(UIValue.GetInstance().IsWuJin) {
						if(gridObj_zhanQian.transform.localPosition.y == -57f) {
							btn_num -= 1;
						} else if(gridObj_zhanQian.transform.localPosition.y == 48) {
							btn_num -= 1;
							gridObj_zhanQian.transform.localPosition = new Vector2(gridObj_zhanQian.transform.localPosition.x, -57f);
						}
					} else {
						btn_num -= 1;
					}
					break;
				case 7:
					// Up from 7 scrolls from 153 to 48; at -57 or 48 the cursor just moves.
					if(UIValue.GetInstance().IsWuJin) {
						if(gridObj_zhanQian.transform.localPosition.y == -57f) {
							btn_num -= 1;
						} else if(gridObj_zhanQian.transform.localPosition.y == 48) {
							btn_num -= 1;
						} else if(gridObj_zhanQian.transform.localPosition.y == 153) {
							btn_num -= 1;
							gridObj_zhanQian.transform.localPosition = new Vector2(gridObj_zhanQian.transform.localPosition.x, 48f);
						}
					} else {
						btn_num -= 1;
					}
					break;
				case 8:
				case 9:
				case 10:
				case 13:
					// Items 8 to 10 step up one, and 13 (go) steps to 12 (character).
					btn_num -= 1;
					break;
				case 11:
					btn_num = 1;
					break;
				case 12:
					btn_num = 3;
					break;
				default:
					break;
			}
		}
		
		if(Input.GetKeyUp(KeyCode.DownArrow)) {
			switch(btn_num) {
				//下拉菜单第一个
				case 0:
					btn_num = 4;
					break;
				case 1:
					btn_num = 11;
					break;
				case 2:
				case 3:
					btn_num = 12;
					break;
				//第一个礼包
				case 4:
				case 5:
				case 6:
				case 7:
					btn_num += 1;
					break;
				case 8:
					// Down from 8 in endless mode scrolls from -57 to 48 while moving to 9;
					// outside endless mode Down from 8 wraps to button 0.
					if(UIValue.GetInstance().IsWuJin) {
						if(gridObj_zhanQian.transform.localPosition.y == -57f) {
							btn_num += 1;
							gridObj_zhanQian.transform.localPosition = new Vector2(gridObj_zhanQian.transform.localPosition.x, 48);
						} else if(gridObj_zhanQian.transform.localPosition.y == 48) {
							btn_num += 1;
						} else if(gridObj_zhanQian.transform.localPosition.y == 153) {
							btn_num += 1;
						}
					} else {
						btn_num = 0;
					}
					break;
				case 9:
					if(UIValue.GetInstance().IsWuJin) {
						// Down from 9 scrolls from 48 to 153; at -57 the cursor stays on 9.
						if(gridObj_zhanQian.transform.localPosition.y == 48f) {
							btn_num += 1;
							gridObj_zhanQian.transform.localPosition = new Vector2(gridObj_zhanQian.transform.localPosition.x, 153);
						} else if(gridObj_zhanQian.transform.localPosition.y == 153) {
							btn_num += 1;
						}
					} else {
						btn_num += 1;
						
					}
					break;
				case 10:
					// Down from the last item wraps to 0 and puts the grid back at its start
					// offset -57.
					btn_num = 0;
					gridObj_zhanQian.transform.localPosition = new Vector2(gridObj_zhanQian.transform.localPosition.x, -57f);
					break;				
				case 11:
				case 12:
					btn_num = 13;
					break;
				case 13:
					btn_num = 3;
					break;
				default:
					break;
			}
		}
		
		if(Input.GetKeyUp(KeyCode.LeftArrow)) {
			switch(btn_num) {
				//下拉菜单第一个
				case 0:
					btn_num = 3;
					break;
				case 1:
				case 2:
				case 3:
				case 12:
					btn_num -= 1;
					break;
				//第一个礼包
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
					// Leaving the item column resets the scroll, so coming back from 11 or 12
					// lands on item 4 with the grid unscrolled.
					btn_num = 12;
					gridObj_zhanQian.transform.localPosition = new Vector2(gridObj_zhanQian.transform.localPosition.x, -57f);
					break;	
				
				case 11:
					btn_num = 4;					
					break;
				case 13:
					btn_num = 8;
					break;
				default:
					break;
			}
		}
		
		if(Input.GetKeyUp(KeyCode.RightArrow)) {
			switch(btn_num) {
				//下拉菜单第一个
				case 0:
				case 1:
				case 2:
				case 11:
					btn_num += 1;
					break;
				case 3:
					btn_num = 0;
					break;
				//第一个礼包
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
					btn_num = 11;
					gridObj_zhanQian.transform.localPosition = new Vector2(gridObj_zhanQian.transform.localPosition.x, -57f);
					break;	
				case 12:
					btn_num = 4;				
					break;	
				case 13:
					btn_num = 8;
					break;
				default:
					break;
			}
		}
		
		// Every case above keeps btn_num within 0 to 13, the range this array index expects.
		mTra.position = zhanQianbtnArrays[btn_num].transform.position;
	}
	
	//点击战前按钮
	private void ClickZhanQianBtn() {
		// Confirm runs the button under the cursor; Escape closes from any button, both only once
		// publicTime passes 0.5.
		if(publicTime > 0.5f) {
			if(Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen())) {
				switch(btn_num) {
					case 0:
						ClickZhanQianCoin();
						break;
					case 1:
						ClickZhanQianZuanShi();
						break;
					case 2:
						ClickZhanQianTili();
						break;
					case 3:
						ClickZhanQianClose();
						break;
					case 4:
						ClickZhanQianBuyLiBao();
						break;
					case 5:
						ClickZhanQianBuy1();
						break;
					case 6:
						ClickZhanQianBuy2();
						break;
					case 7:
						ClickZhanQianBuy3();
						break;
					case 8:
						ClickZhanQianBuy4();
						break;
					case 9:
						ClickZhanQianBuy5();
						break;
					case 10:
						ClickZhanQianBuy6();
						break;
					case 11:
						ClickZhanQianFriend();
						break;
					case 12:
						ClickZhanQianJueSe();
						break;
					case 13:
						ClickZhanQianGo();
						break;
					default:
						break;
				}
			}
			
			if(Input.GetKeyUp(KeyCode.Escape)) {
				ClickZhanQianClose();
			}
		}
	}
	
	//关闭战前
	private void ClickZhanQianClose() {
		publicTime = 0.0f;
		// whereToZhanQian tells which panel opened pre-battle. 0 returns to level select with the
		// cursor on the clicked level (ClickLevel 5 gives button 4), and 1 returns to the endless
		// menu on its enter button 6. Any other value only resets publicTime and leaves the panel
		// open.
		switch(whereToZhanQian) {
			//从分关面进入
			case 0:
				UIManager._instance.ShowZhanQianMenu(false);
				UIManager._instance.ShowXuanGuan(true);
				UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;
				btn_num = UIValue.GetInstance().ClickLevel - 1;
				break;
			//从无尽关面进入
			case 1:
				UIManager._instance.ShowZhanQianMenu(false);
				UIManager._instance.ShowWuJinMenu(true);
				UIManager._instance.nowUIShow = UIManager.NowUIShow.UIWuJin;
				btn_num = 6;
				break;
			default:
				break;

		}
	}
	
	//点击金币
	private void ClickZhanQianCoin() {
		publicTime = 0.0f;
		// Origin code 13 marks the pre-battle coin dialog; the endless menu uses 11 and 12 and the
		// gift pack uses 21. erCiFromBtnNum keeps the button to restore, and btn_num restarts at 0
		// for the dialog.
		erCiFromNum = 13;
		
		erCiFromBtnNum = btn_num;
		
		UIManager._instance.ShowErCiMenu(true, erCiLabel[0]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;		
		
		btn_num = 0;
	}
	
	//点击钻石
	private void ClickZhanQianZuanShi() {
		publicTime = 0.0f;
		liBaoFromBtnNum = btn_num;
		// liBaoFromMenu 6 marks pre-battle as the origin, where the endless menu uses 5; both
		// diamond buttons set NowClickLiBao to 4.
		liBaoFromMenu = 6;
		UIValue.GetInstance().NowClickLiBao = 4;
		
		UIManager._instance.ShowLiBao(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;	
		
		btn_num = 0;
	}
	
	//点击体力
	private void ClickZhanQianTili() {
		publicTime = 0.0f;
		// The stamina dialog uses erCiLabel[1] and origin code 14.
		erCiFromNum = 14;
		
		erCiFromBtnNum = btn_num;
		
		UIManager._instance.ShowErCiMenu(true, erCiLabel[1]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
		
		btn_num = 0;
	}
	
	//点击购买礼包
	private void ClickZhanQianBuyLiBao() {
		publicTime = 0.0f;
		// The pack is offered only while DataJueSe2 is 0, through a dialog with label 13 and
		// origin 21. Otherwise only a tip appears and the cursor stays on button 4.
		if(UIValue.GetInstance().DataJueSe2 == 0) {
			erCiFromNum = 21;
		
			erCiFromBtnNum = btn_num;
			
			UIManager._instance.ShowErCiMenu(true, erCiLabel[13]);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
			btn_num = 0;
		} else {
			UIManager._instance.ShowTiSHi("已购买过该礼包");
		}		
	}
	
	//金币激将
	private void ClickZhanQianBuy1() {
		publicTime = 0.0f;
		// Items 1 to 4 cost coins (800, 600, 600, 2000) and items 5 and 6 cost 10 diamonds. The
		// check is >=, so exactly 800 coins buys and leaves 0. A purchase plays sound 8, flashes
		// that item's effect for 0.26 and adds one to TaskFinishNum1; a shortfall opens the coin
		// pack with menu 6.
		if(UIValue.GetInstance().AllCoin >= 800) {
			UIManager._instance.PlaySound(8);
			ShowZhanqianTX(1);
			StartCoroutine(CloseZhanqianTX(1));
			
			UIValue.GetInstance().AllCoin -= 800;
			// Unlike the other items, this one bumps no UIValue counter and calls
			// zhunBeiMenu.ShowBuy instead.
			zhunBeiMenu.ShowBuy();
			UIValue.GetInstance().TaskFinishNum1++;
		} else {
			erCiFromBtnNum = btn_num;
			OpenLiBaoCoin(6);
		}
	}
	
	//小型冲刺
	private void ClickZhanQianBuy2() {
		publicTime = 0.0f;
		if(UIValue.GetInstance().AllCoin >= 600) {
			UIManager._instance.PlaySound(8);
			ShowZhanqianTX(2);
			StartCoroutine(CloseZhanqianTX(2));
			
			UIValue.GetInstance().AllCoin -= 600;
			UIValue.GetInstance().ZhanQianSmallChongCiNum++;
			UIValue.GetInstance().TaskFinishNum1++;
		} else {
			erCiFromBtnNum = btn_num;
			OpenLiBaoCoin(6);
		}
	}
	
	//小型飞跃
	private void ClickZhanQianBuy3() {
		publicTime = 0.0f;
		if(UIValue.GetInstance().AllCoin >= 600) {
			UIManager._instance.PlaySound(8);
			ShowZhanqianTX(3);
			StartCoroutine(CloseZhanqianTX(3));
			
			UIValue.GetInstance().AllCoin -= 600;
			UIValue.GetInstance().ZhanQianSmallFlyNum++;
			UIValue.GetInstance().TaskFinishNum1++;
		} else {
			erCiFromBtnNum = btn_num;
			OpenLiBaoCoin(6);
		}
	}
	
	//小型解雷
	private void ClickZhanQianBuy4() {
		publicTime = 0.0f;
		if(UIValue.GetInstance().AllCoin >= 2000) {
			UIManager._instance.PlaySound(8);
			ShowZhanqianTX(4);
			StartCoroutine(CloseZhanqianTX(4));
			
			UIValue.GetInstance().AllCoin -= 2000;
			UIValue.GetInstance().ZhanQianJieLiNum++;
			UIValue.GetInstance().TaskFinishNum1++;
		} else {
			erCiFromBtnNum = btn_num;
			OpenLiBaoCoin(6);
		}
	}
	
	//大型冲刺
	private void ClickZhanQianBuy5() {
		publicTime = 0.0f;
		// The diamond items fall back to OpenLiBao rather than OpenLiBaoCoin when the player is
		// short.
		if(UIValue.GetInstance().AllZuanshi >= 10) {
			UIManager._instance.PlaySound(8);
			ShowZhanqianTX(5);
			StartCoroutine(CloseZhanqianTX(5));
			
			UIValue.GetInstance().AllZuanshi -= 10;
			UIValue.GetInstance().ZhanQianBigChongCiNum++;
			UIValue.GetInstance().TaskFinishNum1++;
		} else {
			erCiFromBtnNum = btn_num;
			OpenLiBao(6);
		}
	}
	
	//大型飞跃
	private void ClickZhanQianBuy6() {
		publicTime = 0.0f;
		if(UIValue.GetInstance().AllZuanshi >= 10) {
			UIManager._instance.PlaySound(8);
			ShowZhanqianTX(6);
			StartCoroutine(CloseZhanqianTX(6));
			
			UIValue.GetInstance().AllZuanshi -= 10;
			UIValue.GetInstance().ZhanQianBigFlyNum++;
			UIValue.GetInstance().TaskFinishNum1++;
		} else {
			OpenLiBao(6);
		}
	}
	
	//点击小伙伴
	private void ClickZhanQianFriend() {
		publicTime = 0.0f;
		// friendFromMenu 1 marks pre-battle as the origin, and the partner panel starts with
		// btn_num 12.
		friendFromMenu = 1;
		
		friendFromBtnNum = btn_num;
		
		UIManager._instance.ShowFriendMenu(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIFriend;		
		
		btn_num = 12;
	}
	
	//点击角色
	private void ClickZhanQianJueSe() {
		publicTime = 0.0f;
		// jueSeFromMenu 1 marks pre-battle as the origin, and the character panel starts with
		// btn_num 5.
		jueSeFromBtnNum = btn_num;
		jueSeFromMenu = 1;
		
		UIManager._instance.ShowJueSeMenu(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;	
		btn_num = 5;
	}
	
	//点击出战
	private void ClickZhanQianGo() {
		publicTime = 0.0f;
		// ChangeScene runs before the stamina cost. Each endless run and each level up to 30 costs
		// 1 stamina, and levels above 30 start free. Entering from the endless menu needs 5
		// stamina, but only 1 is taken here.
		ChangeScene();
		
		if(UIValue.GetInstance().IsWuJin) {
			UIValue.GetInstance().NowTili -= 1;
		} else {
			if(UIValue.GetInstance().ClickLevel <= 30) {
				UIValue.GetInstance().NowTili -= 1;
			}
		}
		// Saved now with the coins spent here: this scene runs no further frame to act on isUpdateData.
		UpdateData();
	}
	
	//显示战前提示
	private void ShowZhanqianTX(int _id) {
		// Shows the purchase effect for item _id (1 to 6, numbered as Buy1 to Buy6) and restarts
		// it with Reset; CloseZhanqianTX hides it again.
		switch(_id) {
			case 1:
				zhanqianTX1.gameObject.GetComponent<MeshRenderer>().enabled = true;
				zhanqianTX1.Reset();
				break;
			case 2:
				zhanqianTX2.gameObject.GetComponent<MeshRenderer>().enabled = true;
				zhanqianTX2.Reset();
				break;
			case 3:
				zhanqianTX3.gameObject.GetComponent<MeshRenderer>().enabled = true;
				zhanqianTX3.Reset();
				break;
			case 4:
				zhanqianTX4.gameObject.GetComponent<MeshRenderer>().enabled = true;
				zhanqianTX4.Reset();
				break;
			case 5:
				zhanqianTX5.gameObject.GetComponent<MeshRenderer>().enabled = true;
				zhanqianTX5.Reset();
				break;
			case 6:
				zhanqianTX6.gameObject.GetComponent<MeshRenderer>().enabled = true;
				zhanqianTX6.Reset();
				break;
			default:
				break;
		}
	}
	
	private IEnumerator CloseZhanqianTX(int _id) {
		// WaitForSeconds counts 0.26 seconds of scaled game time; afterwards only the renderer is
		// disabled, so the object stays ready for the next Reset.
		yield return new WaitForSeconds(0.26f);
		switch(_id) {
			case 1:
				zhanqianTX1.gameObject.GetComponent<MeshRenderer>().enabled = false;
				break;
			case 2:
				zhanqianTX2.gameObject.GetComponent<MeshRenderer>().enabled = false;
				break;
			case 3:
				zhanqianTX3.gameObject.GetComponent<MeshRenderer>().enabled = false;
				break;
			case 4:
				zhanqianTX4.gameObject.GetComponent<MeshRenderer>().enabled = false;
				break;
			case 5:
				zhanqianTX5.gameObject.GetComponent<MeshRenderer>().enabled = false;
				break;
			case 6:
				zhanqianTX6.gameObject.GetComponent<MeshRenderer>().enabled = false;
				break;
		}
	}
	
	//*************************
	
	//***********无尽***********
	private void MoveForWuJin() {
		// The endless menu has 0-3 for coin, diamond, stamina and close on top, and 4 list, 5
		// claim and 6 enter below. Up and Down act alike and swap rows: 0 and 4, 1 and 5, 2 or 3
		// to 6, and 6 back to 3.
		if(Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow)) {
			switch(btn_num) {
				case 0:
					btn_num = 4;
					break;
				case 1:
					btn_num = 5;
					break;
				case 2:
				case 3:
					btn_num = 6;
					break;
				case 4:
					btn_num = 0;
					break;
				case 5:
					btn_num = 1;
					break;
				case 6:
					btn_num = 3;
					break;
				default:
					break;
			}
		}
		
		// Left and Right wrap within each row: Left from 0 goes to 3 and Right from 3 to 0, Left
		// from 4 goes to 6 and Right from 6 to 4.
		if(Input.GetKeyUp(KeyCode.LeftArrow)) {
			switch(btn_num) {
				case 0:
					btn_num = 3;
					break;
				case 1:
				case 2:
				case 3:
				case 5:
				case 6:
					btn_num -= 1;
					break;
				case 4:
					btn_num = 6;
					break;
				default:
					break;
			}
		}
		
		if(Input.GetKeyUp(KeyCode.RightArrow)) {
			switch(btn_num) {
				case 0:
				case 1:
				case 2:
				case 4:
				case 5:
					btn_num += 1;
					break;
				case 3:
					btn_num = 0;
					break;
				case 6:
					btn_num = 4;
					break;
				default:
					break;
			}
		}
		
		// Every case keeps btn_num within 0 to 6 for this array.
		mTra.position = wuJinBtnArrays[btn_num].transform.position;
	}
	
	//点击无尽菜单
	private void ClickWuJinBtn() {
		if(publicTime > 0.5f) {
			if(Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen())) {
				switch(btn_num) {
					case 0:
						ClickWuJinCoin();
						break;
					case 1:
						ClickWuJinZuanShi();
						break;
					case 2:
						ClickWuJinTili();
						break;
					case 3:
						ClickWuJinClose();
						break;
					case 4:
						ClickWuJinLieBiao();
						break;
					case 5:
						ClickWuJinLingQu();
						break;
					case 6:
						ClickWuJinJinRu();
						break;
					default:
						break;
				}
			}
			
			if(Input.GetKeyUp(KeyCode.Escape)) {
				ClickWuJinClose();
			}
		}
	}
	
	//关闭无尽菜单
	private void ClickWuJinClose() {
		publicTime = 0.0f;
		UIManager._instance.ShowWuJinMenu(false);
		UIManager._instance.ShowGongNeng(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
		// Control returns to the function menu with its cursor on button 19.
		btn_num = 19;
	}
	
	//点击无尽金币
	private void ClickWuJinCoin() {
		publicTime = 0.0f;
		erCiFromNum = 11;
		
		erCiFromBtnNum = btn_num;
		
		UIManager._instance.ShowErCiMenu(true, erCiLabel[0]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;		
		
		btn_num = 0;
	}
	
	//点击无尽钻石
	private void ClickWuJinZuanShi() {
		publicTime = 0.0f;
		liBaoFromBtnNum = btn_num;
		liBaoFromMenu = 5;
		UIValue.GetInstance().NowClickLiBao = 4;
		
		UIManager._instance.ShowLiBao(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;	
		
		btn_num = 0;		
	}
	
	//点击无尽体力
	private void ClickWuJinTili() {
		publicTime = 0.0f;
		erCiFromNum = 12;
		
		erCiFromBtnNum = btn_num;
		
		UIManager._instance.ShowErCiMenu(true, erCiLabel[1]);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
		
		btn_num = 0;
	}
	
	//点击无尽领取
	private void ClickWuJinLingQu() {
		publicTime = 0.0f;
		// Daily endless reward: WuJinJiangliZhuangTai 0 means unclaimed. Row WuJinNowDuanWei of
		// jiangliArray holds coins in column 0 and diamonds in column 1, and the tip lists
		// diamonds first. The flag is set to 1, so a second press only shows a come-back-tomorrow
		// tip.
		if(UIValue.GetInstance().WuJinJiangliZhuangTai == 0) {
			UIManager._instance.ShowTiSHi("获得:钻石"+wujinMenu.jiangliArray[UIValue.GetInstance().WuJinNowDuanWei, 1]+"个，金币"+wujinMenu.jiangliArray[UIValue.GetInstance().WuJinNowDuanWei, 0]+"个");
			UIValue.GetInstance().AllCoin += wujinMenu.jiangliArray[UIValue.GetInstance().WuJinNowDuanWei, 0];
			UIValue.GetInstance().AllZuanshi += wujinMenu.jiangliArray[UIValue.GetInstance().WuJinNowDuanWei, 1];
			UIValue.GetInstance().WuJinJiangliZhuangTai = 1;
		} else {
			UIManager._instance.ShowTiSHi("明天在来哦");
		}
	}
	
	//点击无尽列表
	private void ClickWuJinLieBiao() {
		publicTime = 0.0f;
		UIManager._instance.ShowWuJinLieBiao(true);
		UIManager._instance.nowUIShow = UIManager.NowUIShow.UIWuJinLieBiao;		
	}
	
	//点击无尽进入
	private void ClickWuJinJinRu() {
		publicTime = 0.0f;
		// At least 5 stamina opens pre-battle. whereToZhanQian 1 makes its close return here, and
		// the cursor starts on go (13). With less stamina a shortage tip appears and the stamina
		// dialog opens just as from ClickWuJinTili.
		if(UIValue.GetInstance().NowTili >= 5) {
			whereToZhanQian = 1;
			UIManager._instance.ShowZhanQianMenu(true);
			UIManager._instance.ShowWuJinMenu(false);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIZhanQian;
			btn_num = 13;	
		} else {
			UIManager._instance.ShowTiSHi("体力不足");
			erCiFromNum = 12;
			erCiFromBtnNum = btn_num;
			UIManager._instance.ShowErCiMenu(true, erCiLabel[1]);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
			btn_num = 0;
		}
	}
	
	//无尽列表
	private void WuJinLieBiao() {
		mTra.position = wujinLieBiaoBtn.transform.position;
		if(publicTime > 0.5f) {
			if(Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()) || Input.GetKeyUp(KeyCode.Escape)) {
				UIManager._instance.ShowWuJinLieBiao(false);
				UIManager._instance.nowUIShow = UIManager.NowUIShow.UIWuJin;
				// Closing the list puts the cursor back on the list button 4 in the endless menu.
				btn_num = 4;
			}
		}		
	}
	//*************************
	
	//***********技能***********
	//技能菜单
	private void SkillMenu() {
		mTra.position = skillMenuBtn.transform.position;
		if(publicTime > 0.5f) {
			if(Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()) || Input.GetKeyUp(KeyCode.Escape)) {
				UIManager._instance.ShowSkillMenu(false);
				// Control returns to the character menu with btn_num left as it was.
				UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;
			}
		}		
	}
	//*************************
	
	//***********胜利失败界面***********
	//获胜与失败界面
	private void WinOrLoseMenu() {
		// Runs only while isBoolOver is false and picks the starting button. Endless runs, and
		// normal runs with JueSe2, JueSe3 and JueSe4 all nonzero, use the pair 2/3 and start on 3.
		// If any of the three is 0, the pair 0/1 is used and the cursor starts on 1.
		if(!isBoolOver) {
			if(UIValue.GetInstance().IsWuJin) {				
				btn_num = 3;
				
			} else {
				if(UIValue.GetInstance().JueSe2 == 0 || UIValue.GetInstance().JueSe3 == 0 || UIValue.GetInstance().JueSe4 == 0) {
					btn_num = 1;				
				} else {
					btn_num = 3;
				}
			}	
			isBoolOver = true;		
		}
		
		// Any arrow toggles within the active pair, for example from 1 to 0 and back; the pair is
		// chosen again by the same rules on each call.
		if(Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.LeftArrow)) {
			if(!UIValue.GetInstance().IsWuJin) {
				if(UIValue.GetInstance().JueSe2 == 0 || UIValue.GetInstance().JueSe3 == 0 || UIValue.GetInstance().JueSe4 == 0) {
					if(btn_num == 0) {
						btn_num = 1;
					} else {
						btn_num = 0;
					}				
				} else {
					if(btn_num == 2) {
						btn_num = 3;
					} else {
						btn_num = 2;
					}				
				}
			} else {
				if(btn_num == 2) {
					btn_num = 3;
				} else {
					btn_num = 2;
				}
			}
		}		
		
		// The cursor follows btn_num even before publicTime reaches 0.5; only confirm and Escape
		// are held back.
		mTra.position = winOrLoseBtnArrays[btn_num].transform.position;
		if(publicTime > 0.5f) {
			if(Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen())) {
				// 0 buys, 2 calls ClickOverBianQian, and 1 and 3 both close; Escape closes
				// whichever pair is active.
				switch(btn_num) {
					case 0:
						ClickOverBuy();
						break;
					case 1:
					case 3:
						ClickOverClose();
						break;
					case 2:
						ClickOverBianQian();
						break;
					default:
						break;
				}
			}
			
			if(Input.GetKeyUp(KeyCode.Escape)) {
				ClickOverClose();						
			}
		}
	}
	//*************************
}
