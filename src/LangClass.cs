/*
 * Stores all player-facing text in two languages and picks one at run time. Menu strings sit in
 * three-slot arrays: a key in slot 0, then one slot per language. They are read through
 * pobierzTekst. Level data sit in 2×4 tables, with one row per language and one column per kind of
 * text. These tables are gathered in POZIOMY and read through pobierzTekstyPoziomu. Both paths ask
 * pobierzJezyk for the language on every call, so a changed "lang" preference applies to the next
 * lookup without reloading anything.
 */
using UnityEngine;

public class LangClass
{
    /// <summary>
    /// These are the column indices into each level table and also the positions in the array
    /// pobierzTekstyPoziomu returns. Both use the same order, 0 to 3, so LevelScript can index that
    /// result with these same constants.
    /// </summary>
    public static int HASLO = 0;
    public static int HASLO_DO_ZGADNIECIA = 1;
    public static int TEKST_POCZATKOWY = 2;
    public static int TEKST_KONCOWY = 3;
   
    /// <summary>
    /// Language codes returned by pobierzJezyk. They are also the slot indices in the three-slot
    /// menu arrays, where slot 0 is the key. Level tables have no key row, so they are indexed by
    /// the code minus 1.
    /// </summary>
    public static int POLSKI = 1;
    public static int ANGIELSKI = 2;
    /// <summary>
    /// Expects a 1-based level number: level 1 reads POZIOMY[0] and level 35 reads POZIOMY[34].
    /// Zero or anything above 35 throws IndexOutOfRangeException. With the English code 2, level 3
    /// returns "2+2*2", "6", then the English column-2 and column-3 texts, in that order.
    /// </summary>
    public static string[] pobierzTekstyPoziomu(int numerPoziomu)
    {
        // POZIOMY holds its entries as object, so each must be cast back to string[,]. Every entry
        // is one of the rectangular P tables, so the cast succeeds.
        string[,] tekstyLVL = (string[,])POZIOMY[numerPoziomu-1];
       
        // Turns the language code 1 or 2 into row 0 or 1. A stored "lang" value outside 1..2 makes
        // the indexing below throw.
        int jezyk = pobierzJezyk() - 1;
       
        // Copies the four cells into a new array, so changing the returned array leaves the shared
        // table untouched.
        return new string[] { tekstyLVL[jezyk, LangClass.HASLO], tekstyLVL[jezyk, LangClass.HASLO_DO_ZGADNIECIA], tekstyLVL[jezyk, LangClass.TEKST_POCZATKOWY], tekstyLVL[jezyk, LangClass.TEKST_KONCOWY] };
    }
    #region MENU
    /// <summary>
    /// pobierzTekst reads slot 1 for Polish and slot 2 for English. Slot 0 only holds the key
    /// string.
    /// </summary>
    public static string[] MENU_Graj = { "MENU_Graj", "GRAJ", "PLAY" };
    public static string[] MENU_Pomoc = { "MENU_Pomoc", "POMOC", "HELP" };
    public static string[] MENU_Opcje = { "MENU_Opcje", "OPCJE", "OPTIONS" };
    public static string[] MENU_Ocen = { "MENU_Ocen", "OCEŃ", "RATE" };
    public static string[] MENU_Jezyk = { "MENU_Jezyk", "JĘZYK", "LANGUAGE" };
    public static string[] MENU_Dzwiek= {"MENU_Dzwiek", "DŹWIĘK", "SOUND" };
    public static string[] MENU_SKLEP= {"MENU_SKLEP", "SKLEP", "SHOP" };
    public static string[] MENU_KUP= {"MENU_KUP", "Kup", "Buy" };
    public static string[] MENU_KUP_ZAKUPIONE= {"MENU_KUP", "Kupione", "Bought" };
    public static string[] MENU_OPIS= {"MENU_OPIS", "Zakup pełną wersję, by wesprzeć developerów.", "Buy full version to support developers." };
    public static string[] MENU_OPIS_ZAKUPINE = {"MENU_OPIS", "Posiadasz już pełną wersję aplikacji. Dziękujemy!", "You already have the full version of the app. Thank you!" };
    /// <summary>
    /// The same story appears in P1's Polish and English column 2, where a hint line is added at
    /// the end. Editing this text does not update that copy, or the reverse.
    /// </summary>
    public static string[] MENU_PomocTekst = { "MENU_PomocTekst", "Nazywasz się Howard Philips i jesteś policjantem. Włamałeś się do domu Thomasa Adamsa, głównego podejrzanego o podwójne zabójstwo - swojej własnej córki i okolicznego gangstera Kowalskiego. Musiałeś to zrobić, ponieważ nie dostałeś nakazu przeszukania, a wiesz, że dane z tego komputera pozwolą Ci rozwiązać zagadkę.\n\nTylko... czy znasz hasła?", "Your name is Howard Phillips and you're a cop. You've broke into Thomas Adams' house. He's main suspect in a double murder - of his own daughter and local gangster Kowalski. You had to do this because you don't have a warrant to search. And you know that data from this computer are very useful.\n\nThey will help you to solve a mystery. But... do you know passwords?" };
    #endregion
    /// <summary>
    /// Collects ten of the menu arrays as object. C# runs static field initializers in textual
    /// order, so this line must stay below the arrays it lists; placed above them, it would capture
    /// null references. MENU_KUP_ZAKUPIONE and MENU_OPIS_ZAKUPINE are not included.
    /// </summary>
    public static object[] MENU = { MENU_Graj, MENU_Pomoc, MENU_Opcje, MENU_Ocen, MENU_Jezyk ,MENU_Dzwiek, MENU_PomocTekst, MENU_SKLEP, MENU_KUP, MENU_OPIS};

    #region Poziomozacja
    #region POZIOM 1
        /// <summary>
        /// Level 1. Row 0 is Polish and row 1 English, and the columns run HASLO,
        /// HASLO_DO_ZGADNIECIA, TEKST_POCZATKOWY, TEKST_KONCOWY. Column 2 is not empty here, so
        /// LevelScript puts a blank line between the level title and this text.
        /// </summary>
        public static string[,] P1 = { { "POLICJA", "POLICJA", "Nazywasz się Howard Philips i jesteś policjantem. Włamałeś się do domu Thomasa Adamsa, głównego podejrzanego o podwójne zabójstwo - swojej własnej córki i okolicznego gangstera Kowalskiego. Musiałeś to zrobić, ponieważ nie dostałeś nakazu przeszukania, a wiesz, że dane z tego komputera pozwolą Ci rozwiązać zagadkę.\nTylko... czy znasz hasła?\nPodpowiedź: Twoim zadaniem jest odnalezienie haseł i kodów, które zostały ukryte w ciągu znaków."
                                                  , "BRAK DANYCH - Dobrze, że jednak nikt z chłopaków nie sypie...Chociaż kto wie?" },
                                    { "POLICE", "POLICE",    "Your name is Howard Phillips and you're a cop. You've broke into Thomas Adams' house. He's main suspect in a double murder - of his own daughter and local gangster Kowalski. You had to do this because you don't have a warrant to search. And you know that data from this computer are very useful.\nThey will help you to solve a mystery. But... do you know passwords?\nHint: You need to find a code. It's hidden in character string.",
                                                  "NO DATA - So nobody's the fuckin' snooper... But who knows..." }};
       
    #endregion

    #region POZIOM 2
        /// <summary>
        /// Level 2 has an empty column 2, so the "textIN" value LevelScript stores is just the
        /// level title, with no blank line after it.
        /// </summary>
        public static string[,] P2 = { { "SĘDZIA","SĘDZIA", "", "Robert Dulon - +15555550123    - Coś mi to nazwisko mówi…  Czy to nie jest czasem sędzia stanowy? To chyba dlatego nie dostałem zezwolenia na przeszukanie!" },
                                    { "JUDGE","JUDGE", "", "Robert Dulon - +15555550123 - I know that name... Isn't he the state judge? I think that's why I haven't managed to get permission to search that house!" }};
    #endregion
    #region POZIOM 3
        /// <summary>
        /// Level 3's first two columns differ, "2+2*2" against "6". So the "haslo" and
        /// "haslo_do_odgadnieca" preferences written by LevelScript hold different strings.
        /// </summary>
        public static string[,] P3 = { { "2+2*2","6","BRAK DOSTĘPU\n\nPodpowiedź: Pamiętaj, że nie zawsze to co widzisz, jest rozwiązaniem.", "Przyznano dostęp do folderu." },
                                    { "2+2*2","6","NO ACCESS\n\nHint: But remember: not everything you see is the answer.", "Access to this folder has been granted." }};
    #endregion
    #region POZIOM 4
        /// <summary>
        /// The first two columns differ in length here, 9 characters against 4, and the rows differ
        /// only in column 3.
        /// </summary>
        public static string[,] P4 = { { "BANKXBANK","BANK", "", "XXX PRZELEW XXXXXXXXXXXXXXXXXXXXXXXXXXXX \nXXX NR KONTA: 08 2000 1456 2415 9084 1546  \nXXX ODBIORCA: J. KOWALSKI  \nXXX KWOTA: 650 000 USD" },
                                    { "BANKXBANK","BANK", "", "XXX BANK TRANSFER XXXXXXXXXXXXXXXXXXXXXXXXXXXX \nXXX BANK ACCOUNT NUMBER: 08 2000 1456 2415 9084 1546 \nXXX PAYEE: J. KOWALSKI \nXXX AMOUNT: 650 000 USD" }};
    #endregion
    #region POZIOM 5
        public static string[,] P5 = { { "HARACZ","HARACZ", "", "Podobno gang Kowalskiego ściąga haracz z domów publicznych.  Ciekawe, czy córka Thomasa Adamsa była w jakiś sposób powiązana z tymi burdelami... Muszę to sprawdzić. " },
                                    { "TRIBUTE","TRIBUTE", "", "Looks like Kowalski's gang collects protection money. Every house of prostituion has to pay tribute. Maybe Adams' daughter was interlinked with those whorehouses. I need to check this out." }};
    #endregion
    #region POZIOM 6
        /// <summary>
        /// Column 0 joins three words with '^' while column 1 is one lower-case word. Column 3 is
        /// empty in both rows, so "textOUT" is stored as an empty string.
        /// </summary>
        public static string[,] P6 = { { "SZNUR^DRZEWO^SZYJA","samobójstwo","Co tak naprawdę łączy te hasła?", ""},
                                     { "STRING^TREE^NECK","suicide","What have these words in common?",""}};
    #endregion
    #region POZIOM 7
        public static string[,] P7 = { { "PRZEMYT", "PRZEMYT", "", "- Z raportów, które właśnie się drukują, wynika, że Thomas Adams pośredniczył w przemycie narkotyków. Ciekawe, w jaki sposób łączy go to z Kowalskim." },
                                    { "SMUGGLE", "SMUGGLE", "", "According to reports, which are printing now, Thomas Adams was involved in drug smuggling. It could connected him with Kowalski somehow." }};
    #endregion
    #region POZIOM 8
        public static string[,] P8 = { { "PIENIĄDZE","PIENIĄDZE", "", "XXX PRZELEW XXXXXXXXXXXXXXXXXXXXXXXXXXXX  \nXXX NR KONTA: 08 3000 1444 7264 17436 1146 \n XXX ODBIORCA: T. ADAMS  \nXXX KWOTA: 250 000 USD" },
                                    { "MONEY", "MONEY", "", "XXX BANK TRANSFER XXXXXXXXXXXXXXXXXXXXXXXXXXXX \nXXX BANK ACCOUNT NUMBER: 08 3000 1444 7264 17436 1146 \nXXX PAYEE: T. ADAMS \nXXX AMOUNT: 250 000 USD" }};
    #endregion
    #region POZIOM 9
        /// <summary>
        /// Column 0 is a space-separated number sequence and column 1 a single number. The rows
        /// differ only in column 2.
        /// </summary>
        public static string[,] P9 = { { "2 4 8 16 64", "32", "Chyba czegoś w tym kodzie brakuje...", ""},
                                    { "2 4 8 16 64", "32", "Something is missing in this code...", ""}};
    #endregion
    #region POZIOM 10
        public static string[,] P10 = { { "MORDERSTWO","MORDERSTWO", "", "UBOA 1523/1992 03.01.1992  \n- Zamordowana prostytutka \n-  UBOA 1601/1992 11.02.1992   \n- Wojny gangów \n-  UBOA 1652/1992 27.02.1992  \n- Handlarz – samobójstwo w garażu \n-  UBOA 1714/1992 09.05.1992  \n- Gwałt na nieletniej -" },
                                    { "MURDER","MURDER", "", "UBOA 1523/1992 03.01.1992 \n- Killed prostitute \n- UBOA 1601/1992 11.02.1992 \n- Gang wars \n- UBOA 1652/1992 27.02.1992 \n- Dealer – suicide in the garage \n- UBOA 1714/1992 09.05.1992 \n- Raped minor -" }};
    #endregion
    #region POZIOM 11
        public static string[,] P11 = { { "ELIZABETH","ELIZABETH" ,"Jak ona miała na imię...", "Muszę zapamiętać to imię... To chyba przyjaciółka."},
                                    { "ELIZABETH","ELIZABETH", "What was her name...", "I need to remember this name. She's probably a friend."}};
    #endregion
    #region POZIOM 12
        public static string[,] P12 = { { "GWAŁT","GWAŁT", "", "UBOA 1572/1992 20.01.1992  W Hancock Park zgwałcono i brutalnie  zamordowano 16-letnią dziewczynę."},
                                    { "RAPE","RAPE", "", "UBOA 1572/1992 20.01.1992 16-year-old girl has been raped and killed in Hancock Park."}};
    #endregion
    #region POZIOM 13
        public static string[,] P13 = {{ "MIEJSCE ZBRODNI","MIEJSCE ZBRODNI", "", "Oprócz broni znaleziono także odciski  palców - nie wiadomo, do kogo należą. Sprawca nienotowany. Ciało odnalazł przypadkowy przechodzień."} ,
                                    { "CRIME SCENE","CRIME SCENE", "", "They found guns and finger prints. It is not known who they belong to. The perpetrator has a clean record. Her body was found by a random passer-by."}};

    #endregion
    #region POZIOM 14
        /// <summary>
        /// Level 14, like levels 30 and 32, has identical rows in both languages. For these levels
        /// the language setting only changes the title prefix taken from Poziom.
        /// </summary>
        public static string[,] P14 = { { "3,14159265358", "PI", "", ""},
                                      { "3,14159265358", "PI", "", ""}};
    #endregion
    #region POZIOM 15
        public static string[,] P15 = { {  "BROŃ","BROŃ" , "", "Na miejscu zbrodni znaleziono Glock 9 mm. Oddano 3 strzały w stronę ofiary."},
	                                  {  "WEAPON","WEAPON","", "Glock 9 mm was found at the crime scene. 3 shots fired at the victim."}};
    #endregion
    #region POZIOM 16
        public static string[,] P16 = { {  "NARKOTYKI","NARKOTYKI" , "", "Poza bronią znaleziono heroinę i  metamfetaminę. Ofiara zażywała narkotyki razem z oprawcami - prawdopodobnie z własnej  woli."},
                                    {  "DRUGS","DRUGS","", "They found heroin and crystal meth, too. Both victim and murderers were on drugs."}};
    #endregion
    #region POZIOM 17
        /// <summary>
        /// The Polish row's column 1 is lower case and the English row's is upper case, so the
        /// stored "haslo_do_odgadnieca" value depends on the language.
        /// </summary>
        public static string[,] P17 = { { "przyjaciółka","elizabeth","Muszę chyba sobie coś przypomnieć...",""},
                                      { "friend","ELIZABETH","I need to recall something...",""}};
    #endregion
    #region POZIOM 18
        public static string[,] P18 = { { "ZDJĘCIA","ZDJĘCIA", "", "Zdjęcia z kamery przemysłowej pokazują  3 postacie: - kobietę (prawdopodobnie ofiara) i dwóch mężczyzn (główni podejrzani)."},
                                    { "PHOTOS","PHOTOS", "", "There are 3 people in the pictures from security camera: a woman (probably a victim) and two men - suspects."}};
    #endregion
    #region POZIOM 19
        public static string[,] P19 = { { "KAUCJA","KAUCJA", "", "XXX PRZELEW XXXXXXXXXXXXXXXXXXXXXXXXXXXX  \nXXX NR KONTA: 08 3000 9794 1111 2447 1146  \nXXX NADAWCA: J. KOWALSKI \nXXX ODBIORCA: SĄD OKRĘGOWY W CHICAGO  \nXXX KWOTA: 2 000 USD \nXXX TYTUŁ: KAUCJA " },
                                    { "BAIL","BAIL", "", "XXX BANK TRANSFER XXXXXXXXXXXXXXXXXXXXXXXXXXXX \nXXX BANK ACCOUNT NUMBER: 08 3000 9794 1111 2447 1146 \nXXX PAYER: J. KOWALSKI \nXXX PAYEE: COURT AT CHICAGO \nXXX AMOUNT: 2000 USD \nXXX TITTLE: BAIL" }};
    #endregion
    #region POZIOM 20
        public static string[,] P20 = { { "ZWŁOKI","ZWŁOKI", "" ,  "UBOA 1950/1992 06.06.1992  - Zwłoki mężczyzny - Mężczyzna około 40 lat, ciało znaleziono nieopodal miejsca zamieszkania. Dwa dni wcześniej mężczyzna przebywał w areszcie. Wpłacono kaucję."},
                                      { "CORPSE","CORPSE", "" ,"UBOA 1950/1992 06.06.1992 Male corpse. Male, about 40 years old, corpse was found around his place of residence. He spent 2 days in custody before. Bail was posted."}};
    #endregion
    #region POZIOM 21
        public static string[,] P21 = { { "NaOH","NaOH", "To chyba jakiś wzór chemiczny?", "Chyba te zwłoki miały być rozpuszczone w łogu sodowym... sprawca najwidoczniej uciekł."},
                                      { "NaOH","NaOH", "Isn't it any chemical formula?", " Corpse was supposed to dissolve in sodium hydroxid."}};
    #endregion
    #region POZIOM 22
        /// <summary>
        /// Column 0 mixes upper and lower case while column 1 is upper case. The same pattern
        /// appears in P24's English row, P25's Polish row and P26. P25's English row is the
        /// reverse, with the lower-case form in column 1.
        /// </summary>
        public static string[,] P22 = { { "zagInięciE","ZAGINIĘCIE", "", "Mężczyzna, 27 lat, biały, bezrobotny, zgłoszono zaginięcie."},
                                    { "missinG","MISSING", "", "Male, 27 years old, white, unemployed, he was reported missing."}};
    #endregion
    #region POZIOM 23
        public static string[,] P23 = { { "KRADZIEŻ","KRADZIEŻ","", "Skradziono samochód. Ford Mustang, 1992 rocznik, biały, tablice rejestracyjne: 95687 H"},
                                    { "THEFT","THEFT", "", "Stolen car. Ford Mustang, 1992, white, licence plate: 95687 H"}};
    #endregion
    #region POZIOM 24
        public static string[,] P24 = { { "PŁATOŚĆ KARTĄ","PŁATNOŚĆ KARTĄ", "", "Zaginiony wykonał kilka transakcji, głównie na paliwo."},
                                    { "C@rD pAYmenT","CARD PAYMENT", "", "Lost made several transactions, mainly on fuel."}};
    #endregion
    #region POZIOM 25
        public static string[,] P25 = { { "samochód","SAMOCHÓD", "", "Samochód odnaleziono trzy tygodnie po  zgłoszeniu kradzieży."},
                                    { "VeHiClE","vehicle", "", "The car was found three weeks after reporting the theft."}};
    #endregion
    #region POZIOM 26
        public static string[,] P26 = { { "pOszukiwaniA","POSZUKIWANIA", "", "Poszukiwania 27-latka, który zamordował córkę Thomasa  Adamsa. Na granicy z Meksykiem. Zaginięcie  - sprawa umorzona poszukiwania nie przyniosły rezultatu."},
                                    { "seaRchIng","SEARCHING", "", "They are looking for a 27-year-old, who killed Adams' daughter. At the mexican border. The missing - the case was dismissed because there were no results."}};
    #endregion
    #region POZIOM 27
        public static string[,] P27 = { { "Mksk","Meksyk","Gdzie ten skubaniec uciekł?", ""},
                                     { "Mexc","Mexico","Where did this motherfucker escape?",""}};
    #endregion
    #region POZIOM 28
        public static string[,] P28 = { { "POKÓJ^RECEPCJA^KLUCZE","HOTEL", "", ""},
	                                  { "ROOM^LOBBY^KEYS","HOTEL", "", ""}};
    #endregion
    #region POZIOM 29
        /// <summary>
        /// Column 0 holds two '$'-padded parts joined by '^', and is the same in both languages.
        /// Only the column-2 prompt is translated.
        /// </summary>
        public static string[,] P29 = { { "$$$$X:30.442857$$$$^$$$$Y:-107.915382$$$$","DUBLAN","Muszę znaleźć hotel, w którym przebywał ten skurwiel.", ""},
                                     { "$$$$X:30.442857$$$$^$$$$Y:-107.915382$$$$","DUBLAN","I need to find a hotel where this motherfucker stayed.",""}};
    #endregion
    #region POZIOM 30
        public static string[,] P30 = { { "2 3 7 11 13 17","5", "", ""},
                                     { "2 3 7 11 13 17","5", "", ""}};
    #endregion
    #region POZIOM 31
        public static string[,] P31 = { { "wkakryjów","kryjówka", "", ""},
                                      { "outhide","hideout", "", ""}};
    #endregion
    #region POZIOM 32
        public static string[,] P32 = { { "2 3 5 13 21 34","8", "", ""},
                                      { "2 3 5 13 21 34","8", "", ""}};
    #endregion
    #region POZIOM 33
        public static string[,] P33 = { { "areszt","areszt",  "" ,  "Meksykańska policja chyba go przymknęła za przekroczenie prędkości."},
                                      { "arrest","arrest",  "" , "I guess mexican police arrested him for speeding."}};
    #endregion
    #region POZIOM 34
        /// <summary>
        /// Level 34's columns 0 and 1 match across languages. Only the column-2 prompt differs.
        /// </summary>
        public static string[,] P34 = { { "10101","21",  "Jak to zdekodować?" ,""},
                                      { "10101","21",  "How to decode it?" ,""}};
    #endregion
    #region POZIOM 35
        /// <summary>
        /// Level 35 is the last table. pobierzTekstyPoziomu reaches tables only through POZIOMY, so
        /// a new level needs both its own table and an entry appended there.
        /// </summary>
        public static string[,] P35 = { { "limes życie->?","śmierć",  "" , "Właśnie ktoś wszedł do pokoju. Padł strzał."},
                                      { "limes life->?","death", "","Someone has just entered the room. The shot was fired."}};





        #endregion
      #endregion

    /// <summary>
    /// Position n-1 holds level n's table. As with MENU, this line must stay below P1 to P35
    /// because static initializers run top to bottom. Levels 11 to 35 are the ones
    /// LevelScript.checkPlayerCanPlayInThisLevel gates behind the "full_version" preference.
    /// </summary>
    public static object[] POZIOMY = { P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15, P16, P17, P18, P19, P20, P21, P22, P23, P24, P25, P26, P27, P28, P29, P30, P31, P32, P33, P34, P35 };

    /// <summary>
    /// Level title prefix, indexed by language code like the menu arrays, with slot 0 left empty.
    /// LevelScript adds the number and a colon, giving "Level 7:" in English.
    /// </summary>
    public static string[] Poziom = {"", "Poziom ","Level "};

    /// <summary>
    /// Uses the language code directly as the slot index, 1 for Polish and 2 for English. That is
    /// why every menu array keeps a filler entry in slot 0.
    /// </summary>
    public static string pobierzTekst(string[] nazwa)
     {
        return nazwa[pobierzJezyk() ];
     }

    /// <summary>
    /// Reads the language on every call instead of caching it. A saved "lang" preference always
    /// wins. Without one, the SystemLanguage enum name is compared with "Polish", and any other
    /// system language gives ANGIELSKI (2).
    /// </summary>
    public static int pobierzJezyk()
        {
            if (PlayerPrefs.HasKey("lang")) return PlayerPrefs.GetInt("lang");

            if (Application.systemLanguage.ToString()== "Polish") return POLSKI;
            else return  ANGIELSKI;
        }
}
