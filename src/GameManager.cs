/*
 * Keeps one shared store of game state and assets that other code reads and writes through plain
 * get/set properties. The state covers scores, flags, distances, counters, mode and level numbers,
 * and prefab and material references. GetInstance builds the single instance on its first call and
 * returns that same object afterward, so every caller sees the same fields. The loader methods
 * fill the background materials and land prefab fields from the Resources folder, so one of them
 * must run before code reads those fields. Each loader overwrites what the previous one set. No
 * property validates or clamps its value, and no method here resets the fields.
 */
using UnityEngine;

/// <summary>
/// A plain class rather than a MonoBehaviour, so it is never attached to a GameObject. Its state
/// lives on the static reference and stays through scene loads. The class keeps the default public
/// constructor. Go through GetInstance, because an object built with new would hold its own
/// separate fields.
/// </summary>
public class GameManager
{
	/// <summary>
	/// A field of this type left unassigned holds the first member, Level, because its underlying
	/// value is 0.
	/// </summary>
	public enum GameType
	{
		Level,   	 // 关卡模式
		Level_Challenge,  //	挑战模式
		Endless_mod,  // 无尽模式(参考) 坦克大战
	}

    /// <summary>
    /// Stays null until GetInstance runs for the first time. After that it always points to the
    /// same object.
    /// </summary>
    private static GameManager _instance; //本类型唯一的静态引用
    /// <summary>
    /// Lazy creation: the first call sees null, builds the instance and stores it. Every later call
    /// skips the branch and returns the stored object. Two callers therefore always get the same
    /// fields back.
    /// </summary>
    public static GameManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = new GameManager();
        }
        return _instance;
    }

    /// <summary>
    /// Plain public fields, not properties, so any caller can change a point value at runtime. By
    /// default each of the six coin_* values is 1, shuiGuoScore is 2, zhangAiScore is 1 and
    /// bounsScore is 3.
    /// </summary>
    public int coin_jinKongScore = 1;//微信排行榜积分
    public int coin_jinScore = 1;
    public int coin_yinKongScore = 1;
    public int coin_yinScore = 1;
    public int coin_tongKongScore = 1;
    public int coin_tongScore = 1;
    public int shuiGuoScore = 2;
    public int zhangAiScore = 1;
    public int bounsScore = 3;
    /// <summary>
    /// A public field that starts as true, unlike most flags below, which are private fields behind
    /// properties.
    /// </summary>
    public bool isNoToSky = true;
    /// <summary>
    /// The setter accepts any int, including negative numbers. Callers do the counting and any
    /// resetting.
    /// </summary>
    private int skyNum = 0;      //天上撞到怪物次数
    public int SkyNum
    {
        get { return skyNum; }
        set { skyNum = value; }
    }
    /// <summary>
    /// Starts false. Only the caller decides when it flips.
    /// </summary>
    private bool isSky = false;
    public bool IsSky
    {
        get { return isSky; }
        set { isSky = value; }
    }
    /// <summary>
    /// Starts false. Callers must set it to true before code that reads it will treat attacking as
    /// allowed.
    /// </summary>
    private bool isCanAttack = false;
    public bool IsCanAttack
    {
        get { return isCanAttack; }
        set { isCanAttack = value; }
    }
    /// <summary>
    /// Starts true, so a new session begins with the player counted as alive until a caller sets it
    /// to false.
    /// </summary>
    private bool isLiving = true;//true表示玩家还活着//
    public bool IsLiving
    {
        get { return isLiving; }
        set { isLiving = value; }
    }
    /// <summary>
    /// Both are public int fields that start at 0. skyMoveDistance is separate from the float
    /// MoveDistanceSky below, so writing one leaves the other unchanged.
    /// </summary>
    public int linSHiAllScore = 0;
    public int skyMoveDistance = 0;

    /// <summary>
    /// Holds whatever StartState value a caller assigns. Until then it has that type's default
    /// value.
    /// </summary>
    private StartState getStartState;
    public StartState startState  //开始界面状态
    {
        get { return getStartState; }
        set { getStartState = value; }
    }

    /// <summary>
    /// Starts as a fixed Chinese string literal and keeps it until a caller assigns an ID through
    /// the setter.
    /// </summary>
    private string player_ID = "测试玩家";
    public string PlayerID//存放着玩家的ID
    {
        get { return player_ID; }
        set { player_ID = value; }
    }

    /// <summary>
    /// Null until a caller stores the player object here. Readers must set it before using it.
    /// </summary>
    private GameObject player_load;  //存放玩家
    public GameObject PlayerLoad
    {
        get { return player_load; }
        set { player_load = value; }
    }

	/// <summary>
	/// The setter accepts any int, not only the two values the inline note describes. The default
	/// is 1.
	/// </summary>
	private int startAnimType = 1; // 1 正常动画   2 加载两张不同科比
	public int StartAnimType
	{
		get{ return startAnimType; }
		set{ startAnimType = value; }
	}
    /// <summary>
    /// Both flags start false, the default for an unassigned bool.
    /// </summary>
    private bool isUseJieLi;  //判断是否使用了角色摸着飞
    public bool IsUseJieLi
    {
        get { return isUseJieLi; }
        set { isUseJieLi = value; }
    }
    private bool bool_landUse;  //判断土地是否使用多次
    public bool BoolLandUse
    {
        get { return bool_landUse; }
        set { bool_landUse = value; }
    }
    /// <summary>
    /// Starts at 0. The class never adds to it; callers write the running total through the setter.
    /// </summary>
    private int allScore;//运动了多少米
    public int AllScore
    {
        get { return allScore; }
        set { allScore = value; }
    }
    /// <summary>
    /// Starts at 0 and changes only when a caller assigns it.
    /// </summary>
    private int wuJinJiFen = 0;//无尽模式下的积分
    public int WuJinJiFen
    {
        get { return wuJinJiFen; }
        set { wuJinJiFen = value; }
    }
    /// <summary>
    /// Starts false. Like the other flags, it is only stored here and acted on elsewhere.
    /// </summary>
    private bool isQingping = false; //是否使用清屏或者
    public bool IsQingPing
    {
        get { return isQingping; }
        set { isQingping = value; }
    }

    /// <summary>
    /// Nothing in this class sets it back to 0. Callers must clear it when a new level starts, or
    /// the count carries over.
    /// </summary>
    private int eatCoin = 0;  //当前一关吃了多小金币
    public int EatCoin
    {
        get { return eatCoin; }
        set { eatCoin = value; }
    }

	/// <summary>
	/// The default of 1 means a loading screen reached without an explicit assignment is treated as
	/// coming from the first source in the inline note. The setter accepts any int.
	/// </summary>
	private int fromToLoading = 1;  //从哪里跳到loading界面的--1-ui界面(选择关卡) ，2-主菜单（开始游戏）
	public int FromToLoading
	{
		get { return fromToLoading; }
		set { fromToLoading = value; }
	}
    /// <summary>
    /// The three task flags and IsKillBoss are separate fields that all start false. Setting one
    /// never changes another.
    /// </summary>
    private bool isFinishTask1;//是否完成任务1
    public bool IsFinishTask1
    {
        get { return isFinishTask1; }
        set { isFinishTask1 = value; }
    }

    private bool isFinishTask2;//是否完成任务2
    public bool IsFinishTask2
    {
        get { return isFinishTask2; }
        set { isFinishTask2 = value; }
    }

    private bool isFinishTask3;//是否完成任务3
    public bool IsFinishTask3
    {
        get { return isFinishTask3; }
        set { isFinishTask3 = value; }
    }

    private bool isKillBoss;//是否打败boss
    public bool IsKillBoss
    {
        get { return isKillBoss; }
        set { isKillBoss = value; }
    }

    /// <summary>
    /// Starts false, so play begins unpaused.
    /// </summary>
    private bool isStop = false;//判断游戏是否暂停
    public bool IsStop
    {
        get { return isStop; }
        set { isStop = value; }
    }

    /// <summary>
    /// The setter takes any int, so values outside 0 to 2 are stored unchanged. Readers that switch
    /// on it must handle that case.
    /// </summary>
    private int move_state = 0;   //0表示向前走，1表示向后走，2表示向下走
    public int MoveState
    {
        get { return move_state; }
        set { move_state = value; }
    }

    /// <summary>
    /// Starts at 1, while GameLevel and NowGameLevel start at 0. The three are independent, so
    /// setting Level does not update the other two.
    /// </summary>
    private int level = 1;  //游戏进入到哪一关了
    public int Level
    {
        get { return level; }
        set { level = value; }
    }
    /// <summary>
    /// Starts at 0 and is only changed through the setter.
    /// </summary>
    private int game_level;// 对应的是游戏的关卡
    public int GameLevel
    {
        get { return game_level; }
        set { game_level = value; }
    }

    /// <summary>
    /// Starts at 0. Nothing here keeps it in step with Level or GameLevel.
    /// </summary>
    private int nowGameLevel;//当前为闯关模式的第几关
    public int NowGameLevel
    {
        get { return nowGameLevel; }
        set { nowGameLevel = value; }
    }

    /// <summary>
    /// IsFly, IsOntanhuang and IsShowFuqiao all start false and are plain stored flags.
    /// </summary>
    private bool isFly;  //表示当前正在使用辅桥
    public bool IsFly
    {
        get { return isFly; }
        set { isFly = value; }
    }

    private bool isOntanhuang;
    public bool IsOntanhuang
    {
        get { return isOntanhuang; }
        set { isOntanhuang = value; }
    }

    private bool isShowFuqiao = false;
    public bool IsShowFuqiao
    {
        get { return isShowFuqiao; }
        set { isShowFuqiao = value; }
    }


    /// <summary>
    /// Starts at 0, and no method here gives it a starting value. Callers must set it before
    /// anything reads it.
    /// </summary>
    private int nowHp;
    public int NowHp
    {
        get { return nowHp; }
        set { nowHp = value; }
    }

    /// <summary>
    /// Left unassigned, it reads as GameType.Level, the enum's zero value.
    /// </summary>
    private GameType gameType;      // 开始和本局 游戏模式
    public GameType GetGameType
    {
        get { return gameType; }
        set { gameType = value; }
    }

    /// <summary>
    /// Three independent slot numbers, each starting at 0. Assigning one slot leaves the other two
    /// as they were.
    /// </summary>
    private int useFriend_Name1; //正在使用哪一个朋友
    public int GetUseFriendName1
    {
        get { return useFriend_Name1; }
        set { useFriend_Name1 = value; }
    }
    private int useFriend_Name2; //正在使用哪一个朋友
    public int GetUseFriendName2
    {
        get { return useFriend_Name2; }
        set { useFriend_Name2 = value; }
    }
    private int useFriend_Name3; //正在使用哪一个朋友
    public int GetUseFriendName3
    {
        get { return useFriend_Name3; }
        set { useFriend_Name3 = value; }
    }

    /// <summary>
    /// Read-only, with a new Vector3 built on every read. Because Vector3 is a struct, callers get
    /// a copy, and changing it does not change the positions here. The three slots share x = -5.8
    /// and step down y by 1.2: 0.7, then 0.7 - 1.2 = -0.5, then -0.5 - 1.2 = -1.7.
    /// </summary>
    public Vector3 FriendPos1 
    {
        get { return new Vector3(-5.8f, 0.7f, 0); }
    }
    public Vector3 FriendPos2
    {
        get { return new Vector3(-5.8f, -0.5f, 0); }
    }
    public Vector3 FriendPos3
    {
        get { return new Vector3(-5.8f, -1.7f, 0); }
    }

    /// <summary>
    /// The level loaders below fill these land prefab fields. Until one of them runs, they are
    /// null.
    /// </summary>
    private GameObject landBig1;
    public GameObject LandBig1
    {
        get { return landBig1; }
        set { landBig1 = value; }
    }
    private GameObject landBig2;
    public GameObject LandBig2
    {
        get { return landBig2; }
        set { landBig2 = value; }
    }
    private GameObject landBig3;
    public GameObject LandBig3
    {
        get { return landBig3; }
        set { landBig3 = value; }
    }
    private GameObject landSmall1;
    public GameObject LandSmall1
    {
        get { return landSmall1; }
        set { landSmall1 = value; }
    }
    private GameObject landSmall2;
    public GameObject LandSmall2
    {
        get { return landSmall2; }
        set { landSmall2 = value; }
    }
    private GameObject landSmall3;
    public GameObject LandSmall3
    {
        get { return landSmall3; }
        set { landSmall3 = value; }
    }
    private GameObject landOnly;
    public GameObject LandOnly
    {
        get { return landOnly; }
        set { landOnly = value; }
    }

    /// <summary>
    /// No method in this class assigns FuQiao, JumpPoint, the end lands or the obstacle prefabs
    /// that follow. Callers must set them before reading them.
    /// </summary>
    private GameObject fuQiao;
    public GameObject FuQiao
    {
        get { return fuQiao; }
        set { fuQiao = value; }
    }

    private GameObject jumpPoint;
    public GameObject JumpPoint
    {
        get { return jumpPoint; }
        set { jumpPoint = value; }
    }

    private GameObject endLand;
    public GameObject EndLand
    {
        get { return endLand; }
        set { endLand = value; }
    }
    private GameObject endLand2;
    public GameObject EndLand2
    {
        get { return endLand2; }
        set { endLand2 = value; }
    }

    /// <summary>
    /// Each of these GameObject fields is a simple reference slot. The setter stores the reference
    /// as given, and the getter returns it.
    /// </summary>
    private GameObject box;
    public GameObject Box
    {
        get { return box; }
        set { box = value; }
    }
    private GameObject muTong;
    public GameObject MuTong
    {
        get { return muTong; }
        set { muTong = value; }
    }
    private GameObject tanHuang;
    public GameObject TanHuang
    {
        get { return tanHuang; }
        set { tanHuang = value; }
    }
    private GameObject luZhang;
    public GameObject LuZhang
    {
        get { return luZhang; }
        set { luZhang = value; }
    }
    private GameObject luZhangBig;
    public GameObject LuZhangBig
    {
        get { return luZhangBig; }
        set { luZhangBig = value; }
    }
    /// <summary>
    /// Null until assigned. Readers should set it first.
    /// </summary>
    private GameObject flyBox;
    public GameObject FlyBox
    {
        get { return flyBox; }
        set { flyBox = value; }
    }
    private GameObject diCi;
    public GameObject DiCi
    {
        get { return diCi; }
        set { diCi = value; }
    }
    private GameObject diHuo;
    public GameObject DiHuo
    {
        get { return diHuo; }
        set { diHuo = value; }
    }
    private GameObject ciQiu;
    public GameObject CiQiu
    {
        get { return ciQiu; }
        set { ciQiu = value; }
    }
    private GameObject dengLong;
    public GameObject DengLong
    {
        get { return dengLong; }
        set { dengLong = value; }
    }
    private GameObject huoQiu;
    public GameObject HuoQiu
    {
        get { return huoQiu; }
        set { huoQiu = value; }
    }
    /// <summary>
    /// ShuZhu1 to ShuZhu3 are three separate slots, each assigned on its own.
    /// </summary>
    private GameObject shuZhu1;
    public GameObject ShuZhu1
    {
        get { return shuZhu1; }
        set { shuZhu1 = value; }
    }
    private GameObject shuZhu2;
    public GameObject ShuZhu2
    {
        get { return shuZhu2; }
        set { shuZhu2 = value; }
    }
    private GameObject shuZhu3;
    public GameObject ShuZhu3
    {
        get { return shuZhu3; }
        set { shuZhu3 = value; }
    }
    private GameObject tieZhu;
    public GameObject TieZhu
    {
        get { return tieZhu; }
        set { tieZhu = value; }
    }
    private GameObject baiChui;
    public GameObject BaiChui
    {
        get { return baiChui; }
        set { baiChui = value; }
    }
    //////三种金币
    private GameObject tongCoinKong;
    /// <summary>
    /// Six coin fields: a plain and a Kong version each for tong, yin and jin. They line up with
    /// the six coin_* point values at the top of the class.
    /// </summary>
    public GameObject TongCoinKong
    {
        get { return tongCoinKong; }
        set { tongCoinKong = value; }
    }
    private GameObject tongCoin;
    public GameObject TongCoin
    {
        get { return tongCoin; }
        set { tongCoin = value; }
    }
    private GameObject yinCoinKong;
    public GameObject YinCoinKong
    {
        get { return yinCoinKong; }
        set { yinCoinKong = value; }
    }
    private GameObject yinCoin;
    public GameObject YinCoin
    {
        get { return yinCoin; }
        set { yinCoin = value; }
    }
    private GameObject jinCoinKong;
    public GameObject JinCoinKong
    {
        get { return jinCoinKong; }
        set { jinCoinKong = value; }
    }
    private GameObject jinCoin;
    public GameObject JinCoin
    {
        get { return jinCoin; }
        set { jinCoin = value; }
    }

    /// <summary>
    /// Pickup prefab slots that no loader in this class fills.
    /// </summary>
    private GameObject mianBao;
    public GameObject MianBao
    {
        get { return mianBao; }
        set { mianBao = value; }
    }
    private GameObject fanTuan;
    public GameObject FanTuan
    {
        get { return fanTuan; }
        set { fanTuan = value; }
    }
    private GameObject fenSeTangGuo;
    public GameObject FenSeTangGuo
    {
        get { return fenSeTangGuo; }
        set { fenSeTangGuo = value; }
    }
    private GameObject jinSeTangGuo;
    public GameObject JinSeTangGuo
    {
        get { return jinSeTangGuo; }
        set { jinSeTangGuo = value; }
    }
    /// <summary>
    /// CaiSeBox and JinSeBox are separate references. Storing one does not touch the other.
    /// </summary>
    private GameObject caiSeBox;
    public GameObject CaiSeBox
    {
        get { return caiSeBox; }
        set { caiSeBox = value; }
    }
    private GameObject jinSeBox;
    public GameObject JinSeBox
    {
        get { return jinSeBox; }
        set { jinSeBox = value; }
    }
    //////水果
    private GameObject boLuo;
    /// <summary>
    /// Seven fruit slots, from BoLuo through LiZhi, each assigned independently.
    /// </summary>
    public GameObject BoLuo
    {
        get { return boLuo; }
        set { boLuo = value; }
    }
    private GameObject caoMei;
    public GameObject CaoMei
    {
        get { return caoMei; }
        set { caoMei = value; }
    }
    private GameObject li;
    public GameObject Li
    {
        get { return li; }
        set { li = value; }
    }
    private GameObject pingGuo;
    public GameObject PingGuo
    {
        get { return pingGuo; }
        set { pingGuo = value; }
    }
    private GameObject taoZi;
    public GameObject TaoZi
    {
        get { return taoZi; }
        set { taoZi = value; }
    }
    private GameObject xiangJiao;
    public GameObject XiangJiao
    {
        get { return xiangJiao; }
        set { xiangJiao = value; }
    }
    private GameObject liZhi;
    public GameObject LiZhi
    {
        get { return liZhi; }
        set { liZhi = value; }
    }
    //20种美丽的微笑
    private GameObject smile1;
    /// <summary>
    /// Thirty slots, Smile1 through Smile30. Each must be assigned separately before use.
    /// </summary>
    public GameObject Smile1
    {
        get { return smile1; }
        set { smile1 = value; }
    }
    private GameObject smile2;
    public GameObject Smile2
    {
        get { return smile2; }
        set { smile2 = value; }
    }
    private GameObject smile3;
    public GameObject Smile3
    {
        get { return smile3; }
        set { smile3 = value; }
    }
    private GameObject smile4;
    public GameObject Smile4
    {
        get { return smile4; }
        set { smile4 = value; }
    }
    private GameObject smile5;
    public GameObject Smile5
    {
        get { return smile5; }
        set { smile5 = value; }
    }
    private GameObject smile6;
    public GameObject Smile6
    {
        get { return smile6; }
        set { smile6 = value; }
    }
    private GameObject smile7;
    public GameObject Smile7
    {
        get { return smile7; }
        set { smile7 = value; }
    }
    private GameObject smile8;
    public GameObject Smile8
    {
        get { return smile8; }
        set { smile8 = value; }
    }
    private GameObject smile9;
    public GameObject Smile9
    {
        get { return smile9; }
        set { smile9 = value; }
    }
    private GameObject smile10;
    public GameObject Smile10
    {
        get { return smile10; }
        set { smile10 = value; }
    }
    private GameObject smile11;
    public GameObject Smile11
    {
        get { return smile11; }
        set { smile11 = value; }
    }
    private GameObject smile12;
    public GameObject Smile12
    {
        get { return smile12; }
        set { smile12 = value; }
    }
    private GameObject smile13;
    public GameObject Smile13
    {
        get { return smile13; }
        set { smile13 = value; }
    }
    private GameObject smile14;
    public GameObject Smile14
    {
        get { return smile14; }
        set { smile14 = value; }
    }
    private GameObject smile15;
    public GameObject Smile15
    {
        get { return smile15; }
        set { smile15 = value; }
    }
    private GameObject smile16;
    public GameObject Smile16
    {
        get { return smile16; }
        set { smile16 = value; }
    }
    private GameObject smile17;
    public GameObject Smile17
    {
        get { return smile17; }
        set { smile17 = value; }
    }
    private GameObject smile18;
    public GameObject Smile18
    {
        get { return smile18; }
        set { smile18 = value; }
    }
    private GameObject smile19;
    public GameObject Smile19
    {
        get { return smile19; }
        set { smile19 = value; }
    }
    private GameObject smile20;
    public GameObject Smile20
    {
        get { return smile20; }
        set { smile20 = value; }
    }
    private GameObject smile21;
    public GameObject Smile21
    {
        get { return smile21; }
        set { smile21 = value; }
    }
    private GameObject smile22;
    public GameObject Smile22
    {
        get { return smile22; }
        set { smile22 = value; }
    }
    private GameObject smile23;
    public GameObject Smile23
    {
        get { return smile23; }
        set { smile23 = value; }
    }
    private GameObject smile24;
    public GameObject Smile24
    {
        get { return smile24; }
        set { smile24 = value; }
    }
    private GameObject smile25;
    public GameObject Smile25
    {
        get { return smile25; }
        set { smile25 = value; }
    }
    private GameObject smile26;
    public GameObject Smile26
    {
        get { return smile26; }
        set { smile26 = value; }
    }
    private GameObject smile27;
    public GameObject Smile27
    {
        get { return smile27; }
        set { smile27 = value; }
    }
    private GameObject smile28;
    public GameObject Smile28
    {
        get { return smile28; }
        set { smile28 = value; }
    }
    private GameObject smile29;
    public GameObject Smile29
    {
        get { return smile29; }
        set { smile29 = value; }
    }
    private GameObject smile30;
    public GameObject Smile30
    {
        get { return smile30; }
        set { smile30 = value; }
    }


    private GameObject cai1;
    /// <summary>
    /// Cai1 to Cai4 are independent references that start as null.
    /// </summary>
    public GameObject Cai1
    {
        get { return cai1; }
        set { cai1 = value; }
    }
    private GameObject cai2;
    public GameObject Cai2
    {
        get { return cai2; }
        set { cai2 = value; }
    }
    private GameObject cai3;
    public GameObject Cai3
    {
        get { return cai3; }
        set { cai3 = value; }
    }
    private GameObject cai4;
    public GameObject Cai4
    {
        get { return cai4; }
        set { cai4 = value; }
    }

    private GameObject food1;
    /// <summary>
    /// Nine slots, Food1 through Food9. No method here fills them, so they stay null until a caller
    /// assigns them.
    /// </summary>
    public GameObject Food1
    {
        get { return food1; }
        set { food1 = value; }
    }
    private GameObject food2;
    public GameObject Food2
    {
        get { return food2; }
        set { food2 = value; }
    }
    private GameObject food3;
    public GameObject Food3
    {
        get { return food3; }
        set { food3 = value; }
    }
    private GameObject food4;
    public GameObject Food4
    {
        get { return food4; }
        set { food4 = value; }
    }
    private GameObject food5;
    public GameObject Food5
    {
        get { return food5; }
        set { food5 = value; }
    }
    private GameObject food6;
    public GameObject Food6
    {
        get { return food6; }
        set { food6 = value; }
    }
    private GameObject food7;
    public GameObject Food7
    {
        get { return food7; }
        set { food7 = value; }
    }
    private GameObject food8;
    public GameObject Food8
    {
        get { return food8; }
        set { food8 = value; }
    }
    private GameObject food9;
    public GameObject Food9
    {
        get { return food9; }
        set { food9 = value; }
    }

    /// <summary>
    /// More single-prefab slots, filled only through their setters.
    /// </summary>
    private GameObject lingdang;
    public GameObject LingDang
    {
        get { return lingdang; }
        set { lingdang = value; }
    }
    private GameObject putao;
    public GameObject PuTao
    {
        get { return putao; }
        set { putao = value; }
    }
    private GameObject jiaoNang;
    public GameObject JiaoNang
    {
        get { return jiaoNang; }
        set { jiaoNang = value; }
    }
    private GameObject ciTie;
    public GameObject CiTie
    {
        get { return ciTie; }
        set { ciTie = value; }
    }
    private GameObject fuQiaoDaoJu;
    public GameObject FuQiaoDaoJu
    {
        get { return fuQiaoDaoJu; }
        set { fuQiaoDaoJu = value; }
    }
    private GameObject huangXiangYi;
    public GameObject HuangXiangYi
    {
        get { return huangXiangYi; }
        set { huangXiangYi = value; }
    }
    private GameObject hp;
    public GameObject Hp
    {
        get { return hp; }
        set { hp = value; }
    }
    private GameObject fangDaJing;
    public GameObject FangDaJing
    {
        get { return fangDaJing; }
        set { fangDaJing = value; }
    }
    /// <summary>
    /// Every loader method in this class, including both sky loaders, assigns BgMaterial1 and
    /// BgMaterial2.
    /// </summary>
    private Material bgMaterial1;
    public Material BgMaterial1
    {
        get { return bgMaterial1; }
        set { bgMaterial1 = value; }
    }
    private Material bgMaterial2;
    public Material BgMaterial2
    {
        get { return bgMaterial2; }
        set { bgMaterial2 = value; }
    }

    /// <summary>
    /// A float, unlike the int AllScore. It starts at 0 and only changes when a caller assigns it.
    /// </summary>
    private float allMoveDistance = 0;   //本次野外关卡总共跑了多少米
    public float AllMoveDistance
    {
        get { return allMoveDistance; }
        set { allMoveDistance = value; }
    }

    /// <summary>
    /// Starts at 0. Nothing here resets it between levels.
    /// </summary>
    private float moveDistance = 0;   //存放这关下钻多少米数了
    public float MoveDistance
    {
        get { return moveDistance; }
        set { moveDistance = value; }
    }

    /// <summary>
    /// A float kept apart from the int field skyMoveDistance above, so writing one leaves the other
    /// unchanged.
    /// </summary>
    private float moveDistanceSky = 0;   //天上走过的距离
    public float MoveDistanceSky
    {
        get { return moveDistanceSky; }
        set { moveDistanceSky = value; }
    }

    /// <summary>
    /// Starts at 0 and is written only through the setter.
    /// </summary>
    private float moveDistanceJiLv = 0;   //就绿界面走多少米了
    public float MoveDistanceJiLv
    {
        get { return moveDistanceJiLv; }
        set { moveDistanceJiLv = value; }
    }

    /// <summary>
    /// A separate float from MoveDistanceSky, even though the inline notes read alike.
    /// </summary>
    private float moveDistanceJiLuSky = 0;   //天上走过的距离；
    public float MoveDistanceJiLuSky
    {
        get { return moveDistanceJiLuSky; }
        set { moveDistanceJiLuSky = value; }
    }


    /// <summary>
    /// The property is named MoveDistanceLinshi while the field is distanceLinshi. The class only
    /// stores the value; no method here compares it with a threshold.
    /// </summary>
    private float distanceLinshi = 0;   //存放累积距离，一到这个距离就在地下产生怪物了
    public float MoveDistanceLinshi
    {
        get { return distanceLinshi; }
        set { distanceLinshi = value; }
    }
    /// <summary>
    /// Starts at 0. The class only stores the count and never checks it against three.
    /// </summary>
    private int xiansuo_num = 0;         //当前关获得线索的个数，如果获得三个，就说明
    public int XianSuoNum
    {
        get { return xiansuo_num; }
        set { xiansuo_num = value; }
    }
    /// <summary>
    /// Starts at 0. No method here looks for three of them or adds a heart; that logic is up to
    /// callers.
    /// </summary>
    private int mianBao_num = 0;      //当前一关获得面包的数量，满了三个，就加颗心
    public int MianBaoNum
    {
        get { return mianBao_num; }
        set { mianBao_num = value; }
    }

    /// <summary>
    /// Starts at 0 and has no upper limit.
    /// </summary>
    private int liaoLi_num = 0;   //当前边获得能量条的数量
    public int LiaoLiNum
    {
        get { return liaoLi_num; }
        set { liaoLi_num = value; }
    }

    /// <summary>
    /// Starts true. It becomes false only when a caller sets it.
    /// </summary>
    private bool isFristPalyer = true;
    public bool IsFristPalyer
    {
        get { return isFristPalyer; }
        set { isFristPalyer = value; }
    }

    /// <summary>
    /// The boss and bomb prefab slots below start as null and are filled only through their
    /// setters.
    /// </summary>
    private GameObject blackBoss;   //黑色的科比BOSS重影
    public GameObject BlackBoss
    {
        get { return blackBoss; }
        set { blackBoss = value; }
    }

    private GameObject boss;  //怪物
    public GameObject Boss
    {
        get { return boss; }
        set { boss = value; }
    }
    private GameObject zhadan;  //炸弹
    public GameObject ZhaDan
    {
        get { return zhadan; }
        set { zhadan = value; }
    }
    /// <summary>
    /// DingShiZhaDan and DingShiZhaDanForLand are two separate references that are assigned
    /// independently.
    /// </summary>
    private GameObject dingShiZhaDan;
    public GameObject DingShiZhaDan
    {
        get { return dingShiZhaDan; }
        set { dingShiZhaDan = value; }
    }

    private GameObject dingShiZhaDanForLand;

    public GameObject DingShiZhaDanForLand
    {
        get { return dingShiZhaDanForLand; }
        set { dingShiZhaDanForLand = value; }
    }

    /// <summary>
    /// Null until assigned.
    /// </summary>
    private GameObject puke;   //扑克牌
    public GameObject PuKe
    {
        get { return puke; }
        set { puke = value; }
    }
    private GameObject feidan;
    public GameObject FeiDan
    {
        get { return feidan; }
        set { feidan = value; }
    }

    private GameObject baozha;
    public GameObject BaoZha
    {
        get { return baozha; }
        set { baozha = value; }
    }

    private GameObject finish;
    /// <summary>
    /// The property is named Finishi and stores into the field finish.
    /// </summary>
    public GameObject Finishi
    {
        get { return finish; }
        set { finish = value; }
    }

    /// <summary>
    /// The four FriendTx slots are independent references that no method here assigns.
    /// </summary>
    private GameObject friendTxChange;
    public GameObject FriendTxChange
    {
        get { return friendTxChange; }
        set { friendTxChange = value; }
    }

    private GameObject friendTxChufa;
    public GameObject FriendTxChufa
    {
        get { return friendTxChufa; }
        set { friendTxChufa = value; }
    }
    private GameObject friendTxMiaoZhun;
    public GameObject FriendTxMiaoZhun
    {
        get { return friendTxMiaoZhun; }
        set { friendTxMiaoZhun = value; }
    }
    private GameObject friendTxStarAttack;
    public GameObject FriendTxStarAttack
    {
        get { return friendTxStarAttack; }
        set { friendTxStarAttack = value; }
    }


    /// <summary>
    /// Loads two background materials and six land prefabs from Perfabs/land/1GaoShan. Paths are
    /// relative to a Resources folder and written without file extensions. When no asset sits at a
    /// path, Resources.Load returns null, and the field ends up null. When the asset has a
    /// different type, the explicit cast throws InvalidCastException.
    /// </summary>
    public void LoadLevel1()
    {
        BgMaterial1 = (Material)Resources.Load("Perfabs/land/1GaoShan/bg0");//加载游戏关卡1的背景背景材质
        BgMaterial2 = (Material)Resources.Load("Perfabs/land/1GaoShan/bg1");////加载游戏关卡1的背景背景材质
        LandBig1 = (GameObject)Resources.Load("Perfabs/land/1GaoShan/gaoShanBig1");//一整屏大小的地面1
        LandBig2 = (GameObject)Resources.Load("Perfabs/land/1GaoShan/gaoShanBig2");//一整屏大小的地面2
        LandBig3 = (GameObject)Resources.Load("Perfabs/land/1GaoShan/gaoShanBig3");//一整屏大小的地面3
        LandSmall1 = (GameObject)Resources.Load("Perfabs/land/1GaoShan/gaoShanSmall1");//半屏大小的地面1
        LandSmall2 = (GameObject)Resources.Load("Perfabs/land/1GaoShan/gaoShanSmall2");//半屏大小的地面2
        LandSmall3 = (GameObject)Resources.Load("Perfabs/land/1GaoShan/gaoShanSmall3");//半屏大小的地面3
        LandOnly = (GameObject)Resources.Load("");
    }

    /// <summary>
    /// Same steps as LoadLevel1 but with the 2DongKu folder. Calling it replaces every field the
    /// previous loader set, so only the level loaded last is in effect.
    /// </summary>
    public void LoadLevel2()
    {
        BgMaterial1 = (Material)Resources.Load("Perfabs/land/2DongKu/bg0");//加载游戏关卡2的背景背景材质
        BgMaterial2 = (Material)Resources.Load("Perfabs/land/2DongKu/bg1");////加载游戏关卡2的背景背景材质

        LandBig1 = (GameObject)Resources.Load("Perfabs/land/2DongKu/dongKuBig1");//一整屏大小的地面1
        LandBig2 = (GameObject)Resources.Load("Perfabs/land/2DongKu/dongKuBig2");//一整屏大小的地面2
        LandBig3 = (GameObject)Resources.Load("Perfabs/land/2DongKu/dongKuBig3");//一整屏大小的地面3
        LandSmall1 = (GameObject)Resources.Load("Perfabs/land/2DongKu/dongKuSmall1");//半屏大小的地面1
        LandSmall2 = (GameObject)Resources.Load("Perfabs/land/2DongKu/dongKuSmall2");//半屏大小的地面2
        LandSmall3 = (GameObject)Resources.Load("Perfabs/land/2DongKu/dongKuSmall3");//半屏大小的地面3

        LandOnly = (GameObject)Resources.Load("");
    }

    /// <summary>
    /// Same steps with the 3LuanShiGang folder and prefab names starting with luanShiGang.
    /// </summary>
    public void LoadLevel3()
    {
        BgMaterial1 = (Material)Resources.Load("Perfabs/land/3LuanShiGang/bg0");//加载游戏关卡3的背景背景材质
        BgMaterial2 = (Material)Resources.Load("Perfabs/land/3LuanShiGang/bg1");////加载游戏关卡3的背景背景材质

        LandBig1 = (GameObject)Resources.Load("Perfabs/land/3LuanShiGang/luanShiGangBig1");//一整屏大小的地面1
        LandBig2 = (GameObject)Resources.Load("Perfabs/land/3LuanShiGang/luanShiGangBig2");//一整屏大小的地面2
        LandBig3 = (GameObject)Resources.Load("Perfabs/land/3LuanShiGang/luanShiGangBig3");//一整屏大小的地面3
        LandSmall1 = (GameObject)Resources.Load("Perfabs/land/3LuanShiGang/luanShiGangSmall1");//半屏大小的地面1
        LandSmall2 = (GameObject)Resources.Load("Perfabs/land/3LuanShiGang/luanShiGangSmall2");//半屏大小的地面2
        LandSmall3 = (GameObject)Resources.Load("Perfabs/land/3LuanShiGang/luanShiGangSmall3");//半屏大小的地面3

        LandOnly = (GameObject)Resources.Load("");
    }

    /// <summary>
    /// Same steps with the 4GuMu folder.
    /// </summary>
    public void LoadLevel4()
    {
        BgMaterial1 = (Material)Resources.Load("Perfabs/land/4GuMu/bg0");//加载游戏关卡4的背景背景材质
        BgMaterial2 = (Material)Resources.Load("Perfabs/land/4GuMu/bg1");////加载游戏关卡4的背景背景材质

        LandBig1 = (GameObject)Resources.Load("Perfabs/land/4GuMu/guMuBig1");//一整屏大小的地面1
        LandBig2 = (GameObject)Resources.Load("Perfabs/land/4GuMu/guMuBig2");//一整屏大小的地面2
        LandBig3 = (GameObject)Resources.Load("Perfabs/land/4GuMu/guMuBig3");//一整屏大小的地面3
        LandSmall1 = (GameObject)Resources.Load("Perfabs/land/4GuMu/guMuSmall1");//半屏大小的地面1
        LandSmall2 = (GameObject)Resources.Load("Perfabs/land/4GuMu/guMuSmall2");//半屏大小的地面2
        LandSmall3 = (GameObject)Resources.Load("Perfabs/land/4GuMu/guMuSmall3");//半屏大小的地面3

        LandOnly = (GameObject)Resources.Load("");
    }

    /// <summary>
    /// Same steps with the 5MiLin folder.
    /// </summary>
    public void LoadLevel5()
    {
        BgMaterial1 = (Material)Resources.Load("Perfabs/land/5MiLin/bg0");//加载游戏关卡5的背景背景材质
        BgMaterial2 = (Material)Resources.Load("Perfabs/land/5MiLin/bg1");////加载游戏关卡5的背景背景材质

        LandBig1 = (GameObject)Resources.Load("Perfabs/land/5MiLin/miLinBig1");//一整屏大小的地面1
        LandBig2 = (GameObject)Resources.Load("Perfabs/land/5MiLin/miLinBig2");//一整屏大小的地面2
        LandBig3 = (GameObject)Resources.Load("Perfabs/land/5MiLin/miLinBig3");//一整屏大小的地面3
        LandSmall1 = (GameObject)Resources.Load("Perfabs/land/5MiLin/miLinSmall1");//半屏大小的地面1
        LandSmall2 = (GameObject)Resources.Load("Perfabs/land/5MiLin/miLinSmall2");//半屏大小的地面2
        LandSmall3 = (GameObject)Resources.Load("Perfabs/land/5MiLin/miLinSmall3");//半屏大小的地面3

        LandOnly = (GameObject)Resources.Load("");
    }

    /// <summary>
    /// Same steps with the 0wujin folder and prefab names starting with cityLand. It sets the same
    /// eight fields as the numbered level loaders.
    /// </summary>
    public void LoadWuJinCity()
    {
        BgMaterial1 = (Material)Resources.Load("Perfabs/land/0wujin/bg0");//加载无尽模式的背景背景材质
        BgMaterial2 = (Material)Resources.Load("Perfabs/land/0wujin/bg1");////加载无尽模式的背景背景材质

        LandBig1 = (GameObject)Resources.Load("Perfabs/land/0wujin/cityLandBig1");//一整屏大小的地面1
        LandBig2 = (GameObject)Resources.Load("Perfabs/land/0wujin/cityLandBig2");//一整屏大小的地面2
        LandBig3 = (GameObject)Resources.Load("Perfabs/land/0wujin/cityLandBig3");//一整屏大小的地面3
        LandSmall1 = (GameObject)Resources.Load("Perfabs/land/0wujin/cityLandSmall1");//半屏大小的地面1
        LandSmall2 = (GameObject)Resources.Load("Perfabs/land/0wujin/cityLandSmall2");//半屏大小的地面2
        LandSmall3 = (GameObject)Resources.Load("Perfabs/land/0wujin/cityLandSmall3");//半屏大小的地面3
        LandOnly = (GameObject)Resources.Load("");
    }

    /// <summary>
    /// Sets only three fields: both background materials and LandBig2. LandBig1, LandBig3, the
    /// LandSmall fields and LandOnly keep whatever an earlier loader stored, or stay null if none
    /// has run.
    /// </summary>
    public void LoadSkyBoss()
    {
        BgMaterial1 = (Material)Resources.Load("Perfabs/land/Sky/bg0");//加载天空的背景背景材质
        BgMaterial2 = (Material)Resources.Load("Perfabs/land/Sky/bg1");////加载天空的背景背景材质
        LandBig2 = (GameObject)Resources.Load("Perfabs/land/Sky/yunLand");
    }

    /// <summary>
    /// Loads exactly the same three assets into the same fields as LoadSkyBoss, so both leave
    /// identical state. Changing the sky look means editing both methods.
    /// </summary>
    public void LoadSkyCoin()
    {
        BgMaterial1 = (Material)Resources.Load("Perfabs/land/Sky/bg0");//加载天空的背景背景材质
        BgMaterial2 = (Material)Resources.Load("Perfabs/land/Sky/bg1");////加载天空的背景背景材质
        LandBig2 = (GameObject)Resources.Load("Perfabs/land/Sky/yunLand");
    }
}
