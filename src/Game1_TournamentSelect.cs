/*
 * Runs the tournament select screen. DoTournamentSelect reads the keyboard and one controller each
 * frame to move a cursor over five cups, go back to the main menu, or pick a cup.
 * drawTournamentSelect draws the background for the cursor, each cup's saved record and an
 * intermission image. The two methods share tourneyNo (the cursor, 1 to 5), intermissionPoint (a
 * cup has been picked and waits for a fresh A press) and MatchSetting (which intermission image to
 * show), and both read the save object's lock flags and scores. A press counts only on the frame
 * its button goes from up to down, which relies on the previous states being stored at the end of
 * every update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;

namespace ObmeLia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Handles one frame of input. Holding a key triggers its action once, because a press
        /// needs the button down now and up in the state stored by the previous call.
        /// </summary>
        public void DoTournamentSelect()
        {
            KeyboardState keyboardState = Keyboard.GetState();
            // Only the controller of controllingPlayer is read; presses on other controllers are
            // ignored.
            GamePadState gamePadState1 = GamePad.GetState(controllingPlayer);
            // While intermissionPoint is true, gamepad A is the only input checked. Keyboard
            // Enter, C, B and the arrows do nothing here, so once a cup is picked this method
            // offers no way back to the cursor.
            if (intermissionPoint == true)
            {
                // The A press that picked the cup was stored as the previous state, so a held A
                // does not confirm and A must be released and pressed again. Example: frame N
                // picks cup 2 with A. On frame N+1, A is down in both states, so nothing happens.
                if ((gamePadState1.IsButtonDown(Buttons.A) && prevgamePadState1.IsButtonUp(Buttons.A)))
                {
                    PlayMenuSelect();
                    intermissionPoint = false;
                    // firstPlayer is set again before TournamentMatch, so it holds
                    // controllingPlayer's index on every confirm. This includes cups 4 and 5,
                    // whose pick branches leave it unchanged.
                    firstPlayer = (int)controllingPlayer;
                    TournamentMatch();
                }
            }
            else
            {
                // Returns to the main menu on C or gamepad B. The method does not return here, so
                // the cursor branch below still runs this frame and both previous states are still
                // stored.
                if ((keyboardState.IsKeyDown(Keys.C) && previousKeyboardState.IsKeyUp(Keys.C)) || (gamePadState1.IsButtonDown(Buttons.B) && prevgamePadState1.IsButtonUp(Buttons.B)))
                {
                    PlayMenuSelect();
                    currentState = GameState.mainMenu;
                }
                // Only one cup's branch runs per frame because this is an else-if chain. A press
                // that moves tourneyNo from 1 to 2 is therefore not seen again by cup 2's branch,
                // and the cursor moves one step per press.
                if (tourneyNo == 1)
                {
                    if ((keyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (gamePadState1.IsButtonDown(Buttons.A) && prevgamePadState1.IsButtonUp(Buttons.A)))
                    {
                        PlayMenuSelect();
                        // Cup 1 has no lock flag and can always be picked. Picks set the odd
                        // values 1, 3, 5, 7 and 9 for cups 1 to 5, which drawTournamentSelect maps
                        // to the A intermission images.
                        MatchSetting = 1;
                        intermissionPoint = true;
                        firstPlayer = (int)controllingPlayer;
                    }
                    // Cup 1 checks only Down, so the cursor stops at the top and does not wrap.
                    if ((keyboardState.IsKeyDown(Keys.Down) && previousKeyboardState.IsKeyUp(Keys.Down)) || ((gamePadState1.IsButtonDown(Buttons.DPadDown) && prevgamePadState1.IsButtonUp(Buttons.DPadDown)) || (gamePadState1.IsButtonDown(Buttons.LeftThumbstickDown) && prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickDown))))
                    {
                        PlayShiftSound();
                        tourneyNo = 2;
                    }
                }
                else if (tourneyNo == 2)
                {
                    if ((keyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (gamePadState1.IsButtonDown(Buttons.A) && prevgamePadState1.IsButtonUp(Buttons.A)))
                    {
                        // While the cup's lock flag is set, the press is ignored entirely: no
                        // sound, no state change, and the cursor stays put.
                        if (save.hydroLock == false)
                        {
                            PlayMenuSelect();
                            MatchSetting = 3;
                            intermissionPoint = true;
                            firstPlayer = (int)controllingPlayer;
                        }
                    }
                    // Up and Down are tested one after the other in the same branch. If both are
                    // newly pressed on one frame, Down runs last, so tourneyNo ends at 3.
                    if ((keyboardState.IsKeyDown(Keys.Up) && previousKeyboardState.IsKeyUp(Keys.Up)) || ((gamePadState1.IsButtonDown(Buttons.DPadUp) && prevgamePadState1.IsButtonUp(Buttons.DPadUp)) || (gamePadState1.IsButtonDown(Buttons.LeftThumbstickUp) && prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickUp))))
                    {
                        PlayShiftSound();
                        tourneyNo = 1;
                    }
                    if ((keyboardState.IsKeyDown(Keys.Down) && previousKeyboardState.IsKeyUp(Keys.Down)) || ((gamePadState1.IsButtonDown(Buttons.DPadDown) && prevgamePadState1.IsButtonUp(Buttons.DPadDown)) || (gamePadState1.IsButtonDown(Buttons.LeftThumbstickDown) && prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickDown))))
                    {
                        PlayShiftSound();
                        tourneyNo = 3;
                    }
                }
                else if (tourneyNo == 3)
                {
                    if ((keyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (gamePadState1.IsButtonDown(Buttons.A) && prevgamePadState1.IsButtonUp(Buttons.A)))
                    {
                        if (save.forceLock == false)
                        {
                            MatchSetting = 5;
                            intermissionPoint = true;
                            firstPlayer = (int)controllingPlayer;
                            PlayMenuSelect();
                        }
                    }
                    if ((keyboardState.IsKeyDown(Keys.Up) && previousKeyboardState.IsKeyUp(Keys.Up)) || ((gamePadState1.IsButtonDown(Buttons.DPadUp) && prevgamePadState1.IsButtonUp(Buttons.DPadUp)) || (gamePadState1.IsButtonDown(Buttons.LeftThumbstickUp) && prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickUp))))
                    {
                        PlayShiftSound();
                        tourneyNo = 2;
                    }
                    if ((keyboardState.IsKeyDown(Keys.Down) && previousKeyboardState.IsKeyUp(Keys.Down)) || ((gamePadState1.IsButtonDown(Buttons.DPadDown) && prevgamePadState1.IsButtonUp(Buttons.DPadDown)) || (gamePadState1.IsButtonDown(Buttons.LeftThumbstickDown) && prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickDown))))
                    {
                        PlayShiftSound();
                        tourneyNo = 4;
                    }
                }
                else if (tourneyNo == 4)
                {
                    if ((keyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (gamePadState1.IsButtonDown(Buttons.A) && prevgamePadState1.IsButtonUp(Buttons.A)))
                    {
                        if (save.painLock == false)
                        {
                            // Cups 4 and 5 need both a cleared lock flag and a game that is not in
                            // trial mode. In trial mode the press only shows a warning message box
                            // and does not pick the cup.
                            if (Guide.IsTrialMode)
                            {
                                try
                                {
                                    // The box is requested only when the Guide is not already
                                    // showing. Any exception from the request is caught and
                                    // written to the console, so input handling carries on.
                                    if (!Guide.IsVisible)
                                    {
                                        string[] s = { "Continue" };
                                        // The call only starts the message box and returns at
                                        // once. The reply goes to confirmWarning later, and the
                                        // menu stays on this cup with no intermission set.
                                        Guide.BeginShowMessageBox(controllingPlayer, "Tourney Locked", "You must purchase this game to unlock the Pain and Titan cups.", s, 0, MessageBoxIcon.Warning, new AsyncCallback(confirmWarning), null);
                                    }
                                }
                                catch
                                {
                                    Console.WriteLine("Guide open fool");
                                }

                            }
                            else
                            {
                                // Outside trial mode the pick opens the intermission for cup 4 the
                                // same way the earlier cups do.
                                MatchSetting = 7;
                                intermissionPoint = true;
                                PlayMenuSelect();
                            }
                        }
                    }
                    if ((keyboardState.IsKeyDown(Keys.Up) && previousKeyboardState.IsKeyUp(Keys.Up)) || ((gamePadState1.IsButtonDown(Buttons.DPadUp) && prevgamePadState1.IsButtonUp(Buttons.DPadUp)) || (gamePadState1.IsButtonDown(Buttons.LeftThumbstickUp) && prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickUp))))
                    {
                        PlayShiftSound();
                        tourneyNo = 3;
                    }
                    // Down from cup 4 moves to cup 5, the last one.
                    if ((keyboardState.IsKeyDown(Keys.Down) && previousKeyboardState.IsKeyUp(Keys.Down)) || ((gamePadState1.IsButtonDown(Buttons.DPadDown) && prevgamePadState1.IsButtonUp(Buttons.DPadDown)) || (gamePadState1.IsButtonDown(Buttons.LeftThumbstickDown) && prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickDown))))
                    {
                        PlayShiftSound();
                        tourneyNo = 5;
                    }
                }
                else if (tourneyNo == 5)
                {
                    if ((keyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (gamePadState1.IsButtonDown(Buttons.A) && prevgamePadState1.IsButtonUp(Buttons.A)))
                    {
                        // This follows the same order as cup 4: the lock flag is checked first,
                        // then trial mode.
                        if (save.titanLock == false)
                        {
                            if (Guide.IsTrialMode)
                            {
                                try
                                {
                                    if (!Guide.IsVisible)
                                    {
                                        string[] s = { "Continue" };
                                        Guide.BeginShowMessageBox(controllingPlayer, "Tourney Locked", "You must purchase this game to unlock the Pain and Titan cups.", s, 0, MessageBoxIcon.Warning, new AsyncCallback(confirmWarning), null);
                                    }
                                }
                                catch
                                {
                                    Console.WriteLine("Guide open fool");
                                }

                            }
                            else
                            {
                                MatchSetting = 9;
                                intermissionPoint = true;
                                PlayMenuSelect();
                            }
                        }
                    }
                    // Cup 5 checks only Up, so the cursor stops at the bottom.
                    if ((keyboardState.IsKeyDown(Keys.Up) && previousKeyboardState.IsKeyUp(Keys.Up)) || ((gamePadState1.IsButtonDown(Buttons.DPadUp) && prevgamePadState1.IsButtonUp(Buttons.DPadUp)) || (gamePadState1.IsButtonDown(Buttons.LeftThumbstickUp) && prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickUp))))
                    {
                        PlayShiftSound();
                        tourneyNo = 4;
                    }
                }
                else
                {
                    // Any other tourneyNo, such as 0 or 6, is reset to 1. This frame's Enter and
                    // arrow presses are not acted on, while the previous states below are still
                    // stored, so those presses are lost.
                    tourneyNo = 1;
                }
            }
            // Both states are stored last, on every path, which is what the edge checks above
            // depend on. Without this, a held button would fire on every frame.
            previousKeyboardState = keyboardState;
            prevgamePadState1 = gamePadState1;
        }

        /// <summary>
        /// Draws the screen in layers inside one Begin/End pair: the background chosen by
        /// tourneyNo, then text for each cup's saved record, then the intermission image if
        /// intermissionPoint is set. With the default Begin, sprites are drawn in call order and
        /// later ones cover earlier ones, so the overlay has to come last.
        /// </summary>
        public void drawTournamentSelect()
        {
            spriteBatch.Begin();
            if (tourneyNo == 1)
            {
                spriteBatch.Draw(TournamentSelectBG1, new Vector2(0.0f, 0.0f), Color.White);
            }
            else if (tourneyNo == 2)
            {
                spriteBatch.Draw(TournamentSelectBG2, new Vector2(0.0f, 0.0f), Color.White);
            }
            else if (tourneyNo == 3)
            {
                spriteBatch.Draw(TournamentSelectBG3, new Vector2(0.0f, 0.0f), Color.White);
            }
            else if (tourneyNo == 4)
            {
                spriteBatch.Draw(TournamentSelectBG4, new Vector2(0.0f, 0.0f), Color.White);
            }
            else if (tourneyNo == 5)
            {
                spriteBatch.Draw(TournamentSelectBG5, new Vector2(0.0f, 0.0f), Color.White);
            }
            else
            {
                // An out-of-range tourneyNo draws cup 1's background, which matches the reset done
                // in the update.
                spriteBatch.Draw(TournamentSelectBG1, new Vector2(0.0f, 0.0f), Color.White);
            }
            // Cup rows are 100 pixels apart. Cup k's labels sit at y = 67 + 100k and its values 33
            // pixels lower, so cup 1 uses 167 and 200 and cup 5 uses 567 and 600. The columns are
            // 555 for labels, 645 for win and loss counts, 725 for the semifinal and 880 for the
            // final.
            spriteBatch.DrawString(Arial3, "WON", new Vector2(555, 167), Color.Black);
            spriteBatch.DrawString(Arial3, "LOST", new Vector2(555, 200), Color.Black);
            // The saved counts are turned into text by string concatenation and drawn exactly as
            // stored.
            spriteBatch.DrawString(Arial3, "" + save.natureWins, new Vector2(645, 167), Color.Black);
            spriteBatch.DrawString(Arial3, "" + save.natureLosses, new Vector2(645, 200), Color.Black);
            spriteBatch.DrawString(Arial3, "Semifinal", new Vector2(725, 167), Color.Black);
            // Scores are drawn as A, a dash, then B; saved scores of 3 and 1 show as "3 - 1".
            spriteBatch.DrawString(Arial3, "" + save.natureSemifinalScoreA + " - " + save.natureSemifinalScoreB, new Vector2(725, 200), Color.Black);
            spriteBatch.DrawString(Arial3, "Final", new Vector2(880, 167), Color.Black);
            spriteBatch.DrawString(Arial3, "" + save.natureFinalScoreA + " - " + save.natureFinalScoreB, new Vector2(880, 200), Color.Black);

            // Cup 1 always shows its record. Cups 2 to 5 show a single LOCKED label while their
            // flag is set, placed at 284, between their two row heights of 267 and 300.
            if (save.hydroLock == true)
            {
                spriteBatch.DrawString(Arial3, "LOCKED", new Vector2(555, 284), Color.Black);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "WON", new Vector2(555, 267), Color.Black);
                spriteBatch.DrawString(Arial3, "LOST", new Vector2(555, 300), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.hydroWins, new Vector2(645, 267), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.hydroLosses, new Vector2(645, 300), Color.Black);
                spriteBatch.DrawString(Arial3, "Semifinal", new Vector2(725, 267), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.hydroSemifinalScoreA + " - " + save.hydroSemifinalScoreB, new Vector2(725, 300), Color.Black);
                spriteBatch.DrawString(Arial3, "Final", new Vector2(880, 267), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.hydroFinalScoreA + " - " + save.hydroFinalScoreB, new Vector2(880, 300), Color.Black);
            }
            if (save.forceLock == true)
            {
                spriteBatch.DrawString(Arial3, "LOCKED", new Vector2(555, 384), Color.Black);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "WON", new Vector2(555, 367), Color.Black);
                spriteBatch.DrawString(Arial3, "LOST", new Vector2(555, 400), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.forceWins, new Vector2(645, 367), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.forceLosses, new Vector2(645, 400), Color.Black);
                spriteBatch.DrawString(Arial3, "Semifinal", new Vector2(725, 367), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.forceSemifinalScoreA + " - " + save.forceSemifinalScoreB, new Vector2(725, 400), Color.Black);
                spriteBatch.DrawString(Arial3, "Final", new Vector2(880, 367), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.forceFinalScoreA + " - " + save.forceFinalScoreB, new Vector2(880, 400), Color.Black);
            }
            // The record text is drawn whenever painLock is clear, even in trial mode, where the
            // update still refuses to pick this cup.
            if (save.painLock == true)
            {
                spriteBatch.DrawString(Arial3, "LOCKED", new Vector2(555, 484), Color.Black);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "WON", new Vector2(555, 467), Color.Black);
                spriteBatch.DrawString(Arial3, "LOST", new Vector2(555, 500), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.painWins, new Vector2(645, 467), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.painLosses, new Vector2(645, 500), Color.Black);
                spriteBatch.DrawString(Arial3, "Semifinal", new Vector2(725, 467), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.painSemifinalScoreA + " - " + save.painSemifinalScoreB, new Vector2(725, 500), Color.Black);
                spriteBatch.DrawString(Arial3, "Final", new Vector2(880, 467), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.painFinalScoreA + " - " + save.painFinalScoreB, new Vector2(880, 500), Color.Black);
            }
            if (save.titanLock == true)
            {
                spriteBatch.DrawString(Arial3, "LOCKED", new Vector2(555, 584), Color.Black);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "WON", new Vector2(555, 567), Color.Black);
                spriteBatch.DrawString(Arial3, "LOST", new Vector2(555, 600), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.titanWins, new Vector2(645, 567), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.titanLosses, new Vector2(645, 600), Color.Black);
                spriteBatch.DrawString(Arial3, "Semifinal", new Vector2(725, 567), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.titanSemifinalScoreA + " - " + save.titanSemifinalScoreB, new Vector2(725, 600), Color.Black);
                spriteBatch.DrawString(Arial3, "Final", new Vector2(880, 567), Color.Black);
                spriteBatch.DrawString(Arial3, "" + save.titanFinalScoreA + " - " + save.titanFinalScoreB, new Vector2(880, 600), Color.Black);
            }

            // The overlay is drawn at the origin after all the menu text, so it sits on top of the
            // menu wherever they overlap.
            if (intermissionPoint == true)
            {
                // DoTournamentSelect only ever sets 1, 3, 5, 7 or 9, each of which draws an A
                // image. Values 2, 4, 6 and 8 pick the B images, and any other value, such as 0 or
                // 10, falls through to intermissionBG5B.
                if (MatchSetting == 1)
                {
                    spriteBatch.Draw(intermissionBG1A, new Vector2(0.0f, 0.0f), Color.White);
                }
                else if (MatchSetting == 2)
                {
                    spriteBatch.Draw(intermissionBG1B, new Vector2(0.0f, 0.0f), Color.White);
                }
                else if (MatchSetting == 3)
                {
                    spriteBatch.Draw(intermissionBG2A, new Vector2(0.0f, 0.0f), Color.White);
                }
                else if (MatchSetting == 4)
                {
                    spriteBatch.Draw(intermissionBG2B, new Vector2(0.0f, 0.0f), Color.White);
                }
                else if (MatchSetting == 5)
                {
                    spriteBatch.Draw(intermissionBG3A, new Vector2(0.0f, 0.0f), Color.White);
                }
                else if (MatchSetting == 6)
                {
                    spriteBatch.Draw(intermissionBG3B, new Vector2(0.0f, 0.0f), Color.White);
                }
                else if (MatchSetting == 7)
                {
                    spriteBatch.Draw(intermissionBG4A, new Vector2(0.0f, 0.0f), Color.White);
                }
                else if (MatchSetting == 8)
                {
                    spriteBatch.Draw(intermissionBG4B, new Vector2(0.0f, 0.0f), Color.White);
                }
                else if (MatchSetting == 9)
                {
                    spriteBatch.Draw(intermissionBG5A, new Vector2(0.0f, 0.0f), Color.White);
                }
                else
                {
                    spriteBatch.Draw(intermissionBG5B, new Vector2(0.0f, 0.0f), Color.White);
                }
            }
            // End submits the queued sprites and text. Every Begin needs this End before the next
            // Begin in the same frame.
            spriteBatch.End();

        }


    }
}
