/*
 * Lets up to four players pick distinct heads and move their own cursors on a shared settings
 * grid, reading one gamepad per player. switchHeads steps a player's face through the Faces values
 * in either direction, wrapping at both ends, and keeps stepping until the face differs from the
 * other three players' faces. moveOnSettingsGrid reads the chosen player's pad and reacts only to
 * new presses. Back leaves for the exhibition or tournament menu, X restores every slot's default
 * stats, and stick or D-pad presses move that player's cursor on a 4-column by 7-row grid that
 * wraps at its edges and that no two existing cursors may share. The caller must keep the returned
 * pad state and pass it back as prevKey on the next call, because every input test compares
 * against it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;

namespace ObmeLia
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Changes only the face field of the given player; any player value outside 1 to 4 leaves
        /// every face unchanged. Each branch first takes one step, then keeps taking steps in the
        /// same direction while another player holds the new face.
        /// </summary>
        void switchHeads(int player, bool next)
        {
            if (player == 1)
            {
                // Forward steps go up by one underlying enum value, and Narrator wraps to Grendel;
                // backward steps go down by one, and Grendel wraps to Narrator.
                if (next == true)
                {
                    if (player1Face != Faces.Narrator)
                    {
                        // Adding 1 to an enum moves to the next underlying integer, so the cycle
                        // assumes every integer from Grendel through Narrator is a defined face
                        // and the current face lies in that range.
                        player1Face = player1Face + 1;
                    }
                    else
                     player1Face = Faces.Grendel;
                }
                else if (player1Face != Faces.Grendel)
                    {
                        // Backward step, the mirror of the forward case: subtract one unless
                        // already at Grendel, in which case wrap to Narrator.
                        player1Face = player1Face - 1;
                    }
                    else
                        player1Face = Faces.Narrator;

                //Prevent same.

                bool done = false;
                // The loop ends only when it reaches a face that none of the other three players
                // holds, so at least one face in the cycle must be free. For example, if player 1
                // steps forward from Narrator to Grendel while player 2 holds Grendel, one more
                // step moves player 1 to the value after Grendel.
                while (done == false)
                {
                    // All three other faces are compared whether or not those players have joined,
                    // so a face held by any of the four face fields is skipped.
                    if (player1Face == player2Face || player1Face == player3Face || player1Face == player4Face)
                    {
                        if (next == true)
                        {
                            if (player1Face != Faces.Narrator)
                            {
                                player1Face = player1Face + 1;
                            }
                            else
                                player1Face = Faces.Grendel;
                        }
                        else if (player1Face != Faces.Grendel)
                        {
                            player1Face = player1Face - 1;
                        }
                        else
                            player1Face = Faces.Narrator;
                    }
                    else
                        done = true;
                }
            }

            // Player 2 branch, the same logic as player 1, with collisions checked against players
            // 1, 3 and 4.
            if (player == 2)
            {
                if (next == true)
                {
                    if (player2Face != Faces.Narrator)
                    {
                        player2Face = player2Face + 1;
                    }
                    else
                        player2Face = Faces.Grendel;
                }
                else if (player2Face != Faces.Grendel)
                {
                    player2Face = player2Face - 1;
                }
                else
                    player2Face = Faces.Narrator;
                bool done = false;
                while (done == false)
                {
                    if (player2Face == player1Face || player2Face == player3Face || player2Face == player4Face)
                    {
                        if (next == true)
                        {
                            if (player2Face != Faces.Narrator)
                            {
                                player2Face = player2Face + 1;
                            }
                            else
                                player2Face = Faces.Grendel;
                        }
                        else if (player2Face != Faces.Grendel)
                        {
                            player2Face = player2Face - 1;
                        }
                        else
                            player2Face = Faces.Narrator;
                    }
                    else
                        done = true;
                }
            }

            // Player 3 branch, the same step-and-skip logic, checked against players 1, 2 and 4.
            if (player == 3)
            {
                if (next == true)
                {
                    if (player3Face != Faces.Narrator)
                    {
                        player3Face = player3Face + 1;
                    }
                    else player3Face = Faces.Grendel;
                }
                else if (player3Face != Faces.Grendel)
                {
                    player3Face = player3Face - 1;
                }
                else
                    player3Face = Faces.Narrator;

                bool done = false;
                while (done == false)
                {
                    if (player3Face == player2Face || player3Face == player1Face || player3Face == player4Face)
                    {
                        if (next == true)
                        {
                            if (player3Face != Faces.Narrator)
                            {
                                player3Face = player3Face + 1;
                            }
                            else
                                player3Face = Faces.Grendel;
                        }
                        else if (player3Face != Faces.Grendel)
                        {
                            player3Face = player3Face - 1;
                        }
                        else
                            player3Face = Faces.Narrator;
                    }
                    else
                        done = true;
                }
            }

            // Player 4 branch, the same step-and-skip logic, checked against players 1, 2 and 3.
            if (player == 4)
            {
                if (next == true)
                {
                    if (player4Face != Faces.Narrator)
                    {
                        player4Face = player4Face + 1;
                    }
                    else
                        player4Face = Faces.Grendel;

                }
                else if (player4Face != Faces.Grendel)
                {
                    player4Face = player4Face - 1;
                }
                else
                    player4Face = Faces.Narrator;

                bool done = false;
                while (done == false)
                {
                    if (player4Face == player2Face || player4Face == player3Face || player4Face == player1Face)
                    {
                        if (next == true)
                        {
                            if (player4Face != Faces.Narrator)
                            {
                                player4Face = player4Face + 1;
                            }
                            else
                                player4Face = Faces.Grendel;
                        }
                        else if (player4Face != Faces.Grendel)
                        {
                            player4Face = player4Face - 1;
                        }
                        else
                            player4Face = Faces.Narrator;
                    }
                    else
                        done = true;
                }
            }            
        }

        /// <summary>
        /// Reads the pad of the player given by playerX and applies that player's Back, X and
        /// movement input, then returns the state it read. prevKey is only read here, so a press is
        /// seen once only if the caller stores the returned state as the next prevKey. move gates
        /// horizontal input, and it is consulted only in player 1's branch.
        /// </summary>
        GamePadState moveOnSettingsGrid(int playerX, ref GamePadState prevKey, bool move)
        {

            // The default pad is player one's, so a playerX outside 1 to 4 returns player one's
            // state.
            GamePadState curButtons = GamePad.GetState(PlayerIndex.One);

            // Player 1's branch does more than the others: its Back also resets the setup state,
            // and it is the only branch that reads left and right input.
            if (playerX == 1)
            {
                curButtons = GamePad.GetState(PlayerIndex.One);

                //Back returns to the menu.
                if (curButtons.IsButtonDown(Buttons.Back) && prevKey.IsButtonUp(Buttons.Back))
                {
                    // Only player 1's Back clears the setup state: stage, slot assignments, ready
                    // flags, edit position and the four keeper and striker options, in the game
                    // and in controls. Back from players 2 to 4 only switches the menu.
                    stage = 0;
                    firstPlayer = 20;
                    // All four slots are pointed back at PlayerIndex.One and marked not ready, so
                    // each player has to join again after Back.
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
                    Team1KeeperOption = 6;
                    Team1StrikerOption = 6;
                    Team2KeeperOption = 6;
                    Team2StrikerOption = 6;
                    controls.Team1KeeperOption = 6;
                    controls.Team1StrikerOption = 6;
                    controls.Team2KeeperOption = 6;
                    controls.Team2StrikerOption = 6;
                    // The method does not return after Back, so X and movement in this same state
                    // are still applied below. Only the exhibition path also calls
                    // defaultEverything.
                    if (levelTourneyType == false)
                    {
                        currentState = GameState.exhibitionMenu;
                        defaultEverything();
                    }
                    else
                        currentState = GameState.tournamentMenu;
                    if (levelTourneyType == false)
                    {
                        currentState = GameState.exhibitionMenu;
                    }
                    else
                        currentState = GameState.tournamentMenu;
                }
                //RESET STATS
                if (curButtons.IsButtonDown(Buttons.X) && prevKey.IsButtonUp(Buttons.X))
                {
                    // Any player's X restores the stats of all four slots, not only that player's
                    // own, and clears every handicap to 0.
                    Slot1HCap = 0;
                    Slot2HCap = 0;
                    Slot3HCap = 0;
                    Slot4HCap = 0;

                    // Slots 1 and 4 get one profile (Pwr 2, Spd 5, Agl 4, Ctr 7, Jmp 7) and slots
                    // 2 and 3 get another (Pwr 7, Spd 4, Agl 6, Ctr 3, Jmp 5). Both profiles add
                    // up to 25.
                    Slot1Pwr = 2;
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
                // A move fires on the frame the stick crosses 0.2, or on the frame the D-pad
                // button goes down, so holding either one moves the cursor a single cell. Up
                // lowers Y, so row 1 is the top.
                if (curButtons.ThumbSticks.Left.Y > 0.2 && prevKey.ThumbSticks.Left.Y <= 0.2 || curButtons.IsButtonDown(Buttons.DPadUp) && prevKey.IsButtonUp(Buttons.DPadUp))
                {
                    // Each direction rebuilds the target from the current position, so when
                    // several directions fire in one frame, only the last one in the order up,
                    // down, right, left takes effect.
                    NextP1MenuCoordinates = P1MenuCoordinates;
                    NextP1MenuCoordinates.Y = P1MenuCoordinates.Y - 1f;
                }


                // Down mirrors up: it fires when the stick drops past -0.2 or when the D-pad down
                // button is newly pressed, and it adds 1 to Y.
                if (curButtons.ThumbSticks.Left.Y < -0.2 && prevKey.ThumbSticks.Left.Y >= -0.2 || curButtons.IsButtonDown(Buttons.DPadDown) && prevKey.IsButtonUp(Buttons.DPadDown))
                {
                    NextP1MenuCoordinates = P1MenuCoordinates;
                    NextP1MenuCoordinates.Y = P1MenuCoordinates.Y + 1f;
                }
                // Horizontal movement uses a wider 0.3 threshold and runs only when move is true;
                // vertical movement is read regardless of move.
                if (move == true)
                {
                if (curButtons.ThumbSticks.Left.X > 0.3 && prevKey.ThumbSticks.Left.X <= 0.3 || curButtons.IsButtonDown(Buttons.DPadRight) && prevKey.IsButtonUp(Buttons.DPadRight))
                {
                    NextP1MenuCoordinates = P1MenuCoordinates;
                    NextP1MenuCoordinates.X = P1MenuCoordinates.X + 1f;
                }


                if (curButtons.ThumbSticks.Left.X < -0.3 && prevKey.ThumbSticks.Left.X >= -0.3 || curButtons.IsButtonDown(Buttons.DPadLeft) && prevKey.IsButtonUp(Buttons.DPadLeft))
                {
                    NextP1MenuCoordinates = P1MenuCoordinates;
                    NextP1MenuCoordinates.X = P1MenuCoordinates.X - 1f;
                }
                }
                // Out-of-range targets wrap to the opposite edge. For example, pressing up at Y 1
                // gives 0, which becomes 7, and pressing right at X 4 gives 5, which becomes 1.
                if (NextP1MenuCoordinates.Y > 7)
                {
                    NextP1MenuCoordinates.Y = 1;
                }
                if (NextP1MenuCoordinates.Y < 1)
                {
                    NextP1MenuCoordinates.Y = 7;
                }
                if (NextP1MenuCoordinates.X > 4)
                {
                    NextP1MenuCoordinates.X = 1;
                }
                if (NextP1MenuCoordinates.X < 1)
                {
                    NextP1MenuCoordinates.X = 4;
                }

                // A target that matches the cursor of another player whose Exists flag is true is
                // rejected, and the cursor stays put. Otherwise the target is committed. With no
                // input this frame, the target already equals the current position, so committing
                // it changes nothing.
                if (NextP1MenuCoordinates == P2MenuCoordinates && P2Exists == true)
                {
                    NextP1MenuCoordinates = P1MenuCoordinates;
                }
                else if (NextP1MenuCoordinates == P3MenuCoordinates && P3Exists == true)
                {
                    NextP1MenuCoordinates = P1MenuCoordinates;
                }
                else if (NextP1MenuCoordinates == P4MenuCoordinates && P4Exists == true)
                {
                    NextP1MenuCoordinates = P1MenuCoordinates;
                }
                else
                    P1MenuCoordinates = NextP1MenuCoordinates;
            }
            
            
            // Player 2's branch only switches the menu state on Back, and it reads no horizontal
            // input, so its X value changes only through the wrap below.
            if (playerX == 2)
            {
            curButtons = GamePad.GetState(PlayerIndex.Two);
            // As in player 1's branch, the method carries on after Back, and X and vertical input
            // in the same state still apply.
            if (curButtons.IsButtonDown(Buttons.Back) && prevKey.IsButtonUp(Buttons.Back))
            {
                if (levelTourneyType == false)
                {
                    currentState = GameState.exhibitionMenu;
                }
                else
                    currentState = GameState.tournamentMenu;
            }
            // X from player 2 resets all four slots with the same values as player 1's X.
            if (curButtons.IsButtonDown(Buttons.X) && prevKey.IsButtonUp(Buttons.X))
            {
                Slot1HCap = 0;
                Slot2HCap = 0;
                Slot3HCap = 0;
                Slot4HCap = 0;

                Slot1Pwr = 2;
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
            // These use the same 0.2 edge thresholds as player 1: up lowers Y by one cell and down
            // raises it.
            if (curButtons.ThumbSticks.Left.Y > 0.2 && prevKey.ThumbSticks.Left.Y <= 0.2 || curButtons.IsButtonDown(Buttons.DPadUp) && prevKey.IsButtonUp(Buttons.DPadUp))
            {
                NextP2MenuCoordinates = P2MenuCoordinates;
                NextP2MenuCoordinates.Y = P2MenuCoordinates.Y - 1f;

            }


            if (curButtons.ThumbSticks.Left.Y < -0.2 && prevKey.ThumbSticks.Left.Y >= -0.2 || curButtons.IsButtonDown(Buttons.DPadDown) && prevKey.IsButtonUp(Buttons.DPadDown))
            {
                NextP2MenuCoordinates = P2MenuCoordinates;
                NextP2MenuCoordinates.Y = P2MenuCoordinates.Y + 1f;
            }
            // Y wraps between rows 1 and 7, as in player 1's branch.
            if (NextP2MenuCoordinates.Y > 7)
            {
                NextP2MenuCoordinates.Y = 1;
            }
            if (NextP2MenuCoordinates.Y < 1)
            {
                NextP2MenuCoordinates.Y = 7;
            }

            // Nothing in this branch changes X, so these checks only pull a value that was already
            // out of range back onto columns 1 to 4.
            if (NextP2MenuCoordinates.X > 4)
            {
                NextP2MenuCoordinates.X = 1;
            }
            if (NextP2MenuCoordinates.X < 1)
            {
                NextP2MenuCoordinates.X = 4;
            }
            // The same blocking rule, checked here against players 1, 3 and 4. Any single match
            // rejects the move, so the order of the checks does not change the result.
            if (NextP2MenuCoordinates == P1MenuCoordinates && P1Exists == true)
            {
                NextP2MenuCoordinates = P2MenuCoordinates;
            }
            else if (NextP2MenuCoordinates == P3MenuCoordinates && P3Exists == true)
            {
                NextP2MenuCoordinates = P2MenuCoordinates;
            }
            else if (NextP2MenuCoordinates == P4MenuCoordinates && P4Exists == true)
            {
                NextP2MenuCoordinates = P2MenuCoordinates;
            }
            else
                P2MenuCoordinates = NextP2MenuCoordinates;
            }

            // Player 3's branch mirrors player 2's: Back switches menus, X resets all slots, and
            // only vertical input moves the cursor.
            if (playerX == 3)
            {
            curButtons = GamePad.GetState(PlayerIndex.Three);
            if (curButtons.IsButtonDown(Buttons.Back) && prevKey.IsButtonUp(Buttons.Back))
            {
                if (levelTourneyType == false)
                {
                    currentState = GameState.exhibitionMenu;
                }
                else
                    currentState = GameState.tournamentMenu;
            }
            if (curButtons.IsButtonDown(Buttons.X) && prevKey.IsButtonUp(Buttons.X))
            {
                Slot1HCap = 0;
                Slot2HCap = 0;
                Slot3HCap = 0;
                Slot4HCap = 0;

                Slot1Pwr = 2;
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
            if (curButtons.ThumbSticks.Left.Y > 0.2 && prevKey.ThumbSticks.Left.Y <= 0.2 || curButtons.IsButtonDown(Buttons.DPadUp) && prevKey.IsButtonUp(Buttons.DPadUp))
            {
                NextP3MenuCoordinates = P3MenuCoordinates;
                NextP3MenuCoordinates.Y = P3MenuCoordinates.Y - 1f;

            }


            if (curButtons.ThumbSticks.Left.Y < -0.2 && prevKey.ThumbSticks.Left.Y >= -0.2 || curButtons.IsButtonDown(Buttons.DPadDown) && prevKey.IsButtonUp(Buttons.DPadDown))
            {
                NextP3MenuCoordinates = P3MenuCoordinates;
                NextP3MenuCoordinates.Y = P3MenuCoordinates.Y + 1f;
            }
            if (NextP3MenuCoordinates.Y > 7)
            {
                NextP3MenuCoordinates.Y = 1;
            }
            if (NextP3MenuCoordinates.Y < 1)
            {
                NextP3MenuCoordinates.Y = 7;
            }

            if (NextP3MenuCoordinates.X > 4)
            {
                NextP3MenuCoordinates.X = 1;
            }
            if (NextP3MenuCoordinates.X < 1)
            {
                NextP3MenuCoordinates.X = 4;
            }

            // Player 3's target is rejected if it lands on the cursor of an existing player 2, 1
            // or 4.
            if (NextP3MenuCoordinates == P2MenuCoordinates && P2Exists == true)
            {
                NextP3MenuCoordinates = P3MenuCoordinates;
            }
            else if (NextP3MenuCoordinates == P1MenuCoordinates && P1Exists == true)
            {
                NextP3MenuCoordinates = P3MenuCoordinates;
            }
            else if (NextP3MenuCoordinates == P4MenuCoordinates && P4Exists == true)
            {
                NextP3MenuCoordinates = P3MenuCoordinates;
            }
            else
                P3MenuCoordinates = NextP3MenuCoordinates;
            }

            // Player 4's branch mirrors player 2's, reading PlayerIndex.Four, with collisions
            // checked against players 2, 3 and 1.
            if (playerX == 4)
            {
            curButtons = GamePad.GetState(PlayerIndex.Four);
            if (curButtons.IsButtonDown(Buttons.Back) && prevKey.IsButtonUp(Buttons.Back))
            {
                if (levelTourneyType == false)
                {
                    currentState = GameState.exhibitionMenu;
                }
                else
                    currentState = GameState.tournamentMenu;
            }
            if (curButtons.IsButtonDown(Buttons.X) && prevKey.IsButtonUp(Buttons.X))
            {
                Slot1HCap = 0;
                Slot2HCap = 0;
                Slot3HCap = 0;
                Slot4HCap = 0;

                Slot1Pwr = 2;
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
            if (curButtons.ThumbSticks.Left.Y > 0.2 && prevKey.ThumbSticks.Left.Y <= 0.2 || curButtons.IsButtonDown(Buttons.DPadUp) && prevKey.IsButtonUp(Buttons.DPadUp))
            {
                NextP4MenuCoordinates = P4MenuCoordinates;
                NextP4MenuCoordinates.Y = P4MenuCoordinates.Y - 1f;

            }


            if (curButtons.ThumbSticks.Left.Y < -0.2 && prevKey.ThumbSticks.Left.Y >= -0.2 || curButtons.IsButtonDown(Buttons.DPadDown) && prevKey.IsButtonUp(Buttons.DPadDown))
            {
                NextP4MenuCoordinates = P4MenuCoordinates;
                NextP4MenuCoordinates.Y = P4MenuCoordinates.Y + 1f;
            }
            // Player 4's row wraps between 1 and 7, like the other players' rows.
            if (NextP4MenuCoordinates.Y > 7)
            {
                NextP4MenuCoordinates.Y = 1;
            }
            if (NextP4MenuCoordinates.Y < 1)
            {
                NextP4MenuCoordinates.Y = 7;
            }

            if (NextP4MenuCoordinates.X > 4)
            {
                NextP4MenuCoordinates.X = 1;
            }
            if (NextP4MenuCoordinates.X < 1)
            {
                NextP4MenuCoordinates.X = 4;
            }

            // Player 4's target is rejected if it lands on the cursor of an existing player 2, 3
            // or 1; otherwise it is committed.
            if (NextP4MenuCoordinates == P2MenuCoordinates && P2Exists == true)
            {
                NextP4MenuCoordinates = P4MenuCoordinates;
            }
            else if (NextP4MenuCoordinates == P3MenuCoordinates && P3Exists == true)
            {
                NextP4MenuCoordinates = P4MenuCoordinates;
            }
            else if (NextP4MenuCoordinates == P1MenuCoordinates && P1Exists == true)
            {
                NextP4MenuCoordinates = P4MenuCoordinates;
            }
            else
                P4MenuCoordinates = NextP4MenuCoordinates;
            }
            // Returns the state read from the pad of the player handled in this call, which the
            // caller should keep as the next prevKey.
            return curButtons;
        }
    }
}
