using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;


namespace ObmeLia
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// The back buffer is fixed at 1280x720 (16:9); the constructor passes these as the
        /// preferred size before the device is created.
        /// </summary>
        const int BackBufferWidth = 1280;
        const int BackBufferHeight = 720;

        /// <summary>
        /// The level list itself
        /// </summary>
        List<string> levelLines = new List<string>();  

        #region Independent Variables
        /// <summary>
        /// The canvas
        /// </summary>
        GraphicsDeviceManager graphics;

        /// <summary>
        /// The current controlling player (Controller 1)
        /// </summary>
        public static PlayerIndex controllingPlayer;

        /// <summary>
        /// Indicates whether or not Melon Madness should check if there is
        /// a save game file
        /// </summary>
        bool shouldLoad;

        /// <summary>
        /// Determines which save file is currently selected in the tournament
        /// loading menu.
        /// </summary>
        int loadSelect;
        #endregion

        #region Variables

        /// <summary>
        /// SpriteBatch for the game
        /// </summary>
        SpriteBatch spriteBatch;
    
        /// <summary>
        /// Path of the level file
        /// </summary>
        string levelFilePath;

        string nextLevelTheme;
        
        /// <summary>
        /// Transparency variable of the front menu
        /// </summary>
        byte blackTrans = 0;

        /// <summary>
        /// Determines if the black transparency will change on the next draw cycle
        /// </summary>
        bool changeTrans;

        /// <summary>
        /// When true, will pull up the load confirmation screen
        /// </summary>
        bool loadConfirm;

        /// <summary>
        /// Determines width of the tournament
        /// </summary>
        int MatchSetting;

        /// <summary>
        /// Opacity of the flickering front menu layer
        /// </summary>
        public byte FrontMenuOpacity;

        /// <summary>
        /// The opacity of the content at the very beginning of the game
        /// </summary>
        byte introTransparency;

        /// <summary>
        /// Used to determine when to change the menu at the very beginning of the
        /// game
        /// </summary>
        bool menuDone;

        int newYval;

        /// <summary>
        /// The ingame pause menu
        /// </summary>
        Texture2D InGameMenu;

        /// <summary>
        /// The team selection menu
        /// </summary>
        Texture2D TeamSelectBG;

        /// <summary>
        /// The tournament selection menu
        /// </summary>
        Texture2D TournamentSelectBG1, TournamentSelectBG2, TournamentSelectBG3, TournamentSelectBG4, TournamentSelectBG5;

        /// <summary>
        /// The cover on the tournament selection menu
        /// </summary>
        Texture2D TeamSelectBGCover;

        /// <summary>
        /// The exhibition match selection menu
        /// </summary>
        Texture2D ExhibitionSelectBG;

        /// <summary>
        /// The slide-near-the-selection box on the player selection menu
        /// </summary>
        Texture2D SelectBox1B, SelectBox1C, SelectBox1E, SelectBox2B, SelectBox2C,
SelectBox2E, SelectBox3B, SelectBox3C, SelectBox3E, SelectBox4B, SelectBox4C, SelectBox4E;

        /// <summary>
        /// Determines if there are only X teams in the tournament.
        /// </summary>
        bool levelTourneyType;

        /// <summary>
        /// Determines next level configuration in exhibition
        /// </summary>
        public int EnvironmentOption = 1;
        /// <summary>
        /// The exhibition settings below the environment. The start values are the defaults shown
        /// before the player changes anything.
        /// </summary>
        private int Team1Option = 1, Team1KeeperOption = 6, Team1StrikerOption = 6, Team2Option = 2, Team2KeeperOption = 6, Team2StrikerOption = 6, GameTimeOption = 2, ToScoreOption = 2;

        /// <summary>
        /// Answer given to the level script asking.
        /// </summary>
        string Team1Answer = "", Team2Answer = "", Team1KeeperAnswer = "", Team1StrikerAnswer = "", Team2KeeperAnswer = "", Team2StrikerAnswer = "", GameTimeAnswer = "", ToScoreAnswer = "";

        /// <summary>
        /// Determines if level is not completed yet before allowing level to move on to the next screen
        /// </summary>
        bool notReady = false;

        /// <summary>
        /// Battle power info on the player selection menu
        /// </summary>
        AnimationPlayer S1Pwr, S2Pwr, S3Pwr, S4Pwr;

        /// <summary>
        /// Speed info on the player selection menu
        /// </summary>
        AnimationPlayer S1Spd, S2Spd, S3Spd, S4Spd;

        /// <summary>
        /// Control info on the player selection menu
        /// </summary>
        AnimationPlayer S1Ctr, S2Ctr, S3Ctr, S4Ctr;

        /// <summary>
        /// Agility info on the player selection menu
        /// </summary>
        AnimationPlayer S1Agl, S2Agl, S3Agl, S4Agl;

        /// <summary>
        /// Jump info on the player selection menu
        /// </summary>
        AnimationPlayer S1Jmp, S2Jmp, S3Jmp, S4Jmp;


        /// <summary>
        /// Determines whether there is currently a Player 1 in exhibition or tournament
        /// </summary>
        public bool P1Exists = false;

        /// <summary>
        /// Determines whether there is currently a Player 2 in exhibition or tournament
        /// </summary>
        public bool P2Exists = false;

        /// <summary>
        /// Determines whether there is currently a Player 3 in exhibition or tournament
        /// </summary>
        public bool P3Exists = false;

        /// <summary>
        /// Determines whether there is currently a Player 4 in exhibition or tournament
        /// </summary>
        public bool P4Exists = false;


        /// <summary>
        /// FIRST exhibition slot readiness
        /// </summary>
        public bool Slot1Ready = false;

        /// <summary>
        /// SECOND exhibition slot readiness
        /// </summary>
        public bool Slot2Ready = false;

        /// <summary>
        /// THIRD exhibition slot readiness
        /// </summary>
        public bool Slot3Ready = false;

        /// <summary>
        /// FOURTH exhibition slot readiness
        /// </summary>
        public bool Slot4Ready = false;



        /// <summary>
        /// FIRST exhibition slot power
        /// </summary>
        public int Slot1Pwr = 2;

        /// <summary>
        /// SECOND exhibition slot power
        /// </summary>
        public int Slot2Pwr = 7;

        /// <summary>
        /// THIRD exhibition slot power
        /// </summary>
        public int Slot3Pwr = 7;

        /// <summary>
        /// FOURTH exhibition slot power
        /// </summary>
        public int Slot4Pwr = 2;

        /// <summary>
        /// FIRST exhibition slot speed
        /// </summary>
        public int Slot1Spd = 5;

        /// <summary>
        /// SECOND exhibition slot speed
        /// </summary>
        public int Slot2Spd = 4;

        /// <summary>
        /// THIRD exhibition slot speed
        /// </summary>
        public int Slot3Spd = 4;

        /// <summary>
        /// FOURTH exhibition slot speed
        /// </summary>
        public int Slot4Spd = 5;

        /// <summary>
        /// FIRST exhibition slot agility
        /// </summary>
        public int Slot1Agl = 4;

        /// <summary>
        /// SECOND exhibition slot agility
        /// </summary>
        public int Slot2Agl = 6;

        /// <summary>
        /// THIRD exhibition slot agility
        /// </summary>
        public int Slot3Agl = 6;

        /// <summary>
        /// FOURTH exhibition slot agility
        /// </summary>
        public int Slot4Agl = 4;

        /// <summary>
        /// FIRST exhibition slot control
        /// </summary>
        public int Slot1Ctr = 7;

        /// <summary>
        /// SECOND exhibition slot control
        /// </summary>
        public int Slot2Ctr = 3;

        /// <summary>
        /// THIRD exhibition slot control
        /// </summary>
        public int Slot3Ctr = 3;

        /// <summary>
        /// FOURTH exhibition slot control
        /// </summary>
        public int Slot4Ctr = 7;

        /// <summary>
        /// FIRST exhibition slot jump
        /// </summary>
        public int Slot1Jmp = 7;

        /// <summary>
        /// SECOND exhibition slot jump
        /// </summary>
        public int Slot2Jmp = 5;

        /// <summary>
        /// THIRD exhibition slot jump
        /// </summary>
        public int Slot3Jmp = 5;

        /// <summary>
        /// FOURTH exhibition slot jump
        /// </summary>
        public int Slot4Jmp = 7;


        /// <summary>
        /// FIRST exhibition slot handicap
        /// </summary>
        public int Slot1HCap = 0;

        /// <summary>
        /// SECOND exhibition slot handicap
        /// </summary>
        public int Slot2HCap = 0;

        /// <summary>
        /// THIRD exhibition slot handicap
        /// </summary>
        public int Slot3HCap = 0;

        /// <summary>
        /// FOURTH exhibition slot handicap
        /// </summary>
        public int Slot4HCap = 0;
        #endregion

        #region 1.0.1.1.0 variables
        /// <summary>
        /// Enviornment selection thumbnail
        /// </summary>
        Texture2D Light, Darkness, Earth, Wood, Wind, Thunder, Ice, Water, Blood,
Fire, EnvironmentThumb;
        

        /// <summary>
        /// Scale of the menu entries
        /// </summary>
        float menuEntryScale;
        Vector2 stringCenter;

        /// <summary>
        /// Begin opening logo
        /// </summary>
        Texture2D splash2;

        /// <summary>
        /// End opening logo
        /// </summary>
        Texture2D splash1;

        /// <summary>
        /// Determines what object to load into its corresponding spot
        /// </summary>
        int loadConfirmState = 0;

        /// <summary>
        /// Graphical representation of the Y button
        /// </summary>
        Texture2D buttonImageY;

        /// <summary>
        /// Graphical representation of the A button
        /// </summary>
        Texture2D buttonImageA;

        /// <summary>
        /// Graphical representation of the B button
        /// </summary>
        Texture2D buttonImageB;

        /// <summary>
        /// Graphical representation of the R button
        /// </summary>
        Texture2D buttonImageR;

        /// <summary>
        /// Whether or not the game has progressed to the tutorial
        /// </summary>
        public bool usingTut = false;

        /// <summary>
        /// Whether or not the game has progressed to the scenario
        /// </summary>
        public bool usingScen = false;
        #endregion

        /// <summary>
        /// Determines what team the Player 1 slot is
        /// </summary>
        private Faces player1Face = Faces.Dead; //default color references

        /// <summary>
        /// Determines what team the Player 2 slot is
        /// </summary>
        private Faces player2Face = Faces.Goblin; //default color references

        /// <summary>
        /// Determines what team the Player 3 slot is
        /// </summary>
        private Faces player3Face = Faces.Jack; //default color references

        /// <summary>
        /// Determines what team the Player 4 slot is
        /// </summary>
        private Faces player4Face = Faces.Laar; //default color references

        /// <summary>
        /// Path for the current level in string form
        /// </summary>
        string nextLevelName;

        bool notJustBack;
        StorageDevice device;

        /// <summary>
        /// New score of Team 1.
        /// </summary>
        int newScoreA1;

        /// <summary>
        /// New score of Team 2.
        /// </summary>
        int newScoreB1;

        /// <summary>
        /// New score of Team 3.
        /// </summary>
        int newScoreA2;

        /// <summary>
        /// New score of Team 4.
        /// </summary>
        int newScoreB2;

        Save save;
        
        /// <summary>
        /// The previous-frame pad states let a press be acted on only on the frame it begins, not
        /// on every frame it is held.
        /// </summary>
        private GamePadState prevgamePadState1;

        private GamePadState prevgamePadState2;

        private GamePadState prevgamePadState3;

        private GamePadState prevgamePadState4;
        private GamePadState prevgamePadState5;
        
        private Vector2 ExhibitionMenuPos = new Vector2(1, 1);

        private Vector2 P1MenuCoordinates = new Vector2(2, 1), P2MenuCoordinates = new Vector2(1, 1), P3MenuCoordinates = new Vector2(1, 1), P4MenuCoordinates = new Vector2(1, 1);
        private Vector2 NextP1MenuCoordinates = new Vector2(1, 1), NextP2MenuCoordinates = new Vector2(1, 1), NextP3MenuCoordinates = new Vector2(1, 1), NextP4MenuCoordinates = new Vector2(1, 1);
        private Vector2 menuShake = new Vector2(0, 0);
        private Vector2 origin = new Vector2(0, 500);
        private List<string> lines = new List<string>();
        private Texture2D pause, pauseImage, mainMenu, mainMenu2, mainMenu3, mainMenu4, startScreen, startScreen2, tutorial1, tutorial2, tutorial3, MenuItem1, MenuItem2, 
            MenuItem3, MenuItem4, MenuItem5, MenuItem6, MenuItem6B, intermissionBG1A, intermissionBG1B, intermissionBG2A, intermissionBG2B, intermissionBG3A, intermissionBG3B, 
            intermissionBG4A, intermissionBG4B, intermissionBG5A, intermissionBG5B, HeadSlot1, HeadSlot2, HeadSlot3, HeadSlot4, Head1, Head2, Head3, Head4, Head5, Head6, Head7, Head8, Head9, Head10, Head11, Head12;
        private Cue music;
        private Cue menuShift;
        private AudioEngine audioEngine;
        private int menuCount;
        private WaveBank waveBank;
        private SoundBank soundBank;
        private AudioCategory musicCategory;
        private Controls controls;
        private bool paused;
        private object stateobj;
        private bool donedFix;
        private Level level;
        private int introFrameCount;
        /// <summary>
        /// The value 25 is the starting value of this field.
        /// </summary>
        private byte startScreenFade = 25;
        private int prevMenuCount;
        private PlayerIndex slot1, slot2, slot3, slot4;
        /// <summary>
        /// Only slot4Used is set here, but bool fields default to false, so all four start unused.
        /// </summary>
        private bool slot1Used, slot2Used, slot3Used, slot4Used = false;
        private int stage;
        private int indexToEdit;
        private int columnToEdit;
        private bool completedStartup = false;
        private int tourneyNo = 1;
        private int tourneyMatchNo = 0;
        private bool intermissionPoint = false;
        /// <summary>
        /// The value 20 is the starting value of firstPlayer.
        /// </summary>
        private int firstPlayer = 20;
        public int correctionCounter = 1;
        private int shiftAmount = 10;
        /// <summary>
        /// This is the starting name used for the save game.
        /// </summary>
        private string saveGame = "savegame0";
        private SpriteFont Arial, Arial2, Arial3, ingame;
        public bool tourneyType;
        private bool up = true, down;
        public Texture2D boundIco;
        private bool Reload;
        private bool fadeOut = true;
        private string[] array1 = new string[2];
        private List<Animation> AttributePoint = new List<Animation>();
        private string levelID = "Hub";

        private CreditsLine credits;
        private bool firstTime = true;
        /// <summary>
        /// Both keyboard states start from a real reading taken at construction, so keys already
        /// held at startup do not count as new presses on the first update.
        /// </summary>
        private KeyboardState previousKeyboardState = Keyboard.GetState();
        private KeyboardState lastKeyboardState = Keyboard.GetState();
        private TutorialPage tutPage;
        /// <summary>
        /// The game always starts in the intro state, and this starting value is written straight
        /// to the field, so it does not go through the saving setter.
        /// </summary>
        private GameState CurrentState = GameState.intro;
        private int QuitCount = 1;

        /// <summary>
        /// The current state of the game; leaving the main game saves the data
        /// </summary>
        public GameState currentState
        {
            // Other code should read and change the state through this property, so that the
            // save-on-exit rule below cannot be skipped.
            get
            {
                return CurrentState;
            }
            set
            {
                // The check uses the old state, before it is replaced. Any change made while in
                // mainGame saves first, even one that sets mainGame again. Changes between other
                // states never save.
                if (CurrentState == GameState.mainGame)
                {
                    // The save runs before the new state is stored, so the data written is still
                    // in its in-game condition.
                    SaveData(controllingPlayer);
                }
                CurrentState = value;
            }
        }

        #region Constructor
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // The GamerServicesComponent is added here so that base.Initialize starts it along
            // with the other components.
            Components.Add(new GamerServicesComponent(this));
            Content.RootDirectory = "Content";

            // These are only the preferred sizes. The GraphicsDeviceManager applies them when it
            // creates the device, which is why they are set in the constructor and not later.
            graphics.PreferredBackBufferWidth = BackBufferWidth;
            graphics.PreferredBackBufferHeight = BackBufferHeight;

            controls = new Controls();
            changeControls(0);

            save = new Save();

            #region Editor Stuff
            //Spaces are not allowed to be used in the lines of the level text file.
            //EVERY line that is used as data must be in the EXACT same dimensions.

            levelLines.Add("################################################################################");//80
            // Every row is 80 characters, the same as the first one, and there are 30 rows. Tokens
            // such as BP, TK and Y1 take two columns each, so adding or moving one must keep the
            // row the same width.
            levelLines.Add("################################################################################");
            levelLines.Add("################################################################################");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....BP......BP........................................BP..TK..BP....######");
            levelLines.Add("######....................................................................######");
            levelLines.Add("######....Y1........................................................Y1....######");
            levelLines.Add("################################################################################");
            levelLines.Add("################################################################################");
            levelLines.Add("################################################################################");
            #endregion
        }

        /// <summary>
        /// This copies the save fields by hand into a new Save and writes that copy. A field added
        /// to Save is not written unless it is also copied here.
        /// </summary>
        private void DoSaveGame(StorageDevice device)
        {
            Save save1 = new Save();
            save1.forceFinalScoreA = save.forceFinalScoreA;
            save1.forceFinalScoreB = save.forceFinalScoreB;
            save1.forceLock = save.forceLock;
            save1.forceLosses = save.forceLosses;
            save1.forceSemifinalScoreA = save.forceSemifinalScoreA;
            save1.forceSemifinalScoreB = save.forceSemifinalScoreB;
            save1.forceWins = save.forceWins;
            save1.hydroFinalScoreA = save.hydroFinalScoreA;
            save1.hydroFinalScoreB = save.hydroFinalScoreB;
            save1.hydroLock = save.hydroLock;
            save1.hydroLosses = save.hydroLosses;
            save1.hydroSemifinalScoreA = save.hydroSemifinalScoreA;
            save1.hydroSemifinalScoreB = save.hydroSemifinalScoreB;
            save1.hydroWins = save.hydroWins;
            save1.natureFinalScoreA = save.natureFinalScoreA;
            save1.natureFinalScoreB = save.natureFinalScoreB;
            save1.natureLosses = save.natureLosses;
            save1.natureSemifinalScoreA = save.natureSemifinalScoreA;
            save1.natureSemifinalScoreB = save.natureSemifinalScoreB;
            save1.natureWins = save.natureWins;
            save1.painFinalScoreA = save.painFinalScoreA;
            save1.painFinalScoreB = save.painFinalScoreB;
            save1.painLock = save.painLock;
            save1.painLosses = save.painLosses;
            save1.painSemifinalScoreA = save.painSemifinalScoreA;
            save1.painSemifinalScoreB = save.painSemifinalScoreB;
            save1.painWins = save.painWins;
            save1.titanFinalScoreA = save.titanFinalScoreA;
            save1.titanFinalScoreB = save.titanFinalScoreB;
            save1.titanLock = save.titanLock;
            save1.titanLosses = save.titanLosses;
            save1.titanSemifinalScoreA = save.titanSemifinalScoreA;
            save1.titanSemifinalScoreB = save.titanSemifinalScoreB;
            save1.titanWins = save.titanWins;

            try
            {
                // The container is opened on the device passed in, which can differ from the
                // device field.
                using StorageContainer container = device.OpenContainer("Melon Madness - Save Game");

                // The file always sits inside the container's own folder. The container title and
                // this file name must match whatever the loading code opens, or the save file will
                // not be found.
                string filename = Path.Combine(container.Path, "MelonMadness.sav");

                // FileMode.Create overwrites an existing save file. Each call replaces the whole
                // file and never adds to it.
                using FileStream stream = File.Open(filename, FileMode.Create);
                // XmlSerializer writes only public fields and properties of Save, and Save needs a
                // public parameterless constructor.
                XmlSerializer serializer = new XmlSerializer(typeof(Save));
                serializer.Serialize(stream, save1);
            }
            catch (Exception err)
            {
                // Report any errors.
                System.Diagnostics.Debug.WriteLine(err.Message);
            }
        }
        #endregion

        #region Control Setting 2.0
        public void changeControls(int scheme)
        {
        }
        #endregion

        #region Initialize
        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            Window.Title = "Calvenor: A Meloncholy Tale";
            // The AudioEngine must be created first, because the wave bank and sound bank both
            // take it in their constructors. The paths point to files built from the XACT project.
            audioEngine = new AudioEngine(@"Content\Sounds\MMXACT.xgs");
            waveBank = new WaveBank(audioEngine, @"Content\Sounds\Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, @"Content\Sounds\Sound Bank.xsb");
            
            // "Music" must be the name of a category in the XACT project; it is kept so music
            // volume can be changed on its own.
            musicCategory = audioEngine.GetCategory("Music");
            
            // Trial mode is never simulated, so any trial checks behave as they would for a full
            // copy.
            Microsoft.Xna.Framework.GamerServices.Guide.SimulateTrialMode = false;
           
            // base.Initialize is called last. It initializes the components, the gamer services
            // component included, and in XNA it also calls LoadContent.
            base.Initialize();
        }
        #endregion
    }
}
