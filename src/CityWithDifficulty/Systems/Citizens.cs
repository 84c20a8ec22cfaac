/*
 * Keeps the city's citizens and the totals derived from them. Creating a Citizen rolls its
 * addiction, education and hobby. It also adds to the static hobby and addiction counters in
 * Citizens and, unless LoadingFromSave is set, to the population, happiness and male counts in
 * Mensiny. Update turns each minority's happiness into an integer average over its Mensiny
 * population. ModifyHappines shifts happiness for citizens who match given criteria.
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
    public class Citizens
    {

        public class Citizen    
        {
            public int Mensina;
            public bool Sex;
            public int Zavislost;
            public int Vzdelanie;
            public int Konicek;
            public int Spokojnost;
            public Citizen(bool pohlavie, int mensina, int spokojnost)
            {
                Mensina = mensina;
                Sex = pohlavie;
                // Each roll uses a fresh Random. The 2 ms sleeps space out their creation, because
                // Random objects seeded from the clock at the same moment can produce the same
                // numbers. The ranges exclude their upper bound: addiction and hobby are 1 to 3,
                // and education is 1 or 2.
                Zavislost = new System.Random().Next(1, 4);
                System.Threading.Thread.Sleep(2);
                Vzdelanie = new System.Random().Next(1, 3);
                System.Threading.Thread.Sleep(2);
                Konicek = new System.Random().Next(1, 4);
                System.Threading.Thread.Sleep(2);
                Spokojnost = spokojnost;
                if (Konicek == 1)
                {
                    Citizens.Sportovci++;
                }
                if (Konicek == 2)
                {
                    Citizens.ITckari++;
                }
                if (Konicek == 3)
                {
                    Citizens.Psickari++;
                }
                if (Zavislost == 1)
                {
                    Citizens.Drogisti++;
                }
                if (Zavislost == 2)
                {
                    Citizens.Alkoholisti++;
                }
                if (Zavislost == 3)
                {
                    Citizens.Cigaretisti++;
                }
                // While LoadingFromSave is true, only the hobby and addiction totals above change,
                // and the Mensiny counts stay as they are. A Mensina value other than 1, 2 or 3
                // counts toward no minority.
                if (Citizens.LoadingFromSave == false)
                {
                    if (Mensina == 1)
                    {
                        Mensiny.VozickariPopulacia++;
                        Mensiny.VozickariSpokojnost += Spokojnost;
                        if (Sex == true)
                        {
                            Mensiny.VozickariMuzi++;
                        }
                    }

                    if (Mensina == 2)
                    {
                        Mensiny.CudzinciPopulacia++;
                        Mensiny.CudzinciSpokojnost += Spokojnost;
                        if (Sex == true)
                        {
                            Mensiny.CudzinciMuzi++;
                        }
                    }
                    if (Mensina == 3)
                    {
                        Mensiny.RomoviaPopulacia++;
                        Mensiny.RomoviaSpokojnost += Spokojnost;
                        if (Sex == true)
                        {
                            Mensiny.RomoviaMuzi++;
                        }
                    }



                }

            }
        }

        public static List<Citizen> CitizensList = new List<Citizen>();
        public static int Sportovci = 0;
        public static int ITckari = 0;
        public static int Psickari = 0;
        public static int Cigaretisti = 0;
        public static int Alkoholisti = 0;
        public static int Drogisti = 0;
        public static bool LoadingFromSave = false;
        /// <summary>
        /// Sums happiness from the list, then divides by the Mensiny population, not the list
        /// count, using integer division. Members at 50, 60 and 71 with a population of 3 give
        /// 181/3 = 60. A population of 0 leaves the raw sum.
        /// </summary>
        public static void Update()
        {
            Mensiny.VozickariSpokojnost = 0;
            Mensiny.CudzinciSpokojnost = 0;
            Mensiny.RomoviaSpokojnost = 0;
            foreach (Citizen citizen in CitizensList)
            {
                if (citizen.Mensina == 1) { Mensiny.VozickariSpokojnost += citizen.Spokojnost; }
                if (citizen.Mensina == 2) { Mensiny.CudzinciSpokojnost += citizen.Spokojnost; }
                if (citizen.Mensina == 3) { Mensiny.RomoviaSpokojnost += citizen.Spokojnost; }
            }

            if (Mensiny.VozickariPopulacia > 0)
            {
                Mensiny.VozickariSpokojnost = (Mensiny.VozickariSpokojnost / Mensiny.VozickariPopulacia);
            }

            if (Mensiny.CudzinciPopulacia > 0)
            {
                Mensiny.CudzinciSpokojnost = (Mensiny.CudzinciSpokojnost / Mensiny.CudzinciPopulacia);
            }

            if (Mensiny.RomoviaPopulacia > 0)
            {
                Mensiny.RomoviaSpokojnost = (Mensiny.RomoviaSpokojnost / Mensiny.RomoviaPopulacia);
            }

        }
        /// <summary>
        /// Each matching rule adds suma again, so one citizen can gain it up to three times: once
        /// for mensina 0 (everyone) or their own minority, once for a matching hobby and once for a
        /// matching addiction. Hobbies are 1 to 3, so zaluba 0 matches no one, like zavislost 0.
        /// Negative suma lowers happiness, and no range is enforced.
        /// </summary>
        public static void ModifyHappines(int mensina, int zaluba, int zavislost, int suma)
        {
            foreach (Citizen Citizen in CitizensList)
            {
                if (mensina == 0)
                {
                    Citizen.Spokojnost += suma;
                }
                if (mensina != 0 && mensina == Citizen.Mensina)
                {
                    Citizen.Spokojnost += suma;
                }
                if (zaluba == Citizen.Konicek)
                {
                    Citizen.Spokojnost += suma;
                }
                if (zavislost != 0 && zavislost == Citizen.Zavislost)
                {
                    Citizen.Spokojnost += suma;
                }
            }
        }
    }
}
