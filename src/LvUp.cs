/*
 * Fills a level-up panel once, when it starts: it finds its labels and sprite by hierarchy path,
 * then writes the earlier and current levels from the UIValue singleton, each level's score and
 * coin bonus divided by ten, its TiLiMax entry, and a badge for two levels. Update is empty, so
 * the panel never refreshes.
 */
using UnityEngine;

public class LvUp : MonoBehaviour {
	private UILabel lv1;
	private UILabel lv2;
	private UILabel scoreAdd1;
	private UILabel scoreAdd2;
	private UILabel coinAdd1;
	private UILabel coinAdd2;
	private UILabel tiliAdd1;
	private UILabel tiliAdd2;
	private UISprite openSprite;
	private UILabel openName;
	private GameObject openObj;

	// Use this for initialization
	void Start () {
		// These paths must match the prefab hierarchy, because a missing child makes Find return
		// null and GetComponent throw.
		lv1 = transform.Find ("SpriteBg/Sprite_ShengJiQianLvBg/Label").GetComponent<UILabel> ();
		lv2 = transform.Find ("SpriteBg/Sprite_ShengJiHouLvBg/Label").GetComponent<UILabel> ();
		scoreAdd1 = transform.Find ("SpriteBg/ScoreAddBg/LabelAdd_yiqian").GetComponent<UILabel> ();
		scoreAdd2 = transform.Find ("SpriteBg/ScoreAddBg/LabelAdd_now").GetComponent<UILabel> ();
		coinAdd1 = transform.Find ("SpriteBg/coinAddBg/LabelAdd_yiqian").GetComponent<UILabel> ();
		coinAdd2 = transform.Find ("SpriteBg/coinAddBg/LabelAdd_now").GetComponent<UILabel> ();
		tiliAdd1 = transform.Find ("SpriteBg/tiliAddBg/LabelAdd_yiqian").GetComponent<UILabel> ();
		tiliAdd2 = transform.Find ("SpriteBg/tiliAddBg/LabelAdd_now").GetComponent<UILabel> ();
		openSprite = transform.Find ("SpriteBg/openBg/Sprite_tubiao").GetComponent<UISprite> ();
		openName = transform.Find ("SpriteBg/openBg/open").GetComponent<UILabel> ();
		openObj = transform.Find ("SpriteBg/openBg").gameObject;
		// Change must run only after every reference is set, since it writes through all of them.
		Change ();
	}

	// Update is called once per frame
	void Update () {
	}

	void Change(){
		lv1.text = UIValue.GetInstance().ZhangHaoJiLuLv + "";
		lv2.text = UIValue.GetInstance().ZhangHaoLv + "";
		// Levels start at 1, so level n reads index n-1, and a stored value of 15 shows as 1.5.
		// Level 0, or a level past the table length, throws.
		scoreAdd1.text = UIValue.GetInstance().ZhanghaoLvScoreAdd[UIValue.GetInstance().ZhangHaoJiLuLv - 1] / 10f + "";
		scoreAdd2.text = UIValue.GetInstance().ZhanghaoLvScoreAdd[UIValue.GetInstance().ZhangHaoLv - 1] / 10f + "";
		coinAdd1.text = (UIValue.GetInstance().ZhanghaoLvCoinAdd[UIValue.GetInstance().ZhangHaoJiLuLv - 1] / 10f) + "";
		coinAdd2.text = (UIValue.GetInstance().ZhanghaoLvCoinAdd[UIValue.GetInstance().ZhangHaoLv - 1] / 10f) + "";
		tiliAdd1.text = UIValue.GetInstance().TiLiMax[UIValue.GetInstance().ZhangHaoJiLuLv - 1] + "";
		tiliAdd2.text = UIValue.GetInstance().TiLiMax[UIValue.GetInstance().ZhangHaoLv - 1] + "";
		// Only levels 6 and 12 show the badge. Any other level hides it and clears its sprite and
		// text.
		if (UIValue.GetInstance ().ZhangHaoLv == 6) {
			openObj.SetActive(true);
			openSprite.spriteName = "tb_wujin";
			openName.text = "无尽模式";
		}else if(UIValue.GetInstance().ZhangHaoLv == 12) {
			openObj.SetActive(true);
			openSprite.spriteName = "tb_manji";
			openName.text = "挑战关卡";
		}else{
			openObj.SetActive(false);
			openSprite.spriteName = "";
			openName.text = "";
		}
	}
}
