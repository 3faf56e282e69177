/*
 * Keeps a table of records keyed by id. The records come from a pipe-separated text save in
 * Unity's persistent data folder, which is copied there from the bundled resource on first use.
 * GetInstance builds the single shared object and fills the dictionary, and LoadData reads from
 * it. WriteDate and WriteDate2 each change one number of a record, rewrite the whole file and
 * rebuild the dictionary from it. DeleteFile removes the save and drops the instance.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class FlileData
{
    private string flile_Name = "DetectiveBoys.txt";

    /// <summary>
    /// Maps the first field of each line to its record. Only ReadFiles fills it, and it is cleared
    /// before every reload because Add throws on an id that is already present.
    /// </summary>
    private Dictionary<string, DataValue> zidian = new Dictionary<string, DataValue>();

    private static FlileData _instance;          //单例模式
    private TextAsset basicInformation;
    public int startCreat;  //后面的数值

    public static FlileData GetInstance()
    {
        if (_instance==null)
        {
            _instance = new FlileData();
            _instance.InItData();
        }
        return _instance;
    }

    //数据初始化
    private void InItData()
    {
        //读取配置文件
        basicInformation = (TextAsset)Resources.Load("DetectiveBoys");
        //创建存储
        if (!File.Exists(Application.persistentDataPath + "//" + flile_Name))
        {
            // The save is seeded only when it is missing. Once it exists, its edited values are
            // kept and the bundled text is not read again.
            CreateFile(Application.persistentDataPath, flile_Name, basicInformation.text);
            //读取内存外边数据
            ReadFiles();
        }
        else
        {
            ReadFiles();
        }
    }

    /// <summary>
    /// 创建文件
    /// </summary>
    /// <param name="path"></param>
    /// <param name="name"></param>
    /// <param name="info"></param>
    private void CreateFile(string path, string name, string info)
    {
        StreamWriter sw;
        //创建文件路径
        FileInfo t = new FileInfo(path + "//" + name);
        //如果不存在创建语句
        if (!t.Exists)
        {
            //在路径下创建该文件，创建了一个StreamWriter对象
            sw = t.CreateText();
        }
        else
        {//如果它存在不会创建StreamWriter
            sw = t.AppendText();//在原有的数据那一行进行添加内容
        }
        //以行的形式写入信息
        sw.WriteLine(info);
        // Close flushes the written text to the file before the method returns.
        sw.Close();
        sw.Dispose();
    }

    /// <summary>
    /// 读取文件
    /// </summary>
    void ReadFiles()
    {
        //数据格式{1001|29|10|0|0}
        string[] infos_hang = File.ReadAllLines(Application.persistentDataPath + "//" + flile_Name);
        // Each line is split on '|'. With the sample 1001|29|10|0|0 the record gets id "1001", num
        // 0 and num1 0, and the second and third fields stay only in the file.
        foreach (string hangdata in infos_hang)
        {
            string[] t_listdata = hangdata.Split('|');
            // An empty first field, as on a blank line, stops the whole read, so no line after it
            // reaches the dictionary.
            if (t_listdata[0] == string.Empty)
                return;
            DataValue dataValue = new DataValue();
            dataValue.id = t_listdata[0];
            // int.Parse throws on a non-numeric field, and a line with fewer than five fields
            // throws on the index, so every line before the first blank one must be complete.
            dataValue.num = int.Parse(t_listdata[3]);
            dataValue.num1 = int.Parse(t_listdata[4]);

            zidian.Add(dataValue.id, dataValue);
        }
    }

    /// <summary>
    /// 加载数据
    /// </summary>
    /// <param name="_ID">id标记</param>
    /// <returns></returns>
    public DataValue LoadData(string _ID)
    {
        DataValue outData;

        // A missing id leaves outData at the default value of DataValue, and that is what the
        // caller receives.
        zidian.TryGetValue(_ID, out outData);
        return outData;
    }

    /// <summary>
    /// 替换地址内容信息
    /// </summary>
    /// <param name="_ID">id值</param>
    /// <param name="_change">本次改变的数值</param> 
    public void WriteDate(string _ID, int _change)
    {
        DataValue dataValue = LoadData(_ID);
        // The row to overwrite is taken from the id itself: id 1001 gives index 1, the second line
        // of the file, whichever line the loop below matches.
        int t_start = int.Parse(_ID) - 1000;
        string[] infos_hang = File.ReadAllLines(Application.persistentDataPath + "//" + flile_Name);
        //更改相对单条数据的内容
        dataValue.num = _change;
        foreach (string hangdata in infos_hang)
        {
            string[] t_listdata = hangdata.Split('|');
            // Reaching an empty first field ends the method before the file is written or the
            // dictionary is reloaded.
            if (t_listdata[0] == string.Empty)
            {
                return;
            }
            //确定的该数据的位置
            if (t_listdata[0] == dataValue.id)
            {
                // Fields 1 and 2 are copied from the matched line. Only fields 3 and 4 come from
                // the record, with num holding the new value.
                infos_hang[t_start] = t_listdata[0] + "|" + t_listdata[1] + "|" + t_listdata[2] + "|" + dataValue.num+ "|" + dataValue.num1;
                break;
            }
        }
        //全部写入数据
        File.WriteAllLines(Application.persistentDataPath + "//" + flile_Name, infos_hang);
        //清除内存中无用的数据（优化问题）
        zidian.Clear();
        //将新数据读取到内存中
        ReadFiles();
    }

    /// <summary>
    /// Same steps as WriteDate, but the new value goes to num1, the fifth field, and num is written
    /// back unchanged.
    /// </summary>
    public void WriteDate2(string _ID, int _change)
    {
        DataValue dataValue = LoadData(_ID);
        int t_start = int.Parse(_ID) - 1000;
        string[] infos_hang = File.ReadAllLines(Application.persistentDataPath + "//" + flile_Name);
        //更改相对单条数据的内容
        dataValue.num1 = _change;
        foreach (string hangdata in infos_hang)
        {
            string[] t_listdata = hangdata.Split('|');
            if (t_listdata[0] == string.Empty)
            {
                return;
            }
            //确定的该数据的位置
            if (t_listdata[0] == dataValue.id)
            {
                infos_hang[t_start] = t_listdata[0] + "|" + t_listdata[1] + "|" + t_listdata[2] + "|" + dataValue.num + "|" + dataValue.num1;
                break;
            }
        }
        //全部写入数据
        File.WriteAllLines(Application.persistentDataPath + "//" + flile_Name, infos_hang);
        //清除内存中无用的数据（优化问题）
        zidian.Clear();
        //将新数据读取到内存中
        ReadFiles();
    }

    /// <summary>
    /// 初始化文件
    /// </summary>
    public void InItDataFile()
    {
        // Empties the existing dictionary, then reads the file into it again.
        zidian.Clear();
        // An existing save on disk is left as it is, so only the in-memory table is rebuilt from
        // it.
        InItData();
    }

    public void DeleteFile()
    {
        // The next GetInstance makes the save again from the bundled text.
        File.Delete(Application.persistentDataPath + "//" + flile_Name);
        // Code still holding the old instance keeps its own dictionary. Only callers that go
        // through GetInstance see the new one.
        _instance = null;
    }
}
