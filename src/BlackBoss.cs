/*
 * Drives a boss character that either runs right across the screen or stays in place taking hits,
 * depending on the game's start state read in Start. Each frame Update first moves it, ending the
 * intro by switching the game state and removing the boss once it passes x 7.5. It then handles
 * hits: a released confirm key plays HIT, replays the tx effect and spawns three coins, and a 0.45
 * second countdown then restores the looping RUN animation. Awake must find the GameValue and tx
 * children before Start and the per-frame code run.
 */
using UnityEngine;

public class BlackBoss : MonoBehaviour
{
    public enum BlackBossType
    {
        run,
        attack
    }
    /// <summary>
    /// Start sets this only for playAnim and over; other states keep its default, run, because run
    /// is the enum's first member.
    /// </summary>
    private BlackBossType blackBosstype;

    /// <summary>
    /// Seconds that HIT holds after each hit. It is copied into jishiTime, which TakeDamage counts
    /// down to zero.
    /// </summary>
    float timer = 0.45f;
    private Transform mTransform;
    private SkeletonAnimation anim;

    private Transform point;

    float jishiTime;

    private PropManager propManager;

    /// <summary>
    /// False means RUN has not been restored since the last hit. Its default of false makes the
    /// very first frame switch to the looping RUN animation.
    /// </summary>
    bool isSet;
    private SkeletonAnimation animTX;

    void Awake()
    {
        propManager = Camera.main.transform.Find("GameValue").GetComponent<PropManager>();
        animTX = transform.Find("tx").GetComponent<SkeletonAnimation>();
    }

    void Start()
    {
        mTransform = gameObject.transform;
        anim = GetComponent<SkeletonAnimation>();
        point = transform.Find("point").GetComponent<Transform>();
        switch (GameManager.GetInstance().startState)
        {
            case StartState.noStart:
                break;
            case StartState.playAnim:
                blackBosstype = BlackBossType.run;
                break;
            case StartState.playOver:
                break;
            case StartState.showPlayer:
                break;
            case StartState.over:
                blackBosstype = BlackBossType.attack;
                break;
            default:
                break;
        }
    }

    void Update()
    {
        MoveForRun();
        TakeDamage();
    }

    void MoveForRun()
    {
        if (blackBosstype == BlackBossType.run)
        {
            // Moves right at 5 units per second until x reaches 7.5. Starting from x 0, that takes
            // 1.5 seconds; on the next frame the state changes and the boss is destroyed.
            if (mTransform.position.x < 7.5f)
            {
                transform.Translate(Vector2.right * 5 * Time.deltaTime);
            }
            else
            {
                GameManager.GetInstance().startState = StartState.playOver;
                GameController._instance.tishiObj.SetActive(true);
                Destroy(gameObject);
            }
        }
    }

    void TakeDamage()
    {
        if (UIValue.GetInstance().IsWuJin)
        {
            GameUIManager._instance.IsUseCiTie(true);
            // The boss is removed once it falls below y -5. IsUseCiTie is switched off after
            // Destroy, which takes effect at the end of the frame, so this line still runs.
            if (mTransform.position.y < -5)
            {
                Destroy(gameObject);
                GameUIManager._instance.IsUseCiTie(false);
            }
        }
        //可以攻击
        if (GameController._instance.gameState == GameController.GameState.Game)
            if (GameManager.GetInstance().IsSky)
                if (GameSceneManager.isBlackBoss)
                {
                    // A hit needs all three conditions above plus a key release, so holding the
                    // key counts once. Each release restarts the HIT timer from 0.45.
                    if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()))
                    {
                        TakeDamageTX();
                        isSet = false;
                        anim.AnimationName = "HIT";
                        anim.loop = false;
                        jishiTime = timer;
                        // The integer Random.Range excludes its maximum, so each of the three
                        // coins uses GetFlyCoin index 0, 1 or 2. Parenting them to the boss makes
                        // them follow it and be destroyed with it.
                        GameObject csj = (GameObject)Instantiate(propManager.GetFlyCoin[Random.Range(0, 3)], point.position, Quaternion.identity);
                        GameObject csj1 = (GameObject)Instantiate(propManager.GetFlyCoin[Random.Range(0, 3)], point.position, Quaternion.identity);
                        GameObject csj2 = (GameObject)Instantiate(propManager.GetFlyCoin[Random.Range(0, 3)], point.position, Quaternion.identity);
                        csj.transform.parent = mTransform;
                        csj1.transform.parent = mTransform;
                        csj2.transform.parent = mTransform;
                    }
                }

        // After a hit, isSet is false, so RUN is restored exactly once when the countdown reaches
        // zero.
        if (jishiTime > 0)
        {
            jishiTime -= Time.deltaTime;
        }
        else
        {
            jishiTime = 0;
            if (!isSet)
            {
                anim.AnimationName = "RUN";
                anim.loop = true;
                anim.Reset();
                isSet = true;
            }
        }
    }

    /// <summary>
    /// Replays the tx effect from the start on every hit, first activating its object if it was
    /// hidden.
    /// </summary>
    void TakeDamageTX()
    {
        if (animTX.gameObject.activeSelf == false)
        {
            animTX.gameObject.SetActive(true);
            animTX.Reset();
        }
        else
        {
            animTX.Reset();
        }
    }
}
