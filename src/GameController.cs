/*
 * Sets up a level scene and drives timed obstacle spawning during play. Awake registers the static
 * instance and finds the hint menu. Start picks the intro type from the endless flag, spawns the
 * player and, for the intro, a boss variant, then maps ClickLevel to GameLevel. While the state is
 * Game, each frame counts toward the next spawn pair; intervals shrink as ClickLevel rises or, in
 * endless mode, as SkyNum rises.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameController : MonoBehaviour {
    /// <summary>
    /// Assigned in Awake; ZhaDan reads boss through it, so only the most recently awakened
    /// controller is reachable.
    /// </summary>
    public static GameController _instance;


    public   GameState gameState;

    [HideInInspector]public GameObject tishiObj;
    /// <summary>
    /// Set only when the intro spawns the Boss prefab; it stays null for BlackBoss, which ZhaDan
    /// checks before moving toward it.
    /// </summary>
    [HideInInspector]public GameObject boss;

    /// <summary>
    /// Seconds counted toward the next spawn in CreatFangfa; reset to zero each time an interval
    /// elapses.
    /// </summary>
    float jishiTime;
    bool isHaveCreat;

    void Awake () {
        _instance = this;
        tishiObj = GameObject.Find("UI Root").transform.Find("TiShiMenu").gameObject;
    }

	void Start () {

        // Must run before the switch below, since it writes the StartAnimType the switch reads.
        IsShowAnim();
        Instantiate(GameManager.GetInstance().PlayerLoad, new Vector2(-7.6f, 1.4f), Quaternion.identity);

        // Type 0 (endless) shows the hint menu and marks the intro finished; type 1 hides the
        // menu, starts the intro animation and spawns a boss; other values change neither.
        switch (GameManager.GetInstance().StartAnimType) {
            case(0):
                GameManager.GetInstance().startState = StartState.playOver;
                tishiObj.SetActive(true);
                break;
            case(1):
                tishiObj.SetActive(false);
                GameManager.GetInstance().startState = StartState.playAnim;
                // Levels 6, 12, 18, 24 and 30 get the Boss prefab, kept in boss; any other level
                // gets BlackBoss, which is not stored.
                if ((UIValue.GetInstance().ClickLevel == 6) || (UIValue.GetInstance().ClickLevel == 12) || (UIValue.GetInstance().ClickLevel == 18) || (UIValue.GetInstance().ClickLevel == 24) || (UIValue.GetInstance().ClickLevel == 30)) {
                    boss = Instantiate(GameManager.GetInstance().Boss, new Vector2(-5f, 0f), Quaternion.identity);
                } else {
                    Instantiate(GameManager.GetInstance().BlackBoss, new Vector2(-5, 0f), Quaternion.identity);
                }

                break;
            case(2):
                break;
            default:
                break;
        }


        StarGameLv();
    }

    void IsShowAnim () {
        if (UIValue.GetInstance().IsWuJin) {
            GameManager.GetInstance().StartAnimType = 0;
        } else {
            GameManager.GetInstance().StartAnimType = 1;
        }
    }
    void Update () {
        CreatFeiDanKapai();

        if (GameManager.GetInstance().IsQingPing) {
            // A new coroutine starts on every frame the flag is still set, so several may be
            // pending; each clears IsQingPing 0.1 s after it starts.
            StartCoroutine(closeQingPing());
        }

    }
    IEnumerator closeQingPing () {
        yield return new WaitForSeconds (0.1f);
        GameManager.GetInstance().IsQingPing = false;
    }

    /// <summary>
    /// Groups ClickLevel in bands of six: 1-6 gives 0, 7-12 gives 1, 14 gives 2, up to 25-30 giving
    /// 4. Levels above 30 fall back to 1, and endless mode resets both values to 0.
    /// </summary>
    void StarGameLv () {
        if (UIValue.GetInstance().IsWuJin) {
            UIValue.GetInstance().ClickLevel = 0;
            GameManager.GetInstance().GameLevel = 0;
        } else if (UIValue.GetInstance().ClickLevel <= 6) {
            GameManager.GetInstance().GameLevel = 0;
        } else if (UIValue.GetInstance().ClickLevel <= 12) {
            GameManager.GetInstance().GameLevel = 1;
        } else if (UIValue.GetInstance().ClickLevel <= 18) {
            GameManager.GetInstance().GameLevel = 2;
        } else if (UIValue.GetInstance().ClickLevel <= 24) {
            GameManager.GetInstance().GameLevel = 3;
        } else if (UIValue.GetInstance().ClickLevel <= 30) {
            GameManager.GetInstance().GameLevel = 4;
        } else {
            GameManager.GetInstance().GameLevel = 1;
        }
    }

    /// <summary>
    /// Spawns a pair of obstacles once jishiTime passes _timeJianGe seconds, then restarts the
    /// count. Because the timer is zeroed on the spawning frame, the next frame takes the else
    /// branch and clears isHaveCreat.
    /// </summary>
    void CreatFangfa (float _timeJianGe) {
        jishiTime += Time.deltaTime;
        if (jishiTime > _timeJianGe) {
            jishiTime = 0;
            if (!isHaveCreat) {
                isHaveCreat = true;

                GameUIManager._instance.PlayMusic(18);
                // Integer Random.Range excludes the upper bound, so it yields 1 to 10 and 1 to 4
                // pass: a 40% chance of two FeiDan at x 10 and 12, otherwise two PuKe at x 10 and
                // 11.
                if (Random.Range(1, 11) < 5) {
                    Instantiate(GameManager.GetInstance().FeiDan, new Vector3(10, 0, 0), Quaternion.identity);
                    Instantiate(GameManager.GetInstance().FeiDan, new Vector3(12, 0, 0), Quaternion.identity);
                } else {
                    Instantiate(GameManager.GetInstance().PuKe, new Vector3(10, 0, 0), Quaternion.identity);
                    Instantiate(GameManager.GetInstance().PuKe, new Vector3(11, -.5f, 0), Quaternion.identity);
                }
            }
        } else {
            isHaveCreat = false;
        }
    }

    /// <summary>
    /// Nothing spawns outside the Game state, while IsSky is set, for SkyNum below 2, or for
    /// ClickLevel up to 6 or above 30. Otherwise intervals step down through 15, 12, 10 and 8
    /// seconds; for example, SkyNum 5 gives 12 s.
    /// </summary>
    void CreatFeiDanKapai () {
        if (gameState == GameState.Game) {
            if (UIValue.GetInstance().IsWuJin) {
                if (GameManager.GetInstance().IsSky) {
                    return;
                }
                if (GameManager.GetInstance().SkyNum <2) {
                }
                else if (GameManager.GetInstance().SkyNum < 4) {
                    CreatFangfa(15f);
                } else if (GameManager.GetInstance().SkyNum < 6) {
                    CreatFangfa(12f);
                } else if (GameManager.GetInstance().SkyNum < 8) {
                    CreatFangfa(10f);
                } else {
                    CreatFangfa(8f);
                }
            } else {
                if (UIValue.GetInstance().ClickLevel <= 6) {
                } else if (UIValue.GetInstance().ClickLevel <= 12) {
                    CreatFangfa(15f);
                } else if (UIValue.GetInstance().ClickLevel <= 18) {
                    CreatFangfa(12f);
                } else if (UIValue.GetInstance().ClickLevel <= 24) {
                    CreatFangfa(10f);
                } else if (UIValue.GetInstance().ClickLevel <= 30) {
                    CreatFangfa(8f);
                }
            }
        }
    }


    public enum GameState {
        Wait,    
        Game,     
        Stop,      
        Fuhuo,     
        Finish    
    }
}
