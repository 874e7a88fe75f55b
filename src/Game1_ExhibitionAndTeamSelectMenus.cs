/*
 * Runs two menu screens, one frame per call. The exhibition screen lets the controlling pad or the
 * keyboard choose the environment, the two teams, a value for each of four player slots, the game
 * time and the score target. The team-select screen lets pads join, claim a slot column and edit
 * their settings. Every press is found by comparing the current input with the state saved at the
 * end of the previous call, so each method saves its input states last. When the exhibition screen
 * is confirmed, it copies its choices into controls, places the team-select cursors with
 * findColumn and switches currentState to teamSelect. DoATeamSelectMenu then moves pads through
 * stages 0, 1 and 2 until Y on pad one sends it back.
 */
#region Using Statements
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace ObmeLia
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
       #region MENUS
        /// <summary>
        /// Reads the controlling pad and the keyboard once per frame, moves a cursor over rows 1 to
        /// 10, changes the option on the current row, and on confirm hands the choices to controls
        /// and the team-select screen.
        /// </summary>
        public void DoAnExhibitionMenu()
        {
            // Entering this screen resets the tourney match count and marks any existing level as
            // a non-tournament match; level is checked because it can be null here.
            tourneyMatchNo = 0;
            if (level != null)
            {
                level.matchTypeTourney = false;

            }
            KeyboardState keyboardState = Keyboard.GetState();
            // Only the controllingPlayer pad is read, so other pads cannot move this menu.
            GamePadState gamePadState1 = GamePad.GetState(controllingPlayer);

            // Up counts once per press: the key or button must be down now and up in the state
            // saved at the end of the previous call, so holding it moves only one row.
            if((keyboardState.IsKeyDown(Keys.Up) && (previousKeyboardState.IsKeyUp(Keys.Up))) || (gamePadState1.IsButtonDown(Buttons.LeftThumbstickUp) && (prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickUp)) || 
                gamePadState1.IsButtonDown(Buttons.DPadUp) && (prevgamePadState1.IsButtonUp(Buttons.DPadUp))))
            {
                // The sound plays even when the clamp below keeps the row from changing.
                PlayShiftSound();
                ExhibitionMenuPos.Y -= 1;
                ExhibitionMenuPos.X = 1;
                
            }
            if ((keyboardState.IsKeyDown(Keys.Down) && (previousKeyboardState.IsKeyUp(Keys.Down))) || (gamePadState1.IsButtonDown(Buttons.LeftThumbstickDown) && (prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickDown)) || 
                gamePadState1.IsButtonDown(Buttons.DPadDown) && (prevgamePadState1.IsButtonUp(Buttons.DPadDown))))
            {
                PlayShiftSound();
                ExhibitionMenuPos.Y += 1;
                ExhibitionMenuPos.X = 1;
                
            }
            // Keeps the row within 1 to 10; for example, Down on row 10 gives 11, which is set
            // back to 10.
            if (ExhibitionMenuPos.Y < 1)
            {
                ExhibitionMenuPos.Y = 1;
            }
            if (ExhibitionMenuPos.Y > 10)
            {
                ExhibitionMenuPos.Y = 10;
            }
            ExhibitionMenuPos.X = 1;
            if ((keyboardState.IsKeyDown(Keys.Right) && (previousKeyboardState.IsKeyUp(Keys.Right))) || (gamePadState1.IsButtonDown(Buttons.LeftThumbstickRight) && (prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickRight))
                || gamePadState1.IsButtonDown(Buttons.DPadRight) && (prevgamePadState1.IsButtonUp(Buttons.DPadRight))))
            {
                // Each row has its own upper limit, and Right at the limit changes nothing and
                // plays no sound; for example, EnvironmentOption 10 stays 10.
                if (ExhibitionMenuPos.Y == 1 && EnvironmentOption < 10)
                {
                    EnvironmentOption++;
                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 2 && Team1Option < 5)
                {
                    // Team rows use switchTeamNames instead of a plain increment, so the new team
                    // is stepped past the other row's team.
                    switchTeamNames(true, 1);
                    

                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 3 && Team1KeeperOption < 7)
                {
                    // Slot rows move up by one while below 7, so from 5 Right gives 6 and then 7.
                    Team1KeeperOption++;
                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 4 && Team1StrikerOption < 7)
                {
                    Team1StrikerOption++;
                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 5 && Team2Option < 5)
                {
                    switchTeamNames(true, 2);
                    

                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 6 && Team2KeeperOption < 7)
                {
                    Team2KeeperOption++;
                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 7 && Team2StrikerOption < 7)
                {
                    Team2StrikerOption++;
                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 8 && GameTimeOption < 4)
                {
                    // Game time and score target both go up to 4.
                    GameTimeOption++;
                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 9 && ToScoreOption < 4)
                {
                    ToScoreOption++;
                    PlayShiftSound();
                }
            }
            if ((keyboardState.IsKeyDown(Keys.Left) && (previousKeyboardState.IsKeyUp(Keys.Left))) || (gamePadState1.IsButtonDown(Buttons.LeftThumbstickLeft) && (prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickLeft)) 
                || gamePadState1.IsButtonDown(Buttons.DPadLeft) && (prevgamePadState1.IsButtonUp(Buttons.DPadLeft))))
            {
                // Left mirrors Right, but slot rows stop at 5; for example, Team1KeeperOption 5
                // stays 5, and 7 steps to 6.
                if (ExhibitionMenuPos.Y == 1 && EnvironmentOption > 1)
                {
                    EnvironmentOption--;
                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 2 && Team1Option > 1)
                {
                    // Steps team 1 backward while keeping it different from team 2.
                    switchTeamNames(false, 1);
                    

                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 3 && Team1KeeperOption > 5)
                {
                    Team1KeeperOption--;
                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 4 && Team1StrikerOption > 5)
                {
                    Team1StrikerOption--;
                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 5 && Team2Option > 1)
                {
                    switchTeamNames(false, 2);
                    

                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 6 && Team2KeeperOption > 5)
                {
                    Team2KeeperOption--;
                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 7 && Team2StrikerOption > 5)
                {
                    Team2StrikerOption--;
                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 8 && GameTimeOption > 1)
                {
                    // Game time and score target stop at 1 going left.
                    GameTimeOption--;
                    PlayShiftSound();
                }
                else if (ExhibitionMenuPos.Y == 9 && ToScoreOption > 1)
                {
                    ToScoreOption--;
                    PlayShiftSound();
                }
            }
            // Row 10 works as the confirm entry, and Enter or A acts only on it.
            if (ExhibitionMenuPos.Y == 10)
            {
                if ((keyboardState.IsKeyDown(Keys.Enter) && (previousKeyboardState.IsKeyUp(Keys.Enter))) || (gamePadState1.IsButtonDown(Buttons.A) && (prevgamePadState1.IsButtonUp(Buttons.A))))
                {
                    // checkPlayer only tests values 1 to 4, so confirming is blocked only when a
                    // slot names a pad that is not connected.
                    if (!checkPlayer(Team1KeeperOption) || !checkPlayer(Team1StrikerOption) || !checkPlayer(Team2KeeperOption) || !checkPlayer(Team2StrikerOption))
                    {
                        // The Guide shows one message box at a time, so a new box is requested
                        // only when none is open; confirmWarning runs when it closes.
                        if (!Guide.IsVisible)
                        {
                            Guide.BeginShowMessageBox(controllingPlayer, "Connect all controllers", "Ensure that the selected controllers are plugged in", new[] { "Continue" }, 0, MessageBoxIcon.Warning, confirmWarning, null);

                        }
                    }
                    else
                    {
                        // Copies every choice into controls before the state change, so the next
                        // screen reads the confirmed values.
                        controls.Team1Option = Team1Option;
                        controls.Team1KeeperOption = Team1KeeperOption;
                        controls.Team1StrikerOption = Team1StrikerOption;
                        controls.Team2Option = Team2Option;
                        controls.Team2KeeperOption = Team2KeeperOption;
                        controls.Team2StrikerOption = Team2StrikerOption;
                        controls.GameTimeOption = GameTimeOption;
                        controls.ToScoreOption = ToScoreOption;
                        // findColumn puts each pad's team-select cursor on the column of the slot
                        // it holds, or on column 2 when it holds none.
                        P1MenuCoordinates.X = findColumn(1);
                        NextP1MenuCoordinates.X = P1MenuCoordinates.X;
                        NextP2MenuCoordinates.X = findColumn(2);
                        NextP3MenuCoordinates.X = findColumn(3);
                        NextP4MenuCoordinates.X = findColumn(4);
                        // From the next frame the team-select menu runs instead of this one.
                        currentState = GameState.teamSelect;
                        // Each confirm sets the four faces back to these fixed defaults.
                        player1Face = Faces.Grendel;
                        player2Face = Faces.Vamp;
                        player3Face = Faces.ShopKeeper;
                        player4Face = Faces.Jack;
                        // Resets the cursor so the next visit starts on the top row.
                        ExhibitionMenuPos = new Vector2(1, 1);
                    }
                }
            }
            // Row 11 goes back to the main menu without copying anything into controls.
            if (ExhibitionMenuPos.Y == 11)
            {
                if ((keyboardState.IsKeyDown(Keys.Enter) && (previousKeyboardState.IsKeyUp(Keys.Enter))) || (gamePadState1.IsButtonDown(Buttons.A) && (prevgamePadState1.IsButtonUp(Buttons.A))))
                {
                    currentState = GameState.mainMenu;
                    ExhibitionMenuPos = new Vector2(1, 1);
                }
            }
            // B on the controlling pad leaves from any row, and the choices are not copied into
            // controls.
            if (gamePadState1.IsButtonDown(Buttons.B) && (prevgamePadState1.IsButtonUp(Buttons.B)))
            {
                currentState = GameState.mainMenu;
                
                ExhibitionMenuPos = new Vector2(1, 1);
            }
            // Saved last so that the next call can tell new presses from held ones.
            previousKeyboardState = keyboardState;
            prevgamePadState1 = gamePadState1;
        }

        /// <summary>
        /// Values 1 to 4 name a pad, and value n checks PlayerIndex n - 1, so 3 checks pad three;
        /// any value above 4 returns true without a check.
        /// </summary>
        public bool checkPlayer(int num)
        {
            if (num <= 4)
            {
                if (!GamePad.GetState((PlayerIndex)(num - 1)).IsConnected)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Maps controller i to the column of the first slot holding it, checking the options of
        /// the team 1 keeper, team 1 striker, team 2 keeper and team 2 striker, which are columns
        /// 1 to 4. When no slot holds i, it falls back to column 2. For example, with
        /// Team1KeeperOption = 5 and Team1StrikerOption = 1, findColumn(1) returns 2.
        /// </summary>
        public int findColumn(int i)
        {
            // The checks run in column order, so if one pad held two slots, the lower column would
            // be returned.
            if (Team1KeeperOption == i)
                return 1;

            if (Team1StrikerOption == i)
                return 2;

            if (Team2KeeperOption == i)
                return 3;

            if (Team2StrikerOption == i)
                return 4;

            return 2;
        }
        /// <summary>
        /// Runs one team-select frame as a state machine on stage: stage 0 waits for a pad without
        /// a slot to press A, stage 1 lets that pad pick a column and claim its slot, and stage 2
        /// lets every pad holding a slot move on the settings grid and edit. Y on pad one resets
        /// everything and leaves.
        /// </summary>
        public void DoATeamSelectMenu()
        {
          
            // A pad exists when any of the four slots holds its number. These flags are recomputed
            // each frame from the slot options, so any change to a slot shows up on the next frame.
            if (Team1KeeperOption == 1 || Team1StrikerOption == 1 || Team2KeeperOption == 1 || Team2StrikerOption == 1)
            {
                P1Exists = true;
            }
            else
            {
                P1Exists = false;
            }
            if (Team1KeeperOption == 2 || Team1StrikerOption == 2 || Team2KeeperOption == 2 || Team2StrikerOption == 2)
            {
                P2Exists = true;
            }
            else
            {
                P2Exists = false;
            }
            if (Team1KeeperOption == 3 || Team1StrikerOption == 3 || Team2KeeperOption == 3 || Team2StrikerOption == 3)
            {
                P3Exists = true;
            }
            else
            {
                P3Exists = false;
            }
            if (Team1KeeperOption == 4 || Team1StrikerOption == 4 || Team2KeeperOption == 4 || Team2StrikerOption == 4)
            {
                P4Exists = true;
            }
            else
            {
                P4Exists = false;
            }
            // This runs before any input is read, so ready flags set during this frame's editing
            // start the game on the following call.
            if (Slot4Ready && Slot3Ready && Slot2Ready && Slot1Ready)
            {
                triggerNewGame();
            }
            // A local that starts false on every call and is set when a pad joins or claims a
            // slot.
            bool check = false;
            KeyboardState keyboardState = Keyboard.GetState();
            // All four pads are read, not only the controlling one, because any pad may join.
            GamePadState gamePadState1 = GamePad.GetState(PlayerIndex.One);
            GamePadState gamePadState2 = GamePad.GetState(PlayerIndex.Two);
            GamePadState gamePadState3 = GamePad.GetState(PlayerIndex.Three);
            GamePadState gamePadState4 = GamePad.GetState(PlayerIndex.Four);
            // In stage 2, or in a tournament, every pad that holds a slot moves and edits in the
            // same frame.
            if (stage == 2 || levelTourneyType)
            {
                // When no pad holds any slot, the pad whose number is indexToEdit still gets
                // control; indexToEdit 0 gives pad one.
                if (P1Exists || (!P1Exists && !P2Exists && !P3Exists && !P4Exists && indexToEdit == 0))
                {

                    // The previous state is passed by ref, so the call can update it.
                    moveOnSettingsGrid(1, ref prevgamePadState1, false);
                    // A pad may edit the column it stands on only if that column's slot is
                    // unassigned (above 4) or already holds this pad. For example, P1 standing on
                    // column 2 with Team1StrikerOption = 3 is blocked.
                    if ((P1MenuCoordinates.X == 1 && Team1KeeperOption > 4) || (P1MenuCoordinates.X == 2 && Team1StrikerOption > 4) || (P1MenuCoordinates.X == 3 && Team2KeeperOption > 4) || (P1MenuCoordinates.X == 4 && Team2StrikerOption > 4)
                        || (P1MenuCoordinates.X == 1 && Team1KeeperOption == 1) || (P1MenuCoordinates.X == 2 && Team1StrikerOption == 1) || (P1MenuCoordinates.X == 3 && Team2KeeperOption == 1) || (P1MenuCoordinates.X == 4 && Team2StrikerOption == 1))
                    {
                        PlayerTeamSelect(PlayerIndex.One, P1MenuCoordinates, prevgamePadState1);
                    }
                }
                // Same as pad one, with pad two's own number 2 in the ownership test and
                // indexToEdit 1 in the fallback.
                if (P2Exists || (!P1Exists && !P2Exists && !P3Exists && !P4Exists && indexToEdit == 1))
                {

                    moveOnSettingsGrid(2, ref prevgamePadState2, false);
                    if ((P2MenuCoordinates.X == 1 && Team1KeeperOption > 4) || (P2MenuCoordinates.X == 2 && Team1StrikerOption > 4) || (P2MenuCoordinates.X == 3 && Team2KeeperOption > 4) || (P2MenuCoordinates.X == 4 && Team2StrikerOption > 4)
                        || (P2MenuCoordinates.X == 1 && Team1KeeperOption == 2) || (P2MenuCoordinates.X == 2 && Team1StrikerOption == 2) || (P2MenuCoordinates.X == 3 && Team2KeeperOption == 2) || (P2MenuCoordinates.X == 4 && Team2StrikerOption == 2))
                    {
                        PlayerTeamSelect(PlayerIndex.Two, P2MenuCoordinates, prevgamePadState2);
                    }
                }
                // Pad three uses number 3 and indexToEdit 2.
                if (P3Exists || (!P1Exists && !P2Exists && !P3Exists && !P4Exists && indexToEdit == 2))
                {

                    moveOnSettingsGrid(3, ref prevgamePadState3, false);
                    if ((P3MenuCoordinates.X == 1 && Team1KeeperOption > 4) || (P3MenuCoordinates.X == 2 && Team1StrikerOption > 4) || (P3MenuCoordinates.X == 3 && Team2KeeperOption > 4) || (P3MenuCoordinates.X == 4 && Team2StrikerOption > 4)
                        || (P3MenuCoordinates.X == 1 && Team1KeeperOption == 3) || (P3MenuCoordinates.X == 2 && Team1StrikerOption == 3) || (P3MenuCoordinates.X == 3 && Team2KeeperOption == 3) || (P3MenuCoordinates.X == 4 && Team2StrikerOption == 3))
                    {
                        PlayerTeamSelect(PlayerIndex.Three, P3MenuCoordinates, prevgamePadState3);
                    }
                }
                // Pad four uses number 4 and indexToEdit 3.
                if (P4Exists || (!P1Exists && !P2Exists && !P3Exists && !P4Exists && indexToEdit == 3))
                {

                    moveOnSettingsGrid(4, ref prevgamePadState4, false);
                    if ((P4MenuCoordinates.X == 1 && Team1KeeperOption > 4) || (P4MenuCoordinates.X == 2 && Team1StrikerOption > 4) || (P4MenuCoordinates.X == 3 && Team2KeeperOption > 4) || (P4MenuCoordinates.X == 4 && Team2StrikerOption > 4)
                        || (P4MenuCoordinates.X == 1 && Team1KeeperOption == 4) || (P4MenuCoordinates.X == 2 && Team1StrikerOption == 4) || (P4MenuCoordinates.X == 3 && Team2KeeperOption == 4) || (P4MenuCoordinates.X == 4 && Team2StrikerOption == 4))
                    {
                        PlayerTeamSelect(PlayerIndex.Four, P4MenuCoordinates, prevgamePadState4);
                    }
                }
            }
            else if (stage == 0 && !notReady)
            {
                // Set once outside a tournament; the Y reset clears it again.
                if (!completedStartup && !levelTourneyType)
                {
                    completedStartup = true;
                    
                }

                GamePadState newPadState1 = GamePad.GetState(PlayerIndex.One);
                
                // Outside a tournament, the pad that joined first keeps moving and editing during
                // stage 0. firstPlayer holds its PlayerIndex number from 0 to 3, or 20 when no pad
                // has joined since the last reset.
                if (!levelTourneyType)
                {
                    if (firstPlayer == 0)
                    {
                        if (P1Exists || (!P1Exists && !P2Exists && !P3Exists && !P4Exists && firstPlayer == 0))
                        {
                            moveOnSettingsGrid(1, ref prevgamePadState1, true);

                            PlayerTeamSelect(PlayerIndex.One, P1MenuCoordinates, prevgamePadState1);
                            // Setting the saved state to the current one means the join scan below
                            // sees no new A press from this pad in this frame.
                            prevgamePadState1 = gamePadState1;
                        }
                    }
                    if (firstPlayer == 1)
                    {
                        if (P2Exists || (!P1Exists && !P2Exists && !P3Exists && !P4Exists && firstPlayer == 1))
                        {
                            moveOnSettingsGrid(2, ref prevgamePadState2, true);

                            PlayerTeamSelect(PlayerIndex.Two, P2MenuCoordinates, prevgamePadState2);
                            prevgamePadState2 = gamePadState2;
                        }
                    }
                    if (firstPlayer == 2)
                    {
                        if (P3Exists || (!P1Exists && !P2Exists && !P3Exists && !P4Exists && firstPlayer == 2))
                        {
                            moveOnSettingsGrid(3, ref prevgamePadState3, true);

                            PlayerTeamSelect(PlayerIndex.Three, P3MenuCoordinates, prevgamePadState3);
                            prevgamePadState3 = gamePadState3;
                        }
                    }
                    if (firstPlayer == 3)
                    {
                        if (P4Exists || (!P1Exists && !P2Exists && !P3Exists && !P4Exists && firstPlayer == 3))
                        {
                            moveOnSettingsGrid(4, ref prevgamePadState4, true);

                            PlayerTeamSelect(PlayerIndex.Four, P4MenuCoordinates, prevgamePadState4);
                            prevgamePadState4 = gamePadState4;
                        }
                    }
                }
                // Scans pads One to Four and puts each pad's own saved state in prevgamePadState5
                // for the edge test. When several pads press A in the same frame, the last one
                // scanned sets indexToEdit. For example, if pads two and three press together,
                // indexToEdit ends at 2, and firstPlayer takes 1 if it was 20.
                for (PlayerIndex player = PlayerIndex.One; player <= PlayerIndex.Four; player++)
                {
                    if (player == PlayerIndex.One)
                    {
                        prevgamePadState5 = prevgamePadState1;
                    }
                    else if (player == PlayerIndex.Two)
                    {
                        prevgamePadState5 = prevgamePadState2;
                    }
                    else if (player == PlayerIndex.Three)
                    {
                        prevgamePadState5 = prevgamePadState3;
                    }
                    else if (player == PlayerIndex.Four)
                    {
                        prevgamePadState5 = prevgamePadState4;
                    }
                    newPadState1 = GamePad.GetState(player);
                    // A new A press from a pad that holds no slot counts as a join.
                    if (newPadState1.IsButtonDown(Buttons.A) && prevgamePadState5.IsButtonUp(Buttons.A))
                    {
                        if (player == PlayerIndex.One)
                        {
                            // A pad that already holds a slot is skipped and does not start
                            // joining again; the scan goes on to the next pad.
                            prevgamePadState1 = prevgamePadState5;
                            if (Team1KeeperOption == 1 || Team1StrikerOption == 1 || Team2KeeperOption == 1 || Team2StrikerOption == 1)
                            {
                                continue;
                            }
                        }
                        else if (player == PlayerIndex.Two)
                        {
                            prevgamePadState2 = prevgamePadState5;
                            if (Team1KeeperOption == 2 || Team1StrikerOption == 2 || Team2KeeperOption == 2 || Team2StrikerOption == 2)
                            {
                                continue;
                            }
                        }
                        else if (player == PlayerIndex.Three)
                        {
                            prevgamePadState3 = prevgamePadState5;
                            if (Team1KeeperOption == 3 || Team1StrikerOption == 3 || Team2KeeperOption == 3 || Team2StrikerOption == 3)
                            {
                                continue;
                            }
                        }
                        else if (player == PlayerIndex.Four)
                        {
                            prevgamePadState4 = prevgamePadState5;
                            if (Team1KeeperOption == 4 || Team1StrikerOption == 4 || Team2KeeperOption == 4 || Team2StrikerOption == 4)
                            {
                                continue;
                            }
                        }
                        // The joining pad's PlayerIndex number becomes indexToEdit, and the next
                        // call runs stage 1 for that pad only.
                        check = true;
                        indexToEdit = (int)player;
                        stage = 1;
                        // Only the first pad to join after a reset is recorded in firstPlayer.
                        if (firstPlayer == 20)
                        {
                            firstPlayer = indexToEdit;
                        }
                    }
                }
            }
            else if (stage == 1)
            {
                // Only the joining pad is read in stage 1, and its own saved state is used for the
                // edge test.
                GamePadState newPadState2 = GamePad.GetState((PlayerIndex)indexToEdit);
                if (indexToEdit == 0)
                {
                    prevgamePadState5 = prevgamePadState1;
                }
                else if (indexToEdit == 1)
                {
                    prevgamePadState5 = prevgamePadState2;
                }
                else if (indexToEdit == 2)
                {
                    prevgamePadState5 = prevgamePadState3;
                }
                else if (indexToEdit == 3)
                {
                    prevgamePadState5 = prevgamePadState4;
                }
                // The stick counts as a press only when it passes 0.2 now and did not in the saved
                // state, so holding it moves one column. The Next coordinates are updated as well,
                // so both stay on the same column.
                if ((newPadState2.ThumbSticks.Left.X > 0.2 && !(prevgamePadState5.ThumbSticks.Left.X > 0.2)) || (newPadState2.IsButtonDown(Buttons.DPadRight) && prevgamePadState5.IsButtonUp(Buttons.DPadRight)))
                {
                    if (indexToEdit == 0)
                    {
                        P1MenuCoordinates.X += 1;
                        NextP1MenuCoordinates = P1MenuCoordinates;
                    }
                    else if (indexToEdit == 1)
                    {
                        P2MenuCoordinates.X += 1;
                        NextP2MenuCoordinates = P2MenuCoordinates;
                    }
                    else if (indexToEdit == 2)
                    {
                        P3MenuCoordinates.X += 1;
                        NextP3MenuCoordinates = P3MenuCoordinates;
                    }
                    else if (indexToEdit == 3)
                    {
                        P4MenuCoordinates.X += 1;
                        NextP4MenuCoordinates = P4MenuCoordinates;
                    }
                }
                else if ((newPadState2.ThumbSticks.Left.X < -0.2 && !(prevgamePadState5.ThumbSticks.Left.X < -0.2)) || (newPadState2.IsButtonDown(Buttons.DPadLeft) && prevgamePadState5.IsButtonUp(Buttons.DPadLeft)))
                {

                    if (indexToEdit == 0)
                    {
                        P1MenuCoordinates.X -= 1;
                        NextP1MenuCoordinates = P1MenuCoordinates;
                    }
                    else if (indexToEdit == 1)
                    {
                        P2MenuCoordinates.X -= 1;
                        NextP2MenuCoordinates = P2MenuCoordinates;
                    }
                    else if (indexToEdit == 2)
                    {
                        P3MenuCoordinates.X -= 1;
                        NextP3MenuCoordinates = P3MenuCoordinates;
                    }
                    else if (indexToEdit == 3)
                    {
                        P4MenuCoordinates.X -= 1;
                        NextP4MenuCoordinates = P4MenuCoordinates;
                    }
                }


                // Columns wrap on all four cursors each frame, so 5 becomes 1 and 0 becomes 4.
                if (P1MenuCoordinates.X > 4)
                {
                    P1MenuCoordinates.X = 1;
                }
                else if (P1MenuCoordinates.X < 1)
                {
                    P1MenuCoordinates.X = 4;
                }
                if (P2MenuCoordinates.X > 4)
                {
                    P2MenuCoordinates.X = 1;
                }
                else if (P2MenuCoordinates.X < 1)
                {
                    P2MenuCoordinates.X = 4;
                }
                if (P3MenuCoordinates.X > 4)
                {
                    P3MenuCoordinates.X = 1;
                }
                else if (P3MenuCoordinates.X < 1)
                {
                    P3MenuCoordinates.X = 4;
                }
                if (P4MenuCoordinates.X > 4)
                {
                    P4MenuCoordinates.X = 1;
                }
                else if (P4MenuCoordinates.X < 1)
                {
                    P4MenuCoordinates.X = 4;
                }
                // A claims the column under the joining pad's cursor.
                if (newPadState2.IsButtonDown(Buttons.A) && prevgamePadState5.IsButtonUp(Buttons.A) && !check)
                {
                    // The column stays 0 if indexToEdit is not 0 to 3, and that case returns
                    // below.
                    int column = 0;

                    if (indexToEdit == 0)
                    {
                        column = (int)P1MenuCoordinates.X;
                    }
                    else if (indexToEdit == 1)
                    {
                        column = (int)P2MenuCoordinates.X;
                    }
                    else if (indexToEdit == 2)
                    {
                        column = (int)P3MenuCoordinates.X;
                    }
                    else if (indexToEdit == 3)
                    {
                        column = (int)P4MenuCoordinates.X;
                    }

                    // Stores the pad as indexToEdit + 1, so values 1 to 4 name pads and values
                    // above 4 mean the slot is free. A column another pad holds, or any other
                    // column, returns and leaves the pad in stage 1.
                    if (column == 1 && Team1KeeperOption > 4)
                    {
                        Team1KeeperOption = indexToEdit + 1;
                    }
                    else if (column == 2 && Team1StrikerOption > 4)
                    {
                        Team1StrikerOption = indexToEdit + 1;
                    }
                    else if (column == 3 && Team2KeeperOption > 4)
                    {
                        Team2KeeperOption = indexToEdit + 1;
                    }
                    else if (column == 4 && Team2StrikerOption > 4)
                    {
                        Team2StrikerOption = indexToEdit + 1;
                    }
                    else
                    {
                        return;
                    }

                    // From the next call, the stage 2 branch lets this pad edit its slot.
                    stage = 2;
                    check = true;
                }

            }
            // Y on pad one works in any stage.
            if (gamePadState1.IsButtonDown(Buttons.Y) && prevgamePadState1.IsButtonUp(Buttons.Y))
            {
                // Sets every slot back to 6, which is above 4 and so reads as unassigned, both
                // here and in controls. It also clears the ready flags, the join record and the
                // edit index.
                stage = 0;
                firstPlayer = 20;
                slot1 = PlayerIndex.One;
                slot2 = PlayerIndex.One;
                slot3 = PlayerIndex.One;
                slot4 = PlayerIndex.One;
                Slot1Ready = false;
                Slot2Ready = false;
                Slot3Ready = false;
                Slot4Ready = false;
                completedStartup = false;
                indexToEdit = 0;
                columnToEdit = 0;
                check = false;
                Team1KeeperOption = 6;
                Team1StrikerOption = 6;
                Team2KeeperOption = 6;
                Team2StrikerOption = 6;
                controls.Team1KeeperOption = 6;
                controls.Team1StrikerOption = 6;
                controls.Team2KeeperOption = 6;
                controls.Team2StrikerOption = 6;
                // Outside a tournament it goes back to the exhibition menu and calls
                // defaultEverything; in a tournament it goes back to the tournament menu.
                if (!levelTourneyType)
                {
                    currentState = GameState.exhibitionMenu;
                    defaultEverything();
                }
                else
                {
                    currentState = GameState.tournamentMenu;
                }
            }
            // Saves all input states after every branch, so the next call's edge tests compare
            // against this frame.
            previousKeyboardState = keyboardState;
            prevgamePadState1 = gamePadState1;
            prevgamePadState2 = gamePadState2;
            prevgamePadState3 = gamePadState3;
            prevgamePadState4 = gamePadState4;
            // Each slot's five attribute values index AttributePoint to choose the animation for
            // its display, and these are replayed every frame.
            S1Pwr.PlayAnimation(AttributePoint[Slot1Pwr], 1.0f, false);
            S1Spd.PlayAnimation(AttributePoint[Slot1Spd], 1.0f, false);
            S1Ctr.PlayAnimation(AttributePoint[Slot1Ctr], 1.0f, false);
            S1Agl.PlayAnimation(AttributePoint[Slot1Agl], 1.0f, false);
            S1Jmp.PlayAnimation(AttributePoint[Slot1Jmp], 1.0f, false);

            S2Pwr.PlayAnimation(AttributePoint[Slot2Pwr], 1.0f, false);
            S2Spd.PlayAnimation(AttributePoint[Slot2Spd], 1.0f, false);
            S2Ctr.PlayAnimation(AttributePoint[Slot2Ctr], 1.0f, false);
            S2Agl.PlayAnimation(AttributePoint[Slot2Agl], 1.0f, false);
            S2Jmp.PlayAnimation(AttributePoint[Slot2Jmp], 1.0f, false);

            S3Pwr.PlayAnimation(AttributePoint[Slot3Pwr], 1.0f, false);
            S3Spd.PlayAnimation(AttributePoint[Slot3Spd], 1.0f, false);
            S3Ctr.PlayAnimation(AttributePoint[Slot3Ctr], 1.0f, false);
            S3Agl.PlayAnimation(AttributePoint[Slot3Agl], 1.0f, false);
            S3Jmp.PlayAnimation(AttributePoint[Slot3Jmp], 1.0f, false);

            S4Pwr.PlayAnimation(AttributePoint[Slot4Pwr], 1.0f, false);
            S4Spd.PlayAnimation(AttributePoint[Slot4Spd], 1.0f, false);
            S4Ctr.PlayAnimation(AttributePoint[Slot4Ctr], 1.0f, false);
            S4Agl.PlayAnimation(AttributePoint[Slot4Agl], 1.0f, false);
            S4Jmp.PlayAnimation(AttributePoint[Slot4Jmp], 1.0f, false);
            check = true;
            // The stage 0 branch runs only while notReady is false, so clearing it here lets stage
            // 0 read input from the next call on.
            notReady = false;
            
        }

        /// <summary>
        /// Moves the chosen team in one row to the next or previous value, then keeps stepping the
        /// same way while it equals the other row's team. For example, with Team1Option = 3 and
        /// Team2Option = 2, stepping team 2 forward gives 3, which clashes, so it ends at 4.
        /// </summary>
        private void switchTeamNames(bool next, int team)
        {
            // Only team 2 moves in this branch, and Team1Option stays fixed.
            if (team == 2)
            {
                if (next)
                {
                    if (Team2Option < 5)
                        Team2Option++;
                    else
                        Team2Option = 0;
                }
                else
                {
                    if (Team2Option > 1)
                        Team2Option--;
                    else
                        Team2Option = 6;
                }
                // Keeps stepping one value in the same direction, wrapping between 1 and 5, until
                // team 2 differs from team 1.
                bool athing = false;
                while (!athing)
                {
                    if (Team2Option == Team1Option)
                    {
                        if (next)
                        {
                            if (Team2Option < 5)
                                Team2Option++;
                            else
                                Team2Option = 1;
                        }
                        else
                        {
                            if (Team2Option > 1)
                                Team2Option--;
                            else
                                Team2Option = 5;
                        }
                    }
                    else
                    {
                        athing = true;
                    }
                }
            }
            else
            {
                // Mirrors the team 2 branch: team 1 moves and Team2Option stays fixed.
                if (next)
                {
                    if (Team1Option < 5)
                        Team1Option++;
                    else
                        Team1Option = 1;
                }
                else
                {
                    if (Team1Option > 1)
                        Team1Option--;
                    else
                        Team1Option = 6;
                }
                // Stepping continues in the chosen direction until team 1 differs from team 2; for
                // example, going back from 2 with team 2 on 1 gives 1, which clashes, so team 1
                // wraps to 5.
                bool athing = false;
                while (!athing)
                {
                    if (Team2Option == Team1Option)
                    {
                        if (next)
                        {
                            if (Team1Option < 5)
                                Team1Option++;
                            else
                                Team1Option = 1;
                        }
                        else
                        {
                            if (Team1Option > 1)
                                Team1Option--;
                            else
                                Team1Option = 5;
                        }
                    }
                    else
                    {
                        athing = true;
                    }
                }
            }
        }
        #endregion    
    }
}
