/*
 * Handles one player's input on the team-select screen and builds the next level, as part of the
 * game's main class. PlayerTeamSelect reads the keyboard and the given pad and compares the pad
 * with the previous pad state to detect presses. Depending on the cursor, a press swaps heads,
 * moves stat points between a column's handicap pool and its five stats, marks a column ready, or
 * starts the match through triggerNewGame. triggerNewGame copies the four role options into
 * controls and calls newGame. LoadTheNextLevel chooses a level file, replaces the current Level
 * with one built from shared fields such as controls and the audio objects, and carries the fade
 * state across.
 */
#region Using Statements
using System.IO;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;
#endregion

namespace ObmeLia
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Variables

        /// <summary>
        /// Names the screens and modes the game can be in, from menus and team selection to the
        /// match and the confirm prompts.
        /// </summary>
        public enum GameState
        {
            mainMenu,
            intro,
            mainGame,
            gameOver,
            shop,
            Tutorial,
            introMovie,
            loadGame,
            newGame,
            teamSelect,
            exhibitionMenu,
            tournamentMenu,
            credits,
            startScreen,
            confirm,
            confirmQuit
        }

        #endregion

        /// <summary>
        /// Handles one frame of input for the player at index, whose cursor is menuCoord. X picks
        /// the column, 1 to 4, tied to Slot1 to Slot4 and to team 1 keeper, team 1 striker, team 2
        /// keeper and team 2 striker. Y picks the row: 1 is heads, 2 to 6 are Pwr, Spd, Ctr, Agl
        /// and Jmp, and 7 is ready and start. Rows 1 to 6 do not check which player owns the
        /// column; ownership is only tested on row 7.
        /// </summary>
        public GamePadState PlayerTeamSelect(PlayerIndex index, Vector2 menuCoord, GamePadState prevKey)
        {
            // The keyboard is only consulted for Enter on row 7, and its edge is taken against the
            // shared previousKeyboardState rather than a per-player value.
            KeyboardState keyboardState = Keyboard.GetState();
            // Every pad press below counts only when the button is down now and up in prevKey, so
            // holding the D-pad acts once rather than every frame.
            GamePadState gamepadState = GamePad.GetState(index);
            

            if (menuCoord.Y == 1)
            {
                // In tourney mode only column 2 may change heads. Otherwise every column can.
                if (!levelTourneyType || menuCoord.X == 2)
                {
                    if (gamepadState.IsButtonDown(Buttons.DPadRight) && prevKey.IsButtonUp(Buttons.DPadRight))
                    {

                        // The column number is passed as is, and the direction is given as true
                        // for Right and false for Left.
                        switchHeads((int)menuCoord.X, true);
                    }

                    if (gamepadState.IsButtonDown(Buttons.DPadLeft) && prevKey.IsButtonUp(Buttons.DPadLeft))
                    {

                        switchHeads((int)menuCoord.X, false);
                    }
                }
            }
            // Column 1 stats are locked in tourney mode. Right moves one point from Slot1HCap into
            // the row's stat, and Left moves it back. Each move changes both fields by one, so
            // HCap plus the five stats keeps the same total.
            if (menuCoord.X == 1 && !levelTourneyType)
            {
                if (gamepadState.IsButtonDown(Buttons.DPadRight) && prevKey.IsButtonUp(Buttons.DPadRight))
                {
                    // The shift sound plays on every Right edge in this column, including rows
                    // where nothing changes or where the limits block the move.
                    PlayShiftSound();
                    // Right needs a point left in the pool and the stat below 9. Example: HCap 2
                    // and Pwr 4 give HCap 1 and Pwr 5. With Pwr at 9 or HCap at 0 nothing changes.
                    if (menuCoord.Y == 2 && Slot1HCap > 0 && Slot1Pwr < 9)
                    {
                        Slot1HCap--;
                        Slot1Pwr++;                        

                    }
                    else if (menuCoord.Y == 3 && Slot1HCap > 0 && Slot1Spd < 9)
                    {
                        Slot1HCap--;
                        Slot1Spd++;
                       
                    }
                    else if (menuCoord.Y == 4 && Slot1HCap > 0 && Slot1Ctr < 9)
                    {
                        Slot1HCap--;
                        Slot1Ctr++;

                    }
                    else if (menuCoord.Y == 5 && Slot1HCap > 0 && Slot1Agl < 9)
                    {
                        Slot1HCap--;
                        Slot1Agl++;

                    }
                    else if (menuCoord.Y == 6 && Slot1HCap > 0 && Slot1Jmp < 9)
                    {
                        Slot1HCap--;
                        Slot1Jmp++;

                    }
                }
                else if (gamepadState.IsButtonDown(Buttons.DPadLeft) && prevKey.IsButtonUp(Buttons.DPadLeft))
                {
                    // Right is tested first through else if, so when both directions are newly
                    // pressed in one frame only Right acts.
                    PlayShiftSound();
                    // Left only needs the stat above 0. The pool has no upper check, so stats stay
                    // within 0 to 9 as long as they start there.
                    if (menuCoord.Y == 2 && Slot1Pwr > 0)
                    {
                        Slot1HCap++;
                        Slot1Pwr--;
                     
                    }
                    else if (menuCoord.Y == 3 && Slot1Spd > 0)
                    {
                        Slot1HCap++;
                        Slot1Spd--;
                      
                    }
                    else if (menuCoord.Y == 4 && Slot1Ctr > 0)
                    {
                        Slot1HCap++;
                        Slot1Ctr--;
                        
                    }
                    else if (menuCoord.Y == 5 && Slot1Agl > 0)
                    {
                        Slot1HCap++;
                        Slot1Agl--;
                       
                    }
                    else if (menuCoord.Y == 6 && Slot1Jmp > 0)
                    {
                        Slot1HCap++;
                        Slot1Jmp--;
                      
                    }
                }
            }
            // Column 2 has no tourney check, so its stats stay editable in every mode. The rules
            // are the same as for column 1, applied to the Slot2 fields.
            if (menuCoord.X == 2)
            {
                if (gamepadState.IsButtonDown(Buttons.DPadRight) && prevKey.IsButtonUp(Buttons.DPadRight))
                {
                    PlayShiftSound();
                    if (menuCoord.Y == 2 && Slot2HCap > 0 && Slot2Pwr < 9)
                    {
                        Slot2HCap--;
                        Slot2Pwr++;
                    
                    }
                    else if (menuCoord.Y == 3 && Slot2HCap > 0 && Slot2Spd < 9)
                    {
                        Slot2HCap--;
                        Slot2Spd++;
                       
                    }
                    else if (menuCoord.Y == 4 && Slot2HCap > 0 && Slot2Ctr < 9)
                    {
                        Slot2HCap--;
                        Slot2Ctr++;

                    }
                    else if (menuCoord.Y == 5 && Slot2HCap > 0 && Slot2Agl < 9)
                    {
                        Slot2HCap--;
                        Slot2Agl++;

                    }
                    else if (menuCoord.Y == 6 && Slot2HCap > 0 && Slot2Jmp < 9)
                    {
                        Slot2HCap--;
                        Slot2Jmp++;

                    }
                }
                else if (gamepadState.IsButtonDown(Buttons.DPadLeft) && prevKey.IsButtonUp(Buttons.DPadLeft))
                {
                    PlayShiftSound();
                    if (menuCoord.Y == 2 && Slot2Pwr > 0)
                    {
                        Slot2HCap++;
                        Slot2Pwr--;

                    }
                    else if (menuCoord.Y == 3 && Slot2Spd > 0)
                    {
                        Slot2HCap++;
                        Slot2Spd--;
                       
                    }
                    else if (menuCoord.Y == 4 && Slot2Ctr > 0)
                    {
                        Slot2HCap++;
                        Slot2Ctr--;
                        
                    }
                    else if (menuCoord.Y == 5 && Slot2Agl > 0)
                    {
                        Slot2HCap++;
                        Slot2Agl--;
                        
                    }
                    else if (menuCoord.Y == 6 && Slot2Jmp > 0)
                    {
                        Slot2HCap++;
                        Slot2Jmp--;
                        
                    }
                }
            }
            else if (menuCoord.X == 3)
            {
                // In tourney mode the X == 3 branch is still taken but does nothing inside it, so
                // column 3 is locked like columns 1 and 4.
                if (!levelTourneyType)
                {
                    if (gamepadState.IsButtonDown(Buttons.DPadRight) && prevKey.IsButtonUp(Buttons.DPadRight))
                    {
                        PlayShiftSound();
                        if (menuCoord.Y == 2 && Slot3HCap > 0 && Slot3Pwr < 9)
                        {
                            Slot3HCap--;
                            Slot3Pwr++;

                        }
                        else if (menuCoord.Y == 3 && Slot3HCap > 0 && Slot3Spd < 9)
                        {
                            Slot3HCap--;
                            Slot3Spd++;
                           
                        }
                        else if (menuCoord.Y == 4 && Slot3HCap > 0 && Slot3Ctr < 9)
                        {
                            Slot3HCap--;
                            Slot3Ctr++;
                            
                        }
                        else if (menuCoord.Y == 5 && Slot3HCap > 0 && Slot3Agl < 9)
                        {
                            Slot3HCap--;
                            Slot3Agl++;
                           
                        }
                        else if (menuCoord.Y == 6 && Slot3HCap > 0 && Slot3Jmp < 9)
                        {
                            Slot3HCap--;
                            Slot3Jmp++;
                            
                        }
                    }
                    // This is a plain if rather than else if, so in this column a Left edge is
                    // still checked after a Right edge in the same frame.
                    if (gamepadState.IsButtonDown(Buttons.DPadLeft) && prevKey.IsButtonUp(Buttons.DPadLeft))
                    {
                        PlayShiftSound();
                        if (menuCoord.Y == 2 && Slot3Pwr > 0)
                        {
                            Slot3HCap++;
                            Slot3Pwr--;
                          
                        }
                        else if (menuCoord.Y == 3 && Slot3Spd > 0)
                        {
                            Slot3HCap++;
                            Slot3Spd--;
                            
                        }
                        else if (menuCoord.Y == 4 && Slot3Ctr > 0)
                        {
                            Slot3HCap++;
                            Slot3Ctr--;
                           
                        }
                        else if (menuCoord.Y == 5 && Slot3Agl > 0)
                        {
                            Slot3HCap++;
                            Slot3Agl--;
                            
                        }
                        else if (menuCoord.Y == 6 && Slot3Jmp > 0)
                        {
                            Slot3HCap++;
                            Slot3Jmp--;
                           
                        }
                    }
                }
            }
            else if (menuCoord.X == 4 && !levelTourneyType)
            {
                // Column 4 mirrors column 1 on the Slot4 fields and is also locked in tourney
                // mode.
                if (gamepadState.IsButtonDown(Buttons.DPadRight) && prevKey.IsButtonUp(Buttons.DPadRight))
                {
                    PlayShiftSound();
                    if (menuCoord.Y == 2 && Slot4HCap > 0 && Slot4Pwr < 9)
                    {
                        Slot4HCap--;
                        Slot4Pwr++;                        

                    }
                    else if (menuCoord.Y == 3 && Slot4HCap > 0 && Slot4Spd < 9)
                    {
                        Slot4HCap--;
                        Slot4Spd++;
                       
                    }
                    else if (menuCoord.Y == 4 && Slot4HCap > 0 && Slot4Ctr < 9)
                    {
                        Slot4HCap--;
                        Slot4Ctr++;

                    }
                    else if (menuCoord.Y == 5 && Slot4HCap > 0 && Slot4Agl < 9)
                    {
                        Slot4HCap--;
                        Slot4Agl++;

                    }
                    else if (menuCoord.Y == 6 && Slot4HCap > 0 && Slot4Jmp < 9)
                    {
                        Slot4HCap--;
                        Slot4Jmp++;

                    }
                }
                else if (gamepadState.IsButtonDown(Buttons.DPadLeft) && prevKey.IsButtonUp(Buttons.DPadLeft))
                {
                    PlayShiftSound();
                    if (menuCoord.Y == 2 && Slot4Pwr > 0)
                    {
                        Slot4HCap++;
                        Slot4Pwr--;

                    }
                    else if (menuCoord.Y == 3 && Slot4Spd > 0)
                    {
                        Slot4HCap++;
                        Slot4Spd--;
                      
                    }
                    else if (menuCoord.Y == 4 && Slot4Ctr > 0)
                    {
                        Slot4HCap++;
                        Slot4Ctr--;
                        
                    }
                    else if (menuCoord.Y == 5 && Slot4Agl > 0)
                    {
                        Slot4HCap++;
                        Slot4Agl--;
                      
                    }
                    else if (menuCoord.Y == 6 && Slot4Jmp > 0)
                    {
                        Slot4HCap++;
                        Slot4Jmp--;
                       
                    }
                }
            }
            // Row 7 with Right tries to start the match. Only the player whose index equals
            // firstPlayer can start it. The keeper and striker options hold the 1-based player
            // number that owns columns 1/2/3/4. A value above 4 means that column needs no ready
            // flag.
            if (menuCoord.Y == 7)
            {
                // This start check runs before the ready block further down. A Right press that
                // readies a column is therefore not yet seen here, and the starter needs another
                // press once every needed column is ready.
                if (gamepadState.IsButtonDown(Buttons.DPadRight) && prevKey.IsButtonUp(Buttons.DPadRight))
                {
                    // Any column whose option is 4 or less and whose ready flag is still false
                    // clears this flag and blocks the start.
                    bool startPossible = true;

                    //Player One First
                    if (firstPlayer == (int)index)
                    {
                        if (Team1KeeperOption <= 4 && !Slot1Ready)
                        { 
                            startPossible = false;
                        }
                        if (Team1StrikerOption <= 4 && !Slot2Ready)
                        {
                            startPossible = false;
                        }
                        if (Team2KeeperOption <= 4 && !Slot3Ready)
                        {
                            startPossible = false;
                        }
                        if (Team2StrikerOption <= 4 && !Slot4Ready)
                        {
                            startPossible = false;
                        }
                        
                        // The starter must own the column they are standing in. For example,
                        // player index 0 with Team1StrikerOption 2 does not match, so the check
                        // moves on to Team2KeeperOption. Only the first owning column is tested.
                        if (startPossible)
                        {
                            // The four branches are exclusive, and in each one the option holds a
                            // single value, so triggerNewGame runs at most once per call.
                            if (Team1KeeperOption == (int)index + 1)
                            {
                                // The position tested is the stored P1 to P4 cursor of the owning
                                // player, not menuCoord. Example: Team1KeeperOption 1 with
                                // PlayerIndex.One, value 0, starts the match only if
                                // P1MenuCoordinates.X is 1.
                                if (Team1KeeperOption == 1 && P1MenuCoordinates.X == 1)
                                {
                                    triggerNewGame();
                                }
                                if (Team1KeeperOption == 2 && P2MenuCoordinates.X == 1)
                                {
                                    triggerNewGame();
                                }
                                if (Team1KeeperOption == 3 && P3MenuCoordinates.X == 1)
                                {
                                    triggerNewGame();
                                }
                                if (Team1KeeperOption == 4 && P4MenuCoordinates.X == 1)
                                {
                                    triggerNewGame();
                                }
                            }
                            else if (Team1StrikerOption == (int)index + 1)
                            {
                                if (Team1StrikerOption == 1 && P1MenuCoordinates.X == 2)
                                {
                                    triggerNewGame();
                                }
                                if (Team1StrikerOption == 2 && P2MenuCoordinates.X == 2)
                                {
                                    triggerNewGame();
                                }
                                if (Team1StrikerOption == 3 && P3MenuCoordinates.X == 2)
                                {
                                    triggerNewGame();
                                }
                                if (Team1StrikerOption == 4 && P4MenuCoordinates.X == 2)
                                {
                                    triggerNewGame();
                                }
                            }
                            else if (Team2KeeperOption == (int)index + 1)
                            {
                                if (Team2KeeperOption == 1 && P1MenuCoordinates.X == 3)
                                {
                                    triggerNewGame();
                                }
                                if (Team2KeeperOption == 2 && P2MenuCoordinates.X == 3)
                                {
                                    triggerNewGame();
                                }
                                if (Team2KeeperOption == 3 && P3MenuCoordinates.X == 3)
                                {
                                    triggerNewGame();
                                }
                                if (Team2KeeperOption == 4 && P4MenuCoordinates.X == 3)
                                {
                                    triggerNewGame();
                                }
                            }
                            else if (Team2StrikerOption == (int)index + 1)
                            {
                                if (Team2StrikerOption == 1 && P1MenuCoordinates.X == 4)
                                {
                                    triggerNewGame();
                                }
                                if (Team2StrikerOption == 2 && P2MenuCoordinates.X == 4)
                                {
                                    triggerNewGame();
                                }
                                if (Team2StrikerOption == 3 && P3MenuCoordinates.X == 4)
                                {
                                    triggerNewGame();
                                }
                                if (Team2StrikerOption == 4 && P4MenuCoordinates.X == 4)
                                {
                                    triggerNewGame();
                                }
                            }
                        }

                        
                    }

                }

            }

            // Readying a column takes Enter or a Right edge on row 7, and it is accepted only from
            // the player whose index equals that column's option minus 1.
            if (menuCoord.X == 1 && menuCoord.Y == 7)
            {
                // Enter is edge-checked against previousKeyboardState for every player index, so
                // the keyboard acts for whichever player's column it is pressed in.
                if ((keyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (gamepadState.IsButtonDown(Buttons.DPadRight) && prevKey.IsButtonUp(Buttons.DPadRight)))
                {

                    // Example: Team1KeeperOption 2 matches only PlayerIndex.Two, value 1. An
                    // option above 4 matches no index from 0 to 3, so that column is never readied
                    // here.
                    if (Team1KeeperOption -1 == (int)index)
                    {
                        PlayMenuSelect();
                        // Besides the column's ready flag, stage is set to 0 and notReady to true.
                        // The same three writes are made for each column.
                        Slot1Ready = true;
                        stage = 0;
                        notReady = true;

                    }
                }
            }
            else if (menuCoord.X == 2 && menuCoord.Y == 7)
            {
                if ((keyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (gamepadState.IsButtonDown(Buttons.DPadRight) && prevKey.IsButtonUp(Buttons.DPadRight)))
                {
                    if (Team1StrikerOption - 1 == (int)index)
                    {
                        PlayMenuSelect();

                        Slot2Ready = true;
                        stage = 0;
                        notReady = true;
                    }
                }
            }
            else if (menuCoord.X == 3 && menuCoord.Y == 7)
            {
                if ((keyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (gamepadState.IsButtonDown(Buttons.DPadRight) && prevKey.IsButtonUp(Buttons.DPadRight)))
                {
                    if (Team2KeeperOption - 1 == (int)index)
                    {
                        PlayMenuSelect();

                        Slot3Ready = true;
                        stage = 0;
                        notReady = true;
                    }
                }
            }
            else if (menuCoord.X == 4 && menuCoord.Y == 7)
            {
                if ((keyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (gamepadState.IsButtonDown(Buttons.DPadRight) && prevKey.IsButtonUp(Buttons.DPadRight)))
                {
                    if (Team2StrikerOption - 1 == (int)index)
                    {
                        PlayMenuSelect();

                        Slot4Ready = true;
                        stage = 0;
                        notReady = true;
                    }
                }
            }
            // This frame's pad state is returned. It is the value the edge checks expect as
            // prevKey on the following call.
            return gamepadState;
        }

        /// <summary>
        /// The four role options are copied into controls before newGame runs. The same controls
        /// object is passed to every Level built in LoadTheNextLevel.
        /// </summary>
        private void triggerNewGame()
        {
            controls.Team1KeeperOption = Team1KeeperOption;
            controls.Team1StrikerOption = Team1StrikerOption;
            controls.Team2KeeperOption = Team2KeeperOption;
            controls.Team2StrikerOption = Team2StrikerOption;
            newGame();
        }

        /// <summary>
        /// Builds the next Level. A hub is picked from the current level's theme when reloading or
        /// when advancing (next). Otherwise the file is "Levels\&lt;levelName&gt;.txt". The fade
        /// state (blackTrans, changeTrans, up) is carried over from the old level when reset is
        /// true. Otherwise it restarts at 0/false/true.
        /// </summary>
        private void LoadTheNextLevel(bool next, string levelName, string theme, bool reset)
        {
            // facePos is never changed, so the new Level always receives Vector2.Zero.
            Vector2 facePos = Vector2.Zero;
            nextLevelName = levelName;
            nextLevelTheme = theme;
            // The fade fields are reset at the start of each call. The reload and reset paths
            // below may overwrite them with the old level's values.
            blackTrans = 0;
            changeTrans = false;
            up = true;
            // level is null before the first load, so the cues are only stopped when a level
            // exists. Both the game's music and the level's own music stop at once.
            if (level != null)
            {
                music.Stop(AudioStopOptions.Immediate); level.music.Stop(AudioStopOptions.Immediate);
            }

            // The path is chosen and resolved inside a do-while that repeats until File.Exists
            // reports the file.
            do
            {
                // Reload takes priority over next and reads level.levelTheme, so this path needs a
                // current level.
                if (Reload)
                {
                    if (reset) 
                    { 
                        blackTrans = level.blackTrans; 
                        changeTrans = level.changeTrans; 
                        up = level.up; 
                    }

                    // Each theme maps to its own hub file, and unknown themes use Hub.txt.
                    // Example: theme Brick loads FireHub.txt and also hands Fire to the new level
                    // as its theme.
                    switch (level.levelTheme)
                    {
                        case "Wood":
                            levelFilePath = "Levels\\WoodHub.txt";
                            break;
                        case "Light":
                            levelFilePath = "Levels\\LightHub.txt";
                            break;
                        case "Fire":
                            levelFilePath = "Levels\\FireHub.txt";
                            break;
                        case "Water":
                            levelFilePath = "Levels\\WaterHub.txt";
                            break;
                        case "Brick":
                            nextLevelTheme = "Fire";
                            levelFilePath = "Levels\\FireHub.txt";
                            break;
                        case "Thunder":
                            levelFilePath = "Levels\\ThunderHub.txt";
                            break;
                        case "Wind":
                            levelFilePath = "Levels\\WindHub.txt";
                            break;
                        case "Earth":
                            levelFilePath = "Levels\\EarthHub.txt";
                            break;
                        case "Ice":
                            levelFilePath = "Levels\\IceHub.txt";
                            break;
                        case "Darkness":
                            levelFilePath = "Levels\\DarknessHub.txt";
                            break;
                        case "Blood":
                            levelFilePath = "Levels\\BloodHub.txt";
                            break;
                        // Pumpkin rewrites the current level's theme to Light before loading the
                        // Light hub. The theme passed to the new level (nextLevelTheme) is not
                        // changed here.
                        case "Pumpkin":
                            level.levelTheme = "Light";
                            levelFilePath = "Levels\\LightHub.txt";
                            break;
                        default:
                            levelFilePath = "Levels\\Hub.txt";
                            break;
                    }
                }
                else if (next)
                {
                    // On the very first load, next always gives the plain hub, whatever the theme.
                    if (firstTime)
                    {
                        levelFilePath = "Levels\\Hub.txt";
                    }
                    else
                    {
                        // Unlike the reload switch, this one has no Pumpkin case, so a Pumpkin
                        // level advancing with next gets Hub.txt.
                        switch (level.levelTheme)
                        {
                            case "Wood":
                                levelFilePath = "Levels\\WoodHub.txt";
                                break;
                            case "Light":
                                levelFilePath = "Levels\\LightHub.txt";
                                break;
                            case "Fire":
                                levelFilePath = "Levels\\FireHub.txt";
                                break;
                            case "Water":
                                levelFilePath = "Levels\\WaterHub.txt";
                                break;
                            case "Brick":
                                nextLevelTheme = "Fire";
                                levelFilePath = "Levels\\FireHub.txt";
                                break;
                            case "Thunder":
                                levelFilePath = "Levels\\ThunderHub.txt";
                                break;
                            case "Wind":
                                levelFilePath = "Levels\\WindHub.txt";
                                break;
                            case "Earth":
                                levelFilePath = "Levels\\EarthHub.txt";
                                break;
                            case "Ice":
                                levelFilePath = "Levels\\IceHub.txt";
                                break;
                            case "Darkness":
                                levelFilePath = "Levels\\DarknessHub.txt";
                                break;
                            case "Blood":
                                levelFilePath = "Levels\\BloodHub.txt";
                                break;
                            default:
                                levelFilePath = "Levels\\Hub.txt";
                                break;
                        }
                    }
                }
                else
                {
                    // With neither reload nor next, the name is used directly. Example: levelName
                    // Arena gives Levels\Arena.txt.
                    levelFilePath = string.Format("Levels\\{0}.txt", levelName);
                }
                // Example: on a platform whose separator is '/', Content\Levels\Hub.txt under
                // TitleLocation becomes Content/Levels/Hub.txt. Replace runs over the whole
                // combined string, TitleLocation included.
                levelFilePath = Path.Combine(StorageContainer.TitleLocation, "Content\\" + levelFilePath).Replace('\\', Path.DirectorySeparatorChar);
            } while (!File.Exists(levelFilePath));
            // firstTime is still true here on the first load, because it is cleared only after the
            // new Level is built. On the first load the old fade is copied only for a non-hub
            // levelID without Reload. After that it is copied whenever reset is set and a level
            // exists.
            if ((levelID != "Hub" && !Reload) || (!firstTime))
            {
                
                if (reset && level != null) { blackTrans = level.blackTrans; changeTrans = level.changeTrans; up = level.up; }
            }
            // The old level is disposed before its replacement is built, and its fade values have
            // already been read above.
            if (level != null) { level.Dispose(); }
            level = new Level(Services, levelFilePath, nextLevelTheme, Arial, levelID, nextLevelName, audioEngine, waveBank, soundBank, controls, facePos, levelLines, controllingPlayer, firstPlayer);
            // Once cleared, later next loads choose the hub from the current theme instead of
            // Hub.txt.
            if(firstTime){ firstTime = false; }
            // These are assigned after the constructor runs, so the new level holds the fade
            // values chosen above when this method returns.
            level.blackTrans = blackTrans;
            level.changeTrans = changeTrans;
            level.up = up;
        }
    }
}
