/*
 * Keeps one shared loadName string on a LoadingBase object that GetInstance creates on first call
 * and returns thereafter.
 */
using UnityEngine;

public class LoadingBase
{
    public string loadName;
    private static LoadingBase instance;
    public LoadingBase() { }
    public static LoadingBase GetInstance()
    {
        if (null == instance)
        {
            instance = new LoadingBase();
        }
        return instance;
    }
}
