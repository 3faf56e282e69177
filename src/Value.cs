/*
 * Holds per-character gameplay numbers and answers queries from them. Awake builds the speed, jump
 * and hp tables and the name arrays, so no getter may run before it. Several getters map
 * GameManager's PlayerID, one of the four names in playerNameArrays, to an index from 0 to 3 and
 * add a base value, reading the timed figures from ReadJueSe.JueSeTime. Update copies
 * GameManager.IsStop into MoveState every frame.
 */
using UnityEngine;

public class Value : MonoBehaviour {
	private float data_bigTime;    //改变大小道具基础时间
	private float data_citieTime;  //磁铁道具基础时间
	private float data_chongciTime;        //飞行道具基础时间
	private float data_futiaoTime = 2.0f;      //浮桥存在的基础时间
	private float data_feibiBaolv;        //飞币暴率

    //进入主关卡时只初始化数据
    private float[] game_Speed;

    private void Awake() {    
        readJueSe = new ReadJueSe();
		// Indexed by GameManager.GameLevel, so valid levels run from 0 to 7.
		game_Speed = new float[]{1.4f,1.6f,1.8f,1.9f,2.0f,2.1f,2.2f,2.3f};


		// jump_count and hp_count are indexed by character, in the same order as playerNameArrays.
		jump_count = new int[]{ 2, 3, 3, 4 };
		hp_count = new int[] { 2, 3, 3, 4 };

		playerNameArrays = new string[]{ "峥嵘","奇奇","宁宁","伟栋"};
		// Index 0 is empty, so real friend IDs start at 1; NowUseFriend reads names from this
		// array.
		friendNameArrays = new string[]{string.Empty, "xiaopang", "xiaoyong", "xiaozhi", "xiaojing", "xiaochuang", "jiangmengxue",
										"hejundao", "libin", "huangjing", "zhangbiao", "xioamei", "xiaoyan", "wangkeye",
										"liyong", "xiaoyuan", "xiaolan", "huamosizhentan", "jingzhang", "xiaotian"};

    }
	public string[] GetPlayerNameArray{ 
		get{
			return playerNameArrays;
		}
	}
	public string[] GetFriendNameArray{
		get{
			return friendNameArrays;
		}
	}
    void Start() {
        
	}
    void Update(){
		if (GameManager.GetInstance ().IsStop) {
			// MoveState is 0 while stopped and 1 otherwise, rewritten on every frame.
			GameManager.GetInstance ().MoveState = 0;
		} else {
			GameManager.GetInstance ().MoveState = 1;
		}
    }
    private float gameSpeed;

    public float GetGameSpeed(){

		// When IsPuTongLevel is false, 0.2 is added; for example, GameLevel 2 gives 1.8, or 2.0
		// with the addition.
		if(UIValue.GetInstance().IsPuTongLevel)
        {
		     gameSpeed = game_Speed[GameManager.GetInstance().GameLevel];
		}
		else
        {
			gameSpeed = game_Speed [GameManager.GetInstance ().GameLevel] + 0.2f;
		}

		return gameSpeed;
    }

    private int[] jump_count;
    private int jumpCount;
    public int GetJumpCount(){

        // An unmatched PlayerID leaves jumpCount at its value from the previous call, which is 0
        // before any match.
        switch (GameManager.GetInstance().PlayerID)
        {
            case "峥嵘":
                jumpCount = jump_count[0];
                break;
            case "奇奇":
                jumpCount = jump_count[1];
                break;
            case "宁宁":
                jumpCount = jump_count[2];
                break;
            case "伟栋":
                jumpCount = jump_count[3];
                break;
            default:
                break;
        }
        return jumpCount;
    }

    private int[] hp_count;
    private int hpCount;

    public int GetHpCount(){

        // As in GetJumpCount, an unmatched PlayerID keeps the previous hpCount.
        switch (GameManager.GetInstance().PlayerID)
        {
            case "峥嵘":
                hpCount = hp_count[0];
                break;
            case "奇奇":
                hpCount = hp_count[1];
                break;
            case "宁宁":
                hpCount = hp_count[2];
                break;
            case "伟栋":
                hpCount = hp_count[3];
                break;
            default:
                break;

        }

        // If any of the three selected friend slots holds the last friend name, one hp is added;
        // for example, the second character then gets 4 instead of 3.
        if (NowUseFriend (GameManager.GetInstance ().GetUseFriendName1) == "xiaotian" ||
			NowUseFriend (GameManager.GetInstance ().GetUseFriendName2) == "xiaotian" ||
			NowUseFriend (GameManager.GetInstance ().GetUseFriendName3) == "xiaotian") {
			hpCount += 1;
		}
			
        return hpCount;
    }

    private string[] playerNameArrays;
    private string[] friendNameArrays ;
    private GameObject runRound1;
    private GameObject runRound2;
    private GameObject runRound3;

    private ReadJueSe readJueSe;

    private Vector2[,] colliderPos;

    private string friendName;

    public Vector2 GetColliderPos(int _dongzuoID,int _id){

        // The table is rebuilt on every call. The first argument selects a row from 0 to 5 and the
        // second selects column 0 or 1, and any other index throws.
        colliderPos = new Vector2[,] { 
			{new Vector2(0,175),new Vector2(136,322)},
			{new Vector2(25,50),new Vector2(250,100)},
			{new Vector2(15,380),new Vector2(250,115)},
			{new Vector2(150,175),new Vector2(250,322)},
			{new Vector2(13,45),new Vector2(188,80)},
			{new Vector2(-54,140),new Vector2(130,120)}};

        return colliderPos[_dongzuoID,_id];
    }

    public string NowUseFriend(int _nameID){

        // The ID must be between 0 and 19; an ID of 0 returns the empty entry.
        friendName = GetFriendNameArray[_nameID];

        return friendName;

    }


    private float flyTime;
    public float GetFlyTime(){

        switch (GameManager.GetInstance().PlayerID){
            case "峥嵘":
                // The first JueSeTime argument is the character index and the second picks the
                // figure: 1 in GetCiTieTime, 2 here, 3 in GetBigTime, 4 in GetFuQiaoTime and 5 in
                // GetFlyCoinGailv.
                flyTime = readJueSe.JueSeTime (0, 2);
                break;
            case "奇奇":
                 flyTime = readJueSe.JueSeTime (1, 2);
                break;
            case "宁宁":
                flyTime = readJueSe.JueSeTime (2, 2);
                break;
            case "伟栋":
                flyTime = readJueSe.JueSeTime (3, 2);
                break;
            default:
                break;
        }

		return flyTime+data_chongciTime;
    }

	//判断是否使用磁铁道具
	private bool isUseCitie;
	public bool IsUseCitie{
		set{ isUseCitie = value; }
		get{ return isUseCitie; }
	}

    private float citieTime;
    public float GetCiTieTime(){

        switch (GameManager.GetInstance().PlayerID){
            case "峥嵘":
                citieTime = readJueSe.JueSeTime (0, 1);
                break;
            case "奇奇":
                citieTime = readJueSe.JueSeTime (1, 1);
                break;
            case "宁宁":
				// The third character's citie time doubles once JueSe3Lv reaches 30; for example,
				// 5 becomes 10 before data_citieTime is added.
				if (UIValue.GetInstance().JueSe3Lv>=30) {
					citieTime = readJueSe.JueSeTime (2, 1)*2;
				} else {
					citieTime = readJueSe.JueSeTime (2, 1);
				}
                break;
            case "伟栋":
                citieTime = readJueSe.JueSeTime (3, 1);
                break;
            default:
                break;
        }
		return citieTime+data_citieTime;
    }

	//判断是否变大
	private bool isChangeBig;
	public bool IsChangBig{
		set{ isChangeBig = value; }
		get{ return isChangeBig; }
	}

    private float bigTime;
	public float GetBigTime(){

		switch (GameManager.GetInstance().PlayerID){
			case "峥嵘":
				bigTime = readJueSe.JueSeTime (0, 3);
				break;
			case "奇奇":
				bigTime = readJueSe.JueSeTime (1, 3);
				break;
			case "宁宁":
				// Here the doubling starts at JueSe3Lv 5 rather than at 30 as in GetCiTieTime.
				if (UIValue.GetInstance().JueSe3Lv>=5) {
					bigTime = readJueSe.JueSeTime (2, 3)*2;
				} else {
					bigTime = readJueSe.JueSeTime (2, 3);
				}
				break;
			case "伟栋":
				bigTime = readJueSe.JueSeTime (3, 3);
				break;
			default:
				break;
		}
		return bigTime+data_bigTime;
	}

    private float fuqiaoTime;
    public float GetFuQiaoTime(){

        switch (GameManager.GetInstance().PlayerID){
            case "峥嵘":
                fuqiaoTime = readJueSe.JueSeTime (0, 4);
                break;
            case "奇奇":
                fuqiaoTime = readJueSe.JueSeTime (1, 4);
                break;
            case "宁宁":
                fuqiaoTime = readJueSe.JueSeTime (2, 4);
                break;
            case "伟栋":
                fuqiaoTime = readJueSe.JueSeTime (3, 4);
                break;
            default:
                break;
        }
		// data_futiaoTime adds a fixed 2.0 to the character's figure.
		return fuqiaoTime+data_futiaoTime;
    }
	private float flyCoin_gailv;//出飞币的概率
	public float GetFlyCoinGailv(){
		switch (GameManager.GetInstance().PlayerID){
			case "峥嵘":
				flyCoin_gailv = readJueSe.JueSeTime (0, 5);
				break;
			case "奇奇":
				flyCoin_gailv = readJueSe.JueSeTime (1, 5);
				break;
			case "宁宁":
				flyCoin_gailv = readJueSe.JueSeTime (2, 5);
				break;
			case "伟栋":
				flyCoin_gailv = readJueSe.JueSeTime (3, 5);
				break;
			default:
				break;
		}
		// Uses the same character lookup but returns a rate rather than a time, plus
		// data_feibiBaolv.
		return flyCoin_gailv+data_feibiBaolv;
	}

}
