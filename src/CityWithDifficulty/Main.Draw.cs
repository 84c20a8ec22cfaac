/*
 * Renders one frame of the game inside a single SpriteBatch Begin/End pair, choosing what to paint
 * from GameState and from flags held on Main and on static classes such as Skola, Sanitka, Urad,
 * Weather and Buildings. Each GameState block is a separate if rather than an else-if. The Urad
 * screen, dialog boxes, quiz, info bubble, manual, arrow and countdown are checked after every
 * state block, so they paint over whichever state is active. Begin is called with no arguments, so
 * sprites appear in call order: backgrounds come first and the cursor last. Draw is not read-only,
 * because it also assigns menu hit rectangles, advances TutorialStage, resets the bucket position
 * and sets Urad.ShowingMessage.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;
using CityWithDifficulty.Systems;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using CityWithDifficulty.MiniGames.Sanitka;
using CityWithDifficulty.MiniGames.Skladka;
using CityWithDifficulty.MiniGames.Skola;

namespace CityWithDifficulty {
	public partial class Main : Microsoft.Xna.Framework.Game {
		/// <summary>
		/// Runs once per frame after the update step. Every branch below is guarded by its own
		/// condition, so adding a new screen means adding another guarded block in the right place
		/// in this order; a block placed later draws on top of the earlier ones.
		/// </summary>
		protected override void Draw(GameTime gameTime) {
			// Clears the whole back buffer first, so any area that no texture covers in the active
			// state shows this colour instead of the previous frame.
			GraphicsDevice.Clear(Color.CornflowerBlue);
			
			// One batch covers the entire frame. Nothing may draw with spriteBatch before this
			// call or after End at the bottom, or the SpriteBatch throws.
			spriteBatch.Begin();
			
			// State 9 is the Skola mini game. Language 1 draws the SK background and 2 the EN one;
			// any other Language value leaves only the items and text on the cleared screen.
			if (GameState == 9) {
				
				if (Language == 1) spriteBatch.Draw(Skola.TextureSK, new Vector2(0, 0), Color.White);
				if (Language == 2) spriteBatch.Draw(Skola.TextureEN, new Vector2(0, 0), Color.White);
				
				// Items are drawn at their stored top-left Pos before the held item, so the held
				// item always appears above them.
				foreach (Skola.Item curr in Skola.ItemList) {
					spriteBatch.Draw(curr.Texture, curr.Pos, Color.White);
				}
				// The held item follows the pointer: its texture's top-left corner is placed at
				// the current mouse position each frame, not centred on it.
				if (Skola.Holding) {
					spriteBatch.Draw(Skola.HoldingItem.Texture, new Vector2(Mouse.GetState().X, Mouse.GetState().Y), Color.White);
				}
				
				// The labels use Slovak words for Language 1 and English words for every other
				// value. Score sits at the left edge (x 1) and attempts near the right edge (x
				// 1120), both 10 px from the top.
				if (Language == 1) {
					spriteBatch.DrawString(InfoFont, "Skore: " + Skola.Skore.ToString(), new Vector2(1, 10), Color.White);
					spriteBatch.DrawString(InfoFont, "Pokusy: " + Skola.Pokusy.ToString(), new Vector2(1120, 10), Color.White);
				}
				else {
					spriteBatch.DrawString(InfoFont, "Score: " + Skola.Skore.ToString(), new Vector2(1, 10), Color.White);
					spriteBatch.DrawString(InfoFont, "Attempts: " + Skola.Pokusy.ToString(), new Vector2(1120, 10), Color.White);
				}
			}
			
			// State 8 draws the Sanitka scene through its camera first. The GUI overlay at (0,0)
			// is drawn next so the HUD covers the scene nodes.
			if (GameState == 8) { //SANITKA
				foreach (Scene2DNode n in Sanitka.nodeList) {
					Sanitka.camera.DrawNode(n);
				}
				
				spriteBatch.Draw(Sanitka.GUI, new Vector2(0,0), Color.White);
				
				// Speed bars are cumulative: each threshold passed adds one more segment. For
				// example, Speed 12 passes 5 and 10, so s1 and s2 are drawn and s3 and s4 are not;
				// at 20 or more all four show.
				if (Sanitka.Speed >= 5) {
					spriteBatch.Draw(Sanitka.s1, new Vector2(1073, 697), Color.White);
				}
				if (Sanitka.Speed >= 10) {
					spriteBatch.Draw(Sanitka.s2, new Vector2(1100, 683), Color.White);
				}
				if (Sanitka.Speed >= 15) {
					spriteBatch.Draw(Sanitka.s3, new Vector2(1130, 671), Color.White);
				}
				if (Sanitka.Speed >= 20) {
					spriteBatch.Draw(Sanitka.s4, new Vector2(1160, 660), Color.White);
				}
				// Health picks one bar image by exact value, so only 100, 75, 50 and 25 draw a
				// bar; a value such as 60 matches none of these tests and draws nothing at (27,
				// 666).
				if (Sanitka.Health == 100) {
					spriteBatch.Draw(Sanitka.Full, new Vector2(27, 666), Color.White);
				}
				if (Sanitka.Health == 75) {
					spriteBatch.Draw(Sanitka.TriStvrte, new Vector2(27, 666), Color.White);
				}
				if (Sanitka.Health == 50) {
					spriteBatch.Draw(Sanitka.Half, new Vector2(27, 666), Color.White);
				}
				if (Sanitka.Health == 25) {
					spriteBatch.Draw(Sanitka.Stvrt, new Vector2(27, 666), Color.White);
				}
				// The heart icon appears only while at least one life is left, but the "x" count
				// beside it is always drawn. Its x position is 235 plus the icon width, which
				// keeps the text just right of the icon (which starts at 230) whether or not the
				// icon was drawn.
				if (Sanitka.Lives >= 1) {
					spriteBatch.Draw(Sanitka.Zivot, new Vector2(230, 666), Color.White);
				}
				spriteBatch.DrawString(HeadFont, "x"+Sanitka.Lives, new Vector2(235+Sanitka.Zivot.Width, 674), Color.White);
				spriteBatch.DrawString(HeadFont, Sanitka.Skore.ToString(), new Vector2(1148, 22), Color.White);
			}
			
			// State 4 is the Skladka mini game. The background and bin are tinted AliceBlue, while
			// the falling objects are drawn untinted on top of the bin.
			if (GameState == 4) {
				spriteBatch.Draw(DumpBackgroundTexture, new Vector2(0, 0), Color.AliceBlue);
				// TimeSpan.Seconds is the 0 to 59 seconds component, not TotalSeconds. While it is
				// positive, the remaining seconds show, padded by five spaces so the number lines
				// up where "SPACE" would start; at 0 the "SPACE" prompt replaces it.
				if (MiniGames.Skladka.Skladka.SpecialTimer.Seconds > 0) {
					spriteBatch.DrawString(HeadFont, "     " + MiniGames.Skladka.Skladka.SpecialTimer.Seconds, new Vector2(584, 28), Color.White);
				}
				else {
					spriteBatch.DrawString(HeadFont, "SPACE", new Vector2(584, 28), Color.White);
				}
				spriteBatch.Draw(BinTexture, BinPos, Color.AliceBlue);
				
				foreach (Skladka.Item curr in MiniGames.Skladka.Skladka.ObjectList) {
					spriteBatch.Draw(curr.Texture, curr.Pos, Color.White);
				}
				
				// Attempts go bottom left and points bottom right, both at y 660.
				spriteBatch.DrawString(HeadFont, SkladkaPokusy.ToString(), new Vector2(50, 660), Color.White);
				spriteBatch.DrawString(HeadFont, SkladkaBody.ToString(), new Vector2(1150, 660), Color.White);
			}
			
			// State 3 is the city map. With Darkness off, the map, cars, clouds and built
			// buildings are drawn at full colour; with it on, the else branch redraws the map and
			// buildings tinted DarkGray and omits cars and clouds entirely.
			if (GameState == 3) {
				if (!Darkness) {
					// Cesta 0 and 1 both use Map1 and 2 uses Map2; any other value draws no map.
					if (Cesta == 1 || Cesta == 0) spriteBatch.Draw(Map1, new Vector2(0,0), Color.White);
					if (Cesta == 2) spriteBatch.Draw(Map2, new Vector2(0, 0), Color.White);
					
					// CurrentWay chooses both the sprite facing and the rectangle shape: ways 1
					// and 2 use a 61 x 29 landscape box and ways 3 and 4 a 29 x 61 portrait box.
					// The body is tinted with the car's own Color, and the windows are then drawn
					// untinted over it in the same rectangle so they keep their colour. A car with
					// any other way value is not drawn.
					foreach (Cars.Car curr in Cars.List) {
						switch (curr.CurrentWay) {
							case 1:
								spriteBatch.Draw(Cars.VolvoLeft, new Rectangle((int) curr.Pos.X, (int) curr.Pos.Y, 61, 29), curr.Color);
								spriteBatch.Draw(Cars.WindowsLeft, new Rectangle((int) curr.Pos.X, (int) curr.Pos.Y, 61, 29), Color.White);
								break;
							case 2:
								spriteBatch.Draw(Cars.VolvoRight, new Rectangle((int) curr.Pos.X, (int) curr.Pos.Y, 61, 29), curr.Color);
								spriteBatch.Draw(Cars.WindowsRight, new Rectangle((int) curr.Pos.X, (int) curr.Pos.Y, 61, 29), Color.White);
								break;
							case 3:
								spriteBatch.Draw(Cars.VolvoUp, new Rectangle((int) curr.Pos.X, (int) curr.Pos.Y, 29, 61), curr.Color);
								spriteBatch.Draw(Cars.WindowsUp, new Rectangle((int) curr.Pos.X, (int) curr.Pos.Y, 29, 61), Color.White);
								break;
							case 4:
								spriteBatch.Draw(Cars.VolvoDown, new Rectangle((int) curr.Pos.X, (int) curr.Pos.Y, 29, 61), curr.Color);
								spriteBatch.Draw(Cars.WindowsDown, new Rectangle((int) curr.Pos.X, (int) curr.Pos.Y, 29, 61), Color.White);
								break;
						}
					}
					
					// Clouds are drawn after the cars so they pass over the traffic.
					foreach (Weather.Cloud curr in Weather.List) {
						spriteBatch.Draw(curr.Texture, curr.Pos, Color.White);
					}
					
					// The Skladka or Dump label is anchored by its bottom-right corner at (215,
					// 341): subtracting the width and height from that point gives the top-left
					// corner SpriteBatch needs.
					if (Language == 1) spriteBatch.Draw(Skladka, new Vector2(215-Skladka.Width, 341-Skladka.Height), Color.White);
					if (Language == 2) spriteBatch.Draw(Dump, new Vector2(215-Skladka.Width, 341-Skladka.Height), Color.White);
					
					// A building appears on the map only when its status is exactly 2; statuses 0
					// and 1 leave its plot empty. The same value 2 also selects Icon2 in the build
					// menu further down.
					if (LibraryStatus == 2) spriteBatch.Draw(KniznicaTexture, new Vector2(380, 450), Color.White);
				
					if (UradStatus == 2) spriteBatch.Draw(UradTexture, new Vector2(540, 145), Color.White);
				
					if (NemocnicaStatus == 2) spriteBatch.Draw(NemocnicaTexture, new Vector2(223, 190), Color.White);
				
					if (SkolaStatus == 2) spriteBatch.Draw(SkolaTexture, new Vector2(860, 427), Color.White);
					
					if (TVStatus == 2) spriteBatch.Draw(TVTexture, new Vector2(860, 100), Color.White);
				
					if (BaracekStatus == 2) spriteBatch.Draw(BaracekTexture, new Vector2(160, 440), Color.White);
					
					if (Barak1Status == 2) spriteBatch.Draw(Barak1Texture, new Vector2(1000, 195), Color.White);
				
					if (SudStatus == 2) spriteBatch.Draw(SudTexture, new Vector2(996, 135), Color.White);
				}
				else {
					// Dark variant of the block above; it uses the same positions and the same
					// status == 2 rule, but every texture is tinted DarkGray.
					if (Cesta == 1 || Cesta == 0) spriteBatch.Draw(Map1, new Vector2(0,0), Color.DarkGray);
					if (Cesta == 2) spriteBatch.Draw(Map2, new Vector2(0, 0), Color.DarkGray);
					
					if (Language == 1) spriteBatch.Draw(Skladka, new Vector2(215-Skladka.Width, 341-Skladka.Height), Color.DarkGray);
					if (Language == 2) spriteBatch.Draw(Dump, new Vector2(215-Skladka.Width, 341-Skladka.Height), Color.DarkGray);
					
					if (LibraryStatus == 2) spriteBatch.Draw(KniznicaTexture, new Vector2(380, 450), Color.DarkGray);
				
					if (UradStatus == 2) spriteBatch.Draw(UradTexture, new Vector2(540, 145), Color.DarkGray);
				
					if (NemocnicaStatus == 2) spriteBatch.Draw(NemocnicaTexture, new Vector2(223, 190), Color.DarkGray);
				
					if (SkolaStatus == 2) spriteBatch.Draw(SkolaTexture, new Vector2(860, 427), Color.DarkGray);
					
					if (TVStatus == 2) spriteBatch.Draw(TVTexture, new Vector2(860, 100), Color.DarkGray);
				
					if (BaracekStatus == 2) spriteBatch.Draw(BaracekTexture, new Vector2(160, 440), Color.DarkGray);
				
					if (Barak1Status == 2) spriteBatch.Draw(Barak1Texture, new Vector2(1000, 195), Color.DarkGray);
				
					if (SudStatus == 2) spriteBatch.Draw(SudTexture, new Vector2(996, 135), Color.DarkGray);
				}

				// Lamps are drawn after both the lit and the dark branch and untinted, so they
				// stay bright at night. Osvetlenie is a count: each extra level lights one more
				// lamp in a fixed order. For example, Osvetlenie 3 draws the first three lamps and
				// skips the last two.
				if (Urad.Osvetlenie > 0) spriteBatch.Draw(LampaTexture, new Vector2(366, 338-LampaTexture.Height), Color.White);
				
				if (Urad.Osvetlenie > 1) spriteBatch.Draw(LampaTexture, new Vector2(870, 338-LampaTexture.Height), Color.White);
				
				if (Urad.Osvetlenie > 2) spriteBatch.Draw(LampaTexture, new Vector2(523, 460), Color.White);
				
				if (Urad.Osvetlenie > 3) spriteBatch.Draw(LampaTexture, new Vector2(733, 460), Color.White);
				
				if (Urad.Osvetlenie > 4) spriteBatch.Draw(LampaTexture, new Vector2(876, 25), Color.White);


				// Precipitation draws only while a weather type is set and time is left on its
				// duration. Type 1 is rain; every other positive type draws snow.
				if (Weather.Type > 0) {
					if (Weather.DurationLeft.TotalSeconds > 0) {
						if (Weather.Type == 1) {
							// Indexes 1 to 1999 of RainPos and 1 to 99 of SnowPos are read, so
							// RainPos must hold at least 2000 entries and SnowPos at least 100, or
							// the loop throws IndexOutOfRangeException.
							for (int i = 1; i < 2000; i++) {
								spriteBatch.Draw(Weather.Rain, Weather.RainPos[i], Color.AliceBlue);
							}
						}
						else {
							for (int j = 1; j < 100; j++) {
								spriteBatch.Draw(Weather.Snow, Weather.SnowPos[j], Color.AliceBlue);
							}
						}
					}
				}
				
				// The city GUI frame is drawn over the map and weather. The money, month, ticker
				// and karma face follow it so they sit on top of the frame.
				spriteBatch.Draw(Gui, new Vector2(0,0), Color.AliceBlue);
				
				spriteBatch.DrawString(HeadFont, Money.ToString() + "$", new Vector2(1035, 660), Color.White);
				spriteBatch.DrawString(HeadFont, Month, new Vector2(948, 675), Color.White);
				
				// The ticker text is drawn at whatever position Other currently holds; this method
				// only renders it and does not move it.
				spriteBatch.DrawString(HeadFont, Other.ScrollingText, Other.ScrollingTextPos, Color.Yellow);
				
				// Karma selects one face by range: below 20 Evil, 20 to 49 Sad, 50 to 80 Good,
				// above 80 Angel. For example, 80 shows Good and 81 shows Angel.
				if (Karma < 20) spriteBatch.Draw(Evil, new Vector2(1190, 629), Color.White);
				if (Karma > 80) spriteBatch.Draw(Angel, new Vector2(1190, 629), Color.White);
				
				if (Karma >= 20 && Karma <= 49) spriteBatch.Draw(Sad, new Vector2(1190, 629), Color.White);
				if (Karma >= 50 && Karma <= 80) spriteBatch.Draw(Good, new Vector2(1190, 629), Color.White);
				
				// The experience bar texture is stretched into ExpRectangle and is skipped
				// entirely at zero experience. The level label is drawn either way.
				if (CurrentExp > 0) spriteBatch.Draw(ExpRect, ExpRectangle, Color.White);
				spriteBatch.DrawString(HeadFont, "Level: " + Level, new Vector2(610, 54), Color.Gray);
				
				// The build menu panel is tinted Black, so only the shape of the BuildMenu texture
				// shows as a dark backdrop behind the icons.
				if (ShowingBuild) {
					spriteBatch.Draw(BuildMenu, new Vector2(5, 290), Color.Black);
					
					// Drawing the menu also advances the tutorial: at stage 2 it points an arrow
					// at the menu and moves to stage 3, so this happens on the first frame the
					// menu is drawn during that stage.
					if (TutorialStage == 2) {
						ShowArrow(1, new Vector2(219, 414-ArrowLeft.Width));
						TutorialStage = 3;
					}
					
					// Status 1 shows Icon1 and statuses 0 and 2 show Icon2, giving two looks per
					// building. Icons lie in a 3 x 2 grid with columns at x 10, 121 and 232 and
					// rows at y 402 and 511.
					if (LibraryStatus == 1) spriteBatch.Draw(LibraryIcon1, new Vector2(10, 402), Color.White);
					if (LibraryStatus == 0 || LibraryStatus == 2) spriteBatch.Draw(LibraryIcon2, new Vector2(10, 402), Color.White);
				
					if (UradStatus == 1) spriteBatch.Draw(UradIcon1, new Vector2(121, 402), Color.White);
					if (UradStatus == 0 || UradStatus == 2) spriteBatch.Draw(UradIcon2, new Vector2(121, 402), Color.White);
				
					if (SkolaStatus == 1) spriteBatch.Draw(SkolaIcon1, new Vector2(232, 402), Color.White);
					if (SkolaStatus == 0 || SkolaStatus == 2) spriteBatch.Draw(SkolaIcon2, new Vector2(232, 402), Color.White);
				
					if (SudStatus == 1) spriteBatch.Draw(SudIcon1, new Vector2(10, 511), Color.White);
					if (SudStatus == 0 || SudStatus == 2) spriteBatch.Draw(SudIcon2, new Vector2(10, 511), Color.White);
				
					if (TVStatus == 1) spriteBatch.Draw(TVIcon1, new Vector2(121, 511), Color.White);
					if (TVStatus == 0 || TVStatus == 2) spriteBatch.Draw(TVIcon2, new Vector2(121, 511), Color.White);
				
					if (NemocnicaStatus == 1) spriteBatch.Draw(NemocnicaIcon1, new Vector2(232, 511), Color.White);
					if (NemocnicaStatus == 0 || NemocnicaStatus == 2) spriteBatch.Draw(NemocnicaIcon2, new Vector2(232, 511), Color.White);
				
					// The road icon shows the current Cesta; Cesta 0 draws no road icon even
					// though it draws Map1 on the map.
					if (Cesta == 1) spriteBatch.Draw(CestaIcon1, new Vector2(10, 293), Color.White);
					if (Cesta == 2) spriteBatch.Draw(CestaIcon2, new Vector2(10, 293), Color.White);
				}
				
				// The Sud panel has two views. When ShowingPripad is set, it shows the current
				// case, or a "no new case" line when CaseText is empty. Otherwise it shows the
				// solved-case count.
				if (Buildings.Sud.ShowingSud) {
					spriteBatch.Draw(SudGUI, new Vector2(0, 0), Color.White);
					if (Buildings.Sud.ShowingPripad) {
						if (Buildings.Sud.CaseText != "") {
							spriteBatch.Draw(SudPripad, new Vector2(0, 0), Color.White);
							spriteBatch.DrawString(HeadFont, Buildings.Sud.Head, new Vector2(419, 148), Color.Gray);
							// The case text is wrapped by Other.parseText to 500 px of InfoFont
							// width before drawing. The Accept and Decline labels sit at the same
							// two x positions that the Urad message page and the shared Urad
							// buttons use.
							spriteBatch.DrawString(InfoFont, Other.parseText(InfoFont, 500, Buildings.Sud.CaseText), new Vector2(419, 194), Color.White);
							spriteBatch.DrawString(HeadFont, Buildings.Sud.Accept, new Vector2(451, 467), Color.White);
							spriteBatch.DrawString(HeadFont, Buildings.Sud.Decline, new Vector2(743, 467), Color.White);
						}
						else {
							if (Language == 1) spriteBatch.DrawString(HeadFont, "Žiadny nový prípad", new Vector2(419, 148), Color.White);
							if (Language == 2) spriteBatch.DrawString(HeadFont, "No new case to solve", new Vector2(419, 148), Color.White);
						}
					}
					else {
						if (Language == 1) { 
							spriteBatch.DrawString(HeadFont, "Štatistiky", new Vector2(419, 148), Color.Gray);
							spriteBatch.DrawString(InfoFont, "Vyriešili ste " + Buildings.Sud.Solved + " prípadov", new Vector2(419, 194), Color.White);
						}
						if (Language == 2) { 
							spriteBatch.DrawString(HeadFont, "Statistics", new Vector2(419, 148), Color.Gray);
							spriteBatch.DrawString(InfoFont, "You have already solved" + Buildings.Sud.Solved + " cases", new Vector2(419, 194), Color.White);
						}
					}
				}
				
				// The Kniznica panel draws each topic image only when its flag is set. The fourth
				// image is drawn whenever the panel is open, in both languages.
				if (Kniznica.Showing) {
					spriteBatch.Draw(Library, new Vector2(300, 0), Color.White);
					if (Language == 1) {
						if (Buildings.Kniznica.Ekologia) spriteBatch.Draw(EkoSlov, new Vector2(400, 50), Color.White);
						if (Buildings.Kniznica.FairTrade) spriteBatch.Draw(FtrSlov, new Vector2(817, 190), Color.White);
						if (Buildings.Kniznica.Katastrofy) spriteBatch.Draw(KatSlov, new Vector2(514, 318), Color.White);
						spriteBatch.Draw(AutSlov, new Vector2(684, 460), Color.White);
					}
					if (Language == 2) {
						if (Buildings.Kniznica.Ekologia) spriteBatch.Draw(EkoEng, new Vector2(400, 50), Color.White);
						if (Buildings.Kniznica.FairTrade) spriteBatch.Draw(FtrEng, new Vector2(817, 190), Color.White);
						if (Buildings.Kniznica.Katastrofy) spriteBatch.Draw(KatEng, new Vector2(514, 318), Color.White);
						spriteBatch.Draw(AutEng, new Vector2(684, 460), Color.White);
					}
				}
				
				// While a fire is active, the bucket is pinned to (200, 200) every frame until it
				// is picked up. After that, BucketPos is no longer reset here, so whatever
				// position other code gives it is drawn.
				if (Buildings.Fire.OnFire) {
					if (!Buildings.Fire.BucketPicked) {
						Buildings.Fire.BucketPos = new Vector2(200, 200);
						spriteBatch.Draw(Buildings.Fire.Bucket, Buildings.Fire.BucketPos, Color.White);	
					}
					if (Buildings.Fire.BucketPicked) {
						spriteBatch.Draw(Buildings.Fire.Bucket, Buildings.Fire.BucketPos, Color.White);
					}
					// BurningBuilding is matched by exact string, and each name gets its own fixed
					// set of flame sprites. A name matching none of these six draws only the
					// bucket.
					if (Buildings.Fire.BurningBuilding == "Nemocnica") {
						spriteBatch.Draw(Buildings.Fire.SmallFire, new Vector2(237, 177), Color.White);
						spriteBatch.Draw(Buildings.Fire.LargeFire, new Vector2(254, 290), Color.White);
						spriteBatch.Draw(Buildings.Fire.MediumFire, new Vector2(310, 98), Color.White);
					}
					if (Buildings.Fire.BurningBuilding == "Televizia") {
						spriteBatch.Draw(Buildings.Fire.LargeFire, new Vector2(880, 110), Color.White);
					}
					if (Buildings.Fire.BurningBuilding == "Sud") {
						spriteBatch.Draw(Buildings.Fire.LargeFire, new Vector2(1123, 251), Color.White);
						spriteBatch.Draw(Buildings.Fire.MediumFire, new Vector2(1050, 172), Color.White);
					}
					if (Buildings.Fire.BurningBuilding == "Urad") {
						spriteBatch.Draw(Buildings.Fire.LargeFire, new Vector2(703, 275), Color.White);
						spriteBatch.Draw(Buildings.Fire.SmallFire, new Vector2(583, 220), Color.White);
						spriteBatch.Draw(Buildings.Fire.SmallFire, new Vector2(805, 200), Color.White);
						spriteBatch.Draw(Buildings.Fire.SmallFire, new Vector2(836, 264), Color.White);
					}
					if (Buildings.Fire.BurningBuilding == "Skola") {
						spriteBatch.Draw(Buildings.Fire.LargeFire, new Vector2(983, 512), Color.White);
						spriteBatch.Draw(Buildings.Fire.MediumFire, new Vector2(885, 380), Color.White);
						spriteBatch.Draw(Buildings.Fire.SmallFire, new Vector2(1126, 429), Color.White);
					}
					if (Buildings.Fire.BurningBuilding == "Kniznica") {
						spriteBatch.Draw(Buildings.Fire.SmallFire, new Vector2(440, 490), Color.White);
					}
				}
			}
			
			// State 0 is the main menu. The hit rectangles for the three menu buttons, the two
			// language choices and the End button are reassigned here each frame the menu is
			// drawn.
			if (GameState == 0) {
				MenuButton1 = new Rectangle(468, 390, 350, 50);
				MenuButton2 = new Rectangle(468, 482, 350, 50);
				MenuButton3 = new Rectangle(468, 571, 350, 50);
				English = new Rectangle(104, 420, 195, 150);
				Slovak = new Rectangle(930, 438, 214, 150);
				End = new Rectangle(1128, 46, 100, 100);
				
				spriteBatch.Draw(BackgroundMenu, new Vector2(0,0), Color.White);
				// Clouds drift over the menu background but under the menu texture, which is drawn
				// next.
				foreach (Weather.Cloud curr in Weather.List) {
					spriteBatch.Draw(curr.Texture, curr.Pos, Color.White);
				}
				if (Language == 1) {
					spriteBatch.Draw(MenuTexture, new Vector2(0,0), Color.AliceBlue);
				}
				else if (Language == 2) {
					spriteBatch.Draw(EnglishMenuTexture, new Vector2(0,0), Color.AliceBlue);
				}
				
				spriteBatch.Draw(Trophy, new Vector2(50, 70), Color.AliceBlue);
				spriteBatch.Draw(ManualButton, new Vector2(911, 163), Color.AliceBlue);
				
				// The current mouse coordinates are printed top right while the menu is shown.
				spriteBatch.DrawString(HeadFont, "x:" + Mouse.GetState().X + "y:" + Mouse.GetState().Y, new Vector2(1100, 20), Color.Black);
			}
			
			// The Urad screen is tested independently of GameState, so it draws over any state
			// block above. MenuState selects one page, and only one page test can match per frame.
			if (Urad.ShowingUrad) {
				// The divisor is the sum of the three Mensiny populations, clamped to at least 1
				// so the integer divisions below cannot divide by zero when all three are 0. The
				// same divisor is used on all three chart pages.
				int spolu = Math.Max(1, Systems.Mensiny.CudzinciPopulacia + Systems.Mensiny.RomoviaPopulacia + Systems.Mensiny.VozickariPopulacia);
				spriteBatch.Draw(Buildings.Urad.UradTexture, new Vector2(0, 0), Color.White);
				if (Urad.MenuState == 10) {
					spriteBatch.Draw(SudPripad, new Vector2(0, 0), Color.White);
					// Bar height is 100 * count / spolu * 3, evaluated left to right in integer
					// arithmetic: the truncated percentage times 3 px. For example, Drogisti 12
					// with spolu 40 gives 1200 / 40 = 30, times 3 = 90, so the rectangle starts at
					// y 310 and its bottom edge stays on y 400.
					spriteBatch.Draw(RedChart, new Rectangle(447, 400-100 * Citizens.Drogisti / spolu*3, 40, 100 * Citizens.Drogisti / spolu*3), Color.Red);
					spriteBatch.Draw(GreenChart, new Rectangle(500, 400-100 * Citizens.Alkoholisti / spolu*3, 40, 100 * Citizens.Alkoholisti / spolu*3), Color.Green);
					spriteBatch.Draw(BlueChart, new Rectangle(560, 400-100 * Citizens.Cigaretisti / spolu*3, 40, 100 * Citizens.Cigaretisti / spolu*3), Color.Blue);

					// The label is the truncated percentage without the *3 scale. For example, 7
					// out of 40 gives 700 / 40 = 17, not 17.5. It is printed at y 400, the shared
					// baseline of the bars.
					spriteBatch.DrawString(HeadFont, (100 * Citizens.Drogisti / spolu).ToString(), new Vector2(447, 400), Color.White);
					spriteBatch.DrawString(HeadFont, (100 * Citizens.Alkoholisti / spolu).ToString(), new Vector2(500, 400), Color.White);
					spriteBatch.DrawString(HeadFont, (100 * Citizens.Cigaretisti / spolu).ToString(), new Vector2(560, 400), Color.White);
					
					if (Language == 1) {
						// The legend lines share one position and use leading newlines to step
						// down a line each, so each can be drawn in its own colour that matches
						// its bar.
						spriteBatch.DrawString(HeadFont, "                         Závislosti (%)", new Vector2(419, 148), Color.Gray);
						spriteBatch.DrawString(HeadFont, "Legenda:", new Vector2(794, 220), Color.Black);
						spriteBatch.DrawString(HeadFont, "\nDrogy", new Vector2(794, 220), Color.Red);
						spriteBatch.DrawString(HeadFont, "\n\nAlkohol", new Vector2(794, 220), Color.Green);
						spriteBatch.DrawString(HeadFont, "\n\n\nCigarety", new Vector2(794, 220), Color.Blue);
					}
					else {
						spriteBatch.DrawString(HeadFont, "                         Addictions (%)", new Vector2(419, 148), Color.Gray);
						spriteBatch.DrawString(HeadFont, "Legend:", new Vector2(794, 220), Color.Black);
						spriteBatch.DrawString(HeadFont, "\nDrugs", new Vector2(794, 220), Color.Red);
						spriteBatch.DrawString(HeadFont, "\n\nAlcohol", new Vector2(794, 220), Color.Green);
						spriteBatch.DrawString(HeadFont, "\n\n\nCigarettes", new Vector2(794, 220), Color.Blue);
					}
				}
				
				// Page 9 uses the same chart layout and divisor as page 10, with the Sportovci,
				// ITckari and Psickari counts.
				if (Urad.MenuState == 9) {
					spriteBatch.Draw(SudPripad, new Vector2(0, 0), Color.White);
					spriteBatch.Draw(RedChart, new Rectangle(447, 400-100 * Citizens.Sportovci / spolu*3, 40, 100 * Citizens.Sportovci / spolu*3), Color.Red);
					spriteBatch.Draw(GreenChart, new Rectangle(500, 400-100 * Citizens.ITckari / spolu*3, 40, 100 * Citizens.ITckari / spolu*3), Color.Green);
					spriteBatch.Draw(BlueChart, new Rectangle(560, 400-100 * Citizens.Psickari / spolu*3, 40, 100 * Citizens.Psickari / spolu*3), Color.Blue);

					spriteBatch.DrawString(HeadFont, (100 * Citizens.Sportovci / spolu).ToString(), new Vector2(447, 400), Color.White);
					spriteBatch.DrawString(HeadFont, (100 * Citizens.ITckari / spolu).ToString(), new Vector2(500, 400), Color.White);
					spriteBatch.DrawString(HeadFont, (100 * Citizens.Psickari / spolu).ToString(), new Vector2(560, 400), Color.White);
					
					if (Language == 1) {
						spriteBatch.DrawString(HeadFont, "                         Hobby (%)", new Vector2(419, 148), Color.Gray);
						spriteBatch.DrawString(HeadFont, "Legenda:", new Vector2(794, 220), Color.Black);
						spriteBatch.DrawString(HeadFont, "\nŠportovci", new Vector2(794, 220), Color.Red);
						spriteBatch.DrawString(HeadFont, "\n\nITčkári", new Vector2(794, 220), Color.Green);
						spriteBatch.DrawString(HeadFont, "\n\n\nPsíčkari", new Vector2(794, 220), Color.Blue);
					}
					else {
						spriteBatch.DrawString(HeadFont, "                         Hobbies (%)", new Vector2(419, 148), Color.Black);
						spriteBatch.DrawString(HeadFont, "Legend:", new Vector2(794, 220), Color.Black);
						spriteBatch.DrawString(HeadFont, "\nSport", new Vector2(794, 220), Color.Red);
						spriteBatch.DrawString(HeadFont, "\n\nIT", new Vector2(794, 220), Color.Green);
						spriteBatch.DrawString(HeadFont, "\n\n\nPets", new Vector2(794, 220), Color.Blue);
					}
				}
				
				// Page 8 charts the three Mensiny populations against their own total. Their
				// percentages can therefore add up to at most 100, less any truncation.
				if (Urad.MenuState == 8) {
					spriteBatch.Draw(SudPripad, new Vector2(0, 0), Color.White);
					spriteBatch.Draw(RedChart, new Rectangle(447, 400-100 * Systems.Mensiny.VozickariPopulacia / spolu*3, 40, 100 * Systems.Mensiny.VozickariPopulacia / spolu*3), Color.Red);
					spriteBatch.Draw(GreenChart, new Rectangle(500, 400-100 * Systems.Mensiny.CudzinciPopulacia / spolu*3, 40, 100 * Systems.Mensiny.CudzinciPopulacia / spolu*3), Color.Green);
					spriteBatch.Draw(BlueChart, new Rectangle(560, 400-100 * Systems.Mensiny.RomoviaPopulacia / spolu*3, 40, 100 * Systems.Mensiny.RomoviaPopulacia / spolu*3), Color.Blue);

					spriteBatch.DrawString(HeadFont, (100 * Systems.Mensiny.VozickariPopulacia / spolu).ToString(), new Vector2(447, 400), Color.White);
					spriteBatch.DrawString(HeadFont, (100 * Systems.Mensiny.CudzinciPopulacia / spolu).ToString(), new Vector2(500, 400), Color.White);
					spriteBatch.DrawString(HeadFont, (100 * Systems.Mensiny.RomoviaPopulacia / spolu).ToString(), new Vector2(560, 400), Color.White);
					
					if (Language == 1) {
						spriteBatch.DrawString(HeadFont, "                         Menšiny (%)", new Vector2(419, 148), Color.Gray);
						spriteBatch.DrawString(HeadFont, "Legenda:", new Vector2(794, 220), Color.White);
						spriteBatch.DrawString(HeadFont, "\nVozíčkari", new Vector2(794, 220), Color.Red);
						spriteBatch.DrawString(HeadFont, "\n\nCudzinci", new Vector2(794, 220), Color.Green);
						spriteBatch.DrawString(HeadFont, "\n\n\nRómovia", new Vector2(794, 220), Color.Blue);
					}
					else {
						spriteBatch.DrawString(HeadFont, "                         Minorities (%)", new Vector2(419, 148), Color.Gray);
						spriteBatch.DrawString(HeadFont, "Legend:", new Vector2(784, 220), Color.White);
						spriteBatch.DrawString(HeadFont, "\nHandicapped", new Vector2(784, 220), Color.Red);
						spriteBatch.DrawString(HeadFont, "\n\nForeigners", new Vector2(784, 220), Color.Green);
						spriteBatch.DrawString(HeadFont, "\n\n\nRomanies", new Vector2(784, 220), Color.Blue);
					}
				}
				
				// Page 7 shows the Sanitka side view and its two wheels at LKoleso and RKoleso,
				// plus a resized bin. The upgrade panel is drawn when ShowUpgrade is above 0.
				if (Urad.MenuState == 7) {
					spriteBatch.Draw(Buildings.Urad.SanitkaSideTexture, new Vector2(418, 269), Color.White);
					spriteBatch.Draw(Buildings.Urad.SanitkaKoleso, Buildings.Urad.LKoleso, Color.White);
					spriteBatch.Draw(Buildings.Urad.SanitkaKoleso, Buildings.Urad.RKoleso, Color.White);
					spriteBatch.Draw(BinSizedTexture, new Vector2(803, 158), Color.White);
					
					if (Buildings.Urad.ShowUpgrade > 0) spriteBatch.Draw(Buildings.Urad.UpgradeMenu, new Vector2(948, 211), Color.White);
					// ShowUpgrade picks the category (1 tires, 2 engine, 3 body, 4 bin), and
					// SelectedItem 1 to 3 picks the variant image. Any other SelectedItem draws
					// only the panel and its title.
					if (Buildings.Urad.ShowUpgrade == 1) {
						switch (Buildings.Urad.SelectedItem) {
							case 1:
								// This overload draws the tire image at scale 2 with no rotation
								// and a top-left origin, so it grows right and down from (964,
								// 276). The other categories draw at native size.
								spriteBatch.Draw(Buildings.Urad.Kolesa1, new Vector2(964, 276), null, Color.White, 0f, new Vector2(0,0), 2f, SpriteEffects.None, 0f);
							break;
							case 2:
								spriteBatch.Draw(Buildings.Urad.Kolesa2, new Vector2(964, 276), null, Color.White, 0f, new Vector2(0,0), 2f, SpriteEffects.None, 0f);
							break;
							case 3:
								spriteBatch.Draw(Buildings.Urad.Kolesa3, new Vector2(964, 276), null, Color.White, 0f, new Vector2(0,0), 2f, SpriteEffects.None, 0f);
							break;
						}
						if (Language == 1) spriteBatch.DrawString(HeadFont, "Kolesá", new Vector2(975, 223), Color.White);
						else spriteBatch.DrawString(HeadFont, "Tires", new Vector2(975, 223), Color.White);
					}
					if (Buildings.Urad.ShowUpgrade == 2) {
						switch (Buildings.Urad.SelectedItem) {
							case 1:
								spriteBatch.Draw(Buildings.Urad.Motor1, new Vector2(970, 290), Color.White);
							break;
							case 2:
								spriteBatch.Draw(Buildings.Urad.Motor2, new Vector2(970, 290), Color.White);
							break;
							case 3:
								spriteBatch.Draw(Buildings.Urad.Motor3, new Vector2(970, 290), Color.White);
							break;
						}
						if (Language == 1) spriteBatch.DrawString(HeadFont, "Motor", new Vector2(975, 223), Color.White);
						else spriteBatch.DrawString(HeadFont, "Engine", new Vector2(975, 223), Color.White);
					}
					if (Buildings.Urad.ShowUpgrade == 3) {
						switch (Buildings.Urad.SelectedItem) {
							case 1:
								spriteBatch.Draw(Buildings.Urad.Karoseria1, new Vector2(964, 276), Color.White);
							break;
							case 2:
								spriteBatch.Draw(Buildings.Urad.Karoseria2, new Vector2(964, 276), Color.White);
							break;
							case 3:
								spriteBatch.Draw(Buildings.Urad.Karoseria3, new Vector2(964, 276), Color.White);
							break;
						}
						if (Language == 1) spriteBatch.DrawString(HeadFont, "Karoséria", new Vector2(975, 223), Color.White);
						else spriteBatch.DrawString(HeadFont, "Body", new Vector2(975, 223), Color.White);
					}
					if (Buildings.Urad.ShowUpgrade == 4) {
						switch (Buildings.Urad.SelectedItem) {
							case 1:
								spriteBatch.Draw(Bin1Sized, new Vector2(964, 276), Color.White);
							break;
							case 2:
								spriteBatch.Draw(Bin2Sized, new Vector2(964, 276), Color.White);
							break;
							case 3:
								spriteBatch.Draw(Bin3Sized, new Vector2(964, 276), Color.White);
							break;
						}
						if (Language == 1) spriteBatch.DrawString(HeadFont, "Kôš", new Vector2(975, 223), Color.White);
						else spriteBatch.DrawString(HeadFont, "Bin", new Vector2(975, 223), Color.White);
					}
				}
				
				// Page 5 lists each investment with its level and cost. The cost is 10000 times
				// the current level; for example, Hasici at 3 shows 30000$. Lighting always shows
				// a flat 2000$.
				if (Urad.MenuState == 5) {
					spriteBatch.Draw(SudPripad, new Vector2(0, 0), Color.White);
					if (Language == 1) {
						spriteBatch.DrawString(HeadFont, "                        Investícia", new Vector2(419, 148), Color.White);
						spriteBatch.DrawString(HeadFont, "Liečebne(" + Buildings.Urad.Liecebna + "/10)      " + (10000*Buildings.Urad.Liecebna) + "$", new Vector2(450, 196), Color.White);
						spriteBatch.DrawString(HeadFont, "Hasiči(" + Buildings.Urad.Hasici + "/10)           " + (10000*Buildings.Urad.Hasici) + "$", new Vector2(450, 246), Color.White);
						spriteBatch.DrawString(HeadFont, "Šport(" + Buildings.Urad.Sport + "/10)            " + (10000*Buildings.Urad.Sport) + "$", new Vector2(450, 296), Color.White);
						spriteBatch.DrawString(HeadFont, "Osvetlenie(" + Urad.Osvetlenie + "/5)       " + 2000 + "$", new Vector2(450, 346), Color.White);
						spriteBatch.DrawString(HeadFont, "Školstvo(" + Urad.Skolstvo + "/10)       " + (10000*Urad.Skolstvo) + "$", new Vector2(450, 396), Color.White); 
					}
					else {
						spriteBatch.DrawString(HeadFont, "                        Investition", new Vector2(419, 148), Color.White);
						spriteBatch.DrawString(HeadFont, "Hospital(" + Buildings.Urad.Liecebna + "/10) " + (10000*Buildings.Urad.Liecebna) + "$", new Vector2(450, 196), Color.White);
						spriteBatch.DrawString(HeadFont, "Fire Station(" + Buildings.Urad.Hasici + "/10)   " + (10000*Buildings.Urad.Hasici) + "$", new Vector2(450, 246), Color.White);
						spriteBatch.DrawString(HeadFont, "Sport(" + Buildings.Urad.Sport + "/10)   " + (10000*Buildings.Urad.Sport) + "$", new Vector2(450, 296), Color.White);
						spriteBatch.DrawString(HeadFont, "Lights(" + Urad.Osvetlenie + "/5)   " + 2000 + "$", new Vector2(450, 346), Color.White);
						spriteBatch.DrawString(HeadFont, "Education(" + Urad.Skolstvo + "/10)   " + (10000*Urad.Skolstvo) + "$", new Vector2(450, 396), Color.White); 
					}
					// A plus button is drawn only while a line is below its cap: 10 for most lines
					// and 5 for Osvetlenie. At the cap, the button disappears.
					if (Buildings.Urad.Liecebna < 10) spriteBatch.Draw(Buildings.Urad.Plus, new Vector2(820, 189), Color.White);
					if (Buildings.Urad.Hasici < 10) spriteBatch.Draw(Buildings.Urad.Plus, new Vector2(820, 238), Color.White);
					if (Buildings.Urad.Sport < 10) spriteBatch.Draw(Buildings.Urad.Plus, new Vector2(820, 287), Color.White);
					if (Urad.Osvetlenie < 5) spriteBatch.Draw(Buildings.Urad.Plus, new Vector2(820, 337), Color.White);	
					if (Urad.Skolstvo < 10) spriteBatch.Draw(Buildings.Urad.Plus, new Vector2(820, 386), Color.White);	
				}
				
				// Page 4 shows the current DPH and speed values, each with an info button beside
				// it at x 883.
				if (Urad.MenuState == 4) {
					spriteBatch.Draw(SudPripad, new Vector2(0, 0), Color.White);
					if (Language == 1) {
						spriteBatch.DrawString(HeadFont, "                      Správa Mesta", new Vector2(419, 148), Color.White);
						spriteBatch.DrawString(HeadFont, "DPH:  " + Buildings.Urad.DPH + "%", new Vector2(437, 216), Color.White);
						spriteBatch.DrawString(HeadFont, "Rýchlosť: " + Buildings.Urad.Rychlost + "km/h", new Vector2(437, 268), Color.White);
					}
					else {
						spriteBatch.DrawString(HeadFont, "                    City Managment", new Vector2(419, 148), Color.White);
						spriteBatch.DrawString(HeadFont, "DPH:   " + Buildings.Urad.DPH + "%", new Vector2(437, 216), Color.White);
						spriteBatch.DrawString(HeadFont, "Speed: " + Buildings.Urad.Rychlost + "km/h", new Vector2(437, 268), Color.White);
					}
					spriteBatch.Draw(Buildings.Urad.InfoButton, new Vector2(883, 200), Color.White);
					spriteBatch.Draw(Buildings.Urad.InfoButton, new Vector2(883, 254), Color.White);
				}
				
				// Page 1 is a fixed description; its Accept and Decline labels come from the
				// shared block at the end of the Urad screen.
				if (Urad.MenuState == 1) {
					spriteBatch.Draw(SudPripad, new Vector2(0, 0), Color.White);
					if (Language == 1) { 
						spriteBatch.DrawString(HeadFont, "                        Prieskum", new Vector2(419, 148), Color.White);
						spriteBatch.DrawString(InfoFont, "V prieskume zistíte spokojnosť všetkých menšín vo\nvašom meste.Prieskum stojí 5000$", new Vector2(419, 194), Color.White);
					}
					else {
						spriteBatch.DrawString(HeadFont, "                        Survey", new Vector2(419, 148), Color.White);
						spriteBatch.DrawString(InfoFont, "You can do a survey in your city to determine the needs\nof all minorities in your town.Survey will cost you 5000$", new Vector2(419, 194), Color.White);
					}
				}
				
				// Page 2 draws a pending message with its own Accept and Decline labels. Rendering
				// it also sets Urad.ShowingMessage to true, so that flag becomes true on the first
				// frame the message is actually drawn. An empty MessageText draws only a "no new
				// message" line.
				if (Urad.MenuState == 2) {
					if (Buildings.Urad.MessageText != "") {
						spriteBatch.Draw(SudPripad, new Vector2(0, 0), Color.White);
						spriteBatch.DrawString(HeadFont, Buildings.Urad.Head, new Vector2(419, 148), Color.Gray);
						spriteBatch.DrawString(InfoFont, Other.parseText(InfoFont, 500, Buildings.Urad.MessageText), new Vector2(419, 194), Color.White);
						spriteBatch.DrawString(HeadFont, Buildings.Urad.Accept, new Vector2(451, 467), Color.White);
						spriteBatch.DrawString(HeadFont, Buildings.Urad.Decline, new Vector2(743, 467), Color.White);
						Urad.ShowingMessage = true;
					}
					else {
						if (Language == 1) spriteBatch.DrawString(HeadFont, "            Žiadna nová správa", new Vector2(419, 148), Color.White);
						if (Language == 2) spriteBatch.DrawString(HeadFont, "             No new message", new Vector2(419, 148), Color.White);
					}
				}
				
				// Shared Accept and Decline labels for pages 4, 5, 1, 8, 9 and 10. Page 2 draws
				// its own, and page 7 has none. They are skipped when either label is null, which
				// avoids passing null to DrawString.
				if (Urad.MenuState == 4 || Urad.MenuState == 5 || Urad.MenuState == 1 || Urad.MenuState == 8 || Urad.MenuState == 9 || Urad.MenuState == 10) {
					if (Buildings.Urad.Decline != null && Buildings.Urad.Accept != null) {
						spriteBatch.DrawString(HeadFont, Buildings.Urad.Accept, new Vector2(451, 467), Color.White);
						spriteBatch.DrawString(HeadFont, Buildings.Urad.Decline, new Vector2(743, 467), Color.White);
					}
				}
			}
			
			// State 1 is the options screen. Each setting label is coloured by value: green for
			// the first choice, blue for the middle and red for the last.
			if (GameState == 1) {
				spriteBatch.Draw(BackgroundMenu, new Vector2(0, 0), Color.White);
				foreach (Systems.Weather.Cloud curr in Systems.Weather.List) {
					spriteBatch.Draw(curr.Texture, curr.Pos, Color.White);
				}
				if (Language == 1) {
					spriteBatch.Draw(SlovakOptions, new Vector2(0, 0), Color.AliceBlue);
					if (HighScoreState) {
						spriteBatch.DrawString(OptionsFont, "Áno", new Vector2(404, 520), Color.Green);
					}
					if (!HighScoreState) {
						spriteBatch.DrawString(OptionsFont, "Nie", new Vector2(404, 520), Color.Red);
					}
					if (FullScreenState) {
						spriteBatch.DrawString(OptionsFont, "Áno", new Vector2(435, 380), Color.Green);
					}
					if (!FullScreenState) {
						spriteBatch.DrawString(OptionsFont, "Nie", new Vector2(435, 380), Color.Red);
					}
					if (Difficulty == 1) {
						spriteBatch.DrawString(OptionsFont, "Ľahká", new Vector2(470, 447), Color.Green);
					}
					else if (Difficulty == 2) {
						spriteBatch.DrawString(OptionsFont, "Stredná", new Vector2(470, 447), Color.Blue);
					}
					else if (Difficulty == 3) {
						spriteBatch.DrawString(OptionsFont, "Ťažká", new Vector2(470, 447), Color.Red);
					}
					// The speed scale runs backwards: 3 shows the slow label and 1 the fast one.
					// Any value outside 1 to 3 leaves the label blank, as it does for Difficulty.
					if (Speed == 3) {
						spriteBatch.DrawString(OptionsFont, "Pomaly", new Vector2(393, 590), Color.Green);
					}
					else if (Speed == 2) {
						spriteBatch.DrawString(OptionsFont, "Stredná", new Vector2(393, 590), Color.Blue);
					}
					else if (Speed == 1) {
						spriteBatch.DrawString(OptionsFont, "Rýchlo", new Vector2(393, 590), Color.Red);
					}
				}
				//English
				else if (Language == 2) {
					spriteBatch.Draw(EnglishOptions, new Vector2(0, 0), Color.AliceBlue);
					if (HighScoreState) {
						spriteBatch.DrawString(OptionsFont, "Yes", new Vector2(435, 520), Color.Green);
					}
					if (!HighScoreState) {
						spriteBatch.DrawString(OptionsFont, "No", new Vector2(435, 520), Color.Red);
					}
					if (FullScreenState) {
						spriteBatch.DrawString(OptionsFont, "Yes", new Vector2(435, 380), Color.Green);
					}
					if (!FullScreenState) {
						spriteBatch.DrawString(OptionsFont, "No", new Vector2(435, 380), Color.Red);
					}
					if (Difficulty == 1) {
						spriteBatch.DrawString(OptionsFont, "Easy", new Vector2(430, 447), Color.Green);
					}
					else if (Difficulty == 2) {
						spriteBatch.DrawString(OptionsFont, "Medium", new Vector2(430, 447), Color.Blue);
					}
					else if (Difficulty == 3) {
						spriteBatch.DrawString(OptionsFont, "Hard", new Vector2(430, 447), Color.Red);
					}
					if (Speed == 3) {
						spriteBatch.DrawString(OptionsFont, "Slow", new Vector2(450, 585), Color.Green);
					}
					else if (Speed == 2) {
						spriteBatch.DrawString(OptionsFont, "Normal", new Vector2(450, 585), Color.Blue);
					}
					else if (Speed == 1) {
						spriteBatch.DrawString(OptionsFont, "Fast", new Vector2(450, 585), Color.Red);
					}
				}
				// The current mouse coordinates are printed here too, as on the main menu.
				spriteBatch.DrawString(HeadFont, "x:" + Mouse.GetState().X + "y:" + Mouse.GetState().Y, new Vector2(1100, 20), Color.Black);
			}
			
			// Dialog boxes draw after every state block and the Urad screen, so they cover all of
			// them. BoxType picks the kind (1 info, 2 question, 3 selection, 4 input), and
			// InfoType or InputType picks the small or big size.
			if (ShowingBox) {
				if (BoxType == 1) {
					if (InfoType == 1) {
						spriteBatch.Draw(SmallInfoBox, new Vector2(460, 250), Color.White);
						// With ParseText set, the body is wrapped to the box width (300 px for
						// small boxes, 480 px for big ones). Without it, the text is drawn as
						// given, so any line breaks must already be in the string.
						if (ParseText) spriteBatch.DrawString(InfoFont, Other.parseText(InfoFont, 300, InfoBoxText), new Vector2(480, 300), Color.White);
						if (!ParseText) spriteBatch.DrawString(InfoFont, InfoBoxText, new Vector2(480, 300), Color.White);
						spriteBatch.DrawString(HeadFont, InfoBoxHead, new Vector2(480, 260), Color.Gray);
					}
					else if (InfoType == 2) {
						spriteBatch.Draw(BigInfoBox, new Vector2(400, 170), Color.White);
						if (ParseText) spriteBatch.DrawString(InfoFont, Other.parseText(InfoFont, 480, InfoBoxText), new Vector2(420, 225), Color.White);
						if (!ParseText) spriteBatch.DrawString(InfoFont, InfoBoxText, new Vector2(420, 225), Color.White);
						spriteBatch.DrawString(HeadFont, InfoBoxHead, new Vector2(420, 190), Color.Gray);
					}
				}
				if (BoxType == 2) {
					if (InfoType == 2 ) {
						spriteBatch.Draw(BigQuestionBox, new Vector2(405, 180), Color.White);
						spriteBatch.DrawString(HeadFont, QuestionBoxHead, new Vector2(425, 200), Color.Gray);
						if (ParseText) spriteBatch.DrawString(InfoFont, Other.parseText(InfoFont, 480, QuestionBoxText), new Vector2(425, 230), Color.White);
						if (!ParseText) spriteBatch.DrawString(InfoFont, QuestionBoxText, new Vector2(425, 230), Color.White);
						spriteBatch.DrawString(ButtonFont, QuestionBoxAccept, new Vector2(475, 505), Color.White);
						spriteBatch.DrawString(ButtonFont, QuestionBoxDecline, new Vector2(715, 505), Color.White);
						// Stars are shown only when the big question box is open during one of the
						// mini game states 4, 8 or 9. They fill in order left, right, then the
						// raised middle star. For example, Stars 2 lights both side stars and
						// leaves the middle one black; a value above 3 draws no stars.
						if (GameState == 4 || GameState == 8 || GameState == 9) {
							if (Stars == 0) {
								spriteBatch.Draw(Star1Black, new Vector2(450, 372), Color.White);
								spriteBatch.Draw(Star1Black, new Vector2(720, 372), Color.White);
								spriteBatch.Draw(Star2Black, new Vector2(573, 320), Color.White);
							}
							if (Stars == 1) {
								spriteBatch.Draw(Star1, new Vector2(450, 372), Color.White);
								spriteBatch.Draw(Star1Black, new Vector2(720, 372), Color.White);
								spriteBatch.Draw(Star2Black, new Vector2(573, 320), Color.White);
							}
							if (Stars == 2) {
								spriteBatch.Draw(Star1, new Vector2(450, 372), Color.White);
								spriteBatch.Draw(Star1, new Vector2(720, 372), Color.White);
								spriteBatch.Draw(Star2Black, new Vector2(573, 320), Color.White);
							}
							if (Stars == 3) {
								spriteBatch.Draw(Star1, new Vector2(450, 372), Color.White);
								spriteBatch.Draw(Star1, new Vector2(720, 372), Color.White);
								spriteBatch.Draw(Star2, new Vector2(573, 320), Color.White);
							}
						}
					}
					else if (InfoType == 1) {
						spriteBatch.Draw(SmallQuestionBox, new Vector2(450, 260), Color.White);
						spriteBatch.DrawString(HeadFont, QuestionBoxHead, new Vector2(470, 275), Color.Gray);
						if (ParseText) spriteBatch.DrawString(InfoFont, Other.parseText(InfoFont, 300, QuestionBoxText), new Vector2(470, 310), Color.White);
						if (!ParseText) spriteBatch.DrawString(InfoFont, QuestionBoxText, new Vector2(470, 310), Color.White);
						spriteBatch.DrawString(ButtonFont, QuestionBoxAccept, new Vector2(500, 423), Color.White);
						spriteBatch.DrawString(ButtonFont, QuestionBoxDecline, new Vector2(650, 423), Color.White);
					}
				}
				// The selection box exists only in the small variant and draws its text unwrapped.
				if (BoxType == 3 && InfoType == 1) {
					spriteBatch.Draw(SelectionBox, new Vector2(400, 150), Color.White);
					spriteBatch.DrawString(HeadFont, QuestionBoxHead, new Vector2(435, 181), Color.Gray);
					spriteBatch.DrawString(InfoFont, QuestionBoxText, new Vector2(442, 230), Color.White);
					spriteBatch.DrawString(ButtonFont, QuestionBoxAccept, new Vector2(445, 479), Color.White);
					spriteBatch.DrawString(ButtonFont, QuestionBoxDecline, new Vector2(760, 479), Color.White);
				}
				if (BoxType == 4) {
					if (InputType == 1) {
						// Both input boxes are centred on (640, 360) by subtracting half their
						// size. For example, a 400 px wide box starts at x 440. The text positions
						// that follow are fixed and do not move with the texture size.
						spriteBatch.Draw(SmallInputBox, new Vector2(640 - (SmallInputBox.Width / 2), 360 - (SmallInputBox.Height / 2)), Color.White);
						spriteBatch.DrawString(HeadFont, InputHead, new Vector2(485, 290), Color.Gray);
						spriteBatch.DrawString(ButtonFont, InputAccept, new Vector2(592, 417), Color.White);
						spriteBatch.DrawString(HeadFont, PreInputText, new Vector2(529, 352), Color.White);
					}
					if (InputType == 2) {
						spriteBatch.Draw(BigInputBox, new Vector2(640 - (BigInputBox.Width / 2), 360 - (BigInputBox.Height / 2)), Color.White);
						spriteBatch.DrawString(HeadFont, InputHead, new Vector2(408, 180), Color.Gray);
						spriteBatch.DrawString(ButtonFont, InputAccept, new Vector2(574, 486), Color.White);
						spriteBatch.DrawString(InfoFont, InputText, new Vector2(410, 210), Color.White);
						spriteBatch.DrawString(HeadFont, PreInputText, new Vector2(532, 410), Color.White);
					}
				}
			}
			
			// The quiz overlay wraps the question to 400 px and lays out the four answers as a 2 x
			// 2 grid. The counter shows the question number out of a fixed 10.
			if (Buildings.Televizia.ShowingQuiz) {
				spriteBatch.Draw(Buildings.Televizia.GUI, new Vector2(0, 0), Color.AliceBlue);
				spriteBatch.DrawString(HeadFont, Other.parseText(HeadFont, 400, Buildings.Televizia.Otazka), new Vector2(359, 172), Color.Gray);
				spriteBatch.DrawString(ButtonFont, Buildings.Televizia.Odpoved1, new Vector2(376, 428), Color.White);
				spriteBatch.DrawString(ButtonFont, Buildings.Televizia.Odpoved2, new Vector2(646, 428), Color.White);
				spriteBatch.DrawString(ButtonFont, Buildings.Televizia.Odpoved3, new Vector2(376, 490), Color.White);
				spriteBatch.DrawString(ButtonFont, Buildings.Televizia.Odpoved4, new Vector2(646, 490), Color.White);
				spriteBatch.DrawString(ButtonFont, Buildings.Televizia.CisloOtazky + "/10", new Vector2(918, 326), Color.White);
			}
			
			// The info bubble is pinned to the top right at x 930. Both its heading and its body
			// are wrapped to 400 px.
			if (ShowInfoBloob) {
				spriteBatch.Draw(InfoBloob, new Vector2(930, 0), Color.AliceBlue);
				spriteBatch.DrawString(HeadFont, Other.parseText(HeadFont, 400, InfoBloobHead), new Vector2(942, 10), Color.Gray);
				spriteBatch.DrawString(InfoFont, Other.parseText(HeadFont, 400, InfoBloobText), new Vector2(942, 50), Color.White);
			}
			
			// The manual spreads over two columns at x 250 and 650, each wrapped to 500 px of
			// ManualFont width.
			if (ShowingBook) {
				spriteBatch.Draw(Manual, new Vector2(0, 0), Color.AliceBlue);
				spriteBatch.DrawString(ManualHeadFont, BookHead1, new Vector2(255, 130), Color.Black);
				spriteBatch.DrawString(ManualHeadFont, BookHead2, new Vector2(650, 130), Color.Black);
				
				spriteBatch.DrawString(ManualFont, Other.parseText(ManualFont, 500, BookText1), new Vector2(250, 170), Color.Black);
				spriteBatch.DrawString(ManualFont, Other.parseText(ManualFont, 500, BookText2), new Vector2(650, 170), Color.Black);
			}
			
			if (ShowingInfoText) {
				spriteBatch.DrawString(HeadFont, InfoTextText, InfoTextPos, Color.White);
			}
			
			// The tutorial arrow is drawn only on the city map state, tinted red. ArrowType 1 uses
			// the left-pointing texture and 2 the right-pointing one.
			if (ArrowType > 0 && GameState == 3) {
				if (ArrowType == 1) {
					spriteBatch.Draw(ArrowLeft, ArrowPos, Color.Red);
				}
				if (ArrowType == 2) {
					spriteBatch.Draw(ArrowRight, ArrowPos, Color.Red);
				}
			}
			
			// The countdown digit is drawn while Skladka is counting. It is read from the 0 to 59
			// seconds component, so it shows only at 3, 2 and 1; at 0 nothing is drawn.
			if (MiniGames.Skladka.Skladka.Counting) {
				if (CountDownTimer.Seconds == 3) {
					spriteBatch.DrawString(CountDownFont, "3", new Vector2(580, 250), Color.Red);
				}
				if (CountDownTimer.Seconds == 2) {
					spriteBatch.DrawString(CountDownFont, "2", new Vector2(580, 250), Color.Yellow);
				}
				if (CountDownTimer.Seconds == 1) {
					spriteBatch.DrawString(CountDownFont, "1", new Vector2(580, 250), Color.Green);
				}
			}
			
			// The cursor is drawn last so it lies above every overlay, with its top-left corner at
			// the mouse position.
			spriteBatch.Draw(Cursor, new Vector2(Mouse.GetState().X, Mouse.GetState().Y), Color.White);
			
			// End flushes the whole frame's sprites in call order. base.Draw then runs the game's
			// own draw step after the batch is closed.
			spriteBatch.End();
			base.Draw(gameTime);
		}
	}
}
