/*
 * Looks up a per-level score or coin value from the JueSeAdd text resource for one of four slots.
 * JueSeAdd calls ReadFiles to parse every pipe-separated row into the dictionary. It reads one
 * column from the row keyed "400" plus the slot's level from UIValue. It then clears the
 * dictionary so the next parse adds no duplicate keys. Unlike ReadJueSe, it applies no friend
 * bonus.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

public class ReadJueSeAdd  {
	
    /// <summary>
    /// One parsed row holds the key plus a score value and a coin value for each of the four slots.
    /// </summary>
    public struct JueseAddValue
    {
        public string ID;
        public float ZrScoreAdd;
        public float ZrCoinAdd;
        
        public float QqScoreAdd;
        public float QqCoinAdd;

        public float NnScoreAdd;
        public float NnCoinAdd;
  
        public float WdScoreAdd;
        public float WdCoinAdd;
    }

    /// <summary>
    /// Last looked-up value. A call with _load or _JueSe outside the handled cases returns an
    /// earlier call's result, or 0 before any match.
    /// </summary>
    private float jueseAdd;
    private static ReadJueSeAdd _instance;
    private Dictionary<string, JueseAddValue> zidian = new Dictionary<string, JueseAddValue>();
    private TextAsset basicInformation = (TextAsset)Resources.Load("JueSeAdd");
    
    public ReadJueSeAdd() {}

    
    /// <summary>
    /// Uses the same format as ReadJueSe.ReadFiles but with eight float fields after the key. It
    /// skips the 4000 row and stops at the first empty key. Fewer than nine fields or a non-numeric
    /// field throws, and a repeated key throws in Dictionary.Add.
    /// </summary>
    public void ReadFiles()
    {
        
        string txt = basicInformation.text;
        string[] line = txt.Split('\n');
        for (int i = 0; i < line.Length; i++)
        {
            string[] temp = line[i].Split('|');
            if (temp[0] == "4000") continue;
            if (temp[0] == string.Empty) break;
            JueseAddValue JAd = new JueseAddValue();
            JAd.ID = temp[0];
            JAd.ZrScoreAdd = float.Parse(temp[1], CultureInfo.InvariantCulture);
            JAd.ZrCoinAdd = float.Parse(temp[2], CultureInfo.InvariantCulture);
            JAd.QqScoreAdd = float.Parse(temp[3], CultureInfo.InvariantCulture);
            JAd.QqCoinAdd = float.Parse(temp[4], CultureInfo.InvariantCulture);
            JAd.NnScoreAdd = float.Parse(temp[5], CultureInfo.InvariantCulture);
            JAd.NnCoinAdd = float.Parse(temp[6], CultureInfo.InvariantCulture);
            JAd.WdScoreAdd = float.Parse(temp[7], CultureInfo.InvariantCulture);
            JAd.WdCoinAdd = float.Parse(temp[8], CultureInfo.InvariantCulture);
            zidian.Add(JAd.ID, JAd);
        }
    }

    /// <summary>
    /// A missing key yields a default struct whose values are all 0.
    /// </summary>
    public JueseAddValue LoadData(string _ID)
    {
        JueseAddValue justTemp;
        zidian.TryGetValue(_ID, out justTemp);
        return justTemp;
    }



    /// <summary>
    /// _load 1 reads the slot's score column and _load 2 its coin column, while _JueSe 0 to 3 picks
    /// the slot. For example, _JueSe 1 with a second-slot level of 3 and _load 2 reads QqCoinAdd
    /// from row "4003".
    /// </summary>
    public float JueSeAdd(int _JueSe, int _load)
    {
        ReadFiles();
        switch (_load)
        {
            case 1:
                switch (_JueSe)
                {
                    case 0:
                        jueseAdd = LoadData("400" + UIValue.GetInstance().JueSe1Lv).ZrScoreAdd;
                        break;
                    case 1:
                        jueseAdd = LoadData("400" + UIValue.GetInstance().JueSe2Lv).QqScoreAdd;
                        break;
                    case 2:
                        jueseAdd = LoadData("400" + UIValue.GetInstance().JueSe3Lv).NnScoreAdd;
                        break;
                    case 3:
                        jueseAdd = LoadData("400" + UIValue.GetInstance().JueSe4Lv).WdScoreAdd;
                        break;
                    default:
                        break;
                }
                break;
            case 2:
                switch (_JueSe)
                {
                    case 0:
                        jueseAdd = LoadData("400" + UIValue.GetInstance().JueSe1Lv).ZrCoinAdd;
                        break;
                    case 1:
                        jueseAdd = LoadData("400" + UIValue.GetInstance().JueSe2Lv).QqCoinAdd;
                        break;
                    case 2:
                        jueseAdd = LoadData("400" + UIValue.GetInstance().JueSe3Lv).NnCoinAdd;
                        break;
                    case 3:
                        jueseAdd = LoadData("400" + UIValue.GetInstance().JueSe4Lv).WdCoinAdd;
                        break;
                    default:
                        break;
                }
                break;
         
        }
        // Emptied so the next call's ReadFiles can add the same keys again.
        zidian.Clear();
        return jueseAdd;
    }






    public static ReadJueSeAdd GetInstance()
    {
        if (_instance == null)
        {
            _instance = new ReadJueSeAdd();
        }
        return _instance;
    }
}
