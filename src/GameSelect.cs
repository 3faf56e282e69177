/*
 * Drives a selection cursor over the pause menu (three buttons) and the fuhuo menu (two buttons)
 * from keyboard or joystick, and carries out the chosen button's action. Each frame, Update moves
 * the cursor with the arrow keys, acts on the confirm key or Escape, checks whether the level is
 * finished, and then plays feedback sounds. Menu actions change the shared GameController
 * gameState and GameManager flags. Every scene change goes through SceneJump, which resets that
 * shared state. Fuhuo calls SuccessBuy directly when IsDeBugMoneny is set; otherwise it hands off
 * to UIValue.SDK with a code chosen by fuhuoNum.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class GameSelect : MonoBehaviour {
	private Transform mTransform;
	private GameUIManager gameUIManager;
	private Value values;
	/// <summary>
	/// Index of the highlighted button, shared by both menus. MoveSelect wraps it to the length of
	/// the open menu, and ClickBtn uses it to pick the action.
	/// </summary>
	public int numBtnHeng;
	private GameObject[] stopBtnArrays;
	private GameObject[] fuhuoBtnArrays;
	/// <summary>
	/// Number of successful fuhuo purchases in this scene. It is reset in Start and raised only by
	/// SuccessBuy.
	/// </summary>
	private int fuhuoNum;

	AudioSource audios;

	/// <summary>
	/// 复活的次数
	/// </summary>
	public int FuHuoNum
	{
		get{ return this.fuhuoNum;}
	}
	// Use this for initialization
	void Awake() 
	{
	}
	void Start () {
		fuhuoNum = 0;
		audios = GetComponent<AudioSource>();

		values=Camera.main.transform.Find("GameValue").GetComponent<Value>();
		mTransform = this.gameObject.transform;
		// These lookups need this object's grandparent to hold GameUIManager, with its stop and
		// fuhuo objects having children of exactly these names. If a child is missing, Find
		// returns null and reading .gameObject throws.
		gameUIManager = mTransform.parent.parent.GetComponent<GameUIManager>();
		stopBtnArrays = new GameObject[3];
		stopBtnArrays[0] = gameUIManager.stopUIobj.transform.Find ("btn_goon").gameObject;
		stopBtnArrays[1] = gameUIManager.stopUIobj.transform.Find ("btn_back").gameObject;
		stopBtnArrays[2] = gameUIManager.stopUIobj.transform.Find ("btn_restart").gameObject;
		fuhuoBtnArrays = new GameObject[2];
		fuhuoBtnArrays[0] = gameUIManager.fuhuoUIobj.transform.Find ("btn_sure").gameObject;
		fuhuoBtnArrays[1] = gameUIManager.fuhuoUIobj.transform.Find ("btn_close").gameObject;
		GameController._instance.gameState = GameController.GameState.Wait;
		if (UIValue.GetInstance().IsUseMusic)
		{
			audios.enabled = true;
		}else
		{
			audios.enabled = false;
		}
	}

	// Update is called once per frame
	void Update () {
		// MoveSelect runs before ClickBtn, so a confirm press acts on the index as already moved
		// in this frame.
		MoveSelect();
		ClickBtn();
		FinishLevel();

		//文字方向声音
		if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()))
		{
			// This reads gameState after ClickBtn may have changed it in the same frame. For
			// example, confirming "continue" in Stop sets Game first, so clip 9 or silence follows
			// rather than clip 17.
			if (GameController._instance.gameState == GameController.GameState.Game)
			{
				// In Game, clip 9 plays only on levels 6, 12, 18, 24 or 30, or while IsCanAttack
				// is true. In any other state, clip 17 plays.
				if (UIValue.GetInstance().ClickLevel == 6
		|| UIValue.GetInstance().ClickLevel == 12
		|| UIValue.GetInstance().ClickLevel == 18
		|| UIValue.GetInstance().ClickLevel == 24
		|| UIValue.GetInstance().ClickLevel == 30 
		||　GameManager.GetInstance().IsCanAttack)
				{
					if (UIValue.GetInstance().IsUseMusic)
					{
						audios.PlayOneShot(SoundManager.GetInstance().Clips[9]);
					}
				}
			}else
			{
				if (UIValue.GetInstance().IsUseMusic)
				{
					audios.PlayOneShot(SoundManager.GetInstance().Clips[17]);
				}
			}
		}
		// Arrow keys play clip 16 in every state, including Game and Wait, where MoveSelect
		// ignores them.
		if (Input.GetKeyDown (KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.UpArrow)
			||　Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.DownArrow))
		{
			if (UIValue.GetInstance().IsUseMusic)
			{
				audios.PlayOneShot(SoundManager.GetInstance().Clips[16]);
			}
		}

	}
	/// <summary>
	/// 按钮移动
	/// </summary>
	private void MoveSelect()
	{
		if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.UpArrow))
		{
			// Backward movement wraps to the last button. For example, in Stop at index 0 it goes
			// to 2.
			if (GameController._instance.gameState == GameController.GameState.Stop)
			{
				numBtnHeng--;
				if (numBtnHeng < 0)
				{
					numBtnHeng = stopBtnArrays.Length - 1;
				}
				
			}else if (GameController._instance.gameState == GameController.GameState.Fuhuo)
			{
				numBtnHeng--;
				if (numBtnHeng < 0)
				{
					numBtnHeng = fuhuoBtnArrays.Length - 1;
				}
			}
		}
		if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.DownArrow))
		{
			// Forward movement wraps to the first button. For example, in Fuhuo at index 1 it goes
			// to 0.
			if (GameController._instance.gameState == GameController.GameState.Stop)
			{
				numBtnHeng++;
				if (numBtnHeng > stopBtnArrays.Length - 1)
				{
					numBtnHeng = 0;
				}
				
			}else if (GameController._instance.gameState == GameController.GameState.Fuhuo)
			{
				numBtnHeng++;
				if (numBtnHeng > fuhuoBtnArrays.Length - 1)
				{
					numBtnHeng = 0;
				}
			}
		}
		// The cursor sits on the button at numBtnHeng. In Game it rests on a stop-menu button, so
		// the index must stay below 3. In Fuhuo it must stay below 2 for the lookup to succeed.
		switch (GameController._instance.gameState)
		{
			case GameController.GameState.Game:
				mTransform.position = stopBtnArrays[numBtnHeng].transform.position;
				
				break;
			case GameController.GameState.Stop:
				mTransform.position = stopBtnArrays[numBtnHeng].transform.position;
				
				break;
			case GameController.GameState.Fuhuo:
				mTransform.position = fuhuoBtnArrays[numBtnHeng].transform.position;
				
				break;
			default:
				break;
		}
	}
	private void ClickBtn()
	{
		// In Stop, index 0 continues, 1 goes home and 2 restarts. In Fuhuo, 0 buys a fuhuo and 1
		// declines it.
		switch (numBtnHeng)
		{
			case 0:
				if (GameController._instance.gameState == GameController.GameState.Stop)
				{
					if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen())) 
					{
						ClickGoOn();
					}
				}
				if (GameController._instance.gameState == GameController.GameState.Fuhuo)
				{
					if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen())) 
					{
						ClickSure();
					}
				}
				break;
			case 1:
				if (GameController._instance.gameState == GameController.GameState.Stop)
				{
					if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen())) 
					{
						ClickBackHome();
					}
				}
				if (GameController._instance.gameState == GameController.GameState.Fuhuo)
				{
					if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen())) 
					{
						NoFuhuo();
					}
				}
				
				break;
			case 2:
				if (GameController._instance.gameState == GameController.GameState.Stop)
				{
					if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().KeyCodeTen()))
					{
						ClickRestart();
					}
				}
				break;
			default:
				break;
		}
		// Escape works only while IsFinishTask1 is false. It pauses from Game, resumes from Stop
		// and declines from Fuhuo. The index is reset to 0 so the menu opens on its first button.
		if (!GameManager.GetInstance().IsFinishTask1)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				if (GameController._instance.gameState == GameController.GameState.Game)
				{
					numBtnHeng = 0;
					StopGame();
				}
				else if (GameController._instance.gameState == GameController.GameState.Stop)
				{
					numBtnHeng = 0;
					ClickGoOn();
				}else if (GameController._instance.gameState == GameController.GameState.Fuhuo)
				{
					NoFuhuo();
				}
			}
		}
	}
	/// <summary>
	/// 点击继续
	/// </summary>
	public void ClickGoOn()
	{
		// Hides both panels and clears IsStop before returning to the Game state.
		gameUIManager.ShowStopAndFuhuo(false);
		GameManager.GetInstance().IsStop = false;
		GameController._instance.gameState = GameController.GameState.Game;
	}
	/// <summary>
	/// 点击重新开始
	/// </summary>
	public void ClickRestart()
	{
		// In IsWuJin mode this jumps with id 1, and otherwise with id 2. By the SceneJump summary,
		// these are the loading page and the first level.
		if (UIValue.GetInstance().IsWuJin)
		{
			SceneJump(1);
		}else
		{
			SceneJump(2);
		}
	}
	/// <summary>
	/// 返回首页
	/// </summary>
	public void ClickBackHome()
	{
		if (UIValue.GetInstance().IsWuJin)
		{
			SceneJump(0);
		}else
		{
			SceneJump(0);
		}
	}
	/// <summary>
	/// 点击确定按钮复活
	/// </summary>
	public void ClickSure()
	{
		Fuhuo();
	}
	/// <summary>
	/// 不复活
	/// </summary>
	private void NoFuhuo()
	{
		// Declining a fuhuo uses the same id 1 as finishing a level.
		SceneJump(1);
	}
	private void StopGame()
	{
		if (UIValue.GetInstance().IsUseMusic)
		{
			GameUIManager._instance.audios.PlayOneShot(SoundManager.GetInstance().Clips[6]);
		}
		// Switches to Stop, then shows the panel and sets IsStop. ClickGoOn undoes all three.
		GameController._instance.gameState = GameController.GameState.Stop;
		gameUIManager.ShowStopAndFuhuo(true);
		GameManager.GetInstance().IsStop = true;
	}
	/// <summary>
	/// 过关跳转
	/// </summary>
	private void FinishLevel()
	{
		// Runs only outside IsWuJin mode. The check repeats every frame while IsFinishTask1 stays
		// true, so Jump is started once per frame until the scene changes.
		if (!UIValue.GetInstance().IsWuJin)
		{
			if (GameManager.GetInstance().IsFinishTask1)
			{
				GameManager.GetInstance().MoveState = 0;
				StartCoroutine(Jump());
			}
		}

	}
	IEnumerator Jump()
	{
		// Waits two seconds, then jumps with id 1.
		yield return new WaitForSeconds(2f);
		SceneJump(1);
	}


	/// <summary>
	/// 场景跳转【0.主页。1.加载页。2.第一关】
	/// </summary>
	/// <param name="_id"></param>
	private void SceneJump(int _id)
	{
		// Resets shared game state to a fresh start: living, not started, Wait, not stopped and
		// level 1. The id does not pick the scene here. It is only stored in UIValue.FromGameToUI,
		// and the "Loading" scene is always loaded with loadName "UI".
		GameManager.GetInstance().IsLiving = true;
		GameManager.GetInstance().startState = StartState.noStart;
		GameController._instance.gameState = GameController.GameState.Wait;
		GameManager.GetInstance().IsStop = false;
		GameManager.GetInstance().NowGameLevel = 1;
		UIValue.GetInstance().FromGameToUI = _id;
		GameManager.GetInstance().FromToLoading = 1;
		LoadingBase.GetInstance().loadName = "UI";
		SceneManager.LoadScene("Loading");
	}

	/// <summary>
	/// 设置当前角色
	/// </summary>
	public static void Juese()
	{
		// A nonzero LinShiUseJueSe takes priority and counts from 1, while NowUsePlayer counts
		// from 0. For example, LinShiUseJueSe 2 gives the same PlayerID as NowUsePlayer 1. Values
		// outside either range leave PlayerID unchanged.
		if (UIValue.GetInstance().LinShiUseJueSe != 0)
		{
			switch (UIValue.GetInstance().LinShiUseJueSe)
			{
				case 1:
					GameManager.GetInstance().PlayerID = "峥嵘";
					break;
				case 2:
					GameManager.GetInstance().PlayerID = "奇奇";
					break;
				case 3:
					GameManager.GetInstance().PlayerID = "宁宁";
					break;
				case 4:
					GameManager.GetInstance().PlayerID = "伟栋";
					break;
				default:
					break;
			}
		}else
		{
			switch (UIValue.GetInstance().NowUsePlayer)
			{
				case 0:
					GameManager.GetInstance().PlayerID = "峥嵘";
					break;
				case 1:
					GameManager.GetInstance().PlayerID = "奇奇";
					break;
				case 2:
					GameManager.GetInstance().PlayerID = "宁宁";
					break;
				case 3:
					GameManager.GetInstance().PlayerID = "伟栋";
					break;
				default:
					break;
			}
		}
	}

	//复活
	private void Fuhuo()
	{
		// fuhuoNum values 0 to 3 map to SDK codes 11 to 14, and 4 or more reuse 14. With
		// IsDeBugMoneny set, the SDK is skipped and SuccessBuy runs at once.
		switch (fuhuoNum)
		{
			case 0:
				if (UIValue.GetInstance().IsDeBugMoneny)
				{
					SuccessBuy();
				}else
				{
					UIValue.GetInstance().SDK(11);
				}
				break;
			case 1:
				if (UIValue.GetInstance().IsDeBugMoneny)
				{
					SuccessBuy();
				}else
				{
					UIValue.GetInstance().SDK(12);
				}
				break;
			case 2:
				if (UIValue.GetInstance().IsDeBugMoneny)
				{
					SuccessBuy();
				}else
				{
					UIValue.GetInstance().SDK(13);
				}
				break;
			case 3:
				if (UIValue.GetInstance().IsDeBugMoneny)
				{
					SuccessBuy();
				}else
				{
					UIValue.GetInstance().SDK(14);
				}
				break;
			default:
				if (UIValue.GetInstance().IsDeBugMoneny)
				{
					SuccessBuy();
				}else
				{
					UIValue.GetInstance().SDK(14);
				}
				break;
		}
	}

	/// <summary>
	/// 付费成功
	/// </summary>
	public void SuccessBuy()
	{
		// Raising the count makes the next Fuhuo call use the next SDK code.
		fuhuoNum++;
		
		// IsQingPing stays true for 0.2 seconds until CloseQingping clears it.
		GameManager.GetInstance().IsQingPing=true;//付费成功清屏预制物
		StartCoroutine(CloseQingping());
		
		GameManager.GetInstance().IsLiving = true;
		GameManager.GetInstance().IsStop = false;
		// Restores the level from NowGameLevel and refills HP from the Value component found in
		// Start.
		GameManager.GetInstance().GameLevel = GameManager.GetInstance().NowGameLevel;
		GameManager.GetInstance().NowHp = values.GetHpCount();//付费成功重置血量
		mTransform.position = new Vector2(0, -6f);
		GameUIManager._instance.ShowStopAndFuhuo(false);
		// The state returns to Game only after the panels are hidden.
		GameController._instance.gameState = GameController.GameState.Game;
		// Juese must run before Instantiate so PlayerID is set before the player prefab appears at
		// (-5, 0).
		Juese();
		Instantiate(GameManager.GetInstance().PlayerLoad, new Vector2(-5f, 0), Quaternion.identity);
		GameManager.GetInstance().IsShowFuqiao = true;//复活成功得到抚桥。
		Obstacle.time_fuqiao = 0f;//复活成功得到抚桥。
		GameFriends.bool_isHaveDieFly = false; //复活成功粒子死亡
	}

	IEnumerator CloseQingping()
	{
		yield return new WaitForSeconds(0.2f);
		GameManager.GetInstance().IsQingPing = false;
	}
}
