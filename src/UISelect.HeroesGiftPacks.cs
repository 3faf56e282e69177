/*
 * Drives the keyboard-and-click logic for several UISelect menus: the achievement reward buttons,
 * the character screen (browse, level up, buy), the gift pack screen and the two-button confirm
 * dialog. All of them share one cursor index, btn_num, which each MoveFor* method updates from
 * arrow keys before moving the highlight transform mTra onto the matching button. Each Click*Btn
 * method maps Return, Keypad0 or the extra key from KeyCodeTen onto the handler for that index.
 * Opening another screen saves the current btn_num and a "from" code, and the close handlers read
 * them to restore the previous screen and cursor. Every handler zeroes publicTime, and the confirm
 * keys only act once it is above 0.5 again, so one key press cannot also trigger the screen it
 * just opened.
 */
using UnityEngine;
using Spine.Unity;
using LitJson;
public partial class UISelect : MonoBehaviour
{
    #region cjMenu
    /// <summary>
    /// Achievement flag ChengJiu24 has three states. At 0 (not earned) the achievement menu closes
    /// and the VIP screen opens with the cursor on its first button. At 1 (earned, unclaimed) the
    /// flag becomes 2 and the reward is shown. Any other value only shows a toast.
    /// </summary>
    public void ClickChengJiu24(GameObject go)
    {
        publicTime = 0;
        if (UIValue.GetInstance().ChengJiu24 == 0)
        {
            UIManager._instance.ShowChengJiuMenu(false);
            UIManager._instance.ShowVip(true);
            UIManager._instance.nowUIShow = UIManager.NowUIShow.UIVip;
            btn_num = 0;
        }
        else if (UIValue.GetInstance().ChengJiu24 == 1)
        {
            // The flag is set to 2 before the reward is shown, so a second press lands in the
            // already-claimed branch.
            UIValue.GetInstance().ChengJiu24 = 2;
            ShowChengjiuJiangli(false, 24);
        }
        else
        {
            UIManager._instance.ShowTiSHi("已领取奖励");
        }
    }
    /// <summary>
    /// Same three-state pattern as ClickChengJiu24, for flag ChengJiu25 and reward 25.
    /// </summary>
    public void ClickChengJiu25(GameObject go)
    {
        publicTime = 0;
        if (UIValue.GetInstance().ChengJiu25 == 0)
        {
            UIManager._instance.ShowChengJiuMenu(false);
            UIManager._instance.ShowVip(true);
            UIManager._instance.nowUIShow = UIManager.NowUIShow.UIVip;
            btn_num = 0;
        }
        else if (UIValue.GetInstance().ChengJiu25 == 1)
        {
            UIValue.GetInstance().ChengJiu25 = 2;
            ShowChengjiuJiangli(false, 25);
        }
        else
        {
            UIManager._instance.ShowTiSHi("已领取奖励");
        }
    }
    /// <summary>
    /// Same three-state pattern, for flag ChengJiu26 and reward 26, still passing false to
    /// ShowChengjiuJiangli.
    /// </summary>
    public void ClickChengJiu26(GameObject go)
    {
        publicTime = 0;
        if (UIValue.GetInstance().ChengJiu26 == 0)
        {
            UIManager._instance.ShowChengJiuMenu(false);
            UIManager._instance.ShowVip(true);
            UIManager._instance.nowUIShow = UIManager.NowUIShow.UIVip;
            btn_num = 0;
        }
        else if (UIValue.GetInstance().ChengJiu26 == 1)
        {
            UIValue.GetInstance().ChengJiu26 = 2;
            ShowChengjiuJiangli(false, 26);
        }
        else
        {
            UIManager._instance.ShowTiSHi("已领取奖励");
        }
    }
    /// <summary>
    /// Same pattern for flag ChengJiu27. From 27 up, the first argument to ShowChengjiuJiangli is
    /// true instead of false.
    /// </summary>
    public void ClickChengJiu27(GameObject go)
    {
        publicTime = 0;
        if (UIValue.GetInstance().ChengJiu27 == 0)
        {
            UIManager._instance.ShowChengJiuMenu(false);
            UIManager._instance.ShowVip(true);
            UIManager._instance.nowUIShow = UIManager.NowUIShow.UIVip;
            btn_num = 0;
        }
        else if (UIValue.GetInstance().ChengJiu27 == 1)
        {
            UIValue.GetInstance().ChengJiu27 = 2;
            ShowChengjiuJiangli(true, 27);
        }
        else
        {
            UIManager._instance.ShowTiSHi("已领取奖励");
        }

    }
    /// <summary>
    /// Same pattern for flag ChengJiu28, with true passed to ShowChengjiuJiangli.
    /// </summary>
    public void ClickChengJiu28(GameObject go)
    {
        publicTime = 0;
        if (UIValue.GetInstance().ChengJiu28 == 0)
        {
            UIManager._instance.ShowChengJiuMenu(false);
            UIManager._instance.ShowVip(true);
            UIManager._instance.nowUIShow = UIManager.NowUIShow.UIVip;
            btn_num = 0;
        }
        else if (UIValue.GetInstance().ChengJiu28 == 1)
        {
            UIValue.GetInstance().ChengJiu28 = 2;
            ShowChengjiuJiangli(true, 28);
        }
        else
        {
            UIManager._instance.ShowTiSHi("已领取奖励");
        }
    }
    /// <summary>
    /// Same pattern for flag ChengJiu29, with true passed to ShowChengjiuJiangli.
    /// </summary>
    public void ClickChengJiu29(GameObject go)
    {
        publicTime = 0;
        if (UIValue.GetInstance().ChengJiu29 == 0)
        {
            UIManager._instance.ShowChengJiuMenu(false);
            UIManager._instance.ShowVip(true);
            UIManager._instance.nowUIShow = UIManager.NowUIShow.UIVip;
            btn_num = 0;
        }
        else if (UIValue.GetInstance().ChengJiu29 == 1)
        {
            UIValue.GetInstance().ChengJiu29 = 2;
            ShowChengjiuJiangli(true, 29);
        }
        else
        {
            UIManager._instance.ShowTiSHi("已领取奖励");
        }
    }
    #endregion

    #region jueSeMenu
    /// <summary>
    /// Moves the character-screen cursor over the nine entries of jueSebtnArrays. Indices 0-3 form
    /// the top row, then 4, then 5, and 6-8 form the bottom row. Index 8 is only chosen as a jump
    /// target while BuyObj is active; otherwise 7 is used.
    /// </summary>
    void MoveForJueSe()
    {

        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            switch (btn_num)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    // Going up from the top row wraps to the bottom row. It lands on 8 if the buy
                    // button is showing, otherwise on 7.
                    if (UIManager._instance.BuyObj.activeSelf)
                    {
                        btn_num = 8;
                    }
                    else
                    {
                        btn_num = 7;
                    }
                    break;
                case 4:
                    btn_num = 0;
                    break;
                case 5:
                    btn_num = 4;
                    break;
                case 6:
                case 7:
                case 8:
                    btn_num = 5;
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
                case 1:
                case 2:
                case 3:
                    btn_num = 4;
                    break;
                case 4:
                    btn_num = 5;
                    break;
                case 5:
                    // Same buy-button check as for the up arrow: moving down from 5 picks 8 when
                    // BuyObj is active, else 7.
                    if (UIManager._instance.BuyObj.activeSelf)
                    {
                        btn_num = 8;
                    }
                    else
                    {
                        btn_num = 7;
                    }
                    break;
                case 6:
                case 7:
                case 8:
                    // Going down from the bottom row wraps to index 0.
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
                    // Left from index 0 wraps to the end of the bottom row, choosing 8 or 7 the
                    // same way as the up and down arrows.
                    if (UIManager._instance.BuyObj.activeSelf)
                    {
                        btn_num = 8;
                    }
                    else
                    {
                        btn_num = 7;
                    }
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                case 6:
                case 7:
                    // These indices simply step one to the left. For example, 7 becomes 6 and 4
                    // becomes 3, so left from 4 leaves the middle entry for the top row.
                    btn_num--;
                    break;
                case 5://向左箭头
                    // On index 5 the left arrow does not move the cursor. It switches the shown
                    // character through ClickJueSeLeft.
                    ClickJueSeLeft(gameObject);
                    break;
                case 8:
                    // Left from 8 goes up to 5 rather than to 7.
                    btn_num = 5;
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
                case 6:
                    // These indices step one to the right. From 6 this reaches 7 whether or not
                    // the buy button is active.
                    btn_num++;
                    break;
                case 5:
                    // On index 5 the right arrow switches the character through ClickJueSeRight
                    // instead of moving the cursor.
                    ClickJueSeRight(gameObject);
                    break;
                case 7:
                case 8:
                    // Right from the last bottom entry wraps to index 0.
                    btn_num = 0;
                    break;
                default:
                    break;
            }
        }
        // The highlight is moved to the selected button after every key check, so btn_num must
        // stay within 0-8 while this menu is active.
        mTra.position = jueSebtnArrays[btn_num].transform.position;
    }
    /// <summary>
    /// Runs the character-screen handler chosen by btn_num when a confirm key is released. Escape
    /// always closes the screen. Both actions wait until publicTime is above 0.5.
    /// </summary>
    void ClickJueSeAllBtn()
    {
        if (publicTime > 0.5f)
        {
            if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.Keypad0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()))
            {
                switch (btn_num)
                {
                    case 0:
                        ClickJueSeCoin(gameObject);
                        break;
                    case 1:
                        ClickJueSeZuanShi(gameObject);
                        break;
                    case 2:
                        ClickJueSeTili(gameObject);
                        break;
                    case 3:
                        ClickJueSeClose(gameObject);
                        break;
                    case 4:
                        ClickJueSeSkill(gameObject);
                        break;
                    case 5:
                        ClickJueSeShow(gameObject);
                        break;
                    case 6:
                        ClickJueSeYijianMax(gameObject);
                        break;
                    case 7:
                        ClickJueSeLvUp(gameObject);
                        break;
                    case 8:
                        ClickJueSeBuy(gameObject);
                        break;
                    default:
                        break;
                }
            }
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                ClickJueSeClose(gameObject);
            }
        }
    }
    /// <summary>
    /// Returns from the character screen to the menu recorded in jueSeFromMenu. 0 goes to the
    /// function menu and restores jilu_btn_num; 1 goes to the pre-battle menu and restores
    /// jueSeFromBtnNum. Any other value leaves the screen open.
    /// </summary>
    public void ClickJueSeClose(GameObject go)
    {
        publicTime = 0;
        switch (jueSeFromMenu)
        {
            case 0:
                btn_num = jilu_btn_num;
                UIManager._instance.ShowJueSeMenu(false);
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
                break;
            case 1:
                btn_num = jueSeFromBtnNum;
                UIManager._instance.ShowJueSeMenu(false);
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIZhanQian;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Opens the confirm dialog with erCiLabel[0]. It first records origin code 3 in erCiFromNum
    /// and the current cursor in erCiFromBtnNum, then puts the cursor on the dialog's first button.
    /// </summary>
    public void ClickJueSeCoin(GameObject go)
    {
        publicTime = 0;
        erCiFromNum = 3;
        erCiFromBtnNum = btn_num;
        UIManager._instance.ShowErCiMenu(true, erCiLabel[0]);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
        btn_num = 0;
    }
    public void ClickJueSeZuanShi(GameObject go)
    {
        publicTime = 0;
        // Records this screen as the origin (liBaoFromMenu 1) so ClickLiBaoClose comes back to the
        // character screen at the same button. Pack 4 is then opened.
        liBaoFromBtnNum = btn_num;
        liBaoFromMenu = 1;
        UIValue.GetInstance().NowClickLiBao = 4;
        UIManager._instance.ShowLiBao(true);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;
        btn_num = 0;
    }
    /// <summary>
    /// Opens the confirm dialog with erCiLabel[1], recording origin code 4 and the current cursor
    /// first.
    /// </summary>
    public void ClickJueSeTili(GameObject go)
    {
        publicTime = 0;
        publicTime = 0;
        erCiFromNum = 4;
        erCiFromBtnNum = btn_num;
        UIManager._instance.ShowErCiMenu(true, erCiLabel[1]);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
        btn_num = 0;
    }
    /// <summary>
    /// Checks the shown character's level against the cap of 5. At the cap it shows a toast; below
    /// it, Addlv opens the confirm dialog. A NowShowPlayer outside 0-3 does nothing.
    /// </summary>
    public void ClickJueSeYijianMax(GameObject go)
    {
        publicTime = 0;
        if (UIValue.GetInstance().NowShowPlayer == 0)
        {
            if (UIValue.GetInstance().JueSe1Lv >= 5)
            {
                UIManager._instance.ShowTiSHi("已满级");
            }
            else
            {                
                Addlv();

            }
        }
        else if (UIValue.GetInstance().NowShowPlayer == 1)
        {
            if (UIValue.GetInstance().JueSe2Lv >= 5)
            {
                UIManager._instance.ShowTiSHi("已满级");
            }
            else
            {              
                Addlv();
            }
        }
        else if (UIValue.GetInstance().NowShowPlayer == 2)
        {
            if (UIValue.GetInstance().JueSe3Lv >= 5)
            {
                UIManager._instance.ShowTiSHi("已满级");
            }
            else
            {               
                Addlv();
            }
        }
        else if (UIValue.GetInstance().NowShowPlayer == 3)
        {
            if (UIValue.GetInstance().JueSe4Lv >= 5)
            {
                UIManager._instance.ShowTiSHi("已满级");
            }
            else
            {               
                Addlv();
            }
        }
    }
    /// <summary>
    /// Opens the confirm dialog with origin code 15. The dialog is first shown with erCiLabel[0],
    /// then shown again with erCiLabel[3] to [6] for characters 0 to 3, so for those characters the
    /// second label is the one left visible.
    /// </summary>
    void Addlv()
    {
        erCiFromNum = 15;
        erCiFromBtnNum = btn_num;
        UIManager._instance.ShowErCiMenu(true, erCiLabel[0]);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
        btn_num = 0;
        switch (UIValue.GetInstance().NowShowPlayer)
        {
            case 0:
                UIManager._instance.ShowErCiMenu(true, erCiLabel[3]);
                break;
            case 1:
                UIManager._instance.ShowErCiMenu(true, erCiLabel[4]);
                break;
            case 2:
                UIManager._instance.ShowErCiMenu(true, erCiLabel[5]);
                break;
            case 3:
                UIManager._instance.ShowErCiMenu(true, erCiLabel[6]);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Cycles the shown character forward through 0-3, wrapping 3 to 0, and then plays the
    /// character switch tween. The left arrow on index 5 maps here.
    /// </summary>
    public void ClickJueSeLeft(GameObject go)
    {
        publicTime = 0;
        if (UIValue.GetInstance().NowShowPlayer < 3)
        {
            UIValue.GetInstance().NowShowPlayer++;
        }
        else
        {
            UIValue.GetInstance().NowShowPlayer = 0;
        }
        UIManager._instance.ShowJueSeTween();
    }
    /// <summary>
    /// Cycles the shown character backward, wrapping 0 to 3, and then plays the switch tween.
    /// </summary>
    public void ClickJueSeRight(GameObject go)
    {
        publicTime = 0;
        if (UIValue.GetInstance().NowShowPlayer > 0)
        {
            UIValue.GetInstance().NowShowPlayer--;
        }
        else
        {
            UIValue.GetInstance().NowShowPlayer = 3;
        }
        UIManager._instance.ShowJueSeTween();
    }
    public void ClickJueSeSkill(GameObject go)
    {
        publicTime = 0;
        UIManager._instance.ShowSkillMenu(true);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UISkillMessage;
    }
    /// <summary>
    /// Main action for the shown character. Character 0 is always levelled up. Characters 1-3 are
    /// bought while their ownership flag (JueSe2 to JueSe4) is 0, and levelled up once owned. Both
    /// targets reset publicTime themselves.
    /// </summary>
    public void ClickJueSeShow(GameObject go)
    {
        switch (UIValue.GetInstance().NowShowPlayer)
        {
            case 0:
                ClickJueSeLvUp(gameObject);
                break;
            case 1:                
                if (UIValue.GetInstance().JueSe2 == 0)
                {                    
                    ClickJueSeBuy(gameObject);
                }
                else {                    
                    ClickJueSeLvUp(gameObject);
                }
                break;
            case 2:                
                if (UIValue.GetInstance().JueSe3 == 0)
                {                    
                    ClickJueSeBuy(gameObject);
                }
                else {                    
                    ClickJueSeLvUp(gameObject);
                }
                break;
            case 3:                
                if (UIValue.GetInstance().JueSe4 == 0)
                {                    
                    ClickJueSeBuy(gameObject);
                }
                else {                   
                    ClickJueSeLvUp(gameObject);
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Turns on the level-up animation object the first time. If it is already active, Reset is
    /// called on it instead.
    /// </summary>
    public void PlayLvUpAnim()
    {
        if (!lvUpAnim.gameObject.activeSelf)
        {
            lvUpAnim.gameObject.SetActive(true);
        }
        else {
            lvUpAnim.Reset();
        }
    }
    /// <summary>
    /// Levels up the shown character if coins allow, up to level 5. The cost grows with the current
    /// level. If coins are short, the coin pack screen opens with this screen recorded as the
    /// return target.
    /// </summary>
    public void ClickJueSeLvUp(GameObject go)
    {
        publicTime = 0;
        switch (UIValue.GetInstance().NowShowPlayer)
        {
            case 0:                
                if (UIValue.GetInstance().JueSe1Lv < 5)
                {
                    // Cost for character 0 is 2000 + (level - 1) * 10000. For example, level 1
                    // costs 2000 and level 4 costs 32000. The same sum is computed again for the
                    // subtraction, so it must match this check.
                    if (UIValue.GetInstance().AllCoin >= 2000 + (UIValue.GetInstance().JueSe1Lv - 1) * 10000)
                    {
                        UIValue.GetInstance().AllCoin -= 2000 + (UIValue.GetInstance().JueSe1Lv - 1) * 10000;
                        UIValue.GetInstance().JueSe1Lv++;
                        PlayLvUpAnim();
                        UIManager._instance.PlaySound(1);
                        // A successful level-up adds animation, sound and one to TaskFinishNum3.
                        // These steps run only after the coins are taken.
                        UIValue.GetInstance().TaskFinishNum3 += 1;
                    }
                    else
                    {
                        // erCiFromBtnNum has to be set before OpenLiBaoCoin, because that method
                        // copies it into liBaoFromBtnNum as the cursor to restore on close.
                        erCiFromBtnNum = btn_num;
                        OpenLiBaoCoin(1);
                    }
                }
                else
                {                    
                    UIManager._instance.ShowTiSHi("已满级");
                }
                break;
            case 1:
                
                if (UIValue.GetInstance().JueSe2Lv < 5)
                {
                    // Cost for character 1 is 3000 + (level - 1) * 20000. For example, level 3
                    // costs 43000.
                    if (UIValue.GetInstance().AllCoin >= 3000 + (UIValue.GetInstance().JueSe2Lv - 1) * 20000)
                    {
                        UIValue.GetInstance().AllCoin -= 3000 + (UIValue.GetInstance().JueSe2Lv - 1) * 20000;
                        UIValue.GetInstance().JueSe2Lv++;
                        PlayLvUpAnim();
                        UIManager._instance.PlaySound(1);
                        UIValue.GetInstance().TaskFinishNum3 += 1;
                    }
                    else
                    {
                        erCiFromBtnNum = btn_num;
                        OpenLiBaoCoin(1);
                    }
                }
                else
                {
                    
                    UIManager._instance.ShowTiSHi("已满级");
                }
                break;
            case 2:
                if (UIValue.GetInstance().JueSe3Lv < 5)
                {
                    // Cost for character 2 is 5000 + (level - 1) * 30000. For example, level 2
                    // costs 35000.
                    if (UIValue.GetInstance().AllCoin >= 5000 + (UIValue.GetInstance().JueSe3Lv - 1) * 30000)
                    {
                        UIValue.GetInstance().AllCoin -= 5000 + (UIValue.GetInstance().JueSe3Lv - 1) * 30000;
                        UIValue.GetInstance().JueSe3Lv++;
                        PlayLvUpAnim();
                        UIManager._instance.PlaySound(1);
                        UIValue.GetInstance().TaskFinishNum3 += 1;
                    }
                    else
                    {
                        erCiFromBtnNum = btn_num;
                        OpenLiBaoCoin(1);
                    }
                }
                else
                {
                    
                    UIManager._instance.ShowTiSHi("已满级");
                }
                break;
            case 3:
                
                if (UIValue.GetInstance().JueSe4Lv < 5)
                {
                    // Cost for character 3 is 9000 + (level - 1) * 40000. For example, level 4
                    // costs 129000.
                    if (UIValue.GetInstance().AllCoin >= 9000 + (UIValue.GetInstance().JueSe4Lv - 1) * 40000)
                    {
                        UIValue.GetInstance().AllCoin -= 9000 + (UIValue.GetInstance().JueSe4Lv - 1) * 40000;
                        UIValue.GetInstance().JueSe4Lv++;
                        PlayLvUpAnim();
                        UIManager._instance.PlaySound(1);
                        UIValue.GetInstance().TaskFinishNum3 += 1;
                    }
                    else
                    {
                        erCiFromBtnNum = btn_num;
                        OpenLiBaoCoin(1);
                    }
                }
                else
                {                
                    UIManager._instance.ShowTiSHi("已满级");
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Unlocks characters 1-3 for 499, 799 or 1099 diamonds. Character 0 has no purchase branch. If
    /// diamonds are short, pack 4 opens through OpenLiBao(1) and returns here on close.
    /// </summary>
    public void ClickJueSeBuy(GameObject go)
    {
        publicTime = 0;
        switch (UIValue.GetInstance().NowShowPlayer)
        {
            case 0:
                break;
            case 1:
                // On success the diamonds are taken and the ownership flag is set to 1. The reward
                // screen is then opened with lastToJiangli 4 as its return code, and the cursor is
                // set to 7, the level-up button.
                if (UIValue.GetInstance().AllZuanshi >= 499)
                {
                    UIValue.GetInstance().AllZuanshi -= 499;
                    UIValue.GetInstance().JueSe2 = 1;
                    lastToJiangli = 4;
                    UIManager._instance.ShowJiangli(true);
                    UIManager._instance.nowUIShow = UIManager.NowUIShow.UIShowJiangLi;
                    showJiangli.Mes = "角色奇奇";
                    showJiangli.ShowHuodeJueSe(1);
                    btn_num = 7;
                }
                else
                {
                    erCiFromBtnNum = btn_num;
                    OpenLiBao(1);
                }
                break;
            case 2:
                if (UIValue.GetInstance().AllZuanshi >= 799)
                {
                    UIValue.GetInstance().AllZuanshi -= 799;
                    UIValue.GetInstance().JueSe3 = 1;
                    lastToJiangli = 4;
                    UIManager._instance.ShowJiangli(true);
                    UIManager._instance.nowUIShow = UIManager.NowUIShow.UIShowJiangLi;
                    showJiangli.Mes = "角色宁宁";
                    showJiangli.ShowHuodeJueSe(2);
                    btn_num = 7;
                }
                else
                {
                    erCiFromBtnNum = btn_num;
                    OpenLiBao(1);
                }
                break;
            case 3:
                if (UIValue.GetInstance().AllZuanshi >= 1099)
                {
                    UIValue.GetInstance().AllZuanshi -= 1099;
                    UIValue.GetInstance().JueSe4 = 1;
                    lastToJiangli = 4;
                    UIManager._instance.ShowJiangli(true);
                    UIManager._instance.nowUIShow = UIManager.NowUIShow.UIShowJiangLi;
                    showJiangli.Mes = "角色伟栋";
                    showJiangli.ShowHuodeJueSe(3);
                    btn_num = 7;
                }
                else
                {
                    erCiFromBtnNum = btn_num;
                    OpenLiBao(1);
                }
                break;
            default:
                break;
        }
    }
    #endregion

    #region liBaoMenu
    /// <summary>
    /// Moves the cursor over the three gift pack buttons. Up or down jumps between 2 and the pair
    /// 0/1. Left or right toggles 0 and 1, and from 2 it returns to 0.
    /// </summary>
    void MoveForLiBao()
    {
        
        if (Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow))
        {
            switch (btn_num)
            {
                case 0:
                case 1:
                    btn_num = 2;
                    break;
                case 2:
                    btn_num = 0;
                    break;
                default:
                    break;
            }
        }
        if (Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.RightArrow))
        {
            switch (btn_num)
            {
                case 0:
                    btn_num = 1;
                    break;
                case 1:
                case 2:
                    btn_num = 0;
                    break;
                default:
                    break;
            }
        }
        // The highlight follows btn_num every frame, so btn_num must stay within liBaoBtnArrays
        // while this screen is active.
        mTra.position = liBaoBtnArrays[btn_num].transform.position;
    }
    /// <summary>
    /// Index 0 buys the pack. Indices 1 and 2 both close the screen, as does Escape.
    /// </summary>
    void ClicklibaoBtn()
    {
        if (publicTime > 0.5f)
        {
            if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.Keypad0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()))
            {
                switch (btn_num)
                {
                    case 0:
                        ClickLiBaoBuy(gameObject);
                        break;
                    case 1:
                    case 2:
                        ClickLiBaoClose(gameObject);
                        break;
                    default:
                        break;
                }
            }
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                ClickLiBaoClose(gameObject);
            }
        }
    }
    /// <summary>
    /// Opens the purchase confirm dialog for the pack in NowClickLiBao and records the matching
    /// buyType. Packs 1-3 can only be bought once and are blocked by DataJueSe2 to DataJueSe4 being
    /// nonzero. Packs 4 and 5 have no such check.
    /// </summary>
    public void ClickLiBaoBuy(GameObject go)
    {       
        publicTime = 0;

        // The origin code 31 and saved cursor are written before the switch, so they change even
        // when the one-time pack check only shows a toast.
        erCiFromNum = 31;
        erCiFromBtnNum = btn_num;
        switch (UIValue.GetInstance().NowClickLiBao)
        {
            case 1:
                if (UIValue.GetInstance().DataJueSe2 == 0)
                {
                    UIManager._instance.ShowErCiMenu(true, erCiLabel[13]);
                    buyType = BuyType.buy1;
                    UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
                    btn_num = 0;
                }
                else
                {
                    UIManager._instance.ShowTiSHi("已购买过该礼包");
                }
                break;
            case 2:
                if (UIValue.GetInstance().DataJueSe3 == 0)
                {
                    UIManager._instance.ShowErCiMenu(true, erCiLabel[14]);
                    buyType = BuyType.buy2;
                    UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
                    btn_num = 0;
                }
                else
                {
                    UIManager._instance.ShowTiSHi("已购买过该礼包");
                }
                break;
            case 3:
                if (UIValue.GetInstance().DataJueSe4 == 0)
                {
                    UIManager._instance.ShowErCiMenu(true, erCiLabel[15]);
                    buyType = BuyType.buy3;
                    UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
                    btn_num = 0;
                }
                else
                {
                    UIManager._instance.ShowTiSHi("已购买过该礼包");
                }
                break;
            case 4:
                UIManager._instance.ShowErCiMenu(true, erCiLabel[16]);
                buyType = BuyType.buy4;
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
                btn_num = 0;
                break;
            case 5:
                UIManager._instance.ShowErCiMenu(true, erCiLabel[17]);
                buyType = BuyType.buy5;
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
                btn_num = 0;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Closes the pack screen and goes back to the screen coded in liBaoFromMenu (0-9). Code 0
    /// restores jilu_btn_num, code 8 always puts the cursor on 18, and the others restore
    /// liBaoFromBtnNum. Any other code leaves the pack screen open.
    /// </summary>
    public void ClickLiBaoClose(GameObject go)
    {
        publicTime = 0;
        switch (liBaoFromMenu)
        {
            case 0:
                UIManager._instance.ShowLiBao(false);
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
                btn_num = jilu_btn_num;
                break;
            case 1:
                UIManager._instance.ShowLiBao(false);
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIJueSe;
                btn_num = liBaoFromBtnNum;
                break;
            case 2:
                UIManager._instance.ShowLiBao(false);
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIFriend;
                btn_num = liBaoFromBtnNum;
                break;
            case 3:
                UIManager._instance.ShowLiBao(false);
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UILucky;
                btn_num = liBaoFromBtnNum;
                break;
            case 4:
                UIManager._instance.ShowLiBao(false);
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIStore;
                btn_num = liBaoFromBtnNum;
                break;
            case 5:
                UIManager._instance.ShowLiBao(false);
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIWuJin;
                btn_num = liBaoFromBtnNum;
                break;
            case 6:
                UIManager._instance.ShowLiBao(false);
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIZhanQian;
                btn_num = liBaoFromBtnNum;
                break;
            case 7:
                UIManager._instance.ShowLiBao(false);
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIWinOrLose;
                btn_num = liBaoFromBtnNum;
                break;
            case 8:
                UIManager._instance.ShowLiBao(false);
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;
                btn_num = 18;
                break;
            case 9:
                UIManager._instance.ShowLiBao(false);
                UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;
                btn_num = liBaoFromBtnNum;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Pack purchases confirmed through the dialog are forwarded to BuyWithMoneny.
    /// </summary>
    void BuyLiBao()
    {
        BuyWithMoneny();
    }    
    #endregion
    #region erCiMenu
    /// <summary>
    /// Any arrow key toggles the dialog cursor between its two buttons, 0 and 1.
    /// </summary>
    void MoveForErCi()
    {
        if (Input.GetKeyUp(KeyCode.UpArrow) ||Input.GetKeyUp(KeyCode.LeftArrow)|| Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.RightArrow))
        {
            if (btn_num == 0)
            {
                btn_num = 1;
            }
            else if (btn_num == 1)
            {
                btn_num = 0;
            }
        }
        mTra.position = erCibtnArrays[btn_num].transform.position;
    }
    /// <summary>
    /// Index 0 confirms with ClickErCiOK and index 1 cancels. Escape also cancels.
    /// </summary>
    void ClickErCiBtn()
    {
        if (publicTime > 0.5f)
        {
            if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.Keypad0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()))
            {
                switch (btn_num)
                {
                    case 0:
                        ClickErCiOK(gameObject);
                        break;
                    case 1:
                        ClickErCiClose(gameObject);
                        break;
                    default:
                        break;
                }
            }
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                ClickErCiClose(gameObject);
            }
        }
    }

    /// <summary>
    /// Opens pack 5 and records the return menu code and cursor for ClickLiBaoClose. The cursor is
    /// read from erCiFromBtnNum, so callers must set that field first.
    /// </summary>
    void OpenLiBaoCoin(int _toLibao)
    {
        liBaoFromMenu = _toLibao;
        liBaoFromBtnNum = erCiFromBtnNum;
        UIValue.GetInstance().NowClickLiBao = 5;
        UIManager._instance.ShowLiBao(true);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;
        btn_num = 0;
    }
    /// <summary>
    /// Same as OpenLiBaoCoin, but opens pack 4.
    /// </summary>
    void OpenLiBao(int _toLibao)
    {
        liBaoFromMenu = _toLibao;
        liBaoFromBtnNum = erCiFromBtnNum;
        UIValue.GetInstance().NowClickLiBao = 4;
        UIManager._instance.ShowLiBao(true);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;
        btn_num = 0;
    }
    /// <summary>
    /// Trades 50 diamonds for 10000 coins. If diamonds are short, pack 4 opens, returning to the
    /// menu given by _toLiBao.
    /// </summary>
    void BuyCoin(int _toLiBao)
    {
        if (UIValue.GetInstance().AllZuanshi >= 50)
        {
            UIValue.GetInstance().AllZuanshi -= 50;
            UIValue.GetInstance().AllCoin += 10000;
            UIManager._instance.ShowTiSHi("获得金币10000");
        }
        else
        {
            erCiFromBtnNum = btn_num;
            OpenLiBao(_toLiBao);
        }
    }
    /// <summary>
    /// Trades diamonds for 50 stamina. Without VIP the price is a flat 20. With VIP the price is
    /// scaled by column 6 of the VIP level's row in TequanAddArrays. Short diamonds open pack 4.
    /// </summary>
    void BuyTili(int _toLiBao)
    {
        if (UIValue.GetInstance().VipNum == 0)
        {
            if (UIValue.GetInstance().AllZuanshi >= 20)
            {
                UIValue.GetInstance().AllZuanshi -= 20;
                UIValue.GetInstance().NowTili += 50;
                UIManager._instance.ShowTiSHi("获得体力50");
            }
            else
            {
                erCiFromBtnNum = btn_num;
                OpenLiBao(_toLiBao);
            }
        }
        else
        {
            // The price is 20 times the table entry, divided by 10. For example, an entry of 8
            // gives 160 / 10 = 16 diamonds. The row index VipLv - 1 needs VipLv to be at least 1
            // on this path.
            if (UIValue.GetInstance().AllZuanshi >= 20 * UIValue.GetInstance().TequanAddArrays[UIValue.GetInstance().VipLv - 1, 6] / 10)
            {
                UIValue.GetInstance().AllZuanshi -= 20 * UIValue.GetInstance().TequanAddArrays[UIValue.GetInstance().VipLv - 1, 6] / 10;
                UIValue.GetInstance().NowTili += 50;
                UIManager._instance.ShowTiSHi("获得体力50");
            }
            else
            {
                erCiFromBtnNum = btn_num;
                OpenLiBao(_toLiBao);
            }

        }
    }
    #endregion
}
