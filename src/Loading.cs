/*
 * Runs a loading screen: it prepares shared game state, preloads prefabs and loads the target
 * scene in the background while a progress bar and rotating tips are shown. Start caches the tip
 * label and slider, shows a first tip and starts the loadScene coroutine. The first Update then
 * runs Init and LoadLand once, before the coroutine resumes at the end of that same frame and
 * calls LoadSceneAsync. Init copies the player's choices from the UIValue singleton into the
 * GameManager singleton. LoadLand either clears GameManager's prefab references or fills them
 * through Load and a level loader. Update moves the slider toward the load's progress and lets the
 * scene activate only once the slider is full.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Relies on Unity calling Start before the first Update, so labels and slider are assigned before
/// Update or ShowTitle use them.
/// </summary>
public class Loading : MonoBehaviour {
	/// <summary>
	/// Handle for the background scene load. It stays null until loadScene runs at the end of the
	/// first frame, so Update skips its progress block until then.
	/// </summary>
	AsyncOperation async = null;
	/// <summary>
	/// Public, but Start overwrites it with the component on the "slider" child, so any reference
	/// assigned in the Inspector is replaced.
	/// </summary>
	public UISlider slider;
	/// <summary>
	/// Label that shows the current tip; Start sets it before ShowTitle first writes to it.
	/// </summary>
	UILabel labels;
	/// <summary>
	/// Seconds since the tip last changed; Update sets it back to 0 each time it passes 2.
	/// </summary>
	float timer = 0f;

	//加载提示
	string[] tipsArrays = {
		"提升角色等级可以解锁角色的新技能",
		"获得卡牌后记得带上，每次最多带三张卡牌",
		"合理搭配卡牌可以轻松过关",
		"给卡牌升阶可以带来意外惊喜",
		"千万不要错过每天的免费扭蛋",
		"所有卡牌都能升阶到5星，升阶到5星卡牌能力大幅提升",
		"提升角色等级是提升游戏得分的终极诀窍",
        "每一章节的星星宝箱不要忘记领取哦",
		"无尽模式每天都可以领取段位奖励哦",
		"无尽模式段位越高每日奖励越丰厚",
		"激活VIP可以领取回馈礼包",
		"激活VIP可以获得VIP特权，好处多多",
		"激活VIP可以在商城购买VIP伙伴碎片",
		"完成任务可以领取任务奖励",
		"达成成就可以领取成就奖励"};

	/// <summary>
	/// Guards Update so Init and LoadLand run only on the first frame, not on every frame.
	/// </summary>
	bool isHaveLoad = false;
	//加载时调用的
	private void Start(){
		// Transform.Find returns null when no child has this name, and the GetComponent call on
		// that null would throw, so these child names must match the screen's hierarchy.
		labels = transform.Find ("tipsLabel").GetComponent<UILabel> ();
		slider = transform.Find ("slider").GetComponent<UISlider>();

		// A tip is shown at once so the label is not blank for the two seconds before Update's
		// timer first changes it.
		ShowTitle ();
		// Reset here so the flag starts false for the scene about to be loaded.
		Player.isHaveUseDaoju = false;
		// The coroutine runs up to its first yield right away and resumes at the end of this
		// frame.
		StartCoroutine (loadScene ());
	}
	//每帧做的处理
	private void Update(){
		// Because this runs in the first Update, the GameManager state is set before loadScene
		// calls LoadSceneAsync at the end of the same frame.
		if (isHaveLoad == false) {
			isHaveLoad = true;
			Init ();
			LoadLand ();
		}
		// Frame time accumulates until it passes 2 s, and then a new random tip is picked.
		// Resetting to 0 rather than subtracting 2 drops the overshoot, so each interval is
		// slightly longer than two seconds.
		timer += Time.deltaTime;
        if (timer > 2f)
        {
			timer = 0;
			ShowTitle ();
        }

		// With allowSceneActivation false, Unity holds progress at 0.9 and keeps isDone false, so
		// this block keeps running until activation is allowed.
		if (async != null && !async.isDone) {
			// Phase one: the slider creeps toward the real progress at 0.2 per second and waits
			// whenever it gets ahead. At 60 fps each frame adds about 0.0033, so reaching 0.9
			// takes at least 4.5 seconds even if the load finishes sooner.
			if (slider.value <= 0.9f) {
				// Because the test is <=, the slider can step one increment past the reported
				// progress before it waits.
				if (slider.value <= async.progress) {
					slider.value += Time.deltaTime * 0.2f;
				}
			} else if (slider.value < 1) {
				// Phase two: past 0.9 the slider fills at 1 per second, so the last 0.1 takes
				// about 0.1 s.
				slider.value += Time.deltaTime;
			} else {
				//释放内存
				Resources.UnloadUnusedAssets();
				// Activation is allowed only once the slider is full, which lets the held scene
				// replace this one.
				async.allowSceneActivation = true;
			}
		}
	}
	/// <summary>
	/// 加载关卡场景
	/// </summary>
	/// <returns>The scene.</returns>
	IEnumerator loadScene(){
		// Waiting for the end of the frame puts the LoadSceneAsync call after the first Update,
		// where Init and LoadLand have already run.
		yield return new WaitForEndOfFrame ();

		// The target scene name is read from the LoadingBase singleton at this point, so it must
		// be set before this screen starts.
		async = SceneManager.LoadSceneAsync (LoadingBase.GetInstance ().loadName);
		// Holding activation keeps the loaded scene from replacing this one until Update has
		// filled the slider.
		async.allowSceneActivation = false;
		// Yielding on the operation parks the coroutine until the load completes; nothing follows,
		// so the coroutine then ends.
		yield return async; 
	}
	//更换Tips显示
	private void ShowTitle(){
		// Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
		// Length-1. The same tip can be picked twice in a row.
		int indexNum = Random.Range (0, tipsArrays.Length);
		labels.text = "Tips:" + tipsArrays [indexNum];
	}
    //初始化参数
	private void Init(){
		// Resets SkyNum to 0 for the new run, then copies the chosen friends, character and mode
		// from UIValue into GameManager.
		GameManager.GetInstance().SkyNum = 0;
        GameManager.GetInstance().GetUseFriendName1 = UIValue.GetInstance().FriendKaCao1;
    	
        GameManager.GetInstance().GetUseFriendName2 = UIValue.GetInstance().FriendKaCao2;
		// A nonzero LinShiUseFriend overrides the third friend slot; 0 means no override, and
		// FriendKaCao3 is used instead.
		if (UIValue.GetInstance().LinShiUseFriend != 0)
        {
            GameManager.GetInstance().GetUseFriendName3 = UIValue.GetInstance().LinShiUseFriend;
        }
        else {
            GameManager.GetInstance().GetUseFriendName3 = UIValue.GetInstance().FriendKaCao3;
        }
		//是否是神秘商店指定的角色
		if (UIValue.GetInstance().LinShiUseJueSe != 0)
		{
			// LinShiUseJueSe counts from 1, with 0 meaning no override, so its values 1 to 4 give
			// the same four PlayerID names that NowUsePlayer gives for 0 to 3. For example,
			// LinShiUseJueSe 2 and NowUsePlayer 1 both give the second name. Any other value
			// leaves PlayerID as it was.
			switch (UIValue.GetInstance().LinShiUseJueSe)
			{
			case 1:
				GameManager.GetInstance().PlayerID = "峥嵘";
				break;
			case 2:
				GameManager.GetInstance ().PlayerID = "奇奇";
				break;
			case 3:
				GameManager.GetInstance ().PlayerID = "宁宁";
				break;
			case 4:
				GameManager.GetInstance ().PlayerID = "伟栋";
				break;
			default:
				break;
			}
		}
		else {
			// Values outside 0 to 3 fall to default and leave PlayerID unchanged from the previous
			// run.
			switch (UIValue.GetInstance().NowUsePlayer)
			{
			case 0:
				GameManager.GetInstance ().PlayerID = "峥嵘";
				break;
			case 1:
				GameManager.GetInstance ().PlayerID = "奇奇";
				break;
			case 2:
				GameManager.GetInstance ().PlayerID = "宁宁";
				break;
			case 3:
				GameManager.GetInstance ().PlayerID = "伟栋";
				break;
			default:
				break;
			}
		}
		// Mode priority: IsWuJin wins over IsPuTongLevel, and if neither is set the run is
		// Level_Challenge.
		if (UIValue.GetInstance ().IsWuJin) {
			GameManager.GetInstance ().GetGameType = GameManager.GameType.Endless_mod;
		} else if (UIValue.GetInstance ().IsPuTongLevel) {
			GameManager.GetInstance ().GetGameType = GameManager.GameType.Level;
		} else {
			GameManager.GetInstance ().GetGameType = GameManager.GameType.Level_Challenge;
		}
	}
    /// <summary>
    ///  加载陆地
    /// </summary>
	private void LoadLand(){
		// When FromToLoading is 1, this screen only releases prefab references. It skips Load and
		// all level and boss loading, and it does not stop the UI music.
		if (GameManager.GetInstance ().FromToLoading == 1) {
			Clear ();
		} else {
			//停止界面音效
			SoundManager.GetInstance().DesUIMusic();

			//加载各种资源
			Load ();

			// Endless mode loads its content through LoadWuJinCity and gets no finish prefab or
			// boss from this method.
			if (UIValue.GetInstance().IsWuJin)
			{
				GameManager.GetInstance().LoadWuJinCity();
			}
			else
			{

				// Only the level branch assigns Finishi; in endless mode the field keeps whatever
				// value it already had.
				GameManager.GetInstance().Finishi = (GameObject)Resources.Load("Perfabs/UI/finish");

				// ClickLevel is grouped in runs of six, each with two extra ids: 1–6, 31 and 32
				// use LoadLevel1; 7–12, 33 and 34 use LoadLevel2; and so on up to 25–30, 39 and 40
				// for LoadLevel5. For example, 33 fails the first test, then matches ==33 in the
				// second. Values of 0 or below fall into the first group, and 41 and above match
				// none, so no level loader runs.
				if (UIValue.GetInstance().ClickLevel <= 6 || UIValue.GetInstance().ClickLevel == 31
				|| UIValue.GetInstance().ClickLevel == 32)
				{
					GameManager.GetInstance().LoadLevel1();
				}
				else if (UIValue.GetInstance().ClickLevel <= 12 || UIValue.GetInstance().ClickLevel == 33
				|| UIValue.GetInstance().ClickLevel == 34)
				{
					GameManager.GetInstance().LoadLevel2();
				}
				else if (UIValue.GetInstance().ClickLevel <= 18 || UIValue.GetInstance().ClickLevel == 35
				|| UIValue.GetInstance().ClickLevel == 36)
				{
					GameManager.GetInstance().LoadLevel3();
				}
				else if (UIValue.GetInstance().ClickLevel <= 24 || UIValue.GetInstance().ClickLevel == 37
				|| UIValue.GetInstance().ClickLevel == 38)
				{
					GameManager.GetInstance().LoadLevel4();
				}
				else if (UIValue.GetInstance().ClickLevel <= 30 || UIValue.GetInstance().ClickLevel == 39
				|| UIValue.GetInstance().ClickLevel == 40)
				{
					GameManager.GetInstance().LoadLevel5();
				}


				// Only ClickLevel 6, 12, 18, 24 and 30, the last level of each group of six, load
				// a boss prefab. For every other level, Boss is not assigned here.
				switch (UIValue.GetInstance().ClickLevel)
				{
				case 6:
					GameManager.GetInstance().Boss = (GameObject)Resources.Load("Perfabs/boss/boss_zhaobao");
					break;
				case 12:
					GameManager.GetInstance().Boss = (GameObject)Resources.Load("Perfabs/boss/boss_xiaocongming");
					break;
				case 18:
					GameManager.GetInstance().Boss = (GameObject)Resources.Load("Perfabs/boss/boss_zhangfan");
					break;
				case 24:
					GameManager.GetInstance().Boss = (GameObject)Resources.Load("Perfabs/boss/boss_gaoshu");
					break;
				case 30:
					GameManager.GetInstance().Boss = (GameObject)Resources.Load("Perfabs/boss/boss_fuzong");
					break;
				default:
					break;
				}
			}
		}
		// Runs on both paths, so after Clear the asset unload and collection happen a second time.
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}
	/// <summary>
	/// 清除多余资源
	/// </summary>
	private void Clear(){
		//停止主界面音效
		SoundManager.GetInstance().DesMusic();
		// Stops the main music and resets LinShiDaoJu to 0 before the references are dropped.
		UIValue.GetInstance().LinShiDaoJu = 0;
		UIValue.GetInstance().LinShiDaoJu = 0;

		// Nulling these GameManager fields removes the references that keep the prefabs alive, so
		// the UnloadUnusedAssets call at the end can free them. The list covers the fields that
		// Load and LoadLand assign, plus land, background and boss fields.
		GameManager.GetInstance().EndLand = null;
		GameManager.GetInstance().EndLand2 = null;
		GameManager.GetInstance().Finishi = null;
		GameManager.GetInstance().BaoZha = null;
		GameManager.GetInstance().FeiDan = null;
		GameManager.GetInstance().PuKe = null;
		GameManager.GetInstance().ZhaDan = null;
		GameManager.GetInstance().DingShiZhaDan = null;
		GameManager.GetInstance().DingShiZhaDanForLand = null;
		GameManager.GetInstance().PlayerLoad = null;
		GameManager.GetInstance().BlackBoss = null;
		GameManager.GetInstance().Boss = null;
		GameManager.GetInstance().LandBig1 = null;
		GameManager.GetInstance().LandBig2 = null;
		GameManager.GetInstance().LandBig3 = null;
		GameManager.GetInstance().LandSmall1 = null;
		GameManager.GetInstance().LandSmall2 = null;
		GameManager.GetInstance().LandSmall3 = null;
		GameManager.GetInstance().LandOnly = null;
		GameManager.GetInstance().FuQiao = null;
		GameManager.GetInstance().JumpPoint = null;
		GameManager.GetInstance().Box = null;
		GameManager.GetInstance().MuTong = null;
		GameManager.GetInstance().TanHuang = null;
		GameManager.GetInstance().LuZhang = null;
		GameManager.GetInstance().LuZhangBig = null;
		GameManager.GetInstance().FlyBox = null;
		GameManager.GetInstance().DiCi = null;
		GameManager.GetInstance().CiQiu = null;
		GameManager.GetInstance().DiHuo = null;
		GameManager.GetInstance().DengLong = null;
		GameManager.GetInstance().HuoQiu = null;
		GameManager.GetInstance().ShuZhu1 = null;
		GameManager.GetInstance().ShuZhu2 = null;
		GameManager.GetInstance().ShuZhu3 = null;
		GameManager.GetInstance().TieZhu = null;
		GameManager.GetInstance().BaiChui = null;
		GameManager.GetInstance().TongCoinKong = null;
		GameManager.GetInstance().TongCoin = null;
		GameManager.GetInstance().YinCoin = null;
		GameManager.GetInstance().YinCoinKong = null;
		GameManager.GetInstance().JinCoin = null;
		GameManager.GetInstance().JinCoinKong = null;
		GameManager.GetInstance().MianBao = null;
		GameManager.GetInstance().FanTuan = null;
		GameManager.GetInstance().FenSeTangGuo = null;
		GameManager.GetInstance().JinSeTangGuo = null;
		GameManager.GetInstance().CaiSeBox = null;
		GameManager.GetInstance().JinSeBox = null;
		GameManager.GetInstance().BoLuo = null;
		GameManager.GetInstance().CaoMei = null;
		GameManager.GetInstance().Li = null;
		GameManager.GetInstance().PingGuo = null;
		GameManager.GetInstance().TaoZi = null;
		GameManager.GetInstance().XiangJiao = null;
		GameManager.GetInstance().LiZhi = null;
		GameManager.GetInstance().JiaoNang = null;
		GameManager.GetInstance().CiTie = null;
		GameManager.GetInstance().FuQiaoDaoJu = null;
		GameManager.GetInstance().HuangXiangYi = null;
		GameManager.GetInstance().Hp = null;
		GameManager.GetInstance().FangDaJing = null;
		GameManager.GetInstance().BgMaterial1 = null;
		GameManager.GetInstance().BgMaterial2 = null;
		GameManager.GetInstance().Smile1 = null;
		GameManager.GetInstance().Smile2 = null;
		GameManager.GetInstance().Smile3 = null;
		GameManager.GetInstance().Smile4 = null;
		GameManager.GetInstance().Smile5 = null;
		GameManager.GetInstance().Smile6 = null;
		GameManager.GetInstance().Smile7 = null;
		GameManager.GetInstance().Smile8 = null;
		GameManager.GetInstance().Smile9 = null;
		GameManager.GetInstance().Smile10 = null;
		GameManager.GetInstance().Smile11 = null;
		GameManager.GetInstance().Smile12 = null;
		GameManager.GetInstance().Smile13 = null;
		GameManager.GetInstance().Smile14 = null;
		GameManager.GetInstance().Smile15 = null;
		GameManager.GetInstance().Smile16 = null;
		GameManager.GetInstance().Smile17 = null;
		GameManager.GetInstance().Smile18 = null;
		GameManager.GetInstance().Smile19 = null;
		GameManager.GetInstance().Smile20 = null;
		GameManager.GetInstance().Smile21 = null;
		GameManager.GetInstance().Smile22 = null;
		GameManager.GetInstance().Smile23 = null;
		GameManager.GetInstance().Smile24 = null;
		GameManager.GetInstance().Smile25 = null;
		GameManager.GetInstance().Smile26 = null;
		GameManager.GetInstance().Smile27 = null;
		GameManager.GetInstance().Smile28 = null;
		GameManager.GetInstance().Smile29 = null;
		GameManager.GetInstance().Smile30 = null;
		GameManager.GetInstance().Food1 = null;
		GameManager.GetInstance().Food2 = null;
		GameManager.GetInstance().Food3 = null;
		GameManager.GetInstance().Food4 = null;
		GameManager.GetInstance().Food5 = null;
		GameManager.GetInstance().Food6 = null;
		GameManager.GetInstance().Food7 = null;
		GameManager.GetInstance().Food8 = null;
		GameManager.GetInstance().Food9 = null;
		GameManager.GetInstance().Cai1 = null;
		GameManager.GetInstance().Cai2 = null;
		GameManager.GetInstance().Cai3 = null;
		GameManager.GetInstance().Cai4 = null;
		GameManager.GetInstance().LingDang = null;
		GameManager.GetInstance().PuTao = null;
		GameManager.GetInstance().FriendTxChange = null;
		GameManager.GetInstance().FriendTxChufa = null;
		GameManager.GetInstance().FriendTxMiaoZhun = null;
		GameManager.GetInstance().FriendTxStarAttack = null;
		// UnloadUnusedAssets frees only assets with no remaining references, which is why it comes
		// after all of the null assignments.
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}
    //加载公用资源
	private void Load(){
		
		// Resets the per-run flags on GameManager and then caches prefabs on it by Resources path.
		// Resources.Load returns null for a path that does not exist, so a renamed prefab leaves
		// its field null instead of failing here.
		GameManager.GetInstance().IsUseJieLi = false;
		//加载声音
		SoundManager.GetInstance().LoadMusic();
		// These flags and MoveDistance go back to their starting values before each run, so the
		// previous run's values do not carry over.
		GameManager.GetInstance().IsSky = false;
		GameManager.GetInstance().IsFristPalyer = true;
		GameManager.GetInstance ().MoveDistance = 0;
		GameManager.GetInstance ().isNoToSky = true;
		//加载角色
		GameManager.GetInstance().PlayerLoad = (GameObject)Resources.Load ("Perfabs/player/player");
		// The player and boss-attack prefabs come from Perfabs/player and Perfabs/boss; Clear
		// nulls the same fields.
		GameManager.GetInstance().BlackBoss = (GameObject)Resources.Load ("Perfabs/boss/blackBoss");
		//加载炸弹
		GameManager.GetInstance().ZhaDan = (GameObject)Resources.Load ("Perfabs/boss/zhadan");
		//飞蛋
		GameManager.GetInstance().FeiDan = (GameObject)Resources.Load ("Perfabs/boss/feidan");
		//扑克牌
		GameManager.GetInstance().PuKe = (GameObject)Resources.Load ("Perfabs/boss/puke");
		//爆炸
		GameManager.GetInstance().BaoZha = (GameObject)Resources.Load ("Perfabs/boss/baozha");
		//定时炸弹
		GameManager.GetInstance().DingShiZhaDan = (GameObject)Resources.Load ("Perfabs/boss/dingshiZhaDan");
		//定时炸弹在原地的
		GameManager.GetInstance().DingShiZhaDanForLand = (GameObject)Resources.Load ("Perfabs/boss/dingshiZhaDanForLand");
		//加载道具
		//跳点
		GameManager.GetInstance().JumpPoint = (GameObject)Resources.Load("Perfabs/daoju/JumpPoint");
		//弹簧
		GameManager.GetInstance().FuQiao = (GameObject)Resources.Load ("Perfabs/zhangai/guangzifuqiao");
		//箱子
		GameManager.GetInstance().Box = (GameObject)Resources.Load ("Perfabs/zhangai/box");
		//木桶
		GameManager.GetInstance().MuTong = (GameObject)Resources.Load ("Perfabs/zhangai/mutong");
		//碳缸
		GameManager.GetInstance().TanHuang = (GameObject)Resources.Load ("Perfabs/zhangai/tanhuang");
		//路障
		GameManager.GetInstance().LuZhang = (GameObject)Resources.Load ("Perfabs/zhangai/luzhang");
		//大路障
		GameManager.GetInstance().LuZhangBig = (GameObject)Resources.Load ("Perfabs/zhangai/daluzhang");
		//会飞的箱子
		GameManager.GetInstance().FlyBox = (GameObject)Resources.Load ("Perfabs/zhangai/flyBox");
		//地刺
		GameManager.GetInstance().DiCi = (GameObject)Resources.Load ("Perfabs/zhangai/dici");
		//磁球
		GameManager.GetInstance().CiQiu = (GameObject)Resources.Load ("Perfabs/zhangai/ciqiu");
		//地火
		GameManager.GetInstance().DiHuo = (GameObject)Resources.Load ("Perfabs/zhangai/dihuo");
		//灯笼
		GameManager.GetInstance().DengLong = (GameObject)Resources.Load ("Perfabs/zhangai/denglong");
		//火球
		GameManager.GetInstance().HuoQiu = (GameObject)Resources.Load ("Perfabs/zhangai/huoqiu");
		//数组路障
		GameManager.GetInstance().ShuZhu1 = (GameObject)Resources.Load ("Perfabs/zhangai/shuzhu_start");
		//数组路障
		GameManager.GetInstance().ShuZhu2 = (GameObject)Resources.Load ("Perfabs/zhangai/shuzhu");
		//数组路障
		GameManager.GetInstance().ShuZhu3 = (GameObject)Resources.Load ("Perfabs/zhangai/shuzhu_end");
		//铁柱
		GameManager.GetInstance().TieZhu = (GameObject)Resources.Load ("Perfabs/zhangai/tiezhu");
		//白锤
		GameManager.GetInstance().BaiChui = (GameObject)Resources.Load ("Perfabs/zhangai/baichui");
		//铜金币空
		GameManager.GetInstance().TongCoinKong = (GameObject)Resources.Load ("Perfabs/coin/tongbi_kong");
		//铜金币
		GameManager.GetInstance().TongCoin = (GameObject)Resources.Load ("Perfabs/coin/tongbi");
		//银金币
		GameManager.GetInstance().YinCoin = (GameObject)Resources.Load ("Perfabs/coin/yinbi");
		//银金币空
		GameManager.GetInstance().YinCoinKong = (GameObject)Resources.Load ("Perfabs/coin/yinbi_kong");
		//金金币
		GameManager.GetInstance().JinCoin = (GameObject)Resources.Load ("Perfabs/coin/jinbi");
		//金金币空
		GameManager.GetInstance().JinCoinKong = (GameObject)Resources.Load ("Perfabs/coin/jinbi_kong");
		//面包
		GameManager.GetInstance().MianBao = (GameObject)Resources.Load ("Perfabs/coin/mianbao");
		//饭团
		GameManager.GetInstance().FanTuan = (GameObject)Resources.Load ("Perfabs/coin/fantuan");
		//粉色糖果
		GameManager.GetInstance().FenSeTangGuo = (GameObject)Resources.Load ("Perfabs/coin/fensetangguo");
		//金色糖果
		GameManager.GetInstance().JinSeTangGuo = (GameObject)Resources.Load ("Perfabs/coin/jinsetangguo");
		//彩色箱子
		GameManager.GetInstance().CaiSeBox = (GameObject)Resources.Load ("Perfabs/coin/caisebox");
		//金色箱子
		GameManager.GetInstance().JinSeBox = (GameObject)Resources.Load ("Perfabs/coin/huangjinbox");
		//菠萝
		GameManager.GetInstance().BoLuo = (GameObject)Resources.Load ("Perfabs/coin/boluo");
		//草莓
		GameManager.GetInstance().CaoMei = (GameObject)Resources.Load ("Perfabs/coin/caomie");
		//梨
		GameManager.GetInstance().Li = (GameObject)Resources.Load ("Perfabs/coin/li");
		//苹果
		GameManager.GetInstance().PingGuo = (GameObject)Resources.Load ("Perfabs/coin/pingguo");
		//桃子
		GameManager.GetInstance().TaoZi = (GameObject)Resources.Load ("Perfabs/coin/taozi");
		//香蕉
		GameManager.GetInstance().XiangJiao = (GameObject)Resources.Load ("Perfabs/coin/xiangjiao");
		//荔枝
		GameManager.GetInstance().LiZhi = (GameObject)Resources.Load ("Perfabs/coin/lizhi");

		//变大胶囊
		GameManager.GetInstance().JiaoNang = (GameObject)Resources.Load("Perfabs/daoju/biandajiaonang");
		//磁铁
		GameManager.GetInstance().CiTie = (GameObject)Resources.Load("Perfabs/daoju/citie");
		//弹簧
		GameManager.GetInstance().FuQiaoDaoJu = (GameObject)Resources.Load("Perfabs/daoju/fuqiao");
		//画像仪
		GameManager.GetInstance().HuangXiangYi = (GameObject)Resources.Load("Perfabs/daoju/huaxiangyi");
		//生命药剂
		GameManager.GetInstance().Hp = (GameObject)Resources.Load("Perfabs/daoju/shengmingyaoji");
		//线索放大镜
		GameManager.GetInstance().FangDaJing = (GameObject)Resources.Load("Perfabs/daoju/xiansuo");

		//加载珍珠的值
		GameManager.GetInstance().Smile1 = (GameObject)Resources.Load("Perfabs/coindongwu/smile1");
		// Smile1 to Smile30 map one-to-one onto smile1 to smile30 under Perfabs/coindongwu, and
		// Clear nulls the same thirty fields.
		GameManager.GetInstance().Smile2 = (GameObject)Resources.Load("Perfabs/coindongwu/smile2");
		GameManager.GetInstance().Smile3 = (GameObject)Resources.Load("Perfabs/coindongwu/smile3");
		GameManager.GetInstance().Smile4 = (GameObject)Resources.Load("Perfabs/coindongwu/smile4");
		GameManager.GetInstance().Smile5 = (GameObject)Resources.Load("Perfabs/coindongwu/smile5");
		GameManager.GetInstance().Smile6 = (GameObject)Resources.Load("Perfabs/coindongwu/smile6");
		GameManager.GetInstance().Smile7 = (GameObject)Resources.Load("Perfabs/coindongwu/smile7");
		GameManager.GetInstance().Smile8 = (GameObject)Resources.Load("Perfabs/coindongwu/smile8");
		GameManager.GetInstance().Smile9 = (GameObject)Resources.Load("Perfabs/coindongwu/smile9");
		GameManager.GetInstance().Smile10 = (GameObject)Resources.Load("Perfabs/coindongwu/smile10");
		GameManager.GetInstance().Smile11 = (GameObject)Resources.Load("Perfabs/coindongwu/smile11");
		GameManager.GetInstance().Smile12 = (GameObject)Resources.Load("Perfabs/coindongwu/smile12");
		GameManager.GetInstance().Smile13 = (GameObject)Resources.Load("Perfabs/coindongwu/smile13");
		GameManager.GetInstance().Smile14 = (GameObject)Resources.Load("Perfabs/coindongwu/smile14");
		GameManager.GetInstance().Smile15 = (GameObject)Resources.Load("Perfabs/coindongwu/smile15");
		GameManager.GetInstance().Smile16 = (GameObject)Resources.Load("Perfabs/coindongwu/smile16");
		GameManager.GetInstance().Smile17 = (GameObject)Resources.Load("Perfabs/coindongwu/smile17");
		GameManager.GetInstance().Smile18 = (GameObject)Resources.Load("Perfabs/coindongwu/smile18");
		GameManager.GetInstance().Smile19 = (GameObject)Resources.Load("Perfabs/coindongwu/smile19");
		GameManager.GetInstance().Smile20 = (GameObject)Resources.Load("Perfabs/coindongwu/smile20");
		GameManager.GetInstance().Smile21 = (GameObject)Resources.Load("Perfabs/coindongwu/smile21");
		GameManager.GetInstance().Smile22 = (GameObject)Resources.Load("Perfabs/coindongwu/smile22");
		GameManager.GetInstance().Smile23 = (GameObject)Resources.Load("Perfabs/coindongwu/smile23");
		GameManager.GetInstance().Smile24 = (GameObject)Resources.Load("Perfabs/coindongwu/smile24");
		GameManager.GetInstance().Smile25 = (GameObject)Resources.Load("Perfabs/coindongwu/smile25");
		GameManager.GetInstance().Smile26 = (GameObject)Resources.Load("Perfabs/coindongwu/smile26");
		GameManager.GetInstance().Smile27 = (GameObject)Resources.Load("Perfabs/coindongwu/smile27");
		GameManager.GetInstance().Smile28 = (GameObject)Resources.Load("Perfabs/coindongwu/smile28");
		GameManager.GetInstance().Smile29 = (GameObject)Resources.Load("Perfabs/coindongwu/smile29");
		GameManager.GetInstance().Smile30 = (GameObject)Resources.Load("Perfabs/coindongwu/smile30");

		//加载饥饿条的值

		GameManager.GetInstance().Food1 = (GameObject)Resources.Load("Perfabs/coindongwu/food1");
		// Food1 to Food9 and Cai1 to Cai4 follow the same numbered-path pattern in the same
		// folder.
		GameManager.GetInstance().Food2 = (GameObject)Resources.Load("Perfabs/coindongwu/food2");
		GameManager.GetInstance().Food3 = (GameObject)Resources.Load("Perfabs/coindongwu/food3");
		GameManager.GetInstance().Food4 = (GameObject)Resources.Load("Perfabs/coindongwu/food4");
		GameManager.GetInstance().Food5 = (GameObject)Resources.Load("Perfabs/coindongwu/food5");
		GameManager.GetInstance().Food6 = (GameObject)Resources.Load("Perfabs/coindongwu/food6");
		GameManager.GetInstance().Food7 = (GameObject)Resources.Load("Perfabs/coindongwu/food7");
		GameManager.GetInstance().Food8 = (GameObject)Resources.Load("Perfabs/coindongwu/food8");
		GameManager.GetInstance().Food9 = (GameObject)Resources.Load("Perfabs/coindongwu/food9");
		GameManager.GetInstance().Cai1 = (GameObject)Resources.Load("Perfabs/coindongwu/cai1");
		GameManager.GetInstance().Cai2 = (GameObject)Resources.Load("Perfabs/coindongwu/cai2");
		GameManager.GetInstance().Cai3 = (GameObject)Resources.Load("Perfabs/coindongwu/cai3");
		GameManager.GetInstance().Cai4 = (GameObject)Resources.Load("Perfabs/coindongwu/cai4");
		//加载铃铛的值
		GameManager.GetInstance().LingDang = (GameObject)Resources.Load("Perfabs/coindongwu/lingdang");
		// PuTao loads next to LingDang from the same folder, and Clear nulls both.
		GameManager.GetInstance().PuTao = (GameObject)Resources.Load("Perfabs/coindongwu/putao");



		//加载结束陆地
		GameManager.GetInstance().EndLand = (GameObject)Resources.Load("Perfabs/land/end1");
		// The two end-land prefabs load from end1 and end2 under Perfabs/land.
		GameManager.GetInstance().EndLand2 = (GameObject)Resources.Load("Perfabs/land/end2");

		//加载小伙伴对应图腾特效
		//延长时间
		GameManager.GetInstance().FriendTxChange = (GameObject)Resources.Load ("Perfabs/friendTX/change");
		//吸引金币
		GameManager.GetInstance().FriendTxChufa = (GameObject)Resources.Load ("Perfabs/friendTX/chufa");
		//看到下一个道具
		GameManager.GetInstance().FriendTxMiaoZhun = (GameObject)Resources.Load ("Perfabs/friendTX/miaozhun");
		//放置炸弹
		GameManager.GetInstance().FriendTxStarAttack = (GameObject)Resources.Load ("Perfabs/friendTX/starAttack");
	}
}
