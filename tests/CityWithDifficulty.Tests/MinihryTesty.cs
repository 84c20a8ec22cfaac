/*
 * Drives three minigames end to end through the shared running `Hra` fixture: clicks open a level
 * dialog, typed digits pick a level, and the tests wait on game state, nudge static fields, then
 * check rewards and unlocks. Game fields are read and written only through `hra.Run` and
 * `hra.Get`, while input goes through `Click`, `Pis`, `Mys` and `Xdotool`. Each test leaves
 * statics such as `Main.Difficulty` back at 2, because later tests see the same game.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;
using CityWithDifficulty.MiniGames.Sanitka;
using CityWithDifficulty.MiniGames.Skladka;
using CityWithDifficulty.MiniGames.Skola;

namespace CityWithDifficulty.Tests
{
    /// <summary>
    /// Classes in the same xUnit collection never run in parallel, so they can change the game's
    /// static state one after another.
    /// </summary>
    [Collection("Hra")]
    public class MinihryTesty
    {
        private readonly Hra hra;

        /// <summary>
        /// xUnit builds a new instance for every test, so `Mesto()` runs before each test.
        /// </summary>
        public MinihryTesty(Hra hra)
        {
            this.hra = hra;
            hra.Mesto();
        }

        [Fact]
        public void Skladka_LevelOdpocetChytaniePredmetuAVysledok()
        {
            // With `MaxLevel` at 1, entering "5" below leaves `GameState` at 3, while entering "1"
            // moves it to 4.
            hra.Run(() => { Skladka.MaxLevel = 1; Main.HighestDumpScore = 0; });
            hra.Click(140, 290);
            Assert.Equal(4, hra.Get(() => Main.InputBoxID));
            hra.Pis("5");
            hra.Click(640, 500);
            Assert.Equal(3, hra.Get(() => Main.GameState));

            hra.Click(140, 290);
            hra.Pis("1");
            hra.Click(640, 500);
            Assert.Equal(4, hra.Get(() => Main.GameState));
            Assert.True(hra.Get(() => Skladka.Counting));
            // Items are only moved after the countdown ends, so the test waits for `Counting` to
            // drop.
            hra.Cakaj(() => !Skladka.Counting);

            // Sila koša (medzerník) skončí aj pri držanom klávese
            hra.Run(() => { Skladka.Kos = 2; Skladka.SpecialTimer = TimeSpan.Zero; });
            Hra.Xdotool("keydown space");
            hra.Cakaj(() => Skladka.PowerActive);
            // Shortening `PowerTimer` to 100 ms lets the power run out within the next 10 frames
            // while space is still held, which shows that holding the key does not keep it going.
            hra.Run(() => Skladka.PowerTimer = TimeSpan.FromMilliseconds(100));
            hra.Snimky(10);
            Hra.Xdotool("keyup space");
            Assert.False(hra.Get(() => Skladka.PowerActive));
            hra.Run(() => Skladka.Kos = 1);

            // The mouse is parked near where the type-1 item is placed next, so the bin catches it
            // within three frames.
            hra.Mys(640, 600);
            int peniaze = hra.Get(() => Main.Money);
            hra.Run(() =>
            {
                Skladka.Item predmet = Skladka.ObjectList.First(i => i.Type == 1);
                predmet.Pos.X = 600; predmet.Pos.Y = 560;
            });
            hra.Snimky(3);
            // Setting `ObjectsCountToFall` to zero ends the level, and the result box appears.
            hra.Run(() => Skladka.ObjectsCountToFall = 0);
            hra.Cakaj(() => Skladka.ShowingResult);
            Assert.Equal(28, hra.Get(() => Main.QuestionBoxID));
            Assert.Equal(2, hra.Get(() => Skladka.MaxLevel));
            hra.Click(780, 522);
            Assert.Equal(3, hra.Get(() => Main.GameState));
            Assert.Equal(200, hra.Get(() => Main.HighestDumpScore));
            // The money reward is the score times 10 halved: 200 * 10 / 2 = 1000.
            Assert.Equal(peniaze + 200 * 10 / 2, hra.Get(() => Main.Money));

            // Znova 1. level na ľahkej obťažnosti s 9 pokusmi: 2 hviezdy, MaxLevel a rekord ostávajú
            hra.Run(() => Main.Difficulty = 1);
            hra.Click(140, 290);
            hra.Pis("1");
            hra.Click(640, 500);
            hra.Cakaj(() => !Skladka.Counting);
            // With 9 attempts on difficulty 1, level 1 gives 2 stars, and `MaxLevel` stays at 2
            // instead of rising.
            hra.Run(() => { Main.SkladkaPokusy = 9; Skladka.ObjectsCountToFall = 0; });
            hra.Cakaj(() => Skladka.ShowingResult);
            Assert.Equal(new[] { 2, 2 }, hra.Get(() => new[] { Main.Stars, Skladka.MaxLevel }));
            hra.Click(780, 522);
            Assert.Equal(200, hra.Get(() => Main.HighestDumpScore));
            hra.Run(() => Main.Difficulty = 2);
        }

        [Fact]
        public void Sanitka_LevelJazdaSipkamiAVysledok()
        {
            hra.Run(() => { Main.NemocnicaStatus = 2; Sanitka.MaxLevel = 1; });
            hra.Click(300, 260);
            Assert.Equal(5, hra.Get(() => Main.InputBoxID));
            hra.Pis("1");
            hra.Click(640, 500);
            Assert.Equal(8, hra.Get(() => Main.GameState));
            // A new level starts with 2 lives.
            Assert.Equal(2, hra.Get(() => Sanitka.Lives));

            float y = hra.Get(() => Sanitka.PlayerPos.Y);
            Hra.Xdotool("keydown Down");
            hra.Snimky(5);
            Hra.Xdotool("keyup Down");
            // Holding Down for five frames must move the ambulance to a larger Y.
            Assert.True(hra.Get(() => Sanitka.PlayerPos.Y) > y);

            // Jumping to `worldWidth` finishes the level. `MaxLevel` is already 2 when box 15
            // shows, before it is dismissed.
            hra.Run(() => Sanitka.PlayerPos.X = Sanitka.worldWidth);
            hra.Cakaj(() => Main.QuestionBoxID == 15 && Main.ShowingBox);
            Assert.Equal(2, hra.Get(() => Sanitka.MaxLevel));
            hra.Click(780, 522);
            Assert.Equal(3, hra.Get(() => Main.GameState));
            Assert.Equal(2, hra.Get(() => Sanitka.MaxLevel));

            // Znova 1. level: len jeho predmety, MaxLevel ostáva
            hra.Click(300, 260);
            hra.Pis("1");
            hra.Click(640, 500);
            // Replaying level 1 must spawn exactly two foods, two canisters and two blockades,
            // with none carried over.
            Assert.Equal(new[] { 2, 2, 2 }, hra.Get(() => new[] { Sanitka.Jedla.Count, Sanitka.Kanistre.Count, Sanitka.Blokady.Count }));
            hra.Run(() => Sanitka.PlayerPos.X = Sanitka.worldWidth);
            hra.Cakaj(() => Main.QuestionBoxID == 15 && Main.ShowingBox);
            Assert.Equal(2, hra.Get(() => Sanitka.MaxLevel));
            hra.Click(780, 522);
        }

        /// <summary>
        /// Indexed by `HoldingItem.Type - 1`, so type 1 belongs in `Sklo` and type 4 in `Plast`.
        /// </summary>
        private static readonly Rectangle[] Kose = { Skola.Sklo, Skola.Plechovky, Skola.Papier, Skola.Plast };

        [Fact]
        public void Skola_PredmetDoSpravnehoKosaAVysledok()
        {
            // Clears score, items and holding, so leftovers from earlier tests cannot change the
            // counts below.
            hra.Run(() => { Main.SkolaStatus = 2; Skola.MaxLevel = 1; Skola.Skore = 0; Skola.ItemList.Clear(); Skola.Holding = false; });
            hra.Click(950, 470);
            Assert.Equal(6, hra.Get(() => Main.InputBoxID));
            hra.Pis("1");
            hra.Click(640, 500);
            Assert.Equal(9, hra.Get(() => Main.GameState));
            Assert.Equal(5, hra.Get(() => Skola.ObjectsToPass));

            hra.Cakaj(() => Skola.ItemList.Count > 0 && Main.CanClick == 1);
            // No item reference appears twice in the spawned list.
            Assert.Equal(hra.Get(() => Skola.ItemList.Count), hra.Get(() => Skola.ItemList.Distinct().Count()));
            Vector2 pos = hra.Get(() => Skola.ItemList[0].Pos);
            // The offset of (50, 40) from `Pos` lands the click inside the item's sprite, which
            // picks it up.
            hra.Click((int)pos.X + 50, (int)pos.Y + 40);
            Assert.True(hra.Get(() => Skola.Holding));
            int typ = hra.Get(() => Skola.HoldingItem.Type);
            Rectangle kos = Kose[typ - 1];
            hra.Click(kos.Center.X, kos.Center.Y);
            // One correct drop gives 80 points and lowers `ObjectsToPass` from 5 to 4.
            Assert.Equal(80, hra.Get(() => Skola.Skore));
            Assert.Equal(4, hra.Get(() => Skola.ObjectsToPass));

            hra.Run(() => Skola.ObjectsToPass = 0);
            hra.Cakaj(() => Main.QuestionBoxID == 46 && Main.ShowingBox);
            Assert.Equal(2, hra.Get(() => Skola.MaxLevel));
            hra.Click(780, 522);
            Assert.Equal(3, hra.Get(() => Main.GameState));

            // Znova 1. level na ľahkej obťažnosti s 9 pokusmi: 2 hviezdy, MaxLevel ostáva
            hra.Run(() => Main.Difficulty = 1);
            hra.Click(950, 470);
            hra.Pis("1");
            hra.Click(640, 500);
            hra.Run(() => { Skola.Pokusy = 9; Skola.ObjectsToPass = 0; });
            hra.Cakaj(() => Main.QuestionBoxID == 46 && Main.ShowingBox);
            Assert.Equal(new[] { 2, 2 }, hra.Get(() => new[] { Main.Stars, Skola.MaxLevel }));
            hra.Click(780, 522);

            // Posledný pokus stratený: výsledok, hra stojí a jej predmety zmiznú
            hra.Run(() => Main.Difficulty = 2);
            hra.Click(950, 470);
            hra.Pis("1");
            hra.Click(640, 500);
            hra.Cakaj(() => Skola.ItemList.Count > 1);
            // With one attempt left, pushing the first item to X 1200 loses it. That must end the
            // level with box 47 and empty `ItemList`.
            hra.Run(() => { Skola.Pokusy = 1; Skola.ItemList[0].Pos.X = 1200; });
            hra.Cakaj(() => Main.QuestionBoxID == 47 && Main.ShowingBox);
            Assert.True(hra.Get(() => Skladka.ShowingResult));
            Assert.Empty(hra.Get(() => Skola.ItemList.ToList()));
            hra.Click(780, 522);
            Assert.Equal(3, hra.Get(() => Main.GameState));
        }
    }
}
