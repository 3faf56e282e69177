/*
 * Scrolls this object left each frame during the Game state, at a speed that grows with distance
 * and caps at 6, and adds the same step to GameManager's distance counters. Res moves the last
 * instance to run Awake back to the origin.
 */
using UnityEngine;

public class LandMove : MonoBehaviour {
    public float speed;
    float LinshiSpeed;

    private Value value;

    private static Transform mTra;
    private void Awake()
    {
        value = Camera.main.transform.Find("GameValue").GetComponent<Value>();
        mTra = transform;
        
    }
    private void Start()
    {
        GameManager.GetInstance().MoveDistanceJiLuSky = -transform.position.x;
    }

    // Update is called once per frame
    void Update () {
        if (GameManager.GetInstance().IsFly || GameManager.GetInstance().IsOntanhuang)
        {
            LinshiSpeed = 6;
        }else{
            // Example: MoveDistance 3000 gives 4 + 3000/300*0.1 = 5; the cap of 6 is reached at
            // 6000.
            LinshiSpeed = (4 + GameManager.GetInstance().MoveDistance / 300 * 0.1f) > 6 ? 6 : (4 + GameManager.GetInstance().MoveDistance / 300 * 0.1f);
        }

        if(GameController._instance.gameState == GameController.GameState.Game)
        {
            // MoveState scales both the move and the counters, so zero halts them together.
            transform.Translate(transform.right * -LinshiSpeed * Time.deltaTime * GameManager.GetInstance().MoveState);
            GameManager.GetInstance().MoveDistanceJiLv += LinshiSpeed * Time.deltaTime * GameManager.GetInstance().MoveState;
            GameManager.GetInstance().MoveDistance += LinshiSpeed * Time.deltaTime * GameManager.GetInstance().MoveState;
            GameManager.GetInstance().MoveDistanceLinshi += LinshiSpeed * Time.deltaTime * GameManager.GetInstance().MoveState;
        }
        

        // Runs in every game state, so this value stays current even while scrolling is paused.
        GameManager.GetInstance().MoveDistanceJiLuSky = -transform.position.x;
    }


    public static void Res()
    {
        mTra.position = new Vector3(0, 0, 0);
    }
}
