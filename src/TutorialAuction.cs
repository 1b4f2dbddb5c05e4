/*
 * Auction used during the tutorial. It scripts bot bids and freezes the timer so the player cannot
 * lose, and it calls Tutorial.nextStep at each scripted bid and at the end.
 */
using UnityEngine;
using System.Collections.Generic;


public class TutorialAuction : Auction
{
    public TutorialAuction(Car car, bool sellPlayersCar = false) : base(car, sellPlayersCar)
    {
        
    }

    protected override IEnumerator<float> _auctionLoop()
    {
        float freezeTimeThreshold = 1.3f;
        float botBidTime = 3.5f;

        while (timeLeft > 0)
        {
            yield return 0;
            // While the player does not lead, the timer stops at 1.3 s. It keeps running only when
            // the player leads or above that threshold.
            if (timeLeft >= freezeTimeThreshold || currentAuctioneer == Auctioneer.player)
            {
                timeLeft -= Time.deltaTime;
                updateTimerEvent.Invoke();
            }
            if (currentAuctioneer == Auctioneer.player && timeLeft < botBidTime && timeLeft > 0.5f)
            {
                // Bots bid at most twice. The first bid comes below 3.5 s; botBidTime then drops
                // to 1.5, so the second comes below 1.5 s and above 0.5. At -0.5 the condition can
                // never hold again.
                bid(auctioneers[Random.Range(0, maxNumberOfBots)]);
                botBidTime -= 2;
                Tutorial.nextStep();
            }
        }

        end();
    }

    protected override void end()
    {
        base.end();
        Tutorial.nextStep();
    }

}
