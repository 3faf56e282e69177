/*
 * Drives a chapter-select screen with two modes, normal and challenge, each split into five
 * chapters of six levels whose star values are summed per chapter. A horizontally scrolled
 * container (allTra) is snapped to the page of the player's current level once per mode entry.
 * Every frame its x position is turned into the current chapter, which picks the title sprite,
 * label, star count, progress slider and the three reward box icons. The same frame then raises
 * that chapter's box states in the UIValue singleton from 0 to 1 once 6, 12 and 18 stars are
 * reached. Start also decides whether the challenge toggle is shown and whether the level-up popup
 * opens.
 */
using UnityEngine;

public class XuanGuanMenu : MonoBehaviour
{
	private UISprite zhangjieName;
	//1普通一2普通二3普通三4普通四5普通五6挑战一7挑战二8挑战三9挑战四10挑战五
	private int[,] zhangjieNameSize;

	private GameObject allBtnObj;//控制所有btn，是否可见
	/// <summary>
	/// Scrolled container whose local x selects the chapter; its pages sit 1280 apart, at 0, -1280,
	/// -2560, -3840 and -5120.
	/// </summary>
	private Transform allTra;

	/// <summary>
	/// Shows the current chapter's star total as "X" followed by the number.
	/// </summary>
	private UILabel starNum;
	private UISlider sliderStar;

	/// <summary>
	/// Box icons shown while a box is not yet claimable or already claimed, and hidden while
	/// claimable so the matching boxTX effect shows instead.
	/// </summary>
	private UISprite box1;
	private UISprite box2;
	private UISprite box3;
	/// <summary>
	/// Renderers on each box's boxTx child, enabled only while that box's state is 1.
	/// </summary>
	private MeshRenderer boxTX1;
	private MeshRenderer boxTX2;
	private MeshRenderer boxTX3;
	private SkeletonAnimation boxAnim1;
	private SkeletonAnimation boxAnim2;
	private SkeletonAnimation boxAnim3;

	private UILabel zhangjieLabel;

	//1普通一2普通二3普通三4普通四5普通五6挑战一7挑战二8挑战三9挑战四10挑战五
	private int nowZhangJie = 1;

	#region 读值属性
	/// <summary>
	/// Chapter star totals for other components to read: 1 to 5 are normal chapters and 6 to 10 are
	/// challenge chapters. All of them read 0 until Start has summed them.
	/// </summary>
	public int GetStarAll1 {
		get {return starAll1;}
	}

	public int GetStarAll2 {
		get {return starAll2;}
	}

	public int GetStarAll3 {
		get {return starAll3;}
	}

	public int GetStarAll4 {
		get {return starAll4;}
	}

	public int GetStarAll5 {
		get {return starAll5;}
	}

	public int GetStarAll6 {
		get {return starAll6;}
	}

	public int GetStarAll7 {
		get {return starAll7;}
	}

	public int GetStarAll8 {
		get {return starAll8;}
	}

	public int GetStarAll9 {
		get {return starAll9;}
	}

	public int GetStarAll10 {
		get {return starAll10;}
	}

	/// <summary>
	/// True only when NoChange, run from Start, found the last normal level finished.
	/// </summary>
	public bool IsHaveTiaoZhan {
		get {return isHaveTiaoZhan;}
	}

	public int NowZhangJie {
		get {return nowZhangJie;}
	}
	#endregion

	/// <summary>
	/// Each total is the sum of six level values from UIValue, computed once in Start; OnEnable
	/// does not recompute them.
	/// </summary>
	private int starAll1;
	private int starAll2;
	private int starAll3;
	private int starAll4;
	private int starAll5;
	private int starAll6;
	private int starAll7;
	private int starAll8;
	private int starAll9;
	private int starAll10;

	/// <summary>
	/// Set once the container has been snapped for the matching mode. Switching mode clears the
	/// other flag so a later switch back snaps again, and OnEnable clears both so every reopen
	/// snaps to current progress.
	/// </summary>
	private bool isHaveShuxinPutong;
	private bool isHaveShuxinTiaozhan;

	private bool isHaveTiaoZhan;

	/// <summary>
	/// allTra is fetched here rather than in Start because Unity calls OnEnable before Start, and
	/// OnEnable already moves allTra through ShuaXinZhangjie.
	/// </summary>
	void Awake ()
	{
		allTra = transform.Find ("midBar/pos").GetComponent<Transform> ();

	}
	
	//做显示刷新用
	void OnEnable ()
	{
		isHaveShuxinPutong = false;
		isHaveShuxinTiaozhan = false;
		ShuaXinZhangjie ();
	}

	/// <summary>
	/// Caches the remaining widgets, sums stars per chapter and fills the size table. All of these
	/// must exist before the first Update, since Change uses every one of them each frame.
	/// </summary>
	void Start ()
	{
		zhangjieLabel = transform.Find ("topBar/zhangjieLabel").GetComponent<UILabel> ();
		zhangjieName = transform.Find ("topBar/Sprite_zhangJieName").GetComponent<UISprite> ();
		allBtnObj = transform.Find ("topBar/isHaveTiaoZhanObj").gameObject;

		starNum = transform.Find ("downBar/Sprite_Star/Label_starNum").GetComponent<UILabel> ();
		sliderStar = transform.Find ("downBar/Sprite_Slider").GetComponent<UISlider> ();

		box1 = transform.Find ("downBar/btn_box1").GetComponent<UISprite> ();
		box2 = transform.Find ("downBar/btn_box2").GetComponent<UISprite> ();
		box3 = transform.Find ("downBar/btn_box3").GetComponent<UISprite> ();
		boxTX1 = transform.Find ("downBar/btn_box1/boxTx").GetComponent<MeshRenderer> ();
		boxTX2 = transform.Find ("downBar/btn_box2/boxTx").GetComponent<MeshRenderer> ();
		boxTX3 = transform.Find ("downBar/btn_box3/boxTx").GetComponent<MeshRenderer> ();
		boxAnim1 = transform.Find ("downBar/btn_box1/boxTx").GetComponent<SkeletonAnimation> ();
		boxAnim2 = transform.Find ("downBar/btn_box2/boxTx").GetComponent<SkeletonAnimation> ();
		boxAnim3 = transform.Find ("downBar/btn_box3/boxTx").GetComponent<SkeletonAnimation> ();

		// Normal levels 1-6 form chapter 1, 7-12 chapter 2 and so on up to 25-30; challenge levels
		// follow the same grouping into totals 6 to 10.
		starAll1 = UIValue.GetInstance ().PuTong_level1 + UIValue.GetInstance ().PuTong_level2
			+ UIValue.GetInstance ().PuTong_level3 + UIValue.GetInstance ().PuTong_level4
			+ UIValue.GetInstance ().PuTong_level5 + UIValue.GetInstance ().PuTong_level6;
		starAll2 = UIValue.GetInstance ().PuTong_level7 + UIValue.GetInstance ().PuTong_level8
			+ UIValue.GetInstance ().PuTong_level9 + UIValue.GetInstance ().PuTong_level10
			+ UIValue.GetInstance ().PuTong_level11 + UIValue.GetInstance ().PuTong_level12;
		starAll3 = UIValue.GetInstance ().PuTong_level13 + UIValue.GetInstance ().PuTong_level14
			+ UIValue.GetInstance ().PuTong_level15 + UIValue.GetInstance ().PuTong_level16
			+ UIValue.GetInstance ().PuTong_level17 + UIValue.GetInstance ().PuTong_level18;
		starAll4 = UIValue.GetInstance ().PuTong_level19 + UIValue.GetInstance ().PuTong_level20
			+ UIValue.GetInstance ().PuTong_level21 + UIValue.GetInstance ().PuTong_level22
			+ UIValue.GetInstance ().PuTong_level23 + UIValue.GetInstance ().PuTong_level24;
		starAll5 = UIValue.GetInstance ().PuTong_level25 + UIValue.GetInstance ().PuTong_level26
			+ UIValue.GetInstance ().PuTong_level27 + UIValue.GetInstance ().PuTong_level28
			+ UIValue.GetInstance ().PuTong_level29 + UIValue.GetInstance ().PuTong_level30;
		
		starAll6 = UIValue.GetInstance ().TiaoZhan_level1 + UIValue.GetInstance ().TiaoZhan_level2
			+ UIValue.GetInstance ().TiaoZhan_level3 + UIValue.GetInstance ().TiaoZhan_level4
			+ UIValue.GetInstance ().TiaoZhan_level5 + UIValue.GetInstance ().TiaoZhan_level6;
		starAll7 = UIValue.GetInstance ().TiaoZhan_level7 + UIValue.GetInstance ().TiaoZhan_level8
			+ UIValue.GetInstance ().TiaoZhan_level9 + UIValue.GetInstance ().TiaoZhan_level10
			+ UIValue.GetInstance ().TiaoZhan_level11 + UIValue.GetInstance ().TiaoZhan_level12;
		starAll8 = UIValue.GetInstance ().TiaoZhan_level13 + UIValue.GetInstance ().TiaoZhan_level14
			+ UIValue.GetInstance ().TiaoZhan_level15 + UIValue.GetInstance ().TiaoZhan_level16
			+ UIValue.GetInstance ().TiaoZhan_level17 + UIValue.GetInstance ().TiaoZhan_level18;
		starAll9 = UIValue.GetInstance ().TiaoZhan_level19 + UIValue.GetInstance ().TiaoZhan_level20
			+ UIValue.GetInstance ().TiaoZhan_level21 + UIValue.GetInstance ().TiaoZhan_level22
			+ UIValue.GetInstance ().TiaoZhan_level23 + UIValue.GetInstance ().TiaoZhan_level24;
		starAll10 = UIValue.GetInstance ().TiaoZhan_level25 + UIValue.GetInstance ().TiaoZhan_level26
			+ UIValue.GetInstance ().TiaoZhan_level27 + UIValue.GetInstance ().TiaoZhan_level28
			+ UIValue.GetInstance ().TiaoZhan_level29 + UIValue.GetInstance ().TiaoZhan_level30;

		zhangjieNameSize = new int[,] {{199, 53},{199, 53},{243, 52},{293, 53},{244, 53},
			{434, 52},{381, 54},{246, 53},{247, 52},{236, 52}};
		ShuaXinZhangjie ();

		// This runs only here, so the challenge toggle reflects progress as it was when the menu
		// first started.
		NoChange ();//检测数值决定是否显示挑战关卡
		ShowLvUp ();//检测等级，提升弹窗提示
	}
	
	/// <summary>
	/// Change runs before PuanduanBox, so a box raised to state 1 in this frame is drawn as
	/// claimable on the next frame.
	/// </summary>
	void Update ()
	{
		Change ();//根据拖动后的位置，决定现在章节
		PuanduanBox ();
	}

	//检测是否可见btn
	void NoChange ()
	{
		// The challenge toggle and isHaveTiaoZhan are on only when the normal level index is 30
		// and level 30's value is at least 1; any other state hides the toggle.
		if (UIValue.GetInstance ().PuTongLevel == 30 && UIValue.GetInstance ().PuTong_level30 >= 1) {
			allBtnObj.SetActive (true);
			isHaveTiaoZhan = true;
		} else {
			allBtnObj.SetActive (false);
			isHaveTiaoZhan = false;
		}
	}

	/// <summary>
	/// Reads the container position each frame and redraws the header, star counter, slider and
	/// boxes for the chapter under it, in whichever mode UIValue.IsPuTongLevel selects.
	/// </summary>
	void Change ()
	{
		// Called first so that a mode change made elsewhere snaps the container to that mode's
		// progress page before the chapter is read from it.
		ShuaXinZhangjie ();

		// Thresholds lie halfway between page positions, so the nearest page wins while dragging.
		// For example, x = -1000 is not above -640 but is above -1920, giving chapter 2; anything
		// at or below -4480 gives chapter 5.
		if (allTra.localPosition.x > -640) {
			nowZhangJie = 1;
			if (UIValue.GetInstance ().IsPuTongLevel) {
				zhangjieName.spriteName = "name1";
				zhangjieName.SetDimensions (zhangjieNameSize [0, 0], zhangjieNameSize [0, 1]);
				zhangjieLabel.text = "普通一";

				starNum.text = "X" + starAll1;
				// The slider fills at 18 stars, so 9 stars gives 0.5. The 18f divisor avoids
				// integer division, which would give 0 for any total below 18.
				sliderStar.value = starAll1 / 18f;

				// Box states come from UIValue for the matching chapter and mode; PanDuan only
				// draws them, and PuanduanBox is what changes them.
				PanDuan (UIValue.GetInstance ().PuTong_box1_1, UIValue.GetInstance ().PuTong_box1_2, UIValue.GetInstance ().PuTong_box1_3);
			} else {
				zhangjieName.spriteName = "name6";
				zhangjieName.SetDimensions (zhangjieNameSize [5, 0], zhangjieNameSize [5, 1]);
				zhangjieLabel.text = "挑战一";

				starNum.text = "X" + starAll6;
				sliderStar.value = starAll6 / 18f;

				PanDuan (UIValue.GetInstance ().TiaoZhan_box1_1, UIValue.GetInstance ().TiaoZhan_box1_2, UIValue.GetInstance ().TiaoZhan_box1_3);
			}
		} else if (allTra.localPosition.x > -1920) {
			nowZhangJie = 2;
			if (UIValue.GetInstance ().IsPuTongLevel) {
				zhangjieName.spriteName = "name2";
				zhangjieName.SetDimensions (zhangjieNameSize [1, 0], zhangjieNameSize [1, 1]);
				zhangjieLabel.text = "普通二";

				starNum.text = "X" + starAll2;
				sliderStar.value = starAll2 / 18f;

				PanDuan (UIValue.GetInstance ().PuTong_box2_1, UIValue.GetInstance ().PuTong_box2_2, UIValue.GetInstance ().PuTong_box2_3);
			} else {
				zhangjieName.spriteName = "name7";
				zhangjieName.SetDimensions (zhangjieNameSize [6, 0], zhangjieNameSize [6, 1]);
				zhangjieLabel.text = "挑战二";

				starNum.text = "X" + starAll7;
				sliderStar.value = starAll7 / 18f;

				PanDuan (UIValue.GetInstance ().TiaoZhan_box2_1, UIValue.GetInstance ().TiaoZhan_box2_2, UIValue.GetInstance ().TiaoZhan_box2_3);
			}
		} else if (allTra.localPosition.x > -3200) {
			nowZhangJie = 3;
			if (UIValue.GetInstance ().IsPuTongLevel) {
				zhangjieName.spriteName = "name3";
				zhangjieName.SetDimensions (zhangjieNameSize [2, 0], zhangjieNameSize [2, 1]);
				zhangjieLabel.text = "普通三";

				starNum.text = "X" + starAll3;
				sliderStar.value = starAll3 / 18f;

				PanDuan (UIValue.GetInstance ().PuTong_box3_1, UIValue.GetInstance ().PuTong_box3_2, UIValue.GetInstance ().PuTong_box3_3);
			} else {
				zhangjieName.spriteName = "name8";
				zhangjieName.SetDimensions (zhangjieNameSize [7, 0], zhangjieNameSize [7, 1]);
				zhangjieLabel.text = "挑战三";

				starNum.text = "X" + starAll8;
				sliderStar.value = starAll8 / 18f;

				PanDuan (UIValue.GetInstance ().TiaoZhan_box3_1, UIValue.GetInstance ().TiaoZhan_box3_2, UIValue.GetInstance ().TiaoZhan_box3_3);
			}
		} else if (allTra.localPosition.x > -4480) {
			nowZhangJie = 4;
			if (UIValue.GetInstance ().IsPuTongLevel) {
				zhangjieName.spriteName = "name4";
				zhangjieName.SetDimensions (zhangjieNameSize [3, 0], zhangjieNameSize [3, 1]);
				zhangjieLabel.text = "普通四";

				starNum.text = "X" + starAll4;
				sliderStar.value = starAll4 / 18f;

				PanDuan (UIValue.GetInstance ().PuTong_box4_1, UIValue.GetInstance ().PuTong_box4_2, UIValue.GetInstance ().PuTong_box4_3);
			} else {
				zhangjieName.spriteName = "name9";
				zhangjieName.SetDimensions (zhangjieNameSize [8, 0], zhangjieNameSize [8, 1]);
				zhangjieLabel.text = "挑战四";

				starNum.text = "X" + starAll9;
				sliderStar.value = starAll9 / 18f;

				PanDuan (UIValue.GetInstance ().TiaoZhan_box4_1, UIValue.GetInstance ().TiaoZhan_box4_2, UIValue.GetInstance ().TiaoZhan_box4_3);
			}
		} else {
			nowZhangJie = 5;
			if (UIValue.GetInstance ().IsPuTongLevel) {
				zhangjieName.spriteName = "name5";
				zhangjieName.SetDimensions (zhangjieNameSize [4, 0], zhangjieNameSize [4, 1]);
				zhangjieLabel.text = "普通五";

				starNum.text = "X" + starAll5;
				sliderStar.value = starAll5 / 18f;

				PanDuan (UIValue.GetInstance ().PuTong_box5_1, UIValue.GetInstance ().PuTong_box5_2, UIValue.GetInstance ().PuTong_box5_3);
			} else {
				zhangjieName.spriteName = "name10";
				zhangjieName.SetDimensions (zhangjieNameSize [9, 0], zhangjieNameSize [9, 1]);
				zhangjieLabel.text = "挑战五";

				starNum.text = "X" + starAll10;
				sliderStar.value = starAll10 / 18f;

				PanDuan (UIValue.GetInstance ().TiaoZhan_box5_1, UIValue.GetInstance ().TiaoZhan_box5_2, UIValue.GetInstance ().TiaoZhan_box5_3);
			}
		}
	}

	/// <summary>
	/// Draws the three reward boxes from their states. 0 shows the first sprite of the box's pair,
	/// 1 hides the sprite and turns on the effect renderer, and any other value, 2 included, shows
	/// the second sprite.
	/// </summary>
	void PanDuan (int _boxId1, int _boxId2, int _boxId3)
	{
		//_boxId0不可领取1可领取2已领取
		if (_boxId1 == 0) {
			box1.enabled = true;
			box1.spriteName = "15";
			boxTX1.enabled = false;
		} else if (_boxId1 == 1) {
			box1.enabled = false;
			boxTX1.enabled = true;
		} else {
			box1.enabled = true;
			box1.spriteName = "16";
			boxTX1.enabled = false;
		}

		// Each box uses its own pair of sprite names (15/16, 17/18, 19/20), so the three branches
		// differ only in the names they set.
		if (_boxId2 == 0) {
			box2.enabled = true;
			box2.spriteName = "17";
			boxTX2.enabled = false;
		} else if (_boxId2 == 1) {
			box2.enabled = false;
			boxTX2.enabled = true;
		} else {
			box2.enabled = true;
			box2.spriteName = "18";
			boxTX2.enabled = false;
		}

		if (_boxId3 == 0) {
			box3.enabled = true;
			box3.spriteName = "19";
			boxTX3.enabled = false;
		} else if (_boxId3 == 1) {
			box3.enabled = false;
			boxTX3.enabled = true;
		} else {
			box3.enabled = true;
			box3.spriteName = "20";
			boxTX3.enabled = false;
		}
	}

	/// <summary>
	/// Raises the current chapter's box states in UIValue from 0 to 1 when its star total reaches
	/// 6, 12 and 18. Only a 0 is changed, so a box at 2 stays claimed. For example, 13 stars sets
	/// boxes 1 and 2 to 1 if they were 0 and leaves box 3 untouched.
	/// </summary>
	void PuanduanBox ()
	{
		// Only the chapter in view is checked, so other chapters' boxes are raised once the player
		// scrolls to them.
		switch (nowZhangJie) {
		case 1:
			if (UIValue.GetInstance ().IsPuTongLevel) {
				if (starAll1 >= 6) {
					if (UIValue.GetInstance ().PuTong_box1_1 == 0) {
						UIValue.GetInstance ().PuTong_box1_1 = 1;
					}
					if (starAll1 >= 12) {
						if (UIValue.GetInstance ().PuTong_box1_2 == 0) {
							UIValue.GetInstance ().PuTong_box1_2 = 1;
						}
						if (starAll1 >= 18) {
							if (UIValue.GetInstance ().PuTong_box1_3 == 0) {
								UIValue.GetInstance ().PuTong_box1_3 = 1;
							}
						}
					}
				}
			} else {
				// The challenge branch uses totals 6 to 10 with the same 6/12/18 thresholds and
				// the TiaoZhan box fields.
				if (starAll6 >= 6) {
					if (UIValue.GetInstance ().TiaoZhan_box1_1 == 0) {
						UIValue.GetInstance ().TiaoZhan_box1_1 = 1;
					}
					if (starAll6 >= 12) {
						if (UIValue.GetInstance ().TiaoZhan_box1_2 == 0) {
							UIValue.GetInstance ().TiaoZhan_box1_2 = 1;
						}
						if (starAll6 >= 18) {
							if (UIValue.GetInstance ().TiaoZhan_box1_3 == 0) {
								UIValue.GetInstance ().TiaoZhan_box1_3 = 1;
							}
						}
					}
				}
			}
			break;
		case 2:
			if (UIValue.GetInstance ().IsPuTongLevel) {
				if (starAll2 >= 6) {
					if (UIValue.GetInstance ().PuTong_box2_1 == 0) {
						UIValue.GetInstance ().PuTong_box2_1 = 1;
					}
					if (starAll2 >= 12) {
						if (UIValue.GetInstance ().PuTong_box2_2 == 0) {
							UIValue.GetInstance ().PuTong_box2_2 = 1;
						}
						if (starAll2 >= 18) {
							if (UIValue.GetInstance ().PuTong_box2_3 == 0) {
								UIValue.GetInstance ().PuTong_box2_3 = 1;
							}
						}
					}
				}
			} else {
				if (starAll7 >= 6) {
					if (UIValue.GetInstance ().TiaoZhan_box2_1 == 0) {
						UIValue.GetInstance ().TiaoZhan_box2_1 = 1;
					}
					if (starAll7 >= 12) {
						if (UIValue.GetInstance ().TiaoZhan_box2_2 == 0) {
							UIValue.GetInstance ().TiaoZhan_box2_2 = 1;
						}
						if (starAll7 >= 18) {
							if (UIValue.GetInstance ().TiaoZhan_box2_3 == 0) {
								UIValue.GetInstance ().TiaoZhan_box2_3 = 1;
							}
						}
					}
				}
			}
			break;
		case 3:
			if (UIValue.GetInstance ().IsPuTongLevel) {
				if (starAll3 >= 6) {
					if (UIValue.GetInstance ().PuTong_box3_1 == 0) {
						UIValue.GetInstance ().PuTong_box3_1 = 1;
					}
					if (starAll3 >= 12) {
						if (UIValue.GetInstance ().PuTong_box3_2 == 0) {
							UIValue.GetInstance ().PuTong_box3_2 = 1;
						}
						if (starAll3 >= 18) {
							if (UIValue.GetInstance ().PuTong_box3_3 == 0) {
								UIValue.GetInstance ().PuTong_box3_3 = 1;
							}
						}
					}
				}
			} else {
				if (starAll8 >= 6) {
					if (UIValue.GetInstance ().TiaoZhan_box3_1 == 0) {
						UIValue.GetInstance ().TiaoZhan_box3_1 = 1;
					}
					if (starAll8 >= 12) {
						if (UIValue.GetInstance ().TiaoZhan_box3_2 == 0) {
							UIValue.GetInstance ().TiaoZhan_box3_2 = 1;
						}
						if (starAll8 >= 18) {
							if (UIValue.GetInstance ().TiaoZhan_box3_3 == 0) {
								UIValue.GetInstance ().TiaoZhan_box3_3 = 1;
							}
						}
					}
				}
			}
			break;
		case 4:
			if (UIValue.GetInstance ().IsPuTongLevel) {
				if (starAll4 >= 6) {
					if (UIValue.GetInstance ().PuTong_box4_1 == 0) {
						UIValue.GetInstance ().PuTong_box4_1 = 1;
					}
					if (starAll4 >= 12) {
						if (UIValue.GetInstance ().PuTong_box4_2 == 0) {
							UIValue.GetInstance ().PuTong_box4_2 = 1;
						}
						if (starAll4 >= 18) {
							if (UIValue.GetInstance ().PuTong_box4_3 == 0) {
								UIValue.GetInstance ().PuTong_box4_3 = 1;
							}
						}
					}
				}
			} else {
				if (starAll9 >= 6) {
					if (UIValue.GetInstance ().TiaoZhan_box4_1 == 0) {
						UIValue.GetInstance ().TiaoZhan_box4_1 = 1;
					}
					if (starAll9 >= 12) {
						if (UIValue.GetInstance ().TiaoZhan_box4_2 == 0) {
							UIValue.GetInstance ().TiaoZhan_box4_2 = 1;
						}
						if (starAll9 >= 18) {
							if (UIValue.GetInstance ().TiaoZhan_box4_3 == 0) {
								UIValue.GetInstance ().TiaoZhan_box4_3 = 1;
							}
						}
					}
				}
			}
			break;
		case 5:
			if (UIValue.GetInstance ().IsPuTongLevel) {
				if (starAll5 >= 6) {
					if (UIValue.GetInstance ().PuTong_box5_1 == 0) {
						UIValue.GetInstance ().PuTong_box5_1 = 1;
					}
					if (starAll5 >= 12) {
						if (UIValue.GetInstance ().PuTong_box5_2 == 0) {
							UIValue.GetInstance ().PuTong_box5_2 = 1;
						}
						if (starAll5 >= 18) {
							if (UIValue.GetInstance ().PuTong_box5_3 == 0) {
								UIValue.GetInstance ().PuTong_box5_3 = 1;
							}
						}
					}
				}
			} else {
				if (starAll10 >= 6) {
					if (UIValue.GetInstance ().TiaoZhan_box5_1 == 0) {
						UIValue.GetInstance ().TiaoZhan_box5_1 = 1;
					}
					if (starAll10 >= 12) {
						if (UIValue.GetInstance ().TiaoZhan_box5_2 == 0) {
							UIValue.GetInstance ().TiaoZhan_box5_2 = 1;
						}
						if (starAll10 >= 18) {
							if (UIValue.GetInstance ().TiaoZhan_box5_3 == 0) {
								UIValue.GetInstance ().TiaoZhan_box5_3 = 1;
							}
						}
					}
				}
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Snaps the container to the page holding the player's current level, at most once per mode
	/// entry, as guarded by the two flags.
	/// </summary>
	void ShuaXinZhangjie ()
	{
		if (UIValue.GetInstance ().IsPuTongLevel) {
			if (!isHaveShuxinPutong) {
				isHaveShuxinTiaozhan = false;
				isHaveShuxinPutong = true;

				// PuTongLevel 1-6 goes to page 0, 7-12 to -1280 and so on. For example, level 14
				// fails <7 and <13 but passes <19, so x becomes -2560, and Change then picks
				// chapter 3. y is kept so only the horizontal scroll moves.
				if (UIValue.GetInstance ().PuTongLevel < 7) {
					allTra.localPosition = new Vector2 (0, allTra.localPosition.y);
				} else if (UIValue.GetInstance ().PuTongLevel < 13) {
					allTra.localPosition = new Vector2 (-1280, allTra.localPosition.y);
				} else if (UIValue.GetInstance ().PuTongLevel < 19) {
					allTra.localPosition = new Vector2 (-2560, allTra.localPosition.y);
				} else if (UIValue.GetInstance ().PuTongLevel < 25) {
					allTra.localPosition = new Vector2 (-3840, allTra.localPosition.y);
				} else if (UIValue.GetInstance ().PuTongLevel < 30) {
					allTra.localPosition = new Vector2 (-5120, allTra.localPosition.y);
				} else if (UIValue.GetInstance ().PuTongLevel == 30 
					&& UIValue.GetInstance ().PuTong_level30 >= 1) {
					// Once level 30 holds a value of at least 1, normal mode is treated as
					// finished and the view returns to the first page; level 30 without that value
					// stays on the last page.
					allTra.localPosition = new Vector2 (0, allTra.localPosition.y);
				} else {
					allTra.localPosition = new Vector2 (-5120, allTra.localPosition.y);
				}
			}
		} else {
			if (!isHaveShuxinTiaozhan) {
				isHaveShuxinPutong = false;
				isHaveShuxinTiaozhan = true;

				// Challenge progress uses the same bands as normal mode below level 25, and levels
				// 25 to 30 go to the last page at -5120.
				if (UIValue.GetInstance ().TiaoZhanLevel < 7) {
					allTra.localPosition = new Vector2 (0, allTra.localPosition.y);
				} else if (UIValue.GetInstance ().TiaoZhanLevel < 13) {
					allTra.localPosition = new Vector2 (-1280, allTra.localPosition.y);
				} else if (UIValue.GetInstance ().TiaoZhanLevel < 19) {
					allTra.localPosition = new Vector2 (-2560, allTra.localPosition.y);
				} else if (UIValue.GetInstance ().TiaoZhanLevel < 25) {
					allTra.localPosition = new Vector2 (-3840, allTra.localPosition.y);
				} else if (UIValue.GetInstance ().TiaoZhanLevel < 31) {
					allTra.localPosition = new Vector2 (-5120, allTra.localPosition.y);
				} else if (UIValue.GetInstance ().TiaoZhanLevel == 30 
					&& UIValue.GetInstance ().TiaoZhan_level30 >= 1) {
					allTra.localPosition = new Vector2 (0, allTra.localPosition.y);
				} else {
					allTra.localPosition = new Vector2 (-5120, allTra.localPosition.y);
				}
			}
		}
	}

	//关卡等级提升显示
	void ShowLvUp ()
	{
		// Opens the level-up popup and marks it as the shown UI when the recorded account level
		// differs from the current one. The recorded level is not updated here, and this runs only
		// from Start.
		if (UIValue.GetInstance ().ZhangHaoJiLuLv != UIValue.GetInstance ().ZhangHaoLv) {
			UIManager._instance.ShowLvUpMenu (true);
			UIManager._instance.nowUIShow = UIManager.NowUIShow.UILvUp;
		}
	}
}
