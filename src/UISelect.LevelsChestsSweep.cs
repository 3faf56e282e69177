/*
 * Handles the level-select screen of UISelect: choosing a level, claiming chapter chest coins, and
 * driving the level-info panel from keys or a joystick. A level click checks the mode (normal or
 * challenge), unlock progress, stamina and once-only bonus flags, all held in the UIValue
 * singleton, and then opens the NPC dialog, the level-info panel or a hint. The panel's Enter,
 * Sweep and Close buttons are picked through btn_num, the focus index shared by every handler
 * here, and mTra is placed on the selected button. ClickLevel saves btn_num in btnToMessage before
 * JinRu changes it, so closing the panel can put focus back on the level. Every click handler sets
 * publicTime to 0, and ClickLevelMessageBtn ignores input until it exceeds 0.5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class UISelect : MonoBehaviour
{
    /// 点击关卡按钮
    /// // _level 为关卡
    private void ClickLevel(int _level)
    {
        // Restarts the input delay so the key press that made this click cannot also fire a button
        // on whatever panel opens next.
        publicTime = 0;
        // Saves the focused level button before JinRu or ShowBuTili overwrite btn_num.
        // ClickLevelMessClose reads it back to return focus here.
        btnToMessage = btn_num;
        // Stored before any branching because JinRu, MoveForLevelMessage and the sweep checks all
        // read ClickLevel instead of taking the level as a parameter.
        UIValue.GetInstance().ClickLevel = _level;
        // IsPuTongLevel is set by ClickXuanGuanPuTong and ClickXuanGuanTiaoZhan. It decides
        // whether progress comes from PuTongLevel and the PuTong_* flags, or from TiaoZhanLevel
        // and the TiaoZhan_* flags.
        if (UIValue.GetInstance().IsPuTongLevel)
        {
            // Set on every path of the normal branch, including refused clicks, so the game type
            // always follows the mode that was last clicked.
            GameManager.GetInstance().GetGameType = GameManager.GameType.Level;
            // Levels 1 to 30 are the main chain, unlocked by progress. Levels 31 to 40 are bonus
            // levels handled one by one in the switch below.
            if (_level <= 30)
            {
                // A level is open once progress has reached it. For example, with PuTongLevel = 5,
                // levels 1 to 5 pass and level 6 falls through to the debug or CantJinRu branch.
                if (UIValue.GetInstance().PuTongLevel >= _level)
                {
                    // Only at least 1 stamina is required here. Nothing is deducted on this path.
                    if (UIValue.GetInstance().NowTili >= 1)
                    {
                        // The level equal to the progress value is the newest unlocked one and
                        // opens the NPC dialog. With PuTongLevel = 5, clicking 5 shows the dialog
                        // and clicking 3 goes straight to JinRu. mTra is moved to y = -10, keeping
                        // its x and z.
                        if (UIValue.GetInstance().PuTongLevel == _level)
                        {
                            UIManager._instance.ShowNpcTalk(true);
                            UIManager._instance.nowUIShow = UIManager.NowUIShow.UINPCtalk;
                            mTra.position = new Vector3(mTra.position.x, -10, mTra.position.z);
                        }
                        else
                        {
                            // An already-cleared level skips the dialog and opens the level-info
                            // panel directly.
                            JinRu();
                        }
                    }
                    else
                    {
                        // Shows the low-stamina hint, then opens the confirmation menu through
                        // ShowBuTili, which also moves focus to button 0.
                        UIManager._instance.ShowTiSHi("体力不足");
                        ShowBuTili();
                    }
                }
                else if(UIValue.GetInstance().IsDeBug)
                {
                    // With IsDeBug set, a level beyond progress is treated like the newest one. It
                    // still needs stamina and always opens the NPC dialog, never JinRu.
                    if (UIValue.GetInstance().NowTili >= 1)
                    {
                        UIManager._instance.ShowNpcTalk(true);
                        UIManager._instance.nowUIShow = UIManager.NowUIShow.UINPCtalk;
                        mTra.position = new Vector3(mTra.position.x, -10, mTra.position.z);
                    }
                    else
                    {
                        UIManager._instance.ShowTiSHi("体力不足");
                        ShowBuTili();
                    }
                }
                else
                {
                    // Reached only when the level is beyond progress and debug is off.
                    CantJinRu();
                }
            }
            else
            {
                // Bonus levels come in pairs, two per chapter (31/32 through 39/40). A flag of 0
                // lets the level be entered and any other value shows the "already challenged"
                // hint. No stamina is checked for these levels.
                switch (_level)
                {
                    //31
                    case 31:
                        // Level 31 has no progress requirement, only its own flag.
                        if (UIValue.GetInstance().PuTong_level1_1 == 0)
                        {
                            JinRu();
                        }
                        else
                        {
                            TiaoZhanGuo();
                        }
                        break;
                    //32
                    case 32:
                        if (UIValue.GetInstance().PuTong_level1_2 == 0)
                        {
                            JinRu();
                        }
                        else
                        {
                            TiaoZhanGuo();
                        }
                        break;
                    //33
                    case 33:
                        // The first level of each later pair also needs main-chain progress: 7,
                        // 13, 19 and 25 for levels 33, 35, 37 and 39, rising by 6 per pair. For
                        // example, with PuTongLevel = 8 and PuTong_level2_1 = 0, level 33 opens.
                        // With PuTongLevel = 6 the chapter hint is shown instead.
                        if (UIValue.GetInstance().PuTongLevel >= 7)
                        {
                            if (UIValue.GetInstance().PuTong_level2_1 == 0)
                            {
                                JinRu();
                            }
                            else
                            {
                                TiaoZhanGuo();
                            }
                        }
                        else
                        {
                            // The flag is not read when the gate fails, so the chapter hint wins
                            // over the "already challenged" hint.
                            UIManager._instance.ShowTiSHi("请先通关上一章节");
                        }
                        break;
                    //34
                    case 34:
                        // Even-numbered bonus levels (34, 36, 38, 40) check only their flag, not
                        // the progress gate of their pair.
                        if (UIValue.GetInstance().PuTong_level2_2 == 0)
                        {
                            JinRu();
                        }
                        else
                        {
                            TiaoZhanGuo();
                        }
                        break;
                    //35
                    case 35:
                        if (UIValue.GetInstance().PuTongLevel >= 13)
                        {
                            if (UIValue.GetInstance().PuTong_level3_1 == 0)
                            {
                                JinRu();
                            }
                            else
                            {
                                TiaoZhanGuo();
                            }
                        }
                        else
                        {
                            UIManager._instance.ShowTiSHi("请先通关上一章节");
                        }
                        break;
                    //36
                    case 36:
                        if (UIValue.GetInstance().PuTong_level3_2 == 0)
                        {
                            JinRu();
                        }
                        else
                        {
                            TiaoZhanGuo();
                        }
                        break;
                    //37
                    case 37:
                        if (UIValue.GetInstance().PuTongLevel >= 19)
                        {
                            if (UIValue.GetInstance().PuTong_level4_1 == 0)
                            {
                                JinRu();
                            }
                            else
                            {
                                TiaoZhanGuo();
                            }
                        }
                        else
                        {
                            UIManager._instance.ShowTiSHi("请先通关上一章节");
                        }
                        break;
                    //38
                    case 38:
                        if (UIValue.GetInstance().PuTong_level4_2 == 0)
                        {
                            JinRu();
                        }
                        else
                        {
                            TiaoZhanGuo();
                        }
                        break;
                    //39
                    case 39:
                        if (UIValue.GetInstance().PuTongLevel >= 25)
                        {
                            if (UIValue.GetInstance().PuTong_level5_1 == 0)
                            {
                                JinRu();
                            }
                            else
                            {
                                TiaoZhanGuo();
                            }
                        }
                        else
                        {
                            UIManager._instance.ShowTiSHi("请先通关上一章节");
                        }
                        break;
                    //40
                    case 40:
                        if (UIValue.GetInstance().PuTong_level5_2 == 0)
                        {
                            JinRu();
                        }
                        else
                        {
                            TiaoZhanGuo();
                        }
                        break;
                    // Levels above 40 do nothing here, but GameManager.Level is still set below.
                    default:
                        break;
                }
            }
        }
        else
        {
            // Challenge mode repeats the normal branch exactly, but reads TiaoZhanLevel and the
            // TiaoZhan_* flags, so the two modes keep separate progress.
            GameManager.GetInstance().GetGameType = GameManager.GameType.Level_Challenge;
            if (_level <= 30)
            {
                // Same unlock rule as normal mode. With TiaoZhanLevel = 10, levels 1 to 10 are
                // open, 10 gets the NPC dialog, and 1 to 9 go to JinRu.
                if (UIValue.GetInstance().TiaoZhanLevel >= _level)
                {
                    if (UIValue.GetInstance().NowTili >= 1)
                    {
                        if (UIValue.GetInstance().TiaoZhanLevel == _level)
                        {
                            UIManager._instance.ShowNpcTalk(true);
                            UIManager._instance.nowUIShow = UIManager.NowUIShow.UINPCtalk;
                            mTra.position = new Vector3(mTra.position.x, -10, mTra.position.z);
                        }
                        else
                        {
                            JinRu();
                        }
                    }
                    else
                    {
                        UIManager._instance.ShowTiSHi("体力不足");
                        ShowBuTili();
                    }
                }
                else if (UIValue.GetInstance().IsDeBug)
                {
                    // The debug bypass mirrors the normal branch and always opens the NPC dialog
                    // when stamina allows.
                    if (UIValue.GetInstance().NowTili >= 1)
                    {
                        UIManager._instance.ShowNpcTalk(true);
                        UIManager._instance.nowUIShow = UIManager.NowUIShow.UINPCtalk;
                        mTra.position = new Vector3(mTra.position.x, -10, mTra.position.z);
                    }
                    else
                    {
                        UIManager._instance.ShowTiSHi("体力不足");
                        ShowBuTili();
                    }
                }
                else
                {
                    CantJinRu();
                }
            }
            else
            {
                // Uses the same pairs and gates as normal mode. For example, with TiaoZhanLevel =
                // 19, level 37 checks TiaoZhan_level4_1. With 18 it shows the chapter hint.
                switch (_level)
                {
                    //31
                    case 31:
                        if (UIValue.GetInstance().TiaoZhan_level1_1 == 0)
                        {
                            JinRu();
                        }
                        else
                        {
                            TiaoZhanGuo();
                        }
                        break;
                    //32
                    case 32:
                        if (UIValue.GetInstance().TiaoZhan_level1_2 == 0)
                        {
                            JinRu();
                        }
                        else
                        {
                            TiaoZhanGuo();
                        }
                        break;
                    //33
                    case 33:
                        // Same threshold of 7 as normal mode, but compared against challenge
                        // progress.
                        if (UIValue.GetInstance().TiaoZhanLevel >= 7)
                        {
                            if (UIValue.GetInstance().TiaoZhan_level2_1 == 0)
                            {
                                JinRu();
                            }
                            else
                            {
                                TiaoZhanGuo();
                            }
                        }
                        else
                        {
                            UIManager._instance.ShowTiSHi("请先通关上一章节");
                        }
                        break;
                    //34
                    case 34:
                        if (UIValue.GetInstance().TiaoZhan_level2_2 == 0)
                        {
                            JinRu();
                        }
                        else
                        {
                            TiaoZhanGuo();
                        }
                        break;
                    //35
                    case 35:
                        if (UIValue.GetInstance().TiaoZhanLevel >= 13)
                        {
                            if (UIValue.GetInstance().TiaoZhan_level3_1 == 0)
                            {
                                JinRu();
                            }
                            else
                            {
                                TiaoZhanGuo();
                            }
                        }
                        else
                        {
                            UIManager._instance.ShowTiSHi("请先通关上一章节");
                        }
                        break;
                    //36
                    case 36:
                        if (UIValue.GetInstance().TiaoZhan_level3_2 == 0)
                        {
                            JinRu();
                        }
                        else
                        {
                            TiaoZhanGuo();
                        }
                        break;
                    //37
                    case 37:
                        if (UIValue.GetInstance().TiaoZhanLevel >= 19)
                        {
                            if (UIValue.GetInstance().TiaoZhan_level4_1 == 0)
                            {
                                JinRu();
                            }
                            else
                            {
                                TiaoZhanGuo();
                            }
                        }
                        else
                        {
                            UIManager._instance.ShowTiSHi("请先通关上一章节");
                        }
                        break;
                    //38
                    case 38:
                        if (UIValue.GetInstance().TiaoZhan_level4_2 == 0)
                        {
                            JinRu();
                        }
                        else
                        {
                            TiaoZhanGuo();
                        }
                        break;
                    //39
                    case 39:
                        if (UIValue.GetInstance().TiaoZhanLevel >= 25)
                        {
                            if (UIValue.GetInstance().TiaoZhan_level5_1 == 0)
                            {
                                JinRu();
                            }
                            else
                            {
                                TiaoZhanGuo();
                            }
                        }
                        else
                        {
                            UIManager._instance.ShowTiSHi("请先通关上一章节");
                        }
                        break;
                    //40
                    case 40:
                        if (UIValue.GetInstance().TiaoZhan_level5_2 == 0)
                        {
                            JinRu();
                        }
                        else
                        {
                            TiaoZhanGuo();
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        // Runs on every path, including refused clicks and levels above 40, so GameManager.Level
        // always holds the last clicked level.
        GameManager.GetInstance().Level = UIValue.GetInstance().ClickLevel;
    }
    private void ShowBuTili()
    {
        // erCiFromNum and erCiFromBtnNum are set before the menu opens so the second-level menu
        // can tell where it came from. btn_num must be copied here before it is reset to 0 below.
        erCiFromNum = 25;
        erCiFromBtnNum = btn_num;
        // erCiLabel[1] is the label passed to the confirmation menu, so erCiLabel needs at least
        // two entries.
        UIManager._instance.ShowErCiMenu(true, erCiLabel[1]);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UIErCi;
        // Moves focus to the menu's first button. The level-select focus survives only in
        // erCiFromBtnNum.
        btn_num = 0;
    }
    /// 进入关卡
    public void JinRu()
    {
        // Opens the level-info panel and makes it the current UI, so its key handlers take over
        // from the level grid.
        UIManager._instance.ShowLevelMessage(true);//UI进入
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UILevelMessage;
        // Starting focus depends on the level range. Levels 1 to 30 start on button 0 and bonus
        // levels on button 2. MoveForLevelMessage uses the same split (ClickLevel < 31), so bonus
        // levels only move between buttons 2 and 3.
        if (UIValue.GetInstance().ClickLevel <= 30)
        {
            btn_num = 0;
        }
        else
        {
            btn_num = 2;
        }
    }
    /// 已挑战过
    private void TiaoZhanGuo()
    {
        // Shown for a bonus level whose flag is not 0. No panel opens and btn_num keeps the
        // level's button.
        UIManager._instance.ShowTiSHi("明天再来挑战吧");
    }
    /// 不能进入
    private void CantJinRu()
    {
        // Shown for a main-chain level beyond current progress when debug is off.
        UIManager._instance.ShowTiSHi(" 请先通过上一关");
    }
    /// 普通关卡
    private void ClickXuanGuanPuTong()
    {
        // Only switches the mode flag. Later level clicks, chest claims and sweeps read it to
        // choose normal or challenge data.
        publicTime = 0;
        UIValue.GetInstance().IsPuTongLevel = true;
    }
    /// 挑战关卡
    private void ClickXuanGuanTiaoZhan()
    {
        // Sets challenge mode. Like the normal toggle, it refreshes no other state.
        publicTime = 0;
        UIValue.GetInstance().IsPuTongLevel = false;
    }
    /// 进入商店
    private void ClickXuanGuanStore()
    {
        publicTime = 0;
        // The focused button is saved before btn_num is reset to 0, so the store can return focus.
        // storeForMenu = 1 tells the store which menu opened it.
        storeFromBtnNum = btn_num;
        storeForMenu = 1;
        UIManager._instance.ShowStore(true);//UI进入
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UIStore;
        btn_num = 0;
    }
    /// <summary>
    /// Shared by all chest handlers. It shows the coin hint built from _num and adds the same
    /// amount to AllCoin, with no check on the value.
    /// </summary>
    private void ShowBoxJiangli1(int _num)
    {
        UIManager._instance.ShowTiSHi("获得：金币X" + _num);
        UIValue.GetInstance().AllCoin += _num;
    }
    /// 无尽宝箱1
    private void ClickXuanGuanBox1()
    {
        // Each chest has three states per chapter and mode. 0 means not enough stars, 1 means
        // claimable, and 2 means claimed. Any other value shows nothing.
        publicTime = 0;
        if (UIValue.GetInstance().IsPuTongLevel)//普通
        {
            // NowZhangJie picks the chapter's chest, 1 to 5. Any other chapter value ignores the
            // click.
            switch (xuanGuanMenu.NowZhangJie)
            {
                case 1:
                    if (UIValue.GetInstance().PuTong_box1_1 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().PuTong_box1_1 == 1)
                    {
                        // The state is set to 2 before coins are granted, so a second press shows
                        // the "already claimed" hint instead of paying twice. Chest 1 pays 1000
                        // coins in every chapter.
                        UIValue.GetInstance().PuTong_box1_1 = 2;
                        ShowBoxJiangli1(1000);
                    }
                    else if (UIValue.GetInstance().PuTong_box1_1 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 2:
                    if (UIValue.GetInstance().PuTong_box2_1 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().PuTong_box2_1 == 1)
                    {
                        UIValue.GetInstance().PuTong_box2_1 = 2;
                        ShowBoxJiangli1(1000);
                    }
                    else if (UIValue.GetInstance().PuTong_box2_1 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 3:
                    if (UIValue.GetInstance().PuTong_box3_1 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().PuTong_box3_1 == 1)
                    {
                        UIValue.GetInstance().PuTong_box3_1 = 2;
                        ShowBoxJiangli1(1000);
                    }
                    else if (UIValue.GetInstance().PuTong_box3_1 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 4:
                    if (UIValue.GetInstance().PuTong_box4_1 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().PuTong_box4_1 == 1)
                    {
                        UIValue.GetInstance().PuTong_box4_1 = 2;
                        ShowBoxJiangli1(1000);
                    }
                    else if (UIValue.GetInstance().PuTong_box4_1 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 5:
                    if (UIValue.GetInstance().PuTong_box5_1 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().PuTong_box5_1 == 1)
                    {
                        UIValue.GetInstance().PuTong_box5_1 = 2;
                        ShowBoxJiangli1(1000);
                    }
                    else if (UIValue.GetInstance().PuTong_box5_1 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                default:
                    break;
            }
        }
        else
        {
            // Challenge chests use separate TiaoZhan_box* states with the same 0/1/2 rules and
            // payouts, so each mode's chest is claimed once on its own.
            switch (xuanGuanMenu.NowZhangJie)
            {
                case 1:
                    if (UIValue.GetInstance().TiaoZhan_box1_1 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box1_1 == 1)
                    {
                        UIValue.GetInstance().TiaoZhan_box1_1 = 2;
                        ShowBoxJiangli1(1000);
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box1_1 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 2:
                    if (UIValue.GetInstance().TiaoZhan_box2_1 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box2_1 == 1)
                    {
                        UIValue.GetInstance().TiaoZhan_box2_1 = 2;
                        ShowBoxJiangli1(1000);
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box2_1 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 3:
                    if (UIValue.GetInstance().TiaoZhan_box3_1 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box3_1 == 1)
                    {
                        UIValue.GetInstance().TiaoZhan_box3_1 = 2;
                        ShowBoxJiangli1(1000);
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box3_1 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 4:
                    if (UIValue.GetInstance().TiaoZhan_box4_1 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box4_1 == 1)
                    {
                        UIValue.GetInstance().TiaoZhan_box4_1 = 2;
                        ShowBoxJiangli1(1000);
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box4_1 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 5:
                    if (UIValue.GetInstance().TiaoZhan_box5_1 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box5_1 == 1)
                    {
                        UIValue.GetInstance().TiaoZhan_box5_1 = 2;
                        ShowBoxJiangli1(1000);
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box5_1 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                default:
                    break;
            }
        }
    }
    /// 无尽宝箱2
    private void ClickXuanGuanBox2()
    {
        // Same state rules as chest 1, but reads the *_2 fields and pays 2000 coins.
        publicTime = 0;
        if (UIValue.GetInstance().IsPuTongLevel)//普通
        {
            switch (xuanGuanMenu.NowZhangJie)
            {
                case 1:
                    if (UIValue.GetInstance().PuTong_box1_2 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().PuTong_box1_2 == 1)
                    {
                        // Marked claimed before payout, so it can only pay once. For example,
                        // PuTong_box1_2 goes from 1 to 2 and AllCoin rises by 2000.
                        UIValue.GetInstance().PuTong_box1_2 = 2;
                        ShowBoxJiangli1(2000);
                    }
                    else if (UIValue.GetInstance().PuTong_box1_2 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 2:
                    if (UIValue.GetInstance().PuTong_box2_2 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().PuTong_box2_2 == 1)
                    {
                        UIValue.GetInstance().PuTong_box2_2 = 2;
                        ShowBoxJiangli1(2000);
                    }
                    else if (UIValue.GetInstance().PuTong_box2_2 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 3:
                    if (UIValue.GetInstance().PuTong_box3_2 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().PuTong_box3_2 == 1)
                    {
                        UIValue.GetInstance().PuTong_box3_2 = 2;
                        ShowBoxJiangli1(2000);
                    }
                    else if (UIValue.GetInstance().PuTong_box3_2 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 4:
                    if (UIValue.GetInstance().PuTong_box4_2 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().PuTong_box4_2 == 1)
                    {
                        UIValue.GetInstance().PuTong_box4_2 = 2;
                        ShowBoxJiangli1(2000);
                    }
                    else if (UIValue.GetInstance().PuTong_box4_2 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 5:
                    if (UIValue.GetInstance().PuTong_box5_2 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().PuTong_box5_2 == 1)
                    {
                        UIValue.GetInstance().PuTong_box5_2 = 2;
                        ShowBoxJiangli1(2000);
                    }
                    else if (UIValue.GetInstance().PuTong_box5_2 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                default:
                    break;
            }
        }
        else
        {
            switch (xuanGuanMenu.NowZhangJie)
            {
                case 1:
                    if (UIValue.GetInstance().TiaoZhan_box1_2 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box1_2 == 1)
                    {
                        UIValue.GetInstance().TiaoZhan_box1_2 = 2;
                        ShowBoxJiangli1(2000);
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box1_2 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 2:
                    if (UIValue.GetInstance().TiaoZhan_box2_2 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box2_2 == 1)
                    {
                        UIValue.GetInstance().TiaoZhan_box2_2 = 2;
                        ShowBoxJiangli1(2000);
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box2_2 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 3:
                    if (UIValue.GetInstance().TiaoZhan_box3_2 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box3_2 == 1)
                    {
                        UIValue.GetInstance().TiaoZhan_box3_2 = 2;
                        ShowBoxJiangli1(2000);
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box3_2 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 4:
                    if (UIValue.GetInstance().TiaoZhan_box4_2 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box4_2 == 1)
                    {
                        UIValue.GetInstance().TiaoZhan_box4_2 = 2;
                        ShowBoxJiangli1(2000);
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box4_2 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 5:
                    if (UIValue.GetInstance().TiaoZhan_box5_2 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box5_2 == 1)
                    {
                        UIValue.GetInstance().TiaoZhan_box5_2 = 2;
                        ShowBoxJiangli1(2000);
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box5_2 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                default:
                    break;
            }
        }
    }
    /// 无尽宝箱3
    private void ClickXuanGuanBox3()
    {
        // Third chest of each chapter. It reads the *_3 fields and pays 3000 coins, with the same
        // 0/1/2 states.
        publicTime = 0;

        if (UIValue.GetInstance().IsPuTongLevel)//普通
        {
            switch (xuanGuanMenu.NowZhangJie)
            {
                case 1:
                    if (UIValue.GetInstance().PuTong_box1_3 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().PuTong_box1_3 == 1)
                    {
                        // For example, when chapter 1's third chest is claimable, PuTong_box1_3
                        // becomes 2 and AllCoin rises by 3000.
                        UIValue.GetInstance().PuTong_box1_3 = 2;
                        ShowBoxJiangli1(3000);
                    }
                    else if (UIValue.GetInstance().PuTong_box1_3 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 2:
                    if (UIValue.GetInstance().PuTong_box2_3 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().PuTong_box2_3 == 1)
                    {
                        UIValue.GetInstance().PuTong_box2_3 = 2;
                        ShowBoxJiangli1(3000);
                    }
                    else if (UIValue.GetInstance().PuTong_box2_3 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 3:
                    if (UIValue.GetInstance().PuTong_box3_3 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().PuTong_box3_3 == 1)
                    {
                        UIValue.GetInstance().PuTong_box3_3 = 2;
                        ShowBoxJiangli1(3000);
                    }
                    else if (UIValue.GetInstance().PuTong_box3_3 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 4:
                    if (UIValue.GetInstance().PuTong_box4_3 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().PuTong_box4_3 == 1)
                    {
                        UIValue.GetInstance().PuTong_box4_3 = 2;
                        ShowBoxJiangli1(3000);
                    }
                    else if (UIValue.GetInstance().PuTong_box4_3 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 5:
                    if (UIValue.GetInstance().PuTong_box5_3 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().PuTong_box5_3 == 1)
                    {
                        UIValue.GetInstance().PuTong_box5_3 = 2;
                        ShowBoxJiangli1(3000);
                    }
                    else if (UIValue.GetInstance().PuTong_box5_3 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                default:
                    break;
            }
        }
        else
        {
            switch (xuanGuanMenu.NowZhangJie)
            {
                case 1:
                    if (UIValue.GetInstance().TiaoZhan_box1_3 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box1_3 == 1)
                    {
                        UIValue.GetInstance().TiaoZhan_box1_3 = 2;
                        ShowBoxJiangli1(3000);
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box1_3 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 2:
                    if (UIValue.GetInstance().TiaoZhan_box2_3 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box2_3 == 1)
                    {
                        UIValue.GetInstance().TiaoZhan_box2_3 = 2;
                        ShowBoxJiangli1(3000);
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box2_3 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 3:
                    if (UIValue.GetInstance().TiaoZhan_box3_3 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box3_3 == 1)
                    {
                        UIValue.GetInstance().TiaoZhan_box3_3 = 2;
                        ShowBoxJiangli1(3000);
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box3_3 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 4:
                    if (UIValue.GetInstance().TiaoZhan_box4_3 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box4_3 == 1)
                    {
                        UIValue.GetInstance().TiaoZhan_box4_3 = 2;
                        ShowBoxJiangli1(3000);
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box4_3 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                case 5:
                    if (UIValue.GetInstance().TiaoZhan_box5_3 == 0)
                    {
                        UIManager._instance.ShowTiSHi("星星不足");
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box5_3 == 1)
                    {
                        UIValue.GetInstance().TiaoZhan_box5_3 = 2;
                        ShowBoxJiangli1(3000);
                    }
                    else if (UIValue.GetInstance().TiaoZhan_box5_3 == 2)
                    {
                        UIManager._instance.ShowTiSHi("已领取奖励");
                    }
                    break;
                default:
                    break;
            }
        }
    }

    ///以下是取代鼠标操作方式—LevelMessageBtn
    private void MoveForLevelMessage()
    {
        // Runs on key release, not key hold, so each press moves focus one step. The panel has a
        // row of 0 and 1 (Enter and Sweep for levels 1 to 30), button 2 (Enter for bonus levels),
        // and button 3 (Close).
        if (Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow))
        {
            switch (btn_num)
            {
                case 0:
                case 1:
                case 2:
                    // Up or Down from any row button jumps to Close. From Close it returns to the
                    // range's own Enter button.
                    btn_num = 3;
                    break;
                case 3:
                    // For example, with ClickLevel = 12, focus goes from 3 to 0. With ClickLevel =
                    // 35 it goes from 3 to 2, so bonus levels never reach the Sweep button.
                    if (UIValue.GetInstance().ClickLevel < 31)
                    {
                        btn_num = 0;
                    }
                    else
                    {
                        btn_num = 2;
                    }
                    break;
                default:
                    break;
            }
        }
        // Checked after the vertical keys, so releasing Up and Left in the same frame applies
        // both. Starting from 0 on level 12, focus goes to 3 and then back to 0.
        if (Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.RightArrow))
        {
            switch (btn_num)
            {
                // Left and Right swap between 0 and 1 for main-chain levels.
                case 0:
                    btn_num = 1;
                    break;
                case 1:
                    btn_num = 0;
                    break;
                // From a bonus level's Enter button, left or right goes to Close.
                case 2:
                    btn_num = 3;
                    break;
                // From Close, focus returns to the Enter button that matches the level range, as
                // with the vertical keys.
                case 3:
                    if (UIValue.GetInstance().ClickLevel < 31)
                    {
                        btn_num = 0;
                    }
                    else
                    {
                        btn_num = 2;
                    }
                    break;
                default:
                    break;
            }
        }
        // The cursor is snapped to the selected button on every call, so btn_num must be a valid
        // index into levelMessageBtnArrays.
        mTra.position = levelMessageBtnArrays[btn_num].transform.position;
    }
    /// <summary>
    /// Confirm maps the focused index to an action. Buttons 0 and 2 enter, 1 sweeps, and 3 closes.
    /// Escape always closes.
    /// </summary>
    private void ClickLevelMessageBtn()
    {
        // Input is ignored until publicTime exceeds 0.5. Each handler zeroes it, so the press that
        // opened the panel cannot trigger a button right away.
        if (publicTime > 0.5f)
        {
            // Confirm accepts Return, joystick button 0, or the key returned by
            // UIValue.KeyCodeTen().
            if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()))
            {
                switch (btn_num)
                {
                    // Both Enter buttons lead to the same handler. Only their position depends on
                    // the level range.
                    case 0:
                    case 2:
                        ClickLevelMessJinRu();
                        break;
                    case 1:
                        ClickLevelMessSaoDang();
                        break;
                    case 3:
                        ClickLevelMessClose();
                        break;
                    default:
                        break;
                }
            }
            // Escape is checked on its own, after the confirm keys, and closes the panel whatever
            // is focused.
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                ClickLevelMessClose();
            }
        }
    }
    /// <summary>
    /// Hides the panel and returns control to the level grid.
    /// </summary>
    private void ClickLevelMessClose()
    {
        publicTime = 0;
        UIManager._instance.ShowLevelMessage(false);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;
        // Restores the level button saved by ClickLevel, so focus lands back on the level that was
        // clicked.
        btn_num = btnToMessage;
    }
    /// <summary>
    /// Moves from the level-info panel to the pre-battle menu. The new menu is shown before both
    /// the panel and the level grid are hidden, and becomes the current UI.
    /// </summary>
    private void ClickLevelMessJinRu()
    {
        publicTime = 0;
        // whereToZhanQian = 0 records that the pre-battle menu was opened from here. btn_num = 13
        // gives that menu its starting focus.
        whereToZhanQian = 0;
        UIManager._instance.ShowZhanQianMenu(true);
        UIManager._instance.ShowLevelMessage(false);
        UIManager._instance.ShowXuanGuan(false);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UIZhanQian;
        btn_num = 13;
    }
    /// <summary>
    /// A sweep needs VipNum equal to exactly 1 and a level strictly below the current mode's
    /// progress.
    /// </summary>
    private void ClickLevelMessSaoDang()
    {
        publicTime = 0;
        if(UIValue.GetInstance().VipNum==1)
        {
            if (UIValue.GetInstance().IsPuTongLevel)//普通关卡
            {
                // Strictly less than progress, so the newest unlocked level can't be swept. With
                // PuTongLevel = 5, levels 1 to 4 are allowed and level 5 shows the "pass the level
                // first" hint.
                if (UIValue.GetInstance().ClickLevel < UIValue.GetInstance().PuTongLevel)
                {
                    SaoDang();
                }
                else
                {
                    UIManager._instance.ShowTiSHi("请先通过关卡");
                }
            }
            else
            {
                // Challenge mode applies the same rule against TiaoZhanLevel.
                if (UIValue.GetInstance().ClickLevel < UIValue.GetInstance().TiaoZhanLevel)
                {
                    SaoDang();
                }
                else
                {
                    UIManager._instance.ShowTiSHi("请先通过关卡");
                }
            }
        }
        else
        {
            // Shown whenever VipNum is not 1, before any level or stamina check.
            UIManager._instance.ShowTiSHi("激活VIP后才可以扫荡哦");
        }
    }
    /// <summary>
    /// Does the sweep after the VIP and progress checks pass.
    /// </summary>
    private void SaoDang()
    {
        // Stamina is taken before LevelJiangli runs, and only when at least 1 is available. For
        // example, NowTili = 3 becomes 2 and the reward is given.
        if (UIValue.GetInstance().NowTili >= 1)
        {
            UIValue.GetInstance().NowTili--;
            LevelJiangli();
        }
        else
        {
            // With no stamina, only the hint shows. Nothing is deducted and no reward is given.
            UIManager._instance.ShowTiSHi("体力不足");
        }
    }
}
