/*
 * Drives the city's timed events from one Update call per tick, lowering each countdown by
 * Main.TimeUpdate. Update advances months and pays taxes, switches between night and day music,
 * averages citizen happiness into Main.Karma, scrolls the news line and spawns cars. It also
 * counts down to a fire, and raises court cases and office offers while those buildings are active
 * and idle. SetTimers sets the starting lengths; without it the private countdowns start at zero
 * and fire on the first Update. LevelRewards hands out the current level's unlocks, guarded by
 * ReceivedRewards.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;

namespace CityWithDifficulty.Systems
{
    public class Life
    {
        /// <summary>
        /// Shared countdown to the next fire. Once it reaches zero, Update calls
        /// Buildings.Fire.SetFire on every tick until Fire is raised above zero again, as SetTimers
        /// does.
        /// </summary>
        public static TimeSpan Fire = new TimeSpan(0, 3, 0);
        /// <summary>
        /// Set by LevelRewards, so the current level's rewards are given only while it is false.
        /// </summary>
        public bool ReceivedRewards;

        /// <summary>
        /// Short month names in the form stored in Main.Month. NovyMesiac looks the current one up
        /// here and uses the same index in the long Slovak and English lists.
        /// </summary>
        private static string[] Mesiace = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
        private static string[] MesiaceSK = { "január", "február", "marec", "apríl", "máj", "jún", "júl", "august", "september", "október", "november", "december" };
        private static string[] MesiaceEN = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
        /// <summary>
        /// Countdowns for the month, the next car, the next court case and the next office offer.
        /// </summary>
        private TimeSpan MesiacTimer, AutoTimer, PripadTimer, PonukaTimer;
        private Random rand = new Random();

        public Life()
        {
        }

        public void SetTimers()
        {
            // Month length scales with Main.Speed, so at Speed 2 a month lasts 6 minutes.
            MesiacTimer = new TimeSpan(0, 3 * Main.Speed, 0);
            AutoTimer = new TimeSpan(0, 0, 2);
            PripadTimer = new TimeSpan(0, 1, 0);
            PonukaTimer = new TimeSpan(0, 1, 0);
            Fire = new TimeSpan(0, 3, 0);
            // Starting from day means the first Update that lands in the night third switches the
            // music over.
            Main.Darkness = false;
        }

        public void Update()
        {
            TimeSpan dlzkaMesiaca = new TimeSpan(0, 3 * Main.Speed, 0);
            MesiacTimer -= Main.TimeUpdate;
            if (MesiacTimer <= TimeSpan.Zero)
            {
                NovyMesiac();
                // The refill uses the current Main.Speed, so a speed change takes effect from the
                // next month.
                MesiacTimer = dlzkaMesiaca;
            }

            //Noc: posledná tretina mesiaca
            bool noc = MesiacTimer.TotalSeconds < dlzkaMesiaca.TotalSeconds / 3;
            // Night is the last third of the month: with a 6-minute month it starts when under 2
            // minutes remain. Music changes only when the state flips, so Play runs once per
            // change instead of on every tick.
            if (noc != Main.Darkness)
            {
                Main.Darkness = noc;
                if (noc) { MediaPlayer.Play(Main.NightMusic); }
                else { MediaPlayer.Play(Main.MainMusic); }
            }

            //Popularita: priemerná spokojnosť obyvateľov
            if (Citizens.CitizensList.Count > 0)
            {
                // Integer average of every citizen's Spokojnost, truncated: 50, 60 and 71 give 181
                // / 3 = 60. With no citizens Karma keeps its last value.
                int spokojnost = 0;
                foreach (Citizens.Citizen citizen in Citizens.CitizensList)
                {
                    spokojnost += citizen.Spokojnost;
                }
                Main.Karma = spokojnost / Citizens.CitizensList.Count;
            }

            //Bežiace správy
            Other.ScrollingTextPos.X -= 2;
            // The text moves 2 pixels per tick and restarts at x 1280 once it has gone 20 pixels
            // per character past the left edge, so a 30-character message wraps when X drops below
            // -600.
            if (Other.ScrollingTextPos.X < -20 * Other.ScrollingText.Length)
            {
                Other.ScrollingTextPos.X = 1280;
            }

            //Autá
            AutoTimer -= Main.TimeUpdate;
            if (AutoTimer <= TimeSpan.Zero)
            {
                // Urad.Rychlost of 50 gives cars a speed of 2.
                float rychlost = Buildings.Urad.Rychlost / 25f;
                // Road layout 1 adds one car at each side of the screen; layout 2 adds only the
                // car starting at x -60, with a different last argument.
                if (Main.Cesta == 1)
                {
                    Cars.List.Add(new Cars.Car(new Vector2(-60, 390), rychlost, 2, 0));
                    Cars.List.Add(new Cars.Car(new Vector2(1280, 355), rychlost, 1, 0));
                }
                if (Main.Cesta == 2)
                {
                    Cars.List.Add(new Cars.Car(new Vector2(-60, 390), rychlost, 2, 1204));
                }
                // The next car comes in 3 to 8 seconds, since the upper bound of Next is
                // exclusive.
                AutoTimer = new TimeSpan(0, 0, rand.Next(3, 9));
            }

            //Požiar
            if (Fire > TimeSpan.Zero) { Fire -= Main.TimeUpdate; }
            else { Buildings.Fire.SetFire(); }

            //Súd
            if (Main.SudStatus == 2 && Buildings.Sud.CaseText == "")
            {
                // The court countdown runs only while SudStatus is 2 and no case is open. When it
                // expires it picks case 1 to 4 and then waits 1 or 2 minutes.
                PripadTimer -= Main.TimeUpdate;
                if (PripadTimer <= TimeSpan.Zero)
                {
                    NovyPripad(rand.Next(1, 5));
                    PripadTimer = new TimeSpan(0, rand.Next(1, 3), 0);
                }
            }

            //Úrad
            if (Main.UradStatus == 2 && Buildings.Urad.MessageText == "" && !Main.Urad.ShowingUrad)
            {
                // The office follows the same pattern: status 2, no pending message and the office
                // screen closed, with offers 1 to 7.
                PonukaTimer -= Main.TimeUpdate;
                if (PonukaTimer <= TimeSpan.Zero)
                {
                    NovaPonuka(rand.Next(1, 8));
                    PonukaTimer = new TimeSpan(0, rand.Next(1, 3), 0);
                }
            }
        }

        private void NovyMesiac()
        {
            // Wraps December back to January. An unknown Main.Month gives IndexOf -1 and so also
            // lands on January.
            int m = (Array.IndexOf(Mesiace, Main.Month) + 1) % 12;
            Main.Month = Mesiace[m];

            //Dane
            int prijem = Citizens.CitizensList.Count * Buildings.Urad.DPH * 10;
            // Tax is citizens × DPH × 10, and TVStatus 2 adds a quarter: 40 citizens at DPH 20
            // give 8000$, or 10000$ with the television.
            if (Main.TVStatus == 2) { prijem += prijem / 4; }
            Main.Money += prijem;
            // In the happiness change that follows, each part truncates, so DPH 25 and Rychlost 70
            // give -5 / 5 + 20 / 10 = 1.
            Main.TotalReceivedMoney += prijem;

            //Vyššia DPH obyvateľov hnevá, vyššia rýchlosť teší
            Citizens.ModifyHappines(0, 0, 0, (20 - Buildings.Urad.DPH) / 5 + (Buildings.Urad.Rychlost - 50) / 10);

            //Počasie podľa ročného obdobia
            if (m == 11 || m < 2) { Main.WeatherID = 2; }
            else { Main.WeatherID = 1; }
            // Months 11, 0 and 1 (December to February) set WeatherID 2 and all others set 1.
            Main.ShowWeather = true;

            // The news line uses the full name of the new month in both languages.
            Other.InsertToScrollingText("Začal sa " + MesiaceSK[m] + ". Príjem z daní: " + prijem + "$", "New month: " + MesiaceEN[m] + ". Tax income: " + prijem + "$");
        }

        private void NovyPripad(int id)
        {
            // Ids 1 to 4 each set a bilingual court case with its id, title, text and two answer
            // labels; any other id does nothing.
            switch (id)
            {
                case 1:
                    Buildings.Sud.SetCase(1, "Celebrita", "Celebrity", "Známa celebrita spôsobila opitá dopravnú nehodu. Obhajoba navrhuje podmienečný trest. Súhlasíte s podmienečným trestom?", "A famous celebrity caused a car accident while drunk. The defence proposes a suspended sentence. Do you agree with the suspended sentence?", "Áno", "Yes", "Nie", "No");
                    break;
                case 2:
                    Buildings.Sud.SetCase(2, "Domáce násilie", "Domestic violence", "Miestny politik je obvinený z domáceho násilia. Jeho strana vám ponúka 25000$, ak prípad zastavíte. Potrestáte politika?", "A local politician is accused of domestic violence. His party offers you 25000$ if you stop the case. Will you punish the politician?", "Potrestať", "Punish", "Zastaviť", "Stop");
                    break;
                case 3:
                    Buildings.Sud.SetCase(3, "Znečistenie rieky", "River pollution", "Továreň pri meste vypúšťa odpad do rieky. Majiteľ vám ponúka 50000$, ak prípad odložíte. Prijmete ponuku?", "A factory near the city dumps its waste into the river. The owner offers you 50000$ to drop the case. Will you accept the offer?", "Prijať", "Accept", "Odmietnuť", "Decline");
                    break;
                case 4:
                    Buildings.Sud.SetCase(4, "Pašerácky tunel", "Smuggling tunnel", "Polícia objavila pod mestom tunel, ktorým pašeráci vozia drogy. Dáte tunel zbúrať?", "The police found a tunnel under the city that smugglers use to bring in drugs. Will you have the tunnel pulled down?", "Zbúrať", "Pull down", "Nechať", "Leave it");
                    break;
            }
        }

        private void NovaPonuka(int id)
        {
            // Ids 1 to 7 each open a bilingual two-choice offer at the office and pass the id
            // along; other ids do nothing.
            switch (id)
            {
                case 1:
                    Main.Urad.SetQuestionMessage(1, "Ponuka", "Offer", "Súkromná firma vám ponúka 250000$, ak jej predáte pozemok určený pre nové centrum pre vozíčkarov.", "A private company offers you 250000$ if you sell it the land meant for a new centre for wheelchair users.", "Prijať", "Accept", "Odmietnuť", "Decline");
                    break;
                case 2:
                    Main.Urad.SetQuestionMessage(2, "Výstavba", "Building", "Výstavba nových bezbariérových bytoviek vás bude stáť 20000$.", "Construction of new barrier-free apartment houses will cost you 20000$.", "Postaviť", "Build", "Odmietnuť", "Decline");
                    break;
                case 3:
                    Main.Urad.SetQuestionMessage(3, "Koncert", "Music Concert", "Vo vašom meste sa má konať dobročinný koncert.Vaša stará kapela chce 2000$ za účinkovanie.Ponúkla sa vám aj nová kapela ktorá sa chce zviditelniť.", "There is going to be benefit concert in your City Your old band wants $ 2000  for a concert But you can accept free offer from new band which wants to raise its profile.", "Stará kapela", "Old Band", "Nová kapela", "New Band");
                    break;
                case 4:
                    Main.Urad.SetQuestionMessage(4, "Rómska osada", "Gypsy settlement", "Prišlo vám veľa sťažností na\nrómsku osadu pri meste.Stavebná\n firma vám ponúkla že postaví pri meste\nunimobunky pre rómov z osady.\nVýstavba vás bude stáť 15000$.", "You've received many complaints to Gypsy settlement which is near to the city.Building company offered you that they will build portable mounted housing units for 15000$", "Áno", "Yes", "Nie", "No");
                    break;
                case 5:
                    Main.Urad.SetQuestionMessage(5, "Vodka", "Vodka", "Podnikateľ chce vo vašom meste otvoriť liehovar na výrobu vodky. Povolíte mu to?", "A businessman wants to open a vodka distillery in your city. Will you allow it?", "Povoliť", "Allow", "Zakázať", "Forbid");
                    break;
                case 6:
                    Main.Urad.SetQuestionMessage(6, "Dvojjazyčné tabule", "Billingual Signs", "Cudzinci vo vašom meste žiadajú dvojjazyčné tabule. Ich osadenie bude stáť 20000$.", "Foreigners in your city ask for bilingual signs. Placing them will cost you 20000$.", "Osadiť", "Place", "Odmietnuť", "Decline");
                    break;
                case 7:
                    Main.Urad.SetQuestionMessage(7, "Podpora novomanželov", "Newlyweds support", "Program podpory novomanželov za 100000$ by prilákal do mesta mladé páry.", "A newlyweds support programme for 100000$ would attract young couples to your city.", "Podporiť", "Support", "Odmietnuť", "Decline");
                    break;
            }
        }

        public void LevelRewards()
        {
            if (!ReceivedRewards)
            {
                switch (Main.Level)
                {
                    case 2:
                        // Each level raises its building's status from 0 to 1 only if it is still
                        // 0, so a later stage is kept. Levels 2 to 4 also unlock a library book.
                        if (Main.SkolaStatus == 0) { Main.SkolaStatus = 1; }
                        Buildings.Kniznica.Ekologia = true;
                        Main.ShowBloob("Level 2", "Level 2", "Odomkli ste školu a v knižnici na vás čaká kniha Ekológia.", "You have unlocked the school and the book Ecology waits for you in the library.");
                        break;
                    case 3:
                        if (Main.TVStatus == 0) { Main.TVStatus = 1; }
                        Buildings.Kniznica.FairTrade = true;
                        Main.ShowBloob("Level 3", "Level 3", "Odomkli ste televíziu a v knižnici na vás čaká kniha Fair Trade.", "You have unlocked the television and the book Fair Trade waits for you in the library.");
                        break;
                    case 4:
                        if (Main.NemocnicaStatus == 0) { Main.NemocnicaStatus = 1; }
                        Buildings.Kniznica.Katastrofy = true;
                        Main.ShowBloob("Level 4", "Level 4", "Odomkli ste nemocnicu a v knižnici na vás čaká kniha Katastrofy.", "You have unlocked the hospital and the book Disasters waits for you in the library.");
                        break;
                    case 5:
                        if (Main.SudStatus == 0) { Main.SudStatus = 1; }
                        Main.ShowBloob("Level 5", "Level 5", "Odomkli ste súd.", "You have unlocked the court.");
                        break;
                }
                // Set for every level, including those without a reward, so repeated calls give
                // nothing more while it stays true.
                ReceivedRewards = true;
            }
        }
    }
}
