/*
 * Runs a ten-question multiple-choice quiz whose state lives entirely in static fields.
 * ShowQuestion copies one row of the bilingual table into the question and answer fields.
 * Skontrolovat compares TvojaOdpoved with the stored correct number and either loads the next row
 * or ends the run through Koniec, which pays money and experience for the correct count. Pomoc
 * rewrites the visible answer and question strings in place, using NastavOdpoved as a numbered
 * getter and setter, so a hint's changes last until the next ShowQuestion call overwrites them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CityWithDifficulty.Buildings
{
    /// <summary>
    /// All quiz state is static, so every method reaches it without an instance; the component's
    /// Initialize and Update only defer to the base class.
    /// </summary>
    public class Televizia : Microsoft.Xna.Framework.GameComponent
    {
        public static Texture2D GUI;
        /// <summary>
        /// Set to true by ShowQuestion whenever a question is loaded.
        /// </summary>
        public static bool ShowingQuiz = false;
        /// <summary>
        /// Current question and answer texts in the active language; the hints rewrite these
        /// strings directly.
        /// </summary>
        public static string Otazka, Odpoved1, Odpoved2, Odpoved3, Odpoved4;
        /// <summary>
        /// One-based number of the current question, so the table row in use is CisloOtazky - 1.
        /// </summary>
        public static int CisloOtazky;
        /// <summary>
        /// Correct answer number 1 to 4, read from column 5 of the row.
        /// </summary>
        public static int SpravnaOdpoved;
        /// <summary>
        /// The player's chosen answer 1 to 4; it must be set before Skontrolovat reads it.
        /// </summary>
        public static int TvojaOdpoved;

        //Odpovede
        public static Rectangle Odpoved1R = new Rectangle(366, 418, 260, 50);
        /// <summary>
        /// Together with Odpoved1R these form a 2×2 grid of 260×50 answer areas, with the left
        /// column at x 366, the right at x 636, and rows at y 418 and 480.
        /// </summary>
        public static Rectangle Odpoved2R = new Rectangle(636, 418, 260, 50);
        public static Rectangle Odpoved3R = new Rectangle(366, 480, 260, 50);
        public static Rectangle Odpoved4R = new Rectangle(636, 480, 260, 50);

        //Nápovedy: 50/50, publikum, priateľ na telefóne
        public static Rectangle Pomoc1 = new Rectangle(918, 172, 100, 40);
        /// <summary>
        /// Hint buttons are 100×40 areas stacked 50 pixels apart at x 918, from y 172 for the first
        /// to y 272 for the third.
        /// </summary>
        public static Rectangle Pomoc2 = new Rectangle(918, 222, 100, 40);
        public static Rectangle Pomoc3 = new Rectangle(918, 272, 100, 40);
        public static bool Pomoc1S, Pomoc2S, Pomoc3S;

        //Otázka, štyri odpovede a číslo správnej, po slovensky a po anglicky
        private static string[,] Otazky = new string[,]
        {
            { "Čo skúma ekológia?", "Život a prostredie", "Pohyb planét", "Ceny na burze", "Stavbu motorov", "1",
              "What does ecology study?", "Life and environment", "Movement of planets", "Stock prices", "Engine design" },
            { "Do ktorého koša patrí sklenená fľaša?", "Papier", "Plasty", "Sklo", "Bioodpad", "3",
              "Which bin does a glass bottle go into?", "Paper", "Plastics", "Glass", "Bio waste" },
            { "Čo zaručuje logo Fair Trade?", "Najnižšiu cenu", "Férovú cenu farmárom", "Dovoz zo Slovenska", "Bio kvalitu", "2",
              "What does the Fair Trade logo guarantee?", "The lowest price", "Fair pay for farmers", "Import from Slovakia", "Organic quality" },
            { "Ktorý odpad je nebezpečný?", "Šupky z ovocia", "Noviny", "Rádioaktívny odpad", "Kartón", "3",
              "Which waste is hazardous?", "Fruit peels", "Newspapers", "Radioactive waste", "Cardboard" },
            { "V ktorom roku zasiahlo Haiti zemetrasenie?", "2001", "2005", "2008", "2010", "4",
              "In which year did an earthquake hit Haiti?", "2001", "2005", "2008", "2010" },
            { "Ktorý hurikán zničil New Orleans v roku 2005?", "Katrina", "Sandy", "Andrew", "Irma", "1",
              "Which hurricane destroyed New Orleans in 2005?", "Katrina", "Sandy", "Andrew", "Irma" },
            { "Čo patrí do bioodpadu?", "Batérie", "Šupky zo zemiakov", "Plechovky", "Žiarovky", "2",
              "What belongs to bio waste?", "Batteries", "Potato peels", "Cans", "Light bulbs" },
            { "Ktorá krajina EÚ vyprodukovala najviac odpadu na hlavu?", "Slovensko", "Poľsko", "Dánsko", "Rumunsko", "3",
              "Which EU country produced most waste per person?", "Slovakia", "Poland", "Denmark", "Romania" },
            { "Čo šetrí prírodu najviac?", "Netvoriť odpad", "Spáliť ho", "Zakopať ho", "Vyhodiť ho do rieky", "1",
              "What saves nature most?", "Not to make waste", "To burn it", "To bury it", "Throw it in a river" },
            { "Koľko ton odpadu vyprodukovala EÚ v roku 2008?", "2,65 milióna", "26,5 milióna", "2,65 miliardy", "265 miliárd", "3",
              "How many tons of waste did the EU produce in 2008?", "2.65 million", "26.5 million", "2.65 billion", "265 billion" }
        };

        public Televizia(Game game)
            : base(game)
        {
        }

        public static void ShowQuestion(int number)
        {
            // Rows are 0-based, so number must be 1 to 10. Each row has 11 columns: 0 Slovak
            // question, 1–4 Slovak answers, 5 correct number, 6 English question, 7–10 English
            // answers.
            int i = number - 1;
            // Offset 0 picks the Slovak columns; language 2 shifts it to 6, so jazyk + 1 to jazyk
            // + 4 land on English answers 7 to 10.
            int jazyk = 0;
            if (Main.Language == 2)
            {
                jazyk = 6;
            }
            CisloOtazky = number;
            Otazka = Otazky[i, jazyk];
            Odpoved1 = Otazky[i, jazyk + 1];
            Odpoved2 = Otazky[i, jazyk + 2];
            Odpoved3 = Otazky[i, jazyk + 3];
            Odpoved4 = Otazky[i, jazyk + 4];
            // The correct number is shared by both languages, so it is read from column 5 without
            // the offset.
            SpravnaOdpoved = Int32.Parse(Otazky[i, 5]);
            ShowingQuiz = true;
        }

        public static void Skontrolovat()
        {
            // A correct answer on questions 1 to 9 loads the next row at once; a correct answer on
            // question 10 ends the run with the full score.
            if (TvojaOdpoved == SpravnaOdpoved && CisloOtazky < 10)
            {
                ShowQuestion(CisloOtazky + 1);
            }
            else if (TvojaOdpoved == SpravnaOdpoved)
            {
                Koniec(10);
            }
            else
            {
                // A wrong answer counts only the questions before it, so failing question 4 scores
                // 3.
                Koniec(CisloOtazky - 1);
            }
        }

        private static void Koniec(int spravne)
        {
            // Example: 3 correct gives 6000$ and 15 × Main.Speed experience; 10 correct gives
            // 20000$ and 50 × Main.Speed.
            int peniaze = spravne * 2000;
            int skusenosti = spravne * 5 * Main.Speed;
            // The reward goes into both the current balance and the running total of money
            // received.
            Main.Money += peniaze;
            Main.TotalReceivedMoney += peniaze;
            Systems.Other.GiveExp(skusenosti);
            // Only a perfect run gets the congratulation text; every other count reports a wrong
            // answer along with the number correct.
            if (spravne == 10)
            {
                Main.ShowInfoBox(2, true, "Kvíz", "Quiz", "Gratulujeme! Odpovedali ste správne na všetkých 10 otázok.\nOdmena: " + peniaze + "$ a " + skusenosti + " skúseností.", "Congratulations! You answered all 10 questions correctly.\nReward: " + peniaze + "$ and " + skusenosti + " experience.");
            }
            else
            {
                Main.ShowInfoBox(2, true, "Kvíz", "Quiz", "Nesprávna odpoveď. Počet správnych odpovedí: " + spravne + ".\nOdmena: " + peniaze + "$ a " + skusenosti + " skúseností.", "Wrong answer. Correct answers: " + spravne + ".\nReward: " + peniaze + "$ and " + skusenosti + " experience.");
            }
        }

        public static void Pomoc(int which)
        {
            // A new generator is made on each call. The value of which selects one hint, and
            // values other than 1 to 3 change nothing.
            Random rand = new Random();
            if (which == 1)
            {
                //50/50: zmiznú dve nesprávne odpovede
                int zmizli = 0;
                // Draws random answers 1 to 4, skipping the correct one and any already blank, and
                // blanks wrong ones until two have been removed.
                while (zmizli < 2)
                {
                    int o = rand.Next(1, 5);
                    if (o != SpravnaOdpoved && NastavOdpoved(o, null) != "")
                    {
                        NastavOdpoved(o, "");
                        zmizli++;
                    }
                }
            }
            if (which == 2)
            {
                //Publikum: hlasy sa prikláňajú k správnej odpovedi
                int zostatok = 100;
                // Indexed by answer number 1 to 4, so slot 0 stays unused.
                int[] hlasy = new int[5];
                // The correct answer starts with 40 to 70 percent, and each visible wrong answer
                // in turn takes a random share of what remains.
                hlasy[SpravnaOdpoved] = rand.Next(40, 71);
                zostatok -= hlasy[SpravnaOdpoved];
                for (int o = 1; o <= 4; o++)
                {
                    if (o != SpravnaOdpoved && NastavOdpoved(o, null) != "")
                    {
                        hlasy[o] = rand.Next(0, zostatok + 1);
                        zostatok -= hlasy[o];
                    }
                }
                // The leftover goes to the correct answer, so the visible answers sum to 100.
                // Example: correct 55 leaves 45; wrong answers take 20 and 10, and the last 15
                // lifts the correct answer to 70.
                hlasy[SpravnaOdpoved] += zostatok;
                for (int o = 1; o <= 4; o++)
                {
                    if (NastavOdpoved(o, null) != "")
                    {
                        // Answers blanked by 50/50 get no percentage; the suffix becomes part of
                        // the answer text itself.
                        NastavOdpoved(o, NastavOdpoved(o, null) + " (" + hlasy[o] + "%)");
                    }
                }
            }
            if (which == 3)
            {
                //Priateľ na telefóne: väčšinou vie správnu odpoveď
                int tip = SpravnaOdpoved;
                // One time in five the tip is a random non-blank answer, which can still be the
                // correct one; otherwise it is the correct answer.
                if (rand.Next(0, 5) == 0)
                {
                    do { tip = rand.Next(1, 5); } while (NastavOdpoved(tip, null) == "");
                }
                // Language 1 gets Slovak text and any other value gets English; the tip quotes the
                // answer together with any percentage the audience hint added.
                if (Main.Language == 1)
                {
                    Otazka += "\nPriateľ: Myslím, že je to " + NastavOdpoved(tip, null) + ".";
                }
                else
                {
                    Otazka += "\nFriend: I think it is " + NastavOdpoved(tip, null) + ".";
                }
            }
        }

        //Vráti odpoveď číslo o, a ak text nie je null, najprv ju prepíše
        private static string NastavOdpoved(int o, string text)
        {
            // Any number other than 1 to 3 falls to the default branch and reads or writes answer
            // 4. Writing an empty string blanks an answer, which Pomoc treats as removed.
            switch (o)
            {
                case 1: if (text != null) { Odpoved1 = text; } return Odpoved1;
                case 2: if (text != null) { Odpoved2 = text; } return Odpoved2;
                case 3: if (text != null) { Odpoved3 = text; } return Odpoved3;
                default: if (text != null) { Odpoved4 = text; } return Odpoved4;
            }
        }

        public override void Initialize()
        {
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }
    }
}
