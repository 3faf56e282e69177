/*
 * Runs the start screen as a three-state sequence. First an intro animation plays. When it ends,
 * the background and player appear. A magnifier then reveals the title letters one at a time.
 * After that, a confirm input hands control to the sign-in page or the feature menu.
 * EndOfStartAnim and EndOfPlayerAnim are public and move the sequence forward from outside, while
 * Update does its work only while UIManager reports UIStart. ClickOk is the single exit point,
 * reached either by a touch click or by a key.
 */
using UnityEngine;

public class StratUIAnim : MonoBehaviour {

    //进进画面anim状态
    enum AnimState
    {
        anim1,anim2,anim3
    }
    /// <summary>
    /// anim1 lasts while the intro plays, anim2 from the end of the intro until the title reveal
    /// finishes, and anim3 after that; ClickOk acts only in anim1 and anim3.
    /// </summary>
    AnimState animState;

    GameObject animStart1;
    GameObject startBgObj;
    GameObject playerObj;
    GameObject titleObj;
    GameObject tishiObj;

    GameObject fangDaJing;

    GameObject ziObj_zhi;
    GameObject ziObj_lv;
    GameObject ziObj_tu;
    GameObject ziObj_tan;
    GameObject ziObj_an;
    GameObject ziObj_ji;

    Transform fangdajingTram;

    /// <summary>
    /// EndOfPlayerAnim sets isShowTitle, which gates ShowZiAnim; the end of the reveal clears it
    /// and resets jishiTime to 0, so the reveal runs once per call to EndOfPlayerAnim.
    /// </summary>
    bool isShowTitle = false;
    float jishiTime = 0f;

    /// <summary>
    /// Together these make canClose turn true on the first completed reveal; nothing in this class
    /// clears it again.
    /// </summary>
    bool isHavePlayOver = false;

    bool canClose = false;

    /// <summary>
    /// Seconds spent on the start screen. It stops growing once it reaches 1.0, may overshoot by
    /// one frame, and is reset to 0 whenever another UI is shown, so each return to the start
    /// screen starts a fresh input delay.
    /// </summary>
    private float jishiTtimer = 0f;

    private void Awake()
    {
        // Each path must exist under this object, or Find returns null and the .gameObject access
        // throws.
        animStart1 = transform.Find("anim").gameObject;
        startBgObj = transform.Find("StartBg").gameObject;
        playerObj = transform.Find("StartBg/player").gameObject;
        titleObj = transform.Find("StartBg/title").gameObject;
        tishiObj = transform.Find("StartBg/blackBgtiao").gameObject;

        fangDaJing = transform.Find("StartBg/title/fangdajing").gameObject;

        // Rest position the magnifier moves to once the last letter is revealed.
        fangdajingTram = transform.Find("StartBg/title/fangdajingPos").transform;

        ziObj_zhi = transform.Find("StartBg/title/zhi").gameObject;
        ziObj_lv = transform.Find("StartBg/title/lv").gameObject;
        ziObj_tu = transform.Find("StartBg/title/tu").gameObject;
        ziObj_tan = transform.Find("StartBg/title/tan").gameObject;
        ziObj_an = transform.Find("StartBg/title/an").gameObject;
        ziObj_ji = transform.Find("StartBg/title/ji").gameObject;
    }

    // Use this for initialization
    void Start()
    {
        // Click listeners exist only in touch mode; the key checks in ClickForStart run in either
        // mode.
        if (UIValue.GetInstance().IsOnTouch)
        {
            InitEvent();
        }
        UIValue.GetInstance().IsUseMusic = true; //消除了UI开始页面与其他开始页面有处理逻辑不一样的情况

        animState = AnimState.anim1;
        animStart1.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

        if (UIManager._instance.nowUIShow == UIManager.NowUIShow.UIStart)
        {
            if (jishiTtimer < 1.0f)
            {
                jishiTtimer += Time.deltaTime;
            }

            ShowZiAnim();

            //PC控制的按键设置
            ClickForStart();
        }
        else
        {
            // Clearing this here means ClickForStart ignores input for the first 0.5 seconds of
            // each later visit, about 30 frames at 60 fps.
            if (jishiTtimer != 0)
            {
                jishiTtimer = 0;
            }
        }
        
    }


    void InitEvent()
    {
        // A click anywhere on this object goes through the same ClickOk state switch as the keys,
        // while the no-anim start object calls UISelect.clickStarOk directly.
        UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(ClickOk);
        UIEventListener.Get(UIManager._instance.UiStartNoAnimObj).onClick = UIManager._instance.Select.GetComponent<UISelect>().clickStarOk;
    }


    /// <summary>
    /// The reveal runs in 0.2-second windows. Each window sets the previous letter to full scale
    /// and moves the magnifier onto the next letter. The bounds are exclusive, so a frame that
    /// lands exactly on a boundary does nothing. The last window, from 1.4, has no end, so a long
    /// frame still finishes the reveal.
    /// </summary>
    void ShowZiAnim()
    {
        if (isShowTitle)
        {

            // For example, at 0.5 seconds "zhi" is set to full scale and the magnifier sits on
            // "lv".
            jishiTime += Time.deltaTime;

            //0.2
            if (jishiTime > 0.2f && jishiTime < 0.4f)
            {
                fangDaJing.transform.position = ziObj_zhi.transform.position;
            }

            //0.4
            if (jishiTime > 0.4f && jishiTime < 0.6f)
            {
                ziObj_zhi.transform.localScale = new Vector2(1, 1);
                fangDaJing.transform.position = ziObj_lv.transform.position;
            }

            //0.6
            if (jishiTime > 0.6f && jishiTime < 0.8f)
            {
                ziObj_lv.transform.localScale = new Vector2(1, 1);
                fangDaJing.transform.position = ziObj_tu.transform.position;
            }

            //0.8
            if (jishiTime > 0.8f && jishiTime < 1.0f)
            {
                ziObj_tu.transform.localScale = new Vector2(1, 1);
                fangDaJing.transform.position = ziObj_tan.transform.position;
            }

            //1.0
            if (jishiTime > 1.0f && jishiTime < 1.2f)
            {
                ziObj_tan.transform.localScale = new Vector2(1, 1);
                fangDaJing.transform.position = ziObj_an.transform.position;
            }

            //1.2
            if (jishiTime > 1.2f && jishiTime < 1.4f)
            {
                ziObj_an.transform.localScale = new Vector2(1, 1);
                fangDaJing.transform.position = ziObj_ji.transform.position;
            }

            //1.4
            if (jishiTime > 1.4f)
            {
                ziObj_ji.transform.localScale = new Vector2(1, 1);
                fangDaJing.transform.position = fangdajingTram.position;
                // Clearing isShowTitle stops further reveal steps, and switching to anim3 lets the
                // next confirm leave the start screen.
                isShowTitle = false;
                jishiTime = 0f;

                tishiObj.SetActive(true);

                //设置下状态
                animState = AnimState.anim3;

                if (!isHavePlayOver)
                {
                    isHavePlayOver = true;
                    canClose = true;
                }

            }
        }

    }


    void ClickForStart()
    {
        if (jishiTtimer > 0.5f)
        {
            // GetKeyUp fires on the frame the key is released, so holding a key does not repeat
            // ClickOk.
            if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()))
            {
                ClickOk(gameObject);
            }

            if (canClose)
            {
                // Once canClose is true, this call repeats every frame the start screen is shown
                // after the delay.
                UIManager._instance.Select.GetComponent<UISelect>().ShowCloseGame(30);
            }
        }
    }


    public void EndOfStartAnim()//animStart1播放完毕触发
    {
        animState = AnimState.anim2;
        // ClickOk calls this too, letting a click during the intro skip straight to the background
        // and player.
        animStart1.SetActive(false);
        startBgObj.SetActive(true);
        playerObj.SetActive(true);
    }

    public void EndOfPlayerAnim()
    {
        titleObj.SetActive(true);
        isShowTitle = true;
    }

    //确定按键
    void ClickOk(GameObject btn)
    {
        switch (animState)
        {
            //第一帧播放的时候，点击屏幕播出第二帧
            case AnimState.anim1:
                {
                    animStart1.SetActive(false);
                    EndOfStartAnim();
                    break;
                }

            // Confirm is ignored during the player animation and the title reveal.
            case AnimState.anim2:
                {
                    break;
                }

            //第二帧播放完的时候，出发点击屏幕，出开始或者签到页面

            case AnimState.anim3:
                {
                    if (UIValue.GetInstance().TodayQiandaoNum == 0)
                    {
                        // When TodayQiandaoNum is 0, the sign-in page opens above the feature menu
                        // with the selection at button 0.
                        UIManager._instance.ShowGongNeng(true);
                        UIManager._instance.nowUIShow = UIManager.NowUIShow.UIQiandao;
                        UIManager._instance.ShowQianDao(true);

                        UISelect.btn_num = 0;
                    }
                    else
                    {
                        //剧本启动礼包的内容
                        int aa = Random.Range(0, 5);

                        if (aa <= 5)
                        {
                            // The feature menu opens with the selection on button 18.
                            UIManager._instance.nowUIShow = UIManager.NowUIShow.UIGongneng;

                            UISelect.btn_num = 18;//是指向礼包位置

                            UIManager._instance.ShowGongNeng(true);
                        }
                        else if (aa < 10)
                        {
                            UIValue.GetInstance().NowClickLiBao = Random.Range(1, 6);

                            UIManager._instance.nowUIShow = UIManager.NowUIShow.UILiBao;

                            UISelect.btn_num = 0;

                            UISelect.liBaoFromMenu = 8;//表示是剧本启动的礼包分片

                            UIManager._instance.ShowGongNeng(true);

                            UIManager._instance.ShowLiBao(true);
                        }
                    }
                    // The start screen hides itself after either branch, so its Update stops
                    // running.
                    gameObject.SetActive(false);
                    break;
                }

            default:
                break;
        }
    }


}
