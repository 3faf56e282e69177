/*
 * Fills in a level-detail panel from the shared UIValue state each time the panel is enabled.
 * Awake caches the child widgets once, and OnEnable then calls Change, which reads ClickLevel and
 * IsPuTongLevel. Levels up to 30 show the ZhengChangLevel layout with a hint, two task lines and a
 * coin-plus-sprite reward. Higher levels switch to the zhiXianLevel layout and only swap its
 * reward sprite. ShowStar then sets the three star sprites from the per-level star count stored on
 * UIValue. Nothing here writes back to UIValue, and every value is read fresh through
 * UIValue.GetInstance() on each access.
 */
using UnityEngine;

/// <summary>
/// Attached to the panel root. Every child path looked up in Awake must exist beneath this object's
/// transform, so renaming or moving a child in the hierarchy breaks the lookup when the object
/// first wakes, not when it is displayed.
/// </summary>
public class LevelMessage : MonoBehaviour {

	/// <summary>
	/// Coin reward for level 1 when IsPuTongLevel is true. ShowJiangLi adds putongOneAdd for every
	/// level after the first, so level 10 shows 400 + 10 × 9 = 490. Because it is public static,
	/// all instances share it, and any change made elsewhere is picked up on the next enable.
	/// </summary>
	public static int putongJiangliNum=400;
	/// <summary>
	/// Per-level increase on top of putongJiangliNum. With the defaults, level 30 reaches 400 + 10
	/// × 29 = 690.
	/// </summary>
	public static int putongOneAdd=10;
	/// <summary>
	/// Base coin reward when IsPuTongLevel is false, used by the same formula, so level 1 shows
	/// 550.
	/// </summary>
	public static int tiaozhanJiangliNum=550;
	/// <summary>
	/// Per-level increase for the IsPuTongLevel-false case. Level 30 shows 550 + 15 × 29 = 985.
	/// </summary>
	public static int tiaozhanOneAdd=15;

	/// <summary>
	/// Container for the levels 1–30 layout. After every Change call exactly one of levelObj and
	/// zhiXianObj is active, since each branch turns one on and the other off.
	/// </summary>
	private GameObject levelObj;
	/// <summary>
	/// Container for the layout used when ClickLevel is above 30.
	/// </summary>
	private GameObject zhiXianObj;
	/// <summary>
	/// Three star sprites under ZhengChangLevel. ShowStar sets each one to either "JinStar" or
	/// "starHei", lighting them from left to right.
	/// </summary>
	private UISprite star1;
	private UISprite star2;
	private UISprite star3;
	/// <summary>
	/// Task text targets. Whether a count is appended depends on whether the level is 6, 12, 18, 24
	/// or 30 (see Change).
	/// </summary>
	private UILabel task2Label;
	private UILabel task3Label;
	/// <summary>
	/// The only widget on the zhiXianLevel layout that this component updates. ShowZhiXianJiangli
	/// writes its sprite name.
	/// </summary>
	private UISprite zhixianJiangliSprite2;

	/// <summary>
	/// First reward slot. ShowJiangLi always gives it the coin sprite and pairs it with the amount
	/// label levelJiangLiNum1.
	/// </summary>
	private UISprite levelJiangliSprite1;
	private UILabel levelJiangLiNum1;
	/// <summary>
	/// Second reward slot. ShowJiangLi picks its sprite from friendNameArrays by level, and its
	/// count label is fixed at X1.
	/// </summary>
	private UISprite levelJiangliSprite2;
	private UILabel levelJiangLiNum2;
	/// <summary>
	/// Sprite names picked by fixed index in ShowJiangLi and ShowZhiXianJiangli. Neither switch
	/// uses index 0, and the highest index used is 19, the last entry. The array must keep its
	/// order and length for those mappings to hold.
	/// </summary>
	private string[] friendNameArrays;

	/// <summary>
	/// Receives the hint text from UIValue.LevelMessage() for the selected level. It is written
	/// only for levels up to 30.
	/// </summary>
	private UILabel tishiLabel;
	// Use this for initialization
	void Awake () {
		// Awake runs before the first OnEnable on the same object, so these references are set
		// when Change first reads them. Transform.Find returns null for a missing path, and
		// reading .gameObject on that null throws, so each path must match the hierarchy exactly.
		levelObj=transform.Find("ZhengChangLevel").gameObject;
		zhiXianObj=transform.Find("zhiXianLevel").gameObject;
		// Paths are relative to this transform and pass through ZhengChangLevel. GetComponent
		// returns null if the node has no UISprite, and that would only surface later when
		// ShowStar assigns spriteName.
		star1=transform.Find("ZhengChangLevel/star1").GetComponent<UISprite>();
		star2=transform.Find("ZhengChangLevel/star2").GetComponent<UISprite>();
		star3=transform.Find("ZhengChangLevel/star3").GetComponent<UISprite>();
		// Each task label is the Label child of its task node, not the task node itself.
		task2Label=transform.Find("ZhengChangLevel/task2/Label").GetComponent<UILabel>();
		task3Label=transform.Find("ZhengChangLevel/task3/Label").GetComponent<UILabel>();
		// Only the second reward sprite of zhiXianLevel is cached. The other children of that
		// layout keep whatever the scene gives them.
		zhixianJiangliSprite2=transform.Find("zhiXianLevel/Sprite_jiangLi2").GetComponent<UISprite>();

		// The reward sprites and their number labels are separate nodes under jiangliBg, so
		// ShowJiangLi sets the picture and the count independently.
		levelJiangliSprite1=transform.Find("ZhengChangLevel/jiangliBg/jiangli1").GetComponent<UISprite>();
		levelJiangLiNum1=transform.Find("ZhengChangLevel/jiangliBg/num1").GetComponent<UILabel>();
		levelJiangliSprite2=transform.Find("ZhengChangLevel/jiangliBg/jiangli2").GetComponent<UISprite>();
		levelJiangLiNum2=transform.Find("ZhengChangLevel/jiangliBg/num2").GetComponent<UILabel>();
		// The hint label lives inside ZhengChangLevel, so it is hidden together with that layout
		// whenever ClickLevel is above 30.
		tishiLabel=transform.Find("ZhengChangLevel/tishiLabel").GetComponent<UILabel>();


		// Built once per instance in Awake. Positions matter because both reward switches pick
		// entries by fixed index. The 20 entries span indices 0–19, and moving or removing one
		// shifts which sprite every later level shows.
		friendNameArrays=new string[]{"","xiaopang","xiaoyong","xiaozhi","xiaojing",
									"xiaochuang","jiangmengxue","hejundao","libin","huangjing","zhangbiao",
									"xioamei","xiaoyan","wangkeye","liyong","xiaoyuan","xiaolan","huamosizhentan",
									"jingzhang","xiaotian"};
	}

	/// <summary>
	/// Runs every time the panel is activated. Reopening it for a different ClickLevel therefore
	/// refreshes all the widgets without recreating the object.
	/// </summary>
	void OnEnable(){
		Change();
	}

	void Start () {

	}

	/// <summary>
	/// Chooses the layout from ClickLevel, fills it, then sets the stars. In the first branch each
	/// step writes different widgets, so their order does not change the result. ShowStar runs last
	/// in both branches but only acts for levels 1–30.
	/// </summary>
	void Change(){
		// Any ClickLevel of 30 or less, including 0 and below, takes this branch. Only 31 and
		// above reach the zhiXianLevel layout.
		if(UIValue.GetInstance().ClickLevel<=30){
			// Writes both reward slots from ClickLevel and IsPuTongLevel before the layout is
			// switched on.
			ShowJiangLi();
			// Show the full layout and hide the other, so only one set of widgets is visible at a
			// time.
			levelObj.SetActive(true);
			zhiXianObj.SetActive(false);
			// The hint comes from column 0 of the two-dimensional table returned by
			// LevelMessage(), indexed by ClickLevel itself. The task tables below are indexed by
			// ClickLevel - 1, so level 5 reads row 5 here but element 4 of the task tables.
			tishiLabel.text=UIValue.GetInstance().LevelMessage()[UIValue.GetInstance().ClickLevel,0];
			// IsPuTongLevel selects the PuTong task tables. Otherwise the TiaoZhan tables are used
			// with the same formatting rules.
			if(UIValue.GetInstance().IsPuTongLevel){
				// Levels 6, 12, 18, 24 and 30 show the task strings alone, without an appended
				// count. UIValue.GetInstance() is called again for each comparison, and each call
				// reads the current ClickLevel.
				if(UIValue.GetInstance().ClickLevel==6||UIValue.GetInstance().ClickLevel==12||UIValue.GetInstance().ClickLevel==18||UIValue.GetInstance().ClickLevel==24||UIValue.GetInstance().ClickLevel==30){
					// Level 12 reads element 11 of PuTongTask2 and of PuTongTask3.
					task2Label.text=UIValue.GetInstance().PuTongTask2[UIValue.GetInstance().ClickLevel-1];
					task3Label.text=UIValue.GetInstance().PuTongTask3[UIValue.GetInstance().ClickLevel-1];
				}else{
					// Other levels append the count straight after the task2 text, with no
					// separator. Level 7 joins PuTongTask2[6] and PuTongTask2Num[6].
					task2Label.text=UIValue.GetInstance().PuTongTask2[UIValue.GetInstance().ClickLevel-1]+UIValue.GetInstance().PuTongTask2Num[UIValue.GetInstance().ClickLevel-1];
					// The task3 line puts an "X" between the text and the count, so a text T with
					// a count of 3 displays as "TX3".
					task3Label.text=UIValue.GetInstance().PuTongTask3[UIValue.GetInstance().ClickLevel-1]+"X"+UIValue.GetInstance().PuTongTask3Num[UIValue.GetInstance().ClickLevel-1];
				}

			}else{
				// Same five levels as the PuTong branch, now reading TiaoZhanTask2 and
				// TiaoZhanTask3 with no counts.
				if(UIValue.GetInstance().ClickLevel==6||UIValue.GetInstance().ClickLevel==12||UIValue.GetInstance().ClickLevel==18||UIValue.GetInstance().ClickLevel==24||UIValue.GetInstance().ClickLevel==30){
					task2Label.text=UIValue.GetInstance().TiaoZhanTask2[UIValue.GetInstance().ClickLevel-1];
					task3Label.text=UIValue.GetInstance().TiaoZhanTask3[UIValue.GetInstance().ClickLevel-1];
				}else{
					// Count formatting matches the PuTong branch: nothing between text and number
					// for task2, and an "X" for task3. Level 7 reads TiaoZhanTask2[6] and
					// TiaoZhanTask2Num[6].
					task2Label.text=UIValue.GetInstance().TiaoZhanTask2[UIValue.GetInstance().ClickLevel-1]+UIValue.GetInstance().TiaoZhanTask2Num[UIValue.GetInstance().ClickLevel-1];
					task3Label.text=UIValue.GetInstance().TiaoZhanTask3[UIValue.GetInstance().ClickLevel-1]+"X"+UIValue.GetInstance().TiaoZhanTask3Num[UIValue.GetInstance().ClickLevel-1];
				}
			}
		}else{
			// Above 30 the full layout is hidden. Its hint, tasks, rewards and stars keep whatever
			// was last written to them and show again when a lower level is selected, which
			// rewrites all but the stars in every case.
			levelObj.SetActive(false);
			zhiXianObj.SetActive(true);
			// For these levels, only the zhiXianLevel reward sprite is updated.
			ShowZhiXianJiangli();
		}

		// Called in both branches. For ClickLevel above 30 no case matches, and the stars sit
		// inside the now inactive ZhengChangLevel anyway.
		ShowStar();
	}

	/// <summary>
	/// Maps the stored star count for the selected level and mode onto the three star sprites. Each
	/// case reads its own PuTong_levelN or TiaoZhan_levelN member. A count of 0 darkens all three,
	/// and 1 to 3 lights that many from the left. A count outside 0–3 matches no branch, and a
	/// ClickLevel outside 1–30 matches no case; either way the sprites keep their names from the
	/// previous showing.
	/// </summary>
	void ShowStar(){
		// ClickLevel selects which stored member is read. Adding a level means adding another case
		// that reads its own pair of members.
		switch(UIValue.GetInstance().ClickLevel){
		case 1:
			// IsPuTongLevel picks between the two sets of stored counts for the same level number.
			if(UIValue.GetInstance().IsPuTongLevel){
				// A count of 0 sets all three sprites to "starHei".
				if(UIValue.GetInstance().PuTong_level1==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level1==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level1==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level1==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				// The TiaoZhan count follows the same 0–3 mapping against its own member.
				if(UIValue.GetInstance().TiaoZhan_level1==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level1==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level1==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level1==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}						
			// C# forbids falling through from a non-empty case, so every level block ends with
			// break.
			break;
		case 2:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level2==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level2==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level2==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level2==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level2==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level2==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level2==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level2==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 3:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level3==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level3==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level3==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level3==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level3==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level3==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level3==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level3==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 4:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level4==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level4==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level4==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level4==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level4==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level4==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level4==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level4==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 5:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level5==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level5==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level5==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level5==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level5==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level5==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level5==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level5==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		// Level 6 is one of the five levels whose task lines omit counts, but its stars follow the
		// same mapping as every other level.
		case 6:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level6==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level6==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level6==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level6==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level6==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level6==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level6==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level6==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 7:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level7==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level7==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level7==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level7==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level7==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level7==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level7==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level7==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 8:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level8==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level8==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level8==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level8==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level8==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level8==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level8==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level8==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 9:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level9==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level9==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level9==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level9==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level9==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level9==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level9==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level9==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 10:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level10==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level10==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level10==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level10==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level10==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level10==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level10==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level10==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 11:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level11==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level11==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level11==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level11==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level11==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level11==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level11==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level11==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 12:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level12==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level12==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level12==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level12==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level12==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level12==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level12==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level12==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 13:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level13==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level13==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level13==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level13==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level13==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level13==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level13==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level13==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 14:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level14==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level14==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level14==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level14==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level14==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level14==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level14==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level14==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 15:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level15==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level15==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level15==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level15==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level15==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level15==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level15==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level15==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		// Level 16 is the last level whose reward sprite index in ShowJiangLi equals the level
		// number. The star members carry on one per level regardless.
		case 16:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level16==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level16==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level16==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level16==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level16==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level16==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level16==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level16==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		// From level 17 the reward sprite index in ShowJiangLi wraps back to 1, but the star count
		// is still read from a member unique to this level.
		case 17:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level17==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level17==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level17==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level17==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level17==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level17==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level17==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level17==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 18:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level18==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level18==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level18==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level18==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level18==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level18==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level18==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level18==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 19:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level19==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level19==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level19==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level19==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level19==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level19==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level19==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level19==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 20:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level20==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level20==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level20==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level20==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level20==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level20==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level20==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level20==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 21:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level21==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level21==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level21==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level21==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level21==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level21==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level21==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level21==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 22:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level22==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level22==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level22==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level22==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level22==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level22==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level22==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level22==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 23:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level23==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level23==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level23==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level23==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level23==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level23==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level23==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level23==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 24:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level24==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level24==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level24==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level24==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level24==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level24==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level24==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level24==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 25:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level25==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level25==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level25==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level25==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level25==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level25==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level25==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level25==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 26:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level26==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level26==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level26==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level26==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level26==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level26==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level26==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level26==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 27:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level27==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level27==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level27==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level27==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level27==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level27==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level27==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level27==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 28:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level28==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level28==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level28==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level28==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level28==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level28==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level28==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level28==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		case 29:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level29==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level29==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level29==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level29==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level29==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level29==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level29==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level29==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			break;
		// Highest level with stars. ClickLevel 31–40 go through Change's other branch and reach no
		// case here.
		case 30:
			if(UIValue.GetInstance().IsPuTongLevel){
				if(UIValue.GetInstance().PuTong_level30==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level30==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level30==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().PuTong_level30==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}else{
				if(UIValue.GetInstance().TiaoZhan_level30==0){
					star1.spriteName="starHei";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level30==1){
					star1.spriteName="JinStar";
					star2.spriteName="starHei";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level30==2){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="starHei";
				}else if(UIValue.GetInstance().TiaoZhan_level30==3){
					star1.spriteName="JinStar";
					star2.spriteName="JinStar";
					star3.spriteName="JinStar";
				}
			}
			// After the last case the method ends. Levels without a case fall out of the switch
			// without touching the sprites.
			break;
		}

		
	}


	/// <summary>
	/// Fills both reward slots of the levels 1–30 layout. The coin amount grows linearly with
	/// ClickLevel from the static base and step for the active mode. The second slot shows one
	/// friendNameArrays sprite chosen by level. Called only from Change when ClickLevel is 30 or
	/// less.
	/// </summary>
	void ShowJiangLi(){
		// Slot 1 always shows the coin sprite, whatever the mode.
		levelJiangliSprite1.spriteName="coin";
		if(UIValue.GetInstance().IsPuTongLevel){
			// Amount = base + step × (ClickLevel - 1). The int sum is turned into text by string
			// concatenation, so level 3 gives "X420" (400 + 10 × 2).
			levelJiangLiNum1.text="X"+(putongJiangliNum+putongOneAdd*(UIValue.GetInstance().ClickLevel-1));
		}else{
			// Same formula with the other pair of statics. Level 3 gives 550 + 15 × 2 = 580, shown
			// as "X580".
			levelJiangLiNum1.text="X"+(tiaozhanJiangliNum+tiaozhanOneAdd*(UIValue.GetInstance().ClickLevel-1));
		}

		// The second reward's count is always one, whichever sprite is chosen below.
		levelJiangLiNum2.text="X1";
		// Levels 1–16 use the index equal to the level, and levels 17–30 wrap to level - 16. The
		// index therefore equals ((ClickLevel - 1) % 16) + 1: level 20 gives 4 and level 30 gives
		// 14. A level outside 1–30 matches no case and leaves the previous sprite in place.
		switch(UIValue.GetInstance().ClickLevel){
		case 1:
		// The stacked case labels let levels 1 and 17 share entry 1. C# allows this fall-through
		// only between empty labels like these.
		case 17:
			levelJiangliSprite2.spriteName=friendNameArrays[1];
			break;
		case 2:
		case 18:
			levelJiangliSprite2.spriteName=friendNameArrays[2];
			break;
		case 3:
		case 19:
			levelJiangliSprite2.spriteName=friendNameArrays[3];
			break;
		case 4:
		case 20:
			levelJiangliSprite2.spriteName=friendNameArrays[4];
			break;
		case 5:
		case 21:
			levelJiangliSprite2.spriteName=friendNameArrays[5];
			break;
		case 6:
		case 22:
			levelJiangliSprite2.spriteName=friendNameArrays[6];
			break;
		case 7:
		case 23:
			levelJiangliSprite2.spriteName=friendNameArrays[7];
			break;
		case 8:
		case 24:
			levelJiangliSprite2.spriteName=friendNameArrays[8];
			break;
		case 9:
		case 25:
			levelJiangliSprite2.spriteName=friendNameArrays[9];
			break;
		case 10:
		case 26:
			levelJiangliSprite2.spriteName=friendNameArrays[10];
			break;
		case 11:
		case 27:
			levelJiangliSprite2.spriteName=friendNameArrays[11];
			break;
		case 12:
		case 28:
			levelJiangliSprite2.spriteName=friendNameArrays[12];
			break;
		case 13:
		case 29:
			levelJiangliSprite2.spriteName=friendNameArrays[13];
			break;
		case 14:
		case 30:
			levelJiangliSprite2.spriteName=friendNameArrays[14];
			break;
		// Levels 15 and 16 have no partner above 16, because the wrap for 17–30 stops at index 14.
		case 15:
			levelJiangliSprite2.spriteName=friendNameArrays[15];
			break;
		case 16:
			levelJiangliSprite2.spriteName=friendNameArrays[16];
			break;
		}
	}

	/// <summary>
	/// Sets the reward sprite of the zhiXianLevel layout for ClickLevel 31–40. Unlike ShowJiangLi,
	/// the mapping is not arithmetic: 31 and 32 take entries 15 and 16, 33–37 take entries 1–5, and
	/// 38–40 take entries 17–19, which only this method uses. Any other level leaves the sprite
	/// unchanged, and no coin amount or count is written here.
	/// </summary>
	void ShowZhiXianJiangli(){
		switch(UIValue.GetInstance().ClickLevel){
		// Level 31 shares entry 15 with level 15 of the full layout.
		case 31:
			zhixianJiangliSprite2.spriteName=friendNameArrays[15];
			break;
		case 32:
			zhixianJiangliSprite2.spriteName=friendNameArrays[16];
			break;
		// Levels 33–37 reuse the sprites shown for levels 1–5 (and 17–21) of the full layout.
		case 33:
			zhixianJiangliSprite2.spriteName=friendNameArrays[1];
			break;
		case 34:
			zhixianJiangliSprite2.spriteName=friendNameArrays[2];
			break;
		case 35:
			zhixianJiangliSprite2.spriteName=friendNameArrays[3];
			break;
		case 36:
			zhixianJiangliSprite2.spriteName=friendNameArrays[4];
			break;
		case 37:
			zhixianJiangliSprite2.spriteName=friendNameArrays[5];
			break;
		// Levels 38–40 read the last three entries, which ShowJiangLi never reaches.
		case 38:
			zhixianJiangliSprite2.spriteName=friendNameArrays[17];
			break;
		case 39:
			zhixianJiangliSprite2.spriteName=friendNameArrays[18];
			break;
		// Level 40 reads index 19, the array's final element. Any higher index would throw
		// IndexOutOfRangeException on this 20-entry array.
		case 40:
			zhixianJiangliSprite2.spriteName=friendNameArrays[19];
			break;
		}

	}
}
