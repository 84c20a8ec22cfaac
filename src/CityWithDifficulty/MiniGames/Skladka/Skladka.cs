/*
 * Holds the shared static state of a falling-items minigame, the logic that creates its items and
 * a timed slow-down power. SetObjectsToFall turns Level into an item count and a speed cap. The
 * Item constructor reads that cap, the alternating TypeToSet flag, the static textures and
 * ObjectList, so the textures must be loaded and the level set before any item is made. Update is
 * meant to run once per frame: it counts down the power and cooldown timers by Main.TimeUpdate and
 * rewrites the speed of every item in ObjectList while the power runs.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace CityWithDifficulty.MiniGames.Skladka
{
    public class Skladka
    {


        public class Item
        {

            public int Type;
            public Rectangle Pos;
            public int TextureID;
            public Texture2D Texture;
            public int Speed;
            public Item(){
            
                // Types alternate between 1 and 2 through the static TypeToSet, so two items built
                // in a row always get different types.
                Type = TypeToSet;
                if (TypeToSet == 1)
                {
                    TypeToSet = 2;
                }
                else
                {
                    TypeToSet = 1;
                }
                if (Type == 1)
                {

                    // The upper bound of Next is exclusive: type 1 draws an ID from 1 to 6, and
                    // each of these has a case in SetTexture.
                    TextureID = new System.Random().Next(1, 7);
             }
                if (Type == 2)
                {
                    // Type 2 draws 20 or 21.
                    TextureID = new System.Random().Next(20, 22);
                }

                SetTexture(TextureID);
                // Speed falls in 3 to MaxSpeed-1, or is exactly 3 when MaxSpeed is 3. A MaxSpeed
                // below 3, such as its value before SetObjectsToFall has set a level of 1 or more,
                // makes Random.Next throw.
                Speed = new System.Random().Next(3, MaxSpeed);
                // The item spawns above the visible area, at y -200 to -51 and x 0 to 999. The
                // rectangle takes the texture's size, so Texture must be non-null by this point.
                Pos = new Rectangle(new System.Random().Next(0, 1000), new System.Random().Next(-200, -50), Texture.Width, Texture.Height);
                // Each existing item whose rectangle overlaps the new one pushes it 64 px right.
                // Items are checked once, in list order, against the position as it shifts.
                foreach (Item i in ObjectList)
                {
                    
    if (i.Pos.Intersects(Pos)){
                        Pos.X += 64;
                    
                    
                    }
                }
            }

            /// <summary>
            /// An ID with no case leaves Texture unchanged.
            /// </summary>
            public void SetTexture(int ID)
            {
                switch (ID)
                {
                    case 6:
                        Texture = JogurtTexture;
                        break;
                    case 5:
                        Texture = FazuleTexture;
                        break;
                    case 4:
                        Texture = FlasaTexture;
                        break;
                    case 3:
                        Texture = ZiarovkaTexture;
                        break;
                    case 2:
                        Texture = FlaskaTexture;
                        break;
                    case 1:
                        Texture = PapirTexture;
                        break;
                    case 21:
                        Texture = HamburgerTexture;
                        break;
                    case 20:
                        Texture = HrncekTexture;
                        break;
                }
            }

        }
   
        public static List<Item> ObjectList = new List<Item>();
        public static List<Item> ToRemoveList = new List<Item>();
        public static bool ShowingResult;
        public static int ObjectsCountToFall = 0;
        public static int TypeToSet = 1;
        public static int Level = 0;
        public static int MaxLevel = 0;
        public static Texture2D HrncekTexture;
        public static Texture2D PapirTexture;
        public static Texture2D HamburgerTexture;
        public static Texture2D FlaskaTexture;
        public static Texture2D ZiarovkaTexture;
        public static Texture2D FazuleTexture;
        public static Texture2D FlasaTexture;
        public static Texture2D JogurtTexture;
        public static int MaxSpeed = 0;
        public static int PokusyUpgrade;
        public static int KeramikaRessist;
        public static int JedloRessist;
        public static bool Counting = false;
        public static int Kos = 0;
        /// <summary>
        /// This is the cooldown before the power can first be used. Update restarts it at 20 s each
        /// time a power ends.
        /// </summary>
        public static TimeSpan SpecialTimer = new TimeSpan(0, 0, 3);
        public static TimeSpan PowerTimer;
        public static bool PowerActive = false;

        /// <summary>
        /// Levels 1 to 10 come from the table. Above 10 the count grows by 7 per level (level 12
        /// gives 84 items) and the speed cap is 7. Level 0 or below leaves both values as they
        /// were.
        /// </summary>
        public static void SetObjectsToFall()
        {
            switch (Level)
            {
                case 1:
                    ObjectsCountToFall = 15;
                    MaxSpeed = 3;
                    break;
                case 2:
                    ObjectsCountToFall = 20;
                    MaxSpeed = 4;
                    break;
                case 3:
                    ObjectsCountToFall = 20;
                    MaxSpeed = 4;
                    break;
                case 4:
                    ObjectsCountToFall = 25;
                    MaxSpeed = 5;
                    break;
                case 5:
                    ObjectsCountToFall = 30;
                    MaxSpeed = 5;
                    break;
                case 6:
                    ObjectsCountToFall = 35;
                    MaxSpeed = 5;
                    break;
                case 7:
                    ObjectsCountToFall = 40;
                    MaxSpeed = 6;
                    break;
                case 8:
                    ObjectsCountToFall = 45;
                    MaxSpeed = 6;
                    break;
                case 9:
                    ObjectsCountToFall = 50;
                    MaxSpeed = 7;
                    break;
                case 10:
                    ObjectsCountToFall = 65;
                    MaxSpeed = 7;
                    break;
                default:

                    break;
            }
            if (Level > 10)
            {
                ObjectsCountToFall = (Level * 7);
                MaxSpeed = 7;
            }
        }

        public static void Update()
        {
            if (Keyboard.GetState().IsKeyDown(Keys.Space))
            {

                // Space starts the power only when all three hold: the cooldown's seconds
                // component has reached 0 (under one whole second left), Kos is above 1, and no
                // power is running. The power then lasts 5 s.
                if (Skladka.SpecialTimer.Seconds == 0 && Kos > 1 && !PowerActive)
                {
                    PowerActive = true;
                    PowerTimer = new TimeSpan(0, 0, 5);
                }
            }
            // Each timer stops decreasing once under one second remains, so its Seconds then reads
            // 0, which is what the start and end checks test.
            if (PowerTimer.Seconds > 0)
            {
                PowerTimer -= Main.TimeUpdate;
            }
            if (Skladka.SpecialTimer.Seconds > 0)
            {
                Skladka.SpecialTimer -= Main.TimeUpdate;
            }
            // When the power expires with Kos at 2, every item's speed is set to 3, whatever it
            // had at spawn. The 20 s cooldown then begins.
            if (PowerTimer.Seconds == 0 && PowerActive)
            {
                PowerActive = false;
                if (Kos == 2)
                {
                    foreach (Item i in Skladka.ObjectList)
                    {
                        i.Speed = 3;
                    }
                }
                Skladka.SpecialTimer = new TimeSpan(0, 0, 20);
            }
            // This is reapplied every frame, so items added while the power is on are slowed too.
            if (PowerActive)
            {
                if (Kos == 2)
                {
                    foreach (Item i in Skladka.ObjectList)
                    {
                        i.Speed = 1;
                    }
                }
            }
        }
    }
}
