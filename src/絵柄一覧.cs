/// <summary>
/// The reel symbols. The order is what the code relies on: 看板 indexes its sprites by it, 0 never
/// blinks, 1 to 5 win from four, 6 to 9 from three, and 10 (モンスター) is the wild.
/// </summary>
public enum 絵柄一覧
{
    ブランク,
    チェリー,
    レモン,
    オレンジ,
    プラム,
    ベル,
    スイカ,
    ブドウ,
    バー,
    セブン,
    モンスター
}
