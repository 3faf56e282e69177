/*
 * Keeps the player's shadow on the ground: the sprite shows only while it touches a Land collider,
 * it snaps to the top of land below the player, and it uses a smaller scale during the JUMP and
 * JUMP_2 animations.
 */
using UnityEngine;
using System.Collections;

public class Shadown : MonoBehaviour {

	Transform mTransform;
	SpriteRenderer shadownSprite;
	void Awake()
    {
		mTransform = gameObject.transform;
		shadownSprite = gameObject.GetComponent<SpriteRenderer>();
	}
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		if(mTransform.parent.GetComponent<Player>().playerAnim.AnimationName == "JUMP"||mTransform.parent.GetComponent<Player>().playerAnim.AnimationName == "JUMP_2")
			mTransform.localScale = new Vector2(80,100);
		else
			mTransform.localScale = new Vector2(100,120);
	}
	IEnumerator Huifu()
    {
		yield return new WaitForSeconds(0.5f);
		mTransform.localScale = new Vector2(100,120);
	}
	void OnTriggerEnter2D(Collider2D other)
    {
		if (other.CompareTag("Land"))
        {
			shadownSprite.enabled = true;
		} 
	}
	void OnTriggerExit2D(Collider2D other)
    {
		if (other.CompareTag("Land")) {
			shadownSprite.enabled = false;
		}
	}
	void OnTriggerStay2D(Collider2D other)
    {
		if (other.CompareTag ("Land"))
			shadownSprite.enabled = true;


		// The shadow's y is the land's centre plus half its BoxCollider2D height, which is its top
		// edge; for example, land at y 2 with size.y 1 gives 2.5. Only land below the parent
		// counts, and only while the game is live.
		if(other.CompareTag("Land")&&other.transform.position.y<mTransform.parent.transform.position.y&&GameManager.GetInstance().IsLiving)
        {
			mTransform.position = new Vector2 (GameObject.Find("player(Clone)").transform.position.x,other.transform.position.y+other.GetComponent<BoxCollider2D> ().size.y/2);
		}
	}

   
}
