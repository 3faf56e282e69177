/*
 * Streams level pieces into the scene from a table of rows, each holding an object id, an x
 * position and a y position. OnEnable resets the shared distance counters, creates a fresh
 * container object, chooses which table to use through PanDuanStartType, and spawns every row
 * within 20 units ahead. From then on, Update calls CreatingLand, which looks for more rows
 * whenever the travelled distance counter reaches 10 and spawns those that have come into view.
 * CreatObj turns a row's id into a prefab held by GameManager. In endless mode, the table is
 * replaced with a randomly chosen one each time its last row is spawned, and the new rows are
 * shifted to the right of the previous ones.
 */
using UnityEngine;

public class RoundManager : MonoBehaviour
{
    /// <summary>
    /// Holds the active row table in Level. PanDuanLevelData and PanDuanWuJinData swap its
    /// contents, and FristCreat and CreatingLand read it.
    /// </summary>
    private ReadRandData readRondData;

    /// <summary>
    /// Container for every spawned piece. Destroying it in Des removes all of them at once.
    /// </summary>
    private GameObject parentObj;
    /// <summary>
    /// start_i is where a CreatingLand scan begins. end_i counts rows spawned from the current
    /// table; because rows are spawned in order, it is also the index of the next unspawned row.
    /// </summary>
    private int start_i;
    private int end_i;

    /// <summary>
    /// Offset added to every x in endless mode, so each new table starts after the previous one. It
    /// stays 0 in level mode.
    /// </summary>
    private float end_x;

    /// <summary>
    /// While this is true, CreatingLand does no scanning. It starts false, so the first Update also
    /// scans.
    /// </summary>
    private bool isCreat = false;

    /// <summary>
    /// Distance in MoveDistanceJiLv that must build up before the next scan. The counter is reset
    /// to 0 each time it is reached.
    /// </summary>
    private int creatDistance = 10;

    /// <summary>
    /// Prefab found by the last CreatObj call. Being a field, it keeps its value between calls.
    /// </summary>
    private GameObject creatObj;

    /// <summary>
    /// Look-ahead window. A row is spawned once its x (plus end_x) is less than the travelled
    /// distance plus this value.
    /// </summary>
    private int showDistance = 20;
    void Awake()
    {
        readRondData = Camera.main.transform.Find("GameValue").GetComponent<ReadRandData>();
    }

    /// <summary>
    /// Runs each time the object is enabled. It zeroes both distance counters before the first
    /// spawn so that FristCreat places rows at their table x.
    /// </summary>
    void OnEnable()
    {
        GameManager.GetInstance().MoveDistanceJiLuSky = 0;
        GameManager.GetInstance().MoveDistanceLinshi = 0;
        // The container is parented to this object, so disabling this object hides all spawned
        // pieces with it.
        GameObject parent = (GameObject)Instantiate(Resources.Load("Perfabs/land/LandGameObject"), new Vector3(0, 0, 0), Quaternion.identity);
        parent.transform.parent = gameObject.transform;
        parentObj = parent;
        start_i = 0;
        end_i = 0;
        end_x = 0;
        // The table has to be chosen before FristCreat reads Level.
        PanDuanStartType();
        FristCreat();
    }

    void Update()
    {
        CreatingLand();
    }


    /// <summary>
    /// Goes through every row of the table and does not stop early. Each row with x under
    /// MoveDistanceJiLuSky + 20 is spawned, shifted left by the distance already travelled. With
    /// the counter at 0 after OnEnable, rows at x 5 and 18 are placed at 5 and 18, and a row at x
    /// 25 waits for CreatingLand.
    /// </summary>
    public void FristCreat()
    {
        for (int i = start_i; i < readRondData.Level.GetLength(0); i++)
        {
            Vector3 v = new Vector3(readRondData.Level[i, 1], readRondData.Level[i, 2], 0);
            if ((v.x) < (GameManager.GetInstance().MoveDistanceJiLuSky + showDistance))
            {
                GameObject csj = (GameObject)Instantiate(CreatObj((int)readRondData.Level[i, 0])
                    , new Vector3(v.x - GameManager.GetInstance().MoveDistanceJiLuSky,
                    v.y, 0), Quaternion.identity);
                csj.transform.parent = parentObj.transform;
                // Only counts spawned rows. CreatingLand later resumes from this index, which
                // relies on the rows being sorted by x.
                end_i++;
            }
            // Records the x of the table's last row, whether or not it was spawned, as
            // LevelDistanceEnd.
            if (i == readRondData.Level.GetLength(0) - 1)
            {
                UIValue.GetInstance().LevelDistanceEnd = readRondData.Level[i, 1];
            }
        }
    }

    /// <summary>
    /// Spawns the next rows in order from end_i, stopping at the first row still outside the
    /// window. For example, with end_x 0 and MoveDistanceJiLuSky 30, rows with x below 50 are
    /// spawned at x - 30, so a row at x 42 is placed at 12.
    /// </summary>
    void CreatingLand()
    {
        // Opens a new scan every time the counter reaches creatDistance, then clears the counter
        // so the next scan waits for another 10 units.
        if (GameManager.GetInstance().MoveDistanceJiLv >= creatDistance)
        {
            isCreat = false;
            GameManager.GetInstance().MoveDistanceJiLv = 0;
        }
        if (!isCreat)
        {
            // Restarts from the first unspawned row, so no row is spawned twice.
            start_i = end_i;
            for (int i = start_i; i < readRondData.Level.GetLength(0); i++)
            {
                Vector3 v = new Vector3(readRondData.Level[i, 1], readRondData.Level[i, 2], 0);
                // end_x moves every row of a later endless table to the right of the tables before
                // it.
                if ((v.x + end_x) < (GameManager.GetInstance().MoveDistanceJiLuSky + showDistance))
                {
                    GameObject csj = (GameObject)Instantiate(CreatObj((int)readRondData.Level[i, 0])
                        , new Vector3(v.x + end_x - GameManager.GetInstance().MoveDistanceJiLuSky, v.y, 0)
                        , Quaternion.identity);
                    csj.transform.parent = parentObj.transform;
                    end_i++;
                    //无尽障碍
                    if (UIValue.GetInstance().IsWuJin && (i == readRondData.Level.GetLength(0) - 1))
                    {
                        isCreat = false;
                        // Swaps in a freshly chosen table before end_i is reset, so the restarted
                        // scan reads the new rows.
                        PanDuanStartType();
                        //重置
                        end_i = 0;
                        // Shifts the next table to start 8 units after this one's last row. If
                        // that row is at x 100 with end_x 0, end_x becomes 108, so a new row at x
                        // 2 is compared and placed as 110.
                        end_x += (v.x + 8);
                        //再次生成
                        CreatingLand();
                        break;
                    }
                }
                else
                {
                    // Rows are expected in ascending x, so the first row outside the window ends
                    // the scan.
                    break;
                }

            }
            // Closes scanning until the distance counter next reaches creatDistance.
            isCreat = true;
        }
    }

    /// <summary>
    /// Removes the container along with every piece spawned into it.
    /// </summary>
    public void Des()
    {
        Destroy(parentObj);
    }

    /// <summary>
    /// Maps a table id to a GameManager prefab. Ids 0 to 10 are land, 100 to 117 are obstacles, 200
    /// to 263 are items, and 300 to 305 are a further group. An id with no case returns whatever
    /// creatObj last held, which is null before any match.
    /// </summary>
    GameObject CreatObj(int _id)
    {
        switch (_id)
        {
            //土地
            case 0: creatObj = GameManager.GetInstance().LandBig1;
                break;
            case 1:
                creatObj = GameManager.GetInstance().LandBig2;
                break;
            case 2:
                creatObj = GameManager.GetInstance().LandBig3;
                break;
            case 3:
                creatObj = GameManager.GetInstance().LandSmall1;
                break;
            case 4:
                creatObj = GameManager.GetInstance().LandSmall2;
                break;
            case 5:
                creatObj = GameManager.GetInstance().LandSmall3;
                break;
            case 6:
                creatObj = GameManager.GetInstance().LandOnly;
                break;
            case 7:
                creatObj = GameManager.GetInstance().FuQiao;
                break;
            case 8:
                creatObj = GameManager.GetInstance().JumpPoint;
                break;
            case 9:
                creatObj = GameManager.GetInstance().EndLand;
                break;
            case 10:
                creatObj = GameManager.GetInstance().EndLand2;
                break;

            //障碍
            case 100:
                creatObj = GameManager.GetInstance().Box;
                break;
            case 101:
                creatObj = GameManager.GetInstance().MuTong;
                break;
            case 102:
                creatObj = GameManager.GetInstance().TanHuang;
                break;
            case 103:
                creatObj = GameManager.GetInstance().LuZhang;
                break;
            case 104:
                creatObj = GameManager.GetInstance().LuZhangBig;
                break;
            case 105:
                creatObj = GameManager.GetInstance().Box;
                break;
            case 106:
                creatObj = GameManager.GetInstance().FlyBox;
                break;
            case 107:
                creatObj = GameManager.GetInstance().DiCi;
                break;
            case 108:
                creatObj = GameManager.GetInstance().DiHuo;
                break;
            case 109:
                creatObj = GameManager.GetInstance().CiQiu;
                break;
            case 110:
                creatObj = GameManager.GetInstance().DengLong;
                break;
            case 111:
                creatObj = GameManager.GetInstance().HuoQiu;
                break;
            case 112:
                creatObj = GameManager.GetInstance().ShuZhu2;
                break;
            case 113:
                creatObj = GameManager.GetInstance().TieZhu;
                break;
            case 114:
                creatObj = GameManager.GetInstance().BaiChui;
                break;
            case 115:
                creatObj = GameManager.GetInstance().ShuZhu1;
                break;
            case 116:
                creatObj = GameManager.GetInstance().ShuZhu3;
                break;
            case 117:
                creatObj = GameManager.GetInstance().DingShiZhaDanForLand;
                break;
            //物品
            case 200:
                creatObj = GameManager.GetInstance().TongCoinKong;
                break;
            case 201:
                creatObj = GameManager.GetInstance().TongCoin;
                break;
            case 202:
                creatObj = GameManager.GetInstance().YinCoinKong;
                break;
            case 203:
                creatObj = GameManager.GetInstance().YinCoin;
                break;
            case 204:
                creatObj = GameManager.GetInstance().JinCoinKong;
                break;
            case 205:
                creatObj = GameManager.GetInstance().JinCoin;
                break;
            case 206:
                creatObj = GameManager.GetInstance().MianBao;
                break;
            case 207:
                creatObj = GameManager.GetInstance().FanTuan;
                break;
            case 208:
                creatObj = GameManager.GetInstance().FenSeTangGuo;
                break;
            case 209:
                creatObj = GameManager.GetInstance().JinSeTangGuo;
                break;
            case 210:
                creatObj = GameManager.GetInstance().CaiSeBox;
                break;
            case 211:
                creatObj = GameManager.GetInstance().JinSeBox;
                break;
            case 212:
                creatObj = GameManager.GetInstance().BoLuo;
                break;
            case 213:
                creatObj = GameManager.GetInstance().CaoMei;
                break;
            case 214:
                creatObj = GameManager.GetInstance().Li;
                break;
            case 215:
                creatObj = GameManager.GetInstance().PingGuo;
                break;
            case 216:
                creatObj = GameManager.GetInstance().TaoZi;
                break;
            case 217:
                creatObj = GameManager.GetInstance().XiangJiao;
                break;
            case 218:
                creatObj = GameManager.GetInstance().LiZhi;
                break;
            //成就物品
            case 219:
                creatObj = GameManager.GetInstance().Smile1;
                break;
            case 220:
                creatObj = GameManager.GetInstance().Smile2;
                break;
            case 221:
                creatObj = GameManager.GetInstance().Smile3;
                break;
            case 222:
                creatObj = GameManager.GetInstance().Smile4;
                break;
            case 223:
                creatObj = GameManager.GetInstance().Smile5;
                break;
            case 224:
                creatObj = GameManager.GetInstance().Smile6;
                break;
            case 225:
                creatObj = GameManager.GetInstance().Smile7;
                break;
            case 226:
                creatObj = GameManager.GetInstance().Smile8;
                break;
            case 227:
                creatObj = GameManager.GetInstance().Smile9;
                break;
            case 228:
                creatObj = GameManager.GetInstance().Smile10;
                break;
            case 229:
                creatObj = GameManager.GetInstance().Smile11;
                break;
            case 230:
                creatObj = GameManager.GetInstance().Smile12;
                break;
            case 231:
                creatObj = GameManager.GetInstance().Smile13;
                break;
            case 232:
                creatObj = GameManager.GetInstance().Smile14;
                break;
            case 233:
                creatObj = GameManager.GetInstance().Smile15;
                break;
            case 234:
                creatObj = GameManager.GetInstance().Smile16;
                break;
            case 235:
                creatObj = GameManager.GetInstance().Smile17;
                break;
            case 236:
                creatObj = GameManager.GetInstance().Smile18;
                break;
            case 237:
                creatObj = GameManager.GetInstance().Smile19;
                break;
            case 238:
                creatObj = GameManager.GetInstance().Smile20;
                break;
            case 239:
                creatObj = GameManager.GetInstance().Smile21;
                break;
            case 240:
                creatObj = GameManager.GetInstance().Smile22;
                break;
            case 241:
                creatObj = GameManager.GetInstance().Smile23;
                break;
            case 242:
                creatObj = GameManager.GetInstance().Smile24;
                break;
            case 243:
                creatObj = GameManager.GetInstance().Smile25;
                break;
            case 244:
                creatObj = GameManager.GetInstance().Smile26;
                break;
            case 245:
                creatObj = GameManager.GetInstance().Smile27;
                break;
            case 246:
                creatObj = GameManager.GetInstance().Smile28;
                break;
            case 247:
                creatObj = GameManager.GetInstance().Smile29;
                break;
            case 248:
                creatObj = GameManager.GetInstance().Smile30;
                break;
            case 249:
                // Ids 249 to 252 give Cai1 to Cai4, and ids 253 to 261 give Food1 to Food9.
                creatObj = GameManager.GetInstance().Cai1;
                break;
            case 250:
                creatObj = GameManager.GetInstance().Cai2;
                break;
            case 251:
                creatObj = GameManager.GetInstance().Cai3;
                break;
            case 252:
                creatObj = GameManager.GetInstance().Cai4;
                break;
            case 253:
                creatObj = GameManager.GetInstance().Food1;
                break;
            case 254:
                creatObj = GameManager.GetInstance().Food2;
                break;
            case 255:
                creatObj = GameManager.GetInstance().Food3;
                break;
            case 256:
                creatObj = GameManager.GetInstance().Food4;
                break;
            case 257:
                creatObj = GameManager.GetInstance().Food5;
                break;
            case 258:
                creatObj = GameManager.GetInstance().Food6;
                break;
            case 259:
                creatObj = GameManager.GetInstance().Food7;
                break;
            case 260:
                creatObj = GameManager.GetInstance().Food8;
                break;
            case 261:
                creatObj = GameManager.GetInstance().Food9;
                break;
            case 262:
                creatObj = GameManager.GetInstance().LingDang;
                break;
            case 263:
                creatObj = GameManager.GetInstance().PuTao;
                break;
            // The 300 range starts a separate group; ids 264 to 299 have no case.
            case 300:
                creatObj = GameManager.GetInstance().JiaoNang;
                break;
            case 301:
                creatObj = GameManager.GetInstance().CiTie;
                break;
            case 302:
                creatObj = GameManager.GetInstance().FuQiaoDaoJu;
                break;
            case 303:
                creatObj = GameManager.GetInstance().HuangXiangYi;
                break;
            case 304:
                creatObj = GameManager.GetInstance().Hp;
                break;
            case 305:
                creatObj = GameManager.GetInstance().FangDaJing;
                break;
        }
        return creatObj;
    }

    /// <summary>
    /// Chooses the row table. Endless mode picks randomly by stage, while level mode uses the
    /// selected level number. OnEnable and CreatingLand's endless restart both call it before
    /// reading Level.
    /// </summary>
    public void PanDuanStartType()
    {
        if (UIValue.GetInstance().IsWuJin)
        {
            PanDuanWuJinData();
        }
        else
        {
            PanDuanLevelData();
        }
    }

    /// <summary>
    /// ClickLevel values from 1 to 40 choose the matching LevelN table.
    /// </summary>
    void PanDuanLevelData()
    {
        switch (UIValue.GetInstance().ClickLevel)
        {
            case 1:
                readRondData.Level = readRondData.Level1();
                break;
            case 2:
                readRondData.Level = readRondData.Level2();
                break;
            case 3:
                readRondData.Level = readRondData.Level3();
                break;
            case 4:
                readRondData.Level = readRondData.Level4();
                break;
            case 5:
                readRondData.Level = readRondData.Level5();
                break;
            case 6:
                readRondData.Level = readRondData.Level6();
                break;
            case 7:
                readRondData.Level = readRondData.Level7();
                break;
            case 8:
                readRondData.Level = readRondData.Level8();
                break;
            case 9:
                readRondData.Level = readRondData.Level9();
                break;
            case 10:
                readRondData.Level = readRondData.Level10();
                break;
            case 11:
                readRondData.Level = readRondData.Level11();
                break;
            case 12:
                readRondData.Level = readRondData.Level12();
                break;
            case 13:
                readRondData.Level = readRondData.Level13();
                break;
            case 14:
                readRondData.Level = readRondData.Level14();
                break;
            case 15:
                readRondData.Level = readRondData.Level15();
                break;
            case 16:
                readRondData.Level = readRondData.Level16();
                break;
            case 17:
                readRondData.Level = readRondData.Level17();
                break;
            case 18:
                readRondData.Level = readRondData.Level18();
                break;
            case 19:
                readRondData.Level = readRondData.Level19();
                break;
            case 20:
                readRondData.Level = readRondData.Level20();
                break;
            case 21:
                readRondData.Level = readRondData.Level21();
                break;
            case 22:
                readRondData.Level = readRondData.Level22();
                break;
            case 23:
                readRondData.Level = readRondData.Level23();
                break;
            case 24:
                readRondData.Level = readRondData.Level24();
                break;
            case 25:
                readRondData.Level = readRondData.Level25();
                break;
            case 26:
                readRondData.Level = readRondData.Level26();
                break;
            case 27:
                readRondData.Level = readRondData.Level27();
                break;
            case 28:
                readRondData.Level = readRondData.Level28();
                break;
            case 29:
                readRondData.Level = readRondData.Level29();
                break;
            case 30:
                readRondData.Level = readRondData.Level30();
                break;
            case 31:
                readRondData.Level = readRondData.Level31();
                break;
            case 32:
                readRondData.Level = readRondData.Level32();
                break;
            case 33:
                readRondData.Level = readRondData.Level33();
                break;
            case 34:
                readRondData.Level = readRondData.Level34();
                break;
            case 35:
                readRondData.Level = readRondData.Level35();
                break;
            case 36:
                readRondData.Level = readRondData.Level36();
                break;
            case 37:
                readRondData.Level = readRondData.Level37();
                break;
            case 38:
                readRondData.Level = readRondData.Level38();
                break;
            case 39:
                readRondData.Level = readRondData.Level39();
                break;
            case 40:
                readRondData.Level = readRondData.Level40();
                break;
            // Any other value, including 0, negative numbers or numbers above 40, falls back to
            // the Level40 table.
            default:
                readRondData.Level = readRondData.Level40();
                break;
        }
    }

    /// <summary>
    /// Picks an endless table using IsSky and SkyNum, so the sky and ground segments each get their
    /// own pool of layouts.
    /// </summary>
    void PanDuanWuJinData()
    {
        if (GameManager.GetInstance().IsSky)
        {
            // In the sky, even SkyNum values (0, 2, 4 and so on) give the SkyBoss table, and odd
            // values give a random coin table.
            if (GameManager.GetInstance().SkyNum % 2 == 0)
            {
                readRondData.Level = null;
                readRondData.Level = readRondData.SkyBoss();
            }
            else
            {
                readRondData.Level = null;
                // The integer Random.Range excludes its maximum, so this gives 1 to 7, one for
                // each SkyCoin table.
                switch (Random.Range(1, 8))
                {
                    case 1:
                        readRondData.Level = readRondData.SkyCoin1();
                        break;
                    case 2:
                        readRondData.Level = readRondData.SkyCoin2();
                        break;
                    case 3:
                        readRondData.Level = readRondData.SkyCoin3();
                        break;
                    case 4:
                        readRondData.Level = readRondData.SkyCoin4();
                        break;
                    case 5:
                        readRondData.Level = readRondData.SkyCoin5();
                        break;
                    case 6:
                        readRondData.Level = readRondData.SkyCoin6();
                        break;
                    case 7:
                        readRondData.Level = readRondData.SkyCoin7();
                        break;
                    default:
                        readRondData.Level = readRondData.SkyCoin7();
                        break;
                }
            }
        }
        else
        {
            readRondData.Level = null;
            // The ground tables get harder in bands as SkyNum grows: 0 and 1 use WuJIn1 to 4, 2 to
            // 5 use WuJIn5 to 10, and 6 or more use WuJIn11 to 18.
            if (GameManager.GetInstance().SkyNum < 2)
            {
                // Gives 1 to 4 with equal chance, because the maximum is excluded.
                switch (Random.Range(1, 5))
                {
                    case 1:
                         readRondData.Level = readRondData.WuJIn1();
                        break;
                    case 2:
                        readRondData.Level = readRondData.WuJIn2();
                        break;
                    case 3:
                        readRondData.Level = readRondData.WuJIn3();
                        break;
                    case 4:
                        readRondData.Level = readRondData.WuJIn4();
                        break;
                    default:
                        readRondData.Level = readRondData.WuJIn4();
                        break;
                }
            }
            else if (GameManager.GetInstance().SkyNum < 6)
            {
                // Gives 5 to 10. For example, SkyNum 3 lands in this band.
                switch (Random.Range(5, 11))
                {
                    case 5:
                        readRondData.Level = readRondData.WuJIn5();
                        break;
                    case 6:
                        readRondData.Level = readRondData.WuJIn6();
                        break;
                    case 7:
                        readRondData.Level = readRondData.WuJIn7();
                        break;
                    case 8:
                        readRondData.Level = readRondData.WuJIn8();
                        break;
                    case 9:
                        readRondData.Level = readRondData.WuJIn9();
                        break;
                    case 10:
                        readRondData.Level = readRondData.WuJIn10();
                        break;
                    default:
                        readRondData.Level = readRondData.WuJIn10();
                        break;
                }
            }
            else
            {
                // Gives 11 to 18 for every SkyNum from 6 upward.
                switch (Random.Range(11, 19))
                {
                    case 11:
                        readRondData.Level = readRondData.WuJIn11();
                        break;
                    case 12:
                        readRondData.Level = readRondData.WuJIn12();
                        break;
                    case 13:
                        readRondData.Level = readRondData.WuJIn13();
                        break;
                    case 14:
                        readRondData.Level = readRondData.WuJIn14();
                        break;
                    case 15:
                        readRondData.Level = readRondData.WuJIn15();
                        break;
                    case 16:
                        readRondData.Level = readRondData.WuJIn16();
                        break;
                    case 17:
                        readRondData.Level = readRondData.WuJIn17();
                        break;
                    case 18:
                        readRondData.Level = readRondData.WuJIn18();
                        break;
                    default:
                        readRondData.Level = readRondData.WuJIn18();
                        break;
                }
            }
        }
    }

}
