/*
 * Shows star sprites for six level buttons and the state of two extra buttons, driven by values
 * held in the UIValue singleton. Awake caches the sprites by child path, then OnEnable and every
 * Update call PanDuanThree. PanDuanThree picks the PuTong_ or TiaoZhan_ fields by IsPuTongLevel
 * and a block of six levels by levelType. It then hands each level value to PanDuanFrist, which
 * sets that button's three stars, and one pair of values to PanDuanTwo, which tints the two
 * buttons. Awake must run first, since the other methods use the cached fields without null
 * checks.
 */
using UnityEngine;

public class XuanGuanItem : MonoBehaviour
{
    /// <summary>
    /// Public, so Unity serializes it and each instance in a scene can show a different block;
    /// PanDuanThree switches on it every refresh.
    /// </summary>
    public LevelType levelType;

    /// <summary>
    /// Enum value n selects level fields 6n+1 through 6n+6 and button pair n+1 in PanDuanThree. For
    /// example, DongKu (1) reads the _level7 to _level12 fields and the _level2_1/_level2_2 pair.
    /// </summary>
    public enum LevelType
    {
        GaoShan = 0,
        DongKu = 1,
        MiLin = 2,
        LuanShiGang = 3,
        GuMu = 4
    }

    /// <summary>
    /// Named starR_C: R is the button btn_levelR (1 to 6) and C is the star position star1 to star3
    /// under it. All are null until Awake fills them.
    /// </summary>
    private UISprite star1_1 = null;
    private UISprite star1_2 = null;
    private UISprite star1_3 = null;
    private UISprite star2_1 = null;
    private UISprite star2_2 = null;
    private UISprite star2_3 = null;
    private UISprite star3_1 = null;
    private UISprite star3_2 = null;
    private UISprite star3_3 = null;
    private UISprite star4_1 = null;
    private UISprite star4_2 = null;
    private UISprite star4_3 = null;
    private UISprite star5_1 = null;
    private UISprite star5_2 = null;
    private UISprite star5_3 = null;
    private UISprite star6_1 = null;
    private UISprite star6_2 = null;
    private UISprite star6_3 = null;
    /// <summary>
    /// These are the btn_jiangliGuan1 and btn_jiangliGuan2 children, recolored by PanDuanTwo.
    /// </summary>
    private UISprite btn_1 = null;
    private UISprite btn_2 = null;

    void Awake()
    {
        // If a path is missing, transform.Find returns null and GetComponent then throws
        // NullReferenceException. The hierarchy must therefore contain these exact child names.
        // Awake runs before OnEnable, so all fields are set before the first PanDuanThree call.
        star1_1 = transform.Find("btn_level1/star1").GetComponent<UISprite>();
        star1_2 = transform.Find("btn_level1/star2").GetComponent<UISprite>();
        star1_3 = transform.Find("btn_level1/star3").GetComponent<UISprite>();
        star2_1 = transform.Find("btn_level2/star1").GetComponent<UISprite>();
        star2_2 = transform.Find("btn_level2/star2").GetComponent<UISprite>();
        star2_3 = transform.Find("btn_level2/star3").GetComponent<UISprite>();
        star3_1 = transform.Find("btn_level3/star1").GetComponent<UISprite>();
        star3_2 = transform.Find("btn_level3/star2").GetComponent<UISprite>();
        star3_3 = transform.Find("btn_level3/star3").GetComponent<UISprite>();
        star4_1 = transform.Find("btn_level4/star1").GetComponent<UISprite>();
        star4_2 = transform.Find("btn_level4/star2").GetComponent<UISprite>();
        star4_3 = transform.Find("btn_level4/star3").GetComponent<UISprite>();
        star5_1 = transform.Find("btn_level5/star1").GetComponent<UISprite>();
        star5_2 = transform.Find("btn_level5/star2").GetComponent<UISprite>();
        star5_3 = transform.Find("btn_level5/star3").GetComponent<UISprite>();
        star6_1 = transform.Find("btn_level6/star1").GetComponent<UISprite>();
        star6_2 = transform.Find("btn_level6/star2").GetComponent<UISprite>();
        star6_3 = transform.Find("btn_level6/star3").GetComponent<UISprite>();
        btn_1 = transform.Find("btn_jiangliGuan1").GetComponent<UISprite>();
        btn_2 = transform.Find("btn_jiangliGuan2").GetComponent<UISprite>();
    }

    void OnEnable()
    {
        // Refreshes as soon as the object becomes active, so values that changed while it was
        // inactive are shown without waiting for Update.
        PanDuanThree();
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Repeats the whole refresh every frame, so any change to the UIValue fields appears on
        // the next frame without an event. Each call sets up to 18 sprites and runs two child Find
        // lookups.
        PanDuanThree();
    }

    /// <summary>
    /// 总的判断
    /// </summary>
    private void PanDuanFrist(int _level,UISprite _star1,UISprite _star2,UISprite _star3)
    {
        // Treats the level value as a count of JinStar sprites out of three. A value of 0 hides
        // all three stars. Values 1 to 3 show all three, with the first N set to JinStar and the
        // rest to HuiStar. For example, 2 gives JinStar, JinStar, HuiStar. Any other value,
        // negative or above 3, hides them the same way as 0.
        switch (_level)
        {
            case 0:
                // Hiding leaves spriteName unchanged, so the stars keep their last names until a
                // later value of 1 to 3 sets them again.
                _star1.enabled = false;
                _star2.enabled = false;
                _star3.enabled = false;
                break;
            case 1:
                // Visibility is set again in each shown case because an earlier 0 or out-of-range
                // value may have disabled the sprites.
                _star1.enabled = true;
                _star2.enabled = true;
                _star3.enabled = true;

                _star1.spriteName = "JinStar";
                _star2.spriteName = "HuiStar";
                _star3.spriteName = "HuiStar";
                break;
            case 2:
                _star1.enabled = true;
                _star2.enabled = true;
                _star3.enabled = true;
                _star1.spriteName = "JinStar";
                _star2.spriteName = "JinStar";
                _star3.spriteName = "HuiStar";
                break;
            case 3:
                _star1.enabled = true;
                _star2.enabled = true;
                _star3.enabled = true;
                _star1.spriteName = "JinStar";
                _star2.spriteName = "JinStar";
                _star3.spriteName = "JinStar";
                break;
            default:
                _star1.enabled = false;
                _star2.enabled = false;
                _star3.enabled = false;
                break;
        }
    }

    /// <summary>
    /// 判断按钮的亮起
    /// </summary>
    private void PanDuanTwo(int _id1, int _id2)
    {
        // The two arguments act independently. A value of exactly 0 gives a white tint and
        // activates the child named "Sprite". Any nonzero value gives gray and deactivates that
        // child. Find runs on every call, so a button missing its "Sprite" child throws here on
        // every frame.
        if (_id1 == 0)
        {
            btn_1.color = Color.white;
            btn_1.transform.Find("Sprite").gameObject.SetActive(true);
        }
        else
        {
            btn_1.color = Color.gray;
            btn_1.transform.Find("Sprite").gameObject.SetActive(false);
        }
        if (_id2 == 0)
        {
            btn_2.color = Color.white;
            btn_2.transform.Find("Sprite").gameObject.SetActive(true);
        }
        else
        {
            btn_2.color = Color.gray;
            btn_2.transform.Find("Sprite").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 判断普通星级困难
    /// </summary>
    private void PanDuanThree()
    {
        // Each case follows the same pattern, differing only in which block of six level fields
        // and which button pair it reads. The mapping is hard-wired per case, so adding an enum
        // value needs a matching case here.
        switch (levelType)
        {
            case LevelType.GaoShan:
                // Every case checks IsPuTongLevel again, so switching it in UIValue swaps the
                // displayed set on the next frame.
                if(UIValue.GetInstance().IsPuTongLevel)
                {
                    PanDuanFrist(UIValue.GetInstance().PuTong_level1, star1_1, star1_2, star1_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level2, star2_1, star2_2, star2_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level3, star3_1, star3_2, star3_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level4, star4_1, star4_2, star4_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level5, star5_1, star5_2, star5_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level6, star6_1, star6_2, star6_3);
                    // GaoShan (0) uses the first pair, _level1_1 and _level1_2, for btn_1 and
                    // btn_2.
                    PanDuanTwo(UIValue.GetInstance().PuTong_level1_1,UIValue.GetInstance().PuTong_level1_2);
                }
                else
                {
                    // Same button layout as the branch above, filled from the TiaoZhan_ fields
                    // with the same numbering.
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level1, star1_1, star1_2, star1_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level2, star2_1, star2_2, star2_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level3, star3_1, star3_2, star3_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level4, star4_1, star4_2, star4_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level5, star5_1, star5_2, star5_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level6, star6_1, star6_2, star6_3);
                    PanDuanTwo(UIValue.GetInstance().TiaoZhan_level1_1, UIValue.GetInstance().TiaoZhan_level1_2);
                }
                break;
            // DongKu (1) shows levels 7 to 12, with level 7 on btn_level1 and level 12 on
            // btn_level6.
            case LevelType.DongKu:
                if (UIValue.GetInstance().IsPuTongLevel)
                {
                    PanDuanFrist(UIValue.GetInstance().PuTong_level7, star1_1, star1_2, star1_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level8, star2_1, star2_2, star2_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level9, star3_1, star3_2, star3_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level10, star4_1, star4_2, star4_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level11, star5_1, star5_2, star5_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level12, star6_1, star6_2, star6_3);
                    // Pair index 2 follows the enum value plus one.
                    PanDuanTwo(UIValue.GetInstance().PuTong_level2_1, UIValue.GetInstance().PuTong_level2_2);
                }
                else
                {
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level7, star1_1, star1_2, star1_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level8, star2_1, star2_2, star2_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level9, star3_1, star3_2, star3_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level10, star4_1, star4_2, star4_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level11, star5_1, star5_2, star5_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level12, star6_1, star6_2, star6_3);
                    PanDuanTwo(UIValue.GetInstance().TiaoZhan_level2_1, UIValue.GetInstance().TiaoZhan_level2_2);
                }
                break;
            // MiLin (2) shows levels 13 to 18 and uses pair 3.
            case LevelType.MiLin:
                if (UIValue.GetInstance().IsPuTongLevel)
                {
                    PanDuanFrist(UIValue.GetInstance().PuTong_level13, star1_1, star1_2, star1_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level14, star2_1, star2_2, star2_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level15, star3_1, star3_2, star3_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level16, star4_1, star4_2, star4_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level17, star5_1, star5_2, star5_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level18, star6_1, star6_2, star6_3);
                    PanDuanTwo(UIValue.GetInstance().PuTong_level3_1, UIValue.GetInstance().PuTong_level3_2);
                }
                else
                {
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level13, star1_1, star1_2, star1_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level14, star2_1, star2_2, star2_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level15, star3_1, star3_2, star3_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level16, star4_1, star4_2, star4_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level17, star5_1, star5_2, star5_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level18, star6_1, star6_2, star6_3);
                    PanDuanTwo(UIValue.GetInstance().TiaoZhan_level3_1, UIValue.GetInstance().TiaoZhan_level3_2);
                }
                break;
            // LuanShiGang (3) shows levels 19 to 24 and uses pair 4.
            case LevelType.LuanShiGang:
                if (UIValue.GetInstance().IsPuTongLevel)
                {
                    PanDuanFrist(UIValue.GetInstance().PuTong_level19, star1_1, star1_2, star1_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level20, star2_1, star2_2, star2_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level21, star3_1, star3_2, star3_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level22, star4_1, star4_2, star4_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level23, star5_1, star5_2, star5_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level24, star6_1, star6_2, star6_3);
                    PanDuanTwo(UIValue.GetInstance().PuTong_level4_1, UIValue.GetInstance().PuTong_level4_2);
                }
                else
                {
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level19, star1_1, star1_2, star1_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level20, star2_1, star2_2, star2_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level21, star3_1, star3_2, star3_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level22, star4_1, star4_2, star4_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level23, star5_1, star5_2, star5_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level24, star6_1, star6_2, star6_3);
                    PanDuanTwo(UIValue.GetInstance().TiaoZhan_level4_1, UIValue.GetInstance().TiaoZhan_level4_2);
                }
                break;
            // GuMu (4) shows levels 25 to 30 and uses pair 5, the last block any case reads.
            case LevelType.GuMu:
                if (UIValue.GetInstance().IsPuTongLevel)
                {
                    PanDuanFrist(UIValue.GetInstance().PuTong_level25, star1_1, star1_2, star1_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level26, star2_1, star2_2, star2_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level27, star3_1, star3_2, star3_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level28, star4_1, star4_2, star4_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level29, star5_1, star5_2, star5_3);
                    PanDuanFrist(UIValue.GetInstance().PuTong_level30, star6_1, star6_2, star6_3);
                    PanDuanTwo(UIValue.GetInstance().PuTong_level5_1, UIValue.GetInstance().PuTong_level5_2);
                }
                else
                {
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level25, star1_1, star1_2, star1_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level26, star2_1, star2_2, star2_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level27, star3_1, star3_2, star3_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level28, star4_1, star4_2, star4_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level29, star5_1, star5_2, star5_3);
                    PanDuanFrist(UIValue.GetInstance().TiaoZhan_level30, star6_1, star6_2, star6_3);
                    PanDuanTwo(UIValue.GetInstance().TiaoZhan_level5_1, UIValue.GetInstance().TiaoZhan_level5_2);
                }
                break;
            // A levelType cast from an integer outside 0 to 4 falls through here and changes
            // nothing. The sprites then keep whatever state they already had.
            default:
                break;
        }
    }
}
