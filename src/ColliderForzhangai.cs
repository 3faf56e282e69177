/*
 * Drives the hit reactions of one collider child of an obstacle; the parent's Obstacle component
 * supplies the obstacle type, and each Unity callback switches on that type. Start caches the
 * parent's renderer and, for some types, the sibling harm and up colliders, plus a replacement
 * texture that is loaded once into shared ObstacleValue fields. Collisions with a Player-tagged
 * object and triggers from a PlayerEat collider then set flags on the Obstacle, disable colliders,
 * damage the player or swap the sprite through ChangeSprite. Box obstacles and struck children are
 * destroyed after a delay.
 */
using UnityEngine;
using System.Collections;

public class ColliderForzhangai : MonoBehaviour {
    private ObstacleValue obsValue;
	Transform mTra;
	BoxCollider2D mCollider;
	BoxCollider2D upCollider;
	SpriteRenderer render;
	Obstacle obstacle;
	Rigidbody2D rigibody;
    /// <summary>
    /// Vertical pivot, as a fraction of texture height, chosen per obstacle type in ChangeSprite.
    /// </summary>
    float float_y;
    /// <summary>
    /// One-shot guard so that Update freezes the denglong body and swaps its sprite only on the
    /// first frame it reports IsOnLand.
    /// </summary>
    bool isBool = false;
    /// <summary>
    /// One-shot guard so that a PlayerEat trigger releases the denglong body only once.
    /// </summary>
    bool isBool2 = false; 
    /// <summary>
    /// Replacement textures, each taken from the matching ObstacleValue field, so all obstacles of
    /// one type share a single loaded texture.
    /// </summary>
    Texture2D ciqiu;
    Texture2D daluzhang;
    Texture2D denglong;
    Texture2D luzhang;
    Texture2D mutong;
	// Use this for initialization
	void Start () {
        // Requires a child named GameValue under the main camera that carries ObstacleValue; if
        // either lookup fails, this line throws.
        obsValue = Camera.main.transform.Find("GameValue").GetComponent<ObstacleValue>();

        mTra = gameObject.GetComponent<Transform>();
		// The obstacle root is the parent, and this script sits on one of its collider children.
		obstacle = mTra.parent.GetComponent<Obstacle>();
		switch (obstacle.obstacleType) {
		case ObstacleType.kong:
            break;
		case ObstacleType.baichui:
			break;


		case ObstacleType.box:
			break;

		case ObstacleType.ciqiu:
			render = mTra.parent.GetComponent<SpriteRenderer>();
                // Loads only when ObstacleValue has no texture yet, so later instances reuse the
                // first load.
                if(obsValue.Texture_ciqiu == null)
                {
                    obsValue.Texture_ciqiu = (Texture2D)Resources.Load("Texture/zhangai/ciqiu/ciqiu2");
                }
                ciqiu = obsValue.Texture_ciqiu;
                break;

		case ObstacleType.daluzhang:
			// The script may sit on either the harmCollider or the upCollider child, and the other
			// one is found as a sibling by that exact name. A child with neither tag leaves both
			// colliders null.
			if (mTra.CompareTag ("harmCollider")) {
				mCollider = mTra.GetComponent<BoxCollider2D> ();
				upCollider = mTra.parent.transform.Find ("upCollider").GetComponent<BoxCollider2D> ();
			} else if (mTra.CompareTag ("upCollider")) {
				upCollider = mTra.GetComponent<BoxCollider2D> ();
				mCollider = mTra.parent.transform.Find ("harmCollider").GetComponent<BoxCollider2D> ();
			}
			render = mTra.parent.GetComponent<SpriteRenderer>();
                if(obsValue.Texture_daluzhang == null)
                {
                    obsValue.Texture_daluzhang = (Texture2D)Resources.Load("Texture/zhangai/daluzhang/daluzhang2");
                }
                daluzhang = obsValue.Texture_daluzhang;
                break;



		case ObstacleType.denglong:      
		  // The body is kept so that a trigger can release it and Update can freeze it again once
		  // it has landed.
		  rigibody = mTra.parent.GetComponent<Rigidbody2D>();
		  render = mTra.parent.GetComponent<SpriteRenderer>();
                if(obsValue.Texture_denglong == null)
                {
                    obsValue.Texture_denglong = (Texture2D)Resources.Load("Texture/zhangai/denglong/denglong2");
                }
                denglong = obsValue.Texture_denglong;
                break;

		case ObstacleType.dici:
			break;


		case ObstacleType.dihuo:
			break;


		case ObstacleType.feidan:
			break;


		case ObstacleType.flybox:
			break;


		case ObstacleType.fuqiao:
			break;


		case ObstacleType.huoqiu:
			break;


		case ObstacleType.luzhang:
			// Uses the same sibling lookup as the daluzhang case.
			if (mTra.CompareTag ("harmCollider")) {
					mCollider = mTra.GetComponent<BoxCollider2D> ();
					upCollider = mTra.parent.transform.Find ("upCollider").GetComponent<BoxCollider2D> ();
				} else if (mTra.CompareTag ("upCollider")) {
					upCollider = mTra.GetComponent<BoxCollider2D> ();
					mCollider = mTra.parent.transform.Find ("harmCollider").GetComponent<BoxCollider2D> ();
				}
				render = mTra.parent.GetComponent<SpriteRenderer>();
                if(obsValue.Texture_luzhang == null)
                {
                    obsValue.Texture_luzhang = (Texture2D)Resources.Load("Texture/zhangai/luzhang/luzhang2");
                }
                luzhang = obsValue.Texture_luzhang;
                break;
		case ObstacleType.mutong:
			if (mTra.CompareTag ("harmCollider")) {
				mCollider = mTra.GetComponent<BoxCollider2D> ();
				upCollider = mTra.parent.transform.Find ("upCollider").GetComponent<BoxCollider2D> ();
			} else if (mTra.CompareTag ("upCollider")) {
				upCollider = mTra.GetComponent<BoxCollider2D> ();
				mCollider = mTra.parent.transform.Find ("harmCollider").GetComponent<BoxCollider2D> ();
			}
			render = mTra.parent.GetComponent<SpriteRenderer>();
                if(obsValue.Texture_mutong == null)
                {
                    obsValue.Texture_mutong = (Texture2D)Resources.Load("Texture/zhangai/mutong/mutong2");
                }
                mutong = obsValue.Texture_mutong;
                break;

		case ObstacleType.puke:
			break;

		case ObstacleType.shuzhu:
			break;

		case ObstacleType.tanhuang:
			break;

		case ObstacleType.tiezhu:
			break;

		default:
			break;
		}
	}
	// Update is called once per frame
	void Update () {
		// When the denglong obstacle reports IsOnLand, its body is made kinematic and the landed
		// texture is shown; isBool stops this from repeating every frame.
		if (mTra.parent.GetComponent<Obstacle>().obstacleType==ObstacleType.denglong&&obstacle.IsOnLand&&!isBool) {
            isBool = true;
			rigibody.isKinematic = true;
            ChangeSprite (denglong);
		}
	}
    void OnCollisionEnter2D(Collision2D c){
		switch (mTra.parent.GetComponent<Obstacle>().obstacleType) {
		case ObstacleType.kong:
			break;


		case ObstacleType.baichui:
			break;
		case ObstacleType.box:
				// Only a hit on the up or down child breaks the box: the sprite hides, the child
				// named effect is shown, and DesObj removes the whole obstacle one second later.
				if (mTra.CompareTag ("upCollider") || mTra.CompareTag ("downCollider")) {
					mTra.parent.GetComponent<SpriteRenderer> ().enabled = false;
					mTra.parent.Find ("effect").gameObject.SetActive (true);
					StartCoroutine (DesObj ());
				}
			break;
		case ObstacleType.flybox:
			break;
		case ObstacleType.ciqiu:
			break;

		case ObstacleType.daluzhang:
				// A Player collision swaps in the struck texture; render was cached in Start for
				// this type.
				if (c.gameObject.CompareTag ("Player")) {
					ChangeSprite (daluzhang);
				}
			break;

		case ObstacleType.denglong:
			break;

		case ObstacleType.dici:
			break;

		case ObstacleType.dihuo:
			break;

		case ObstacleType.feidan:
			break;

		case ObstacleType.fuqiao:
			break;

		case ObstacleType.huoqiu:
			break;

		case ObstacleType.luzhang:
				if (c.gameObject.CompareTag ("Player")) {
					ChangeSprite (luzhang);
				}
			break;
		case ObstacleType.mutong:
				if (c.gameObject.CompareTag ("Player")) {
					ChangeSprite (mutong);
				}
			break;

		case ObstacleType.puke:
			break;

		case ObstacleType.shuzhu:
			break;

		case ObstacleType.tanhuang:
			break;

		case ObstacleType.tiezhu:
			break;

		default:
			break;
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		// Every branch below needs a PlayerEat collider; the inner tag checks repeat this same
		// test.
		if (other.CompareTag ("PlayerEat")) {
			switch (obstacle.obstacleType) {
			case ObstacleType.kong:

				break;
			case ObstacleType.baichui:
				break;
			case ObstacleType.box:
				break;
			case ObstacleType.ciqiu:
				if (other.CompareTag ("PlayerEat")) {
					// Disabling this collider stops further triggers from this child.
					mTra.GetComponent<BoxCollider2D> ().enabled = false;
						ChangeSprite (ciqiu);
					obstacle.IsBoolciqiu = true;
				}
				break;

			case ObstacleType.daluzhang:
					if (other.CompareTag ("PlayerEat")) {
						// Only the harmCollider child disables both colliders and damages the
						// player, whose Player component sits on the parent of the PlayerEat
						// collider. Either child destroys itself 0.5 seconds later.
						obstacle.IsDown = true;
				    if(mTra.CompareTag("harmCollider"))
						{
						mCollider.enabled = false;
							upCollider.enabled = false;                      
							ChangeSprite (daluzhang);

						other.transform.parent.GetComponent<Player>().TakeDamage();
					}                   
					Destroy (gameObject.transform.gameObject,0.5f);
				}
				break;

			case ObstacleType.denglong:
					// Making the body non-kinematic hands it to physics; isBool2 limits this to
					// the first trigger, and Update freezes it again once IsOnLand is set.
					if (other.CompareTag ("PlayerEat")&&!isBool2) {
						rigibody.isKinematic = false;
					     isBool2 = true;                   
						    obstacle.IsBoolDenglong = true;
				}
				break;

			case ObstacleType.dici:
					if (other.CompareTag ("PlayerEat")) {
						mTra.GetComponent<BoxCollider2D> ().enabled = false;
						// Switches the parent's SkeletonAnimation to zuanchu instead of swapping a
						// sprite.
						mTra.parent.GetComponent<SkeletonAnimation> ().AnimationName = "zuanchu";
						obstacle.IsBooldici = true;
					}
				break;

			case ObstacleType.dihuo:
				break;

			case ObstacleType.feidan:
				break;

			case ObstacleType.flybox:
				break;

			case ObstacleType.fuqiao:
				break;

			case ObstacleType.huoqiu:
				break;

			case ObstacleType.luzhang:
					if (other.CompareTag ("PlayerEat")) {
						obstacle.IsDown = true;
						if (mTra.CompareTag ("harmCollider")) {
							mCollider.enabled = false;
							// Unlike the daluzhang case, a missing up collider is skipped here
							// instead of being dereferenced.
							if (upCollider != null) {
								upCollider.enabled = false;
							}
							ChangeSprite (luzhang);
							
							other.transform.parent.GetComponent<Player> ().TakeDamage ();
						}
						Destroy (gameObject.transform.gameObject, 0.5f);
					}
				break;

			case ObstacleType.mutong:
					if (other.CompareTag ("PlayerEat")) {
						obstacle.IsDown=true;
						// mutong damages the player and swaps the sprite from the harm child but
						// leaves both colliders enabled.
						if (mTra.CompareTag ("harmCollider")) {
							ChangeSprite (mutong);
							
							other.transform.parent.GetComponent<Player> ().TakeDamage ();
						}
						Destroy (gameObject.transform.gameObject, 0.5f);
					}
				break;

			case ObstacleType.puke:
				break;

			case ObstacleType.shuzhu:
				break;

			case ObstacleType.tanhuang:
				break;

			case ObstacleType.tiezhu:
				break;

			default:
				break;
			}
		}
	}
    void ChangeSprite(Texture2D _texture)
    {
		// Every sprite swap also sets IsDown on the obstacle.
		obstacle.IsDown = true;
        // A pivot y of 1 anchors daluzhang at its top edge, luzhang and mutong sit a little above
        // centre, and every other type uses the centre.
        if (mTra.parent.GetComponent<Obstacle>().obstacleType == ObstacleType.daluzhang)
        {
            float_y = 1;
        }
        else if (mTra.parent.GetComponent<Obstacle>().obstacleType == ObstacleType.luzhang)
        {
            float_y = 0.65f;
        }
        else if (mTra.parent.GetComponent<Obstacle>().obstacleType == ObstacleType.mutong)
        {
            float_y = 0.6f;
        }
        else
        {
            float_y = 0.5f;
        }
		// Builds a new sprite from the whole texture with a normalized pivot; for example, a
		// 200-pixel-tall luzhang texture at 0.65 puts the pivot 130 pixels above its bottom edge.
		render.sprite = Sprite.Create(_texture,new Rect(0, 0, _texture.width, _texture.height),new Vector2(0.5f,float_y));
    }
	/// <summary>
	/// Waits one second, then destroys the obstacle root, which also removes this child.
	/// </summary>
	IEnumerator DesObj(){
		yield return new WaitForSeconds (1.0f);
		Destroy (mTra.parent.gameObject);
	}
}
