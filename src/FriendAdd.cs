/*
 * Looks up per-friend bonus values and supplies fixed per-friend lists. FriendsAdd reloads the
 * "FriendAdd" text resource into the dictionary on every call, reads the column that matches the
 * given level, and empties the dictionary again before returning, so no table stays in memory
 * between calls. The other array methods build a fresh array each time they are called. Those
 * backed by UIValue therefore take a snapshot of its current values.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

public class FriendAdd{

    private string[] nameLabelArray;
    private int[] friendId;
    private int[] friendLv;
    private int[] friendNum;
    private int[] num_HeCheng;
    private int[] num_LvUp;

    private float friendAdd;
    /// <summary>
    /// Exposed read-only through BuySuiPianLibaoNum.
    /// </summary>
    private int suiPianBuyNum=100;         //一次购买需要的数量（钻石）
    
    public struct FriendValue{
    	public string ID;
    	public string Name;
    	public float Add1;
    	public float Add2;
    	public float Add3;
    	public float Add4;
    	public float Add5;
    }

	/// <summary>
	/// Keyed by the first field of each row. It only holds data between the ReadFiles call and the
	/// Clear call inside FriendsAdd.
	/// </summary>
	private Dictionary<string,FriendValue> zidian=new Dictionary<string,FriendValue>(); //字典


	/// <summary>
	/// Loaded when a FriendAdd is constructed. If the resource is missing, Load returns null and
	/// ReadFiles then fails when it reads .text.
	/// </summary>
	private TextAsset basicInformation = (TextAsset)Resources.Load("FriendAdd");  


	//从文本导入数据
	public void ReadFiles(){
		string output=basicInformation.text;
		string[] lines=output.Split('\n');
		foreach(string l in lines){
			string[] words=l.Split('|');
			// Rows whose first field is "2000" are skipped, and reading goes on with the next row.
			if(words[0]=="2000"){
				continue;
			}
			// An empty first field, such as the empty piece after a trailing newline, ends the
			// whole read at once, so rows after it are never loaded.
			if(words[0]==string.Empty){
				return;
			}
			FriendValue friendValue=new FriendValue();
			friendValue.ID=words[0];
			friendValue.Name=words[1];
			// The invariant culture makes "0.5" parse the same way whatever locale the device
			// uses.
			friendValue.Add1=float.Parse(words[2], CultureInfo.InvariantCulture);
			friendValue.Add2=float.Parse(words[3], CultureInfo.InvariantCulture);
			friendValue.Add3=float.Parse(words[4], CultureInfo.InvariantCulture);
			friendValue.Add4=float.Parse(words[5], CultureInfo.InvariantCulture);
			friendValue.Add5=float.Parse(words[6], CultureInfo.InvariantCulture);
			// Add throws on a repeated ID, both within one file and across reads, which is why
			// FriendsAdd clears the dictionary after each lookup.
			zidian.Add(friendValue.ID,friendValue);
		}
		return;
	}
	
	
	
	//读取数据
	public FriendValue LoadData(string _ID){
		FriendValue fv;
		zidian.TryGetValue(_ID,out fv);
		return fv;
	}

	/// <summary>
	/// The level picks the column. For example, with a row "7|x|0.1|0.2|0.3|0.4|0.5", FriendsAdd(3,
	/// 7) looks up the key "7" and returns 0.3. For a level outside 1–5, the field keeps whatever
	/// the previous call stored, and that value is returned.
	/// </summary>
	public float FriendsAdd(int _friendLV,int _loadID){
		ReadFiles();
		switch(_friendLV){
		case 1:
			friendAdd=LoadData(_loadID+"").Add1;
			break;
		case 2:
			friendAdd=LoadData(_loadID+"").Add2;
			break;
		case 3:
			friendAdd=LoadData(_loadID+"").Add3;
			break;
		case 4:
			friendAdd=LoadData(_loadID+"").Add4;
			break;
		case 5:
			friendAdd=LoadData(_loadID+"").Add5;
			break;
		default:
			break;
		}
		// Clearing here lets the next call's ReadFiles Add the same IDs again without a
		// duplicate-key exception.
		zidian.Clear();
		return friendAdd;
	}


	public string[] nameLabelArrays(){
		// Has 19 entries, the same count as the three UIValue-backed arrays below.
		nameLabelArray=new string[]{"小胖","小勇","小智","小静","小闯","蒋梦雪","何君道","李斌","黄景","张表","小美","小艳","王兢业","李勇","小圆","小兰","华摩斯侦探","警长","哮天"};
		return nameLabelArray;
	}

	public int[] NumHeCheng(){
		num_HeCheng=new int[]{10,20,30,0,0,0};
		return num_HeCheng;
	}

	public int[] NumLvUp(){
		num_LvUp=new int[]{20,30,50,80,100,0,0};
		return num_LvUp;
	}

	public int BuySuiPianLibaoNum{
		get{
			return suiPianBuyNum;
		}
	}

	public int[] FriendID(){
		// FriendID, FriendLv and FriendNum read the same 19 friends in the same order, so one
		// index lines up across all three arrays.
		friendId=new int[]{UIValue.GetInstance().FriendXiaoPang,UIValue.GetInstance().FriendXiaoYong,UIValue.GetInstance().FriendXiaoZhi,
			UIValue.GetInstance().FriendXiaoJing,UIValue.GetInstance().FriendXiaoChuang,UIValue.GetInstance().FriendJiangMengXue,UIValue.GetInstance().FriendHeJunDao,
			UIValue.GetInstance().FriendLiBin,UIValue.GetInstance().FriendHuangJing,UIValue.GetInstance().FriendZhangBiao,UIValue.GetInstance().FriendXiaoMei,
			UIValue.GetInstance().FriendXiaoYan,UIValue.GetInstance().FriendWangKeYe,UIValue.GetInstance().FriendLiYong,UIValue.GetInstance().FriendXiaoYuan,
			UIValue.GetInstance().FriendXiaoLan,UIValue.GetInstance().FriendHuaMoSi,UIValue.GetInstance().FriendJingZhang,UIValue.GetInstance().FriendXiaoTian};
		return friendId;
	}

	public int[] FriendLv(){
		friendLv=new int[]{UIValue.GetInstance().FriendXiaoPangLv,UIValue.GetInstance().FriendXiaoYongLv,UIValue.GetInstance().FriendXiaoZhiLv,
			UIValue.GetInstance().FriendXiaoJingLv,UIValue.GetInstance().FriendXiaoChuangLv,UIValue.GetInstance().FriendJiangMengXueLv,UIValue.GetInstance().FriendHeJunDaoLv,
			UIValue.GetInstance().FriendLiBinLv,UIValue.GetInstance().FriendHuangJingLv,UIValue.GetInstance().FriendZhangBiaoLv,UIValue.GetInstance().FriendXiaoMeiLv,
			UIValue.GetInstance().FriendXiaoYanLv,UIValue.GetInstance().FriendWangKeYeLv,UIValue.GetInstance().FriendLiYongLv,UIValue.GetInstance().FriendXiaoYuanLv,
			UIValue.GetInstance().FriendXiaoLanLv,UIValue.GetInstance().FriendHuaMoSiLv,UIValue.GetInstance().FriendJingZhangLv,UIValue.GetInstance().FriendXiaoTianLv};
		return friendLv;
	}

	public int[] FriendNum(){
		friendNum=new int[]{UIValue.GetInstance().FriendXiaoPangNum,UIValue.GetInstance().FriendXiaoYongNum,UIValue.GetInstance().FriendXiaoZhiNum,
			UIValue.GetInstance().FriendXiaoJingNum,UIValue.GetInstance().FriendXiaoChuangNum,UIValue.GetInstance().FriendJiangMengXueNum,UIValue.GetInstance().FriendHeJunDaoNum,
			UIValue.GetInstance().FriendLiBinNum,UIValue.GetInstance().FriendHuangJingNum,UIValue.GetInstance().FriendZhangBiaoNum,UIValue.GetInstance().FriendXiaoMeiNum,
			UIValue.GetInstance().FriendXiaoYanNum,UIValue.GetInstance().FriendWangKeYeNum,UIValue.GetInstance().FriendLiYongNum,UIValue.GetInstance().FriendXiaoYuanNum,
			UIValue.GetInstance().FriendXiaoLanNum,UIValue.GetInstance().FriendHuaMoSiNum,UIValue.GetInstance().FriendJingZhangNum,UIValue.GetInstance().FriendXiaoTianNum};
		return friendNum;
	}

}
