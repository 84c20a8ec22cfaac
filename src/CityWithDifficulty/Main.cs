/*
 * Declares the game's central class, whose public static fields hold the state that other game
 * objects read and write: the game state code, money, karma, level and experience, dialog box
 * contents, building status values, and shared textures, fonts and sounds. The constructor creates
 * the graphics device manager, sets the content root folder, and builds the building, weather,
 * minigame and system objects, passing this game instance to each constructor that takes one.
 * Initialize then fixes a 1280x720 back buffer, applies it, hides the system mouse pointer and
 * hands over to the base Initialize.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using CityWithDifficulty.Buildings;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using CityWithDifficulty.Systems;

namespace CityWithDifficulty
{
    public partial class Main : Game
    {
        #region Deklaracie premennych
        /// <summary>
        /// Static so that other classes can reach the device manager and sprite batch without a
        /// reference to the game; graphics is assigned in the constructor, and being static, only
        /// one Main instance can meaningfully exist at a time.
        /// </summary>
        public static GraphicsDeviceManager graphics;
        public static SpriteBatch spriteBatch;

        //Game States
        public static int GameState = 0;        // -1 = Main Menu, 0 = hlavne menu, 1 = hra, 2 = happy end, 3 = bad end, 4 = game is not saved, 5=nastavenia hry,9 = options
        /// <summary>
        /// Money, karma, level and experience are static, so every class in the game reads and
        /// changes the same single values.
        /// </summary>
        public static int Money;
        public static String Nick; // meno prezidenta
        public static int Karma; // nastavi sa pomocou akcii spravenych pocas hry
        public static string Month; // mesiac
        public static int Level; // level prezidenta
        /// <summary>
        /// MaxExp is the experience goal and CurrentExp the progress toward it; both are plain ints
        /// with no bound enforced in these declarations.
        /// </summary>
        public static int MaxExp;// max exp required for next level
        public static int CurrentExp;// curennt exprerience
        public static int TutorialStage;//0 for no dialog, 1 for clicked on help button
        private bool FullScreenState;//false for no fullscreen, true with fullsize =1280x720
        private bool HighScoreState;
        public static int ArrowType;//change cursor type for cars mini game
        public static Vector2 ArrowPos;//mouse position when clicking on LMB
        //Sound Effects
        public static SoundEffect Sucess;
        public static SoundEffect CountDown;
        private SoundEffect Click;
        private SoundEffect Menu;
        public static SoundEffect Bloob;
        public static Song SkladkaTheme, MainMusic, NightMusic;//Hudba
        /// <summary>
        /// Running totals of money received and spent, kept as separate counters rather than
        /// derived from the current Money value.
        /// </summary>
        public static int TotalReceivedMoney, TotalSpendedMoney;
        public static int HighestDumpScore;
        // Gui textury deklaracia
        private Texture2D Gui;
        private Texture2D BuildMenu;
        private Texture2D Cursor;
        private Texture2D SudGUI;
        private Texture2D SudPripad;
        private Texture2D Sad, Good, Evil, Angel; // gifty reakcie
        /// <summary>
        /// Experience bar area; only declared here, it receives its size and position outside the
        /// constructor and Initialize.
        /// </summary>
        private Rectangle ExpRectangle;
        //Houses declaration
        public static Urad Urad;
        private Kniznica Kniznica;
        private Televizia Televizia;
        private Sud Sud;
        public bool ShowingBuild;
        //Booleany ohladom aktivnej budovy
        public static int LibraryStatus;
        public static int TVStatus;
        public static int UradStatus;
        public static int SudStatus;
        public static int NemocnicaStatus;
        public static int SkolaStatus;
        public static int BaracekStatus;
        public static int Barak1Status;
        public static int Barak2Status;
        //Dimensions declaration
        private Rectangle LibraryRectangle;
        private Rectangle TVRectangle;
        private Rectangle UradRectangle;
        private Rectangle NemocnicaRectangle;
        private Rectangle SkolaRectangle;
        private Rectangle SudRectangle;
        private Rectangle BaracekRectangle;
        private Rectangle Barak1Rectangle;
        private Rectangle Barak2Rectangle;
        //Building Textures Declaration
        public static Texture2D KniznicaTexture;
        public static Texture2D UradTexture;
        public static Texture2D NemocnicaTexture;
        public static Texture2D SkolaTexture;
        public static Texture2D TVTexture;
        public static Texture2D SudTexture;
        private Texture2D Barak1Texture;
        private Texture2D Barak2Texture;
        private Texture2D BaracekTexture;
        //Building Icon Textures Declaration - Ikonky na hornom pruhu
        private Texture2D LibraryIcon1, LibraryIcon2;
        private Texture2D UradIcon1, UradIcon2;
        private Texture2D NemocnicaIcon1, NemocnicaIcon2;
        private Texture2D SudIcon1, SudIcon2;
        private Texture2D SkolaIcon1, SkolaIcon2;
        private Texture2D TVIcon1, TVIcon2;
        private Texture2D CestaIcon1, CestaIcon2;
        //Building Icon Rectangle Declaration
        private Rectangle LibraryIcon;
        private Rectangle UradIcon;
        private Rectangle NemocnicaIcon;
        private Rectangle SudIcon;
        private Rectangle SkolaIcon;
        private Rectangle TVIcon;
        private Rectangle CestaIcon;
        /// <summary>
        /// Unlike most rectangles further down, the icon rectangles and DumpRect get no initializer
        /// here, so they start as empty rectangles at 0,0.
        /// </summary>
        private Rectangle DumpRect;
        //Map/City Texture Declaration - Textura mesta pri rozlicnych pocasiach
        private Texture2D Map1, Map2, Map3;
        private Texture2D Map1Night, Map2Night, Map3Night;
        private Texture2D Skladka;
        private Texture2D Dump;
        private Texture2D ExpRect;
        private Texture2D RedChart, GreenChart, BlueChart;
        //Cesta
        public static int Cesta;
        //Systemy - pocasie,autka,hviezda,sanitka,atd.
        private Weather Weather;
        private Cars Cars;
        public static Mensiny Mensiny;
        private Life Life;
        private SoundEffect RainLoop;
        /// <summary>
        /// A SoundEffectInstance, unlike a plain SoundEffect play call, can be looped, paused and
        /// stopped later, which the rain and fire sounds keep a handle for.
        /// </summary>
        private SoundEffectInstance RainLoopInstance;
        private SoundEffect FireEffect;
        public static SoundEffectInstance FireInstance;
        //Variables
        public static int WeatherID;
        public static Vector2 InfoTextPos;//helping variable
        //Book Textures, Positions
        private Texture2D Library;//background kniznice
        private Texture2D OpenedBook;
        public static Texture2D LampaTexture;//background sudu
        private Texture2D MenuTexture;
        private Texture2D EnglishMenuTexture;
        private Texture2D BackgroundMenu;
        private Texture2D EnglishOptions;
        private Texture2D SlovakOptions;
        private Texture2D Trophy;
        private Texture2D Manual;
        private Texture2D ManualButton;
        private Rectangle English;//vlajka
        private Rectangle Slovak;//vlajka
        private Rectangle TrophyRect;
        private Rectangle BookRect;
        private Rectangle ManualButtonRect;
        private int CurrentBookPage;
        public static int CurrentBook;
        public static int MaxBookPage;
        public static string BookText1,BookText2,BookHead1,BookHead2; //bookText, strany prilba knih
        private CityWithDifficulty.MiniGames.Sanitka.Sanitka Sanitka;
        //Pozicia main menu
        private Rectangle EcologyBook = new Rectangle(364, 81, 106, 139);
        private Rectangle AuthorsBook = new Rectangle(837, 75, 100, 110);
        private Rectangle BuildRect = new Rectangle(18, 628, 100, 100);
        private Rectangle StatisticsRect = new Rectangle(141, 637, 100, 100);
        private Rectangle SaveGameRect = new Rectangle(282, 631, 100, 100);
        private Rectangle EmoticonRect = new Rectangle(1190, 629, 100, 100);
        private Rectangle MoneyRect = new Rectangle(1035, 660, 100, 100);
        private Rectangle MenuButton1 = new Rectangle(468, 390, 350, 50);
        private Rectangle MenuButton2 = new Rectangle(468, 482, 350, 50);
        private Rectangle MenuButton3 = new Rectangle(468, 571, 350, 50);
        private Rectangle End = new Rectangle(1128, 46, 100, 100);
        private Rectangle FacebookRect = new Rectangle(1194, 644, 64, 64);
        private Rectangle EmailRect = new Rectangle(1116, 644, 64, 64);
        private Rectangle NewsRect = new Rectangle(1038, 644, 64, 64);
        private Rectangle FullScreenRect = new Rectangle(180, 383, 320, 45);
        private Rectangle DifficultyRect = new Rectangle(180, 454, 380, 45);
        private Rectangle HighScoreRect = new Rectangle(180, 527, 320, 45);
        private Rectangle SpeedRect = new Rectangle(180, 600, 320, 45);
        /// <summary>
        /// BookBack spans x 229 to 635 and BookNext x 644 to 1050, so the two page halves of the
        /// opened book do not overlap and an 8 pixel gap between them matches neither.
        /// </summary>
        private Rectangle BookNext = new Rectangle(644, 112, 407, 483);
        private Rectangle BookBack = new Rectangle(229, 113, 407, 483);
        private Texture2D Star1, Star2,Star1Black,Star2Black;
        private Texture2D DumpBackgroundTexture,BinTexture;
        public static Texture2D BinSizedTexture;
        private Rectangle BinRect;
        private Vector2 BinPos;
        private Texture2D Bin1Texture,Bin2Texture,Bin3Texture;
        public static Texture2D Bin1Sized, Bin2Sized, Bin3Sized;
        /// <summary>
        /// SkladkaPokusy is static and shared, while SkladkaBody is a per-instance field;
        /// HighestDumpScore keeps the best dump result separately.
        /// </summary>
        public static int SkladkaPokusy;
        private int SkladkaBody;
        //EKO
        public static Texture2D EkoSlov, EkoEng, KatSlov, KatEng, AutSlov, AutEng, FtrSlov, FtrEng;
        private Texture2D SmallInfoBox, BigQuestionBox, BigInfoBox, SmallQuestionBox, SmallInputBox, BigInputBox;
        public static Texture2D InfoBloob;
        private Texture2D LargeInfoBox;
        private Texture2D SelectionBox;
        private SpriteFont InfoFont;
        private SpriteFont CountDownFont;
        private SpriteFont HeadFont, ManualFont, ManualHeadFont;
        private SpriteFont ButtonFont;
        private SpriteFont OptionsFont;
        private Rectangle CloseInfoBloob;//precita small box
        public static Texture2D ArrowLeft;// ikona sipiek ohladom sanitky
        public Texture2D ArrowRight;
        #region Input box declare
        /// <summary>
        /// Besides the InputType code, the input box carries its own text, heading, accept label,
        /// text type and an id telling the handler which request the box answers.
        /// </summary>
        public static int InputType;// 0)no inputbox, 1)select 0, 2) text, 3)number
        public static string InputText;
        public static string InputHead;
        public static string InputAccept;
        public static int InputTextType;
        public static int InputBoxID;
        #endregion
        public static int CanPress;
        #region Info box declare
        /// <summary>
        /// Info and question boxes share these static strings, so setting new text replaces
        /// whatever box content was shown before.
        /// </summary>
        public static string InfoBoxText, InfoBoxHead, QuestionBoxText, QuestionBoxAccept, QuestionBoxDecline;
        /// <summary>
        /// QuestionBoxID identifies which question is open, so a single accept or decline handler
        /// can act on the correct one.
        /// </summary>
        public static int QuestionBoxID;
        public static string QuestionBoxHead;
        public static int BoxType;
        #endregion
        #region Info box2 (bloob) declare
        public static int InfoType;
        public static string InfoTextText, InfoBloobHead, InfoBloobText;
        #endregion
        /// <summary>
        /// TimeSpan values built with three arguments are hours, minutes and seconds, so
        /// TutorialTimer starts at 3 seconds and CountDownTimer at 4 seconds.
        /// </summary>
        public static TimeSpan TimeUpdate;
        private TimeSpan TutorialTimer = new TimeSpan(0,0,3);
        private TimeSpan CountDownTimer = new TimeSpan(0,0,4);
        /// <summary>
        /// CountDownPlayed lets code record that the countdown sound has already started.
        /// </summary>
        public bool CountDownPlayed;
        /// <summary>
        /// Button hit areas for the dialog boxes, centered near the middle of the 1280x720 screen;
        /// the big question box's Yes spans x 455 to 614 and No x 705 to 864.
        /// </summary>
        private Rectangle SmallBoxRect = new Rectangle(582, 411, 100, 50);
        private Rectangle BigQuestionBoxRectYes = new Rectangle(455,505, 160, 45);
        private Rectangle BigQuestionBoxRectNo = new Rectangle(705,505, 160, 40);
        private Rectangle BigInfoBoxRect = new Rectangle(575, 500, 160, 45);
        private Rectangle SmallQuestionBoxRectYes = new Rectangle(500, 423, 100, 50);
        private Rectangle SmallQuestionBoxRectNo = new Rectangle(650, 423, 100, 50);
        private Rectangle SmallInputBoxRect = new Rectangle(580, 412, 100, 50);
        private Rectangle BigInputBoxRect = new Rectangle(565, 477, 150, 50);
        /// <summary>
        /// Selection box controls: Back at x 440 to 539, Accept at 617 to 680 and Next at 742 to
        /// 841, all on the same row starting at y 472.
        /// </summary>
        private Rectangle SelectionBoxBack = new Rectangle(440, 472, 100, 42);
        private Rectangle SelectionBoxNext = new Rectangle(742,472, 100, 42);
        private Rectangle SelectionBoxAccept = new Rectangle(617, 472, 64, 42);
        #endregion
        /// <summary>
        /// The graphics device manager has to exist before Initialize runs, and the content root
        /// must be set before any content is loaded, which is why both happen first here.
        /// </summary>
        public Main()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            // The building and weather objects take this game instance, while the ambulance
            // minigame, Cars, Mensiny and Life are built without one.
            Urad = new Urad(this);
            Kniznica = new Kniznica(this);
            Televizia = new Televizia(this);
            Sud = new Sud(this);
            Weather = new Weather(this);
            Sanitka = new MiniGames.Sanitka.Sanitka();
            Cars = new Cars();
            Mensiny = new Mensiny();
            Life = new Life();
        }
        /// <summary>
        /// Runs once after construction; the resolution change only takes effect on the device
        /// through ApplyChanges, so the preferred width and height alone would not resize the back
        /// buffer.
        /// </summary>
        protected override void Initialize()
        {
            //Sets default screen size
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            graphics.ApplyChanges();
            // The system mouse pointer is hidden here.
            IsMouseVisible = false;
            // The base Initialize comes last because in XNA and MonoGame it calls LoadContent, so
            // the screen size is already applied when content loads.
            base.Initialize();
        }
    }
}
