/*
 * Public methods that each take a single string store a version string, route a successful payment
 * to the purchase handler of the active scene, and quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Android包体
/// </summary>
public class SbyPort : MonoBehaviour
{

    public void setVersion(string _str)
    {
        UIValue.GetInstance().Ver = _str;
    }

    public void successPay(string a)
    {
        // Only the UI and Game scenes are handled, so a successful payment in any other scene does
        // nothing; the string argument is never read.
        if (SceneManager.GetActiveScene().name == "UI")//开始界面
        {
            UIManager._instance.Select.GetComponent<UISelect>().SuccessBuy();
        }
        else if (SceneManager.GetActiveScene().name == "Game")
        {
            GameUIManager._instance.select.GetComponent<GameSelect>().SuccessBuy();
        }
    }

    public void cancelPay(string a)
    {

    }

    public void exit()
    {
        Application.Quit();
    }
}
