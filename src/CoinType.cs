/// <summary>
/// 金币类型 (Coin.coinType), set on each coin, food and item prefab.
/// </summary>
public enum CoinType
{
    coin,               //普通金币
    coin_Fly,           //飞行时的金币
    coin_Invariable,    //不变的金币
    qita                //其他(食物、道具)
}
