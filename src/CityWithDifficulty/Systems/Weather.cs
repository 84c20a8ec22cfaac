/*
 * Keeps the weather state in static fields that every caller shares: a cloud list with a
 * pending-removal list and a spawn timer, the weather type, the time left, and fixed arrays of
 * 2000 rain and 100 snow positions. SetWeather is meant to be called again and again and moves
 * through three states. The first call (Spustene false) stores the type, picks a duration and
 * scatters every particle over the 1280x720 view. Each later call moves back to the top only the
 * particles that fell below y 720. Once DurationLeft is zero or less, a call clears Spustene so
 * that the next call starts a fresh run.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CityWithDifficulty.Systems
{
    public class Weather : Microsoft.Xna.Framework.GameComponent
    {
        public class Cloud
        {
            public Texture2D Texture;
            public Vector2 Pos;
            /// <summary>
            /// Picks one of the three static cloud textures at random. Next(1, 4) returns 1 to 3,
            /// so one case always matches, but Texture stays null if CL1–CL3 were not assigned
            /// before the cloud is built.
            /// </summary>
            public Cloud(Vector2 pos)
            {
                Pos = pos;
                switch (new System.Random().Next(1, 4))
                {
                    case 1:
                        Texture = CL1;
                        break;
                    case 2:
                        Texture = CL2;
                        break;
                    case 3:
                        Texture = CL3;
                        break;
                }
            }
        }

        public static Texture2D Rain, Snow, CL1, CL2, CL3;
        public static List<Cloud> List = new List<Cloud>();
        public static List<Cloud> ToRemove = new List<Cloud>();
        public static TimeSpan SpawnCloud = TimeSpan.Zero;

        //0 = ziadne, 1 = dazd, inak sneh
        public static int Type;
        public static TimeSpan DurationLeft;
        public static Vector2[] RainPos = new Vector2[2000];
        public static Vector2[] SnowPos = new Vector2[100];
        private static bool Spustene = false;

        public Weather(Game game)
            : base(game)
        {
        }

        public static void SetWeather(int id)
        {
            Random rand = new Random();
            if (!Spustene)
            {
                Spustene = true;
                Type = id;
                // The duration is two minutes plus 0–59 seconds; for example, a draw of 37 gives
                // 2:37, so a run lasts from 2:00 to 2:59.
                DurationLeft = new TimeSpan(0, 2, rand.Next(0, 60));
                for (int i = 0; i < RainPos.Length; i++)
                {
                    // Fresh positions cover x from -200 to 1279 and y from 0 to 719, so the first
                    // frame is already full of particles rather than empty.
                    RainPos[i] = new Vector2(rand.Next(-200, 1280), rand.Next(0, 720));
                }
                for (int i = 0; i < SnowPos.Length; i++)
                {
                    SnowPos[i] = new Vector2(rand.Next(-200, 1280), rand.Next(0, 720));
                }
            }
            else if (DurationLeft <= TimeSpan.Zero)
            {
                //Pocasie dobehlo, dalsie spustenie ShowWeather ho spusti znova
                Spustene = false;
            }
            else
            {
                for (int i = 0; i < RainPos.Length; i++)
                {
                    // Only drops past the bottom edge are moved, to a y between -40 and -1, so
                    // they fall back in from just above the top and the rest keep their positions.
                    if (RainPos[i].Y > 720) { RainPos[i] = new Vector2(rand.Next(-200, 1280), rand.Next(-40, 0)); }
                }
                for (int i = 0; i < SnowPos.Length; i++)
                {
                    if (SnowPos[i].Y > 720) { SnowPos[i] = new Vector2(rand.Next(-200, 1280), rand.Next(-40, 0)); }
                }
            }
        }
    }
}
