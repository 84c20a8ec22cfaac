/*
 * Holds the state of a single in-game office screen and resolves its yes/no event questions. Most
 * layout rectangles, textures and the question texts are static, so every instance shares them. An
 * event is posed by SetQuestionMessage, which stores the language-matched texts and the event id.
 * Later Accepted or Declined switches on that id to charge or pay money, add citizens, change
 * happiness and show an info box. Both then grant experience scaled by Main.Level and Main.Speed.
 * Show opens the screen, resets its menu state and sets the Accept/Decline labels for the current
 * language.
 */
using System;
using System.Threading;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace CityWithDifficulty.Buildings
{
    /// <summary>
    /// Is a GameComponent, but its Initialize and Update only call the base, so its work happens
    /// through direct calls to its public methods.
    /// </summary>
    public class Urad : GameComponent
    {
        /// <summary>
        /// The question's body, head and button texts are static, so the question currently posed
        /// is shared by every Urad instance, not held per instance.
        /// </summary>
        public static string MessageText = "";
        /// <summary>
        /// Show resets ShowUpgrade to 0 each time the screen opens.
        /// </summary>
        public static int ShowUpgrade;
        public static int SelectedItem;

       //Tlacidla
        public static Rectangle Info = new Rectangle(289, 139, 99, 87);
        public static Rectangle Mail = new Rectangle(289, 236, 99, 87);
        public static Rectangle Upgrade = new Rectangle(289, 332, 99, 87);
        public static Rectangle MiniHry = new Rectangle(289, 431, 99, 87);


        /// <summary>
        /// Fixed rectangles for the Yes and No buttons of the question dialog; like the other
        /// rectangles here they are static and never change in this code.
        /// </summary>
        public static Rectangle Yes = new Rectangle(447, 453, 164, 54);
        public static Rectangle No = new Rectangle(736, 453, 164, 54);

        //Level Pohotovosti
        public static Rectangle LiecebnaRect = new Rectangle(820, 189, 51, 57);
        public static Rectangle HasiciRect = new Rectangle(820, 238, 51, 57);
        public static Rectangle SportRect = new Rectangle(820, 287, 51, 57);
        public static Rectangle OsvetlenieRect = new Rectangle(820, 337, 51, 57);
        public static Rectangle SkolstvoRect = new Rectangle(820, 386, 51, 57);
 
        //Dph + Rychlost
        public static Rectangle DPHRect = new Rectangle(437, 216, 120, 46);
        public static Rectangle RychlostRect = new Rectangle(437, 268, 219, 46);

        /// <summary>
        /// These two rectangles share the right-hand column with the level rectangles above, just
        /// further right.
        /// </summary>
        public static Rectangle DPHInfo = new Rectangle(883, 200, 54, 46);
        public static Rectangle RychlostInfo = new Rectangle(883, 254, 54, 46);

        //Kola  + karoseria
        public static Rectangle KosRect = new Rectangle(803, 158, 126, 172);
        public static Rectangle RKoleso = new Rectangle(801, 452, 60, 58);
        public static Rectangle LKoleso = new Rectangle(468, 451, 60, 58);
        public static Rectangle Karoseria = new Rectangle(420, 267, 500, 300);


        public static Rectangle ArrowRight = new Rectangle(1038, 465, 40, 37);
        public static Rectangle ArrowLeft = new Rectangle(972, 465, 40, 37);

        /// <summary>
        /// ShowingUrad and ShowingMessage are per instance, unlike the static question texts; Show
        /// sets ShowingUrad and ShowMessage sets ShowingMessage, and this class never clears
        /// either.
        /// </summary>
        public bool ShowingUrad;
        public bool ShowingMessage;
        /// <summary>
        /// Set by SetQuestionMessage and read by Accepted and Declined to choose the outcome, so it
        /// must be set before either of them runs.
        /// </summary>
        public static int MessageID;
        public static string AcceptText;
        public static string DeclineText;
        public static string Head;
        /// <summary>
        /// Show sets this to 1 whenever the screen opens.
        /// </summary>
        public int MenuState;
        public static int DPH;
        public static int Rychlost;

        /// <summary>
        /// Osvetlenie and Skolstvo are instance fields while Hasici, Sport and Liecebna are static;
        /// all five start at level 1.
        /// </summary>
        public int Osvetlenie = 1;
        public int Skolstvo = 1;
        public static int Hasici = 1;
        public static int Sport = 1;
        public static int Liecebna = 1;


        public static Rectangle SelectedItemRect = new Rectangle(964, 243, 126, 172);

        //Textury
        public static Texture2D UradTexture;
        public static Texture2D Plus;
        public static Texture2D Sprava;
        public static Texture2D InfoButton;
        public static Texture2D UpgradeMenu;
        public static Texture2D SanitkaKoleso;
        public static Texture2D Karoseria1;
        public static Texture2D Karoseria2;
        public static Texture2D Karoseria3;
        public static Texture2D Kolesa1;
        public static Texture2D Kolesa2;
        public static Texture2D Kolesa3;
        public static Texture2D Motor1;
        public static Texture2D Motor2;
        public static Texture2D Motor3;
        public static Texture2D SanitkaSideTexture;

        public static Rectangle Motor;

         /// <summary>
         /// Accept and Decline are the labels set by Show, separate from AcceptText and
         /// DeclineText, which SetQuestionMessage sets per question.
         /// </summary>
         public static string Accept;
         public static string Decline;





        /// <summary>
        /// Only forwards the game to GameComponent; all state comes from the field initializers.
        /// </summary>
        public Urad(Game game) : base(game)
        {

        }

        /// <summary>
        /// Picks one of each text pair by Main.Language: value 1 takes Head1, Slovak, Accept1 and
        /// Decline1, value 2 takes Head2, English, Accept2 and Decline2. For any other value the
        /// earlier texts are left in place.
        /// </summary>
        public void SetQuestionMessage(int id, string Head1, string Head2 ,string Slovak,string English, string Accept1, string Accept2 ,string Decline1, string Decline2)
        {
            
            if (Main.Language == 1)
            {
                MessageText = Slovak; Head = Head1; AcceptText = Accept1; DeclineText = Decline1;
                
            }
            else if (Main.Language == 2)
            {
                MessageText = English; Head = Head2; AcceptText = Accept2; DeclineText = Decline2;
            }
            // The id is stored whatever the language, so the next Accepted or Declined call acts
            // on this question even if its texts were not updated.
            MessageID = id;
        }

        /// <summary>
        /// Resolves the current question as accepted. Ids 1 to 7 have cases; any other id skips the
        /// switch and only grants experience. In paid cases a failed money check either re-poses
        /// the same question with a "not enough money" head or, for id 6, does nothing.
        /// </summary>
        public void Accepted()
        {
            switch (MessageID)
            {
                // Needs at least 100000; with that much, adds between 40 and 99 citizens and then
                // deducts the cost.
                case (7):
                 if (Main.Money >= 100000)
                    {
                        // Random.Next has an exclusive upper bound, so Pocet is 40 to 99 and
                        // Next(1, 3) below yields only 1 or 2.
                        int Pocet = new Random().Next(40, 100);
                        for (int i = 0; i < Pocet; i++)
                        {
                            // Each pass creates fresh Random objects; the 2 ms pause spaces the
                            // creation of the second one from the first, which matters where the
                            // default seed comes from the clock. Sex 1 adds a citizen with true, 2
                            // with false.
                            int Mladost = new System.Random().Next(1, 3);
                            Thread.Sleep(2);
                            int Sex = new System.Random().Next(1, 3);
                            switch (Sex)
                            {
                                case (1):
                                    CityWithDifficulty.Systems.Citizens.CitizensList.Add(new CityWithDifficulty.Systems.Citizens.Citizen(true, Mladost, 60));
                                    break;
                                case (2):
                                    CityWithDifficulty.Systems.Citizens.CitizensList.Add(new CityWithDifficulty.Systems.Citizens.Citizen(false, Mladost, 60));
                                    break;
                            }
                        }
                       // The money is deducted only after all citizens are added, and it is also
                       // added to the running total spent.
                       Main.Money -= 100000; Main.TotalSpendedMoney += 100000;
                       // Pocet / 2 is integer division, so 57 new citizens are reported as 28
                       // couples.
                       Main.ShowInfoBox(1, true, "Podpora novomanželov", "Newlyweds support", "Táto akcia prilákala " + Pocet / 2 + " mladých párov na nový život do vášho mesta.", "This move has attracted " + Pocet / 2 + " young couples to a new life in your city.");
               
                    }
                    else
                    {
                        Main.ShowInfoBox(1, true, "Podpora novomanželov", "Newlyweds support", "Nemáš 100000$", "You don't have 100000$");
                    }
                    break;
                // On success it deducts 20000 and raises happiness by 15 with first argument 2;
                // with less money there is no message and no charge.
                case (6):
                if (Main.Money >= 20000)
                    {
                        Main.Money -= 20000; Main.TotalSpendedMoney += 20000;
                        CityWithDifficulty.Systems.Citizens.ModifyHappines(2, 0, 0, 15);
                        Main.ShowInfoBox(1, true, "Dvojjazyčné tabule", "Billingual Signs", "Nové tabule boli umiestnené a život cudzincov vo vašom meste sa zlepšil", "New signs have been placed and foreigners lives in your city has been improved");
                    }
                    break;
                // With 2000 or more the concert is paid; otherwise the same question is posed
                // again with a shortage head, so the player can choose the free band instead.
                case (3):
                    if (Main.Money >= 2000)
                    {
                        Main.ShowInfoBox(2, true, "Koncert", "Music Concert", "Koncert prebehol v poriadku vyzbierané peniaze boli odovzdané  detskému domovu", "The music concert was good.Collected money was given to the Children's Home.");
                        Main.TotalSpendedMoney += 2000;
                        Main.Money -= 2000;
                    }
                    else
                    {
                        // Re-posing keeps id 3, so the next answer runs through this same case or
                        // Declined case 3.
                        Main.Urad.SetQuestionMessage(3, "Nemáš 2000$!", "You don't have 2000$!", "Vo vašom meste sa má konať dobročinný koncert.Vaša stará kapela chce 2000$ za účinkovanie.Ponúkla sa vám aj nová kapela ktorá sa chce zviditelniť.", "There is going to be benefit concert in your City Your old band wants $ 2000  for a concert But you can accept free offer from new band which wants to raise its profile.", "Stará kapela", "Old Band", "Nová kapela", "New Band");
                    }
                    break;
                // Has no money check: it always adds 250000 to money and total received and lowers
                // happiness by 35 with first argument 1.
                case (1):
                    Main.ShowInfoBox(2, true, "Ponuka", "Offer", "O úplatku sa dozvedeli občania vášho mesta a ich spokojnosť klesla", "Citizens of your city found that you've accepted bribe and their happiness was decreased.");
                    Main.Money += 250000;
                    Main.TotalReceivedMoney += 250000;
                    CityWithDifficulty.Systems.Citizens.ModifyHappines(1, 0, 0, -35);
                    break;
                // Needs 20000; it deducts that first and then adds 20 to 39 citizens, each with 1
                // as the second constructor argument.
                case (2):
                    if (Main.Money >= 20000)
                    {
                        Main.ShowInfoBox(2, true, "Výstavba", "Building", "Bytovky potešili trvalo ale aj dočasne fyzicky postihnutých ľudí vo vašom meste", "The music concert was good.Collected money was given to the Children's Home.");
                        Main.Money -= 20000; Main.TotalSpendedMoney += 20000;
                        // Next(20, 40) gives 20 to 39 because the upper bound is exclusive.
                        int Pocet = new Random().Next(20,40);
                        for (int i = 0; i < Pocet; i++)
                        {
                            Thread.Sleep(2);
                            int Sex = new System.Random().Next(1, 3);
                            switch (Sex)
                            {
                                case (1):
                                    CityWithDifficulty.Systems.Citizens.CitizensList.Add(new CityWithDifficulty.Systems.Citizens.Citizen(true, 1, 60));
                                    break;
                                case (2):
                                    CityWithDifficulty.Systems.Citizens.CitizensList.Add(new CityWithDifficulty.Systems.Citizens.Citizen(false, 1, 60));
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Poses id 2 again so that the player can answer once more after the
                        // shortage.
                        Main.Urad.SetQuestionMessage(2, "Nemáš 20000$!", "You don't have 30000$", "Výstavba nových bezbariérových bytoviek vás bude stáť 30000$ ", "Construction of new barrier-free apartment\nhouses will cost you 30000$", "Postaviť", "Build", "Odmietnuť", "Decline");
                    }
                    break;
                // Needs 15000; a random draw of 1 or 2 picks whether citizens move in, and the
                // cost is charged after either outcome.
                case (4):
                    if (Main.Money >= 15000)
                    {
                        // Outcome 1 adds 1 to 19 citizens and raises happiness by 10 with first
                        // argument 3; outcome 2 only shows a message.
                        int Vysledok = new Random().Next(1, 3);
                        switch (Vysledok)
                        {
                            case (1):
                                Main.ShowInfoBox(2, true, "Rómska osada", "Gypsy settlement", "Nové byty sa rómom zapáčili a presťahovali sa do nich.", "Gypsies have moved into new apartments and their happiness was increased.");
                                int Pocet = new Random().Next(1, 20);
                                for (int i = 0; i < Pocet; i++)
                                {
                                    int Mladost = new System.Random().Next(1, 3);
                                    Thread.Sleep(2);
                                    int Sex = new System.Random().Next(1, 3);
                                    switch (Sex)
                                    {
                                        case (1):
                                            CityWithDifficulty.Systems.Citizens.CitizensList.Add(new CityWithDifficulty.Systems.Citizens.Citizen(true, Mladost, 60));
                                            break;
                                        case (2):
                                            CityWithDifficulty.Systems.Citizens.CitizensList.Add(new CityWithDifficulty.Systems.Citizens.Citizen(false, Mladost, 60));
                                            break;
                                    }
                                }

                                 CityWithDifficulty.Systems.Citizens.ModifyHappines(3, 0, 0, 10);
                                break;
                            case (2):
                                Main.ShowInfoBox(2, true, "Rómska osada", "Gypsy settlement", "Rómovia sa nechceli presťahovať do bytov pretože sú ďaleko od mesta.", "Gypsies didn't wanted to move into the apartments because they are too far from the the city.");
                                break;
                        }
                        // Placed after the inner switch, so the 15000 is spent whether or not
                        // anyone moved in.
                        Main.Money -= 15000; Main.TotalSpendedMoney += 15000;
                    }
                    else
                    {
                        Main.Urad.SetQuestionMessage(4, "Nemáš 15000$", "You don't have 15000$", "Prišlo vám veľa sťažností na\nrómsku osadu pri meste.Stavebná\n firma vám ponúkla že postaví pri meste\nunimobunky pre rómov z osady.\nVýstavba vás bude stáť 15000$.", "You've received many complaints to Gypsy settlement which is near to the city.Building company offered you that they will build portable mounted housing units for 15000$", "Áno", "Yes", "Nie", "No");
                    }
                    break;
                // Has no money check or cost; a draw of 1 or 2 chooses between the bad and the
                // good outcome.
                case (5):
                    switch (new System.Random().Next(1, 3))
                    {
                        case(1):
                            int Mrtvi = 0;
                            CityWithDifficulty.Systems.Citizens.ModifyHappines(0, 0, 2, 10);
                            Main.ShowInfoBox(2, true, "Vodka", "Vodka", "Celý štát je v panike kvôli tomu že niekto to prehnal s metanolom vo výrobnej linke", "The whole country is in a panic because someone overdid it with methanol in the production line");
                            CityWithDifficulty.Systems.Citizens.ModifyHappines(0, 0, 2, -20);
                             CityWithDifficulty.Systems.Other.InsertToScrollingText(string.Concat("Počet obetí metanolových vrahov je ", Mrtvi / 6), string.Concat("Count of victims of methanol murders is ", Mrtvi / 6));

                            break;
                        case(2):
                            Main.ShowInfoBox(1, true, "Vodka", "Vodka", "Vaša vodka sa začala predávať na celom svete a stala sa veľmi obľúbenou.\nVaša popularita sa zvýšila", "Your vodka became available around the world and has become very popular.\nYour popularity was increased");
                            CityWithDifficulty.Systems.Citizens.ModifyHappines(0, 0, 2, 20);
                            break;
                    }
                    break;


            }
            // Runs after every case, including failed checks and unmatched ids. The expression is
            // evaluated left to right: with integer Level 5 and Speed 2 it is 40*5 = 200, 200/3 =
            // 66, then 66*2 = 132.
            CityWithDifficulty.Systems.Other.GiveExp((40 * Main.Level / 3) * Main.Speed);

        }

        /// <summary>
        /// Resolves the current question as declined. Only ids 1 to 4 have cases; declining ids 5,
        /// 6 or 7 only grants experience. No branch here changes money.
        /// </summary>
        public void Declined()
        {
            switch (MessageID)
            {
                case (3):
                    // Next(1, 3) gives 1 or 2, so the free band has an even chance of raising or
                    // lowering happiness by 10.
                    switch (new System.Random().Next(1, 3))
                    {
                        case (1):
                            Main.ShowInfoBox(2, true, "Koncert", "Music Concert", "Nová kapela sa obyvateľom vášho mesta páčila a ich spokojnosť sa zvýšila", "The New Band became famous and citizens of your city are happy.");
                            CityWithDifficulty.Systems.Citizens.ModifyHappines(0, 0, 0, 10);
                            break;
                        case (2):
                            Main.ShowInfoBox(2, true, "Koncert", " Music Concert", "Koncert skončil katastrofálne a občania vášho mesta sú nespokojný", "Music Concert was very bad thanks to new band.Citizens Happines of your citizens was decreased.");
                            CityWithDifficulty.Systems.Citizens.ModifyHappines(0, 0, 0, -10);
                            break;
                    }
                    break;
                // Has no random element: declining always raises happiness by 15.
                case (1):
                    Main.ShowInfoBox(2, true, "Ponuka", "Offer", "O úplatku sa dozvedeli občania vášho mesta a sú na vás pyšný.Ich spokojnosť a populácia sa zvýšila.", "Citizens of your city found that you've accepted bribe and their happiness and population were increased.");
                    CityWithDifficulty.Systems.Citizens.ModifyHappines(0, 0, 0, 15);
                    break;
                case (2):
                    switch (new System.Random().Next(1, 3))
                    {
                        case (1):
                            // Outcome 1 lowers happiness by 15 with first argument 1; outcome 2
                            // only shows a message.
                            Main.ShowInfoBox(2, true, "Výstavba", "Building", "O vašom odmietnutí sa dozvedela menšina fyzicky postihnutých ľudí a sú nespokojní.", "The music concert was good.Collected money was given to the Children's Home.");
                            CityWithDifficulty.Systems.Citizens.ModifyHappines(1, 0, 0, -15);
                            break;
                        case (2):
                            Main.ShowInfoBox(2, true, "Výstavba", "Building", "Plán na výstavbu bol zamietnutý.", "The plan for the construction was rejected.");
                            break;
                    }
                    break;
                case (4):
                     switch (new System.Random().Next(1, 3))
                        {
                        case (1):
                            // Outcome 1 lowers happiness by 10 with first argument 3, matching the
                            // group raised in the accepted case; outcome 2 only shows a message.
                            Main.ShowInfoBox(2, true, "Rómska osada", "Gypsy settlement", "Rómom sa nepáči že ste neprijali ponuku na výstavbu unimobuniek", "Gypsies don't like that you haven't accepted an offer to build unimobuniek");
                            CityWithDifficulty.Systems.Citizens.ModifyHappines(3, 0, 0, -10);
                            break;
                        case (2):
                            Main.ShowInfoBox(1, true, "Rómska osada", "Gypsy settlement", "Ponuka na výstavbu bola odmietnutá.", "You've declined the building offer.");
                               break;
                        }                       
                    break;

            }
            // Uses the same experience formula as Accepted, so accepting and declining the same
            // question at the same level and speed give equal experience.
            CityWithDifficulty.Systems.Other.GiveExp((40 * Main.Level / 3) * Main.Speed);
        }

       

        /// <summary>
        /// Only raises the flag; the question texts must already have been set by
        /// SetQuestionMessage.
        /// </summary>
        public void ShowMessage()
        {
            ShowingMessage = true;
        }

        /// <summary>
        /// Opens the office screen at menu state 1 with ShowUpgrade cleared and sets the run and
        /// cancel labels for the language.
        /// </summary>
        public void Show()
        {
            // Sets Main.CanClick to 0 before the screen state changes.
            Main.CanClick = 0;
            MenuState = 1;
            ShowingUrad = true;
            ShowUpgrade = 0;
            if (Main.Language == 1)
            {
                Accept = "Spustiť"; Decline = "Zrušiť";
            }
            // The two language checks are separate ifs; any language other than 1 or 2 keeps the
            // labels from the previous call.
            if (Main.Language == 2)
            {
                Accept = "Run"; Decline = "Cancel";
            }
        }


        public override void Initialize()
        {
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }
    }
}
