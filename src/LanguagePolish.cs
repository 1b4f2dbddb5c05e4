/// <summary>
/// Supplies the Polish interface text, filling the same inherited members as LanguageEnglish with
/// matching pieces. The split strings keep the same boundary spaces, so code that joins
/// dailyMessagePart1 to 3 or boughtTicketsPart1 and 2 around numbers works for either language.
/// </summary>
public class LanguagePolish : ILanguage
{
    public LanguagePolish()
    {
        // Unlike the English version, this sentence has no trailing space, which matters only if
        // text is appended directly after it.
        tutorial_10 = "Zanim zaczniemy, proszę ustaw swoje imię.";
        tutorial_20 = "Gotówka jest podstawową walutą gry.";
        tutorial_21 = "Trend to aktualnie popularny typ samochodów których wartość na rynku jest zawyżona.";
        tutorial_22 = "Bilety wstępu są niezbędne aby uczestniczyć w aukcjach.";
        tutorial_30 = "Aktualnie znajdujesz się w ekranie wyboru aukcji samochodu. Kliknij przycisk wskazywany przez znacznik.";
        tutorial_40 = "W ten sposób możesz wybierać dowolną aukcję. Rozpocznijmy licytację.";
        tutorial_50 = "By podbijać stawkę kliknij przycisk wskazywany przez znacznik nim skończy się czas.";
        tutorial_60 = "Po wygranej aukcji Twój samochodu zostaje przeniesiony do parkingu.";
        tutorial_70 = "W parkingu przechowywane są zakupione przez Ciebie samochody.";
        tutorial_80 = "W warsztatach naprawisz zakupione przez Ciebie samochody.";
        tutorial_81 = "Teraz odsprzedaj swoje auto.";
        tutorial_82 = "Wybierz najtańszy warsztat.";
        tutorial_83 = "Możesz kupić bilety w sklepie lub zaczekać do jutra, aby otrzymać darmowe bilety.";
        tutorial_90 = "Tutaj zakupisz bilety potrzebne do udziału w aukcjach.";
        tutorial_100 = "Życzymy miłej zabawy!";
        // tutorial_name1 and tutorial_name2 leave room for a name between them, as in the English
        // text.
        tutorial_name1 = "Witaj ";
        tutorial_name2 = " w grze Car Trader!\nNa początek udzielimy Ci kilku porad.";
        tutorial_name3 = ". Zaczynajmy!";

        // soldFor is framed by spaces so a car name and a price can stand on either side.
        soldFor = " sprzedany za ";
        ticketsBought = "Bilety zostały zakupione.";
        emptyParking = "Parking jest pusty.";
        checkInternetConnection = "Sprawdź połączenie z Internetem i spróbuj ponownie.";
        dailyMessagePart1 = "Witaj ponownie!\nOtrzymujesz ";
        dailyMessagePart2 = " biletów, ";
        dailyMessagePart3 = "$, a dzisiejszym trendem jest ";
        boughtTicketsPart1 = "Zakupiono: ";
        boughtTicketsPart2 = " biletów aukcyjnych";
        name = "Imię: ";
        nextAuction = "Następna aukcja:";
        noAuctions = "Brak nowych aukcji.";
        repairConfirm = "Czy chcesz naprawić auto w \"";
        errorNameTooLong = "Twoje imię jest zbyt długie. Maksymalnie 11 znaków.";
        errorNameEmpty = "Imię nie może byc puste.";
        errorNameTooShort = "Twoje imie jest zbyt krótkie. Minimalnie 5 znaków.";

        // Damage labels in the same order as the English ones, from no damage to interior.
        none = "Brak";
        frontEnd = "Przód";
        backEnd = "Tył";
        roof = "Dach";
        side = "Bok";
        interior = "Wnętrze";
    }
}
