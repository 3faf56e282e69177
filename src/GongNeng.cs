/*
 * Drives a main menu screen. Start finds its widgets by fixed child paths and builds per-character
 * lookup tables. It binds button clicks to UIManager._instance.GetUiSelect handlers only when
 * touch input is on, then draws once and sets the gift-pack and VIP effects. Update redraws the
 * top bar and three badges each frame, but only while UIManager reports this screen as shown; the
 * friends badge refreshes every frame regardless. Nearly all shown values come from the
 * UIValue.GetInstance() singleton, and the friends badge comes from a FriendAdd instance made in
 * Start.
 */
using UnityEngine;

public class GongNeng : MonoBehaviour {
	private UISprite touxiangSprite;
	private UILabel nameLabel;
	private UISprite vipSprite;
	private UILabel coinLabel;
	private UILabel zuanshiLabel;
	private UILabel tiliLabel;
	private UISprite jueseSprite;
	private UILabel timeLabel;

	/// <summary>
	/// Four parallel tables indexed by UIValue NowUsePlayer. Entry i of each table belongs to the
	/// same character, so all four must keep the same length and order.
	/// </summary>
	private string[] touxiangArrays;
	private string[] nameArrays;
	private string[] jueseSpriteArrays;
	private Vector2[] jueseVec2;

	private UISprite spriteRedPoint_friends;
	private UISprite spriteRedPoint_niudan;
	private UISprite spriteRedPoint_renwu;
	private UISprite spriteRedPoint_chengjiu;

	private MeshRenderer libaoTXRender1;
	private SkeletonAnimation libaoAnim1;
	private MeshRenderer libaoTXRender2;
	private SkeletonAnimation libaoAnim2;
	private MeshRenderer libaoTXRender3;
	private SkeletonAnimation libaoAnim3;
	private MeshRenderer libaoTXRender4;
	private SkeletonAnimation libaoAnim4;
	private MeshRenderer libaoTXRender5;
	private SkeletonAnimation libaoAnim5;

	private MeshRenderer vipTxRender;

	private GameObject btntouxiang;
	private GameObject btnCoin;
	private GameObject btnzuanshi;
	private GameObject btntili;
	private GameObject btnset;
	private GameObject btnclose;
	private GameObject btnlibao1;
	private GameObject btnlibao2;
	private GameObject btnlibao3;
	private GameObject btnlibao4;
	private GameObject btnlibao5;
	private GameObject btnhuoban;
	private GameObject btnniudan;
	private GameObject btnstore;
	private GameObject btnvip;
	private GameObject btnrenwu;
	private GameObject btnchengjiu;
	private GameObject btnPlayer;
	private GameObject btnjuqing;
	private GameObject btnwujin;


	/// <summary>
	/// Created with new in Start and queried only by ShowFriendRedPoint, so nothing in the Update
	/// path may run before Start.
	/// </summary>
	private FriendAdd friendadd;
	// Use this for initialization
	void Start () {
		friendadd=new FriendAdd();
		// transform.Find returns null when a path is missing, and the chained call then throws.
		// Every path here must match the child hierarchy under this object.
		touxiangSprite=transform.Find("topBar/touxiangBg/btn_touxiang").GetComponent<UISprite>();
		nameLabel=transform.Find("topBar/touxiangBg/jueseName").GetComponent<UILabel>();
		jueseSprite=transform.Find("leftBar/juese").GetComponent<UISprite>();
		vipSprite=transform.Find("topBar/touxiangBg/vipSprite").GetComponent<UISprite>();
		coinLabel=transform.Find("topBar/coinBg/coinNumLabel").GetComponent<UILabel>();
		zuanshiLabel=transform.Find("topBar/zuanshiBg/zuanshiNumLabel").GetComponent<UILabel>();
		tiliLabel=transform.Find("topBar/tiliBg/tiliNumLabel").GetComponent<UILabel>();
		timeLabel=transform.Find("topBar/tiliBg/timeLabel").GetComponent<UILabel>();

		// Each badge is a child Sprite of its button, and it is shown or hidden by toggling
		// enabled rather than by deactivating the GameObject.
		spriteRedPoint_friends=transform.Find("downBar/btn_huoban/Sprite").GetComponent<UISprite>();
		spriteRedPoint_niudan=transform.Find("downBar/btn_choujiang/Sprite").GetComponent<UISprite>();
		spriteRedPoint_renwu=transform.Find("downBar/btn_renwu/Sprite").GetComponent<UISprite>();
		spriteRedPoint_chengjiu=transform.Find("downBar/btn_chengjiu/Sprite").GetComponent<UISprite>();

		libaoTXRender1=transform.Find("leftBar/btn_xinshouLibao/TX").GetComponent<MeshRenderer>();
		// The same TX child holds both the renderer and the skeleton animation, so ShowLiBaoTx
		// always switches each pair together.
		libaoAnim1=transform.Find("leftBar/btn_xinshouLibao/TX").GetComponent<SkeletonAnimation>();
		libaoTXRender2=transform.Find("leftBar/btn_nnLibao/TX").GetComponent<MeshRenderer>();
		libaoAnim2=transform.Find("leftBar/btn_nnLibao/TX").GetComponent<SkeletonAnimation>();
		libaoTXRender3=transform.Find("leftBar/btn_wdLibao/TX").GetComponent<MeshRenderer>();
		libaoAnim3=transform.Find("leftBar/btn_wdLibao/TX").GetComponent<SkeletonAnimation>();
		libaoTXRender4=transform.Find("leftBar/btn_zuanshiLibao/TX").GetComponent<MeshRenderer>();
		libaoAnim4=transform.Find("leftBar/btn_zuanshiLibao/TX").GetComponent<SkeletonAnimation>();
		libaoTXRender5=transform.Find("leftBar/btn_coinLibao/TX").GetComponent<MeshRenderer>();
		libaoAnim5=transform.Find("leftBar/btn_coinLibao/TX").GetComponent<SkeletonAnimation>();

		vipTxRender=transform.Find("downBar/btn_vip/tx").GetComponent<MeshRenderer>();

		// Same object as touxiangSprite: that component shows the portrait while this GameObject
		// receives the click.
		btntouxiang=transform.Find("topBar/touxiangBg/btn_touxiang").gameObject;
		btnCoin=transform.Find("topBar/coinBg/btn_coinAdd").gameObject;
		btnzuanshi=transform.Find("topBar/zuanshiBg/btn_zuanshiAdd").gameObject;
		btntili=transform.Find("topBar/tiliBg/btn_tiliiAdd").gameObject;
		btnset=transform.Find("topBar/btn_set").gameObject;
		btnclose=transform.Find("topBar/btn_back").gameObject;

		btnlibao1=transform.Find("leftBar/btn_xinshouLibao").gameObject;
		btnlibao2=transform.Find("leftBar/btn_nnLibao").gameObject;
		btnlibao3=transform.Find("leftBar/btn_wdLibao").gameObject;
		btnlibao4=transform.Find("leftBar/btn_zuanshiLibao").gameObject;
		btnlibao5=transform.Find("leftBar/btn_coinLibao").gameObject;
		btnPlayer=transform.Find("leftBar/juese").gameObject;

		btnhuoban=transform.Find("downBar/btn_huoban").gameObject;
		btnniudan=transform.Find("downBar/btn_choujiang").gameObject;
		btnstore=transform.Find("downBar/btn_store").gameObject;
		btnvip=transform.Find("downBar/btn_vip").gameObject;
		btnrenwu=transform.Find("downBar/btn_renwu").gameObject;
		btnchengjiu=transform.Find("downBar/btn_chengjiu").gameObject;

		btnjuqing=transform.Find("rightBar/btn_juqing").gameObject;
		btnwujin=transform.Find("rightBar/btn_wujin").gameObject;

		// Example for NowUsePlayer 2: portrait sprite "nn", name 宁宁, body sprite "28" sized 274 by
		// 405.
		touxiangArrays=new string[4]{"zr","qq","nn","wd"};
		nameArrays=new string[4]{"峥嵘","奇奇","宁宁","伟栋"};
		jueseSpriteArrays=new string[4]{"27","29","28","26"};
		// Sizes are passed to SetDimensions after truncation to int, so fractional parts would be
		// dropped.
		jueseVec2=new Vector2[4]{new Vector2(231,407),new Vector2(178,411),new Vector2(274,405),new Vector2(244,400)};

		// When IsOnTouch is not true, no click handlers are bound by this class, and the buttons
		// stay inert here.
		if(UIValue.GetInstance().IsOnTouch==true){
			InitEvent();
		}

		// Draws the values once so they are correct before the first Update. ShowLiBaoTx and
		// ShowVipTx run only here, so later changes to their UIValue fields are not reflected
		// until Start runs again.
		ShowAll();
		ShowLiBaoTx();
		ShowVipTx();
	}
	
	// Update is called once per frame
	void Update () {
		// Skips per-frame redraws while another screen is current. The friends badge below sits
		// outside this check and refreshes every frame.
		if(UIManager._instance.nowUIShow==UIManager.NowUIShow.UIGongneng){
			ShowAll();
			ShowRedPointLucky();
			ShowRedPointRenWu();
			ShowRedPointChengJiu();
		}
		ShowFriendRedPoint();
	}

	/// <summary>
	/// 绑定事件
	/// </summary>
	private void InitEvent(){
		// Each line assigns with =, which replaces any onClick delegate already on that listener
		// instead of adding to it.
		UIEventListener.Get(btntouxiang).onClick=UIManager._instance.GetUiSelect.ClickTouXiang;
		UIEventListener.Get(btnCoin).onClick=UIManager._instance.GetUiSelect.ClickCoin;
		UIEventListener.Get(btnzuanshi).onClick=UIManager._instance.GetUiSelect.ClickZuanShi;
		UIEventListener.Get(btntili).onClick=UIManager._instance.GetUiSelect.ClickTiLi;
		UIEventListener.Get(btnset).onClick=UIManager._instance.GetUiSelect.ClickSet;
		UIEventListener.Get(btnclose).onClick=UIManager._instance.GetUiSelect.ClickClose;
		UIEventListener.Get(btnlibao1).onClick=UIManager._instance.GetUiSelect.ClickXinShouLiBao;
		UIEventListener.Get(btnlibao2).onClick=UIManager._instance.GetUiSelect.ClickNNLiBao;
		UIEventListener.Get(btnlibao3).onClick=UIManager._instance.GetUiSelect.ClickWDLiBao;
		UIEventListener.Get(btnlibao4).onClick=UIManager._instance.GetUiSelect.ClickZuanShiLiBao;
		UIEventListener.Get(btnlibao5).onClick=UIManager._instance.GetUiSelect.ClickCoinLiBao;
		UIEventListener.Get(btnhuoban).onClick=UIManager._instance.GetUiSelect.ClickFriends;
		UIEventListener.Get(btnniudan).onClick=UIManager._instance.GetUiSelect.ClickChouJiang;
		UIEventListener.Get(btnstore).onClick=UIManager._instance.GetUiSelect.ClickStore;
		UIEventListener.Get(btnvip).onClick=UIManager._instance.GetUiSelect.ClickVip;
		UIEventListener.Get(btnrenwu).onClick=UIManager._instance.GetUiSelect.ClickRenWu;
		UIEventListener.Get(btnchengjiu).onClick=UIManager._instance.GetUiSelect.ClickChengJiu;
		UIEventListener.Get(btnPlayer).onClick=UIManager._instance.GetUiSelect.ClickJueSe;
		UIEventListener.Get(btnjuqing).onClick=UIManager._instance.GetUiSelect.ClickJuQing;
		UIEventListener.Get(btnwujin).onClick=UIManager._instance.GetUiSelect.ClickWuJin;

	}
	/// <summary>
	/// 显示所有信息
	/// </summary>
	private void ShowAll(){
		// NowUsePlayer must lie in 0..3. Any other value throws IndexOutOfRangeException here on
		// every frame the screen is shown.
		touxiangSprite.spriteName=touxiangArrays[UIValue.GetInstance().NowUsePlayer];
		nameLabel.text=nameArrays[UIValue.GetInstance().NowUsePlayer];
		jueseSprite.spriteName=jueseSpriteArrays[UIValue.GetInstance().NowUsePlayer];
		jueseSprite.SetDimensions((int)jueseVec2[UIValue.GetInstance().NowUsePlayer].x,(int)jueseVec2[UIValue.GetInstance().NowUsePlayer].y);
		// Only a VipNum of exactly 0 greys the VIP icon; any other value, including a negative
		// one, shows it in white.
		if(UIValue.GetInstance().VipNum==0){
			vipSprite.color=Color.gray;
		}else{
			vipSprite.color=Color.white;
		}
		coinLabel.text=UIValue.GetInstance().AllCoin.ToString();
		zuanshiLabel.text=UIValue.GetInstance().AllZuanshi.ToString();
		// Example: NowTili 80 and AllTili 100 give "80/100".
		tiliLabel.text=UIValue.GetInstance().NowTili+"/"+UIValue.GetInstance().AllTili;
		// The countdown shows only while stamina is below its maximum; at or above it, the label
		// is cleared.
		if(UIValue.GetInstance().NowTili<UIValue.GetInstance().AllTili){
			// Seconds under 10 get a leading zero, and the cast truncates them. Example: min 5 and
			// sec 7.6 give "05:07". The comparison uses the raw value, so sec 9.8 gives "09".
			if(UIValue.GetInstance().sec<10){
				timeLabel.text="0"+UIValue.GetInstance().min+":"+"0"+(int)UIValue.GetInstance().sec;
			}else{
				timeLabel.text="0"+UIValue.GetInstance().min+":"+(int)UIValue.GetInstance().sec;
			}
		}else{
			timeLabel.text=string.Empty;
		}
	}
	/// <summary>
	/// 展示好友界面的红点
	/// </summary>
	private void ShowFriendRedPoint(){
		// Lights the friends badge if any of slots 0..18 qualifies, stopping at the first match.
		// With ID 0, the slot's count is compared against NumHeCheng: index 2 for slots 0-4 and
		// 16-18, index 1 for slots 5-11, and index 0 for slots 12-15. With ID 1, it is compared
		// against NumLvUp at FriendLv minus 1, so a level of 0 would index -1 and throw. Other IDs
		// never qualify. Example: slot 5 with ID 1, level 2, count 30 and NumLvUp()[1] of 25
		// lights it.
		if((friendadd.FriendID()[0]==0&&friendadd.FriendNum()[0]>=friendadd.NumHeCheng()[2])
		   ||(friendadd.FriendID()[0]==1&&friendadd.FriendNum()[0]>=friendadd.NumLvUp()[friendadd.FriendLv()[0]-1])
		   ||(friendadd.FriendID()[1]==0&&friendadd.FriendNum()[1]>=friendadd.NumHeCheng()[2])
		   ||(friendadd.FriendID()[1]==1&&friendadd.FriendNum()[1]>=friendadd.NumLvUp()[friendadd.FriendLv()[1]-1])
		   ||(friendadd.FriendID()[2]==0&&friendadd.FriendNum()[2]>=friendadd.NumHeCheng()[2])
		   ||(friendadd.FriendID()[2]==1&&friendadd.FriendNum()[2]>=friendadd.NumLvUp()[friendadd.FriendLv()[2]-1])
		   ||(friendadd.FriendID()[3]==0&&friendadd.FriendNum()[3]>=friendadd.NumHeCheng()[2])
		   ||(friendadd.FriendID()[3]==1&&friendadd.FriendNum()[3]>=friendadd.NumLvUp()[friendadd.FriendLv()[3]-1])
		   ||(friendadd.FriendID()[4]==0&&friendadd.FriendNum()[4]>=friendadd.NumHeCheng()[2])
		   ||(friendadd.FriendID()[4]==1&&friendadd.FriendNum()[4]>=friendadd.NumLvUp()[friendadd.FriendLv()[4]-1])
		   ||(friendadd.FriendID()[5]==0&&friendadd.FriendNum()[5]>=friendadd.NumHeCheng()[1])
		   ||(friendadd.FriendID()[5]==1&&friendadd.FriendNum()[5]>=friendadd.NumLvUp()[friendadd.FriendLv()[5]-1])
		   ||(friendadd.FriendID()[6]==0&&friendadd.FriendNum()[6]>=friendadd.NumHeCheng()[1])
		   ||(friendadd.FriendID()[6]==1&&friendadd.FriendNum()[6]>=friendadd.NumLvUp()[friendadd.FriendLv()[6]-1])
		   ||(friendadd.FriendID()[7]==0&&friendadd.FriendNum()[7]>=friendadd.NumHeCheng()[1])
		   ||(friendadd.FriendID()[7]==1&&friendadd.FriendNum()[7]>=friendadd.NumLvUp()[friendadd.FriendLv()[7]-1])
		   ||(friendadd.FriendID()[8]==0&&friendadd.FriendNum()[8]>=friendadd.NumHeCheng()[1])
		   ||(friendadd.FriendID()[8]==1&&friendadd.FriendNum()[8]>=friendadd.NumLvUp()[friendadd.FriendLv()[8]-1])
		   ||(friendadd.FriendID()[9]==0&&friendadd.FriendNum()[9]>=friendadd.NumHeCheng()[1])
		   ||(friendadd.FriendID()[9]==1&&friendadd.FriendNum()[9]>=friendadd.NumLvUp()[friendadd.FriendLv()[9]-1])
		   ||(friendadd.FriendID()[10]==0&&friendadd.FriendNum()[10]>=friendadd.NumHeCheng()[1])
		   ||(friendadd.FriendID()[10]==1&&friendadd.FriendNum()[10]>=friendadd.NumLvUp()[friendadd.FriendLv()[10]-1])
		   ||(friendadd.FriendID()[11]==0&&friendadd.FriendNum()[11]>=friendadd.NumHeCheng()[1])
		   ||(friendadd.FriendID()[11]==1&&friendadd.FriendNum()[11]>=friendadd.NumLvUp()[friendadd.FriendLv()[11]-1])
		   ||(friendadd.FriendID()[12]==0&&friendadd.FriendNum()[12]>=friendadd.NumHeCheng()[0])
		   ||(friendadd.FriendID()[12]==1&&friendadd.FriendNum()[12]>=friendadd.NumLvUp()[friendadd.FriendLv()[12]-1])
		   ||(friendadd.FriendID()[13]==0&&friendadd.FriendNum()[13]>=friendadd.NumHeCheng()[0])
		   ||(friendadd.FriendID()[13]==1&&friendadd.FriendNum()[13]>=friendadd.NumLvUp()[friendadd.FriendLv()[13]-1])
		   ||(friendadd.FriendID()[14]==0&&friendadd.FriendNum()[14]>=friendadd.NumHeCheng()[0])
		   ||(friendadd.FriendID()[14]==1&&friendadd.FriendNum()[14]>=friendadd.NumLvUp()[friendadd.FriendLv()[14]-1])
		   ||(friendadd.FriendID()[15]==0&&friendadd.FriendNum()[15]>=friendadd.NumHeCheng()[0])
		   ||(friendadd.FriendID()[15]==1&&friendadd.FriendNum()[15]>=friendadd.NumLvUp()[friendadd.FriendLv()[15]-1])
		   ||(friendadd.FriendID()[16]==0&&friendadd.FriendNum()[16]>=friendadd.NumHeCheng()[2])
		   ||(friendadd.FriendID()[16]==1&&friendadd.FriendNum()[16]>=friendadd.NumLvUp()[friendadd.FriendLv()[16]-1])
		   ||(friendadd.FriendID()[17]==0&&friendadd.FriendNum()[17]>=friendadd.NumHeCheng()[2])
		   ||(friendadd.FriendID()[17]==1&&friendadd.FriendNum()[17]>=friendadd.NumLvUp()[friendadd.FriendLv()[17]-1])
		   ||(friendadd.FriendID()[18]==0&&friendadd.FriendNum()[18]>=friendadd.NumHeCheng()[2])
		   ||(friendadd.FriendID()[18]==1&&friendadd.FriendNum()[18]>=friendadd.NumLvUp()[friendadd.FriendLv()[18]-1])){
			// Each FriendAdd array must have at least 19 entries, because the condition above
			// reads indexes up to 18.
			spriteRedPoint_friends.enabled=true;
		}else{
			spriteRedPoint_friends.enabled=false;
		}
	}
	private void ShowRedPointLucky(){
		// Lit when either free-draw counter is positive; zero or negative counters leave it off.
		if (UIValue.GetInstance ().LuckyAllCoinMianfeiNum > 0 || UIValue.GetInstance().LuckyAllZuanShiMianfeiNum>0) {
			spriteRedPoint_niudan.enabled=true;
		} else {
			spriteRedPoint_niudan.enabled=false;
		}
	}
	private void ShowRedPointRenWu(){
		// Only a task state of exactly 1 lights the badge; any other value, such as 0 or 2, does
		// not.
		if (UIValue.GetInstance ().TaskState1 == 1 || UIValue.GetInstance ().TaskState2 == 1 || UIValue.GetInstance().TaskState3==1 || UIValue.GetInstance().TaskState4==1 ||UIValue.GetInstance().TaskState5==1) {
			spriteRedPoint_renwu.enabled=true;
		} else {
			spriteRedPoint_renwu.enabled=false;
		}
	}
	private void ShowRedPointChengJiu(){
		// Checks all 29 achievement fields and lights the badge if any one equals exactly 1.
		if (UIValue.GetInstance ().ChengJiu1 == 1 || UIValue.GetInstance ().ChengJiu2 == 1 || UIValue.GetInstance ().ChengJiu3 == 1 || UIValue.GetInstance ().ChengJiu4 == 1
			|| UIValue.GetInstance ().ChengJiu5 == 1 || UIValue.GetInstance ().ChengJiu6 == 1 || UIValue.GetInstance ().ChengJiu7 == 1 || UIValue.GetInstance ().ChengJiu8 == 1
			|| UIValue.GetInstance ().ChengJiu9 == 1 || UIValue.GetInstance ().ChengJiu10 == 1 || UIValue.GetInstance ().ChengJiu11 == 1 || UIValue.GetInstance ().ChengJiu12 == 1
			|| UIValue.GetInstance ().ChengJiu13 == 1 || UIValue.GetInstance ().ChengJiu14 == 1 || UIValue.GetInstance ().ChengJiu15 == 1 || UIValue.GetInstance ().ChengJiu16 == 1
			|| UIValue.GetInstance ().ChengJiu17 == 1 || UIValue.GetInstance ().ChengJiu18 == 1 || UIValue.GetInstance ().ChengJiu19 == 1 || UIValue.GetInstance ().ChengJiu20 == 1
			|| UIValue.GetInstance ().ChengJiu21 == 1 || UIValue.GetInstance ().ChengJiu22 == 1 || UIValue.GetInstance ().ChengJiu23 == 1 || UIValue.GetInstance ().ChengJiu24 == 1
			|| UIValue.GetInstance ().ChengJiu25 == 1 || UIValue.GetInstance ().ChengJiu26 == 1 || UIValue.GetInstance ().ChengJiu27 == 1 || UIValue.GetInstance ().ChengJiu28 == 1
			|| UIValue.GetInstance ().ChengJiu29 == 1) {
			spriteRedPoint_chengjiu.enabled=true;
		} else {
			spriteRedPoint_chengjiu.enabled=false;
		}
	}

	//礼包特效展示以及关闭
	private void ShowLiBaoTx(){
		// The effect for pack 1 follows JueSe2, pack 2 follows JueSe3 and pack 3 follows JueSe4:
		// each shows only while its field is 0.
		if(UIValue.GetInstance().JueSe2==0){
			libaoTXRender1.enabled=true;
			libaoAnim1.enabled=true;
		}else{
			libaoTXRender1.enabled=false;
			libaoAnim1.enabled=false;
		}
		if(UIValue.GetInstance().JueSe3==0){
			libaoTXRender2.enabled=true;
			libaoAnim2.enabled=true;
		}else{
			libaoTXRender2.enabled=false;
			libaoAnim2.enabled=false;
		}
		if(UIValue.GetInstance().JueSe4==0){
			libaoTXRender3.enabled=true;
			libaoAnim3.enabled=true;
		}else{
			libaoTXRender3.enabled=false;
			libaoAnim3.enabled=false;
		}
		// Packs 4 and 5 show their effects only when all three fields above are non-zero. Example:
		// JueSe2 1, JueSe3 0 and JueSe4 1 leave pack 2 lit and packs 1, 3, 4 and 5 dark.
		if(UIValue.GetInstance().JueSe2!=0 && UIValue.GetInstance().JueSe3!=0 && UIValue.GetInstance().JueSe4!=0){
			libaoTXRender4.enabled=true;
			libaoAnim4.enabled=true;
			libaoTXRender5.enabled=true;
			libaoAnim5.enabled=true;
		}else{
			libaoTXRender4.enabled=false;
			libaoAnim4.enabled=false;
			libaoTXRender5.enabled=false;
			libaoAnim5.enabled=false;
		}
	}

	private void ShowVipTx(){
		// The VIP effect hides only when all four conditions hold. Example: VipLv 5 with
		// VipLiabao2 still 0 keeps it on, and so does VipLv 2 with all three fields at 1.
		if(UIValue.GetInstance().VipLv>=3 && UIValue.GetInstance().VipLiabao1==1 && UIValue.GetInstance().VipLiabao2==1 && UIValue.GetInstance().VipLiabao3==1){
			vipTxRender.enabled=false;
		}else{
			vipTxRender.enabled=true;
		}
	}
}
