/// <summary>
/// 障碍物类型 (Obstacle.obstacleType), set on each obstacle prefab.
/// </summary>
public enum ObstacleType
{
    kong,
    baichui,
    box,
    ciqiu,
    daluzhang,
    denglong,
    dici,
    dihuo,
    feidan,
    flybox,
    fuqiao,
    huoqiu,
    luzhang,
    mutong,
    puke,
    shuzhu,
    tanhuang,
    tiezhu
}
