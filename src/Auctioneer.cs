using System;
using System.Collections.Generic;

/// <summary>
/// A bidder with a nickname and a picture. player stands for the one playing; bots are the computer
/// bidders, one for each Auctioneer_ picture but the player's.
/// </summary>
public class Auctioneer
{
    public static readonly Auctioneer player = new Auctioneer(null, PicturesKey.Auctioneer_Player);
    public static readonly List<Auctioneer> bots = createBots();

    private string name;

    public PicturesKey picture { get; private set; }

    /// <summary>
    /// The player's is the current nickname from the saved data.
    /// </summary>
    public string nickname
    {
        get { return this == player ? SaveLoad.gameData.player.nickname : name; }
    }

    Auctioneer(string name, PicturesKey picture)
    {
        this.name = name;
        this.picture = picture;
    }

    static List<Auctioneer> createBots()
    {
        List<Auctioneer> list = new List<Auctioneer>();
        foreach (PicturesKey key in Enum.GetValues(typeof(PicturesKey)))
        {
            if (key.ToString().StartsWith("Auctioneer_") && key != PicturesKey.Auctioneer_Player)
            {
                list.Add(new Auctioneer(key.ToString().Substring("Auctioneer_".Length), key));
            }
        }
        return list;
    }
}
