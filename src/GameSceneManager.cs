/*
 * Drives the switch between sky and land phases in the mode where UIValue.IsWuJin is set. When
 * GameManager's IsSky flag changes, Update hides the background, shows the PlayAnim object and
 * starts the Sky coroutine, which restores the background two seconds later. While the animation
 * shows, Update parks the player, clears the round and calls ShuaXinLand once to load the next
 * stage. After it hides, Update calls ShuaXinBoss or ShuaXinGameLv once and wakes the player, and
 * boolean latches keep these one-shot steps from repeating every frame.
 */
using UnityEngine;
using System.Collections;

public class GameSceneManager : MonoBehaviour {
    GameObject ground;
    GameObject anim;
    /// <summary>
    /// Latches for which transition last played, so each sky or land transition starts once per
    /// change of IsSky; setting one clears the other.
    /// </summary>
    private bool isHaveShowSky;
    private bool isHaveShowLand;
    /// <summary>
    /// One-shot guards for the loaders; each is cleared when the opposite animation state is
    /// reached, so the loaders run again on the next transition.
    /// </summary>
    private bool isResInitLand;
	private bool isResInitboss;
	private bool isResInitGameLv;
	private RoundManager roundManager;

  /// <summary>
  /// Static and shared with other scripts; ShuaXinBoss sets it to true when SkyNum is even and a
  /// black boss is spawned, and to false otherwise.
  /// </summary>
  public static  bool isBlackBoss = false;
    void Awake()
    {
        // Both children must exist under this object, because Find returns null for a missing
        // child and reading gameObject from it throws.
        ground = transform.Find("BackGround").gameObject;
        anim = transform.Find("PlayAnim").gameObject;
        roundManager = transform.Find("BackGround").GetComponent<RoundManager>();
    }

    void Update () {
        if (UIValue.GetInstance().IsWuJin)
        {
            if (GameManager.GetInstance().IsSky)
            {
                if (!isHaveShowSky)
                {
                    isHaveShowLand = false;
                    isHaveShowSky = true;
                    ground.SetActive(false);
                    anim.SetActive(true);

                    StartCoroutine(Sky(2));
                }
            }
            else if (!GameManager.GetInstance().isNoToSky)
            {
                if (!isHaveShowLand)
                {
                    isHaveShowLand = true;
                    isHaveShowSky = false;
                    ground.SetActive(false);
                    // The sprite renderer is switched back on only for the land transition; the
                    // sky branch leaves it as it was.
                    anim.transform.GetComponent<SpriteRenderer>().enabled = true;
                    anim.SetActive(true);

                    StartCoroutine(Sky(2));
                }
            }

            // anim stays active for the two seconds of Sky, so this block runs every frame of the
            // transition: the round is cleared and the sky distance is reset each frame, while
            // ShuaXinLand runs once.
            if (anim.activeSelf)
            {
				isResInitGameLv = false;
				isResInitboss = false;
				roundManager.Des();
                GameManager.GetInstance().MoveDistanceJiLuSky = 0;
                if (!isResInitLand)
                {
                    isResInitLand = true;
                    ShuaXinLand();
                }
                // The player is held asleep at (-5, 1) for the whole transition, so it neither
                // falls nor drifts.
                if (GameObject.Find("player(Clone)") != null)
                {
                    GameObject.Find("player(Clone)").GetComponent<Rigidbody2D>().Sleep();
                    GameObject.Find("player(Clone)").transform.position = new Vector2(-5, 1);
                }
            }
            else
            {
                // Clearing this lets the next transition load a stage again.
                isResInitLand = false;
                // In the sky, the boss check runs once and isStartJianShao is turned on; on land,
                // GameLevel is set once and isStartJianShao is turned off.
                if (GameManager.GetInstance().IsSky)
                {
                    if (!isResInitboss)
                    {
                        isResInitboss = true;
						ShuaXinBoss();
                        GameUIManager._instance.isStartJianShao = true;
                    }
                }
                else
                {
                    if (!isResInitGameLv)
                    {
                        isResInitGameLv = true;
                        ShuaXinGameLv();
                        GameUIManager._instance.isStartJianShao = false;
                        if (UIValue.GetInstance().IsWuJin)
                        {
                            GameUIManager._instance.IsUseFuQiao(true);
                        }
                    }
                }
                if (GameObject.Find("player(Clone)") != null)
                {
                  if(GameObject.Find("player(Clone)").GetComponent<Rigidbody2D>()==null)
                    {
                        // If the player object has no Rigidbody2D, this frame's Update ends early.
                        return;
                    }
                GameObject.Find("player(Clone)").GetComponent<Rigidbody2D>().WakeUp();
                }
            }
        }
    }

    /// <summary>
    /// Only id 2 is passed in this class: it restores the background and hides the animation, which
    /// ends the transition that Update watches for. Id 1 would hide both.
    /// </summary>
    IEnumerator Sky(int _id) {
        yield return new WaitForSeconds(2);
        if (_id == 1)
        {
            ground.SetActive(false);
            anim.SetActive(false);
        }
        else if (_id == 2)
        {
            ground.SetActive(true);
            anim.SetActive(false);
        }
    }

    /// <summary>
    /// Loads the next stage during the transition. In the sky, an even SkyNum enables attacking and
    /// loads the sky boss, and an odd one loads coins. On land, attacking is off, flight starts and
    /// is ended by CloseFly three seconds later, and one of six layouts is picked at random.
    /// </summary>
    void ShuaXinLand()
    {
        if (GameManager.GetInstance().IsSky)
        {
            if (GameManager.GetInstance().SkyNum % 2 == 0)
            {
                GameManager.GetInstance().IsCanAttack = true;
                GameManager.GetInstance().LoadSkyBoss();
            }
            else
            {
                GameManager.GetInstance().IsCanAttack = false;
                GameManager.GetInstance().LoadSkyCoin();
            }
        }
        else
        {
            GameManager.GetInstance().IsCanAttack = false;
			GameManager.GetInstance().IsFly = true;
			GameManager.GetInstance().NowGameLevel = GameManager.GetInstance().GameLevel;
            StartCoroutine(CloseFly());
            GameManager.GetInstance().IsQingPing = true;
			// The integer overload of Random.Range excludes its maximum, so this gives 1 to 6 with
			// equal chance; 6 calls LoadWuJinCity.
			switch (Random.Range(1, 7))
			{
				case 1:
					GameManager.GetInstance().LoadLevel1();
					break;
				case 2:
					GameManager.GetInstance().LoadLevel2();
					break;
				case 3:
					GameManager.GetInstance().LoadLevel3();
					break;
				case 4:
					GameManager.GetInstance().LoadLevel4();
					break;
				case 5:
					GameManager.GetInstance().LoadLevel5();
					break;
				case 6:
					GameManager.GetInstance().LoadWuJinCity();
					break;
				default:
					GameManager.GetInstance().LoadWuJinCity();
					break;
			}
		}
    }

    IEnumerator CloseFly()
    {
        yield return new WaitForSeconds(3);
        // The player may have been removed during the delay, so it is looked up again.
        if (GameObject.Find("player(Clone)") != null)
        {
            GameObject.Find("player(Clone)").GetComponent<Player>().CloseFly();
        }
    }

    /// <summary>
    /// Maps SkyNum to GameLevel: one level per step up to 4, then one level per two steps, capped
    /// at 7. For example, SkyNum 8 gives 6, while 12 or any negative value falls to the default of
    /// 7.
    /// </summary>
    void ShuaXinGameLv()
    {
        switch (GameManager.GetInstance().SkyNum){
            case 0:
                    GameManager.GetInstance().GameLevel = 0;
                    break;
            case 1:
                    GameManager.GetInstance().GameLevel = 1;
                    break;
            case 2:
                GameManager.GetInstance().GameLevel = 2;
                break;
            case 3:
                GameManager.GetInstance().GameLevel = 3;
                break;
            case 4:
                GameManager.GetInstance().GameLevel = 4;
                break;
            case 5:
            case 6:
                GameManager.GetInstance().GameLevel = 5;
                break;
            case 7:
            case 8:
                GameManager.GetInstance().GameLevel = 6;
                break;
            case 9:
            case 10:
                GameManager.GetInstance().GameLevel = 7;
                break;
            default:
                GameManager.GetInstance().GameLevel = 7;
                break;
        }

    }
    //天空boss
    void ShuaXinBoss()
    {
        // This uses the same even/odd rule as ShuaXinLand, which loaded the sky boss for an even
        // SkyNum; here the even case also spawns BlackBoss at (4, 0).
        if (GameManager.GetInstance().SkyNum % 2 == 0)
        {
            isBlackBoss = true;
            Instantiate(GameManager.GetInstance().BlackBoss, new Vector2(4, 0), Quaternion.identity);
          
        }
        else
        {
            isBlackBoss = false;
        }
    }
}
