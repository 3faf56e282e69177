/*
 * Runs the in-game HUD for an NGUI scene. Awake caches widgets by fixed child paths. Start resets
 * per-run counters in the GameManager and UIValue singletons and chooses which top-bar panels to
 * show, and Update then refreshes them every frame. The class does more than display GameManager
 * state: it also writes task flags, SkyNum, AllScore bonuses and linSHiAllScore back to it. Levels
 * 6, 12, 18, 24 and 30 take a separate path, where BossTime alone sets IsFinishTask3 and
 * PanDuanTask returns early. Other components reach the pause/revive overlay, fly messages and
 * sounds through the static _instance.
 */
using UnityEngine;

public class GameUIManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, which Unity runs before any Start, so other components can use it from their
    /// own Start. If several instances exist, the last one to wake wins.
    /// </summary>
    public static GameUIManager _instance;

    //得到所有的值配置文件
    private Value values;
    //血
    private UISprite hp1;
    private UISprite hp2;
    private UISprite hp3;
    private UISprite hp4;
    private UISprite hp5;

    //分数
    private UILabel scoreLabel;

    //奖励分数
    private TweenPosition jiangliScoreObj;
    private UILabel jiangliScoreLabel;

    //关卡
    private GameObject levelObj1;
    private GameObject levelObj2;
    private UILabel taskNameLabel1;
    private UILabel taskLabel1;
    private GameObject okObj1;

    private UILabel taskNameLabel2;
    private UILabel taskLabel2;
    private GameObject okObj2;
    private UIProgressBar progressBar_guanka;
    private UISprite touxiangSprite;

    //无尽
    private GameObject wujinObj1;
    private GameObject wujinObj2;
    private UIProgressBar progressBar_wujin;
    private UILabel boxLV;
    private UILabel distanceLabel;

    //伙伴
    private UISprite sprite_Friend1;
    private UISprite sprite_Friend2;
    private UISprite sprite_Friend3;

    //提示对话
    private UISprite mesSprite1;
    private UISprite mesSprite2;
    private UISprite mesSprite3;

    //助力按钮
    private UISprite helpSprite;

    //暂停界面obj
    [HideInInspector]
    public GameObject select;//选择UIobj
    [HideInInspector]
    public GameObject stopAndFuhuoAllobj;//整个界面obj

    //暂停UIobj
    [HideInInspector]
    public GameObject stopUIobj;

    //复活UIobj
    [HideInInspector]
    public GameObject fuhuoUIobj;
    private UILabel fuhuoJiaGeLabel;

    /// <summary>
    /// Linshi score needed to fill progressBar_wujin once. It is fixed in InIt, where addLinshi2
    /// and addLinshi7 are still 0 because only ShowScore (run from Update, after Start) sets them.
    /// </summary>
    private int wujin_score;
    /// <summary>
    /// Base value for wujin_score. For example, if AllScoreAdd / 100 contributes 0 and BounsAdd()
    /// returns 20, then 500 * (1 + 0 + 0.2) = 600.
    /// </summary>
    private int wujin_chushiScore = 500;
    /// <summary>
    /// True while progressBar_wujin drains after a fill. It is cleared when the bar reaches 0.
    /// </summary>
    private bool isValueMax = false;

    /// <summary>
    /// True while progressBar_wujin fills from linSHiAllScore. It is false during the drain phase,
    /// so the fill code does not overwrite the draining value.
    /// </summary>
    private bool isAddValue = true;

    //多少时间加一次奖励分数
    private int linshiScore = 0;
    /// <summary>
    /// Seconds accumulated toward the 2-second bonus window in ShowScore.
    /// </summary>
    private float jishiTime = 0;
    /// <summary>
    /// Bonus from the last trigger, equal to a fifth of the score gained since the window's
    /// snapshot. It stays in the field and is credited to linSHiAllScore on the next trigger.
    /// </summary>
    private int bounsScore = 0;
    /// <summary>
    /// Limits the bonus to one award per 2-second window. ShowScore clears it when the window rolls
    /// over.
    /// </summary>
    private bool isHaveAdd = false;

    //只加一次经验值
    private bool isBool = false;
    /// <summary>
    /// Latch so that SkyNum goes up only once per full bar, even though the full-bar block runs on
    /// every frame until the bar drains.
    /// </summary>
    private bool isHaveAddNum = false;

    //开始掉力量
    public bool isStartJianShao = false;
    /// <summary>
    /// FriendSkill(2) as a fraction, for example 30 becomes 0.3. It is copied into addLinshi2 only
    /// while friend id 2 is in use and NowHp is 1.
    /// </summary>
    private float friendAdd2 = 0;
    private float addLinshi2 = 0;

    /// <summary>
    /// FriendSkill(7) as a fraction. It applies through addLinshi7 only while friend id 7 is in use
    /// and NowHp equals the full GetHpCount().
    /// </summary>
    private float friendAdd7 = 0;
    private float addLinshi7 = 0;

    private AudioSource audioss;
    /// <summary>
    /// bool1 and bool2 make the task-complete chime play once per task. They are never reset, so
    /// the chime does not replay if a flag turns false and then true again.
    /// </summary>
    private bool bool1 = false;
    private bool bool2 = false;

    //boss时间
    public float killBossTime;

    /// <summary>
    /// mesTween, mesSprite and mesLabel form the player message panel that ShowFlyMes fills and
    /// slides in or out.
    /// </summary>
    private TweenPosition mesTween;
    private UISprite mesSprite;
    private UILabel mesLabel;

    /// <summary>
    /// Banner shown once when task 2 or task 3 completes. It is scaled in and out by tishiTween
    /// through PlayTween and CloseTween.
    /// </summary>
    private UISprite taskSpriteTishi;
    private TweenScale tishiTween;

    /// <summary>
    /// isHaveChange1 and isHaveChange2 make each task banner play only once per run.
    /// </summary>
    private bool isHaveChange1 = false;
    private bool isHaveChange2 = false;

    /// <summary>
    /// Minutes and whole seconds of killBossTime, written by BossTime and formatted by ShowTask.
    /// ShowTask runs earlier in Update, so the label shows the previous frame's values.
    /// </summary>
    private int min;
    private int sec;

    /// <summary>
    /// Read-only access to the AudioSource cached in Awake. InIt enables or disables it from the
    /// music setting.
    /// </summary>
    public AudioSource audios
    {
        get { return audioss; }
    }

    // Use this for initialization
    void Awake()
    {
        // Every lookup below uses a hard-coded hierarchy path. If a child is renamed or moved,
        // Find returns null and the chained GetComponent or gameObject call throws.
        _instance = this;

        // Needs Camera.main, the camera tagged MainCamera, to have a child named GameValue that
        // carries a Value component.
        values = Camera.main.transform.Find("GameValue").GetComponent<Value>();

        select = transform.Find("Panel_select/select").gameObject;

        stopAndFuhuoAllobj = transform.Find("Panel_Stop_fuhuo/BG").gameObject;
        stopUIobj = transform.Find("Panel_Stop_fuhuo/BG/stop").gameObject;
        fuhuoUIobj = transform.Find("Panel_Stop_fuhuo/BG/fuhuo").gameObject;
        fuhuoJiaGeLabel = transform.Find("Panel_Stop_fuhuo/BG/fuhuo/jiageLabel").GetComponent<UILabel>();

        hp1 = transform.Find("Panel_Game/topBarLeft/hp1").GetComponent<UISprite>();
        hp2 = transform.Find("Panel_Game/topBarLeft/hp2").GetComponent<UISprite>();
        hp3 = transform.Find("Panel_Game/topBarLeft/hp3").GetComponent<UISprite>();
        hp4 = transform.Find("Panel_Game/topBarLeft/hp4").GetComponent<UISprite>();
        hp5 = transform.Find("Panel_Game/topBarLeft/hp5").GetComponent<UISprite>();

        scoreLabel = transform.Find("Panel_Game/topBarLeft/scoreBg/scoreLabel").GetComponent<UILabel>();

        jiangliScoreObj = transform.Find("Panel_Game/jiangliScoreBg").GetComponent<TweenPosition>();
        jiangliScoreLabel = transform.Find("Panel_Game/jiangliScoreBg/scoreLabel").GetComponent<UILabel>();

        levelObj1 = transform.Find("Panel_Game/topBarMid/guanka").gameObject;
        levelObj2 = transform.Find("Panel_Game/topBarRight/guanka").gameObject;

        taskNameLabel1 = transform.Find("Panel_Game/topBarMid/guanka/renwuBg1/renwuName1").GetComponent<UILabel>();
        taskLabel1 = transform.Find("Panel_Game/topBarMid/guanka/renwuBg1/renwuLabel1").GetComponent<UILabel>();
        okObj1 = transform.Find("Panel_Game/topBarMid/guanka/renwuBg1/ok").gameObject;

        taskNameLabel2 = transform.Find("Panel_Game/topBarMid/guanka/renwuBg2/renwuName2").GetComponent<UILabel>();
        taskLabel2 = transform.Find("Panel_Game/topBarMid/guanka/renwuBg2/renwuLabel2").GetComponent<UILabel>();
        okObj2 = transform.Find("Panel_Game/topBarMid/guanka/renwuBg2/ok").gameObject;

        progressBar_guanka = transform.Find("Panel_Game/topBarRight/guanka/jinduBg").GetComponent<UIProgressBar>();
        touxiangSprite = transform.Find("Panel_Game/topBarRight/guanka/jinduBg/fubiao").GetComponent<UISprite>();

        wujinObj1 = transform.Find("Panel_Game/topBarMid/wujin").gameObject;
        wujinObj2 = transform.Find("Panel_Game/topBarRight/wujin").gameObject;
        progressBar_wujin = transform.Find("Panel_Game/topBarMid/wujin/jiangliBg").GetComponent<UIProgressBar>();
        boxLV = transform.Find("Panel_Game/topBarMid/wujin/boxLV/lv/Label").GetComponent<UILabel>();
        distanceLabel = transform.Find("Panel_Game/topBarRight/wujin/juliBg/juliLabel").GetComponent<UILabel>();

        sprite_Friend1 = transform.Find("Panel_Game/downBar/huobanBg1/Panelhuoban1/huoban1").GetComponent<UISprite>();
        sprite_Friend2 = transform.Find("Panel_Game/downBar/huobanBg2/Panelhuoban2/huoban2").GetComponent<UISprite>();
        sprite_Friend3 = transform.Find("Panel_Game/downBar/huobanBg3/Panelhuoban3/huoban3").GetComponent<UISprite>();

        mesSprite1 = transform.Find("Panel_Game/friendMesBg1/Sprite").GetComponent<UISprite>();
        mesSprite2 = transform.Find("Panel_Game/friendMesBg2/Sprite").GetComponent<UISprite>();
        mesSprite3 = transform.Find("Panel_Game/friendMesBg3/Sprite").GetComponent<UISprite>();

        audioss = GetComponent<AudioSource>();

        helpSprite = transform.Find("Panel_Game/downBar/attack").GetComponent<UISprite>();

        mesTween = transform.Find("Panel_Game/playerMesBg").GetComponent<TweenPosition>();
        mesSprite = transform.Find("Panel_Game/playerMesBg/Sprite").GetComponent<UISprite>();
        mesLabel = transform.Find("Panel_Game/playerMesBg/Label").GetComponent<UILabel>();

        taskSpriteTishi = transform.Find("taskTishi").GetComponent<UISprite>();
        tishiTween = transform.Find("taskTishi").GetComponent<TweenScale>();
    }

    /// <summary>
    /// Resets the per-run GameManager counters and task flags, loads the friend skill fractions
    /// and, on levels 6, 12, 18, 24 and 30, the countdown length. Start calls it before anything
    /// reads these values.
    /// </summary>
    private void InIt()
    {
        // Casts the product to int, so fractions are truncated: 500 * 1.25 = 625, and 500 * 1.257
        // = 628.5 becomes 628.
        wujin_score = (int)(wujin_chushiScore * (1 + UIValue.GetInstance().AllScoreAdd / 100 + UIValue.GetInstance().BounsAdd() / 100f + addLinshi2 + addLinshi7));

        linshiScore = 0;
        GameManager.GetInstance().AllScore = 0;
        GameManager.GetInstance().EatCoin = 0;

        GameManager.GetInstance().XianSuoNum = 0;

        //任务
        GameManager.GetInstance().IsFinishTask1 = false;
        GameManager.GetInstance().IsFinishTask2 = false;
        GameManager.GetInstance().IsFinishTask3 = false;

        GameManager.GetInstance().MoveDistance = 0;
        GameManager.GetInstance().linSHiAllScore = 0;

        // Dividing by 100f keeps the fraction. For example, FriendSkill(2) = 15 gives 0.15.
        friendAdd2 = UIValue.GetInstance().FriendSkill(2) / 100f;
        friendAdd7 = UIValue.GetInstance().FriendSkill(7) / 100f;

        // Turns off the whole AudioSource rather than muting it. PlayMusic and the task chime also
        // check IsUseMusic themselves.
        if (UIValue.GetInstance().IsUseMusic)
        {
            audios.enabled = true;
        }
        else
        {
            audios.enabled = false;
        }

        //boss时间
        if (UIValue.GetInstance().ClickLevel == 6 || UIValue.GetInstance().ClickLevel == 12 || UIValue.GetInstance().ClickLevel == 18
                || UIValue.GetInstance().ClickLevel == 24 || UIValue.GetInstance().ClickLevel == 30)
        {
            // On these levels the Task3Num tables hold the countdown in seconds, indexed by
            // ClickLevel - 1. On other levels the same tables hold the clue target that
            // PanDuanTask compares with XianSuoNum.
            if (UIValue.GetInstance().IsPuTongLevel)
            {
                killBossTime = UIValue.GetInstance().PuTongTask3Num[UIValue.GetInstance().ClickLevel - 1];
            }
            else
            {
                killBossTime = UIValue.GetInstance().TiaoZhanTask3Num[UIValue.GetInstance().ClickLevel - 1];
            }
        }
    }

    // Use this for initialization
    void Start()
    {
        // Must run first. It resets GameManager values that ChangeHP and the panel refresh read
        // from the first Update on.
        InIt();

        // Sets the starting HP from the Value config. ShowScore later compares NowHp with the same
        // GetHpCount() for the friend 7 bonus.
        GameManager.GetInstance().NowHp = values.GetHpCount();//得到角色血量
        ChangeFriend();

        // Switches panels by the GameManager game type. Update branches on UIValue.IsWuJin
        // instead, so the two settings are expected to agree.
        switch (GameManager.GetInstance().GetGameType)
        {
            case GameManager.GameType.Level:
            case GameManager.GameType.Level_Challenge:
                levelObj1.SetActive(true);
                levelObj2.SetActive(true);

                wujinObj1.SetActive(false);
                wujinObj2.SetActive(false);
                break;
            case GameManager.GameType.Endless_mod:
                levelObj1.SetActive(false);
                levelObj2.SetActive(false);

                wujinObj1.SetActive(true);
                wujinObj2.SetActive(true);
                break;
        }

        // Only these four PlayerID values set an avatar. Any other id keeps the sprite already set
        // on touxiangSprite.
        switch (GameManager.GetInstance().PlayerID)
        {
            case "峥嵘":
                touxiangSprite.spriteName = "zr";
                break;
            case "奇奇":
                touxiangSprite.spriteName = "qq";
                break;
            case "宁宁":
                touxiangSprite.spriteName = "nn";
                break;
            case "伟栋":
                touxiangSprite.spriteName = "wd";
                break;
        }

        // The help button is shown only on levels 6, 12, 18, 24 and 30 and hidden on others. In
        // IsWuJin mode it is left as it is in the scene.
        if (!UIValue.GetInstance().IsWuJin)
        {
            if (UIValue.GetInstance().ClickLevel == 6 || UIValue.GetInstance().ClickLevel == 12 || UIValue.GetInstance().ClickLevel == 18
                || UIValue.GetInstance().ClickLevel == 24 || UIValue.GetInstance().ClickLevel == 30)
            {
                helpSprite.enabled = true;
            }
            else
            {
                helpSprite.enabled = false;
            }
        }

    }

    // Update is called once per frame
    void Update()
    {
        //关卡或无尽时间
        UIValue.GetInstance().jishi();

        // Order matters. ShowScore may raise AllScore before PanDuanTask compares it, and ShowTask
        // shows the task flags from the previous frame because PanDuanTask and BossTime update
        // them later in the frame.
        ShowScore();
        ChangeHP();
        ShowWuJinBox();

        if (UIValue.GetInstance().IsWuJin)
        {
            ShowWuJinDistance();
        }
        else
        {
            ShowTask();
            PanDuanTask();
            ShowLevelDistanceSlider();

            ShowTaskTiShi();
        }

        BossTime();
    }

    /// <summary>
    /// Runs the countdown on levels 6, 12, 18, 24 and 30 and decides IsFinishTask3 there.
    /// </summary>
    private void BossTime()
    {
        if (UIValue.GetInstance().ClickLevel == 6 || UIValue.GetInstance().ClickLevel == 12 || UIValue.GetInstance().ClickLevel == 18
                 || UIValue.GetInstance().ClickLevel == 24 || UIValue.GetInstance().ClickLevel == 30)
        {
            // Once time has run out, task 3 is forced false every frame, even if IsKillBoss
            // becomes true later.
            if (killBossTime <= 0)
            {
                GameManager.GetInstance().IsFinishTask3 = false;
            }
            else
            {
                // A kill before the timer expires marks task 3 done and freezes the timer. The
                // timer also pauses while GameManager.IsStop is true.
                if (GameManager.GetInstance().IsKillBoss)
                {
                    GameManager.GetInstance().IsFinishTask3 = true;
                }
                else
                {
                    if (!GameManager.GetInstance().IsStop)
                    {
                        killBossTime -= Time.deltaTime;
                    }
                }
            }
            // Splits the remaining time. For example, 125.7 s gives min = 2 and sec = (int)(125.7
            // - 120) = 5.
            min = (int)(killBossTime / 60);
            sec = (int)(killBossTime - min * 60);
        }
    }

    /// <summary>
    /// 改变HP
    /// </summary>
    private void ChangeHP()
    {
        // Turns on one hp sprite per point from hp1 upward. NowHp values outside 0 to 5 match no
        // case and leave the sprites unchanged.
        switch (GameManager.GetInstance().NowHp)
        {
            case 0:
                hp1.enabled = false;
                hp2.enabled = false;
                hp3.enabled = false;
                hp4.enabled = false;
                hp5.enabled = false;
                break;
            case 1:
                hp1.enabled = true;
                hp2.enabled = false;
                hp3.enabled = false;
                hp4.enabled = false;
                hp5.enabled = false;
                break;
            case 2:
                hp1.enabled = true;
                hp2.enabled = true;
                hp3.enabled = false;
                hp4.enabled = false;
                hp5.enabled = false;
                break;
            case 3:
                hp1.enabled = true;
                hp2.enabled = true;
                hp3.enabled = true;
                hp4.enabled = false;
                hp5.enabled = false;
                break;
            case 4:
                hp1.enabled = true;
                hp2.enabled = true;
                hp3.enabled = true;
                hp4.enabled = true;
                hp5.enabled = false;
                break;
            case 5:
                hp1.enabled = true;
                hp2.enabled = true;
                hp3.enabled = true;
                hp4.enabled = true;
                hp5.enabled = true;
                break;
        }
    }

    /// <summary>
    /// 切换伙伴
    /// </summary>
    private void ChangeFriend()
    {
        // The same NowUseFriend sprite name goes to both the bottom-bar slot and the matching
        // message bubble, for slots 1 to 3.
        sprite_Friend1.spriteName = values.NowUseFriend(GameManager.GetInstance().GetUseFriendName1);
        sprite_Friend2.spriteName = values.NowUseFriend(GameManager.GetInstance().GetUseFriendName2);
        sprite_Friend3.spriteName = values.NowUseFriend(GameManager.GetInstance().GetUseFriendName3);

        mesSprite1.spriteName = values.NowUseFriend(GameManager.GetInstance().GetUseFriendName1);
        mesSprite2.spriteName = values.NowUseFriend(GameManager.GetInstance().GetUseFriendName2);
        mesSprite3.spriteName = values.NowUseFriend(GameManager.GetInstance().GetUseFriendName3);
    }

    /// <summary>
    /// 展现暂停界面
    /// </summary>
    public void ShowStopAndFuhuo(bool _isShow)
    {
        // Showing the overlay scales in the shared background and enables the select sprite. In
        // the Wait and Game states nothing else changes.
        if (_isShow)
        {
            stopAndFuhuoAllobj.GetComponent<TweenScale>().PlayForward();
            select.GetComponent<UISprite>().enabled = true;

            switch (GameController._instance.gameState)
            {
                case GameController.GameState.Wait:
                    break;
                case GameController.GameState.Game:
                    break;
                case GameController.GameState.Stop:
                    stopUIobj.SetActive(true);
                    fuhuoUIobj.SetActive(false);

                    break;
                case GameController.GameState.Fuhuo:
                    // In the revive state, sets GameSelect.numBtnHeng to 1 before the price is
                    // chosen.
                    select.GetComponent<GameSelect>().numBtnHeng = 1;

                    // FuHuoNum 0 to 3 selects AllJiage[14] to AllJiage[17]. Any other value, such
                    // as 5, also uses AllJiage[17], and Danwei is appended as the unit.
                    switch (select.GetComponent<GameSelect>().FuHuoNum)
                    {
                        case 0:
                            fuhuoJiaGeLabel.text = UIValue.GetInstance().AllJiage[14] + UIValue.GetInstance().Danwei;
                            break;
                        case 1:
                            fuhuoJiaGeLabel.text = UIValue.GetInstance().AllJiage[15] + UIValue.GetInstance().Danwei;
                            break;
                        case 2:
                            fuhuoJiaGeLabel.text = UIValue.GetInstance().AllJiage[16] + UIValue.GetInstance().Danwei;
                            break;
                        case 3:
                            fuhuoJiaGeLabel.text = UIValue.GetInstance().AllJiage[17] + UIValue.GetInstance().Danwei;
                            break;
                        default:
                            fuhuoJiaGeLabel.text = UIValue.GetInstance().AllJiage[17] + UIValue.GetInstance().Danwei;
                            break;
                    }

                    stopUIobj.SetActive(false);
                    fuhuoUIobj.SetActive(true);
                    break;
            }
        }
        else
        {
            // Hiding plays the scale tween in reverse and disables the select sprite. The stop and
            // revive children keep their active state.
            stopAndFuhuoAllobj.GetComponent<TweenScale>().PlayReverse();
            select.GetComponent<UISprite>().enabled = false;
        }
    }

    /// <summary>
    /// 结束界面右上角分数统计
    /// </summary>
    private void ShowScore()
    {
        // Subtracting 2 instead of zeroing keeps the overshoot. A frame that ends at 2.03 s starts
        // the next window at 0.03 s.
        jishiTime += Time.deltaTime;

        if (jishiTime >= 2)
        {
            jishiTime -= 2;
            // Takes a snapshot of the score at the start of each window and re-arms the one-time
            // bonus. The reversed tween hides the last bonus popup.
            linshiScore = GameManager.GetInstance().AllScore;
            isHaveAdd = false;
            jiangliScoreObj.PlayReverse();
        }
        else
        {
            // Triggers on the first frame in a window where the score has risen above the
            // snapshot. Later gains in the same window give nothing.
            if (GameManager.GetInstance().AllScore > linshiScore && !isHaveAdd)
            {
                isHaveAdd = true;

                // Friend id 2 in any slot gives its fraction only at exactly 1 HP. Friend id 7
                // gives its fraction only at full HP. If neither friend is in use, the field keeps
                // its earlier value.
                if (GameManager.GetInstance().GetUseFriendName1 == 2
                    || GameManager.GetInstance().GetUseFriendName2 == 2
                    || GameManager.GetInstance().GetUseFriendName3 == 2)
                {
                    if (GameManager.GetInstance().NowHp == 1)
                    {
                        addLinshi2 = friendAdd2;
                    }
                    else
                    {
                        addLinshi2 = 0;
                    }
                }

                if (GameManager.GetInstance().GetUseFriendName1 == 7
                    || GameManager.GetInstance().GetUseFriendName2 == 7
                    || GameManager.GetInstance().GetUseFriendName3 == 7)
                {
                    if (GameManager.GetInstance().NowHp == values.GetHpCount())
                    {
                        addLinshi7 = friendAdd7;
                    }
                    else
                    {
                        addLinshi7 = 0;
                    }
                }

                // Credits linSHiAllScore with the bounsScore left from the previous trigger,
                // because the field is only recomputed on the next line. The fractional addLinshi
                // values survive only through the int cast of the sum.
                GameManager.GetInstance().linSHiAllScore += (int)(bounsScore * (1 + UIValue.GetInstance().BounsAdd() / 100f) + addLinshi2 + addLinshi7);

                // Integer division by 5. A gain from 100 to 130 gives 6, and a gain from 100 to
                // 129 gives 5.
                bounsScore = (GameManager.GetInstance().AllScore - linshiScore) / 5;
                // Awards only if the scaled bonus is above 5. With BounsAdd() = 0, a bounsScore of
                // 6 adds 6, while 5 adds nothing. With BounsAdd() = 50, 6 becomes 9, and 9 + 0.2
                // is cast down to 9.
                if (bounsScore * (1 + UIValue.GetInstance().BounsAdd() / 100f) > 5)
                {
                    GameManager.GetInstance().AllScore += (int)(bounsScore * (1 + UIValue.GetInstance().BounsAdd() / 100f) + addLinshi2 + addLinshi7);

                    // The popup shows the scaled bonus without the friend fractions. The tween
                    // restarts from its beginning so that repeated awards replay it.
                    jiangliScoreLabel.text = (int)(bounsScore * (1 + UIValue.GetInstance().BounsAdd() / 100f)) + string.Empty;

                    jiangliScoreObj.ResetToBeginning();
                    jiangliScoreObj.PlayForward();
                }

            }
        }

        // Refreshed every frame, so the label already includes any bonus added above.
        scoreLabel.text = GameManager.GetInstance().AllScore + string.Empty;
    }

    /// <summary>
    /// 展现Task
    /// </summary>
    private void ShowTask()
    {
        // The task tables are indexed by ClickLevel - 1, so only levels 1 to 30 have entries.
        // Above 30 the labels are blanked.
        if (UIValue.GetInstance().ClickLevel > 30)
        {
            taskNameLabel1.text = string.Empty;
            taskNameLabel2.text = string.Empty;
            taskLabel1.text = string.Empty;
            taskLabel2.text = string.Empty;
        }
        else
        {
            //普通关卡
            if (UIValue.GetInstance().IsPuTongLevel)
            {
                //名字
                taskNameLabel1.text = UIValue.GetInstance().PuTongTask2[UIValue.GetInstance().ClickLevel - 1];
                // On levels 6, 12, 18, 24 and 30, task 2 shows only its name, and the task 3 label
                // shows the countdown instead of a clue count.
                taskNameLabel2.text = UIValue.GetInstance().PuTongTask3[UIValue.GetInstance().ClickLevel - 1];

                if (UIValue.GetInstance().ClickLevel == 6 || UIValue.GetInstance().ClickLevel == 12 || UIValue.GetInstance().ClickLevel == 18
                 || UIValue.GetInstance().ClickLevel == 24 || UIValue.GetInstance().ClickLevel == 30)
                {
                    // Pads the time. min = 1 and sec = 7 give "01:07", and sec = 42 gives "01:42".
                    if (sec >= 10)
                    {
                        taskLabel2.text = "0" + min + ":" + sec;
                    }
                    else
                    {
                        taskLabel2.text = "0" + min + ":0" + sec;
                    }

                    taskLabel1.text = string.Empty;

                }
                else
                {
                    // Task 2 shows the score target from the table. Task 3 shows progress such as
                    // "3/5", built from XianSuoNum and the Task3Num target.
                    taskLabel1.text = UIValue.GetInstance().PuTongTask2Num[UIValue.GetInstance().ClickLevel - 1] + string.Empty;
                    taskLabel2.text = GameManager.GetInstance().XianSuoNum + "/" + UIValue.GetInstance().PuTongTask3Num[UIValue.GetInstance().ClickLevel - 1];
                }
            }
            else
            {
                //挑战关卡             
                //任务名字
                taskNameLabel1.text = UIValue.GetInstance().TiaoZhanTask2[UIValue.GetInstance().ClickLevel - 1];
                // Challenge levels show the task 2 target number on every level, including those
                // with a countdown.
                taskLabel1.text = UIValue.GetInstance().TiaoZhanTask2Num[UIValue.GetInstance().ClickLevel - 1] + string.Empty;

                taskNameLabel2.text = UIValue.GetInstance().TiaoZhanTask3[UIValue.GetInstance().ClickLevel - 1];

                if (UIValue.GetInstance().ClickLevel == 6 || UIValue.GetInstance().ClickLevel == 12 || UIValue.GetInstance().ClickLevel == 18
                 || UIValue.GetInstance().ClickLevel == 24 || UIValue.GetInstance().ClickLevel == 30)
                {
                    if (sec >= 10)
                    {
                        taskLabel2.text = "0" + min + ":" + sec;
                    }
                    else
                    {
                        taskLabel2.text = "0" + min + ":0" + sec;
                    }
                }
                else
                {
                    taskLabel2.text = GameManager.GetInstance().XianSuoNum + "/" + UIValue.GetInstance().TiaoZhanTask3Num[UIValue.GetInstance().ClickLevel - 1];
                }

            }

        }

        // The ok marks follow the flags every frame, but the chime plays only the first time each
        // flag is seen true.
        if (GameManager.GetInstance().IsFinishTask2)
        {
            okObj1.SetActive(true);
            if (!bool1)
            {
                bool1 = true;
                if (UIValue.GetInstance().IsUseMusic)
                {
                    audios.PlayOneShot(SoundManager.GetInstance().Clips[8]);
                }
            }
        }
        else
        {
            okObj1.SetActive(false);
        }
        if (GameManager.GetInstance().IsFinishTask3)
        {
            okObj2.SetActive(true);
            if (!bool2)
            {
                bool2 = true;
                if (UIValue.GetInstance().IsUseMusic)
                {
                    audios.PlayOneShot(SoundManager.GetInstance().Clips[8]);
                }
            }
        }
        else
        {
            okObj2.SetActive(false);
        }
    }


    /// <summary>
    /// Fills the level progress bar and, once the goal distance is reached, marks task 1 done and
    /// spawns the Finishi prefab under this object.
    /// </summary>
    private void ShowLevelDistanceSlider()
    {
        //判断是否完成第一个目标
        if (UIValue.GetInstance().IsPuTongLevel)
        {
            // Progress is MoveDistance divided by (LevelDistanceEnd - 6.4). For example, an end of
            // 106.4 and a distance of 50 give 0.5. Both IsPuTongLevel branches use the same
            // calculation.
            progressBar_guanka.value = GameManager.GetInstance().MoveDistance / (UIValue.GetInstance().LevelDistanceEnd - 6.4f);

            if (GameManager.GetInstance().MoveDistance >= UIValue.GetInstance().LevelDistanceEnd - 6.4f)
            {
                GameManager.GetInstance().IsFinishTask1 = true;

                // isBool lets Finishi be spawned only once, while IsFinishTask1 is set again on
                // every later frame.
                if (!isBool)
                {
                    isBool = true;
                    NGUITools.AddChild(gameObject, GameManager.GetInstance().Finishi);
                }
            }
        }
        else
        {
            progressBar_guanka.value = GameManager.GetInstance().MoveDistance / (UIValue.GetInstance().LevelDistanceEnd-6.4f);

            if (GameManager.GetInstance().MoveDistance >= UIValue.GetInstance().LevelDistanceEnd - 6.4f)
            {
                GameManager.GetInstance().IsFinishTask1 = true;

                if (!isBool)
                {
                    isBool = true;
                    NGUITools.AddChild(gameObject, GameManager.GetInstance().Finishi);
                }
            }
        }
    }

    /// <summary>
    /// 无尽天空奖励，张数
    /// </summary>
    private void ShowWuJinBox()
    {
        if (UIValue.GetInstance().IsWuJin)
        {
            // Shows SkyNum, capped at "9" for any count above 9.
            if (GameManager.GetInstance().SkyNum <= 9)
            {
                boxLV.text = GameManager.GetInstance().SkyNum + string.Empty;
            }
            else
            {
                boxLV.text = "9";
            }
        }
    }

    /// <summary>
    /// 无尽距离
    /// </summary>
    private void ShowWuJinDistance()
    {
        // The displayed distance is MoveDistance times 10, truncated. For example, 12.34 shows as
        // "123米".
        distanceLabel.text = (int)(GameManager.GetInstance().MoveDistance * 10) + "米";

        if (UIValue.GetInstance().IsWuJin)
        {
            if (isAddValue)
            {
                // Fill phase: the bar is linSHiAllScore / wujin_score, clamped to 1. For example,
                // 300 / 600 gives 0.5. The value is exactly 1 only when the two are equal or the
                // clamp applies, and the full-bar check below depends on that exact value.
                if (GameManager.GetInstance().linSHiAllScore <= wujin_score)
                {
                    isHaveAddNum = false;
                    progressBar_wujin.value = (float)GameManager.GetInstance().linSHiAllScore / (float)wujin_score;
                }
                else
                {
                    progressBar_wujin.value = 1;
                }
            }

            // The bar stays full until the player is alive and neither Player.is_startChongCi nor
            // Player.is_endChongCi is set. Then this block repeats every frame while the bar is 1,
            // and isHaveAddNum keeps SkyNum from counting more than once.
            if (!Player.is_endChongCi && !Player.is_startChongCi && GameManager.GetInstance().IsLiving && progressBar_wujin.value == 1)
            {
                isAddValue = false;

                if (!isHaveAddNum)
                {
                    GameManager.GetInstance().SkyNum++;
                    isHaveAddNum = true;
                }

                // Entering sky mode clears the linshi score and sky distance and sets IsSky for
                // GameManager.
                GameManager.GetInstance().linSHiAllScore = 0;

                GameManager.GetInstance().MoveDistanceSky = 0;
                GameManager.GetInstance().IsSky = true;
                GameManager.GetInstance().isNoToSky = false;

                isValueMax = true;
            }
            // Drain phase, only in the Game state. isStartJianShao is a public flag that this
            // class never sets, and until it is true the bar holds at 1.
            if (isValueMax && GameController._instance.gameState == GameController.GameState.Game)
            {
                if (isStartJianShao)
                {
                    // Drains by MoveDistanceLinshi over the same span as the level bar. For
                    // example, 25 out of 100 gives 0.75.
                    progressBar_wujin.value = 1 - GameManager.GetInstance().MoveDistanceLinshi / (UIValue.GetInstance().LevelDistanceEnd - 6.4f);
                }
                // When the bar is empty, the fill phase is re-armed and IsSky and the sky counters
                // are cleared. isHaveAddNum is cleared by the fill branch on the next frame.
                if (progressBar_wujin.value <= 0)
                {
                    progressBar_wujin.value = 0;
                    isAddValue = true;
                    isValueMax = false;
                    GameManager.GetInstance().IsSky = false;
                    GameManager.GetInstance().MoveDistanceSky = 0;
                    GameManager.GetInstance().linSHiAllScore = 0;
                }
            }
        }
    }

    /// <summary>
    /// 判断是否完成任务
    /// </summary>
    private void PanDuanTask()
    {
        // On these levels BossTime sets IsFinishTask3, so returning early keeps the two from
        // overwriting each other.
        if (UIValue.GetInstance().ClickLevel == 6 || UIValue.GetInstance().ClickLevel == 12 || UIValue.GetInstance().ClickLevel == 18
             || UIValue.GetInstance().ClickLevel == 24 || UIValue.GetInstance().ClickLevel == 30)
        {
            return;
        }
        else
        {
            // Both flags are recalculated every frame, so a score or clue count that drops below
            // its target turns the task back to false.
            if (UIValue.GetInstance().IsPuTongLevel)
            {
                //普通关卡                
                if (GameManager.GetInstance().AllScore >= UIValue.GetInstance().PuTongTask2Num[UIValue.GetInstance().ClickLevel - 1])
                {
                    GameManager.GetInstance().IsFinishTask2 = true;
                }
                else
                {
                    GameManager.GetInstance().IsFinishTask2 = false;
                }

                if (GameManager.GetInstance().XianSuoNum >= UIValue.GetInstance().PuTongTask3Num[UIValue.GetInstance().ClickLevel - 1])
                {
                    GameManager.GetInstance().IsFinishTask3 = true;
                }
                else
                {
                    GameManager.GetInstance().IsFinishTask3 = false;
                }
            }
            else
            {
                //挑战关卡             

                if (GameManager.GetInstance().AllScore >= UIValue.GetInstance().TiaoZhanTask2Num[UIValue.GetInstance().ClickLevel - 1])
                {
                    GameManager.GetInstance().IsFinishTask2 = true;
                }
                else
                {
                    GameManager.GetInstance().IsFinishTask2 = false;
                }

                if (GameManager.GetInstance().XianSuoNum >= UIValue.GetInstance().TiaoZhanTask3Num[UIValue.GetInstance().ClickLevel - 1])
                {
                    GameManager.GetInstance().IsFinishTask3 = true;
                }
                else
                {
                    GameManager.GetInstance().IsFinishTask3 = false;
                }
            }
        }
    }

    /// <summary>
    /// Passes the flag straight to Value.IsUseCitie.
    /// </summary>
    public void IsUseCiTie(bool _isUse)
    {
        if (_isUse)
        {
            values.IsUseCitie = true;
        }
        else
        {
            values.IsUseCitie = false;
        }
    }

    /// <summary>
    /// Passes the flag straight to GameManager.IsShowFuqiao.
    /// </summary>
    public void IsUseFuQiao(bool _isUse)
    {
        if (_isUse)
        {
            GameManager.GetInstance().IsShowFuqiao = true;
        }
        else
        {
            GameManager.GetInstance().IsShowFuqiao = false;
        }
    }

    /// <summary>
    /// _id 1 and 2 put the _mes distance into the text, and 3 clears the sprite. Any other id keeps
    /// the previous sprite and text but still plays the slide-in tween.
    /// </summary>
    public void ShowFlyMes(bool _isShow, int _id, int _mes)
    {
        if (_isShow)
        {
            if (_id == 1)
            {
                mesSprite.spriteName = "31";
                mesLabel.text = "开局冲刺" + _mes + "米";
            }
            else if (_id == 2)
            {
                mesSprite.spriteName = "33";
                mesLabel.text = "死亡冲刺" + _mes + "米";
            }
            else if (_id == 3)
            {
                mesSprite.spriteName = string.Empty;
                mesLabel.text = "vip免费复活";
            }
            else if (_id == 4)
            {
                mesSprite.spriteName="35";
                mesLabel.text = "伙伴接力";
            }
            mesTween.PlayForward();
        }
        else
        {
            mesTween.PlayReverse();
        }
    }

    /// <summary>
    /// 播放声音
    /// </summary>
    /// <param name="_id"></param>
    public void PlayMusic(int _id)
    {
        // _id indexes SoundManager.Clips directly. It plays only when music is on, regardless of
        // whether the AudioSource is enabled.
        if (UIValue.GetInstance().IsUseMusic)
        {
            audios.PlayOneShot(SoundManager.GetInstance().Clips[_id]);
        }
    }

    /// <summary>
    /// Shows a completion banner once per task. Levels 6, 12, 18, 24 and 30 use the boss sprites
    /// with their own sizes.
    /// </summary>
    private void ShowTaskTiShi()
    {
        if (GameManager.GetInstance().IsFinishTask2)
        {
            if (!isHaveChange1)
            {
                isHaveChange1 = true;

                // SetDimensions gives each sprite its own width and height. If task 2 and task 3
                // complete in the same frame, the task 3 sprite replaces the task 2 sprite.
                if (UIValue.GetInstance().ClickLevel == 6 || UIValue.GetInstance().ClickLevel == 12 || UIValue.GetInstance().ClickLevel == 18
                 || UIValue.GetInstance().ClickLevel == 24 || UIValue.GetInstance().ClickLevel == 30)
                {
                    taskSpriteTishi.spriteName = "boss1";
                    taskSpriteTishi.SetDimensions(662, 120);
                }
                else
                {
                    taskSpriteTishi.spriteName = "task1";
                    taskSpriteTishi.SetDimensions(401, 120);
                }

                PlayTween();
            }
        }
        if (GameManager.GetInstance().IsFinishTask3)
        {
            if (!isHaveChange2)
            {
                isHaveChange2 = true;

                if (UIValue.GetInstance().ClickLevel == 6 || UIValue.GetInstance().ClickLevel == 12 || UIValue.GetInstance().ClickLevel == 18
                 || UIValue.GetInstance().ClickLevel == 24 || UIValue.GetInstance().ClickLevel == 30)
                {
                    taskSpriteTishi.spriteName = "boss2";
                    taskSpriteTishi.SetDimensions(586, 121);
                }
                else
                {
                    taskSpriteTishi.spriteName = "task2";
                    taskSpriteTishi.SetDimensions(399, 120);
                }

                PlayTween();
            }
        }
    }

    /// <summary>
    /// Scales the banner in straight away, then CloseTween scales it back out.
    /// </summary>
    private void PlayTween()
    {
        // Clears the 1-second delay that CloseTween leaves behind, so the next banner appears
        // immediately.
        tishiTween.delay = 0;
        tishiTween.PlayForward();
        // Registered after PlayForward. NGUI calls it when the forward play finishes.
        tishiTween.SetOnFinished(CloseTween);
    }

    private void CloseTween()
    {
        // Keeps the banner on screen for 1 second before the reverse scale hides it.
        tishiTween.delay = 1;
        tishiTween.PlayReverse();
    }
}
