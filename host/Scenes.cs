// The host's part of the engine (Unity's player): it builds the objects that the unwritten scenes
// "UI", "Loading" and "Game" and the unwritten prefabs held and that no code creates - the project
// scripts where the scenes had them, the inspector values the code reads and never sets, initial
// active states, tags, colliders and positions - and says what kind of asset each Resources path is.
// Everything else is left to the stand-ins (Transform.Find and GetComponent fill in the rest).
using System;
using System.IO;
using Spine.Unity;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Boot passes Build and Asset to the engine as its scene builder and asset loader. Every object
/// here is then reached through Put (by path from a scene root) or Child (by name under a parent),
/// so the scene hierarchies are defined by the path strings in this class.
/// </summary>
public static class Scenes
{
    // ---------- start ----------

    // A fresh engine with the save in saveDir, at scene "UI".
    public static void Boot(string saveDir, int seed)
    {
        // Reset runs first so that the seed, save folder and both hooks set below apply to a fresh
        // engine. LoadFirstScene is called last, once the hooks it may use are in place.
        Engine.Reset();
        Engine.Seed(seed);
        // GetFullPath makes a relative --save folder absolute, resolved against the current
        // working directory.
        Engine.DataPath = Path.GetFullPath(saveDir);
        Engine.SceneBuilder = Build;
        Engine.AssetLoader = Asset;
        Engine.LoadFirstScene("UI");
    }

    /// <summary>
    /// A scene name other than these three builds nothing of its own. Every scene, known or not,
    /// still gets a root named SbyPort that carries an SbyPort script.
    /// </summary>
    static void Build(string scene)
    {
        if (scene == "UI") BuildUI();
        else if (scene == "Loading") BuildLoading();
        else if (scene == "Game") BuildGame();
        Put("SbyPort", typeof(SbyPort));
    }

    // ---------- scene "UI" ----------

    // Panels under UI Root, inactive until the code shows them, with the script each carries.
    static readonly (string path, Type script)[] uiPanels =
    {
        ("PanelLogo", null), ("PanelStartAnim", typeof(StratUIAnim)), ("PanelStart", null),
        ("PanelGongNeng", typeof(GongNeng)), ("PanelVip", typeof(VIP)), ("PanelChouJiang", typeof(LuckyMenu)),
        ("PanelQiandao", typeof(QianDaoMenu)), ("PanelFriends", typeof(FriendsMenu)),
        ("PanelFriendMessage", typeof(FriendMessage)), ("PanelTuJian", null), ("PanelHuoDe", typeof(ShowJiangLiMenu)),
        ("PanelStore", typeof(StoreMenu)), ("PanelRenWu", typeof(TaskMenu)), ("PanelChengjiu", null),
        ("PanelJueSe", typeof(JueSeMenu)), ("PanelLiBao", typeof(LiBaoMenu)), ("PanelErCi", null),
        ("PanelLvMessageAndSet", typeof(LvMessageMenu)), ("Panel_XuanGuan", typeof(XuanGuanMenu)), ("PanelTiShi", null),
        ("PanelLevelMessage", typeof(LevelMessage)), ("PanelLVUp", typeof(LvUp)),
        ("Panel_ZhanQianZhunBei", typeof(ZhunBenMenu)), ("Panel_wuJin", typeof(WuJinMenu)), ("PanelSkill", typeof(SkillMenu)),
        ("PanelWinOrLost", typeof(WinLoseMenu)), ("Panel_XuanGuanDuiHua", typeof(NPCTalk)), ("PanelTiShiSuccessBuy", null),
    };

    // Companion cards in FriendType / TuJian.FriendType order.
    static readonly string[] friendNames =
    {
        "xiaoPang", "xiaoYong", "xiaoZhi", "xiaoJing", "xiaoChuang", "jiangMengXue", "heJunDao", "liBin", "huangJing",
        "zhangBiao", "xiaoMei", "xiaoYan", "WangKeYe", "liYong", "xiaoYuan", "xiaolan", "huaMoSi", "jingZhang", "xiaoTian",
    };

    // Level-select pages and the chapter of levels each page's buttons open.
    static readonly (string page, XuanGuanItem.LevelType levels)[] xuanGuanPages =
    {
        ("gaoShan", XuanGuanItem.LevelType.GaoShan), ("dongKu", XuanGuanItem.LevelType.DongKu),
        ("luanShiGang", XuanGuanItem.LevelType.MiLin), ("gumu", XuanGuanItem.LevelType.LuanShiGang),
        ("miLin", XuanGuanItem.LevelType.GuMu),
    };

    static void BuildUI()
    {
        // the cursor's UISelect wakes first: it loads the saved values that UIManager.Awake reads
        GameObject select = Put("UI Root/PanelSelect/select", typeof(UISelect));
        Put("UI Root", typeof(UIManager));
        // The cursor gets a 10 by 10 trigger and a kinematic body. Unity's 2D physics reports
        // trigger contacts only when at least one of the two colliders has a Rigidbody2D, and the
        // cards and rows built below carry trigger boxes but no body.
        Box(select, 10, 10, true);
        Body(select, true);
        Put("UI Root/Panelceshi/Label");
        Put("UI Root/Camera").AddComponent<Camera>();
        // Put skips a null script, so the panels marked null in uiPanels get none.
        // SetActive(false) switches off only the panel itself, so children that later Put calls
        // add under it show once the code activates the panel.
        foreach (var p in uiPanels) Put("UI Root/" + p.path, p.script).SetActive(false);

        // start screen: its clips' events (EndOfStartAnim after "anim", EndOfPlayerAnim after "player")
        foreach (string child in new[] { "StartBg", "StartBg/title", "StartBg/blackBgtiao" })
            Put("UI Root/PanelStartAnim/" + child).SetActive(false);
        // A Put with no scripts only fetches the panel, so GetComponent finds the StratUIAnim that
        // the panels loop added.
        var startAnim = Put("UI Root/PanelStartAnim").GetComponent<StratUIAnim>();
        // Each AnimEvent counts only while its object is active. The anim child starts counting
        // when PanelStartAnim is shown and fires after 3 seconds. The player child sits under
        // StartBg, which starts inactive, so its 1-second count begins only once StartBg is shown.
        AnimEvent.On(Put("UI Root/PanelStartAnim/anim"), startAnim, "EndOfStartAnim", 3f);
        AnimEvent.On(Put("UI Root/PanelStartAnim/StartBg/player"), startAnim, "EndOfPlayerAnim", 1f);
        // the title's letters, hidden (scale 0) until the reveal scales each to 1
        foreach (string letter in new[] { "zhi", "lv", "tu", "tan", "an", "ji" })
        {
            // Each letter's sprite name is its child's own name. Program.Print skips objects whose
            // x scale is 0, so no letter is listed until it has been scaled up.
            var zi = Put("UI Root/PanelStartAnim/StartBg/title/" + letter);
            zi.AddComponent<UISprite>().spriteName = letter;
            zi.transform.localScale = Vector3.zero;
        }

        // companions list: cards 280 apart in a band above the other lists; the cursor picks the card under it
        Put("UI Root/PanelFriends/midBar").transform.localPosition = new Vector3(0, 1000, 0);
        // The slots sit at x -420, -140, 140 and 420, at the same y as the Grid at (-420, 62).
        // Card i lies at local x 280·i in the Grid, which is -420 + 280·i in midBar, so while the
        // grid is unscrolled slot k lines up with card k.
        for (int k = 0; k < 4; k++)
            Put("UI Root/PanelFriends/midBar/Scroll View/btn_" + (k + 1)).transform.localPosition = new Vector3(-420 + 280 * k, 62, 0);
        Put("UI Root/PanelFriends/midBar/Scroll View/Grid").transform.localPosition = new Vector3(-420, 62, 0);
        // Card i gets enum value i for both Friends and TuJian, so friendNames must stay in enum
        // order. A cast past the last defined value does not throw in C#; it just gives an unnamed
        // enum value.
        for (int i = 0; i < friendNames.Length; i++)
        {
            var card = Put("UI Root/PanelFriends/midBar/Scroll View/Grid/friend_" + friendNames[i], typeof(Friends));
            card.GetComponent<Friends>().friendType = (Friends.FriendType)i;
            card.transform.localPosition = new Vector3(280 * i, 0, 0);
            // The 200-wide boxes are narrower than the 280 spacing, which leaves an 80-unit gap
            // between neighbouring cards.
            Box(card, 200, 200, true);
            Put("UI Root/PanelTuJian/TextureBg/Scroll View/Grid/friend_" + friendNames[i], typeof(TuJian))
                .GetComponent<TuJian>().friendType = (TuJian.FriendType)i;
        }
        Put("UI Root/PanelTuJian/TextureBg/Scroll View/Grid").transform.localPosition = new Vector3(-70, -20, 0);

        // daily tasks: a column at x -800, rows 120 apart
        for (int k = 0; k < 3; k++) Put("UI Root/PanelRenWu/btn_day" + (k + 1)).transform.localPosition = new Vector3(-800, 180 - 120 * k, 0);
        // Scroll View x -800 plus Grid y 180 plus row y -120(n-1) puts row n at (-800, 180 -
        // 120(n-1)) in PanelRenWu. Rows 1 to 3 therefore coincide with btn_day1 to btn_day3, and
        // rows 4 and 5 lie below the slots.
        Put("UI Root/PanelRenWu/Scroll View").transform.localPosition = new Vector3(-800, 0, 0);
        Put("UI Root/PanelRenWu/Scroll View/Grid").transform.localPosition = new Vector3(0, 180, 0);
        for (int n = 1; n <= 5; n++)
        {
            var row = Put("UI Root/PanelRenWu/Scroll View/Grid/taskSpriteBg" + n, typeof(TaskItem));
            // Row n gets TaskType n-1, so the five rows cover the first five TaskType values.
            row.GetComponent<TaskItem>().taskType = (TaskItem.TaskType)(n - 1);
            row.transform.localPosition = new Vector3(0, -120 * (n - 1), 0);
            // The 80-high boxes on rows 120 apart leave 40 units between neighbouring rows.
            Box(row, 400, 80, true);
        }

        // achievements: a column at x 800, rows 120 apart, the four cursor slots on four of them
        for (int k = 0; k < 4; k++) Put("UI Root/PanelChengjiu/btn_chengJiu" + (k + 1)).transform.localPosition = new Vector3(800, 180 - 120 * k, 0);
        Put("UI Root/PanelChengjiu/Scroll View").transform.localPosition = new Vector3(800, 0, 0);
        Put("UI Root/PanelChengjiu/Scroll View/Grid").transform.localPosition = new Vector3(0, 180, 0);
        // The same layout as the task rows, mirrored to x 800: rows 1 to 4 coincide with
        // btn_chengJiu1 to btn_chengJiu4. The 29 rows get ChengJiuType values 0 to 28.
        for (int n = 1; n <= 29; n++)
        {
            var row = Put("UI Root/PanelChengjiu/Scroll View/Grid/ChengJiuSpriteBg" + n, typeof(ChengJiuItem));
            row.GetComponent<ChengJiuItem>().chengJiuType = (ChengJiuItem.ChengJiuType)(n - 1);
            row.transform.localPosition = new Vector3(0, -120 * (n - 1), 0);
            Box(row, 400, 80, true);
        }

        Put("UI Root/PanelJueSe/rightBar/JueSeItem", typeof(JueSeItem));
        for (int i = 0; i < xuanGuanPages.Length; i++)
        {
            var page = Put("UI Root/Panel_XuanGuan/midBar/pos/TextureBg_" + xuanGuanPages[i].page, typeof(XuanGuanItem));
            // Each page's chapter comes from its pair in xuanGuanPages, not from the page's name,
            // so reordering that table moves chapters between pages.
            page.GetComponent<XuanGuanItem>().levelType = xuanGuanPages[i].levels;
            // Pages sit 1280 apart in x: page i is at x 1280·i.
            page.transform.localPosition = new Vector3(1280 * i, 0, 0);
        }

        // store: the two pages of the grid, as StoreMenu compares them
        Put("UI Root/PanelStore/downBar/Scroll View").transform.localPosition = new Vector3(-655, 0, 0);
        var grid = Put("UI Root/PanelStore/downBar/Scroll View/Grid").AddComponent<TweenPosition>();
        // from and to are set after AddComponent because adding a tween copies the current
        // position into both ends. The two ends are 1000 apart in x.
        grid.enabled = false;
        grid.from = new Vector3(-455, -9, 0);
        grid.to = new Vector3(-1455, -9, 0);
        // Panel_wuJin was already switched off in the panels loop. This keeps its reward list
        // hidden when the panel is later shown.
        Put("UI Root/Panel_wuJin/jiangLiLieBiao").SetActive(false);
    }

    // ---------- scene "Loading" ----------

    static void BuildLoading()
    {
        Put("UI Root/Camera").AddComponent<Camera>();
        Put("UI Root/Loading", typeof(Loading));
        // The loading bar starts empty. UIProgressBar clamps any later value into 0..1.
        Put("UI Root/Loading/slider").AddComponent<UISlider>().value = 0;
    }

    // ---------- scene "Game" ----------

    static void BuildGame()
    {
        var camera = Put("Main Camera");
        // MainCamera is the tag that Unity's Camera.main looks for. A z of -10 puts the camera in
        // front of the 2D scene at z 0.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        // All four data scripts share one GameValue object, so a GetComponent on that object
        // reaches any of them.
        Put("Main Camera/GameValue", typeof(Value), typeof(PropManager), typeof(ObstacleValue), typeof(ReadRandData));
        // the floor the player stands on until the run starts (Player turns it off then)
        var floor = Put("Main Camera/startWait");
        floor.tag = "Land";
        // As a child of the camera at z -10, a local z of 10 places the floor at world z 0, and
        // the floor moves with the camera. The solid 6.5 by 3.5 box tagged Land is what the player
        // lands on.
        floor.transform.localPosition = new Vector3(-6.25f, -2.75f, 10);
        Box(floor, 6.5f, 3.5f, false);

        Put("GameController", typeof(GameController));
        Put("GameSceneManager", typeof(GameSceneManager));
        Put("GameSceneManager/BackGround", typeof(RoundManager));
        // Both background layers get speed 1.
        Put("GameSceneManager/BackGround/bg0", typeof(BgMove)).GetComponent<BgMove>().speed = 1;
        Put("GameSceneManager/BackGround/bg1", typeof(BgMove)).GetComponent<BgMove>().speed = 1;
        Put("GameSceneManager/PlayAnim").SetActive(false);

        Put("UI Root", typeof(GameUIManager), typeof(TiShiMenu));
        Put("UI Root/Camera").AddComponent<Camera>();
        Put("UI Root/Panel_select/select", typeof(GameSelect));
        Put("UI Root/Panel_Game", typeof(GameFriends));
        // Five hp sprites, hp1 to hp5, all named "hp".
        for (int n = 1; n <= 5; n++) Put("UI Root/Panel_Game/topBarLeft/hp" + n).AddComponent<UISprite>().spriteName = "hp";
        // endless sky banners, shown by TiShiMenu
        foreach (string banner in new[] { "ok", "jiangli" })
        {
            var sprite = Put("UI Root/elseTishi/" + banner).AddComponent<UISprite>();
            sprite.spriteName = banner;
            // The banners are hidden by disabling their sprites rather than their objects.
            // Program.Print lists a disabled sprite's object only if it has a child that shows
            // something.
            sprite.enabled = false;
        }
        // pause and revive panels: scaled in from 0 when shown, their buttons under the cursor
        var panel = Put("UI Root/Panel_Stop_fuhuo/BG");
        // The scale is set to 0 before the TweenScale is added. Adding a tween copies the current
        // scale into from, so from is zero, and with to set to one, playing the tween grows the
        // panel from 0 to 1 over 0.2 seconds. Scale 0 also keeps the whole pause and revive tree
        // out of Program.Print.
        panel.transform.localScale = Vector3.zero;
        var grow = panel.AddComponent<TweenScale>();
        grow.enabled = false;
        grow.to = Vector3.one;
        grow.duration = 0.2f;
        foreach (string button in new[] { "stop/btn_goon", "stop/btn_back", "stop/btn_restart", "fuhuo/btn_sure", "fuhuo/btn_close" })
            Put("UI Root/Panel_Stop_fuhuo/BG/" + button).AddComponent<UISprite>().spriteName = button.Substring(button.IndexOf('/') + 1);
        Put("UI Root/Panel_Stop_fuhuo/BG/stop").SetActive(false);
        Put("UI Root/Panel_Stop_fuhuo/BG/fuhuo").SetActive(false);
    }

    // ---------- prefabs and assets, by rules on the path ----------

    static Object Asset(string path)
    {
        // name is the last path segment: "Perfabs/zhangai/box" gives "box".
        string name = path.Substring(path.LastIndexOf('/') + 1);
        if (path.StartsWith("Music/")) return new AudioClip { name = name };
        if (path.StartsWith("Texture/")) return new Texture2D(64, 64) { name = name };
        if (path.StartsWith("SpineAnimation/")) return new SkeletonDataAsset { name = name };
        // This test runs before the general Perfabs rule, so the land backgrounds bg0 and bg1 come
        // back as materials rather than objects.
        if (path.StartsWith("Perfabs/land/") && (name == "bg0" || name == "bg1")) return new Material { name = name };
        // A path under none of these prefixes gives null.
        if (!path.StartsWith("Perfabs/")) return null;

        var go = new GameObject(name);
        // dir is the folder between "Perfabs/" (8 characters) and the name. For
        // "Perfabs/zhangai/box" the length is 19 - 9 - 3 = 7, which gives "zhangai". Deeper
        // folders keep their slash, as in "land/x", which is why land is matched with StartsWith.
        // The path needs at least one folder between "Perfabs/" and the name, or the length would
        // be negative.
        string dir = path.Substring(8, path.Length - 9 - name.Length);
        // player and LandGameObject are matched by name in any folder, before any folder rule. A
        // prefab that matches no rule comes back as a bare object with no scripts.
        if (name == "player") Player(go);
        else if (name == "LandGameObject") go.AddComponent<LandMove>();
        else if (dir.StartsWith("land")) Land(go, name);
        else if (dir == "zhangai") Zhangai(go, name);
        else if (dir == "boss") Boss(go, name);
        else if (dir == "daoju" && name == "JumpPoint") { go.tag = "JumpPoint"; Box(go, 0.5f, 2, true); }
        else if (dir == "coin" || dir == "coindongwu" || dir == "daoju") CoinPrefab(go, dir, name);
        return go;
    }

    static void Land(GameObject go, string name)
    {
        go.AddComponent<Land>();
        // Pieces named "end..." get the Land script but no tag and no collider.
        if (name.StartsWith("end")) return;
        go.tag = "Land";
        // "Small" pieces are thin 0.8 by 0.2 platforms. All other pieces are 0.8 by 3.5 blocks.
        if (name.Contains("Small")) Box(go, 0.8f, 0.2f, false);
        else Box(go, 0.8f, 3.5f, false);
    }

    // The player: body and eat box as Value.GetColliderPos sizes them, the attack box ahead of it.
    static void Player(GameObject go)
    {
        go.tag = "Player";
        // Collider sizes below are in the object's local units, so at scale 0.005 the 136 by 322
        // body box offset by 175 is 0.68 by 1.61 world units, centred 0.875 above the pivot.
        go.transform.localScale = new Vector3(0.005f, 0.005f, 0.005f);
        go.AddComponent<Player>();
        go.AddComponent<SkeletonAnimation>().AnimationName = "RUN";
        var body = Body(go, false);
        body.mass = 1.5f;
        body.gravityScale = 3;
        Box(go, 136, 322, false, 0, 175);
        var eat = Child(go, "colliderForEat");
        eat.tag = "PlayerEat";
        Box(eat, 136, 322, true, 0, 175);
        var attack = Child(go, "TX_Attack");
        attack.tag = "PlayerAttack";
        // The attack box spans local x 70 to 370, which is 0.35 to 1.85 world units in front along
        // +x. Both the box and its object start off.
        Box(attack, 300, 322, true, 220, 175).enabled = false;
        attack.SetActive(false);
        Child(go, "yz").AddComponent<Shadown>();
        foreach (string fx in new[] { "Tx", "TX_xinsui", "TX_hp", "TX_EatFly", "TX_citie" }) Child(go, fx).SetActive(false);
    }

    /// <summary>
    /// The type is chosen by prefab name. An unknown name gets an Obstacle with its type left as
    /// the script sets it, and only the hidden effect child.
    /// </summary>
    static void Zhangai(GameObject go, string name)
    {
        var ob = go.AddComponent<Obstacle>();
        switch (name)
        {
            case "guangzifuqiao":
                ob.obstacleType = ObstacleType.fuqiao;
                var bridge = Child(go, "fuqiao");
                bridge.tag = "Land";
                bridge.AddComponent<SpriteRenderer>().enabled = false;
                // The bridge's top stays tagged Land, but its sprite and collider start disabled.
                Box(bridge, 1, 0.2f, false).enabled = false;
                break;
            case "box":
                ob.obstacleType = ObstacleType.box;
                // These are 0.1-high strips 0.4 above and below the centre, at the top and bottom
                // edges of a box about 0.9 wide.
                Sensor(go, "upCollider", 0.9f, 0.1f, false, 0, 0.4f).tag = "upCollider";
                Sensor(go, "downCollider", 0.9f, 0.1f, false, 0, -0.4f).tag = "downCollider";
                break;
            case "mutong":
            case "luzhang":
            case "daluzhang":
                ob.obstacleType = name == "mutong" ? ObstacleType.mutong : name == "luzhang" ? ObstacleType.luzhang : ObstacleType.daluzhang;
                float w = name == "daluzhang" ? 0.8f : 0.6f;
                // The harm box is a w by w trigger. The solid top strip sits at w/2 + 0.02: for
                // mutong, w = 0.6 gives y 0.32, just above the harm box's top edge at 0.3.
                Sensor(go, "harmCollider", w, w, true, 0, 0).tag = "harmCollider";
                Sensor(go, "upCollider", w, 0.1f, false, 0, w / 2 + 0.02f).tag = "upCollider";
                break;
            case "tanhuang": ob.obstacleType = ObstacleType.tanhuang; Box(go, 0.8f, 0.3f, true, 0, 0.15f); break;
            case "flyBox": ob.obstacleType = ObstacleType.flybox; Box(go, 0.9f, 0.9f, false); break;
            case "dici":
                ob.obstacleType = ObstacleType.dici;
                Box(go, 0.8f, 0.4f, true, 0, 0.2f);
                // The sensor spans x -2 to -1 and y 0 to 2, a region ahead of the spikes on their
                // left.
                Sensor(go, "sensor", 1, 2, true, -1.5f, 1);
                break;
            case "dihuo": ob.obstacleType = ObstacleType.dihuo; Box(go, 0.8f, 0.6f, true, 0, 0.3f); break;
            case "ciqiu":
                ob.obstacleType = ObstacleType.ciqiu;
                Box(go, 0.8f, 0.8f, true);
                Sensor(go, "sensor", 1, 2, true, -1.5f, 0);
                break;
            case "denglong":
                ob.obstacleType = ObstacleType.denglong;
                Body(go, true);
                Box(go, 0.6f, 0.8f, false);
                // The lantern's 1 by 6 sensor spans x -4.5 to -3.5 and y -6 to 0, a column below
                // it and to its left.
                Sensor(go, "sensor", 1, 6, true, -4, -3);
                break;
            case "huoqiu": ob.obstacleType = ObstacleType.huoqiu; Body(go, false); Box(go, 0.6f, 0.6f, false); break;
            case "shuzhu_start":
            case "shuzhu":
            case "shuzhu_end":
                ob.obstacleType = ObstacleType.shuzhu;
                // All three column pieces are shuzhu obstacles, but only the end piece carries the
                // ShuZhu_end tag.
                if (name == "shuzhu_end") go.tag = "ShuZhu_end";
                // An offset of -1.35 on a 2.7-high box hangs the column from its pivot, spanning y
                // 0 down to -2.7.
                Box(go, 0.8f, 2.7f, false, 0, -1.35f);
                break;
            case "tiezhu": ob.obstacleType = ObstacleType.tiezhu; Box(go, 0.6f, 1.9f, true, 0, -0.95f); break;
            // The 1 by 1 trigger is centred 4.2 below the pivot.
            case "baichui": ob.obstacleType = ObstacleType.baichui; Box(go, 1, 1, true, 0, -4.2f); break;
        }
        Child(go, "effect").SetActive(false);
    }

    static void Boss(GameObject go, string name)
    {
        switch (name)
        {
            case "feidan":
            case "puke":
                // feidan and puke are Obstacle triggers rather than ZhaDan objects.
                go.AddComponent<Obstacle>().obstacleType = name == "feidan" ? ObstacleType.feidan : ObstacleType.puke;
                Box(go, 0.8f, 0.4f, true);
                break;
            case "zhadan":
            case "dingshiZhaDan":
                go.AddComponent<ZhaDan>();
                if (name == "zhadan") go.tag = "ZhaDan";
                Body(go, false);
                Box(go, 0.5f, 0.5f, false);
                // The timed bomb's extra trigger spans y -0.35 to 0.25, reaching 0.1 lower than
                // the solid box's -0.25 to 0.25.
                if (name == "dingshiZhaDan") Box(go, 0.5f, 0.6f, true, 0, -0.05f);
                break;
            case "dingshiZhaDanForLand": go.AddComponent<ZhaDanForLand>(); Body(go, true); Box(go, 0.4f, 0.4f, true); break;
            case "blackBoss":
                // stands on the course and falls away with it (BlackBoss removes itself below y -5)
                go.AddComponent<BlackBoss>();
                Child(go, "tx").SetActive(false);
                Body(go, false);
                // An offset of 1 on a 2-high box puts the pivot at the boss's feet, spanning y 0
                // to 2.
                Box(go, 1, 2, false, 0, 1);
                break;
            case "HpCount": go.AddComponent<HpCount>(); break;
            default:
                // Names in the boss folder that match no case and do not start with "boss_" get no
                // script at all.
                if (!name.StartsWith("boss_")) break;
                go.AddComponent<BossBase>();
                Body(go, true);
                Box(go, 1.5f, 2, true);
                break;
        }
    }

    // Coins, food and items: the sprite name that scoring reads, the coin type that picks the rule.
    static void CoinPrefab(GameObject go, string dir, string name)
    {
        var coin = go.AddComponent<Coin>();
        // The two gift boxes get fixed sprite names. Every other prefab starts with its own name
        // as its sprite name.
        string sprite = name == "caisebox" ? "彩色礼盒" : name == "huangjinbox" ? "黄金礼盒" : name;
        // The daoju folder is tested first, so everything in it is qita, whatever its name.
        if (dir == "daoju") coin.coinType = CoinType.qita;
        else if (name.StartsWith("flyCoin_"))
        {
            coin.coinType = CoinType.coin_Fly;
            // Substring(8) drops "flyCoin_": "flyCoin_jin" gives "jinbi_kong". "flyCoin_Moneny" is
            // the exception and gives "moneny".
            sprite = name == "flyCoin_Moneny" ? "moneny" : name.Substring(8) + "bi_kong";
            Child(go, "chibangLeft");
            Child(go, "chibangRight");
        }
        else if (dir == "coindongwu" || Array.IndexOf(fruits, name) >= 0)
        {
            coin.coinType = CoinType.coin_Invariable;
            Child(go, "effect1").SetActive(false);
        }
        else coin.coinType = CoinType.coin;
        // The 1 by 1 sprite exists only to carry the name that scoring reads.
        var picture = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
        picture.name = sprite;
        go.AddComponent<SpriteRenderer>().sprite = picture;
        Box(go, 0.4f, 0.4f, true);
        Child(go, "effect").SetActive(false);
    }

    /// <summary>
    /// These names are matched exactly, in any coin folder.
    /// </summary>
    static readonly string[] fruits = { "boluo", "caomie", "li", "pingguo", "taozi", "xiangjiao", "lizhi" };

    // ---------- helpers ----------

    // The object at a path from a scene root (made where missing), with the given scripts added.
    static GameObject Put(string path, params Type[] scripts)
    {
        // The text before the first slash names the root. A path with no slash returns the root
        // itself.
        int slash = path.IndexOf('/');
        string rootName = slash < 0 ? path : path.Substring(0, slash);
        GameObject root = null;
        // Roots are matched by name, first match wins. Put calls that share a root name therefore
        // reuse one object, and a new root is made only when none matches.
        foreach (var r in Engine.SceneRoots)
            if (r.name == rootName) { root = r; break; }
        if (root == null) root = new GameObject(rootName);
        GameObject go = slash < 0 ? root : root.transform.Find(path.Substring(slash + 1)).gameObject;
        foreach (var s in scripts)
            if (s != null) go.AddComponent(s);
        return go;
    }

    static GameObject Child(GameObject parent, string name)
    {
        // The name is resolved from parent, with none of Put's root search.
        return parent.transform.Find(name).gameObject;
    }

    static BoxCollider2D Box(GameObject go, float w, float h, bool trigger, float x = 0, float y = 0)
    {
        // Size and offset are in the object's local units and scale with its transform, which is
        // why the player's boxes are in the hundreds.
        var box = go.AddComponent<BoxCollider2D>();
        box.size = new Vector2(w, h);
        box.offset = new Vector2(x, y);
        box.isTrigger = trigger;
        return box;
    }

    static GameObject Sensor(GameObject parent, string name, float w, float h, bool trigger, float x, float y)
    {
        var go = Child(parent, name);
        // The returned object is the child, so callers can tag the sensor itself.
        go.AddComponent<ColliderForzhangai>();
        Box(go, w, h, trigger, x, y);
        return go;
    }

    static Rigidbody2D Body(GameObject go, bool kinematic)
    {
        var body = go.AddComponent<Rigidbody2D>();
        // A kinematic body is moved only by code. A dynamic one (false) falls under gravity and
        // collides.
        body.isKinematic = kinematic;
        return body;
    }
}

// Stand-in for an animation clip's event: calls a method of a script once its object has been
// active for the clip's length (again on each activation).
public class AnimEvent : MonoBehaviour
{
    MonoBehaviour target;
    string method;
    float length;
    float time;

    public static void On(GameObject go, MonoBehaviour target, string method, float length)
    {
        var e = go.AddComponent<AnimEvent>();
        e.target = target;
        e.method = method;
        e.length = length;
    }

    void OnEnable()
    {
        // Re-enabling resets the count, so the event fires again on each activation.
        time = 0;
    }

    void Update()
    {
        // A time of -1 marks the event as fired until the next OnEnable.
        if (time < 0) return;
        time += Time.deltaTime;
        // Time is summed from Time.deltaTime: with length 3 and 1/60-second frames, the event
        // fires on the frame the sum first reaches 3, about the 180th.
        if (time < length) return;
        time = -1;
        // Type.GetMethod(string) finds only public methods, so the target method must be public,
        // and Invoke passes it no arguments.
        target.GetType().GetMethod(method).Invoke(target, null);
    }
}
