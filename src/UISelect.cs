/*
 * Holds the shared state of a large UI controller: button arrays for each menu, integers recording
 * which menu or button opened another, cached menu components and Spine animations. Awake caches
 * the object's Transform, finds a debug label in the scene, then runs InItData.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class UISelect : MonoBehaviour {
	public BuyType buyType;
	private Transform mTra;
	public float  publicTime;
	private int  jilu_btn_num;
	/// <summary>
	/// Static, so one value is shared by every UISelect instance and keeps its value when an
	/// instance is destroyed.
	/// </summary>
	public static int  lastToJiangli;
	static int buyName = 0;
	int xianZhi_WuJin=0;
	string colliderName;
	FriendAdd friendAdd;
	ShowJiangLiMenu showJiangli;
	
	//功能按钮数组
	GameObject[] gongnengBtnArrays;
	//vip按钮数组
	GameObject[] vipBtnArrays;
	int comeToVip;
	int fromToVipBtnNum;
	
	//幸运按钮数组
	GameObject[] luckyBtnArrays;
	int luckyFromMenu=0;
	int luckyFromBtnNum;
	LuckyMenu luckyMenu;
	//签到按钮数组
	GameObject[] qianDaoBtnArrays;
	//好友按钮数组
	GameObject[] friendsBtnArrays;
	GameObject girdObj;
	int  friendFromMenu=0;
	int friendFromBtnNum;
	//图鉴按钮数组
	GameObject[] tujianBtnArrays;
	GameObject girdObj_tujian;
	bool isHeCheng=false;
	//好友信息按钮
	GameObject[] friendMessageBtn;
	int lastMenuToFridMess;
	//商店按钮数组
	GameObject[] storeBtnArrays;
	StoreMenu storeMenu;
	int storeForMenu=0;
	int storeFromBtnNum;
	
	//任务按钮数组
	GameObject[] taskBtnArrays;
	GameObject taskGridObj;

	//成就按钮数组
	GameObject[] chengJiuBtnArrays; 
	GameObject chengJiugridObj;	
		
		
	//人物界面按钮数组
	GameObject[] jueSebtnArrays;
	int jueSeFromMenu;
	int jueSeFromBtnNum;
	//礼包按钮数组
	GameObject[] liBaoBtnArrays;
	/// <summary>
	/// Public and static, so other classes can read or set it without a reference to a UISelect.
	/// </summary>
	public static int liBaoFromMenu=0;
	int liBaoFromBtnNum;
	
	//二次弹窗按钮数组
	GameObject[] erCibtnArrays;
	int erCiFromNum;
	int erCiFromBtnNum;
	string[] erCiLabel ;
	
	
	//升级信息按钮
	GameObject lvMessageBtn;
	
	//设置界面按钮数组
	GameObject[] setBtnArrays;
	GameObject helpBtn;
	
	//玄关按钮数组
	GameObject[] xuanGuanBtnArrays;
	XuanGuanMenu xuanGuanMenu;
	//关卡描述按钮数组
	GameObject[] levelMessageBtnArrays;
	//描述界面返回按钮
	int btnToMessage;
	
	//升级按钮
	GameObject lvUpMenuBtn;
	
	//战前宝块
	GameObject[] zhanQianbtnArrays;
	GameObject gridObj_zhanQian;
	int whereToZhanQian;
	ZhunBenMenu zhunBeiMenu;
	
	SkeletonAnimation zhanqianTX1;
	SkeletonAnimation zhanqianTX2;
	SkeletonAnimation zhanqianTX3;
	SkeletonAnimation zhanqianTX4;
	SkeletonAnimation zhanqianTX5;
	SkeletonAnimation zhanqianTX6;

	
	//武金按钮
	GameObject[] wuJinBtnArrays;
	GameObject wujinLieBiaoBtn;
	WuJinMenu wujinMenu;
	
	GameObject skillMenuBtn;
	GameObject[] winOrLoseBtnArrays;
	bool isBoolOver=false;
	
	float timerForClear;
	SkeletonAnimation lvUpAnim;
	int ceshiNum=0;
	UILabel ceshiLabel;
	public bool isUpdateData;
	/// <summary>
	/// Static dictionaries shared across instances; this part of the class never assigns them.
	/// </summary>
	static Dictionary<string ,int> gy;
	static Dictionary<string, int>  gz;
	void Awake(){
		mTra=this.gameObject.GetComponent<Transform>();

		// Needs an active object named Panelceshi with a child Label that carries a UILabel. If
		// any of these is missing, the chained call throws and InItData never runs.
		ceshiLabel=GameObject.Find("Panelceshi").transform.Find("Label").GetComponent<UILabel>();
		InItData ();
	}
}
