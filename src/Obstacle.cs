/*
 * Drives one obstacle of the scrolling run, with its behaviour chosen by obstacleType. Each frame,
 * Update sets the flying-egg speed and runs the fly-mode clear-out, the friend-shot check and the
 * fall-out check. It then applies the type's own motion and handles leaving the screen, the
 * size-based collider switch, the screen clear into coins and cleanup of the shot star. Collision
 * and trigger callbacks decide landing, breaking and damage, which goes to the Player that is the
 * parent of the PlayerEat collider.
 */
using UnityEngine;
using System.Collections;
using Spine.Unity;

public class Obstacle : MonoBehaviour
{
    public ObstacleType obstacleType; 

    private Transform mTransform;
    /// <summary>
    /// Direction flag used by both oscillations: false while jiaodu rises, true while it falls.
    /// </summary>
    private bool isAddJiaodu;
    /// <summary>
    /// Swing angle in degrees for baichui. flybox reuses it as its per-frame vertical step.
    /// </summary>
    private float jiaodu;
    private float speed_daluzhang;
    /// <summary>
    /// Degrees added to or taken from the swing angle per frame at MoveState 1.
    /// </summary>
    private float speed_baichui = 3;
    private float speed_feidan;
    private bool isOnLand;                  //灯笼是否接触到地面
    private bool isBoolDenglong;            //灯笼是否是bool对象
    private bool isBooldici;            //地雷BOOL是否对象
    private bool isBoolciqiu;          //磁球是否是BOOL对象
    private bool isDown;
    private bool bool_lingshi;        //播放碰撞的灵石动画

    Value values;
    private PropManager propManager;
    private GameObject gooStar;
    /// <summary>
    /// This is static, so one bridge timer is shared by every Obstacle, and each fuqiao instance
    /// adds its own deltaTime to it every frame.
    /// </summary>
    public static float time_fuqiao;


    private void Awake()
    {
        mTransform = gameObject.GetComponent<Transform>();
        // Both components are looked up on the main camera's child named GameValue, so that object
        // must exist when an obstacle wakes.
        values = Camera.main.transform.Find("GameValue").GetComponent<Value>();
        propManager = Camera.main.transform.Find("GameValue").GetComponent<PropManager>();
    }
    void Start()
    {
    }
    void Update()
    {
        //定义飞蛋的速度
        speed_feidan = 4+GameManager.GetInstance().MoveDistance / 300 * 0.1f > 6? 6: 4+GameManager.GetInstance().MoveDistance / 300 * 0.1f+0.5f;

        // These three run before the type switch and may destroy the object. Unity destroys it
        // only after this frame's updates, so the rest of Update still runs on it.
        Change();
        ShootDesThis();
        DestoryOut();

        switch (obstacleType)
        {
            case ObstacleType.kong:
                break;
            case ObstacleType.baichui:
                MoveForBaichui();
                break;
            case ObstacleType.box:
                break;
            case ObstacleType.ciqiu:
                break;
            case ObstacleType.daluzhang:
                MoveForluzhangDown();
                break;
            case ObstacleType.denglong:
                break;
            case ObstacleType.dici:
                break;
            case ObstacleType.dihuo:
                break;
            case ObstacleType.feidan:
                MoveForFeidan();
                break;
            case ObstacleType.flybox:
                MoveForFlyBox();
                break;
            case ObstacleType.fuqiao:
                FuQiao();
                CloseFuqiao();
                break;
            case ObstacleType.huoqiu:
                break;
            case ObstacleType.luzhang:
                MoveForluzhangDown();
                break;
            case ObstacleType.mutong:
                MoveForluzhangDown();
                break;
            case ObstacleType.puke:
                MoveForFeidan();
                break;
            case ObstacleType.shuzhu:
                break;
            case ObstacleType.tanhuang:
                break;
            case ObstacleType.tiezhu:
                break;
            default:
                break;
        }
        
        //销毁超出屏幕的障碍物
        if (transform.position.x < -10)
        {
            Destroy(gameObject);
        }

        //判断碰撞体的碰撞体的开关
        if (values.IsChangBig)
        {
            // While values.IsChangBig is set, the colliders of shuzhu and tiezhu are switched off
            // so they produce no contacts. The else branch switches them back on every frame.
            switch (obstacleType)
            {
                case ObstacleType.shuzhu:
                case ObstacleType.tiezhu:
                    GetComponent<BoxCollider2D>().enabled = false;
                    break;
                default:
                    break;
            }
        }
        else
        {
            switch (obstacleType)
            {
                case ObstacleType.shuzhu:
                case ObstacleType.tiezhu:
                    GetComponent<BoxCollider2D>().enabled = true;
                    break;
                default:
                    break;
            }
        }


        // Screen clear: every obstacle left of x 6.5, except fuqiao and tanhuang, is removed and
        // replaced by one of the first three flying coin prefabs. The index is 0 to 2, since
        // Random.Range with ints excludes the upper bound.
        if (transform.position.x < 6.5f && GameManager.GetInstance().IsQingPing)
        {
            if (obstacleType == ObstacleType.fuqiao)
            {
                return;
            }

            if (obstacleType == ObstacleType.tanhuang)
            {
                return;
            }

            Destroy(gameObject);
            Instantiate(propManager.GetFlyCoin[Random.Range(0, 3)], transform.position, Quaternion.identity);
        }


        //检测运动的结束


        if (gooStar == null)
        {
            return;
        }


        // The star flies in from the left toward this obstacle. Once its x passes the obstacle's x
        // it is removed early instead of waiting for its timed destroy.
        if (gooStar.transform.position.x > transform.position.x)
        {
            Destroy(gooStar);
        }
    }

    /// <summary>
    /// Swings the object about z between roughly plus and minus 50 degrees, stepping per frame
    /// rather than per second. At MoveState 1 the angle goes 0, 3, up to 51, then turns back after
    /// crossing 50.
    /// </summary>
    private void MoveForBaichui()
    {
        if (!isAddJiaodu)
        {
            jiaodu += speed_baichui * GameManager.GetInstance().MoveState;
            if (jiaodu >= 50)
            {
                isAddJiaodu = true;
            }
        }
        else
        {
            jiaodu -= speed_baichui * GameManager.GetInstance().MoveState;
            if (jiaodu <= -50)
            {
                isAddJiaodu = false;
            }
        }

        mTransform.eulerAngles = new Vector3(0, 0, jiaodu);
    }

    /// <summary>
    /// Once IsDown is set, the object falls with a speed that grows by 0.1 * MoveState each frame,
    /// so at MoveState 1 it drops 0.1, 0.2, 0.3 and so on. DestoryOut removes it below y -5.
    /// </summary>
    private void MoveForluzhangDown()
    {
        if (isDown)
        {
            speed_daluzhang += 0.1f * GameManager.GetInstance().MoveState;
            mTransform.position = new Vector2(mTransform.position.x, mTransform.position.y - speed_daluzhang);
        }
    }

    /// <summary>
    /// Used by feidan and puke. The object is removed at once while the run is in the sky.
    /// Otherwise it moves left at MoveState * speed_feidan units per second and is removed at x -8.
    /// </summary>
    private void MoveForFeidan()
    {
        if(GameManager.GetInstance().IsSky)
        {
            Destroy(gameObject);
        }
        else
        {
            mTransform.Translate(Vector2.left * GameManager.GetInstance().MoveState * speed_feidan * Time.deltaTime);
            if (mTransform.position.x <= -8)
            {
                Destroy(gameObject);
            }
        }
 
    }

    /// <summary>
    /// Bobs vertically. Here jiaodu is a velocity that ramps by 0.01 * MoveState per frame until it
    /// passes plus or minus 0.03, then reverses, and it is added to y each frame.
    /// </summary>
    private void MoveForFlyBox()
    {
        if (!isAddJiaodu)
        {
            jiaodu += 0.01f * GameManager.GetInstance().MoveState;
            if (jiaodu > 0.03f)
            {
                isAddJiaodu = true;
            }
        }
        else
        {
            jiaodu -= 0.01f * GameManager.GetInstance().MoveState;
            if (jiaodu < -0.03f)
            {
                isAddJiaodu = false;
            }
        }

        mTransform.position = new Vector2(mTransform.position.x, mTransform.position.y + jiaodu);
    }

    /// <summary>
    /// Shows the child named fuqiao, both sprite and collider, only while the bridge flag is on and
    /// the obstacle is between x -5 and 4. When the flag is off, only pieces still right of x 7 are
    /// hidden, so pieces already on screen keep showing.
    /// </summary>
    private void FuQiao()
    {
        if (GameManager.GetInstance().IsShowFuqiao)
        {
            if (mTransform.position.x > -5)
            {
                if (mTransform.position.x < 4)
                {
                    if (mTransform.Find("fuqiao") == null)
                    {
                        return;
                    }
                    mTransform.Find("fuqiao").GetComponent<SpriteRenderer>().enabled = true;
                    mTransform.Find("fuqiao").GetComponent<BoxCollider2D>().enabled = true;
                }
            }
        }
        else
        {
            if (mTransform.position.x > 7)
            {
                mTransform.Find("fuqiao").GetComponent<SpriteRenderer>().enabled = false;
                mTransform.Find("fuqiao").GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }

    private void CloseFuqiao()
    {
        if (GameManager.GetInstance().IsShowFuqiao)
        {
            time_fuqiao += Time.deltaTime;
            // When the accumulated time passes the length from values.GetFuQiaoTime, the timer
            // resets and the shared bridge flag is turned off for every obstacle.
            if (time_fuqiao > values.GetFuQiaoTime())
            {
                time_fuqiao = 0;
                GameManager.GetInstance().IsShowFuqiao= false;
            }
        }
    }

    private void DestoryOut()
    {
        if (mTransform.position.y <= -5)
        {
            Destroy(gameObject);
        }
    }

    private void OnCollisionEnter2D(Collision2D c)
    {
        switch (obstacleType)
        {
            case ObstacleType.kong:
                break;
            case ObstacleType.box:
                break;
            case ObstacleType.daluzhang:
                break;
            case ObstacleType.denglong:
                // Only instantiated copies carry the (Clone) suffix that Unity adds, so a lantern
                // placed directly in the scene is ignored here.
                if (c.gameObject.CompareTag("Land") && gameObject.name == "denglong(Clone)")
                {
                    GameUIManager._instance.PlayMusic(10);
                    // The lantern becomes a trigger 0.1 s after landing. Later player contact then
                    // goes through OnTriggerEnter2D, where IsOnLand allows damage.
                    StartCoroutine(SetTrigger());
                    IsOnLand = true;
                }
                break;
            case ObstacleType.dihuo:
                break;
            case ObstacleType.feidan:
                break;
            case ObstacleType.flybox:
                if (c.gameObject.tag == "Player")
                {
                    // Hides the box, shows its effect child and removes the object one second
                    // later through DesObj.
                    gameObject.GetComponent<MeshRenderer>().enabled = false;
                    mTransform.Find("effect").gameObject.SetActive(true);
                    StartCoroutine(DesObj());
                }
                break;
            case ObstacleType.fuqiao:
                break;
            case ObstacleType.huoqiu:
                if (c.gameObject.CompareTag("Land"))
                {
                    // On landing, the fireball stops responding to gravity and collisions and
                    // becomes a trigger, so from then on it hurts through OnTriggerEnter2D.
                    mTransform.GetComponent<Rigidbody2D>().isKinematic = true;
                    mTransform.GetComponent<BoxCollider2D>().isTrigger = true;
                }
                break;
            case ObstacleType.luzhang:
                break;
            case ObstacleType.mutong:
                break;
            case ObstacleType.puke:
                break;
            case ObstacleType.shuzhu:
                break;
            case ObstacleType.tanhuang:
                break;
            case ObstacleType.tiezhu:
                break;
            default:
                break;
        }

    }

    private void OnCollisionExit2D(Collision2D c)
    {

    }

    IEnumerator SetTrigger()
    {
        yield return new WaitForSeconds(0.1f);
        mTransform.GetComponent<BoxCollider2D>().isTrigger = true;
    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        switch (obstacleType)
        {
            case ObstacleType.kong:
                break;
            case ObstacleType.baichui:
                // PlayerEat marks a child collider of the player. Its parent holds the Player
                // component that takes the damage.
                if (other.gameObject.tag == "PlayerEat")
                {
                    other.transform.parent.GetComponent<Player>().TakeDamage();
                }
                break;
            case ObstacleType.box:
                break;
            case ObstacleType.ciqiu:
                // ciqiu, denglong and dici only hurt once their flags are set through the public
                // properties, and denglong must also have landed.
                if (other.gameObject.tag == "PlayerEat" && isBoolciqiu)
                {
                    other.transform.parent.GetComponent<Player>().TakeDamage();
                }
                break;
            case ObstacleType.daluzhang:
                break;
            case ObstacleType.denglong:
                if (other.gameObject.tag == "PlayerEat" && isBoolDenglong && isOnLand)
                {
                    other.transform.parent.GetComponent<Player>().TakeDamage();
                }
                break;
            case ObstacleType.dici:
                if (other.gameObject.tag == "PlayerEat" && isBooldici)
                {
                    other.transform.parent.GetComponent<Player>().TakeDamage();
                }
                break;
            case ObstacleType.dihuo:
                if (other.gameObject.tag == "PlayerEat")
                {
                    other.transform.parent.GetComponent<Player>().TakeDamage();
                }
                break;
            case ObstacleType.feidan:
                if (other.gameObject.tag == "PlayerEat")
                {
                    other.transform.parent.GetComponent<Player>().TakeDamage();
                }
                break;
            case ObstacleType.flybox:
                break;
            case ObstacleType.fuqiao:
                break;
            case ObstacleType.huoqiu:
                if (other.gameObject.tag == "PlayerEat")
                {
                    other.transform.parent.GetComponent<Player>().TakeDamage();
                }
                break;
            case ObstacleType.luzhang:
                break;
            case ObstacleType.mutong:
                break;
            case ObstacleType.puke:
                if (other.gameObject.tag == "PlayerEat")
                {
                    other.transform.parent.GetComponent<Player>().TakeDamage();
                }
                break;
            case ObstacleType.shuzhu:
                // Marks the player as under the pillar only when the player's skeleton animation
                // is DOWN at the moment of entry.
                if (other.gameObject.CompareTag("PlayerEat")&& other.transform.parent.GetComponent<SkeletonAnimation>().AnimationName=="DOWN")
                {
                    other.transform.parent.GetComponent<Player>().isDownOfShuzhu = true;
                }
                break;
            case ObstacleType.tanhuang:
                // bool_lingshi is never reset in this class, so each spring launches the player
                // only on its first contact.
                if (other.gameObject.tag == "PlayerEat" && bool_lingshi==false)
                {
                    bool_lingshi = true;
                    other.transform.parent.GetComponent<Player>().UpForTanhuang();
                    GetComponent<SkeletonAnimation>().AnimationName = "chufa";
                }
                break;
            case ObstacleType.tiezhu:
                if (other.gameObject.tag == "PlayerEat")
                {
                    other.transform.parent.GetComponent<Player>().TakeDamage();
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Returns the spring's skeleton animation to jingzhi half a second after it is started.
    /// </summary>
    IEnumerator restTanhaung()
    {
        yield return new WaitForSeconds(0.5f);
        GetComponent<SkeletonAnimation>().AnimationName = "jingzhi";
    }


    /// <summary>
    /// bool1 and bool2 make each obstacle answer at most one friend shot of each kind.
    /// </summary>
    private bool bool1;
    private bool bool2;
    private bool bool3;
    private bool bool4;
    private bool bool5;
    private bool bool6;

    void OnTriggerExit2D(Collider2D other)
    {
        // Only the pillar's end piece, tagged ShuZhu_end, releases isDownOfShuzhu, and not while a
        // dash is starting or ending. DownOver runs only when isAnxiaDown is not set on the
        // player.
        if (obstacleType == ObstacleType.shuzhu && !Player.is_endChongCi && !Player.is_startChongCi && other.gameObject.CompareTag("PlayerEat") && gameObject.CompareTag("ShuZhu_end"))
        {
            other.transform.parent.GetComponent<Player>().isDownOfShuzhu = false;
            if (!other.transform.parent.GetComponent<Player>().isAnxiaDown)
            {
                other.transform.parent.GetComponent<Player>().DownOver();
            }
        }

    }
    void OnTriggerStay2D(Collider2D other)
    {
    }

    private void Change()
    {
        // While flying in the Game state, the listed types between x -6 and 0 are cleared.
        // Random.Range(1, 100) gives 1 to 99, so a GetFlyCoinGailv of 30 spawns a coin for 30 of
        // the 99 outcomes.
        if (GameController._instance.gameState == GameController.GameState.Game &&GameManager.GetInstance().IsFly )
        {
            if (gameObject.transform.position.x > -6)
            {
                if (gameObject.transform.position.x < 0)
                {
                    switch (obstacleType)
                    {
                        case ObstacleType.box:
                        case ObstacleType.daluzhang:
                        case ObstacleType.denglong:
                        case ObstacleType.dihuo:
                        case ObstacleType.feidan:
                        case ObstacleType.flybox:
                        case ObstacleType.huoqiu:
                        case ObstacleType.luzhang:
                        case ObstacleType.mutong:
                        case ObstacleType.puke:
                            Destroy(gameObject);
                            if (Random.Range(1, 100) <= values.GetFlyCoinGailv())
                            {
                                Instantiate(propManager.GetFlyCoin[Random.Range(0, 3)], gameObject.transform.position, Quaternion.identity);
                            }
                            break;
                        default:
                            break;
                    }          
                }
            }
        }
    }



    private void ShootDesThis()
    {
        switch (obstacleType)
        {
            case ObstacleType.kong:
                break;
            case ObstacleType.baichui:
            case ObstacleType.box:
            case ObstacleType.ciqiu:
            case ObstacleType.daluzhang:
            case ObstacleType.denglong:
            case ObstacleType.dici:
            case ObstacleType.dihuo:
            case ObstacleType.feidan:
            case ObstacleType.flybox:
            case ObstacleType.huoqiu:
            case ObstacleType.luzhang:
            case ObstacleType.mutong:
            case ObstacleType.puke:
            case ObstacleType.shuzhu:
            case ObstacleType.tiezhu:
                // Friend shots pick targets in the strip 5 < x < 6. kong, fuqiao and tanhuang fall
                // to the default case and are never targeted.
                if (transform.position.x < 6)
                {
                    if (transform.position.x > 5)
                    {

                        // A shot16 is spent on the first obstacle that reaches the strip, because
                        // the static flag is cleared right away and later obstacles find it off.
                        if (GameFriends.bool_friendShoot16)
                        {
                            if (!bool1)
                            {
                                bool1 = true;
                                bool6 = true;
                                StartCoroutine(DesAndBaozha());
                                GameFriends.bool_friendShoot16 = false;
                                GameFriends.bool_friendshootSmall = true;
                                // The star starts at (-7, -0.5) and tweens to this obstacle over
                                // 1.5 s but is destroyed after 1 s. The aim marker rides on the
                                // obstacle as its child.
                                gooStar = Instantiate(GameManager.GetInstance().FriendTxStarAttack, new Vector3(-7, -0.5f, 0), Quaternion.identity);
                                iTween.MoveTo(gooStar, mTransform.position, 1.5f);
                                GameObject obj = Instantiate(GameManager.GetInstance().FriendTxMiaoZhun, mTransform.position - new Vector3(0, 0.5f, 0), Quaternion.identity);
                                obj.transform.parent = mTransform;
                                Destroy(gooStar, 1);
                                Destroy(obj, 1);
                            }
                        }


                        else if (GameFriends.bool_friendShoot17)
                        {
                            // Each obstacle entering the strip spends one charge. The one that
                            // brings shoot17_Num to 0 clears the flag, and any other hit starts
                            // CloseShoot on this obstacle.
                            if (GameFriends.shoot17_Num > 0)
                            {
                                if (!bool2)
                                {
                                    bool2 = true;
                                    bool6 = true;
                                    StartCoroutine(DesAndBaozha());
                                    GameFriends.shoot17_Num--;
                                    GameFriends.bool_friendshootBig = true;
                                    gooStar = Instantiate(GameManager.GetInstance().FriendTxStarAttack, new Vector3(-7, -0.5f, 0), Quaternion.identity);
                                    iTween.MoveTo(gooStar, mTransform.position, 1.5f);
                                    GameObject obj = Instantiate(GameManager.GetInstance().FriendTxMiaoZhun, mTransform.position - new Vector3(0, 0.5f, 0), Quaternion.identity);
                                    obj.transform.parent = mTransform;
                                    Destroy(gooStar, 1);
                                    Destroy(obj, 1);

                                    if (GameFriends.shoot17_Num == 0)
                                    {
                                        GameFriends.bool_friendShoot17 = false;
                                    }
                                    else
                                    {
                                        StartCoroutine(CloseShoot());
                                    }
                                }
                            }
                        }
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The explosion is parented to the obstacle's parent rather than to the obstacle, so it is not
    /// destroyed with it. It lasts 0.3 s.
    /// </summary>
    IEnumerator DesAndBaozha()
    {
        yield return new WaitForSeconds(0.8f);
        Destroy(gameObject);
        GameUIManager._instance.PlayMusic(33);
        GameObject goo = Instantiate(GameManager.GetInstance().BaoZha, transform.position, Quaternion.identity);
        goo.transform.parent = mTransform.parent;
        Destroy(goo, 0.3f);
    }
    /// <summary>
    /// Ends the shoot17 volley outright one second after it starts: the flag is turned off and the
    /// remaining charges are dropped.
    /// </summary>
    IEnumerator CloseShoot()
    {
        yield return new WaitForSeconds(1);
        GameFriends.bool_friendShoot17 = false;
        GameFriends.shoot17_Num = 0;
    }

    IEnumerator DesObj()
    {
        yield return new WaitForSeconds(1);
        Destroy(gameObject);
    }

    public bool IsOnLand
    {
        get
        {
            return isOnLand;
        }

        set
        {
            isOnLand = value;
        }
    }

    public bool IsBoolDenglong
    {
        get
        {
            return isBoolDenglong;
        }

        set
        {
            isBoolDenglong = value;
        }
    }

    public bool IsBooldici
    {
        get
        {
            return isBooldici;
        }

        set
        {
            isBooldici = value;
        }
    }

    public bool IsBoolciqiu
    {
        get
        {
            return isBoolciqiu;
        }

        set
        {
            isBoolciqiu = value;
        }
    }

    /// <summary>
    /// Setting this to true starts the accelerating fall in MoveForluzhangDown for daluzhang,
    /// luzhang and mutong.
    /// </summary>
    public bool IsDown
    {
        get
        {
            return isDown;
        }

        set
        {
            isDown = value;
        }
    }
}
