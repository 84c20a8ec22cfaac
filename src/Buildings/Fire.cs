/*
 * Runs the fire event. SetFire decides whether a fire starts, picks a building and plays the
 * alarm. Update, which acts only while OnFire is set, lets the player pick up the bucket and drag
 * it onto that building to put the fire out. All state is static, so SetFire, Update and any
 * drawing code share OnFire, BurningBuilding, BucketPos and BucketPicked. Putting the fire out
 * clears OnFire, sets Uhasene and stops the sound.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
namespace CityWithDifficulty.Buildings
{
    public class Fire : Microsoft.Xna.Framework.GameComponent
    {

        public static bool OnFire = false;
        public static string BurningBuilding;
        public static Texture2D SmallFire, MediumFire,LargeFire, Bucket;
        public static Vector2 BucketPos;
        public static bool BucketPicked;
        public static bool Uhasene = false;
        public Fire(Game game)
            : base(game)
        {
        }
        public static void SetFire()
        {
            if (Urad.Hasici < 10 && Main.BuildingsList.Count > 1)
            {
                // The loop always reaches i = 9, so a fire is set whenever Hasici is 8 or lower,
                // whatever the random start. For example, Hasici 5 sets it when i = 9 > 5, but
                // with Hasici 9 no i exceeds it.
                for (int i = new Random().Next(1, 10); i < 10; i++)
                {
                    if (i > Urad.Hasici)
                    {
                        OnFire = true;
                        Uhasene = false;
                    }
                }
                Random rand = new Random();
                // Next(1, Count) returns 1 to Count - 1, so index 0 is never chosen. The Count > 1
                // guard keeps this range valid, because Next(1, 1) would return 1, past the end of
                // a one-item list.
                int random = rand.Next(1, Main.BuildingsList.Count);
                BurningBuilding = Main.BuildingsList[random];
                // The building and the two-minute timer are set even when no fire started. The
                // sound plays only if OnFire is true, and that flag may still be set from an
                // earlier fire.
                CityWithDifficulty.Systems.Life.Fire = new TimeSpan(0, 0, 2, 0);
                if (OnFire) { Main.FireInstance.Play(); }
           }
        }
        public static void Update()
        {
            if (OnFire == true)
            {
                MouseState mouseState = Mouse.GetState();

                if (mouseState.LeftButton == ButtonState.Pressed && BucketPicked == false)
                {
                    // The cursor counts as a 20x20 square at the mouse position, so a click grabs
                    // the bucket when any part of that square overlaps it.
                    Rectangle cursor = new Rectangle(mouseState.X, mouseState.Y, 20, 20);
                    Rectangle spritePos = new Rectangle((int)BucketPos.X, (int)BucketPos.Y , Bucket.Width, Bucket.Height);
                    if (cursor.Intersects(spritePos))
                    {
                        BucketPicked = true;
                    }
                }
                // Once the bucket is picked, its top-left corner follows the mouse on every call.
                if (BucketPicked == true)
                {
                    BucketPos.X = Mouse.GetState().X;
                    BucketPos.Y = Mouse.GetState().Y;
                }
                if (BucketPicked == true)
                {

                    Rectangle Sprite = Rectangle.Empty;
                    // Each building's hit box is a hard-coded screen position sized by that
                    // building's texture. A name not listed leaves Rectangle.Empty, which a bucket
                    // at non-negative coordinates never intersects.
                    switch (BurningBuilding)
                    {
                        case "Nemocnica":
                            Sprite = new Rectangle(223, 126,Main.NemocnicaTexture.Width,Main.NemocnicaTexture.Height);
                            break;
                        case "Sud":
                            Sprite = new Rectangle(996, 135, Main.SudTexture.Width, Main.SudTexture.Height);
                            break;
                        case "Televizia":
                            Sprite = new Rectangle(860, 100, Main.TVTexture.Width, Main.TVTexture.Height);
                            break;
                        case "Urad":
                            Sprite = new Rectangle(567, 190, Main.UradTexture.Width, Main.UradTexture.Height);
                            break;
                        case "Kniznica":
                            Sprite = new Rectangle(380, 450, Main.KniznicaTexture.Width, Main.KniznicaTexture.Height);
                            break;
                        case "Skola":
                            Sprite = new Rectangle(882, 402, Main.SkolaTexture.Width, Main.SkolaTexture.Height);
                            break;           
                    }

                    Rectangle spritePos = new Rectangle((int)BucketPos.X, (int)BucketPos.Y, Bucket.Width, Bucket.Height);

                    if (spritePos.Intersects(Sprite))
                    {
                        Fire.OnFire = false;
                        Uhasene = true;
                        Main.FireInstance.Stop();
                    }
                }
            }
        }
    }
}
