/*
 * Tests the main menu through the shared Hra fixture. Before each test, the city is reset and
 * GameState is set to 0, so every test starts on the main menu. The tests cover tooltips in both
 * languages after clicking the flags, clouds drifting, the settings screen, paging through the
 * manual, and the news box. They check the two link buttons by putting a logging fake xdg-open
 * first on PATH. They also follow the new-game flow down to the first tutorial hint.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;
using CityWithDifficulty.Systems;

namespace CityWithDifficulty.Tests
{
    [Collection("Hra")]
    public class MenuTesty
    {
        private readonly Hra hra;

        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test in the
        /// class.
        /// </summary>
        public MenuTesty(Hra hra)
        {
            this.hra = hra;
            hra.Mesto();
            hra.Run(() => Main.GameState = 0);
        }

        [Fact]
        public void HlavneMenu_PopiskyVlajkyAOblaky()
        {
            // Hovering the news button shows its tooltip in language 1, and after the flag switch
            // the same hover shows the language-2 text.
            hra.Mys(1070, 676);
            Assert.Equal("Klikni na mňa", hra.Get(() => Main.InfoTextText));
            hra.Click(200, 495);
            Assert.Equal(2, hra.Get(() => Main.Language));
            // Closes the box that opens after the language switch; ShowingBox must then be false.
            hra.Click(630, 435);
            Assert.False(hra.Get(() => Main.ShowingBox));
            hra.Mys(1070, 676);
            Assert.Equal("Click here", hra.Get(() => Main.InfoTextText));
            hra.Click(1030, 510);
            Assert.Equal(1, hra.Get(() => Main.Language));

            // Waits up to 15 s for a cloud to spawn, then checks that the newest cloud's X grows
            // over 10 frames. A non-null texture shows the cloud textures were loaded before the
            // cloud was built.
            hra.Cakaj(() => Weather.List.Count > 0, 15);
            Weather.Cloud oblak = hra.Get(() => Weather.List[Weather.List.Count - 1]);
            float x = hra.Get(() => oblak.Pos.X);
            hra.Snimky(10);
            Assert.True(hra.Get(() => oblak.Pos.X) > x);
            Assert.NotNull(oblak.Texture);
        }

        [Fact]
        public void Nastavenia_ObtaznostRychlostANavrat()
        {
            // With Difficulty reset to 2, the first click gives 3 and the second wraps to 1. The
            // speed click gives 1.
            hra.Click(640, 595);
            Assert.Equal(1, hra.Get(() => Main.GameState));
            hra.Click(300, 475);
            Assert.Equal(3, hra.Get(() => Main.Difficulty));
            hra.Click(300, 475);
            Assert.Equal(1, hra.Get(() => Main.Difficulty));
            hra.Click(300, 620);
            Assert.Equal(1, hra.Get(() => Main.Speed));
            hra.Click(1178, 96);
            Assert.Equal(0, hra.Get(() => Main.GameState));
            // Puts Speed back to 3 for the tests that follow.
            hra.Run(() => Main.Speed = 3);
        }

        [Fact]
        public void Manual_StranyObomaSmermiAZatvorenieKlikomMimo()
        {
            hra.Click(960, 210);
            Assert.True(hra.Get(() => Main.ShowingBook));
            Assert.Equal("Manuál", hra.Get(() => Main.BookHead1));
            // Pages forward twice and back once; the headers must go Skóre, Mestský úrad, then
            // Skóre again. A click outside the book closes it.
            hra.Click(850, 350);
            Assert.Equal("Skóre", hra.Get(() => Main.BookHead1));
            hra.Click(850, 350);
            Assert.Equal("Mestský úrad", hra.Get(() => Main.BookHead1));
            hra.Click(430, 350);
            Assert.Equal("Skóre", hra.Get(() => Main.BookHead1));
            hra.Click(100, 650);
            Assert.False(hra.Get(() => Main.ShowingBook));
        }

        [Fact]
        public void NovinkyEmailAFacebook_OdkazyCezXdgOpen()
        {
            hra.Click(1070, 676);
            Assert.Equal("Novinky", hra.Get(() => Main.InfoBoxHead));
            // The line count of the language-1 news must equal the number of lines starting with
            // "*" in the language-2 news, so both versions list the same items.
            int riadky = hra.Get(() => Main.InfoBoxText.Split('\n').Length);
            hra.Click(650, 520);
            Assert.False(hra.Get(() => Main.ShowingBox));
            hra.Run(() => Main.Language = 2);
            hra.Click(1070, 676);
            Assert.Equal("News", hra.Get(() => Main.InfoBoxHead));
            Assert.Equal(riadky, hra.Get(() => Main.InfoBoxText.Split('\n').Count(r => r.StartsWith("*"))));
            hra.Click(650, 520);
            hra.Run(() => Main.Language = 1);

            // A unique temporary folder holds a shell script named xdg-open. The script appends
            // its arguments to odkazy.txt. It is made executable and its folder is put first on
            // PATH, so the game's link calls land in the log.
            string priecinok = Path.Combine(Path.GetTempPath(), "cwd-xdg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(priecinok);
            string zaznam = Path.Combine(priecinok, "odkazy.txt");
            string skript = Path.Combine(priecinok, "xdg-open");
            File.WriteAllText(skript, "#!/bin/sh\necho \"$@\" >> '" + zaznam + "'\n");
            File.SetUnixFileMode(skript, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", priecinok + ":" + path);
            try
            {
                hra.Click(1148, 676);
                hra.Cakaj(() => File.Exists(zaznam) && File.ReadAllText(zaznam).Contains("mailto:developer@mail.example"));
                hra.Click(1226, 676);
                hra.Cakaj(() => File.ReadAllText(zaznam).Contains("https://www.facebook.com/citydeveloper.example"));
                // After 30 more frames, the log must hold exactly the two expected lines, so each
                // click opened its link once, and the game must still be on the menu.
                hra.Snimky(30);
                Assert.Equal(new[] { "mailto:developer@mail.example", "https://www.facebook.com/citydeveloper.example" }, File.ReadAllLines(zaznam));
                Assert.Equal(0, hra.Get(() => Main.GameState));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(priecinok, true);
            }
        }

        [Fact]
        public void NovaHra_PenazeObcaniaMenoATutorial()
        {
            // Clears the citizen and minority counts first, so the checked values come only from
            // starting a new game on difficulty 1.
            hra.Run(() => { Main.Difficulty = 1; Citizens.CitizensList.Clear(); Mensiny.VozickariPopulacia = 0; Mensiny.CudzinciPopulacia = 0; Mensiny.RomoviaPopulacia = 0; });
            hra.Click(640, 415);
            Assert.Equal(3, hra.Get(() => Main.GameState));
            Assert.Equal(100000, hra.Get(() => Main.Money));
            Assert.Equal(50, hra.Get(() => Citizens.CitizensList.Count));
            Assert.Equal(new[] { 60, 60, 60 }, hra.Get(() => new[] { Mensiny.VozickariSpokojnost, Mensiny.CudzinciSpokojnost, Mensiny.RomoviaSpokojnost }));
            Assert.Equal("Jan", hra.Get(() => Main.Month));

            // The first click opens the name input. Typing "Ab 1" uses Shift, space and a digit.
            // The second click confirms it and must open the first tutorial hint with arrow type
            // 1.
            hra.Click(640, 500);
            Assert.True(hra.Get(() => Main.ShowInputBox));
            hra.Pis("Ab 1");
            Assert.Equal("Ab 1", hra.Get(() => Main.PreInputText));
            hra.Click(640, 500);
            Assert.False(hra.Get(() => Main.ShowInputBox));
            Assert.Equal("Ab 1", hra.Get(() => Main.Nick));
            Assert.True(hra.Get(() => Main.ShowInfoBloob));
            Assert.Equal("Mestský úrad", hra.Get(() => Main.InfoBloobHead));
            Assert.Equal(1, hra.Get(() => Main.ArrowType));
        }
    }
}
