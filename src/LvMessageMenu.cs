/*
 * Shows the account level panel: the current level's values, the next level's values when one
 * exists, and the version text. Awake caches the labels and four buttons. OnEnable refreshes the
 * level values from UIValue tables on every enable, and Start writes the version once. The tables
 * are indexed by level minus one, so level L reads index L-1 for the current values and index L
 * for the next.
 */
using UnityEngine;

public class LvMessageMenu : MonoBehaviour {

	private UILabel now_Lv;
	private UILabel now_tiliMax;
	private UILabel now_scoreAdd;
	private UILabel now_coinAdd;
	private UILabel next_Lv;
	private UILabel next_tiliMax;
	private UILabel next_scoreAdd;
	private UILabel next_coinAdd;
	private UILabel next_open;
	/// <summary>
	/// Holds the objects at btn_close, Set/btn_music, Set/btn_bangzhu and Set/btn_closeGame, in
	/// that order.
	/// </summary>
	private GameObject[] btnArrays;
	private UILabel varlabel;
	void Awake()
	{
		now_Lv = base.transform.Find("lvMessage/now_lv").GetComponent<UILabel>();
		now_tiliMax=base.transform.Find("lvMessage/now_tiliMax").GetComponent<UILabel>();
		now_scoreAdd=base.transform.Find("lvMessage/now_scoreAdd").GetComponent<UILabel>();
		now_coinAdd=base.transform.Find("lvMessage/now_coinAdd").GetComponent<UILabel>();
		next_Lv=base.transform.Find("lvMessage/next_lv").GetComponent<UILabel>();
		next_tiliMax=base.transform.Find("lvMessage/next_tiliMax").GetComponent<UILabel>();
		next_scoreAdd=base.transform.Find("lvMessage/next_scoreAdd").GetComponent<UILabel>();
		next_coinAdd=base.transform.Find("lvMessage/next_coinAdd").GetComponent<UILabel>();
		next_open=base.transform.Find("lvMessage/next_open").GetComponent<UILabel>();
		varlabel=base.transform.Find("Set/Label_ver").GetComponent<UILabel>();
		btnArrays=new GameObject[4];
		btnArrays[0]=base.transform.Find("btn_close").gameObject;
		btnArrays[1]=base.transform.Find("Set/btn_music").gameObject;
		btnArrays[2]=base.transform.Find("Set/btn_bangzhu").gameObject;
		btnArrays[3]=base.transform.Find("Set/btn_closeGame").gameObject;
		if(UIValue.GetInstance().IsOnTouch)
		{
			InitEvent();
		}
	}
	void OnEnable()
	{
		now_Lv.text="Lv."+UIValue.GetInstance().ZhangHaoLv;
		// ZhangHaoLv must be at least 1, since level 1 reads index 0. For example, at level 3 the
		// max shown is TiLiMax[2] and the next is TiLiMax[3].
		now_tiliMax.text=UIValue.GetInstance().TiLiMax[UIValue.GetInstance().ZhangHaoLv-1]+"";
		now_scoreAdd.text=UIValue.GetInstance().ZhanghaoLvScoreAdd[UIValue.GetInstance().ZhangHaoLv-1]+"%";
		now_coinAdd.text=UIValue.GetInstance().ZhanghaoLvCoinAdd[UIValue.GetInstance().ZhangHaoLv-1]+"%";
		// The next level is shown only below the last level of the tables.
		if(UIValue.GetInstance().ZhangHaoLv<UIValue.GetInstance().TiLiMax.Length)
		{
		// Only TiLiMax.Length bounds this index. The score and coin tables are read at the same
		// index, so they must be at least as long as TiLiMax.
		next_Lv.text="Lv."+(UIValue.GetInstance().ZhangHaoLv+1);
		next_tiliMax.text=UIValue.GetInstance().TiLiMax[UIValue.GetInstance().ZhangHaoLv]+"";
		next_scoreAdd.text=UIValue.GetInstance().ZhanghaoLvScoreAdd[UIValue.GetInstance().ZhangHaoLv]+"%";
		next_coinAdd.text=UIValue.GetInstance().ZhanghaoLvCoinAdd[UIValue.GetInstance().ZhangHaoLv]+"%";
		}
		// Runs after the branch either way. At the last level, the next_Lv, next_tiliMax,
		// next_scoreAdd and next_coinAdd labels keep whatever text they held before.
		next_open.text="";
	}
	// Use this for initialization
	void Start () {
	
		// Set once in Start, so unlike the level values it is not rewritten on each enable.
		varlabel.text="Ver :"+UIValue.GetInstance().Ver;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void InitEvent()
	{
	}
}
