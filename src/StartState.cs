/// <summary>
/// 开场状态 (GameManager.startState); noStart first, so an unset state means "not started".
/// </summary>
public enum StartState
{
    noStart,    //未开始
    playAnim,   //播放开场动画
    playOver,   //动画播放完毕
    showPlayer, //角色出场
    over        //开场结束
}
