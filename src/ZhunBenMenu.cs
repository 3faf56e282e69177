/*
 * Drives a pre-run NGUI panel that shows currencies, item counts, equipped friends, the current
 * player and bonus percentages from the UIValue singleton, refreshed every frame. It also rolls a
 * random one-run bonus when ShowBuy is called. Awake resolves widgets by child path and builds the
 * friend sprite table. Start positions the scroll grid and sets the pack price, and OnEnable calls
 * ChongZhiLinSHi on UIValue each time the panel is enabled. ShowBuy writes its pick into UIValue's
 * LinShi fields, which ShowChang does not read, and then reveals the result popup.
 */
using UnityEngine;

public class ZhunBenMenu : MonoBehaviour {

    //头部的   暂时有   钻石、金币  、   体力 
    UILabel label_coin,label_zuanShi,label_tili;

    //左边的     
    UILabel libaoJiage;
    //左边的     1 冲刺个数   2 花型个数  3 解离个数   4 大冲刺个数   
    UILabel label_chognci1Num, label_huaXing1Num,  label_jieliNum, label_chognci2Num,label_huaXing2Num;

    //完结篇的时候出现
    GameObject grid, //scrollview 中的Grid
               buy5, //完结篇中的两个开局助力按钮
               buy6, 
               downObj;    //下面的小箭头
    //右边的    钓友、加成
    UISprite friend1, friend2, friend3, jeuse;
    UILabel scoreAdd, coinAdd;
    /// <summary>
    /// Friend sprite names indexed by friend id. Index 0 is empty, so ids start at 1, matching the
    /// FriendKaCao slots and ShowBuy's 1 to 19 roll.
    /// </summary>
    string[] friendNameArrays;

    //临时道具
    GameObject buyLuckyObj;
    UISprite juese, friend;
    UILabel message;

    /// <summary>
    /// Source of friend display names; ShowBuy indexes its nameLabelArrays result by friend id
    /// minus one.
    /// </summary>
    FriendAdd friends;
	void Awake(){
        friends = new FriendAdd();
        label_coin = this.transform.Find("topBar/coinBg/coinNumLabel").GetComponent<UILabel>();
        label_zuanShi = this.transform.Find("topBar/zuanshiBg/zuanshiNumLabel").GetComponent<UILabel>();
        label_tili = this.transform.Find("topBar/tiliBg/tiliNumLabel").GetComponent<UILabel>();

        //左边的
        libaoJiage = this.transform.Find("leftBar/SpriteBg/Sprite_liBaoBg/libao1/Label_jiage").GetComponent<UILabel>();
        label_chognci1Num = this.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg2/Label_num").GetComponent<UILabel>();
        label_huaXing1Num = this.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg3/Label_num").GetComponent<UILabel>();
        label_jieliNum = this.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg4/Label_num").GetComponent<UILabel>();
        label_chognci2Num = this.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg5/Label_num").GetComponent<UILabel>();
        label_huaXing2Num = this.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg6/Label_num").GetComponent<UILabel>();
        grid = this.transform.Find("leftBar/Scroll View/Grid").gameObject;
        buy5 = this.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg5").gameObject;
        buy6 = this.transform.Find("leftBar/Scroll View/Grid/Sprite_BuyDaojuBg6").gameObject;
        downObj = this.transform.Find("leftBar/Scroll View/down").gameObject;
        //右边的
        friend1 = this.transform.Find("rightBar/Sprite_friendBg1/Sprite").GetComponent<UISprite>();
        friend2 = this.transform.Find("rightBar/Sprite_friendBg2/Sprite").GetComponent<UISprite>();
        friend3 = this.transform.Find("rightBar/Sprite_friendBg3/Sprite").GetComponent<UISprite>();
        jeuse = this.transform.Find("rightBar/Sprite_player").GetComponent<UISprite>();//主角
        scoreAdd = this.transform.Find("rightBar/Sprite_AddBg/Label_ScoreAdd").GetComponent<UILabel>();
        coinAdd = this.transform.Find("rightBar/Sprite_AddBg/Label_CoinAdd").GetComponent<UILabel>();
        //
        buyLuckyObj = this.transform.Find("leftBar/Sprite_buy").gameObject;
        juese = this.transform.Find("leftBar/Sprite_buy/Sprite_juese").GetComponent<UISprite>();
        friend = this.transform.Find("leftBar/Sprite_buy/Sprite_daojuFriend").GetComponent<UISprite>();
        message = this.transform.Find("leftBar/Sprite_buy/Label").GetComponent<UILabel>();
        friendNameArrays = new string[] { "", "xiaopang", "xiaoyong", "xiaozhi", "xiaojing", "xiaochuang", "jiangmengxue", "hejundao", "libin", "huangjing", "zhangbiao", "xioamei", "xiaoyan",
                                    "wangkeye", "liyong",  "xiaoyuan",  "xiaolan","huamosizhentan",  "jingzhang",  "xiaotian",};
    }
	// Use this for initialization
	void Start () {
        // Assigning a Vector2 keeps x, sets y to -57 and sets the local z to 0. This start
        // position is below the 150 threshold ShowChang uses for the down arrow.
        grid.transform.localPosition = new Vector2(grid.transform.localPosition.x, -57);

        // Price text is entry 1 of AllJiage followed by the Danwei suffix.
        libaoJiage.text = UIValue.GetInstance().AllJiage[1] + UIValue.GetInstance().Danwei;//改价格就不用再改UI了 
    }
    void OnEnable()
    {
        // Runs on every enable, so each opening of the panel calls ChongZhiLinSHi before any roll.
        UIValue.GetInstance().ChongZhiLinSHi();
    }
	// Update is called once per frame
	void Update () {
        ShowChang();
	}
    void ShowChang()
    {
        label_coin.text = UIValue.GetInstance().AllCoin .ToString();
        label_zuanShi.text = UIValue.GetInstance().AllZuanshi.ToString();
        label_tili.text = UIValue.GetInstance().NowTili + "/" + UIValue.GetInstance().AllTili;

        label_chognci1Num.text = UIValue.GetInstance().ZhanQianSmallChongCiNum + "";
        label_huaXing1Num.text = UIValue.GetInstance().ZhanQianSmallFlyNum + "";
        label_jieliNum.text = UIValue.GetInstance().ZhanQianJieLiNum + "";
        label_chognci2Num.text = UIValue.GetInstance().ZhanQianBigChongCiNum+ "";
        label_huaXing2Num.text = UIValue.GetInstance().ZhanQianBigFlyNum+ "";

        // Entries 5 and 6 appear only when IsWuJin is set. The arrow then shows while the grid's
        // local y is under 150, i.e. until it is scrolled that far.
        if (UIValue.GetInstance().IsWuJin)
        {
            buy5.SetActive(true); 
            buy6.SetActive(true);
            if (grid.transform.localPosition.y<150) downObj.SetActive(true);
            else downObj.SetActive(false);
        }
        else
        {
            buy5.SetActive(false);
            buy6.SetActive(false);
            downObj.SetActive(false);
        }


        // Slot values index friendNameArrays directly, so each must lie in 0 to 19; 0 gives the
        // empty sprite name.
        friend1.spriteName = friendNameArrays[UIValue.GetInstance().FriendKaCao1];//显示当前卡槽中钓友图片
        friend2.spriteName = friendNameArrays[UIValue.GetInstance().FriendKaCao2];
        friend3.spriteName = friendNameArrays[UIValue.GetInstance().FriendKaCao3];

        switch (UIValue.GetInstance().NowUsePlayer)
        {
            case 0:
                jeuse.spriteName = "27";
                jeuse.SetDimensions(231, 407);
                break;
            case 1:
                jeuse.spriteName = "29";
                jeuse.SetDimensions(178,411);
                break;
            case 2:
                jeuse.spriteName = "28";
                jeuse.SetDimensions(274, 405);
                break;
            case 3:
                jeuse.spriteName = "26";
                jeuse.SetDimensions(244, 400);
                break;
            default:
                break;
        }//显示当前使用的主角

        // The total is divided by 100 as a float, so 1550 displays as "15.5%".
        scoreAdd.text = UIValue.GetInstance().AllScoreAdd / 100f + "%";
        coinAdd.text = UIValue.GetInstance().AllCoinAdd / 100f+ "%";

    }
    /// <summary>
    /// Rolls one temporary bonus, stores it in UIValue, fills the popup and shows it.
    /// ChongZhiLinSHi is called first on every roll.
    /// </summary>
    public void ShowBuy()
    {
        UIValue.GetInstance().ChongZhiLinSHi();

        // Integer Random.Range excludes its upper bound, giving 1 to 100. The branches are: 1 to 9
        // score bonus (9%); 10 to 29 coin bonus; 30 to 49 item; 50 to 69 friend; 70 to 89
        // character (20% each); and 90 to 100 the last branch (11%).
        int randomValue = Random.Range(1, 101);
        if (randomValue < 10)//分数加成
        {
            juese.enabled = false;
            friend.enabled = false;
            // Range(1,11) gives 1 to 10, and only 1 and 2 are below 3. So 20 comes up in 2 of 10
            // rolls and 10 otherwise; the same test drives the later 20-or-10 and 1-or-2 picks.
            UIValue.GetInstance().LinShiScoreAdd =  Random.Range(1,11)<3?20 :10;//1/5  概率出现20  
            message.text = "分数加成" + UIValue.GetInstance().LinShiScoreAdd + "%";
        }
        else if(randomValue < 30)//20 %
        {
            juese.enabled = false;
            friend.enabled = false;
            UIValue.GetInstance().LinShiCoinAdd = Random.Range(1,11)<3?20 :10;//1/5 概率出现 20
            message.text = "金币加成" + UIValue.GetInstance().LinShiCoinAdd + "%";
        }
        else if (randomValue < 50) //20%
        {
            juese.enabled = false;
            friend.enabled = true;
            UIValue.GetInstance().LinShiDaoJu = Random.Range(1, 11) <3? 1 : 2;//1/5  概率出现 1
            if (UIValue.GetInstance().LinShiDaoJu == 1)
            {
                friend.spriteName = "35";
                message.text = "侦探团勋章";
            }
            else
            {
                friend.spriteName = "33";
                message.text = "失败后滑行500米";
            }
        }
        else if (randomValue < 70)//20%
        {
            juese.enabled = false;
            friend.enabled = true;
            // Range(1,20) yields 1 to 19. That is a valid friendNameArrays index and, minus one,
            // an index into the name list starting at 0.
            UIValue.GetInstance().LinShiUseFriend = Random.Range(1, 20);
            friend.spriteName = friendNameArrays[UIValue.GetInstance().LinShiUseFriend];
            message.text = "本局游戏使用" + friends.nameLabelArrays()[UIValue.GetInstance().LinShiUseFriend - 1];

        }
        else if (randomValue < 90)//20%
        {
            juese.enabled = true;
            friend.enabled = false;
            // Yields 1, 2 or 3 with equal chance, which selects the sprite and caption below.
            UIValue.GetInstance().LinShiUseJueSe = Random.Range(1, 4);
            switch (UIValue.GetInstance().LinShiUseJueSe)
            {
                case 1:
                    juese.spriteName = "zr"; message.text = "角色峥嵘";
                    break;
                case 2: juese.spriteName = "qq"; message.text = "角色奇奇";
                    break;
                case 3:
                    juese.spriteName = "nn"; message.text = "角色宁宁";
                    break;
                case 4:
                    juese.spriteName = "wd"; message.text = "角色伟栋";
                    break;
                default:
                    break;
            }
        }
        else { 
            juese.enabled = false;
            friend.enabled = false;
            // The final 11% depends on mode. With IsWuJin it gives a start boost (4 in 2 of 10
            // rolls, else 3). Otherwise it gives a score bonus with the same 20-or-10 odds as the
            // first branch.
            if (UIValue.GetInstance().IsWuJin)//是完结篇的时候
            {
                UIValue.GetInstance().LinShiDaoJu = Random.Range(1, 11) < 3 ? 4 : 3;//1/5 概率出现 4
                if (UIValue.GetInstance().LinShiDaoJu == 4)
                {
                    message.text = "开局冲刺2000米";
                }
                else if (UIValue.GetInstance().LinShiDaoJu == 3)
                {
                    message.text = "开局冲刺1500米";
                }
            }
            else
            {
                UIValue.GetInstance().LinShiScoreAdd = Random.Range(1, 11) < 3 ? 20 : 10;//1/5  概率出现20
                message.text = "分数加成" + UIValue.GetInstance().LinShiScoreAdd + "%";
            }
        }
        
        // The popup is activated only after each branch has set which of its two icons are visible
        // and written the message.
        buyLuckyObj.SetActive(true);
    }

}
