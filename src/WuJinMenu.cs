/*
 * Mirrors the UIValue singleton's currency, stamina, rank, record and reward state onto an NGUI
 * panel every frame. Awake resolves each widget by its child path. Start builds the rank tables
 * and, once, promotes the rank if its score already meets the threshold. Update then redraws from
 * those tables; Unity runs Start before the first Update, so the tables exist by then. The rank
 * index WuJinNowDuanWei selects the row in all three tables.
 */
using UnityEngine;

public class WuJinMenu : MonoBehaviour {

    
    UILabel coinLabel, zuanShiLabel, tiliLabel;//钻石金币体力
    UISprite duanWeiSprite;
    UILabel duanWeiScoreNow;
    UILabel maxScore;//历史最高分数
    UILabel maxDistance;//历史最高距离
    UILabel jiangliZuanshiLabel, jiangliCoinLabel;//每次升级可获得的奖励;
    UILabel tishiLabel;//提示

    UISprite juese;

    UISprite btnLintqu, btnName;
    
    /// <summary>
    /// Rank names, used directly as sprite names and indexed by WuJinNowDuanWei.
    /// </summary>
    string[] duanWei;
    /// <summary>
    /// Score needed to finish each rank, parallel to duanWei; the last three entries repeat the
    /// same value.
    /// </summary>
    int[] duanWeiScoreArray;
    /// <summary>
    /// Per-rank reward pairs. ShowChange reads column 0 as the coin amount and column 1 as the
    /// diamond amount.
    /// </summary>
    public int[,] jiangliArray;
	void Awake()
    {
        coinLabel = this.transform.Find("topBar/coinBg/coinNumLabel").GetComponent<UILabel>();
        zuanShiLabel = this.transform.Find("topBar/zuanshiBg/zuanshiNumLabel").GetComponent<UILabel>();
        tiliLabel = this.transform.Find("topBar/tiliBg/tiliNumLabel").GetComponent<UILabel>();

        duanWeiSprite = this.transform.Find("leftBar/Sprite_scoreBg/Sprite").GetComponent<UISprite>();
        duanWeiScoreNow = this.transform.Find("leftBar/Sprite_scoreBg/Label").GetComponent<UILabel>();
        maxScore = this.transform.Find("leftBar/SpriteBg/Sprite_ScoreBg/Label").GetComponent<UILabel>();
        maxDistance = this.transform.Find("leftBar/SpriteBg/Sprite_distanceBg/Label").GetComponent<UILabel>();
        jiangliZuanshiLabel = this.transform.Find("leftBar/SpriteBg/Sprite_giveZuanShiBg/Label").GetComponent<UILabel>();
        jiangliCoinLabel = this.transform.Find("leftBar/SpriteBg/Sprite_giveCoinBg/Label").GetComponent<UILabel>();
        tishiLabel = this.transform.Find("leftBar/Label").GetComponent<UILabel>();

        juese = this.transform.Find("rightBar/Sprite_player").GetComponent<UISprite>();

        btnLintqu = this.transform.Find("leftBar/SpriteBg/btn_lingqu").GetComponent<UISprite>();
        btnName = this.transform.Find("leftBar/SpriteBg/btn_lingqu/Sprite").GetComponent<UISprite>();
    }

	void Start () {
        duanWei = new string[] { "黄金三", "黄金二", "黄金一", "白金三", "白金二", 
                                "白金一", "钻石三", "钻石二", "钻石一", "铂金三",
                                "铂金二", "铂金一", "大师三", "大师二", "大师一",
                                "最强王者", "最强王者", "最强王者" };
        duanWeiScoreArray = new int[] { 1000, 5000, 10000, 20000, 50000, 100000,
                                        200000, 500000, 1000000, 1500000, 2000000, 
                                        4000000, 6000000, 10000000, 12000000,
                                        15000000, 15000000, 15000000 };
        jiangliArray = new int[,] {{ 500, 5 }, { 500, 10 }, { 500, 15 },

                                { 1000, 25 }, { 1000, 35 }, { 1000, 45 },

                                { 1500, 60 }, { 1500, 75 }, { 1500, 90 },

                                { 2000, 110 }, { 2000, 130 }, { 2000, 150 },

                                { 3000, 180 }, { 3000, 210 },{ 3000, 240 },

                                { 4000, 300 },};
        
        //加强打补丁,以防出现等级跳级的情况
        if(UIValue.GetInstance().WuJinNowDuanWei < 15 && UIValue.GetInstance ().WuJinDuanWeiScore >= duanWeiScoreArray [UIValue.GetInstance ().WuJinNowDuanWei]){
            // This promotes by one step only. For example, rank 0 with score 1200 against a
            // threshold of 1000 becomes rank 1 with score 0. Reward state 0 makes ShowChange show
            // the new rank's reward as unclaimed. Ranks of 15 and above are never promoted here.
            UIValue.GetInstance ().WuJinDuanWeiScore = 0;
            UIValue.GetInstance ().WuJinNowDuanWei ++;
            UIValue.GetInstance ().WuJinJiangliZhuangTai = 0;
        }

    }

	void Update () {
        ShowChange();
	}
    void ShowChange()
    {
        coinLabel.text = UIValue.GetInstance().AllCoin.ToString();
        zuanShiLabel.text = UIValue.GetInstance().AllZuanshi.ToString();
        tiliLabel.text = UIValue.GetInstance().NowTili + "/" + UIValue.GetInstance().AllTili;

        duanWeiSprite.spriteName = duanWei[UIValue.GetInstance().WuJinNowDuanWei];
        // Shows progress as current score over the rank threshold, e.g. "1200/5000" at rank 1.
        duanWeiScoreNow.text = UIValue.GetInstance().WuJinDuanWeiScore+"/"+duanWeiScoreArray[UIValue.GetInstance().WuJinNowDuanWei];

        maxScore.text = UIValue.GetInstance().WuJinMaxScore + "";
        maxDistance.text = UIValue.GetInstance().WuJinMaxDistance + "";

        // Column 1 feeds the diamond label and column 0 the coin label.
        jiangliZuanshiLabel.text = jiangliArray[UIValue.GetInstance().WuJinNowDuanWei,1] + "";
        jiangliCoinLabel.text = jiangliArray[UIValue.GetInstance().WuJinNowDuanWei,0] + "";

        // A box count of zero or below shows the exhausted message.
        if (UIValue.GetInstance().WuJinBoxNum > 0)
        {
            tishiLabel.text = "今日还可获得"+UIValue.GetInstance().WuJinBoxNum+"个宝箱";
        }
        else
        {
            tishiLabel.text = "今日宝箱已经获得完";
        }

        // Each player index gets its own sprite and fixed size. Other indices keep whatever sprite
        // was set on an earlier frame.
        switch (UIValue.GetInstance().NowUsePlayer)
        {
            case 0:
                juese.spriteName = "27";
                juese.SetDimensions(231, 407);
                break;
            case 1:
                juese.spriteName = "29";
                juese.SetDimensions(178, 411);
                break;
            case 2:
                juese.spriteName = "28";
                juese.SetDimensions(274, 405);
                break;
            case 3:
                juese.spriteName = "26";
                juese.SetDimensions(244, 400);
                break;
            default:
                break;
        }//显示当前使用的主角

        // State 0 shows the claim button with its caption. Any other value swaps in the claimed
        // sprite and hides the caption.
        if (UIValue.GetInstance().WuJinJiangliZhuangTai == 0)
        {
            btnLintqu.spriteName = "huangbtnmid";
            btnName.enabled = true;
        }
        else
        {
            btnLintqu.spriteName = "yiLingqu";
            btnName.enabled = false ;
        }
    }
}
