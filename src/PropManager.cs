/*
 * Loads coin textures in Awake and flying-coin prefabs in Start from Resources, and exposes both
 * arrays through getters that return the arrays themselves. It also starts this object's looping
 * sound source when music is on.
 */
using UnityEngine;

public class PropManager : MonoBehaviour {
	private Texture2D[] coinArrays;
	private GameObject[] fly_coin;

	AudioSource audios;

	
	public Texture2D[] GetCoinArrays
	{
		get{return coinArrays;}
	}
	
	public GameObject[] GetFlyCoin
	{
		get{return fly_coin;}
	}
	
	// Use this for initialization
	void Awake () {
		coinArrays=new Texture2D[2];
		coinArrays[0]=(Texture2D)Resources.Load("Texture/Coin/chouma");
		coinArrays[1]=(Texture2D)Resources.Load("");

		audios = GetComponent<AudioSource>();
	}
	void Start()
	{
		// The array is created in Start, not Awake, so GetFlyCoin returns null if it is read
		// before this object's Start runs.
		fly_coin=new GameObject[4];
		fly_coin[0]=(GameObject)Resources.Load("Perfabs/coin/flyCoin_jin");
		fly_coin[1]=(GameObject)Resources.Load("Perfabs/coin/flyCoin_yin");
		fly_coin[2]=(GameObject)Resources.Load("Perfabs/coin/flyCoin_tong");
		fly_coin[3]=(GameObject)Resources.Load("Perfabs/coin/flyCoin_Moneny");

		if (UIValue.GetInstance().IsUseMusic)
		{
			audios.enabled = true;
			//随机音效
			if (UIValue.GetInstance().ClickLevel == 6 || UIValue.GetInstance().ClickLevel == 12 || UIValue.GetInstance().ClickLevel == 18 || UIValue.GetInstance().ClickLevel == 24 || UIValue.GetInstance().ClickLevel == 30)
			{
				audios.clip = SoundManager.GetInstance().Clips[4];
			}else
			{
				// The integer Random.Range excludes its upper bound, so other levels get one of
				// clips 0 to 3.
				audios.clip = SoundManager.GetInstance().Clips[Random.Range(0, 4)];
			}
			audios.Play();
		}else
		{
			audios.enabled = false;
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
