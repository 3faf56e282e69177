/*
 * Runs a boss enemy for the boss levels. Start sets the boss's hit points from the level and
 * difficulty. Update then moves the boss on screen and cycles it between running and attacking.
 * Each attack throws bombs or missiles, and a short window afterwards lets returned bombs damage
 * it. Hit points, maximum hit points and position sit in static fields that HpCount reads to draw
 * the health bar. Once hit points reach zero, siwang marks the boss dead, PanDuanTask1 turns that
 * into task results, and the object is destroyed a second later.
 */
using System.Collections;
using UnityEngine;

public class BossBase : MonoBehaviour
{
    /// <summary>
    /// Remaining hit points. Being static, HpCount can read it. InIt sets it, and it drops by one
    /// per bomb hit and by 1 or 3 per friend shot. It can go below zero, so every check uses &lt;=
    /// 0.
    /// </summary>
    public static int damageNum = 0;
    SkeletonAnimation skeleAnimation;
    /// <summary>
    /// Starting hit points for this level, used by HpCount as the health bar's denominator.
    /// </summary>
    public static int allNum;
    int[] damageAll;
    /// <summary>
    /// Copied from the boss's position every frame so the health bar can follow it.
    /// </summary>
    public static Vector3 bossTra;
    float timer;
    /// <summary>
    /// Seconds of running between attacks.
    /// </summary>
    float attackTime = 5;
    Rigidbody2D rigidbody2ds;
    bool isCreat;

    /// <summary>
    /// isCan and isCan2 make Reset run only on the first frame of the attack and run phases, so an
    /// animation restarts once rather than every frame.
    /// </summary>
    bool isCan;
    bool isCan2;

    /// <summary>
    /// Returned bombs hurt the boss only while this is true. It starts false, so no bomb can damage
    /// the boss before its first attack finishes.
    /// </summary>
    bool canShouShang;

    Transform points;
    bool isDie;

    GameObject CreatPoint;

    bool isHaveCreatHp;


    bool isSetDie;
    PropManager propManager;
    /// <summary>
    /// Guards siwang so the death effects and the Over coroutine start only once.
    /// </summary>
    bool boollinshi;
    #region awake,start ,update
    void Awake()
    {
        skeleAnimation = GetComponent<SkeletonAnimation>();
        rigidbody2ds = GetComponent<Rigidbody2D>();
        points = transform.Find("point").transform;
        CreatPoint = GameObject.Find("LandGameObject(Clone)").gameObject;
        propManager = Camera.main.transform.Find("GameValue").GetComponent<PropManager>();
    }

    private void Start()
    {
        // The position is published here too, so HpCount has a value before the first Update.
        bossTra = transform.position;
        damageAll = new int[] { 5, 8, 10, 13, 15, 20 };
        InIt();
        GameManager.GetInstance().startState = StartState.playOver;

        GameController._instance.tishiObj.SetActive(true);


    }


    private void Update()
    {
        // Attack and PanDuanTask1 run before FriendShoot, which calls siwang, so a death found
        // this frame is only seen by PanDuanTask1 on the next frame.
        bossTra = transform.position;

        Attack();
        PanDuanTask1();
        // Once the level distance is reached, the boss moves right and is destroyed after passing
        // x = 7.
        if (GameManager.GetInstance().MoveDistance >= UIValue.GetInstance().LevelDistanceEnd)
        {

            transform.Translate(Vector2.right * 5 * Time.deltaTime);
            if (transform.position.x > 7)
            {
                Destroy(gameObject);
            }

        }
        else if (transform.position.x < 3.5f)
        {
            // Moves the boss right until it reaches x = 3.5. The health bar is created only after
            // that.
            transform.Translate(Vector2.right * 5 * Time.deltaTime);
        }
        else
        {
            // Guarded by a flag so only one HpCount bar is added under the UI Root.
            if (isHaveCreatHp == false)
            {
                NGUITools.AddChild(GameObject.Find("UI Root"), (GameObject)Resources.Load("Perfabs/boss/HpCount"));
                isHaveCreatHp = true;
            }

        }

        // Switches to the death animation without Reset. siwang sets it again, this time with
        // Reset.
        if (damageNum <= 0 && isSetDie == false)
        {
            isSetDie = true;
            skeleAnimation.AnimationName = "DIE";
            skeleAnimation.loop = false;
        }

        FriendShoot();
    }


    #endregion

    #region  第一二任务
    void PanDuanTask1()
    {
        // Only levels 6, 12, 18, 24 and 30 have tasks to judge here.
        if (UIValue.GetInstance().ClickLevel == 6 || UIValue.GetInstance().ClickLevel == 12 || UIValue.GetInstance().ClickLevel == 18
            || UIValue.GetInstance().ClickLevel == 24 || UIValue.GetInstance().ClickLevel == 30)
        {

            if (GameManager.GetInstance().MoveDistance >= UIValue.GetInstance().LevelDistanceEnd)
            {
                // Reaching the end of the level completes task 1. The death check below is the
                // same as in the other branch.
                GameManager.GetInstance().IsFinishTask1 = true;
                if (isDie)//boss死了
                {
                    GameManager.GetInstance().IsFinishTask2 = true;
                    GameManager.GetInstance().IsKillBoss = true;
                    // Task 3 also needs the kill-boss timer to still be above zero.
                    if (GameUIManager._instance.killBossTime > 0)
                    {
                        GameManager.GetInstance().IsFinishTask3 = true;
                    }
                }
                else
                {
                    GameManager.GetInstance().IsKillBoss = false;
                }
            }
            else
            {
                if (isDie)//boss死了
                {
                    GameManager.GetInstance().IsFinishTask2 = true;
                    GameManager.GetInstance().IsKillBoss = true;
                    if (GameUIManager._instance.killBossTime > 0)
                    {
                        GameManager.GetInstance().IsFinishTask3 = true;
                    }
                }
                else
                {
                    GameManager.GetInstance().IsKillBoss = false;
                }
            }
        }
    }

    #endregion



    #region 设置值
    void InIt()
    {
        // Picks hit points from damageAll by level, and the harder (non-PuTong) mode takes the
        // next entry. For example, level 12 gives 8 on PuTong and 10 otherwise. Any other level
        // leaves both static values as they were.
        switch (UIValue.GetInstance().ClickLevel)
        {
            case 6:
                if (UIValue.GetInstance().IsPuTongLevel)
                {
                    damageNum = damageAll[0];
                    allNum = damageAll[0];
                }
                else
                {
                    damageNum = damageAll[1];
                    allNum = damageAll[1];
                }
                break;
            case 12:
                if (UIValue.GetInstance().IsPuTongLevel)
                {
                    damageNum = damageAll[1];
                    allNum = damageAll[1];
                }
                else
                {
                    damageNum = damageAll[2];
                    allNum = damageAll[2];
                }
                break;
            case 18:
                if (UIValue.GetInstance().IsPuTongLevel)
                {
                    damageNum = damageAll[2];
                    allNum = damageAll[2];
                }
                else
                {
                    damageNum = damageAll[3];
                    allNum = damageAll[3];
                }
                break;
            case 24:
                if (UIValue.GetInstance().IsPuTongLevel)
                {
                    damageNum = damageAll[3];
                    allNum = damageAll[3];
                }
                else
                {
                    damageNum = damageAll[4];
                    allNum = damageAll[4];
                }
                break;
            case 30:
                if (UIValue.GetInstance().IsPuTongLevel)
                {
                    damageNum = damageAll[4];
                    allNum = damageAll[4];
                }
                else
                {
                    damageNum = damageAll[5];
                    allNum = damageAll[5];
                }
                break;
            default:
                break;
        }
    }

    void FriendShoot()
    {
        // The static GameFriends flags are cleared as soon as they are read, so each request fires
        // exactly one shot.
        if (GameController._instance.gameState == GameController.GameState.Game)
        {
            if (GameFriends.bool_friendShoot16)
            {
                GameFriends.bool_friendShoot16 = false;
                GameObject goo = Instantiate(GameManager.GetInstance().FriendTxMiaoZhun, transform.position, Quaternion.identity) as GameObject;
                goo.transform.parent = transform;
                // The aim marker is a child of the boss, so it follows the boss, and it is removed
                // after 0.7 s, when Baozha's delay ends.
                Destroy(goo, .7f);
                GameFriends.bool_friendshootSmall = true;
                StartCoroutine(Baozha(1));
            }
            if (GameFriends.bool_friendShoot17)
            {
                GameFriends.bool_friendShoot17 = false;
                GameObject goo = Instantiate(GameManager.GetInstance().FriendTxMiaoZhun, transform.position, Quaternion.identity) as GameObject;
                goo.transform.parent = transform;
                Destroy(goo, .7f);
                GameFriends.bool_friendshootBig = true;
                StartCoroutine(Baozha(3));
            }



        }
        // Runs whatever the game state is, so death is still found outside the Game state.
        siwang();


    }

    IEnumerator Baozha(int _damage)
    {
        // Damage is dealt 0.7 s after the shot, timed to match the aim marker's life.
        yield return new WaitForSeconds(.7f);
        GameUIManager._instance.PlayMusic(33);
        GameObject goo = Instantiate(GameManager.GetInstance().BaoZha, transform.position, Quaternion.identity) as GameObject;
        Destroy(goo, .5f);
        damageNum -= _damage;
    }
    #endregion

    #region 攻击
    void Attack()
    {
        // timer keeps running while the boss is dead, but without isDie it no longer changes
        // animations or starts attacks.
        timer += Time.deltaTime;
        if (isDie == false)
        {
            // From 5 s to 5.9 s the attack animation plays. isCreat is set only on the first
            // frame, so each attack spawns once. At 5.9 s the timer resets and the run phase
            // starts again.
            if (timer >= attackTime)
            {
                isCan2 = false;
                skeleAnimation.AnimationName = "ATTACK";
                skeleAnimation.loop = false;

                if (isCan == false)
                {

                    skeleAnimation.Reset();
                    isCreat = true;
                    isCan = true;
                }
                if (timer >= attackTime + 0.9f)
                {
                    timer = 0;
                }
            }
            else
            {
                isCan = false;

                skeleAnimation.AnimationName = "RUN";
                skeleAnimation.loop = true;
                if (isCan2 == false)
                {
                    isCan2 = true;
                    skeleAnimation.Reset();
                }
            }
        }

        // Each attack first closes the damage window and then starts the spawn-and-reopen
        // sequence.
        if (isCreat)
        {
            isCreat = false;
            canShouShang = false;
            StartCoroutine(CanShouShang());
        }

    }


    /// <summary>
    /// Bombs spawn 1 s into the attack, and the boss becomes damageable 0.5 s after that.
    /// </summary>
    IEnumerator CanShouShang()
    {
        yield return new WaitForSeconds(1);
        Creat();
        yield return new WaitForSeconds(.5f);
        canShouShang = true;
    }


    void Creat()
    {
        if (UIValue.GetInstance().IsUseMusic)
        {
            GameUIManager._instance.audios.PlayOneShot(SoundManager.GetInstance().Clips[13]);
        }



        // Random.Range with ints leaves out the upper bound, so rand is 1 to 14. Cases 1 to 4 are
        // one value each, and the other 10 values fall to default, so a plain bomb comes out 11
        // times in 14.
        int rand = Random.Range(1, 15);
        switch (rand)
        {
            case 1:
                GameObject a = Instantiate(GameManager.GetInstance().ZhaDan, points.position, Quaternion.identity) as GameObject;
                // Spawned objects are parented to the LandGameObject clone found in Awake, not to
                // the boss.
                a.transform.parent = CreatPoint.transform;
                break;
            case 2:
                GameObject b = Instantiate(GameManager.GetInstance().DingShiZhaDan, points.position, Quaternion.identity) as GameObject;
                b.transform.parent = CreatPoint.transform;
                break;
            case 3:
                GameObject c = Instantiate(GameManager.GetInstance().PuKe, new Vector2(7, 0), Quaternion.identity) as GameObject;
                GameObject c1 = Instantiate(GameManager.GetInstance().PuKe, new Vector2(7.5f, -1), Quaternion.identity) as GameObject;
                c.transform.parent = CreatPoint.transform;
                c1.transform.parent = CreatPoint.transform;
                break;
            case 4:
                GameObject d = Instantiate(GameManager.GetInstance().FeiDan, new Vector2(7, 0), Quaternion.identity) as GameObject;
                GameObject d2 = Instantiate(GameManager.GetInstance().FeiDan, new Vector2(8, 0), Quaternion.identity) as GameObject;
                d.transform.parent = CreatPoint.transform;
                d2.transform.parent = CreatPoint.transform;
                break;
            default:
                GameObject aa = Instantiate(GameManager.GetInstance().ZhaDan, points.position, Quaternion.identity) as GameObject;
                aa.transform.parent = CreatPoint.transform;
                break;
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("JumpPoint"))
        {
            // Clearing velocity first makes every jump push with the same upward force of 200,
            // whatever the boss's fall speed.
            rigidbody2ds.velocity = Vector2.zero;
            rigidbody2ds.AddForce(transform.up * 200);
        }



        // A returned bomb counts only inside the window opened by CanShouShang. It is destroyed,
        // shows a 0.5 s explosion and takes one hit point.
        if (other.CompareTag("ZhaDan") && canShouShang)
        {
            if (UIValue.GetInstance().IsUseMusic)
            {
                GameUIManager._instance.audios.PlayOneShot(SoundManager.GetInstance().Clips[13]);
            }
            GameUIManager._instance.PlayMusic(33);
            GameObject goo = Instantiate(GameManager.GetInstance().BaoZha, other.transform.position, Quaternion.identity) as GameObject;
            Destroy(other.gameObject);
            Destroy(goo, .5f);
            damageNum--;
        }
    }

    void siwang()
    {
        if (damageNum <= 0 && boollinshi == false)
        {
            boollinshi = true;
            // Setting isDie stops Attack from changing animations and lets PanDuanTask1 record the
            // kill.
            isDie = true;
            GameManager.GetInstance().IsFinishTask1 = true;
            GameManager.GetInstance().IsFinishTask2 = true;
            skeleAnimation.AnimationName = "DIE";
            skeleAnimation.loop = false;
            skeleAnimation.Reset();

            // Four explosions are placed at the boss and one unit to its right, left and above,
            // and each is removed after 1 s.
            GameObject goo = Instantiate(GameManager.GetInstance().BaoZha, transform.position, Quaternion.identity) as GameObject;
            GameObject goo2 = Instantiate(GameManager.GetInstance().BaoZha, transform.position + new Vector3(1, 0, 0), Quaternion.identity) as GameObject;
            GameObject goo3 = Instantiate(GameManager.GetInstance().BaoZha, transform.position - new Vector3(1, 0, 0), Quaternion.identity) as GameObject;
            GameObject goo4 = Instantiate(GameManager.GetInstance().BaoZha, transform.position + new Vector3(0, 1, 0), Quaternion.identity) as GameObject;

            Destroy(goo, 1f);
            Destroy(goo2, 1f);
            Destroy(goo3, 1f);
            Destroy(goo4, 1f);

            StartCoroutine(Over());

        }

    }

    IEnumerator Over()
    {
        // The one-second delay lets the death animation and the explosions play before the boss is
        // removed.
        yield return new WaitForSeconds(1f);
        Destroy(gameObject);
    }
    #endregion

}
