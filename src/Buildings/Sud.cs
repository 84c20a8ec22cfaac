/*
 * Holds the current court case and applies the player's verdict. SetCase stores the case id with
 * its heading, text and button labels in the active language. Show and ShowPripad set the static
 * flags for the panels. CaseYes or CaseNo then apply that case's effects on happiness, money or
 * minority satisfaction and grant experience. All state is static, so SetCase must run before
 * either verdict for CaseID to match the texts on screen.
 */
using System;
using Microsoft.Xna.Framework;
using System.Xml.Serialization;
namespace CityWithDifficulty.Buildings
{
    public class Sud : Microsoft.Xna.Framework.GameComponent
    {

        public static string Head;
        public static string Accept;
        public static string Decline;
        public static string CaseText = "";
        public static int CaseID, Solved;
        public static bool ShowingSud = false;
        public static bool ShowingPripad = false;
        /// <summary>
        /// Fixed pixel rectangles (x, y, width, height). Yes and No share the same size and row and
        /// sit 289 pixels apart horizontally.
        /// </summary>
        public static Rectangle Message = new Rectangle(290, 333, 99, 87);
        public static Rectangle Statistics = new Rectangle(290, 431, 99, 87);
        public static Rectangle Yes = new Rectangle(447, 453, 164, 54);
        public static Rectangle No = new Rectangle(736, 453, 164, 54);
        public Sud(Game game)
            : base(game)
        {
        }

        public override void Initialize()
        {
            base.Initialize();
        }
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
        }
        /// <summary>
        /// Language 1 takes the first string of each pair and 2 takes the second. Any other value
        /// keeps the previous texts but still sets CaseID.
        /// </summary>
        public static void SetCase(int id,string Head1,string Head2,string Slovak,string English,string Accept1,string Accept2,string Decline1,string Decline2)
        {
            if (CityWithDifficulty.Main.Language == 1)
            {
                CaseText =  Slovak;
                Head = Head1;
                Accept = Accept1;
                Decline = Decline1;
            }
            else if (CityWithDifficulty.Main.Language == 2)
            {
                CaseText = English;
                Head = Head2;
                Accept = Accept2;
                Decline = Decline2;
            }

            CaseID = id;

        }
        public void Show()
        {
            // Unlike ShowPripad, Show also sets Main.CanClick to 0 before raising its flag.
            CityWithDifficulty.Main.CanClick = 0;
            ShowingSud = true;
        }
        public void ShowPripad()
        {
            ShowingPripad = true;
        }
        public void CaseYes()
        {

            switch(CaseID)
            {
                case 1:  
                    Main.ShowInfoBox(2,true,"Celebrita","Celebrity","Obyvateľom vášho mesta sa zdá udelený trest príliš malý ich spokojnosť sa mierne znížila.","The citizens of your city find the sentence too light and their happiness slightly decreased.");
                    Systems.Citizens.ModifyHappines(0,0,0,-10);
                break;
                case 2:
                    Main.ShowInfoBox(2, true, "Domáce násilie", "Domestic violence", "Politik bol potrestaný a zbavený funkcie.Stratili ste síce veľké množstvo financií ale vylepšili ste si reputáciu u svojich občanov.","Politic has been punished and deprived of\nhis office.Anyway you lost a lot of money\n but on the other side.You\nImproved your respect in your city.");
                    Systems.Citizens.ModifyHappines(0, 0, 0, 10);
                break;
                case 3:
                    Main.ShowInfoBox(2, true, "Znečistenie rieky", "River pollution", "Obdržali ste úplatok v hodnote 50000$.", "You've received 50000$ as a bribe.");
                    // Next(1, 3) yields 1 or 2, so the happiness loss has even odds, while the
                    // 50000 is always added.
                    switch (new Random().Next(1, 3))
                    {
                        case 2:
                            Systems.Citizens.ModifyHappines(0, 0, 0, -10);
                            break;
                        case 1:
                            
                            break;
                    }
                    Main.Money += 50000;
                break;
                case 4:
                    // The two calls differ only in the third argument and carry opposite amounts.
                    // CaseNo makes the same pair with the signs reversed.
                    Systems.Citizens.ModifyHappines(0, 0, 1, -10);
                    Systems.Citizens.ModifyHappines(0, 0, 0, 10);
                    Main.ShowInfoBox(1, true, "Pašerácky tunel", "Smuggling tunnels", "Tunel bol zbúraný a výsledok je vidieť aj na spokojnosti rôznych menšín.", "The tunnel was destroyed and the result can be seen on the satisfaction of various minorities.");
                break;
            }
            // This runs for every CaseID, including ids with no branch. Integer arithmetic
            // multiplies before dividing: Level 2 gives 80 / 3 = 26, then times Speed.
            CityWithDifficulty.Systems.Other.GiveExp((40 * Main.Level/3) * Main.Speed);
        }
        public void CaseNo()
        {
            switch (CaseID)
            {
                case 1:
                    // Rejecting case 1 changes three minority satisfaction values directly and
                    // shows no info box, unlike the other rejections.
                    Systems.Mensiny.CudzinciSpokojnost += 15;
                    Systems.Mensiny.RomoviaSpokojnost += 10;
                    Systems.Mensiny.VozickariSpokojnost += 20;
                break;
                case 2:
                    Main.ShowInfoBox(2, true, "Domáce násilie", "Domestic violence", "Dostali ste úplatok vo výške 25000$.", "You've received 25000$ as a bribe.");
                    // Same even-odds pattern as the bribe in CaseYes: 15 happiness is lost on 2,
                    // nothing on 1, and 25000 is added either way.
                    switch (new Random().Next(1, 3))
                    {
                        case 2:
                            Systems.Citizens.ModifyHappines(0, 0, 0, -15);
                            break;
                        case 1:
                            break;
                    }
                    Main.Money += 25000;
                break;
                case 3:
                    Main.ShowInfoBox(2, true, "Znečistenie rieky", "River pollution", "Polícia situáciu prešetrila a továreň bola zatvorení.", "Police has investigated situation and factory was closed.");
                    Systems.Citizens.ModifyHappines(0, 0, 0, 10);
                break;
                case 4:
                    Systems.Citizens.ModifyHappines(0, 0, 1, 10);
                    Systems.Citizens.ModifyHappines(0, 0, 0, -10);
                break;
            }
            // This is the same formula as in CaseYes, so both verdicts earn the same experience.
            CityWithDifficulty.Systems.Other.GiveExp((40 * Main.Level / 3) * Main.Speed);
         }
    }
}
