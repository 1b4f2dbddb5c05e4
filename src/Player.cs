/*
 * Holds the player's name, cash, tickets and bought cars. Cash and tickets change only through
 * methods that reject a negative result and refresh the top panel.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Player
{
    public static readonly int numberOfdailyTickets = 10;
    public static readonly int numberOfdailyCash = 1500;
    public String nickname { get; private set; }
    public int cash { get; private set; }
    public int ticket { get; private set; }
    public List<Car> parking { get; private set; }

    public Player()
    {
        nickname = "Player";
        cash = 10000;
        ticket = 32;
        parking = new List<Car>();
    }
    /// <summary>
    /// A negative value spends: with cash 100, addCash(-150) returns false and leaves cash at 100.
    /// </summary>
    public bool addCash(int value)
    {
        if (cash + value >= 0)
        {
            cash += value;
            Interface.topPanel.updateCash();
            return true;
        }
        else
        {
            return false;
        }
    }

    public bool addTicket(int value)
    {
        if (ticket + value >= 0)
        {
            ticket += value;
            Interface.topPanel.updateTickets();
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// An empty name is ignored but still returns true; a null name throws on Length.
    /// </summary>
    public bool SetName(String name)
    {
        if(name.Length > 0)
        {
            nickname = name;
        }
        return true;
    }
}
