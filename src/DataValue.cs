/// <summary>
/// 存档中的一条数据 {id|..|..|num|num1}; a class, so FlileData.LoadData can return null and callers change it in place.
/// </summary>
public class DataValue
{
    public string id;
    public int num;
    public int num1;
}
