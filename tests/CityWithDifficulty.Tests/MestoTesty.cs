/*
 * Tests the city screen through the shared Hra fixture; before each test, Mesto resets the city to
 * a known state. The tests cover building and its error messages, the menus of the Urad, court
 * cases, library books and the TV quiz. Time passing is simulated through Zivot; this covers
 * taxes, weather, news, night and cars. The tests also cover fire and the bucket, leveling up,
 * saving and loading, statistics and music volume keys. Because the game statics outlive each
 * test, most tests put back at the end the upgrade levels, tax and other values they changed.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Xunit;
using CityWithDifficulty.Buildings;
using CityWithDifficulty.Systems;

namespace CityWithDifficulty.Tests
{
    [Collection("Hra")]
    public class MestoTesty
    {
        private readonly Hra hra;

        /// <summary>
        /// A new instance per test means Mesto runs before every test in this class.
        /// </summary>
        public MestoTesty(Hra hra)
        {
            this.hra = hra;
            hra.Mesto();
        }

        [Fact]
        public void Stavanie_UradCestaKniznicaANedostatky()
        {
            // Starting from 90000, the Urad costs 50000, leaving 40000. Then the library is
            // refused until a road exists. The road costs 20000, leaving 20000.
            hra.Run(() => Main.Money = 90000);
            hra.Click(60, 670);
            hra.Click(170, 450);
            hra.Click(530, 525);
            Assert.Equal(2, hra.Get(() => Main.UradStatus));
            Assert.Equal(40000, hra.Get(() => Main.Money));
            Assert.Contains("Urad", hra.Get(() => Main.BuildingsList.ToList()));

            hra.Click(60, 670);
            hra.Click(60, 450);
            hra.Click(530, 525);
            Assert.Equal("Najprv musíte postaviť cestu", hra.Get(() => Main.InfoBoxText));
            hra.Click(630, 435);

            hra.Click(60, 670);
            hra.Click(30, 340);
            hra.Click(550, 445);
            Assert.Equal(2, hra.Get(() => Main.Cesta));
            Assert.Equal(20000, hra.Get(() => Main.Money));

            // With only 5000, the library is refused for lack of 20000 and LibraryStatus stays 1.
            hra.Run(() => Main.Money = 5000);
            hra.Click(60, 670);
            hra.Click(60, 450);
            hra.Click(530, 525);
            Assert.Equal("Nemáš 20000$", hra.Get(() => Main.InfoBoxText));
            Assert.Equal(1, hra.Get(() => Main.LibraryStatus));
        }

        [Fact]
        public void Urad_PrieskumPonukaDphAVylepsenie()
        {
            hra.Run(() => { Main.UradStatus = 2; Main.Money = 30000; });
            hra.Click(690, 220);
            Assert.True(hra.Get(() => Main.Urad.ShowingUrad));
            // Ponuka neprichádza pod otvorenú poštu, príde po zatvorení úradu
            hra.Click(338, 280);
            // Each Zivot call builds a new Life and advances 120 s. While the Urad mail is open,
            // no offer comes. After closing the Urad, the same 120 s brings one.
            Assert.Equal("", hra.Zivot(() => Urad.MessageText, 120));
            hra.Click(1240, 400);
            Assert.NotEqual("", hra.Zivot(() => Urad.MessageText, 120));
            hra.Click(690, 220);
            hra.Click(338, 280);
            // Prečítaná ponuka sa nezodpovie tlačidlom prieskumu v Info
            hra.Click(338, 182);
            // Buying the survey costs 5000, taking 30000 to 25000, and must leave the unanswered
            // offer in place.
            hra.Click(529, 480);
            Assert.Equal(8, hra.Get(() => Main.Urad.MenuState));
            Assert.Equal(25000, hra.Get(() => Main.Money));
            Assert.NotEqual("", hra.Get(() => Urad.MessageText));
            // Stĺpec vozíčkarov (50 %) aj v meste so 140 obyvateľmi
            int[] mensiny = hra.Get(() => new[] { Mensiny.VozickariPopulacia, Mensiny.CudzinciPopulacia, Mensiny.RomoviaPopulacia });
            hra.Run(() => { Mensiny.VozickariPopulacia = 70; Mensiny.CudzinciPopulacia = 40; Mensiny.RomoviaPopulacia = 30; });
            // The value change and the pixel read are separate game-thread actions, so the read
            // happens in the Draw of a frame drawn after the new populations were set.
            Assert.Equal(Color.Red, hra.Bod(467, 300));
            hra.Run(() => { Mensiny.VozickariPopulacia = mensiny[0]; Mensiny.CudzinciPopulacia = mensiny[1]; Mensiny.RomoviaPopulacia = mensiny[2]; });
            // After the two clicks on the right button and the one on the left, MenuState must be
            // 9.
            hra.Click(818, 480);
            hra.Click(818, 480);
            hra.Click(529, 480);
            Assert.Equal(9, hra.Get(() => Main.Urad.MenuState));

            // Answering the offer from the mail view clears MessageText and must give experience.
            hra.Click(338, 280);
            Assert.Equal(2, hra.Get(() => Main.Urad.MenuState));
            hra.Click(529, 480);
            Assert.Equal("", hra.Get(() => Urad.MessageText));
            Assert.True(hra.Get(() => Main.CurrentExp) > 0);
            hra.Run(() => { Main.ShowingBox = false; Main.Money = 30000; });

            // The DPH field takes typed digits. Confirming sets 35 and costs 5000.
            hra.Click(338, 375);
            Assert.Equal(4, hra.Get(() => Main.Urad.MenuState));
            hra.Click(497, 239);
            hra.Pis("35");
            hra.Click(630, 435);
            Assert.Equal(35, hra.Get(() => Urad.DPH));
            Assert.Equal(25000, hra.Get(() => Main.Money));
            hra.Run(() => Main.Money = 30000);

            // The upgrade costs the current level times 10000. For example, at level 1 it costs
            // 10000, leaving 20000, and the level becomes 2.
            int liecebna = hra.Get(() => Urad.Liecebna);
            hra.Click(818, 480);
            Assert.Equal(5, hra.Get(() => Main.Urad.MenuState));
            hra.Click(845, 217);
            hra.Click(550, 445);
            Assert.Equal(liecebna + 1, hra.Get(() => Urad.Liecebna));
            Assert.Equal(30000 - liecebna * 10000, hra.Get(() => Main.Money));
            hra.Run(() => Main.Money = 30000);

            hra.Click(338, 475);
            Assert.Equal(7, hra.Get(() => Main.Urad.MenuState));
            // Selecting item 2 and buying it sets Kos to 2 and costs 20000, leaving 10000. It also
            // swaps the bin texture to Bin2Sized.
            hra.Click(866, 244);
            hra.Click(1058, 483);
            Assert.Equal(2, hra.Get(() => Urad.SelectedItem));
            hra.Click(1027, 329);
            hra.Click(550, 445);
            Assert.Equal(2, hra.Get(() => MiniGames.Skladka.Skladka.Kos));
            Assert.Equal(10000, hra.Get(() => Main.Money));
            Assert.Same(Main.Bin2Sized, hra.Get(() => Main.BinSizedTexture));
            // Puts back Kos, DPH and Liecebna so later tests and the save test start from the
            // default values.
            hra.Run(() => { MiniGames.Skladka.Skladka.Kos = 1; Urad.DPH = 20; Urad.Liecebna = 1; });
        }

        [Fact]
        public void Sud_NovyPripadRozhodnutieAStatistiky()
        {
            hra.Run(() => Main.SudStatus = 2);
            // One 120 s step of Life with the court built must produce a case.
            Assert.NotEqual("", hra.Zivot(() => Sud.CaseText, 120));
            int vyriesene = hra.Get(() => Sud.Solved);
            hra.Click(1090, 200);
            Assert.True(hra.Get(() => Sud.ShowingSud));
            hra.Click(340, 376);
            Assert.True(hra.Get(() => Sud.ShowingPripad));
            // Deciding the case counts it as solved, clears the case text and gives experience.
            // After the box closes, the lower button leaves the case view but keeps the court
            // open.
            hra.Click(529, 480);
            Assert.Equal(vyriesene + 1, hra.Get(() => Sud.Solved));
            Assert.Equal("", hra.Get(() => Sud.CaseText));
            Assert.True(hra.Get(() => Main.CurrentExp) > 0);
            hra.Run(() => Main.ShowingBox = false);
            hra.Click(340, 474);
            Assert.False(hra.Get(() => Sud.ShowingPripad));
            Assert.True(hra.Get(() => Sud.ShowingSud));
        }

        [Fact]
        public void Kniznica_KnihaAutorovAZiskanaKniha()
        {
            // With Ekologia set, the library shelf holds that book. The author book opens with
            // header "Meno". Both books close on a click outside them.
            hra.Run(() => { Main.LibraryStatus = 2; Kniznica.Ekologia = true; });
            hra.Click(450, 510);
            hra.Click(734, 525);
            Assert.True(hra.Get(() => Main.ShowingBook));
            Assert.Equal("Meno", hra.Get(() => Main.BookHead1));
            hra.Click(600, 650);
            Assert.False(hra.Get(() => Main.ShowingBook));
            hra.Click(450, 115);
            Assert.Equal("Ekológia", hra.Get(() => Main.BookHead1));
            hra.Click(1240, 400);
            Assert.False(hra.Get(() => Main.ShowingBook));
        }

        /// <summary>
        /// Centers of the four answer buttons in the order that SpravnaOdpoved counts them, 1 to 4.
        /// </summary>
        private static readonly Point[] Odpovede = { new Point(496, 443), new Point(766, 443), new Point(496, 505), new Point(766, 505) };

        [Fact]
        public void Televizia_KvizSpravnaANespravnaOdpoved()
        {
            hra.Run(() => Main.TVStatus = 2);
            hra.Click(920, 160);
            // Clicking the TV building opens question box 25, and confirming it starts the quiz at
            // question 1.
            Assert.Equal(25, hra.Get(() => Main.QuestionBoxID));
            hra.Click(530, 525);
            Assert.True(hra.Get(() => Televizia.ShowingQuiz));
            Assert.Equal(1, hra.Get(() => Televizia.CisloOtazky));

            Point spravna = Odpovede[hra.Get(() => Televizia.SpravnaOdpoved) - 1];
            hra.Click(spravna.X, spravna.Y);
            Assert.Equal(2, hra.Get(() => Televizia.CisloOtazky));

            int peniaze = hra.Get(() => Main.Money);
            // SpravnaOdpoved % 4 never equals SpravnaOdpoved - 1 for values 1 to 4, so this is
            // always a wrong button. For example, a correct answer of 2 picks index 2, and a
            // correct answer of 4 picks index 0.
            Point zla = Odpovede[hra.Get(() => Televizia.SpravnaOdpoved) % 4];
            hra.Click(zla.X, zla.Y);
            Assert.False(hra.Get(() => Televizia.ShowingQuiz));
            // A wrong answer ends the quiz. The expected result is 2000 more money, a box and
            // experience.
            Assert.Equal(peniaze + 2000, hra.Get(() => Main.Money));
            Assert.True(hra.Get(() => Main.ShowingBox));
            Assert.True(hra.Get(() => Main.CurrentExp) > 0);
        }

        [Fact]
        public void ZivotMesta_MesiacDanePocasieSpravyNocAutaAPopularita()
        {
            // Sets November, DPH 20 and satisfaction 10 for every citizen, and records money and
            // citizen count before time runs.
            int[] pred = hra.Get(() =>
            {
                Main.Month = "Nov"; Urad.DPH = 20; Urad.Rychlost = 50;
                foreach (Citizens.Citizen c in Citizens.CitizensList) { c.Spokojnost = 10; }
                return new[] { Main.Money, Citizens.CitizensList.Count };
            });
            (bool noc, Cars.Car auto) = hra.Zivot(() => (Main.Darkness, Cars.List[Cars.List.Count - 4]), 60 * 3 * 3, 60 * 7);
            Assert.True(noc);
            Assert.Equal("Dec", hra.Get(() => Main.Month));
            // The expected gain is 200 per citizen (count × 20 × 10); for example, 50 citizens add
            // 10000.
            Assert.Equal(pred[0] + pred[1] * 20 * 10, hra.Get(() => Main.Money));
            Assert.True(hra.Get(() => Main.ShowWeather));
            Assert.Equal(2, hra.Get(() => Main.WeatherID));
            Assert.Contains("december", hra.Get(() => Other.ScrollingText));
            Assert.Equal(hra.Get(() => Other.ScrollingText), hra.Get(() => Other.Spravy.Last()));
            Assert.Equal(10, hra.Get(() => Main.Karma));
            Assert.Equal(2, auto.CurrentWay);

            // Clicking the ticker at the top opens the news archive, which begins with the latest
            // message. By now frames have run, so Weather.Type must equal the weather ID 2 set at
            // the month change.
            hra.Click(400, 20);
            Assert.Equal("Archív správ", hra.Get(() => Main.InfoBoxHead));
            Assert.StartsWith(hra.Get(() => Other.ScrollingText), hra.Get(() => Main.InfoBoxText));
            Assert.Equal(2, hra.Get(() => Weather.Type));
            Assert.True(hra.Get(() => auto.Pos.X) > -60);

            // Auto, ktoré dobehne pomalšie v tom istom pruhu, ho zrýchli najviac na svoju rýchlosť
            float[] rychlosti = hra.Get(() =>
            {
                // Both cars are in lane 2 at y 1000. The speed-3 car starts 20 px behind the
                // speed-2 car. Ten Move calls must leave both at speed 3. The cars are removed
                // again so Cars.List is as before.
                Cars.Car pomale = new Cars.Car(new Vector2(600, 1000), 2, 2, 0), rychle = new Cars.Car(new Vector2(580, 1000), 3, 2, 0);
                Cars.List.Add(pomale); Cars.List.Add(rychle);
                for (int i = 0; i < 10; i++) { Cars.Move(); }
                Cars.List.Remove(pomale); Cars.List.Remove(rychle);
                return new[] { pomale.Speed, rychle.Speed };
            });
            Assert.Equal(new[] { 3f, 3f }, rychlosti);
            // Turns weather off and restores satisfaction 60 so later tests see a calm city.
            hra.Run(() => { Main.ShowWeather = false; foreach (Citizens.Citizen c in Citizens.CitizensList) { c.Spokojnost = 60; } });
        }

        [Fact]
        public void Poziar_BudovaHoriAVedroJuUhasi()
        {
            hra.Run(() =>
            {
                Main.UradStatus = 2; Main.LibraryStatus = 2;
                Main.BuildingsList.Add(Main.UradS); Main.BuildingsList.Add(Main.KniznicaS);
                // A zero fire timer starts a fire in a following frame. With both buildings
                // listed, the library must burn and the timer must be reset beyond one minute.
                Life.Fire = TimeSpan.Zero;
            });
            hra.Cakaj(() => Fire.OnFire);
            Assert.Equal("Kniznica", hra.Get(() => Fire.BurningBuilding));
            Assert.True(hra.Get(() => Life.Fire) > TimeSpan.FromMinutes(1));
            // Picks up the bucket at (225, 225); moving over the library at (450, 500) must put
            // the fire out and set Uhasene.
            hra.Click(225, 225);
            Assert.True(hra.Get(() => Fire.BucketPicked));
            hra.Mys(450, 500);
            Assert.False(hra.Get(() => Fire.OnFire));
            Assert.True(hra.Get(() => Fire.Uhasene));

            // Horiacu televíziu uhasí vedro prinesené na jej budovu (TVRectangle 860,100)
            hra.Run(() =>
            {
                Main.TVStatus = 2; Main.BuildingsList.Remove(Main.KniznicaS); Main.BuildingsList.Add(Main.TeleviziaS);
                Fire.BucketPicked = false; Life.Fire = TimeSpan.Zero;
            });
            hra.Cakaj(() => Fire.OnFire);
            Assert.Equal("Televizia", hra.Get(() => Fire.BurningBuilding));
            hra.Click(225, 225);
            hra.Mys(910, 150);
            Assert.False(hra.Get(() => Fire.OnFire));
        }

        [Fact]
        public void Skusenosti_NovyLevelOdomkneSkoluAKnihu()
        {
            hra.Run(() => { Main.CurrentExp = 95; Kniznica.Ekologia = false; });
            // Starting at 95, the 10 points must raise Level to 2. CurrentExp must be back at 0,
            // not at a remainder. The school and the Ekologia book must be unlocked, and a hint
            // must show. The two frames let that follow-up run.
            hra.Run(() => Other.GiveExp(10));
            hra.Snimky(2);
            Assert.Equal(2, hra.Get(() => Main.Level));
            Assert.Equal(0, hra.Get(() => Main.CurrentExp));
            Assert.Equal(1, hra.Get(() => Main.SkolaStatus));
            Assert.True(hra.Get(() => Kniznica.Ekologia));
            Assert.True(hra.Get(() => Main.ShowInfoBloob));
        }

        [Fact]
        public void UlozenieANacitanie_MestoObcaniaAVylepsenia()
        {
            hra.Run(() =>
            {
                // Sets distinct values so that each one can be told apart after loading.
                Main.Money = 123456; Main.Month = "Aug"; Main.Level = 3; Main.CurrentExp = 42; Main.Cesta = 2;
                Main.UradStatus = 2; Main.LibraryStatus = 2; Main.Barak1Status = 2; Main.BaracekStatus = 2; Urad.DPH = 35; Sud.Solved = 2;
                MiniGames.Skladka.Skladka.Kos = 2; MiniGames.Sanitka.Sanitka.KolesaLevel = 3;
                MiniGames.Sanitka.Sanitka.MotorLevel = 2; MiniGames.Sanitka.Sanitka.KaroseriaLevel = 3;
            });
            int obcania = hra.Get(() => Citizens.CitizensList.Count);
            int[] mensiny = hra.Get(() => new[] { Mensiny.VozickariPopulacia, Mensiny.CudzinciPopulacia, Mensiny.RomoviaPopulacia });
            // Saving writes SaveGame/Main.xml relative to the working directory; the box that
            // follows is then closed.
            hra.Click(330, 680);
            Assert.True(File.Exists("SaveGame/Main.xml"));
            hra.Click(630, 435);

            hra.Run(() =>
            {
                // Scrambles the same values and returns to the menu, so the load button must
                // restore all of them from the file.
                Main.Money = 1; Main.Month = "Jan"; Main.Level = 1; Main.Cesta = 1; Main.UradStatus = 0; Main.LibraryStatus = 0;
                Main.Barak1Status = 0; Main.BaracekStatus = 0; Urad.DPH = 20; Sud.Solved = 0;
                MiniGames.Skladka.Skladka.Kos = 1; MiniGames.Sanitka.Sanitka.KolesaLevel = 1;
                MiniGames.Sanitka.Sanitka.MotorLevel = 1; MiniGames.Sanitka.Sanitka.KaroseriaLevel = 1;
                Citizens.CitizensList.Clear(); Mensiny.VozickariPopulacia = 0; Main.BinSizedTexture = Main.Bin1Sized;
                Main.GameState = 0;
            });
            hra.Click(640, 505);
            Assert.Equal(3, hra.Get(() => Main.GameState));
            Assert.Equal(123456, hra.Get(() => Main.Money));
            Assert.Equal("Aug", hra.Get(() => Main.Month));
            Assert.Equal(3, hra.Get(() => Main.Level));
            Assert.Equal(2, hra.Get(() => Main.Cesta));
            Assert.Equal(2, hra.Get(() => Main.UradStatus));
            Assert.Contains("Kniznica", hra.Get(() => Main.BuildingsList.ToList()));
            Assert.Equal(new[] { 2, 0, 2, 35, 2 }, hra.Get(() => new[] { Main.Barak1Status, Main.Barak2Status, Main.BaracekStatus, Urad.DPH, Sud.Solved }));
            Assert.Equal(new[] { 2, 3, 2, 3 }, hra.Get(() => new[] { MiniGames.Skladka.Skladka.Kos, MiniGames.Sanitka.Sanitka.KolesaLevel, MiniGames.Sanitka.Sanitka.MotorLevel, MiniGames.Sanitka.Sanitka.KaroseriaLevel }));
            Assert.Same(Main.Bin2Sized, hra.Get(() => Main.BinSizedTexture));
            // The wheel texture must match KolesaLevel 3 after loading, so textures are rebuilt
            // from the loaded levels.
            Assert.Same(Urad.Kolesa3, hra.Get(() => Urad.SanitkaKoleso));
            Assert.Equal(obcania, hra.Get(() => Citizens.CitizensList.Count));
            Assert.Equal(mensiny, hra.Get(() => new[] { Mensiny.VozickariPopulacia, Mensiny.CudzinciPopulacia, Mensiny.RomoviaPopulacia }));
            // After loading, Drogisti must equal the number of citizens with Zavislost 1.
            Assert.Equal(hra.Get(() => Citizens.CitizensList.Count(c => c.Zavislost == 1)), hra.Get(() => Citizens.Drogisti));

            // With the save folder removed, loading must stay on the menu and show the message
            // that no save exists. The upgrade levels and DPH are then put back.
            Directory.Delete("SaveGame", true);
            hra.Run(() => Main.GameState = 0);
            hra.Click(640, 505);
            Assert.Equal(0, hra.Get(() => Main.GameState));
            Assert.Equal("Neexistuje žiadna uložená hra", hra.Get(() => Main.InfoBoxText));
            hra.Run(() => { MiniGames.Skladka.Skladka.Kos = 1; MiniGames.Sanitka.Sanitka.KolesaLevel = 1; MiniGames.Sanitka.Sanitka.MotorLevel = 1; MiniGames.Sanitka.Sanitka.KaroseriaLevel = 1; Urad.DPH = 20; });
        }

        [Fact]
        public void StatistikyAHlasitostHudby()
        {
            hra.Click(190, 680);
            Assert.Equal("Štatistiky", hra.Get(() => Main.InfoBoxHead));
            // The statistics text must include the total received money.
            Assert.Contains("" + hra.Get(() => Main.TotalReceivedMoney), hra.Get(() => Main.InfoBoxText));
            hra.Click(650, 520);

            hra.Run(() => MediaPlayer.Volume = 1f);
            // Each key waits for CanPress, because a key pressed while it is not 1 would be
            // ignored. Starting at volume 1, "n" lowers it to 0.8 and "m" raises it back to 1,
            // each checked to three decimals.
            hra.Cakaj(() => Main.CanPress == 1);
            hra.Key("n");
            Assert.Equal(0.8f, hra.Get(() => MediaPlayer.Volume), 3);
            hra.Cakaj(() => Main.CanPress == 1);
            hra.Key("m");
            Assert.Equal(1f, hra.Get(() => MediaPlayer.Volume), 3);
        }
    }
}
