/*
 * Runs a sorting minigame: items appear at the left and slide right, and the player drags each one
 * onto the bin rectangle for its type to score. StartGame sets the attempts from Main.Difficulty,
 * the target count and the spawn timer, then adds the first item. CheckItemPos is then called each
 * frame to spawn, move, pick up and score items and to end the round. All round state is static,
 * and the result flag is shared with the Skladka class through Skladka.ShowingResult, which halts
 * the per-frame work once a result box is shown.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CityWithDifficulty.MiniGames.Skladka;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace CityWithDifficulty.MiniGames.Skola
{
    public class Skola
    {
        /// <summary>
        /// Type selects the bin: 1 is Sklo, 2 is Plechovky, 3 is Papier and 4 is Plast, matching
        /// the checks in CheckItemPos.
        /// </summary>
        public class Item
        {
            public int Type;
            public Vector2 Pos;
            public Texture2D Texture;
            /// <summary>
            /// Set while the item is attached to the cursor; such an item stops sliding.
            /// </summary>
            public bool Holding;
            public Item(int typ, Vector2 P, Texture2D Textura)
            {
                Type = typ;
                Pos = P;
                Texture = Textura;
                Holding = false;
            }
        }
        public static int Skore;
        /// <summary>
        /// Attempts left; an item that slides off the right edge costs one.
        /// </summary>
        public static int Pokusy;
        public static List<Item> ItemList = new List<Item>();
        public static List<Item> ItemsToRemove = new List<Item>();
        public static int Level;
        public static int MaxLevel;
        public static int ObjectsToPass;
        public static Texture2D Pohar;
        public static Texture2D Flasa;
        public static Texture2D Flaska;
        public static Texture2D Jogurt;
        public static Texture2D Pepsi;
        public static Texture2D Fazule;
        public static Texture2D PapierZ;
        public static Texture2D TextureEN;
        public static Texture2D TextureSK;
        /// <summary>
        /// Drop targets in screen pixels. An item scores only when its rectangle overlaps the
        /// target for its type.
        /// </summary>
        public static Rectangle Sklo = new Rectangle(199, 597, 187, 125);
        public static Rectangle Plechovky = new Rectangle(418, 594, 186, 128);
        public static Rectangle Papier = new Rectangle(679, 594, 183, 127);
        public static Rectangle Plast = new Rectangle(896, 593, 193, 128);
        /// <summary>
        /// The item on the cursor; it is read only while Holding is true.
        /// </summary>
        public static Item HoldingItem;
        public static TimeSpan SpawnItem;
        public static bool Holding = false;
        public static void StartGame(int Level)
        {

            Main.GameState = 9;
            Main.ShowingInfoText = false;
            // Attempts are 10, 5 or 2 for difficulty 1, 2 or 3. Any other difficulty leaves Pokusy
            // as it was.
            if (Main.Difficulty == 1)
            {
                Pokusy = 10;
            }
            if (Main.Difficulty == 2)
            {
                Pokusy = 5;
            }
            if (Main.Difficulty == 3)
            {
                Pokusy = 2;
            }
            // The target is five items per level of the static Skola.Level, so level 3 gives 15.
            // With Level 0 the target is 0, and CheckItemPos shows the result on its first call.
            ObjectsToPass = 5 * Skola.Level;
            CityWithDifficulty.MiniGames.Skladka.Skladka.ShowingResult = false;
            // Integer division puts the first spawn after 4, 2 or 1 s for difficulty 1, 2 or 3.
            SpawnItem = new TimeSpan(0, 0, 4 / Main.Difficulty);
            Main.ShowingInfoText = false;
            AddItem();
        }
        /// <summary>
        /// Draws 1 to 8, and 5 has no case, so about one call in eight adds nothing. Each item
        /// starts near the left edge with its bottom edge placed between y 509 and 539, so textures
        /// of different heights sit on the same strip.
        /// </summary>
        public static void AddItem()
        {
            switch (new System.Random().Next(1, 9))
            {
                case 1:
                    ItemList.Add(new Item(1, new Vector2(0, new System.Random().Next(509 - Pohar.Height, 540 - Pohar.Height)), Pohar));
                    break;
                case 2:
                    ItemList.Add(new Item(2, new Vector2(32, new System.Random().Next(509 - Pepsi.Height, 540 - Pepsi.Height)), Pepsi));
                    break;
                case 3:
                    ItemList.Add(new Item(3, new Vector2(64, new System.Random().Next(509 - PapierZ.Height, 540 - PapierZ.Height)), PapierZ));
                    break;
                case 4:
                    ItemList.Add(new Item(4, new Vector2(100, new System.Random().Next(509 - Flaska.Height, 540 - Flaska.Height)), Flaska));
                    break;
                // Several textures share a type: Pohar and Flasa are type 1, Pepsi and Fazule type
                // 2, PapierZ type 3, and Flaska and Jogurt type 4.
                case 8:
                    ItemList.Add(new Item(2, new Vector2(32, new System.Random().Next(509 - Fazule.Height, 540 - Fazule.Height)), Fazule));
                    break;
                case 6:
                    ItemList.Add(new Item(1, new Vector2(32, new System.Random().Next(509 - Flasa.Height, 540 - Flasa.Height)), Flasa));
                    break;
                case 7:
                    ItemList.Add(new Item(4, new Vector2(32, new System.Random().Next(509 - Jogurt.Height, 540 - Jogurt.Height)), Jogurt));
                    break;
                default:
                    break;

            }

        }
        /// <summary>
        /// Per-frame step. fail is a local flag, so at most one attempt is lost per call even when
        /// several items leave at once.
        /// </summary>
        public static void CheckItemPos()
        {
            int fail = 0;
            int success = 0;
            if (ObjectsToPass > 0)
            {
                if (!CityWithDifficulty.MiniGames.Skladka.Skladka.ShowingResult)
                {
                    // Seconds is the whole-seconds component, so the spawn fires once less than
                    // one second remains. The reset uses 5 / Difficulty, giving 5, 2 or 1 s
                    // between later spawns.
                    if (SpawnItem.Seconds > 0)
                    {
                        SpawnItem -= Main.TimeUpdate;
                    }
                    if (SpawnItem.Seconds == 0)
                    {
                        AddItem();
                        SpawnItem = new TimeSpan(0, 0, 5 / Main.Difficulty);
                    }
                    foreach (Item i in Skola.ItemList)
                    {
                        if (i.Holding == false)
                        {
                            // Loose items slide right by Difficulty pixels per call, and any item
                            // past x 1200 counts as lost.
                            i.Pos.X += Main.Difficulty;
                            if (i.Pos.X > 1200)
                            {
                                fail = 1;
                                ItemsToRemove.Add(i);

                            }
                        }
                    }
                    // Removal runs after the loop because a List cannot change during foreach. It
                    // also removes an item picked up in the previous call, because pickup adds to
                    // ItemsToRemove later in this method. From then on the held item is reachable
                    // only through HoldingItem.
                    foreach (Item ad in ItemsToRemove)
                    {
                        ItemList.Remove(ad);
                    }
                    ItemsToRemove.Clear();
                    if (fail == 1)
                    {
                        // With 1 attempt left, a further loss ends the round: it shows a 0% result
                        // box, clears the items and sets the result flag, and Pokusy stays at 1.
                        if (Pokusy > 1)
                        {
                            Pokusy--;
                        }
                        else
                        {
                            Main.ShowQuestionBox(47, 2, false, "     Škola", "     School",
                                "\n       Úspešnosť:          " + 0 + "%", "\n        Success:          " + 0 + "%",
                                "Znova", "Again", "Ukončiť", "End");
                            ItemList.Clear();
                            CityWithDifficulty.MiniGames.Skladka.Skladka.ShowingResult = true;


                        }
                        fail = 0;

                    }
                    // For pickup the cursor is a 3x3 rectangle at the mouse position. The first
                    // overlapping item in list order is taken while the left button is down, and
                    // break stops a second item from being taken in the same call.
                    if (Holding == false)
                    {
                        foreach (Item i in Skola.ItemList)
                        {
                            MouseState MS = Mouse.GetState();
                            if (new Rectangle(MS.X, MS.Y, 3, 3).Intersects(new Rectangle((int)i.Pos.X, (int)i.Pos.Y, i.Texture.Width, i.Texture.Height)))
                            {
                                if (Mouse.GetState().LeftButton == ButtonState.Pressed)
                                {
                                    i.Holding = true;
                                    Skola.HoldingItem = i;
                                    Skola.Holding = true;
                                    Skola.ItemsToRemove.Add(i);
                                    break;
                                }


                            }
                        }
                    }

                    // This also runs in the same call as a pickup. The item's top-left follows the
                    // cursor whether or not the button is down. It scores only while the button is
                    // pressed and its rectangle overlaps the bin for its type, so touching a wrong
                    // bin does nothing and the item stays attached.
                    if (Holding == true)
                    {
                        if (HoldingItem.Holding == true)
                        {
                            HoldingItem.Pos.X = Mouse.GetState().X;
                            HoldingItem.Pos.Y = Mouse.GetState().Y;
                            if (Mouse.GetState().LeftButton == ButtonState.Pressed)
                            {

                                // Each matching drop gives 80 points and counts one item toward
                                // the target. The Remove call usually finds nothing, since the
                                // item has already left ItemList.
                                if (HoldingItem.Type == 1)
                                {
                                    if (new Rectangle((int)HoldingItem.Pos.X, (int)HoldingItem.Pos.Y, HoldingItem.Texture.Width, HoldingItem.Texture.Height).Intersects(Skola.Sklo))
                                    {
                                        Skola.Skore += 80;
                                        HoldingItem.Holding = false;
                                        ItemList.Remove(HoldingItem);
                                        Skola.Holding = false;
                                        ObjectsToPass--;

                                    }

                                }
                                if (HoldingItem.Type == 2)
                                {
                                    if (new Rectangle((int)HoldingItem.Pos.X, (int)HoldingItem.Pos.Y, HoldingItem.Texture.Width, HoldingItem.Texture.Height).Intersects(Skola.Plechovky))
                                    {
                                        Skola.Skore += 80;
                                        ItemList.Remove(HoldingItem);
                                        HoldingItem.Holding = false;
                                        Skola.Holding = false;
                                        ObjectsToPass--;
                                    }
                                }
                                if (HoldingItem.Type == 3)
                                {
                                    if (new Rectangle((int)HoldingItem.Pos.X, (int)HoldingItem.Pos.Y, HoldingItem.Texture.Width, HoldingItem.Texture.Height).Intersects(Skola.Papier))
                                    {
                                        Skola.Skore += 80;
                                        ItemList.Remove(HoldingItem);
                                        HoldingItem.Holding = false;
                                        Skola.Holding = false;
                                        ObjectsToPass--;
                                    }
                                }
                                if (HoldingItem.Type == 4)
                                {
                                    if (new Rectangle((int)HoldingItem.Pos.X, (int)HoldingItem.Pos.Y, HoldingItem.Texture.Width, HoldingItem.Texture.Height).Intersects(Skola.Plast))
                                    {
                                        Skola.Skore += 80;
                                        ItemList.Remove(HoldingItem);
                                        HoldingItem.Holding = false;
                                        Skola.Holding = false;
                                        ObjectsToPass--;
                                    }
                                }


                            }
                        }
                    }

                }
            }
            // Reached once the target count is 0. The ShowingResult check keeps the reward and the
            // box from repeating on later calls.
            if (ObjectsToPass == 0)
            {
                if (!CityWithDifficulty.MiniGames.Skladka.Skladka.ShowingResult)
                {


                    int TotalProcent = 0;

                    ItemList.Clear();
                    // Stars and percent come from the attempts left, and percent is Pokusy times
                    // 100 over the starting attempts. For example, difficulty 2 with 4 left gives
                    // 80% and 2 stars. At difficulty 3, 2 left gives 3 stars and 1 left gives 2
                    // stars. Any other difficulty leaves Stars unchanged and the percent at 0.
                    switch (Main.Difficulty)
                    {
                        case 1:
                            if (Pokusy == 10)
                            {
                                Main.Stars = 3;
                            }
                            if (Pokusy < 10 && Pokusy >= 5)
                            {
                                Main.Stars = 2;
                            }
                            if (Pokusy < 5)
                            {
                                Main.Stars = 1;
                            }
                            TotalProcent = 10 * Pokusy;
                            break;
                        case 2:
                            if (Pokusy == 5)
                            {
                                Main.Stars = 3;
                            }
                            if (Pokusy < 5 && Pokusy >= 4)
                            {
                                Main.Stars = 2;
                            }
                            if (Pokusy < 4)
                            {
                                Main.Stars = 1;
                            }
                            TotalProcent = 20 * Pokusy;
                            break;
                        case 3:
                            if (Pokusy == 2)
                            {
                                Main.Stars = 3;
                            }
                            if (Pokusy == 1)
                            {
                                Main.Stars = 2;
                            }
                            TotalProcent = 50 * Pokusy;
                            break;
                    }
                    // The integer math runs left to right: Skore 1200, difficulty 2 and Speed 1
                    // give 1200/10=120, then ×2=240, /3=80 and ×1=80 experience.
                    Systems.Other.GiveExp(Skola.Skore / 10 * Main.Difficulty / 3 * Main.Speed);
                    // Level/2 is integer division, so level 1 gives no money. Skore 1200,
                    // difficulty 2 and level 3 give (400×2)×1 = 800.
                    Main.Money += (Skola.Skore / 3 * Main.Difficulty) * (Skola.Level/2);
                    // The score is reset after use so the next round starts at 0.
                    Skore = 0;
                    Main.ShowQuestionBox(46, 2, false, "     Škola", "     School",
                        "\n       Úspešnosť:          " + TotalProcent + "%", "\n        Success:          " + TotalProcent + "%",
                        "Ďalej", "Next", "Koniec", "End");
                    // Raises the unlocked level only when the round just won was the highest level
                    // reached.
                    if (Skola.Level == Skola.MaxLevel)
                    {
                        Skola.MaxLevel++;
                    }
                    MediaPlayer.Volume = 1;
                    Main.Sucess.Play();
                    CityWithDifficulty.MiniGames.Skladka.Skladka.ShowingResult = true;

                }
            }

        }
    }
}
