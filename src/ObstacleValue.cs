/*
 * Holds five texture references, one each for ciqiu, daluzhang, denglong, luzhang and mutong,
 * behind plain get and set properties with no checks.
 */
using UnityEngine;

public class ObstacleValue : MonoBehaviour
{
    /// <summary>
    /// The fields are private and lack SerializeField, so Unity does not save them with the
    /// component. They start null and are filled only through the properties.
    /// </summary>
    private Texture2D texture_ciqiu;            //磁球
    private Texture2D texture_daluzhang;           //大炉杖
    private Texture2D texture_denglong;           //灯笼
    private Texture2D texture_luzhang;       //炉杖  
    private Texture2D texture_mutong;        //木桶 

    public Texture2D Texture_ciqiu
    {
        get
        {
            return texture_ciqiu;
        }
        set
        {
            texture_ciqiu = value;
        }
    }

    public Texture2D Texture_daluzhang
    {
        get
        {
            return texture_daluzhang;
        }
        set
        {
            texture_daluzhang = value;
        }
    }

    public Texture2D Texture_denglong
    {
        get
        {
            return texture_denglong;
        }
        set
        {
            texture_denglong = value;
        }
    }

    public Texture2D Texture_luzhang
    {
        get
        {
            return texture_luzhang;
        }

        set
        {
            texture_luzhang = value;
        }
    }

    public Texture2D Texture_mutong
    {
        get
        {
            return texture_mutong;
        }

        set
        {
            texture_mutong = value;
        }
    }
}
