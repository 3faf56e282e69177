/*
 * Shows one task row, refreshed every frame from the UIValue singleton according to the row's
 * taskType: a progress label of the form "count/target" and three sprites chosen from the task's
 * state. Start must run first, because it caches the components that Update writes to. TaskMenu
 * reorders the rows by reading the button sprite names set here, so those names must stay in step
 * with it.
 */
using UnityEngine;

public class TaskItem : MonoBehaviour {

    UISprite sprite_bg;
    UISprite sprite_btn;
    UISprite sprite_btnName;
    UILabel label_jindu;

    /// <summary>
    /// Public, so each row in the scene can be given its own task in the Unity inspector; a value
    /// outside the five members matches no case and leaves the row unchanged.
    /// </summary>
    public TaskType taskType;

    //使用脚本创建不同类型的任务
    public enum TaskType
    { 
    Day1=0,
     Day2=1,
      Day3=2,
       Day4=3,
        Day5=4,
    }

	/// <summary>
	/// Every child path must exist, because Find returns null when it does not and the chained
	/// GetComponent call then throws.
	/// </summary>
	void Start () {
        sprite_bg = GetComponent<UISprite>();
        sprite_btn = transform.Find("change/btn").GetComponent<UISprite>();
        sprite_btnName = transform.Find("change/btn/Sprite").GetComponent<UISprite>();
        label_jindu = transform.Find("change/LabelJindu").GetComponent<UILabel>();
	}

    void Update() {
        switch (taskType)
        { 
            case TaskType.Day1:
                label_jindu.text = UIValue.GetInstance().TaskFinishNum1 + "/" + 1;
                PanduanBgbtn(UIValue.GetInstance().TaskState1);
                break;
            case TaskType.Day2:
                // Day2 and Day5 show a target of 3 and the others show 1; for example,
                // TaskFinishNum2 of 2 displays "2/3".
                label_jindu.text = UIValue.GetInstance().TaskFinishNum2 + "/" + 3;
                PanduanBgbtn(UIValue.GetInstance().TaskState2);
                break;
            case TaskType.Day3:
                label_jindu.text = UIValue.GetInstance().TaskFinishNum3 + "/" + 1;
                PanduanBgbtn(UIValue.GetInstance().TaskState3);
                break;
            case TaskType.Day4:
                label_jindu.text = UIValue.GetInstance().TaskFinishNum4 + "/" + 1;
                PanduanBgbtn(UIValue.GetInstance().TaskState4);
                break;
            case TaskType.Day5:
                label_jindu.text = UIValue.GetInstance().TaskFinishNum5 + "/" + 3;
                PanduanBgbtn(UIValue.GetInstance().TaskState5);
                break;
                default:
                break;
        }
    }

    /// <summary>
    /// Maps the state to sprites: 0 gives "lvbtn", 1 gives "huangbtnmid" with "okBg", 2 gives
    /// "yiLingqu" with an empty name sprite, and any other value keeps the current sprites.
    /// </summary>
    void PanduanBgbtn(int _id)
    {
        switch (_id)
        {
            case 0:
                sprite_bg.spriteName = "noBg";
                sprite_btn.spriteName = "lvbtn";
                sprite_btnName.spriteName = "14";
                break;
            case 1:
                sprite_bg.spriteName = "okBg";
                sprite_btn.spriteName = "huangbtnmid";
                sprite_btnName.spriteName = "15";
                break;
            case 2:
                sprite_bg.spriteName = "noBg";
                sprite_btn.spriteName = "yiLingqu";
                sprite_btnName.spriteName = "";
                break;
            default:
                break;
        
        }
    
    
    
    }





}
