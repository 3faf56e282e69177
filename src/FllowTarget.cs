/*
 * Scrolls the main camera right each frame at the child Value's game speed, scaled by frame time
 * and MoveState.
 */
using UnityEngine;

public class FllowTarget : MonoBehaviour {

    Camera mainCamera;
    Value value;

	
	void Awake () {
        mainCamera = Camera.main;
        value = transform.Find("GameValue").GetComponent<Value>();
	}

    void Update() {
        mainCamera.transform.Translate(Vector2.right * value.GetGameSpeed() * Time.deltaTime *GameManager.GetInstance().MoveState);
    }
}
