/*
 * Runs the game on its own thread and drives it from the test thread. An Ovladac component added
 * to the game counts frames and signals readiness on its first Update. It also empties two queues
 * on the game thread: general actions during Update and pixel reads during Draw. Run blocks until
 * a queued action has executed and rethrows its exception, so every read and write of game statics
 * goes through Run or Get. Mouse and keyboard input is sent with xdotool and then followed by
 * waiting some frames, so the game loop sees it. One instance serves as the xUnit collection
 * fixture: the constructor starts a new game through the menu and Dispose leaves through the menu
 * door.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using Microsoft.Xna.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CityWithDifficulty.Tests
{
    // Spustí hru tak ako Program.Main (new Main(), Run) na vlastnom vlákne a ovláda ju
    // myšou a klávesnicou cez xdotool na displeji xvfb-run (obrazovka 1280x720).
    public class Hra : IDisposable
    {
        /// <summary>
        /// Assigned on the game thread inside the thread body; it is only usable after the
        /// constructor's wait on pripravena has returned.
        /// </summary>
        public Main Game;
        private readonly ConcurrentQueue<Action> fronta = new ConcurrentQueue<Action>();
        /// <summary>
        /// Drained in Draw, after the game has drawn the frame, so back-buffer reads see the
        /// finished image.
        /// </summary>
        private readonly ConcurrentQueue<Action> frontaKreslenia = new ConcurrentQueue<Action>();
        /// <summary>
        /// Set on every Update, and also when the game thread throws, so that the constructor does
        /// not sit through the full 60 second wait.
        /// </summary>
        private readonly ManualResetEventSlim pripravena = new ManualResetEventSlim();
        private readonly Thread vlakno;
        /// <summary>
        /// Exception that ended the game thread; it is passed as the inner exception of timeout
        /// errors so the real cause shows.
        /// </summary>
        private Exception chyba;
        /// <summary>
        /// Count of Update calls, incremented with Interlocked on the game thread and read by
        /// Snimky on the test thread.
        /// </summary>
        private long snimky;

        private class Ovladac : DrawableGameComponent
        {
            private readonly Hra hra;
            public Ovladac(Game game, Hra hra) : base(game) { this.hra = hra; }
            public override void Update(GameTime gameTime)
            {
                // The count and the ready signal come before draining, so a Snimky wait counts
                // this frame even if queued work is slow. The loop runs until the queue is empty,
                // including actions added while it drains.
                Interlocked.Increment(ref hra.snimky);
                hra.pripravena.Set();
                while (hra.fronta.TryDequeue(out Action a)) { a(); }
            }
            // Po Main.Draw (base.Draw), pred zobrazením snímky
            public override void Draw(GameTime gameTime)
            {
                while (hra.frontaKreslenia.TryDequeue(out Action a)) { a(); }
            }
        }

        public Hra()
        {
            // Creating Main, adding the component and calling Run all on this thread keeps the
            // game loop and every queued action on one thread. The using block disposes Main once
            // Run returns after Exit.
            vlakno = new Thread(() =>
            {
                try
                {
                    using (Game = new Main())
                    {
                        Game.Components.Add(new Ovladac(Game, this));
                        Game.Run();
                    }
                }
                catch (Exception e) { chyba = e; pripravena.Set(); }
            });
            vlakno.Start();
            // If the thread threw, pripravena is set, so this passes and the next assert fails
            // with the stored exception.
            Assert.True(pripravena.Wait(TimeSpan.FromSeconds(60)), "hra sa nespustila");
            Assert.Null(chyba);
            // Nová hra cez menu, ako ju začne hráč (pomalá rýchlosť: mesiac trvá 9 minút)
            Run(() => Main.Speed = 3);
            // Starts a new game from the menu, types the name and confirms. The Nick check proves
            // the input reached the game.
            Click(640, 415);
            Pis("Starosta");
            Click(640, 500);
            Assert.Equal("Starosta", Get(() => Main.Nick));
        }

        public void Run(Action a)
        {
            Run(a, fronta);
        }

        /// <summary>
        /// The wrapper catches the action's exception so hotovo is always set. The exception is
        /// rethrown here on the test thread. A 20 second timeout covers a stalled or dead game
        /// thread.
        /// </summary>
        private void Run(Action a, ConcurrentQueue<Action> doFronty)
        {
            Exception vynimka = null;
            ManualResetEventSlim hotovo = new ManualResetEventSlim();
            doFronty.Enqueue(() => { try { a(); } catch (Exception e) { vynimka = e; } hotovo.Set(); });
            if (!hotovo.Wait(TimeSpan.FromSeconds(20)))
            {
                throw new Exception("hra neodpovedá", chyba);
            }
            if (vynimka != null) { throw new Exception("chyba vo vlákne hry", vynimka); }
        }

        public T Get<T>(Func<T> f)
        {
            // Run blocks until f has run on the game thread, so v holds its result when returned.
            T v = default(T);
            Run(() => v = f());
            return v;
        }

        // Farba bodu vykreslenej snímky
        public Color Bod(int x, int y)
        {
            Color[] farba = new Color[1];
            // Queued for Draw so the 1x1 read at (x, y) happens after the frame is drawn and
            // before it is shown.
            Run(() => Game.GraphicsDevice.GetBackBufferData(new Rectangle(x, y, 1, 1), farba, 0, 1), frontaKreslenia);
            return farba[0];
        }

        public void Snimky(int n)
        {
            // Waits until n more Updates have run; for example, a count of 100 and n = 3 waits for
            // 103. It polls every 5 ms and fails after 20 s or when the game thread has ended.
            long ciel = Interlocked.Read(ref snimky) + n;
            Stopwatch sw = Stopwatch.StartNew();
            while (Interlocked.Read(ref snimky) < ciel)
            {
                if (sw.Elapsed > TimeSpan.FromSeconds(20) || !vlakno.IsAlive) { throw new Exception("hra neodpovedá", chyba); }
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// The condition is evaluated on the game thread on each 20 ms poll. The assert fails after
        /// sekundy seconds, 10 by default.
        /// </summary>
        public void Cakaj(Func<bool> podmienka, int sekundy = 10)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!Get(podmienka))
            {
                Assert.True(sw.Elapsed < TimeSpan.FromSeconds(sekundy), "podmienka sa nesplnila");
                Thread.Sleep(20);
            }
        }

        public static void Xdotool(string args)
        {
            Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false });
            // Waiting for xdotool to exit ensures the event is sent before the next step starts
            // counting frames.
            p.WaitForExit();
        }

        public void Mys(int x, int y)
        {
            // Absolútny posun (XWarpPointer) SDL cez XInput2 nevidí, relatívny (XTest) áno
            Xdotool("mousemove " + x + " " + y + " mousemove_relative 1 0 mousemove_relative -- -1 0");
            // Three frames give the game's Update a chance to read the new pointer position.
            Snimky(3);
        }

        // Klik, keď hra znova prijíma kliky (Main.CanClick)
        public void Click(int x, int y)
        {
            Cakaj(() => Main.CanClick == 1);
            Mys(x, y);
            // Button down and up are each held for frames of their own, so the game can see the
            // press and the release in separate Updates.
            Xdotool("mousedown 1");
            Snimky(3);
            Xdotool("mouseup 1");
            Snimky(3);
        }

        public void Key(string kluc)
        {
            Xdotool("keydown " + kluc);
            Snimky(3);
            Xdotool("keyup " + kluc);
            Snimky(2);
        }

        /// <summary>
        /// Upper-case letters are wrapped in Shift and space is sent as "space". Other characters
        /// are lower-cased and sent as key names. For example, "Ab 1" gives shift+a, b, space, 1.
        /// </summary>
        public void Pis(string text)
        {
            foreach (char c in text)
            {
                if (char.IsUpper(c)) { Xdotool("keydown shift"); }
                Key(c == ' ' ? "space" : char.ToLower(c).ToString());
                if (char.IsUpper(c)) { Xdotool("keyup shift"); }
            }
        }

        // Mesto v známom stave: nič nie je otvorené, postavený nie je nič okrem domu
        public void Mesto()
        {
            Run(() =>
            {
                // One game-thread action resets everything at once, so no frame ever sees a
                // half-reset city. The fire timer is pushed 30 minutes away so that no fire starts
                // during other tests.
                Main.GameState = 3; Main.Language = 1; Main.Difficulty = 2;
                Main.ShowingBox = false; Main.BoxType = 0; Main.InfoType = 0; Main.ShowInputBox = false; Main.PreInputText = "";
                Main.ShowInfoBloob = false; Main.ShowingBook = false; Main.ShowingInfoText = false; Main.TutorialStage = 0; Main.ArrowType = 0;
                Main.Money = 200000; Main.Cesta = 1; Main.Level = 1; Main.CurrentExp = 0; Main.ShowWeather = false;
                Main.LibraryStatus = 1; Main.UradStatus = 1; Main.SkolaStatus = 0; Main.SudStatus = 0; Main.TVStatus = 0; Main.NemocnicaStatus = 0;
                Main.BuildingsList.Clear();
                Game.ShowingBuild = false;
                Main.Urad.ShowingUrad = false; Main.Urad.ShowingMessage = false; Buildings.Urad.MessageText = "";
                Buildings.Sud.ShowingSud = false; Buildings.Sud.ShowingPripad = false; Buildings.Sud.CaseText = "";
                Buildings.Televizia.ShowingQuiz = false;
                Buildings.Fire.OnFire = false; Buildings.Fire.BucketPicked = false; Systems.Life.Fire = TimeSpan.FromMinutes(30);
            });
            // Leaves the pointer at (1240, 400), the spot the tests click to close open windows.
            Mys(1240, 400);
        }

        // Nový Systems.Life, ako ho Main spustí pri novej hre, a jeho Update po krokoch času v sekundách
        public T Zivot<T>(Func<T> potom, params int[] sekundy)
        {
            // All steps run inside one game-thread action, so no frame runs between them. Each
            // value in sekundy sets TimeUpdate and then calls Update once; for example, passing
            // 120 advances one step of 120 s.
            return Get(() =>
            {
                Systems.Life life = new Systems.Life();
                life.SetTimers();
                Systems.Life.Fire = TimeSpan.FromMinutes(30);
                foreach (int s in sekundy)
                {
                    Main.TimeUpdate = TimeSpan.FromSeconds(s);
                    life.Update();
                }
                return potom();
            });
        }

        // Hra končí dverami v hlavnom menu; ak sa nezavrie, test kolekcie zlyhá
        public void Dispose()
        {
            // Resets the city first so that no window can block the menu, then returns to the main
            // menu and waits until clicks are accepted.
            Mesto();
            Run(() => Main.GameState = 0);
            Cakaj(() => Main.CanClick == 1);
            Mys(1178, 96);
            Xdotool("mousedown 1");
            // The button stays pressed while joining and is released after the thread ends or
            // after 20 s. If the thread does not end, Exit is queued as a fallback and the test
            // run is still failed.
            bool skoncila = vlakno.Join(TimeSpan.FromSeconds(20));
            Xdotool("mouseup 1");
            if (!skoncila)
            {
                fronta.Enqueue(() => Game.Exit());
                vlakno.Join(TimeSpan.FromSeconds(20));
                throw new Exception("dvere v menu hru neukončili");
            }
        }
    }

    /// <summary>
    /// Every class marked Collection("Hra") shares the single Hra instance, and it is disposed
    /// after the last of those tests.
    /// </summary>
    [CollectionDefinition("Hra")]
    public class HraKolekcia : ICollectionFixture<Hra>
    {
    }
}
