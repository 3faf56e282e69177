/*
 * Drives the playable runner character. Start loads a Spine skeleton and attack effect for the
 * selected PlayerID. Update reads keyboard input for limited multi-jumps, ducking and attacks on
 * some levels, and handles pause, timed flight, enlargement and the shield effect; FixedUpdate
 * handles the walk-in, walking off at the end, and deaths from falling or being pushed back. Each
 * frame the collider sizes and the trail effect follow the current animation name. After a death,
 * a revival flight measured against GameManager.MoveDistance runs first, then the object destroys
 * itself and either spawns a fresh PlayerLoad or opens the revive UI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
public class Player : MonoBehaviour
{
    /// <summary>
    /// Seconds the damage flash lasts; ChangeForDamage clears isTakeDamage once jisTime passes it.
    /// </summary>
    private float delayTime = 3;
    /// <summary>
    /// Force used by Jump and UpForTanhuang; the two spring methods use it divided by 1.5, i.e.
    /// 300.
    /// </summary>
    private float jump_speed = 450;
    [HideInInspector]
    public bool isDown;
    [HideInInspector]
    public bool isAnxiaDown;
    [HideInInspector]
    public bool isDownOfShuzhu;
    private Transform mTransform;
    GameObject tx_xinsuiObj;
    /// <summary>
    /// Material colour captured in Start; damage and enlarge pulses blend away from it and later
    /// restore it.
    /// </summary>
    private Color caizhiqiuColor;
    /// <summary>
    /// Working red channel for ChangeColor. The three channels persist between calls, so the pulse
    /// continues from wherever the last effect left it.
    /// </summary>
    private float color_r;
    private float color_g;
    private float color_b;
    /// <summary>
    /// Direction of the ChangeColor pulse: false while darkening, true while brightening back.
    /// </summary>
    private bool isChangeColor;
    private bool isTakeDamage;
    private float jisTime;
    /// <summary>
    /// Jumps left before landing. It is refilled from values.GetJumpCount() on landing and by
    /// upCollider hits, and is compared against whole numbers even though it is a float.
    /// </summary>
    private float jump_count;
    private Rigidbody2D rigidbody2ds;
    /// <summary>
    /// Value given to rigidbody2ds.isKinematic when not paused; set true during flight so gravity
    /// does not pull the character down.
    /// </summary>
    private bool bool_zhongli;
    private BoxCollider2D collider2d;
    /// <summary>
    /// Second collider for picking things up. It matches the body collider in every pose except
    /// duck and roll, where ChangeColliderByAnimName stretches it upward.
    /// </summary>
    private BoxCollider2D collider2dForEat;
    #region 奖励值
    private Value values;
    private PropManager propManager;
    #endregion
    /// <summary>
    /// Becomes true once the intro walk-in reaches x -3.5, so FixedUpdate stops running the
    /// walk-in.
    /// </summary>
    private bool isStart;
    /// <summary>
    /// Hitbox of the attack effect: enabled by an attack and disabled again by closeColl after 0.5
    /// s.
    /// </summary>
    private BoxCollider2D attackCollider;
    #region playerAnim
    private SkeletonAnimation playerAnims;
    public SkeletonAnimation playerAnim
    {
        get
        {
            return playerAnims;
        }
    }
    SkeletonDataAsset nowUsePlayer;
    string[] animNames;
    #endregion
    /// <summary>
    /// True for 0.2 s after a jump. During that window a second jump is refused and Land contacts
    /// are not treated as landings.
    /// </summary>
    private bool isJump;
    /// <summary>
    /// Marks that the current landing was already handled. It is cleared on takeoff, springs and
    /// flight ends, so the next Land contact is processed once.
    /// </summary>
    private bool isFristInLand;
    /// <summary>
    /// True during the 0.25 s landing roll (WALLOW); ducking is ignored until Run clears it.
    /// </summary>
    private bool isWallow;
    private bool isOnLand;
    private float jishiTime;
    /// <summary>
    /// Set by UpSpring so the next JumpAnim plays JUMP instead of JUMP_2; landing also clears it.
    /// </summary>
    private bool isTanqi;
    /// <summary>
    /// Guards the flight start sequence so FLY_1, the sound and the Fly coroutine start once per
    /// flight.
    /// </summary>
    private bool isStartFly;
    /// <summary>
    /// Time spent in timed flight, scaled by MoveState, so it does not advance when MoveState is 0.
    /// </summary>
    private float jishiFlytime;
    private Transform txTransfrom;
    #region 动画播放相关
    private SkeletonAnimation txAnim;
    private SkeletonDataAsset tx_Down;
    private SkeletonDataAsset tx_fly;
    private SkeletonDataAsset tx_jump;
    private SkeletonDataAsset tx_jumpTwo;
    /// <summary>
    /// True once the trail was set up for the current trail animation, so ChangeTx does not restart
    /// it every frame.
    /// </summary>
    private bool isChangeTx;
    private SkeletonAnimation attackAnim;
    SkeletonDataAsset attackData;
    private SkeletonAnimation hpTX;
    private SkeletonAnimation eatFlyTX;
    #endregion
    /// <summary>
    /// GameLevel saved before a spring bounce forces level 5; ResGamelvl puts it back.
    /// </summary>
    private int gamelvl;
    private float linshiTime;
    private bool isHaveJiLu;
    /// <summary>
    /// Last seen y position; AS compares against it to set isUp.
    /// </summary>
    private float now_y;
    private bool isUp;
    private float timeForBig;
    private float time_citie;
    /// <summary>
    /// Damage is ignored until damaTime passes 5 s after this object appears.
    /// </summary>
    private bool isCanDamage;
    private float damaTime;
    /// <summary>
    /// Set once when the level end is reached, which stops jump and duck input.
    /// </summary>
    private bool isOver;
    /// <summary>
    /// Static so other classes can read it: true while the revival flight after a death is running.
    /// Start resets both flags for each new instance.
    /// </summary>
    public static bool is_endChongCi;
    /// <summary>
    /// Static: true while the dash granted at game start is running; it also pauses the timed
    /// flight and shield timers.
    /// </summary>
    public static bool is_startChongCi = false;
    #region 角色技能
    /// <summary>
    /// Ensures Die runs its sequence only once for this object, even though FixedUpdate calls it
    /// every step while NowHp is 0.
    /// </summary>
    private bool isHaveDie;
    /// <summary>
    /// Makes StartFly's end-of-dash handling run once after the distance is reached.
    /// </summary>
    bool bool_closeFly;

    #endregion
    private void Awake()
    {
        playerAnims = GetComponent<SkeletonAnimation>();
        // Every child looked up here by name must exist, otherwise Find returns null and the
        // chained GetComponent throws.
        txTransfrom = transform.Find("Tx").GetComponent<Transform>();
        txAnim = transform.Find("Tx").GetComponent<SkeletonAnimation>();
        mTransform = transform;
        // Value and PropManager both live on the camera's GameValue child; jump count, timers,
        // collider sizes and drop chances all come from values.
        values = Camera.main.transform.Find("GameValue").GetComponent<Value>();//获取奖励值
        propManager = Camera.main.transform.Find("GameValue").GetComponent<PropManager>();
        rigidbody2ds = GetComponent<Rigidbody2D>();
        collider2d = this.GetComponent<BoxCollider2D>();
        collider2dForEat = transform.Find("colliderForEat").GetComponent<BoxCollider2D>();
        tx_xinsuiObj = transform.Find("TX_xinsui").gameObject;
        attackAnim = transform.Find("TX_Attack").GetComponent<SkeletonAnimation>();
        attackCollider = transform.Find("TX_Attack").GetComponent<BoxCollider2D>();
        hpTX = transform.Find("TX_hp").GetComponent<SkeletonAnimation>();
        eatFlyTX = transform.Find("TX_EatFly").GetComponent<SkeletonAnimation>();
    }
    /// <summary>
    /// True once death handling has chosen a revival flight; it turns on DieFly and blocks landing
    /// handling.
    /// </summary>
    bool isNoHp;
    private void Start()
    {
        // These statics outlive any single player object, so a player spawned by Fuhuo or a friend
        // save starts without a dash or revival flight in progress.
        is_startChongCi = false;
        is_endChongCi = false;
        isHaveDie = false;
        bool_closeFly = false;
        isNoHp = false;
        linshiDistance = 0;
        bool_closeDieFly = false;
        // SetAnimName indexes this table: 0 ATTACK, 1 DIE, 2 DOWN, 3 FLY, 4 JUMP, 5 RUN, 6 WALLOW,
        // 7 FLY_1, 8 FLY_2, 9 JUMP_2.
        animNames = new string[] { "ATTACK", "DIE", "DOWN", "FLY", "JUMP", "RUN", "WALLOW", "FLY_1", "FLY_2", "JUMP_2" };
        jump_count = values.GetJumpCount();
        isStart = false;
        // Picks the skeleton and the matching attack effect for each of the four known PlayerID
        // values; any other ID leaves both assets null.
        switch (GameManager.GetInstance().PlayerID)
        {
            case "峥嵘":
                nowUsePlayer = (SkeletonDataAsset)Resources.Load("SpineAnimation/player_zr/zhengrong");
                attackData = (SkeletonDataAsset)Resources.Load("SpineAnimation/Attack_zr/Attack_zr");
                break;
            case "奇奇":
                nowUsePlayer = (SkeletonDataAsset)Resources.Load("SpineAnimation/player_qq/qiqi");
                attackData = (SkeletonDataAsset)Resources.Load("SpineAnimation/Attack_qq/Attack_qq");
                break;
            case "宁宁":
                nowUsePlayer = (SkeletonDataAsset)Resources.Load("SpineAnimation/player_nn/ningning");
                attackData = (SkeletonDataAsset)Resources.Load("SpineAnimation/Attack_nn/Attack_nn");
                break;
            case "伟栋":
                nowUsePlayer = (SkeletonDataAsset)Resources.Load("SpineAnimation/player_wd/weidong");
                attackData = (SkeletonDataAsset)Resources.Load("SpineAnimation/Attack_wd/Attack_wd");
                break;
            default:
                break;
        }
        // Reset rebuilds the skeleton from the newly assigned data asset; without it the previous
        // skeleton would stay in use.
        playerAnims.skeletonDataAsset = nowUsePlayer;
        playerAnims.Reset();
        attackAnim.skeletonDataAsset = attackData;
        attackAnim.Reset();
        tx_Down = (SkeletonDataAsset)Resources.Load("SpineAnimation/Tx_down/Tx_down");
        tx_fly = (SkeletonDataAsset)Resources.Load("SpineAnimation/Tx_startFly/Tx_fly");
        tx_jump = (SkeletonDataAsset)Resources.Load("SpineAnimation/Tx_jump/Tx_jump");
        tx_jumpTwo = (SkeletonDataAsset)Resources.Load("SpineAnimation/Tx_jump_two/Tx_jumpTwo");
        // The trail stays hidden until ChangeTx sees an animation that has a trail.
        txAnim.gameObject.SetActive(false);
        caizhiqiuColor = GetComponent<MeshRenderer>().materials[0].color;
        color_r = caizhiqiuColor.r;
        color_g = caizhiqiuColor.g;
        color_b = caizhiqiuColor.b;
        // Sets the starting height so the first AS call does not report a false rise or fall.
        now_y = mTransform.position.y;
        // Decides whether this spawn begins with a dash; StartFly then carries it out every frame.
        PanDuanStartFly();
    }

    private void Update()
    {
        // Cooldown timer for UpSpring, which only fires once this passes 0.2 s, and then resets
        // it.
        tanqiTime += Time.deltaTime;
        AS();
        damaTime += Time.deltaTime;
        if (damaTime > 5)
        {
            isCanDamage = true;
        }
        #region 暂停恢复相关
        // While paused with MoveState 0 and the level not finished, the animation is frozen. A
        // living character is also made kinematic so it hangs in place. In every other state,
        // physics follows bool_zhongli and the animation speed goes back to 1.
        if (GameController._instance.gameState == GameController.GameState.Stop)
        {
            if (GameManager.GetInstance().MoveState == 0 && !isOver)
            {
                SetTimeScale(0);
                if (GameManager.GetInstance().IsLiving)
                {
                    rigidbody2ds.isKinematic = true;
                }
                else
                {
                    rigidbody2ds.isKinematic = bool_zhongli;
                }
            }
        }
        else
        {
            rigidbody2ds.isKinematic = bool_zhongli;
            SetTimeScale(1);
        }
        #endregion
        // Per-frame effects run in this order. ChangeForDamage runs before ChangeBig, so while
        // enlarged, ChangeBig's pulse overwrites the plain colour ChangeForDamage restores.
        if (GameController._instance.gameState == GameController.GameState.Game)
        {
            ChangeForDamage();//角色受到攻击之后的效果
            ChangeBig();//角色变化虫洞之后的效果
            ChangeColliderByAnimName();
            ChangeTx();
            ResGamelvl();
            if (GameManager.GetInstance().IsLiving)
            {
                UseCitie();//使用刺铁的时候，动画产生的效果
                if (!GameManager.GetInstance().IsFly)
                {
                    if (!isOver)
                    {
                        // JumpAnim runs before Jump, so it picks JUMP or JUMP_2 from the animation
                        // in use before the takeoff. It still changes the animation when Jump
                        // refuses because no jumps are left.
                        if (Input.GetKeyDown(KeyCode.UpArrow) && !isJump && !isDown)//运动的角色进行跳跃的时候
                        {
                            isWallow = false;
                            isOnLand = false;
                            JumpAnim();
                            Jump();//执行跳跃操作
                        }
                        // Counts the 0.2 s jump window down; see isJump.
                        if (isJump)//在跳跃的相关效果
                        {
                            jishiTime += Time.deltaTime;
                            if (jishiTime >= 0.2f)
                            {
                                isJump = false;
                                jishiTime = 0;
                            }
                        }
                        // Ducking only works on the ground and outside the landing roll.
                        if (Input.GetKey(KeyCode.DownArrow) && isOnLand && !isWallow)//运动的角色，按下下键
                        {
                            isAnxiaDown = true;
                            Down();
                        }
                        // Releasing the key returns to RUN unless isDownOfShuzhu holds the duck.
                        if (Input.GetKeyUp(KeyCode.DownArrow) && isOnLand && !isWallow)//运动的角色，下键抬起
                        {
                            isAnxiaDown = false;
                            if (!isDownOfShuzhu)
                            {
                                DownOver();//执行下键按下后立马抬起的方法
                            }
                        }
                    }
                    // Cleared every non-flying frame so the next flight replays its start
                    // sequence.
                    isStartFly = false;
                }
                else
                {
                    // Flight branch: the shield stays on for the whole flight. Unless the task is
                    // finished, the character is pinned at (-3.5, 0).
                    if (!values.IsUseCitie)
                    {
                        values.IsUseCitie = true;
                    }
                    if (!GameManager.GetInstance().IsFinishTask1)
                    {
                        mTransform.position = new Vector2(-3.5f, 0);
                    }
                    // Flight start: physics off, FLY_1 played once, sound 14, then the Fly
                    // coroutine switches to looping FLY after 0.5 s.
                    if (!isStartFly)
                    {
                        isStartFly = true;
                        bool_zhongli = true;
                        SetLoop(false);
                        SetAnimName(7);
                        GameUIManager._instance.PlayMusic(14);
                        StartCoroutine(Fly());
                    }
                    #region 冲出地面完成飞行
                    // Timed flight only; the start dash and the revival flight end by distance
                    // instead. Example: with GetFlyTime 5 and MoveState 1, the flight ends after
                    // about 5 s. The ending steps match CloseFly.
                    if (!is_startChongCi && !is_endChongCi)
                    {
                        jishiFlytime += Time.deltaTime * GameManager.GetInstance().MoveState;
                        if (jishiFlytime >= values.GetFlyTime())
                        {
                            mTransform.Find("TX_citie").gameObject.transform.localPosition = new Vector3(0, -20, 0);
                            SetLoop(false);
                            SetAnimName(8);
                            bool_zhongli = false;
                            GameManager.GetInstance().IsQingPing = true;
                            GameManager.GetInstance().IsShowFuqiao = true;
                            Obstacle.time_fuqiao = 0;
                            values.IsUseCitie = false;
                            StartCoroutine(CloseQingping());
                            isFristInLand = false;
                            GameManager.GetInstance().GameLevel = GameManager.GetInstance().NowGameLevel;
                            GameManager.GetInstance().IsFly = false;
                            jishiFlytime = 0;
                        }
                    }
                    #endregion
                }
                // Leaving the ground while still ducking ends the duck; ChangeTx is called again
                // so the trail follows the pose at once.
                if (!isOnLand && isDown)
                {
                    DownOver();
                    ChangeTx();
                }
            }
            // Attacks exist only on ClickLevel 6, 12, 18, 24 and 30. They are triggered by Return,
            // joystick button 0, or releasing the key from KeyCodeTen.
            if (UIValue.GetInstance().ClickLevel == 6 || UIValue.GetInstance().ClickLevel == 12 || UIValue.GetInstance().ClickLevel == 18 || UIValue.GetInstance().ClickLevel == 24 || UIValue.GetInstance().ClickLevel == 30)
            {
                if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()))
                {
                    // The hitbox goes on here and AttackAnim schedules it off again. The effect
                    // object is shown, or restarted if it is already visible.
                    attackCollider.enabled = true;
                    AttackAnim();
                    if (!attackAnim.gameObject.activeSelf)
                    {
                        attackAnim.gameObject.SetActive(true);
                    }
                    else
                    {
                        attackAnim.Reset();
                    }
                }
            }
        }
        // These run in every game state, so dashes and revival flights keep being checked even
        // while GameState is not Game.
        StartFly();
        DieFly();
        if (GameManager.GetInstance().IsFly)
        {
            // The yz sprite is hidden during flight; nothing in this class shows it again.
            mTransform.Find("yz").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (GameManager.GetInstance().IsFly || GameManager.GetInstance().IsSky || !isOnLand)
        {
            isDownOfShuzhu = false;
        }
    }
    bool bool_finish;
    bool bool_closeDieFly;
    private void FixedUpdate()
    {
        #region 游戏一开始完成玩家移动
        // Intro: walks right at 3 units/s until x reaches -3.5, then switches the game to Game
        // state and hides startWait. The arrival check runs even when not living.
        if (!isStart && GameManager.GetInstance().startState == StartState.showPlayer)
        {
            if (mTransform.position.x < -3.5f && GameManager.GetInstance().IsLiving)
            {
                mTransform.Translate(Vector2.right * 3 * Time.deltaTime);
            }
            if (mTransform.position.x >= -3.5f)
            {
                GameManager.GetInstance().startState = StartState.over;
                GameController._instance.gameState = GameController.GameState.Game;
                values.transform.parent.transform.Find("startWait").gameObject.SetActive(false);
                isStart = true;
            }
        }
        #endregion
        if (GameController._instance.gameState == GameController.GameState.Game)
        {
            #region 到达终点之后向右边移动
            // Outside the WuJin mode, finishing the task walks the character right off screen at 3
            // units/s. The one-time block stops input and switches to RUN unless the character is
            // flying.
            if (!UIValue.GetInstance().IsWuJin && GameManager.GetInstance().IsFinishTask1)
            {
                
                    transform.Translate(Vector2.right * 3 * Time.deltaTime);
                if (!boolSetOver)
                {
                    boolSetOver = true;
                    isOver = true;
                    if (!GameManager.GetInstance().IsFly)
                    {
                        bool_zhongli = false;
                        SetLoop(true);
                        SetAnimName(5);
                    }
                }
            }
            #endregion
            // Being pushed back to x -7 kills the character. Otherwise it eases toward x -3.5: at
            // x -5 with a 0.02 s fixed step it moves 1.5 × 0.02 = 0.03 units.
            if (transform.position.x <= -7)
            {
                GameManager.GetInstance().NowHp = 0;
            }
            else if (GameManager.GetInstance().IsLiving && !GameManager.GetInstance().IsFinishTask1)
            {
                transform.position = Vector2.Lerp(transform.position, new Vector2(-3.5f, transform.position.y), Time.deltaTime);
            }
            // Falling below y -5 clears flight and dash state. A friend save, if available, is
            // used up: this object is destroyed and a fresh player spawns at (-5, 0). Otherwise HP
            // drops to 0.
            if (transform.position.y < -5)
            {
                isFristInLand = false;
                GameManager.GetInstance().IsFly = false;
                bool_zhongli = true;
                chongciDistance = 0;
                values.IsUseCitie = false;
                is_startChongCi = false;
                if (GameFriends.bool_CanSaveDown)
                {
                    GameFriends.bool_friendSave = true;
                    GameFriends.bool_CanSaveDown = false;
                    Destroy(gameObject);
                    Instantiate(GameManager.GetInstance().PlayerLoad, new Vector2(-5, 0), Quaternion.identity);
                }
                else
                {
                    GameManager.GetInstance().NowHp = 0;
                }
            }
            // Saving GameLevel into NowGameLevel lets Fuhuo and the flight endings restore the
            // level after a revival flight.
            if (GameManager.GetInstance().NowHp == 0)
            {
                GameManager.GetInstance().NowGameLevel = GameManager.GetInstance().GameLevel;
                Die();
            }
        }
    }
    #region 下见方法
    //按住下键进行下键
    public void Down()
    {
        isDown = true;
        DownAnim();
    }
    //下键抬起
    public void DownOver()
    {
        // Ignored during flight so a key release cannot override the flight animations.
        if (GameManager.GetInstance().IsFly)
            return;
        isDown = false;
        SetLoop(true);
        SetAnimName(5);
    }
    #endregion
    #region 角色动画
    void DownAnim()
    {
        SetLoop(false);
        SetAnimName(2);
    }
    /// <summary>
    /// 角色动画初始化
    /// </summary>
    /// <param name="_anim"></param>
    private void RestartAnimation(SkeletonAnimation _anim)
    {
        // Setup pose, cleared tracks and Reset make a newly assigned data asset start from frame 0
        // with nothing left queued.
        _anim.skeleton.SetToSetupPose();
        _anim.state.ClearTracks();
        _anim.Reset();
    }
    /// <summary>
    /// 主角动画开关
    /// </summary>
    /// <param name="_animNameID">动画名字编号</param>
    private void SetAnimName(int _animNameID)
    {
        // The index must be 0 to 9 (see animNames in Start); any other value throws.
        playerAnim.AnimationName = animNames[_animNameID];
    }
    /// <summary>
    /// 设置动画循环播放
    /// </summary>
    /// <param name="_isLoop">开关</param>
    private void SetLoop(bool _isLoop)
    {
        playerAnim.loop = _isLoop;
    }
    /// <summary>
    /// 设置动画播放速度
    /// </summary>
    /// <param name="_timeScale"></param>
    private void SetTimeScale(float _timeScale)
    {
        playerAnim.timeScale = _timeScale;
    }
    /// <summary>
    /// 拖尾特效
    /// </summary>
    private void ChangeTx()
    {
        // Trail animations (DOWN, FLY, JUMP, JUMP_2) set up the trail once per entry: asset,
        // looping, speed, restart, position, then show it. Attack, death, roll, run and the two
        // flight transition poses hide it and allow the next setup. Other names leave it
        // unchanged.
        switch (playerAnim.AnimationName)
        {
            case "DOWN":
                if (!isChangeTx)
                {
                    isChangeTx = true;
                    txAnim.skeletonDataAsset = tx_Down;
                    txAnim.loop = true;
                    txAnim.timeScale = 1;
                    RestartAnimation(txAnim);
                    TxPos(1);
                    txAnim.gameObject.SetActive(true);
                }
                break;
            case "FLY":
                if (!isChangeTx)
                {
                    isChangeTx = true;
                    txAnim.skeletonDataAsset = tx_fly;
                    txAnim.loop = true;
                    txAnim.timeScale = 1;
                    RestartAnimation(txAnim);
                    TxPos(2);
                    txAnim.gameObject.SetActive(true);
                }
                break;
            case "JUMP":
                if (!isChangeTx)
                {
                    isChangeTx = true;
                    txAnim.skeletonDataAsset = tx_jump;
                    txAnim.loop = false;
                    txAnim.timeScale = 1;
                    RestartAnimation(txAnim);
                    TxPos(3);
                    txAnim.gameObject.SetActive(true);
                }
                break;
            case "JUMP_2":
                if (!isChangeTx)
                {
                    // Reset before the swap because JUMP_2 can follow JUMP directly while the
                    // trail object is still showing.
                    txAnim.Reset();
                    isChangeTx = true;
                    txAnim.skeletonDataAsset = tx_jumpTwo;
                    txAnim.loop = false;
                    txAnim.timeScale = 1;
                    RestartAnimation(txAnim);
                    TxPos(4);
                    txAnim.gameObject.SetActive(true);
                }
                break;
            case "ATTACK":
            case "DIE":
            case "WALLOW":
            case "RUN":
            case "FLY_1":
            case "FLY_2":
                isChangeTx = false;
                txAnim.gameObject.SetActive(false);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 动画切换状态的时候，碰撞体大小跟随改变
    /// </summary>
    void ChangeColliderByAnimName()
    {
        // The first argument to values.GetColliderPos selects a pose row and the second selects
        // offset (0) or size (1); both colliders get the same values.
        switch (playerAnim.AnimationName)
        {
            case "ATTACK":
                collider2d.offset = values.GetColliderPos(3, 0);
                collider2d.size = values.GetColliderPos(3, 1);
                collider2dForEat.offset = values.GetColliderPos(3, 0);
                collider2dForEat.size = values.GetColliderPos(3, 1);
                break;
            case "DIE":
                collider2d.offset = values.GetColliderPos(1, 0);
                collider2d.size = values.GetColliderPos(1, 1);
                collider2dForEat.offset = values.GetColliderPos(1, 0);
                collider2dForEat.size = values.GetColliderPos(1, 1);
                break;
            case "DOWN":
            case "WALLOW":
                collider2d.offset = values.GetColliderPos(4, 0);
                collider2d.size = values.GetColliderPos(4, 1);
                // Duck and roll raise the pickup collider's centre by 59 and make it 120 taller.
                // Its bottom edge moves 59 − 60 = −1, barely at all, and its top edge rises 59 +
                // 60 = 119, so it reaches well above the crouched body collider.
                collider2dForEat.offset = values.GetColliderPos(4, 0)+new Vector2(0,59);
                collider2dForEat.size = values.GetColliderPos(4, 1)+new Vector2(0,120);
                break;
            case "FLY":
                collider2d.offset = values.GetColliderPos(2, 0);
                collider2d.size = values.GetColliderPos(2, 1);
                collider2dForEat.offset = values.GetColliderPos(2, 0);
                collider2dForEat.size = values.GetColliderPos(2, 1);
                break;
            case "RUN":
            case "FLY_1":
            case "FLY_2":
            case "JUMP":
            case "JUMP_2":
                collider2d.offset = values.GetColliderPos(0, 0);
                collider2d.size = values.GetColliderPos(0, 1);
                collider2dForEat.offset = values.GetColliderPos(0, 0);
                collider2dForEat.size = values.GetColliderPos(0, 1);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 根据动画状态判断，拖尾特效的位置
    /// </summary>
    /// <param name="_id"></param>
    void TxPos(int _id)
    {
        // Local trail positions per pose; case 3 copies the local position of the yz child.
        switch (_id)
        {
            case 1:
                txTransfrom.localPosition = new Vector2(0, -5);
                break;
            case 2:
                txTransfrom.localPosition = new Vector2(-100, 400);
                break;
            case 3:
                txTransfrom.localPosition = new Vector2(mTransform.Find("yz").transform.localPosition.x, mTransform.Find("yz").transform.localPosition.y);
                break;
            case 4:
                txTransfrom.localPosition = new Vector2(-100, 0);
                break;
            default:
                break;
        }
    }
    #endregion
    /// <summary>
    /// 角色变大效果相关
    /// </summary>
    void ChangeBig()
    {
        // While enlarged: scale 0.008 instead of 0.005 (1.6×), BoolLandUse set, and a pulse with
        // alpha 0.4. After GetBigTime seconds it ends with a 0.2 s screen clear and a fuqiao
        // reset.
        if (values.IsChangBig)
        {
            GameManager.GetInstance().BoolLandUse = true;
            timeForBig += Time.deltaTime;
            mTransform.localScale = new Vector3(0.008f, 0.008f, 0.008f);
            ChangeColor(0.4f);
            if (timeForBig >= values.GetBigTime())
            {
                timeForBig = 0;
                values.IsChangBig = false;
                GameManager.GetInstance().IsQingPing = true;
                GameManager.GetInstance().IsShowFuqiao = true;
                Obstacle.time_fuqiao = 0;
                StartCoroutine(CloseQingping());
            }
        }
        else
        {
            GameManager.GetInstance().BoolLandUse = false;
            // The original colour is only restored when no damage flash is running, so the flash
            // is not cut short.
            if (!isTakeDamage)
            {
                GetComponent<MeshRenderer>().materials[0].color = caizhiqiuColor;
            }
            mTransform.localScale = new Vector3(0.005f, 0.005f, 0.005f);
            timeForBig = 0;
        }
    }
    /// <summary>
    /// 关闭清屏效果
    /// </summary>
    /// <returns></returns>
    IEnumerator CloseQingping()
    {
        // Keeps IsQingPing true for 0.2 s after the callers set it, then clears it.
        yield return new WaitForSeconds(0.2f);
        GameManager.GetInstance().IsQingPing = false;
    }
    /// <summary>
    /// 刺铁效果
    /// </summary>
    void UseCitie()
    {
        // A new openCitieTX coroutine starts every frame the shield is on. Each one, after 0.5 s,
        // adds one frame's deltaTime to time_citie, so the shield lasts roughly GetCiTieTime plus
        // 0.5 s. The effect sits higher while flying.
        if (values.IsUseCitie)
        {
            StartCoroutine(openCitieTX());
        }
        else
        {
            if (mTransform.Find("TX_citie").gameObject.activeSelf)
            {
                mTransform.Find("TX_citie").gameObject.SetActive(false);
            }
        }
        if (GameManager.GetInstance().IsFly)
        {
            mTransform.Find("TX_citie").gameObject.transform.localPosition = new Vector3(20, 230, 0);
        }
        else
        {
            mTransform.Find("TX_citie").gameObject.transform.localPosition = new Vector3(0, -20, 0);
        }
    }
    /// <summary>
    /// 打开刺铁效果
    /// </summary>
    /// <returns></returns>
    IEnumerator openCitieTX()
    {
        yield return new WaitForSeconds(0.5f);
        if (!mTransform.Find("TX_citie").gameObject.activeSelf)
        {
            mTransform.Find("TX_citie").gameObject.SetActive(true);
        }
        if (!is_startChongCi && !is_endChongCi)
        {
            // Paused during the start dash and the revival flight, so the shield outlasts them.
            time_citie += Time.deltaTime;
            if (time_citie > values.GetCiTieTime())
            {
                time_citie = 0;
                values.IsUseCitie = false;
            }
        }
    }
    /// <summary>
    /// 角色受伤后的相关效果
    /// </summary>
    void ChangeForDamage()
    {
        // The flash runs for delayTime (3 s) at alpha 0.5 and only while HP remains. In every
        // other case the original colour is put back each frame.
        if (isTakeDamage && GameManager.GetInstance().NowHp > 0)
        {
            jisTime += Time.deltaTime;
            ChangeColor(0.5f);
            if (jisTime > delayTime)
            {
                jisTime = 0;
                isTakeDamage = false;
            }
        }
        else
        {
            GetComponent<MeshRenderer>().materials[0].color = caizhiqiuColor;
        }
    }
    void ChangeColor(float _toumingdu)//受伤的时候 无敌颜色变
    {
        // The channels are not clamped, so one cycle depends on the start colour. From white, red
        // needs 61 steps to drop below 0.4, while green and blue fall to about -5.1. On the way
        // back green and blue need about 57 steps to pass 0.5.
        if (!isChangeColor)
        {
            color_r -= 0.01f;
            color_g -= 0.1f;
            color_b -= 0.1f;
            GetComponent<MeshRenderer>().materials[0].color = Color.Lerp(GetComponent<MeshRenderer>().materials[0].color,
                new Color(color_r, color_g, color_b, _toumingdu), 0.5f);
            if (color_r < 0.4f && color_g < 0.1f && color_b < 0.1f)
                isChangeColor = true;
        }
        else
        {
            color_r += 0.01f;
            color_g += 0.1f;
            color_b += 0.1f;
            GetComponent<MeshRenderer>().materials[0].color = Color.Lerp(new Color(color_r, color_g, color_b, _toumingdu),
                caizhiqiuColor, 0.5f);
            if (color_r > 0.5f && color_g > 0.5f && color_b > 0.5f)
                isChangeColor = false;

        }
    }
    /// <summary>
    /// 添加回血特效
    /// </summary>
    public void AddHpTX()
    {
        // Shows the heal effect, or restarts it if it is already visible.
        if (!hpTX.gameObject.activeSelf)
        {
            hpTX.gameObject.SetActive(true);
        }
        else
        {
            hpTX.Reset();
        }
    }
    /// <summary>
    /// 添加吃飞行小道具效果
    /// </summary>
    public void EatFlyTX()
    {
        // Saving the level first lets every flight ending restore it. Setting IsFly hands control
        // to Update's flight branch on the next frame.
        GameManager.GetInstance().NowGameLevel= GameManager.GetInstance().GameLevel;
        GameManager.GetInstance().IsFly = true;
        if (!eatFlyTX.gameObject.activeSelf)
        {
            eatFlyTX.gameObject.SetActive(true);
        }
        else
        {
            eatFlyTX.Reset();
        }
        mTransform.Find("TX_citie").gameObject.transform.localPosition = new Vector3(20, 230, 0);
    }
    bool boolSetOver;
    /// <summary>
    /// 进入弹簧状态
    /// </summary>
    public void UpForTanhuang()
    {
        GameUIManager._instance.PlayMusic(5);
        // Only the first bounce in a window saves the level, so a second bounce within 1 s does
        // not save the forced level 5.
        if (!isHaveJiLu)
        {
            isHaveJiLu = true;
            gamelvl = GameManager.GetInstance().GameLevel;
        }
        GameManager.GetInstance().GameLevel = 5;
        // Zeroing velocity makes each bounce reach the same height however fast the character was
        // falling.
        rigidbody2ds.velocity = Vector2.zero;
        rigidbody2ds.AddForce(transform.up * jump_speed);
        GameManager.GetInstance().IsOntanhuang = true;
    }
    void ResGamelvl()
    {
        if (GameManager.GetInstance().IsOntanhuang)
        {
            // Restores the level once 1 s of MoveState-scaled time has passed since springs
            // started.
            linshiTime += Time.deltaTime * GameManager.GetInstance().MoveState;
            if (linshiTime > 1)
            {
                linshiTime = 0;
                isHaveJiLu = false;
                GameManager.GetInstance().GameLevel = gamelvl;
                GameManager.GetInstance().IsOntanhuang = false;
            }
        }
    }

    IEnumerator Fly()
    {
        yield return new WaitForSeconds(0.5f);
        SetLoop(true);
        SetAnimName(3);
    }
    /// <summary>
    /// 角色移动中的跳跃的路径
    /// </summary>
    void JumpAnim()
    {
        // From RUN, or after a spring, the first jump plays JUMP; any other starting pose counts
        // as a second jump and plays JUMP_2.
        if (playerAnim.AnimationName == animNames[5])
        {
            SetAnimName(4);
            SetLoop(false);
        }
        else if (isTanqi)
        {
            isTanqi = false;
            SetAnimName(4);
            SetLoop(false);
        }
        else
        {
            SetAnimName(9);
            SetLoop(false);
        }
    }
    /// <summary>
    /// 攻击动画
    /// </summary>
   void AttackAnim()
    {
        // Plays ATTACK once, resets both skeletons, then queues looping RUN on track 0 so running
        // resumes when the attack ends.
        SetLoop(false);
        SetAnimName(0);
        attackAnim.Reset();
        playerAnim.Reset();
        playerAnim.state.AddAnimation(0, animNames[5], true, 0);
        StartCoroutine(closeColl());
    }
    /// <summary>
    /// 取消攻击动画碰撞体
    /// </summary>
    /// <returns></returns>
    IEnumerator closeColl()
    {
        yield return new WaitForSeconds(0.5f);
        attackCollider.enabled = false;
    }
    float tanqiTime;
    /// <summary>
    /// 跳跃
    /// </summary>
    /// <returns></returns>
    void Jump()
    {
        // Needs a jump left and y above -5. The sound depends on the character and on how many
        // jumps remain; a character with four jumps plays 29, 30, 31, 32 in turn.
        if (jump_count > 0)
        {
            if (mTransform.position.y > -5)
            {
                switch (GameManager.GetInstance().PlayerID)
                {
                    case "峥嵘":
                        if (jump_count == 2)
                        {
                            GameUIManager._instance.PlayMusic(21);
                        }
                        else if (jump_count == 1)
                        {
                            GameUIManager._instance.PlayMusic(22);
                        }
                        break;
                    case "奇奇":
                        if (jump_count == 3)
                        {
                            GameUIManager._instance.PlayMusic(23);
                        }
                        else if (jump_count == 2)
                        {
                            GameUIManager._instance.PlayMusic(24);
                        }
                        else if (jump_count == 1)
                        {
                            GameUIManager._instance.PlayMusic(25);
                        }
                        break;
                    case "宁宁":
                        if (jump_count == 3)
                        {
                            GameUIManager._instance.PlayMusic(26);
                        }
                        else if (jump_count == 2)
                        {
                            GameUIManager._instance.PlayMusic(27);
                        }
                        else if (jump_count == 1)
                        {
                            GameUIManager._instance.PlayMusic(28);
                        }
                        break;
                    case "伟栋":
                        if (jump_count == 4)
                        {
                            GameUIManager._instance.PlayMusic(29);
                        }
                        else if (jump_count == 3)
                        {
                            GameUIManager._instance.PlayMusic(30);
                        }
                        else if (jump_count == 2)
                        {
                            GameUIManager._instance.PlayMusic(31);
                        }
                        else if (jump_count == 1)
                        {
                            GameUIManager._instance.PlayMusic(32);
                        }
                        break;
                    default:
                        break;
                }
                
                // Clearing isChangeTx and restarting the trail lets ChangeTx set up the new jump's
                // trail next frame. Zeroing velocity gives mid-air jumps the same lift as ground
                // jumps.
                txAnim.Reset();
                isChangeTx = false;
                isFristInLand = false;
                isJump = true;
                jump_count--;
                rigidbody2ds.velocity = Vector2.zero;
                rigidbody2ds.AddForce(transform.up * jump_speed);
            }
        }
    }
    /// <summary>
    /// 进行弹起
    /// </summary>
    public void UpSpring()
    {
        // Debounced by tanqiTime (0.2 s). It does not use up a jump and lifts with 450 / 1.5 =
        // 300.
        if (tanqiTime > 0.2f)
        {
            tanqiTime = 0;
            txAnim.Reset();
            isOnLand = false;
            isFristInLand = false;
            isTanqi = true;
            SetAnimName(4);
            SetLoop(false);
            rigidbody2ds.velocity = Vector2.zero;
            rigidbody2ds.AddForce(transform.up * (jump_speed / 1.5f));
        }
    }
    /// <summary>
    /// 进行下弹
    /// </summary>
    public void DownSpring()
    {
        // Pushes down with -300 when a jump is left and y is above -5; jump_count is not changed.
        if (jump_count > 0)
        {
            if (mTransform.position.y > -5)
            {
                isJump = false;
                isOnLand = false;
                isFristInLand = false;
                rigidbody2ds.velocity = Vector2.zero;
                rigidbody2ds.AddForce(transform.up * (-jump_speed/1.5f));
            }
        }
    }
    /// <summary>
    /// 判断角色是在上升还是下降
    /// </summary>
    void AS()
    {
        // Equal heights count as not rising, so a character standing still has isUp false.
        if (mTransform.position.y < now_y)
        {
            now_y = mTransform.position.y;
            isUp = false;
        }
        else if (mTransform.position.y > now_y)
        {
            now_y = mTransform.position.y;
            isUp = true;
        }
        else
        {
            isUp = false;
        }
    }
    void CreatFlyCoin(Vector2 _pos)//角色碰撞障碍物，根据概率创建飞行币
    {
        // The score is truncated to an int: with zhangAiScore 10 and ZhangAiAdd 0.25, 10 × 1.25 =
        // 12.5 adds 12.
        GameManager.GetInstance().AllScore += (int)(GameManager.GetInstance().zhangAiScore * (1 + UIValue.GetInstance().ZhangAiAdd()));
        GameManager.GetInstance().linSHiAllScore += (int)(GameManager.GetInstance().zhangAiScore * (1 + UIValue.GetInstance().ZhangAiAdd()));
        //角色碰撞障碍物有概率出现金币
        if (UnityEngine.Random.Range(1, 100) <= values.GetFlyCoinGailv())
        {
            Instantiate(propManager.GetFlyCoin[UnityEngine.Random.Range(0,3)], _pos, Quaternion.identity);
        }
    }

    private void OnCollisionEnter2D(Collision2D c)
    {
        // Collisions are ignored after death.
        if (GameManager.GetInstance().IsLiving)
        {
            if (c.gameObject.CompareTag("Land"))
            {
                isTanqi = false;
                if (!GameManager.GetInstance().IsFly)
                {
                    // A landing counts only outside the jump window, once per air time, and not
                    // during a revival flight.
                    if (!isJump && !isFristInLand)
                    {
                        if (!isNoHp)
                        {
                            // Having used exactly one jump lands straight into RUN. Any other
                            // count, such as several jumps or a walk off an edge, plays the 0.25 s
                            // WALLOW roll first.
                            if (jump_count == values.GetJumpCount() - 1)
                            {
                                isFristInLand = true;
                                SetLoop(true);
                                SetAnimName(5);
                            }
                            else
                            {
                                isWallow = true;
                                isFristInLand = true;
                                SetLoop(false);
                                SetAnimName(6);
                                StartCoroutine(Run());
                            }

                            isOnLand = true;
                            jump_count = values.GetJumpCount();
                        }
                    }
                }
                else
                {
                    // Touching ground while flying only ends the flight when the flight timer has
                    // already run out; closeFly checks this 0.1 s later.
                    StartCoroutine(closeFly());
                }
                if (c.gameObject.CompareTag("Land"))
                {
                    // Hitting ground that sits above the character while rising turns the body
                    // collider off for 0.2 s so it can pass through from below.
                    if (c.transform.position.y > mTransform.position.y)
                    {
                        if (isUp)
                        {
                            collider2d.enabled = false;
                            StartCoroutine(UseCollider());
                        }
                        else
                        {
                            collider2d.enabled = true;
                        }
                    }
                }
            }
            ColliderOther(c);
        }

    }
    void ColliderOther(Collision2D c)
    {
        if (c.gameObject.CompareTag("upCollider"))
        {
            // Jumps are refilled before UpSpring, so the character can jump again after the
            // bounce. Destroy waits until the end of the frame, so the position is still readable
            // for the coin.
            jump_count = values.GetJumpCount();
            UpSpring();
            Destroy(c.gameObject);
            CreatFlyCoin(c.transform.position);
        }
        else if (c.gameObject.CompareTag("downCollider"))
        {
            DownSpring();
            Destroy(c.gameObject);
            CreatFlyCoin(c.transform.position);
        }
        else if (c.gameObject.CompareTag("harmCollider"))
        {

        }
    }
    IEnumerator closeFly()
    {
        yield return new WaitForSeconds(0.1f);
        // Ends the flight only if the flight time has passed; otherwise the flight continues.
        if (jishiFlytime >= values.GetFlyTime())
        {
            SetLoop(true);
            SetAnimName(5);
            isStartFly = false;
            GameManager.GetInstance().IsFly = false;
            jishiFlytime = 0;
        }
    }
    IEnumerator Run()
    {
        yield return new WaitForSeconds(0.25f);
        // Skipped if something else already cleared isWallow during the 0.25 s.
        if (isWallow)
        {
            isWallow = false;
            SetLoop(true);
            SetAnimName(5);
        }
    }
    IEnumerator UseCollider()
    {
        yield return new WaitForSeconds(0.2f);
        collider2d.enabled = true;
    }
    /// <summary>
    /// 角色受伤
    /// </summary>
    public void TakeDamage()
    {
        // Ignored while flashing, enlarged, within the 5 s spawn window, or flying. Each hit costs
        // 1 HP.
        if (!isTakeDamage && !values.IsChangBig && isCanDamage && !GameManager.GetInstance().IsFly)
        {
            if (!tx_xinsuiObj.activeSelf)
            {
                tx_xinsuiObj.SetActive(true);
            }
            else
            {
                tx_xinsuiObj.GetComponent<SkeletonAnimation>().Reset();
            }
            isTakeDamage = true;
            GameManager.GetInstance().NowHp = GameManager.GetInstance().NowHp - 1;
            if (GameManager.GetInstance().NowHp == 0)
            {
                GameManager.GetInstance().NowGameLevel = GameManager.GetInstance().GameLevel;
                Die();
            }
        }
    }
    /// <summary>
    /// 角色死亡
    /// </summary>
    void Die()
    {
        if (!isHaveDie)
        {
            // Freezes the game and records the distance at death ×10 as an int; the revival flight
            // distance is added on top. After 1 s, PanDuanDieFly chooses that flight.
            isHaveDie = true;
            SetLoop(false);
            SetAnimName(1);
            GameManager.GetInstance().IsStop = true;
            linshiDistance = (int)(GameManager.GetInstance().MoveDistance * 10);
            StartCoroutine(LastDie());
        }
    }
    /// <summary>
    /// 最后等待1秒死亡，进行复活等相关操作
    /// </summary>
    /// <returns></returns>
    IEnumerator LastDie()
    {
        yield return new WaitForSeconds(1);
        PanDuanDieFly();
    }
    #region 角色技能，冲刺飞行相关
    int chongciDistance;
    /// <summary>
    /// 判断获取无限模式各角色技能冲刺相关
    /// </summary>
    void PanDuanStartFly()
    {
        // The attack levels never get a start dash. Elsewhere only the first player of a run
        // (IsFristPalyer) can get one, chosen in priority order: item 3 (1500) or item 4 (2000),
        // both used up, then character upgrades and bought dashes.
        if (UIValue.GetInstance().ClickLevel == 6 || UIValue.GetInstance().ClickLevel == 12 || UIValue.GetInstance().ClickLevel == 18 || UIValue.GetInstance().ClickLevel == 24 || UIValue.GetInstance().ClickLevel == 30)
        {
            chongciDistance = 0;
        }
        else
        {
            if (GameManager.GetInstance().IsFristPalyer)
            {
            GameManager.GetInstance().IsFristPalyer = false;
            if (UIValue.GetInstance().LinShiDaoJu == 3)
            {
                GameUIManager._instance.ShowFlyMes(true, 1, 1500);
                chongciDistance = 1500;
                is_startChongCi = true;
                UIValue.GetInstance().LinShiDaoJu = 0;
            }
            else if (UIValue.GetInstance().LinShiDaoJu == 4)
            {
                GameUIManager._instance.ShowFlyMes(true, 1, 2000);
                chongciDistance = 2000;
                is_startChongCi = true;
                UIValue.GetInstance().LinShiDaoJu = 0;
            }
            else
            {
                // In WuJin mode a bought big dash (1000) ranks between the upgrades that give 1000
                // and 800. Outside WuJin only small bought dashes (500) apply; each bought dash is
                // used up.
                if (UIValue.GetInstance().IsWuJin)
                {
                    if (GameManager.GetInstance().PlayerID == "伟栋" && UIValue.GetInstance().JueSe4Lv >= 3)
                    {
                        GameUIManager._instance.ShowFlyMes(true, 1, 1500);
                        chongciDistance = 1500;
                        is_startChongCi = true;
                    }
                    else if (GameManager.GetInstance().PlayerID == "宁宁" && UIValue.GetInstance().JueSe3Lv >= 3)
                    {
                        GameUIManager._instance.ShowFlyMes(true, 1, 1000);
                        chongciDistance = 1000;
                        is_startChongCi = true;
                    }
                    else if (UIValue.GetInstance().ZhanQianBigChongCiNum > 0)
                    {
                        GameUIManager._instance.ShowFlyMes(true, 1, 1000);
                        chongciDistance = 1000;
                        is_startChongCi = true;
                        UIValue.GetInstance().ZhanQianBigChongCiNum--;
                    }
                    else if (GameManager.GetInstance().PlayerID == "奇奇" && UIValue.GetInstance().JueSe2Lv >= 3)
                    {
                        GameUIManager._instance.ShowFlyMes(true, 1, 800);
                        chongciDistance = 800;
                        is_startChongCi = true;
                    }
                    else if (UIValue.GetInstance().ZhanQianSmallChongCiNum > 0)
                    {
                        GameUIManager._instance.ShowFlyMes(true, 1, 500);
                        chongciDistance = 500;
                        is_startChongCi = true;
                        UIValue.GetInstance().ZhanQianSmallChongCiNum -= 1;
                    }
                    else
                    {
                        JueSeFlyDis();
                    }
                }
                else
                {
                    if (GameManager.GetInstance().PlayerID == "伟栋" && UIValue.GetInstance().JueSe4Lv >= 3)
                    {
                        GameUIManager._instance.ShowFlyMes(true, 1, 1500);
                        chongciDistance = 1500;
                        is_startChongCi = true;
                    }
                    else if (GameManager.GetInstance().PlayerID == "宁宁" && UIValue.GetInstance().JueSe3Lv >= 3)
                    {
                        GameUIManager._instance.ShowFlyMes(true, 1, 1000);
                        chongciDistance = 1000;
                        is_startChongCi = true;
                    }
                    else if (GameManager.GetInstance().PlayerID == "奇奇" && UIValue.GetInstance().JueSe2Lv >= 3)
                    {
                        GameUIManager._instance.ShowFlyMes(true, 1, 800);
                        chongciDistance = 800;
                        is_startChongCi = true;
                    }
                    else if (UIValue.GetInstance().ZhanQianSmallChongCiNum > 0)
                    {
                        GameUIManager._instance.ShowFlyMes(true, 1, 500);
                        chongciDistance = 500;
                        is_startChongCi = true;
                        UIValue.GetInstance().ZhanQianSmallChongCiNum -= 1;
                    }
                    else
                    {
                        JueSeFlyDis();
                    }
                }
            }
        }
        else
        {
            chongciDistance = 0;
            is_startChongCi = false;
        }
        }
    }
    /// <summary>
    /// 获取各角色应该冲刺多少距离
    /// </summary>
    void JueSeFlyDis()
    {
        // Every character currently gets no dash here.
        switch (GameManager.GetInstance().PlayerID)
        {
            case "峥嵘":
                #region 峥嵘
                chongciDistance = 0;
                is_startChongCi = false;
                #endregion
                break;
            case "奇奇":
                #region 奇奇
                chongciDistance = 0;
                is_startChongCi = false;
                #endregion
                break;
            case "宁宁":
                #region 宁宁
                chongciDistance = 0;
                is_startChongCi = false;
                #endregion
                break;
            case "伟栋":
                #region 伟栋
                chongciDistance = 0;
                is_startChongCi = false;
                #endregion
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 冲刺结束的时候，相关判断
    /// </summary>
    void StartFly()
    {
        // Distance is MoveDistance × 10, so a 1500 dash lasts until MoveDistance reaches 150. With
        // chongciDistance 0 the ending branch runs once on the first frame.
        if (GameManager.GetInstance().MoveDistance * 10 < chongciDistance)
        {
            bool_closeFly = false;
            GameManager.GetInstance().IsFly = true;
            GameManager.GetInstance().GameLevel = 7;
        }
        else
        {
            if (!bool_closeFly)
            {
                GameUIManager._instance.ShowFlyMes(false, 1, 1500);
                isFristInLand = false;
                GameManager.GetInstance().GameLevel = GameManager.GetInstance().NowGameLevel;
                GameManager.GetInstance().IsFly = false;
                bool_zhongli = false;
                SetLoop(false);
                SetAnimName(8);
                chongciDistance = 0;
                values.IsUseCitie = false;
                GameManager.GetInstance().IsShowFuqiao = true;
                is_startChongCi = false;
                bool_closeFly = true;
            }
        }
    }
    public void CloseFly()
    {
        // The same ending steps as the timed flight end in Update, callable from outside.
        mTransform.Find("TX_citie").gameObject.transform.localPosition = new Vector3(0, -20, 0);
        SetLoop(false);
        SetAnimName(8);
        bool_zhongli = false;
        GameManager.GetInstance().IsQingPing = true;
        GameManager.GetInstance().IsShowFuqiao = true;
        Obstacle.time_fuqiao = 0;
        values.IsUseCitie = false;
        StartCoroutine(CloseQingping());
        isFristInLand = false;
        GameManager.GetInstance().GameLevel = GameManager.GetInstance().NowGameLevel;
        GameManager.GetInstance().IsFly = false;
        jishiFlytime = 0;
    }
    int linshiDistance;
    /// <summary>
    /// 死亡后进行，各角色复活技能判断
    /// </summary>
    void PanDuanDieFly()
    {
        // Revival flight choice: item 2 (500, used up), then an upgrade, then bought flights (once
        // while isHaveUseDaoju is false, each used up), then the friend skill. In WuJin mode a big
        // bought flight (1000) is also tried.
        if (UIValue.GetInstance().LinShiDaoJu == 2)
        {
            isNoHp = true;
            GameUIManager._instance.ShowFlyMes(true, 2, 500);
            dieFlyDistance = 500;
            is_endChongCi = true;
            UIValue.GetInstance().LinShiDaoJu = 0;
        }
        else
        {
            if (UIValue.GetInstance().IsWuJin)
            {
                if (GameManager.GetInstance().PlayerID == "伟栋" && UIValue.GetInstance().JueSe4Lv >= 3)
                {
                    isNoHp = true;
                    GameUIManager._instance.ShowFlyMes(true, 2, 1000);
                    dieFlyDistance = 1000;
                    is_endChongCi = true;
                }
                else if (UIValue.GetInstance().ZhanQianBigFlyNum > 0 && !isHaveUseDaoju)
                {
                    isHaveUseDaoju = true;
                    isNoHp = true;
                    GameUIManager._instance.ShowFlyMes(true, 2, 1000);
                    dieFlyDistance = 1000;
                    is_endChongCi = true;
                    UIValue.GetInstance().ZhanQianBigFlyNum--;
                }
                else if (UIValue.GetInstance().ZhanQianSmallFlyNum > 0 && !isHaveUseDaoju)
                {
                    isHaveUseDaoju = true;
                    isNoHp = true;
                    GameUIManager._instance.ShowFlyMes(true, 2, 500);
                    dieFlyDistance = 500;
                    is_endChongCi = true;
                    UIValue.GetInstance().ZhanQianSmallFlyNum -= 1;
                }
                else
                { 
                    DieFlyDis();
                }
            }
            else
            {
                if (GameManager.GetInstance().PlayerID == "伟栋" && UIValue.GetInstance().JueSe4Lv >= 3)
                {
                    isNoHp = true;
                    dieFlyDistance = 1000;
                    GameUIManager._instance.ShowFlyMes(true, 2, 1000);
                    is_endChongCi = true;
                }
                else if (UIValue.GetInstance().ZhanQianSmallFlyNum > 0 && !isHaveUseDaoju)
                {
                    isHaveUseDaoju = true;
                    isNoHp = true;
                    dieFlyDistance = 500;
                    GameUIManager._instance.ShowFlyMes(true, 2, 500);
                    is_endChongCi = true;
                    UIValue.GetInstance().ZhanQianSmallFlyNum -= 1;
                }
                else 
                {
                    DieFlyDis();
                }
            }
        }
    }
    /// <summary>
    /// Static, so a bought revival flight is used at most once while it stays true; nothing in this
    /// class clears it.
    /// </summary>
    public static bool isHaveUseDaoju;
    bool isHaveRes;
    int dieFlyDistance;
    /// <summary>
    /// 判断各角色复活飞行距离
    /// </summary>
    void DieFlyDis()
    {
        switch (GameManager.GetInstance().PlayerID)
        {
            case "峥嵘":
                #region 峥嵘
                UseFridDieFly();
                #endregion
                break;
            case "奇奇":
                #region 奇奇
                UseFridDieFly();
                #endregion
                break;
            case "宁宁":
                #region 宁宁
                UseFridDieFly();
                #endregion
                break;
            case "伟栋":
                #region 伟栋
                UseFridDieFly();
                #endregion
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 使用角色复活
    /// </summary>
    void UseFridDieFly()
    {
        // Friend 6 in any of the three slots sets the flight distance from FriendSkill(6).
        // Otherwise isNoHp is still set with distance 0, so DieFly usually goes straight to its
        // ending branch.
        if (GameManager.GetInstance().GetUseFriendName1 == 6 || GameManager.GetInstance().GetUseFriendName2 == 6 || GameManager.GetInstance().GetUseFriendName3 == 6)
        {
            GameFriends.bool_isHaveDieFly = true;
            isNoHp = true;
            dieFlyDistance = (int)UIValue.GetInstance().FriendSkill(6);
            is_endChongCi = true;
        }
        else
        {
            isNoHp = true;
            dieFlyDistance = 0;
            is_endChongCi = false;
        }
    }
    /// <summary>
    /// 复活飞行中的相关判断
    /// </summary>
    void DieFly()
    {
        if (isNoHp)
        {
            // Flies at y 0 and level 7 until the distance passes death point plus flight. Example:
            // dying at MoveDistance 123.4 gives 1234; with a 1000 flight it ends at MoveDistance
            // 223.4.
            if (GameManager.GetInstance().MoveDistance * 10 < dieFlyDistance + linshiDistance)
            {
                bool_closeDieFly = false;
                if (!isHaveRes)
                {
                    isHaveRes = true;
                    isStartFly = false;
                }
                mTransform.position = new Vector3(mTransform.position.x, 0, mTransform.position.z);
                GameManager.GetInstance().IsFly = true;
                GameManager.GetInstance().GameLevel = 7;
                GameManager.GetInstance().IsStop = false;
            }
            else
            {
                if (!bool_closeDieFly)
                {
                    // One-time ending: leave flight, mark not living, then PanDuanIsFufhuo plays
                    // DIE and decides the revival.
                    GameUIManager._instance.ShowFlyMes(false, 2, 1000);
                    mTransform.Find("TX_citie").gameObject.transform.localPosition = new Vector3(0, -20, 0);
                    GameManager.GetInstance().IsLiving = false;
                    isFristInLand = false;
                    GameManager.GetInstance().GameLevel = GameManager.GetInstance().NowGameLevel;
                    GameManager.GetInstance().IsFly = false;

                    bool_zhongli = false;
                    SetLoop(false);
                    SetAnimName(8);
                    dieFlyDistance = 0;
                    values.IsUseCitie = false;
                    is_endChongCi = false;
                    bool_closeDieFly = true;
                    PanDuanIsFufhuo();
                }
            }
        }
    }
    void PanDuanIsFufhuo()
    {
        SetLoop(false);
        SetAnimName(1);
        GameManager.GetInstance().IsStop = true;
        StartCoroutine(FuHuoFangFa());
    }
    /// <summary>
    /// 判断是否复活
    /// </summary>
    /// <returns></returns>
    IEnumerator FuHuoFangFa()
    {
        yield return new WaitForSeconds(0.5f);
        // Destroy takes effect at the end of the frame, so PanduanFuHuo still runs on this object
        // and any replacement comes from Fuhuo's Instantiate.
        Destroy(this.gameObject);
        PanduanFuHuo();
    }
    /// <summary>
    /// 判断各种方式的判活
    /// </summary>
    void PanduanFuHuo()
    {
        // Revival priority: revive count, friend auto-revive, character upgrade level 5+,
        // temporary item 1, one relay item per game, and otherwise the revive screen with sound 7.
        if (UIValue.GetInstance().FuHuoNum > 0)
        {
            UIValue.GetInstance().FuHuoNum--;
            GameUIManager._instance.ShowFlyMes(true, 3, 0);
            Fuhuo();
        }
        else if (GameFriends.bool_ZDfuhuo)
        {
            GameFriends.bool_ZDfuhuo = false;
            Fuhuo();
            GameFriends.bool_ClosefuhuoTX = true;
        }
        else
        {
            GameFriends.bool_ClosefuhuoTX = true;

            if (GameManager.GetInstance().PlayerID == "伟栋" && UIValue.GetInstance().JueSe4Lv >= 5)
            {
                UIValue.GetInstance().LinShiUseJueSe = 2;
                GameUIManager._instance.ShowFlyMes(true, 4, 0);
                Fuhuo();
            }
            else if (GameManager.GetInstance().PlayerID == "奇奇" && UIValue.GetInstance().JueSe2Lv >= 5)
            {
                UIValue.GetInstance().LinShiUseJueSe = 1;
                GameUIManager._instance.ShowFlyMes(true, 4, 0);
                Fuhuo();
            }
            else
            {
                if (UIValue.GetInstance().LinShiDaoJu == 1)
                {
                    UIValue.GetInstance().LinShiDaoJu = 0;
                    UIValue.GetInstance().LinShiDaoJu = 0;
                    UIValue.GetInstance().LinShiUseJueSe = UnityEngine.Random.Range(0, 4);
                    GameUIManager._instance.ShowFlyMes(true, 4, 0);
                    Fuhuo();
                }
                else
                {
                    if (UIValue.GetInstance().ZhanQianJieLiNum > 0 && !GameManager.GetInstance().IsUseJieLi)
                    {
                        GameManager.GetInstance().IsUseJieLi = true;
                        UIValue.GetInstance().ZhanQianJieLiNum--;
                        UIValue.GetInstance().LinShiUseJueSe = UnityEngine.Random.Range(0, 4);
                        GameUIManager._instance.ShowFlyMes(true, 4, 0);
                        Fuhuo();
                    }
                    else
                    {
                        GameUIManager._instance.PlayMusic(7);
                        ShowfuHuo();
                    }
                }
            }
        }
    }
    void ShowfuHuo()
    {
        // Stops play and hands control to the revive UI; no new player is spawned here.
        GameManager.GetInstance().IsLiving = false;
        GameManager.GetInstance().IsStop = true;
        bool_zhongli = false;
        GameController._instance.gameState = GameController.GameState.Fuhuo;
        GameUIManager._instance.ShowStopAndFuhuo(true);
    }
    /// <summary>
    /// 进行复活
    /// </summary>
    void Fuhuo()
    {
        isNoHp = false;
        GameManager.GetInstance().IsQingPing = true;
        StartCoroutine(CloseQingping());
        GameManager.GetInstance().IsLiving = true;
        GameManager.GetInstance().IsStop = false;
        GameManager.GetInstance().GameLevel = GameManager.GetInstance().NowGameLevel;
        // HP is refilled from values and the saved level restored. The new PlayerLoad at (-5, 0)
        // is eased to x -3.5 by its own FixedUpdate.
        GameManager.GetInstance().NowHp = values.GetHpCount();
        GameController._instance.gameState = GameController.GameState.Game;
        GameSelect.Juese();
        Instantiate(GameManager.GetInstance().PlayerLoad, new Vector2(-5, 0), Quaternion.identity);
        GameManager.GetInstance().IsShowFuqiao = true;
        Obstacle.time_fuqiao = 0;
        GameFriends.bool_isHaveDieFly = false;
    }


    #endregion
}
