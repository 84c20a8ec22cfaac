/*
 * Runs once per frame, and much of its work depends on the integer GameState: 0 is the start menu,
 * 1 the settings screen, 3 the city, 4 the dump minigame, 8 the ambulance minigame and 9 the
 * school minigame. A small rectangle at the cursor is hit-tested against screen areas to show
 * hover tooltips and to open info, question or input boxes. Answers to those boxes are handled
 * near the end of the same pass. CanClick and CanPress are shared locks that debounce clicks and
 * key presses, so the order of the blocks decides which handler claims a single click.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace CityWithDifficulty
{
    public partial class Main : Microsoft.Xna.Framework.Game
    {
        #region Update
        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // The mouse is read once here, and most of the hover and click tests below share this
            // reading.
            MouseState mousestate = Mouse.GetState();
            // A 10 by 10 pixel box anchored at the cursor's top-left corner serves as the pointer
            // for every Intersects test. A hit registers when any part of that box overlaps a
            // target, not only when the exact cursor pixel is inside it.
            Rectangle mouserect = new Rectangle(mousestate.X, mousestate.Y, 10, 10);
            // When the window is not focused, the pointer becomes a zero-size box at (-100, -100).
            // No on-screen rectangle can then match, so neither tooltips nor clicks react to a
            // mouse moving over another window.
            if (!IsActive) { mouserect = new Rectangle(-100, -100, 0, 0); }
            // While an input box is open, keyboard handling is handed to Systems.Other.PressedKey
            // every frame, before any other logic runs.
            if (ShowInputBox) { Systems.Other.PressedKey(); }
            //ElapsedGameTime
            TimeUpdate = gameTime.ElapsedGameTime;
            //MiniGames

            //Škola
            if (GameState == 9) { MiniGames.Skola.Skola.CheckItemPos(); }
            //Sanitka
            if (GameState == 8) { Sanitka.CheckCollision(); }

            //Hracia plocha v meste
            if (GameState == 3)
            {
                // In state 3 these city simulation steps run every frame, whether or not a dialog
                // is open: Life and Buildings.Invisible first, then cars and fire below.
                Life.Update();
                Buildings.Invisible.Update();
                // The float cast on CurrentExp avoids integer division, which would give 0 until
                // the bar is full. For example, 37 of 100 gives 37.0.
                float experience = ((float)CurrentExp / MaxExp) * 100;
                // The percentage is truncated to int before it is multiplied by 3, so the bar is 0
                // to 300 pixels wide in 3-pixel steps. For example, 37.9 percent gives a bar 111
                // pixels wide.
                ExpRectangle = new Rectangle(520, 57, (int)experience * 3, 23);

                //Autá
                Systems.Cars.Move();

                //Oheň
                Buildings.Fire.Update();

                //zatvorenie kniznice
                if (Kniznica.Showing && IsActive)
                {
                    // The open library is treated as a rectangle at x 300, y 0 with the size of
                    // the Library texture. A left click anywhere outside that area closes the
                    // library, but only while the window is focused.
                    Rectangle r = new Rectangle(300, 0, Library.Width, Library.Height);
                    if (!r.Intersects(mouserect))
                    {
                        MouseState m = Mouse.GetState();
                        if (m.LeftButton == ButtonState.Pressed)
                        {
                            Kniznica.Showing = false;
                        }
                    }
                }
                // City hall tab 4 holds two editable values, VAT and maximum speed, each with a
                // value area and an info area. Hovering over either area shows a tooltip, and
                // clicking opens an explanatory info box or an input box.
                if (Urad.ShowingUrad && Urad.MenuState == 4)
                {
                    if (Buildings.Urad.DPHRect.Intersects(mouserect)) { ShowInfo("Zmeniť hodnotu", "Change value", new Vector2(429, 675)); }
                    if (Buildings.Urad.DPHInfo.Intersects(mouserect)) { ShowInfo("Informácie", "Information", new Vector2(429, 675)); }
                    if (Buildings.Urad.RychlostInfo.Intersects(mouserect)) { ShowInfo("Informácie", "Information", new Vector2(429, 675)); }
                    if (Buildings.Urad.RychlostRect.Intersects(mouserect)) { ShowInfo("Zmeniť hodnotu", "Change value", new Vector2(429, 675)); }
                    MouseState m = Mouse.GetState();
                    if (m.LeftButton == ButtonState.Pressed)
                    {
                        if (Buildings.Urad.DPHInfo.Intersects(mouserect))
                        {
                            ShowInfoBox(1, true, "DPH", "VAT", "Daň z pridanej hodnoty má vplyv na spokojnosť obyvateľov a aj úroveň vašich príjmov.", "Value added tax has an impact on happiness of your citizens and your income.");
                        }
                        if (Buildings.Urad.RychlostInfo.Intersects(mouserect))
                        {
                            ShowInfoBox(1, true, "Maximálna Rýchlosť", "Maximum Speed", "Vyššia maximálna rýchlosť zväčší spokojnosť obyvateľov vášho mesta ale ohrozí ich bezpečnosť.Minimálna hodnota je 25km/h", "Higher top speed increases happiness of your sitizens and decreases their safety.Minimal value is 25km/h");
                        }
                        if (Buildings.Urad.DPHRect.Intersects(mouserect))
                        {
                            // Input prompt 2 asks for the VAT percentage and prompt 3, just below,
                            // for the speed limit in km/h. The typed value is not applied here; it
                            // goes on through InputBoxAccepted when the input box is confirmed
                            // further down.
                            ShowInput(2, 1, 2, "DPH", "VAT", "Vložte novú mieru DPH v %", "Insert new VAT value in %", "Nastaviť", "Nastaviť");
                        }
                        if (Buildings.Urad.RychlostRect.Intersects(mouserect))
                        {
                            ShowInput(3, 1, 2, "Maximálna rýchlosť", "Maximum Speed", "Vložte novú maximálnu rýchlosť v km/h", "Insert new Maximum speed in km/h", "Nastaviť", "Nastaviť");
                        }

                    }
                }

                //Popisy budov s info
                if (!Urad.ShowingUrad && GameState != 3)
                {
                    if (LibraryRectangle.Intersects(mouserect) && LibraryStatus == 2) { ShowInfo("Knižnica", "Library", new Vector2(429, 675)); }
                    if (UradRectangle.Intersects(mouserect) && UradStatus == 2) { ShowInfo("Mestský Úrad", "City Hall", new Vector2(429, 675)); }
                    if (NemocnicaRectangle.Intersects(mouserect) && NemocnicaStatus == 2) { ShowInfo("Nemocnica", "Hospital", new Vector2(429, 675)); }
                    if (SkolaRectangle.Intersects(mouserect) && SkolaStatus == 2) { ShowInfo("Škola", "School", new Vector2(429, 675)); }
                    if (TVRectangle.Intersects(mouserect) && TVStatus == 2) { ShowInfo("Televízia", "Television Building", new Vector2(429, 675)); }
                    if (SudRectangle.Intersects(mouserect) && SudStatus == 2) { ShowInfo("Súd", "Court", new Vector2(429, 675)); }

                }

                //Mestské Budovy klikateľné
                MouseState mstate = Mouse.GetState();
                // Buildings respond to clicks only under these conditions: no box, book, library,
                // city hall, court or quiz is open, and the click lock is ready (CanClick 1). A
                // status of 2 marks a finished building, so locked or unbuilt buildings ignore
                // clicks.
                if (mstate.LeftButton == ButtonState.Pressed && !ShowingBox && !ShowingBook && CanClick == 1 && !Kniznica.Showing && !Urad.ShowingUrad && !Buildings.Sud.ShowingSud && !Buildings.Televizia.ShowingQuiz)
                {
                    if (TVRectangle.Intersects(mouserect) && TVStatus == 2)
                    {
                        CanClick = 0;
                        // Prompt 25 offers the quiz. CanClick is cleared first, so the same press
                        // cannot also answer the box that opens; the box-reply handlers below all
                        // require CanClick 1.
                        ShowQuestionBox(25, 2, true, "Kvíz", "Quiz", "V kvíze máte za úlohu správne odpovedať na otázky o životnom prostredí a podobných témach.Môžete využiť aj nápovedu ako 50/50,publikum alebo priateľa na telefóne. \nTip: pre informácie navštívte knižnicu", "In Quiz you have to answer questions about enviroment.You can also use 50/50,audience or 'call a friend'. Hint: for information about enviroment visit your library", "Áno", "Accept", "Nie", "Decline");
                    }
                    if (UradRectangle.Intersects(mouserect) && UradStatus == 2)
                    {
                        CanClick = 0;
                        // The city hall window takes over. While Urad.ShowingUrad is set, this
                        // building block stays closed and the city hall handlers further down take
                        // the clicks.
                        Urad.Show();
                    }
                    if (SkolaRectangle.Intersects(mouserect) && SkolaStatus == 2)
                    {
                        CanClick = 0;
                        // The level range in the prompt text is built from the minigame's current
                        // MaxLevel, so the text grows as levels unlock. Prompt 6 starts the school
                        // game and prompt 5 below starts the ambulance game.
                        ShowInput(6, 2, 2, "Škola", "School", "Klikni na predmet z pásu a potom na kôš\nktorý je mu určený.\n\nOvládanie:\n\nPohyb - Myš\n\n                              Vložte level (1-" + MiniGames.Skola.Skola.MaxLevel + ")", "Click on the item on the conveyor and then click on bin.  \n\nControls:\n\nMove - Mouse\n\n                             Insert Level (1-" + MiniGames.Skola.Skola.MaxLevel + ")", "Spustiť", "Start");

                    }
                    if (SudRectangle.Intersects(mouserect) && SudStatus == 2)
                    {
                        CanClick = 0;
                        Sud.Show();
                    }
                    if (NemocnicaRectangle.Intersects(mouserect) && NemocnicaStatus == 2)
                    {
                        ShowInput(5, 2, 2, "Nemocnica", "Hospital", "Zbierajte sanitkou potravinové balíčky a vyhýbajte\nsa prekážkam.\n\nOvládanie:\n\nPohyb - Šípky\n\n                              Vložte level (1-" + MiniGames.Sanitka.Sanitka.MaxLevel + ")", "Collect food packages with ambulance and\navoid obstacles.  \n\nControls:\n\nMove - Arrows\n\n                             Insert Level (1-" + MiniGames.Sanitka.Sanitka.MaxLevel + ")", "Spustiť", "Start");
                    }
                    if (LibraryRectangle.Intersects(mouserect) && LibraryStatus == 2)
                    {
                        Kniznica.Show();
                    }
                    if (Systems.Other.ScrollingMessagesRect.Intersects(mouserect))
                    {
                        // Each message is inserted at the front of the string, so the archive
                        // lists the newest entry first. For a message list A then B, the text
                        // becomes "B\nA\n".
                        string messages = "";
                        foreach (string message in Systems.Other.Spravy)
                        {
                            messages = messages.Insert(0, message + "\n");
                        }
                        // The archive text is built from the stored messages, which are not
                        // translated, so the same string is passed for both languages.
                        ShowInfoBox(2, true, "Archív správ", "News Archive", messages, messages);
                    }
                }

                //Stavanie budov icony
                if (ShowingBuild)
                {
                    // In the build menu, each icon's tooltip reflects its status: 0 locked, 1
                    // buildable with its price, 2 already built. The road uses the Cesta value
                    // with the same three codes.
                    if (LibraryIcon.Intersects(mouserect))
                    {
                        if (LibraryStatus == 0) { ShowInfo("Knižnica je uzamknutá", "Library is locked", new Vector2(429, 675)); }
                        if (LibraryStatus == 1) { ShowInfo("Knižnica - 20000$", "Library - 20000$", new Vector2(429, 675)); }
                        if (LibraryStatus == 2) { ShowInfo("Knižnica je už postavená", "Library is already builded", new Vector2(429, 675)); }
                    }
                    if (UradIcon.Intersects(mouserect))
                    {
                        if (UradStatus == 0) { ShowInfo("Úrad je uzamknutý", "City hall is locked", new Vector2(429, 675)); }
                        if (UradStatus == 1) { ShowInfo("Úrad - 50000$", "City hall - 50000$", new Vector2(429, 675)); }
                        if (UradStatus == 2) { ShowInfo("Úrad je už postavený", "City hall is already builded", new Vector2(429, 675)); }
                    }
                    if (SkolaIcon.Intersects(mouserect))
                    {
                        if (SkolaStatus == 0) { ShowInfo("Škola je uzamknutá", "School is locked", new Vector2(429, 675)); }
                        if (SkolaStatus == 1) { ShowInfo("Škola - 40000$", "School - 40000$", new Vector2(429, 675)); }
                        if (SkolaStatus == 2) { ShowInfo("Škola je už postavená", "School is already builded", new Vector2(429, 675)); }
                    }
                    if (SudIcon.Intersects(mouserect))
                    {
                        if (SudStatus == 0) { ShowInfo("Súd je uzamknutý", "Court is locked", new Vector2(429, 675)); }
                        if (SudStatus == 1) { ShowInfo("Súd - 50000$", "Court - 50000$", new Vector2(429, 675)); }
                        if (SudStatus == 2) { ShowInfo("Súd je už postavený", "Court is already builded", new Vector2(429, 675)); }
                    }
                    if (TVIcon.Intersects(mouserect))
                    {
                        if (TVStatus == 0) { ShowInfo("Televízia je uzamknutá", "Television is locked", new Vector2(429, 675)); }
                        if (TVStatus == 1) { ShowInfo("Televízia - 30000$", "Television - 30000$", new Vector2(429, 675)); }
                        if (TVStatus == 2) { ShowInfo("Televízia už je postavená", "Television is already builded", new Vector2(429, 675)); }
                    }
                    if (NemocnicaIcon.Intersects(mouserect))
                    {
                        if (NemocnicaStatus == 0) { ShowInfo("Nemocnica je uzamknutá", "Hospital is locked", new Vector2(429, 675)); }
                        if (NemocnicaStatus == 1) { ShowInfo("Nemocnica - 40000$", "Hospital - 40000$", new Vector2(429, 675)); }
                        if (NemocnicaStatus == 2) { ShowInfo("Nemocnica už je postavená", "Hospital is already builded", new Vector2(429, 675)); }
                    }
                    if (CestaIcon.Intersects(mouserect))
                    {
                        if (Cesta == 0) { ShowInfo("Cesta je uzamknutá", "Road is locked", new Vector2(429, 675)); }
                        if (Cesta == 1) { ShowInfo("Cesta - 20000$", "Road - 20000$", new Vector2(429, 675)); }
                        if (Cesta == 2) { ShowInfo("Cesta už je postavená", "Road is already builded", new Vector2(429, 675)); }
                    }

                    //Stavanie budov
                    MouseState ms = Mouse.GetState();
                    // Only icons with status 1 react to a click, and each opens a build
                    // confirmation numbered 5001 to 5007. Any left click while the menu is open
                    // closes it afterwards, including a click that misses every icon.
                    if (ms.LeftButton == ButtonState.Pressed)
                    {
                        if (UradIcon.Intersects(mouserect) && UradStatus == 1) { ShowQuestionBox(5001, 2, true, "Úrad", "City Hall", "Základ každého mesta.Môžeš tu čítať nové správy a požiadať o sčítanie ludu.", "Important part of every city You can read your messages here and ask for census.", "Postaviť", "Build", "Zrušit", "Cancel"); }
                        
                        if (LibraryIcon.Intersects(mouserect) && LibraryStatus == 1) { ShowQuestionBox(5002, 2, true, "Knižnica", "Library", "Centrum vedomostí vášho mesta Môžeš si tu prečítať knihy ktoré dostaneš za rôzne úlohy.", "The Knowledge centrum of your city You can read books that you've received from various quests.", "Postaviť", "Build", "Zrušiť", "Cancel"); }
                        
                        if (SkolaIcon.Intersects(mouserect) && SkolaStatus == 1) { ShowQuestionBox(5003, 2, true, "Škola", "School", "Miesto vzdelania vašich občanov.Má celkový vplyv na krádeže vzdelanie a etiketu v meste.", "The place where Citizens of your City will get their education.", "Postaviť", "Build", "Zrušiť", "Cancel"); }
                        
                        if (SudIcon.Intersects(mouserect) && SudStatus == 1) { ShowQuestionBox(5004, 2, true, "Súd", "Court", "Miesto kde sa môžete podielať na osude svojich občanov a zlepšiť si reputáciu a získať odmeny.", "The place where you can increase popularity in your city and receive various rewards.", "Postaviť", "Build", "Zrušiť", "Cancel"); }
                        
                        if (TVIcon.Intersects(mouserect) && TVStatus == 1) { ShowQuestionBox(5005, 2, true, "Televízia", "Television", "Postavením tejto budovy zvýšite svoju popularitu a odomknete nové minihry.", "Building The Television Building will increase your popularity monthly income and unlock mini-games.", "Postaviť", "Build", "Zrušiť", "Cancel"); }
                        
                        if (NemocnicaIcon.Intersects(mouserect) && NemocnicaStatus == 1) { ShowQuestionBox(5006, 2, true, "Nemocnica", "Hospital", "Veľmi dôležitá budova ktorá udržuje obyvateľov vášho mesta zdravých a  trvalo zvyšuje ich spokojnosť.", "Very important building that is keeping  citizens of your city healthy and  also rises their happines.", "Postaviť", "Build", "Zrušiť", "Cancel"); }
                        
                        if (CestaIcon.Intersects(mouserect) && Cesta == 1) { ShowQuestionBox(5007, 1, true, "Cesta", "Road", "Infraštruktúra ktorá rozširuje tvoje mesto.", "Infrastructure which is expanding your city.", "Postaviť", "Build", "Zrušiť", "Cancel"); }


                        // This closing step runs before the Build button check below. Clicking
                        // that button while the menu is open therefore closes the menu and reopens
                        // it in the same frame.
                        ShowingBuild = false;
                    }
                }

                MouseState mouse = Mouse.GetState();
                if (mouse.LeftButton == ButtonState.Pressed)
                {
                    if (BuildRect.Intersects(mouserect)) { ShowingBuild = true; }
                    // Clicking the dump area opens prompt 4 for the dump minigame. During tutorial
                    // stage 5 the same click moves the tutorial to stage 6, which stops the
                    // repeating dump bubble.
                    if (DumpRect.Intersects(mouserect))
                    {
                        ShowInput(4, 2, 2, "Skládka", "Dump", "Zbierajte recyklovatelné predmety a získajte\nodmeny vo forme skúseností a financií.\n\nOvládanie:\n\nPohyb - Myš\nŠpeciálna schopnosť - Medzerník\n                              Vložte level (1-" + MiniGames.Skladka.Skladka.MaxLevel + ")", "Collect only recyclable items and receive\nexperiences and money.  \n\nControls:\n\nMove - Mouse\nSpecial power - Space\n                             Insert Level (1-" + MiniGames.Skladka.Skladka.MaxLevel + ")", "Spustiť", "Start");
                        if (TutorialStage == 5) { TutorialStage++; }
                    }

                }
            }

            // This click handling runs in every game state, not only the city. It covers the
            // tutorial bubble's close button and the city hall window's controls.
            if (mousestate.LeftButton == ButtonState.Pressed)
            {
                //Zatvara info bloob
                if (CloseInfoBloob.Intersects(mouserect) && ShowInfoBloob)
                {
                    ShowInfoBloob = false;
                    Bloob.Play();
                }
                //Urad klikatelne veci
                if (Urad.ShowingUrad)
                {
                    // City hall tab 7 sells minigame upgrades. ShowUpgrade picks the part being
                    // browsed (1 tires, 2 engine, 3 ambulance body, 4 bin). SelectedItem is the
                    // browsed choice and starts at 1; the arrows work only once a part is chosen.
                    if (Urad.MenuState == 7)
                    {
                        if (Buildings.Urad.ShowUpgrade > 0)
                        {
                            //sipky
                            if (mouserect.Intersects(Buildings.Urad.ArrowLeft) && Buildings.Urad.SelectedItem > 1 && CanClick == 1)
                            {
                                // The left arrow stops at item 1. Clearing CanClick makes one
                                // press move by exactly one item.
                                Buildings.Urad.SelectedItem--;
                                CanClick = 0;
                            }
                            if (mouserect.Intersects(Buildings.Urad.ArrowRight))
                            {
                                // The right arrow stops at item 3, except for the body
                                // (ShowUpgrade 3), which has only two items and stops at 2. The
                                // two tests exclude each other through their ShowUpgrade
                                // conditions.
                                if (Buildings.Urad.SelectedItem < 3 && CanClick == 1 && Buildings.Urad.ShowUpgrade != 3)
                                {
                                    Buildings.Urad.SelectedItem++;
                                    CanClick = 0;
                                }
                                if (Buildings.Urad.SelectedItem < 2 && CanClick == 1 && Buildings.Urad.ShowUpgrade == 3)
                                {
                                    Buildings.Urad.SelectedItem++;
                                    CanClick = 0;
                                }
                            }
                        }
                        //aplikovanie picbox vybrateho prepisu
                        if (mouserect.Intersects(Buildings.Urad.KosRect))
                        {
                            // Clicking a part picks its catalogue and resets browsing to item 1,
                            // so an index left over from another part cannot point past the end of
                            // a shorter list.
                            Buildings.Urad.ShowUpgrade = 4;
                            Buildings.Urad.SelectedItem = 1;
                        }
                        if (mouserect.Intersects(Buildings.Urad.LKoleso) || mouserect.Intersects(Buildings.Urad.RKoleso))
                        {
                            Buildings.Urad.ShowUpgrade = 1;
                            Buildings.Urad.SelectedItem = 1;
                        }
                        if (Buildings.Urad.Motor.Intersects(mouserect))
                        {
                            Buildings.Urad.ShowUpgrade = 2;
                            Buildings.Urad.SelectedItem = 1;
                        }
                        // The body is picked only when the click misses the wheels and the engine,
                        // so a click on those parts does not also switch to the body. No box may
                        // be open, and the lock must be ready.
                        if (Buildings.Urad.Karoseria.Intersects(mouserect) && !Buildings.Urad.RKoleso.Intersects(mouserect) && !Buildings.Urad.LKoleso.Intersects(mouserect) && !Buildings.Urad.Motor.Intersects(mouserect) && !ShowingBox && CanClick == 1)
                        {
                            Buildings.Urad.ShowUpgrade = 3;
                            Buildings.Urad.SelectedItem = 1;
                        }

                        //vyber vylepsenia
                        if (mouserect.Intersects(Buildings.Urad.SelectedItemRect))
                        {
                            // A purchase prompt opens only when the browsed item differs from the
                            // level already owned; otherwise an info box says the upgrade is
                            // already owned. Bin choices use prompts 30 to 32, tires 33 to 35 and
                            // engines 36 to 38.
                            if (Buildings.Urad.ShowUpgrade == 4)
                            {
                                if (Buildings.Urad.SelectedItem != MiniGames.Skladka.Skladka.Kos)
                                {
                                    if (Buildings.Urad.SelectedItem == 1)
                                    {
                                        ShowQuestionBox(30, 1, true, "Obyčajný kôš z kanclu", "Normal bin from office", "Základný kôš...Zadarmo!.", "Basic bin...What?It's free!", "Kúpiť", "Buy", "Zrušiť", "Cancel");
                                    }
                                    if (Buildings.Urad.SelectedItem == 2)
                                    {
                                        ShowQuestionBox(31, 1, true, "Kôš času - 20000$", "Bin of Time - 20000$", "Umožnuje používateľovi na chvíľu spomaliť tok času.", "Allows user to slow time for a while.", "Kúpiť", "Buy", "Zrušiť", "Cancel");
                                    }
                                    if (Buildings.Urad.SelectedItem == 3)
                                    {
                                        ShowQuestionBox(32, 1, true, "Kôš všehochuti - 50000$", "Bin of all tastes - 50000$", "Umožnuje používateľovi na chvíľu zbierať všetky predmety.", "Allows user to collect all items for a while.", "Kúpiť", "Buy", "Zrušiť", "Cancel");
                                    }
                                }
                                else { ShowInfoBox(1, true, "Upgrade", "Upgrade", "Tento upgrade už máš!", "You've already have this one!"); }
                            }
                            if (Buildings.Urad.ShowUpgrade == 1)
                            {
                                if (Buildings.Urad.SelectedItem != MiniGames.Sanitka.Sanitka.KolesaLevel)
                                {
                                    if (Buildings.Urad.SelectedItem == 1)
                                    {
                                        ShowQuestionBox(33, 1, true, "Staré pneumatiky", "Old tires", "Staré hnusné pneumatiky...", "Old and awful tires...", "Kúpiť", "Buy", "Zrušiť", "Cancel");
                                    }
                                    if (Buildings.Urad.SelectedItem == 2)
                                    {
                                        ShowQuestionBox(34, 1, true, "Nové pneumatiky", "New tires", "Mierne zlepšujú ovládanie sanitky.\nCena: 20000$", "Slightly improves ambulance control.", "Kúpiť", "Buy", "Zrušiť", "Cancel");
                                    }
                                    if (Buildings.Urad.SelectedItem == 3)
                                    {
                                        ShowQuestionBox(35, 1, true, "Pneumatiky svižnosti", "Tires of agility", "Vyrázne zlepšujú ovládanie sanitky.\nCena: 50000$", "Markedly improves ambulance control.", "Kúpiť", "Buy", "Zrušiť", "Cancel");
                                    }
                                }
                                else { ShowInfoBox(1, true, "Upgrade", "Upgrade", "Tento upgrade už máš!", "You've already have this one!"); }
                            }
                            if (Buildings.Urad.ShowUpgrade == 2)
                            {
                                if (Buildings.Urad.SelectedItem != MiniGames.Sanitka.Sanitka.MotorLevel)
                                {
                                    if (Buildings.Urad.SelectedItem == 1)
                                    {
                                        ShowQuestionBox(36, 1, true, "Starý motor", "Old engine", "Aspoň funguje...", "At least works...", "Kúpiť", "Buy", "Zrušiť", "Cancel");
                                    }
                                    if (Buildings.Urad.SelectedItem == 2)
                                    {
                                        ShowQuestionBox(37, 1, true, "Nový motor", "New engine", "Umožnuje znížiť rýchlosť sanitky.\nCena: 20000$", "Allows user to decrease speed of ambulance.\nPrice: 25000$.", "Kúpiť", "Buy", "Zrušiť", "Cancel");
                                    }
                                    if (Buildings.Urad.SelectedItem == 3)
                                    {
                                        ShowQuestionBox(38, 1, true, "Veľmi výkonný motor", "Very powerfull engine", "Umožnuje znížiť a zvýšiť rýchlosť sanitky.\nCena: 50000$", "Allows user to increase and decrease speed of ambulance.\nPrice: 50000$.", "Kúpiť", "Buy", "Zrušiť", "Cancel");
                                    }
                                }
                                else { ShowInfoBox(1, true, "Upgrade", "Upgrade", "Tento upgrade už máš!", "You've already have this one!"); }
                            }
                            if (Buildings.Urad.ShowUpgrade == 3)
                            {
                                // A body item counts as owned when KaroseriaLevel equals its
                                // number plus one. So item 1 matches level 2 and item 2 matches
                                // level 3, and prompts 39 and 40 sell them.
                                if (Buildings.Urad.SelectedItem != MiniGames.Sanitka.Sanitka.KaroseriaLevel - 1)
                                {
                                    if (Buildings.Urad.SelectedItem == 1)
                                    {
                                        ShowQuestionBox(39, 1, true, "Odolná karoséria", "Resistant body", "Mierne zlepšuje odolnosť sanitky.\nCena: 20000$", "Slightly improve ambulance body.\nPrice: 25000$.", "Kúpiť", "Buy", "Zrušiť", "Cancel");
                                    }
                                    if (Buildings.Urad.SelectedItem == 2)
                                    {
                                        ShowQuestionBox(40, 1, true, "Pancierovaná karoséria", "Armored body", "Výrazne zlepšuje odolnosť sanitky.\nCena: 50000$", "Allows user to increase and decrease speed of ambulance.\nPrice: 50000$.", "Kúpiť", "Buy", "Zrušiť", "Cancel");
                                    }
                                }
                                else { ShowInfoBox(1, true, "Upgrade", "Upgrade", "Tento upgrade už máš!", "You've already have this one!"); }
                            }
                        }
                    }
                    //Dokoncene akcie
                    if ((Urad.MenuState == 4 || Urad.MenuState == 8 || Urad.MenuState == 9) && CanClick == 1)
                    {
                        // Tabs 4, 8 and 9 page forward with the No button, and tabs 5, 9 and 10
                        // page back with Yes. This gives the chains 4 to 5 and 8 to 9 to 10. The
                        // first move clears CanClick, so the back test below cannot undo it in the
                        // same frame. From 9, No goes to 10 and Yes goes to 8.
                        if (mouserect.Intersects(Buildings.Urad.No) && !ShowingBox)
                        {
                            Urad.MenuState++;
                            CanClick = 0;
                        }
                    }
                    if ((Urad.MenuState == 5 || Urad.MenuState == 9 || Urad.MenuState == 10) && CanClick == 1)
                    {
                        if (mouserect.Intersects(Buildings.Urad.Yes) && !ShowingBox)
                        {
                            Urad.MenuState--;
                            CanClick = 0;
                        }
                    }
                    if (Urad.MenuState == 1 && mouserect.Intersects(Buildings.Urad.Yes) && !ShowingBox)
                    {
                        // The survey in tab 1 costs 5000. With enough money it opens result tab 8
                        // and sets arrow labels for paging; otherwise an info box explains the
                        // shortfall. Exactly 5000 is enough and leaves 0.
                        if (Money >= 5000)
                        {
                            Urad.MenuState = 8;
                            Buildings.Urad.Accept = "     <<<<";
                            Buildings.Urad.Decline = "     >>>>";
                            Money = Money - 5000;
                        }
                        else
                        {
                            ShowInfoBox(1, true, "Prieskum", "Survey", "Nemáš 5000$!", "You don't have 5000$!");
                        }
                    }
                    // The side buttons switch tabs: Mail to 2, Info to 1, minigame upgrades to 7
                    // and city upgrades to 4. Each also sets the Accept and Decline captions that
                    // its tab uses. Language 1 picks the Slovak captions and 2 the English ones.
                    if (Buildings.Urad.Mail.Intersects(mouserect) && CanClick == 1 && !ShowingBox)
                    {
                        Urad.MenuState = 2;
                        Buildings.Urad.Accept = Buildings.Urad.AcceptText;
                        Buildings.Urad.Decline = Buildings.Urad.DeclineText;
                        CanClick = 0;
                    }
                    if (Buildings.Urad.Info.Intersects(mouserect) && CanClick == 1 && !ShowingBox)
                    {
                        Urad.MenuState = 1;
                        if (Language == 1) { Buildings.Urad.Accept = "Spustiť"; Buildings.Urad.Decline = "Zrušiť"; }
                        if (Language == 2) { Buildings.Urad.Accept = "Run"; Buildings.Urad.Decline = "Cancel"; }
                        CanClick = 0;
                    }
                    if (Buildings.Urad.MiniHry.Intersects(mouserect) && CanClick == 1 && !ShowingBox)
                    {
                        // Entering the minigame upgrade shop also shows a help bubble that
                        // explains which parts can be clicked.
                        ShowBloob("Vylepšenia minihier", "Minigames upgrade", "Kliknutím na kôš,motor,kolesá alebo karosériu môžete kúpiť nové vybavenie pre minihry", "You can buy new upgrades by clicking on the bin,engine,tires or ambulance body.");
                        Urad.MenuState = 7;
                        CanClick = 0;
                    }
                    if (Buildings.Urad.Upgrade.Intersects(mouserect) && CanClick == 1 && !ShowingBox)
                    {
                        Urad.MenuState = 4;
                        if (Language == 1) { if (Urad.MenuState == 4) { Buildings.Urad.Accept = "     <<<<"; Buildings.Urad.Decline = "     >>>>"; } }
                        else { if (Urad.MenuState == 4) { Buildings.Urad.Accept = "     <<<<"; Buildings.Urad.Decline = "     >>>>"; } }
                        CanClick = 0;
                    }
                    // Tab 5 lists five city services, and each opens its own upgrade prompt
                    // numbered 41 to 45. What an upgrade does is decided when the prompt is
                    // accepted, not here.
                    if (Urad.MenuState == 5)
                    {
                        if (Buildings.Urad.LiecebnaRect.Intersects(mouserect) && CanClick == 1)
                        {
                            ShowQuestionBox(41, 1, true, "Liečebne", "Hospitals", "Zvyšuje šancu na vyliečenie drogovo závislých pacientov.", "Increases the chances of a cure for drug-addicted patients.", "Vylepšiť", "Upgrade", "Zrušiť", "Cancel");
                            CanClick = 0;
                        }
                        if (Buildings.Urad.HasiciRect.Intersects(mouserect) && CanClick == 1)
                        {
                            ShowQuestionBox(42, 1, true, "Hasiči", "Fire Station", "Znižuje šancu na vypuknutie požiaru v meste.", "Reduces the chance of an outbreak of fire in the city.", "Vylepšiť", "Upgrade", "Zrušiť", "Cancel");
                            CanClick = 0;
                        }
                        if (Buildings.Urad.SportRect.Intersects(mouserect) && CanClick == 1)
                        {
                            ShowQuestionBox(43, 1, true, "Šport", "Sport", "Zlepšuje športové výkony vašich týmov.", "Improves the performance of your sports teams.", "Vylepšiť", "Upgrade", "Zrušiť", "Cancel");
                            CanClick = 0;
                        }
                        if (Buildings.Urad.OsvetlenieRect.Intersects(mouserect) && CanClick == 1)
                        {
                            ShowQuestionBox(44, 1, true, "Osvetlenie", "Street Lights", "Zlepšuje vzhľad mesta", "Increases city enviroment", "Vylepšiť", "Upgrade", "Zrušiť", "Cancel");
                            CanClick = 0;
                        }
                        if (Buildings.Urad.SkolstvoRect.Intersects(mouserect) && CanClick == 1)
                        {
                            ShowQuestionBox(45, 1, true, "Školstvo", "Educaion", "Zvyšuje šancu na lepšie vzdelanie pre občanov mesta.", "Increases the chance of a better education for the citizens of the city.", "Vylepšiť", "Upgrade", "Zrušiť", "Cancel");
                            CanClick = 0;
                        }
                    }
                }

            }

            // CanClick is a three-state click lock. Handlers set it to 0 after acting; this step
            // arms a 1500 ms timer and moves it to 2; it reopens (1) once the timer's Seconds
            // component reaches 0. Seconds becomes 0 as soon as less than a full second remains,
            // so the lock lasts about 500 ms. For example, 1500 minus 600 leaves 900 ms, whose
            // Seconds is 0.
            if (CanClick == 0)
            {
                ClickTimer = new TimeSpan(0, 0, 0, 0, 1500);
                CanClick = 2;
            }
            if (CanClick == 2) { ClickTimer = ClickTimer - gameTime.ElapsedGameTime; }
            if (ClickTimer.Seconds == 0 && CanClick == 2) { CanClick = 1; }

            // CanPress follows the same scheme for the volume keys with a 2000 ms timer. It
            // reopens once under one second remains, roughly 1000 ms after being armed.
            if (CanPress == 0)
            {
                PressTimer = new TimeSpan(0, 0, 0, 0, 2000);
                CanPress = 2;
            }
            if (CanPress == 2) { PressTimer = PressTimer - gameTime.ElapsedGameTime; }
            if (PressTimer.Seconds == 0 && CanPress == 2) { CanPress = 1; }

            //Start Menu popisky
            if (GameState == 1)
            {
                // On the settings screen, each of the four toggles shows the same hint while the
                // cursor is over it.
                if (FullScreenRect.Intersects(mouserect))
                {
                    ShowInfo("Klikni pre zmenu tohto nastavenia", "Click to change this setting", new Vector2(429, 675));
                }
                if (DifficultyRect.Intersects(mouserect))
                {
                    ShowInfo("Klikni pre zmenu tohto nastavenia", "Click to change this setting", new Vector2(429, 675));
                }
                if (HighScoreRect.Intersects(mouserect))
                {
                    ShowInfo("Klikni pre zmenu tohto nastavenia", "Click to change this setting", new Vector2(429, 675));
                }
                if (SpeedRect.Intersects(mouserect))
                {
                    ShowInfo("Klikni pre zmenu tohto nastavenia", "Click to change this setting", new Vector2(429, 675));
                }
            }



            // In the ambulance minigame, the camera is moved and clamped before input is read. The
            // run continues only while the player is left of worldWidth plus the sprite width.
            if (GameState == 8)
            {
                MiniGames.Sanitka.Sanitka.MoveCamera();
                MiniGames.Sanitka.Sanitka.CapCameraPosition();
                if (MiniGames.Sanitka.Sanitka.PlayerPos.X < MiniGames.Sanitka.Sanitka.worldWidth + MiniGames.Sanitka.Sanitka.PlayerTexture.Width)
                {
                    KeyboardState ks = Keyboard.GetState();
                    // Up and Down move the player by 5 pixels times KolesaLevel per frame, so
                    // level 3 tires move 15 pixels. The bound checks keep the player between the
                    // top and worldHeight minus the sprite height.
                    if (ks.IsKeyDown(Keys.Up) && MiniGames.Sanitka.Sanitka.PlayerPos.Y > 0) { MiniGames.Sanitka.Sanitka.PlayerPos.Y -= 5 * MiniGames.Sanitka.Sanitka.KolesaLevel; }
                    KeyboardState k = Keyboard.GetState();
                    if (k.IsKeyDown(Keys.Down) && MiniGames.Sanitka.Sanitka.PlayerPos.Y < MiniGames.Sanitka.Sanitka.worldHeight - MiniGames.Sanitka.Sanitka.PlayerTexture.Height) { MiniGames.Sanitka.Sanitka.PlayerPos.Y += 5 * MiniGames.Sanitka.Sanitka.KolesaLevel; }
                    ks = Keyboard.GetState();
                    // Left halves Speed when the engine is above level 1 and Speed is above 5;
                    // Right adds 5 only with the level 3 engine. Both use the click lock, so a
                    // held key changes speed about once per lock period. For example, Speed 20
                    // becomes 10, then 5, and then stays at 5.
                    if (ks.IsKeyDown(Keys.Left) && MiniGames.Sanitka.Sanitka.MotorLevel > 1 && CanClick == 1 && MiniGames.Sanitka.Sanitka.PlayerPos.Y < MiniGames.Sanitka.Sanitka.worldHeight - MiniGames.Sanitka.Sanitka.PlayerTexture.Height) { if (MiniGames.Sanitka.Sanitka.Speed > 5) { MiniGames.Sanitka.Sanitka.Speed /= 2; } CanClick = 0; }
                    ks = Keyboard.GetState();
                    if (ks.IsKeyDown(Keys.Right) && MiniGames.Sanitka.Sanitka.MotorLevel == 3 && CanClick == 1 && MiniGames.Sanitka.Sanitka.PlayerPos.Y < MiniGames.Sanitka.Sanitka.worldHeight - MiniGames.Sanitka.Sanitka.PlayerTexture.Height) { MiniGames.Sanitka.Sanitka.Speed += 5; CanClick = 0; }
                    // After UpdatePos, the player and the camera both advance by Speed on X each
                    // frame, so the view scrolls at exactly the player's pace.
                    MiniGames.Sanitka.Sanitka.UpdatePos();
                    MiniGames.Sanitka.Sanitka.PlayerPos.X += MiniGames.Sanitka.Sanitka.Speed;
                    MiniGames.Sanitka.Sanitka.cameraPosition.X += MiniGames.Sanitka.Sanitka.Speed;
                }
            }

            // In the dump countdown, the timer runs down while Counting is set. Once its Seconds
            // component reaches 0, counting ends and four starting items are placed at x 100, 500,
            // 800 and 1000, the first two above the top edge. The timer is then reset to 4 seconds
            // for the next countdown.
            if (MiniGames.Skladka.Skladka.Counting)
            {
                if (CountDownTimer.Seconds > 0) { CountDownTimer -= gameTime.ElapsedGameTime; }
                if (CountDownTimer.Seconds == 0)
                {
                    MiniGames.Skladka.Skladka.Counting = false;
                    MiniGames.Skladka.Skladka.Item o = new MiniGames.Skladka.Skladka.Item();
                    o.Pos.X = 100;
                    o.Pos.Y = -100;
                    MiniGames.Skladka.Skladka.ObjectList.Add(o);
                    o = new MiniGames.Skladka.Skladka.Item();
                    o.Pos.X = 100 + 300 + 100;
                    o.Pos.Y = -100 - 50;
                    MiniGames.Skladka.Skladka.ObjectList.Add(o);
                    o = new MiniGames.Skladka.Skladka.Item();
                    o.Pos.X = 800;
                    o.Pos.Y = 0;
                    MiniGames.Skladka.Skladka.ObjectList.Add(o);
                    o = new MiniGames.Skladka.Skladka.Item();
                    o.Pos.X = 1000;
                    o.Pos.Y = 0;
                    MiniGames.Skladka.Skladka.ObjectList.Add(o);
                    CountDownTimer = new TimeSpan(0, 0, 4);
                }
            }

            //Tutorial
            if (TutorialStage > 2)
            {
                // Tutorial stages 3 to 5 each show a bubble and an arrow after the 3-second timer
                // runs out. Stages are checked from 5 down to 3, so a stage that advances in this
                // pass is not also shown in the same pass. Stage 5 does not advance itself and
                // repeats every 3 seconds until the dump click.
                if (TutorialTimer.Seconds > 0) { TutorialTimer -= gameTime.ElapsedGameTime; }
                else
                {
                    if (TutorialStage == 5)
                    {
                        ShowBloob("Skládka", "Dump", "Za hranie rôznych minihier získavate skúsenosti a peniaze", "You will learn experience and money by playing minigames");
                        ShowArrow(1, new Vector2(280 - ArrowLeft.Height, 255 - ArrowLeft.Width));
                    }
                    if (TutorialStage == 4)
                    {
                        // The month length shown is 3 times Speed minutes, so speed 2 reads as 6
                        // minutes.
                        ShowBloob("Čas", "Time", "V hre trvá 1 mesiac " + 3 * Speed + " minút.", "In game 1 month equals to " + 3 * Speed + " minutes in real world.");
                        ShowArrow(2, new Vector2(950 - ArrowRight.Height, 675 - ArrowRight.Width));
                        TutorialStage++;
                    }
                    if (TutorialStage == 3)
                    {
                        ShowBloob("Popularita", "Popularity", "Tento emotikon vyjadruje celkovú spokojnosť vašich obyvateľov", "This emoticon expresses happines of your citizens");
                        ShowArrow(2, new Vector2(1200 - ArrowRight.Height, 632 - ArrowRight.Width));
                        TutorialStage++;
                    }
                    if (TutorialStage < 6) { TutorialTimer = new TimeSpan(0, 0, 3); }
                    // Reaching stage 6 ends the tutorial by setting ArrowType to 0.
                    if (TutorialStage == 6) { ArrowType = 0; }
                }
            }

            //Pocasie
            if (Systems.Weather.SpawnCloud.Seconds == 0)
            {
                // Clouds spawn when the SpawnCloud timer's Seconds reaches 0. In the city they
                // start at x 0 with y from -20 to 99, or from -120 to -61 once Cesta is 3 or more;
                // on the menus (states 0 and 1) y runs from -20 to 599. Random.Next excludes its
                // upper bound, and the next spawn comes 6 to 11 seconds later.
                if (GameState == 3) { if (Cesta < 3) { Systems.Weather.List.Add(new Systems.Weather.Cloud(new Vector2(0, new Random().Next(-20, 100)))); } else { Systems.Weather.List.Add(new Systems.Weather.Cloud(new Vector2(0, new Random().Next(-120, -60)))); } }
                if (GameState == 0 || GameState == 1) { Systems.Weather.List.Add(new Systems.Weather.Cloud(new Vector2(0, new Random().Next(-20, 600)))); }
                Systems.Weather.SpawnCloud = new TimeSpan(0, 0, new Random().Next(6, 12));
            }
            if (Systems.Weather.SpawnCloud.Seconds > 0) { Systems.Weather.SpawnCloud = Systems.Weather.SpawnCloud - TimeUpdate; }
            Systems.Weather.ToRemove.Clear();
            // Clouds drift 0.5 pixels right per frame and are collected in ToRemove once past x
            // 1200. They are removed after the loop, because removing from List while enumerating
            // it throws.
            foreach (Systems.Weather.Cloud i in Systems.Weather.List)
            {
                i.Pos.X += 0.5f;
                if (i.Pos.X > 1200) { Systems.Weather.ToRemove.Add(i); }
            }
            foreach (Systems.Weather.Cloud i in Systems.Weather.ToRemove) { Systems.Weather.List.Remove(i); }
            // While weather is on, SetWeather(WeatherID) runs every frame. A Type above 0 plays
            // the rain loop and moves particles until DurationLeft reaches zero. Type 1 moves rain
            // indices 1 to 1999 by 1 right and 8 down per frame; other types move snow indices 1
            // to 99 by 1 right and 2 down.
            if (ShowWeather)
            {
                Systems.Weather.SetWeather(WeatherID);
                if (Systems.Weather.Type > 0)
                {
                    if (Systems.Weather.DurationLeft > TimeSpan.Zero)
                    {
                        Systems.Weather.DurationLeft -= gameTime.ElapsedGameTime;
                        RainLoopInstance.Play();
                        if (Systems.Weather.Type == 1)
                        {
                            for (int i = 1; i < 2000; i++)
                            {
                                Systems.Weather.RainPos[i].X += 1f;
                                Systems.Weather.RainPos[i].Y += 8f;
                            }
                        }
                        else
                        {
                            for (int i = 1; i < 100; i++)
                            {
                                Systems.Weather.SnowPos[i].X += 1f;
                                Systems.Weather.SnowPos[i].Y += 2f;
                            }
                        }
                    }
                    else
                    {
                        // When the duration runs out, the sound stops, weather turns off, and the
                        // same index ranges are reset to (0, 0), ready for the next shower.
                        RainLoopInstance.Stop();
                        ShowWeather = false;
                        if (Systems.Weather.Type == 1)
                        {
                            for (int i = 1; i < 2000; i++)
                            {
                                Systems.Weather.RainPos[i].X = 0;
                                Systems.Weather.RainPos[i].Y = 0;
                            }
                        }
                        else
                        {
                            for (int i = 1; i < 100; i++)
                            {
                                Systems.Weather.SnowPos[i].X = 0;
                                Systems.Weather.SnowPos[i].Y = 0;
                            }
                        }
                    }
                }
            }
            //Click v kvíze
            if (mousestate.LeftButton == ButtonState.Pressed && Buildings.Televizia.ShowingQuiz)
            {
                // Quiz answers and help buttons need the click lock. An answer records 1 to 4 in
                // TvojaOdpoved and hides the quiz before Skontrolovat runs, so the check sees the
                // chosen answer. Each of the three helps can be used once, guarded by its Pomoc
                // flag.
                if (CanClick == 1)
                {
                    if (Buildings.Televizia.Odpoved1R.Intersects(mouserect))
                    {
                        Buildings.Televizia.TvojaOdpoved = 1;
                        Buildings.Televizia.ShowingQuiz = false;
                        Click.Play();
                        CanClick = 0;
                        Buildings.Televizia.Skontrolovat();
                    }
                    if (Buildings.Televizia.Odpoved2R.Intersects(mouserect))
                    {
                        Buildings.Televizia.TvojaOdpoved = 2;
                        Buildings.Televizia.ShowingQuiz = false;
                        Click.Play();
                        CanClick = 0;
                        Buildings.Televizia.Skontrolovat();
                    }
                    if (Buildings.Televizia.Odpoved3R.Intersects(mouserect))
                    {
                        Buildings.Televizia.TvojaOdpoved = 3;
                        Buildings.Televizia.ShowingQuiz = false;
                        Click.Play();
                        CanClick = 0;
                        Buildings.Televizia.Skontrolovat();
                    }
                    if (Buildings.Televizia.Odpoved4R.Intersects(mouserect))
                    {
                        Buildings.Televizia.TvojaOdpoved = 4;
                        Buildings.Televizia.ShowingQuiz = false;
                        Click.Play();
                        CanClick = 0;
                        Buildings.Televizia.Skontrolovat();
                    }
                    if (Buildings.Televizia.Pomoc1.Intersects(mouserect) && Buildings.Televizia.Pomoc1S)
                    {
                        Buildings.Televizia.Pomoc(1);
                        Click.Play();
                        CanClick = 0;
                        Buildings.Televizia.Pomoc1S = false;
                    }
                    if (Buildings.Televizia.Pomoc2.Intersects(mouserect) && Buildings.Televizia.Pomoc2S)
                    {
                        Buildings.Televizia.Pomoc(2);
                        Click.Play();
                        CanClick = 0;
                        Buildings.Televizia.Pomoc2S = false;
                    }
                    if (Buildings.Televizia.Pomoc3.Intersects(mouserect) && Buildings.Televizia.Pomoc3S)
                    {
                        Buildings.Televizia.Pomoc(3);
                        Click.Play();
                        CanClick = 0;
                        Buildings.Televizia.Pomoc3S = false;
                    }
                }
                BeginDraw();
            }
            //Zmena suradnic kosa
            if (GameState == 4 && !MiniGames.Skladka.Skladka.ShowingResult)
            {
                // In the dump minigame, while no result is shown, the bin is centred on the cursor
                // horizontally. It follows the cursor vertically but never rises above y 500, and
                // its collision box sits 57 pixels below the drawn position.
                MiniGames.Skladka.Skladka.Update();
                BinPos.X = mousestate.X - BinTexture.Width / 2;
                if (mousestate.Y - BinTexture.Height / 2 > 500) { BinPos.Y = mousestate.Y - BinTexture.Height / 2; }
                else { BinPos.Y = 500; }
                BinRect.X = (int)BinPos.X;
                BinRect.Y = (int)BinPos.Y + 57;
                BinRect.Width = BinTexture.Width;
                BinRect.Height = BinTexture.Height;
                //Vyhodnotenie hry po spadnutí všetkých predmetov
                if (!MiniGames.Skladka.Skladka.Counting && MiniGames.Skladka.Skladka.ObjectsCountToFall == 0)
                {
                    // Scoring runs once the countdown is over and no items remain to fall.
                    // SkladkaPokusy holds the remaining attempts, and the factors 10, 20 and 50
                    // give 100 percent at 10, 5 and 2 attempts. Stars on difficulty 1: 10 gives 3,
                    // 5 to 9 give 2, fewer give 1. On 2: 5 gives 3, 4 gives 2, fewer give 1. On 3:
                    // 2 gives 3, 1 gives 2, and otherwise Stars keeps its value.
                    int TotalProcent = 0;
                    MiniGames.Skladka.Skladka.ObjectList.Clear();
                    switch (Difficulty)
                    {
                        case 1:
                            if (SkladkaPokusy == 10) { Stars = 3; }
                            if (SkladkaPokusy >= 5 && SkladkaPokusy < 10) { Stars = 2; }
                            if (SkladkaPokusy < 5) { Stars = 1; }
                            TotalProcent = 10 * SkladkaPokusy;
                            break;
                        case 2:
                            if (SkladkaPokusy == 5) { Stars = 3; }
                            if (SkladkaPokusy < 5 && SkladkaPokusy >= 4) { Stars = 2; }
                            if (SkladkaPokusy < 4) { Stars = 1; }
                            TotalProcent = 20 * SkladkaPokusy;
                            break;
                        case 3:
                            if (SkladkaPokusy == 2) { Stars = 3; }
                            if (SkladkaPokusy == 1) { Stars = 2; }
                            TotalProcent = 50 * SkladkaPokusy;
                            break;
                    }
                    ShowQuestionBox(28, 2, false, "     Skladka", "     Dump", "\n       Úspešnosť:          " + TotalProcent + "%", "\n        Success:          " + TotalProcent + "%", "Ďalej", "Next", "Koniec", "End");
                    MiniGames.Skladka.Skladka.ObjectList.Clear();
                    // Money and experience use integer arithmetic. Money is SkladkaBody times
                    // (Level / 2) divided by Difficulty, so a level 1 player gains nothing; 2000
                    // points at level 4 on difficulty 2 give 2000 × 2 / 2 = 2000. Experience for
                    // 2000 points on difficulty 2 at speed 2 is 20 × 4 / 3 × 2 = 26 × 2 = 52.
                    TotalReceivedMoney += SkladkaBody * (Level / 2) / Difficulty;
                    Systems.Other.GiveExp((SkladkaBody / 100) * (Difficulty * 2) / 3 * Speed);
                    MiniGames.Skladka.Skladka.ShowingResult = true;
                    // Finishing the highest unlocked level unlocks the next one; replaying a lower
                    // level unlocks nothing. Music volume is set back to full with the result box.
                    if (MiniGames.Skladka.Skladka.Level == MiniGames.Skladka.Skladka.MaxLevel) { MiniGames.Skladka.Skladka.MaxLevel++; }
                    MediaPlayer.Volume = 1.0f;
                    Sucess.Play();
                }
                //Pohyb padajúcich predmetov
                if (!MiniGames.Skladka.Skladka.Counting || MiniGames.Skladka.Skladka.ObjectsCountToFall > 0)
                {
                    // Each item falls by its own Speed. The row at y 720 is a zero-height
                    // rectangle, so it matches while an item straddles that line. A type 1 item
                    // scores 200 when caught and costs an attempt when missed. A type 2 item costs
                    // nothing when missed and costs an attempt when caught, unless the bin is
                    // level 3 with its power active, which turns the catch into 200 points.
                    foreach (MiniGames.Skladka.Skladka.Item i in MiniGames.Skladka.Skladka.ObjectList)
                    {
                        i.Pos.Y += i.Speed;
                        if (i.Type == 1)
                        {
                            if (i.Pos.Intersects(new Rectangle(0, 720, 1280, 0))) { MiniGames.Skladka.Skladka.ObjectsCountToFall--; MiniGames.Skladka.Skladka.ToRemoveList.Add(i); MiniGames.Sanitka.Sanitka.Crash.Play(); SkladkaPokusy--; }
                            if (i.Pos.Intersects(BinRect)) { MiniGames.Skladka.Skladka.ObjectsCountToFall--; MiniGames.Skladka.Skladka.ToRemoveList.Add(i); SkladkaBody += 200; MiniGames.Sanitka.Sanitka.Bonus.Play(); BeginDraw(); }
                        }
                        //Predmety ktore chcete zobrat
                        if (i.Type == 2)
                        {
                            if (i.Pos.Intersects(new Rectangle(0, 720, 1280, 0))) { MiniGames.Skladka.Skladka.ObjectsCountToFall--; MiniGames.Skladka.Skladka.ToRemoveList.Add(i); }
                            if (i.Pos.Intersects(BinRect)) { MiniGames.Skladka.Skladka.ObjectsCountToFall--; MiniGames.Skladka.Skladka.ToRemoveList.Add(i); if (MiniGames.Skladka.Skladka.Kos == 3 && MiniGames.Skladka.Skladka.PowerActive) { SkladkaBody += 200; Sucess.Play(); } else { SkladkaPokusy--; MiniGames.Sanitka.Sanitka.Crash.Play(); } BeginDraw(); }
                        }
                    }

                    //Nahradenie odstránených predmetov novými
                    foreach (MiniGames.Skladka.Skladka.Item i in MiniGames.Skladka.Skladka.ToRemoveList) { MiniGames.Skladka.Skladka.ObjectList.Remove(i); MiniGames.Skladka.Skladka.ObjectList.Add(new MiniGames.Skladka.Skladka.Item()); }
                    // The loop above swapped every finished item for a new Item, so the number on
                    // screen stays constant while ObjectsCountToFall counts down. The removal list
                    // is emptied so those items are not processed again. When attempts reach 0 the
                    // round ends with prompt 27, whose percentage is 10 times zero and so always
                    // reads 0 percent.
                    MiniGames.Skladka.Skladka.ToRemoveList.Clear();

                    //Koniec hry pri nule pokusov
                    if (SkladkaPokusy == 0) { ShowQuestionBox(27, 2, false, "     Skladka", "     Dump", "\n\n\nÚspešnosť:          " + (10 * SkladkaPokusy) + "%", "\n\n\nSucess:          " + (10 * SkladkaPokusy) + "%", "Znova", "Again", "Koniec", "End"); MiniGames.Skladka.Skladka.ObjectList.Clear(); MiniGames.Skladka.Skladka.ShowingResult = true; }
                    BeginDraw();
                }
            }

            //Hlasitosť hudby
            KeyboardState state = Keyboard.GetState();
            // M raises and N lowers the music volume by 0.2. A held key sets CanPress to 0 every
            // frame, which re-arms the timer above each frame. So one press gives one step, and
            // the key must be released for about a second before the next step.
            if (state.IsKeyDown(Keys.M)) { if (CanPress == 1 && MediaPlayer.Volume < 1.0f) { MediaPlayer.Volume = MediaPlayer.Volume + 0.2f; } CanPress = 0; }
            state = Keyboard.GetState();
            if (state.IsKeyDown(Keys.N)) { if (CanPress == 1 && MediaPlayer.Volume >= 0f) { MediaPlayer.Volume = MediaPlayer.Volume - 0.2f; } CanPress = 0; }

            if (GameState == 3)
            {
                //Setovanie skusennosti
                SetExp();

                //knizka
                if (Kniznica.Showing && mousestate.LeftButton == ButtonState.Pressed)
                {
                    // The first three books are clickable only when their Kniznica flags are set.
                    // The fifth book's area has no flag and opens whenever the library is showing.
                    // Each call also resets CurrentBookPage to 1 through the assignment inside the
                    // argument.
                    if (Buildings.Kniznica.Ekologia) { Rectangle r = new Rectangle(400, 50, EkoSlov.Width, EkoSlov.Height); if (r.Intersects(mouserect)) { Kniznica.ShowBook(2, CurrentBookPage = 1, 3); } }
                    if (Buildings.Kniznica.FairTrade) { Rectangle r = new Rectangle(817, 190, FtrSlov.Width, FtrSlov.Height); if (r.Intersects(mouserect)) { Kniznica.ShowBook(3, CurrentBookPage = 1, 3); } }
                    if (Buildings.Kniznica.Katastrofy) { Rectangle r = new Rectangle(514, 318, KatSlov.Width, KatSlov.Height); if (r.Intersects(mouserect)) { Kniznica.ShowBook(4, CurrentBookPage = 1, 3); } }
                    {
                        Rectangle r = new Rectangle(684, 460, AutSlov.Width, AutSlov.Height);
                        if (r.Intersects(mouserect))
                        {
                            Kniznica.ShowBook(5, CurrentBookPage = 1, 3);
                        }
                    }
                }

                //TEXTOVKY
                if (ShowingBook && CanClick == 1 && mousestate.LeftButton == ButtonState.Pressed)
                {
                    // Book paging runs under the click lock. Back stops at page 1 and Next at
                    // MaxBookPage. A click outside the book and both buttons closes it, only while
                    // the window is focused.
                    if (mouserect.Intersects(BookBack) && CurrentBookPage > 1)
                    {
                        Kniznica.ShowBook(CurrentBook, --CurrentBookPage, 6);
                        CanClick = 0;
                    }
                    else if (mouserect.Intersects(BookNext) && CurrentBookPage < MaxBookPage)
                    {
                        Kniznica.ShowBook(CurrentBook, ++CurrentBookPage, 6);
                        CanClick = 0;
                    }
                    else if (!mouserect.Intersects(BookRect) && !mouserect.Intersects(BookNext) && !mouserect.Intersects(BookBack) && IsActive)
                    {
                        ShowingBook = false;
                    }
                }
                // These city tooltips are set on every frame the cursor is over an area. The
                // closing check further down hides the text once the cursor leaves all of them.
                if (BuildRect.Intersects(mouserect)) { ShowInfo("Postaviť", "Build", new Vector2(429, 675)); }
                if (MoneyRect.Intersects(mouserect)) { ShowInfo("Peniaze", "Money", new Vector2(429, 675)); }
                if (EmoticonRect.Intersects(mouserect)) { ShowInfo("Popularita", "Popularity", new Vector2(429, 675)); }
                if (DumpRect.Intersects(mouserect)) { ShowInfo("Skládka", "Dump", new Vector2(429, 675)); }
                if (NemocnicaRectangle.Intersects(mouserect) && NemocnicaStatus == 2) { ShowInfo("Nemocnica", "Hospital", new Vector2(429, 675)); }
                if (UradRectangle.Intersects(mouserect) && UradStatus == 2) { ShowInfo("Úrad", "City hall", new Vector2(429, 675)); }
                if (SkolaRectangle.Intersects(mouserect) && SkolaStatus == 2) { ShowInfo("Škola", "School", new Vector2(429, 675)); }
                if (TVRectangle.Intersects(mouserect) && TVStatus == 2) { ShowInfo("Televízia", "TV Building", new Vector2(429, 675)); }
                if (SudRectangle.Intersects(mouserect) && SudStatus == 2) { ShowInfo("Súd", "Court", new Vector2(429, 675)); }
                if (LibraryRectangle.Intersects(mouserect) && LibraryStatus == 2) { ShowInfo("Knižnica", "Library", new Vector2(429, 675)); }
                if (Systems.Other.ScrollingMessagesRect.Intersects(mouserect))
                {
                    ShowInfo("Klikni pre Archív správ", "Click for News Archive", new Vector2(429, 675));
                }
                if (SaveGameRect.Intersects(mouserect))
                {
                    ShowInfo("Uložiť hru", "Save Game", new Vector2(429, 675));
                    // Saving calls SaveGame and then Mensiny.Save before confirming with an info
                    // box.
                    if (mousestate.LeftButton == ButtonState.Pressed) { SaveGame(); Mensiny.Save(); ShowInfoBox(1, true, "Uložiť Hru", "Save Game", "Hra bola uložená", "Game has been saved"); }
                }
                if (StatisticsRect.Intersects(mouserect))
                {
                    ShowInfo("Štatistiky", "Statistics", new Vector2(429, 675));
                    if (mousestate.LeftButton == ButtonState.Pressed) { ShowInfoBox(2, true, "Štatistiky", "Statistics", "Celkom pribudlo " + TotalReceivedMoney + "$ do mestskej pokladne\nCelkom bolo utratených " + TotalSpendedMoney + "$\nNajvyššie skóre v hre Skládka: " + HighestDumpScore, "Total income to the city treasury was " + TotalReceivedMoney + "$\nThere are " + TotalSpendedMoney + "$ spended  in your city\nThe highest score in the game Dump is " + HighestDumpScore); }
                }
                //Zatváranie súdu
                if (Buildings.Sud.ShowingSud && !Buildings.Sud.Yes.Intersects(mouserect) && !Buildings.Sud.No.Intersects(mouserect) && !Buildings.Sud.Message.Intersects(mouserect) && !Buildings.Sud.Statistics.Intersects(mouserect)
                    && !ShowingBox && mousestate.LeftButton == ButtonState.Pressed && CanClick == 1)
                {
                    // The court window closes on a click that misses its four controls, while no
                    // box is open and the lock is ready. The case view flag is cleared with it.
                    Buildings.Sud.ShowingSud = false;
                    Buildings.Sud.ShowingPripad = false;
                    ShowingBox = false;
                    CanClick = 0;
                }
                //Zatvaranie uradu
                if (Urad.ShowingUrad)
                {
                    // The city hall closes on a click outside every one of its controls, including
                    // controls of tabs that are not currently visible, because this test does not
                    // look at MenuState.
                    if (!Buildings.Urad.Yes.Intersects(mouserect) && !Buildings.Urad.No.Intersects(mouserect) && !Buildings.Urad.Mail.Intersects(mouserect) && !Buildings.Urad.MiniHry.Intersects(mouserect) && !Buildings.Urad.Upgrade.Intersects(mouserect) && !Buildings.Urad.Info.Intersects(mouserect) && !Buildings.Urad.OsvetlenieRect.Intersects(mouserect) && !Buildings.Urad.SkolstvoRect.Intersects(mouserect) && !Buildings.Urad.SportRect.Intersects(mouserect) && !Buildings.Urad.LiecebnaRect.Intersects(mouserect) && !Buildings.Urad.HasiciRect.Intersects(mouserect) && !Buildings.Urad.RychlostInfo.Intersects(mouserect) && !Buildings.Urad.RychlostRect.Intersects(mouserect) && !Buildings.Urad.DPHInfo.Intersects(mouserect) && !Buildings.Urad.DPHRect.Intersects(mouserect) && !Buildings.Urad.LKoleso.Intersects(mouserect) && !Buildings.Urad.KosRect.Intersects(mouserect) && !Buildings.Urad.RKoleso.Intersects(mouserect) && !Buildings.Urad.Motor.Intersects(mouserect) && !Buildings.Urad.Karoseria.Intersects(mouserect) && !Buildings.Urad.ArrowLeft.Intersects(mouserect) && !Buildings.Urad.ArrowRight.Intersects(mouserect) && !Buildings.Urad.SelectedItemRect.Intersects(mouserect) && !ShowingBox && mousestate.LeftButton == ButtonState.Pressed && CanClick == 1)
                    {
                        Urad.ShowingUrad = false;
                        Urad.ShowingMessage = false;
                        ShowingBox = false;
                        CanClick = 0;
                    }
                }
                //Zatvaranie informacnej textovky
                else if (!BigInfoBoxRect.Intersects(mouserect))
                {
                    // This check applies only while the city hall is closed. As soon as the cursor
                    // is over none of the info box, HUD areas, build icons or buildings, the
                    // tooltip text is hidden. No click is needed, so a tooltip disappears as the
                    // cursor leaves its area.
                    if (!BuildRect.Intersects(mouserect) && !Systems.Other.ScrollingMessagesRect.Intersects(mouserect) && !SaveGameRect.Intersects(mouserect) && !MoneyRect.Intersects(mouserect) && !EmoticonRect.Intersects(mouserect) && !UradIcon.Intersects(mouserect)
                && !LibraryIcon.Intersects(mouserect) && !SudIcon.Intersects(mouserect) && !NemocnicaIcon.Intersects(mouserect) && !TVIcon.Intersects(mouserect) && !SkolaIcon.Intersects(mouserect) && !CestaIcon.Intersects(mouserect) && !DumpRect.Intersects(mouserect)
                && !UradRectangle.Intersects(mouserect) && !LibraryRectangle.Intersects(mouserect) && !SudRectangle.Intersects(mouserect) && !NemocnicaRectangle.Intersects(mouserect)
                && !TVRectangle.Intersects(mouserect) && !SkolaRectangle.Intersects(mouserect) && !Barak1Rectangle.Intersects(mouserect) && !Barak2Rectangle.Intersects(mouserect) && !BaracekRectangle.Intersects(mouserect) && !StatisticsRect.Intersects(mouserect))
                    {
                        ShowingInfoText = false;
                    }
                }
                BeginDraw();
            }
            //Zatvaranie informacnej textovky v startovacom menu
            if (GameState == 0)
            {
                // Start menu tooltips are anchored at different positions from the city ones.
                if (mouserect.Intersects(ManualButtonRect)) { ShowInfo("Manuál", "Manual", new Vector2(570, 677)); }
                if (mouserect.Intersects(TrophyRect)) { ShowInfo("Online rebríčky", "Online highscore", new Vector2(515, 677)); }
                if (mouserect.Intersects(Slovak)) { ShowInfo("Zmeniť jazyk", "Change Language", new Vector2(515, 677)); }
                if (mouserect.Intersects(English)) { ShowInfo("Zmeniť jazyk", "Change Language", new Vector2(515, 677)); }
                if (mouserect.Intersects(FacebookRect)) { ShowInfo("Facebook Autora", "Developer's Facebook", new Vector2(515, 677)); }
                if (mouserect.Intersects(EmailRect)) { ShowInfo("Poslať email Autorovi", "Send an email to Developer", new Vector2(515, 677)); }
                if (mouserect.Intersects(NewsRect)) { ShowInfo("Klikni na mňa", "Click here", new Vector2(515, 677)); }
                // Leaving all seven start menu areas hides the tooltip, like the city check above.
                if (!ManualButtonRect.Intersects(mouserect) && !TrophyRect.Intersects(mouserect) && !Slovak.Intersects(mouserect) && !EmailRect.Intersects(mouserect) && !NewsRect.Intersects(mouserect) && !FacebookRect.Intersects(mouserect) && !English.Intersects(mouserect))
                {
                    ShowingInfoText = false;
                }
            }
            if (GameState == 1)
            {

                // The settings screen uses the same hiding rule for its four toggles.
                if (!FullScreenRect.Intersects(mouserect) && !DifficultyRect.Intersects(mouserect) && !SpeedRect.Intersects(mouserect) && !HighScoreRect.Intersects(mouserect))
                {
                    ShowingInfoText = false;
                }
            }

            //odpovede na boxy
            if (mousestate.LeftButton == ButtonState.Pressed)
            {
                // These handle replies to an open question box (BoxType 2). InfoType 1 pairs with
                // the small Yes/No rectangles and 2 with the big ones. QuestionBoxAccepted or
                // QuestionBoxDeclined acts on the pending prompt, and clearing the lock keeps
                // later CanClick checks from taking the same press.
                if (ShowingBox)
                {
                    if (BigQuestionBoxRectNo.Intersects(mouserect) && CanClick == 1 && BoxType == 2 && InfoType == 2) { Click.Play(); QuestionBoxDeclined(); CanClick = 0; }
                    if (SmallQuestionBoxRectYes.Intersects(mouserect) && CanClick == 1 && BoxType == 2 && InfoType == 1) { Click.Play(); QuestionBoxAccepted(); BeginDraw(); CanClick = 0; }
                    if (SmallQuestionBoxRectNo.Intersects(mouserect) && CanClick == 1 && BoxType == 2 && InfoType == 1) { Click.Play(); QuestionBoxDeclined(); CanClick = 0; }
                    if (BigQuestionBoxRectYes.Intersects(mouserect) && CanClick == 1 && BoxType == 2 && InfoType == 2) { Click.Play(); QuestionBoxAccepted(); CanClick = 0; BeginDraw(); }

                }
                // A mail message in tab 2 is answered with Yes or No: the text is cleared and
                // Urad.Accepted or Urad.Declined is called. The lock is set even when the click
                // hit neither button.
                if (Urad.ShowingUrad && CanClick == 1 && Urad.ShowingMessage && Urad.MenuState == 2)
                {
                    if (Buildings.Urad.Yes.Intersects(mouserect)) { Urad.ShowingMessage = false; Buildings.Urad.MessageText = ""; Urad.Accepted(); }
                    if (Buildings.Urad.No.Intersects(mouserect)) { Urad.Declined(); Urad.ShowingMessage = false; Buildings.Urad.MessageText = ""; }
                    CanClick = 0;
                }
                // In the court, Message opens a case and Statistics hides it. While a case is
                // shown, Yes or No resolves it through CaseYes or CaseNo and counts it in Solved.
                // The lock is set only while a case is shown.
                if (Buildings.Sud.ShowingSud && CanClick == 1)
                {

                    if (Buildings.Sud.Message.Intersects(mouserect))
                    {
                        Sud.ShowPripad();
                    }
                    if (Buildings.Sud.Statistics.Intersects(mouserect))
                    {
                        Buildings.Sud.ShowingPripad = false;
                    }
                    if (Buildings.Sud.ShowingPripad)
                    {
                        if (Buildings.Sud.Yes.Intersects(mouserect)) { Sud.CaseYes(); Buildings.Sud.Solved++; Buildings.Sud.ShowingPripad = false; Buildings.Sud.CaseText = ""; }
                        if (Buildings.Sud.No.Intersects(mouserect)) { Sud.CaseNo(); Buildings.Sud.Solved++; Buildings.Sud.ShowingPripad = false; Buildings.Sud.CaseText = ""; }
                        CanClick = 0;
                    }

                }
                // Start menu and settings clicks are handled only while no box is open; the branch
                // below handles closing boxes instead.
                if (!ShowingBox)
                {
                    if (GameState == 0 && CanClick == 1)
                    {
                        if (!ShowingBook)
                        {
                            // Starting a new game sets money by difficulty (100000, 80000 or
                            // 60000). The same amount is added to TotalReceivedMoney so the
                            // statistics include it.
                            if (MenuButton1.Intersects(mouserect))
                            {
                                CanClick = 0;
                                Click.Play();
                                GameState = 3;
                                switch (Difficulty)
                                {
                                    case 1:
                                        Money = 100000;
                                        TotalReceivedMoney += 100000;
                                        break;
                                    case 2:
                                        Money = 80000;
                                        TotalReceivedMoney += 80000;
                                        break;
                                    case 3:
                                        Money = 60000;
                                        TotalReceivedMoney += 60000;
                                        break;
                                }
                                // This seeds 50 citizens. b is 1, 2 or 3, and the first
                                // constructor argument is true or false with even odds, since the
                                // upper bound of Next is exclusive. Each Random is created fresh,
                                // and the 2 ms sleep spaces out their creation; this matters where
                                // the default seed comes from the clock.
                                for (int i = 0; i < 50; i++)
                                {
                                    int b = new Random().Next(1, 4);
                                    System.Threading.Thread.Sleep(2);
                                    switch (new Random().Next(1, 3))
                                    {
                                        case 1: Systems.Citizens.CitizensList.Add(new Systems.Citizens.Citizen(true, b, 60)); break;
                                        case 2: Systems.Citizens.CitizensList.Add(new Systems.Citizens.Citizen(false, b, 60)); break;
                                    }
                                }
                                Systems.Citizens.Update();
                                Month = "Jan";
                                Systems.Weather.List.Clear();
                                if (MediaPlayer.State == MediaState.Stopped) { MediaPlayer.Play(MainMusic); }
                                // Prompt 1 asks for the player's name. It is answered in a later
                                // frame, so the fields set after this call are already in place by
                                // then.
                                ShowInput(1, 2, 1, "Vitajte", "Welcome", "Stali ste sa starostom nového mesta kde sa\nstretávajú rôzne menšiny s problémami.\nPrebojujte si cestu k novému mestu ktoré upravíte\npodľa vašich predstáv a budete sledovať ako sa\nodrážajú vaše rozhodnutia na spokojnosti\nobyvateľov.\nVložte svoju prezývku/meno.", "You've become mayor of new city where various\nminorities lives.Fight your way to new city which\nwill be modified by your decisions\nInsert your name/nickname.", "Potvrdiť", "Accept");
                                Systems.Other.ScrollingText = "";
                                Life.SetTimers();
                                // A fresh city starts like this: the road is buildable, the player
                                // is level 1 with 0 of 100 experience, the library and city hall
                                // are buildable, and Barak1 is already built. Every minigame
                                // starts at MaxLevel 1, with a speed limit of 50 and VAT of 20.
                                // TutorialStage -1 keeps the timed tutorial, which needs a stage
                                // above 2, idle.
                                Cesta = 1;
                                Level = 1;
                                CurrentExp = 0;
                                MaxExp = 100;
                                TutorialStage = -1;
                                LibraryStatus = 1;
                                MiniGames.Skladka.Skladka.MaxLevel = 1;
                                MiniGames.Sanitka.Sanitka.MaxLevel = 1;
                                MiniGames.Skola.Skola.MaxLevel = 1;
                                Barak1Status = 2;
                                UradStatus = 1;
                                Buildings.Urad.Rychlost = 50;
                                Buildings.Urad.DPH = 20;
                                BeginDraw();
                            }
                            else if (MenuButton2.Intersects(mouserect))
                            {
                                Click.Play();
                                // Loading needs SaveGame/Main.xml, relative to the working
                                // directory; otherwise an info box reports that no saved game
                                // exists.
                                if (System.IO.File.Exists(@"SaveGame/Main.xml"))
                                {

                                    GameState = 3;
                                    if (MediaPlayer.State == MediaState.Stopped) { MediaPlayer.Play(MainMusic); }
                                    XmlDocument doc = new XmlDocument();
                                    // Setting XmlResolver to null stops the loader from fetching
                                    // external entities or DTDs that the file references.
                                    doc.XmlResolver = null;
                                    doc.Load("SaveGame/Main.xml");
                                    // Every value is read from the first element with its tag, so
                                    // each tag must be present in the file. Int32.TryParse leaves
                                    // 0 in the target when the text is not a whole number.
                                    XmlNodeList name = doc.GetElementsByTagName("Nick");
                                    XmlNodeList money = doc.GetElementsByTagName("Money");
                                    XmlNodeList difficulty = doc.GetElementsByTagName("Difficulty");
                                    XmlNodeList month = doc.GetElementsByTagName("Month");
                                    XmlNodeList totalspendedmoney = doc.GetElementsByTagName("TotalSpendedMoney");
                                    XmlNodeList totalreceivedmoney = doc.GetElementsByTagName("TotalReceivedMoney");
                                    XmlNodeList highestdumpscore = doc.GetElementsByTagName("HighestDumpScore");
                                    XmlNodeList liecebnalvl = doc.GetElementsByTagName("LiecebnaLevel");
                                    XmlNodeList osvetlenielvl = doc.GetElementsByTagName("OsvetlenieLevel");
                                    XmlNodeList skolstvolvl = doc.GetElementsByTagName("SkolstvoLevel");
                                    XmlNodeList hasicilvl = doc.GetElementsByTagName("HasiciLevel");
                                    XmlNodeList sportlvl = doc.GetElementsByTagName("SportLevel");
                                    XmlNodeList EkologiaBook = doc.GetElementsByTagName("EkologiaBook");
                                    XmlNodeList FairTradeBook = doc.GetElementsByTagName("FairTradeBook");
                                    XmlNodeList KatastrofyBook = doc.GetElementsByTagName("KatastrofyBook");
                                    XmlNodeList librarystatus = doc.GetElementsByTagName("LibraryStatus");
                                    XmlNodeList televizjastatus = doc.GetElementsByTagName("TVStatus");
                                    XmlNodeList uradstatus = doc.GetElementsByTagName("UradStatus");
                                    XmlNodeList skolastatus = doc.GetElementsByTagName("SkolaStatus");
                                    XmlNodeList nemocnicastatus = doc.GetElementsByTagName("NemocnicaStatus");
                                    XmlNodeList sudstatus = doc.GetElementsByTagName("SudStatus");
                                    XmlNodeList cesta = doc.GetElementsByTagName("Cesta");
                                    XmlNodeList level = doc.GetElementsByTagName("Level");
                                    XmlNodeList exp = doc.GetElementsByTagName("Exp");
                                    XmlNodeList pripady = doc.GetElementsByTagName("Pripady");
                                    XmlNodeList dph = doc.GetElementsByTagName("DPH");
                                    XmlNodeList rychlost = doc.GetElementsByTagName("Rychlost");
                                    XmlNodeList maxskladkalevel = doc.GetElementsByTagName("MaxSkladkaLevel");
                                    XmlNodeList maxsanitkalevel = doc.GetElementsByTagName("MaxSanitkaLevel");
                                    XmlNodeList maxskolalevel = doc.GetElementsByTagName("MaxSkolaLevel");
                                    XmlNodeList kos = doc.GetElementsByTagName("KosLevel");
                                    XmlNodeList kolesa = doc.GetElementsByTagName("KolesaLevel");
                                    XmlNodeList motor = doc.GetElementsByTagName("MotorLevel");
                                    XmlNodeList karoseria = doc.GetElementsByTagName("KaroseriaLevel");
                                    XmlNodeList barak1 = doc.GetElementsByTagName("Barak1");
                                    XmlNodeList barak2 = doc.GetElementsByTagName("Barak2");
                                    XmlNodeList baracek = doc.GetElementsByTagName("Baracek");
                                    int Ekologia, FairTrade, Katastrofy;
                                    Int32.TryParse(exp[0].InnerText, out CurrentExp);
                                    Int32.TryParse(level[0].InnerText, out Level);
                                    Int32.TryParse(librarystatus[0].InnerText, out LibraryStatus);
                                    // Buildings whose status is 2 are added to BuildingsList as
                                    // their status is read, so only finished buildings are placed
                                    // in the city.
                                    if (LibraryStatus == 2) { BuildingsList.Add(KniznicaS); }
                                    Int32.TryParse(televizjastatus[0].InnerText, out TVStatus);
                                    if (TVStatus == 2) { BuildingsList.Add(TeleviziaS); }
                                    Int32.TryParse(uradstatus[0].InnerText, out UradStatus);
                                    if (UradStatus == 2) { BuildingsList.Add(UradS); }
                                    Int32.TryParse(skolastatus[0].InnerText, out SkolaStatus);
                                    if (SkolaStatus == 2) { BuildingsList.Add(SkolaS); }
                                    Int32.TryParse(nemocnicastatus[0].InnerText, out NemocnicaStatus);
                                    if (NemocnicaStatus == 2) { BuildingsList.Add(NemocnicaS); }
                                    Int32.TryParse(sudstatus[0].InnerText, out SudStatus);
                                    if (SudStatus == 2) { BuildingsList.Add(SudS); }
                                    Int32.TryParse(money[0].InnerText, out Money);
                                    Int32.TryParse(difficulty[0].InnerText, out Difficulty);
                                    Int32.TryParse(totalspendedmoney[0].InnerText, out TotalSpendedMoney);
                                    Int32.TryParse(totalreceivedmoney[0].InnerText, out TotalReceivedMoney);
                                    Int32.TryParse(highestdumpscore[0].InnerText, out HighestDumpScore);
                                    Int32.TryParse(liecebnalvl[0].InnerText, out Buildings.Urad.Liecebna);
                                    Int32.TryParse(osvetlenielvl[0].InnerText, out Urad.Osvetlenie);
                                    Int32.TryParse(sportlvl[0].InnerText, out Buildings.Urad.Sport);
                                    Int32.TryParse(hasicilvl[0].InnerText, out Buildings.Urad.Hasici);
                                    Int32.TryParse(skolstvolvl[0].InnerText, out Urad.Skolstvo);
                                    Int32.TryParse(EkologiaBook[0].InnerText, out Ekologia);
                                    Int32.TryParse(FairTradeBook[0].InnerText, out FairTrade);
                                    Int32.TryParse(KatastrofyBook[0].InnerText, out Katastrofy);
                                    Int32.TryParse(cesta[0].InnerText, out Cesta);
                                    Int32.TryParse(rychlost[0].InnerText, out Buildings.Urad.Rychlost);
                                    Int32.TryParse(maxskladkalevel[0].InnerText, out MiniGames.Skladka.Skladka.MaxLevel);
                                    Int32.TryParse(maxsanitkalevel[0].InnerText, out MiniGames.Sanitka.Sanitka.MaxLevel);
                                    Int32.TryParse(maxskolalevel[0].InnerText, out MiniGames.Skola.Skola.MaxLevel);
                                    Int32.TryParse(kos[0].InnerText, out MiniGames.Skladka.Skladka.Kos);
                                    Int32.TryParse(kolesa[0].InnerText, out MiniGames.Sanitka.Sanitka.KolesaLevel);
                                    Int32.TryParse(motor[0].InnerText, out MiniGames.Sanitka.Sanitka.MotorLevel);
                                    Int32.TryParse(karoseria[0].InnerText, out MiniGames.Sanitka.Sanitka.KaroseriaLevel);
                                    Int32.TryParse(barak1[0].InnerText, out Barak1Status);
                                    Int32.TryParse(barak2[0].InnerText, out Barak2Status);
                                    Int32.TryParse(baracek[0].InnerText, out BaracekStatus);
                                    Int32.TryParse(pripady[0].InnerText, out Buildings.Sud.Solved);

                                    // Book flags are stored as 0 or 1; any other value leaves the
                                    // current flag unchanged.
                                    if (Ekologia == 0) { Buildings.Kniznica.Ekologia = false; }
                                    if (Ekologia == 1) { Buildings.Kniznica.Ekologia = true; }
                                    if (FairTrade == 1) { Buildings.Kniznica.FairTrade = true; }
                                    if (FairTrade == 0) { Buildings.Kniznica.FairTrade = false; }
                                    if (Katastrofy == 1) { Buildings.Kniznica.Katastrofy = true; }
                                    if (Katastrofy == 0) { Buildings.Kniznica.Katastrofy = false; }

                                    Systems.Weather.List.Clear();
                                    Int32.TryParse(dph[0].InnerText, out Buildings.Urad.DPH);
                                    Nick = name[0].InnerText;
                                    Month = month[0].InnerText;
                                    // Mensiny.Load, Life.SetTimers and Systems.Other.SetUpgrades
                                    // run only after all the fields above are filled.
                                    Mensiny.Load();
                                    Life.SetTimers();
                                    Systems.Other.SetUpgrades();
                                }
                                else
                                {
                                    ShowInfoBox(1, true, "Načítať hru", "Load Game", "Neexistuje žiadna uložená hra", "There is no saved game");
                                }

                            }
                            // MenuButton3 opens the settings screen (state 1) and clears the lock,
                            // so the same press does not also toggle a setting there.
                            if (MenuButton3.Intersects(mouserect))
                            {
                                Click.Play();
                                CanClick = 0;
                                GameState = 1;
                                BeginDraw();
                            }
                            // Language 2 switches to English and 1 to Slovak; the confirmation box
                            // carries both texts.
                            if (English.Intersects(mouserect))
                            {
                                Click.Play();
                                Language = 2;
                                ShowInfoBox(1, true, "Jazyk", "Language", "Jazyk zmenený", "Language has been changed");
                                BeginDraw();
                            }
                            if (Slovak.Intersects(mouserect))
                            {
                                Click.Play();
                                Language = 1;
                                ShowInfoBox(1, true, "Jazyk", "Language", "Jazyk zmenený", "Language has been changed");
                                BeginDraw();
                            }
                            // End exits the game. It begins an else-if chain, so the email, news,
                            // Facebook and manual areas below are tested only when End was not
                            // hit; the trophy area does nothing.
                            if (End.Intersects(mouserect))
                            {
                                if (!ShowingBox)
                                {
                                    CanClick = 0;
                                    Click.Play();
                                    Exit();
                                    BeginDraw();
                                }

                            }
                            else if (TrophyRect.Intersects(mouserect))
                            {


                            }
                            else if (EmailRect.Intersects(mouserect))
                            {
                                // The mail link and the web page are opened through the shell,
                                // which hands them to the system's default handler.
                                // UseShellExecute is set explicitly because it defaults to false
                                // on newer .NET runtimes.
                                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(@"mailto:developer@mail.example") { UseShellExecute = true });
                                CanClick = 0;
                            }
                            else if (NewsRect.Intersects(mouserect))
                            {
                                ShowInfoBox(2, true, "Novinky", "News", "*Celková zmena mesta\n*Nová minihra - Škola\n*Dokončená minihra - Kvíz\n*V meste môže vypuknúť požiar\n*Prieskum v úrade\n*Minihry sú rozdelené na levely\n*Krátke správy o diani v meste a archív\n*Nové prípady na súde\n*Nové rozhodnutia", "*Overall change of the city\n*New minigame - School\n*Finished minigame - Quiz\n*A fire can break out in the city\n*Survey in the city hall\n*Minigames are divided into levels\n*Short news from the city and an archive\n*New court cases\n*New decisions");
                            }
                            else if (FacebookRect.Intersects(mouserect))
                            {
                                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://www.facebook.com/citydeveloper.example") { UseShellExecute = true });
                                CanClick = 0;
                            }
                            else if (ManualButtonRect.Intersects(mouserect))
                            {
                                // The manual is book 1 and opens on page 1.
                                Kniznica.ShowBook(1, CurrentBookPage = 1, 4);
                                CanClick = 0;
                            }
                        }
                        //Kniznica manualy
                        else
                        {
                            // Manual paging on the start menu keeps the page between 1 and
                            // MaxBookPage. Any click arms the lock, and a click outside the book
                            // and both buttons closes it while the window is focused.
                            if (mouserect.Intersects(BookBack) && CurrentBookPage > 1)
                            {
                                Kniznica.ShowBook(CurrentBook, --CurrentBookPage, 6);

                            }
                            CanClick = 0;
                            if (mouserect.Intersects(BookNext) && CurrentBookPage < MaxBookPage)
                            {
                                Kniznica.ShowBook(CurrentBook, ++CurrentBookPage, 6);
                            }
                            CanClick = 0;
                            if (!mouserect.Intersects(BookRect) && !mouserect.Intersects(BookNext) && !mouserect.Intersects(BookBack) && IsActive)
                            {
                                ShowingBook = false;
                            }
                        }
                    }

                    // On the settings screen, full screen flips FullScreenState and calls
                    // ToggleFullScreen, and high score flips its flag. Difficulty and speed each
                    // cycle 1 to 2 to 3 to 1, and End returns to the start menu.
                    if (GameState == 1 && CanClick == 1 && !ShowingBook)
                    {
                        if (mouserect.Intersects(FullScreenRect)) { CanClick = 0; Click.Play(); if (FullScreenState == true) { FullScreenState = false; graphics.ToggleFullScreen(); } else if (FullScreenState == false) { FullScreenState = true; graphics.ToggleFullScreen(); } }
                        if (mouserect.Intersects(HighScoreRect)) { CanClick = 0; Click.Play(); if (HighScoreState == true) { HighScoreState = false; } else if (HighScoreState == false) { HighScoreState = true; } }
                        if (mouserect.Intersects(DifficultyRect)) { CanClick = 0; Click.Play(); if (Difficulty == 1) { Difficulty = 2; } else if (Difficulty == 2) { Difficulty = 3; } else if (Difficulty == 3) { Difficulty = 1; } }
                        if (mouserect.Intersects(SpeedRect)) { CanClick = 0; Click.Play(); if (Speed == 1) { Speed = 2; } else if (Speed == 2) { Speed = 3; } else if (Speed == 3) { Speed = 1; } }
                        if (mouserect.Intersects(End)) { CanClick = 0; GameState = 0; }
                    }
                }
                //Zatvorenie boxov
                else if (ShowingBox)
                {
                    // Input boxes (BoxType 4) are confirmed by a click on either the small or the
                    // big input area, through InputBoxAccepted.
                    if (BoxType == 4 && ShowInputBox)
                    {
                        if (SmallInputBoxRect.Intersects(mouserect))
                        {
                            InputBoxAccepted();
                        }
                        if (BigInputBoxRect.Intersects(mouserect))
                        {
                            InputBoxAccepted();
                        }
                    }
                    // Info boxes (BoxType 1) close on a click in their small or big area, and the
                    // big one also needs the lock to be ready. Closing resets BoxType and InfoType
                    // to 0.
                    if (SmallBoxRect.Intersects(mouserect) && BoxType == 1 && InfoType == 1)
                    {
                        Click.Play();
                        BoxType = 0;
                        InfoType = 0;
                        ShowingBox = false;
                        CanClick = 0;
                    }
                    if (BigInfoBoxRect.Intersects(mouserect) && CanClick == 1 && BoxType == 1 && InfoType == 2)
                    {
                        Click.Play();
                        BoxType = 0;
                        InfoType = 0;
                        ShowingBox = false;
                        CanClick = 0;
                    }
                    // On the start menu or the settings screen, a click on End also dismisses any
                    // open box.
                    if (GameState <= 1 && End.Intersects(mouserect))
                    {
                        CanClick = 0;
                        ShowingBox = false;
                    }
                }
                BeginDraw();
            }
            // base.Update lets the framework update its registered game components after this
            // frame's logic.
            base.Update(gameTime);
        }

        #endregion
    }
}
