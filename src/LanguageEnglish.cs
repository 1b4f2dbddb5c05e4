/// <summary>
/// Supplies the English interface text by filling the members it inherits from ILanguage. Message
/// pieces carry their own boundary spaces and punctuation because numbers or a name go between
/// them. For example, dailyMessagePart1, a ticket count, dailyMessagePart2, a cash amount,
/// dailyMessagePart3 and the trend read as one sentence.
/// </summary>
public class LanguageEnglish : ILanguage
{
    public LanguageEnglish()
    {
        tutorial_10 = "Before we start, please set your name. ";
        tutorial_20 = "Cash is the basic currency of the game.";
        tutorial_21 = "Trend is a current popular type of car whose market value is overstated.";
        tutorial_22 = "Tickets are necessary to participate in auctions.";
        tutorial_30 = "You are currently in the car auction selection screen. Click the button indicated by the marker.";
        tutorial_40 = "This way you can select any auction. Let's start the auction.";
        tutorial_50 = "To raise the bid, click the button indicated by the marker before the time runs out.";
        tutorial_60 = "After winning the auction your car is moved to the parking lot.";
        tutorial_70 = "Cars that you have purchased are stored in the parking lot.";
        tutorial_80 = "In the workshop you will repair the cars you have purchased.";
        tutorial_81 = "Now resell your car.";
        tutorial_82 = "Choose the cheapest workshop.";
        tutorial_83 = "You can buy tickets in the store or wait until tomorrow to get free tickets.";
        tutorial_90 = "Here you can buy tickets needed to participate in the auctions.";
        tutorial_100 = "Have some great fun!";
        // tutorial_name1 ends and tutorial_name2 starts with a space so a player name fits between
        // them. The newline in tutorial_name2 breaks the message onto two lines.
        tutorial_name1 = "Welcome ";
        tutorial_name2 = " to the game Car Trader!\nFor starters, we will give you a few tips.";
        tutorial_name3 = ". Let's get started!";

        soldFor = " sold for ";
        ticketsBought = "The tickets were purchased.";
        emptyParking = "Parking lot is empty.";
        checkInternetConnection = "Check your Internet connection and try again.";
        dailyMessagePart1 = "Welcome again!\nYou receive ";
        dailyMessagePart2 = " tickets, ";
        dailyMessagePart3 = "$, and today's trend is ";
        boughtTicketsPart1 = "Bought: ";
        boughtTicketsPart2 = " auction tickets";
        name = "Name: ";
        nextAuction = "Next auction:";
        noAuctions = "There are no autions.";
        repairConfirm = "Do you want to repair car in \"";
        // The name limits quoted here, 5 to 11 characters, are text only; Player.SetName checks
        // only that the name is not empty.
        errorNameTooLong = "Name is too long. A maximum of 11 characters.";
        errorNameEmpty = "Name can't be empty!";
        errorNameTooShort = "Name is too short. A minimum of 5 characters.";

        // Display labels for car damage kinds, from no damage to interior.
        none = "None";
        frontEnd = "Front End";
        backEnd = "Back End";
        roof = "Roof";
        side = "Side";
        interior = "Interior";
    }
}
