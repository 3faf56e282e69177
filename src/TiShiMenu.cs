/*
 * Plays the pre-game countdown and, in endless mode, two notices about the sky phase. While
 * GameManager's startState is playOver, ShowShuzi advances a timer: before one second it shows
 * "3", then "Start", playing each cue once when music is on. It then sets startState to showPlayer
 * and hides the overlay a second later. ShowOkOrJiangli switches the ok and reward sprites from
 * GameManager's IsSky and IsCanAttack.
 */
using UnityEngine;
using System.Collections;

public class TiShiMenu : MonoBehaviour {
    GameObject tishiObj;
    UISprite sprite_tishi;
    float timer;

    /// <summary>
    /// One-shot cue latches for the "3" and "Start" sprites. Like isHavePlayAudio, they are never
    /// reset, so each sound plays once per component lifetime.
    /// </summary>
    bool bool1;
    bool bool4;

    bool isHavePlayAudio;

    UISprite kuanganOk;
    UISprite chaojiJiangli;

    bool isHaveShow;
    bool isHaveShow2;

    AudioSource audios;

	// Use this for initialization
	void Awake () {
        tishiObj = transform.Find("TiShiMenu").gameObject;
        sprite_tishi = transform.Find("TiShiMenu/Sprite").GetComponent<UISprite>();
        audios = transform.Find("TiShiMenu").GetComponent<AudioSource>();
        kuanganOk = transform.Find("elseTishi/ok").GetComponent<UISprite>();
        chaojiJiangli = transform.Find("elseTishi/jiangli").GetComponent<UISprite>();
	}

    /// <summary>
    /// Restarts the countdown clock each time the object is enabled; the sound latches are not
    /// reset.
    /// </summary>
    void OnEnable()
    {
        timer = 0;
    }

    void Start()
    {
         
    }
	
	// Update is called once per frame
	void Update () {
        ShowShuzi();
        ShowOkOrJiangli();
	}

    #region 倒计时数字

    void ShowShuzi()
    {
        if (GameManager.GetInstance().startState == StartState.playOver)
        {
            timer += Time.deltaTime;

            if (UIValue.GetInstance().IsUseMusic && !isHavePlayAudio)
            {
                isHavePlayAudio = true;
                audios.PlayOneShot(SoundManager.GetInstance().Clips[20]);
            }

            if (timer < 1)
            {
                sprite_tishi.spriteName = "3";
                sprite_tishi.SetDimensions(343, 133);
                if(!bool1)
                {
                    bool1 = true;
                    if(UIValue.GetInstance().IsUseMusic)
                    {
                        GameUIManager._instance.audios.PlayOneShot(SoundManager.GetInstance().Clips[18]);
                    }
                }
            }
            else if (timer < 2)
            {
                // The first frame at or past one second also switches startState, so this branch
                // runs once. "Start" stays visible until Next hides the overlay a second later.
                sprite_tishi.spriteName = "Start";
                sprite_tishi.SetDimensions(169, 115);
                if(!bool4)
                {
                    bool4 = true;
                    if(UIValue.GetInstance().IsUseMusic)
                    {
                        GameUIManager._instance.audios.PlayOneShot(SoundManager.GetInstance().Clips[19]);
                    }
                }
                StartCoroutine(Next());

                GameManager.GetInstance().startState = StartState.showPlayer;
            }
        }
    }

    IEnumerator Next()
    {
        yield return new WaitForSeconds(1f);
        tishiObj.SetActive(false);
    }

    #endregion
    #region 成就OK爆炸库

    void ShowOkOrJiangli()
    {
        if(UIValue.GetInstance().IsWuJin)
        {
            if (GameManager.GetInstance().IsSky)
            {
                if (GameManager.GetInstance().IsCanAttack)
                {
                    if (!isHaveShow2)
                    {
                        isHaveShow2 = true;
                        kuanganOk.enabled = true;
                        chaojiJiangli.enabled = false;
                    }
                }
                else
                {
                    // The reward sprite shows once per sky phase and hides after three seconds.
                    // Both latches re-arm only when IsSky turns false.
                    if (!isHaveShow)
                    {
                        isHaveShow = true;
                        chaojiJiangli.enabled = true;
                        kuanganOk.enabled = false;

                        StartCoroutine(CloseChaojiJiangli());
                    }
                }
            }
            else
            {
                isHaveShow = false;
                isHaveShow2 = false;

                chaojiJiangli.enabled = false;
                kuanganOk.enabled = false;
            }
        }
    }

    IEnumerator CloseChaojiJiangli()
    {
        yield return new WaitForSeconds(3f);
        chaojiJiangli.enabled = false;
    }

    #endregion
}
