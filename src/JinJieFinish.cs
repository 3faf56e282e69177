/*
 * Each frame, reads the shown-player index and JueSe2Lv from the shared UIValue singleton and
 * writes the cached sprite name and two label texts. Start must run first, because it resolves the
 * three widgets by child path under this transform. Update then depends on those cached
 * references.
 */
using UnityEngine;

public class JinJieFinish : MonoBehaviour {
	//sprite
	private UISprite sprite_jinJieFinish;
	//label
	private UILabel label_jieSuoName;
	private UILabel label_skillMessage;
	// Use this for initialization
	void Start () {
		sprite_jinJieFinish=this.transform.Find("JinJieChengGong/Sprite_skill").GetComponent<UISprite>();
		label_jieSuoName=this.transform.Find("JinJieChengGong/Sprite_skill/Label_skillName").GetComponent<UILabel>();
		label_skillMessage=this.transform.Find("JinJieChengGong/Label_skillMessage").GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so while a matching level holds, the widgets are rewritten on every
		// frame and not only when the value changes.
		ShowJinJieChengGong();
	}

	private void ShowJinJieChengGong()
	{
		// Only indexes 1 to 3 write to the widgets. Index 0 and any other value leave them as they
		// are.
		switch(UIValue.GetInstance().NowShowPlayer)
		{
		case 0:
			break;
		case 1:
			// Cases 1 to 3 all test JueSe2Lv. The checks for 10 and 30 are separate ifs, so at
			// most one of them matches a given level.
			if(UIValue.GetInstance().JueSe2Lv==10)
			{
				sprite_jinJieFinish.spriteName="";
				label_jieSuoName.text="";
				label_skillMessage.text="";
			}
			if(UIValue.GetInstance().JueSe2Lv==30)
			{
				sprite_jinJieFinish.spriteName="";
				label_jieSuoName.text="";
				label_skillMessage.text="";
			}
			break;
		case 2:
			if(UIValue.GetInstance().JueSe2Lv==10)
			{
				sprite_jinJieFinish.spriteName="";
				label_jieSuoName.text="";
				label_skillMessage.text="";
			}
			if(UIValue.GetInstance().JueSe2Lv==30)
			{
				sprite_jinJieFinish.spriteName="";
				label_jieSuoName.text="";
				label_skillMessage.text="";
			}
			break;
		case 3:
			if(UIValue.GetInstance().JueSe2Lv==10)
			{
				sprite_jinJieFinish.spriteName="";
				label_jieSuoName.text="";
				label_skillMessage.text="";
			}
			if(UIValue.GetInstance().JueSe2Lv==30)
			{
				sprite_jinJieFinish.spriteName="";
				label_jieSuoName.text="";
				label_skillMessage.text="";
			}
			break;
		default:
			break;
		}
	}
}
