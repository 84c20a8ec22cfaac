/*
 * Moves the cars of the road traffic and removes those that have left the screen. Each Car keeps a
 * position, a collision rectangle, a speed, a direction code in CurrentWay and a target coordinate
 * in CurrentDestination. Move, called once per update, reads Main.Cesta to pick the layout. Layout
 * 1 is a straight two-way road. Layout 2 sends cars right, down, left, up and finally off to the
 * left, switching CurrentWay and CurrentDestination at each corner.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;

namespace CityWithDifficulty.Systems
{
    class Cars
    {
        /// <summary>
        /// CurrentWay codes, by how Move uses them: 1 is left, 2 right, 3 up and 4 down. The
        /// rectangle is 61x29 while the car moves sideways and 29x61 while it moves up or down, and
        /// Move copies its position from Pos.
        /// </summary>
        public class Car
        {
            public Vector2 Pos;
            public Rectangle Rect;
            public float Speed;
            public int CurrentWay;
            public float CurrentDestination;
            public Color Color;
            public Car(Vector2 Pos, float speed, int Way, float Dest)
            {
                this.Pos = Pos;
                this.Speed = speed;
                this.CurrentWay = Way;
                this.CurrentDestination = Dest;

                Rect.Width = 61;
                Rect.Height = 29;
                // Next(1, 5) draws 1 to 4, one colour each. Black is then swapped for blue, so no
                // car ends up black.
                switch (new System.Random().Next(1, 5))
                {
                    case 1:
                        Color = Color.DarkRed;
                        break;
                    case 2:
                        Color = Color.Black;
                        break;
                    case 3:
                        Color = Color.White;
                        break;
                    case 4:
                        Color = Color.Gray;
                        break;

                }
                if (Color == Color.Black)
                {
                    Color = Color.Blue;
                }
            }
        }
        public static List<Car> List = new List<Car>();
        public static List<Car> ToRemove = new List<Car>();
        public static Texture2D VolvoUp;
        public static Texture2D VolvoDown;
        public static Texture2D VolvoLeft;
        public static Texture2D VolvoRight;
        public static Texture2D WindowsUp;
        public static Texture2D WindowsDown;
        public static Texture2D WindowsLeft;
        public static Texture2D WindowsRight;

        public static void Move()
        {

            // Cleared at the start, not the end, so the previous call's list is kept until the
            // next Move.
            ToRemove.Clear();


            foreach (Car Car in Cars.List)
            {
                // Only this car's rectangle is refreshed before the overlap test. Cars later in
                // the list still have the rectangle from the previous call.
                Car.Rect.X = (int)Car.Pos.X;
                Car.Rect.Y = (int)Car.Pos.Y;

                // When this car overlaps a slower car on the same way, the other car gains 1 speed
                // per call until it matches. Overlapping cars in one lane therefore move toward
                // the faster speed.
                foreach (Car Ca in Cars.List)
                {
                    if (Car.Rect.Intersects(Ca.Rect))
                    {
                        if (Car.CurrentWay == Ca.CurrentWay)
                        {
                            if (Ca != Car && Ca.Speed < Car.Speed)
                            {
                                Ca.Speed++;

                            }

                        }
                    }

                }


                // In layout 1, way 2 cars go right and are dropped past x 1350, and way 1 cars go
                // left and are dropped below x -50. The check comes before the move, so a car
                // still moves one step in the call that marks it.
                if (Main.Cesta == 1)
                {
                    if (Car.CurrentWay == 2)
                    {

                        if (Car.Pos.X > 1350)
                        {
                            ToRemove.Add(Car);
                        }

                        Car.Pos.X += Car.Speed;

                    }
                    if (Car.CurrentWay == 1)
                    {

                        if (Car.Pos.X < -50)
                        {
                            ToRemove.Add(Car);
                        }

                        Car.Pos.X -= Car.Speed;

                    }


                }



                // Layout 2 is a loop, and its blocks run in the order 2, 4, 1, 3 within one call.
                // A car that turns from 2 to 4, 4 to 1 or 1 to 3 also moves along the new leg in
                // that call. The turn from 3 back to 1 takes effect on the next call.
                if (Main.Cesta == 2)
                {
                    if (Car.CurrentWay == 2)
                    {

                      float RoadPosit = Car.Pos.X;

                    
                            if (RoadPosit + Car.Speed > Car.CurrentDestination)
                            {
                                Car.Pos.X += RoadPosit + Car.Speed - Car.CurrentDestination;
                            }
                                

                            if (Car.Pos.X < Car.CurrentDestination)
                            {
                                Car.Pos.X += Car.Speed;
                            }
                            // A turn requires the cross coordinate to equal the lane exactly, here
                            // y 390. X is snapped to the destination, and the way-4 block tests X
                            // == 1204, so a way-2 car continues around the loop only if its
                            // destination is 1204.
                            if (Car.Pos.X >= Car.CurrentDestination && Car.Pos.Y == 390)
                            {
                            Car.Pos.X = Car.CurrentDestination;
                                
                                Car.Rect.Width = 29;
                                Car.Rect.Height = 61;
                                Car.CurrentWay = 4;
                              
                                Car.CurrentDestination = 617;
                              
                            }
                        
                      }
                    if (Car.CurrentWay == 4)
                    {

                        float RoadPosit = Car.Pos.Y;


                        if (RoadPosit + Car.Speed > Car.CurrentDestination)
                        {
                            Car.Pos.Y += RoadPosit + Car.Speed - Car.CurrentDestination;
                        }


                        if (Car.Pos.Y < Car.CurrentDestination)
                        {
                            Car.Pos.Y += Car.Speed;
                        }
                        // The down leg ends at y 617, where the car turns left toward x 72 and its
                        // rectangle goes back to sideways.
                        if (Car.Pos.Y >= Car.CurrentDestination && Car.Pos.X == 1204)
                        {
                            Car.Rect.Width = 61;
                            Car.Rect.Height = 29;
                            Car.Pos.Y = Car.CurrentDestination;
                            Car.CurrentWay = 1;
                            Car.CurrentDestination = 72;
                        }

                    }
                    if (Car.CurrentWay == 1)
                    {

                        float RoadPosit = Car.Pos.X;
                        // Way 1 serves both the bottom leg (destination 72) and the exit leg
                        // (destination -75). Only a car exactly at y 617 turns up, so an exiting
                        // car at y 360 keeps going until it passes x -50 and is removed.
                        if (Car.Pos.X < -50)
                        {
                            ToRemove.Add(Car);
                        }

                        if (RoadPosit - Car.Speed < Car.CurrentDestination)
                        {
                            Car.Pos.X -= (RoadPosit + Car.Speed - Car.CurrentDestination);
                        }


                        if (Car.Pos.X > Car.CurrentDestination)
                        {
                            Car.Pos.X -= Car.Speed;
                        }
                        // Snapping X to 72 matches the X == 72 test that ends the up leg.
                        if (Car.Pos.X <= Car.CurrentDestination && Car.Pos.Y == 617)
                        {
                            Car.Pos.X = Car.CurrentDestination;
                            Car.Rect.Width = 29;
                            Car.Rect.Height = 61;
                            Car.CurrentWay = 3;
                            Car.CurrentDestination = 360;
                        }
                        
                    }
                    if (Car.CurrentWay == 3)
                    {

                        float RoadPosit = Car.Pos.Y;


                        if (RoadPosit - Car.Speed < Car.CurrentDestination)
                        {
                            Car.Pos.Y -= RoadPosit - Car.Speed - Car.CurrentDestination;
                        }


                        if (Car.Pos.Y > Car.CurrentDestination)
                        {
                            Car.Pos.Y -= Car.Speed;
                        }
                        // At the top of the left side the car turns left again with destination
                        // -75, which takes it off screen.
                        if ((Car.Pos.Y <= Car.CurrentDestination) && (Car.Pos.X == 72))
                        {
                            Car.Rect.Width = 61;
                            Car.Rect.Height = 29;
                            Car.Pos.Y = Car.CurrentDestination;
                            Car.CurrentWay = 1;
                            Car.CurrentDestination = -75;
                        }

           
                    }

                }



            }

            // Removal runs after the loop because the list cannot change inside foreach.
            foreach (Car Car in ToRemove)
            {
                List.Remove(Car);
            }






        }
    }
}
