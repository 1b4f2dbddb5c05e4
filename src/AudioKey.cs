/// <summary>
/// The sounds of AudioController, in the order of its sources.
/// </summary>
public enum AudioKey
{
    StartAuction,
    AuctionTheme,
    Timer,
    Bid,
    EndAuction,
    MenuTheme
}
