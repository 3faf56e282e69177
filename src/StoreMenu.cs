/*
 * Runs a store screen built with NGUI. Start finds labels, sprites and buttons by child path,
 * hooks the clicks to handlers on UIManager's selector when touch input is on, builds the
 * refresh-cost table and a 19-row offer table, and writes the fixed prices once. Each frame,
 * Update calls Change. Change reads currency, stamina, VIP progress and refresh cost from the
 * UIValue singleton, works out from scroll positions which page is showing, and repaints eight
 * offer slots from the row indices num1 to num8. RandSuiPian draws eight new distinct indices,
 * which the next frame shows. OnEnable resets the grid each time the menu opens, and TweenPlay
 * slides it between pages.
 */
using UnityEngine;

public class StoreMenu : MonoBehaviour
{
    #region 【Array】
    /// <summary>
    /// Public, so Unity serialization replaces these defaults with any values saved on the
    /// component in the scene or prefab.
    /// </summary>
    public int zuanshi1 = 3000;
    public int zuanshi2 = 1200;
    public int zuanshi3 = 700;
    public int zuanshi4 = 200;
    public int coin1 = 20000;
    public int coin2 = 4000;
    public int tili1 = 500;
    public int tili2 = 100;
    #endregion

    #region 【private】
    /// <summary>
    /// Set in OnEnable, not Start. Unity runs OnEnable before Start on first activation, so the
    /// field is ready when Start's Change reads positions through it.
    /// </summary>
    private Transform gridTra;
    /// <summary>
    /// label_RMB1 to label_RMB4 are the price labels of grid cells SpriteBg1, SpriteBg2, SpriteBg9
    /// and SpriteBg10. NoChange writes them once.
    /// </summary>
    private UILabel label_coin, label_zuanshi, label_tili, label_RMB1, label_RMB2, label_RMB3, label_RMB4;
    private GameObject obj_left, obj_right, obj_vip;
    private UISlider slider_vip;
    private GameObject obj_suiPian;
    private UILabel label_shuaxinTake;

    /// <summary>
    /// Each numbered group of fields (Vip, friend, take, give, jiaGe, vipLv) belongs to one offer
    /// slot. Slots 1 to 4 sit in cells SpriteBg5 to SpriteBg8 and slots 5 to 8 in SpriteBg13 to
    /// SpriteBg16. Slot N is filled from the row index numN.
    /// </summary>
    private GameObject obj_suiPian_Vip1;
    private UISprite sprite_suiPian_friend1, sprite_suiPian_take1;
    private UILabel label_suiPian_give1, label_suiPian_jiaGe1, vipLv1;

    private GameObject obj_suiPian_Vip2;
    private UISprite sprite_suiPian_friend2, sprite_suiPian_take2;
    private UILabel label_suiPian_give2, label_suiPian_jiaGe2, vipLv2;

    private GameObject obj_suiPian_Vip3;
    private UISprite sprite_suiPian_friend3, sprite_suiPian_take3;
    private UILabel label_suiPian_give3, label_suiPian_jiaGe3, vipLv3;

    private GameObject obj_suiPian_Vip4;
    private UISprite sprite_suiPian_friend4, sprite_suiPian_take4;
    private UILabel label_suiPian_give4, label_suiPian_jiaGe4, vipLv4;

    private GameObject obj_suiPian_Vip5;
    private UISprite sprite_suiPian_friend5, sprite_suiPian_take5;
    private UILabel label_suiPian_give5, label_suiPian_jiaGe5, vipLv5;

    private GameObject obj_suiPian_Vip6;
    private UISprite sprite_suiPian_friend6, sprite_suiPian_take6;
    private UILabel label_suiPian_give6, label_suiPian_jiaGe6, vipLv6;

    private GameObject obj_suiPian_Vip7;
    private UISprite sprite_suiPian_friend7, sprite_suiPian_take7;
    private UILabel label_suiPian_give7, label_suiPian_jiaGe7, vipLv7;

    private GameObject obj_suiPian_Vip8;
    private UISprite sprite_suiPian_friend8, sprite_suiPian_take8;
    private UILabel label_suiPian_give8, label_suiPian_jiaGe8, vipLv8;

    /// <summary>
    /// 22 click targets: indices 0 to 5 are the top-bar and panel buttons, and indices 6 to 21 are
    /// grid cells SpriteBg1 to SpriteBg16 in order.
    /// </summary>
    private GameObject[] btnArrays;
    /// <summary>
    /// 更换灵符花费
    /// </summary>
    public int[] resTake;
    /// <summary>
    /// The TweenPosition on the grid object. TweenPlay drives it between pages, and OnEnable
    /// rewinds it.
    /// </summary>
    private TweenPosition tweenPos;

    /// <summary>
    /// Offer rows with six string columns: 0 friend sprite name, 1 "true" shows the VIP badge, 2
    /// cost sprite name, 3 amount label, 4 price label, 5 VIP level appended to "VIP". Filled in
    /// Start, so it is null before Start runs.
    /// </summary>
    public string[,] suiPianNameArrays;
    /// <summary>
    /// Row index for slot 1. It starts at 0 and num2 to num8 start at 1 to 7, so before any
    /// RandSuiPian the slots show rows 0 to 7 with no repeats.
    /// </summary>
    private int num1;

    /// <summary>
    /// Rewritten by ShowOneOrTwo on every Change, so any outside write through IsOneMenu holds only
    /// until the next frame.
    /// </summary>
    private bool isOneMenu = true;//是否是第一张菜单
    private int num2 = 1;
    private int num3 = 2;
    private int num4 = 3;
    private int num5 = 4;
    private int num6 = 5;
    private int num7 = 6;
    private int num8 = 7;
    #endregion

    #region 【get,set】
    /// <summary>
    /// Returns null until Start has built the array.
    /// </summary>
    public int[] ResTake
    {
        get { return resTake; }
    }
    public bool IsOneMenu
    {
        get { return isOneMenu; }
        set { isOneMenu = value; }
    }

    /// <summary>
    /// Num1 to Num8 return the row of suiPianNameArrays that slots 1 to 8 currently show, as last
    /// set by RandSuiPian or by the starting values.
    /// </summary>
    public int Num1()
    {
        return num1;
    }

    public int Num2()
    {
        return num2;
    }
    public int Num3()
    {
        return num3;
    }
    public int Num4()
    {
        return num4;
    }
    public int Num5()
    {
        return num5;
    }
    public int Num6()
    {
        return num6;
    }
    public int Num7()
    {
        return num7;
    }
    public int Num8()
    {
        return num8;
    }
    #endregion

    /// <summary>
    /// Finds children by fixed paths. Transform.Find returns null for a path that does not exist,
    /// and the chained GetComponent or gameObject then throws, so renaming a child in the hierarchy
    /// means updating the string here.
    /// </summary>
    void Start()
    {
        label_coin = transform.Find("upBar/coinBg/coinLabel").GetComponent<UILabel>();
        label_zuanshi = transform.Find("upBar/zuanShiBg/zuanShiLabel").GetComponent<UILabel>();
        label_tili = transform.Find("upBar/tiliBg/tiliLabel").GetComponent<UILabel>();
        label_RMB1 = transform.Find("downBar/Scroll View/Grid/SpriteBg1/Label_jiage").GetComponent<UILabel>();
        label_RMB2 = transform.Find("downBar/Scroll View/Grid/SpriteBg2/Label_jiage").GetComponent<UILabel>();
        label_RMB3 = transform.Find("downBar/Scroll View/Grid/SpriteBg9/Label_jiage").GetComponent<UILabel>();
        label_RMB4 = transform.Find("downBar/Scroll View/Grid/SpriteBg10/Label_jiage").GetComponent<UILabel>();
        obj_left = transform.Find("downBar/Scroll View/left").gameObject;
        obj_right = transform.Find("downBar/Scroll View/right").gameObject;
        obj_vip = transform.Find("downBar/vipTitle").gameObject;
        slider_vip = transform.Find("downBar/vipTitle/backGround").GetComponent<UISlider>();
        obj_suiPian = transform.Find("downBar/buySuipian").gameObject;
        label_shuaxinTake = transform.Find("downBar/buySuipian/huafei").GetComponent<UILabel>();

        // Same six lookups for each slot, pointing at the grid cells listed in the comment on the
        // fields.
        obj_suiPian_Vip1 = transform.Find("downBar/Scroll View/Grid/SpriteBg5/Sprite_vip").gameObject;
        sprite_suiPian_friend1 = transform.Find("downBar/Scroll View/Grid/SpriteBg5/Sprite_suipian").GetComponent<UISprite>();
        sprite_suiPian_take1 = transform.Find("downBar/Scroll View/Grid/SpriteBg5/Sprite").GetComponent<UISprite>();
        label_suiPian_give1 = transform.Find("downBar/Scroll View/Grid/SpriteBg5/Label_num").GetComponent<UILabel>();
        label_suiPian_jiaGe1 = transform.Find("downBar/Scroll View/Grid/SpriteBg5/Label_jiage").GetComponent<UILabel>();
        vipLv1 = transform.Find("downBar/Scroll View/Grid/SpriteBg5/Sprite_vip/Label").GetComponent<UILabel>();

        obj_suiPian_Vip2 = transform.Find("downBar/Scroll View/Grid/SpriteBg6/Sprite_vip").gameObject;
        sprite_suiPian_friend2 = transform.Find("downBar/Scroll View/Grid/SpriteBg6/Sprite_suipian").GetComponent<UISprite>();
        sprite_suiPian_take2 = transform.Find("downBar/Scroll View/Grid/SpriteBg6/Sprite").GetComponent<UISprite>();
        label_suiPian_give2 = transform.Find("downBar/Scroll View/Grid/SpriteBg6/Label_num").GetComponent<UILabel>();
        label_suiPian_jiaGe2 = transform.Find("downBar/Scroll View/Grid/SpriteBg6/Label_jiage").GetComponent<UILabel>();
        vipLv2 = transform.Find("downBar/Scroll View/Grid/SpriteBg6/Sprite_vip/Label").GetComponent<UILabel>();

        obj_suiPian_Vip3 = transform.Find("downBar/Scroll View/Grid/SpriteBg7/Sprite_vip").gameObject;
        sprite_suiPian_friend3 = transform.Find("downBar/Scroll View/Grid/SpriteBg7/Sprite_suipian").GetComponent<UISprite>();
        sprite_suiPian_take3 = transform.Find("downBar/Scroll View/Grid/SpriteBg7/Sprite").GetComponent<UISprite>();
        label_suiPian_give3 = transform.Find("downBar/Scroll View/Grid/SpriteBg7/Label_num").GetComponent<UILabel>();
        label_suiPian_jiaGe3 = transform.Find("downBar/Scroll View/Grid/SpriteBg7/Label_jiage").GetComponent<UILabel>();
        vipLv3 = transform.Find("downBar/Scroll View/Grid/SpriteBg7/Sprite_vip/Label").GetComponent<UILabel>();

        obj_suiPian_Vip4 = transform.Find("downBar/Scroll View/Grid/SpriteBg8/Sprite_vip").gameObject;
        sprite_suiPian_friend4 = transform.Find("downBar/Scroll View/Grid/SpriteBg8/Sprite_suipian").GetComponent<UISprite>();
        sprite_suiPian_take4 = transform.Find("downBar/Scroll View/Grid/SpriteBg8/Sprite").GetComponent<UISprite>();
        label_suiPian_give4 = transform.Find("downBar/Scroll View/Grid/SpriteBg8/Label_num").GetComponent<UILabel>();
        label_suiPian_jiaGe4 = transform.Find("downBar/Scroll View/Grid/SpriteBg8/Label_jiage").GetComponent<UILabel>();
        vipLv4 = transform.Find("downBar/Scroll View/Grid/SpriteBg8/Sprite_vip/Label").GetComponent<UILabel>();

        obj_suiPian_Vip5 = transform.Find("downBar/Scroll View/Grid/SpriteBg13/Sprite_vip").gameObject;
        sprite_suiPian_friend5 = transform.Find("downBar/Scroll View/Grid/SpriteBg13/Sprite_suipian").GetComponent<UISprite>();
        sprite_suiPian_take5 = transform.Find("downBar/Scroll View/Grid/SpriteBg13/Sprite").GetComponent<UISprite>();
        label_suiPian_give5 = transform.Find("downBar/Scroll View/Grid/SpriteBg13/Label_num").GetComponent<UILabel>();
        label_suiPian_jiaGe5 = transform.Find("downBar/Scroll View/Grid/SpriteBg13/Label_jiage").GetComponent<UILabel>();
        vipLv5 = transform.Find("downBar/Scroll View/Grid/SpriteBg13/Sprite_vip/Label").GetComponent<UILabel>();

        obj_suiPian_Vip6 = transform.Find("downBar/Scroll View/Grid/SpriteBg14/Sprite_vip").gameObject;
        sprite_suiPian_friend6 = transform.Find("downBar/Scroll View/Grid/SpriteBg14/Sprite_suipian").GetComponent<UISprite>();
        sprite_suiPian_take6 = transform.Find("downBar/Scroll View/Grid/SpriteBg14/Sprite").GetComponent<UISprite>();
        label_suiPian_give6 = transform.Find("downBar/Scroll View/Grid/SpriteBg14/Label_num").GetComponent<UILabel>();
        label_suiPian_jiaGe6 = transform.Find("downBar/Scroll View/Grid/SpriteBg14/Label_jiage").GetComponent<UILabel>();
        vipLv6 = transform.Find("downBar/Scroll View/Grid/SpriteBg14/Sprite_vip/Label").GetComponent<UILabel>();

        obj_suiPian_Vip7 = transform.Find("downBar/Scroll View/Grid/SpriteBg15/Sprite_vip").gameObject;
        sprite_suiPian_friend7 = transform.Find("downBar/Scroll View/Grid/SpriteBg15/Sprite_suipian").GetComponent<UISprite>();
        sprite_suiPian_take7 = transform.Find("downBar/Scroll View/Grid/SpriteBg15/Sprite").GetComponent<UISprite>();
        label_suiPian_give7 = transform.Find("downBar/Scroll View/Grid/SpriteBg15/Label_num").GetComponent<UILabel>();
        label_suiPian_jiaGe7 = transform.Find("downBar/Scroll View/Grid/SpriteBg15/Label_jiage").GetComponent<UILabel>();
        vipLv7 = transform.Find("downBar/Scroll View/Grid/SpriteBg15/Sprite_vip/Label").GetComponent<UILabel>();

        obj_suiPian_Vip8 = transform.Find("downBar/Scroll View/Grid/SpriteBg16/Sprite_vip").gameObject;
        sprite_suiPian_friend8 = transform.Find("downBar/Scroll View/Grid/SpriteBg16/Sprite_suipian").GetComponent<UISprite>();
        sprite_suiPian_take8 = transform.Find("downBar/Scroll View/Grid/SpriteBg16/Sprite").GetComponent<UISprite>();
        label_suiPian_give8 = transform.Find("downBar/Scroll View/Grid/SpriteBg16/Label_num").GetComponent<UILabel>();
        label_suiPian_jiaGe8 = transform.Find("downBar/Scroll View/Grid/SpriteBg16/Label_jiage").GetComponent<UILabel>();
        vipLv8 = transform.Find("downBar/Scroll View/Grid/SpriteBg16/Sprite_vip/Label").GetComponent<UILabel>();

        // The order here must match InitEvent, which hooks handlers by index.
        btnArrays = new GameObject[22];
        btnArrays[0] = transform.Find("upBar/coinBg/btn_coinAdd").gameObject;
        btnArrays[1] = transform.Find("upBar/zuanShiBg/btn_zuanShiAdd").gameObject;
        btnArrays[2] = transform.Find("upBar/tiliBg/btn_tiliAdd").gameObject;
        btnArrays[3] = transform.Find("upBar/btn_back").gameObject;
        btnArrays[4] = transform.Find("downBar/vipTitle/btn_tequan").gameObject;
        btnArrays[5] = transform.Find("downBar/buySuipian/btn_res").gameObject;
        btnArrays[6] = transform.Find("downBar/Scroll View/Grid/SpriteBg1").gameObject;
        btnArrays[7] = transform.Find("downBar/Scroll View/Grid/SpriteBg2").gameObject;
        btnArrays[8] = transform.Find("downBar/Scroll View/Grid/SpriteBg3").gameObject;
        btnArrays[9] = transform.Find("downBar/Scroll View/Grid/SpriteBg4").gameObject;
        btnArrays[10] = transform.Find("downBar/Scroll View/Grid/SpriteBg5").gameObject;
        btnArrays[11] = transform.Find("downBar/Scroll View/Grid/SpriteBg6").gameObject;
        btnArrays[12] = transform.Find("downBar/Scroll View/Grid/SpriteBg7").gameObject;
        btnArrays[13] = transform.Find("downBar/Scroll View/Grid/SpriteBg8").gameObject;
        btnArrays[14] = transform.Find("downBar/Scroll View/Grid/SpriteBg9").gameObject;
        btnArrays[15] = transform.Find("downBar/Scroll View/Grid/SpriteBg10").gameObject;
        btnArrays[16] = transform.Find("downBar/Scroll View/Grid/SpriteBg11").gameObject;
        btnArrays[17] = transform.Find("downBar/Scroll View/Grid/SpriteBg12").gameObject;
        btnArrays[18] = transform.Find("downBar/Scroll View/Grid/SpriteBg13").gameObject;
        btnArrays[19] = transform.Find("downBar/Scroll View/Grid/SpriteBg14").gameObject;
        btnArrays[20] = transform.Find("downBar/Scroll View/Grid/SpriteBg15").gameObject;
        btnArrays[21] = transform.Find("downBar/Scroll View/Grid/SpriteBg16").gameObject;

        // Without this flag, no click handlers are hooked by this class, and the buttons do
        // nothing unless other code sets them.
        if (UIValue.GetInstance().IsOnTouch)
        {
            InitEvent();
        }
        // Refresh cost per refresh count. Change indexes it with UIValue's StoreResNum, which must
        // stay in 0 to 4 or the array access throws.
        resTake = new int[] { 10, 20, 30, 40, 50 };

        // 19 rows in total, matching the Random.Range(0, 19) draws, which return 0 to 18. Adding
        // or removing a row means changing every RandNum range to the new count.
        suiPianNameArrays = new string[,]{
            {   "xiaopang","true","zuanshi","5","20","1"   },
            {   "xiaoyong","true","zuanshi","5","20","1"   },
            {   "xiaozhi","true","zuanshi","3","30","2"   },
            {   "xiaojing","true","zuanshi","3","30","2"   },
            {   "xiaochuang","true","zuanshi","3","30","2"   },
            {   "jiangmengxue","true","zuanshi","5","20","1"   },
            {   "hejundao","false","coin","5","4500","1"   },
            {   "libin","false","coin","5","4500","2"   },
            {   "huangjing","false","coin","5","4500","2"   },
            {   "zhangbiao","false","coin","5","4500","1"   },
            {   "xioamei","false","coin","5","4500","1"   },
            {   "xiaoyan","false","coin","5","4500","2"   },
            {   "wangkeye","false","coin","5","3000","1"   },
            {   "liyong","false","coin","5","3000","2"   },
            {   "xiaoyuan","false","coin","5","3000","2"   },
            {   "xiaolan","false","coin","5","3000","1"   },
            {   "huamosizhentan","true","zuanshi","2","40","3"   },
            {   "jingzhang","true","zuanshi","2","40","3"   },
            {   "xiaotian","true","zuanshi","2","40","3"   }
        };

        // NoChange sets the prices that never change. Change then paints the rest right away so
        // the first frame is not blank.
        NoChange();
        Change();
    }

    /// <summary>
    /// Runs every time the menu is enabled, so reopening always starts on the first page whatever
    /// tween state it was left in.
    /// </summary>
    void OnEnable()
    {
        gridTra = transform.Find("downBar/Scroll View/Grid").transform;
        tweenPos = gridTra.gameObject.GetComponent<TweenPosition>();

        // Rewinds the tween first, so a tween still running or finished does not move the grid off
        // the position set on the next line.
        tweenPos.ResetToBeginning();
        // The Vector2 converts to a Vector3 with z = 0. At x = -455 the grid sits above the -1000
        // threshold used by ShowOneOrTwo, so the first page is chosen.
        gridTra.transform.localPosition = new Vector2(-455, -9);
    }

    /// <summary>
    /// Polls every frame instead of reacting to events, so changes to UIValue show up within a
    /// frame.
    /// </summary>
    void Update()
    {
        Change();
    }

    /// <summary>
    /// Maps each button to its handler on UIManager's selector. It needs UIManager._instance to
    /// exist when Start runs.
    /// </summary>
    private void InitEvent()
    {
        UIEventListener.Get(btnArrays[0]).onClick = UIManager._instance.GetUiSelect.ClickStoreCoin;
        UIEventListener.Get(btnArrays[1]).onClick = UIManager._instance.GetUiSelect.ClickStoreZuanShi;
        UIEventListener.Get(btnArrays[2]).onClick = UIManager._instance.GetUiSelect.ClickStoreTili;
        UIEventListener.Get(btnArrays[3]).onClick = UIManager._instance.GetUiSelect.ClickStoreClose;
        UIEventListener.Get(btnArrays[4]).onClick = UIManager._instance.GetUiSelect.ClickStoreTeQuan;
        UIEventListener.Get(btnArrays[5]).onClick = UIManager._instance.GetUiSelect.ClickStoreShuaXin;
        // Grid cells SpriteBg1 to SpriteBg16 go to ClickStoreBuy1 to ClickStoreBuy16 in the same
        // order.
        UIEventListener.Get(btnArrays[6]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy1;
        UIEventListener.Get(btnArrays[7]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy2;
        UIEventListener.Get(btnArrays[8]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy3;
        UIEventListener.Get(btnArrays[9]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy4;
        UIEventListener.Get(btnArrays[10]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy5;
        UIEventListener.Get(btnArrays[11]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy6;
        UIEventListener.Get(btnArrays[12]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy7;
        UIEventListener.Get(btnArrays[13]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy8;
        UIEventListener.Get(btnArrays[14]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy9;
        UIEventListener.Get(btnArrays[15]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy10;
        UIEventListener.Get(btnArrays[16]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy11;
        UIEventListener.Get(btnArrays[17]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy12;
        UIEventListener.Get(btnArrays[18]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy13;
        UIEventListener.Get(btnArrays[19]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy14;
        UIEventListener.Get(btnArrays[20]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy15;
        UIEventListener.Get(btnArrays[21]).onClick = UIManager._instance.GetUiSelect.ClickStoreBuy16;
    }

    /// <summary>
    /// Picks the page from two positions. When the scroll view's parent sits exactly at x = -655,
    /// the grid's own x decides and the left and right arrows show. Otherwise both arrows hide and
    /// the parent's x decides. The first page shows the VIP title and the second shows the refresh
    /// panel.
    /// </summary>
    private void ShowOneOrTwo()
    {
        // An exact float comparison, so the branch is taken only when the parent's x equals -655
        // exactly.
        if (gridTra.transform.parent.transform.localPosition.x == -655)
        {
            // Example: after OnEnable the grid x is -455, which is greater than -1000, so this
            // branch shows the first page, the right arrow and the VIP title.
            if (gridTra.localPosition.x > -1000)
            {
                IsOneMenu = true;
                obj_left.SetActive(false);
                obj_right.SetActive(true);

                obj_vip.SetActive(true);
                obj_suiPian.SetActive(false);
            }
            else
            {
                IsOneMenu = false;
                obj_left.SetActive(true);
                obj_right.SetActive(false);

                obj_vip.SetActive(false);
                obj_suiPian.SetActive(true);
            }
        }
        else
        {
            // In this layout the arrows are hidden on both pages, and only the VIP or refresh
            // panel switches.
            obj_left.SetActive(false);
            obj_right.SetActive(false);

            // Example: a parent x of -800 is greater than -1200, so the first page is chosen. A
            // parent x of -1300 chooses the second.
            if (gridTra.transform.parent.transform.localPosition.x > -1200)
            {
                IsOneMenu = true;
                obj_vip.SetActive(true);
                obj_suiPian.SetActive(false);
            }
            else
            {
                IsOneMenu = false;
                obj_vip.SetActive(false);
                obj_suiPian.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 不变的数值
    /// </summary>
    private void NoChange()
    {
        // AllJiage entries 6 to 9 followed by the Danwei suffix. These are written only here, so a
        // change to those values after Start does not show until Start runs again.
        label_RMB1.text = UIValue.GetInstance().AllJiage[6] + UIValue.GetInstance().Danwei;
        label_RMB2.text = UIValue.GetInstance().AllJiage[7] + UIValue.GetInstance().Danwei;
        label_RMB3.text = UIValue.GetInstance().AllJiage[8] + UIValue.GetInstance().Danwei;
        label_RMB4.text = UIValue.GetInstance().AllJiage[9] + UIValue.GetInstance().Danwei;

        // Also called each frame by Change, so this call only matters for the first paint.
        SuiPian();
    }

    /// <summary>
    /// 改变的数值
    /// </summary>
    private void Change()
    {
        // Runs first so IsOneMenu and the panel visibility match the current scroll position
        // before the labels are refreshed.
        ShowOneOrTwo();
        label_coin.text = UIValue.GetInstance().AllCoin + "";
        label_zuanshi.text = UIValue.GetInstance().AllZuanshi + "";
        // Shown as current over maximum, for example 45/100.
        label_tili.text = UIValue.GetInstance().NowTili + "/" + UIValue.GetInstance().AllTili;

        // With VipNum at 0 the bar is forced empty without dividing.
        if (UIValue.GetInstance().VipNum == 0)
        {
            slider_vip.value = 0;
        }
        else
        {
            // Float division gives the bar fill, for example VipLv 3 and VipMax 10 give 0.3. If
            // VipMax is 0 and VipNum is not, the result is infinity or NaN.
            slider_vip.value = (float)UIValue.GetInstance().VipLv / (float)UIValue.GetInstance().VipMax;
        }
        // The cost of the next refresh, for example StoreResNum 2 shows 30.
        label_shuaxinTake.text = resTake[UIValue.GetInstance().StoreResNum] + "";
        // Repainting every frame is what makes a RandSuiPian call show up on the next frame
        // without any other refresh call.
        SuiPian();
    }

    /// <summary>
    /// Copies one table row into each slot. Example: with num1 = 6, the row's column 1 is "false",
    /// so slot 1 hides its VIP badge, shows the cost sprite "coin", the amount 5 and the price
    /// 4500, and its hidden badge label reads VIP1.
    /// </summary>
    private void SuiPian()
    {
        // Only the exact lowercase string "true" turns the badge on. Any other text hides it.
        obj_suiPian_Vip1.SetActive(suiPianNameArrays[num1, 1] == "true" ? true : false);
        sprite_suiPian_friend1.spriteName = suiPianNameArrays[num1, 0];
        sprite_suiPian_take1.spriteName = suiPianNameArrays[num1, 2];
        label_suiPian_give1.text = suiPianNameArrays[num1, 3];
        label_suiPian_jiaGe1.text = suiPianNameArrays[num1, 4];
        vipLv1.text = "VIP" + suiPianNameArrays[num1, 5];

        obj_suiPian_Vip2.SetActive(suiPianNameArrays[num2, 1] == "true" ? true : false);
        sprite_suiPian_friend2.spriteName = suiPianNameArrays[num2, 0];
        sprite_suiPian_take2.spriteName = suiPianNameArrays[num2, 2];
        label_suiPian_give2.text = suiPianNameArrays[num2, 3];
        label_suiPian_jiaGe2.text = suiPianNameArrays[num2, 4];
        vipLv2.text = "VIP" + suiPianNameArrays[num2, 5];

        obj_suiPian_Vip3.SetActive(suiPianNameArrays[num3, 1] == "true" ? true : false);
        sprite_suiPian_friend3.spriteName = suiPianNameArrays[num3, 0];
        sprite_suiPian_take3.spriteName = suiPianNameArrays[num3, 2];
        label_suiPian_give3.text = suiPianNameArrays[num3, 3];
        label_suiPian_jiaGe3.text = suiPianNameArrays[num3, 4];
        vipLv3.text = "VIP" + suiPianNameArrays[num3, 5];

        obj_suiPian_Vip4.SetActive(suiPianNameArrays[num4, 1] == "true" ? true : false);
        sprite_suiPian_friend4.spriteName = suiPianNameArrays[num4, 0];
        sprite_suiPian_take4.spriteName = suiPianNameArrays[num4, 2];
        label_suiPian_give4.text = suiPianNameArrays[num4, 3];
        label_suiPian_jiaGe4.text = suiPianNameArrays[num4, 4];
        vipLv4.text = "VIP" + suiPianNameArrays[num4, 5];

        obj_suiPian_Vip5.SetActive(suiPianNameArrays[num5, 1] == "true" ? true : false);
        sprite_suiPian_friend5.spriteName = suiPianNameArrays[num5, 0];
        sprite_suiPian_take5.spriteName = suiPianNameArrays[num5, 2];
        label_suiPian_give5.text = suiPianNameArrays[num5, 3];
        label_suiPian_jiaGe5.text = suiPianNameArrays[num5, 4];
        vipLv5.text = "VIP" + suiPianNameArrays[num5, 5];

        obj_suiPian_Vip6.SetActive(suiPianNameArrays[num6, 1] == "true" ? true : false);
        sprite_suiPian_friend6.spriteName = suiPianNameArrays[num6, 0];
        sprite_suiPian_take6.spriteName = suiPianNameArrays[num6, 2];
        label_suiPian_give6.text = suiPianNameArrays[num6, 3];
        label_suiPian_jiaGe6.text = suiPianNameArrays[num6, 4];
        vipLv6.text = "VIP" + suiPianNameArrays[num6, 5];

        obj_suiPian_Vip7.SetActive(suiPianNameArrays[num7, 1] == "true" ? true : false);
        sprite_suiPian_friend7.spriteName = suiPianNameArrays[num7, 0];
        sprite_suiPian_take7.spriteName = suiPianNameArrays[num7, 2];
        label_suiPian_give7.text = suiPianNameArrays[num7, 3];
        label_suiPian_jiaGe7.text = suiPianNameArrays[num7, 4];
        vipLv7.text = "VIP" + suiPianNameArrays[num7, 5];

        obj_suiPian_Vip8.SetActive(suiPianNameArrays[num8, 1] == "true" ? true : false);
        sprite_suiPian_friend8.spriteName = suiPianNameArrays[num8, 0];
        sprite_suiPian_take8.spriteName = suiPianNameArrays[num8, 2];
        label_suiPian_give8.text = suiPianNameArrays[num8, 3];
        label_suiPian_jiaGe8.text = suiPianNameArrays[num8, 4];
        vipLv8.text = "VIP" + suiPianNameArrays[num8, 5];
    }

    /// <summary>
    /// 随机8个数值
    /// </summary>
    public void RandSuiPian()
    {
        // Order matters: each RandNumN compares against the slots drawn before it, so calling them
        // in this order gives eight distinct rows out of 19.
        RandNum1();
        RandNum2();
        RandNum3();
        RandNum4();
        RandNum5();
        RandNum6();
        RandNum7();
        RandNum8();
    }

    private void RandNum1()
    {
        // The first draw can be any of rows 0 to 18 and needs no check.
        num1 = Random.Range(0, 19);
    }
    /// <summary>
    /// RandNum2 to RandNum8 use rejection sampling: draw, and if the value matches an earlier slot,
    /// call again until it does not. Example: num1 = 4 and a draw of 4 for num2 triggers another
    /// draw.
    /// </summary>
    private void RandNum2()
    {
        num2 = Random.Range(0, 19);
        if (num2 == num1)
        {
            RandNum2();
        }
    }
    private void RandNum3()
    {
        num3 = Random.Range(0, 19);
        if (num3 == num1 || num3 == num2)
        {
            RandNum3();
        }
    }
    private void RandNum4()
    {
        num4 = Random.Range(0, 19);
        if (num4 == num1 || num4 == num2 || num4 == num3)
        {
            RandNum4();
        }
    }
    private void RandNum5()
    {
        num5 = Random.Range(0, 19);
        if (num5 == num1 || num5 == num2 || num5 == num3 || num5 == num4)
        {
            RandNum5();
        }
    }
    private void RandNum6()
    {
        num6 = Random.Range(0, 19);
        if (num6 == num1 || num6 == num2 || num6 == num3 || num6 == num4 || num6 == num5)
        {
            RandNum6();
        }
    }
    private void RandNum7()
    {
        num7 = Random.Range(0, 19);
        if (num7 == num1 || num7 == num2 || num7 == num3 || num7 == num4 || num7 == num5 || num7 == num6)
        {
            RandNum7();
        }
    }
    private void RandNum8()
    {
        // The last slot has 11 rows excluded by the seven earlier ones, so each draw is accepted
        // with 8 chances in 19. The expected number of retries stays small, but each retry adds a
        // level of recursion.
        num8 = Random.Range(0, 19);
        if (num8 == num1 || num8 == num2 || num8 == num3 || num8 == num4 || num8 == num5 || num8 == num6 || num8 == num7)
        {
            RandNum8();
        }
    }

    /// <summary>
    /// Plays the grid's TweenPosition forward toward its end position, or in reverse toward its
    /// start. The page flags update on the next frame through ShowOneOrTwo once the position
    /// crosses its threshold.
    /// </summary>
    public void TweenPlay(bool _isShowTwo)
    {
        if (_isShowTwo)
        {
            tweenPos.PlayForward();
        }
        else
        {
            tweenPos.PlayReverse();
        }
    }

}
