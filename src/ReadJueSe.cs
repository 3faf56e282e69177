/*
 * Looks up a per-level float from the JueSeTime text resource for one of four slots and one of
 * five columns, and can raise it by a friend bonus. JueSeTime drives the work. It calls ReadFiles
 * to parse every pipe-separated row into the dictionary, keyed by the row's first field. It then
 * picks a row by building a key from the slot's level in UIValue and reads one column. Finally it
 * clears the dictionary, so the next call can parse again without duplicate keys. Callers reach a
 * shared instance through GetInstance.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
public class ReadJueSe {

    /// <summary>
    /// One parsed row holds the key in ID and twenty values in four groups of five. The slot
    /// (_JueSe 0 to 3) chooses the group, and _load (1 to 5) chooses the number within that group.
    /// </summary>
    public struct JueseValue
    {
        public string ID;
        public float Zr1;
        public float Zr2;
        public float Zr3;
        public float Zr4;
        public float Zr5;
        public float Qq1;
        public float Qq2;
        public float Qq3;
        public float Qq4;
        public float Qq5;
        public float Nn1;
        public float Nn2;
        public float Nn3;
        public float Nn4;
        public float Nn5;
        public float Wd1;
        public float Wd2;
        public float Wd3;
        public float Wd4;
        public float Wd5;
    }

    /// <summary>
    /// Fraction added on top of the looked-up value; it is recomputed on every JueSeTime call.
    /// </summary>
    private float lishi;
    /// <summary>
    /// Last looked-up value, kept as a field. A call whose _load or _JueSe matches no case
    /// therefore returns the value from an earlier call, scaled by the current bonus, or 0 before
    /// any match.
    /// </summary>
    private float jueSeTime;
    private static ReadJueSe _instance;
    /// <summary>
    /// Filled by ReadFiles and emptied at the end of JueSeTime, so it holds data only during a
    /// lookup.
    /// </summary>
    private Dictionary<string, JueseValue> zidian = new Dictionary<string, JueseValue>();
    /// <summary>
    /// Loaded when the instance is constructed. Resources.Load gives null if no asset by that name
    /// exists, and ReadFiles then fails on .text.
    /// </summary>
    private TextAsset basicInformation = (TextAsset)Resources.Load("JueSeTime");

	public ReadJueSe() {}

    
    /// <summary>
    /// Parses the resource text. Each line is split on '|'; field 0 is the key and fields 1 to 20
    /// are read as invariant-culture floats. A row with fewer than 21 fields or a non-numeric value
    /// throws. Dictionary.Add throws on a repeated key, including one already loaded, so this must
    /// not run twice without a Clear in between.
    /// </summary>
    public void ReadFiles()
    {
        string txt = basicInformation.text;
        string[] line = txt.Split('\n');
        for (int i = 0; i < line.Length; i++)
        {
            string[] temp = line[i].Split('|');
            // The row whose key is 3000 is skipped and not stored.
            if (temp[0] == "3000") continue;
            // An empty first field ends parsing, such as the empty string after a trailing
            // newline; any rows after it are ignored.
            if (temp[0] == string.Empty) break;
            JueseValue jueseValue = new JueseValue();
            jueseValue.ID = temp[0];
            jueseValue.Zr1 = float.Parse(temp[1], CultureInfo.InvariantCulture);
            jueseValue.Zr2 = float.Parse(temp[2], CultureInfo.InvariantCulture);
            jueseValue.Zr3 = float.Parse(temp[3], CultureInfo.InvariantCulture);
            jueseValue.Zr4 = float.Parse(temp[4], CultureInfo.InvariantCulture);
            jueseValue.Zr5 = float.Parse(temp[5], CultureInfo.InvariantCulture);
            jueseValue.Qq1 = float.Parse(temp[6], CultureInfo.InvariantCulture);
            jueseValue.Qq2 = float.Parse(temp[7], CultureInfo.InvariantCulture);
            jueseValue.Qq3 = float.Parse(temp[8], CultureInfo.InvariantCulture);
            jueseValue.Qq4 = float.Parse(temp[9], CultureInfo.InvariantCulture);
            jueseValue.Qq5 = float.Parse(temp[10], CultureInfo.InvariantCulture);
            jueseValue.Nn1 = float.Parse(temp[11], CultureInfo.InvariantCulture);
            jueseValue.Nn2 = float.Parse(temp[12], CultureInfo.InvariantCulture);
            jueseValue.Nn3 = float.Parse(temp[13], CultureInfo.InvariantCulture);
            jueseValue.Nn4 = float.Parse(temp[14], CultureInfo.InvariantCulture);
            jueseValue.Nn5 = float.Parse(temp[15], CultureInfo.InvariantCulture);
            jueseValue.Wd1 = float.Parse(temp[16], CultureInfo.InvariantCulture);
            jueseValue.Wd2 = float.Parse(temp[17], CultureInfo.InvariantCulture);
            jueseValue.Wd3 = float.Parse(temp[18], CultureInfo.InvariantCulture);
            jueseValue.Wd4 = float.Parse(temp[19], CultureInfo.InvariantCulture);
            jueseValue.Wd5 = float.Parse(temp[20], CultureInfo.InvariantCulture);
            zidian.Add(jueseValue.ID, jueseValue);
        }
    }

    /// <summary>
    /// Returns the row for the key. When the key is absent it returns a default struct with a null
    /// ID and every value 0, so a missing level reads as 0 rather than throwing.
    /// </summary>
    public JueseValue LoadData(string _ID)
    {
        JueseValue justTemp;
        zidian.TryGetValue(_ID, out justTemp);
        return justTemp;
    }



    /// <summary>
    /// Reads the value for slot _JueSe at column _load and applies the friend bonus. The key is
    /// "300" followed by that slot's level from UIValue; for example, level 2 gives "3002" and
    /// level 12 gives "30012".
    /// </summary>
    public float JueSeTime(int _JueSe, int _load)
    {
        ReadFiles();
        switch (_load)
        {
            case 1:
                switch (_JueSe)
                {
                    case 0:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe1Lv).Zr1;
                        break;
                    case 1:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe2Lv).Qq1;
                        break;
                    case 2:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe3Lv).Nn1;
                        break;
                    case 3:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe4Lv).Wd1;
                        break;
                    default:
                        break;
                }
                break;
            case 2:
                switch (_JueSe)
                {
                    case 0:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe1Lv).Zr2;
                        break;
                    case 1:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe2Lv).Qq2;
                        break;
                    case 2:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe3Lv).Nn2;
                        break;
                    case 3:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe4Lv).Wd2;
                        break;
                    default:
                        break;
                }
                break;
            case 3:
                switch (_JueSe)
                {
                    case 0:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe1Lv).Zr3;
                        break;
                    case 1:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe2Lv).Qq3;
                        break;
                    case 2:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe3Lv).Nn3;
                        break;
                    case 3:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe4Lv).Wd3;
                        break;
                    default:
                        break;
                }
                break;
            case 4:
                switch (_JueSe)
                {
                    case 0:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe1Lv).Zr4;
                        break;
                    case 1:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe2Lv).Qq4;
                        break;
                    case 2:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe3Lv).Nn4;
                        break;
                    case 3:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe4Lv).Wd4;
                        break;
                    default:
                        break;
                }
                break;
            case 5:
                switch (_JueSe)
                {
                    case 0:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe1Lv).Zr5;
                        break;
                    case 1:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe2Lv).Qq5;
                        break;
                    case 2:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe3Lv).Nn5;
                        break;
                    case 3:
                        jueSeTime = LoadData("300" + UIValue.GetInstance().JueSe4Lv).Wd5;
                        break;
                    default:
                        break;
                }
                break;
           
        }
        // Emptying here lets the next call's ReadFiles add the same keys again.
        zidian.Clear();
        // With _load 5 the bonus is never applied. For other values it applies when any of the
        // three friend slots from GameManager holds 8.
        if (_load != 5)
        {
            if (GameManager.GetInstance().GetUseFriendName1 == 8
    || GameManager.GetInstance().GetUseFriendName2 == 8
    || GameManager.GetInstance().GetUseFriendName3 == 8)
            {
                // The skill value is treated as a percentage: 25 becomes 0.25, so a looked-up 4
                // returns 4 * 1.25 = 5.
                lishi = UIValue.GetInstance().FriendSkill(8) / 100f;
            }
            else
            {
                lishi = 0;
            }
        }
        else
        {
            lishi = 0;
        }
        return jueSeTime * (1+lishi);
    }






    /// <summary>
    /// Creates the instance on the first call and returns that same one afterwards. The constructor
    /// is public, so other instances with their own copy of the resource can still exist.
    /// </summary>
    public static ReadJueSe GetInstance()
    {
        if (_instance == null)
        {
            _instance = new ReadJueSe();
        }
        return _instance;
    }
}
