/*
 * Builds the result screen shown when a run ends and writes that run's outcome into the shared
 * game state. Start looks up every widget under this object by hierarchy path and copies the saved
 * per-stage best scores into two 40-slot arrays. It then computes endless-mode rank points and
 * fills either the stage panel or the endless panel, chosen by UIValue.IsWuJin. Run results are
 * read from the GameManager singleton (score, distance, coins, task flags) and written into the
 * UIValue singleton (unlock counters, best scores, star records, currencies, props, fragments,
 * account level). The calls at the end of Start must run in their fixed order, because later steps
 * test values that earlier steps change.
 */
using UnityEngine;

/// <summary>
/// 通关界面.
/// </summary>
public class WinLoseMenu : MonoBehaviour {

	/// <summary>
	/// 关卡奖励父节点.
	/// </summary>
	private GameObject levelObj;

	/// <summary>
	/// 无尽模式奖励父节点.
	/// </summary>
	private GameObject wuJinObj;


	/// <summary>
	/// 历史最大值.
	/// </summary>
	private UISprite lishiMax;

	#region 通关组件

	/// <summary>
	/// 角色贴图.
	/// </summary>
	private UISprite level_juese;

	/// <summary>
	/// 角色等级.
	/// </summary>
	private UILabel level_lv;

	/// <summary>
	/// 角色hp贴图.
	/// </summary>
	private UISprite level_hp1;

	/// <summary>
	/// 角色hp贴图.
	/// </summary>
	private UISprite level_hp2;

	/// <summary>
	/// 角色hp贴图.
	/// </summary>
	private UISprite level_hp3;

	/// <summary>
	/// 角色hp贴图.
	/// </summary>
	private UISprite level_hp4;

	/// <summary>
	/// 星星1.
	/// </summary>
	private UISprite level_star1;

	/// <summary>
	/// 星星2.
	/// </summary>
	private UISprite level_star2;

	/// <summary>
	/// 星星3.
	/// </summary>
	private UISprite level_star3;

	/// <summary>
	/// 分数.
	/// </summary>
	private UILabel level_Score;

	/// <summary>
	/// 任务完成情况.
	/// </summary>
	private UISprite level_isFinish1;

	/// <summary>
	/// 任务完成情况.
	/// </summary>
	private UISprite level_isFinish2;

	/// <summary>
	/// 任务完成情况.
	/// </summary>
	private UISprite level_isFinish3;

	/// <summary>
	/// 任务描述.
	/// </summary>
	private UILabel level_task3;

	/// <summary>
	/// 任务描述.
	/// </summary>
	private UILabel level_task2;

	/// <summary>
	/// 奖励1贴图.
	/// </summary>
	private UISprite level_jiangli1;

	/// <summary>
	/// 奖励1数值.
	/// </summary>
	private UILabel level_jiangliNum1;

	/// <summary>
	/// 奖励2贴图.
	/// </summary>
	private UISprite level_jiangli2;

	/// <summary>
	/// 奖励2数值.
	/// </summary>
	private UILabel level_jiangliNum2;

	/// <summary>
	/// 按钮文字(继续,购买).
	/// </summary>
	private UISprite level_btnName;
	#endregion

	#region 无尽通关组件

	/// <summary>
	/// 角色贴图.
	/// </summary>
	private UISprite wuJin_juese;

	/// <summary>
	/// 当前分数.
	/// </summary>
	private UILabel wuJin_nowScore;

	/// <summary>
	/// 历史最大分数.
	/// </summary>
	private UILabel wuJin_bestScore;

	/// <summary>
	/// 段位.
	/// </summary>
	private UILabel wuJin_duanwei;

	/// <summary>
	/// 无尽模式奖励.
	/// </summary>
	private UISprite wuJin_jiangliFriend;

	/// <summary>
	/// 无尽模式奖励.
	/// </summary>
	private UISprite wuJin_jiangliDaoju;

	/// <summary>
	/// 领完了.
	/// </summary>
	private UILabel wuJin_lingwanle;

	/// <summary>
	/// 无尽模式奖励.
	/// </summary>
	private UILabel wuJin_jiangliNum;

	/// <summary>
	/// 无尽距离.
	/// </summary>
	private UILabel wuJin_distance;

	/// <summary>
	/// 获得金币数量.
	/// </summary>
	private UILabel wuJin_coinNum;
	#endregion

	/// <summary>
	/// 所有普通关卡最大值.
	/// </summary>
	private int[] allLevelScore_putong;//40

	/// <summary>
	/// 所有挑战关卡最大值.
	/// </summary>
	private int[] allLevelScore_tiaozhan;//40

	/// <summary>
	/// 段位.
	/// </summary>
	private string[] duanWei;//18

	/// <summary>
	/// 所有小伙伴.
	/// </summary>
	private string[] friendNameArrays;//19

	/// <summary>
	/// 对应段位加成.
	/// </summary>
	private float[] wujinScoreAdd;
	private LevelMessage levelMessage;
	private FriendAdd friendAdd;

	/// <summary>
	/// 提示信息.
	/// </summary>
	private UILabel tishiMessage;

	// Use this for initialization
	void Start () {
		//2:win 3:lose
		if (UIValue.GetInstance().IsWuJin)
			UIManager._instance.PlaySound(2);
		else if (GameManager.GetInstance().IsFinishTask1)
			UIManager._instance.PlaySound(2);
		else 
			UIManager._instance.PlaySound(3);

		friendAdd = new FriendAdd();
		levelMessage = UIManager._instance.LevelMessageObj.GetComponent<LevelMessage>();
		// Both panel roots are found by child name under this transform. Transform.Find returns
		// null for a path that does not exist, so renaming a child in the hierarchy makes the
		// following .gameObject or GetComponent call throw during Start, and the rest of Start
		// does not run.
		levelObj = transform.Find("level").gameObject;
		// Show activates one of these two roots and deactivates the other, so after Start exactly
		// one of the stage panel and the endless panel is visible.
		wuJinObj = transform.Find("wuJin").gameObject;
		// The record badge sits directly under this object rather than inside either panel,
		// because both modes use it: BestScore_level toggles it for stage runs and ShowjueSe_Wujin
		// toggles it for endless runs.
		lishiMax = transform.Find("Sprite_liShiMax").GetComponent<UISprite>();
		

		//通关组件
		level_juese = transform.Find("level/Sprite_jueSe").GetComponent<UISprite>();
		// The level label and the four HP icons are nested under the portrait. PanDuanJueSe_Level
		// writes the label and enables two, three or four of the icons, depending on which
		// character the portrait shows.
		level_lv = transform.Find("level/Sprite_jueSe/Sprite_message/lvBg/lv").GetComponent<UILabel>();
		// hp1 to hp4 are only enabled or disabled in this class and never given new sprites, so
		// the HP display is simply the number of icons left visible.
		level_hp1 = transform.Find("level/Sprite_jueSe/Sprite_message/Sprite_hpBg/hp1").GetComponent<UISprite>();
		level_hp2 = transform.Find("level/Sprite_jueSe/Sprite_message/Sprite_hpBg/hp2").GetComponent<UISprite>();
		level_hp3 = transform.Find("level/Sprite_jueSe/Sprite_message/Sprite_hpBg/hp3").GetComponent<UISprite>();
		level_hp4 = transform.Find("level/Sprite_jueSe/Sprite_message/Sprite_hpBg/hp4").GetComponent<UISprite>();
		// Star and ShowStar_level switch the three star sprites between the names JinStar and
		// HuiStar. For stages above 30 the stars are enabled but keep whatever sprite they already
		// had.
		level_star1 = transform.Find("level/star1").GetComponent<UISprite>();
		level_star2 = transform.Find("level/star2").GetComponent<UISprite>();
		level_star3 = transform.Find("level/star3").GetComponent<UISprite>();
		level_Score = transform.Find("level/scorebG/Label").GetComponent<UILabel>();
		// The TASKisOK objects are the per-task status icons. ShowStar_level sets their sprite
		// from each task flag and deactivates icons 2 and 3 for stages above 30.
		level_isFinish1 = transform.Find("level/TASKisOK1").GetComponent<UISprite>();
		level_isFinish2 = transform.Find("level/TASKisOK2").GetComponent<UISprite>();
		level_isFinish3 = transform.Find("level/TASKisOK3").GetComponent<UISprite>();
		// The task 2 and task 3 text labels are children of their status icons, so deactivating
		// TASKisOK2 or TASKisOK3 for stages above 30 hides their text as well. No text label is
		// looked up for task 1.
		level_task2 = transform.Find("level/TASKisOK2/Label").GetComponent<UILabel>();
		level_task3 = transform.Find("level/TASKisOK3/Label").GetComponent<UILabel>();
		// In ShowLevelJiangLi, reward slot 1 receives a coin or diamond icon with its amount and
		// slot 2 receives a companion-fragment icon. The child names in these paths must match the
		// hierarchy exactly as written.
		level_jiangli1 = transform.Find("level/jiangLiBg/jiagli1").GetComponent<UISprite>();
		level_jiangliNum1 = transform.Find("level/jiangLiBg/num1").GetComponent<UILabel>();
		level_jiangli2 = transform.Find("level/jiangLiBg/jiagli2").GetComponent<UISprite>();
		level_jiangliNum2 = transform.Find("level/jiangLiBg/num2").GetComponent<UILabel>();
		// This is the sprite inside the button, not the button object. PanDuanJueSe_Level swaps
		// its sprite name and resizes it to 82×44 for one caption or 156×44 for the other, so the
		// picture keeps the width of the caption it carries.
		level_btnName = transform.Find("level/btn_buy/Sprite").GetComponent<UISprite>();

		//无尽组件
		wuJin_juese = transform.Find("wuJin/Sprite_jueSe").GetComponent<UISprite>();
		// Everything found from here to the coin label belongs to the endless panel and is written
		// only by ShowjueSe_Wujin and the two helpers it calls, ShowDisTance and WuJinJiangli.
		wuJin_nowScore = transform.Find("wuJin/scorebG/Label").GetComponent<UILabel>();
		wuJin_bestScore = transform.Find("wuJin/lishiMaxBg/Label_maxScore").GetComponent<UILabel>();
		wuJin_duanwei = transform.Find("wuJin/duanWei/Label_duanWei").GetComponent<UILabel>();
		// WuJinJiangli shows or hides the friend sprite, the prop sprite, the count label and the
		// wuJin_lingwanle label as a group, depending on whether a reward box is left.
		wuJin_jiangliFriend = transform.Find("wuJin/jiangli/Sprite_friend").GetComponent<UISprite>();
		wuJin_jiangliDaoju = transform.Find("wuJin/jiangli/Sprite_daoJu").GetComponent<UISprite>();
		wuJin_lingwanle = transform.Find("wuJin/jiangli/Label_lingwan").GetComponent<UILabel>();
		wuJin_jiangliNum = transform.Find("wuJin/jiangli/Label_num").GetComponent<UILabel>();
		// Distance and coin labels are filled by ShowDisTance, which also banks the run's coins
		// into AllCoin.
		wuJin_distance = transform.Find("wuJin/Sprite_distanceBg/Label").GetComponent<UILabel>();
		wuJin_coinNum = transform.Find("wuJin/Sprite_coinBg/Label").GetComponent<UILabel>();
		// This label sits under the stage panel even though it is looked up after the endless
		// widgets. ShowLevelJiangLi is its only writer and takes its text from
		// UIValue.LevelMessage().
		tishiMessage = transform.Find("level/TishiLabel").GetComponent<UILabel>();

		// Copy of the saved best score for every ordinary stage, indexed by ClickLevel-1. Entries
		// 0–29 hold stages 1–30, and entries 30–39 come from the paired fields 1_1 to 5_2, in the
		// same order as cases 31–40 of ChangeScoreBestPutong and PanDuanStar. The ints are copied
		// now, so BestScore_level compares the new score against the record as it stood before
		// this screen changed anything.
		allLevelScore_putong = new int[]{UIValue.GetInstance().PuTongbestScore_level1,UIValue.GetInstance().PuTongbestScore_level2,UIValue.GetInstance().PuTongbestScore_level3,
		UIValue.GetInstance().PuTongbestScore_level4,UIValue.GetInstance().PuTongbestScore_level5,UIValue.GetInstance().PuTongbestScore_level6,
		UIValue.GetInstance().PuTongbestScore_level7,UIValue.GetInstance().PuTongbestScore_level8,UIValue.GetInstance().PuTongbestScore_level9,
		UIValue.GetInstance().PuTongbestScore_level10,UIValue.GetInstance().PuTongbestScore_level11,UIValue.GetInstance().PuTongbestScore_level12,
		UIValue.GetInstance().PuTongbestScore_level13,UIValue.GetInstance().PuTongbestScore_level14,UIValue.GetInstance().PuTongbestScore_level15,
		UIValue.GetInstance().PuTongbestScore_level16,UIValue.GetInstance().PuTongbestScore_level17,UIValue.GetInstance().PuTongbestScore_level18,
		UIValue.GetInstance().PuTongbestScore_level19,UIValue.GetInstance().PuTongbestScore_level20,UIValue.GetInstance().PuTongbestScore_level21,
		UIValue.GetInstance().PuTongbestScore_level22,UIValue.GetInstance().PuTongbestScore_level23,UIValue.GetInstance().PuTongbestScore_level24,
		UIValue.GetInstance().PuTongbestScore_level25,UIValue.GetInstance().PuTongbestScore_level26,UIValue.GetInstance().PuTongbestScore_level27,
		UIValue.GetInstance().PuTongbestScore_level28,UIValue.GetInstance().PuTongbestScore_level29,UIValue.GetInstance().PuTongbestScore_level30,
		UIValue.GetInstance().PuTongbestScore_level1_1,UIValue.GetInstance().PuTongbestScore_level1_2,UIValue.GetInstance().PuTongbestScore_level2_1,
		UIValue.GetInstance().PuTongbestScore_level2_2,UIValue.GetInstance().PuTongbestScore_level3_1,UIValue.GetInstance().PuTongbestScore_level3_2,
		UIValue.GetInstance().PuTongbestScore_level4_1,UIValue.GetInstance().PuTongbestScore_level4_2,UIValue.GetInstance().PuTongbestScore_level5_1,
		UIValue.GetInstance().PuTongbestScore_level5_2};
	
		// Same 40-slot layout for challenge stages. The order of these entries must match the
		// switch cases that write the underlying TiaoZhan fields, or the record badge would be
		// judged against a different stage than the one saved.
		allLevelScore_tiaozhan = new int[]{UIValue.GetInstance().TiaoZhanbestScore_level1,UIValue.GetInstance().TiaoZhanbestScore_level2,UIValue.GetInstance().TiaoZhanbestScore_level3,
		UIValue.GetInstance().TiaoZhanbestScore_level4,UIValue.GetInstance().TiaoZhanbestScore_level5,UIValue.GetInstance().TiaoZhanbestScore_level6,
		UIValue.GetInstance().TiaoZhanbestScore_level7,UIValue.GetInstance().TiaoZhanbestScore_level8,UIValue.GetInstance().TiaoZhanbestScore_level9,
		UIValue.GetInstance().TiaoZhanbestScore_level10,UIValue.GetInstance().TiaoZhanbestScore_level11,UIValue.GetInstance().TiaoZhanbestScore_level12,
		UIValue.GetInstance().TiaoZhanbestScore_level13,UIValue.GetInstance().TiaoZhanbestScore_level14,UIValue.GetInstance().TiaoZhanbestScore_level15,
		UIValue.GetInstance().TiaoZhanbestScore_level16,UIValue.GetInstance().TiaoZhanbestScore_level17,UIValue.GetInstance().TiaoZhanbestScore_level18,
		UIValue.GetInstance().TiaoZhanbestScore_level19,UIValue.GetInstance().TiaoZhanbestScore_level20,UIValue.GetInstance().TiaoZhanbestScore_level21,
		UIValue.GetInstance().TiaoZhanbestScore_level22,UIValue.GetInstance().TiaoZhanbestScore_level23,UIValue.GetInstance().TiaoZhanbestScore_level24,
		UIValue.GetInstance().TiaoZhanbestScore_level25,UIValue.GetInstance().TiaoZhanbestScore_level26,UIValue.GetInstance().TiaoZhanbestScore_level27,
		UIValue.GetInstance().TiaoZhanbestScore_level28,UIValue.GetInstance().TiaoZhanbestScore_level29,UIValue.GetInstance().TiaoZhanbestScore_level30,
		UIValue.GetInstance().TiaoZhanbestScore_level1_1,UIValue.GetInstance().TiaoZhanbestScore_level1_2,UIValue.GetInstance().TiaoZhanbestScore_level2_1,
		UIValue.GetInstance().TiaoZhanbestScore_level2_2,UIValue.GetInstance().TiaoZhanbestScore_level3_1,UIValue.GetInstance().TiaoZhanbestScore_level3_2,
		UIValue.GetInstance().TiaoZhanbestScore_level4_1,UIValue.GetInstance().TiaoZhanbestScore_level4_2,UIValue.GetInstance().TiaoZhanbestScore_level5_1,
		UIValue.GetInstance().TiaoZhanbestScore_level5_2};
		// Rank names indexed by UIValue.WuJinNowDuanWei in ShowjueSe_Wujin. There are 18 entries,
		// indexes 0–17, and the last three are the same string, so the highest indexes all show
		// one label.
		duanWei = new string[] {"黄金三","黄金二","黄金一","白金三","白金二","白金一","钻石三","钻石二","钻石一","铂金三","铂金二","铂金一","大师三","大师二","大师一","最强王者","最强王者","最强王者"};
		// Sprite names for companion fragments, indexed by the same ids 1–19 that SuiPianNum uses
		// for the fragment counters, so id n sits at position n. Position 0 is never chosen by the
		// shown code: WuJinJiangli rolls Random.Range(1,20), and ShowLevelJiangLi only passes
		// fixed ids between 1 and 19.
		friendNameArrays = new string[] {"","xiaopang","xiaoyong","xiaozhi","xiaojing","xiaochuang","jiangmengxue","hejundao","libin","huangjing","zhangbiao",
		"xioamei","xiaoyan","wangkeye","liyong","xiaoyuan","xiaolan","huamosizhentan","jingzhang","xiaotian"};
		// Rank bonus used as the factor (1 + bonus) in WuJinScore. There are 17 entries, so
		// WuJinNowDuanWei must be within 0–16 whenever this table is read. The values rise from
		// 0.05 to 0.99, and the last two are equal.
		wujinScoreAdd = new float[] {0.05f,0.08f,0.11f,0.15f,0.19f,0.24f,0.29f,0.35f,0.41f,0.48f,0.55f,0.63f,0.71f,0.8f,0.89f,0.99f,0.99f};

		// JiluLevel must run before PanDuanStar. It advances the unlock counter only while the
		// stage's star record is still 0, and PanDuanStar raises that record to at least 1
		// whenever task 1 succeeded. Swapping the two calls would stop a first clear from
		// unlocking the next stage.
		JiluLevel();
		// WuJinScore must run before Show, because Show's endless branch adds
		// GameManager.WuJinJiFen to the rank score. It is called in both modes, so stage runs also
		// read wujinScoreAdd and overwrite WuJinJiFen.
		WuJinScore();

		// In stage mode, Show writes any new best score through ChangeScoreBestPutong or
		// ChangeScoreBestTiaoZhan before PanDuanStar runs. PanDuanStar's own record comparison
		// therefore sees the raised value and finds nothing more to store.
		Show();

		// PanDuanStar is not guarded by IsWuJin. It acts on whatever ClickLevel and IsPuTongLevel
		// hold when this screen opens, and does nothing when ClickLevel is outside 1–40.
		PanDuanStar();
		// The account-level step comes last. It reads only IsWuJin, IsPuTongLevel, ClickLevel,
		// ZhangHaoLv and task 1, and none of the earlier calls change those values.
		ZhanghaoLvLevelUp();
		// The coins, diamonds and fragments added above are saved on UISelect's next frame, as
		// after a reward popup.
		UIManager._instance.Select.GetComponent<UISelect>().isUpdateData = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// 记录关卡解锁情况.
	/// </summary>
	private void JiluLevel()
	{
		// IsPuTongLevel chooses which unlock counter may advance: PuTongLevel for ordinary stages,
		// otherwise TiaoZhanLevel for challenge stages. Only one of the two can change per run.
		if (UIValue.GetInstance().IsPuTongLevel)	//普通模式
		{
			// The counter advances only when the stage just played is the current frontier
			// (ClickLevel equals PuTongLevel) and task 1 succeeded. Replaying an earlier stage or
			// failing task 1 leaves it alone. Example: with PuTongLevel 5, ClickLevel 5, task 1
			// done and PuTong_level5 still 0, PuTongLevel becomes 6.
			if (UIValue.GetInstance().ClickLevel == UIValue.GetInstance().PuTongLevel && GameManager.GetInstance().IsFinishTask1)
			{
				// Each case checks that stage's saved star record. A value of 0 means the stage
				// has never been recorded as cleared, so the counter moves by one only on the
				// first clear and never by more than one per run.
				switch (UIValue.GetInstance().ClickLevel) 
				{
				// Stage 1 follows the same pattern as every case up to 29: its own star record is
				// tested, and only PuTongLevel is changed.
				case 1:
					if (UIValue.GetInstance().PuTong_level1 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 2:
					if (UIValue.GetInstance().PuTong_level2 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 3:
					if (UIValue.GetInstance().PuTong_level3 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 4:
					if (UIValue.GetInstance().PuTong_level4 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 5:
					if (UIValue.GetInstance().PuTong_level5 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 6:
					if (UIValue.GetInstance().PuTong_level6 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 7:
					if (UIValue.GetInstance().PuTong_level7 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 8:
					if (UIValue.GetInstance().PuTong_level8 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 9:
					if (UIValue.GetInstance().PuTong_level9 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 10:
					if (UIValue.GetInstance().PuTong_level10 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 11:
					if (UIValue.GetInstance().PuTong_level11 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 12:
					if (UIValue.GetInstance().PuTong_level12 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 13:
					if (UIValue.GetInstance().PuTong_level13 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 14:
					if (UIValue.GetInstance().PuTong_level14 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 15:
					if (UIValue.GetInstance().PuTong_level15 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 16:
					if (UIValue.GetInstance().PuTong_level16 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 17:
					if (UIValue.GetInstance().PuTong_level17 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 18:
					if (UIValue.GetInstance().PuTong_level18 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				// Later stages keep the one-to-one pairing of case number and star-record field,
				// so adding a stage means adding both a case here and its field in UIValue.
				case 19:
					if (UIValue.GetInstance().PuTong_level19 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 20:
					if (UIValue.GetInstance().PuTong_level20 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 21:
					if (UIValue.GetInstance().PuTong_level21 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 22:
					if (UIValue.GetInstance().PuTong_level22 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 23:
					if (UIValue.GetInstance().PuTong_level23 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 24:
					if (UIValue.GetInstance().PuTong_level24 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 25:
					if (UIValue.GetInstance().PuTong_level25 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 26:
					if (UIValue.GetInstance().PuTong_level26 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 27:
					if (UIValue.GetInstance().PuTong_level27 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 28:
					if (UIValue.GetInstance().PuTong_level28 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				case 29:
					if (UIValue.GetInstance().PuTong_level29 == 0)
						UIValue.GetInstance().PuTongLevel += 1;
					break;
				// Clearing stage 30 does not move the counter. Since stage 30 is the last one this
				// counter tracks, the clamp at the end of the method also keeps it at 30.
				case 30:
					if (UIValue.GetInstance().PuTong_level30 == 0)
					{
						//30级之后无需修改
					}
					break;
				// ClickLevel values outside 1–30, including the extra stages 31–40, fall here and
				// change nothing, so clearing an extra stage never unlocks a numbered one.
				default:
					break;
				}
			}
		}
		else //挑战模式
		{
			// Challenge mode uses the same frontier-and-first-clear rule with TiaoZhanLevel and
			// the TiaoZhan_levelN star records.
			if (UIValue.GetInstance().ClickLevel == UIValue.GetInstance().TiaoZhanLevel && GameManager.GetInstance().IsFinishTask1)
			{
				switch (UIValue.GetInstance().ClickLevel) 
				{
				// As in ordinary mode, only the challenge star record of the stage just played is
				// consulted.
				case 1:
					if (UIValue.GetInstance().TiaoZhan_level1 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 2:
					if (UIValue.GetInstance().TiaoZhan_level2 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 3:
					if (UIValue.GetInstance().TiaoZhan_level3 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 4:
					if (UIValue.GetInstance().TiaoZhan_level4 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 5:
					if (UIValue.GetInstance().TiaoZhan_level5 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 6:
					if (UIValue.GetInstance().TiaoZhan_level6 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 7:
					if (UIValue.GetInstance().TiaoZhan_level7 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 8:
					if (UIValue.GetInstance().TiaoZhan_level8 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 9:
					if (UIValue.GetInstance().TiaoZhan_level9 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 10:
					if (UIValue.GetInstance().TiaoZhan_level10 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 11:
					if (UIValue.GetInstance().TiaoZhan_level11 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 12:
					if (UIValue.GetInstance().TiaoZhan_level12 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 13:
					if (UIValue.GetInstance().TiaoZhan_level13 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 14:
					if (UIValue.GetInstance().TiaoZhan_level14 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 15:
					if (UIValue.GetInstance().TiaoZhan_level15 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 16:
					if (UIValue.GetInstance().TiaoZhan_level16 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 17:
					if (UIValue.GetInstance().TiaoZhan_level17 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 18:
					if (UIValue.GetInstance().TiaoZhan_level18 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 19:
					if (UIValue.GetInstance().TiaoZhan_level19 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 20:
					if (UIValue.GetInstance().TiaoZhan_level20 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 21:
					if (UIValue.GetInstance().TiaoZhan_level21 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 22:
					if (UIValue.GetInstance().TiaoZhan_level22 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 23:
					if (UIValue.GetInstance().TiaoZhan_level23 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 24:
					if (UIValue.GetInstance().TiaoZhan_level24 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 25:
					if (UIValue.GetInstance().TiaoZhan_level25 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 26:
					if (UIValue.GetInstance().TiaoZhan_level26 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 27:
					if (UIValue.GetInstance().TiaoZhan_level27 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 28:
					if (UIValue.GetInstance().TiaoZhan_level28 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				case 29:
					if (UIValue.GetInstance().TiaoZhan_level29 == 0)
						UIValue.GetInstance().TiaoZhanLevel += 1;
					break;
				// Challenge stage 30 likewise leaves TiaoZhanLevel unchanged.
				case 30:
					if (UIValue.GetInstance().TiaoZhan_level30 == 0)
					{
						//30级之后无需修改
					}
					break;
				default:
					break;
				}
			}
		}
		// The final clamp keeps both counters at most 30, whatever value they held on entry. It
		// runs in every mode, endless runs included, and lowers any larger stored value to 30.
		if (UIValue.GetInstance().PuTongLevel > 30)
			UIValue.GetInstance().PuTongLevel = 30;
		if (UIValue.GetInstance().TiaoZhanLevel > 30)
			UIValue.GetInstance().TiaoZhanLevel = 30;
	}

	/// <summary>
	/// 展示.
	/// </summary>
	private void Show()
	{
		// Endless runs show only the endless panel and increment TaskFinishNum4. Stage runs show
		// only the stage panel and increment TaskFinishNum5 instead.
		if (UIValue.GetInstance().IsWuJin)		//如果是无尽模式,把关卡模式设为false
		{
			levelObj.SetActive(false);
			wuJinObj.SetActive(true);
			// Fills the endless panel in one call: distance and coins, the reward box, the
			// portrait, the rank label and the best-score comparison.
			ShowjueSe_Wujin();
			// The increment happens on every endless result screen, since no outcome flag is
			// checked on this path.
			UIValue.GetInstance().TaskFinishNum4++;
		}
		else
		{
			// Score and task text, the record check and the task icons are filled before the stage
			// panel is activated. None of these steps depends on the panel being active.
			ShowScore_Level();
			// Reads the allLevelScore arrays built in Start, so it relies on Start having filled
			// them before Show is called.
			BestScore_level();
			ShowStar_level();
			levelObj.SetActive(true);
			wuJinObj.SetActive(false);
			// The portrait and the button caption depend on which characters are unlocked, not on
			// how the run went.
			PanDuanJueSe_Level();
			// Counted for every stage result screen, whether or not task 1 was met.
			UIValue.GetInstance().TaskFinishNum5++;

			// Rewards are added to UIValue inside this call. Unity calls Start once per component,
			// so each result screen grants its reward at most once.
			ShowLevelJiangLi();
		}
	}

	/// <summary>
	/// 判断解锁的角色.
	/// </summary>
	public void PanDuanJueSe_Level()
	{
		// JueSe2, JueSe3 and JueSe4 are tested in that order, and the first one equal to 0 selects
		// the character shown with the purchase caption. If JueSe2 is 0, the later flags are not
		// examined. Only when all three are non-zero does the screen show the character in use
		// with the continue caption.
		if (UIValue.GetInstance().JueSe2 == 0)
		{
			ShowJueSe(1,level_juese);
			level_btnName.spriteName = "7";//7=购买,4=继续
			// The 82×44 size is used in every locked-character branch; the all-unlocked branch
			// resizes to 156×44 for the other caption.
			level_btnName.SetDimensions (82,44);
			// The level text for a locked character is a fixed string, not a value read from
			// UIValue.
			level_lv.text = "1/40";
			level_hp1.enabled = true;
			level_hp2.enabled = true;
			level_hp3.enabled = true;
			// The character 1 preview shows three HP icons.
			level_hp4.enabled = false;
		}
		else if (UIValue.GetInstance().JueSe3 == 0)
		{
			// Reached only when JueSe2 is non-zero and JueSe3 is 0, so the preview moves to
			// character 2.
			ShowJueSe(2,level_juese);
			level_btnName.spriteName = "7";
			level_btnName.SetDimensions (82,44);
			level_lv.text = "1/50";
			level_hp1.enabled = true;
			level_hp2.enabled = true;
			level_hp3.enabled = true;
			level_hp4.enabled = false;
		}
		else if (UIValue.GetInstance().JueSe4 == 0)
		{
			// Reached only when JueSe2 and JueSe3 are non-zero and JueSe4 is 0.
			ShowJueSe(3,level_juese);
			level_btnName.spriteName = "7";
			level_btnName.SetDimensions (82,44);
			level_lv.text = "1/60";
			level_hp1.enabled = true;
			level_hp2.enabled = true;
			level_hp3.enabled = true;
			// Character 3 is the only preview with all four HP icons enabled.
			level_hp4.enabled = true;
		}
		else
		{
			// With every character unlocked, the portrait follows NowUsePlayer. ShowJueSe
			// understands ids 0–3 and leaves the sprite unchanged for any other id.
			ShowJueSe(UIValue.GetInstance().NowUsePlayer,level_juese);
			level_btnName.spriteName = "04";
			level_btnName.SetDimensions (156,44);
			// Static field on UISelect, set only in this branch. The locked-character branches
			// leave whatever value it already had.
			UISelect.btn_num = 2;
			// Each case shows that character's level out of 5 and its HP icon count: two for
			// player 0, three for players 1 and 2, four for player 3. Any other NowUsePlayer
			// leaves the label and the icons as they were.
			switch (UIValue.GetInstance().NowUsePlayer) 
			{
			case 0:
				level_lv.text = UIValue.GetInstance().JueSe1Lv + "/5";
				level_hp1.enabled = true;
				level_hp2.enabled = true;
				level_hp3.enabled = false;
				level_hp4.enabled = false;
				break;
			case 1:
				level_lv.text = UIValue.GetInstance().JueSe2Lv + "/5";
				level_hp1.enabled = true;
				level_hp2.enabled = true;
				level_hp3.enabled = true;
				level_hp4.enabled = false;
				break;
			case 2:
				level_lv.text = UIValue.GetInstance().JueSe3Lv + "/5";
				level_hp1.enabled = true;
				level_hp2.enabled = true;
				level_hp3.enabled = true;
				level_hp4.enabled = false;
				break;
			case 3:
				level_lv.text = UIValue.GetInstance().JueSe4Lv + "/5";
				level_hp1.enabled = true;
				level_hp2.enabled = true;
				level_hp3.enabled = true;
				level_hp4.enabled = true;
				break;
			default:
				break;
			}
		}
	}

	/// <summary>
	/// 展示分数.
	/// </summary>
	private void ShowScore_Level()
	{
		// Shows the run's total score. Concatenating with an empty literal turns the number into
		// text.
		level_Score.text = GameManager.GetInstance().AllScore + "";
		// The task 2 and task 3 descriptions come from per-mode string tables indexed by
		// ClickLevel-1. ClickLevel must therefore be at least 1 and within the length of each
		// table.
		if (UIValue.GetInstance().IsPuTongLevel)//普通
		{
			// Stages 6, 12, 18, 24 and 30 show the task text alone. Every other stage appends the
			// matching entry of the Task2Num and Task3Num tables. Example: ClickLevel 7 reads
			// index 6 of all four ordinary tables.
			if (UIValue.GetInstance().ClickLevel == 6 || UIValue.GetInstance().ClickLevel == 12 || UIValue.GetInstance().ClickLevel == 18
			    || UIValue.GetInstance().ClickLevel == 24 || UIValue.GetInstance().ClickLevel == 30)
			{
				level_task2.text = UIValue.GetInstance().PuTongTask2[UIValue.GetInstance().ClickLevel-1];
				level_task3.text = UIValue.GetInstance().PuTongTask3[UIValue.GetInstance().ClickLevel-1];
			}
			else
			{
				level_task2.text = UIValue.GetInstance().PuTongTask2[UIValue.GetInstance().ClickLevel-1] + UIValue.GetInstance().PuTongTask2Num[UIValue.GetInstance().ClickLevel-1];
				level_task3.text = UIValue.GetInstance().PuTongTask3[UIValue.GetInstance().ClickLevel-1] + UIValue.GetInstance().PuTongTask3Num[UIValue.GetInstance().ClickLevel-1];
			}
		}
		else//挑战
		{
			// Challenge stages use the TiaoZhan tables with the same rule for the five multiples
			// of 6.
			if (UIValue.GetInstance().ClickLevel == 6 || UIValue.GetInstance().ClickLevel == 12 || UIValue.GetInstance().ClickLevel == 18
			    || UIValue.GetInstance().ClickLevel == 24 || UIValue.GetInstance().ClickLevel == 30)
			{
				level_task2.text = UIValue.GetInstance().TiaoZhanTask2[UIValue.GetInstance().ClickLevel-1];
				level_task3.text = UIValue.GetInstance().TiaoZhanTask3[UIValue.GetInstance().ClickLevel-1];
			}
			else
			{
				level_task2.text = UIValue.GetInstance().TiaoZhanTask2[UIValue.GetInstance().ClickLevel-1] + UIValue.GetInstance().TiaoZhanTask2Num[UIValue.GetInstance().ClickLevel-1];
				level_task3.text = UIValue.GetInstance().TiaoZhanTask3[UIValue.GetInstance().ClickLevel-1] + UIValue.GetInstance().TiaoZhanTask3Num[UIValue.GetInstance().ClickLevel-1];
			}
		}		
	}

	/// <summary>
	/// 最大值及修改.
	/// </summary>
	private void BestScore_level()
	{
		// Record check against the copy made in Start. Only a strictly higher AllScore shows the
		// badge and stores the new best; an equal score hides it. Example: a copy of 1200 and
		// AllScore 1500 at ordinary ClickLevel 4 show the badge and store 1500 in
		// PuTongbestScore_level4.
		if (UIValue.GetInstance().IsPuTongLevel)
		{
			if (GameManager.GetInstance().AllScore > allLevelScore_putong[UIValue.GetInstance().ClickLevel-1])
			{
				lishiMax.enabled = true;
				// ChangeScoreBestPutong maps ClickLevel back to its named field. The array itself
				// is not updated, so it still holds the old record for the rest of this screen.
				ChangeScoreBestPutong(UIValue.GetInstance().ClickLevel,GameManager.GetInstance().AllScore);
			}
			else
				lishiMax.enabled = false;
		}
		else
		{
			// Challenge stages compare against the challenge copy and store through
			// ChangeScoreBestTiaoZhan, with the same strictly-greater rule.
			if (GameManager.GetInstance().AllScore > allLevelScore_tiaozhan[UIValue.GetInstance().ClickLevel-1])
			{
				lishiMax.enabled = true;
				ChangeScoreBestTiaoZhan(UIValue.GetInstance().ClickLevel,GameManager.GetInstance().AllScore);
			}
			else
				lishiMax.enabled = false;
		}
	}

	/// <summary>
	/// 展示任务及星星.
	/// </summary>
	private void ShowStar_level()
	{
		// All three stars are enabled first; their sprites are chosen below according to the task
		// results.
		if (UIValue.GetInstance().IsPuTongLevel)//普通
		{
			level_star1.enabled = true;
			level_star2.enabled = true;
			level_star3.enabled = true;
			// Stages 1–30 show three task icons. Stages 31–40 use only task 1.
			if (UIValue.GetInstance().ClickLevel < 31)
			{
				// The icons are set active explicitly because the branch for stages above 30
				// deactivates two of them.
				level_isFinish1.gameObject.SetActive(true);
				level_isFinish2.gameObject.SetActive(true);
				level_isFinish3.gameObject.SetActive(true);
				
				// Task 1 gates the stars. With it done, the count is 1 plus one for each of tasks
				// 2 and 3 that also succeeded, so tasks 1 and 3 without task 2 still give two
				// stars. Without task 1 all stars are grey, even if tasks 2 or 3 succeeded.
				if (GameManager.GetInstance().IsFinishTask1)
				{
					if (GameManager.GetInstance().IsFinishTask2)
					{
						if (GameManager.GetInstance().IsFinishTask3)
						{
							// Throughout this method, sprite "3" is used for a finished task and
							// "cc" for an unfinished one.
							level_isFinish1.spriteName = "3";
							level_isFinish2.spriteName = "3";
							level_isFinish3.spriteName = "3";
							Star(3);
						}
						else
						{
							level_isFinish1.spriteName = "3";
							level_isFinish2.spriteName = "3";
							level_isFinish3.spriteName = "cc";
							Star(2);
						}
					}
					else
					{
						// Task 3 without task 2 still earns two stars; only the second icon is
						// marked unfinished.
						if (GameManager.GetInstance().IsFinishTask3)
						{
							level_isFinish1.spriteName = "3";
							level_isFinish2.spriteName = "cc";
							level_isFinish3.spriteName = "3";
							Star(2);
						}
						else
						{
							level_isFinish1.spriteName = "3";
							level_isFinish2.spriteName = "cc";
							level_isFinish3.spriteName = "cc";
							Star(1);
						}
					}
				}
				else
				{
					// Without task 1 the grey sprites are set directly rather than through
					// Star(0), which would set the same three names.
					level_star1.spriteName = "HuiStar";
					level_star2.spriteName = "HuiStar";
					level_star3.spriteName = "HuiStar";
					level_isFinish1.spriteName = "cc";
					// Task 2 and 3 icons still show their own results on a failed run, so partial
					// progress is visible even though no star is awarded.
					if (GameManager.GetInstance().IsFinishTask2)
						level_isFinish2.spriteName = "3";
					else
						level_isFinish2.spriteName = "cc";

					if (GameManager.GetInstance().IsFinishTask3)
						level_isFinish3.spriteName = "3";
					else
						level_isFinish3.spriteName = "cc";
				}
			}
			else
			{
				// Stages above 30 show only the task 1 icon and never call Star, so the star
				// sprites keep whatever they held.
				level_isFinish1.gameObject.SetActive(true);
				level_isFinish2.gameObject.SetActive(false);
				level_isFinish3.gameObject.SetActive(false);
				if (GameManager.GetInstance().IsFinishTask1)
					level_isFinish1.spriteName = "3";
				else
					level_isFinish1.spriteName = "cc";
			}
		}
		else	//挑战
		{
			// The challenge branch repeats the ordinary branch line for line. A change to the star
			// rule has to be made in both branches.
			level_star1.enabled = true;
			level_star2.enabled = true;
			level_star3.enabled = true;
			if (UIValue.GetInstance().ClickLevel < 31)
			{
				level_isFinish1.gameObject.SetActive(true);
				level_isFinish2.gameObject.SetActive(true);
				level_isFinish3.gameObject.SetActive(true);
				
				// Same nesting as the ordinary branch: task 1, then task 2, then task 3 decide
				// both the icons and the star count.
				if (GameManager.GetInstance().IsFinishTask1)
				{
					if (GameManager.GetInstance().IsFinishTask2)
					{
						if (GameManager.GetInstance().IsFinishTask3)
						{
							level_isFinish1.spriteName = "3";
							level_isFinish2.spriteName = "3";
							level_isFinish3.spriteName = "3";
							Star(3);
						}
						else
						{
							level_isFinish1.spriteName = "3";
							level_isFinish2.spriteName = "3";
							level_isFinish3.spriteName = "cc";
							Star(2);
						}
					}
					else
					{
						if (GameManager.GetInstance().IsFinishTask3)
						{
							level_isFinish1.spriteName = "3";
							level_isFinish2.spriteName = "cc";
							level_isFinish3.spriteName = "3";
							Star(2);
						}
						else
						{
							level_isFinish1.spriteName = "3";
							level_isFinish2.spriteName = "cc";
							level_isFinish3.spriteName = "cc";
							Star(1);
						}
					}
				}
				else
				{
					// Grey stars when task 1 failed, exactly as in the ordinary branch.
					level_star1.spriteName = "HuiStar";
					level_star2.spriteName = "HuiStar";
					level_star3.spriteName = "HuiStar";
					level_isFinish1.spriteName = "cc";
					if (GameManager.GetInstance().IsFinishTask2)
						level_isFinish2.spriteName = "3";
					else
						level_isFinish2.spriteName = "cc";
					
					if (GameManager.GetInstance().IsFinishTask3)
						level_isFinish3.spriteName = "3";
					else
						level_isFinish3.spriteName = "cc";
				}
			}
			else
			{
				// Challenge stages 31–40 also keep only the task 1 icon.
				level_isFinish1.gameObject.SetActive(true);
				level_isFinish2.gameObject.SetActive(false);
				level_isFinish3.gameObject.SetActive(false);
				if (GameManager.GetInstance().IsFinishTask1)
					level_isFinish1.spriteName = "3";
				else
					level_isFinish1.spriteName = "cc";
			}
		}
	}

	/// <summary>
	/// 显示星星.
	/// </summary>
	/// <param name="_num">获得星星数.</param>
	private void Star(int _num)
	{
		// Maps a star count of 0–3 to JinStar sprites from the left and HuiStar for the rest. For
		// example, 2 gives JinStar, JinStar, HuiStar. Any other value leaves all three sprites
		// unchanged.
		switch (_num) 
		{
		case 0:
			level_star1.spriteName = "HuiStar";level_star2.spriteName = "HuiStar";level_star3.spriteName = "HuiStar";
			break;
		case 1:
			level_star1.spriteName = "JinStar";level_star2.spriteName = "HuiStar";level_star3.spriteName = "HuiStar";
			break;
		case 2:
			level_star1.spriteName = "JinStar";level_star2.spriteName = "JinStar";level_star3.spriteName = "HuiStar";
			break;
		case 3:
			level_star1.spriteName = "JinStar";level_star2.spriteName = "JinStar";level_star3.spriteName = "JinStar";
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// 修改普通最高分.
	/// </summary>
	/// <param name="_level">等级.</param>
	/// <param name="_bestScore">新分数.</param>
	private void ChangeScoreBestPutong(int _level,int _bestScore)
	{
		// Maps a 1-based stage number to its saved best-score field: 1–30 directly, and 31–40 to
		// the paired fields in the order 1_1, 1_2, 2_1 up to 5_2. It writes without comparing, so
		// the caller must already have decided the score is higher. Numbers outside 1–40 change
		// nothing.
		switch (_level) 
		{
		case 1:UIValue.GetInstance().PuTongbestScore_level1 = _bestScore;
			break;
		case 2:UIValue.GetInstance().PuTongbestScore_level2 = _bestScore;
			break;
		case 3:UIValue.GetInstance().PuTongbestScore_level3 = _bestScore;
			break;
		case 4:UIValue.GetInstance().PuTongbestScore_level4 = _bestScore;
			break;
		case 5:UIValue.GetInstance().PuTongbestScore_level5 = _bestScore;
			break;
		case 6:UIValue.GetInstance().PuTongbestScore_level6 = _bestScore;
			break;
		case 7:UIValue.GetInstance().PuTongbestScore_level7 = _bestScore;
			break;
		case 8:UIValue.GetInstance().PuTongbestScore_level8 = _bestScore;
			break;
		case 9:UIValue.GetInstance().PuTongbestScore_level9 = _bestScore;
			break;
		case 10:UIValue.GetInstance().PuTongbestScore_level10 = _bestScore;
			break;
		case 11:UIValue.GetInstance().PuTongbestScore_level11 = _bestScore;
			break;
		case 12:UIValue.GetInstance().PuTongbestScore_level12 = _bestScore;
			break;
		case 13:UIValue.GetInstance().PuTongbestScore_level13 = _bestScore;
			break;
		case 14:UIValue.GetInstance().PuTongbestScore_level14 = _bestScore;
			break;
		case 15:UIValue.GetInstance().PuTongbestScore_level15 = _bestScore;
			break;
		case 16:UIValue.GetInstance().PuTongbestScore_level16 = _bestScore;
			break;
		case 17:UIValue.GetInstance().PuTongbestScore_level17 = _bestScore;
			break;
		case 18:UIValue.GetInstance().PuTongbestScore_level18 = _bestScore;
			break;
		case 19:UIValue.GetInstance().PuTongbestScore_level19 = _bestScore;
			break;
		case 20:UIValue.GetInstance().PuTongbestScore_level20 = _bestScore;
			break;
		case 21:UIValue.GetInstance().PuTongbestScore_level21 = _bestScore;
			break;
		case 22:UIValue.GetInstance().PuTongbestScore_level22 = _bestScore;
			break;
		case 23:UIValue.GetInstance().PuTongbestScore_level23 = _bestScore;
			break;
		case 24:UIValue.GetInstance().PuTongbestScore_level24 = _bestScore;
			break;
		case 25:UIValue.GetInstance().PuTongbestScore_level25 = _bestScore;
			break;
		case 26:UIValue.GetInstance().PuTongbestScore_level26 = _bestScore;
			break;
		case 27:UIValue.GetInstance().PuTongbestScore_level27 = _bestScore;
			break;
		case 28:UIValue.GetInstance().PuTongbestScore_level28 = _bestScore;
			break;
		case 29:UIValue.GetInstance().PuTongbestScore_level29 = _bestScore;
			break;
		case 30:UIValue.GetInstance().PuTongbestScore_level30 = _bestScore;
			break;
		// The extra stages start here. Stage 31 writes the 1_1 field, the same field that index 30
		// of allLevelScore_putong was copied from.
		case 31:UIValue.GetInstance().PuTongbestScore_level1_1 = _bestScore;
			break;
		case 32:UIValue.GetInstance().PuTongbestScore_level1_2 = _bestScore;
			break;
		case 33:UIValue.GetInstance().PuTongbestScore_level2_1 = _bestScore;
			break;
		case 34:UIValue.GetInstance().PuTongbestScore_level2_2 = _bestScore;
			break;
		case 35:UIValue.GetInstance().PuTongbestScore_level3_1 = _bestScore;
			break;
		case 36:UIValue.GetInstance().PuTongbestScore_level3_2 = _bestScore;
			break;
		case 37:UIValue.GetInstance().PuTongbestScore_level4_1 = _bestScore;
			break;
		case 38:UIValue.GetInstance().PuTongbestScore_level4_2 = _bestScore;
			break;
		case 39:UIValue.GetInstance().PuTongbestScore_level5_1 = _bestScore;
			break;
		// Stage 40 writes the 5_2 field, which matches the last slot of the copy array.
		case 40:UIValue.GetInstance().PuTongbestScore_level5_2 = _bestScore;
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// 修改挑战最高分.
	/// </summary>
	/// <param name="_level">等级.</param>
	/// <param name="_bestScore">新分数.</param>
	private void ChangeScoreBestTiaoZhan(int _level,int _bestScore)
	{
		// Challenge counterpart with the same 1–40 mapping onto the TiaoZhan fields; it also
		// writes unconditionally.
		switch (_level) 
		{
		case 1:UIValue.GetInstance().TiaoZhanbestScore_level1 = _bestScore;
			break;
		case 2:UIValue.GetInstance().TiaoZhanbestScore_level2 = _bestScore;
			break;
		case 3:UIValue.GetInstance().TiaoZhanbestScore_level3 = _bestScore;
			break;
		case 4:UIValue.GetInstance().TiaoZhanbestScore_level4 = _bestScore;
			break;
		case 5:UIValue.GetInstance().TiaoZhanbestScore_level5 = _bestScore;
			break;
		case 6:UIValue.GetInstance().TiaoZhanbestScore_level6 = _bestScore;
			break;
		case 7:UIValue.GetInstance().TiaoZhanbestScore_level7 = _bestScore;
			break;
		case 8:UIValue.GetInstance().TiaoZhanbestScore_level8 = _bestScore;
			break;
		case 9:UIValue.GetInstance().TiaoZhanbestScore_level9 = _bestScore;
			break;
		case 10:UIValue.GetInstance().TiaoZhanbestScore_level10 = _bestScore;
			break;
		case 11:UIValue.GetInstance().TiaoZhanbestScore_level11 = _bestScore;
			break;
		case 12:UIValue.GetInstance().TiaoZhanbestScore_level12 = _bestScore;
			break;
		case 13:UIValue.GetInstance().TiaoZhanbestScore_level13 = _bestScore;
			break;
		case 14:UIValue.GetInstance().TiaoZhanbestScore_level14 = _bestScore;
			break;
		case 15:UIValue.GetInstance().TiaoZhanbestScore_level15 = _bestScore;
			break;
		case 16:UIValue.GetInstance().TiaoZhanbestScore_level16 = _bestScore;
			break;
		case 17:UIValue.GetInstance().TiaoZhanbestScore_level17 = _bestScore;
			break;
		case 18:UIValue.GetInstance().TiaoZhanbestScore_level18 = _bestScore;
			break;
		case 19:UIValue.GetInstance().TiaoZhanbestScore_level19 = _bestScore;
			break;
		case 20:UIValue.GetInstance().TiaoZhanbestScore_level20 = _bestScore;
			break;
		case 21:UIValue.GetInstance().TiaoZhanbestScore_level21 = _bestScore;
			break;
		case 22:UIValue.GetInstance().TiaoZhanbestScore_level22 = _bestScore;
			break;
		case 23:UIValue.GetInstance().TiaoZhanbestScore_level23 = _bestScore;
			break;
		case 24:UIValue.GetInstance().TiaoZhanbestScore_level24 = _bestScore;
			break;
		case 25:UIValue.GetInstance().TiaoZhanbestScore_level25 = _bestScore;
			break;
		case 26:UIValue.GetInstance().TiaoZhanbestScore_level26 = _bestScore;
			break;
		case 27:UIValue.GetInstance().TiaoZhanbestScore_level27 = _bestScore;
			break;
		case 28:UIValue.GetInstance().TiaoZhanbestScore_level28 = _bestScore;
			break;
		case 29:UIValue.GetInstance().TiaoZhanbestScore_level29 = _bestScore;
			break;
		case 30:UIValue.GetInstance().TiaoZhanbestScore_level30 = _bestScore;
			break;
		// Cases 31 to 40 must stay aligned with entries 30–39 of allLevelScore_tiaozhan.
		case 31:UIValue.GetInstance().TiaoZhanbestScore_level1_1 = _bestScore;
			break;
		case 32:UIValue.GetInstance().TiaoZhanbestScore_level1_2 = _bestScore;
			break;
		case 33:UIValue.GetInstance().TiaoZhanbestScore_level2_1 = _bestScore;
			break;
		case 34:UIValue.GetInstance().TiaoZhanbestScore_level2_2 = _bestScore;
			break;
		case 35:UIValue.GetInstance().TiaoZhanbestScore_level3_1 = _bestScore;
			break;
		case 36:UIValue.GetInstance().TiaoZhanbestScore_level3_2 = _bestScore;
			break;
		case 37:UIValue.GetInstance().TiaoZhanbestScore_level4_1 = _bestScore;
			break;
		case 38:UIValue.GetInstance().TiaoZhanbestScore_level4_2 = _bestScore;
			break;
		case 39:UIValue.GetInstance().TiaoZhanbestScore_level5_1 = _bestScore;
			break;
		case 40:UIValue.GetInstance().TiaoZhanbestScore_level5_2 = _bestScore;
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// 显示角色贴图.
	/// </summary>
	/// <param name="_id">编辑器设置的id.</param>
	/// <param name="_sprite">要显示的背景.</param>
	private void ShowJueSe(int _id,UISprite _sprite)
	{
		// Character ids 0–3 each map to one portrait sprite with its own width and height. Any
		// other id leaves the target sprite untouched. Both panels use this mapping: callers pass
		// level_juese or wuJin_juese.
		switch (_id) 
		{
		case 0:_sprite.spriteName = "27";_sprite.SetDimensions (231,407);
			break;
		case 1:_sprite.spriteName = "29";_sprite.SetDimensions (178,411);
			break;
		case 2:_sprite.spriteName = "28";_sprite.SetDimensions (274,405);
			break;
		case 3:_sprite.spriteName = "26";_sprite.SetDimensions (244,400);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// 显示角色贴图.
	/// </summary>
	private void ShowjueSe_Wujin()
	{
		// Distance and coins are shown and banked first, then a reward box is opened, then the
		// portrait is set. These three steps touch separate fields, so their order affects only
		// when values change, not which values result.
		ShowDisTance();
		WuJinJiangli();
		// The endless portrait always follows NowUsePlayer, unlike the stage panel, which may show
		// a character that is still locked.
		ShowJueSe(UIValue.GetInstance().NowUsePlayer,wuJin_juese);
		// Adds this run's WuJinJiFen, computed by WuJinScore before Show, to the accumulated rank
		// score. This method does not recompute WuJinNowDuanWei from the new total, so the label
		// below uses the stored rank index.
		UIValue.GetInstance().WuJinDuanWeiScore += GameManager.GetInstance().WuJinJiFen;
		// WuJinNowDuanWei indexes the 18-entry duanWei table here and the 17-entry wujinScoreAdd
		// table in WuJinScore, so only 0–16 is valid for both lookups.
		wuJin_duanwei.text = duanWei[UIValue.GetInstance().WuJinNowDuanWei];
		// The current-score label shows AllScore, not the rank points in WuJinJiFen.
		wuJin_nowScore.text = GameManager.GetInstance().AllScore + "";
		// A strictly higher AllScore replaces the endless record and shows the badge; otherwise
		// the stored record is shown and the badge hidden. Example: a record of 3000 and AllScore
		// 3200 set both the record and the best-score label to 3200.
		if (GameManager.GetInstance().AllScore > UIValue.GetInstance().WuJinMaxScore)	//刷新最大值
		{
			lishiMax.enabled = true;
			UIValue.GetInstance().WuJinMaxScore = GameManager.GetInstance().AllScore;
			wuJin_bestScore.text = GameManager.GetInstance().AllScore + "";
		}
		else
		{
			lishiMax.enabled = false;
			wuJin_bestScore.text = UIValue.GetInstance().WuJinMaxScore + "";
		}
	}

	/// <summary>
	/// 奖励.
	/// </summary>
	private void WuJinJiangli()
	{
		// A reward is given only while WuJinBoxNum is positive, and each result screen uses up one
		// box. At 0 only the wuJin_lingwanle label appears and nothing is added.
		if (UIValue.GetInstance().WuJinBoxNum > 0)
		{
			// The box is taken before the roll, so every screen that reaches this branch pays out
			// exactly one reward.
			UIValue.GetInstance().WuJinBoxNum--;
			wuJin_lingwanle.gameObject.SetActive(false);
			// Random.Range with int bounds excludes the upper bound, so the roll is 0–9. Values
			// 0–2 (30%) add to ZhanQianSmallFlyNum, values 3–4 (20%) add to
			// ZhanQianSmallChongCiNum, and values 5–9 (50%) give companion fragments.
			int _friendJiangli = Random.Range(0,10);//随机奖励(小于5道具,其余小伙伴)
			if (_friendJiangli < 5)	//道具
			{
				wuJin_jiangliFriend.gameObject.SetActive(false);
				wuJin_jiangliDaoju.gameObject.SetActive(true);
				wuJin_jiangliNum.gameObject.SetActive(true);
				// Rolls 3 and 4 show sprite "31" and add three ZhanQianSmallChongCiNum. Rolls 0–2
				// fall to the else branch with sprite "33" and three ZhanQianSmallFlyNum.
				if (_friendJiangli > 2)
				{
					wuJin_jiangliDaoju.spriteName = "31";wuJin_jiangliNum.text = "X3";
					UIValue.GetInstance().ZhanQianSmallChongCiNum += 3;
				}
				else
				{
					wuJin_jiangliDaoju.spriteName = "33";wuJin_jiangliNum.text = "X3";
					UIValue.GetInstance().ZhanQianSmallFlyNum += 3;
				}
			}
			else
			{
				// In the fragment branch the friend sprite replaces the prop sprite, and the count
				// label stays visible for the X3 text.
				wuJin_jiangliFriend.gameObject.SetActive(true);
				wuJin_jiangliDaoju.gameObject.SetActive(false);
				wuJin_jiangliNum.gameObject.SetActive(true);
				// Random.Range(1,20) yields ids 1–19, exactly the filled positions of
				// friendNameArrays and the cases handled by SuiPianNum.
				JiangliSuiPian(Random.Range(1,20));
			}
		}
		else
		{
			// With no boxes left, every reward widget is hidden except the wuJin_lingwanle label.
			wuJin_lingwanle.gameObject.SetActive(true);
			wuJin_jiangliFriend.gameObject.SetActive(false);
			wuJin_jiangliDaoju.gameObject.SetActive(false);
			wuJin_jiangliNum.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 无尽模式计算分数.
	/// </summary>
	private void WuJinScore()
	{
		// Rank points = (distance + coins) × (1 + rank bonus), truncated toward zero by the int
		// cast. Example: distance 400 and 50 coins at WuJinNowDuanWei 2 give 450 × 1.11 ≈ 499.5,
		// stored as 499. The result is written back to GameManager.WuJinJiFen, where
		// ShowjueSe_Wujin adds it to WuJinDuanWeiScore.
		GameManager.GetInstance().WuJinJiFen = (int)((GameManager.GetInstance().MoveDistance + GameManager.GetInstance().EatCoin)
			* (1 + wujinScoreAdd[UIValue.GetInstance().WuJinNowDuanWei]));
	}

	/// <summary>
	/// 奖励小伙伴碎片3个.
	/// </summary>
	/// <param name="_id"></param>
	private void JiangliSuiPian(int _id)
	{
		// _id must be 1–19. It selects both the sprite from friendNameArrays and the counter in
		// SuiPianNum, so the icon shown and the fragments credited always belong to the same
		// companion. Each call credits three fragments.
		wuJin_jiangliFriend.spriteName = friendNameArrays[_id];
		wuJin_jiangliNum.text = "X3";
		SuiPianNum(_id,3);
	}

	/// <summary>
	/// 赋值小伙伴碎片.
	/// </summary>
	/// <param name="_id"></param>
	/// <param name="_num"></param>
	private void SuiPianNum(int _id,int _num)
	{
		// Adds _num fragments to the counter for companion id 1–19; the ids match the positions in
		// friendNameArrays. Ids outside that range, 0 included, add nothing. The shown callers
		// pass 3 for endless rewards and 1 for stage rewards.
		switch (_id) 
		{
		case 1:UIValue.GetInstance().FriendXiaoPangNum += _num;
			break;
		case 2:UIValue.GetInstance().FriendXiaoYongNum += _num;
			break;
		case 3:UIValue.GetInstance().FriendXiaoZhiNum += _num;
			break;
		case 4:UIValue.GetInstance().FriendXiaoJingNum += _num;
			break;
		case 5:UIValue.GetInstance().FriendXiaoChuangNum += _num;
			break;
		case 6:UIValue.GetInstance().FriendJiangMengXueNum += _num;
			break;
		case 7:UIValue.GetInstance().FriendHeJunDaoNum += _num;
			break;
		case 8:UIValue.GetInstance().FriendLiBinNum += _num;
			break;
		case 9:UIValue.GetInstance().FriendHuangJingNum += _num;
			break;
		case 10:UIValue.GetInstance().FriendZhangBiaoNum += _num;
			break;
		case 11:UIValue.GetInstance().FriendXiaoMeiNum += _num;
			break;
		case 12:UIValue.GetInstance().FriendXiaoYanNum += _num;
			break;
		case 13:UIValue.GetInstance().FriendWangKeYeNum += _num;
			break;
		case 14:UIValue.GetInstance().FriendLiYongNum += _num;
			break;
		case 15:UIValue.GetInstance().FriendXiaoYuanNum += _num;
			break;
		case 16:UIValue.GetInstance().FriendXiaoLanNum += _num;
			break;
		case 17:UIValue.GetInstance().FriendHuaMoSiNum += _num;
			break;
		case 18:UIValue.GetInstance().FriendJingZhangNum += _num;
			break;
		case 19:UIValue.GetInstance().FriendXiaoTianNum += _num;
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// 显示距离及赋值.
	/// </summary>
	private void ShowDisTance()
	{
		// The distance label truncates MoveDistance with an int cast; for example, 123.9 shows as
		// 123.
		wuJin_distance.text = (int)GameManager.GetInstance().MoveDistance + "";
		wuJin_coinNum.text = GameManager.GetInstance().EatCoin + "";
		// The coins collected in the run are banked into AllCoin here, once per endless result
		// screen. Stage runs bank their coin reward in ShowLevelJiangLi instead.
		UIValue.GetInstance().AllCoin += GameManager.GetInstance().EatCoin;
		// The comparison uses the unrounded distance, but the stored record is truncated. For
		// example, a record of 500 and a run of 500.4 store 500 again.
		if (GameManager.GetInstance().MoveDistance > UIValue.GetInstance().WuJinMaxDistance)
		{
			//获得大于最大距离,则赋值
			UIValue.GetInstance().WuJinMaxDistance = (int)GameManager.GetInstance().MoveDistance;
		}
	}

	/// <summary>
	/// 判断星星.
	/// </summary>
	private void PanDuanStar()
	{
		// Saves the run for the stage in ClickLevel. The best score is raised if AllScore is
		// strictly higher, then the star record is raised. Stages 1–30 store 1–3 stars; stages
		// 31–40 store 1 once task 1 is done. Records only go up: a weaker result never lowers a
		// saved value, and without task 1 no star value is written.
		switch (UIValue.GetInstance().ClickLevel) 
		{
		case 1:
			// IsPuTongLevel picks the PuTong or TiaoZhan fields; apart from that, the two halves
			// of every case are identical.
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				// In stage mode, Show has already stored any higher score, so this test finds no
				// gain. It only takes effect when Show took the endless branch and ClickLevel
				// still names a stage.
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level1)
				{
					UIValue.GetInstance().PuTongbestScore_level1 = GameManager.GetInstance().AllScore;
				}
				// All three tasks set 3 outright; since 3 is the highest value, no guard is
				// needed.
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level1 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					// Task 1 plus either task 2 or task 3 gives 2, written only if the record is
					// below 2, so a saved 3 survives. Example: a saved 3 and a run with tasks 1
					// and 2 only leave the record at 3.
					if (UIValue.GetInstance().PuTong_level1 < 2)
						UIValue.GetInstance().PuTong_level1 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					// Task 1 alone gives 1 unless a higher record exists. A run that fails task 1
					// reaches no branch and leaves the record untouched.
					if (UIValue.GetInstance().PuTong_level1 < 1)
						UIValue.GetInstance().PuTong_level1 = 1;
				}
			}
			else
			{
				// Challenge stages follow the same raise-only rule with their own best-score and
				// star fields.
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level1)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level1 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level1 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level1 < 2)
						UIValue.GetInstance().TiaoZhan_level1 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level1 < 1)
						UIValue.GetInstance().TiaoZhan_level1 = 1;
				}
			}
			break;
		// Stages 2 to 30 repeat case 1 with their own fields. A change to the star rule has to be
		// made in all thirty cases and in both modes.
		case 2:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level2)
				{
					UIValue.GetInstance().PuTongbestScore_level2 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level2 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level2 < 2)
						UIValue.GetInstance().PuTong_level2 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level2 < 1)
						UIValue.GetInstance().PuTong_level2 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level2)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level2 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level2 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level2 < 2)
						UIValue.GetInstance().TiaoZhan_level2 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level2 < 1)
						UIValue.GetInstance().TiaoZhan_level2 = 1;
				}
			}
			break;
		case 3:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level3)
				{
					UIValue.GetInstance().PuTongbestScore_level3 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level3 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level3 < 2)
						UIValue.GetInstance().PuTong_level3 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level3 < 1)
						UIValue.GetInstance().PuTong_level3 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level3)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level3 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level3 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level3 < 2)
						UIValue.GetInstance().TiaoZhan_level3 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level3 < 1)
						UIValue.GetInstance().TiaoZhan_level3 = 1;
				}
			}
			break;
		case 4:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level4)
				{
					UIValue.GetInstance().PuTongbestScore_level4 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level4 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level4 < 2)
						UIValue.GetInstance().PuTong_level4 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level4 < 1)
						UIValue.GetInstance().PuTong_level4 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level4)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level4 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level4 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level4 < 2)
						UIValue.GetInstance().TiaoZhan_level4 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level4 < 1)
						UIValue.GetInstance().TiaoZhan_level4 = 1;
				}
			}
			break;
		case 5:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level5)
				{
					UIValue.GetInstance().PuTongbestScore_level5 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level5 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level5 < 2)
						UIValue.GetInstance().PuTong_level5 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level5 < 1)
						UIValue.GetInstance().PuTong_level5 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level5)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level5 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level5 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level5 < 2)
						UIValue.GetInstance().TiaoZhan_level5 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level5 < 1)
						UIValue.GetInstance().TiaoZhan_level5 = 1;
				}
			}
			break;
		// Stage 6 is one of the five stages whose task text has no number appended, but its stars
		// are recorded by the same rule as the rest.
		case 6:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level6)
				{
					UIValue.GetInstance().PuTongbestScore_level6 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level6 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level6 < 2)
						UIValue.GetInstance().PuTong_level6 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level6 < 1)
						UIValue.GetInstance().PuTong_level6 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level6)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level6 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level6 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level6 < 2)
						UIValue.GetInstance().TiaoZhan_level6 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level6 < 1)
						UIValue.GetInstance().TiaoZhan_level6 = 1;
				}
			}
			break;
		case 7:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level7)
				{
					UIValue.GetInstance().PuTongbestScore_level7 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level7 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level7 < 2)
						UIValue.GetInstance().PuTong_level7 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level7 < 1)
						UIValue.GetInstance().PuTong_level7 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level7)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level7 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level7 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level7 < 2)
						UIValue.GetInstance().TiaoZhan_level7 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level7 < 1)
						UIValue.GetInstance().TiaoZhan_level7 = 1;
				}
			}
			break;
		case 8:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level8)
				{
					UIValue.GetInstance().PuTongbestScore_level8 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level8 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level8 < 2)
						UIValue.GetInstance().PuTong_level8 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level8 < 1)
						UIValue.GetInstance().PuTong_level8 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level8)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level8 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level8 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level8 < 2)
						UIValue.GetInstance().TiaoZhan_level8 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level8 < 1)
						UIValue.GetInstance().TiaoZhan_level8 = 1;
				}
			}
			break;
		case 9:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level9)
				{
					UIValue.GetInstance().PuTongbestScore_level9 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level9 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level9 < 2)
						UIValue.GetInstance().PuTong_level9 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level9 < 1)
						UIValue.GetInstance().PuTong_level9 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level9)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level9 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level9 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level9 < 2)
						UIValue.GetInstance().TiaoZhan_level9 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level9 < 1)
						UIValue.GetInstance().TiaoZhan_level9 = 1;
				}
			}
			break;
		case 10:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level10)
				{
					UIValue.GetInstance().PuTongbestScore_level10 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level10 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level10 < 2)
						UIValue.GetInstance().PuTong_level10 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level10 < 1)
						UIValue.GetInstance().PuTong_level10 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level10)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level10 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level10 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level10 < 2)
						UIValue.GetInstance().TiaoZhan_level10 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level10 < 1)
						UIValue.GetInstance().TiaoZhan_level10 = 1;
				}
			}
			break;
		case 11:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level11)
				{
					UIValue.GetInstance().PuTongbestScore_level11 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level11 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level11 < 2)
						UIValue.GetInstance().PuTong_level11 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level11 < 1)
						UIValue.GetInstance().PuTong_level11 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level11)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level11 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level11 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level11 < 2)
						UIValue.GetInstance().TiaoZhan_level11 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level11 < 1)
						UIValue.GetInstance().TiaoZhan_level11 = 1;
				}
			}
			break;
		case 12:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level12)
				{
					UIValue.GetInstance().PuTongbestScore_level12 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level12 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level12 < 2)
						UIValue.GetInstance().PuTong_level12 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level12 < 1)
						UIValue.GetInstance().PuTong_level12 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level12)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level12 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level12 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level12 < 2)
						UIValue.GetInstance().TiaoZhan_level12 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level12 < 1)
						UIValue.GetInstance().TiaoZhan_level12 = 1;
				}
			}
			break;
		case 13:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level13)
				{
					UIValue.GetInstance().PuTongbestScore_level13 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level13 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level13 < 2)
						UIValue.GetInstance().PuTong_level13 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level13 < 1)
						UIValue.GetInstance().PuTong_level13 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level13)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level13 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level13 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level13 < 2)
						UIValue.GetInstance().TiaoZhan_level13 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level13 < 1)
						UIValue.GetInstance().TiaoZhan_level13 = 1;
				}
			}
			break;
		case 14:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level14)
				{
					UIValue.GetInstance().PuTongbestScore_level14 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level14 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level14 < 2)
						UIValue.GetInstance().PuTong_level14 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level14 < 1)
						UIValue.GetInstance().PuTong_level14 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level14)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level14 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level14 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level14 < 2)
						UIValue.GetInstance().TiaoZhan_level14 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level14 < 1)
						UIValue.GetInstance().TiaoZhan_level14 = 1;
				}
			}
			break;
		case 15:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level15)
				{
					UIValue.GetInstance().PuTongbestScore_level15 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level15 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level15 < 2)
						UIValue.GetInstance().PuTong_level15 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level15 < 1)
						UIValue.GetInstance().PuTong_level15 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level15)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level15 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level15 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level15 < 2)
						UIValue.GetInstance().TiaoZhan_level15 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level15 < 1)
						UIValue.GetInstance().TiaoZhan_level15 = 1;
				}
			}
			break;
		case 16:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level16)
				{
					UIValue.GetInstance().PuTongbestScore_level16 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level16 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level16 < 2)
						UIValue.GetInstance().PuTong_level16 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level16 < 1)
						UIValue.GetInstance().PuTong_level16 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level16)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level16 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level16 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level16 < 2)
						UIValue.GetInstance().TiaoZhan_level16 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level16 < 1)
						UIValue.GetInstance().TiaoZhan_level16 = 1;
				}
			}
			break;
		case 17:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level17)
				{
					UIValue.GetInstance().PuTongbestScore_level17 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level17 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level17 < 2)
						UIValue.GetInstance().PuTong_level17 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level17 < 1)
						UIValue.GetInstance().PuTong_level17 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level17)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level17 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level17 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level17 < 2)
						UIValue.GetInstance().TiaoZhan_level17 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level17 < 1)
						UIValue.GetInstance().TiaoZhan_level17 = 1;
				}
			}
			break;
		// The cases stay independent: each reads and writes only the best score and star record of
		// its own stage.
		case 18:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level18)
				{
					UIValue.GetInstance().PuTongbestScore_level18 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level18 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level18 < 2)
						UIValue.GetInstance().PuTong_level18 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level18 < 1)
						UIValue.GetInstance().PuTong_level18 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level18)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level18 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level18 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level18 < 2)
						UIValue.GetInstance().TiaoZhan_level18 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level18 < 1)
						UIValue.GetInstance().TiaoZhan_level18 = 1;
				}
			}
			break;
		case 19:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level19)
				{
					UIValue.GetInstance().PuTongbestScore_level19 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level19 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level19 < 2)
						UIValue.GetInstance().PuTong_level19 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level19 < 1)
						UIValue.GetInstance().PuTong_level19 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level19)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level19 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level19 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level19 < 2)
						UIValue.GetInstance().TiaoZhan_level19 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level19 < 1)
						UIValue.GetInstance().TiaoZhan_level19 = 1;
				}
			}
			break;
		case 20:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level20)
				{
					UIValue.GetInstance().PuTongbestScore_level20 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level20 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level20 < 2)
						UIValue.GetInstance().PuTong_level20 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level20 < 1)
						UIValue.GetInstance().PuTong_level20 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level20)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level20 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level20 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level20 < 2)
						UIValue.GetInstance().TiaoZhan_level20 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level20 < 1)
						UIValue.GetInstance().TiaoZhan_level20 = 1;
				}
			}
			break;
		case 21:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level21)
				{
					UIValue.GetInstance().PuTongbestScore_level21 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level21 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level21 < 2)
						UIValue.GetInstance().PuTong_level21 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level21 < 1)
						UIValue.GetInstance().PuTong_level21 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level21)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level21 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level21 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level21 < 2)
						UIValue.GetInstance().TiaoZhan_level21 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level21 < 1)
						UIValue.GetInstance().TiaoZhan_level21 = 1;
				}
			}
			break;
		case 22:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level22)
				{
					UIValue.GetInstance().PuTongbestScore_level22 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level22 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level22 < 2)
						UIValue.GetInstance().PuTong_level22 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level22 < 1)
						UIValue.GetInstance().PuTong_level22 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level22)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level22 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level22 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level22 < 2)
						UIValue.GetInstance().TiaoZhan_level22 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level22 < 1)
						UIValue.GetInstance().TiaoZhan_level22 = 1;
				}
			}
			break;
		case 23:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level23)
				{
					UIValue.GetInstance().PuTongbestScore_level23 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level23 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level23 < 2)
						UIValue.GetInstance().PuTong_level23 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level23 < 1)
						UIValue.GetInstance().PuTong_level23 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level23)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level23 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level23 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level23 < 2)
						UIValue.GetInstance().TiaoZhan_level23 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level23 < 1)
						UIValue.GetInstance().TiaoZhan_level23 = 1;
				}
			}
			break;
		case 24:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level24)
				{
					UIValue.GetInstance().PuTongbestScore_level24 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level24 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level24 < 2)
						UIValue.GetInstance().PuTong_level24 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level24 < 1)
						UIValue.GetInstance().PuTong_level24 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level24)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level24 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level24 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level24 < 2)
						UIValue.GetInstance().TiaoZhan_level24 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level24 < 1)
						UIValue.GetInstance().TiaoZhan_level24 = 1;
				}
			}
			break;
		case 25:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level25)
				{
					UIValue.GetInstance().PuTongbestScore_level25 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level25 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level25 < 2)
						UIValue.GetInstance().PuTong_level25 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level25 < 1)
						UIValue.GetInstance().PuTong_level25 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level25)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level25 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level25 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level25 < 2)
						UIValue.GetInstance().TiaoZhan_level25 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level25 < 1)
						UIValue.GetInstance().TiaoZhan_level25 = 1;
				}
			}
			break;
		case 26:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level26)
				{
					UIValue.GetInstance().PuTongbestScore_level26 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level26 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level26 < 2)
						UIValue.GetInstance().PuTong_level26 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level26 < 1)
						UIValue.GetInstance().PuTong_level26 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level26)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level26 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level26 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level26 < 2)
						UIValue.GetInstance().TiaoZhan_level26 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level26 < 1)
						UIValue.GetInstance().TiaoZhan_level26 = 1;
				}
			}
			break;
		case 27:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level27)
				{
					UIValue.GetInstance().PuTongbestScore_level27 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level27 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level27 < 2)
						UIValue.GetInstance().PuTong_level27 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level27 < 1)
						UIValue.GetInstance().PuTong_level27 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level27)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level27 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level27 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level27 < 2)
						UIValue.GetInstance().TiaoZhan_level27 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level27 < 1)
						UIValue.GetInstance().TiaoZhan_level27 = 1;
				}
			}
			break;
		case 28:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level28)
				{
					UIValue.GetInstance().PuTongbestScore_level28 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level28 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level28 < 2)
						UIValue.GetInstance().PuTong_level28 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level28 < 1)
						UIValue.GetInstance().PuTong_level28 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level28)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level28 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level28 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level28 < 2)
						UIValue.GetInstance().TiaoZhan_level28 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level28 < 1)
						UIValue.GetInstance().TiaoZhan_level28 = 1;
				}
			}
			break;
		case 29:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level29)
				{
					UIValue.GetInstance().PuTongbestScore_level29 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level29 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level29 < 2)
						UIValue.GetInstance().PuTong_level29 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level29 < 1)
						UIValue.GetInstance().PuTong_level29 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level29)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level29 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level29 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level29 < 2)
						UIValue.GetInstance().TiaoZhan_level29 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level29 < 1)
						UIValue.GetInstance().TiaoZhan_level29 = 1;
				}
			}
			break;
		// Stage 30 records stars like the others; only JiluLevel treats it differently, by not
		// moving the unlock counter.
		case 30:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level30)
				{
					UIValue.GetInstance().PuTongbestScore_level30 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().PuTong_level30 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().PuTong_level30 < 2)
						UIValue.GetInstance().PuTong_level30 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().PuTong_level30 < 1)
						UIValue.GetInstance().PuTong_level30 = 1;
				}
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level30)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level30 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2 && GameManager.GetInstance().IsFinishTask3)
					UIValue.GetInstance().TiaoZhan_level30 = 3;
				else if ((GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask2) ||
				         (GameManager.GetInstance().IsFinishTask1 && GameManager.GetInstance().IsFinishTask3))
				{
					if (UIValue.GetInstance().TiaoZhan_level30 < 2)
						UIValue.GetInstance().TiaoZhan_level30 = 2;
				}
				else if (GameManager.GetInstance().IsFinishTask1)
				{
					if (UIValue.GetInstance().TiaoZhan_level30 < 1)
						UIValue.GetInstance().TiaoZhan_level30 = 1;
				}
			}
			break;
		// The extra stages 31–40 have no task 2 or task 3 rule here. Task 1 stores 1, which is the
		// only non-zero value used for these stages, so no guard is needed.
		case 31:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level1_1)
				{
					UIValue.GetInstance().PuTongbestScore_level1_1 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().PuTong_level1_1 = 1;

			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level1_1)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level1_1 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().TiaoZhan_level1_1 = 1;

			}
			break;
		// Each extra stage writes its own paired field, following the same order as the copy
		// arrays built in Start.
		case 32:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level1_2)
				{
					UIValue.GetInstance().PuTongbestScore_level1_2 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().PuTong_level1_2 = 1;
				
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level1_2)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level1_2 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().TiaoZhan_level1_2 = 1;
				
			}
			break;
		case 33:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level2_1)
				{
					UIValue.GetInstance().PuTongbestScore_level2_1 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().PuTong_level2_1 = 1;
				
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level2_1)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level2_1 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().TiaoZhan_level2_1 = 1;
				
			}
			break;
		case 34:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level2_2)
				{
					UIValue.GetInstance().PuTongbestScore_level2_2 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().PuTong_level2_2 = 1;
				
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level2_2)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level2_2 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().TiaoZhan_level2_2 = 1;
				
			}
			break;
		case 35:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level3_1)
				{
					UIValue.GetInstance().PuTongbestScore_level3_1 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().PuTong_level3_1 = 1;
				
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level3_1)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level3_1 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().TiaoZhan_level3_1 = 1;
				
			}
			break;
		case 36:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level3_2)
				{
					UIValue.GetInstance().PuTongbestScore_level3_2 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().PuTong_level3_2 = 1;
				
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level3_2)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level3_2 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().TiaoZhan_level3_2 = 1;
				
			}
			break;
		case 37:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level4_1)
				{
					UIValue.GetInstance().PuTongbestScore_level4_1 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().PuTong_level4_1 = 1;
				
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level4_1)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level4_1 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().TiaoZhan_level4_1 = 1;
				
			}
			break;
		case 38:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level4_2)
				{
					UIValue.GetInstance().PuTongbestScore_level4_2 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().PuTong_level4_2 = 1;
				
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level4_2)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level4_2 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().TiaoZhan_level4_2 = 1;
				
			}
			break;
		case 39:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level5_1)
				{
					UIValue.GetInstance().PuTongbestScore_level5_1 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().PuTong_level5_1 = 1;
				
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level5_1)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level5_1 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().TiaoZhan_level5_1 = 1;
				
			}
			break;
		// Stage 40 uses the 5_2 fields, the last slot of both copy arrays.
		case 40:
			if (UIValue.GetInstance().IsPuTongLevel)
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().PuTongbestScore_level5_2)
				{
					UIValue.GetInstance().PuTongbestScore_level5_2 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().PuTong_level5_2 = 1;
			}
			else
			{
				if (GameManager.GetInstance().AllScore > UIValue.GetInstance().TiaoZhanbestScore_level5_2)
				{
					UIValue.GetInstance().TiaoZhanbestScore_level5_2 = GameManager.GetInstance().AllScore;
				}
				if (GameManager.GetInstance().IsFinishTask1)
					UIValue.GetInstance().TiaoZhan_level5_2 = 1;
				
			}
			break;
		// A ClickLevel outside 1–40 saves nothing, so a leftover or out-of-range value cannot
		// touch any record.
		default:
			break;
		}
	}

	/// <summary>
	/// 关卡任务奖励.
	/// </summary>
	private void ShowLevelJiangLi()
	{
		// Stage rewards are paid only when task 1 succeeded. The hint text comes from row
		// ClickLevel of the two-dimensional table returned by UIValue.LevelMessage(): column 1 in
		// this case, column 2 otherwise.
		if (GameManager.GetInstance().IsFinishTask1)//任务1完成,则获得奖励
		{
			tishiMessage.text = UIValue.GetInstance().LevelMessage()[UIValue.GetInstance().ClickLevel,1];//奖励1为金币或钻石,奖励2为伙伴碎片
			// A stage reward always grants exactly one fragment, so the second count is fixed.
			level_jiangliNum2.text = "X1";
			// Stages 1–30 pay coins and one fragment; stages 31–40 pay diamonds and one fragment.
			if (UIValue.GetInstance().ClickLevel <= 30)
			{
				level_jiangli1.spriteName = "coin";
				if (UIValue.GetInstance().IsPuTongLevel)
				{
					// Coins = base + step × (ClickLevel − 1) × (1 + AllCoinAdd/100), using static
					// values on LevelMessage. Stage 1 therefore pays only the base, and each later
					// stage adds one step scaled by the coin bonus. The expression is written
					// twice, once for the label and once for AllCoin, so both copies must be
					// edited together.
					level_jiangliNum1.text = "X" + (LevelMessage.putongJiangliNum + LevelMessage.putongOneAdd * (UIValue.GetInstance().ClickLevel-1) * (1 + UIValue.GetInstance().AllCoinAdd/100));
					UIValue.GetInstance().AllCoin += LevelMessage.putongJiangliNum + LevelMessage.putongOneAdd * (UIValue.GetInstance().ClickLevel-1) * (1 + UIValue.GetInstance().AllCoinAdd/100);
				}
				else
				{
					// Challenge stages use tiaozhanJiangliNum and tiaozhanOneAdd in the same
					// formula.
					level_jiangliNum1.text = "X" + (LevelMessage.tiaozhanJiangliNum + LevelMessage.tiaozhanOneAdd * (UIValue.GetInstance().ClickLevel-1) * (1 + UIValue.GetInstance().AllCoinAdd/100));
					UIValue.GetInstance().AllCoin += LevelMessage.tiaozhanJiangliNum + LevelMessage.tiaozhanOneAdd * (UIValue.GetInstance().ClickLevel-1) * (1 + UIValue.GetInstance().AllCoinAdd/100);
				}
				
				// Fragment ids repeat: stages n and n+16 share id n for n = 1–14, and stages 15
				// and 16 give ids 15 and 16. Example: stage 20 gives id 4. The sprite and the
				// credited counter come from the same id.
				switch ( UIValue.GetInstance().ClickLevel) 
				{
				case 1:case 17:level_jiangli2.spriteName = friendNameArrays[1];SuiPianNum(1,1);
					break;
				case 2:case 18:level_jiangli2.spriteName = friendNameArrays[2];SuiPianNum(2,1);
					break;
				case 3:case 19:level_jiangli2.spriteName = friendNameArrays[3];SuiPianNum(3,1);
					break;
				case 4:case 20:level_jiangli2.spriteName = friendNameArrays[4];SuiPianNum(4,1);
					break;
				case 5:case 21:level_jiangli2.spriteName = friendNameArrays[5];SuiPianNum(5,1);
					break;
				case 6:case 22:level_jiangli2.spriteName = friendNameArrays[6];SuiPianNum(6,1);
					break;
				case 7:case 23:level_jiangli2.spriteName = friendNameArrays[7];SuiPianNum(7,1);
					break;
				case 8:case 24:level_jiangli2.spriteName = friendNameArrays[8];SuiPianNum(8,1);
					break;
				case 9:case 25:level_jiangli2.spriteName = friendNameArrays[9];SuiPianNum(9,1);
					break;
				case 10:case 26:level_jiangli2.spriteName = friendNameArrays[10];SuiPianNum(10,1);
					break;
				case 11:case 27:level_jiangli2.spriteName = friendNameArrays[11];SuiPianNum(11,1);
					break;
				case 12:case 28:level_jiangli2.spriteName = friendNameArrays[12];SuiPianNum(12,1);
					break;
				case 13:case 29:level_jiangli2.spriteName = friendNameArrays[13];SuiPianNum(13,1);
					break;
				case 14:case 30:level_jiangli2.spriteName = friendNameArrays[14];SuiPianNum(14,1);
					break;
				case 15:level_jiangli2.spriteName = friendNameArrays[15];SuiPianNum(15,1);
					break;
				case 16:level_jiangli2.spriteName = friendNameArrays[16];SuiPianNum(16,1);
					break;
				default:
					break;
				}
			}
			else
			{
				// Diamonds replace coins for the extra stages.
				level_jiangli1.spriteName = "zuanshi";
				int _num = Random.Range(5,11);	//随机给钻石5-10个.
				level_jiangliNum1.text = "X" + _num;
				// The same random value is shown and added, so the label always matches the amount
				// credited.
				UIValue.GetInstance().AllZuanshi += _num;
				// Stages 31–37 reuse ids 15, 16 and 1 to 5. Stages 38–40 give ids 17–19, which
				// only these stages and the endless roll hand out.
				switch ( UIValue.GetInstance().ClickLevel) 
				{
				case 31:level_jiangli2.spriteName = friendNameArrays[15];SuiPianNum(15,1);
					break;
				case 32:level_jiangli2.spriteName = friendNameArrays[16];SuiPianNum(16,1);
					break;
				case 33:level_jiangli2.spriteName = friendNameArrays[1];SuiPianNum(1,1);
					break;
				case 34:level_jiangli2.spriteName = friendNameArrays[2];SuiPianNum(2,1);
					break;
				case 35:level_jiangli2.spriteName = friendNameArrays[3];SuiPianNum(3,1);
					break;
				case 36:level_jiangli2.spriteName = friendNameArrays[4];SuiPianNum(4,1);
					break;
				case 37:level_jiangli2.spriteName = friendNameArrays[5];SuiPianNum(5,1);
					break;
				case 38:level_jiangli2.spriteName = friendNameArrays[17];SuiPianNum(17,1);
					break;
				case 39:level_jiangli2.spriteName = friendNameArrays[18];SuiPianNum(18,1);
					break;
				case 40:level_jiangli2.spriteName = friendNameArrays[19];SuiPianNum(19,1);
					break;
				default:
					break;
				}
			}
		}
		else
		{
			//任务1未完成,则不显示.
			tishiMessage.text = UIValue.GetInstance().LevelMessage()[UIValue.GetInstance().ClickLevel,2];
			// When task 1 failed, both reward slots are cleared so no earlier content remains, and
			// no currency or fragment is added on this path.
			level_jiangli1.spriteName = "";
			level_jiangliNum1.text = "";
			level_jiangli2.spriteName = "";
			level_jiangliNum2.text = "";
		}
	}

	/// <summary>
	/// 小飘窗提醒金币.
	/// </summary>
	/// <param name="_num">数量.</param>
	private void TishiCoin(int _num)
	{
		UIManager._instance.ShowTiSHi("获得金币" + _num + "个");
	}

	/// <summary>
	/// 小飘窗提醒碎片.
	/// </summary>
	/// <param name="_name">小伙伴名字.</param>
	private void TishiSuiPian(string _name)
	{
		UIManager._instance.ShowTiSHi("获得小伙伴：" + _name + "碎片1个");
	}

	/// <summary>
	/// 账号等级提升.
	/// </summary>
	private void ZhanghaoLvLevelUp()
	{
		// Raises ZhangHaoLv by one when an ordinary stage from 1 to 30 (not challenge, not
		// endless) is passed with task 1 and ZhangHaoLv is below that stage number. Example:
		// ZhangHaoLv 4 after passing stage 7 becomes 5, not 7; later passes of stage 7 keep adding
		// one until it reaches 7.
		if (!UIValue.GetInstance().IsWuJin && UIValue.GetInstance().IsPuTongLevel && UIValue.GetInstance().ClickLevel <= 30
		    && UIValue.GetInstance().ZhangHaoLv < UIValue.GetInstance().ClickLevel && GameManager.GetInstance().IsFinishTask1)
		{
			UIValue.GetInstance().ZhangHaoLv += 1;
		}
	}
}
