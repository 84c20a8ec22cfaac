/*
 * Runs a side-scrolling minigame in which a player node crosses a level and touches Jedlo,
 * Kanister and Blokada objects. StartGame resets the shared state and chooses one of ten
 * hard-coded layouts. It fills nodeList with background tiles, the player node and, through
 * LoadObjects, every object's node. UpdatePos rebuilds the player node at whatever PlayerPos holds
 * and handles crossing worldWidth, while CheckCollision turns overlaps into changes to Skore,
 * Speed, Health and Lives. All state lives in static fields that every method and the nested
 * object classes share, so only one game exists at a time and textures must be loaded before
 * StartGame. Results, rewards and game over are passed to Main.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace CityWithDifficulty.MiniGames.Sanitka
{
    /// <summary>
    /// Only CheckCollision and Position are instance members, and both work on the static state, so
    /// every instance sees and changes the same game.
    /// </summary>
    public class Sanitka
    {
        //Declaring everything 
        public static int Level;
        /// <summary>
        /// Level width in pixels: 4000 for each background tile StartGame lays down. UpdatePos
        /// treats PlayerPos.X reaching it as finishing, and CapCameraPosition uses it as the right
        /// edge.
        /// </summary>
        public static int worldWidth;
        /// <summary>
        /// Every layout sets 720, so with a viewport 720 tall CapCameraPosition pins the camera's Y
        /// to 0.
        /// </summary>
        public static int worldHeight;
        /// <summary>
        /// Set to 5 by StartGame. It rises by 5 in each frame a Kanister is collected and is halved
        /// on a Blokada hit while above 5. CheckCollision scales Jedlo points by Speed / 5 in
        /// integer math.
        /// </summary>
        public static int Speed;
        /// <summary>
        /// Score raised by CheckCollision; UpdatePos converts it into experience and money when a
        /// level is finished.
        /// </summary>
        public static int Skore;
        //------------------------------------
        public static int Lives;
        /// <summary>
        /// Starts at 100 and loses 25 in each frame with a Blokada hit. The code compares it with
        /// exact values, 100 for stars and 0 for losing a life.
        /// </summary>
        public static int Health;
        /// <summary>
        /// Set once the result for levels 1-9 has been handled, so the repeated UpdatePos calls
        /// after the finish line neither show the box again nor pay twice. StartGame clears it.
        /// </summary>
        public static bool ShowedResult;
        public static int KolesaLevel = 1;
        public static int MotorLevel = 1;
        /// <summary>
        /// Copied into Lives by StartGame for every level except 1, which overrides it with 2.
        /// </summary>
        public static int KaroseriaLevel = 1;
        /// <summary>
        /// Highest level reached. UpdatePos raises it by one only when the level just finished
        /// equals it, so replaying an earlier level unlocks nothing new.
        /// </summary>
        public static int MaxLevel = 1;

        /// <summary>
        /// Top-left corner of the player in world pixels. StartGame sets it to (200, 200) for
        /// levels 1-10, and UpdatePos and CheckCollision read whatever value it holds when called.
        /// </summary>
        public static Vector2 PlayerPos;
        /// <summary>
        /// Scene nodes for the current level, added in the order background tiles, player, objects.
        /// An object removed from its list but left here would stay in the scene, which is why
        /// CheckCollision removes both.
        /// </summary>
        public static List<Scene2DNode> nodeList;
        /// <summary>
        /// Rebuilt in StartGame. CapCameraPosition writes cameraPosition into it, while MoveCamera
        /// translates it directly.
        /// </summary>
        public static Camera2D camera;
        /// <summary>
        /// Built only when null, so one batch is reused across games while the camera is rebuilt
        /// each time.
        /// </summary>
        static SpriteBatch batch;
        /// <summary>
        /// Separate copy of the camera position that CapCameraPosition clamps and writes back. The
        /// Position property reads and writes it.
        /// </summary>
        public static Vector2 cameraPosition;
        public static Texture2D GUI;
        public static Texture2D Zivot;
        public static Texture2D s1;
        public static Texture2D s2;
        public static Texture2D s3;
        public static Texture2D s4;
        public static Texture2D Full;
        public static Texture2D TriStvrte;
        public static Texture2D Half;
        public static Texture2D Stvrt;
        public static Texture2D LevelBackground;
        public static Texture2D PlayerTexture;
        /// <summary>
        /// Read by the object constructors when building nodes and by CheckCollision for hit-box
        /// sizes, so they must hold loaded textures before StartGame builds a level.
        /// </summary>
        public static Texture2D JedloTexture;
        public static Texture2D KanisterTexture;
        public static Texture2D BlockadeTexture;
        /// <summary>
        /// UpdatePos replaces this with a new node on every call, so any reference kept to an
        /// earlier node no longer points at the one in nodeList.
        /// </summary>
        public static Scene2DNode Player;
        /// <summary>
        /// Played once per frame with a Blokada hit. Bonus plays once for each Jedlo collected.
        /// </summary>
        public static SoundEffect Crash;
        public static SoundEffect Bonus;
        //-------------------------------------
        public static List<Kanister> Kanistre = new List<Kanister>();
        public static List<Jedlo> Jedla = new List<Jedlo>();
        public static List<Blokada> Blokady = new List<Blokada>();
        //-------------------------------
        public Vector2 Position
        {
            // Setting this does not clamp or move the camera; that happens only when
            // CapCameraPosition runs.
            get { return cameraPosition; }
            set { cameraPosition = value; }
        }
        #region misc
        /// <summary>
        /// Pickup that raises Speed. It is nested so that its constructor can read the static
        /// KanisterTexture.
        /// </summary>
        public class Kanister
        {
            /// <summary>
            /// Hit-box origin used by CheckCollision. Vector2 is a struct, so the node receives its
            /// own copy and later changes to Pos do not move the node.
            /// </summary>
            public Vector2 Pos;
            public Scene2DNode node;
            /// <summary>
            /// Set when the object is hit so the same pass does not count it again; the object is
            /// removed from its list later in the same call.
            /// </summary>
            public bool Dead = false;
            public Kanister(Vector2 pos)
            {
                Pos = pos;
                // Uses the texture held at construction time, so textures must be loaded first.
                node = new Scene2DNode(KanisterTexture, Pos);
                Dead = false;
            }
        }
        /// <summary>
        /// Pickup worth 100 points, scaled by Speed in CheckCollision.
        /// </summary>
        public class Jedlo
        {
            public Vector2 Pos;
            public Scene2DNode node;
            public bool Dead = false;
            public Jedlo(Vector2 pos)
            {
                Pos = pos;
                node = new Scene2DNode(JedloTexture, Pos);
                Dead = false;
            }
        }
        /// <summary>
        /// Obstacle that costs 25 Health and halves Speed when Speed is above 5.
        /// </summary>
        public class Blokada
        {
            public Vector2 Pos;
            public Scene2DNode node;
            public bool Dead = false;
            public Blokada(Vector2 pos)
            {
                Pos = pos;
                node = new Scene2DNode(BlockadeTexture, Pos);
                Dead = false;
            }
        }
        /// <summary>
        /// Clamps cameraPosition so the viewport stays inside the world, then copies it to the
        /// camera. Upper bounds are applied before lower ones, so when the world is narrower or
        /// shorter than the viewport the result is 0. Example: with worldWidth 4000 and a 1280-wide
        /// viewport, X may range from 0 to 2720, so 3000 becomes 2720 and -50 becomes 0.
        /// </summary>
        public static void CapCameraPosition()
        {
            if (cameraPosition.X > worldWidth - Main.graphics.GraphicsDevice.Viewport.Width) cameraPosition.X = worldWidth - Main.graphics.GraphicsDevice.Viewport.Width;
            if (cameraPosition.X < 0) cameraPosition.X = 0;
            if (cameraPosition.Y > worldHeight - Main.graphics.GraphicsDevice.Viewport.Height) cameraPosition.Y = worldHeight - Main.graphics.GraphicsDevice.Viewport.Height;
            if (cameraPosition.Y < 0) cameraPosition.Y = 0;
            // This is the only place where the clamped value reaches the camera.
            camera.Position = cameraPosition;
        }
        /// <summary>
        /// Reads the keyboard and moves the camera 10 pixels for each held W, A, S or D key. W with
        /// S, or A with D, cancel out, while two perpendicular keys move 10 on each axis. It
        /// translates camera without touching cameraPosition, so no clamping applies, and the next
        /// CapCameraPosition call puts the camera back at cameraPosition.
        /// </summary>
        public static void MoveCamera()
        {
            KeyboardState keyboardState = Keyboard.GetState();
            Keys[] pressedKeys;
            pressedKeys = keyboardState.GetPressedKeys();
            float movementSpeed = 10;
            foreach (Keys key in pressedKeys)
            {
                // Any other key matches no case and has no effect.
                switch (key)
                {
                    case Keys.W:
                        camera.Translate(new Vector2(0, -movementSpeed));
                        break;
                    case Keys.D:
                        camera.Translate(new Vector2(movementSpeed, 0));
                        break;
                    case Keys.S:
                        camera.Translate(new Vector2(0, movementSpeed));
                        break;
                    case Keys.A:
                        camera.Translate(new Vector2(-movementSpeed, 0));
                        break;
                }
            }
        }
        /// <summary>
        /// Rebuilds the player node at PlayerPos, then handles the finish line. Once PlayerPos.X
        /// reaches worldWidth it removes the player from the scene and sets stars from the
        /// remaining Health: 100 gives 3, 75 or 50 gives 2, and 25 gives 1.
        /// </summary>
        public static void UpdatePos()
        {
            // Removing before adding keeps exactly one player node in nodeList. List.Remove
            // returns false and changes nothing if the old node is already gone.
            nodeList.Remove(Player);
            Player = new Scene2DNode(PlayerTexture, PlayerPos);
            nodeList.Add(Player);
            // Runs on every call while the player stays past worldWidth; ShowedResult limits the
            // payout for levels 1-9 to once.
            if (PlayerPos.X >= worldWidth)
            {
                nodeList.Remove(Player);
                if (Health == 100) Main.Stars = 3;
                if (Health < 100 && Health >= 50) Main.Stars = 2;
                if (Health < 50) Main.Stars = 1;
                if (Level < 10 && ShowedResult == false)
                {
                    Main.Sucess.Play();
                    Main.ShowQuestionBox(15, 2, true, "Sanitka", "Ambulance", "Úspešne si dokončil " + Level + ".Level", "You've sucessfully finished " + Level + ".Level",
                        "Ďalej", "Next", "Koniec", "Cancel");
                    // MaxLevel grows only if it equals the level just finished. For example,
                    // finishing level 3 with MaxLevel 3 makes it 4, but finishing level 2 leaves
                    // it at 4.
                    if (Level == MaxLevel) MaxLevel++;
                    // Integer division is applied from left to right. For example, Skore 600,
                    // Difficulty 1 and Main.Speed 2 give 600/20 = 30, /1 = 30, /3 = 10, *2 = 20.
                    // Any Skore below 20 gives 0.
                    CityWithDifficulty.Systems.Other.GiveExp((Skore / 20) / Main.Difficulty / 3 * Main.Speed);
                    // Example: Level 3, Skore 600 and Difficulty 2 give 3*600 = 1800, /3 = 600, /2
                    // = 300. The next line adds the undivided 1800 to TotalReceivedMoney.
                    Main.Money += (Level * Skore / 3) / Main.Difficulty;
                    Main.TotalReceivedMoney += Level * Skore;
                    ShowedResult = true;
                }
                // The last level pays the same rewards but sets Main.GameState to 3 and shows an
                // info box instead of a question. It also restores the music volume to 1.
                if (Level == 10 && ShowedResult == false)
                {
                    Main.ShowInfoBox(2, true, "Sanitka", "Ambulance", "Úspešne si dokončil " + Level + ".Level", "You've sucessfully finished " + Level + ".Level");
                    Main.GameState = 3;
                    CityWithDifficulty.Systems.Other.GiveExp((Skore / 20) / Main.Difficulty / 3 * Main.Speed);
                    Main.Money += (Level * Skore / 3) / Main.Difficulty;
                    Main.TotalReceivedMoney += Level * Skore;
                    MediaPlayer.Volume = 1;
                    Main.Sucess.Play();
                }
            }
        }
        /// <summary>
        /// Appends each current object's node to nodeList after the backgrounds and player.
        /// StartGame calls it once after filling the lists. List allows duplicates, so a second
        /// call would add every node twice.
        /// </summary>
        public static void LoadObjects()
        {
            foreach (Jedlo j in Jedla)
            {
                nodeList.Add(j.node);
            }
            foreach (Kanister k in Kanistre)
            {
                nodeList.Add(k.node);
            }
            foreach (Blokada b in Blokady)
            {
                nodeList.Add(b.node);
            }
        }
        /// <summary>
        /// Tests the player rectangle against each live object in three passes: Jedlo, Kanister,
        /// then Blokada. Each pass applies its effect once, so several objects of one kind hit in
        /// the same frame count as one. Hits are gathered first and removed after the loop because
        /// removing from a list while a foreach enumerates it throws. Skore uses Speed before this
        /// frame's pickup and crash change it.
        /// </summary>
        public void CheckCollision()
        {
            //Collision detection
            Rectangle pl_rect = new Rectangle((int)PlayerPos.X, (int)PlayerPos.Y, PlayerTexture.Width, PlayerTexture.Height);
            // Hits are collected here and removed from both Jedla and nodeList after the loop.
            List<Jedlo> DeadObj = new List<Jedlo>();
            int addSkore = 0;
            foreach (Jedlo j in Jedla)
            {
                if (j.Dead == false)
                {
                    Rectangle obj = new Rectangle((int)j.Pos.X, (int)j.Pos.Y, JedloTexture.Width, JedloTexture.Height);
                    if (obj.Intersects(pl_rect))
                    {
                        // Assigned rather than added, so one frame adds at most one 100-point
                        // pickup.
                        addSkore = 100;
                        j.Dead = true;
                        DeadObj.Add(j);
                        Bonus.Play();
                    }
                }
            }
            foreach (Jedlo d in DeadObj)
            {
                Jedla.Remove(d);
                nodeList.Remove(d.node);
            }
            // Scaled by Speed / 5 in integer math. Speed 5 to 9 gives 100, Speed 10 gives 200, and
            // Speed below 5 gives 0.
            Skore += addSkore * (Speed / 5);
            //---------------------------------

            List<Kanister> DeadObj3 = new List<Kanister>();
            int addSpeed = 0;
            foreach (Kanister k in Kanistre)
            {
                if (k.Dead == false)
                {
                    Rectangle obj = new Rectangle((int)k.Pos.X, (int)k.Pos.Y, KanisterTexture.Width, KanisterTexture.Height);
                    if (obj.Intersects(pl_rect))
                    {
                        k.Dead = true;
                        DeadObj3.Add(k);
                        // Assigned rather than added, so two canisters in one frame still add only
                        // 5.
                        addSpeed = 5;
                    }
                }
            }
            foreach (Kanister d in DeadObj3)
            {
                Kanistre.Remove(d);
                nodeList.Remove(d.node);
            }
            // For example, Speed 5 becomes 10, which doubles the points from later Jedlo.
            Speed += addSpeed;
            //--------------------------------

            List<Blokada> DeadObj2 = new List<Blokada>();
            int takeHealth = 0;
            int takeSpeed = 0;
            foreach (Blokada b in Blokady)
            {
                if (b.Dead == false)
                {
                    // The box starts 10 pixels right of and below Pos but is 10 pixels narrower
                    // and shorter. Its right and bottom edges therefore match the texture, and
                    // only the left and top edges are pulled in.
                    Rectangle obj = new Rectangle((int)b.Pos.X + 10, (int)b.Pos.Y + 10, BlockadeTexture.Width - 10, BlockadeTexture.Height - 10);
                    if (obj.Intersects(pl_rect))
                    {
                        b.Dead = true;
                        DeadObj2.Add(b);
                        // Nothing is taken at Speed 5 or below. Above 5, half is taken rounding
                        // down: 15 loses 7 and becomes 8, and 7 loses 3 and becomes 4.
                        if (Speed > 5)
                        {
                            takeSpeed = Speed / 2;
                        }
                        takeHealth = 25;
                        Crash.Play();
                    }
                }
            }
            foreach (Blokada d in DeadObj2)
            {
                Blokady.Remove(d);
                nodeList.Remove(d.node);
            }
            // One hit frame costs 25 Health however many blockades overlapped.
            Health -= takeHealth;
            Speed -= takeSpeed;

            // In this code Health starts at 100 and falls only in steps of 25, so four hit frames
            // reach exactly 0. With a life left, one is spent and Health refills to 100. On the
            // last life the player leaves the scene, Main.GameState becomes 3 and an info box
            // reports the loss.
            if (Health == 0)
            {
                if (Lives > 1)
                {
                    Lives--;
                    Health = 100;
                }
                else
                {
                    nodeList.Remove(Player);
                    Main.GameState = 3;
                    Main.ShowInfoBox(1, false, "Sanitka", "Ambulance", "Prišli ste o všetky\nsanitky", "You've lost all your\nambulances");
                }
            }
            //-----------------------------------------
        }
        #endregion misc
        /// <summary>
        /// Resets the minigame and builds the chosen level. It creates a new node list, clears the
        /// object lists, places the camera at (100, 800), starts the music, sets Main.GameState to
        /// 8 and resets Speed, Health, Lives and ShowedResult. The switch then lays out the level,
        /// and the player and objects are added last. MaxLevel and the upgrade levels keep their
        /// values.
        /// </summary>
        public static void StartGame(int Level)
        {
            camera = new Camera2D(Main.spriteBatch);
            // The batch survives between games; only the camera is rebuilt around it.
            if (batch == null) batch = new SpriteBatch(Main.graphics.GraphicsDevice);
            camera = new Camera2D(batch);

            nodeList = new List<Scene2DNode>();
            // The lists are static, so without clearing them here, objects left from the previous
            // game would join the new level.
            Jedla.Clear(); Kanistre.Clear(); Blokady.Clear();
            camera.Position = new Vector2(100, 800);
            // This starts equal to the camera position. CapCameraPosition later limits Y to at
            // most worldHeight minus the viewport height.
            cameraPosition = camera.Position;
            MediaPlayer.Play(Main.SkladkaTheme);
            Main.GameState = 8;
            Main.ShowingInfoText = false;

            Speed = 5;
            Health = 100;
            Lives = KaroseriaLevel;
            // Qualified because the parameter hides the static field of the same name.
            Sanitka.Level = Level;
            ShowedResult = false;
            // Each case lays background tiles at X = 0, 4000, 8000 and so on, and sets worldWidth
            // to 4000 times the number of tiles. Level 1 has one tile, levels 2-3 two, 4-5 three,
            // 6-7 four, 8-9 five and level 10 six.
            switch (Level)
            {
                // Level 1 replaces the KaroseriaLevel-based Lives with a fixed 2, which allows
                // eight hit frames before game over.
                case 1: Lives = 2;
                    PlayerPos.Y = 200; PlayerPos.X = 200;
                    Scene2DNode Background1 = new Scene2DNode(LevelBackground, new Vector2(0, 0));
                    nodeList.Add(Background1);
                    worldHeight = 720;
                    worldWidth = 4000;
                    Jedla.Add(new Jedlo(new Vector2(1000,500)));
                    Jedla.Add(new Jedlo(new Vector2(1200, 500)));
                    Kanistre.Add(new Kanister(new Vector2(1000, 400)));
                    Kanistre.Add(new Kanister(new Vector2(1700, 300)));
                    Blokady.Add(new Blokada(new Vector2(1600, 400)));
                    Blokady.Add(new Blokada(new Vector2(1600, 100)));
                    break;
                    //-------------------------------------------------
                case 2: PlayerPos.Y = 200; PlayerPos.X = 200;
                    Scene2DNode Background2 = new Scene2DNode(LevelBackground, new Vector2(0, 0));
                    Scene2DNode Background22 = new Scene2DNode(LevelBackground, new Vector2(4000, 0));
                    nodeList.Add(Background2);
                    nodeList.Add(Background22);
                    worldHeight = 720;
                    worldWidth = 8000;
                    Jedla.Add(new Jedlo(new Vector2(7000, 400)));
                    Jedla.Add(new Jedlo(new Vector2(5600, 100)));
                    Jedla.Add(new Jedlo(new Vector2(2100, 500)));
                    Kanistre.Add(new Kanister(new Vector2(1000, 400)));
                    Kanistre.Add(new Kanister(new Vector2(3000, 200)));
                    Kanistre.Add(new Kanister(new Vector2(5000, 500)));
                    Blokady.Add(new Blokada(new Vector2(1700, 400)));
                    Blokady.Add(new Blokada(new Vector2(2900, 300)));
                    Blokady.Add(new Blokada(new Vector2(4000, 600)));
                    Blokady.Add(new Blokada(new Vector2(7200, 400)));
                    break;
                    //-------------------------------------------------
                case 3: PlayerPos.Y = 200; PlayerPos.X = 200;
                    Scene2DNode Background3 = new Scene2DNode(LevelBackground, new Vector2(0, 0));
                    Scene2DNode Background33 = new Scene2DNode(LevelBackground, new Vector2(4000, 0));
                    nodeList.Add(Background3);
                    nodeList.Add(Background33);
                    worldHeight = 720;
                    worldWidth = 8000;
                    Jedla.Add(new Jedlo(new Vector2(3754, 278)));
                    Jedla.Add(new Jedlo(new Vector2(7969, 617)));
                    Jedla.Add(new Jedlo(new Vector2(2981, 215)));
                    Jedla.Add(new Jedlo(new Vector2(1645, 108)));
                    Kanistre.Add(new Kanister(new Vector2(951, 52)));
                    Kanistre.Add(new Kanister(new Vector2(3688, 272)));
                    Kanistre.Add(new Kanister(new Vector2(7097, 547)));
                    Kanistre.Add(new Kanister(new Vector2(7071, 545)));
                    Blokady.Add(new Blokada(new Vector2(4548, 342)));
                    Blokady.Add(new Blokada(new Vector2(3262, 238)));
                    Blokady.Add(new Blokada(new Vector2(7426, 573)));
                    Blokady.Add(new Blokada(new Vector2(3941, 293))); 
                    break;
                 //------------------------------------------------- 
                case 4: PlayerPos.Y = 200; PlayerPos.X = 200;
                    Scene2DNode Background4 = new Scene2DNode(LevelBackground, new Vector2(0, 0));
                    Scene2DNode Background44 = new Scene2DNode(LevelBackground, new Vector2(4000, 0));
                    Scene2DNode Background444 = new Scene2DNode(LevelBackground, new Vector2(8000, 0));
                    nodeList.Add(Background4);
                    nodeList.Add(Background44);
                    nodeList.Add(Background444);
                    worldHeight = 720;
                    worldWidth = 12000;
                    Jedla.Add(new Jedlo(new Vector2(10592, 545)));
                    Jedla.Add(new Jedlo(new Vector2(5335, 266)));
                    Jedla.Add(new Jedlo(new Vector2(4276, 210)));
                    Jedla.Add(new Jedlo(new Vector2(2323, 107)));
                    Jedla.Add(new Jedlo(new Vector2(3548, 172)));
                    Kanistre.Add(new Kanister(new Vector2(7679, 391)));
                    Kanistre.Add(new Kanister(new Vector2(3034, 144)));
                    Kanistre.Add(new Kanister(new Vector2(430, 6)));
                    Kanistre.Add(new Kanister(new Vector2(10420, 536)));
                    Kanistre.Add(new Kanister(new Vector2(2229, 102)));
                    Kanistre.Add(new Kanister(new Vector2(3823, 186)));
                    Blokady.Add(new Blokada(new Vector2(605, 16)));
                    Blokady.Add(new Blokada(new Vector2(5133, 256)));
                    Blokady.Add(new Blokada(new Vector2(4074, 200)));
                    Blokady.Add(new Blokada(new Vector2(2121, 96)));
                    Blokady.Add(new Blokada(new Vector2(6281, 316)));
                    Blokady.Add(new Blokada(new Vector2(1024, 38))); 
                    break;
                 //------------------------------------------------- 
                case 5: PlayerPos.Y = 200; PlayerPos.X = 200;
                    Scene2DNode Background5 = new Scene2DNode(LevelBackground, new Vector2(0, 0));
                    Scene2DNode Background55 = new Scene2DNode(LevelBackground, new Vector2(4000, 0));
                    Scene2DNode Background555 = new Scene2DNode(LevelBackground, new Vector2(8000, 0));
                    nodeList.Add(Background5);
                    nodeList.Add(Background55);
                    nodeList.Add(Background555);
                    worldHeight = 720;
                    worldWidth = 12000;
                    Jedla.Add(new Jedlo(new Vector2(10571, 544)));
                    Jedla.Add(new Jedlo(new Vector2(7228, 367)));
                    Jedla.Add(new Jedlo(new Vector2(11757, 607)));
                    Jedla.Add(new Jedlo(new Vector2(10008, 514)));
                    Jedla.Add(new Jedlo(new Vector2(8055, 410)));
                    Jedla.Add(new Jedlo(new Vector2(9931, 510)));
                    Jedla.Add(new Jedlo(new Vector2(3411, 164)));
                    Kanistre.Add(new Kanister(new Vector2(10818, 557)));
                    Kanistre.Add(new Kanister(new Vector2(1363, 56)));
                    Kanistre.Add(new Kanister(new Vector2(5522, 276)));
                    Kanistre.Add(new Kanister(new Vector2(7767, 395)));
                    Kanistre.Add(new Kanister(new Vector2(1247, 50)));
                    Kanistre.Add(new Kanister(new Vector2(10625, 547)));
                    Blokady.Add(new Blokada(new Vector2(11831, 611)));
                    Blokady.Add(new Blokada(new Vector2(11141, 574)));
                    Blokady.Add(new Blokada(new Vector2(10082, 518)));
                    Blokady.Add(new Blokada(new Vector2(4825, 239))); break;
                 //------------------------------------------------- 
                case 6: PlayerPos.Y = 200; PlayerPos.X = 200;
                    Scene2DNode Background6 = new Scene2DNode(LevelBackground, new Vector2(0, 0));
                    Scene2DNode Background66 = new Scene2DNode(LevelBackground, new Vector2(4000, 0));
                    Scene2DNode Background666 = new Scene2DNode(LevelBackground, new Vector2(8000, 0));
                    Scene2DNode Background6666 = new Scene2DNode(LevelBackground, new Vector2(12000, 0));
                    nodeList.Add(Background6);
                    nodeList.Add(Background66);
                    nodeList.Add(Background666);
                    nodeList.Add(Background6666);
                    worldHeight = 720;
                    worldWidth = 16000;
                    Jedla.Add(new Jedlo(new Vector2(5451, 203)));
                    Jedla.Add(new Jedlo(new Vector2(12728, 490)));
                    Jedla.Add(new Jedlo(new Vector2(6169, 231)));
                    Jedla.Add(new Jedlo(new Vector2(2179, 74)));
                    Jedla.Add(new Jedlo(new Vector2(10825, 415)));
                    Jedla.Add(new Jedlo(new Vector2(1202, 35)));
                    Jedla.Add(new Jedlo(new Vector2(2846, 100)));
                    Jedla.Add(new Jedlo(new Vector2(4489, 165)));
                    Jedla.Add(new Jedlo(new Vector2(1868, 61)));
                    Kanistre.Add(new Kanister(new Vector2(1431, 44)));
                    Kanistre.Add(new Kanister(new Vector2(1379, 42)));
                    Kanistre.Add(new Kanister(new Vector2(11394, 438)));
                    Kanistre.Add(new Kanister(new Vector2(8277, 315)));
                    Kanistre.Add(new Kanister(new Vector2(13859, 535)));
                    Kanistre.Add(new Kanister(new Vector2(8174, 310)));
                    Kanistre.Add(new Kanister(new Vector2(12060, 464)));
                    Kanistre.Add(new Kanister(new Vector2(5879, 220)));
                    Blokady.Add(new Blokada(new Vector2(10873, 417)));
                    Blokady.Add(new Blokada(new Vector2(13886, 536)));
                    Blokady.Add(new Blokada(new Vector2(3767, 136)));
                    Blokady.Add(new Blokada(new Vector2(3715, 134)));
                    Blokady.Add(new Blokada(new Vector2(3663, 132))); 
                    break;
                 //------------------------------------------------- 
                case 7: PlayerPos.Y = 200; PlayerPos.X = 200;
                    Scene2DNode Background7 = new Scene2DNode(LevelBackground, new Vector2(0, 0));
                    Scene2DNode Background77 = new Scene2DNode(LevelBackground, new Vector2(4000, 0));
                    Scene2DNode Background777 = new Scene2DNode(LevelBackground, new Vector2(8000, 0));
                    Scene2DNode Background7777 = new Scene2DNode(LevelBackground, new Vector2(12000, 0));
                    nodeList.Add(Background7);
                    nodeList.Add(Background77);
                    nodeList.Add(Background777);
                    nodeList.Add(Background7777);
                    worldHeight = 720;
                    worldWidth = 16000;
                    Jedla.Add(new Jedlo(new Vector2(12927, 498)));
                    Jedla.Add(new Jedlo(new Vector2(2809, 99)));
                    Jedla.Add(new Jedlo(new Vector2(5821, 218)));
                    Jedla.Add(new Jedlo(new Vector2(1832, 60)));
                    Jedla.Add(new Jedlo(new Vector2(4844, 179)));
                    Jedla.Add(new Jedlo(new Vector2(854, 21)));
                    Jedla.Add(new Jedlo(new Vector2(5562, 207)));
                    Jedla.Add(new Jedlo(new Vector2(7701, 292)));
                    Jedla.Add(new Jedlo(new Vector2(11535, 443)));
                    Jedla.Add(new Jedlo(new Vector2(8419, 320)));
                    Kanistre.Add(new Kanister(new Vector2(6649, 250)));
                    Kanistre.Add(new Kanister(new Vector2(12726, 490)));
                    Kanistre.Add(new Kanister(new Vector2(8240, 313)));
                    Kanistre.Add(new Kanister(new Vector2(4746, 175)));
                    Kanistre.Add(new Kanister(new Vector2(3325, 119)));
                    Kanistre.Add(new Kanister(new Vector2(5464, 203)));
                    Kanistre.Add(new Kanister(new Vector2(4539, 167)));
                    Kanistre.Add(new Kanister(new Vector2(15754, 610)));
                    Blokady.Add(new Blokada(new Vector2(1369, 42)));
                    Blokady.Add(new Blokada(new Vector2(15648, 606)));
                    Blokady.Add(new Blokada(new Vector2(14722, 569)));
                    Blokady.Add(new Blokada(new Vector2(13797, 533)));
                    Blokady.Add(new Blokada(new Vector2(9807, 375)));
                    Blokady.Add(new Blokada(new Vector2(11451, 440)));
                     break;
                 //------------------------------------------------- 
                case 8: PlayerPos.Y = 200; PlayerPos.X = 200;
                    Scene2DNode Background8 = new Scene2DNode(LevelBackground, new Vector2(0, 0));
                    Scene2DNode Background88 = new Scene2DNode(LevelBackground, new Vector2(4000, 0));
                    Scene2DNode Background888 = new Scene2DNode(LevelBackground, new Vector2(8000, 0));
                    Scene2DNode Background8888 = new Scene2DNode(LevelBackground, new Vector2(12000, 0));
                    Scene2DNode Background88888 = new Scene2DNode(LevelBackground, new Vector2(16000, 0));
                    nodeList.Add(Background8);
                    nodeList.Add(Background88);
                    nodeList.Add(Background888);
                    nodeList.Add(Background8888);
                    nodeList.Add(Background88888);
                    worldHeight = 720;
                    worldWidth = 20000;
                    Jedla.Add(new Jedlo(new Vector2(10480, 320)));
                    Jedla.Add(new Jedlo(new Vector2(17483, 540)));
                    Jedla.Add(new Jedlo(new Vector2(5409, 160)));
                    Jedla.Add(new Jedlo(new Vector2(13034, 400)));
                    Jedla.Add(new Jedlo(new Vector2(15096, 465)));
                    Jedla.Add(new Jedlo(new Vector2(13935, 429)));
                    Jedla.Add(new Jedlo(new Vector2(7211, 217)));
                    Jedla.Add(new Jedlo(new Vector2(16963, 524)));
                    Jedla.Add(new Jedlo(new Vector2(17520, 541)));
                    Jedla.Add(new Jedlo(new Vector2(8668, 263)));
                    Jedla.Add(new Jedlo(new Vector2(19517, 604)));
                    Jedla.Add(new Jedlo(new Vector2(3597, 103)));
                    Jedla.Add(new Jedlo(new Vector2(9504, 289)));
                    Kanistre.Add(new Kanister(new Vector2(13672, 420)));
                    Kanistre.Add(new Kanister(new Vector2(18548, 574)));
                    Kanistre.Add(new Kanister(new Vector2(17862, 552)));
                    Kanistre.Add(new Kanister(new Vector2(18418, 570)));
                    Kanistre.Add(new Kanister(new Vector2(14508, 447)));
                    Kanistre.Add(new Kanister(new Vector2(2908, 82)));
                    Blokady.Add(new Blokada(new Vector2(7760, 234)));
                    Blokady.Add(new Blokada(new Vector2(2753, 77)));
                    Blokady.Add(new Blokada(new Vector2(10379, 317)));
                    Blokady.Add(new Blokada(new Vector2(18004, 557)));
                    Blokady.Add(new Blokada(new Vector2(7434, 224)));
                    Blokady.Add(new Blokada(new Vector2(18905, 585)));
                    Blokady.Add(new Blokada(new Vector2(12180, 373)));
                    break;
                 //------------------------------------------------- 
                case 9: PlayerPos.Y = 200; PlayerPos.X = 200;
                    Scene2DNode Background9 = new Scene2DNode(LevelBackground, new Vector2(0, 0));
                    Scene2DNode Background99 = new Scene2DNode(LevelBackground, new Vector2(4000, 0));
                    Scene2DNode Background999 = new Scene2DNode(LevelBackground, new Vector2(8000, 0));
                    Scene2DNode Background9999 = new Scene2DNode(LevelBackground, new Vector2(12000, 0));
                    Scene2DNode Background99999 = new Scene2DNode(LevelBackground, new Vector2(16000, 0));
                    nodeList.Add(Background9);
                    nodeList.Add(Background99);
                    nodeList.Add(Background999);
                    nodeList.Add(Background9999);
                    nodeList.Add(Background99999);
                    worldHeight = 720;
                    worldWidth = 20000;
                    Jedla.Add(new Jedlo(new Vector2(6277, 188)));
                    Jedla.Add(new Jedlo(new Vector2(2989, 84)));
                    Jedla.Add(new Jedlo(new Vector2(17061, 527)));
                    Jedla.Add(new Jedlo(new Vector2(17618, 545)));
                    Jedla.Add(new Jedlo(new Vector2(19680, 609)));
                    Jedla.Add(new Jedlo(new Vector2(7605, 229)));
                    Jedla.Add(new Jedlo(new Vector2(2599, 72)));
                    Jedla.Add(new Jedlo(new Vector2(4661, 137)));
                    Jedla.Add(new Jedlo(new Vector2(19355, 599)));
                    Jedla.Add(new Jedlo(new Vector2(5562, 165)));
                    Jedla.Add(new Jedlo(new Vector2(556, 8)));
                    Jedla.Add(new Jedlo(new Vector2(16967, 524)));
                    Jedla.Add(new Jedlo(new Vector2(16902, 522)));
                    Kanistre.Add(new Kanister(new Vector2(6162, 184)));
                    Kanistre.Add(new Kanister(new Vector2(2252, 61)));
                    Kanistre.Add(new Kanister(new Vector2(5410, 160)));
                    Kanistre.Add(new Kanister(new Vector2(9190, 279)));
                    Kanistre.Add(new Kanister(new Vector2(5902, 176)));
                    Kanistre.Add(new Kanister(new Vector2(895, 18)));
                    Kanistre.Add(new Kanister(new Vector2(10026, 306)));
                    Kanistre.Add(new Kanister(new Vector2(5020, 148)));
                    Kanistre.Add(new Kanister(new Vector2(8800, 267)));
                    Kanistre.Add(new Kanister(new Vector2(8670, 263)));
                    Kanistre.Add(new Kanister(new Vector2(19518, 604)));
                    Kanistre.Add(new Kanister(new Vector2(19453, 602)));
                    Blokady.Add(new Blokada(new Vector2(12633, 388)));
                    Blokady.Add(new Blokada(new Vector2(19636, 608)));
                    Blokady.Add(new Blokada(new Vector2(14630, 451)));
                    Blokady.Add(new Blokada(new Vector2(11341, 347)));
                    Blokady.Add(new Blokada(new Vector2(2490, 68)));
                    Blokady.Add(new Blokada(new Vector2(17184, 531)));
                    Blokady.Add(new Blokada(new Vector2(19246, 596)));
                    Blokady.Add(new Blokada(new Vector2(11016, 337)));
                    Blokady.Add(new Blokada(new Vector2(6010, 179)));
                    Blokady.Add(new Blokada(new Vector2(8072, 244)));
                    Blokady.Add(new Blokada(new Vector2(15697, 484)));
                    Blokady.Add(new Blokada(new Vector2(13914, 428)));
                    Blokady.Add(new Blokada(new Vector2(5685, 169)));
                    Blokady.Add(new Blokada(new Vector2(9465, 288)));
                    Blokady.Add(new Blokada(new Vector2(7682, 232)));
                    break;
                 //------------------------------------------------- 
                case 10: PlayerPos.Y = 200; PlayerPos.X = 200;
                    Scene2DNode Background10 = new Scene2DNode(LevelBackground, new Vector2(0, 0));
                    Scene2DNode Background1010 = new Scene2DNode(LevelBackground, new Vector2(4000, 0));
                    Scene2DNode Background101010 = new Scene2DNode(LevelBackground, new Vector2(8000, 0));
                    Scene2DNode Background10101010 = new Scene2DNode(LevelBackground, new Vector2(12000, 0));
                    Scene2DNode Background1010101010 = new Scene2DNode(LevelBackground, new Vector2(16000, 0));
                    Scene2DNode Background101010101010 = new Scene2DNode(LevelBackground, new Vector2(20000, 0));
                    nodeList.Add(Background10);
                    nodeList.Add(Background1010);
                    nodeList.Add(Background101010);
                    nodeList.Add(Background10101010);
                    nodeList.Add(Background1010101010);
                    nodeList.Add(Background101010101010);
                    worldHeight = 720;
                    worldWidth = 24000;
                    Jedla.Add(new Jedlo(new Vector2(18198, 563)));
                    Jedla.Add(new Jedlo(new Vector2(14287, 440)));
                    Jedla.Add(new Jedlo(new Vector2(1591, 40)));
                    Jedla.Add(new Jedlo(new Vector2(5371, 159)));
                    Jedla.Add(new Jedlo(new Vector2(5306, 157)));
                    Jedla.Add(new Jedlo(new Vector2(12931, 397)));
                    Jedla.Add(new Jedlo(new Vector2(16711, 516)));
                    Jedla.Add(new Jedlo(new Vector2(14928, 460)));
                    Jedla.Add(new Jedlo(new Vector2(11640, 356)));
                    Jedla.Add(new Jedlo(new Vector2(6012, 179)));
                    Jedla.Add(new Jedlo(new Vector2(13637, 419)));
                    Jedla.Add(new Jedlo(new Vector2(8631, 262)));
                    Jedla.Add(new Jedlo(new Vector2(16256, 502)));
                    Jedla.Add(new Jedlo(new Vector2(7404, 223)));
                    Jedla.Add(new Jedlo(new Vector2(2398, 66)));
                    Jedla.Add(new Jedlo(new Vector2(9402, 286)));
                    Jedla.Add(new Jedlo(new Vector2(4395, 128)));
                    Jedla.Add(new Jedlo(new Vector2(1107, 25)));
                    Kanistre.Add(new Kanister(new Vector2(7677, 232)));
                    Kanistre.Add(new Kanister(new Vector2(5894, 176)));
                    Kanistre.Add(new Kanister(new Vector2(2605, 72)));
                    Kanistre.Add(new Kanister(new Vector2(6386, 191)));
                    Kanistre.Add(new Kanister(new Vector2(1379, 33)));
                    Kanistre.Add(new Kanister(new Vector2(8383, 254)));
                    Kanistre.Add(new Kanister(new Vector2(11067, 338)));
                    Kanistre.Add(new Kanister(new Vector2(2215, 60)));
                    Kanistre.Add(new Kanister(new Vector2(5995, 179)));
                    Kanistre.Add(new Kanister(new Vector2(5308, 157)));
                    Blokady.Add(new Blokada(new Vector2(8595, 217)));
                    Blokady.Add(new Blokada(new Vector2(8516, 214)));
                    Blokady.Add(new Blokada(new Vector2(13064, 333)));
                    Blokady.Add(new Blokada(new Vector2(21490, 554)));
                    Blokady.Add(new Blokada(new Vector2(15467, 396)));
                    Blokady.Add(new Blokada(new Vector2(23892, 617)));
                    Blokady.Add(new Blokada(new Vector2(16551, 425)));
                    Blokady.Add(new Blokada(new Vector2(15154, 388)));
                    Blokady.Add(new Blokada(new Vector2(627, 8)));
                    Blokady.Add(new Blokada(new Vector2(18304, 471)));
                    Blokady.Add(new Blokada(new Vector2(16159, 414)));
                    Blokady.Add(new Blokada(new Vector2(10137, 257)));
                    Blokady.Add(new Blokada(new Vector2(17243, 443)));
                    Blokady.Add(new Blokada(new Vector2(11220, 285)));
                    Blokady.Add(new Blokada(new Vector2(1320, 26)));
                    Blokady.Add(new Blokada(new Vector2(18997, 91)));
                    Blokady.Add(new Blokada(new Vector2(16852, 433)));
                    Blokady.Add(new Blokada(new Vector2(23959, 618)));
                    break;
                // Any other number adds no backgrounds or objects and keeps worldWidth,
                // worldHeight and PlayerPos from the previous game, so the player node appears at
                // the old position.
                default: break;
            }
            // The player node goes after the backgrounds and before the objects appended by
            // LoadObjects.
            Player = new Scene2DNode(PlayerTexture, PlayerPos);
            nodeList.Add(Player);
            LoadObjects();

        }
    }
}
