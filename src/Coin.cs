/*
 * Drives one collectible item, and every kind shares it: coins, flying coins, fixed food items and
 * power-up props, told apart first by coinType and then by sprite name or object name. Awake and
 * Start cache the shared PropManager and Value components from the camera's "GameValue" child, and
 * Update depends on Start having run because it reads values, mTransfrom and the wing transforms
 * that Start assigns. Each frame Update pulls the item toward the player under a magnet or
 * auto-absorb state, moves flying coins, removes items whose x drops below -10, and lets Change
 * swap items for other prefabs when certain friend ids are equipped. OnTriggerEnter2D applies
 * score, counters and power-up flags to GameManager and Value when the player's eating collider
 * touches the item, then hides or destroys it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/*掉落的金币脚本*/
public class Coin : MonoBehaviour
{
    /// <summary>
    /// coinType selects the whole behaviour: coin and coin_Fly pay coin scores, coin_Invariable
    /// pays shuiGuoScore, and qita applies a power-up chosen by object name. Only coin_Fly gets the
    /// wing animation and the bobbing path.
    /// </summary>
    public CoinType coinType = CoinType.coin;
    SpriteRenderer render;//Image component that shows pictures
    /// <summary>
    /// Found in Awake. Start reads coin1 from it and Change reads the flying-coin prefab array from
    /// it.
    /// </summary>
    PropManager propManager;
    // 改变金币后的图片
    Sprite coin_Change;
    // 改变金币所用到的图片
    Texture2D coin1;
    //创建时的位置
    Vector2 creatPos;
    /// <summary>
    /// Cached in Start and used for all movement and child lookups, so Update must not run before
    /// Start.
    /// </summary>
    private Transform mTransfrom;
    /// <summary>
    /// Seconds since Start for a flying coin. The magnet pull and the bobbing path both wait until
    /// it reaches 0.8.
    /// </summary>
    private float flyTime;
    /// <summary>
    /// Phase timer of the up-and-down cycle, reset to 0 once it passes 2.1 seconds.
    /// </summary>
    private float flyTime2;
    /// <summary>
    /// Leftward step subtracted from x once per frame, so the drift speed depends on frame rate.
    /// </summary>
    private float x_speed = 0.02f;
    /// <summary>
    /// x and y are offsets accumulated every frame and added to the base point x_yidonghou,
    /// y_yidonghou.
    /// </summary>
    private float x;
    private float y;
    /// <summary>
    /// Picked once in Start between 0.05 and 0.1, so each flying coin bobs with its own amplitude.
    /// </summary>
    private float y_speed;
    /// <summary>
    /// Base point of the flying path, equal to the end point of the iTween move started in Start.
    /// </summary>
    private float x_yidonghou;
    private float y_yidonghou;
    /// <summary>
    /// Wing children "chibangLeft" and "chibangRight". They are looked up only for coin_Fly and
    /// stay null for other types, which is fine because MoveForFlyCoin touches them only when
    /// coinType is coin_Fly.
    /// </summary>
    private Transform chibangPosLeft;
    private Transform chibangPosRight;
    /// <summary>
    /// Left wing angle in degrees. chibang_jiaodu2 always moves by the opposite step from the same
    /// start of 0, so it stays the negative of this one and the right wing mirrors the left.
    /// </summary>
    private float chibang_jiaodu;
    private float chibang_jiaodu2;
    /// <summary>
    /// Flap direction: false while the left angle rises, true while it falls.
    /// </summary>
    private bool isAddjiaodu;
    /// <summary>
    /// Shared Value component from the "GameValue" child, read for the magnet flag, the growth flag
    /// and the HP cap.
    /// </summary>
    private Value values;
    /// <summary>
    /// Child "effect" switched on when the item is eaten, so the prefab must contain it.
    /// </summary>
    private GameObject effectObj;
    /// <summary>
    /// Right edge of the x window (-6, eatDistance) inside which Update applies the magnet or
    /// auto-absorb pull.
    /// </summary>
    private int eatDistance;




    /// <summary>
    /// Start reads propManager.GetCoinArrays and render.sprite, so both are cached here, before any
    /// Start runs.
    /// </summary>
    void Awake()
    {
        // The main camera must have a child named "GameValue" carrying PropManager; otherwise Find
        // returns null and this line throws.
        propManager = Camera.main.transform.Find("GameValue").GetComponent<PropManager>();
        render = gameObject.GetComponent<SpriteRenderer>();/*金币上挂载的是SpriteRenderer组件，这里是为该组件赋值，获取到该组件*/
    }

    void Start()
    {
        values = Camera.main.transform.Find("GameValue").GetComponent<Value>();
        mTransfrom = transform;
        // The prefab must contain a child named "effect". It is kept here so that CreatTx and
        // CreatTxForShuiguo can switch it on.
        effectObj = mTransfrom.Find("effect").gameObject;
        // creatPos fixes the start of the flying path: a flying coin first tweens from here to x +
        // 1.5, y 1.
        creatPos = mTransfrom.position;
        // First texture of the PropManager coin array, used only by UseForChangeCoin.
        coin1 = propManager.GetCoinArrays[0];
        y_speed = Random.Range(0.05f, 0.1f);
        if (coinType == CoinType.coin_Fly)
        {
            chibangPosLeft = mTransfrom.Find("chibangLeft").transform;
            chibangPosRight = mTransfrom.Find("chibangRight").transform;
            // iTween moves the coin to (creatPos.x + 1.5, 1) over one second. MoveForFlyCoin
            // leaves the position alone for the first 0.8 seconds while this tween runs.
            iTween.MoveTo(gameObject, new Vector2(creatPos.x + 1.5f, 1), 1);
            // The same target is stored as the base point that the bobbing offsets are added to.
            x_yidonghou = creatPos.x + 1.5f;
            y_yidonghou = 1;
        }
        if (coinType == CoinType.coin_Fly)
        {
            // Only these four sprite names play the spawn sound; a flying coin with any other
            // sprite spawns silently.
            switch (render.sprite.name)
            {
                case "jinbi_kong":
                case "yinbi_kong":
                case "tongbi_kong":
                case "moneny":
                    // This sound is gated by whether the shared AudioSource is enabled, while the
                    // eat sound is gated by UIValue.IsUseMusic.
                    if (GameUIManager._instance.audios.enabled)
                    {
                        GameUIManager._instance.audios.PlayOneShot(SoundManager.GetInstance().Clips[15]);
                    }
                    break;
                default:
                    break;
            }
        }
        // Plain coins start being pulled earlier, once x is below 3; every other type waits until
        // x is below 1.
        if (coinType == CoinType.coin)
        {
            eatDistance = 3;
        }
        else
        {
            eatDistance = 1;
        }
       
    }

    /// <summary>
    /// Steps run in a fixed order each frame: pull toward the player, flying-coin motion,
    /// off-screen removal, then Change. Unity carries out Destroy only after the current frame's
    /// updates, so Change still runs in the frame an item is removed.
    /// </summary>
    void Update()
    {
        //变更金币为需要去吃的
        if (transform.position.x < eatDistance && transform.position.x > -6)
        {
            //如果使用道具磁铁:梨园的伏羲
            if (values.IsUseCitie && GameManager.GetInstance().IsLiving)
            {
                // The magnet pulls every type except coin_Fly, whose pull lives in MoveForFlyCoin.
                // Each frame the item covers a random 30–60% of the remaining distance to a point
                // 1 unit above the player, or 2.1 units while flying. Example: at 4 units away
                // with t = 0.5, the gap shrinks to 2, then 1, then 0.5, so the item arrives within
                // a few frames.
                switch (coinType)
                {
                    case CoinType.coin_Fly:
                        break;
                    default:
                        // The player object must be named "player(Clone)"; otherwise
                        // GameObject.Find returns null and this line throws.
                        Vector2 tempPos = Vector2.Lerp(mTransfrom.position, GameManager.GetInstance().IsFly ? GameObject.Find("player(Clone)").transform.position + new Vector3(0, 2.1f, 0) : GameObject.Find("player(Clone)").transform.position + new Vector3(0, 1f, 0), Random.Range(0.3f, 0.6f));
                        mTransfrom.position = tempPos;
                        break;
                }

            }
            else if (GameFriends.bool_ZDxishouDaoju)//自动吸收道具
            {
                // Auto-absorb moves an item only when its coinType is coin and its object name is
                // one of these clone names. When the magnet is also active, the magnet branch
                // above takes precedence.
                switch (coinType)
                {
                    case CoinType.coin:
                        switch (name)
                        {
                            case "biandajiaonang(Clone)":
                            case "citie(Clone)":
                            case "huaxiangyi(Clone)":
                            case "shengmingyaoji(Clone)":
                            case "fuqiao(Clone)":
                            case "xiansuo(Clone)":
                                Vector2 tempPos2 = Vector2.Lerp(mTransfrom.position, GameManager.GetInstance().IsFly ? GameObject.Find("player(Clone)").transform.position + new Vector3(0, 2.1f, 0) : GameObject.Find("player(Clone)").transform.position + new Vector3(0, 1f, 0), Random.Range(0.3f, 0.6f));
                                mTransfrom.position = tempPos2;
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;

                }
            }
        }

        //飞行金币
        MoveForFlyCoin();
        // Any item past x = -10 is removed, whatever its type or state.
        if (transform.position.x < -10)
        {
            DestoryThis();
        }
        Change();
    }

    /*用于金币的转换*/
    private void Change()
    {
        //判断闺蜜情况
        if(GameManager.GetInstance().GetUseFriendName1 == 4 || GameManager.GetInstance().GetUseFriendName2 == 4 || GameManager.GetInstance().GetUseFriendName3 == 4)
        {
            //判断大概出现的位置，在此范围内的金币才可以进行转变
            if (transform.position.x > 0 && transform.position.x < 2)
            {
                //当金币种类为金币的时候才能添加
                switch (coinType)
                {
                    // With friend id 4 in any of the three slots, a plain coin whose x is between
                    // 0 and 2 and whose sprite is one of these two names may turn into the
                    // matching golden prefab.
                    case CoinType.coin:
                        switch (render.sprite.name)
                        {
                            case "fensetangguo":
                                // Random.Range with int arguments excludes its maximum, so the
                                // roll is 1..100, and the comparison is strict. With
                                // FriendSkill(4) = 30, rolls 1..29 succeed, which is 29% per
                                // frame. The roll repeats every frame the item stays in the
                                // window, so the overall chance of conversion exceeds a single
                                // roll.
                                float tempFriend4Change = Random.Range(1, 101);
                                if(tempFriend4Change < UIValue.GetInstance().FriendSkill(4))
                                {
                                    // The original is queued for destruction. A replacement prefab
                                    // and a change effect are spawned at the same position and
                                    // parented under the same parent; the effect is removed after
                                    // 0.5 s.
                                    DestoryThis();
                                    GameFriends.bool_friendChangeLiaoli = true;
                                    GameObject tempGo = Instantiate(GameManager.GetInstance().JinSeTangGuo, transform.position, Quaternion.identity);
                                    tempGo.transform.parent = gameObject.transform.parent;
                                    GameObject tempTx = Instantiate(GameManager.GetInstance().FriendTxChange, transform.position, Quaternion.identity);
                                    tempTx.transform.parent = gameObject.transform.parent;
                                    Destroy(tempTx, 0.5f);
                                }
                                
                                break;
                            // Same roll as above for this sprite, but it spawns JinSeBox instead.
                            case "彩色礼盒":
                                float tempFriend4Change2 = Random.Range(1, 101);
                                if (tempFriend4Change2 < UIValue.GetInstance().FriendSkill(4))
                                {
                                    DestoryThis();
                                    GameFriends.bool_friendChangeLiaoli = true;
                                    GameObject tempGo = Instantiate(GameManager.GetInstance().JinSeBox, transform.position, Quaternion.identity);
                                    tempGo.transform.parent = gameObject.transform.parent;
                                    GameObject tempTx = Instantiate(GameManager.GetInstance().FriendTxChange, transform.position, Quaternion.identity);
                                    tempTx.transform.parent = gameObject.transform.parent;
                                    Destroy(tempTx, 0.5f);
                                }
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        //判断闺蜜情况
        if (GameManager.GetInstance().GetUseFriendName1 == 5 || GameManager.GetInstance().GetUseFriendName2 == 5 || GameManager.GetInstance().GetUseFriendName3 == 5)
        {
            //判断大概出现的位置，在此范围内的金币才可以进行转变
            if (transform.position.x > -6 && transform.position.x < 1)
            {
                //当金币种类为飞行金币的时候才能添加
                switch (coinType)
                {
                    // With friend id 5 equipped, a flying coin whose x is between -6 and 1 may
                    // turn into propManager.GetFlyCoin[3].
                    case CoinType.coin_Fly:
                        if(render.sprite.name == "moneny")
                        {
                            // This return leaves Change entirely, so the friend-10 check below is
                            // also skipped. That check only converts coinType coin, so skipping it
                            // changes nothing for this flying coin.
                            return;
                        }
                        // Same 1..100 strict roll, here against FriendSkill(5), repeated every
                        // frame the coin is in the window.
                        float tempFriend5Change = Random.Range(1, 101);
                        if (tempFriend5Change < UIValue.GetInstance().FriendSkill(5))
                        {
                            DestoryThis();
                            GameFriends.bool_friendChangeFeiPiao = true;
                            GameObject tempGo = Instantiate(propManager.GetFlyCoin[3], transform.position, Quaternion.identity);
                            tempGo.transform.parent = gameObject.transform.parent;
                            GameObject tempTx = Instantiate(GameManager.GetInstance().FriendTxChange, transform.position, Quaternion.identity);
                            tempTx.transform.parent = gameObject.transform.parent;
                            Destroy(tempTx, 0.5f);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        //判断闺蜜情况
        if (GameManager.GetInstance().GetUseFriendName1 == 10 || GameManager.GetInstance().GetUseFriendName2 == 10 || GameManager.GetInstance().GetUseFriendName3 == 10)
        {
            //如果有这个能力出发
            if (GameFriends.bool_changeFantuan)
            {
                //判断大概出现的位置，在此范围内的金币才可以进行转变
                if (transform.position.x > -6 && transform.position.x < 6)
                {
                    // With friend id 10 equipped and GameFriends.bool_changeFantuan set, any plain
                    // coin whose sprite is one of these six names and whose x is between -6 and 6
                    // turns into FanTuan at once, with no chance roll.
                    switch (coinType)
                    {
                        case CoinType.coin:
                            switch (render.sprite.name)
                            {
                                case "jinbi":
                                case "jinbi_kong":
                                case "yinbi":
                                case "yinbi_kong":
                                case "tongbi":
                                case "tongbi_kong":
                                    DestoryThis();
                                    GameObject tempGo = Instantiate(GameManager.GetInstance().FanTuan, transform.position, Quaternion.identity);
                                    tempGo.transform.parent = gameObject.transform.parent;
                                    GameObject tempTx = Instantiate(GameManager.GetInstance().FriendTxChange, transform.position, Quaternion.identity);
                                    tempTx.transform.parent = gameObject.transform.parent;
                                    Destroy(tempTx, 0.5f);
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }



    void OnTriggerEnter2D(Collider2D coll)
    {
        // Only colliders tagged "PlayerEat" collect items. Later cases reach the Player component
        // through coll.transform.parent, so that collider must be a child of the Player object.
        if (coll.gameObject.CompareTag("PlayerEat"))//吃东西，鸟吃
        {            
            //音乐
            if (UIValue.GetInstance().IsUseMusic)
            {
                // Clip 11 plays for every item type, gated by UIValue.IsUseMusic.
                GameUIManager._instance.audios.PlayOneShot(SoundManager.GetInstance().Clips[11]);
            }
            //判断种类
            switch (coinType)
            {
                case CoinType.coin:
                    // linSHiAllScore always gets coin_jinScore scaled by the bonus, whatever the
                    // sprite; AllScore below gets the sprite's own score. A sprite name missing
                    // from the switch adds only to linSHiAllScore and leaves the item visible,
                    // with its collider still enabled.
                    GameManager.GetInstance().linSHiAllScore += GameManager.GetInstance().coin_jinScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                    switch (render.sprite.name)
                    {
                        case "jinbi":
                            // CreatTx counts the item in EatCoin, hides it, and destroys it two
                            // seconds later.
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().coin_jinScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "jinbi_kong":
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().coin_jinKongScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "yinbi":
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().coin_yinScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "yinbi_kong":
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().coin_yinKongScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "tongbi":
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().coin_tongScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "tongbi_kong":
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().coin_tongKongScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "fantuan":
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "mianbao":
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            // The "mianbao" sprite also increments MianBaoNum.
                            GameManager.GetInstance().MianBaoNum++;
                            break;
                        case "jinsetangguo":
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            // These four sprites increment LiaoLiNum only when eaten as coinType
                            // coin; the same sprite names under coin_Invariable do not.
                            GameManager.GetInstance().LiaoLiNum += 1;
                            break;
                        case "fensetangguo":
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            GameManager.GetInstance().LiaoLiNum += 1;
                            break;
                        case "彩色礼盒":
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            GameManager.GetInstance().LiaoLiNum += 1;
                            break;
                        case "黄金礼盒":
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            GameManager.GetInstance().LiaoLiNum += 1;
                            break;

                    }
                    break;

                case CoinType.coin_Fly:
                    // Flying coins add FlyCoinAdd() to the multiplier and cast the product to int,
                    // dropping any fraction. For example, a score of 10 with a multiplier of 1.25
                    // adds 12.
                    GameManager.GetInstance().linSHiAllScore += (int)(GameManager.GetInstance().coin_jinScore * (1 + UIValue.GetInstance().AllScoreAdd / 100 + UIValue.GetInstance().FlyCoinAdd()));
                    switch (render.sprite.name)
                    {
                        case "jinbi_kong":
                            // CreatTxFlyCoin destroys the coin at once, with no EatCoin count and
                            // no effect.
                            CreatTxFlyCoin();
                            GameManager.GetInstance().AllScore += (int)(GameManager.GetInstance().coin_jinScore * (1 + UIValue.GetInstance().AllScoreAdd / 100 + UIValue.GetInstance().FlyCoinAdd()));
                            break;
                        case "yinbi_kong":
                            CreatTxFlyCoin();
                            GameManager.GetInstance().AllScore += (int)(GameManager.GetInstance().coin_yinScore * (1 + UIValue.GetInstance().AllScoreAdd / 100 + UIValue.GetInstance().FlyCoinAdd()));
                            break;
                        case "tongbi_kong":
                            CreatTxFlyCoin();
                            GameManager.GetInstance().AllScore += (int)(GameManager.GetInstance().coin_tongScore * (1 + UIValue.GetInstance().AllScoreAdd / 100 + UIValue.GetInstance().FlyCoinAdd()));
                            break;
                        case "moneny":
                            CreatTxFlyCoin();
                            // "moneny" pays coin_tongScore, the same as "tongbi_kong".
                            GameManager.GetInstance().AllScore += (int)(GameManager.GetInstance().coin_tongScore * (1 + UIValue.GetInstance().AllScoreAdd / 100 + UIValue.GetInstance().FlyCoinAdd()));
                            break;
                    }
                    break;
                case CoinType.coin_Invariable:
                    // Every coin_Invariable sprite pays shuiGuoScore; the cases differ only in
                    // which effect method runs.
                    GameManager.GetInstance().linSHiAllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                    switch (render.sprite.name)
                    {
                        case "boluo":
                            // CreatTxForShuiguo hides the item without counting EatCoin. It also
                            // switches off an "effect1" child, which these prefabs must contain.
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "caomie":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "li":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "pingguo":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "taozi":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "lizhi":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "xiangjiao":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "fantuan":
                            // These four sprites use CreatTx instead, so they count toward EatCoin
                            // even as coin_Invariable.
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "mianbao":
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "jinsetangguo":
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "fensetangguo":
                            CreatTx();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile1":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile2":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile3":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile4":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile5":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile6":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile7":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile8":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile9":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile10":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile11":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile12":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile13":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile14":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile15":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile16":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile17":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile18":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile19":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile20":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile21":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile22":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile23":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile24":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile25":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile26":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile27":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile28":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile29":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "smile30":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "cai1":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "cai2":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "cai3":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "cai4":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "food1":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "food2":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "food3":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "food4":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "food5":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "food6":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "food7":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "food8":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "food9":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "lingdang":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                        case "putao":
                            CreatTxForShuiguo();
                            GameManager.GetInstance().AllScore += GameManager.GetInstance().shuiGuoScore * (1 + UIValue.GetInstance().AllScoreAdd / 100);
                            break;
                    }
                    break;


                case CoinType.qita:
                    // Props are told apart by object name, so their instances must keep the
                    // "(Clone)" suffix that Instantiate appends.
                    switch (name)
                    {
                        case "biandajiaonang(Clone)":
                            // Destroy is deferred to the end of the frame, so the rest of this
                            // case still runs after the call. While the player is flying, the
                            // pickup is consumed with no effect.
                            DestoryThis();
                            if (GameManager.GetInstance().IsFly)
                            {
                                return;
                            }
                            // With this PlayerID and JueSe3Lv at 5 or above, the item also
                            // restores one HP when HP is above 0 and below the cap. The heal
                            // effect plays even when no HP was added.
                            if(GameManager.GetInstance().PlayerID == "宁宁" && UIValue.GetInstance().JueSe3Lv>= 5)
                            {
                                if(GameManager.GetInstance().NowHp>0 && GameManager.GetInstance().NowHp< values.GetHpCount())
                                {
                                    GameManager.GetInstance().NowHp++;
                                }
                                coll.transform.parent.GetComponent<Player>().AddHpTX();
                            }
                            values.IsChangBig = true;
                            break;
                        case "citie(Clone)":
                            // Turns on the magnet that Update and MoveForFlyCoin check; no code in
                            // this class turns it off.
                            values.IsUseCitie = true;
                            DestoryThis();
                            break;
                        case "huaxiangyi(Clone)":
                            //当生命大于0的时候才添加
                            if (GameManager.GetInstance().NowHp > 0)
                            {
                                // Flying starts only while HP is above 0, but the pickup is
                                // consumed either way.
                                GameManager.GetInstance().IsFly = true;
                                coll.transform.parent.GetComponent<Player>().EatFlyTX();
                            }
                            DestoryThis();
                            break;
                        case "shengmingyaoji(Clone)":
                            // HP rises by one only when it is above 0 and below
                            // values.GetHpCount(); at the cap the potion is used up without
                            // effect.
                            if (GameManager.GetInstance().NowHp > 0 && GameManager.GetInstance().NowHp < values.GetHpCount())
                            {
                                GameManager.GetInstance().NowHp++;
                                coll.transform.parent.GetComponent<Player>().AddHpTX();
                            }
                            DestoryThis();
                            break;
                        case "fuqiao(Clone)":
                            // Resets the static Obstacle.time_fuqiao timer to 0 before setting
                            // IsShowFuqiao.
                            Obstacle.time_fuqiao = 0;
                            GameManager.GetInstance().IsShowFuqiao = true;
                            DestoryThis();
                            break;
                        case "xiansuo(Clone)":
                            GameManager.GetInstance().XianSuoNum++;
                            DestoryThis();
                            break;
                    }
                    break;


            }

        }
    }



    //飞行金币更新函数
    void MoveForFlyCoin()
    {
        //为层父物体加动画
        if (coinType == CoinType.coin_Fly)
        {
            // The wing flap is frame-based. The left angle steps 8 degrees per frame from 0 up to
            // 40 (five frames), then down to -16, the first value at or below -10, then back up.
            // After the first swing it oscillates between -16 and 40, and flap speed follows the
            // frame rate.
            if (!isAddjiaodu)
            {
                chibang_jiaodu2 -= 8;
                chibang_jiaodu += 8;
                if (chibang_jiaodu >= 40)
                {
                    isAddjiaodu = true;
                }
            }
            else
            {
                chibang_jiaodu2 += 8;
                chibang_jiaodu -= 8;
                if (chibang_jiaodu <= -10)
                {
                    isAddjiaodu = false;
                }
            }
            // eulerAngles sets world rotation, so the wings ignore any rotation of the coin
            // itself.
            chibangPosLeft.eulerAngles = new Vector3(0, 0, chibang_jiaodu);
            chibangPosRight.eulerAngles = new Vector3(0, 0, chibang_jiaodu2);

            flyTime += Time.deltaTime;
            // For the first 0.8 seconds only the wings animate; position is left to the iTween
            // move from Start.
            if (flyTime < 0.8f)
            {
                return;
            }
            //如果使用道具磁铁:梨园的伏羲
            if (GameManager.GetInstance().IsFinishTask1 || values.IsUseCitie)
            {
                if (GameManager.GetInstance().IsLiving)
                {
                    Vector2 tempPos = Vector2.Lerp(mTransfrom.position, GameManager.GetInstance().IsFly ? GameObject.Find("player(Clone)").transform.position + new Vector3(0, 2.1f, 0) : GameObject.Find("player(Clone)").transform.position + new Vector3(0, 1f, 0), Random.Range(0.2f, 0.8f));
                    mTransfrom.position = tempPos;
                    return;
                }
            }
            // The bobbing cycle follows flyTime2: from 0 to 1 s, y falls by y_speed each frame;
            // from 1.05 to 2.05 s it rises; the short gaps hold still; and past 2.1 s the cycle
            // restarts. At 60 fps with y_speed 0.05, the coin drops about 3 units and climbs back
            // about as far.
            flyTime2 += Time.deltaTime;
            // x keeps drifting left by x_speed every frame, independent of the bob phase.
            x -= x_speed;
            if (flyTime2 <= 1f)
            {
                y -= y_speed;
            }
            else if (flyTime2 > 1.05f && flyTime2 <= 2.05f)
            {
                y += y_speed;
            }
            else if (flyTime2 > 2.1f)
            {
                flyTime2 = 0;
            }
            // The offsets keep accumulating while the player is not living, so when IsLiving turns
            // true again the coin jumps to wherever those offsets have reached.
            if (GameManager.GetInstance().IsLiving)
            {
                mTransfrom.position = new Vector2(x_yidonghou + x, y_yidonghou + y);
            }
        }
    }



    void CreatTx()
    {
        // Only this effect path increments EatCoin; the fruit and flying-coin paths do not.
        GameManager.GetInstance().EatCoin++;
        // Hiding the sprite and disabling the collider prevent a second pickup while the object
        // stays alive to show the effect.
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        gameObject.GetComponent<Collider2D>().enabled = false;
        if (values.IsUseCitie)
        {
            // Random.Range(1, 10) returns 1..9, so under the magnet the effect shows for about one
            // pickup in nine; without the magnet it shows every time.
            if (Random.Range(1, 10) <= 1)
            {
                effectObj.SetActive(true);
            }
        }
        else
        {
            effectObj.SetActive(true);
        }
        // Xiaohui destroys the object after two seconds, keeping the effect child on screen until
        // then.
        StartCoroutine(Xiaohui());
    }

    void CreatTxForShuiguo()
    {
        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        gameObject.GetComponent<Collider2D>().enabled = false;
        // If the "effect1" child is missing, Find returns null and this line throws.
        mTransfrom.Find("effect1").gameObject.SetActive(false);
        if (values.IsUseCitie)
        {
            if (Random.Range(1, 10) <= 1)
            {
                effectObj.SetActive(true);
            }
        }
        else
        {
            effectObj.SetActive(true);
        }
        StartCoroutine(Xiaohui());
    }

    void CreatTxFlyCoin()
    {
        // Flying coins skip the hide-then-wait sequence and are destroyed at the end of the frame.
        DestoryThis();
    }

    IEnumerator Xiaohui()
    {
        // WaitForSeconds runs on scaled time, so a timeScale of 0 also postpones the destroy.
        yield return new WaitForSeconds(2);
        DestoryThis();
    }

    void DestoryThis()
    {
        Destroy(gameObject);
    }

    //用于金币改变时所拼接图片的方法
    void UseForChangeCoin()
    {
        /*Sprite.Create(Texture2D texture, Rect rect, Vector2 pivot)
         * 参数一：Texture2D texture图片本身
         * 返回的是一个Sprite对象
         * 参数二：Rect rect用于决定图片位置和大小的矩形
         * 参数三：pivot锚点位置哪里做
         */
        coin_Change = Sprite.Create(coin1, new Rect(0, 0, coin1.width, coin1.height), new Vector2(0.5f, 0.5f));
        // The new sprite spans the whole coin1 texture with a centre pivot and uses
        // Sprite.Create's default pixels-per-unit, so its on-screen size can differ from the
        // sprite it replaces.
        render.sprite = coin_Change;
    }
}
