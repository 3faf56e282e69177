/*
 * Arms a bomb once its x drops below -3.5, then blows up any Land it overlaps. This destroys both
 * and spawns four timed effects; the bomb is removed past x -10.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZhaDanForLand : MonoBehaviour {

    bool isCanBaoZha;

    void Update () {
        if (transform.position.x < -10) {
            Destroy(gameObject);
        }
        if (gameObject.transform.position.x < -3.5f) {
            // Arming is one-way; moving back right of -3.5 does not clear it.
            isCanBaoZha = true;
        }
    }

    void OnTriggerStay2D(Collider2D other) {
       
        if (other.gameObject.CompareTag("Land")) {
            // Overlapping Land is ignored before arming, but Stay keeps firing, so Land still
            // touched when arming happens explodes then.
            if (isCanBaoZha) {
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
                Destroy(gameObject);
            }
        }
    }

    IEnumerator LandBaozha () {

        yield return new WaitForSeconds (0.5f);
    }
}
