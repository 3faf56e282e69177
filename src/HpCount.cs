/*
 * Draws a health-bar slider that follows the boss. Every frame it reads BossBase's static hit
 * points and position, and it removes itself when hit points reach zero or task 1 is done.
 */
using UnityEngine;

public class HpCount : MonoBehaviour
{
    UISlider sliders;

    Camera uiCamera;

    #region awake start update
    void Awake()
    {
        sliders = GetComponent<UISlider>();
        uiCamera = GameObject.Find("UI Root/Camera").GetComponent<Camera>();
    }

    private void Start()
    {

    }

    private void Update()
    {
        // The fraction of hit points left, for example 4 of 8 fills half the bar.
        sliders.value = (float)BossBase.damageNum / (float)BossBase.allNum;
        transform.position = WorldToUI(BossBase.bossTra + new Vector3(0, 2.5f, 0));

        if (sliders.value == 0 || GameManager.GetInstance().IsFinishTask1)
        {
            Destroy(gameObject);
        }
    }

    public Vector3 WorldToUI(Vector3 point)
    {

        // The point goes from world to screen through the main camera, then into the UI camera's
        // space with z cleared, so the bar sits 2.5 units above the boss.
        Vector3 temp = Camera.main.WorldToScreenPoint(point);
        temp.z = 0;
        Vector3 result = uiCamera.ScreenToWorldPoint(temp);
        return result;
    }
    #endregion

}
