/*
 * Scrolls a background's texture sideways during the Game state, picking one of two shared
 * materials by object name.
 */
using UnityEngine;

public class BgMove : MonoBehaviour {

	private Value value;

	public float speed = 1f;

	private float dt;

	Material mat;

	// Use this for initialization
	void Awake () {
		// Requires the main camera to have a child "GameValue" carrying a Value component.
		value = Camera.main.transform.Find ("GameValue").GetComponent<Value> ();
		if (this.gameObject.name == "bg0") {
				mat = GameManager.GetInstance ().BgMaterial1;
		} else if (this.gameObject.name == "bg1") {
			mat = GameManager.GetInstance ().BgMaterial2;
		}
	}

	void OnEnable(){
		if (this.gameObject.name == "bg0") {
			mat = GameManager.GetInstance ().BgMaterial1;
		} else if (this.gameObject.name == "bg1") {
			mat = GameManager.GetInstance ().BgMaterial2;
		}
		if (this.GetComponent<MeshRenderer>() != null) {
			this.GetComponent<MeshRenderer>().material = mat;
		}
	}

	void Start () {
		
	}
	
	void Update () {
		if (GameController._instance.gameState == GameController.GameState.Game) {
			if (mat!=null) {
				// The offset only accumulates, so a MoveState of zero freezes scrolling.
				dt += Time.deltaTime * speed * value.GetGameSpeed() * GameManager.GetInstance().MoveState;
				// The Vector3 converts to Vector2, so the 10 is dropped.
				mat.SetTextureOffset ("_MainTex", new Vector3 (dt, 0, 10));
			}
			// F1 ends the run and resets the level to 1.
			if (Input.GetKeyDown (KeyCode.F1)) {
				GameManager.GetInstance ().startState = StartState.over;
				GameManager.GetInstance ().GameLevel = 1;
			}
		}
	}
}
