/*
 * Runs a two-panel dialogue screen: each time it is enabled it loads the script for the currently
 * clicked level, and each frame while the UI manager reports the talk screen it moves through the
 * rows and draws the current one. Each row holds a side flag, a speaker and a text. Side "0" uses
 * the left panel and any other value the right. A known speaker name also swaps in a portrait
 * sprite of fixed size. Rows advance on a key press, gated by a shared cooldown on the select
 * screen, or automatically after five seconds. The row index walkNum is shared by the advance and
 * draw steps and must reach the all-empty terminator row, where it is reset to zero, the talk
 * screen is hidden and JinRu is called on the select component.
 */
using System.Collections.Generic;
using UnityEngine;

public class NPCTalk : MonoBehaviour {
	private static System.Collections.Generic.Dictionary<string, int> ha;
	/// <summary>
	/// Portrait, name and text widgets for the left and right panels, looked up once by Awake from
	/// fixed child paths.
	/// </summary>
	private UISprite Sprite_left;
	private UISprite Sprite_right;
	private UILabel Name_left;
	private UILabel Name_right;
	private UILabel talkLabel_left;
	private UILabel talkLabel_right;
	/// <summary>
	/// Panel roots. ShowTalk activates one and deactivates the other, so only one speaker panel is
	/// visible at a time.
	/// </summary>
	private GameObject leftTalkObj;
	private GameObject rightTalkObj;

	/// <summary>
	/// Current dialogue script, one row per line with the columns side flag, speaker name and text.
	/// ShowTalkMessage fills it and ShowTalk reads it. Each script ends with a row of three empty
	/// strings that marks the end.
	/// </summary>
	private string[,] talk;
	/// <summary>
	/// Index of the row being shown. NextTalk raises it by at most one per frame, and only ShowTalk
	/// sets it back to 0, on the terminator row. It is not reset on enable, so each dialogue relies
	/// on the previous one having ended and left it at 0.
	/// </summary>
	private int walkNum = 0;

	/// <summary>
	/// Seconds since the last advance without an accepted key press, compared against 5 for
	/// automatic advancing.
	/// </summary>
	private float timer = 0.0f;


	/// <summary>
	/// Expects children BgLeft and BgRight under this transform, each with Sprite_juese, Label_name
	/// and Label_neirong. transform.Find returns null for a missing path, so a renamed child makes
	/// the following .gameObject or GetComponent call throw here.
	/// </summary>
	private void Awake() {


		leftTalkObj = transform.Find("BgLeft").gameObject;
		rightTalkObj = transform.Find("BgRight").gameObject;
		Sprite_left = transform.Find("BgLeft/Sprite_juese").GetComponent<UISprite>();
		Sprite_right = transform.Find("BgRight/Sprite_juese").GetComponent<UISprite>();
		Name_left = transform.Find("BgLeft/Label_name").GetComponent<UILabel>();
		Name_right = transform.Find("BgRight/Label_name").GetComponent<UILabel>();
		talkLabel_left = transform.Find("BgLeft/Label_neirong").GetComponent<UILabel>();
		talkLabel_right = transform.Find("BgRight/Label_neirong").GetComponent<UILabel>();
	}


	// Use this for initialization
	private void Start() {

		// ClickLevel and IsPuTongLevel are read at this moment, so they must already hold the
		// chosen level before the talk screen is enabled.
		ShowTalkMessage(UIValue.GetInstance().ClickLevel);
	}

	private void OnEnable() {
		// Unity calls OnEnable before the first Start, so on first activation the script is loaded
		// twice. On each later re-enable Start does not run again, and only this call loads the
		// script for the new level.
		Start();
	}


	// Update is called once per frame
	private void Update() {
		// Works only while the UI manager reports the talk screen. The advance runs before the
		// draw, so a row reached this frame, including the terminator, is drawn and handled in the
		// same frame.
		if (UIManager._instance.nowUIShow == UIManager.NowUIShow.UINPCtalk) {
			NextTalk();
			ShowTalk(UIValue.GetInstance().ClickLevel);
		}

	}

	private void NextTalk() {
		// A key press and the timer are exclusive per frame. On a frame with any key down the
		// timer does not grow, even when the press is rejected by the cooldown.
		if (Input.anyKeyDown) {
			// The select component's publicTime acts as a shared cooldown. A press counts only
			// once it has reached 0.3, and counting sets it back to 0, so further presses are
			// ignored until it climbs past 0.3 again.
			if (UIManager._instance.Select.GetComponent<UISelect>().publicTime >= 0.3f) {
				UIManager._instance.Select.GetComponent<UISelect>().publicTime = 0;
				// Clearing the timer gives the newly shown row a full five seconds before it
				// advances on its own.
				timer = 0;
				walkNum++;
			}
		} else {
			timer += Time.deltaTime;
			if (timer >= 5) {
				walkNum++;
				// Subtracting instead of zeroing keeps the overshoot. For example, timer 4.98 plus
				// a 0.05 frame becomes 5.03, the row advances, and 0.03 carries toward the next
				// row.
				timer -= 5;
			}
		}
	}

	/// <summary>
	/// 对话信息对应
	/// </summary>
	private void ShowTalkMessage(int _Level) {

		// IsPuTongLevel chooses between two separate sets of scripts, each keyed by level numbers
		// 1 to 30.
		if (UIValue.GetInstance().IsPuTongLevel) {

			switch (_Level) {

				case 1:
					// Row format: side "0" is drawn on the left and "1" on the right. The speaker
					// string also picks the portrait in ShowSpriteTalk, and the final row of empty
					// strings is the end marker ShowTalk checks for.
					talk = new string[,] { {"0", "峥嵘","马上就快到达目的地了，你们对咱们的这次探险旅游有什么期待的吗？"},
						{"1", "奇奇","我想一定会碰到很多很多有趣的事情。"},
						{"1","宁宁", "不管碰到什么，没有我们神探小子解决不了的，哈哈哈..." },
						{ "1", "伟栋","说的对，没有我们解决不了的事情，不过眼下我就发现了一个有趣的事情..." },
						{ "0", "峥嵘", "嗯？伟栋，你发现什么有趣的事情了" },
						{ "1", "伟栋", "你们没发现和咱们一起旅游的人里边有一个很反常吗？" },
						{ "0", "峥嵘", "有吗？你们等我，我追上去看看" },
						{string.Empty, string.Empty,string.Empty } };
					break;
				case 2:
					talk = new string[,] { {"0", "峥嵘","还真发现一个可疑的人呢，咱们这次是去奇异山峰探险，有一个人却背着钓鱼工具，十分可疑！"},
						{"1", "伟栋","对，我也觉得这个人有些反常"},
						{"0","峥嵘", "先不管这个，路上我可以慢慢观察。我现在肚子饿了，咱们找些野果吃吧" },
						{ "1", "宁宁","好啊好啊！我也饿了，咱们比比谁找的野果多吧！" },
						{ "0", "峥嵘","好，出发，找野果开始..." },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 3:
					talk = new string[,] { {"0", "奇奇","哇，采了好多果子啊，这下够咱们吃了。"},
						{"1", "宁宁","看这里，这棵树上有苹果哎，我去摘几个"},
						{ "0","峥嵘", "宁宁别去，你看树下有什么！" },
						{ "1", "宁宁","啊！居然有蛇哎，吓死宝宝了。" },
						{ "0", "伟栋","看来这次上山的路上不太平啊，大家都注意点，小心路上的危险。" },
						{ "1","峥嵘", "嗯，咱们继续上山吧，大家小心沿途的危险。" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 4:
					talk = new string[,] { {"0", "峥嵘","没想到咱们爬山爬到了天黑，大家今晚就在帐篷里休息吧"},
						{"1", "奇奇","嗯，今天一天可真有意思，感觉接下来会更有趣"},
						{ "0", "宁宁","都安静下，你们听帐篷外有什么声音" },
						{ "1", "峥嵘","真的有呼号声，伟栋，帐篷开个缝咱们看看外边有什么" },
						{ "0","伟栋", "好，大家小心点" },
						{ "1","峥嵘", "怎么看起来有两个黑影打架呢？咱们去看看到底是什么" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 5:
					talk = new string[,] { {"0", "峥嵘","虚惊一场，原来呼叫声只是山上的风声啊，这个打架的黑影居然是由”争夺藏宝图”字谜画成的"},
						{"1","伟栋","由此看来，景区有藏宝之处啊，而且有人正在寻找"},
						{ "0", "宁宁","哇！藏宝之处哎，好兴奋，没想到咱么可以开启一次寻宝之旅啦" },
						{ "1","奇奇", "不知道藏宝的地方有没有水晶鞋" },
						{ "0", "伟栋","你们先别臆想了，我刚在地上捡到一张纸，上边好像是个字谜哎" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 6:
					talk = new string[,] { {"0", "宁宁","我知道这个纸条上的东西是什么，这是一个骷髅头，说不定是藏宝图呢"},
						{"1", "峥嵘","嗯，有这个可能，先不管这个了，咱们得快点休息了，明天还得接着冒险呢"},
						{ "0","奇奇", "是呀，我都快困死了" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 7:
					talk = new string[,] { {"0", "峥嵘","大家快醒醒，我手机收到一条奇怪的短信"},
						{"1", "伟栋","我看看是什么，途经各景点，中途多休息。防止走迷失，鬼魅需警惕。"},
						{ "0","宁宁", "这首诗是不是有什么特殊的含义？咱们研究研究" },
						{ "1","峥嵘", "你们先研究，我去看看外边是不是有人监视咱们" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 8:
					talk = new string[,] { {"0", "宁宁","这首诗是一首藏头诗，说的是”途中防鬼”，难道有人要帮我们？"},
						{"1", "伟栋","看来是有人要帮我们，说不定就咱们附近，我去看看"},
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 9:
					talk = new string[,] { {"0", "峥嵘","伟栋，找到可疑的人了吗？"},
						{"1", "伟栋","没发现附近有可疑的人，我猜测和咱们同行的应该有办案人员"},
						{ "0", "峥嵘","嗯，既然这样咱们要尽可能的使出咱们的智慧来帮助警察叔叔了。" },
						{ "1", "伟栋","咱们继续旅行吧，我想接下来会有更有趣的事情等着咱们" },
						{ "0","峥嵘", "好，宁宁、奇奇咱们走吧，继续咱们旅行" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 10:
					talk = new string[,] { {"0", "神秘男子","您好，我可以和你们同行吗？我也是来这旅游的"},
						{"1", "峥嵘","当然可以啦，欢迎你加入我们的旅行队伍。"},
						{"0", "奇奇","（小声说）宁宁，你发现这个叔叔有什奇怪的地方了吗？" },
						{"1","宁宁", "（小声说）有吗？我看看" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 11:
					talk = new string[,] { {"0","宁宁", "还真奇怪啊，我怎么感觉他的头是个假的啊，他的真实身高应该挺矮的。"},
						{"1", "奇奇","是吧，我也这么觉得。"},
						{ "0", "峥嵘","你俩在说什么悄悄话呢，说给我听听呗。" },
						{"1", "宁宁","嗯，没什么啦，我们再说这里的风景真美"},
						{"0","奇奇", "刚才的叔叔不见了哎！峥嵘，你们刚才不是还在一起吗？" },
						{ "1", "峥嵘","？？？是啊，怎么我过来跟你们说了几句话就没人了" },
						{ "0", "伟栋","你们在这别动，我去附近找下看看" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 12:
					talk = new string[,] { {"0", "峥嵘","伟栋，找到了吗？"},
						{"1", "伟栋","没有看到，太奇怪了，一转眼他能去哪呢？我刚找的时候附近只碰到一个樵夫，别的一个人影没看到"},
						{ "0", "峥嵘","樵夫？伟栋，你描述一下樵夫的样貌" },
						{ "1", "伟栋","（这样...这样...这样...）就是刚才我说的这个样子" },
						{ "0", "峥嵘","我知道了，你们等我下，我去确认个事情" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 13:
					talk = new string[,] { {"0", "峥嵘","我发现樵夫的身份了，他的裤子明显是某种职业装，所以他应该有某种身份，而他和消失的叔叔裤子一样，所以我猜测他们是同一个人"},
						{"1", "奇奇","我也注意到了他们的裤脚有一样的地方，看来是同一个人无疑了"},
						{ "0", "宁宁","峥嵘，快闪开，有什么东西过来了！又跑开了" },
						{ "1", "峥嵘","快，咱们追上去看看是什么" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 14:
					talk = new string[,] { {"0", "峥嵘","哎，又是一个字谜组成的东西，这个字谜是”盗墓贼”，他要说明什么呢？"},
						{"1", "宁宁","你们看，有人的帽子被勾走了"},
						{ "0", "峥嵘","咱们去看看谁勾走了那个人的帽子" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 15:
					talk = new string[,] { {"0", "奇奇","你们看，是不是那个叔叔勾走了别人的帽子"},
						{"1", "峥嵘","应该是的，不过这个叔叔怎么看着这么眼熟啊..."},
						{ "0", "伟栋","我也看着眼熟，但是在哪见过呢？" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 16:
					talk = new string[,] { {"0", "峥嵘","我想起来了，这个叔叔就是想和咱们结伴的人，也就是后来的那个樵夫，不过他为什么要勾走别人的帽子呢？"},
						{"1", "伟栋","咱们去看下被勾走帽子的人吧，说不定有什么其他发现"},
						{ "0", "奇奇","那个人已经不见了哎，而且好像丢了一些东西" },
						{ "1", "峥嵘","大家快四处找找，看看那个人都丢了什么东西" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 17:
					talk = new string[,] { {"0", "奇奇","你们快来看我找到了什么"},
						{"1", "峥嵘","奇奇，你找到的这个笔记本上边有一个图哎，这个图代表什么意思呢？"},
						{ "0", "宁宁","不会是藏宝图吧" },
						{ "1", "伟栋","先别着急下定论，咱们好好分析分析" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 18:
					talk = new string[,] { {"0", "峥嵘","咱们对照刚才的地图在地图上标注的位置发现了几个文物，看来丢失笔记的人在寻找文物"},
						{"1", "伟栋","看俩有人想盗窃文物，咱们一定要抓住这个人"},
						{ "0", "奇奇","可是这个人都已经跑了，也不知道他藏什么地方了。" },
						{ "1", "宁宁","咱们四找找看，应该有什么线索能找到哪个人" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 19:
					talk = new string[,] { {"0", "峥嵘","我找到盗窃犯了，他在远处那可树上"},
						{"1", "宁宁","你怎么那么肯定他在那呢？"},
						{ "0", "峥嵘","你没发现只有那棵树上的小鸟被惊飞了吗？" },
						{ "1", "宁宁","真的哎，峥嵘你太聪明了，咱们赶紧过去抓住他吧" },
						{ "0", "伟栋","好，出发" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 20:
					talk = new string[,] { {"0", "峥嵘","没想到咱们被发现了，他居然跑到这个乱石岗里边了，这下可不好找了"},
						{"1", "伟栋","大家别灰心，咱们四处找找，一定可以发现游泳的线索"},
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 21:
					talk = new string[,] { {"0", "峥嵘","通过咱们掌握的线索分析盗墓贼一定藏到石洞里边了"},
						{"1", "伟栋","那咱们去石洞里边找找看吧"},
						{ "0", "峥嵘","好，进石洞" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 22:
					talk = new string[,] { {"0", "峥嵘","奇怪了，为什么没有呢，难道被发现了吗？"},
						{"1", "伟栋","应该是我们又被发现了，盗墓贼又逃跑了"},
						{ "0", "宁宁","那咱们得赶紧找到他逃跑的路线啊，跟丢了可就麻烦了" },
						{ "1", "峥嵘","我看到盗墓贼逃跑的路线了，大家跟我来" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 23:
					talk = new string[,] { {"0", "宁宁","你们看那边石柱上有一个手臂，手里拿着一个鱼杆"},
						{"1", "峥嵘","这里边一定有古怪，大家小心点"},
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 24:
					talk = new string[,] { {"0", "伟栋","你们过来看看这些石像有一个我怎么看着有点奇怪啊"},
						{"1", "奇奇","我也发现了有一个很奇怪"},
						{ "0", "峥嵘","看来这里古怪的事情不少啊，我刚找到了鱼杆的危险，没想到鱼杆连接了一个弓箭对着我们，我想应该是盗墓贼设下的陷阱" },
						{ "1", "伟栋","峥嵘，那你看看这些石像有什么古怪的吗？" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 25:
					talk = new string[,] { {"0", "峥嵘","石像里边好像藏着人呢，咱们去看看"},
						{"1", "伟栋","刚才好像是，不过你再看看好像没事了"},
						{ "0", "峥嵘","一定是发现咱们之后跑了，咱们去追" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 26:
					talk = new string[,] { {"0", "峥嵘","这个石洞好像是个迷宫似的，怎么走都不对"},
						{"1", "伟栋","是啊，咱们走了好久也没走出去"},
						{ "0", "宁宁","咱们还是先破解了这个迷宫吧" },
						{ "1", "奇奇","好，这个就交给我吧，看我来破解他" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 27:
					talk = new string[,] { {"0", "峥嵘","好样的奇奇，这么快就破解了迷宫，咋们可以顺利走出迷宫全靠你了"},
						{"1", "伟栋","你们看前面是什么，好像有一堆石头"},
						{ "0", "峥嵘","咱们过去看看是什么吧" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 28:
					talk = new string[,] { {"0", "奇奇","这个石头组成的字看着是”夺命人头像”"},
						{"1", "峥嵘","难道这里边有什么提示咱们的吗？"},
						{ "0", "伟栋","看来这里边有什么潜在的危险等着咱们" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 29:
					talk = new string[,] { {"0", "峥嵘","好像有什么东西在靠近咱们"},
						{"1", "伟栋","你们看那是什么，怎么蹦哒这向咱们走过来啦"},
						{ "0", "宁宁","快跑啊，有怪兽" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 30:
					talk = new string[,] { {"0", "峥嵘","好险啊，总算成功跑了出来"},
						{"1", "宁宁","是啊，天都已经黑了，咱们赶紧赶回咱们的帐篷吧"},
						{ "0", "峥嵘","好，出发了，返回帐篷" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				// For a level outside 1 to 30, talk is not assigned. It keeps the previous script,
				// or null if none was ever loaded.
				default:
					break;
			}
		}

		else {

			// Alternate scripts used when IsPuTongLevel is false, with the same row format and
			// terminator row.
			switch (_Level) {

				case 1:
					talk = new string[,] { {"0", "峥嵘","好像有人来过我们帐篷了啊，大家看看有没有丢什么东西"},
						{"1", "宁宁","是谁翻过我们的东西呢，太气人了" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 2:
					talk = new string[,] { {"0", "峥嵘","我去帐篷外看看，看看能找到大家丢失的东西吗"},
						{"1", "宁宁","我跟你一起去看看，说不定能发现什么线索呢" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 3:
					talk = new string[,] { {"0", "峥嵘","地上有鞋印，说不定是嫌疑人的，那边还有一直鞋子，应该也是嫌疑人仓皇逃走留下的"},
						{"1", "宁宁","峥嵘，你用望远镜看到什么了吗？" },
						{"0", "峥嵘","看到咱们的帐篷了" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 4:
					talk = new string[,] { {"0", "伟栋","咱们先去找大家集合吧，跑了一天了大家也饿了，听说他们在办篝火晚会"},
						{"1", "峥嵘","好，咱们一块过去吧，说不定会有意外发现" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 5:
					talk = new string[,] { {"0", "峥嵘","你们刚才在晚会上发现什么了吗？"},
						{"1", "宁宁","我发现一个可疑的人，可能是咱们发现的那只鞋子的主人"},
						{"0","奇奇", "我也发现了，有一个人少了一只鞋子" },
						{ "1", "峥嵘","看来，就是那个人没错了，不过从刚才起那个人就消失了，我才他可能已经逃走了" },
						{ "0", "伟栋","那咱们赶紧追吧，要是被他跑了就坏了" },
						{ "1", "峥嵘","好，咱们走" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 6:
					talk = new string[,] { {"0", "宁宁","我刚下在追的过程中发现了嫌疑人掉落的东西，好像是文物"},
						{"1", "伟栋","你们过来看看这个是什么？"},
						{ "0", "峥嵘","这居然有一个假人，还拿着一个鱼杆，难道有什么线索吗？" },
						{ "1", "奇奇","我觉得这个鱼杆的指向就是嫌疑人逃走的方向，咱们顺着这个防线找肯定没错" },
						{ "0", "峥嵘","我也这么觉得，咱们走" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 7:
					talk = new string[,] { {"0", "宁宁","追到这好像没有线索了啊，而且这个地方好奇怪，这么多石柱"},
						{"1", "峥嵘","你们看那边有一个影子，跟狼似的"},
						{ "0", "伟栋","这个影子一定是想告诉我们什么" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 8:
					talk = new string[,] { {"0", "峥嵘","这个影子指向这个石头，你们看石头写着一些字符，”7010KJQ“，难道是什么密码吗？"},
						{"1", "奇奇","我觉得是的，有可能破解之后可以发现嫌疑人"},
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 9:
					talk = new string[,] { {"0", "奇奇","我知道字符的秘密了，数组的谐音是“请动一动”，也就是让我们动一动KJQ这几个字母"},
						{"1", "伟栋","这些石柱就代表了键盘，动一下字母对应的石柱应该就可以打开石门"},
						{ "0", "峥嵘","好，我试试" },
						{ "1", "伟栋","门开了，咱们进去吧" },
						{ "0", "宁宁","等一下，我好像看到嫌疑人逃跑的身影了" },
						{ "1", "峥嵘","什么？咱们快追，否则他又跑了" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 10:
					talk = new string[,] { {"0", "峥嵘","又是一个迷宫，奇奇，靠你了"},
						{"1", "奇奇","放心，交给我吧"},
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 11:
					talk = new string[,] { {"0", "峥嵘","前边怎么有个木乃伊，这个木乃伊是什么呢？"},
						{"1", "伟栋","过去看看就知道了"},
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 12:
					talk = new string[,] { {"0", "峥嵘","有人冲过来了，大家小心"},
						{"1", "伟栋","看我的佛山无影脚，哼哈，哼哈"},
						{ "0", "宁宁","峥嵘，快来跟我一块按住他" },
						{ "1", "峥嵘","我来了" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 13:
					talk = new string[,] { {"0", "峥嵘","没想到咱们把便衣警察叔叔给摁住了"},
						{"1", "宁宁","是啊，原来警察叔叔一路都在跟着我们呢"},
						{ "0", "伟栋","你们看这个岩壁上的花纹怎么这么奇怪啊" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 14:
					talk = new string[,] { {"0", "峥嵘","这个花纹好险地图啊，你们看从上到下依次是：沙特，阿富汗，印度，巴西，南非，澳大利亚"},
						{"1", "宁宁","还真是啊，峥嵘你好聪明"},
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 15:
					talk = new string[,] { {"0", "峥嵘","咱们从这个山上下去吧先"},
						{"1", "宁宁","好，我第一个"},
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 16:
					talk = new string[,] { {"0", "峥嵘","宁宁，小心，你脚底下有蛇"},
						{"1", "宁宁","知道了，看我的飞檐走壁，哈哈哈，躲过去了"},
						{"0", "峥嵘","等我啊，宁宁，我这就来找你" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 17:
					talk = new string[,] { {"0", "峥嵘","这个大蟒蛇身上居然有个迷宫"},
						{"1", "奇奇","我看看，迷宫这种东西交给我就行"},
						{ "0", "峥嵘","好的，交给你了奇奇" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 18:
					talk = new string[,] { {"0", "峥嵘","坏了，刚才跑的时候我好像掉东西了"},
						{"1", "伟栋","我也掉东西了"},
						{ "0", "宁宁","咱们快找找吧，应该就在附近" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 19:
					talk = new string[,] { {"0", "峥嵘","我刚才在路上沿途发现了一些标记很可疑"},
						{"1", "奇奇","什么标记，我怎么没看到啊？"},
						{ "0", "峥嵘","咱们继续走，你留意下路边就会发现" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 20:
					talk = new string[,] { {"0", "奇奇","你说的标记是那些布条做成的三角形标记吗？"},
						{"1", "峥嵘","对，就是那些？咱们刚才顺着标记走，走到了现在的石窟"},
						{ "0", "奇奇","这个石窟应该是有什么东西才对" },
						{ "1", "峥嵘","应该是，咱们看看" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 21:
					talk = new string[,] { {"0", "峥嵘","这个石窟里边有鳄鱼和毒舌啊，太危险了"},
						{"1", "宁宁","我看看，我看看，啊！我怎么掉下来了"},
						{"0", "峥嵘","宁宁别怕，我来救你" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 22:
					talk = new string[,] { {"0", "宁宁","疼死我了，怎么这么倒霉呢。咿？这怎么有个小洞，让我看看里边有什么"},
						{"1", "峥嵘","宁宁，你没事吧，我们下来找你了"},
						{ "0", "宁宁","我还好，你们快来看看这里有个小洞" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 23:
					talk = new string[,] { {"0", "峥嵘","哇，里边居然有宝藏哎，看来这就是盗墓贼要找的宝藏了"},
						{"1", "伟栋","小心，那个古尸坐起来了"},
						{ "0", "宁宁","大家快跑，僵尸复活啦" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 24:
					talk = new string[,] { {"0", "峥嵘","大家别跑了，我发现古尸复活的秘密了，他身上有个线被人控制这"},
						{"1", "宁宁","原来是这样啊，吓死我了"},
						{ "0", "峥嵘","盗墓贼看来已经来过这里，而且拿走了文物，咱们追" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 25:
					talk = new string[,] { {"0", "峥嵘","从刚才咱们追的线路来看盗墓贼就是从这跑的，因为沿途有一些掉落的文物，应该是盗墓贼逃跑的时候掉落的"},
						{"1", "伟栋","对，路线应该没错，不过前面的山峰看着好奇怪啊"},
						{ "0", "峥嵘","我看看有什么奇怪的" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 26:
					talk = new string[,] { {"0", "峥嵘","山峰好像是十二生肖组成的，确实很奇怪"},
						{"1", "宁宁","啊！我的帽子怎么飞了"},
						{ "0", "峥嵘","别着急宁宁，咱们一起去追你的帽子" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 27:
					talk = new string[,] { {"0", "峥嵘","可算是找到你的帽子了，不过为什么帽子边上有一个字谜啊，而且地上还有一个手机"},
						{"1", "奇奇","我来看看这个字谜是什么"},
						{ "0", "峥嵘","你来看看吧，奇奇" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 28:
					talk = new string[,] { {"0", "奇奇","这个字谜是”办案人“，看来是办案人把宁宁的帽子调走的，而且把我们引到了这个地方，手机应该也是留给我们的"},
						{"1", "峥嵘","我们先看看手机的内容吧"},
						{ "0", "宁宁","哇！手机上有一个人在跑啊，不会是嫌疑人吧" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 29:
					talk = new string[,] { {"0", "峥嵘","肯定是嫌疑人了，咱们帮助警察叔叔追吧"},
						{"1", "伟栋","好，一起去"},
						{ string.Empty, string.Empty,string.Empty } };
					break;
				case 30:
					talk = new string[,] { {"0", "峥嵘","怎么追到咱们旅行团这了，好多人啊"},
						{"1", "便衣","神探小子你们好啊"},
						{ "0", "峥嵘","你是谁？？？我知道了，（小声说）你是警察叔叔" },
						{ "1","便衣", "对，我现在已经锁定盗墓贼了哦，就咱那群人里边，等下我就会逮捕他了" },
						{ "0", "峥嵘","好，我们跟警察叔叔一起去抓他" },
						{ "1", "便衣","好，走" },
						{ string.Empty, string.Empty,string.Empty } };
					break;
				// As in the first set, an unlisted level leaves talk unchanged.
				default:
					break;
			}
		}
	}

	/// <summary>
	/// 对话栏人物立绘，名称，对话信息的状态设置
	/// </summary>
	private void SetSprite(bool _isleft, string _name, int _x, int _y) {
		// Only the chosen side's portrait gets the new sprite name and its width and height. The
		// other side keeps whatever it showed last.
		if (_isleft == true) {
			Sprite_left.spriteName = _name;
			Sprite_left.SetDimensions(_x, _y);
		} else {
			Sprite_right.spriteName = _name;
			Sprite_right.SetDimensions(_x, _y);
		}
	}

	/// <summary>
	/// 如果说话的人物在对话的表中是人物名称的话，那么就显示对应的立绘
	/// </summary>
	private void ShowSpriteTalk(bool _isleft, string _name) {
		// Each listed speaker maps to a sprite name and a fixed width and height. For any other
		// name, including the empty speaker of the terminator row, nothing is set and that side
		// keeps its previous portrait, while the name label still shows the row's text.
		switch (_name) {
			case "峥嵘":
				SetSprite(_isleft, "1", 272, 284);
				break;
			case "奇奇":
				SetSprite(_isleft, "2", 178, 294);
				break;
			case "宁宁":
				SetSprite(_isleft, "3", 308, 310);
				break;
			case "伟栋":
				SetSprite(_isleft, "4", 188, 284);
				break;
			case "嫌疑犯":
				SetSprite(_isleft, "01", 262, 322);
				break;
			case "便衣":
				SetSprite(_isleft, "02", 145, 313);
				break;
			case "神秘男子":
				SetSprite(_isleft, "03", 225, 319);
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// 展示对话内容，并且根据代表位置的数据确定对话者所在的对话框
	/// </summary>
	private void ShowTalk(int _level) {


		// Only the exact string "0" selects the left panel. Every other value, including the empty
		// side of the terminator row, takes the right branch.
		if (talk[walkNum, 0] == "0") //字符串0代表左边
		{
			leftTalkObj.SetActive(true);
			rightTalkObj.SetActive(false);
			ShowSpriteTalk(true, talk[walkNum, 1]);
			Name_left.text = talk[walkNum, 1];
			talkLabel_left.text = talk[walkNum, 2];
		} else // 右边
		  {
			// The right branch also runs for the terminator row. In that frame the right panel is
			// activated with empty name and text just before the end check below.
			rightTalkObj.SetActive(true);
			leftTalkObj.SetActive(false);
			ShowSpriteTalk(false, talk[walkNum, 1]);
			Name_right.text = talk[walkNum, 1];
			talkLabel_right.text = talk[walkNum, 2];
		}

		//当对话结束后，将界面退回的游戏界面，并开始游戏
		if (talk[walkNum, 0] == string.Empty) {
			walkNum = 0;
			// Hides the talk screen through the UI manager, then calls JinRu on the select
			// component.
			UIManager._instance.ShowNpcTalk(false);
			UIManager._instance.Select.GetComponent<UISelect>().JinRu();

		}
	}
}
