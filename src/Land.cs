using UnityEngine;

public class Land : MonoBehaviour {
    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
		// Ground pieces are destroyed once they scroll past x = -10, off the left of the screen.
		if (transform.position.x<=-10){
            Destroy(gameObject);
        }
	}

}
