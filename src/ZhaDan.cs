/*
 * Handles bombs for several prefabs by branching on the clone's name. zhadan clones damage the
 * player on touching PlayerEat and, when hit by PlayerAttack, tween toward the stored boss.
 * dingshiZhaDan and dingshiZhaDanForLand clones blow up a Land piece they overlap once left of x
 * 1. This destroys both and spawns four timed effects; any clone is removed past x -10.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZhaDan : MonoBehaviour {

    /// <summary>
    /// Set by a solid collision with Land; the dingshiZhaDan trigger branch needs it, so overlap
    /// alone does not detonate.
    /// </summary>
    bool isOnLand;

	void Start () {

    }
	

	void Update () {
        if (transform.position.x < -10) {
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D other) {
        // Name checks depend on Unity's "(Clone)" suffix on instantiated objects; a renamed object
        // matches no branch.
        if (gameObject.name == "zhadan(Clone)") {
            if (other.gameObject.CompareTag("PlayerEat")) {
                // The PlayerEat collider sits on a child of the player, so its parent carries
                // Player.
                other.transform.parent.GetComponent<Player>().TakeDamage();
                Destroy(gameObject);
            }

            if (other.gameObject.CompareTag("PlayerAttack")) {
                if (GameController._instance.boss == null) {
                    return;
                }
                // iTween moves the bomb over one second to the boss position sampled now, not
                // following later boss movement.
                iTween.MoveTo(gameObject, GameController._instance.boss.transform.position, 1f);
            }
        }
    }

   


    void OnCollisionEnter2D(Collision2D c) {

        if (gameObject.name == "dingshiZhaDan(Clone)") {
            if (c.gameObject.CompareTag("Land")) {
                isOnLand = true;
            }
        }
    }

    void OnTriggerStay2D(Collider2D other) {
        if (gameObject.name == "dingshiZhaDan(Clone)") {
            if (other.gameObject.CompareTag("Land")) {
                // Detonation waits until the bomb is left of x 1 and has landed.
                if (transform.position.x < 1 && isOnLand) {
                    Destroy(gameObject);
                    Destroy(other.gameObject);
                    GameUIManager._instance.PlayMusic(33);
                    // Destroy takes effect only after the current frame step, so both transforms
                    // can still be read for effect positions.
                    GameObject BaozhaA1 = Instantiate(GameManager.GetInstance().BaoZha, other.transform.position, Quaternion.identity);
                    GameObject BaozhaA2 = Instantiate(GameManager.GetInstance().BaoZha, transform.position, Quaternion.identity);
                    GameObject BaozhaA3 = Instantiate(GameManager.GetInstance().BaoZha, other.transform.position, Quaternion.identity);
                    GameObject BaozhaA4 = Instantiate(GameManager.GetInstance().BaoZha, transform.position, Quaternion.identity);

                    // Effects remove themselves, the first pair after 0.5 s and the second after
                    // 0.7 s.
                    Destroy(BaozhaA1, .5f);
                    Destroy(BaozhaA2, .5f);
                    Destroy(BaozhaA3, .7f);
                    Destroy(BaozhaA4, .7f);
                }
            }
        }

        // Unlike dingshiZhaDan, this variant needs no prior collision with Land, only the x < 1
        // test.
        if (gameObject.name == "dingshiZhaDanForLand(Clone)") {
            if (other.gameObject.CompareTag("Land")) {
                if (gameObject.transform.position.x < 1) {
                    Destroy(gameObject);
                    Destroy(other.gameObject);
                    GameUIManager._instance.PlayMusic(33);
                    GameObject BaozhaA1 = Instantiate(GameManager.GetInstance().BaoZha, other.transform.position, Quaternion.identity);
                    GameObject BaozhaA2 = Instantiate(GameManager.GetInstance().BaoZha, transform.position, Quaternion.identity);
                    GameObject BaozhaA3 = Instantiate(GameManager.GetInstance().BaoZha, other.transform.position, Quaternion.identity);
                    GameObject BaozhaA4 = Instantiate(GameManager.GetInstance().BaoZha, transform.position, Quaternion.identity);

                    Destroy(BaozhaA1, .5f);
                    Destroy(BaozhaA2, .5f);
                    Destroy(BaozhaA3, .7f);
                    Destroy(BaozhaA4, .7f);
                }
            }
        }
    }

    IEnumerator LandBaozha () {

        yield return new WaitForSeconds (0.5f);
    }
}
