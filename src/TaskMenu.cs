/*
 * Runs the task panel. It shows the HuoYue value as a label and a slider, hooks the five row
 * buttons plus a box button and a close button to UIManager handlers, and reorders the five rows
 * every frame. Ordering reads the "change/btn" sprite name that TaskItem sets on each row. Rows
 * showing "huangbtnmid" rise toward the top and rows showing "yiLingqu" sink to the bottom. Rows
 * are reordered by swapping their world positions while the allTask array keeps its order.
 */
using UnityEngine;

public class TaskMenu : MonoBehaviour {


    GameObject[] allTask;
    UILabel nowHuoYue;
    UISlider slider_HuoYue;
    GameObject gridObj;
    /// <summary>
    /// An empty GameObject that only holds a position temporarily during swaps in PaiXu.
    /// </summary>
    GameObject kongObj;

    /// <summary>
    /// On the first activation this runs before Start, so gridObj is set in time. Each later enable
    /// scrolls the grid back to local y 180, keeps x, and sets z to 0 through the Vector2
    /// conversion.
    /// </summary>
    void OnEnable()
    {
        gridObj = transform.Find("Scroll View/Grid").gameObject;
        gridObj.transform.localPosition = new Vector2(gridObj.transform.localPosition.x, 180);
    }

	void Start () {
        kongObj = new GameObject();
        allTask = new GameObject[5];
        allTask[0] = transform.Find("Scroll View/Grid/taskSpriteBg1").gameObject;
        allTask[1] = transform.Find("Scroll View/Grid/taskSpriteBg2").gameObject;
        allTask[2] = transform.Find("Scroll View/Grid/taskSpriteBg3").gameObject;
        allTask[3] = transform.Find("Scroll View/Grid/taskSpriteBg4").gameObject;
        allTask[4] = transform.Find("Scroll View/Grid/taskSpriteBg5").gameObject;

        nowHuoYue = transform.Find("SpriteBlackBg/DownBg/LabelHuoyue").GetComponent<UILabel>();
        slider_HuoYue = transform.Find("SpriteBlackBg/DownBg/jinDuTiao").GetComponent<UISlider>();

        // InitEvent binds handlers by index, so entries 0 to 4 must stay in row order, followed by
        // the box button and the close button.
        btnArrays = new GameObject[7];
        btnArrays[0] = transform.Find("Scroll View/Grid/taskSpriteBg1/change/btn").gameObject;
        btnArrays[1] = transform.Find("Scroll View/Grid/taskSpriteBg2/change/btn").gameObject;
        btnArrays[2] = transform.Find("Scroll View/Grid/taskSpriteBg3/change/btn").gameObject;
        btnArrays[3] = transform.Find("Scroll View/Grid/taskSpriteBg4/change/btn").gameObject;
        btnArrays[4] = transform.Find("Scroll View/Grid/taskSpriteBg5/change/btn").gameObject;
        btnArrays[5] = transform.Find("SpriteBlackBg/DownBg/btn_box").gameObject;
        btnArrays[6] = transform.Find("btn_close").gameObject;
        // Handlers are only bound when IsOnTouch is set; otherwise these buttons get no click
        // handlers from this panel.
        if (UIValue.GetInstance().IsOnTouch)
        {
            InitEvent();
        }
       
        ShowStart();
	}

    GameObject[] btnArrays;

    /// <summary>
    /// Recomputing every frame keeps the text, the slider and the row order in line with UIValue
    /// and with the sprites TaskItem updates.
    /// </summary>
    void Update()
    {
        ShowStart();
    }

    void InitEvent()
    {
        UIEventListener.Get(btnArrays[0]).onClick = UIManager._instance.GetUiSelect.ClickTask1;
        UIEventListener.Get(btnArrays[1]).onClick = UIManager._instance.GetUiSelect.ClickTask2;
        UIEventListener.Get(btnArrays[2]).onClick = UIManager._instance.GetUiSelect.ClickTask3;
        UIEventListener.Get(btnArrays[3]).onClick = UIManager._instance.GetUiSelect.ClickTask4;
        UIEventListener.Get(btnArrays[4]).onClick = UIManager._instance.GetUiSelect.ClickTask5;
        UIEventListener.Get(btnArrays[5]).onClick = UIManager._instance.GetUiSelect.ClickTaskBox;
        UIEventListener.Get(btnArrays[6]).onClick = UIManager._instance.GetUiSelect.ClickTaskClose;
    }

    //初始化任务面板
    void ShowStart()
    {
        nowHuoYue.text = "活跃度：" + UIValue.GetInstance().TaskHuoYueDu;
        // Dividing by 15f maps the value into the slider's range; for example, 6 gives 0.4.
        slider_HuoYue.value = UIValue.GetInstance().TaskHuoYueDu / 15f;
        PaiXu();
    }

    //对五个面板进行排序
    void PaiXu()
    {
        //可领取的任务排在前面
        for (int i = 0; i < allTask.Length; i++)
        {
            // Compares every ordered pair, so each row that is not "huangbtnmid" is checked
            // against each row that is.
            for (int j = 0; j < allTask.Length; j++)
            {
                if (allTask[i].transform.Find("change/btn").GetComponent<UISprite>().spriteName != "huangbtnmid" && allTask[j].transform.Find("change/btn").GetComponent<UISprite>().spriteName == "huangbtnmid")
                {
                    // A greater y means higher on screen, so swapping moves the "huangbtnmid" row
                    // above the other one.
                    if (allTask[i].transform.position.y > allTask[j].transform.position.y)
                    {
                        kongObj.transform.position = allTask[i].transform.position;
                        allTask[i].transform.position = allTask[j].transform.position;
                        allTask[j].transform.position = kongObj.transform.position;
                    }
                }
            }
        }
        //已领取
        for (int i = 0; i < allTask.Length; i++)
        {
            for (int j = 0; j < allTask.Length; j++)
            {
                // This pass runs after the first one, so "yiLingqu" rows end up below all other
                // rows.
                if (allTask[i].transform.Find("change/btn").GetComponent<UISprite>().spriteName == "yiLingqu" && allTask[j].transform.Find("change/btn").GetComponent<UISprite>().spriteName != "yiLingqu")
                {
                    if (allTask[i].transform.position.y > allTask[j].transform.position.y)
                    {
                        kongObj.transform.position = allTask[i].transform.position;
                        allTask[i].transform.position = allTask[j].transform.position;
                        allTask[j].transform.position = kongObj.transform.position;
                    }
                }
            }
        }


    }
   
}
