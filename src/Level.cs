/*
 * Builds and runs one match level: a grid of tiles read two characters per tile from a list of
 * strings, plus the balls, players and signs that some tile codes place. The constructor maps team
 * options to colour letters, loads tiles through a content manager owned by the level, builds
 * parallax layers and starts the theme music. Update advances entities while gameOn is set and
 * counts levelTime down once per second. Draw renders the background and HUD and reads pad and
 * keyboard input for the pause and end-of-match menus, setting flags such as changeToMainState. It
 * then draws entities and tiles under a camera translation. gameOn, gameFinished, inGameMenuPos
 * and the team scores are shared between the menu logic and the entities' own code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ObmeLia
{
    /// <summary>
    /// A uniform grid of tiles with collections of balls, players and signs.
    /// </summary>
    class Level
    {
        private const int EntityLayer = 0;
        private const float ViewMargin = 0.35f;
        private static readonly Point InvalidPosition = new Point(-1, -1);

        public bool levelTourneyType = true;
        public bool showMarkers = false;
        public string team1Colour = "E";
        public string team2Colour = "D";
        /// <summary>
        /// Index of the gamepad that drives the menus, cast to PlayerIndex in Draw.
        /// </summary>
        int firstPlayer;
        /// <summary>
        /// Set once checkEdges has run, so edge trimming happens only on the first Draw.
        /// </summary>
        bool check;
        /// <summary>
        /// One-shot request: Update plays a "Heavy Impact" cue and clears the flag, so setting it
        /// several times before one Update gives one sound.
        /// </summary>
        public bool doballburst;
        Cue ballburst;
        /// <summary>
        /// Selected menu row, 1-based; its meaning depends on levelTourneyType and gameFinished, as
        /// handled in Draw.
        /// </summary>
        public int inGameMenuPos = 1;
        public bool gameOn = true;
        public bool up = true;
        /// <summary>
        /// One-shot request read while the game is paused or finished; in tournament mode it swaps
        /// the music to a win or loss cue, and is cleared right after.
        /// </summary>
        public bool switchtofinish = false;
        public bool matchTypeTourney = false;
        public bool playerWins = false;
        public bool changeToSettingsState = false;
        public bool changeToMainState = false;
        public int team1Score = 0;
        public int team2Score = 0;
        public bool GoalSlot1 = false;
        public bool GoalSlot2 = false;
        int cameraPosX;
        int cameraPosY;

        public bool gameFinished = false;

        public bool PlayerSlot1 = false;
        public bool PlayerSlot2 = false;
        public bool PlayerSlot3 = false;
        public bool PlayerSlot4 = false;

        Point exit = InvalidPosition;

        public List<Sign> Signs = new List<Sign>();
        public List<TheBall> Ball = new List<TheBall>();
        public List<ThePlayer> BallPlayer = new List<ThePlayer>();

        public byte blackTrans;
        public bool changeTrans;

        bool timeUp;
        bool timeUp2;

        private void UpdateBall(GameTime gameTime)
        {
            if(gameOn)
            foreach (TheBall ball in Ball)
            {
                ball.Update(gameTime);
            }
        }

        private void UpdatePlayer(GameTime gameTime)
        {
            if(gameOn)
            foreach (ThePlayer player in BallPlayer)
            {
                player.Update(gameTime);
            }
        }

        private void UpdateSign(GameTime gameTime)
        {
            foreach (Sign sign in Signs)
            {
                sign.Update(gameTime);
            }
        }

        Vector2 position;
        int left;
        int right;
        Texture2D texture;
        Texture2D texture2;
        Texture2D top;
        Texture2D bottom;
        Texture2D rightA;
        Texture2D leftA;
        Vector2 signPosition;

        public bool checkInventory = true;

        public string levelTheme = "Light";

        KeyboardState keyboardState;
        KeyboardState lastKeyboardState;
        GamePadState gamePadState;
        GamePadState prevgamePadState;

        Matrix cameraTransform;

        Vector3 shake;
        public bool angleLevel = false;
        public bool transWhite = false;
        public string LevelName;
        public bool moveCam = false;
        public float editCam2;
        int editCam;

        // Physical structure of the level.

        public int WidthX
        {
            get { return tiles.GetLength(0); }
        }

        public Tile[,] tiles;
        /// <summary>
        /// Parallax background layers at indexes 0 to 2, plus a foreground layer at index 3 for the
        /// "Finale" theme; left null for "GameOver".
        /// </summary>
        Layer[] layers;
        public Texture2D bground;
        public Texture2D HUD;
        Texture2D gameOverX;

        public Random random = new Random();

        int cameraPosShake;

        Cue attack;
        int attackCount = 1;
        Cue generalImpact;
        Cue line;
        public Cue music;

        /// <summary>
        /// Set after an overlay tile is made, so the next theme tile whose first roll allows an
        /// overlay gets a plain block instead.
        /// </summary>
        bool tilePick = false;

        int levelTime;
        public SpriteFont Arial;
        int overlayRoll;

        string topName;
        string bottomName;
        string rightName;
        string leftName;
        /// <summary>
        /// Milliseconds gathered since levelTime was last decremented.
        /// </summary>
        double timer;

        public int LevelTime
        {
            get { return levelTime; }
            set { levelTime = value; }
        }

        Vector2 newPos = Vector2.Zero;
        /// <summary>
        /// Content manager owned by this level; Dispose unloads everything loaded through it.
        /// </summary>
        ContentManager content;
        public string LevelID;

        public ContentManager Content
        {
            get { return content; }
        }

        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        public Controls controls;
        PlayerIndex controllingPlayer;

        /// <summary>
        /// Order matters: the theme and the content manager must be set before loadTiles, because
        /// theme tiles build asset names from levelTheme and load textures through Content.
        /// </summary>
        public Level(IServiceProvider serviceProvider, string path, string theme, SpriteFont font, string levelID, string levelName, AudioEngine audioEngine, WaveBank waveBank, SoundBank soundBank, Controls controls, Vector2 newPos, List<string> list, PlayerIndex controllingPlayer, int firstPlayer)
        {
            this.firstPlayer = firstPlayer;
            changeToSettingsState = false;
            changeToMainState = false;
            this.controllingPlayer = controllingPlayer;

            lastKeyboardState = Keyboard.GetState();

            // Options 1 to 5 map to the letters B, D, C, E and A; any other value keeps the
            // field's default letter.
            if (controls.Team1Option == 1)
            {
                team1Colour = "B";
            }
            if (controls.Team1Option == 2)
            {
                team1Colour = "D";
            }
            if (controls.Team1Option == 3)
            {
                team1Colour = "C";
            }
            if (controls.Team1Option == 4)
            {
                team1Colour = "E";
            }
            if (controls.Team1Option == 5)
            {
                team1Colour = "A";
            }

            if (controls.Team2Option == 1)
            {
                team2Colour = "B";
            }
            if (controls.Team2Option == 2)
            {
                team2Colour = "D";
            }
            if (controls.Team2Option == 3)
            {
                team2Colour = "C";
            }
            if (controls.Team2Option == 4)
            {
                team2Colour = "E";
            }
            if (controls.Team2Option == 5)
            {
                team2Colour = "A";
            }

            // Create a new content manager to load content used just by this level.
            content = new ContentManager(serviceProvider, "Content");


            this.audioEngine = audioEngine;
            this.waveBank = waveBank;
            this.soundBank = soundBank;

            this.controls = controls;

            this.newPos = newPos;
            LevelID = levelID;
            levelTheme = theme;
            loadTiles(path, list);
            // Layer asset names are the theme followed by " 3", " 2", " 1" (and " 0" for Finale),
            // with parallax factors 0.2, 0.4, 0.8 and 0.9.
            if (theme != "GameOver")
            {
                if (levelTheme != "Finale")
                {
                    layers = new Layer[3];
                }
                else
                {
                    layers = new Layer[4];
                    layers[3] = new Layer(Content, "Layers/" + levelTheme + " 0", 0.9f);
                }
                layers[0] = new Layer(Content, "Layers/" + levelTheme + " 3", 0.2f);
                layers[1] = new Layer(Content, "Layers/" + levelTheme + " 2", 0.4f);
                layers[2] = new Layer(Content, "Layers/" + levelTheme + " 1", 0.8f);
            }
            levelTime = 200;
            Arial = font;
            LevelName = levelName;


            // The music cue is named after the theme, so each theme needs a matching cue in the
            // sound bank.
            music = soundBank.GetCue(levelTheme);
            music.SetVariable("Pitch", 0f);
            music.Play();
            gameFinished = false;
        }

        /// <summary>
        /// Each row is read up to the length of the first row, two characters per tile; the grid is
        /// allocated with one column per character of that first row.
        /// </summary>
        private void loadTiles(string path, List<string> lines)
        {
            // Allocate the tile grid. 
            int width = lines[0].Length;

            // The backtick marks an empty slot: when the first slot is empty it takes the next
            // character, otherwise that character completes the pair.
            char[] characters = new char[2] { '`', '`' };

            tiles = new Tile[width, lines.Count];

            // characters is not reset between rows, so a row with an odd character count carries
            // its last character into the first pair of the next row.
            for (int y = 0; y < Height; ++y)
            {
                int x = 0;

                // Read the characters in pairs.
                for (int i = 0; i < width; ++i)
                {
                    if (characters[0] == '`')
                    {
                        characters[0] = lines[y][i];
                    }
                    else
                    {
                        // Example: the row "##.." gives a theme block at x = 0 from "##" and an
                        // empty passable tile at x = 1 from "..".
                        characters[1] = lines[y][i];


                        // Load the tile.
                        tiles[x, y] = LoadTile(characters[0], characters[1], x, y);
                        characters[0] = '`';
                        characters[1] = '`';
                        x++;
                    }
                }
                // HUD is assigned here, so Draw relies on loadTiles having read at least one row.
                HUD = Content.Load<Texture2D>("Layers/HUD");
                
            }

        }

        /// <summary>
        /// Builds a block of the given theme with random edge sprites: top and bottom variants are
        /// picked from 1 to 3, while right and left always use variant 1.
        /// </summary>
        public Tile loadThemeTile(string levelThemeA, TileCollision passable)
        {
            overlayRoll = random.Next(1, 11);
            topName = "FGround Top " + levelThemeA + " " + random.Next(1, 4);
            bottomName = "FGround Bottom " + levelThemeA + " " + random.Next(1, 4);
            rightName = "FGround Right " + levelThemeA + " " + 1;
            leftName = "FGround Left " + levelThemeA + " " + 1;

            // random.Next(1, 11) yields 1 to 10, so a plain block is returned nine times in ten.
            if (overlayRoll < 10)//10 is a variable that can be changed for randomness of overlays
            {
                tilePick = false;
                return LoadTile(levelThemeA + " Block", passable, null, topName, bottomName, rightName, leftName);
            }
            else
            {
                // When the previous theme tile got an overlay, this one is forced plain and the
                // flag cleared.
                if (tilePick)
                {
                    tilePick = false;
                    return LoadTile(levelThemeA + " Block", passable, null, topName, bottomName, rightName, leftName);
                }
                else
                {
                    tilePick = true;
                    // Second roll gives 1 to 19: values 1 to 17 choose bulk overlay 3, 18 chooses
                    // overlay 2 and 19 chooses overlay 1.
                    overlayRoll = random.Next(1, 20);
                    if (overlayRoll <= 17)
                    {
                        return LoadTile(levelThemeA + " Block", passable, "FGround Bulk " + levelThemeA + " " + 3, topName, bottomName, rightName, leftName);
                    }
                    else
                    {
                        if (overlayRoll == 18)
                        {
                            return LoadTile(levelThemeA + " Block", passable, "FGround Bulk " + levelThemeA + " " + 2, topName, bottomName, rightName, leftName);
                        }
                        else
                        {
                            return LoadTile(levelThemeA + " Block", passable, "FGround Bulk " + levelThemeA + " " + 1, topName, bottomName, rightName, leftName);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Joins the two characters into a code and builds the tile for it; entity codes also add a
        /// ball, player or sign to the level's lists.
        /// </summary>
        public Tile LoadTile(char tileType, char tileType2, int x, int y)
        {
            String test2 = Convert.ToString(tileType) + Convert.ToString(tileType2);

            String test3 = test2;

            switch (test3)
            {
                // Blank space
                case "..":
                    return new Tile(null, TileCollision.Passable, null, null, null, null, null);
                case "##":
                    return loadThemeTile(levelTheme, TileCollision.Impassable);
                case "A-":
                    return loadThemeTile(levelTheme, TileCollision.Platform);

                // Entity codes return an empty passable tile, so the entity occupies space without
                // blocking movement.
                case "Y1":
                    return LoadSign(x, y, "goalA", 0.3f, 10, 1f, 0);
                case "TK":
                    return LoadBall(x, y, false);
                case "BP":
                    return LoadPlayer(x, y, false);

                // Unknown tile type character
                default:
                    // Any unrecognised pair becomes a "BlockA1" tile with Ice collision rather
                    // than failing the load.
                    return LoadTile("BlockA1", TileCollision.Ice, null, null, null, null, null);
            }
        }

        /// <summary>
        /// Asset paths get their folder prefix only when a name is given; a null name becomes the
        /// empty string, which tileTexture turns into a null texture. The base texture is always
        /// loaded from "Tiles/".
        /// </summary>
        private Tile LoadTile(string name, TileCollision collision, string overlayName, string top, string bottom, string right, string left)
        {
            String overlayAsset = "";
            String topAsset = "";
            String bottomAsset = "";
            String rightAsset = "";
            String leftAsset = "";
                
                if (overlayName != null)
                {
                    overlayAsset = "Overlays/" + overlayName;
                }

                if (top != null)
                {
                    topAsset = "Tops/" + top;
                }

                if (bottom != null)
                {
                    bottomAsset = "Bottoms/" + bottom;
                }

                if (right != null)
                {
                    rightAsset = "Sides/" + right;
                }

                if (left != null)
                {
                    leftAsset = "Sides/" + left;
                }
            

            return new Tile(Content.Load<Texture2D>("Tiles/" + name), collision, tileTexture(overlayAsset), tileTexture(topAsset), tileTexture(bottomAsset), tileTexture(rightAsset), tileTexture(leftAsset));
        }

        /// <summary>
        /// An empty path means no sprite for that slot, so DrawTiles skips it.
        /// </summary>
        private Texture2D tileTexture(String tex)
        {
            if (tex == "")
            {
                return null;
            }
            else
            {
                return Content.Load<Texture2D>(tex);
            }
        }

        /// <summary>
        /// Entities are anchored at the bottom centre of their tile's pixel bounds.
        /// </summary>
        public Tile LoadSign(int x, int y, String sprite, float RotVal, int editY, float scale,int editX)
        {
            signPosition = RectangleExtensions.GetBottomCenter(GetBounds(x, y));
            Signs.Add(new Sign(this, signPosition, sprite, RotVal, editY,scale,editX));

            return new Tile(null, TileCollision.Passable, null, null, null, null, null);
        }

        public Tile LoadBall(int x, int y, bool canJump)
        {
            position = RectangleExtensions.GetBottomCenter(GetBounds(x, y));
            Ball.Add(new TheBall(this, position));

            return new Tile(null, TileCollision.Passable, null, null, null, null, null);
        }
        public Tile LoadPlayer(int x, int y, bool canJump)
        {
            position = RectangleExtensions.GetBottomCenter(GetBounds(x, y));
            BallPlayer.Add(new ThePlayer(this, position));

            return new Tile(null, TileCollision.Passable, null, null, null, null, null);
        }


        /// <summary>
        /// After Content.Unload the textures held by tiles, layers and the HUD belong to an
        /// unloaded manager.
        /// </summary>
        public void Dispose()
        {
            Content.Unload();
        }

        public int Height
        {
            get { return tiles.GetLength(1); }
        }

        /// <summary>
        /// Converts tile coordinates to a pixel rectangle; tile (3, 2) starts at 3 * TileWidth, 2 *
        /// TileHeight.
        /// </summary>
        public Rectangle GetBounds(int x, int y)
        {
            return new Rectangle(x * Tile.TileWidth, y * Tile.TileHeight, Tile.TileWidth, Tile.TileHeight);
        }


        public TileCollision GetCollision(int x, int y)
        {
            // Prevent escaping past the level ends.
            if (x < 0 || x >= Width)
            {

                return TileCollision.Impassable;
            }
            // Allow jumping past the level top and falling through the bottom.
            if (y < 0 || y >= Height)
            {
                return TileCollision.Passable;
            }

            return tiles[x, y].Collision;

        }

        /// <summary>
        /// Same value as WidthX: the grid's first dimension.
        /// </summary>
        public int Width
        {
            get { return tiles.GetLength(0); }
        }

        /// <summary>
        /// A new "Heavy Impact" cue is fetched on each request, so overlapping bursts can play at
        /// once.
        /// </summary>
        public void Update(GameTime gameTime, SpriteBatch spritebatch,bool usingTut, bool usingScen)
        {

            if (doballburst)
            {
                doballburst = false;
                ballburst = soundBank.GetCue("Heavy Impact");
                ballburst.Play();
            }

            // Balls and players skip updating while gameOn is false, but signs keep updating
            // during menus.
            UpdateBall(gameTime);
            UpdatePlayer(gameTime);
            UpdateSign(gameTime);

            // At about 16.7 ms per frame, the 60th frame pushes timer past 1000 and levelTime
            // drops by one. The timer resets to zero, so the overshoot is dropped, and levelTime
            // is not clamped, so it can go below zero.
            timer += gameTime.ElapsedGameTime.TotalMilliseconds;
            if (timer > 1000)
            {
                timer = 0;//reset 
                this.levelTime--;
            }

        }

        /// <summary>
        /// Trims edge sprites once so that only exposed sides of solid tiles show; changes are made
        /// to the Tile objects themselves and are not undone. Every grid entry must hold a tile,
        /// because each cell and its neighbours are read.
        /// </summary>
        private void checkEdges(SpriteBatch spriteBatch)
        {
            check = true;

            int visibleTilesX = (int)Math.Floor((cameraPosX+editCam2) / Tile.TileWidth);
            int visibleTilesX2 = visibleTilesX + spriteBatch.GraphicsDevice.Viewport.Width / Tile.TileWidth;

            if (angleLevel)
            {
                visibleTilesX2 += 6;
                if (visibleTilesX > 2)
                {
                    visibleTilesX -= 3;
                }
            }

            visibleTilesX2 = Math.Min(visibleTilesX2, Width - 1);

            for (int y = 0; y < this.Height; y++)
            {
                for (int x = 0; x < this.WidthX; x++)
                {
                    if (y > 0)
                    {
                        // A tile loses its top edge when the tile above has any base texture,
                        // except Sludge tiles, whose top is only kept here.
                        if (tiles[x, y].Collision != TileCollision.Sludge)
                        {
                            if (this.tiles[x, y - 1].Texture != null)
                            {
                                this.tiles[x, y].Top = null;
                            }
                        }
                    }
                    if (y < this.Height - 1)
                    {
                        if (this.tiles[x, y + 1].Texture != null)
                        {
                            this.tiles[x, y].Bottom = null;
                        }
                    }
                    if (x > 0)
                    {
                        // Side edges are compared by texture instance; because ContentManager
                        // returns the same object for the same asset name, two blocks of one theme
                        // match and their shared side is hidden.
                        if (this.tiles[x - 1, y].Texture == this.tiles[x, y].Texture)
                        {
                            this.tiles[x, y].Left = null;
                        }
                    }
                    if (x < this.WidthX - 1)
                    {
                        if (this.tiles[x + 1, y].Texture == this.tiles[x, y].Texture)
                        {
                            this.tiles[x, y].Right = null;
                        }
                    }

                    // Any collision other than Impassable or Passable, such as Platform or Ice,
                    // loses all edges, with Sludge still keeping its top.
                    if (tiles[x, y].Collision != TileCollision.Impassable && tiles[x, y].Collision != TileCollision.Passable)//if Draw
                    {
                        if (tiles[x, y].Collision != TileCollision.Sludge)
                        {
                            tiles[x, y].Top = null;
                        }
                        tiles[x, y].Right = null;
                        tiles[x, y].Left = null;
                        tiles[x, y].Bottom = null;
                    }
                }
            }

        }

        /// <summary>
        /// Draw everything in the level from background to foreground. 
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, bool paused)
        {
            spriteBatch.Begin();

            //Sort for Clumping for each texture (placeholder for theme switch)
            if (!check)
            {
                // Edge trimming needs every tile loaded, which the constructor has done before the
                // first Draw.
                checkEdges(spriteBatch);
            }

            // Layers 0..2 are drawn back to front with parallax factors 0.2, 0.4 and 0.8; a GameOver
            // level has none. The HUD is drawn after each layer in the same batch, so it ends up on
            // top.
            for (int layer2 = 0; layer2 <= 2; ++layer2)
            {
                if (layers != null)
                    layers[layer2].Draw(spriteBatch, cameraPosX);
                spriteBatch.Draw(HUD, new Vector2(0, 0), null, Color.White, 0f, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
            }
            spriteBatch.End();

            // Input is read in Draw, not in Update, and each check compares with the state saved
            // at the end of the previous Draw, so a press counts once.
            keyboardState = Keyboard.GetState();
            gamePadState = GamePad.GetState((PlayerIndex)firstPlayer);

            if (gameOn)
            {
                // During play only the gamepad is read: Start pauses and resets the menu to its
                // first row, Back toggles showMarkers.
                if (gamePadState.IsButtonDown(Buttons.Start) && prevgamePadState.IsButtonUp(Buttons.Start))//Show Pasued Screen
                {
                    gameOn = false;
                    inGameMenuPos = 1;
                }
                if (gamePadState.IsButtonDown(Buttons.Back) && prevgamePadState.IsButtonUp(Buttons.Back))//Toggle markers
                {
                    if (showMarkers)
                    { showMarkers = false; }
                    else
                    { showMarkers = true; }
                }
            }
            else
            {
                // In tournament mode a tie plays the "Lose" cue, since "Win" needs team1Score to
                // be strictly higher.
                if (switchtofinish&&levelTourneyType == true)
                {
                    if (team1Score > team2Score)
                    {
                        music.Stop(AudioStopOptions.Immediate);
                        music = soundBank.GetCue("Win");
                        music.Play();

                    }
                    else
                    {
                        music.Stop(AudioStopOptions.Immediate);
                        music = soundBank.GetCue("Lose");
                        music.Play();
                    }
                }
                switchtofinish = false;

                // Free-play menu: the keyboard and gamepad both move the cursor, and the position
                // is not clamped, so values outside the handled rows select nothing.
                if (levelTourneyType == false)
                {

                    if (keyboardState.IsKeyDown(Keys.Down) && lastKeyboardState.IsKeyUp(Keys.Down) ||
                        (gamePadState.IsButtonDown(Buttons.DPadDown) && prevgamePadState.IsButtonUp(Buttons.DPadDown)||
                        gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && prevgamePadState.IsButtonUp(Buttons.LeftThumbstickDown)))
                    {
                        inGameMenuPos++;
                    }
                    if (keyboardState.IsKeyDown(Keys.Up) && lastKeyboardState.IsKeyUp(Keys.Up) ||
                        (gamePadState.IsButtonDown(Buttons.DPadUp) && prevgamePadState.IsButtonUp(Buttons.DPadUp) || 
                        gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && prevgamePadState.IsButtonUp(Buttons.LeftThumbstickUp)))
                    {
                        inGameMenuPos--;
                    }

                    if (keyboardState.IsKeyDown(Keys.Enter) && lastKeyboardState.IsKeyUp(Keys.Enter) ||
                        gamePadState.IsButtonDown(Buttons.A) && prevgamePadState.IsButtonUp(Buttons.A))
                    {
                        // playerWins is true only when team 1 is strictly ahead; a tie counts as
                        // not winning.
                        if (gameFinished == true)
                        {
                            if (team1Score < team2Score)
                            { playerWins = false; }
                            else if (team1Score > team2Score)
                            { playerWins = true; }
                            else
                            { playerWins = false; }

                            // Finished game rows: 1 restarts with the theme music, 2 goes to
                            // settings, 3 goes to the main menu.
                            if (inGameMenuPos == 1)
                            {
                                // A restart resets each ball's remaining time to
                                // controls.startTime, zeroes both scores and resets each player.
                                foreach (TheBall ball in Ball)
                                {
                                    ball.GameTimeLeft = controls.startTime;
                                    ball.OnRestoreBall();
                                }
                                team1Score = 0;
                                team2Score = 0;
                                foreach (ThePlayer player in BallPlayer)
                                {
                                    player.PlayerSet();
                                }
                                music.Stop(AudioStopOptions.Immediate);
                                music = soundBank.GetCue(this.levelTheme);
                                music.Play();
                                gameOn = true;
                                gameFinished = false;
                            }
                            else if (inGameMenuPos == 2)
                            {
                                music.Stop(AudioStopOptions.Immediate);
                                music = soundBank.GetCue("Menu");
                                music.Play();
                                changeToSettingsState = true;
                            }
                            else if (inGameMenuPos == 3)
                            {
                                music.Stop(AudioStopOptions.Immediate);
                                music = soundBank.GetCue("Menu");
                                music.Play();
                                changeToMainState = true;




                            }
                        }
                        else
                        {
                            // Paused game rows: 1 resumes, 2 restarts without changing the music,
                            // 3 goes to settings, 4 goes to the main menu.
                            playerWins = false;
                            if (inGameMenuPos == 1)
                            {
                                gameOn = true;

                            }
                            if (inGameMenuPos == 2)
                            {
                                foreach (TheBall ball in Ball)
                                {
                                    ball.GameTimeLeft = controls.startTime;
                                    ball.OnRestoreBall();
                                }
                                team1Score = 0;
                                team2Score = 0;
                                foreach (ThePlayer player in BallPlayer)
                                {
                                    player.PlayerSet();
                                }
                                gameOn = true;
                                gameFinished = false;
                            }
                            if (inGameMenuPos == 3)
                            {
                                music.Stop(AudioStopOptions.Immediate);
                                music = soundBank.GetCue("Menu");
                                music.Play();
                                changeToSettingsState = true;
                            }
                            if (inGameMenuPos == 4)
                            {
                                music.Stop(AudioStopOptions.Immediate);
                                music = soundBank.GetCue("Menu");
                                music.Play();
                                changeToMainState = true;
                            }

                        }
                    }
                }
                else//tournamemeNT TYPE UI
                {
                    // Tournament menu: a finished game pins the cursor to row 1, the only row that
                    // acts, which leads to the main menu.
                    if (gameFinished)
                    {
                        inGameMenuPos = 1;
                    }
                    else
                    {
                        // Only the gamepad moves this cursor, and it is held to rows 1 and 2.
                        if (gamePadState.IsButtonDown(Buttons.DPadDown) && prevgamePadState.IsButtonUp(Buttons.DPadDown) ||
                            gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && prevgamePadState.IsButtonUp(Buttons.LeftThumbstickDown))
                        {
                            inGameMenuPos++;
                        }
                        if (gamePadState.IsButtonDown(Buttons.DPadUp) && prevgamePadState.IsButtonUp(Buttons.DPadUp) ||
                            gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && prevgamePadState.IsButtonUp(Buttons.LeftThumbstickUp))
                        {
                            inGameMenuPos--;
                        }

                        if (inGameMenuPos < 1)
                        {
                            inGameMenuPos = 1;
                        }
                        if (inGameMenuPos > 2)
                        {
                            inGameMenuPos = 2;
                        }
                    }
                    if (keyboardState.IsKeyDown(Keys.Enter) && lastKeyboardState.IsKeyUp(Keys.Enter) ||
                        gamePadState.IsButtonDown(Buttons.A) && prevgamePadState.IsButtonUp(Buttons.A))
                    {
                        if (gameFinished == true)
                        {
                            if (team1Score < team2Score)
                            { playerWins = false; }
                            else if (team1Score > team2Score)
                            { playerWins = true; }
                            else
                            { playerWins = false; }

                            if (inGameMenuPos == 1)
                            {

                                changeToMainState = true;
                                music.Stop(AudioStopOptions.Immediate);
                                music = soundBank.GetCue("Menu");
                                music.Play();
                            }

                        }
                        else
                        {
                            playerWins = false;
                            if (inGameMenuPos == 1)
                            {

                                gameOn = true;
                            }
                            // Row 2 of a paused tournament game quits to the main menu; no restart
                            // is offered in this mode.
                            if (inGameMenuPos == 2)
                            {
                                music.Stop(AudioStopOptions.Immediate);
                                music = soundBank.GetCue("Menu");
                                music.Play();
                                playerWins = false;
                                changeToMainState = true;
                            }
                        }
                    }
                }

            }
            #region controls
            // Save the new keyboard state.
            lastKeyboardState = Keyboard.GetState();
            // Saving the pad state here is what makes the edge checks above fire once per press.
            prevgamePadState = gamePadState;
            #endregion

            // World-space pass: everything drawn until End is shifted by the camera position plus
            // the editCam2 and editCam offsets.
            cameraTransform = Matrix.CreateTranslation(-cameraPosX-editCam2, -(cameraPosY + editCam), 0.0f);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, null, cameraTransform);

            // Balls and players are drawn only when not paused and the game is on, and signs only
            // when not paused.
            if (paused == false)
            {
                for (int j = 0; j < Ball.Count; j++)
                {
                    if (gameOn == true)
                    { Ball[j].Draw(gameTime, spriteBatch); }
                }
                for (int j = 0; j < BallPlayer.Count; j++)
                {
                    if (gameOn == true)
                    { BallPlayer[j].Draw(gameTime, spriteBatch); }
                }
                for (int j = 0; j < Signs.Count; j++)
                {
                    Signs[j].Draw(gameTime, spriteBatch);
                }
}

            // Deferred sorting draws in call order, so tiles drawn after the entities appear over
            // them.
            DrawTiles(spriteBatch);


            spriteBatch.End();

            // Screen-space pass for the Finale foreground layer, drawn over the world with
            // parallax factor 0.9.
            spriteBatch.Begin();

            if (levelTheme == "Finale")
            {
                layers[3].Draw(spriteBatch, cameraPosX+editCam2);
            }

            spriteBatch.End();
        }

        /// <summary>
        /// Draws only the columns in view. Rows always start at 0 and stop at the viewport height
        /// in tiles, clamped to the last row.
        /// </summary>
        private void DrawTiles(SpriteBatch spriteBatch)
        {
            // Calculate the visible range of tiles.
            left = (int)Math.Floor(((cameraPosX+editCam2) / Tile.TileWidth));

            int lastRow = spriteBatch.GraphicsDevice.Viewport.Height / Tile.TileHeight;

            if (lastRow > Height - 1)
            {
                lastRow = Height-1;
            }

            // Example: with the camera at 0, a 1280-pixel viewport and tiles 64 pixels wide, left
            // is 0 and right is 20, so 21 columns are drawn, clamped to the last column.
            right = left + (spriteBatch.GraphicsDevice.Viewport.Width / Tile.TileWidth);
            right = Math.Min(right, Width - 1);


            // For each tile position
            for (int y = 0; y < lastRow+1; ++y)
            {
                for (int x = left; x <= right; ++x)
                {
                    // Platform and behindPassable tiles are skipped entirely by this pass.
                    if (tiles[x, y].Collision != TileCollision.Platform && tiles[x, y].Collision != TileCollision.behindPassable)
                    {
                        // Draw it in screen space.
                        texture = tiles[x, y].Texture;
                        texture2 = tiles[x, y].Overlay;
                        top = tiles[x, y].Top;
                        bottom = tiles[x, y].Bottom;
                        rightA = tiles[x, y].Right;
                        leftA = tiles[x, y].Left;

                        if (texture != null)
                        {


                            // Each sprite is drawn at half scale from the tile's top-left corner;
                            // overlay and edge sprites are drawn after the base so they sit over
                            // it.
                            Vector2 position = new Vector2(x, y)*(Tile.TileSize);
                            spriteBatch.Draw(texture, position, null, Color.White, 0f, new Vector2(0, 0), 0.5f, SpriteEffects.None, 0);
                            if (texture2 != null)
                            {
                                spriteBatch.Draw(texture2,position, null, Color.White, 0f, new Vector2(0, 0), 0.5f, SpriteEffects.None, 0);
                            }
                            if (bottom != null)
                            {
                                // Edge sprites are moved by fixed pixel offsets (bottom and top
                                // upward, the sides leftward) that are not scaled with the sprite.
                                spriteBatch.Draw(bottom, new Vector2(position.X, position.Y - 9), null, Color.White, 0f, new Vector2(0, 0), 0.5f, SpriteEffects.None, 0);
                            }
                            if (top != null)
                            {
                                spriteBatch.Draw(top, new Vector2(position.X, position.Y - 14), null, Color.White, 0f, new Vector2(0, 0), 0.5f, SpriteEffects.None, 0);
                            }
                            if (rightA != null)
                            {
                                spriteBatch.Draw(rightA, new Vector2(position.X - 15, position.Y), null, Color.White, 0f, new Vector2(0, 0), 0.5f, SpriteEffects.None, 0);
                            }
                            if (leftA != null)
                            {
                                spriteBatch.Draw(leftA, new Vector2(position.X - 17, position.Y), null, Color.White, 0f, new Vector2(0, 0), 0.5f, SpriteEffects.None, 0);
                            }
                        }
                    }


                }
            }
        }


    }
}
