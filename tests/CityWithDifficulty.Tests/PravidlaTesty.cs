/*
 * Checks individual game rules rather than whole minigames: text wrapping, digit-only input,
 * weather timing, quiz help buttons, ambulance pickups and lives, and office offers. Like the
 * minigame tests, it runs inside the shared `Hra` fixture and works on static game state through
 * `Run` and `Get`. Values it changes, such as `Urad.Rychlost`, weather, the quiz and info boxes,
 * are reset at the end of each test. That matters because later tests start from whatever this one
 * leaves behind.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;
using CityWithDifficulty.Buildings;
using CityWithDifficulty.MiniGames.Sanitka;
using CityWithDifficulty.Systems;

namespace CityWithDifficulty.Tests
{
    [Collection("Hra")]
    public class PravidlaTesty
    {
        private readonly Hra hra;

        public PravidlaTesty(Hra hra)
        {
            this.hra = hra;
            hra.Mesto();
        }

        [Fact]
        public void ZalamovanieTextu_ZmestiSaDoSirkyAZachovaRiadky()
        {
            string text = "Obyvateľom vášho mesta sa zdá udelený trest príliš malý ich spokojnosť sa mierne znížila.\nDruhý riadok";
            (string zalomeny, float[] sirky) = hra.Get(() =>
            {
                // The font is loaded inside `Get`, so loading, wrapping and measuring all happen
                // on the game's side.
                SpriteFont font = hra.Game.Content.Load<SpriteFont>(@"Menu/Boxes/Info");
                string z = Other.parseText(font, 200, text);
                return (z, z.Split('\n').Select(r => font.MeasureString(r).X).ToArray());
            });
            // At a width of 200 the long sentence must break into at least three rows, plus the
            // row after the original newline.
            Assert.True(sirky.Length > 3);
            Assert.All(sirky, s => Assert.True(s <= 200));
            Assert.EndsWith("\nDruhý riadok", zalomeny);
            // Swapping newlines for spaces gives back the input, so wrapping only turns spaces
            // into line breaks and never drops or adds characters.
            Assert.Equal(text.Replace('\n', ' '), zalomeny.Replace('\n', ' '));
        }

        [Fact]
        public void CiselnyVstup_LenCisliceMazanieAHraniceRychlosti()
        {
            hra.Run(() => hra.Game.ShowInput(3, 1, 2, "Maximálna rýchlosť", "Maximum Speed", "", "", "Nastaviť", "Nastaviť"));
            // Letters are ignored: "a1b2" becomes "12". BackSpace then leaves "1", and "30" makes
            // "130".
            hra.Pis("a1b2");
            Assert.Equal("12", hra.Get(() => Main.PreInputText));
            hra.Key("BackSpace");
            hra.Pis("30");
            Assert.Equal("130", hra.Get(() => Main.PreInputText));
            hra.Click(630, 435);
            // Confirming 130 stores 120, so the speed is clamped to an upper bound.
            Assert.Equal(120, hra.Get(() => Urad.Rychlost));
            Assert.Equal(195000, hra.Get(() => Main.Money));
            // Restores the speed so later tests are not affected by this one.
            hra.Run(() => Urad.Rychlost = 50);
        }

        [Fact]
        public void Pocasie_SkonciAVDalsomMesiaciZacneZnova()
        {
            hra.Run(() => { Main.WeatherID = 1; Main.ShowWeather = true; });
            hra.Snimky(2);
            Assert.Equal(1, hra.Get(() => Weather.Type));
            // A newly started weather lasts at least a minute, and rain drop 5 must move between
            // single frames.
            Assert.True(hra.Get(() => Weather.DurationLeft) >= TimeSpan.FromMinutes(1));
            float y = hra.Get(() => Weather.RainPos[5].Y);
            hra.Snimky(1);
            Assert.NotEqual(y, hra.Get(() => Weather.RainPos[5].Y));

            // At 59 seconds left the weather is still shown. At 50 ms it ends, and five more
            // frames show it does not restart by itself.
            hra.Run(() => Weather.DurationLeft = TimeSpan.FromSeconds(59));
            hra.Snimky(5);
            Assert.True(hra.Get(() => Main.ShowWeather));
            hra.Run(() => Weather.DurationLeft = TimeSpan.FromMilliseconds(50));
            hra.Cakaj(() => !Main.ShowWeather);
            hra.Snimky(5);
            Assert.False(hra.Get(() => Main.ShowWeather));

            // Setting a new `WeatherID` starts weather of that type with a fresh duration of at
            // least a minute.
            hra.Run(() => { Main.WeatherID = 2; Main.ShowWeather = true; });
            hra.Snimky(2);
            Assert.Equal(2, hra.Get(() => Weather.Type));
            Assert.True(hra.Get(() => Weather.DurationLeft) >= TimeSpan.FromMinutes(1));
            hra.Run(() => Main.ShowWeather = false);
        }

        [Fact]
        public void KvizNapovedy_KazdaRazZaKviz()
        {
            hra.Run(() => { Televizia.ShowQuestion(1); Televizia.Pomoc1S = true; Televizia.Pomoc2S = true; Televizia.Pomoc3S = true; });
            int spravna = hra.Get(() => Televizia.SpravnaOdpoved);
            // The first help removes two wrong answers and keeps the correct one, which is indexed
            // by `SpravnaOdpoved - 1`. It also clears `Pomoc1S`.
            hra.Click(968, 192);
            string[] odpovede = hra.Get(() => new[] { Televizia.Odpoved1, Televizia.Odpoved2, Televizia.Odpoved3, Televizia.Odpoved4 });
            Assert.Equal(2, odpovede.Count(o => o != ""));
            Assert.NotEqual("", odpovede[spravna - 1]);
            Assert.False(hra.Get(() => Televizia.Pomoc1S));

            hra.Click(968, 242);
            odpovede = hra.Get(() => new[] { Televizia.Odpoved1, Televizia.Odpoved2, Televizia.Odpoved3, Televizia.Odpoved4 });
            // Each remaining answer ends in a percentage such as "(40%)". The text after the last
            // '(' has '%' and ')' trimmed off, and the numbers must add up to 100.
            Assert.Equal(100, odpovede.Where(o => o != "").Sum(o => int.Parse(o.Substring(o.LastIndexOf('(') + 1).TrimEnd('%', ')'))));

            hra.Click(968, 292);
            Assert.Contains("Priateľ", hra.Get(() => Televizia.Otazka));
            string otazka = hra.Get(() => Televizia.Otazka);
            // A second click on the third help must leave the question unchanged, so each help
            // works once per quiz.
            hra.Click(968, 292);
            Assert.Equal(otazka, hra.Get(() => Televizia.Otazka));
            hra.Run(() => Televizia.ShowingQuiz = false);
        }

        [Fact]
        public void Sanitka_JedloPalivoBlokadaAZivoty()
        {
            hra.Run(() => Sanitka.StartGame(1));
            int skore = hra.Get(() => Sanitka.Skore);
            // Food and a canister placed on the ambulance are picked up within two frames.
            // Together they add 100 points and set `Speed` to 10.
            hra.Run(() => { Sanitka.Jedla.Add(new Sanitka.Jedlo(Sanitka.PlayerPos)); Sanitka.Kanistre.Add(new Sanitka.Kanister(Sanitka.PlayerPos)); });
            hra.Snimky(2);
            Assert.Equal(skore + 100, hra.Get(() => Sanitka.Skore));
            Assert.Equal(10, hra.Get(() => Sanitka.Speed));

            // Blokáda nad sanitkou ju zasiahne spodkom svojho obrázka (vyššieho ako kanister)
            hra.Run(() => { Sanitka.Health = 25; Sanitka.Blokady.Add(new Sanitka.Blokada(Sanitka.PlayerPos - new Vector2(0, Sanitka.BlockadeTexture.Height - 5))); });
            hra.Snimky(2);
            Assert.Equal(1, hra.Get(() => Sanitka.Lives));
            Assert.Equal(100, hra.Get(() => Sanitka.Health));
            Assert.Equal(5, hra.Get(() => Sanitka.Speed));

            // A second hit with one life left ends the game and shows the "all ambulances lost"
            // info text.
            hra.Run(() => { Sanitka.Health = 25; Sanitka.Blokady.Add(new Sanitka.Blokada(Sanitka.PlayerPos)); });
            hra.Snimky(2);
            Assert.Equal(3, hra.Get(() => Main.GameState));
            Assert.Equal("Prišli ste o všetky\nsanitky", hra.Get(() => Main.InfoBoxText));
        }

        [Fact]
        public void UradPonuky_UplatokANedostatokPenazi()
        {
            hra.Run(() => { Main.UradStatus = 2; Main.Money = 1000; });
            int obcania = hra.Get(() => Citizens.CitizensList.Count);
            hra.Run(() => Main.Urad.SetQuestionMessage(7, "Podpora novomanželov", "Newlyweds support", "Podpora stojí 100000$.", "It costs 100000$.", "Podporiť", "Support", "Odmietnuť", "Decline"));
            hra.Click(690, 220);
            hra.Click(338, 280);
            hra.Click(529, 480);
            // Accepting a 100000$ offer with 1000$ shows a "not enough money" text and changes
            // neither money nor the citizen count.
            Assert.Equal("Nemáš 100000$", hra.Get(() => Main.InfoBoxText));
            Assert.Equal(obcania, hra.Get(() => Citizens.CitizensList.Count));
            Assert.Equal(1000, hra.Get(() => Main.Money));
            hra.Click(630, 435);

            int spokojnost = hra.Get(() => Citizens.CitizensList.First(c => c.Mensina == 1 && c.Zavislost > 1).Spokojnost);
            // Vozíčkar vyliečený zo závislosti (Zavislost 0, ako ho vylieči liečebňa) dostane zmenu raz
            Citizens.Citizen vylieceny = hra.Get(() => Citizens.CitizensList.First(c => c.Mensina == 1 && c.Zavislost < 2));
            hra.Run(() => vylieceny.Zavislost = 0);
            int spokojnostVylieceneho = hra.Get(() => vylieceny.Spokojnost);
            hra.Run(() => Main.Urad.SetQuestionMessage(1, "Ponuka", "Offer", "Úplatok 250000$.", "A 250000$ bribe.", "Prijať", "Accept", "Odmietnuť", "Decline"));
            hra.Click(529, 480);
            // Accepting the bribe adds 250000 to 1000, giving 251000, and lowers both checked
            // citizens' satisfaction by 35.
            Assert.Equal(251000, hra.Get(() => Main.Money));
            Assert.Equal(spokojnost - 35, hra.Get(() => Citizens.CitizensList.First(c => c.Mensina == 1 && c.Zavislost > 1).Spokojnost));
            Assert.Equal(spokojnostVylieceneho - 35, hra.Get(() => vylieceny.Spokojnost));
            Assert.Equal("", hra.Get(() => Urad.MessageText));
            hra.Click(650, 520);

            // Bytovky bez 20000$: ponuka sa vráti v pošte a prijatá s peniazmi bytovky postaví
            hra.Run(() => { Main.Money = 10000; Main.Urad.SetQuestionMessage(2, "Výstavba", "Building", "Bytovky stoja 20000$.", "It costs 20000$.", "Postaviť", "Build", "Odmietnuť", "Decline"); });
            hra.Click(529, 480);
            // Without 20000$ the building offer stays as message 2, with a text mentioning 30000$.
            // Accepting it with 50000 leaves 30000 and adds at least 20 citizens.
            Assert.Equal(2, hra.Get(() => Urad.MessageID));
            Assert.Contains("30000$", hra.Get(() => Urad.MessageText));
            obcania = hra.Get(() => Citizens.CitizensList.Count);
            hra.Run(() => Main.Money = 50000);
            hra.Click(529, 480);
            Assert.Equal(30000, hra.Get(() => Main.Money));
            Assert.True(hra.Get(() => Citizens.CitizensList.Count) >= obcania + 20);

            // Osada a vodka: oba výsledky sa striedajú náhodne
            string[] vysledky = hra.Get(() =>
            {
                int pocet = Citizens.CitizensList.Count;
                System.Collections.Generic.HashSet<string> texty = new System.Collections.Generic.HashSet<string>();
                // Twenty rounds of offers 4 and 5 collect their info texts. `Money` is set back to
                // 15000 each round.
                for (int i = 0; i < 20; i++)
                {
                    Main.Money = 15000;
                    Main.Urad.SetQuestionMessage(4, "Osada", "Settlement", "", "", "Áno", "Yes", "Nie", "No");
                    Main.Urad.Accepted();
                    texty.Add(Main.InfoBoxText);
                    Main.Urad.SetQuestionMessage(5, "Vodka", "Vodka", "", "", "Áno", "Yes", "Nie", "No");
                    Main.Urad.Accepted();
                    texty.Add(Main.InfoBoxText);
                }
                // Removes the citizens the rounds added, so the list returns to its earlier
                // length.
                Citizens.CitizensList.RemoveRange(pocet, Citizens.CitizensList.Count - pocet);
                return texty.ToArray();
            });
            // Exactly four distinct texts means each of the two offers produced both of its
            // results.
            Assert.Equal(4, vysledky.Length);
            hra.Run(() => Main.ShowingBox = false);
        }
    }
}
