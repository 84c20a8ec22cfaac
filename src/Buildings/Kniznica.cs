/*
 * Fills the shared book display on Main. ShowBook chooses the Slovak and English text for a book
 * id and page. OpenBook copies the pair that matches Main.Language into Main's two headings and
 * two texts and sets Main.ShowingBook. ShowBook then records the book and its page count on Main,
 * so page turning can keep the page number in range. Book 1 is the six-page manual, and books 2 to
 * 5 have one page each.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace CityWithDifficulty.Buildings
{
    /// <summary>
    /// Game component for the library building. Initialize and Update only call the base
    /// implementation.
    /// </summary>
    public class Kniznica : Microsoft.Xna.Framework.GameComponent
    {

        public string Stav;
        public static bool Ekologia, Katastrofy, FairTrade;
        public bool Showing;
        public bool Builded;
        public bool CanBuild;


        public Kniznica(Game game)
            : base(game)
        {
        }

        public override void Initialize()
        {

            base.Initialize();
        }
        /// <summary>
        /// id picks the book and page picks the spread within it. maxp is stored as given and is
        /// not checked against the pages that exist, so callers must pass the real count, for
        /// example 6 for the manual.
        /// </summary>
        public void ShowBook(int id,int page,int maxp)
        {
            if(id == 1)
            {

                // Each page passes both headings, Slovak then English, then the first and second
                // texts in the same order. Line breaks are written into the strings with \n rather
                // than computed, so changed wording must be wrapped by hand.
                switch(page)
                {
                    // Manual page 1 explains how to close the book and turn pages, then describes
                    // the game's aim.
                    case 1:
                        OpenBook("Manuál","Manual","Hra","Game",
"Tento stručný manuál vám poradí ako\nsi počínať v tejto strategicky\nzaloženej hre.\nPre zatvorenie manuálu kliknite\nmimo knihu.Pre otvorenie dalšej strany\nkliknite na druhú polovicu knihy.",
"This short manual will teach you how to\nbehave in this strategically-based game.\nTo close this manual click outside\nthe book.If you want to see next or\nprevious page of this manual click on\nthe left or right side of the book.",
"V hre na vás čaká mesto\nktoré je pripravené prijať\n vaše rozhodnutia a nechať si od\n nich rovíjať jeho prosperitu\n a spokojnosť všetkých menšín\n žijúcich vo vašom meste.Je na vás\n ktorú cestu si vyberiete.",
"In this game the city which is ready to\ntake the consequences of decisions which\nyou choose  awaits you.You have to\nchoose between money or keeping\nminorities in your town happy or find the\nbalance in this options.");
                    break;
                    case 2:
                        // The score page says in both languages that the score database is
                        // disabled.
                        OpenBook("Skóre","Score","Menšiny","Minorities",
                            "Pokiaľ je váš počítač pripojený k\n internetu hra porovná vaše skóre s\nnajvyšším a odošle ho do našej\ndatabázy,aby ste videli svoj úspech v\nporovnaní s druhými hráčmi.\n\n\nTechnická poznámka:\n\nZatiaľ je databáza vypnutá.",
                            "If you have computer connected to the\nInternet the game will compare your\nscore with the best scores and send it to\nour database so you can see your\nsucess in compare with other players.\n\n\nTechnical Note:\n\nDisabled for now.",
                                                        "Vo vašom meste žijú prevažne\nmenšiny a každá má iné potreby\na záujmy a je na vás\naby ste im vyhoveli.\nPre viac informácii pozri v manuáli\n''Mestský Úrad''.",
                                                        "There are minorities in your city\nthat have different needes and\ninterests so it's on you to make decisions.\nFor more information check ''City Hall'\nin manual");
                    break;
                    case 3:
                        OpenBook("Mestský úrad","City hall","Minihry","Minigames",
                            "Do úradu vám chodia ponuky a dôležité\ninformácie o udalostiach v meste.\nMôžete tu požiadať o sčítanie\nobyvateľov vášho mesta a celkový\nprieskum o ich spokojnosti a majetku.\nTiež tu môžete investovať do rôznych\nodborov ako sú Školstvo,Polícia\nHasičský zbor,Ekológia.",
                            "In City Hall you can check your new\nmessages about offers andevents in\nyour city.You can request information\n about happines,population and\nproperties of your citizens.You can\nalso invest to upgrade Departments\nothers.",
                            "Minihry sa vám odomykajú stavaním\nbudov.Ich prostredníctvom získavate\npeniaze.Ak ste pripojený k internetu\na náš server je dostupnývaše skóre\n bude porovnané s najlepšími a pripísané\nspolu s vašim menom do rebríčku",
                            "For almost every building\nthat you unlock you will\ngain access to new Minigame.\nYou will gain money equals to your score\n in every minigame you played.\nAlso if you have computer connected to\nthe Internet and our server is avalible\nyour score will be compared with the\nhighest and added to Ladders");
                    break;
                    case 4:
                        OpenBook("Skúsenosti","Experiences","Knižnica","Library",
                            "Skúsenosti získavate za hranie hier\nriešenie prípadov,atď.\nZískavaním skúseností sa vám zvyšuje\nváš level a odomkýnajú nové budovy\na možnosti.",
                            "You will obtain some experiences \nafter various activities.\nWhen you receive enough experiences\nyour level will raise up.\nYou will unlock new buildings and options\nwith level rising.",
                            "V knižnici si môžete prezrieť knihy\nktoré ste získali za postup v hre.",
                           "In library you can read your\nbooks that you received\nfor your game progress.");
                    break;
                    case 5:
                        // This page describes the bucket drag that Fire.Update handles: click the
                        // bucket, then move the cursor onto the burning building.
                        OpenBook("Požiar!", "Fire!", "Počasie", "Weather",
                            "Vo vašom meste sa môže každú chvílu\nvyskytnúť požiar V prípade požiaru sa\nna náhodnom mieste vo vašom meste\nobjaví kýblik s vodou ktorý použijete\nkliknutím naň a následním prejdením\nkurzorom na horiacu budovu",
                            "In your city can fire occur all the time.\nIn case of fire there will appear bucket\nwith water on map. Click on it and move\nthe cursor to a burning building for its\nextinction.",
                            "Začiatok nového mesiaca prináša\nrôznorodé počasie ktoré záleží na\naktuálnom ročnom období.",
                            "Start of a new month brings different\nweather depending on the current season.");
                    break;
                    case 6:
                        // The last manual page passes empty strings for the second heading and
                        // text, so that half of the spread stays blank.
                        OpenBook("Ďakujeme", "Thank You", "","", "Ďakujeme Vám za vyskúšanie našej hry :)", "Thank You for playing our game :)", "", "");
                    break;
                }
            }
            if (id == 2)
            {
                switch (page)
                {
                    case 1:
                        // Book 2 has a single page, so any page other than 1 matches no case.
                        OpenBook("Ekológia","Ecology","Odpad","Garbage",
                            "Ekológia skúma vzťahy medzi organizmami\n a životným prostredím a vzťahy\nmedzi živými organizmami navzájom.\nPoskytuje teoretické a praktické\npoznatky pre\nriešenie problémov životného prostredia.",
                            "Ecology examines the relationships between organisms and the environment and the relationships\nbetween living organisms.Provides\ntheoretical and practical knowledge\nto solve environmental problems.",
                            "Odpad môže byť rozdelený na :\n\n-papier\n-sklo\n-bioodpad\n-priemyselný\n-poľnohospodársky\n-rádioaktívny",
                            "Waste can be classified to :\n\n-paper\n-glass\n-bio waste\n-industrial\n-agricultural\n-radioactive");
                    break;
                }
            }
            if (id == 3)
            {
                switch (page)
                {
                    case 1:
                        // Book 3 has one page and leaves the second half empty.
                        OpenBook("Fair Trade", "Fair Trade", "", "", "Fair Trade zahŕňa pravidlá a podmienky,\n pri splnení ktorých je výrobok či\nsurovina označená logom FairTrade, ktoré\n spotrebiteľovi zaručuje, že pri jej vzniku nedochádzalo k potláčaniu ľudských práv.\n Odkupná cena surovín je nastavená na\nurčitú úroveň a nepodlieha výkyvom trhu.", "Fair trade is an organized social\nmovement that aims to help\nproducers in developing countries to\n make better trading conditions and\n promote sustainability. The movement\nknown as fairtrade indicating the\ncertification advocates the payment\nof a higher price to exporters as well as higher social and environmental standards. ", "", "");
                    break;
                }
            }
            if (id == 4)
            {
                switch (page)
                {
                    case 1:
                        OpenBook("Katastrofy 21. storočia", "Disasters of 21st Century", "", "", "Zemetrasenie na Haiti - 2010\nHurikán Katrina - 2005", "Earthquake in Haiti - 2010\nHurricane Katrina - 2005", "", "");
                    break;
                }
            }
            if (id == 5)
            {
                switch (page)
                {
                    case 1:
                        // In both languages the first and second texts pair line by line: names
                        // with roles, a blank line opposite the music heading, then the tracks.
                        // Both texts must keep the same line count and order.
                        OpenBook("Meno","Name","Funkcia","Function",
                            "Adam Kovac\nMarek Horvath\nLucia Bielik\nHudba (Free lincencia):\nDaniel Stone\nbluewave\nskyrider",
                            "Adam Kovac\nMarek Horvath\nLucia Bielik\nMusic (Free license):\nDaniel Stone\nbluewave\nskyrider",
                            "Programátor\nDizajn\nGrafik\n\nNoc - The Long Goodbye\nMinihry - Base Steps\nMenu,Hra - disOrder",
                            "Programmer\nGraphic Designer\nArtist\n\nNight - The Long Goodbye\nMiniGames - Base Steps\nMenu,Game - disOrder ");
                    break;
                }
            }
            // These lines run even when no case matched. An unknown id or page still changes
            // CurrentBook and MaxBookPage, while the previous text and ShowingBook stay as they
            // were.
            Main.MaxBookPage = maxp;
            Main.CurrentBook = id;
        }
        public void OpenBook(string Head1Slovak,string Head1English,string Head2Slovak,string Head2English,string Slovak1,string English1,string Slovak2,string English2)
        {
            // Language 1 selects the Slovak strings and 2 the English ones. Any other value keeps
            // the previous headings and texts but still sets ShowingBook.
            if (Main.Language == 1)
            {
                Main.BookHead1 = Head1Slovak;
                Main.BookHead2 = Head2Slovak;
                Main.BookText1 = Slovak1;
                Main.BookText2 = Slovak2;
            }
            else if (CityWithDifficulty.Main.Language == 2)
            {
                Main.BookHead1 = Head1English;
                Main.BookHead2 = Head2English;
                Main.BookText1 = English1;
                Main.BookText2 = English2;
            }
            Main.ShowingBook = true;
        }
        /// <summary>
        /// Show only sets this instance's Showing flag. Opening a book goes through ShowBook
        /// instead.
        /// </summary>
        public void Show()
        {
            Showing = true;
        }
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }
    }
}
