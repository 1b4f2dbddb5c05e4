using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A timed auction of one car against computer bidders: a purchase, or with sellPlayersCar the sale
/// of a parked car. Each bid raises currentBid by bidIncrement and restarts the countdown; when it
/// runs out the leader has the car.
/// </summary>
public class Auction
{
    public delegate void AuctionEvent();

    /// <summary>
    /// Seconds of the countdown.
    /// </summary>
    public static readonly float startTime = 5f;

    public Car car { get; private set; }
    public bool sellPlayersCar { get; private set; }
    public int currentBid { get; private set; }
    public int bidIncrement { get; private set; }
    public int bidCounter;
    public bool isWinner;
    public float timeLeft { get; protected set; }
    public Auctioneer currentAuctioneer { get; private set; }

    /// <summary>
    /// This auction's computer bidders; the first opens at the starting price.
    /// </summary>
    public List<Auctioneer> auctioneers { get; private set; }
    public int maxNumberOfBots { get; private set; }

    protected AuctionEvent updateTimerEvent;
    protected AuctionEvent updateBidInfoEvent;
    protected AuctionEvent endEvent;

    /// <summary>
    /// The highest bid of each computer bidder, by its index in auctioneers.
    /// </summary>
    private List<int> bidLimits = new List<int>();

    public Auction(Car car, bool sellPlayersCar = false)
    {
        this.car = car;
        this.sellPlayersCar = sellPlayersCar;
        currentBid = calculateStartingPrice(car, sellPlayersCar);
        bidIncrement = (int)System.Math.Round(currentBid / 1000.0) * 100;
        timeLeft = startTime;

        maxNumberOfBots = Random.Range(3, 6);
        auctioneers = new List<Auctioneer>();
        while (auctioneers.Count < maxNumberOfBots)
        {
            Auctioneer bot = Auctioneer.bots[Random.Range(0, Auctioneer.bots.Count)];
            if (!auctioneers.Contains(bot))
            {
                auctioneers.Add(bot);
                bidLimits.Add((int)(car.calculateRealValue() * Random.Range(0.9f, 1.2f)));
            }
        }
        currentAuctioneer = auctioneers[0];
    }

    /// <summary>
    /// A purchase opens at half the car's real value, a sale at its real value, which the parking
    /// lot shows as the car's value.
    /// </summary>
    public static int calculateStartingPrice(Car car, bool sellPlayersCar)
    {
        return sellPlayersCar ? car.calculateRealValue() : car.calculateRealValue() / 2;
    }

    /// <summary>
    /// Takes the player's ticket and runs the auction on GameController, which stays active.
    /// </summary>
    public void begin(AuctionEvent updateTimerEvent, AuctionEvent updateBidInfoEvent, AuctionEvent endEvent)
    {
        this.updateTimerEvent = updateTimerEvent;
        this.updateBidInfoEvent = updateBidInfoEvent;
        this.endEvent = endEvent;
        SaveLoad.gameData.player.addTicket(-1);
        GameController.instance.StartCoroutine(_auctionLoop());
    }

    public void bid(Auctioneer auctioneer)
    {
        currentBid += bidIncrement;
        currentAuctioneer = auctioneer;
        timeLeft = startTime;
        updateBidInfoEvent();
    }

    /// <summary>
    /// A step a frame. On average one computer bid comes in each countdown, at a random moment,
    /// from a bidder other than the leader who stays within its limit, so every auction ends.
    /// </summary>
    protected virtual IEnumerator<float> _auctionLoop()
    {
        while (timeLeft > 0)
        {
            yield return 0;
            timeLeft -= Time.deltaTime;
            updateTimerEvent();
            if (Random.Range(0f, startTime) < Time.deltaTime)
            {
                List<Auctioneer> bidders = new List<Auctioneer>();
                for (int i = 0; i < auctioneers.Count; i++)
                {
                    if (auctioneers[i] != currentAuctioneer && currentBid + bidIncrement <= bidLimits[i])
                    {
                        bidders.Add(auctioneers[i]);
                    }
                }
                if (bidders.Count > 0)
                {
                    bid(bidders[Random.Range(0, bidders.Count)]);
                }
            }
        }
        end();
    }

    /// <summary>
    /// In a purchase the player, if leading, pays and parks the car; in a sale the player is paid.
    /// </summary>
    protected virtual void end()
    {
        if (sellPlayersCar)
        {
            SaveLoad.gameData.player.addCash(currentBid);
        }
        else if (currentAuctioneer == Auctioneer.player)
        {
            SaveLoad.gameData.player.addCash(-currentBid);
            SaveLoad.gameData.player.parking.Add(car);
        }
        SaveLoad.save();
        endEvent();
    }
}
