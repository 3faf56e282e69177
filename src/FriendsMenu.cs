/// <summary>
/// Drives a menu with three counters in its top bar, a scrollable grid of 19 friend entries and
/// three bottom slots. Each slot shows the friend whose 1-based number is stored in the UIValue
/// singleton, and the value 0 hides the slot. Awake creates the FriendAdd helper and finds the
/// grid. Start caches every widget by its hierarchy path, may wire the click handlers, draws once
/// and then sets isTwo. Each time the menu is enabled it turns spare counts of friends at level 5
/// or higher into coins, scrolls the grid back and reorders the entries. Update reorders once more
/// after each enable and redraws the counters and slots every frame from UIValue.
/// </summary>
public class FriendsMenu : UnityEngine.MonoBehaviour
{
    private UILabel label_coin;
    private UILabel label_zuanshi;
    private UILabel label_tili;
    private UnityEngine.GameObject obj_cao1;
    private UILabel label_name1;
    private UISprite sprite_Bg1;
    private UISprite sprite_friend1;
    private UISprite sprite_star11;
    private UISprite sprite_star21;
    private UISprite sprite_star31;
    private UISprite sprite_star41;
    private UISprite sprite_star51;
    /// <summary>
    /// Holds the five star sprites of slot 1 in order star1..star5 so Card1Star can light a leading
    /// run of them; starArrays2 and starArrays3 do the same for slots 2 and 3.
    /// </summary>
    private UISprite[] starArrays1;
    private UnityEngine.GameObject obj_cao2;
    private UILabel label_name2;
    private UISprite sprite_Bg2;
    private UISprite sprite_friend2;
    private UISprite sprite_star12;
    private UISprite sprite_star22;
    private UISprite sprite_star32;
    private UISprite sprite_star42;
    private UISprite sprite_star52;
    private UISprite[] starArrays2;
    private UnityEngine.GameObject obj_cao3;
    private UILabel label_name3;
    private UISprite sprite_Bg3;
    private UISprite sprite_friend3;
    private UISprite sprite_star13;
    private UISprite sprite_star23;
    private UISprite sprite_star33;
    private UISprite sprite_star43;
    private UISprite sprite_star53;
    private UISprite[] starArrays3;
    /// <summary>
    /// Indexed by a slot value minus one; both arrays are filled in Start before any slot is drawn,
    /// so ShowCardCao1..3 must not run earlier.
    /// </summary>
    private string[] nameLabelArrays;
    private string[] friendSpriteArrays;
    /// <summary>
    /// The 19 grid entries. Their array order never changes; ChangeFriend only swaps their world
    /// positions. Index i matches the Friend(i+1) click handler, slot value i+1 and Panduan case i.
    /// </summary>
    private UnityEngine.GameObject[] allFriends;
    private FriendAdd friendAdd;
    /// <summary>
    /// Stays false until Start has filled allFriends, so the first OnEnable, which Unity runs
    /// before Start, skips ChangeFriend instead of reading an unset array.
    /// </summary>
    private bool isTwo;
    /// <summary>
    /// Cleared by OnEnable and set again by the next Update, so each enable triggers exactly one
    /// extra ChangeFriend call on the following frame.
    /// </summary>
    private bool bool_paixu;
    /// <summary>
    /// 28 click targets: 0..4 in the top bar, 5..23 the SpriteBg child of each grid entry in
    /// allFriends order, 24..26 the three slot buttons and 27 the add button.
    /// </summary>
    private UnityEngine.GameObject[] btnArrays;
    /// <summary>
    /// Scratch objects whose transforms only hold a position during a swap in ChangeFriend; each of
    /// the six reorder passes uses its own one.
    /// </summary>
    private UnityEngine.GameObject go1;
    private UnityEngine.GameObject go2;
    private UnityEngine.GameObject go3;
    private UnityEngine.GameObject go4;
    private UnityEngine.GameObject go5;
    private UnityEngine.GameObject go6;
    /// <summary>
    /// The grid under the scroll view; OnEnable resets its local x every time the menu opens.
    /// </summary>
    private UnityEngine.GameObject grids;
    public FriendsMenu()
    {
    }

    /// <summary>
    /// Runs before OnEnable, so friendAdd and grids already exist when the first OnEnable uses them
    /// in ZDzhuanhuaSuiPian and the scroll reset.
    /// </summary>
    private void Awake()
    {
        friendAdd = new FriendAdd();
        grids = transform.Find("midBar/Scroll View/Grid").gameObject;
    }

    /// <summary>
    /// Caches widgets by their paths under this transform. If a path is missing, Find returns null
    /// and the following .gameObject or GetComponent access throws here, leaving the rest of Start
    /// unrun.
    /// </summary>
    private void Start()
    {
        // Each new GameObject() is created in the active scene at the origin; these six only serve
        // as position holders for the swaps in ChangeFriend.
        go1 = new UnityEngine.GameObject();
        go2 = new UnityEngine.GameObject();
        go3 = new UnityEngine.GameObject();
        go4 = new UnityEngine.GameObject();
        go5 = new UnityEngine.GameObject();
        go6 = new UnityEngine.GameObject();
        // The order here must match btnArrays 5..23, the Friend1..Friend19 handlers, the case
        // order in ShowCardCao1..3 and the cases of Panduan.
        allFriends = new UnityEngine.GameObject[19];
        allFriends[0] = transform.Find("midBar/Scroll View/Grid/friend_xiaoPang").gameObject;
        allFriends[1] = transform.Find("midBar/Scroll View/Grid/friend_xiaoYong").gameObject;
        allFriends[2] = transform.Find("midBar/Scroll View/Grid/friend_xiaoZhi").gameObject;
        allFriends[3] = transform.Find("midBar/Scroll View/Grid/friend_xiaoJing").gameObject;
        allFriends[4] = transform.Find("midBar/Scroll View/Grid/friend_xiaoChuang").gameObject;
        allFriends[5] = transform.Find("midBar/Scroll View/Grid/friend_jiangMengXue").gameObject;
        allFriends[6] = transform.Find("midBar/Scroll View/Grid/friend_heJunDao").gameObject;
        allFriends[7] = transform.Find("midBar/Scroll View/Grid/friend_liBin").gameObject;
        allFriends[8] = transform.Find("midBar/Scroll View/Grid/friend_huangJing").gameObject;
        allFriends[9] = transform.Find("midBar/Scroll View/Grid/friend_zhangBiao").gameObject;
        allFriends[10] = transform.Find("midBar/Scroll View/Grid/friend_xiaoMei").gameObject;
        allFriends[11] = transform.Find("midBar/Scroll View/Grid/friend_xiaoYan").gameObject;
        allFriends[12] = transform.Find("midBar/Scroll View/Grid/friend_WangKeYe").gameObject;
        allFriends[13] = transform.Find("midBar/Scroll View/Grid/friend_liYong").gameObject;
        allFriends[14] = transform.Find("midBar/Scroll View/Grid/friend_xiaoYuan").gameObject;
        allFriends[15] = transform.Find("midBar/Scroll View/Grid/friend_xiaolan").gameObject;
        allFriends[16] = transform.Find("midBar/Scroll View/Grid/friend_huaMoSi").gameObject;
        allFriends[17] = transform.Find("midBar/Scroll View/Grid/friend_jingZhang").gameObject;
        allFriends[18] = transform.Find("midBar/Scroll View/Grid/friend_xiaoTian").gameObject;
        label_coin = transform.Find("upBar/coinBg/coinNumLabel").GetComponent<UILabel>();
        label_zuanshi = transform.Find("upBar/zuanshiBg/zuanshiNumLabel").GetComponent<UILabel>();
        label_tili = transform.Find("upBar/tiliBg/tiliNumLabel").GetComponent<UILabel>();
        obj_cao1 = transform.Find("downBar/NowUse1").gameObject;
        label_name1 = transform.Find("downBar/NowUse1/nameLabel").GetComponent<UILabel>();
        sprite_Bg1 = transform.Find("downBar/NowUse1/SpriteBg").GetComponent<UISprite>();
        sprite_friend1 = transform.Find("downBar/NowUse1/friendSprite").GetComponent<UISprite>();
        sprite_star11 = transform.Find("downBar/NowUse1/star1").GetComponent<UISprite>();
        sprite_star21 = transform.Find("downBar/NowUse1/star2").GetComponent<UISprite>();
        sprite_star31 = transform.Find("downBar/NowUse1/star3").GetComponent<UISprite>();
        sprite_star41 = transform.Find("downBar/NowUse1/star4").GetComponent<UISprite>();
        sprite_star51 = transform.Find("downBar/NowUse1/star5").GetComponent<UISprite>();
        obj_cao2 = transform.Find("downBar/NowUse2").gameObject;
        label_name2 = transform.Find("downBar/NowUse2/nameLabel").GetComponent<UILabel>();
        sprite_Bg2 = transform.Find("downBar/NowUse2/SpriteBg").GetComponent<UISprite>();
        sprite_friend2 = transform.Find("downBar/NowUse2/friendSprite").GetComponent<UISprite>();
        sprite_star12 = transform.Find("downBar/NowUse2/star1").GetComponent<UISprite>();
        sprite_star22 = transform.Find("downBar/NowUse2/star2").GetComponent<UISprite>();
        sprite_star32 = transform.Find("downBar/NowUse2/star3").GetComponent<UISprite>();
        sprite_star42 = transform.Find("downBar/NowUse2/star4").GetComponent<UISprite>();
        sprite_star52 = transform.Find("downBar/NowUse2/star5").GetComponent<UISprite>();
        obj_cao3 = transform.Find("downBar/NowUse3").gameObject;
        label_name3 = transform.Find("downBar/NowUse3/nameLabel").GetComponent<UILabel>();
        sprite_Bg3 = transform.Find("downBar/NowUse3/SpriteBg").GetComponent<UISprite>();
        sprite_friend3 = transform.Find("downBar/NowUse3/friendSprite").GetComponent<UISprite>();
        sprite_star13 = transform.Find("downBar/NowUse3/star1").GetComponent<UISprite>();
        sprite_star23 = transform.Find("downBar/NowUse3/star2").GetComponent<UISprite>();
        sprite_star33 = transform.Find("downBar/NowUse3/star3").GetComponent<UISprite>();
        sprite_star43 = transform.Find("downBar/NowUse3/star4").GetComponent<UISprite>();
        sprite_star53 = transform.Find("downBar/NowUse3/star5").GetComponent<UISprite>();
        btnArrays = new UnityEngine.GameObject[28];
        btnArrays[0] = transform.Find("upBar/coinBg/btn_coinAdd").gameObject;
        btnArrays[1] = transform.Find("upBar/zuanshiBg/btn_zuanshiAdd").gameObject;
        btnArrays[2] = transform.Find("upBar/tiliBg/btn_tiliiAdd").gameObject;
        btnArrays[3] = transform.Find("upBar/btn_tuJian").gameObject;
        btnArrays[4] = transform.Find("upBar/btn_back").gameObject;
        btnArrays[5] = transform.Find("midBar/Scroll View/Grid/friend_xiaoPang/SpriteBg").gameObject;
        btnArrays[6] = transform.Find("midBar/Scroll View/Grid/friend_xiaoYong/SpriteBg").gameObject;
        btnArrays[7] = transform.Find("midBar/Scroll View/Grid/friend_xiaoZhi/SpriteBg").gameObject;
        btnArrays[8] = transform.Find("midBar/Scroll View/Grid/friend_xiaoJing/SpriteBg").gameObject;
        btnArrays[9] = transform.Find("midBar/Scroll View/Grid/friend_xiaoChuang/SpriteBg").gameObject;
        btnArrays[10] = transform.Find("midBar/Scroll View/Grid/friend_jiangMengXue/SpriteBg").gameObject;
        btnArrays[11] = transform.Find("midBar/Scroll View/Grid/friend_heJunDao/SpriteBg").gameObject;
        btnArrays[12] = transform.Find("midBar/Scroll View/Grid/friend_liBin/SpriteBg").gameObject;
        btnArrays[13] = transform.Find("midBar/Scroll View/Grid/friend_huangJing/SpriteBg").gameObject;
        btnArrays[14] = transform.Find("midBar/Scroll View/Grid/friend_zhangBiao/SpriteBg").gameObject;
        btnArrays[15] = transform.Find("midBar/Scroll View/Grid/friend_xiaoMei/SpriteBg").gameObject;
        btnArrays[16] = transform.Find("midBar/Scroll View/Grid/friend_xiaoYan/SpriteBg").gameObject;
        btnArrays[17] = transform.Find("midBar/Scroll View/Grid/friend_WangKeYe/SpriteBg").gameObject;
        btnArrays[18] = transform.Find("midBar/Scroll View/Grid/friend_liYong/SpriteBg").gameObject;
        btnArrays[19] = transform.Find("midBar/Scroll View/Grid/friend_xiaoYuan/SpriteBg").gameObject;
        btnArrays[20] = transform.Find("midBar/Scroll View/Grid/friend_xiaolan/SpriteBg").gameObject;
        btnArrays[21] = transform.Find("midBar/Scroll View/Grid/friend_huaMoSi/SpriteBg").gameObject;
        btnArrays[22] = transform.Find("midBar/Scroll View/Grid/friend_jingZhang/SpriteBg").gameObject;
        btnArrays[23] = transform.Find("midBar/Scroll View/Grid/friend_xiaoTian/SpriteBg").gameObject;
        btnArrays[24] = transform.Find("downBar/btn_use1").gameObject;
        btnArrays[25] = transform.Find("downBar/btn_use2").gameObject;
        btnArrays[26] = transform.Find("downBar/btn_use3").gameObject;
        btnArrays[27] = transform.Find("downBar/btn_AddFriends").gameObject;
        // Click handlers are attached only when this UIValue flag is set; otherwise every button
        // in btnArrays stays unbound.
        if (UIValue.GetInstance().IsOnTouch)
        {
            InitEvent();
        }
        // Built after the Find calls above because the initializers copy the sprite references,
        // which are still null before those calls.
        starArrays1 = new UISprite[5] { sprite_star11, sprite_star21, sprite_star31, sprite_star41, sprite_star51 };
        starArrays2 = new UISprite[5] { sprite_star12, sprite_star22, sprite_star32, sprite_star42, sprite_star52 };
        starArrays3 = new UISprite[5] { sprite_star13, sprite_star23, sprite_star33, sprite_star43, sprite_star53 };
        // Must come before the ShowCardCao calls below, which index these arrays with the slot
        // values.
        nameLabelArrays = friendAdd.nameLabelArrays();
        friendSpriteArrays = friendAdd.nameLabelArrays();
        // Draws once so the menu is filled before the first Update. The ChangeFriend call below is
        // the first ordering, since the earlier OnEnable skipped it.
        ShowUpLabel();
        ShowCardCao1();
        ShowCardCao2();
        ShowCardCao3();
        ChangeFriend();
        // From now on OnEnable reorders directly instead of leaving it to Update alone.
        isTwo = true;
    }

    /// <summary>
    /// Runs each time the menu is shown, including the first time, which comes before Start.
    /// </summary>
    private void OnEnable()
    {
        // Runs first on every show, so coins and counts are settled before the grid is reordered
        // and redrawn.
        ZDzhuanhuaSuiPian();
        // Puts the grid back to local x = -420 and keeps its y, so each opening starts from the
        // same scroll position.
        grids.transform.localPosition = new UnityEngine.Vector3(-420f, grids.transform.localPosition.y, 0f);
        bool_paixu = false;
        // Skipped on the first enable because allFriends is only filled in Start.
        if (isTwo)
        {
            ChangeFriend();
        }
    }

    /// <summary>
    /// Redraws every frame from UIValue, so values changed by the click handlers or elsewhere
    /// appear without explicit refresh calls.
    /// </summary>
    private void Update()
    {
        // True after the first frame of each enable, so this sort runs once per opening rather
        // than every frame.
        if (!bool_paixu)
        {
            bool_paixu = true;
            ChangeFriend();
        }
        ShowUpLabel();
        ShowCardCao1();
        ShowCardCao2();
        ShowCardCao3();
    }

    /// <summary>
    /// All handlers come from UIManager._instance.GetUiSelect, so UIManager must be set up before
    /// Start calls this.
    /// </summary>
    private void InitEvent()
    {
        UIEventListener.Get(btnArrays[0]).onClick = UIManager._instance.GetUiSelect.FriendCoinAdd;
        UIEventListener.Get(btnArrays[1]).onClick = UIManager._instance.GetUiSelect.FriendZuanShiAdd;
        UIEventListener.Get(btnArrays[2]).onClick = UIManager._instance.GetUiSelect.FriendTiliAdd;
        UIEventListener.Get(btnArrays[3]).onClick = UIManager._instance.GetUiSelect.FriendTuJian;
        UIEventListener.Get(btnArrays[4]).onClick = UIManager._instance.GetUiSelect.FriendClose;
        // Entries 5..23 are SpriteBg children of the grid entries. They move with their parent, so
        // after ChangeFriend swaps positions a click still reaches the handler of the same friend.
        UIEventListener.Get(btnArrays[5]).onClick = UIManager._instance.GetUiSelect.Friend1;
        UIEventListener.Get(btnArrays[6]).onClick = UIManager._instance.GetUiSelect.Friend2;
        UIEventListener.Get(btnArrays[7]).onClick = UIManager._instance.GetUiSelect.Friend3;
        UIEventListener.Get(btnArrays[8]).onClick = UIManager._instance.GetUiSelect.Friend4;
        UIEventListener.Get(btnArrays[9]).onClick = UIManager._instance.GetUiSelect.Friend5;
        UIEventListener.Get(btnArrays[10]).onClick = UIManager._instance.GetUiSelect.Friend6;
        UIEventListener.Get(btnArrays[11]).onClick = UIManager._instance.GetUiSelect.Friend7;
        UIEventListener.Get(btnArrays[12]).onClick = UIManager._instance.GetUiSelect.Friend8;
        UIEventListener.Get(btnArrays[13]).onClick = UIManager._instance.GetUiSelect.Friend9;
        UIEventListener.Get(btnArrays[14]).onClick = UIManager._instance.GetUiSelect.Friend10;
        UIEventListener.Get(btnArrays[15]).onClick = UIManager._instance.GetUiSelect.Friend11;
        UIEventListener.Get(btnArrays[16]).onClick = UIManager._instance.GetUiSelect.Friend12;
        UIEventListener.Get(btnArrays[17]).onClick = UIManager._instance.GetUiSelect.Friend13;
        UIEventListener.Get(btnArrays[18]).onClick = UIManager._instance.GetUiSelect.Friend14;
        UIEventListener.Get(btnArrays[19]).onClick = UIManager._instance.GetUiSelect.Friend15;
        UIEventListener.Get(btnArrays[20]).onClick = UIManager._instance.GetUiSelect.Friend16;
        UIEventListener.Get(btnArrays[21]).onClick = UIManager._instance.GetUiSelect.Friend17;
        UIEventListener.Get(btnArrays[22]).onClick = UIManager._instance.GetUiSelect.Friend18;
        UIEventListener.Get(btnArrays[23]).onClick = UIManager._instance.GetUiSelect.Friend19;
        // The three slot buttons and the add button, matching btnArrays 24..27.
        UIEventListener.Get(btnArrays[24]).onClick = UIManager._instance.GetUiSelect.FriendKaCao1;
        UIEventListener.Get(btnArrays[25]).onClick = UIManager._instance.GetUiSelect.FriendKaCao2;
        UIEventListener.Get(btnArrays[26]).onClick = UIManager._instance.GetUiSelect.FriendKaCao3;
        UIEventListener.Get(btnArrays[27]).onClick = UIManager._instance.GetUiSelect.FriendHuoBanAdd;
    }

    /// <summary>
    /// Reads UIValue on every call. Stamina shows as current/maximum, so NowTili 35 and AllTili 60
    /// give "35/60".
    /// </summary>
    private void ShowUpLabel()
    {
        label_coin.text = UIValue.GetInstance().AllCoin.ToString();
        label_zuanshi.text = UIValue.GetInstance().AllZuanshi.ToString();
        label_tili.text = UIValue.GetInstance().NowTili + "/" + UIValue.GetInstance().AllTili;
    }

    /// <summary>
    /// Lights the first _showNum stars of slot 1 and hides the rest. For example, 3 turns stars 1-3
    /// on and 4-5 off; 0 or less hides all five and 5 or more shows all five.
    /// </summary>
    private void Card1Star(int _showNum)
    {
        for (int i = 0; i < starArrays1.Length; i++)
        {
            if (i < _showNum)
            {
                starArrays1[i].enabled = true;
            }
            else
            {
                starArrays1[i].enabled = false;
            }
        }
    }

    /// <summary>
    /// Same rule as Card1Star, applied to slot 2's stars.
    /// </summary>
    private void Card2Star(int _showNum)
    {
        for (int i = 0; i < starArrays2.Length; i++)
        {
            if (i < _showNum)
            {
                starArrays2[i].enabled = true;
            }
            else
            {
                starArrays2[i].enabled = false;
            }
        }
    }

    /// <summary>
    /// Same rule as Card1Star, applied to slot 3's stars.
    /// </summary>
    private void Card3Star(int _showNum)
    {
        for (int i = 0; i < starArrays3.Length; i++)
        {
            if (i < _showNum)
            {
                starArrays3[i].enabled = true;
            }
            else
            {
                starArrays3[i].enabled = false;
            }
        }
    }

    /// <summary>
    /// Picks the star row by reference equality with the three slot backgrounds, so any other
    /// sprite gets no star change. Levels 1..5 set the sprite names "1", "3", "5", "7" and "7"; any
    /// other level leaves spriteName as it was. For example, level 3 shows three stars and sets
    /// "5".
    /// </summary>
    private void ChangeBg(int _lv, UISprite _bg)
    {
        if (_bg == sprite_Bg1)
        {
            Card1Star(_lv);
        }
        else if (_bg == sprite_Bg2)
        {
            Card2Star(_lv);
        }
        else if (_bg == sprite_Bg3)
        {
            Card3Star(_lv);
        }
        switch (_lv)
        {
            case 1:
                _bg.spriteName = "1";
                break;
            case 2:
                _bg.spriteName = "3";
                break;
            case 3:
                _bg.spriteName = "5";
                break;
            case 4:
                _bg.spriteName = "7";
                break;
            case 5:
                _bg.spriteName = "7";
                break;
        }
    }

    /// <summary>
    /// Slot value 0 hides the slot; 1..19 picks a friend in allFriends order. For example, 3 reads
    /// nameLabelArrays[2] and the level field FriendXiaoZhiLv.
    /// </summary>
    private void ShowCardCao1()
    {
        if (UIValue.GetInstance().FriendKaCao1 == 0)
        {
            obj_cao1.SetActive(false);
        }
        else
        {
            obj_cao1.SetActive(true);
            // Subtracting one turns the 1-based slot value into a 0-based array index.
            label_name1.text = nameLabelArrays[UIValue.GetInstance().FriendKaCao1 - 1];
            sprite_friend1.spriteName = friendSpriteArrays[UIValue.GetInstance().FriendKaCao1 - 1];
        }
        // There is no case for 0, so a hidden slot keeps its last background and stars. Values
        // above 19 also change nothing here.
        switch (UIValue.GetInstance().FriendKaCao1)
        {
            case 1:
                ChangeBg(UIValue.GetInstance().FriendXiaoPangLv, sprite_Bg1);
                break;
            case 2:
                ChangeBg(UIValue.GetInstance().FriendXiaoYongLv, sprite_Bg1);
                break;
            case 3:
                ChangeBg(UIValue.GetInstance().FriendXiaoZhiLv, sprite_Bg1);
                break;
            case 4:
                ChangeBg(UIValue.GetInstance().FriendXiaoJingLv, sprite_Bg1);
                break;
            case 5:
                ChangeBg(UIValue.GetInstance().FriendXiaoChuangLv, sprite_Bg1);
                break;
            case 6:
                ChangeBg(UIValue.GetInstance().FriendJiangMengXueLv, sprite_Bg1);
                break;
            case 7:
                ChangeBg(UIValue.GetInstance().FriendHeJunDaoLv, sprite_Bg1);
                break;
            case 8:
                ChangeBg(UIValue.GetInstance().FriendLiBinLv, sprite_Bg1);
                break;
            case 9:
                ChangeBg(UIValue.GetInstance().FriendHuangJingLv, sprite_Bg1);
                break;
            case 10:
                ChangeBg(UIValue.GetInstance().FriendZhangBiaoLv, sprite_Bg1);
                break;
            case 11:
                ChangeBg(UIValue.GetInstance().FriendXiaoMeiLv, sprite_Bg1);
                break;
            case 12:
                ChangeBg(UIValue.GetInstance().FriendXiaoYanLv, sprite_Bg1);
                break;
            case 13:
                ChangeBg(UIValue.GetInstance().FriendWangKeYeLv, sprite_Bg1);
                break;
            case 14:
                ChangeBg(UIValue.GetInstance().FriendLiYongLv, sprite_Bg1);
                break;
            case 15:
                ChangeBg(UIValue.GetInstance().FriendXiaoYuanLv, sprite_Bg1);
                break;
            case 16:
                ChangeBg(UIValue.GetInstance().FriendXiaoLanLv, sprite_Bg1);
                break;
            case 17:
                ChangeBg(UIValue.GetInstance().FriendHuaMoSiLv, sprite_Bg1);
                break;
            case 18:
                ChangeBg(UIValue.GetInstance().FriendJingZhangLv, sprite_Bg1);
                break;
            case 19:
                ChangeBg(UIValue.GetInstance().FriendXiaoTianLv, sprite_Bg1);
                break;
        }
    }

    /// <summary>
    /// Same steps as ShowCardCao1 for slot 2. Passing sprite_Bg2 makes ChangeBg choose starArrays2.
    /// </summary>
    private void ShowCardCao2()
    {
        if (UIValue.GetInstance().FriendKaCao2 == 0)
        {
            obj_cao2.SetActive(false);
        }
        else
        {
            obj_cao2.SetActive(true);
            label_name2.text = nameLabelArrays[UIValue.GetInstance().FriendKaCao2 - 1];
            sprite_friend2.spriteName = friendSpriteArrays[UIValue.GetInstance().FriendKaCao2 - 1];
        }
        // Case numbers follow the same friend order as allFriends and ShowCardCao1.
        switch (UIValue.GetInstance().FriendKaCao2)
        {
            case 1:
                ChangeBg(UIValue.GetInstance().FriendXiaoPangLv, sprite_Bg2);
                break;
            case 2:
                ChangeBg(UIValue.GetInstance().FriendXiaoYongLv, sprite_Bg2);
                break;
            case 3:
                ChangeBg(UIValue.GetInstance().FriendXiaoZhiLv, sprite_Bg2);
                break;
            case 4:
                ChangeBg(UIValue.GetInstance().FriendXiaoJingLv, sprite_Bg2);
                break;
            case 5:
                ChangeBg(UIValue.GetInstance().FriendXiaoChuangLv, sprite_Bg2);
                break;
            case 6:
                ChangeBg(UIValue.GetInstance().FriendJiangMengXueLv, sprite_Bg2);
                break;
            case 7:
                ChangeBg(UIValue.GetInstance().FriendHeJunDaoLv, sprite_Bg2);
                break;
            case 8:
                ChangeBg(UIValue.GetInstance().FriendLiBinLv, sprite_Bg2);
                break;
            case 9:
                ChangeBg(UIValue.GetInstance().FriendHuangJingLv, sprite_Bg2);
                break;
            case 10:
                ChangeBg(UIValue.GetInstance().FriendZhangBiaoLv, sprite_Bg2);
                break;
            case 11:
                ChangeBg(UIValue.GetInstance().FriendXiaoMeiLv, sprite_Bg2);
                break;
            case 12:
                ChangeBg(UIValue.GetInstance().FriendXiaoYanLv, sprite_Bg2);
                break;
            case 13:
                ChangeBg(UIValue.GetInstance().FriendWangKeYeLv, sprite_Bg2);
                break;
            case 14:
                ChangeBg(UIValue.GetInstance().FriendLiYongLv, sprite_Bg2);
                break;
            case 15:
                ChangeBg(UIValue.GetInstance().FriendXiaoYuanLv, sprite_Bg2);
                break;
            case 16:
                ChangeBg(UIValue.GetInstance().FriendXiaoLanLv, sprite_Bg2);
                break;
            case 17:
                ChangeBg(UIValue.GetInstance().FriendHuaMoSiLv, sprite_Bg2);
                break;
            case 18:
                ChangeBg(UIValue.GetInstance().FriendJingZhangLv, sprite_Bg2);
                break;
            case 19:
                ChangeBg(UIValue.GetInstance().FriendXiaoTianLv, sprite_Bg2);
                break;
        }
    }

    /// <summary>
    /// Same steps as ShowCardCao1 for slot 3. Passing sprite_Bg3 makes ChangeBg choose starArrays3.
    /// </summary>
    private void ShowCardCao3()
    {
        if (UIValue.GetInstance().FriendKaCao3 == 0)
        {
            obj_cao3.SetActive(false);
        }
        else
        {
            obj_cao3.SetActive(true);
            label_name3.text = nameLabelArrays[UIValue.GetInstance().FriendKaCao3 - 1];
            sprite_friend3.spriteName = friendSpriteArrays[UIValue.GetInstance().FriendKaCao3 - 1];
        }
        // Case numbers follow the same friend order as allFriends and ShowCardCao1.
        switch (UIValue.GetInstance().FriendKaCao3)
        {
            case 1:
                ChangeBg(UIValue.GetInstance().FriendXiaoPangLv, sprite_Bg3);
                break;
            case 2:
                ChangeBg(UIValue.GetInstance().FriendXiaoYongLv, sprite_Bg3);
                break;
            case 3:
                ChangeBg(UIValue.GetInstance().FriendXiaoZhiLv, sprite_Bg3);
                break;
            case 4:
                ChangeBg(UIValue.GetInstance().FriendXiaoJingLv, sprite_Bg3);
                break;
            case 5:
                ChangeBg(UIValue.GetInstance().FriendXiaoChuangLv, sprite_Bg3);
                break;
            case 6:
                ChangeBg(UIValue.GetInstance().FriendJiangMengXueLv, sprite_Bg3);
                break;
            case 7:
                ChangeBg(UIValue.GetInstance().FriendHeJunDaoLv, sprite_Bg3);
                break;
            case 8:
                ChangeBg(UIValue.GetInstance().FriendLiBinLv, sprite_Bg3);
                break;
            case 9:
                ChangeBg(UIValue.GetInstance().FriendHuangJingLv, sprite_Bg3);
                break;
            case 10:
                ChangeBg(UIValue.GetInstance().FriendZhangBiaoLv, sprite_Bg3);
                break;
            case 11:
                ChangeBg(UIValue.GetInstance().FriendXiaoMeiLv, sprite_Bg3);
                break;
            case 12:
                ChangeBg(UIValue.GetInstance().FriendXiaoYanLv, sprite_Bg3);
                break;
            case 13:
                ChangeBg(UIValue.GetInstance().FriendWangKeYeLv, sprite_Bg3);
                break;
            case 14:
                ChangeBg(UIValue.GetInstance().FriendLiYongLv, sprite_Bg3);
                break;
            case 15:
                ChangeBg(UIValue.GetInstance().FriendXiaoYuanLv, sprite_Bg3);
                break;
            case 16:
                ChangeBg(UIValue.GetInstance().FriendXiaoLanLv, sprite_Bg3);
                break;
            case 17:
                ChangeBg(UIValue.GetInstance().FriendHuaMoSiLv, sprite_Bg3);
                break;
            case 18:
                ChangeBg(UIValue.GetInstance().FriendJingZhangLv, sprite_Bg3);
                break;
            case 19:
                ChangeBg(UIValue.GetInstance().FriendXiaoTianLv, sprite_Bg3);
                break;
        }
    }

    /// <summary>
    /// Reorders the grid by swapping the world positions of entries, not their array slots. Each of
    /// six passes compares every ordered pair and swaps when the first entry ranks lower by that
    /// pass's rule yet sits at a smaller x, so the higher-ranked one ends at the smaller x. Later
    /// passes work on the result of earlier ones and can move entries again, so the order of the
    /// passes decides which rule wins.
    /// </summary>
    private void ChangeFriend()
    {
        // Pass 1: for example, an entry with LV 2 at x 0 and one with LV 4 at x 1 trade places, so
        // higher LV moves toward smaller x.
        for (int i = 0; i < allFriends.Length; i++)
        {
            for (int j = 0; j < allFriends.Length; j++)
            {
                if (allFriends[i].GetComponent<Friends>().LV < allFriends[j].GetComponent<Friends>().LV && allFriends[i].transform.position.x < allFriends[j].transform.position.x)
                {
                    // Three-step swap through go1's transform. The test uses strict <, so two
                    // entries at the same x never swap.
                    go1.transform.position = allFriends[i].transform.position;
                    allFriends[i].transform.position = allFriends[j].transform.position;
                    allFriends[j].transform.position = go1.transform.position;
                }
            }
        }
        // Pass 2: entries whose ID is non-zero move to smaller x than entries with ID 0.
        for (int k = 0; k < allFriends.Length; k++)
        {
            for (int l = 0; l < allFriends.Length; l++)
            {
                if (allFriends[k].GetComponent<Friends>().ID == 0 && allFriends[l].GetComponent<Friends>().ID != 0 && allFriends[k].transform.position.x < allFriends[l].transform.position.x)
                {
                    go2.transform.position = allFriends[k].transform.position;
                    allFriends[k].transform.position = allFriends[l].transform.position;
                    allFriends[l].transform.position = go2.transform.position;
                }
            }
        }
        // Pass 3: entries with IsCanHeCheng move to smaller x than those without it.
        for (int m = 0; m < allFriends.Length; m++)
        {
            for (int n = 0; n < allFriends.Length; n++)
            {
                if (!allFriends[m].GetComponent<Friends>().IsCanHeCheng && allFriends[n].GetComponent<Friends>().IsCanHeCheng && allFriends[m].transform.position.x < allFriends[n].transform.position.x)
                {
                    go6.transform.position = allFriends[m].transform.position;
                    allFriends[m].transform.position = allFriends[n].transform.position;
                    allFriends[n].transform.position = go6.transform.position;
                }
            }
        }
        // Pass 4: among entries with ID 1 and without IsCanHeCheng, those with IsCanLvUp move to
        // smaller x.
        for (int p = 0; p < allFriends.Length; p++)
        {
            for (int q = 0; q < allFriends.Length; q++)
            {
                if (!allFriends[p].GetComponent<Friends>().IsCanLvUp && allFriends[q].GetComponent<Friends>().IsCanLvUp && allFriends[p].GetComponent<Friends>().ID == 1 && allFriends[q].GetComponent<Friends>().ID == 1 && !allFriends[p].GetComponent<Friends>().IsCanHeCheng && !allFriends[q].GetComponent<Friends>().IsCanHeCheng && allFriends[p].transform.position.x < allFriends[q].transform.position.x)
                {
                    go5.transform.position = allFriends[p].transform.position;
                    allFriends[p].transform.position = allFriends[q].transform.position;
                    allFriends[q].transform.position = go5.transform.position;
                }
            }
        }
        // Pass 5: among entries with ID 1 that have neither flag, higher LV moves to smaller x.
        for (int r = 0; r < allFriends.Length; r++)
        {
            for (int s = 0; s < allFriends.Length; s++)
            {
                if (allFriends[r].GetComponent<Friends>().LV < allFriends[s].GetComponent<Friends>().LV && allFriends[r].GetComponent<Friends>().ID == 1 && allFriends[s].GetComponent<Friends>().ID == 1 && !allFriends[r].GetComponent<Friends>().IsCanHeCheng && !allFriends[s].GetComponent<Friends>().IsCanHeCheng && !allFriends[r].GetComponent<Friends>().IsCanLvUp && !allFriends[s].GetComponent<Friends>().IsCanLvUp && allFriends[r].transform.position.x < allFriends[s].transform.position.x)
                {
                    go3.transform.position = allFriends[r].transform.position;
                    allFriends[r].transform.position = allFriends[s].transform.position;
                    allFriends[s].transform.position = go3.transform.position;
                }
            }
        }
        // Pass 6: among entries with ID 0 and without IsCanHeCheng, higher LV moves to smaller x.
        for (int t = 0; t < allFriends.Length; t++)
        {
            for (int u = 0; u < allFriends.Length; u++)
            {
                if (allFriends[t].GetComponent<Friends>().LV < allFriends[u].GetComponent<Friends>().LV && allFriends[t].GetComponent<Friends>().ID == 0 && allFriends[u].GetComponent<Friends>().ID == 0 && !allFriends[t].GetComponent<Friends>().IsCanHeCheng && !allFriends[u].GetComponent<Friends>().IsCanHeCheng && allFriends[t].transform.position.x < allFriends[u].transform.position.x)
                {
                    go4.transform.position = allFriends[t].transform.position;
                    allFriends[t].transform.position = allFriends[u].transform.position;
                    allFriends[u].transform.position = go4.transform.position;
                }
            }
        }
    }

    /// <summary>
    /// Walks the indexes of FriendLv(). Where the level is at least 5 and the matching FriendNum()
    /// count is positive, it adds 100 coins per unit and zeroes that count through Panduan. For
    /// example, level 5 with count 3 adds 300 coins and leaves the count at 0; a count of 0 changes
    /// nothing. Both arrays are fetched again on each use inside the loop.
    /// </summary>
    private void ZDzhuanhuaSuiPian()
    {
        for (int i = 0; i < friendAdd.FriendLv().Length; i++)
        {
            if (friendAdd.FriendLv()[i] >= 5 && friendAdd.FriendNum()[i] > 0)
            {
                // The coin gain is added before Panduan clears the count, so the count must be
                // read first.
                UIValue.GetInstance().AllCoin += friendAdd.FriendNum()[i] * 100;
                Panduan(i);
            }
        }
    }

    /// <summary>
    /// Index _id follows the allFriends order. Values 0..18 zero one UIValue count each; any other
    /// value does nothing.
    /// </summary>
    private void Panduan(int _id)
    {
        switch (_id)
        {
            case 0:
                UIValue.GetInstance().FriendXiaoPangNum = 0;
                break;
            case 1:
                UIValue.GetInstance().FriendXiaoYongNum = 0;
                break;
            case 2:
                UIValue.GetInstance().FriendXiaoZhiNum = 0;
                break;
            case 3:
                UIValue.GetInstance().FriendXiaoJingNum = 0;
                break;
            case 4:
                UIValue.GetInstance().FriendXiaoChuangNum = 0;
                break;
            case 5:
                UIValue.GetInstance().FriendJiangMengXueNum = 0;
                break;
            case 6:
                UIValue.GetInstance().FriendHeJunDaoNum = 0;
                break;
            case 7:
                UIValue.GetInstance().FriendLiBinNum = 0;
                break;
            case 8:
                UIValue.GetInstance().FriendHuangJingNum = 0;
                break;
            case 9:
                UIValue.GetInstance().FriendZhangBiaoNum = 0;
                break;
            case 10:
                UIValue.GetInstance().FriendXiaoMeiNum = 0;
                break;
            case 11:
                UIValue.GetInstance().FriendXiaoYanNum = 0;
                break;
            case 12:
                UIValue.GetInstance().FriendWangKeYeNum = 0;
                break;
            case 13:
                UIValue.GetInstance().FriendLiYongNum = 0;
                break;
            case 14:
                UIValue.GetInstance().FriendXiaoYuanNum = 0;
                break;
            case 15:
                UIValue.GetInstance().FriendXiaoLanNum = 0;
                break;
            case 16:
                UIValue.GetInstance().FriendHuaMoSiNum = 0;
                break;
            case 17:
                UIValue.GetInstance().FriendJingZhangNum = 0;
                break;
            case 18:
                UIValue.GetInstance().FriendXiaoTianNum = 0;
                break;
        }
    }
}
