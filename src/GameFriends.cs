/*
 * Each frame, drives three friend slots on the bottom bar. For the friend id that GameManager
 * assigns to each slot, FriendGongneng updates that slot's charge slider, switches its highlight
 * renderer, plays a short portrait bounce or a two-second message, and for some friends triggers
 * an effect. Effects reach the rest of the game through public static flags and through switches
 * set on the Value component found under the main camera. Start must run first, since it resolves
 * every widget by hierarchy path and resets the statics via InIt. Timers and one-shot latches are
 * keyed by friend id, not by slot.
 */
using UnityEngine;
using System.Collections;

public class GameFriends : MonoBehaviour
{
    /// <summary>
    /// Value component under the main camera's "GameValue" child; it supplies the HP maximum
    /// through GetHpCount and receives the magnet and enlarge switches from the coroutines at the
    /// end of the class.
    /// </summary>
    Value values;

    /// <summary>
    /// Seconds accumulated from Time.deltaTime. The suffix is the friend id in FriendGongneng,
    /// except 19 and 20, which Update uses to time the bounce latches of friends 4 and 5.
    /// </summary>
    float jishiTime3 = 0f;//定时磁铁
    float jishiTime10 = 0f;//道具翻倍
    float jishiTime11 = 0f;//定时大体积
    float jishiTime15 = 0f;//扶翘护盾
    float jishiTime16 = 0f;//定时缩小
    float jishiTime17 = 0f;//定时变大
    float jishiTime18 = 0f;//定时特殊保护
    float jishiTime19 = 0f;//更改料理
    float jishiTime20 = 0f;//更改飞飘

    /// <summary>
    /// Public statics are shared with other classes and survive scene reloads, so InIt resets all
    /// of them except bool_isHaveDieFly at each Start.
    /// </summary>
    public static bool bool_ZDxishouDaoju = false;//拾取道具
    public static bool bool_changeFantuan = false;//翻倍
    public static bool bool_ZDfuhuo = false;//复活
    public static bool bool_ClosefuhuoTX = false;
    public static bool bool_CanSaveDown = false;//特殊保护
    /// <summary>
    /// Refilled to 3 whenever friend 17 finishes charging, alongside raising bool_friendShoot17.
    /// </summary>
    public static int shoot17_Num = 3;//召唤大火球3次
    public static bool bool_friendShoot16 = false;
    public static bool bool_friendShoot17 = false;
    public static bool bool_friendChangeLiaoli = false;
    public static bool bool_friendChangeFeiPiao = false;
    public static bool bool_isHaveDieFly = false;//死亡冲刺
    public static bool bool_friendshootSmall = false;
    public static bool bool_friendshootBig = false;
    public static bool bool_friendSave = false;

    /// <summary>
    /// Latches so that friend 12 heals once per threshold crossing and friend 13 scores once per
    /// distance window.
    /// </summary>
    bool isHaveAdd12 = false;
    bool isHaveAdd13 = false;

    /// <summary>
    /// Per-slot widgets, numbered by slot 1-3: the renderer is the highlight switched by AllTx, and
    /// the slider is the charge bar set by AllSlider.
    /// </summary>
    MeshRenderer friend1TX;
    UISlider friend1Slider;
    MeshRenderer friend2TX;
    UISlider friend2Slider;
    MeshRenderer friend3TX;
    UISlider friend3Slider;

    /// <summary>
    /// Set on the first frame friend 14 is processed; afterwards case 14 does nothing, so its
    /// revive roll happens once per component lifetime.
    /// </summary>
    bool bool_ishaveFuhuo = false;

    /// <summary>
    /// Portrait bounce tweens, played forward by AllTween and reversed 0.2 s later by DesTween.
    /// </summary>
    TweenPosition friendtween1;
    TweenPosition friendtween2;
    TweenPosition friendtween3;

    /// <summary>
    /// Message boxes and their labels, slid in by ShowAllMesTween and slid back out two seconds
    /// later.
    /// </summary>
    TweenPosition mesTween1;
    TweenPosition mesTween2;
    TweenPosition mesTween3;
    UILabel mesLabel1;
    UILabel mesLabel2;
    UILabel mesLabel3;

    /// <summary>
    /// One-shot latches, one per friend id, so that a bounce or message plays once per activation
    /// instead of every frame. Several are cleared on frames when their condition is false, which
    /// re-arms them.
    /// </summary>
    bool huoban1HaveCreatTX = false;//星光闪耀
    bool huoban2HaveCreatTX = false;//可爱飞吻
    bool huoban3HaveCreatTX = false;//自动吸引
    bool huoban4HaveCreatTX = false;//挑食泰福
    bool huoban5HaveCreatTX = false;//微笑呼唤
    bool huoban6HaveCreatTX = false;//天使之吻
    bool huoban7HaveCreatTX = false;//天使之拥
    bool huoban8HaveCreatTX = false;//天使之脸
    bool huoban9HaveCreatTX = false;//天使之爱
    bool huoban10HaveCreatTX = false;//恶魔之吻
    bool huoban11HaveCreatTX = false;//恶魔之坚
    bool huoban12HaveCreatTX = false;//恶魔之心
    bool huoban13HaveCreatTX = false;//恶魔之力
    bool huoban14HaveCreatTX = false;//恶魔之泪
    bool huoban15HaveCreatTX = false;//丘比特之箭
    bool huoban16HaveCreatTX = false;//喵和毛
    bool huoban17HaveCreatTX = false;//泰和福
    bool huoban18HaveCreatTX = false;//泰福靠它
    bool huoban19HaveCreatTX = false;//喵和泰

	// Use this for initialization
    void InIt()
    {
        // Restores the declared defaults, including shoot17_Num back to 3.
        bool_ZDxishouDaoju = false;
        bool_changeFantuan = false;
        bool_ZDfuhuo = false;
        bool_ClosefuhuoTX = false;
        bool_CanSaveDown = false;
        bool_friendShoot16 = false;
        bool_friendShoot17 = false;
        shoot17_Num = 3;
        bool_friendChangeLiaoli = false;
        bool_friendChangeFeiPiao = false;
        bool_friendshootSmall = false;
        bool_friendshootBig = false;
        bool_friendSave = false;
    }
	void Start () {
        // Lookups use fixed hierarchy paths; if a child is renamed, Find returns null and the
        // GetComponent call on it throws.
        values = Camera.main.transform.Find("GameValue").GetComponent<Value>();
        friend1TX = transform.Find("downBar/huobanBg1/tx").GetComponent<MeshRenderer>();
        friend1Slider = transform.Find("downBar/huobanBg1/jindutiao").GetComponent<UISlider>();
        friend2TX = transform.Find("downBar/huobanBg2/tx").GetComponent<MeshRenderer>();
        friend2Slider = transform.Find("downBar/huobanBg2/jindutiao").GetComponent<UISlider>();
        friend3TX = transform.Find("downBar/huobanBg3/tx").GetComponent<MeshRenderer>();
        friend3Slider = transform.Find("downBar/huobanBg3/jindutiao").GetComponent<UISlider>();

        friendtween1 = transform.Find("downBar/huobanBg1/Panelhuoban1/huoban1").GetComponent<TweenPosition>();
        friendtween2 = transform.Find("downBar/huobanBg2/Panelhuoban2/huoban2").GetComponent<TweenPosition>();
        friendtween3 = transform.Find("downBar/huobanBg3/Panelhuoban3/huoban3").GetComponent<TweenPosition>();

        mesTween1 = transform.Find("friendMesBg1").GetComponent<TweenPosition>();
        mesTween2 = transform.Find("friendMesBg2").GetComponent<TweenPosition>();
        mesTween3 = transform.Find("friendMesBg3").GetComponent<TweenPosition>();
        mesLabel1 = transform.Find("friendMesBg1/Label").GetComponent<UILabel>();
        mesLabel2 = transform.Find("friendMesBg2/Label").GetComponent<UILabel>();
        mesLabel3 = transform.Find("friendMesBg3/Label").GetComponent<UILabel>();

        InIt();
	}
	
	// Update is called once per frame
	void Update () {
        // Slots are processed in order 1, 2, 3 every frame. The assigned friend id is re-read each
        // time, so reassigning a slot takes effect on the next frame.
        ShowFriend1();
        ShowFriend2();
        ShowFriend3();
        // Other code raises bool_friendChangeLiaoli; case 4 bounces once while it is set. This
        // block lowers the flag and re-arms huoban4HaveCreatTX once jishiTime19 reaches one
        // second. The block below does the same for friend 5, using jishiTime20.
        if (bool_friendChangeLiaoli)
        {
            jishiTime19 += Time.deltaTime;
            if (jishiTime19 >= 1f)
            {
                bool_friendChangeLiaoli = false;
                huoban4HaveCreatTX = false;
            }
        }
        if (bool_friendChangeFeiPiao)
        {
            jishiTime20 += Time.deltaTime;
            if (jishiTime20 >= 1f)
            {
                bool_friendChangeFeiPiao = false;
                huoban5HaveCreatTX = false;
            }
        }
	}

    #region 蓄力槽子物体 + 伙伴展示 + 各种槽方法

    /// <summary>
    /// 蓄力槽展示 + 伙伴效果
    /// </summary>
    void ShowFriend1()
    {
        FriendGongneng(GameManager.GetInstance().GetUseFriendName1,1);
    }

    void ShowFriend2()
    {
        FriendGongneng(GameManager.GetInstance().GetUseFriendName2, 2);
    }

    void ShowFriend3()
    {
        FriendGongneng(GameManager.GetInstance().GetUseFriendName3, 3);
    }

    /// <summary>
    /// 槽值
    /// </summary>
    /// <param name="_caoId">槽id</param>
    /// <param name="_now">当前</param>
    /// <param name="_max">最大</param>
    void AllSlider(int _caoId,float _now,float _max)
    {
        // Fill is _now / _max, so callers pass (1, 1) for a full bar and (0, 1) for an empty one.
        // For example, friend 3 with a 10 s interval gives 0.25 after 2.5 s. Slot ids other than
        // 1-3 are ignored.
        switch (_caoId)
        {
            case 1:
                friend1Slider.value = _now / _max;
                break;
            case 2:
                friend2Slider.value = _now / _max;
                break;
            case 3:
                friend3Slider.value = _now / _max;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 颜色
    /// </summary>
    /// <param name="_caoId"></param>
    /// <param name="_isShow"></param>
    void AllTx(int _caoId,bool _isShow)
    {
        // Most cases call this every frame, so the highlight state is re-applied each frame rather
        // than remembered. ZDcloseTX calls it to end a 0.5 s flash.
        switch (_caoId)
        {
            case 1:
                if (_isShow)
                {
                    friend1TX.enabled = true;
                }
                else
                {
                    friend1TX.enabled = false;
                }
                break;
            case 2:
                if (_isShow)
                {
                    friend2TX.enabled = true;
                }
                else
                {
                    friend2TX.enabled = false;
                }
                break;
            case 3:
                if (_isShow)
                {
                    friend3TX.enabled = true;
                }
                else
                {
                    friend3TX.enabled = false;
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 动态
    /// </summary>
    /// <param name="_caoId"></param>
    void AllTween(int _caoId)
    {
        // A quick pop: forward now, then reverse after 0.2 s in DesTween. Calling again before the
        // reverse starts a second coroutine, which reverses again on its own schedule.
        switch (_caoId)
        {
            case 1:
                friendtween1.PlayForward();
                StartCoroutine(DesTween(1));
                break;
            case 2:
                friendtween2.PlayForward();
                StartCoroutine(DesTween(2));
                break;
            case 3:
                friendtween3.PlayForward();
                StartCoroutine(DesTween(3));
                break;
            default:
                break;
        }
    }

    IEnumerator DesTween(int _id)
    {
        yield return new WaitForSeconds(0.2f);
        switch (_id)
        {
            case 1:
                friendtween1.PlayReverse();
                break;
            case 2:
                friendtween2.PlayReverse();
                break;
            case 3:
                friendtween3.PlayReverse();
                break;
        }
    }

    /// <summary>
    /// Holds the last result of FriendPos, so for an unknown slot id the previous position
    /// (initially Vector3.zero) is returned.
    /// </summary>
    Vector3 linshiVe3;
    /// <summary>
    /// 位置
    /// </summary>
    /// <param name="_caoId"></param>
    /// <returns></returns>
    Vector3 FriendPos(int _caoId)
    {
        // Reads the slot's world position from GameManager; the timed friends use it as the spawn
        // point of the effect object that flies to the player.
        switch (_caoId)
        {
            case 1:
                linshiVe3 = GameManager.GetInstance().FriendPos1;
                break;
            case 2:
                linshiVe3 = GameManager.GetInstance().FriendPos2;
                break;
            case 3:
                linshiVe3 = GameManager.GetInstance().FriendPos3;
                break;
            default:
                break;
        }
        return linshiVe3;
    }

    /// <summary>
    /// 文字动画
    /// </summary>
    /// <param name="_caoId"></param>
    /// <param name="_mes"></param>
    void ShowAllMesTween(int _caoId,string _mes)
    {
        // The label text is set before the tween starts, and DesMesTween slides the box back after
        // two seconds. A new message within that time replaces the text, but the earlier coroutine
        // still reverses the box on its own schedule.
        switch (_caoId)
        {
            case 1:
                mesLabel1.text = _mes;
                mesTween1.PlayForward();
                StartCoroutine(DesMesTween(1));
                break;
            case 2:
                mesLabel2.text = _mes;
                mesTween2.PlayForward();
                StartCoroutine(DesMesTween(2));
                break;
            case 3:
                mesLabel3.text = _mes;
                mesTween3.PlayForward();
                StartCoroutine(DesMesTween(3));
                break;
            default:
                break;
        }
    }

    IEnumerator DesMesTween(int _caoId)
    {
        yield return new WaitForSeconds(2f);
        switch (_caoId)
        {
            case 1:
                mesTween1.PlayReverse();
                break;
            case 2:
                mesTween2.PlayReverse();
                break;
            case 3:
                mesTween3.PlayReverse();
                break;
        }
    }

    #endregion

    #region 各种功能
    /// <summary>
    /// 不同的槽和不同的功能
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_cao"></param>
    void FriendGongneng(int _id,int _cao)
    {
        // Called once per slot per frame with the friend id. Each case refreshes the slot's
        // display and, where the friend has one, advances or fires its effect. Timed cases only
        // advance while GameController is in the Game state, so other states neither charge them
        // nor update their bars.
        switch (_id)
        {
            case 1:
                // Friend 1 shows an empty, unlit slot.
                AllSlider(_cao,0f,1f);
                AllTx(_cao, false);
                break;
            case 2:
                // Friend 2 is lit with a full bar only at exactly one HP, and announces the
                // FriendSkill(2) / 100 score bonus once; for example, 1500 shows "15%". Otherwise
                // the bar shows the share of HP missing: a maximum of 3 with NowHp 2 gives (3 - 2)
                // / 3 ≈ 0.33.
                if (GameManager.GetInstance().NowHp == 1)
                {
                    AllSlider(_cao, 1f, 1f);
                    AllTx(_cao, true);
                    if(!huoban2HaveCreatTX)
                    {
                        huoban2HaveCreatTX = true;
                        AllTween(_cao);
                        ShowAllMesTween(_cao, UIValue.GetInstance().FriendSkill(2) / 100f + "%分数加成");
                    }
                }
                else
                {
                    huoban2HaveCreatTX = false;
                    AllSlider(_cao, values.GetHpCount() - GameManager.GetInstance().NowHp, values.GetHpCount());
                    AllTx(_cao, false);
                }
                break;
            case 3:
                // Friend 3's bar fills over FriendSkill(3) seconds; on the frame it fills, the
                // timer resets and the magnet fires. The latch is cleared on every frame below the
                // threshold, so each completed interval fires exactly once.
                if (GameController._instance.gameState == GameController.GameState.Game)
                {
                    jishiTime3 += Time.deltaTime;
                    AllSlider(_cao, jishiTime3, UIValue.GetInstance().FriendSkill(3));
                    if (jishiTime3 >= UIValue.GetInstance().FriendSkill(3))
                    {
                        jishiTime3 = 0;
                        if (!huoban3HaveCreatTX)
                        {
                            huoban3HaveCreatTX = true;
                            AllTween(_cao);
                            StartCoroutine(UseCiTie());
                            // The effect object starts at the slot and moves to the player (two
                            // units higher while flying) over 0.5 s. That is the same delay
                            // UseCiTie waits before switching the magnet on. The object is
                            // destroyed at 0.6 s, and the player is found by its "player(Clone)"
                            // name.
                            GameObject txTX = (GameObject)GameObject.Instantiate(GameManager.GetInstance().FriendTxChufa, FriendPos(_cao), Quaternion.identity);
                            if (GameManager.GetInstance().IsFly)
                            {
                                iTween.MoveTo(txTX, GameObject.Find("player(Clone)").transform.position + new Vector3(0, 2f, 0), 0.5f);
                            }
                            else
                            {
                                iTween.MoveTo(txTX, GameObject.Find("player(Clone)").transform.position, 0.5f);
                            }
                            Destroy(txTX, 0.6f);

                            AllTx(_cao, true);
                            StartCoroutine(ZDcloseTX(_cao));
                        }
                    }
                    else
                    {
                        huoban3HaveCreatTX = false;
                    }
                }
                break;
            case 4:
                AllSlider(_cao, 1f, 1f);
                AllTx(_cao, true);

                // Friend 4 is always lit. It bounces once each time bool_friendChangeLiaoli is
                // raised, and Update re-arms the latch when it lowers the flag.
                if(bool_friendChangeLiaoli && !huoban4HaveCreatTX)
                {
                    huoban4HaveCreatTX = true;
                    AllTween(_cao);
                }
                break;
            case 5:
                AllSlider(_cao, 1f, 1f);
                AllTx(_cao, true);

                // Same pattern as friend 4, driven by bool_friendChangeFeiPiao and jishiTime20.
                if(bool_friendChangeFeiPiao && !huoban5HaveCreatTX)
                {
                    huoban5HaveCreatTX = true;
                    AllTween(_cao);
                }
                break;
            case 6:
                // Friend 6 stays lit with a full bar until bool_isHaveDieFly is set elsewhere. It
                // then empties, and shows the FriendSkill(6) distance message and bounce once.
                if (!bool_isHaveDieFly)
                {
                    AllSlider(_cao, 1f, 1f);
                    AllTx(_cao, true);
                    huoban6HaveCreatTX = false;
                }
                else
                {
                    if(!huoban6HaveCreatTX)
                    {
                        huoban6HaveCreatTX = true;
                        AllTween(_cao);
                        ShowAllMesTween(_cao, "死亡冲刺" + UIValue.GetInstance().FriendSkill(6) + "米");
                    }
                    AllSlider(_cao, 0f, 1f);
                    AllTx(_cao, false);
                }
                break;
            case 7:
                // Friend 7 mirrors friend 2, but at full HP instead of one HP and without a
                // bounce. Below full, the bar shows NowHp / maximum (2 of 3 gives ≈ 0.67), and the
                // latch re-arms so the message returns after healing back to full.
                if (GameManager.GetInstance().NowHp == values.GetHpCount())
                {
                    AllSlider(_cao, 1f, 1f);
                    AllTx(_cao, true);
                    if(!huoban7HaveCreatTX)
                    {
                        huoban7HaveCreatTX = true;
                        ShowAllMesTween(_cao, UIValue.GetInstance().FriendSkill(7) / 100f + "%分数加成");
                    }
                }
                else
                {
                    huoban7HaveCreatTX = false;
                    AllSlider(_cao, GameManager.GetInstance().NowHp, values.GetHpCount());
                    AllTx(_cao, false);
                }
                break;
            case 8:
                AllSlider(_cao, 1f, 1f);
                AllTx(_cao, true);
                // Case 8 never clears this latch; case 14 is the only place that sets it back to
                // false.
                if(!huoban8HaveCreatTX)
                {
                    huoban8HaveCreatTX = true;
                    ShowAllMesTween(_cao, "道具时长延长" + UIValue.GetInstance().FriendSkill(8));
                }
                break;
            case 9:
                // Friend 9 raises the auto-pickup flag on every frame while it occupies a slot;
                // within this class only InIt lowers it.
                bool_ZDxishouDaoju = true;
                AllSlider(_cao, 1f, 1f);
                AllTx(_cao, true);
                if(!huoban9HaveCreatTX)
                {
                    huoban9HaveCreatTX = true;
                    ShowAllMesTween(_cao, "自动拾取屏幕内所有道具");
                }
                break;
            case 10:
                // Friend 10 works like friend 3, but on the firing frame it raises
                // bool_changeFantuan. On the next Game-state frame the timer is below the
                // threshold again, so the else branch lowers the flag. Readers therefore see it
                // for about one frame per interval.
                if (GameController._instance.gameState == GameController.GameState.Game)
                {
                    jishiTime10 += Time.deltaTime;
                    AllSlider(_cao, jishiTime10, UIValue.GetInstance().FriendSkill(10));
                    if (jishiTime10 >= UIValue.GetInstance().FriendSkill(10))
                    {
                        if (!huoban10HaveCreatTX)
                        {
                            huoban10HaveCreatTX = true;
                            AllTween(_cao);
                            bool_changeFantuan = true;
                            jishiTime10 = 0;

                            AllTx(_cao, true);
                            StartCoroutine(ZDcloseTX(_cao));
                        }
                    }
                    else
                    {
                        huoban10HaveCreatTX = false;
                        bool_changeFantuan = false;
                    }
                }
				break;
            case 11:
                if (GameController._instance.gameState == GameController.GameState.Game)
                {
                    jishiTime11 += Time.deltaTime;
                    AllSlider(_cao, jishiTime11, UIValue.GetInstance().FriendSkill(11));
                    if (jishiTime11 >= UIValue.GetInstance().FriendSkill(11))
                    {
                        if (!huoban11HaveCreatTX)
                        {
                            huoban11HaveCreatTX = true;
                            jishiTime11 = 0;
                            AllTween(_cao);

                            // Same travelling effect as friend 3, but destroyed at 0.5 s. UseBig
                            // sets IsChangBig after the same 0.5 s.
                            GameObject txTX = (GameObject)GameObject.Instantiate(GameManager.GetInstance().FriendTxChufa, FriendPos(_cao), Quaternion.identity);
                            if (GameManager.GetInstance().IsFly)
                            {
                                iTween.MoveTo(txTX, GameObject.Find("player(Clone)").transform.position + new Vector3(0, 2f, 0), 0.5f);
                            }
                            else
                            {
                                iTween.MoveTo(txTX, GameObject.Find("player(Clone)").transform.position, 0.5f);
                            }
                            Destroy(txTX, 0.5f);

                            AllTx(_cao, true);
                            StartCoroutine(UseBig());
                            StartCoroutine(ZDcloseTX(_cao));
                        }
                    }
                    else
                    {
                        huoban11HaveCreatTX = false;
                    }
                }
                break;
            case 12:
                // Friend 12 heals once when LiaoLiNum reaches FriendSkill(12). With a threshold of
                // 20, a count of 10 shows 0.5. At 20 with HP below maximum, HP rises by one and
                // the count returns to 0, which clears the latch on the next frame.
                if (GameManager.GetInstance().LiaoLiNum >= UIValue.GetInstance().FriendSkill(12))
                {
                    if (!isHaveAdd12)
                    {
                        isHaveAdd12 = true;
                        // At full HP the count is left as it is and isHaveAdd12 stays set, so no
                        // heal happens while LiaoLiNum remains at or above the threshold.
                        if (GameManager.GetInstance().NowHp < values.GetHpCount())
                        {
                            GameManager.GetInstance().NowHp++;
                            AllTween(_cao);
                            GameManager.GetInstance().LiaoLiNum = 0;

                            GameObject.Find("player(Clone)").GetComponent<Player>().AddHpTX();
                        }

                        AllSlider(_cao, 1f, 1f);


                        AllTx(_cao, true);
                        StartCoroutine(ZDcloseTX(_cao));
                    }
                }
                else
                {
                    AllSlider(_cao, GameManager.GetInstance().LiaoLiNum, UIValue.GetInstance().FriendSkill(12));

                    isHaveAdd12 = false;
                    AllTx(_cao, false);
                }
                break;
            case 13:
                if (GameController._instance.gameState == GameController.GameState.Game)
                {
                    AllTx(_cao, true);
                    // Fires in the last two units of each 20-unit stretch of MoveDistance: 38.5 %
                    // 20 = 18.5 triggers, and 40.1 % 20 = 0.1 re-arms. A frame that moves more
                    // than two units can pass the window without scoring. The bonus is
                    // FriendSkill(13) truncated to int, and this case never sets the slider.
                    if (GameManager.GetInstance().MoveDistance % 20f > 18)
                    {
                        if (!isHaveAdd13)
                        {
                            isHaveAdd13 = true;
                            GameManager.GetInstance().AllScore += (int)UIValue.GetInstance().FriendSkill(13);
                            if (!huoban13HaveCreatTX)
                            {
                                huoban13HaveCreatTX = true;
                                AllTween(_cao);
                                ShowAllMesTween(_cao, "增加" + (int)UIValue.GetInstance().FriendSkill(13) + "分");
                            }
                        }
                    }
                    else
                    {
                        huoban13HaveCreatTX = false;
                        isHaveAdd13 = false;
                    }
                }
                break;
            case 14:
                // Random.Range with int arguments excludes the upper bound, so the roll is 1-100
                // and FriendSkill(14) acts as a percent chance: 30 makes bool_ZDfuhuo true on
                // rolls 1-30. Because this block never runs again, the branch below reads
                // bool_ClosefuhuoTX only as it stands on that first frame. It latches on
                // huoban8HaveCreatTX.
                if (!bool_ishaveFuhuo)
                {
                    bool_ishaveFuhuo = true;
                    if (Random.Range(1, 101) <= UIValue.GetInstance().FriendSkill(14))
                    {
                        bool_ZDfuhuo = true;
                    }
                    else
                    {
                        bool_ZDfuhuo = false;
                    }
                    if (!bool_ClosefuhuoTX)
                    {
                        AllSlider(_cao, 1f, 1f);
                        AllTx(_cao, true);

                        huoban8HaveCreatTX = false;
                    }
                    else
                    {
                        if(!huoban8HaveCreatTX)
                        {
                            huoban8HaveCreatTX = true;
                            if(bool_ZDfuhuo)
                            {
                                AllTween(_cao);
                                ShowAllMesTween(_cao, "复活");
                            }
                        }
                        AllSlider(_cao, 0f, 1f);
                        AllTx(_cao, false);
                    }
                }
                break;
            case 15:
                // Friend 15 follows the same timed pattern as friend 3. UseFuQiao zeroes
                // Obstacle.time_fuqiao and raises IsShowFuqiao 0.5 s after firing.
                if (GameController._instance.gameState == GameController.GameState.Game)
                {
                    jishiTime15 += Time.deltaTime;
                    AllSlider(_cao, jishiTime15, UIValue.GetInstance().FriendSkill(15));
                    if (jishiTime15 >= UIValue.GetInstance().FriendSkill(15))
                    {
                        if (!huoban15HaveCreatTX)
                        {
                            huoban15HaveCreatTX = true;
                            jishiTime15 = 0;
                            AllTween(_cao);
                            StartCoroutine(UseFuQiao());


                            GameObject txTX = (GameObject)GameObject.Instantiate(GameManager.GetInstance().FriendTxChufa, FriendPos(_cao), Quaternion.identity);
                            if (GameManager.GetInstance().IsFly)
                            {
                                iTween.MoveTo(txTX, GameObject.Find("player(Clone)").transform.position + new Vector3(0, 2f, 0), 0.5f);
                            }
                            else
                            {
                                iTween.MoveTo(txTX, GameObject.Find("player(Clone)").transform.position, 0.5f);
                            }
                            Destroy(txTX, 0.5f);

                            AllTx(_cao, true);
                            StartCoroutine(ZDcloseTX(_cao));
                        }
                    }
                    else
                    {
                        huoban15HaveCreatTX = false;
                    }
                }
                break;
            case 16:
                if (GameController._instance.gameState == GameController.GameState.Game)
                {
                    // Friend 16 charges until it raises bool_friendShoot16, with
                    // bool_friendshootSmall forced false meanwhile. The bar then holds full and
                    // lit until other code lowers the flag, which restarts charging from zero.
                    // While charged, every frame with bool_friendshootSmall set replays the
                    // bounce, with no latch.
                    if (!bool_friendShoot16)
                    {
                        huoban16HaveCreatTX = false;
                        bool_friendshootSmall = false;
                        AllTx(_cao, false);
                        jishiTime16 += Time.deltaTime;
                        AllSlider(_cao, jishiTime16, UIValue.GetInstance().FriendSkill(16));
                        if (jishiTime16 >= UIValue.GetInstance().FriendSkill(16))
                        {
                            jishiTime16 = 0;
                            bool_friendShoot16 = true;
                        }
                    }
                    else
                    {
                        AllSlider(_cao, 1f, 1f);
                        AllTx(_cao, true);
                        if(bool_friendshootSmall)
                        {
                            AllTween(_cao);
                        }
                    }
                }
                break;
            case 17:
                if (GameController._instance.gameState == GameController.GameState.Game)
                {
                    // Same as friend 16 for bool_friendShoot17 and bool_friendshootBig, also
                    // refilling shoot17_Num when the charge completes.
                    if (!bool_friendShoot17)
                    {
                        huoban17HaveCreatTX = false;
                        bool_friendshootBig = false;
                        AllTx(_cao, false);
                        jishiTime17 += Time.deltaTime;
                        AllSlider(_cao, jishiTime17, UIValue.GetInstance().FriendSkill(17));
                        if (jishiTime17 >= UIValue.GetInstance().FriendSkill(17))
                        {
                            jishiTime17 = 0;
                            shoot17_Num = 3;
                            bool_friendShoot17 = true;
                        }
                    }
                    else
                    {
                        AllSlider(_cao, 1f, 1f);
                        AllTx(_cao, true);
                        if(bool_friendshootBig)
                        {
                            AllTween(_cao);
                        }
                    }
                }
                break;
            case 18:
                if (GameController._instance.gameState == GameController.GameState.Game)
                {
                    // Friend 18 charges bool_CanSaveDown the same way. Separately, bool_friendSave
                    // is consumed here: the first frame it is seen true, it is lowered and the
                    // revive bounce and message play once.
                    if (!bool_CanSaveDown)
                    {
                        AllTx(_cao, false);
                        jishiTime18 += Time.deltaTime;
                        AllSlider(_cao, jishiTime18, UIValue.GetInstance().FriendSkill(18));
                        if (jishiTime18 >= UIValue.GetInstance().FriendSkill(18))
                        {
                            jishiTime18 = 0;
                            bool_CanSaveDown = true;
                        }
                    }
                    else
                    {
                        AllSlider(_cao, 1f, 1f);
                        AllTx(_cao, true);
                    }
                    if(bool_friendSave)
                    {
                        bool_friendSave = false;
                        AllTween(_cao);
                        ShowAllMesTween(_cao, "复活");
                    }
                }
                break;
            case 19:
                // Friend 19 shows its extra-life message once and otherwise keeps an empty, unlit
                // slot.
                if(!huoban19HaveCreatTX)
                {
                    huoban19HaveCreatTX = true;
                    ShowAllMesTween(_cao, "增加一格生命");
                }
                AllSlider(_cao, 0f, 1f);
                AllTx(_cao, false);
                break;
            default:
                // Any other id gets an empty, unlit bar.
                AllSlider(_cao, 0f, 1f);
                AllTx(_cao, false);
                break;
        }
    }

    /// <summary>
    /// Ends the 0.5 s highlight flash started by the timed and healing cases.
    /// </summary>
    IEnumerator ZDcloseTX(int _cao)
    {
        yield return new WaitForSeconds(0.5f);
        AllTx(_cao, false);
    }

    /// <summary>
    /// Waits the same 0.5 s the effect object takes to reach the player before switching the magnet
    /// on.
    /// </summary>
    IEnumerator UseCiTie()
    {
        yield return new WaitForSeconds(0.5f);
        if (values == null)
        {
            yield break;
        }
        values.IsUseCitie = true;
    }

    IEnumerator UseBig()
    {
        yield return new WaitForSeconds(0.5f);
        values.IsChangBig = true;
    }

    IEnumerator UseFuQiao()
    {
        yield return new WaitForSeconds(0.5f);
        Obstacle.time_fuqiao = 0;
        GameManager.GetInstance().IsShowFuqiao = true;
    }
    #endregion
}
