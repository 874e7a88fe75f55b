/*
 * Loads every texture, font and animation the menus and match screens draw, fills the credits list
 * and starts the menu music when the framework asks for content. A reset routine puts the
 * team-selection screen back to its starting values. Ten fixed tournament match setups follow, and
 * each fills two kinds of state together. Display strings on this class name the teams, players
 * and settings, while numeric option codes go on the shared controls object; the keeper and
 * striker codes are then copied back from controls onto this class. Every MatchN writes all eight
 * answer strings that defaultEverything clears, so strings from an earlier match never carry into
 * the next one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Input.Touch;

namespace ObmeLia {
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game {

        #region LoadAndUnload 

        /// <summary>
        /// The framework calls this once graphics are ready. Each asset name below is a path
        /// relative to the content manager's root, with the backslash doubled because it sits in an
        /// ordinary C# string. A misspelled or missing asset throws a ContentLoadException at
        /// startup rather than when the screen is first drawn.
        /// </summary>
        protected override void LoadContent() {

            // Built here because it needs GraphicsDevice, which the framework has set up by the
            // time LoadContent is called.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // load tutorial page backgrounds
            pauseImage = Content.Load<Texture2D>("BoxIdea"); 
            // Each of the five numbered tournament screens has its own field, so adding a sixth
            // screen needs a new field as well as a new load line.
            TournamentSelectBG1 = Content.Load<Texture2D>("menus\\TournamentScreen1");
            TournamentSelectBG2 = Content.Load<Texture2D>("menus\\TournamentScreen2");
            TournamentSelectBG3 = Content.Load<Texture2D>("menus\\TournamentScreen3");
            TournamentSelectBG4 = Content.Load<Texture2D>("menus\\TournamentScreen4");
            TournamentSelectBG5 = Content.Load<Texture2D>("menus\\TournamentScreen5");

            // load intermission screen backgrounds
            intermissionBG1A = Content.Load<Texture2D>("menus\\Cup1A");
            // Each of the five cups gets an A and a B image, ten textures in all, loaded in cup
            // order.
            intermissionBG1B = Content.Load<Texture2D>("menus\\Cup1B");
            intermissionBG2A = Content.Load<Texture2D>("menus\\Cup2A");
            intermissionBG2B = Content.Load<Texture2D>("menus\\Cup2B");
            intermissionBG3A = Content.Load<Texture2D>("menus\\Cup3A");
            intermissionBG3B = Content.Load<Texture2D>("menus\\Cup3B");
            intermissionBG4A = Content.Load<Texture2D>("menus\\Cup4A");
            intermissionBG4B = Content.Load<Texture2D>("menus\\Cup4B");
            intermissionBG5A = Content.Load<Texture2D>("menus\\Cup5A");
            intermissionBG5B = Content.Load<Texture2D>("menus\\Cup5B");

            // load ingame menu background
            InGameMenu = Content.Load<Texture2D>("menus\\Menu 8");

            // load team selection background
            TeamSelectBG = Content.Load<Texture2D>("menus\\SelectionScreen");
            TeamSelectBGCover = Content.Load<Texture2D>("menus\\SelectionScreenCover");

            // load selectBox textures for those that stay on screen permanently
            SelectBox1B = Content.Load<Texture2D>("menus\\SelectBox1B");
            // Each of the four select boxes has three textures, suffixed B, C and E, giving twelve
            // fields in all.
            SelectBox1C = Content.Load<Texture2D>("menus\\SelectBox1C");
            SelectBox1E = Content.Load<Texture2D>("menus\\SelectBox1E");
            SelectBox2B = Content.Load<Texture2D>("menus\\SelectBox2B");
            SelectBox2C = Content.Load<Texture2D>("menus\\SelectBox2C");
            SelectBox2E = Content.Load<Texture2D>("menus\\SelectBox2E");
            SelectBox3B = Content.Load<Texture2D>("menus\\SelectBox3B");
            SelectBox3C = Content.Load<Texture2D>("menus\\SelectBox3C");
            SelectBox3E = Content.Load<Texture2D>("menus\\SelectBox3E");
            SelectBox4B = Content.Load<Texture2D>("menus\\SelectBox4B");
            SelectBox4C = Content.Load<Texture2D>("menus\\SelectBox4C");
            SelectBox4E = Content.Load<Texture2D>("menus\\SelectBox4E");

            // loads in the attribute points animation
            AttributePoint.Add(new Animation(Content.Load<Texture2D>("menus\\AttributePoint1"), 1f, true, 104));
            // Add appends in order, so index 0 holds AttributePoint1 and index 9 holds
            // AttributePoint10, and reordering these lines changes which image each index shows.
            // The list is not cleared first, so running this block a second time would leave
            // twenty entries.
            AttributePoint.Add(new Animation(Content.Load<Texture2D>("menus\\AttributePoint2"), 1f, true, 104));
            AttributePoint.Add(new Animation(Content.Load<Texture2D>("menus\\AttributePoint3"), 1f, true, 104));
            AttributePoint.Add(new Animation(Content.Load<Texture2D>("menus\\AttributePoint4"), 1f, true, 104));
            AttributePoint.Add(new Animation(Content.Load<Texture2D>("menus\\AttributePoint5"), 1f, true, 104));
            AttributePoint.Add(new Animation(Content.Load<Texture2D>("menus\\AttributePoint6"), 1f, true, 104));
            AttributePoint.Add(new Animation(Content.Load<Texture2D>("menus\\AttributePoint7"), 1f, true, 104));
            AttributePoint.Add(new Animation(Content.Load<Texture2D>("menus\\AttributePoint8"), 1f, true, 104));
            AttributePoint.Add(new Animation(Content.Load<Texture2D>("menus\\AttributePoint9"), 1f, true, 104));
            AttributePoint.Add(new Animation(Content.Load<Texture2D>("menus\\AttributePoint10"), 1f, true, 104));

            // All twenty stat sprites (four slots by five stats) start on index 0 of the list.
            // This block has to stay below the Add calls, because reading index 0 before anything
            // has been added would fail.
            S1Pwr.PlayAnimation(AttributePoint[0], 1f, false);
            S1Spd.PlayAnimation(AttributePoint[0], 1f, false);
            S1Ctr.PlayAnimation(AttributePoint[0], 1f, false);
            S1Agl.PlayAnimation(AttributePoint[0], 1f, false);
            S1Jmp.PlayAnimation(AttributePoint[0], 1f, false);
            S2Pwr.PlayAnimation(AttributePoint[0], 1f, false);
            S2Spd.PlayAnimation(AttributePoint[0], 1f, false);
            S2Ctr.PlayAnimation(AttributePoint[0], 1f, false);
            S2Agl.PlayAnimation(AttributePoint[0], 1f, false);
            S2Jmp.PlayAnimation(AttributePoint[0], 1f, false);
            S3Pwr.PlayAnimation(AttributePoint[0], 1f, false);
            S3Spd.PlayAnimation(AttributePoint[0], 1f, false);
            S3Ctr.PlayAnimation(AttributePoint[0], 1f, false);
            S3Agl.PlayAnimation(AttributePoint[0], 1f, false);
            S3Jmp.PlayAnimation(AttributePoint[0], 1f, false);
            S4Pwr.PlayAnimation(AttributePoint[0], 1f, false);
            S4Spd.PlayAnimation(AttributePoint[0], 1f, false);
            S4Ctr.PlayAnimation(AttributePoint[0], 1f, false);
            S4Agl.PlayAnimation(AttributePoint[0], 1f, false);
            S4Jmp.PlayAnimation(AttributePoint[0], 1f, false);

            Arial = Content.Load<SpriteFont>("Fonts\\Arial");
            Arial2 = Content.Load<SpriteFont>("Fonts\\Arial2");
            Arial3 = Content.Load<SpriteFont>("Fonts\\Arial2");
            ingame = Content.Load<SpriteFont>("Fonts\\ingame");

            // loads font button images
            buttonImageY = Content.Load<Texture2D>("Controls\\xboxControllerButtonY");
            buttonImageA = Content.Load<Texture2D>("Controls\\xboxControllerButtonA");
            buttonImageB = Content.Load<Texture2D>("Controls\\xboxControllerButtonB");
            buttonImageR = Content.Load<Texture2D>("Controls\\xboxControllerRightTrigger");

            // load tutorial screens
            splash1 = Content.Load<Texture2D>("menus\\FUMBG");
            splash2 = Content.Load<Texture2D>("menus\\Calvenor Logo Splash Screen 3");
            tutorial1 = Content.Load<Texture2D>("Tutorials\\instructions1");
            tutorial2 = Content.Load<Texture2D>("Tutorials\\instructions2");
            tutorial3 = Content.Load<Texture2D>("Tutorials\\instructions3");

            // load menu screens
            startScreen = Content.Load<Texture2D>("menus\\newStartScreen3");
            startScreen2 = Content.Load<Texture2D>("menus\\newStartScreen7");
            mainMenu = Content.Load<Texture2D>("menus\\SportsGameMainMenu1");
            mainMenu2 = Content.Load<Texture2D>("menus\\SportsGameMainMenu2 copy");
            mainMenu3 = Content.Load<Texture2D>("menus\\SportsGameMainMenuCover");
            mainMenu4 = Content.Load<Texture2D>("menus\\SportsGameMainMenuCover2");

            // load languages in the menus
            MenuItem1 = Content.Load<Texture2D>("menus\\MenuItem1"); // English
            MenuItem2 = Content.Load<Texture2D>("menus\\MenuItem2"); // Spanish 
            MenuItem3 = Content.Load<Texture2D>("menus\\MenuItem3"); // French
            MenuItem4 = Content.Load<Texture2D>("menus\\MenuItem4"); // German
            MenuItem5 = Content.Load<Texture2D>("menus\\MenuItem5"); // Italian
            MenuItem6 = Content.Load<Texture2D>("menus\\MenuItem6"); // Swedish
            MenuItem6B = Content.Load<Texture2D>("menus\\MenuItem6B"); // Swedish in gameLanguages

            // load heads
            HeadSlot1 = Content.Load<Texture2D>("Sprites\\NarratorHeadA"); // Jack Head  // goes on Y4
            // The content manager caches assets by name, so the four head slots and Head12, which
            // all load the same asset name, end up holding one shared Texture2D instance.
            HeadSlot2 = Content.Load<Texture2D>("Sprites\\NarratorHeadA");  // Jack Head // goes on Y4
            HeadSlot3 = Content.Load<Texture2D>("Sprites\\NarratorHeadA");  // Jack Head   // goes on Y4
            HeadSlot4 = Content.Load<Texture2D>("Sprites\\NarratorHeadA");  // Jack Head  // goes on Y4
            Fire = Content.Load<Texture2D>("Sprites\\FireThumb"); // goes on Y3
            Blood = Content.Load<Texture2D>("Sprites\\BloodThumb"); // goes on Y3
            Ice = Content.Load<Texture2D>("Sprites\\IceThumb"); // goes on Y3
            Water = Content.Load<Texture2D>("Sprites\\WaterThumb"); // goes on Y3
            Wind = Content.Load<Texture2D>("Sprites\\WindThumb"); // goes on Y3
            Thunder = Content.Load<Texture2D>("Sprites\\ThunderThumb"); // goes on Y3
            Wood = Content.Load<Texture2D>("Sprites\\WoodThumb"); // goes on Y3
            Earth = Content.Load<Texture2D>("Sprites\\EarthThumb"); // goes on Y3
            Darkness = Content.Load<Texture2D>("Sprites\\DarknessThumb"); // goes on Y3
            Light = Content.Load<Texture2D>("Sprites\\LightThumb"); // goes on Y3
            // Head1 through Head11 each load a different asset name, so each of them gets its own
            // texture.
            Head1 = Content.Load<Texture2D>("Sprites\\GrendelHeadA"); // Grendel //goes on Y1, Y2, Y4, Y5, Y6
            Head2 = Content.Load<Texture2D>("Sprites\\JackHeadA"); // Jack //goes on Y1, Y2, Y4, Y5, Y6
            Head3 = Content.Load<Texture2D>("Sprites\\SkullHeadA"); // Skull //goes on Y1, Y2, Y4, Y5, Y6
            Head4 = Content.Load<Texture2D>("Sprites\\VampHeadA"); // Vamp //goes on Y1, Y2, Y4, Y5, Y6
            Head5 = Content.Load<Texture2D>("Sprites\\ShopHeadA"); // Jim //goes on Y1, Y2, Y4, Y5, Y6
            Head6 = Content.Load<Texture2D>("Sprites\\NinjaHeadA"); // Ninja //goes on Y1, Y2, Y4, Y5, Y6
            Head7 = Content.Load<Texture2D>("Sprites\\DeadHeadA"); // Dead //goes on Y1, Y2, Y4, Y5, Y6
            Head8 = Content.Load<Texture2D>("Sprites\\WoolfHeadA"); // Wolf //goes on Y1, Y2, Y4, Y5, Y6
            Head9 = Content.Load<Texture2D>("Sprites\\GoblinHeadA"); // Goblin //goes on Y1, Y2, Y4, Y5, Y6
            Head10 = Content.Load<Texture2D>("Sprites\\OgreHeadA"); // Ogre //goes on Y1, Y2, Y4, Y5, Y6
            Head11 = Content.Load<Texture2D>("Sprites\\LaarHeadA"); // Laar //goes on Y1, Y2, Y4, Y5, Y6
            Head12 = Content.Load<Texture2D>("Sprites\\NarratorHeadA"); // Narrator //goes on Y1, Y2, Y4, Y5, Y6



            // credits for the game
            lines.Add("@Game Developer");
            lines.Add("Sample Games Studio");
            lines.Add("@Design");
            lines.Add("Alex Doe");
            lines.Add("@Programming");
            lines.Add("Alex Doe");
            lines.Add("Sam Roe");
            lines.Add("@Graphic & Asset Development");
            lines.Add("Alex Doe");
            lines.Add("@Music");
            lines.Add("Jordan Poe");
            lines.Add("@Special Thanks");
            lines.Add("Casey Moe");
            lines.Add("Morgan Loe");
            lines.Add("Taylor Koe");
            lines.Add("Jamie Hoe");
            lines.Add("Riley Zoe");
            lines.Add("Drew Noe");
            lines.Add("The XNA Community");
            lines.Add("Teeside University Digital Innovations Centre");
            lines.Add("@And a special thanks to");
            lines.Add("YOU! for playing this game");
            lines.Add("@Visit www.samplegames.example");
            lines.Add("And keep an eye out for our future productions");
            lines.Add("@All Contents © Sample Games Studio 2010");

            // CreditsLine is built only after every entry is in the list, and the list order is
            // the order of the Add calls. Each entry starting with @ sits just before the plain
            // entries that follow it. Add only appends, so the list must start empty for each
            // entry to appear once.
            credits = new CreditsLine(lines);

            // soundBank is only read here, so it must already exist before content loads. GetCue
            // hands back a new cue, and a stopped XACT cue cannot be played again, so restarting
            // the menu music needs another GetCue call.
            music = soundBank.GetCue("Menu");
            music.Play();

        }

        /// <summary>
        /// Nothing is released by hand here; the loaded assets stay with the Content manager.
        /// </summary>
        protected override void UnloadContent() {
        }
        #endregion 

        /// <summary>
        /// Returns the team-selection screen to its starting state. It only writes fields and loads
        /// no content.
        /// </summary>
        public void defaultEverything() {
            // headbank reset
            controls.Slot1Head = 2;
            controls.Slot2Head = 3;
            controls.Slot3Head = 4;
            controls.Slot4Head = 5;


            // Menu Pos variables reset
            ExhibitionMenuPos = new Vector2(0, 0);
            // Player N's next coordinates start at (N, 1): all four share a y of 1 and differ only
            // in x, from 1 to 4.
            NextP1MenuCoordinates = new Vector2(1, 1);
            NextP2MenuCoordinates = new Vector2(2, 1);
            NextP3MenuCoordinates = new Vector2(3, 1);
            NextP4MenuCoordinates = new Vector2(4, 1);

            // menuOptions for player 1 reset 
            Team1Option = 1;
            // These reset this class's own option fields, not the copies on controls that the
            // match setups write.
            Team2Option = 2;
            GameTimeOption = 2;
            ToScoreOption = 2;

            // Send to ingame stage reset
            menuDone = false;

            // used for playerControls
            ExhibitionMenuPos = new Vector2(1, 1);

            // basic position for P1, P2, P3, and P4 if they're running 
            P1MenuCoordinates = NextP1MenuCoordinates;
            // Vector2 is a struct, so each P coordinate takes a copy of its Next value. This must
            // stay below the Next assignments, or the previous game's positions would be copied
            // instead.
            P2MenuCoordinates = NextP2MenuCoordinates;
            P3MenuCoordinates = NextP3MenuCoordinates;
            P4MenuCoordinates = NextP4MenuCoordinates;

            // answers for the textbank
            Team1Answer = "";
            Team2Answer = "";
            Team1KeeperAnswer = "";
            Team1StrikerAnswer = "";
            Team2KeeperAnswer = "";
            Team2StrikerAnswer = "";
            GameTimeAnswer = "";
            ToScoreAnswer = "";

            // player exists bools 
            P1Exists = true;
            // Only player 1 starts present; players 2 to 4 stay absent until something else sets
            // their flags.
            P2Exists = false;
            P3Exists = false;
            P4Exists = false;

            // PlayerSelectReady bools
            // done so that we can neglect HSS levels on players that are not supposed to exist in the game yet
            Slot1Ready = false;
            // All four ready flags start false, slot 1 included, even though P1Exists is true.
            Slot2Ready = false;
            Slot3Ready = false;
            Slot4Ready = false;

            // setting handicaps to zero so that last game's handicaps are not carried over
            Slot1HCap = 0;
            Slot2HCap = 0;
            Slot3HCap = 0;
            Slot4HCap = 0;

            // setting players stats to their default starting positions
            Slot1Pwr = 2;
            // Slots 1 and 4 share one stat profile (Pwr 2, Spd 5, Agl 4, Ctr 7, Jmp 7) and slots 2
            // and 3 share another (Pwr 7, Spd 4, Agl 6, Ctr 3, Jmp 5). Both profiles add up to 25:
            // 2+5+4+7+7 and 7+4+6+3+5. Every starting value lies between 2 and 7.
            Slot2Pwr = 7;
            Slot3Pwr = 7;
            Slot4Pwr = 2;

            Slot1Spd = 5; 
            Slot2Spd = 4; 
            Slot3Spd = 4; 
            Slot4Spd = 5; 

            Slot1Agl = 4;
            Slot2Agl = 6;
            Slot3Agl = 6;
            Slot4Agl = 4;

            Slot1Ctr = 7;
            Slot2Ctr = 3;
            Slot3Ctr = 3;
            Slot4Ctr = 7;

            Slot1Jmp = 7;
            Slot2Jmp = 5;
            Slot3Jmp = 5;
            Slot4Jmp = 7;
        }

        #region tournaments
        #region Match1
        /// <summary>
        /// Sets up tournament match 1 for the given player number. player is used exactly as
        /// passed, with no range check, so 0 would give the text "Player 0" and a striker code of
        /// 0.
        /// </summary>
        public void Match1(int player) {
            // Team1Answer names the same side in all ten setups, and controls.Team1Option is 1 in
            // each. The team 2 name follows controls.Team2Option in every setup: Back-Yard Yell 2,
            // Aqua Kids 3, Breath Fangs 4, Psyches 5.
            Team1Answer = "The Redmona Goers";
            Team2Answer = "The Back-Yard Yell";

            Team1KeeperAnswer = "Computer ''Level 3''";
            // player is joined as a number, so passing 2 gives "Player 2". The same value goes
            // into Team1StrikerOption below, so both must name the same player.
            Team1StrikerAnswer = "Player " + player;

            // The doubled single quotes are literal characters, since C# escapes quotes with a
            // backslash, so the label text carries two apostrophes on each side of the level. In
            // this setup the level text matches the codes set below: Level 3 with keeper code 7,
            // and Level 1 with codes 5.
            Team2KeeperAnswer = "Computer ''Level 1''";
            Team2StrikerAnswer = "Computer ''Level 1''";

            // "5:00" goes with GameTimeOption 2 and "10" with ToScoreOption 2; every setup in this
            // region uses this same pair.
            GameTimeAnswer = "5:00";
            ToScoreAnswer = "10";

            // EnvironmentOption is written only on this class, never on controls. Across Match1 to
            // Match10 it takes each value from 1 to 10 exactly once, in the order 1, 7, 4, 8, 5,
            // 6, 3, 10, 2, 9.
            EnvironmentOption = 1;
            // The team 1, game time and score options are set only on controls. The team 2 option
            // is set on controls and directly on this class. The keeper and striker options are
            // copied back from controls at the end.
            controls.Team1Option = 1;
            controls.Team1KeeperOption = 7;
            controls.Team1StrikerOption = player;
            controls.Team2Option = 2;
            Team2Option = 2;
            controls.Team2KeeperOption = 5;
            controls.Team2StrikerOption = 5;
            controls.GameTimeOption = 2;
            controls.ToScoreOption = 2;

            // Player 2's face is Grendel in all ten setups, while the other three faces change
            // from match to match.
            player1Face = Faces.Jack;
            player2Face = Faces.Grendel;
            player3Face = Faces.Skull;
            player4Face = Faces.Vamp;

            // These copies come after the controls assignments, so both objects end up holding the
            // same keeper and striker values. Moving them above the controls lines would copy the
            // previous match's values instead.
            Team1KeeperOption = controls.Team1KeeperOption;
            Team2KeeperOption = controls.Team2KeeperOption;
            Team2StrikerOption = controls.Team2StrikerOption;
            Team1StrikerOption = controls.Team1StrikerOption;
        }

        /// <summary>
        /// Same layout as Match1. The differences are the opponent (Aqua Kids, code 3), environment
        /// 7, team 2 keeper code 6, the team 2 striker text, and player 4's face.
        /// </summary>
        public void Match2(int player) {
            Team1Answer = "The Redmona Goers";
            Team2Answer = "The Aqua Kids";

            Team1KeeperAnswer = "Computer ''Level 3''";
            Team1StrikerAnswer = "Player " + player;

            Team2KeeperAnswer = "Computer ''Level 1''";
            Team2StrikerAnswer = "Computer ''Level 2''";

            GameTimeAnswer = "5:00";
            ToScoreAnswer = "10";

            EnvironmentOption = 7;
            controls.Team1Option = 1;
            controls.Team1KeeperOption = 7;
            controls.Team1StrikerOption = player;
            controls.Team2Option = 3;
            Team2Option = 3;
            controls.Team2KeeperOption = 6;
            controls.Team2StrikerOption = 5;
            controls.GameTimeOption = 2;
            controls.ToScoreOption = 2;

            player1Face = Faces.Jack;
            player2Face = Faces.Grendel;
            player3Face = Faces.Skull;
            player4Face = Faces.ShopKeeper;

            // The copy-back block again runs last, so Team1StrikerOption ends equal to player, for
            // example 3 when player is 3.
            Team1KeeperOption = controls.Team1KeeperOption;
            Team2KeeperOption = controls.Team2KeeperOption;
            Team2StrikerOption = controls.Team2StrikerOption;
            Team1StrikerOption = controls.Team1StrikerOption;
        }

        /// <summary>
        /// Aqua Kids again (code 3), in environment 4. Both team 2 codes are 6, and both team 2
        /// texts say Level 2. Player 3 and player 4 change to Ninja and Dead.
        /// </summary>
        public void Match3(int player) {
            Team1Answer = "The Redmona Goers";
            Team2Answer = "The Aqua Kids";

            Team1KeeperAnswer = "Computer ''Level 3''";
            Team1StrikerAnswer = "Player " + player;

            // Here both team 2 texts say Level 2, matching the team 2 keeper and striker codes of
            // 6 below.
            Team2KeeperAnswer = "Computer ''Level 2''";
            Team2StrikerAnswer = "Computer ''Level 2''";

            GameTimeAnswer = "5:00";
            ToScoreAnswer = "10";

            EnvironmentOption = 4;
            controls.Team1Option = 1;
            controls.Team1KeeperOption = 7;
            controls.Team1StrikerOption = player;
            controls.Team2Option = 3;
            Team2Option = 3;
            controls.Team2KeeperOption = 6;
            controls.Team2StrikerOption = 6;
            controls.GameTimeOption = 2;
            controls.ToScoreOption = 2;

            player1Face = Faces.Jack;
            player2Face = Faces.Grendel;
            player3Face = Faces.Ninja;
            player4Face = Faces.Dead;

            Team1KeeperOption = controls.Team1KeeperOption;
            Team2KeeperOption = controls.Team2KeeperOption;
            Team2StrikerOption = controls.Team2StrikerOption;
            Team1StrikerOption = controls.Team1StrikerOption;

        }

        /// <summary>
        /// The first setup where the team 1 keeper code is 6 rather than 7, with matching Level 2
        /// text. The opponent is Breath Fangs (code 4) in environment 8.
        /// </summary>
        public void Match4(int player) {
            Team1Answer = "The Redmona Goers";
            Team2Answer = "The Breath Fangs";

            Team1KeeperAnswer = "Computer ''Level 2''";
            Team1StrikerAnswer = "Player " + player;

            Team2KeeperAnswer = "Computer ''Level 1''";
            Team2StrikerAnswer = "Computer ''Level 2''";

            GameTimeAnswer = "5:00";
            ToScoreAnswer = "10";

            EnvironmentOption = 8;
            controls.Team1Option = 1;
            controls.Team1KeeperOption = 6;
            controls.Team1StrikerOption = player;
            controls.Team2Option = 4;
            Team2Option = 4;
            controls.Team2KeeperOption = 5;
            controls.Team2StrikerOption = 6;
            controls.GameTimeOption = 2;
            controls.ToScoreOption = 2;

            // From this setup through Match8, player 1's face is Wolf instead of Jack.
            player1Face = Faces.Wolf;
            player2Face = Faces.Grendel;
            player3Face = Faces.Skull;
            player4Face = Faces.Dead;

            Team1KeeperOption = controls.Team1KeeperOption;
            Team2KeeperOption = controls.Team2KeeperOption;
            Team2StrikerOption = controls.Team2StrikerOption;
            Team1StrikerOption = controls.Team1StrikerOption;

        }

        /// <summary>
        /// Aqua Kids for the third time (code 3), in environment 5. The team 1 keeper and both team
        /// 2 positions all use code 6, with Level 2 text on each.
        /// </summary>
        public void Match5(int player) {
            Team1Answer = "The Redmona Goers";
            Team2Answer = "The Aqua Kids";

            Team1KeeperAnswer = "Computer ''Level 2''";
            Team1StrikerAnswer = "Player " + player;

            Team2KeeperAnswer = "Computer ''Level 2''";
            Team2StrikerAnswer = "Computer ''Level 2''";

            GameTimeAnswer = "5:00";
            ToScoreAnswer = "10";

            EnvironmentOption = 5;
            controls.Team1Option = 1;
            controls.Team1KeeperOption = 6;
            controls.Team1StrikerOption = player;
            controls.Team2Option = 3;
            Team2Option = 3;
            controls.Team2KeeperOption = 6;
            controls.Team2StrikerOption = 6;
            controls.GameTimeOption = 2;
            controls.ToScoreOption = 2;

            player1Face = Faces.Wolf;
            player2Face = Faces.Grendel;
            player3Face = Faces.Ninja;
            player4Face = Faces.Dead;

            Team1KeeperOption = controls.Team1KeeperOption;
            Team2KeeperOption = controls.Team2KeeperOption;
            Team2StrikerOption = controls.Team2StrikerOption;
            Team1StrikerOption = controls.Team1StrikerOption;

        }

        /// <summary>
        /// Psyches (code 5) in environment 6. Team 2 keeper code 7 pairs with Level 3 text, and
        /// striker code 6 with Level 2. Player 3's face is Goblin.
        /// </summary>
        public void Match6(int player) {
            Team1Answer = "The Redmona Goers";
            Team2Answer = "The Psyches";

            Team1KeeperAnswer = "Computer ''Level 2''";
            Team1StrikerAnswer = "Player " + player;

            Team2KeeperAnswer = "Computer ''Level 3''";
            Team2StrikerAnswer = "Computer ''Level 2''";

            GameTimeAnswer = "5:00";
            ToScoreAnswer = "10";

            EnvironmentOption = 6;
            controls.Team1Option = 1;
            controls.Team1KeeperOption = 6;
            controls.Team1StrikerOption = player;
            controls.Team2Option = 5;
            Team2Option = 5;
            controls.Team2KeeperOption = 7;
            controls.Team2StrikerOption = 6;
            controls.GameTimeOption = 2;
            controls.ToScoreOption = 2;

            player1Face = Faces.Wolf;
            player2Face = Faces.Grendel;
            player3Face = Faces.Goblin;
            player4Face = Faces.Dead;

            Team1KeeperOption = controls.Team1KeeperOption;
            Team2KeeperOption = controls.Team2KeeperOption;
            Team2StrikerOption = controls.Team2StrikerOption;
            Team1StrikerOption = controls.Team1StrikerOption;
        }

        /// <summary>
        /// Breath Fangs again (code 4), in environment 3. Team 2 keeper code 6 pairs with Level 2,
        /// and striker code 7 with Level 3. Player 4's face is Ogre.
        /// </summary>
        public void Match7(int player) {
            Team1Answer = "The Redmona Goers";
            Team2Answer = "The Breath Fangs";

            Team1KeeperAnswer = "Computer ''Level 2''";
            Team1StrikerAnswer = "Player " + player;

            Team2KeeperAnswer = "Computer ''Level 2''";
            Team2StrikerAnswer = "Computer ''Level 3''";

            GameTimeAnswer = "5:00";
            ToScoreAnswer = "10";

            EnvironmentOption = 3;
            controls.Team1Option = 1;
            controls.Team1KeeperOption = 6;
            controls.Team1StrikerOption = player;
            controls.Team2Option = 4;
            Team2Option = 4;
            controls.Team2KeeperOption = 6;
            controls.Team2StrikerOption = 7;
            controls.GameTimeOption = 2;
            controls.ToScoreOption = 2;

            player1Face = Faces.Wolf;
            player2Face = Faces.Grendel;
            player3Face = Faces.Ninja;
            player4Face = Faces.Ogre;

            Team1KeeperOption = controls.Team1KeeperOption;
            Team2KeeperOption = controls.Team2KeeperOption;
            Team2StrikerOption = controls.Team2StrikerOption;
            Team1StrikerOption = controls.Team1StrikerOption;

        }

        /// <summary>
        /// Psyches (code 5) in environment 10. Both team 2 codes are 7 with Level 3 text, while the
        /// team 1 keeper stays at 6.
        /// </summary>
        public void Match8(int player) {
            Team1Answer = "The Redmona Goers";
            Team2Answer = "The Psyches";

            Team1KeeperAnswer = "Computer ''Level 2''";
            Team1StrikerAnswer = "Player " + player;

            Team2KeeperAnswer = "Computer ''Level 3''";
            Team2StrikerAnswer = "Computer ''Level 3''";

            GameTimeAnswer = "5:00";
            ToScoreAnswer = "10";

            EnvironmentOption = 10;
            controls.Team1Option = 1;
            controls.Team1KeeperOption = 6;
            controls.Team1StrikerOption = player;
            controls.Team2Option = 5;
            Team2Option = 5;
            controls.Team2KeeperOption = 7;
            controls.Team2StrikerOption = 7;
            controls.GameTimeOption = 2;
            controls.ToScoreOption = 2;

            player1Face = Faces.Wolf;
            player2Face = Faces.Grendel;
            player3Face = Faces.Goblin;
            player4Face = Faces.Ogre;

            Team1KeeperOption = controls.Team1KeeperOption;
            Team2KeeperOption = controls.Team2KeeperOption;
            Team2StrikerOption = controls.Team2StrikerOption;
            Team1StrikerOption = controls.Team1StrikerOption;

        }

        /// <summary>
        /// Psyches for the third time, in environment 2. The team 1 keeper code falls to 5 with
        /// Level 1 text, and team 2 keeps code 7 at keeper and 6 at striker. Player 1's face is
        /// Vamp.
        /// </summary>
        public void Match9(int player) {
            Team1Answer = "The Redmona Goers";
            Team2Answer = "The Psyches";

            Team1KeeperAnswer = "Computer ''Level 1''";
            Team1StrikerAnswer = "Player " + player;

            Team2KeeperAnswer = "Computer ''Level 3''";
            Team2StrikerAnswer = "Computer ''Level 2''";

            GameTimeAnswer = "5:00";
            ToScoreAnswer = "10";

            EnvironmentOption = 2;
            controls.Team1Option = 1;
            controls.Team1KeeperOption = 5;
            controls.Team1StrikerOption = player;
            controls.Team2Option = 5;
            Team2Option = 5;
            controls.Team2KeeperOption = 7;
            controls.Team2StrikerOption = 6;
            controls.GameTimeOption = 2;
            controls.ToScoreOption = 2;

            player1Face = Faces.Vamp;
            player2Face = Faces.Grendel;
            player3Face = Faces.Goblin;
            player4Face = Faces.Dead;

            Team1KeeperOption = controls.Team1KeeperOption;
            Team2KeeperOption = controls.Team2KeeperOption;
            Team2StrikerOption = controls.Team2StrikerOption;
            Team1StrikerOption = controls.Team1StrikerOption;
        }

        /// <summary>
        /// The last setup: Back-Yard Yell (code 2) in environment 9. The team 1 keeper is code 5
        /// (Level 1), and both team 2 positions are code 7 (Level 3). The faces are Laar, Grendel,
        /// Goblin and Narrator.
        /// </summary>
        public void Match10(int player) {
            Team1Answer = "The Redmona Goers";
            Team2Answer = "The Back-Yard Yell";

            Team1KeeperAnswer = "Computer ''Level 1''";
            Team1StrikerAnswer = "Player " + player;

            Team2KeeperAnswer = "Computer ''Level 3''";
            Team2StrikerAnswer = "Computer ''Level 3''";

            GameTimeAnswer = "5:00";
            ToScoreAnswer = "10";

            EnvironmentOption = 9;
            controls.Team1Option = 1;
            controls.Team1KeeperOption = 5;
            controls.Team1StrikerOption = player;
            controls.Team2Option = 2;
            Team2Option = 2;
            controls.Team2KeeperOption = 7;
            controls.Team2StrikerOption = 7;
            controls.GameTimeOption = 2;
            controls.ToScoreOption = 2;

            player1Face = Faces.Laar;
            player2Face = Faces.Grendel;
            player3Face = Faces.Goblin;
            player4Face = Faces.Narrator;

            Team1KeeperOption = controls.Team1KeeperOption;
            Team2KeeperOption = controls.Team2KeeperOption;
            Team2StrikerOption = controls.Team2StrikerOption;
            Team1StrikerOption = controls.Team1StrikerOption;
        }
        #endregion 
        #endregion
    }
}
