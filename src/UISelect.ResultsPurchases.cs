/*
 * Handles the results-screen buttons and paid purchases for the selection UI. A purchase starts in
 * BuyWithMoneny, which reads the shared buyType field. It either sends a numeric code to the SDK
 * method on UIValue or, when the debug flag is on, calls SuccessBuy directly. SuccessBuy
 * dispatches on the same buyType to one Buy method, which adds coins, diamonds, stamina,
 * characters or VIP levels on the UIValue singleton and shows the purchase tip. So buyType must be
 * set before the purchase begins and must not change until SuccessBuy runs. The button handlers
 * reset publicTime, switch UIManager panels and keep nowUIShow matched to the panel they open.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class UISelect : MonoBehaviour {
    /// <summary>
    /// 购买类别
    /// </summary>
    public enum BuyType
    {
        /// <summary>
        /// The enum values run from 0 to 10 in order, but BuyWithMoneny sends a separate set of SDK
        /// codes: buy1 to buy5 send 4 to 8, buy6 to buy9 send 0 to 3, buy10 sends 9 and buy11 sends
        /// 10.
        /// </summary>
        buy1 = 0,               //通关礼包
        buy2 = 1,               //第二关开启切换角色
        buy3 = 2,               //第三关开启切换角色
        buy4 = 3,               //首冲礼包
        buy5 = 4,               //超值礼包
        buy6 = 5,               //报名成为VIP		//
        buy7 = 6,               //钻石		通用弹出框
        buy8 = 7,               //通用弹出框  //
        buy9 = 8,               //通用弹出框  //
        buy10 = 9,              //VIP		报名 成为VIP加强版		//
        buy11 = 10              //友人	友人num碎片加强版	
    }
    /// <summary>
    /// 记录当前按钮功能
    /// </summary>
    public static int btn_num = 0;

    /// <summary>
    /// 从开发关卡成功界面返回到UI界面
    /// </summary>
    void ClickOverClose()
    {
        // publicTime is cleared first in every button handler here, so each click starts that
        // timer again from zero.
        publicTime = 0;
        // Picks the screen to return to from the IsWuJin flag. It hides the win/lose panel and
        // sets nowUIShow to match the panel it shows, so that later checks against nowUIShow see
        // the right screen.
        if(UIValue.GetInstance().IsWuJin){
            UIManager._instance.ShowWinOrLose(false);
            UIManager._instance.ShowWuJinMenu(true);
            UIManager._instance.nowUIShow = UIManager.NowUIShow.UIWuJin;
            // Only the WuJin branch sets btn_num; the level-select branch leaves it as it was and
            // runs XuanguanSelect instead.
            btn_num = 6;
        }else{
            UIManager._instance.ShowWinOrLose(false);
            UIManager._instance.ShowXuanGuan(true);
            UIManager._instance.nowUIShow = UIManager.NowUIShow.UIXuanGuan;
            XuanguanSelect();
        }

    }
	/// <summary>
	/// 开发结束按钮
	/// </summary>
	void ClickOverBuy()
	{
		//是否开放
		publicTime =0;
		// Checks JueSe2, then JueSe3, then JueSe4, and only the first one still at 0 opens a
		// dialog. For example, if JueSe2 is 1 and JueSe3 is 0, it uses erCiFromNum 23 and label
		// 19. If all three are unlocked, nothing opens and only publicTime has changed.
		if(UIValue.GetInstance().JueSe2 == 0){
			erCiFromNum = 22;//包括第二格娃娃时实不开
			// The current btn_num is copied into erCiFromBtnNum before btn_num is cleared below,
			// so the value from before the dialog opened is not lost.
			erCiFromBtnNum = btn_num;
			UIManager._instance.ShowErCiMenu(true,erCiLabel[18]);
			UIManager._instance.nowUIShow =UIManager.NowUIShow.UIErCi;
			btn_num = 0;//防止出问题
		}else if(UIValue.GetInstance().JueSe3 == 0){
			erCiFromNum = 23;
			erCiFromBtnNum = btn_num;
			UIManager._instance.ShowErCiMenu(true,erCiLabel[19]);
			UIManager._instance.nowUIShow =UIManager.NowUIShow.UIErCi;
			btn_num = 0;//防止出问题
		}
		else if(UIValue.GetInstance().JueSe4 == 0){
			erCiFromNum = 24;
			erCiFromBtnNum = btn_num;
			UIManager._instance.ShowErCiMenu(true,erCiLabel[20]);
			UIManager._instance.nowUIShow =UIManager.NowUIShow.UIErCi;
			btn_num = 0;//防止出问题
		}
	}
    /// <summary>
    /// 装饰（礼包类型） 
    /// </summary>
    void ClickOverBianQian()
    {
        publicTime = 0;
        
        // Like ClickOverBuy, this saves btn_num before clearing it. liBaoFromMenu 7 records which
        // menu opened the gift panel.
        liBaoFromBtnNum = btn_num;
        liBaoFromMenu = 7;
        // The int overload of Random.Range excludes the maximum, so NowClickLiBao is one of 1 to
        // 5.
        UIValue.GetInstance().NowClickLiBao = Random.Range(1, 6);

        UIManager._instance.ShowLiBao(true);
        UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;
        btn_num = 0;//防止出问题
    }

    /// <summary>
    /// 切换场景（进入加载界面）
    /// </summary>
    void ChangeScene()
    {
        // SceneManager.LoadScene finishes loading on the next frame, so the lines after it still
        // run in this scene. They set loadName, which tells the Loading scene to load Game next,
        // and set the return flags.
        SceneManager.LoadScene("Loading");
        LoadingBase.GetInstance().loadName = "Game";
        UIValue.GetInstance().FromGameToUI = 1;
        GameManager.GetInstance().FromToLoading = 0;
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // Always stores the last collider name, on every screen. Only the friend screen also reads
        // the Friends component to set isHeCheng, which tracks whether the touched item can be
        // merged.
        colliderName = other.name;                  //检测碰撞游戏物体的名称
        if(UIManager._instance.nowUIShow==UIManager.NowUIShow.UIFriend)
        {
            //是否为可合成物品
			if( other.GetComponent<Friends>().IsCanHeCheng){
                isHeCheng = true;
            }
            else
            {
                isHeCheng = false;
            }
        }
    }
    void OnTriggerStay2D(Collider2D other)
    {
        // Refreshes colliderName every frame the overlap lasts, so it follows the collider that is
        // still being touched.
        colliderName = other.name;        
    }

    void SwitchBtnNum()
    {
        switch (btn_num)
        {
            case 0: break;
            case 1: break;
            case 2: break;
            case 3: break;
            case 4: break;
            case 5: break;
            case 6: break;

            case 7: break;
            case 8: break;
            case 9: break;

            case 10: break;
            default: break;
        }
    }
    
    /// <summary>
    /// 游戏退出
    /// </summary>
    void CloseGame()
    {
        // UpdateData runs before Application.Quit so the current values are saved before the app
        // closes. Application.Quit has no effect in the editor.
        UpdateData();//保证数据保存
        Application.Quit();
    }
    /// <summary>
    /// 点击购买
    /// </summary>
    void BuyWithMoneny() // btn
    {
        // Every case follows the same pattern. With IsDeBugMoneny on, the reward is granted at
        // once through SuccessBuy. Otherwise, only the SDK code is sent, and nothing is granted in
        // this method.
        switch (buyType)
        {
            case BuyType.buy1:
                if (UIValue.GetInstance().IsDeBugMoneny)
                {
                    SuccessBuy();//调试状态不调用SDK
                }
                else
                {
                    UIValue.GetInstance().SDK(4);
                }
                break;
            case BuyType.buy2:
                if (UIValue.GetInstance().IsDeBugMoneny)
                {
                    SuccessBuy();
                }
                else
                {
                    UIValue.GetInstance().SDK(5);
                }
                break;
            case BuyType.buy3:
                if (UIValue.GetInstance().IsDeBugMoneny)
                {
                    SuccessBuy();
                }
                else
                {
                    UIValue.GetInstance().SDK(6);
                }
                break;
            case BuyType.buy4:
                if (UIValue.GetInstance().IsDeBugMoneny)
                {
                    SuccessBuy();
                }
                else
                {
                    UIValue.GetInstance().SDK(7);
                }
                break;

            case BuyType.buy5:
                if (UIValue.GetInstance().IsDeBugMoneny)
                {
                    SuccessBuy();
                }
                else
                {
                    UIValue.GetInstance().SDK(8);
                }
                break;

            //通用购买
            case BuyType.buy6:
                if (UIValue.GetInstance().IsDeBugMoneny)
                {
                    SuccessBuy();
                }
                else
                {
                    UIValue.GetInstance().SDK(0);
                }
                break;
            case BuyType.buy7:
                if (UIValue.GetInstance().IsDeBugMoneny)
                {
                    SuccessBuy();
                }
                else
                {
                    UIValue.GetInstance().SDK(1);
                }
                break;

            case BuyType.buy8:
                if (UIValue.GetInstance().IsDeBugMoneny)
                {
                    SuccessBuy();
                }
                else
                {
                    UIValue.GetInstance().SDK(2);
                }
                break;
            case BuyType.buy9:
                if (UIValue.GetInstance().IsDeBugMoneny)
                {
                    SuccessBuy();
                }
                else
                {
                    UIValue.GetInstance().SDK(3);
                }
                break;
            case BuyType.buy10:
                if (UIValue.GetInstance().IsDeBugMoneny)
                {
                    SuccessBuy();
                }
                else
                {
                    UIValue.GetInstance().SDK(9);
                }
                break;

            case BuyType.buy11:
                if (UIValue.GetInstance().IsDeBugMoneny)
                {
                    SuccessBuy();
                }
                else
                {
                    UIValue.GetInstance().SDK(10);
                }
                break;
            default: break;
        }
    }

    /// <summary>
    /// 点击购买成功后的逻辑
    /// </summary>
    public void SuccessBuy()
    {
        // This is public, so it can be run from outside this class. It relies on buyType still
        // holding the value used when the purchase began. ceshiNum counts every grant that reaches
        // a known case.
        switch (buyType)
        {
            case BuyType.buy1:
                Buy1();                         //通关礼包购买成功后//
                ceshiNum++;
                break;
            case BuyType.buy2:
                Buy2();                         //解锁二娃逻辑//
                ceshiNum++;
                break;
            case BuyType.buy3:
                Buy3();                         //解锁三娃逻辑//
                ceshiNum++;
                break;
            case BuyType.buy4:
                Buy4();                         //首冲礼包//
                ceshiNum++;
                break;
            case BuyType.buy5:
                Buy5();                         //金币礼包//
                ceshiNum++;
                break;
            //通用购买
            case BuyType.buy6:
                Buy6();                     //报名成为VIP购买
                ceshiNum++;
                break;
            case BuyType.buy7:  
                Buy7();                     //100钻购买
                ceshiNum++;
                break;

            case BuyType.buy8:
                Buy8();                     //600钻购买
                ceshiNum++;
                break;
            case BuyType.buy9:
                Buy9();                     //3000钻购买
                ceshiNum++;
                break;
            case BuyType.buy10:
                Buy10();                    //VIP购买
                ceshiNum++;
                break;
            case BuyType.buy11:
                Buy11();                    //友人
                ceshiNum++;
                break;
            // An unmatched buyType grants nothing and only shows a tip message.
            default:UIManager._instance.ShowTiSHi("其他情况");break;
        }
    }
    /// <summary>
    /// 通关礼包逻辑
    /// </summary>
    void Buy1()
    {
        // Adds 10000 coins and 50 diamonds. Then it either unlocks character 2 and selects it, or,
        // if it is already unlocked, adds 499 more diamonds, for 549 in total.
        UIValue.GetInstance().AllCoin += 10000;
        UIValue.GetInstance().AllZuanshi += 50;
        if(UIValue.GetInstance().JueSe2 == 0)
        {
            UIValue.GetInstance().JueSe2 = 1;                   //解锁娃娃A后直接使用娃娃A
            UIValue.GetInstance().NowUsePlayer = 1;
            
        }else
        {
            UIValue.GetInstance().AllZuanshi += 499;
        }
        // Random.Range(1, 5) with ints returns 1 to 4, so one of the four friends is picked. A
        // locked friend is unlocked; an unlocked one gets 3 more of its Num count.
        int num = Random.Range(1, 5);
        switch (num)
        {
            case 1: 
                if(UIValue.GetInstance().FriendWangKeYe == 0)
                {
                    UIValue.GetInstance().FriendWangKeYe = 1;
                }else
                {
                    UIValue.GetInstance().FriendWangKeYeNum += 3;
                }
                break;
            case 2: 
                if (UIValue.GetInstance().FriendXiaoYuan == 0)
                {
                    UIValue.GetInstance().FriendXiaoYuan = 1;
                }
                else
                {
                    UIValue.GetInstance().FriendXiaoYuanNum += 3;
                }
                break;
            case 3: 
                if (UIValue.GetInstance().FriendXiaoLan == 0)
                {
                    UIValue.GetInstance().FriendXiaoLan = 1;
                }
                else
                {
                    UIValue.GetInstance().FriendXiaoLanNum += 3;
                }
                break;
            case 4: 
                if (UIValue.GetInstance().FriendLiYong == 0)
                {
                    UIValue.GetInstance().FriendLiYong = 1;
                }
                else
                {
                    UIValue.GetInstance().FriendLiYongNum += 3;
                }
                break;            
            default:
                break;
        }
        UIManager._instance.ShowTiShiBuy(true);  
    }
    /// <summary>
    /// 解锁二娃逻辑
    /// </summary>
    void Buy2()
    {
        // Character 3 is unlocked and selected only while JueSe3 is 0. If it is already unlocked,
        // 799 more diamonds are added, so the total is 500 + 799 = 1299 diamonds plus 100 stamina.
        UIValue.GetInstance().NowTili += 100;               //体力+100
        UIValue.GetInstance().AllZuanshi += 500;            //钻石+500
        if(UIValue.GetInstance().JueSe3 == 0)
        {
            UIValue.GetInstance().JueSe3 = 1;
            UIValue.GetInstance().NowUsePlayer = 2;
        }else
        {
            UIValue.GetInstance().AllZuanshi += 799;
        }
        UIManager._instance.ShowTiShiBuy(true);
    }
    /// <summary>
    /// 解锁三娃逻辑
    /// </summary>
    void Buy3()
    {
        
        // Same pattern as Buy2, for JueSe4 and player 3. The total is 300 diamonds when it
        // unlocks, or 300 + 1099 = 1399 when it is already unlocked, and 100 stamina in both
        // cases.
        UIValue.GetInstance().NowTili += 100;               //体力+100
        UIValue.GetInstance().AllZuanshi += 300;            //钻石+300
        if (UIValue.GetInstance().JueSe4 == 0)
        {
            UIValue.GetInstance().JueSe4 = 1;
            UIValue.GetInstance().NowUsePlayer = 3;
        }else
        {
            UIValue.GetInstance().AllZuanshi += 1099;
        }
        UIManager._instance.ShowTiShiBuy(true);
    }
    /// <summary>
    /// 首冲礼包
    /// </summary>
    void Buy4()
    {
        // A fixed diamond grant with no unlock check, so buying it again adds 650 again.
        UIValue.GetInstance().AllZuanshi += 650;
        UIManager._instance.ShowTiShiBuy(true);
    }
    /// <summary>
    /// 金币礼包
    /// </summary>
    void Buy5()
    {
        // A fixed coin grant that adds 103000 to AllCoin on every successful purchase.
        UIValue.GetInstance().AllCoin += 103000;
        UIManager._instance.ShowTiShiBuy(true);
    }
    /// <summary>
    /// 报名成为VIP
    /// </summary>
    void Buy6()
    {
        // Buy6 to Buy9 read their diamond amounts from storeMenu.zuanshi1 to zuanshi4, so the
        // values set on storeMenu decide the grant, not constants in this file.
        UIValue.GetInstance().AllZuanshi += storeMenu.zuanshi1;
        UIManager._instance.ShowTiShiBuy(true);
    }
    /// <summary>
    /// 100钻购买
    /// </summary>
    void Buy7()
    {
        UIValue.GetInstance().AllZuanshi += storeMenu.zuanshi2;
        UIManager._instance.ShowTiShiBuy(true);
    }
    /// <summary>
    /// 600钻购买
    /// </summary>
    void Buy8()
    {
        UIValue.GetInstance().AllZuanshi += storeMenu.zuanshi3;
        UIManager._instance.ShowTiShiBuy(true);
    }
    /// <summary>
    /// 3000钻购买
    /// </summary>
    void Buy9()
    {
        UIValue.GetInstance().AllZuanshi += storeMenu.zuanshi4;
        UIManager._instance.ShowTiShiBuy(true);
    }
	/// <summary>
	/// VIP购买(未满级时升级VIP等级)
	/// </summary>
	void Buy10()
	{
        // A VipNum of 0 is first raised to 1 without changing VipLv. Later purchases raise VipLv
        // by one while it is below VipMax. For example, with VipLv 4 and VipMax 5, one purchase
        // makes it 5, and the next only shows the max-level tip.
        if(UIValue.GetInstance().VipNum == 0)
        {
            UIValue.GetInstance().VipNum = 1;//防止调到0时直接升高一级为1
            UIManager._instance.ShowTiShiBuy(true);
        }else if (UIValue.GetInstance().VipLv < UIValue.GetInstance().VipMax)
        {
            UIValue.GetInstance().VipLv++;
            UIManager._instance.ShowTiShiBuy(true);
        }else
        {
            UIManager._instance.ShowTiSHi("VIP等级已满");
        }
	}
    /// <summary>
    /// 友人购买
    /// </summary>
    void Buy11()
    {
        //判断当前选中是第几个娃
        SuccessBuyfriendSuiPian(UIValue.GetInstance().ClickFriends);
    }
}
