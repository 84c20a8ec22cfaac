/*
 * Holds shared helpers: the city news line with its archive, word wrapping for drawn text,
 * keyboard text entry, experience gain and the textures chosen for mini-game upgrades.
 * InsertToScrollingText sets the news text and restarts it at the right edge, while Life moves it
 * on each tick. PressedKey must be called once per frame, because it compares the keyboard with
 * the state saved on its previous call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace CityWithDifficulty.Systems
{
    public class Other
    {
        //Bežiace správy v meste a ich archív
        public static string ScrollingText = "";
        public static Vector2 ScrollingTextPos = new Vector2(1280, 8);
        public static Rectangle ScrollingMessagesRect = new Rectangle(0, 0, 930, 40);
        /// <summary>
        /// Every message put on the news line is also appended here, in order.
        /// </summary>
        public static List<string> Spravy = new List<string>();

        //Klávesnica z minulého snímku
        private static KeyboardState PredoslyStav;

        public static string parseText(SpriteFont font, int width, string text)
        {
            // Each newline-separated line is wrapped on its own. A word starts a new line when
            // adding it would exceed width, unless the line is still empty, so a single over-long
            // word stays whole.
            string vysledok = "";
            string[] riadky = text.Split('\n');
            for (int r = 0; r < riadky.Length; r++)
            {
                string riadok = "";
                foreach (string slovo in riadky[r].Split(' '))
                {
                    if (riadok != "" && font.MeasureString(riadok + slovo).X > width)
                    {
                        vysledok += riadok.TrimEnd(' ') + "\n";
                        riadok = "";
                    }
                    riadok += slovo + " ";
                }
                // Drops the trailing space that every word adds. An empty input line becomes " "
                // and then "", so empty text returns empty text.
                vysledok += riadok.Substring(0, riadok.Length - 1);
                if (r < riadky.Length - 1)
                {
                    vysledok += "\n";
                }
            }
            return vysledok;
        }

        public static void InsertToScrollingText(string slovak, string english)
        {
            // Language values other than 1 and 2 keep the previous text, which is still restarted
            // and archived again.
            if (Main.Language == 1)
            {
                ScrollingText = slovak;
            }
            else if (Main.Language == 2)
            {
                ScrollingText = english;
            }
            ScrollingTextPos.X = 1280;
            Spravy.Add(ScrollingText);
        }

        public static void GiveExp(int exp)
        {
            Main.CurrentExp += exp;
        }

        public static void PressedKey()
        {
            KeyboardState stav = Keyboard.GetState();
            foreach (Keys key in stav.GetPressedKeys())
            {
                // Keys already down on the last call are skipped, so holding a key types it only
                // once.
                if (PredoslyStav.IsKeyDown(key))
                {
                    continue;
                }
                if (key == Keys.Back)
                {
                    if (Main.PreInputText.Length > 0)
                    {
                        Main.PreInputText = Main.PreInputText.Remove(Main.PreInputText.Length - 1);
                    }
                }
                else if (key >= Keys.D0 && key <= Keys.D9)
                {
                    // Top-row and numeric-pad digits are accepted for every input type; letters
                    // and space are accepted only when InputTextType is 1.
                    Main.PreInputText += (char)('0' + (key - Keys.D0));
                }
                else if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
                {
                    Main.PreInputText += (char)('0' + (key - Keys.NumPad0));
                }
                else if (Main.InputTextType == 1)
                {
                    if (key >= Keys.A && key <= Keys.Z)
                    {
                        // Keys.A to Keys.Z have the codes of the capitals 'A' to 'Z', so the cast
                        // gives the uppercase letter; without Shift it is lowered.
                        char pismeno = (char)key;
                        if (!stav.IsKeyDown(Keys.LeftShift) && !stav.IsKeyDown(Keys.RightShift))
                        {
                            pismeno = char.ToLower(pismeno);
                        }
                        Main.PreInputText += pismeno;
                    }
                    if (key == Keys.Space)
                    {
                        Main.PreInputText += " ";
                    }
                }
            }
            PredoslyStav = stav;
        }

        public static void SetUpgrades()
        {
            // Levels other than 2 and 3 fall back to the first bin texture, and the ambulance
            // wheels follow the same rule.
            switch (MiniGames.Skladka.Skladka.Kos)
            {
                case 2:
                    Main.BinSizedTexture = Main.Bin2Sized;
                    break;
                case 3:
                    Main.BinSizedTexture = Main.Bin3Sized;
                    break;
                default:
                    Main.BinSizedTexture = Main.Bin1Sized;
                    break;
            }
            switch (MiniGames.Sanitka.Sanitka.KolesaLevel)
            {
                case 2:
                    Buildings.Urad.SanitkaKoleso = Buildings.Urad.Kolesa2;
                    break;
                case 3:
                    Buildings.Urad.SanitkaKoleso = Buildings.Urad.Kolesa3;
                    break;
                default:
                    Buildings.Urad.SanitkaKoleso = Buildings.Urad.Kolesa1;
                    break;
            }
        }
    }
}
