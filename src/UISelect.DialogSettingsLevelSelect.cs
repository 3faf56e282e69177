/*
 * Handles the confirm dialog, level-info panel, settings menu, help panel and level-select screen
 * of the menu controller, both from keyboard input and from click handlers. btn_num is the index
 * of the highlighted button, and mTra is the cursor that each Move method places over that
 * button's transform after applying arrow-key moves. The keyboard Click methods react to Enter,
 * keypad Enter, UIValue's KeyCodeTen key or Escape only while publicTime is above 0.5, and the
 * action and close handlers set publicTime back to 0. erCiFromNum selects what the dialog's
 * confirm does and which screen its close returns to, while jilu_btn_num and erCiFromBtnNum hold
 * the button index restored on close.
 */
using UnityEngine;

public partial class UISelect : MonoBehaviour {

    /// <summary>
    /// Runs the confirmed action for the dialog code held in erCiFromNum. The go argument is not
    /// read, and the component's own gameObject is passed to the close call below.
    /// </summary>
    public void ClickErCiOK(GameObject go)
    {
        publicTime = 0;
        // Closing comes before the action, so ClickErCiClose has already set nowUIShow and
        // restored btn_num. Any btn_num a branch sets below overrides that restored value, and the
        // shortfall branches save the restored value into erCiFromBtnNum.
        ClickErCiClose(gameObject);
        // Dialog codes map to shop calls by a fixed table. Codes 0, 3, 5, 7, 9, 11 and 13 call
        // BuyCoin with tiers 0 to 6 in that order, and 1, 4, 6, 8, 10, 12 and 14 call BuyTili with
        // tiers 0 to 6. For example, erCiFromNum 9 calls BuyCoin(4). Codes with no case only get
        // the close performed above.
        switch (erCiFromNum)
        {
            case 0:
                BuyCoin(0);
                break;
            case 3:
                BuyCoin(1);
                break;
            case 5:
                BuyCoin(2);
                break;
            case 7:
                BuyCoin(3);
                break;
            case 9:
                BuyCoin(4);
                break;
            case 11:
                BuyCoin(5);
                break;
            case 13:
                BuyCoin(6);
                break;
            // Codes 2, 28 and 30 all end in CloseGame; they differ only in what ClickErCiClose did
            // before it.
            case 2:
                CloseGame();
                break;
            case 1:
                BuyTili(0);
                break;
            case 4:
                BuyTili(1);
                break;
            case 6:
                BuyTili(2);
                break;
            case 8:
                BuyTili(3);
                break;
            case 10:
                BuyTili(4);
                break;
            case 12:
                BuyTili(5);
                break;
            case 14:
                BuyTili(6);
                break;
            // Code 25 is the only one that reaches BuyTili tier 9.
            case 25:
                BuyTili(9);
                break;
            // Code 15 maxes the level of the character selected by NowShowPlayer, 0 to 3, each
            // with its own price field: ZRMaxTake, QQMaxTake, NNMaxTake or WDMaxTake. On success
            // the price is deducted from AllZuanshi, the matching JueSe level is set to 5,
            // TaskFinishNum3 rises by one, the level-up animation and sound 1 play, and btn_num
            // becomes 6. Any other NowShowPlayer value does nothing beyond the close.
            case 15:
                switch (UIValue.GetInstance().NowShowPlayer)
                {
                    case 0:
                        // The >= test lets an exact balance pass and leave 0. With AllZuanshi 300
                        // and ZRMaxTake 200, 100 remains and JueSe1Lv becomes 5. With 150, the
                        // else branch calls OpenLiBao(1) instead.
                        if (UIValue.GetInstance().AllZuanshi >= UIValue.GetInstance().ZRMaxTake)
                        {
                            UIValue.GetInstance().AllZuanshi -= UIValue.GetInstance().ZRMaxTake;
                            UIValue.GetInstance().JueSe1Lv = 5;
                            UIValue.GetInstance().TaskFinishNum3++;
                            PlayLvUpAnim();
                            // This runs after ClickErCiClose restored erCiFromBtnNum for code 15,
                            // so the cursor on the UIJueSe screen lands on index 6 rather than on
                            // the saved index.
                            btn_num = 6;
                            UIManager._instance.PlaySound(1);
                            UIManager._instance.ShowTiSHi("恭喜您级数已满");
                        }
                        else
                        {
                            // btn_num already holds the value ClickErCiClose restored from
                            // erCiFromBtnNum, so this keeps that saved index in place before
                            // OpenLiBao(1) runs.
                            erCiFromBtnNum = btn_num;
                            OpenLiBao(1);
                        }
                        break;
                    case 1:
                        if (UIValue.GetInstance().AllZuanshi >= UIValue.GetInstance().QQMaxTake)
                        {
                            UIValue.GetInstance().AllZuanshi -= UIValue.GetInstance().QQMaxTake;
                            UIValue.GetInstance().JueSe2Lv = 5;
                            PlayLvUpAnim();
                            UIValue.GetInstance().TaskFinishNum3 += 1;
                            btn_num = 6;
                            UIManager._instance.PlaySound(1);
                            UIManager._instance.ShowTiSHi("恭喜您级数已满");
                        }
                        else
                        {
                            erCiFromBtnNum = btn_num;
                            OpenLiBao(1);
                        }
                        break;
                    case 2:
                        if (UIValue.GetInstance().AllZuanshi >= UIValue.GetInstance().NNMaxTake)
                        {
                            UIValue.GetInstance().AllZuanshi -= UIValue.GetInstance().NNMaxTake;
                            UIValue.GetInstance().JueSe3Lv = 5;
                            PlayLvUpAnim();
                            UIValue.GetInstance().TaskFinishNum3 += 1;
                            btn_num = 6;
                            UIManager._instance.PlaySound(1);
                            UIManager._instance.ShowTiSHi("恭喜您级数已满");
                        }
                        else
                        {
                            erCiFromBtnNum = btn_num;
                            OpenLiBao(1);
                        }
                        break;
                    case 3:
                        if (UIValue.GetInstance().AllZuanshi >= UIValue.GetInstance().WDMaxTake)
                        {
                            UIValue.GetInstance().AllZuanshi -= UIValue.GetInstance().WDMaxTake;
                            UIValue.GetInstance().JueSe4Lv = 5;
                            PlayLvUpAnim();
                            UIValue.GetInstance().TaskFinishNum3 += 1;
                            btn_num = 6;
                            UIManager._instance.PlaySound(1);
                            UIManager._instance.ShowTiSHi("恭喜您级数已满");
                        }
                        else
                        {
                            erCiFromBtnNum = btn_num;
                            OpenLiBao(1);
                        }
                        break;
                    default: break;
                }
                break;
            // Codes 16 to 21, 26, 27 and 29 only choose buyType and then call BuyWithMoneny, so
            // buyType must be assigned before the call. Codes 20, 26 and 27 share buy10.
            case 16:
                buyType = UISelect.BuyType.buy6;
                BuyWithMoneny();
                break;
            case 17:
                buyType = UISelect.BuyType.buy7;
                BuyWithMoneny();
                break;
            case 18:
                buyType = UISelect.BuyType.buy8;
                BuyWithMoneny();
                break;
            case 19:
                buyType = UISelect.BuyType.buy9;
                BuyWithMoneny();
                break;
            case 20:
            case 26:
            case 27:
                buyType = UISelect.BuyType.buy10;
                BuyWithMoneny();
                break;
            case 21:
                buyType = UISelect.BuyType.buy1;
                BuyWithMoneny();
                break;
            // Codes 22, 23 and 24 unlock JueSe2, JueSe3 and JueSe4 at fixed prices of 499, 799 and
            // 1099 AllZuanshi. Each makes that character the one in use (NowUsePlayer 1, 2 or 3)
            // and has the WinLoseMenu recheck through PanDuanJueSe_Level. With a balance of 600,
            // code 22 leaves 101, while code 23 falls through to OpenLiBao(7).
            case 22:
                if (UIValue.GetInstance().AllZuanshi >= 499)
                {
                    UIManager._instance.ShowTiSHi("恭喜获得奇奇");
                    UIValue.GetInstance().AllZuanshi -= 499;
                    UIValue.GetInstance().JueSe2 = 1;
                    UIValue.GetInstance().NowUsePlayer = 1;
                    UIManager._instance.WinOrLoseObj.GetComponent<WinLoseMenu>().PanDuanJueSe_Level();
                }
                else
                {
                    erCiFromBtnNum = btn_num;
                    OpenLiBao(7);
                }
                break;
            case 23:
                if (UIValue.GetInstance().AllZuanshi >= 799)
                {
                    UIManager._instance.ShowTiSHi("恭喜获得宁宁");
                    UIValue.GetInstance().AllZuanshi -= 799;
                    UIValue.GetInstance().JueSe3 = 1;
                    UIValue.GetInstance().NowUsePlayer = 2;
                    UIManager._instance.WinOrLoseObj.GetComponent<WinLoseMenu>().PanDuanJueSe_Level();
                }
                else
                {
                    erCiFromBtnNum = btn_num;
                    OpenLiBao(7);
                }
                break;
            case 24:
                if (UIValue.GetInstance().AllZuanshi >= 1099)
                {
                    UIManager._instance.ShowTiSHi("恭喜获得伟栋");
                    UIValue.GetInstance().AllZuanshi -= 1099;
                    UIValue.GetInstance().JueSe4 = 1;
                    UIValue.GetInstance().NowUsePlayer = 3;
                    UIManager._instance.WinOrLoseObj.GetComponent<WinLoseMenu>().PanDuanJueSe_Level();
                }
                else
                {
                    erCiFromBtnNum = btn_num;
                    OpenLiBao(7);
                }
                break;
            case 28:
                CloseGame();
                break;
            case 30:
                CloseGame();
                break;
            case 29:
                buyType = UISelect.BuyType.buy11;
                BuyWithMoneny();
                break;
            // Code 31 is the only one that calls BuyLiBao; ClickErCiClose has already returned it
            // to UILiBao.
            case 31:
                BuyLiBao();
                break;
            default: break;
        }
    }

    /// <summary>
    /// Hides the dialog and returns nowUIShow to the screen that the code in erCiFromNum came from,
    /// restoring btn_num on the way. ClickErCiOK also calls it before any action runs. Codes
    /// without a case do nothing here, leaving the dialog visible and nowUIShow unchanged.
    /// </summary>
    public void ClickErCiClose(GameObject go)
    {
        publicTime = 0;
        switch (erCiFromNum)
        {
            // Codes 0 to 2 return to UIGongneng with jilu_btn_num; most other codes restore
            // erCiFromBtnNum instead.
            case 0:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
                btn_num = jilu_btn_num;
                break;
            case 1:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
                btn_num = jilu_btn_num;
                break;
            case 2:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
                btn_num = jilu_btn_num;
                break;
            // From here the target screen follows the code. Codes 3, 4 and 15 go to UIJueSe, 5 and
            // 6 to UIFriend, 7 and 8 to UILucky, and 9, 10 and 16 to 19 to UIStore. Codes 11 and
            // 12 go to UIWuJin, 13, 14 and 21 to UIZhanQian, 20 to UIVip, 22 to 24 to UIWinOrLose,
            // and 25 to UIXuanGuan.
            case 3:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;
                btn_num = erCiFromBtnNum;
                break;
            case 4:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;
                btn_num = erCiFromBtnNum;
                break;
            case 5:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIFriend;
                btn_num = erCiFromBtnNum;
                break;
            case 6:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIFriend;
                btn_num = erCiFromBtnNum;
                break;
            case 7:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
                btn_num = erCiFromBtnNum;
                break;
            case 8:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
                btn_num = erCiFromBtnNum;
                break;
            case 9:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIStore;
                btn_num = erCiFromBtnNum;
                break;
            case 10:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIStore;
                btn_num = erCiFromBtnNum;
                break;
            case 11:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIWuJin;
                btn_num = erCiFromBtnNum;
                break;
            case 12:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIWuJin;
                btn_num = erCiFromBtnNum;
                break;
            case 13:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIZhanQian;
                btn_num = erCiFromBtnNum;
                break;
            case 14:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIZhanQian;
                btn_num = erCiFromBtnNum;
                break;
            case 15:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;
                btn_num = erCiFromBtnNum;
                break;
            case 16:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIStore;
                btn_num = erCiFromBtnNum;
                break;
            case 17:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIStore;
                btn_num = erCiFromBtnNum;
                break;
            case 18:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIStore;
                btn_num = erCiFromBtnNum;
                break;
            case 19:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIStore;
                btn_num = erCiFromBtnNum;
                break;
            case 20:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIVip;
                btn_num = erCiFromBtnNum;
                break;
            case 21:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIZhanQian;
                btn_num = erCiFromBtnNum;
                break;
            case 22:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIWinOrLose;
                btn_num = erCiFromBtnNum;
                break;
            case 23:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIWinOrLose;
                btn_num = erCiFromBtnNum;
                break;
            case 24:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIWinOrLose;
                btn_num = erCiFromBtnNum;
                break;
            case 25:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;
                btn_num = erCiFromBtnNum;
                break;
            // Codes 26 and 27 also hide the QianDao panel. They set btn_num to a fixed 18, the
            // same index ClickXuanGaunClose uses for UIGongneng, instead of a saved one.
            case 26:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.ShowQianDao(false );
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
                btn_num = 18;
                break;
            case 27:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.ShowQianDao(false);
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
                btn_num = 18;
                break;
            // Codes 28 and 30 leave btn_num alone and park the cursor at (0, -10, 0). Code 28 goes
            // to UIStarNoAnim and 30 goes to UIStart, and ClickErCiOK then calls CloseGame for
            // both.
            case 28:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIStarNoAnim;
                mTra.position =new Vector3(0,-10,0);
                break;
            case 30:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIStart;
                mTra.position = new Vector3(0,-10,0);
                break;
            // Code 29 is listed after 30, but a switch matches by value, so the order of cases has
            // no effect.
            case 29:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIFriendMessage;
                btn_num = erCiFromBtnNum;
                break;
            case 31:
                UIManager._instance.ShowErCiMenu(false, "");
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;
                btn_num = erCiFromBtnNum;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The level-info panel has a single target, so each call simply snaps the cursor to
    /// lvMessageBtn.
    /// </summary>
    private void MoveForLvMessage()
    {
        mTra.position = lvMessageBtn.transform.position;
    }

    private void ClickLvMessageBtn()
    {
        // Keys count only while publicTime exceeds 0.5; the handlers in this file set it back to 0
        // when they act.
        if (publicTime > 0.5f)
        {
            // Escape is accepted alongside the confirm keys here, so any of the four keys closes
            // the panel.
            if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.KeypadEnter) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()) || Input.GetKeyUp(KeyCode.Escape))
            {
                ClickLvMesClose();
            }
        }
    }
    /// <summary>
    /// Hides the panel and returns to UIGongneng at the index saved in jilu_btn_num.
    /// </summary>
    private void ClickLvMesClose()
    {
        publicTime = 0;
        UIManager._instance.ShowLvMessageMenu(false);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
        btn_num = jilu_btn_num;
    }

    /// <summary>
    /// Settings has four buttons, as ClickSetBtn dispatches them: 0 music, 1 help, 2 exit and 3
    /// close. The music button's sprite name is rewritten on every call from IsUseMusic, so a
    /// toggle made in ClickSetMusic appears on the next call.
    /// </summary>
    private void MoveForSet()
    {
        if (UIValue.GetInstance().IsUseMusic)
        {
            setBtnArrays[0].GetComponent<UISprite>().spriteName = "42";
        }
        else
        {
            setBtnArrays[0].GetComponent<UISprite>().spriteName = "52";
        }
        // Up sends 1 and 2 to 0, wraps 0 to 3, and sends 3 to 2. Each arrow is tested separately,
        // so two arrows released in one frame apply in turn; from 0, Up then Down gives 3 and then
        // 0.
        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            switch (btn_num)
            {
                case 0:
                    btn_num = 3;
                    break;
                case 1:
                    btn_num = 0;
                    break;
                case 2:
                    btn_num = 0;
                    break;
                case 3:
                    btn_num = 2;
                    break;
                default: break;
            }
        }
        // Down sends 0 to 1, sends 1 and 2 to 3, and wraps 3 to 0.
        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            switch (btn_num)
            {
                case 0:
                    btn_num = 1;
                    break;
                case 1:
                    btn_num = 3;
                    break;
                case 2:
                    btn_num = 3;
                    break;
                case 3:
                    btn_num = 0;
                    break;
                default: break;
            }
        }
        // Left and Right use the same table, swapping 0 with 3 and 1 with 2.
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            switch (btn_num)
            {
                case 0:
                    btn_num = 3;
                    break;
                case 1:
                    btn_num = 2;
                    break;
                case 2:
                    btn_num = 1;
                    break;
                case 3:
                    btn_num = 0;
                    break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            switch (btn_num)
            {
                case 0:
                    btn_num = 3;
                    break;
                case 1:
                    btn_num = 2;
                    break;
                case 2:
                    btn_num = 1;
                    break;
                case 3:
                    btn_num = 0;
                    break;
                default: break;
            }
        }
        // The tables above leave indexes outside 0 to 3 unchanged, so btn_num must already be a
        // valid setBtnArrays index while this screen is active.
        mTra.position = setBtnArrays[btn_num].transform.position;
    }

    private void ClickSetBtn()
    {
        if (publicTime > 0.5f)
        {
            // Confirm keys act on the highlighted button, while Escape below closes settings from
            // any button.
            if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.KeypadEnter) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()))
            {
                switch (btn_num)
                {
                    case 0:
                        ClickSetMusic();
                        break;
                    case 1:
                        ClickSetHelp();
                        break;
                    case 2:
                        ClickSetTuiChu();
                        break;
                    case 3:
                        ClickSetClose();
                        break;
                    default: break;
                }
            }
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                ClickSetClose();
            }
        }
    }

    //设置的音乐效果点击
    public void ClickSetMusic()
    {
        publicTime = 0;
        // Flips IsUseMusic; MoveForSet then picks the button sprite from the new value.
        if (UIValue.GetInstance().IsUseMusic)
        {
            UIValue.GetInstance().IsUseMusic = false;
        }
        else
        {
            UIValue.GetInstance().IsUseMusic = true;
        }
    }
    //设置的游戏帮助点击
    public void ClickSetHelp()
    {
        publicTime = 0;
        // The settings menu is not hidden and btn_num stays at 1, the help button; ClickHelpClose
        // sets 1 again when returning to UISet.
        UIManager._instance.ShowHelp(true);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UIHelp;
    }
    //设置的退出游戏点击
    public void ClickSetTuiChu()
    {
        publicTime = 0;
        CloseGame();
    }
    //设置的取消点击
    private void ClickSetClose()
    {
        // Hides settings and returns to UIGongneng at jilu_btn_num.
        publicTime = 0;
        UIManager._instance.ShowSetMenu(false);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
        btn_num = jilu_btn_num;
    }

    public void ClickLvSethelpClose(GameObject go)
    {

    }

    /// <summary>
    /// The help panel moves and clicks in one method. The cursor stays fixed on helpBtn, and any
    /// confirm key or Escape closes the panel once publicTime exceeds 0.5.
    /// </summary>
    private void MoveClickForHelp()
    {
        mTra.position = helpBtn.transform.position;
        if (publicTime > 0.5f)
        {
            if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.KeypadEnter) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()) || Input.GetKeyUp(KeyCode.Escape))
            {
                ClickHelpClose();
            }
        }
    }

    /// <summary>
    /// Returns to UISet rather than UIGongneng, with btn_num set to 1 so the cursor lands on the
    /// help button that opened this panel.
    /// </summary>
    private void ClickHelpClose()
    {
        publicTime = 0;
        UIManager._instance.ShowHelp(false);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UISet;
        btn_num = 1;
    }

    /// <summary>
    /// Level select uses indexes 0 to 46 into xuanGuanBtnArrays. Indexes 0 to 39 are levels passed
    /// to ClickLevel, 40 calls ClickXuanGuanPuTong, 41 calls ClickXuanGuanTiaoZhan, 42 closes, 43
    /// is the store, and 44 to 46 are the three boxes. Levels 0 to 29 sit six to a page on five
    /// pages, with page n scrolled to -1280 × n. Indexes 30 to 39 are reached only through fixed
    /// jumps from nearby levels.
    /// </summary>
    private void MoveForXuanGuan()
    {
        // Up from most levels, and from 30, 33, 34, 37 and 38, goes to 40 when the parent of
        // button 40 is active, and to 42 otherwise. Levels 1, 10, 12, 21 and 26 jump to 30, 33,
        // 34, 37 and 38, and 31, 32, 35, 36 and 39 return to 4, 8, 14, 19 and 27.
        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            switch (btn_num)
            {
                case 0:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 11:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 22:
                case 23:
                case 24:
                case 25:
                case 27:
                case 28:
                case 29:
                case 30:
                case 33:
                case 34:
                case 37:
                case 38:
                    if (xuanGuanBtnArrays[40].transform.parent.gameObject.activeSelf)
                    {
                        btn_num = 40;
                    }
                    else
                    {
                        btn_num = 42;
                    }
                    break;
                case 1:
                    btn_num = 30;
                    break;
                case 10:
                    btn_num = 33;
                    break;
                case 12:
                    btn_num = 34;
                    break;
                case 21:
                    btn_num = 37;
                    break;
                case 26:
                    btn_num = 38;
                    break;
                case 31:
                    btn_num = 4;
                    break;
                case 32:
                    btn_num = 8;
                    break;
                case 35:
                    btn_num = 14;
                    break;
                case 36:
                    btn_num = 19;
                    break;
                case 39:
                    btn_num = 27;
                    break;
                // Up from 40, 41 and 42 wraps to 43, 44 and 46.
                case 40:
                    btn_num = 43;
                    break;
                case 41:
                    btn_num = 44;
                    break;
                case 42:
                    btn_num = 46;
                    break;
                // From 43 to 46, Up enters the page named by NowZhangJie, 1 to 5, and any other
                // value keeps btn_num. From 43 the target is that page's first level, 6 ×
                // (NowZhangJie − 1), so chapter 3 gives 12.
                case 43:
                    switch (UIManager._instance.XuanGuanObj.GetComponent<XuanGuanMenu>().NowZhangJie)
                    {
                        case 1:
                            btn_num = 0;
                            break;
                        case 2:
                            btn_num = 6;
                            break;
                        case 3:
                            btn_num = 12;
                            break;
                        case 4:
                            btn_num = 18;
                            break;
                        case 5:
                            btn_num = 24;
                            break;
                        default: break;
                    }
                    break;
                case 44:
                    switch (UIManager._instance.XuanGuanObj.GetComponent<XuanGuanMenu>().NowZhangJie)
                    {
                        case 1:
                            btn_num = 3;
                            break;
                        case 2:
                            btn_num = 9;
                            break;
                        case 3:
                            btn_num = 35;
                            break;
                        case 4:
                            btn_num = 21;
                            break;
                        case 5:
                            btn_num = 39;
                            break;
                        default: break;
                    }
                    break;
                case 45:
                    switch (UIManager._instance.XuanGuanObj.GetComponent<XuanGuanMenu>().NowZhangJie)
                    {
                        case 1:
                            btn_num = 31;
                            break;
                        case 2:
                            btn_num = 10;
                            break;
                        case 3:
                            btn_num = 16;
                            break;
                        case 4:
                            btn_num = 21;
                            break;
                        case 5:
                            btn_num = 28;
                            break;
                        default: break;
                    }
                    break;
                case 46:
                    switch (UIManager._instance.XuanGuanObj.GetComponent<XuanGuanMenu>().NowZhangJie)
                    {
                        case 1:
                            btn_num = 5;
                            break;
                        case 2:
                            btn_num = 11;
                            break;
                        case 3:
                            btn_num = 17;
                            break;
                        case 4:
                            btn_num = 23;
                            break;
                        case 5:
                            btn_num = 29;
                            break;
                        default: break;
                    }
                    break;
                default: break;
            }
        }
        // Down sends most levels to one of 43 to 46. Levels 4, 8, 14, 19 and 27 instead go to 31,
        // 32, 35, 36 and 39, and 30, 33, 34, 37 and 38 drop to levels 2, 10, 12, 21 and 26.
        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            switch (btn_num)
            {
                case 0:
                case 1:
                case 6:
                case 7:
                case 12:
                case 13:
                case 18:
                case 24:
                case 25:
                case 32:
                case 36:
                    btn_num = 43;
                    break;
                case 2:
                case 3:
                case 9:
                case 15:
                case 20:
                case 21:
                case 26:
                case 35:
                case 39:
                    btn_num = 44;
                    break;
                case 4:
                    btn_num = 31;
                    break;
                case 5:
                case 11:
                case 17:
                case 23:
                case 29:
                    btn_num = 46;
                    break;
                case 8:
                    btn_num = 32;
                    break;
                case 10:
                case 16:
                case 22:
                case 28:
                case 31:
                    btn_num = 45;
                    break;
                case 14:
                    btn_num = 35;
                    break;
                case 19:
                    btn_num = 36;
                    break;
                case 27:
                    btn_num = 39;
                    break;
                case 30:
                    btn_num = 2;
                    break;
                case 33:
                    btn_num = 10;
                    break;
                case 34:
                    btn_num = 12;
                    break;
                case 37:
                    btn_num = 21;
                    break;
                case 38:
                    btn_num = 26;
                    break;
                // Down from 40, 41 and 42 enters the page chosen by NowZhangJie in the same way as
                // Up from 43 to 46; other chapter values keep btn_num.
                case 40:
                    switch (UIManager._instance.XuanGuanObj.GetComponent<XuanGuanMenu>().NowZhangJie)
                    {
                        case 1:
                            btn_num = 0;
                            break;
                        case 2:
                            btn_num = 6;
                            break;
                        case 3:
                            btn_num = 12;
                            break;
                        case 4:
                            btn_num = 18;
                            break;
                        case 5:
                            btn_num = 24;
                            break;
                        default: break;
                    }
                    break;
                case 41:
                    switch (UIManager._instance.XuanGuanObj.GetComponent<XuanGuanMenu>().NowZhangJie)
                    {
                        case 1:
                            btn_num = 4;
                            break;
                        case 2:
                            btn_num = 33;
                            break;
                        case 3:
                            btn_num = 15;
                            break;
                        case 4:
                            btn_num = 22;
                            break;
                        case 5:
                            btn_num = 28;
                            break;
                        default: break;
                    }
                    break;
                case 42:
                    switch (UIManager._instance.XuanGuanObj.GetComponent<XuanGuanMenu>().NowZhangJie)
                    {
                        case 1:
                            btn_num = 5;
                            break;
                        case 2:
                            btn_num = 11;
                            break;
                        case 3:
                            btn_num = 17;
                            break;
                        case 4:
                            btn_num = 23;
                            break;
                        case 5:
                            btn_num = 29;
                            break;
                        default: break;
                    }
                    break;
                // Down from 43 to 45 wraps to 40, or to 42 when button 40's parent is inactive; 46
                // goes to 41 under the same test.
                case 43:
                case 44:
                case 45:
                    if (xuanGuanBtnArrays[40].transform.parent.gameObject.activeSelf)
                    {
                        btn_num = 40;
                    }
                    else
                    {
                        btn_num = 42;
                    }
                    break;
                case 46:
                    if (xuanGuanBtnArrays[40].transform.parent.gameObject.activeSelf)
                    {
                        btn_num = 41;
                    }
                    else
                    {
                        btn_num = 42;
                    }
                    break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            switch (btn_num)
            {
                // Left from level 0 wraps to the last level, 29. The page is jumped with no tween
                // to -4 * 1280 = -5120.
                case 0:
                    btn_num = 29;
                    UIManager._instance.SetXuanGuanPos(-4*1280);
                    break;
                // Left is a plain decrement within a page, from 29 to 28, and along 41 and 44 to
                // 46.
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 41:
                case 44:
                case 45:
                case 46:
                    btn_num--;
                    break;
                // Crossing a page boundary to the left tweens the scroll one page back before the
                // index moves. The arguments pair the current page offset with the new one, so
                // leaving level 6 goes from -1280 to 0.
                case 6:
                    UIManager._instance.SetTween_xuanGuan(-1280,0);
                    btn_num--;
                    break;
                case 12:
                    UIManager._instance.SetTween_xuanGuan(-2560,-1280);
                    btn_num--;
                    break;
                case 18:
                    UIManager._instance.SetTween_xuanGuan(-3840,-2560);
                    btn_num--;
                    break;
                case 24:
                    UIManager._instance.SetTween_xuanGuan(-5120,-3840);
                    btn_num--;
                    break;
                // Buttons 30 to 39 step left onto fixed levels, for example 30 to 0 and 35 to 13.
                case 30:
                    btn_num = 0;
                    break;
                case 31:
                    btn_num = 3;
                    break;
                case 32:
                    btn_num = 6;
                    break;
                case 33:
                    btn_num = 9;
                    break;
                case 34:
                    btn_num = 12;
                    break;
                case 35:
                    btn_num = 13;
                    break;
                case 36:
                    btn_num = 18;
                    break;
                case 37:
                    btn_num = 20;
                    break;
                case 38:
                    btn_num = 25;
                    break;
                case 39:
                    btn_num = 26;
                    break;
                // Left from 40 goes to 43, and 42 goes to 41 when that button's parent is active
                // and to 43 otherwise. 43 wraps to 46.
                case 40:
                    btn_num = 43;
                    break;
                case 42:
                    if (xuanGuanBtnArrays[41].transform.parent.gameObject.activeSelf)
                    {
                        btn_num = 41;
                    }
                    else
                    {
                        btn_num = 43;
                    }
                    break;
                case 43:
                    btn_num = 46;
                    break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            switch (btn_num)
            {
                // Right increments within each page and along 40, 41 and 43 to 45.
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 40:
                case 41:
                case 43:
                case 44:
                case 45:
                    btn_num++;
                    break;
                // Leaving the last level of a page tweens from that page's offset to the next;
                // from 11 the scroll goes from -1280 to -2560 and the index lands on 12.
                case 5:
                    UIManager._instance.SetTween_xuanGuan(0,-1280);
                    btn_num++;
                    break;
                case 11:
                    UIManager._instance.SetTween_xuanGuan(-1280, -2560);
                    btn_num++;
                    break;
                case 17:
                    UIManager._instance.SetTween_xuanGuan(-2560, -3840);
                    btn_num++;
                    break;
                case 23:
                    UIManager._instance.SetTween_xuanGuan(-3840, -5120);
                    btn_num++;
                    break;
                // Right from 29 wraps to 0 and sets the scroll straight to 0 without a tween,
                // mirroring Left from 0.
                case 29:
                    btn_num = 0;
                    UIManager._instance.SetXuanGuanPos(0);
                    break;
                // Buttons 30 to 39 step right onto fixed levels, such as 30 to 2 and 39 to 28.
                case 30:
                    btn_num = 2;
                    break;
                case 31:
                    btn_num = 5;
                    break;
                case 32:
                    btn_num = 9;
                    break;
                case 33:
                    btn_num = 11;
                    break;
                case 34:
                    btn_num = 13;
                    break;
                case 35:
                    btn_num = 16;
                    break;
                case 36:
                    btn_num = 21;
                    break;
                case 37:
                    btn_num = 22;
                    break;
                case 38:
                    btn_num = 27;
                    break;
                case 39:
                    btn_num = 28;
                    break;
                // Right from 42 goes to 40 when its parent is active and to 43 otherwise; 46 wraps
                // to 43.
                case 42:
                    if (xuanGuanBtnArrays[40].transform.parent.gameObject.activeSelf)
                    {
                        btn_num = 40;
                    }
                    else
                    {
                        btn_num = 43;
                    }
                    break;
                case 46:
                    btn_num = 43;
                    break;
                default: break;
            }
        }
        // btn_num can reach 46 above, so xuanGuanBtnArrays needs at least 47 entries.
        mTra.position = xuanGuanBtnArrays[btn_num].transform.position;
    }

    /// <summary>
    /// Confirm keys act on the highlighted index, and Escape closes the screen from any index, both
    /// only while publicTime exceeds 0.5.
    /// </summary>
    private void ClickXuanGuanBtn()
    {
        if (publicTime > 0.5f)
        {
            if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.KeypadEnter) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()))
            {
                switch (btn_num)
                {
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
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                    case 33:
                    case 34:
                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                        // Levels are one-based for ClickLevel: btn_num 12 starts level 13, and
                        // buttons 30 to 39 pass 31 to 40.
                        ClickLevel(btn_num + 1);
                        break;
                    case 40:
                        ClickXuanGuanPuTong();
                        break;
                    case 41:
                        ClickXuanGuanTiaoZhan();
                        break;
                    case 42:
                        ClickXuanGaunClose();
                        break;
                    case 43:
                        ClickXuanGuanStore();
                        break;
                    case 44:
                        ClickXuanGuanBox1();
                        break;
                    case 45:
                        ClickXuanGuanBox2();
                        break;
                    case 46:
                        ClickXuanGuanBox3();
                        break;
                    default: break;
                }
            }
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                ClickXuanGaunClose();
            }
        }
    }

    /// <summary>
    /// Hides level select and calls ShowGongNeng(true). It sets btn_num to a fixed 18 for
    /// UIGongneng, the same index used after the QianDao panel closes in ClickErCiClose.
    /// </summary>
    private void ClickXuanGaunClose()
    {
        publicTime = 0;
        UIManager._instance.ShowXuanGuan(false);
        UIManager._instance.ShowGongNeng(true);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
        btn_num = 18;
    }


}
