/*
 * Holds game-wide static settings and runs the dialogs of the main game: info, question, selection
 * and input boxes, plus floating info text, tutorial bubbles and arrows. Each Show method picks
 * the Slovak or English strings by Language, records an ID and a BoxType, and raises ShowingBox.
 * The matching Accepted or Declined handler later branches on that ID to buy buildings or
 * upgrades, set taxes, or start and leave the minigames. CanClick gates the two question handlers
 * so that one click is handled only once. SaveGame writes the city state, upgrade levels and
 * minigame progress to an XML file, and SetExp turns experience into level-ups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using CityWithDifficulty.Buildings;
using CityWithDifficulty.MiniGames.Skladka;
using CityWithDifficulty.MiniGames.Sanitka;
using CityWithDifficulty.Systems;
using CityWithDifficulty.MiniGames.Skola;


namespace CityWithDifficulty
{
    public partial class Main : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Cleared to 0 by several minigame start and exit branches below.
        /// </summary>
        public static int Stars = 0;
        /// <summary>
        /// 1 selects the Slovak strings and 2 the English ones in every Show method. Other values
        /// leave the previous text in place, except in ShowInput, which falls back to English.
        /// </summary>
        public static int Language = 1;
        /// <summary>
        /// Also divides the dump payout in QuestionBoxDeclined and picks the number of dump
        /// attempts in StartSkladka, so it must stay non-zero.
        /// </summary>
        public static int Difficulty = 2;//1=easy 2=medium 3=hard
        public static int Speed = 2;

        //Buildings names and status
        public static string NemocnicaS = "Nemocnica";
        public static string TeleviziaS = "Televizia";
        public static string UradS = "Urad";
        public static string SudS = "Sud";
        public static string KniznicaS = "Kniznica";
        public static string SkolaS = "Skola";
        public static string Barak1S = "Barak1";
        public static string Barak2S = "Barak2";
        public static string BaracekS = "Baracek";

        /// <summary>
        /// Receives the name string of each building bought through QuestionBoxAccepted. The road
        /// purchase adds nothing, and the list is not checked for an existing name before adding.
        /// </summary>
        public static List<string> BuildingsList = new List<string>();


        //options

        public static bool ShowWeather = false;
        public static bool ShowingBook = false;

        public static bool ParseText = false;
        /// <summary>
        /// Works as a click gate. ShowQuestionBox, ShowSelectionBox and ShowInput set it to 0.
        /// QuestionBoxAccepted and QuestionBoxDeclined act only when it is 1 and clear it at once,
        /// so a single click cannot fire a handler twice.
        /// </summary>
        public static int CanClick = 1;

        public static TimeSpan PressTimer = new TimeSpan(0, 0, 1);
        public static TimeSpan ClickTimer = new TimeSpan(0, 0, 1);

        public static bool Darkness = false;

        //inputs

        public static bool ShowingBox = false;

        public static bool ShowingInfoText = false;

        public static bool ShowInputBox = false;
        /// <summary>
        /// Holds the text typed into the input box. InputBoxAccepted ignores it while it is empty
        /// and clears it after every call.
        /// </summary>
        public static string PreInputText = "";

        public static bool ShowInfoBloob = false;


        
        /// <summary>
        /// Opens a one-button info box (BoxType 1) in the current language. type goes to InfoType
        /// and Parse goes to ParseText for drawing. It leaves CanClick as it is, and the handlers
        /// below call it after they have already set CanClick to 0.
        /// </summary>
        public static void ShowInfoBox(int type, bool Parse, string Head1,string Head2, string text1,string text2)
        {

            BoxType = 1;
            if (Language == 1)
            {
                InfoBoxText = text1;
                InfoBoxHead = Head1;
            }
            else if (Language == 2)
            {
                InfoBoxText = text2;
                InfoBoxHead = Head2;
            }
            ParseText = Parse;
            InfoType = type;
            ShowingBox = true;


        }

        /// <summary>
        /// Handles the accept button of the box whose ID is in QuestionBoxID: it closes the box,
        /// then branches on the ID. IDs 5001–5007 buy buildings and the road, and 15, 25, 27, 28,
        /// 46 and 47 continue or restart minigames. IDs 30–40 set minigame equipment tiers, and
        /// 41–45 raise city-hall upgrade levels. A purchase checks Money first; when it is short,
        /// an info box naming the price replaces the closed box.
        /// </summary>
        public void QuestionBoxAccepted()
        {
            if (CanClick == 1)
            {
                // Cleared before branching so the same click cannot be handled again.
                CanClick = 0;
                // BoxType 0 and ShowingBox false close this box before any branch opens a
                // follow-up info box.
                BoxType = 0;
                ShowingBox = false;

                //Buildings
                if (QuestionBoxID == 5001)
                {
                    // City hall, court and hospital (5001, 5004, 5006) need only money. Each
                    // building purchase also adds its price to TotalSpendedMoney.
                    if (Money >= 50000)
                    {
                        UradStatus = 2;
                        BuildingsList.Add(UradS);
                        Money -= 50000;
                        TotalSpendedMoney += 50000;
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Úrad","City Hall", "Nemáš 50000$","You don't have 50000$");
                    }
                }

                else if (QuestionBoxID == 5002)
                {
                    // Library, school and television also need a road, meaning Cesta above 1. For
                    // example, with 25000 and Cesta 1 the first test fails and Money < 20000 is
                    // false, so the road message is shown.
                    if (Money >= 20000 && Cesta > 1)
                    {
                        // Status 2 marks the building as bought, and SaveGame writes this value
                        // out.
                        LibraryStatus = 2;
                        BuildingsList.Add(KniznicaS);
                        Money -= 20000;
                        TotalSpendedMoney += 20000;
                    }
                    else if (Money < 20000)
                    {
                        ShowInfoBox(1, true, "Knižnica", "Library", "Nemáš 20000$", "You don't have 20000$");
                    }
                    else if (Cesta == 1)
                    {
                        ShowInfoBox(1, true, "Knižnica", "Library", "Najprv musíte postaviť cestu","You have to build road first");
                    }
                }

                else if (QuestionBoxID == 5003)
                {
                    if (Money >= 40000 && Cesta > 1)
                    {
                        SkolaStatus = 2;
                        BuildingsList.Add(SkolaS);
                        Money -= 40000;
                        TotalSpendedMoney += 40000;
                    }
                    else if (Money < 40000)
                    {
                        ShowInfoBox(1, true, "Škola","School", "Nemáš 40000$","You don't have 40000$.");
                    }
                    else if (Cesta == 1)
                    {
                        ShowInfoBox(1, true, "Škola","School", "Najprv musíte postaviť cestu","You have to build road first");
                    }
                }

                else if (QuestionBoxID == 5004)
                {
                    if (Money >= 50000)
                    {
                        SudStatus = 2;
                        BuildingsList.Add(SudS);
                        Money -= 50000;
                        TotalSpendedMoney += 50000;
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Súd","Court", "Nemáš 50000$","You don't have 50000$.");
                    }
                }

                else if (QuestionBoxID == 5005)
                {
                    if (Money >= 30000 && Cesta > 1)
                    {
                        TVStatus = 2;
                        BuildingsList.Add(TeleviziaS);
                        Money -= 30000;
                        TotalSpendedMoney += 30000;
                    }
                    else if (Money < 30000)
                    {
                        ShowInfoBox(1, true, "Televízia","Television", "Nemáš 30000$","You don't have 30000$.");
                    }
                    else if (Cesta == 1)
                    {
                        ShowInfoBox(1, true, "Televízia","Television", "Najprv musíte postaviť cestu","You have to build road first");
                    }
                }

                else if (QuestionBoxID == 5006)
                {
                    if (Money >= 40000)
                    {
                        NemocnicaStatus = 2;
                        BuildingsList.Add(NemocnicaS);
                        Money -= 40000;
                        TotalSpendedMoney += 40000;
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Nemocnica","Hospital", "Nemáš 40000$","You don't have 40000$.");
                    }
                }

                else if (QuestionBoxID == 5007)
                {
                    if (Money >= 20000)
                    {
                        // Buying the road sets Cesta to 2. This unlocks the road-dependent
                        // buildings above and lets lighting (ID 44) go past level 2. The weather
                        // and car lists are emptied and BaracekStatus is set, but no name goes to
                        // BuildingsList.
                        Cesta = 2;
                        Weather.List.Clear();
                        Cars.List.Clear();
                        BaracekStatus = 2;
                        Money -= 20000;
                        TotalSpendedMoney += 20000;
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Cesta","Road", "Nemáš 20000$","You don't have 20000$.");
                    }

                }
                else if (QuestionBoxID == 15)
                {
                    // Advances to the next ambulance level and starts it at once.
                    Sanitka.Level++;
                    Sanitka.StartGame(Sanitka.Level);

                }

                else if (QuestionBoxID == 25)
                {
                    // Starts the television quiz at question 1 and makes all three help options
                    // available again.
                    Televizia.ShowQuestion(1);
                    Televizia.Pomoc1S = true;
                    Televizia.Pomoc2S = true;
                    Televizia.Pomoc3S = true;
                }

                else if (QuestionBoxID == 27)
                {
                    // Replays the current dump level; ID 28 advances Level first and then does the
                    // same.
                    StartSkladka();
                    Stars = 0;
                }

                else if (QuestionBoxID == 28)
                {
                    MiniGames.Skladka.Skladka.Level++;

                    StartSkladka();
                    Stars = 0;
                }

                else if (QuestionBoxID == 30)
                {
                    // Bin tier 1 costs nothing, and tiers 2 and 3 cost 20000 and 50000. Each tier
                    // swaps both the full and the sized bin texture. Equipment payments here and
                    // in IDs 34–40 are not added to TotalSpendedMoney.
                    MiniGames.Skladka.Skladka.Kos = 1;
                    BinTexture = Bin1Texture;
                    BinSizedTexture = Bin1Sized;
                }

                else if (QuestionBoxID == 31)
                {
                    if (Money >= 20000)
                    {
                        MiniGames.Skladka.Skladka.Kos = 2;
                        BinTexture = Bin2Texture;
                        BinSizedTexture = Bin2Sized;
                        Money -= 20000;
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Upgrade","Upgrade", "Nedostatok financií","Not enought money");
                    }
                }

                else if (QuestionBoxID == 32)
                {
                    if (Money >= 50000)
                    {
                        MiniGames.Skladka.Skladka.Kos = 3;
                        BinTexture = Bin3Texture;
                        BinSizedTexture = Bin3Sized;
                        Money -= 50000;
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Upgrade","Upgrade", "Nedostatok financií","Not enought money");
                    }
                }

                else if (QuestionBoxID == 33)
                {
                    // Wheel tier 1 is free and also swaps the wheel sprite held by Urad. Tiers 2
                    // and 3 cost 20000 and 50000.
                    Sanitka.KolesaLevel = 1;
                    Urad.SanitkaKoleso = Urad.Kolesa1;
                }
                else if (QuestionBoxID == 34)
                {
                    if (Money >= 20000)
                    {
                        Sanitka.KolesaLevel = 2;
                        Urad.SanitkaKoleso = Urad.Kolesa2;
                        Money -= 20000;
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Upgrade","Upgrade", "Nedostatok financií","Not enought money");
                    }
                }
                else if (QuestionBoxID == 35)
                {
                    if (Money >= 50000)
                    {
                        Sanitka.KolesaLevel = 3;
                        Urad.SanitkaKoleso = Urad.Kolesa3;
                        Money -= 50000;
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Upgrade","Upgrade", "Nedostatok financií","Not enought money");
                    }
                }

                else if (QuestionBoxID == 36)
                {
                    // Engine tier 1 is free; IDs 37 and 38 buy tiers 2 and 3.
                    Sanitka.MotorLevel = 1;
                }
                else if (QuestionBoxID == 37)
                {
                    if (Money >= 20000)
                    {
                        Sanitka.MotorLevel = 2;
                        Money -= 20000;
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Upgrade","Upgrade", "Nedostatok financií","Not enought money");
                    }
                }

                else if (QuestionBoxID == 38)
                {
                    if (Money >= 50000)
                    {
                        Sanitka.MotorLevel = 3;
                        Money -= 50000;
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Upgrade","Upgrade", "Nedostatok financií","Not enought money");
                    }
                }

                else if (QuestionBoxID == 39)
                {
                    if (Money >= 20000)
                    {
                        // Body tiers 2 and 3 cost 20000 and 50000; no branch here sets body tier
                        // 1.
                        Sanitka.KaroseriaLevel = 2;
                        Money -= 20000;
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Upgrade","Upgrade", "Nedostatok financií","Not enought money");
                    }
                }
                else if (QuestionBoxID == 40)
                {
                    if (Money >= 50000)
                    {
                        Sanitka.KaroseriaLevel = 3;
                        Money -= 50000;
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Upgrade","Upgrade", "Nedostatok financií","Not enought money");
                    }
                }
                else if (QuestionBoxID == 41)
                {
                    // The price grows with the level: it is the current level times 10000. At
                    // level 3 the player pays 30000 and reaches level 4, and at level 10 the
                    // max-level message is shown instead.
                    if (Urad.Liecebna < 10)
                    {
                        if (Money >= Urad.Liecebna * 10000)
                        {
                            Money -= Urad.Liecebna * 10000;
                            Urad.Liecebna++;
                            CanClick = 0;

                        }
                        else
                        {
                            ShowInfoBox(1, true, "Upgrade","Upgrade", "Nedostatok financií","Not enought money");
                        }
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Upgrade","Upgrade", "Vylepšenie je už kompletné.","Upgrade is already on max level.");
                    }
                }

                else if (QuestionBoxID == 42)
                {
                    // Same pricing as ID 41 but capped at 5: level 4 costs 40000 and reaches the
                    // cap.
                    if (Urad.Hasici < 5)
                    {
                        if (Money >= Urad.Hasici * 10000)
                        {
                            Money -= Urad.Hasici * 10000;
                            Urad.Hasici++;
                            CanClick = 0;

                        }
                        else
                        {
                            ShowInfoBox(1, true, "Upgrade", "Upgrade", "Nedostatok financií", "Not enought money");
                        }
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Upgrade", "Upgrade", "Vylepšenie je už kompletné.", "Upgrade is already on max level.");
                    }
                }
                else if (QuestionBoxID == 43)
                {
                    // Same level-times-10000 pricing as ID 41, capped at 10.
                    if (Urad.Sport < 10)
                    {
                        if (Money >= Urad.Sport * 10000)
                        {
                            Money -= Urad.Sport * 10000;
                            Urad.Sport++;
                            CanClick = 0;

                        }
                        else
                        {
                            ShowInfoBox(1, true, "Upgrade", "Upgrade", "Nedostatok financií", "Not enought money");
                        }
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Upgrade", "Upgrade", "Vylepšenie je už kompletné.", "Upgrade is already on max level.");
                    }
                }
                else if (QuestionBoxID == 44)
                {
                    // Lighting costs a flat 2000 per level up to 5, and it is also tied to the
                    // road. With Cesta below 2 it stops at level 2, and with Cesta below 3 it
                    // stops at level 4. For example, Cesta 2 with lighting 4 hits the second
                    // clause and shows the infrastructure message, while Cesta 3 allows the step
                    // to 5. The money check runs first, so a player short of 2000 sees the money
                    // message instead.
                    if (Urad.Osvetlenie < 5)
                    {
                        if (Money >= 2000)
                        {
                            if ((Cesta < 2 && Urad.Osvetlenie >= 2)||(Cesta<3 && Urad.Osvetlenie >=4))
                            {
                                ShowInfoBox(1, true, "Upgrade", "Upgrade", "Najprv rozšírte infraštruktúru!","Expand infrastructure first!");
                            }
                            else
                            {
                                Money -= 2000;
                                Urad.Osvetlenie++;
                                CanClick = 0;
                            }

                        }
                        else
                        {
                            ShowInfoBox(1, true, "Upgrade", "Upgrade", "Nedostatok financií", "Not enought money");
                        }
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Upgrade", "Upgrade", "Vylepšenie je už kompletné.", "Upgrade is already on max level.");
                    }
                }
                else if (QuestionBoxID == 45)
                {
                    // Same level-times-10000 pricing as ID 41, capped at 10.
                    if (Urad.Skolstvo < 10)
                    {
                        if (Money >= Urad.Skolstvo * 10000)
                        {
                            Money -= Urad.Skolstvo * 10000;
                            Urad.Skolstvo++;
                            CanClick = 0;

                        }
                        else
                        {
                            ShowInfoBox(1, true, "Upgrade", "Upgrade", "Nedostatok financií", "Not enought money");
                        }
                    }
                    else
                    {
                        ShowInfoBox(1, true, "Upgrade", "Upgrade", "Vylepšenie je už kompletné.", "Upgrade is already on max level.");
                    }
                }
                else if (QuestionBoxID == 46)
                {
                    // ID 46 moves on to the next school level and ID 47 replays the current one;
                    // both reset Stars.
                    Skola.Level++;

                    Skola.StartGame(Skola.Level);
                    Stars = 0;
                }
                else if (QuestionBoxID == 47)
                {
                    Skola.StartGame(Skola.Level);
                    Stars = 0;
                }
            }
        }

        /// <summary>
        /// Handles the decline button under the same CanClick gate as QuestionBoxAccepted. For the
        /// minigame IDs it returns to GameState 3 instead of continuing; any other ID just closes
        /// the box.
        /// </summary>
        public void QuestionBoxDeclined()
        {
            if (CanClick == 1)
            {
                CanClick = 0;
                BoxType = 0;
                ShowingBox = false;

                if (QuestionBoxID == 15)
                {
                    GameState = 3;
                    Stars = 0;
                }
                if (QuestionBoxID == 27)
                {
                    GameState = 3;
                    Stars = 0;
                }

                if (QuestionBoxID == 28)
                {
                    // Leaving the dump pays out its score as SkladkaBody * 10 / Difficulty, using
                    // integer division, so 95 points on hard (3) give 950 / 3 = 316. The best
                    // score is recorded before SkladkaBody is reset, and a random recycling fact
                    // is shown.
                    GameState = 3;  Money += (SkladkaBody * 10 / Difficulty);
                    if (SkladkaBody > HighestDumpScore) { HighestDumpScore = SkladkaBody; }
                    ShowDumpHint();
                    SkladkaBody = 0;
                    MediaPlayer.Stop();
                    MediaPlayer.Play(MainMusic);
                    Stars = 0;
                }

                if (QuestionBoxID == 46)
                {
                    GameState = 3;

                    MediaPlayer.Stop();
                    MediaPlayer.Play(MainMusic);
                }
                else if (QuestionBoxID == 47)
                {
                    GameState = 3;

                    MediaPlayer.Stop();
                    MediaPlayer.Play(MainMusic);
                }
            }
        }

        /// <summary>
        /// Confirms the input box whose ID is in InputBoxID, using PreInputText. Empty text changes
        /// nothing and leaves the box open; otherwise the box closes and the ID selects the action.
        /// ID 1 sets the nickname and advances the tutorial, IDs 2 and 3 buy a new tax rate or
        /// speed limit for 5000, and IDs 4–6 jump to a chosen minigame level. It clears CanClick
        /// but does not check it first.
        /// </summary>
        public void InputBoxAccepted()
        {
            if (PreInputText != "")
            {
                CanClick = 0;
                BoxType = 0;
                ShowingBox = false;
                ShowInputBox = false;
                if (InputBoxID == 1)
                {
                    Nick = PreInputText;
                    TutorialStage = 2;
                    // The arrow and the bubble lead the player to the next tutorial step, building
                    // City Hall.
                    ShowArrow(1, new Vector2(117, 638 - ArrowLeft.Width));
                    ShowBloob("Mestský úrad", "City Hall", "Pre postavenie mestského úradu klikni na ikonu stavby a vyber Mestský úrad.", "Build City Hall by mouse click on the build icon.");
                }
                else if (InputBoxID == 2)
                {

                    if (Money >= 5000)
                    {
                        // The 5000 is charged before parsing, so it is paid even when the typed
                        // value is then rejected.
                        Money -= 5000; TotalSpendedMoney += 5000;
                        // The old rate is kept in v because TryParse writes Urad.DPH directly. A
                        // value of 100 or more restores v. Anything below 1 becomes 1, including
                        // the 0 that TryParse gives for non-numeric text. So typing 150 keeps the
                        // old rate and typing abc sets 1.
                        int v = Urad.DPH;
                        int.TryParse(PreInputText, out Urad.DPH);
                        if (Urad.DPH >= 100)
                        {
                            Urad.DPH = v;
                        }
                        if (Urad.DPH < 1)
                        {
                            Urad.DPH = 1;
                        }
                    }
                    else
                    {
                        ShowInfoBox(1, true, "DPH","VAT", "Nemáš 5000$ na zmenu DPH","You don't have 5000$");
                    }
                }
                else if (InputBoxID == 3)
                {
                    if (Money >= 5000)
                    {
                        Money -= 5000; TotalSpendedMoney += 5000;
                        // Clamped to 25..120: 10 becomes 25, 200 becomes 120, and non-numeric text
                        // parses to 0 and so becomes 25.
                        int.TryParse(PreInputText, out Urad.Rychlost);
                        if (Urad.Rychlost < 25)
                        {
                            Urad.Rychlost = 25;
                        }
                        if (Urad.Rychlost > 120)
                        {
                            Urad.Rychlost = 120;
                        }
                    }
                    else 
                    {
                        ShowInfoBox(1, true, "DPH","VAT", "Nemáš 5000$ na zmenu DPH","You don't have 5000$");
                    }
                }
                else if (InputBoxID == 4)
                {
                    // The typed number is written straight into the level field, and the game
                    // starts only when it lies in 1..MaxLevel. Non-numeric text gives 0, which
                    // fails the check. IDs 5 and 6 follow the same rule.
                    int.TryParse(PreInputText, out MiniGames.Skladka.Skladka.Level);
                    if (MiniGames.Skladka.Skladka.Level <= MiniGames.Skladka.Skladka.MaxLevel && MiniGames.Skladka.Skladka.Level > 0)
                    {
                        MediaPlayer.Play(SkladkaTheme);
                        StartSkladka();
                    }
                }
                else if (InputBoxID == 5)
                {
                    int.TryParse(PreInputText, out Sanitka.Level);
                    if (Sanitka.Level <= Sanitka.MaxLevel && Sanitka.Level > 0)
                    {
                        Sanitka.StartGame(Sanitka.Level);
                    }
                }
                else if (InputBoxID == 6)
                {
                    int.TryParse(PreInputText, out Skola.Level);
                    if (Skola.Level <= Skola.MaxLevel && Skola.Level > 0)
                    {
                        Skola.StartGame(Skola.Level);
                    }
                }
            }
            // Cleared on every call, including when the text was empty.
            PreInputText = "";
        }

        /// <summary>
        /// Opens a two-button box. QuestionBoxID records which branch of QuestionBoxAccepted or
        /// QuestionBoxDeclined will handle the answer. BoxType is 2, or 3 when type is 3, and type
        /// is also kept in InfoType. CanClick is set to 0, so the handlers ignore clicks until it
        /// is set back to 1.
        /// </summary>
        public static void ShowQuestionBox(int id, int type, bool parse, string Head1,string Head2, string text1,string text2, string Accept1,string Accept2, string Decline1,string Decline2)
        {
            QuestionBoxID = id;
            BoxType = 2;

            if (type == 3)
            {
                BoxType = 3;
            }
            InfoType = type;

            if (Language == 1)
            {
                QuestionBoxAccept = Accept1;
                QuestionBoxDecline = Decline1;
                QuestionBoxText = text1;
                QuestionBoxHead = Head1;
            }
            else if (Language == 2)
            {
                QuestionBoxText = text2;
                QuestionBoxAccept = Accept2;
                QuestionBoxDecline = Decline2;
                QuestionBoxHead = Head2;
            }
            ParseText = parse;
            ShowingBox = true;
            CanClick = 0;
        }

        /// <summary>
        /// Works like ShowQuestionBox but always uses BoxType 3 and InfoType 1. The left label is
        /// stored in the accept slot and the right one in the decline slot.
        /// </summary>
        public static void ShowSelectionBox(int id, string Head1, string Head2,string Text1,string Text2, string Left1, string Left2, string Right1, string Right2)
        {
            QuestionBoxID = id;
            BoxType = 3; 
            InfoType = 1;

            if (Language == 1)
            {
                QuestionBoxHead = Head1;
                QuestionBoxText = Text1;
                QuestionBoxAccept = Left1;
                QuestionBoxDecline = Right1;
            }
            if (Language == 2)
            {
                QuestionBoxHead = Head2;
                QuestionBoxText = Text2;
                QuestionBoxAccept = Left2;
                QuestionBoxDecline = Right2;
            }

            ShowingBox = true;
            CanClick = 0;
        }

        /// <summary>
        /// Shows a line of info text at Pos in the current language without touching box state or
        /// CanClick; StartSkladka hides it again.
        /// </summary>
        public static void ShowInfo(string Slovak, string English, Vector2 Pos)
        {
            if (Language == 1)
            {
                InfoTextText = Slovak;
            }
            if (Language == 2)
            {
                InfoTextText = English;
            }
            ShowingInfoText = true;
            InfoTextPos = Pos;
        }

        /// <summary>
        /// Shows the info bubble's heading and text in the current language and plays the Bloob
        /// sound on every call.
        /// </summary>
        public static void ShowBloob(string Head1, string Head2,string Slovak, string English)
        {
            if (Language == 1)
            {
                InfoBloobHead = Head1;
                InfoBloobText = Slovak;
            }
            if (Language == 2)
            {
                InfoBloobHead = Head2;
                InfoBloobText = English;
            }
            Bloob.Play();
            ShowInfoBloob = true;
        }

        /// <summary>
        /// Writes the game state to SaveGame/Main.xml, relative to the working directory, creating
        /// the folder first; an existing file is overwritten. The root element Save holds one child
        /// per value: money and statistics, city-hall upgrade levels, the three library book flags,
        /// each building status, road, level and experience, tax and speed settings, and minigame
        /// max levels and equipment tiers.
        /// </summary>
        public void SaveGame()
        {
            if (Directory.Exists("SaveGame") == false)
            {

                Directory.CreateDirectory("SaveGame");

            }
            XmlTextWriter textWritter = new XmlTextWriter("SaveGame/Main.xml", null);

            int e = 0;
            int f = 0;
            int g = 0;
            // The three bool flags are stored as 1 or 0 in e, f and g.
            if (Kniznica.Ekologia)
            {
                e = 1;
            }
            else if (!Kniznica.Ekologia)
            {
                e = 0;
            }
            if (Kniznica.FairTrade)
            {
                f = 1;
            }
            else if (!Kniznica.FairTrade)
            {
                f = 0;
            }
            if (Kniznica.Katastrofy)
            {
                g = 1;
            }
            else if (!Kniznica.Katastrofy)
            {
                g = 0;
            }


            // false writes standalone="no" in the XML declaration.
            textWritter.WriteStartDocument(false);

            textWritter.WriteStartElement("Save");

            // A null nick is written as an empty element.
            textWritter.WriteElementString("Nick", Nick ?? "");
            textWritter.WriteElementString("Money", "" + Money);
            textWritter.WriteElementString("Difficulty", "" + Difficulty);
            textWritter.WriteElementString("Month", Month);

            textWritter.WriteElementString("TotalReceivedMoney", "" + TotalReceivedMoney);
            textWritter.WriteElementString("TotalSpendedMoney", "" + TotalSpendedMoney);
            textWritter.WriteElementString("HighestDumpScore", "" + HighestDumpScore);

            textWritter.WriteElementString("LiecebnaLevel", "" + Urad.Liecebna);
            textWritter.WriteElementString("HasiciLevel", "" + Urad.Hasici);
            textWritter.WriteElementString("OsvetlenieLevel", "" + Urad.Osvetlenie);
            textWritter.WriteElementString("SportLevel", "" + Urad.Sport);
            textWritter.WriteElementString("SkolstvoLevel", "" + Urad.Skolstvo);


            // The empty namespace argument gives the same unprefixed element as the two-argument
            // overload.
            textWritter.WriteElementString("EkologiaBook", "", "" + e);
            textWritter.WriteElementString("FairTradeBook", "", "" + f);
            textWritter.WriteElementString("KatastrofyBook", "", "" + g);

            textWritter.WriteElementString("NemocnicaStatus", "", "" + NemocnicaStatus);
            textWritter.WriteElementString("TVStatus", "", "" + TVStatus);
            textWritter.WriteElementString("SudStatus", "", "" + SudStatus);
            textWritter.WriteElementString("UradStatus", "", "" + UradStatus);
            textWritter.WriteElementString("LibraryStatus", "", "" + LibraryStatus);
            textWritter.WriteElementString("SkolaStatus", "", "" + SkolaStatus);
            textWritter.WriteElementString("Barak1", "", "" + Barak1Status);
            textWritter.WriteElementString("Barak2", "", "" + Barak2Status);
            textWritter.WriteElementString("Baracek", "", "" + BaracekStatus);
            textWritter.WriteElementString("Cesta", "", "" + Cesta);
            textWritter.WriteElementString("Level", "", "" + Level);
            textWritter.WriteElementString("Exp", "", "" + CurrentExp);

            textWritter.WriteElementString("Pripady", "", "" + Sud.Solved);
            textWritter.WriteElementString("DPH", "", "" + Urad.DPH);
            textWritter.WriteElementString("Rychlost", "", "" + Urad.Rychlost);
            textWritter.WriteElementString("MaxSkladkaLevel", "", "" + MiniGames.Skladka.Skladka.MaxLevel);
            textWritter.WriteElementString("MaxSanitkaLevel", "", "" + Sanitka.MaxLevel);
            textWritter.WriteElementString("MaxSkolaLevel", "", "" + Skola.MaxLevel);
            textWritter.WriteElementString("KosLevel", "", "" + MiniGames.Skladka.Skladka.Kos);
            textWritter.WriteElementString("KolesaLevel", "", "" + Sanitka.KolesaLevel);
            textWritter.WriteElementString("KaroseriaLevel", "", "" + Sanitka.KaroseriaLevel);
            textWritter.WriteElementString("MotorLevel", "", "" + Sanitka.MotorLevel);

            textWritter.WriteEndElement();
            textWritter.WriteEndDocument();
            textWritter.Flush();
            textWritter.Close();

        }

        /// <summary>
        /// Random.Next(1, 3) returns 1 or 2 because the upper bound is exclusive, so one of the two
        /// recycling facts is shown in a bubble.
        /// </summary>
        public void ShowDumpHint()
        {
            Random rand = new Random();
            switch (rand.Next(1, 3))
            {
                case 1:
                    {
                        ShowBloob("Recyklácia","Recyclation", "EÚ v roku 2008 vyprodukovala 2,6 5miliardy ton odpadu. Najviac odpadov na hlavu vyprodukovali Dáni (801 kg).", "EU in 2008 produced 2.65 billions tons of garbage.Most garbage per person produced citizens of Denmark (801 kg).");
                        break;
                    }

                case 2:
                    {
                        ShowBloob("Recyklácia","Recyclation", "Slovensko, Česko, Lotyšsko Poľsko a Rumunsko patria medzi krajiny s najnižším objemom odpadov v Európskej Únii.", "Slovakia,Czech Republic,Latvia Poland and Romania are the countries with the smallest amount of garbage in Europe.");
                        break;
                    }
            }
        }
        /// <summary>
        /// Starts or restarts the dump minigame. Attempts depend on Difficulty: 10 on easy, 5 on
        /// medium and 2 on hard. GameState 4 switches to the minigame, falling objects are set up,
        /// counting starts, and any shown result or info text is hidden. A Difficulty outside 1..3
        /// leaves SkladkaPokusy at its previous value.
        /// </summary>
        public void StartSkladka()
        {
            if (Difficulty == 1)
            {
                SkladkaPokusy = 10;
            }
            if (Difficulty == 2)
            {
                SkladkaPokusy = 5;
            }
            if (Difficulty == 3)
            {
                SkladkaPokusy = 2;
            }
            GameState = 4;
            MediaPlayer.Play(SkladkaTheme);
            MiniGames.Skladka.Skladka.SetObjectsToFall();
            MiniGames.Skladka.Skladka.Counting = true;
            MiniGames.Skladka.Skladka.ShowingResult = false;
            ShowingInfoText = false;
        }

        /// <summary>
        /// Only stores which tutorial arrow to draw and where.
        /// </summary>
        public static void ShowArrow(int type, Vector2 pos)
        {
            ArrowPos = pos;
            ArrowType = type;
        }

        /// <summary>
        /// Sets MaxExp from Level: 100, 300, 500, 750 and 1000 for levels 1–5, while higher levels
        /// keep the previous MaxExp. It then levels up once CurrentExp reaches that value.
        /// Experience above the threshold is discarded, so 120 at level 1 gives level 2 with 0
        /// experience. ReceivedRewards is cleared before LevelRewards runs, and at most one level
        /// is gained per call.
        /// </summary>
        public void SetExp()
        {
            switch (Level)
            {
                case 1:
                    {
                        MaxExp = 100;
                        break;
                    }
                case 2:
                    {
                        MaxExp = 300;
                        break;
                    }
                case 3:
                    {
                        MaxExp = 500;
                        break;
                    }
                case 4:
                    {
                        MaxExp = 750;
                        break;
                    }
                case 5:
                    {
                        MaxExp = 1000;
                        break;
                    }
            }
            if (CurrentExp >= MaxExp)
            {
                Level++;
                Life.ReceivedRewards = false;
                Life.LevelRewards();
                CurrentExp = 0;
            }
        }

        /// <summary>
        /// Opens the input box (BoxType 4) under InputBoxID id, whose answer InputBoxAccepted
        /// handles. type and TextType go to InputType and InputTextType. Any Language other than 1
        /// uses the English strings.
        /// </summary>
        public void ShowInput(int id, int type, int TextType, String Head1, String Head2,String SlovakT, String EnglishT, String Accept1,string Accept2)
        {
            if (Language == 1)
            {
                InputHead = Head1;
                InputText = SlovakT;
                InputAccept = Accept1;
            }
            else
            {
                InputHead = Head2;
                InputText = EnglishT;
                InputAccept = Accept2;
            }
            InputTextType = TextType;
            InputBoxID = id;
            InputType = type;
            BoxType = 4;
            ShowingBox = true;
            ShowInputBox = true;
            CanClick = 0;
        }
    }
}
