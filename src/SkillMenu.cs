/*
 * Sets the background sprite from UIValue's NowShowPlayer each time the object is enabled. Awake
 * runs before OnEnable, so spriteBg is already found when Show first runs.
 */
using UnityEngine;

public class SkillMenu : MonoBehaviour {

    UISprite spriteBg;
	void Awake () {
        
        spriteBg = this.transform.Find("SpriteBlackBg/SpriteBg").GetComponent<UISprite>();
	}

    void OnEnable()
    {
        Show();
    }

	void Update () {
        
	}

    void Show()
    {
        // Player indices map to sprite names out of order: 1 shows "3" and 2 shows "2". Other
        // values leave the sprite unchanged.
        switch (UIValue.GetInstance().NowShowPlayer)
        {
            case 0: spriteBg.spriteName = "1";
                break;
            case 1: spriteBg.spriteName = "3";
                break;
            case 2: spriteBg.spriteName = "2";
                break;
            case 3: spriteBg.spriteName = "4";
                break;
            default:
                break;
        }
    }
}
