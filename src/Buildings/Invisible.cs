/*
 * Drives timed background events on each update. A treatment timer cures one dependent citizen at
 * a time while Urad.Liecebna is positive. Hockey and football matches, every six and four minutes,
 * get a random result that is announced in Slovak and English and shifts happiness. All timers are
 * static and are counted down by Main.TimeUpdate at the end of Update, after the checks.
 */
using System;


using Microsoft.Xna.Framework;
namespace CityWithDifficulty.Buildings
{
    class Invisible
    {
        public static TimeSpan InfoTimer = new TimeSpan(0, 5, 0);
        public static TimeSpan DrogovaTimer = new TimeSpan(0, 0, 5);
        public static TimeSpan FZapasTimer = new TimeSpan(0, 4, 0);
        public static TimeSpan HZapasTimer = new TimeSpan(0, 6, 0);
        public static int DrogovoVyliecenych = 0;
        public static void Update()
        {
            // Seconds is the seconds component, not the total. For Liecebna 1 to 19 the reset
            // value 20 - Liecebna stays under a minute, so the two agree; for example, Liecebna 5
            // gives 15 seconds.
            if (DrogovaTimer.Seconds == 0 && CityWithDifficulty.Buildings.Urad.Liecebna > 0)
            {
                foreach (CityWithDifficulty.Systems.Citizens.Citizen citizen in CityWithDifficulty.Systems.Citizens.CitizensList)
                {
                    // Only the first dependent citizen is cured each time the timer fires. If none
                    // is found, the timer stays at zero and the check repeats on the next call.
                    if (citizen.Zavislost == 1)
                    {
                        citizen.Zavislost = 0;
                        CityWithDifficulty.Buildings.Invisible.DrogovoVyliecenych++;
                        CityWithDifficulty.Buildings.Invisible.DrogovaTimer = new TimeSpan(0, 0, 20 - CityWithDifficulty.Buildings.Urad.Liecebna);
                        break;
                    }
                }
            }
            if (HZapasTimer <= TimeSpan.Zero)
            {
                int random = new Random().Next(1,10);
                // random is 1 to 9 and the bonus is 1 to 3. With Sport 3 and a bonus of 2, the
                // team wins on 1 to 5, which is five chances in nine.
                if (random <= CityWithDifficulty.Buildings.Urad.Sport + new Random().Next(1,4))
                {
                    // The upper bound of Next is exclusive, so a win scores 4 to 7 against 1 to 2,
                    // and a loss scores 1 to 2 against 4 to 5.
                    int goly = new Random().Next(4, 8), golySupera = new Random().Next(1, 3);
                    CityWithDifficulty.Systems.Other.InsertToScrollingText("Váš hokejový tým vyhral zápas " + goly + "-" + golySupera, "Your hockey team won the match " + goly + "-" + golySupera);
                    CityWithDifficulty.Systems.Citizens.ModifyHappines(0, 1, 0, 5);
                }
                else
                {
                    int goly = new Random().Next(1, 3), golySupera = new Random().Next(4, 6);
                    CityWithDifficulty.Systems.Other.InsertToScrollingText("Váš hokejový tým prehral zápas " + goly + "-" + golySupera, "Your hockey team lost the match " + goly + "-" + golySupera);
                    CityWithDifficulty.Systems.Citizens.ModifyHappines(0, 1, 0, -5);
                }
                HZapasTimer = new TimeSpan(0, 6, 0);
            }
            if (FZapasTimer <= TimeSpan.Zero)
            {
                int random = new Random().Next(1, 10);
                if (random <= CityWithDifficulty.Buildings.Urad.Sport + new Random().Next(1, 4))
                {
                    int goly = new Random().Next(4, 8), golySupera = new Random().Next(1, 3);
                    CityWithDifficulty.Systems.Other.InsertToScrollingText("Váš futbalový tým vyhral zápas " + goly + "-" + golySupera, "Your football team won the match " + goly + "-" + golySupera);
                    CityWithDifficulty.Systems.Citizens.ModifyHappines(0, 1, 0, 5);
                }
                else
                {
                    int goly = new Random().Next(1, 3), golySupera = new Random().Next(4, 6);
                    CityWithDifficulty.Systems.Other.InsertToScrollingText("Váš futbalový tým prehral zápas " + goly + "-" + golySupera, "Your football team lost the match " + goly + "-" + golySupera);
                    CityWithDifficulty.Systems.Citizens.ModifyHappines(0, 1, 0, -5);
                }
                FZapasTimer = new TimeSpan(0, 4, 0);
            }

            // These decrements run after the checks, so a timer reset above is already reduced
            // once in the same call. DrogovaTimer stops counting once its Seconds component is no
            // longer positive, and InfoTimer stops once its Minutes component is, for example at
            // 0:59.
            if (DrogovaTimer.Seconds > 0) { DrogovaTimer = DrogovaTimer - CityWithDifficulty.Main.TimeUpdate; }
            if (FZapasTimer > TimeSpan.Zero) { FZapasTimer = FZapasTimer - CityWithDifficulty.Main.TimeUpdate; }
            if (HZapasTimer > TimeSpan.Zero) { HZapasTimer = HZapasTimer - CityWithDifficulty.Main.TimeUpdate; }
            if (InfoTimer.Minutes > 0) { InfoTimer = InfoTimer - CityWithDifficulty.Main.TimeUpdate; }
        }

    }
}
