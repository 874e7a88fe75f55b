/*
 * Sets up a fixed tournament line-up every frame and, on a new confirm press, starts the match
 * that MatchSetting selects. Each call rewrites the pad seating, team options, and every slot's
 * ready flag, handicap and stats. Exhibition values left in these fields are replaced.
 * tourneyMatchNo is set here just before the match begins, and Update reads it when the level ends
 * to tell a semifinal from a final and to pick which tournament's record changes. The keyboard and
 * pad states saved at the end make each press count once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ObmeLia
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Runs once per frame while the tournament menu is active. It seats only the controlling
        /// pad, loads a fixed pair of team line-ups, and on a fresh Enter, Start or A press starts the
        /// match picked by MatchSetting.
        /// </summary>
        public void TournamentMatch()
        {
            // Every pad starts at (1,1); the branch below moves only the controlling pad's next
            // position to (2,1).
            NextP1MenuCoordinates = new Vector2(1, 1);
            NextP2MenuCoordinates = new Vector2(1, 1);
            NextP3MenuCoordinates = new Vector2(1, 1);
            NextP4MenuCoordinates = new Vector2(1, 1);

            if(controllingPlayer == PlayerIndex.One)
            {
                P1MenuCoordinates.X = 2;
                P2MenuCoordinates.X = 1;
                P3MenuCoordinates.X = 3;
                P4MenuCoordinates.X = 4;
                NextP1MenuCoordinates = new Vector2(2, 1);
                NextP2MenuCoordinates = new Vector2(1, 1);
                NextP3MenuCoordinates = new Vector2(1, 1);
                NextP4MenuCoordinates = new Vector2(1, 1);
                // Only the controlling pad's Exists flag is true; the other three are cleared on
                // every call.
                P1Exists = true;
                P2Exists = false;
                P3Exists = false;
                P4Exists = false;
            }
            else if (controllingPlayer == PlayerIndex.Two)
            {
                P1MenuCoordinates.X = 1;
                P2MenuCoordinates.X = 2;
                P3MenuCoordinates.X = 3;
                P4MenuCoordinates.X = 4;
                NextP1MenuCoordinates = new Vector2(1, 1);
                NextP2MenuCoordinates = new Vector2(2, 1);
                NextP3MenuCoordinates = new Vector2(1, 1);
                NextP4MenuCoordinates = new Vector2(1, 1);
                P1Exists = false;
                P2Exists = true;
                P3Exists = false;
                P4Exists = false;
            }
            else if (controllingPlayer == PlayerIndex.Three)
            {
                P1MenuCoordinates.X = 3;
                P2MenuCoordinates.X = 1;
                P3MenuCoordinates.X = 2;
                P4MenuCoordinates.X = 4;
                NextP1MenuCoordinates = new Vector2(1, 1);
                NextP2MenuCoordinates = new Vector2(1, 1);
                NextP3MenuCoordinates = new Vector2(2, 1);
                NextP4MenuCoordinates = new Vector2(1, 1);
                P1Exists = false;
                P2Exists = false;
                P3Exists = true;
                P4Exists = false;
            }
            else if (controllingPlayer == PlayerIndex.Four)
            {
                P1MenuCoordinates.X = 4;
                P2MenuCoordinates.X = 1;
                P3MenuCoordinates.X = 3;
                P4MenuCoordinates.X = 2;
                NextP1MenuCoordinates = new Vector2(1, 1);
                NextP2MenuCoordinates = new Vector2(1, 1);
                NextP3MenuCoordinates = new Vector2(1, 1);
                NextP4MenuCoordinates = new Vector2(2, 1);
                P1Exists = false;
                P2Exists = false;
                P3Exists = false;
                P4Exists = true;
            }

            ExhibitionMenuPos = new Vector2(0, 0);

            // Team, keeper, striker, time and score options get the same fixed values on every
            // call, whatever exhibition setup chose before.
            Team1Option = 1;
            Team1KeeperOption = 6;
            Team2Option = 2;
            Team2KeeperOption = 6;
            Team2StrikerOption = 6;
            GameTimeOption = 2;
            ToScoreOption = 2;

            // Clears the main menu's chosen-item flag, so backing out to the main menu does not
            // open the tournament again.
            menuDone = false;
            ExhibitionMenuPos = new Vector2(1, 1);

            // The Next values overwrite the current ones, so after each call the controlling pad
            // is at (2,1) and every other pad at (1,1).
            P1MenuCoordinates = NextP1MenuCoordinates;
            P2MenuCoordinates = NextP2MenuCoordinates;
            P3MenuCoordinates = NextP3MenuCoordinates;
            P4MenuCoordinates = NextP4MenuCoordinates;

            // Slot 2 alone is marked not ready, and all four handicaps are zero.
            Slot1Ready = true;
            Slot2Ready = false;
            Slot3Ready = true;
            Slot4Ready = true;

            Slot1HCap = 0;
            Slot2HCap = 0;
            Slot3HCap = 0;
            Slot4HCap = 0;

            // Stats come in two mirrored profiles: slots 1 and 4 get Pwr 2, Spd 5, Agl 4, Ctr 7,
            // Jmp 7, while slots 2 and 3 get 7, 4, 6, 3, 5. Both profiles total 25, so they differ
            // in spread, not in sum.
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


            KeyboardState keyboardState = Keyboard.GetState();
            GamePadState gamePadState = GamePad.GetState(controllingPlayer);
            // A press counts only on the frame it goes down: Enter on the keyboard, or Start or A
            // on the controlling pad, each checked against the state saved at the end of the
            // previous call.
            if (((keyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (gamePadState.IsButtonDown(Buttons.Start) && prevgamePadState1.IsButtonUp(Buttons.Start)) || (gamePadState.IsButtonDown(Buttons.A) && prevgamePadState1.IsButtonUp(Buttons.A))))
            {
                // PlayerIndex.One has value 0, so this gives 1 for pad One up to 4 for pad Four.
                int playerNo = (int)controllingPlayer + 1;
                // MatchSetting 1 to 9 each start the match of the same number and store it in
                // tourneyMatchNo; any other value, 0 included, falls to the final else and starts
                // match 10.
                if(MatchSetting == 1)
                {
                    tourneyMatchNo = 1;
                    Match1(playerNo);
                }

                else if(MatchSetting == 2)
                {
                    tourneyMatchNo = 2;
                    Match2(playerNo);
                }

                else if(MatchSetting == 3)
                {
                    tourneyMatchNo = 3;
                    Match3(playerNo);
                }

                else if(MatchSetting == 4)
                {
                    tourneyMatchNo = 4;
                    Match4(playerNo);
                }

                else if(MatchSetting == 5)
                {
                    tourneyMatchNo = 5;
                    Match5(playerNo);
                }

                else if(MatchSetting == 6)
                {
                    tourneyMatchNo = 6;
                    Match6(playerNo);
                }

                else if(MatchSetting == 7)
                {
                    tourneyMatchNo = 7;
                    Match7(playerNo);
                }

                else if(MatchSetting == 8)
                {
                    tourneyMatchNo = 8;
                    Match8(playerNo);
                }

                else if(MatchSetting == 9)
                {
                    tourneyMatchNo = 9;
                    Match9(playerNo);
                }
                else
                {
                    tourneyMatchNo = 10;
                    Match10(playerNo);
                }

                // The heads are copied after MatchN has run, so any face that call assigns is what
                // controls receives.
                currentState = GameState.teamSelect;

                controls.Slot1Head = (int)player1Face + 1;
                controls.Slot2Head = (int)player2Face + 1;
                controls.Slot3Head = (int)player3Face + 1;
                controls.Slot4Head = (int)player4Face + 1;
            }

            previousKeyboardState = keyboardState;
            prevgamePadState1 = gamePadState;
        }
    }
}
