/*
 * Start runs once, when the component starts, and readies the select UI for whichever screen the
 * player is returning to. It reads flags from the UIValue singleton to set xianZhi_WuJin and
 * btn_num. It then walks each panel root exposed by UIManager._instance and stores that panel's
 * buttons in fixed-size GameObject arrays, found by Transform.Find path. It also caches a few grid
 * roots, menu components and Spine SkeletonAnimation components. Last, it builds the erCiLabel
 * text array, which reads values from UIValue and from the storeMenu fields set earlier here. The
 * array index each button lands at is the number the rest of this partial class uses to mean that
 * button.
 */
using UnityEngine;
using Spine.Unity;

public partial class UISelect : MonoBehaviour
{
	//   0  进入 公共界面
	//	 1 进入 详细
	//	 2 进入 闯关选关
	//	 3 进入 无尽战前准备
	// Use this for initialization

    void Start () {
        // The debug flag on the shared UIValue instance picks the xianZhi_WuJin value. It can also
        // unlock every Friend flag, but only inside this debug branch.
        if (UIValue.GetInstance().IsDeBug)
        {
            // Debug mode sets the limit to 0, while the else branch sets it to 6. Code reading
            // xianZhi_WuJin sees one of these two values after Start.
            xianZhi_WuJin = 0;
            // Input.GetKeyUp is true only during the frame in which the key is released. This test
            // is made once, because Start runs once per component. So the block below runs only if
            // Q comes up on that same frame.
            if(Input.GetKeyUp(KeyCode.Q)){
                // Each Friend field is written on the UIValue singleton, not on this component.
                // The value 1 therefore stays in place for any other code that reads the same
                // instance after this scene.
                UIValue.GetInstance().FriendXiaoPang = 1;
                UIValue.GetInstance().FriendXiaoTian = 1;
                UIValue.GetInstance().FriendXiaoJing = 1;
                UIValue.GetInstance().FriendXiaoLan = 1;

                UIValue.GetInstance().FriendXiaoMei = 1;
                UIValue.GetInstance().FriendXiaoYan = 1;
                UIValue.GetInstance().FriendXiaoLan = 1;
                UIValue.GetInstance().FriendXiaoZhi = 1;

                UIValue.GetInstance().FriendXiaoYong = 1;
                UIValue.GetInstance().FriendXiaoChuang = 1;
                UIValue.GetInstance().FriendXiaoYuan = 1;
                UIValue.GetInstance().FriendJiangMengXue = 1;

                UIValue.GetInstance().FriendWangKeYe = 1;
                UIValue.GetInstance().FriendHuaMoSi = 1;
                UIValue.GetInstance().FriendLiBin = 1;
                UIValue.GetInstance().FriendLiYong = 1;

                UIValue.GetInstance().FriendZhangBiao = 1;
                UIValue.GetInstance().FriendJingZhang = 1;
                UIValue.GetInstance().FriendHuangJing = 1;


            }
        }
        else
        {
            //正常模式下只有六个武锦场景
            xianZhi_WuJin = 6;
        }

        // FromGameToUI chooses the entry path. The class comment above gives the meaning of values
        // 0 to 3. Only cases 0 and 3 write btn_num. Case 1 and any other value leave btn_num as it
        // was.
        switch (UIValue.GetInstance().FromGameToUI)
        {
            // Value 0 sets btn_num to 18.
            case 0:
                btn_num = 18;
                break;
            case 1:

                break;
            // XuanguanSelect is called here, before any of the button arrays below are assigned in
            // this call to Start. Whatever it does runs without the lookups that follow.
            case 2:
                XuanguanSelect();
                break;
            // Value 3 sets btn_num to 6.
            case 3:
                btn_num = 6;
                break;
            default:

                break;
        }
       


        //获取添加打折图层和好友界面
        friendAdd = new FriendAdd();

        //胜利或者失败界面都用到的类
        showJiangli = UIManager._instance.HuoDeJiangliObj.GetComponent<ShowJiangLiMenu>();
        // GetComponent returns null when the object has no such component, and these results are
        // stored without a check. storeMenu must be assigned here because the erCiLabel text at
        // the end of Start reads storeMenu.zuanshi1 to zuanshi4.
        storeMenu = UIManager._instance.StoreObj.GetComponent<StoreMenu>();
        luckyMenu = UIManager._instance.LuckyObj.GetComponent<LuckyMenu>();
        xuanGuanMenu = UIManager._instance.XuanGuanObj.GetComponent<XuanGuanMenu>();
        wujinMenu = UIManager._instance.WuJinObj.GetComponent<WuJinMenu>();
        zhunBeiMenu = UIManager._instance.ZhanQianObj.GetComponent<ZhunBenMenu>();


        //公共界面所有的按钮
        gongnengBtnArrays = new GameObject[20];
        // A slash-separated path makes Transform.Find walk down the child hierarchy under
        // GongNengObj. If a path does not match, Find returns null, and .gameObject then throws.
        // That stops Start at that line, and every later array stays unset. Layout: indexes 0-5
        // are topBar, 6-11 leftBar, 12-17 downBar, and 18-19 rightBar.
        gongnengBtnArrays[0] = UIManager._instance.GongNengObj.transform.Find("topBar/touxiangBg/btn_touxiang").gameObject;
        gongnengBtnArrays[1] = UIManager._instance.GongNengObj.transform.Find("topBar/coinBg/btn_coinAdd").gameObject;
        gongnengBtnArrays[2] = UIManager._instance.GongNengObj.transform.Find("topBar/zuanshiBg/btn_zuanshiAdd").gameObject;
        gongnengBtnArrays[3] = UIManager._instance.GongNengObj.transform.Find("topBar/tiliBg/btn_tiliiAdd").gameObject;
        gongnengBtnArrays[4] = UIManager._instance.GongNengObj.transform.Find("topBar/btn_set").gameObject;
        gongnengBtnArrays[5] = UIManager._instance.GongNengObj.transform.Find("topBar/btn_back").gameObject;
        gongnengBtnArrays[6] = UIManager._instance.GongNengObj.transform.Find("leftBar/btn_xinshouLibao").gameObject;
        gongnengBtnArrays[7] = UIManager._instance.GongNengObj.transform.Find("leftBar/btn_nnLibao").gameObject;
        gongnengBtnArrays[8] = UIManager._instance.GongNengObj.transform.Find("leftBar/btn_wdLibao").gameObject;
        gongnengBtnArrays[9] = UIManager._instance.GongNengObj.transform.Find("leftBar/btn_zuanshiLibao").gameObject;
        gongnengBtnArrays[10] = UIManager._instance.GongNengObj.transform.Find("leftBar/btn_coinLibao").gameObject;
        gongnengBtnArrays[11] = UIManager._instance.GongNengObj.transform.Find("leftBar/juese").gameObject;
        gongnengBtnArrays[12] = UIManager._instance.GongNengObj.transform.Find("downBar/btn_huoban").gameObject;
        gongnengBtnArrays[13] = UIManager._instance.GongNengObj.transform.Find("downBar/btn_choujiang").gameObject;
        gongnengBtnArrays[14] = UIManager._instance.GongNengObj.transform.Find("downBar/btn_store").gameObject;
        gongnengBtnArrays[15] = UIManager._instance.GongNengObj.transform.Find("downBar/btn_vip").gameObject;
        gongnengBtnArrays[16] = UIManager._instance.GongNengObj.transform.Find("downBar/btn_renwu").gameObject;
        gongnengBtnArrays[17] = UIManager._instance.GongNengObj.transform.Find("downBar/btn_chengjiu").gameObject;
        gongnengBtnArrays[18] = UIManager._instance.GongNengObj.transform.Find("rightBar/btn_juqing").gameObject;
        // Index 19 is the last slot of the 20-element array. Adding a button here means enlarging
        // the array first.
        gongnengBtnArrays[19] = UIManager._instance.GongNengObj.transform.Find("rightBar/btn_wujin").gameObject;

        //vip界面所有按钮
        vipBtnArrays = new GameObject[5];
        // VIP panel: indexes 0-3 are the level-up button and three gift buttons, and index 4 is
        // back.
        vipBtnArrays[0] = UIManager._instance.VipObj.transform.Find("vipBg/btn_vipLvUp").gameObject;
        vipBtnArrays[1] = UIManager._instance.VipObj.transform.Find("vipBg/btn_libao1").gameObject;
        vipBtnArrays[2] = UIManager._instance.VipObj.transform.Find("vipBg/btn_libao2").gameObject;
        vipBtnArrays[3] = UIManager._instance.VipObj.transform.Find("vipBg/btn_libao3").gameObject;
        vipBtnArrays[4] = UIManager._instance.VipObj.transform.Find("vipBg/btn_back").gameObject;

        //幸运抽奖
        luckyBtnArrays = new GameObject[10];

        // Indexes 0-1 are the coin buy buttons and 2-3 the diamond buy buttons. Indexes 4-5 are
        // the two objects under the same parents, 6-8 are the currency add buttons, and 9 is back.
        luckyBtnArrays[0] = UIManager._instance.LuckyObj.transform.Find("TextureBg/niuDanjiCoin/btn_coinOne").gameObject;
        luckyBtnArrays[1] = UIManager._instance.LuckyObj.transform.Find("TextureBg/niuDanjiCoin/btn_coinFive").gameObject;
        luckyBtnArrays[2] = UIManager._instance.LuckyObj.transform.Find("TextureBg/niuDanjiZuanshi/btn_zuanShiOne").gameObject;
        luckyBtnArrays[3] = UIManager._instance.LuckyObj.transform.Find("TextureBg/niuDanjiZuanshi/btn_zuanShiFive").gameObject;
        luckyBtnArrays[4] = UIManager._instance.LuckyObj.transform.Find("TextureBg/niuDanjiCoin/yinSeDan").gameObject;
        luckyBtnArrays[5] = UIManager._instance.LuckyObj.transform.Find("TextureBg/niuDanjiZuanshi/jinSeDan").gameObject;
        luckyBtnArrays[6] = UIManager._instance.LuckyObj.transform.Find("TextureBg/coinBg/btn_coinAdd").gameObject;
        luckyBtnArrays[7] = UIManager._instance.LuckyObj.transform.Find("TextureBg/zuanShiBg/btn_zuanShiAdd").gameObject;
        luckyBtnArrays[8] = UIManager._instance.LuckyObj.transform.Find("TextureBg/tiliBg/btn_tiliAdd").gameObject;
        luckyBtnArrays[9] = UIManager._instance.LuckyObj.transform.Find("TextureBg/btn_back").gameObject;

        //签到界面
        qianDaoBtnArrays = new GameObject[3];
        // Sign-in panel: index 0 signs in, 1 opens VIP, and 2 closes.
        qianDaoBtnArrays[0] = UIManager._instance.QiandaoObj.transform.Find("QiandaoBg/btn_qiandao").gameObject;
        qianDaoBtnArrays[1] = UIManager._instance.QiandaoObj.transform.Find("QiandaoBg/btn_vip").gameObject;
        qianDaoBtnArrays[2] = UIManager._instance.QiandaoObj.transform.Find("QiandaoBg/btn_close").gameObject;

        //好友界面
        friendsBtnArrays = new GameObject[13];
        // Indexes 0-4 sit in upBar and 5-8 are btn_1 to btn_4 in the scroll view. Indexes 9-11 are
        // the three use buttons, and 12 adds friends.
        friendsBtnArrays[0] = UIManager._instance.FriendsObj.transform.Find("upBar/coinBg/btn_coinAdd").gameObject;
        friendsBtnArrays[1] = UIManager._instance.FriendsObj.transform.Find("upBar/zuanshiBg/btn_zuanshiAdd").gameObject;
        friendsBtnArrays[2] = UIManager._instance.FriendsObj.transform.Find("upBar/tiliBg/btn_tiliiAdd").gameObject;
        friendsBtnArrays[3] = UIManager._instance.FriendsObj.transform.Find("upBar/btn_tuJian").gameObject;
        friendsBtnArrays[4] = UIManager._instance.FriendsObj.transform.Find("upBar/btn_back").gameObject;
        friendsBtnArrays[5] = UIManager._instance.FriendsObj.transform.Find("midBar/Scroll View/btn_1").gameObject;
        friendsBtnArrays[6] = UIManager._instance.FriendsObj.transform.Find("midBar/Scroll View/btn_2").gameObject;
        friendsBtnArrays[7] = UIManager._instance.FriendsObj.transform.Find("midBar/Scroll View/btn_3").gameObject;
        friendsBtnArrays[8] = UIManager._instance.FriendsObj.transform.Find("midBar/Scroll View/btn_4").gameObject;
        friendsBtnArrays[9] = UIManager._instance.FriendsObj.transform.Find("downBar/btn_use1").gameObject;
        friendsBtnArrays[10] = UIManager._instance.FriendsObj.transform.Find("downBar/btn_use2").gameObject;
        friendsBtnArrays[11] = UIManager._instance.FriendsObj.transform.Find("downBar/btn_use3").gameObject;
        friendsBtnArrays[12] = UIManager._instance.FriendsObj.transform.Find("downBar/btn_AddFriends").gameObject;
        // girdObj is the Grid under the same Scroll View that holds btn_1 to btn_4. Code that lays
        // out or reads that list goes through this object.
        girdObj = UIManager._instance.FriendsObj.transform.Find("midBar/Scroll View/Grid").gameObject;

        //图鉴界面
        tujianBtnArrays = new GameObject[20];

        // Indexes 0-18 are friend entries under the Grid, in the order written here. This order
        // does not follow the order of the Friend fields set in debug mode, so a tujian index must
        // be matched by this list and not by that one. Index 19 is the close button, which sits
        // outside the Grid.
        tujianBtnArrays[0] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_xiaoPang").gameObject;
        tujianBtnArrays[1] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_xiaoYong").gameObject;
        tujianBtnArrays[2] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_xiaoZhi").gameObject;
        tujianBtnArrays[3] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_xiaoJing").gameObject;
        tujianBtnArrays[4] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_xiaoChuang").gameObject;
        tujianBtnArrays[5] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_jiangMengXue").gameObject;
        tujianBtnArrays[6] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_heJunDao").gameObject;
        tujianBtnArrays[7] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_liBin").gameObject;

        tujianBtnArrays[8] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_huangJing").gameObject;
        tujianBtnArrays[9] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_zhangBiao").gameObject;
        tujianBtnArrays[10] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_xiaoMei").gameObject;
        tujianBtnArrays[11] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_xiaoYan").gameObject;
        tujianBtnArrays[12] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_WangKeYe").gameObject;
        tujianBtnArrays[13] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_liYong").gameObject;
        tujianBtnArrays[14] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_xiaoYuan").gameObject;
        tujianBtnArrays[15] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_xiaolan").gameObject;
        tujianBtnArrays[16] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_huaMoSi").gameObject;
        tujianBtnArrays[17] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_jingZhang").gameObject;
        tujianBtnArrays[18] = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid/friend_xiaoTian").gameObject;
        tujianBtnArrays[19] = UIManager._instance.TuJianObj.transform.Find("TextureBg/btn_close").gameObject;

        // girdObj_tujian is the parent Grid of the 19 friend entries above.
        girdObj_tujian = UIManager._instance.TuJianObj.transform.Find("TextureBg/Scroll View/Grid").gameObject;

        //好友详细介绍界面
        friendMessageBtn = new GameObject[3];
        // Friend detail panel: index 0 is jinjie, 1 is the on/off toggle, and 2 is close.
        friendMessageBtn[0] = UIManager._instance.FriendMessageObj.transform.Find("bg/btn_jinjie").gameObject;
        friendMessageBtn[1] = UIManager._instance.FriendMessageObj.transform.Find("bg/btn_onOroff").gameObject;
        friendMessageBtn[2] = UIManager._instance.FriendMessageObj.transform.Find("bg/btn_close").gameObject;

        //商店
        storeBtnArrays = new GameObject[22];
        // Indexes 0-15 are SpriteBg1 to SpriteBg16, so item n is at index n-1; for example,
        // SpriteBg10 is at 9. Index 16 is the VIP privilege button and 17 the fragment button.
        // Indexes 18-20 are the currency add buttons and 21 is back.
        storeBtnArrays[0] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg1").gameObject;
        storeBtnArrays[1] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg2").gameObject;
        storeBtnArrays[2] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg3").gameObject;
        storeBtnArrays[3] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg4").gameObject;
        storeBtnArrays[4] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg5").gameObject;
        storeBtnArrays[5] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg6").gameObject;
        storeBtnArrays[6] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg7").gameObject;
        storeBtnArrays[7] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg8").gameObject;
        storeBtnArrays[8] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg9").gameObject;
        storeBtnArrays[9] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg10").gameObject;
        storeBtnArrays[10] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg11").gameObject;
        storeBtnArrays[11] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg12").gameObject;
        storeBtnArrays[12] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg13").gameObject;
        storeBtnArrays[13] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg14").gameObject;
        storeBtnArrays[14] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg15").gameObject;
        storeBtnArrays[15] = UIManager._instance.StoreObj.transform.Find("downBar/Scroll View/Grid/SpriteBg16").gameObject;
        storeBtnArrays[16] = UIManager._instance.StoreObj.transform.Find("downBar/vipTitle/btn_tequan").gameObject;
        storeBtnArrays[17] = UIManager._instance.StoreObj.transform.Find("downBar/buySuipian/btn_res").gameObject;
        storeBtnArrays[18] = UIManager._instance.StoreObj.transform.Find("upBar/coinBg/btn_coinAdd").gameObject;
        storeBtnArrays[19] = UIManager._instance.StoreObj.transform.Find("upBar/zuanShiBg/btn_zuanShiAdd").gameObject;
        storeBtnArrays[20] = UIManager._instance.StoreObj.transform.Find("upBar/tiliBg/btn_tiliAdd").gameObject;
        storeBtnArrays[21] = UIManager._instance.StoreObj.transform.Find("upBar/btn_back").gameObject;

        //任务界面
        taskBtnArrays = new GameObject[5];
        // Task panel: indexes 0-2 are the three day tabs, 3 is the box, and 4 is close.
        taskBtnArrays[0] = UIManager._instance.TaskObj.transform.Find("btn_day1").gameObject;
        taskBtnArrays[1] = UIManager._instance.TaskObj.transform.Find("btn_day2").gameObject;
        taskBtnArrays[2] = UIManager._instance.TaskObj.transform.Find("btn_day3").gameObject;
        taskBtnArrays[3] = UIManager._instance.TaskObj.transform.Find("SpriteBlackBg/DownBg/btn_box").gameObject;
        taskBtnArrays[4] = UIManager._instance.TaskObj.transform.Find("btn_close").gameObject;
        // taskGridObj is the task list Grid. It sits next to the buttons under TaskObj, not inside
        // any of them.
        taskGridObj = UIManager._instance.TaskObj.transform.Find("Scroll View/Grid").gameObject;

        //成就界面
        chengJiuBtnArrays = new GameObject[5];
        // Achievement panel: indexes 0-3 are the four tabs and 4 is close. The list Grid is cached
        // just below.
        chengJiuBtnArrays[0] = UIManager._instance.ChengJiuObj.transform.Find("btn_chengJiu1").gameObject;
        chengJiuBtnArrays[1] = UIManager._instance.ChengJiuObj.transform.Find("btn_chengJiu2").gameObject;
        chengJiuBtnArrays[2] = UIManager._instance.ChengJiuObj.transform.Find("btn_chengJiu3").gameObject;
        chengJiuBtnArrays[3] = UIManager._instance.ChengJiuObj.transform.Find("btn_chengJiu4").gameObject;
        chengJiuBtnArrays[4] = UIManager._instance.ChengJiuObj.transform.Find("btn_close").gameObject;
        chengJiugridObj = UIManager._instance.ChengJiuObj.transform.Find("Scroll View/Grid").gameObject;

        //角色界面
        jueSebtnArrays = new GameObject[9];
        // Indexes 0-3 are topBar currency and back, 4 is skill, and 5 is the character object.
        // Indexes 7 and 8 are both named btn_lvUp, one under have_ShowBtn and one under
        // noHave_ShowBtn. Only the index tells them apart.
        jueSebtnArrays[0] = UIManager._instance.JueSeObj.transform.Find("upBar/coinBg/btn_coinAdd").gameObject;
        jueSebtnArrays[1] = UIManager._instance.JueSeObj.transform.Find("upBar/zuanshiBg/btn_zuanshiAdd").gameObject;
        jueSebtnArrays[2] = UIManager._instance.JueSeObj.transform.Find("upBar/tiliBg/btn_tiliAdd").gameObject;
        jueSebtnArrays[3] = UIManager._instance.JueSeObj.transform.Find("upBar/btn_back").gameObject;
        jueSebtnArrays[4] = UIManager._instance.JueSeObj.transform.Find("leftBar/btn_skill").gameObject;
        jueSebtnArrays[5] = UIManager._instance.JueSeObj.transform.Find("leftBar/juese").gameObject;
        jueSebtnArrays[6] = UIManager._instance.JueSeObj.transform.Find("leftBar/have_ShowBtn/btn_buyOrUse").gameObject;
        jueSebtnArrays[7] = UIManager._instance.JueSeObj.transform.Find("leftBar/have_ShowBtn/btn_lvUp").gameObject;
        jueSebtnArrays[8] = UIManager._instance.JueSeObj.transform.Find("leftBar/noHave_ShowBtn/btn_lvUp").gameObject;

        //通用礼包
        liBaoBtnArrays = new GameObject[3];
        // Shared gift panel: index 0 buys, 1 declines, and 2 closes.
        liBaoBtnArrays[0] = UIManager._instance.LiBaoObj.transform.Find("btn_Buy").gameObject;
        liBaoBtnArrays[1] = UIManager._instance.LiBaoObj.transform.Find("btn_no").gameObject;
        liBaoBtnArrays[2] = UIManager._instance.LiBaoObj.transform.Find("btn_close").gameObject;

        //二次确认
        erCibtnArrays = new GameObject[2];
        // Confirm dialog: index 0 is OK and 1 is cancel. Its prompt text comes from erCiLabel,
        // built at the end of Start.
        erCibtnArrays[0] = UIManager._instance.ErCiObj.transform.Find("SpriteBlackBg/btn_ok").gameObject;
        erCibtnArrays[1] = UIManager._instance.ErCiObj.transform.Find("SpriteBlackBg/btn_no").gameObject;

        //比较复杂的框架界面，需要获取特定的几个按键
        lvMessageBtn = UIManager._instance.LvMessageAndSetObj.transform.Find("btn_close").gameObject;
        // helpBtn uses the same path as lvMessageBtn, and setBtnArrays[3] also uses that path. All
        // three fields hold the same GameObject.
        helpBtn = UIManager._instance.LvMessageAndSetObj.transform.Find("btn_close").gameObject;
        setBtnArrays = new GameObject[4];
        // Settings: index 0 is music, 1 is help, 2 quits the game, and 3 is the shared btn_close.
        setBtnArrays[0] = UIManager._instance.LvMessageAndSetObj.transform.Find("Set/btn_music").gameObject;
        setBtnArrays[1] = UIManager._instance.LvMessageAndSetObj.transform.Find("Set/btn_bangzhu").gameObject;
        setBtnArrays[2] = UIManager._instance.LvMessageAndSetObj.transform.Find("Set/btn_closeGame").gameObject;
        setBtnArrays[3] = UIManager._instance.LvMessageAndSetObj.transform.Find("btn_close").gameObject;

        //关卡选择界面
        xuanGuanBtnArrays = new GameObject[47];
        //id0-5为第一副第一关到第六关。。6到11为二副到6关
        //40为普通挑战，41为挑战关挑战周
        for (int i = 0; i < 6 ; i++ ) {
            // Each pass stores btn_level(i+1) of five maps in blocks of six: gaoShan at 0-5,
            // dongKu at 6-11, luanShiGang at 12-17, gumu at 18-23, and miLin at 24-29. For
            // example, i=2 finds btn_level3 and stores the five maps' copies at 2, 8, 14, 20 and
            // 26. So the stage index is map*6 + level-1.
            xuanGuanBtnArrays[i] = UIManager._instance.XuanGuanObj.transform.Find("midBar/pos/TextureBg_gaoShan/btn_level"+(i+1)).gameObject;
            xuanGuanBtnArrays[i+6] = UIManager._instance.XuanGuanObj.transform.Find("midBar/pos/TextureBg_dongKu/btn_level"+(i+1)).gameObject;
            xuanGuanBtnArrays[i+12] = UIManager._instance.XuanGuanObj.transform.Find("midBar/pos/TextureBg_luanShiGang/btn_level"+((i+1))).gameObject;
            xuanGuanBtnArrays[i+18] = UIManager._instance.XuanGuanObj.transform.Find("midBar/pos/TextureBg_gumu/btn_level"+(i+1)).gameObject;
            xuanGuanBtnArrays[i+24] = UIManager._instance.XuanGuanObj.transform.Find("midBar/pos/TextureBg_miLin/btn_level"+(i+1)).gameObject;
        }
        // Two passes store each map's btn_jiangliGuan1 and 2 as pairs from 30 on: gaoShan at
        // 30-31, dongKu at 32-33, luanShiGang at 34-35, gumu at 36-37, and miLin at 38-39. For
        // example, miLin's btn_jiangliGuan2 is at 38+1 = 39.
        for (int i = 0; i <2; i++) {
            xuanGuanBtnArrays[i+30] = UIManager._instance.XuanGuanObj.transform.Find("midBar/pos/TextureBg_gaoShan/btn_jiangliGuan"+(i+1)).gameObject;
            xuanGuanBtnArrays[i+32] = UIManager._instance.XuanGuanObj.transform.Find("midBar/pos/TextureBg_dongKu/btn_jiangliGuan"+(i+1)).gameObject;
            xuanGuanBtnArrays[i+34] = UIManager._instance.XuanGuanObj.transform.Find("midBar/pos/TextureBg_luanShiGang/btn_jiangliGuan"+((i+1))).gameObject;
            xuanGuanBtnArrays[i+36] = UIManager._instance.XuanGuanObj.transform.Find("midBar/pos/TextureBg_gumu/btn_jiangliGuan"+(i+1)).gameObject;
            xuanGuanBtnArrays[i+38] = UIManager._instance.XuanGuanObj.transform.Find("midBar/pos/TextureBg_miLin/btn_jiangliGuan"+(i+1)).gameObject;
            
        }
        // Indexes 40 and 41 share the parent isHaveTiaoZhanObj under topBar.
        xuanGuanBtnArrays[40] = UIManager._instance.XuanGuanObj.transform.Find("topBar/isHaveTiaoZhanObj/btn_puTong").gameObject;
        xuanGuanBtnArrays[41] = UIManager._instance.XuanGuanObj.transform.Find("topBar/isHaveTiaoZhanObj/btn_tiaoZhan").gameObject;

        // Indexes 42-46 are close, store and the three boxes, which fill the 47-element array up
        // to its last slot.
        xuanGuanBtnArrays[42] = UIManager._instance.XuanGuanObj.transform.Find("topBar/btn_Close").gameObject;
        xuanGuanBtnArrays[43] = UIManager._instance.XuanGuanObj.transform.Find("downBar/btn_store").gameObject;
        xuanGuanBtnArrays[44] = UIManager._instance.XuanGuanObj.transform.Find("downBar/btn_box1").gameObject;
        xuanGuanBtnArrays[45] = UIManager._instance.XuanGuanObj.transform.Find("downBar/btn_box2").gameObject;
        xuanGuanBtnArrays[46] = UIManager._instance.XuanGuanObj.transform.Find("downBar/btn_box3").gameObject;

        //已经解锁的选关按钮，直接进入或者扫荡
        levelMessageBtnArrays = new GameObject[4];
        // Indexes 0 and 2 are both btn_jinRu, under ZhengChangLevel and zhiXianLevel. Index 1 is
        // the sweep button of the ZhengChangLevel group, and 3 is close.
        levelMessageBtnArrays[0] = UIManager._instance.LevelMessageObj.transform.Find("ZhengChangLevel/btn_jinRu").gameObject;
        levelMessageBtnArrays[1] = UIManager._instance.LevelMessageObj.transform.Find("ZhengChangLevel/btn_saoDang").gameObject;
        levelMessageBtnArrays[2] = UIManager._instance.LevelMessageObj.transform.Find("zhiXianLevel/btn_jinRu").gameObject;
        levelMessageBtnArrays[3] = UIManager._instance.LevelMessageObj.transform.Find("btn_close").gameObject;
        
        // Single close button of the level-up panel, found under SpriteBg.
        lvUpMenuBtn = UIManager._instance.LvUpObj.transform.Find("SpriteBg/btn_close").gameObject;

        //无尽战前准备界面
        zhanQianbtnArrays = new GameObject[14];
        // Indexes 0-3 are topBar currency and back, 4 is the gift buy button, and 5-10 are the buy
        // buttons of Sprite_BuyDaojuBg1 to 6, so item n is at n+4. Indexes 11-13 are friend,
        // character and go.
        zhanQianbtnArrays[0] = UIManager._instance.ZhanQianObj.transform.Find("topBar/coinBg/btn_coinAdd").gameObject;
        zhanQianbtnArrays[1] = UIManager._instance.ZhanQianObj.transform.Find("topBar/zuanshiBg/btn_zuanshiAdd").gameObject;
        zhanQianbtnArrays[2] = UIManager._instance.ZhanQianObj.transform.Find("topBar/tiliBg/btn_tiliiAdd").gameObject;
        zhanQianbtnArrays[3] = UIManager._instance.ZhanQianObj.transform.Find("topBar/btn_back").gameObject;
        zhanQianbtnArrays[4] = UIManager._instance.ZhanQianObj.transform.Find("leftBar/SpriteBg/Sprite_liBaoBg/btn_buy").gameObject;
        zhanQianbtnArrays[5] =UIManager._instance.ZhanQianObj.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg1/btn_buy").gameObject;
        zhanQianbtnArrays[6] =UIManager._instance.ZhanQianObj.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg2/btn_buy").gameObject;
        zhanQianbtnArrays[7] =UIManager._instance.ZhanQianObj.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg3/btn_buy").gameObject;
        zhanQianbtnArrays[8] =UIManager._instance.ZhanQianObj.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg4/btn_buy").gameObject;
        zhanQianbtnArrays[9] =UIManager._instance.ZhanQianObj.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg5/btn_buy").gameObject;
        zhanQianbtnArrays[10] =UIManager._instance.ZhanQianObj.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg6/btn_buy").gameObject;
        zhanQianbtnArrays[11] = UIManager._instance.ZhanQianObj.transform.Find("rightBar/btn_friend").gameObject;
        zhanQianbtnArrays[12] = UIManager._instance.ZhanQianObj.transform.Find("rightBar/btn_jueSe").gameObject;
        zhanQianbtnArrays[13] = UIManager._instance.ZhanQianObj.transform.Find("rightBar/btn_go").gameObject;
        //左边物品格子
        gridObj_zhanQian = UIManager._instance.ZhanQianObj.transform.Find("leftBar/Scroll View/Grid").gameObject;

        //无尽
        wuJinBtnArrays = new GameObject[7];

        // Endless panel: indexes 0-3 are topBar currency and back, 4 is the reward list button, 5
        // claims, and 6 starts.
        wuJinBtnArrays[0] = UIManager._instance.WuJinObj.transform.Find("topBar/coinBg/btn_coinAdd").gameObject;
        wuJinBtnArrays[1] = UIManager._instance.WuJinObj.transform.Find("topBar/zuanshiBg/btn_zuanshiAdd").gameObject;
        wuJinBtnArrays[2] = UIManager._instance.WuJinObj.transform.Find("topBar/tiliBg/btn_tiliiAdd").gameObject;
        wuJinBtnArrays[3] = UIManager._instance.WuJinObj.transform.Find("topBar/btn_back").gameObject;
        wuJinBtnArrays[4] = UIManager._instance.WuJinObj.transform.Find("leftBar/btn_jiangLiLieBiao").gameObject;
        wuJinBtnArrays[5] = UIManager._instance.WuJinObj.transform.Find("leftBar/SpriteBg/btn_lingqu").gameObject;
        wuJinBtnArrays[6] = UIManager._instance.WuJinObj.transform.Find("rightBar/btn_go").gameObject;

        // Close button of the jiangLiLieBiao child inside the endless panel.
        wujinLieBiaoBtn = UIManager._instance.WuJinObj.transform.Find("jiangLiLieBiao/btn_close").gameObject;

        // Close button of the skill panel.
        skillMenuBtn = UIManager._instance.SkillMenuObj.transform.Find("SpriteBlackBg/btn_close").gameObject;

        //胜利与失败的公共按钮（充值，技能）
        winOrLoseBtnArrays = new GameObject[4];
        // Indexes 0-1 sit under the level group and 2-3 under the wuJin group. Indexes 1 and 3 are
        // both btn_jiXu, told apart only by group.
        winOrLoseBtnArrays[0] = UIManager._instance.WinOrLoseObj.transform.Find("level/btn_buy").gameObject;
        winOrLoseBtnArrays[1] = UIManager._instance.WinOrLoseObj.transform.Find("level/btn_jiXu").gameObject;
        winOrLoseBtnArrays[2] = UIManager._instance.WinOrLoseObj.transform.Find("wuJin/btn_bianQiang").gameObject;
        winOrLoseBtnArrays[3] = UIManager._instance.WinOrLoseObj.transform.Find("wuJin/btn_jiXu").gameObject;
        
        // GetComponent<SkeletonAnimation> comes from Spine.Unity. The result is null if tx_lvup
        // has no such component.
        lvUpAnim = UIManager._instance.JueSeObj.transform.Find("leftBar/juese/tx_lvup").GetComponent<SkeletonAnimation>();

        // zhanqianTX1 to 6 come from the same Sprite_BuyDaojuBg1 to 6 as zhanQianbtnArrays[5] to
        // [10]. So TXn belongs with button index n+4; for example, TX3 goes with index 7.
        zhanqianTX1 =  UIManager._instance.ZhanQianObj.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg1/Sprite_tuBiao/tx").GetComponent<SkeletonAnimation>();
        zhanqianTX2 =  UIManager._instance.ZhanQianObj.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg2/Sprite_tuBiao/tx").GetComponent<SkeletonAnimation>();
        zhanqianTX3 =  UIManager._instance.ZhanQianObj.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg3/Sprite_tuBiao/tx").GetComponent<SkeletonAnimation>();
        zhanqianTX4 =  UIManager._instance.ZhanQianObj.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg4/Sprite_tuBiao/tx").GetComponent<SkeletonAnimation>();
        zhanqianTX5 =  UIManager._instance.ZhanQianObj.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg5/Sprite_tuBiao/tx").GetComponent<SkeletonAnimation>();
        zhanqianTX6 =  UIManager._instance.ZhanQianObj.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg6/Sprite_tuBiao/tx").GetComponent<SkeletonAnimation>();

        //二次确认对应的文字
        erCiLabel = new string[]{"50钻石兑换10000金币","20钻石兑换50体力","是否退出游戏",UIValue.GetInstance().ZRMaxTake + "钻石升至满级",UIValue.GetInstance().QQMaxTake + "钻石升至满级"
                    ,UIValue.GetInstance().NNMaxTake + "钻石升至满级",UIValue.GetInstance().WDMaxTake + "钻石升至满级"
                    , "是否使用" + UIValue.GetInstance().AllJiage[6]+ UIValue.GetInstance().Danwei + "购买"+ storeMenu.zuanshi1+"个钻石"
                    , "是否使用" + UIValue.GetInstance().AllJiage[7]+ UIValue.GetInstance().Danwei + "购买"+ storeMenu.zuanshi2+"个钻石"
                    , "是否使用" + UIValue.GetInstance().AllJiage[8]+ UIValue.GetInstance().Danwei + "购买"+ storeMenu.zuanshi3+"个钻石"
                    , "是否使用" + UIValue.GetInstance().AllJiage[9]+ UIValue.GetInstance().Danwei + "购买"+ storeMenu.zuanshi4+"个钻石"
                    , "是否使用" + UIValue.GetInstance().AllJiage[0]+ UIValue.GetInstance().Danwei + "激活VIP"
                    , "是否使用" + UIValue.GetInstance().AllJiage[0]+ UIValue.GetInstance().Danwei + "升级VIP"
                    , "是否使用" + UIValue.GetInstance().AllJiage[1]+ UIValue.GetInstance().Danwei + "获得侦探新手包"
                    , "是否使用" + UIValue.GetInstance().AllJiage[2]+ UIValue.GetInstance().Danwei + "获得智慧宁宁包"
                    , "是否使用" + UIValue.GetInstance().AllJiage[3]+ UIValue.GetInstance().Danwei + "获得超能伟栋包"
                    , "是否使用" + UIValue.GetInstance().AllJiage[4]+ UIValue.GetInstance().Danwei + "获得钻石大礼包"
                    , "是否使用" + UIValue.GetInstance().AllJiage[5]+ UIValue.GetInstance().Danwei + "获得金币大礼包"
                    ,"499钻石购买奇奇","799钻石购买宁宁","1099钻石购买伟栋","是否使用" + UIValue.GetInstance().AllJiage[18]+ UIValue.GetInstance().Danwei + "购买碎片礼包"
            };

    }
}
