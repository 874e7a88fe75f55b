/*
 * Runs the non-gameplay screens of Game1: the timed intro cross-fade, the scrolling credits, and
 * one input handler per screen (main menu, tutorial, delete and quit confirmations, credits, start
 * screen). Each handler reads the keyboard and the controlling player's pad and compares them with
 * previousKeyboardState and prevgamePadState1, so a press acts only on the frame it begins.
 * Handlers move between screens by setting currentState and share choice fields such as menuCount,
 * menuDone and QuitCount. newGame copies the exhibition selections into controls before loading
 * the level. Storage goes through the Guide's asynchronous device selector, whose callbacks keep
 * the chosen device in the shared device field and then load or save; incrementNumber and
 * checkPlayers step the player selectors away from pads already taken.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;
using System.IO;
using Microsoft.Xna.Framework.GamerServices;

namespace ObmeLia
{
    //Deals with Input
    partial class Game1
    {
        /// <summary>
        /// Called once per frame while the intro runs. It uses introFrameCount as its clock, so
        /// timing depends on frame rate rather than on gameTime, which is not read.
        /// </summary>
        private void drawIntro(GameTime gameTime)
        {         
            spriteBatch.Begin();

            // The first splash is drawn fully opaque as the base layer; the second is drawn over
            // it with a changing alpha.
            spriteBatch.Draw(splash1, new Vector2(0, 0), Color.White);

            // Multiplying Color.White by introTransparency / 255 scales all four channels, so 0
            // leaves splash2 invisible and 255 draws it fully over splash1.
            spriteBatch.Draw(splash2, new Vector2(0, 0), Color.White * (introTransparency / 255f));

            
            // Frame 701 is the first to pass this test. The counter is reset here, and the
            // increment below then runs in the same call, leaving it at 1.
            if (introFrameCount > 700) 
            {
                currentState = GameState.startScreen;
                introFrameCount = 0;
            }
            else if (introFrameCount > 350 && introFrameCount < 402) 
            {
                // The fade runs on frames 351 to 401, which is 51 frames. Starting from 0, 51
                // steps of 5 reach exactly 255, the fully opaque value used on the line that draws
                // splash2.
                introTransparency+= 5;
            }

            // The count advances after the checks, so the checks see the value from before this
            // frame's increment.
            introFrameCount++;

            spriteBatch.End();
        }

        /// <summary>
        /// Scrolls the credits upward by moving origin 2 pixels per frame and returns to the main
        /// menu once credits.Draw reports a value below -100.
        /// </summary>
        private void drawCredits(GameTime gameTime)
        {
            spriteBatch.Begin();

            // The return value of credits.Draw is compared on every frame. When it drops below
            // -100, the menu state is restored, with the same resets used by HandleInputCredits.
            if (credits.Draw(spriteBatch, Arial3, origin) < -100) 
            {
                currentState = GameState.mainMenu;

                menuCount = 0;
                introFrameCount = 0;

                // The origin is put back at y = 500 so the next visit starts from the same place.
                // The decrement below still runs on this frame, leaving it at 498.
                origin = new Vector2(0, 500);
                
            }

            // Moving up 2 pixels per frame means the credits travel 120 pixels per second at 60
            // frames per second.
            origin.Y -= 2;

            spriteBatch.End();
        }

        /// <summary>
        /// Each sound method fetches a fresh cue from soundBank by name and stores it in menuShift
        /// before playing it, so all three methods overwrite the same field.
        /// </summary>
        public void PlayShiftSound() 
        {
            // "Menu Shift" is the cue played when the highlighted menu entry changes.
            menuShift = soundBank.GetCue("Menu Shift");
            menuShift.Play();
        }

        /// <summary>
        /// Plays the "Menu Cant Select" cue through the shared menuShift field.
        /// </summary>
        public void PlayCancelSound() 
        {
            menuShift = soundBank.GetCue("Menu Cant Select");
            menuShift.Play();
        }

        /// <summary>
        /// Despite the method name, the cue played here is "Pickup Seed".
        /// </summary>
        public void PlayMenuSelect() 
        {
            menuShift = soundBank.GetCue("Pickup Seed");
            menuShift.Play();
        }

        /// <summary>
        /// Copies the menu selections into controls and starts the match. Selector values 1-4 mean
        /// the four pads and 5-7 mean the three CPU controllers. A value outside the handled range
        /// leaves that slot's previous occupier in place.
        /// </summary>
        public void newGame() 
        {

            //Set player Panel Controls//
            if (Team1KeeperOption == 1)
            {
                // Each selector writes a control name into its slot. Slot 1 takes
                // Team1KeeperOption, slot 2 Team1StrikerOption, slot 3 Team2KeeperOption and slot
                // 4 Team2StrikerOption.
                controls.PlayerSlot1Occupier = "P1Control";
            }
            else if (Team1KeeperOption == 2)
            {
                controls.PlayerSlot1Occupier = "P2Control";
            }
            else if (Team1KeeperOption == 3)
            {
                controls.PlayerSlot1Occupier = "P3Control";
            }
            else if (Team1KeeperOption == 4)
            {
                controls.PlayerSlot1Occupier = "P4Control";
            }
            else if (Team1KeeperOption == 5)
            {
                controls.PlayerSlot1Occupier = "C1Control";
            }
            else if (Team1KeeperOption == 6)
            {
                controls.PlayerSlot1Occupier = "C2Control";
            }
            else if (Team1KeeperOption == 7)
            {
                controls.PlayerSlot1Occupier = "C3Control";
            }

            if (Team1StrikerOption == 1)
            {
                controls.PlayerSlot2Occupier = "P1Control";
            }
            else if (Team1StrikerOption == 2)
            {
                controls.PlayerSlot2Occupier = "P2Control";
            }
            else if (Team1StrikerOption == 3)
            {
                controls.PlayerSlot2Occupier = "P3Control";
            }
            else if (Team1StrikerOption == 4)
            {
                controls.PlayerSlot2Occupier = "P4Control";
            }
            else if (Team1StrikerOption == 5)
            {
                controls.PlayerSlot2Occupier = "C1Control";
            }
            else if (Team1StrikerOption == 6)
            {
                controls.PlayerSlot2Occupier = "C2Control";
            }
            else if (Team1StrikerOption == 7)
            {
                controls.PlayerSlot2Occupier = "C3Control";
            }

            if (Team2KeeperOption == 1)
            {
                controls.PlayerSlot3Occupier = "P1Control";
            }
            else if (Team2KeeperOption == 2)
            {
                controls.PlayerSlot3Occupier = "P2Control";
            }
            else if (Team2KeeperOption == 3)
            {
                controls.PlayerSlot3Occupier = "P3Control";
            }
            else if (Team2KeeperOption == 4)
            {
                controls.PlayerSlot3Occupier = "P4Control";
            }
            else if (Team2KeeperOption == 5)
            {
                controls.PlayerSlot3Occupier = "C1Control";
            }
            else if (Team2KeeperOption == 6)
            {
                controls.PlayerSlot3Occupier = "C2Control";
            }
            else if (Team2KeeperOption == 7)
            {
                controls.PlayerSlot3Occupier = "C3Control";
            }

            if (Team2StrikerOption == 1)
            {
                controls.PlayerSlot4Occupier = "P1Control";
            }
            else if (Team2StrikerOption == 2)
            {
                controls.PlayerSlot4Occupier = "P2Control";
            }
            else if (Team2StrikerOption == 3)
            {
                controls.PlayerSlot4Occupier = "P3Control";
            }
            else if (Team2StrikerOption == 4)
            {
                controls.PlayerSlot4Occupier = "P4Control";
            }
            else if (Team2StrikerOption == 5)
            {
                controls.PlayerSlot4Occupier = "C1Control";
            }
            else if (Team2StrikerOption == 6)
            {
                controls.PlayerSlot4Occupier = "C2Control";
            }
            else if (Team2StrikerOption == 7)
            {
                controls.PlayerSlot4Occupier = "C3Control";
            }

            //Set Match Rules//
            if (EnvironmentOption == 1)
            {
                // EnvironmentOption values 1 to 10 map to named environments in this order. Any
                // other value, including 0 or a negative number, falls through to the final else
                // and selects "Hub".
                controls.levelEnvironment = "Wood";
            }
            else if (EnvironmentOption == 2)
            {
                controls.levelEnvironment = "Light";
            }
            else if (EnvironmentOption == 3)
            {
                controls.levelEnvironment = "Fire";
            }
            else if (EnvironmentOption == 4)
            {
                controls.levelEnvironment = "Water";
            }
            else if (EnvironmentOption == 5)
            {
                controls.levelEnvironment = "Thunder";
            }
            else if (EnvironmentOption == 6)
            {
                controls.levelEnvironment = "Wind";
            }
            else if (EnvironmentOption == 7)
            {
                controls.levelEnvironment = "Earth";
            }
            else if (EnvironmentOption == 8)
            {
                controls.levelEnvironment = "Ice";
            }
            else if (EnvironmentOption == 9)
            {
                controls.levelEnvironment = "Darkness";
            }
            else if (EnvironmentOption == 10)
            {
                controls.levelEnvironment = "Blood";
            }
            else
            {
                controls.levelEnvironment = "Hub";
            }

            // Any GameTimeOption other than 1..4 leaves isTimed and startTime as they were before.
            // Option 4 switches the timer off; startTime is still set to 1.
            if (GameTimeOption == 1) 
            {
                // The timed options set startTime to 120, 300 and 599 for options 1, 2 and 3.
                controls.isTimed = true;
                controls.startTime = 120.00;
            }
            else if(GameTimeOption == 2)
            {
                controls.isTimed = true;
                controls.startTime = 300.00;
            }
            else if (GameTimeOption == 3)
            {
                controls.isTimed = true;
                controls.startTime = 599.00;
            }
            else if (GameTimeOption == 4)
            {
                controls.isTimed = false;
                controls.startTime = 1.00;
            }

            // The per-slot stat values Pwr, Spd, Ctr, Jmp and Agl are copied one by one into the
            // matching fields of controls, four slots each.
            controls.Slot1Pwr = Slot1Pwr;
            controls.Slot2Pwr = Slot2Pwr;
            controls.Slot3Pwr = Slot3Pwr;
            controls.Slot4Pwr = Slot4Pwr;

            controls.Slot1Spd = Slot1Spd;
            controls.Slot2Spd = Slot2Spd;
            controls.Slot3Spd = Slot3Spd;
            controls.Slot4Spd = Slot4Spd;

            controls.Slot1Ctr = Slot1Ctr;
            controls.Slot2Ctr = Slot2Ctr;
            controls.Slot3Ctr = Slot3Ctr;
            controls.Slot4Ctr = Slot4Ctr;

            controls.Slot1Jmp = Slot1Jmp;
            controls.Slot2Jmp = Slot2Jmp;
            controls.Slot3Jmp = Slot3Jmp;
            controls.Slot4Jmp = Slot4Jmp;

            controls.Slot1Agl = Slot1Agl;
            controls.Slot2Agl = Slot2Agl;
            controls.Slot3Agl = Slot3Agl;
            controls.Slot4Agl = Slot4Agl;

            // The intro counter is reset, so a later visit to the intro starts again from frame 0.
            introFrameCount = 0;

            // The menu music is stopped at once, not faded, before the level loads.
            music.Stop(AudioStopOptions.Immediate);

            // LoadTheNextLevel receives controls.levelEnvironment, so the controls fields must all
            // be filled before this call.
            LoadTheNextLevel(false, "Hub", controls.levelEnvironment, false);

            // The state switches to mainGame only after the level has been loaded.
            currentState = GameState.mainGame;
        }

        /// <summary>
        /// Opens the sign-in guide with a single pane when no gamer is signed in on the given pad.
        /// The second argument, false, does not restrict the guide to online profiles.
        /// </summary>
        private void checkProfile(PlayerIndex controllingPlayer) 
        {
            if (Gamer.SignedInGamers[controllingPlayer] == null)
            {
                Guide.ShowSignIn(1, false);
            }
        }

        /// <summary>
        /// Handles the main menu once per frame. A confirmed choice is acted on in the call after
        /// the press: menuDone is set near the end of this method and read at its start.
        /// </summary>
        private void HandleInputMenu()
        {
            // tourneyMatchNo is cleared on every menu frame, so a tournament always starts from
            // match 0 after the menu is shown.
            tourneyMatchNo = 0;
            KeyboardState currentKeyboardState = Keyboard.GetState();
            GamePadState currentGamePadState = GamePad.GetState(controllingPlayer);

            // menuCount picks the action: 0 opens the tournament menu, 1 the quit confirmation, 2
            // the tutorial, 3 the exhibition menu, 4 the credits, and 5 either the marketplace (in
            // trial mode) or the delete confirmation.
            if (menuDone) 
            {
                if (menuCount == 0) 
                {
                    currentState = GameState.tournamentMenu;
                    paused = false;
                    menuDone = false;
                    menuCount = 0;
                }
                else if (menuCount == 1) 
                {
                    // menuCount is not reset in this branch, so returning from the quit prompt
                    // leaves the cursor on the same entry.
                    currentState = GameState.confirmQuit;
                    paused = false;
                    menuDone = false;
                }
                else if (menuCount == 2) 
                {
                    currentState = GameState.Tutorial;
                    paused = false;
                    menuDone = false;
                    menuCount = 0;
                }
                else if (menuCount == 3) 
                {
                    // In trial mode, exhibition is replaced by a warning box. If the Guide is
                    // already visible, menuDone stays true and the box is attempted again on the
                    // next frame.
                    if (Guide.IsTrialMode)
                    {
                        try
                        {
                            if (!Microsoft.Xna.Framework.GamerServices.Guide.IsVisible)
                            {
                                // The box shows one "Continue" button with index 0 as the default.
                                // confirmWarning ends the asynchronous call when the player
                                // dismisses it.
                                Guide.BeginShowMessageBox(controllingPlayer, "Mode Locked", "You must purchase this game to unlock Exhibition mode with multiplayer and match customization.", new string[] { "Continue" },
                                    0, MessageBoxIcon.Warning,
                                   new AsyncCallback(confirmWarning), null);
                                paused = false;
                                menuDone = false;
                            }
                        }
                        catch { Console.WriteLine("Guide open fool"); }
                    }
                    else 
                    {
                        currentState = GameState.exhibitionMenu;
                        paused = false;
                        menuDone = false;
                        menuCount = 0;
                    }
                    
                }
                else if (menuCount == 4) 
                {
                    currentState = GameState.credits;
                    paused = false;
                    menuDone = false;
                    menuCount = 0;
                }
                else if (menuCount == 5) 
                {
                    // In trial mode, entry 5 offers the purchase. It opens the marketplace only
                    // when CanPlayerBuyGame passes and shows an explanatory box otherwise.
                    if (Guide.IsTrialMode)
                    {
                        if (!Microsoft.Xna.Framework.GamerServices.Guide.IsVisible) 
                        {
                            if (CanPlayerBuyGame(controllingPlayer))
                            {
                                Guide.ShowMarketplace(controllingPlayer);
                                paused = false;
                                menuDone = false;
                                menuCount = 0;
                            }
                            else
                            {
                                Guide.BeginShowMessageBox(controllingPlayer, "Cannot Purchase", "You must be signed into Xbox Live and have the correct privileges to purchase this game.", new string[] { "Continue" },
                                    0, MessageBoxIcon.Warning,
                                   new AsyncCallback(confirmWarning), null);
                                paused = false;
                                menuDone = false;
                            }
                        }
                    }
                    else if(!Microsoft.Xna.Framework.GamerServices.Guide.IsVisible)
                    {
                        // In the full version, entry 5 goes to GameState.confirm, whose input is
                        // handled by HandleInputDeleteConfirm. This happens only while the Guide
                        // is hidden; otherwise menuDone stays set and is retried next frame.
                        currentState = GameState.confirm;
                        paused = false;
                        menuDone = false;
                    }
                }

            }


            // When notJustBack is false, this call ignores all presses and only sets it to true.
            // The previous states are still stored below, so the next call measures presses
            // against this frame.
            if (notJustBack)
            {
                // A press counts only on its first frame, when the key or button is down now and
                // was up last frame. Holding the key does not repeat the selection.
                if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) ||
                    (currentGamePadState.IsButtonDown(Buttons.A) && prevgamePadState1.IsButtonUp(Buttons.A)))
                {
                    PlayMenuSelect();
                    menuDone = true;
                }

                // The stick must go past 0.2 on either axis before it moves the cursor, which acts
                // as a dead zone around the centre.
                if (currentGamePadState.ThumbSticks.Left.Y > .2f || 
                    currentGamePadState.ThumbSticks.Left.Y < -.2f ||
                    currentGamePadState.ThumbSticks.Left.X > .2f ||
                    currentGamePadState.ThumbSticks.Left.X < -.2f)
                {
                    // Y is negated, so pushing the stick up gives a negative angle. Straight up
                    // gives about -1.57 (entry 0), right gives 0 (entry 1), down gives about 1.57
                    // (entry 4) and left gives about 3.14 (entry 5).
                    double angle = Math.Atan2(-currentGamePadState.ThumbSticks.Left.Y, currentGamePadState.ThumbSticks.Left.X);
                    
                    // The six ranges together cover every angle Atan2 can return, from -π to π, so
                    // exactly one entry is chosen whenever the stick is past the dead zone.
                    if (angle >= -2.7f && angle < -.5)
                    {
                        menuCount = 0;
                    }
                    if (angle >= -.5 && angle < 0 || angle >= 0 && angle < .1f)
                    {
                        menuCount = 1;
                    }
                    if (angle >= .1f && angle < .7f)
                    {
                        menuCount = 2;
                    }
                    if (angle >= .7f && angle < 1.3f)
                    {
                        menuCount = 3;
                    }
                    if (angle >= 1.3f && angle < 2.5)
                    {
                        menuCount = 4;
                    }
                    // The ±6.9 bounds lie outside Atan2's range, so this test really means any
                    // angle below -2.7 or at or above 2.5.
                    if ((angle >= -6.9f && angle < -2.7f) || (angle >= 2.5 && angle < 6.9f))
                    {
                        menuCount = 5;
                    }
                }

                // D-pad down moves the cursor by one, wrapping from 5 back to 0; D-pad up below
                // wraps from 0 to 5.
                if (currentGamePadState.IsButtonDown(Buttons.DPadDown) && !prevgamePadState1.IsButtonDown(Buttons.DPadDown))
                {
                    if (menuCount < 5)
                    {
                        menuCount++;
                    }
                    else 
                    {
                        menuCount = 0;
                    }
                }

                if (currentGamePadState.IsButtonDown(Buttons.DPadUp) && !prevgamePadState1.IsButtonDown(Buttons.DPadUp)) 
                {
                    if (menuCount > 0)
                    {
                        menuCount--;
                    }
                    else 
                    {
                        menuCount = 5;
                    }
                }

                // Any change of entry, whether from the stick or the D-pad, sets shiftAmount to 10
                // and plays the shift sound once. A stick held in one sector keeps menuCount equal
                // to prevMenuCount, so it stays silent.
                if (prevMenuCount != menuCount)
                {
                    shiftAmount = 10;

                    PlayShiftSound();
                }

                prevMenuCount = menuCount;
            }
            else 
            {
                notJustBack = true;
            }

            // Both previous states are stored on every call, including the call that skipped
            // input, so edge detection stays correct.
            previousKeyboardState = currentKeyboardState;
            prevgamePadState1 = currentGamePadState;

        }

        /// <summary>
        /// Each new Enter or A press advances one tutorial page. The press made on the last page
        /// returns to the main menu and resets the page to One for the next visit.
        /// </summary>
        private void HandleInputTutorial()
        {
            KeyboardState currentKeyboardState = Keyboard.GetState();
            GamePadState currentGamePadState = GamePad.GetState(controllingPlayer); 
            
            if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) ||
                    (currentGamePadState.IsButtonDown(Buttons.A) && prevgamePadState1.IsButtonUp(Buttons.A)))
            {
                PlayMenuSelect();

                // tutPage++ steps to the next TutorialPage value, so pages are visited in the
                // enum's order up to Three.
                if (tutPage != TutorialPage.Three)
                {
                    tutPage++;
                }
                else 
                {
                    currentState = GameState.mainMenu;
                    tutPage = TutorialPage.One;
                }
            }

            previousKeyboardState = currentKeyboardState;
            prevgamePadState1 = currentGamePadState;


        }

        /// <summary>
        /// A two-option prompt reached from menu entry 5. QuitCount 0 means confirm and 1 means
        /// back. Up and down both just flip between the two options.
        /// </summary>
        private void HandleInputDeleteConfirm()
        {
            KeyboardState currentKeyboardState = Keyboard.GetState();
            GamePadState currentGamePadState = GamePad.GetState(controllingPlayer);

            // Keyboard arrows, the D-pad and the left stick's digital up/down all count. The
            // else-if chain lets only one of up, down or confirm act on a frame.
            if ((currentKeyboardState.IsKeyDown(Keys.Up) && previousKeyboardState.IsKeyUp(Keys.Up)) ||
                ((currentGamePadState.IsButtonDown(Buttons.DPadUp) && prevgamePadState1.IsButtonUp(Buttons.DPadUp)) ||
                (currentGamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickUp))))
            {
                PlayShiftSound();
                if (QuitCount == 0)
                {
                    QuitCount = 1;
                }
                else
                {
                    QuitCount = 0;
                }
            }
            else if ((currentKeyboardState.IsKeyDown(Keys.Down) && previousKeyboardState.IsKeyUp(Keys.Down))
                || ((currentGamePadState.IsButtonDown(Buttons.DPadDown) && prevgamePadState1.IsButtonUp(Buttons.DPadDown)) ||
                (currentGamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickDown))))
            {
                PlayShiftSound();
                if (QuitCount == 0)
                {
                    QuitCount = 1;
                }
                else
                {
                    QuitCount = 0;
                }
            }
            else if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) || (currentGamePadState.IsButtonDown(Buttons.A) && prevgamePadState1.IsButtonUp(Buttons.A)))
            {
                // Confirming replaces save with a new Save object and writes it through SaveData,
                // so the stored progress becomes whatever a fresh Save holds.
                if (QuitCount == 0)
                {
                    save = new Save();

                    SaveData(controllingPlayer);

                    currentState = GameState.mainMenu;
                    // QuitCount is left at 1, so the next confirmation prompt opens on the back
                    // option.
                    QuitCount = 1;
                }
                else
                {

                    currentState = GameState.mainMenu;
                }
            }


            //Update
            previousKeyboardState = currentKeyboardState;
            prevgamePadState1 = currentGamePadState;

        }

        /// <summary>
        /// Same two-option layout as the delete prompt and the same QuitCount field. Confirming
        /// with 0 ends the game; confirming with 1 returns to the main menu.
        /// </summary>
        private void HandleInputQuitConfirm()
        {
            KeyboardState currentKeyboardState = Keyboard.GetState();
            GamePadState currentGamePadState = GamePad.GetState(controllingPlayer);

            if ((currentKeyboardState.IsKeyDown(Keys.Up) && previousKeyboardState.IsKeyUp(Keys.Up)) ||
                ((currentGamePadState.IsButtonDown(Buttons.DPadUp) && prevgamePadState1.IsButtonUp(Buttons.DPadUp)) ||
                (currentGamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickUp))))
            {
                PlayShiftSound();
                if (QuitCount == 0)
                {
                    QuitCount = 1;
                }
                else
                {
                    QuitCount = 0;
                }
            }
            else if ((currentKeyboardState.IsKeyDown(Keys.Down) && previousKeyboardState.IsKeyUp(Keys.Down))
                || ((currentGamePadState.IsButtonDown(Buttons.DPadDown) && prevgamePadState1.IsButtonUp(Buttons.DPadDown)) ||
                (currentGamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && prevgamePadState1.IsButtonUp(Buttons.LeftThumbstickDown))))
            {
                PlayShiftSound();
                if (QuitCount == 0)
                {
                    QuitCount = 1;
                }
                else
                {
                    QuitCount = 0;
                }
            }
            else if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) ||  (currentGamePadState.IsButtonDown(Buttons.A) && prevgamePadState1.IsButtonUp(Buttons.A)))
            {
                if (QuitCount == 0)
                {
                    // base.Exit is the Game exit request, so the game shuts down without returning
                    // to any menu.
                    base.Exit();
                }
                else
                {

                    // QuitCount keeps its value here, and that value becomes the starting
                    // highlight the next time either prompt opens.
                    currentState = GameState.mainMenu;
                }
            }

            
            //Update
            previousKeyboardState = currentKeyboardState;
            prevgamePadState1 = currentGamePadState;
        
        }


        /// <summary>
        /// Lets Start or A skip the credits. The reset matches what drawCredits does when the
        /// scroll ends on its own. The keyboard is read only to keep previousKeyboardState current.
        /// </summary>
        private void HandleInputCredits()
        {
            //Allow the player to INSTANTLY quit the credits
            KeyboardState currentKeyboardState = Keyboard.GetState();
            GamePadState currentGamePadState = GamePad.GetState(controllingPlayer);

            if ((currentGamePadState.IsButtonDown(Buttons.Start) && prevgamePadState1.IsButtonUp(Buttons.Start)) ||
                (currentGamePadState.IsButtonDown(Buttons.A) && prevgamePadState1.IsButtonUp(Buttons.A))) 
            {
                currentState = GameState.mainMenu;

                menuCount = 0;
                introFrameCount = 0;

                origin = new Vector2(0, 500);

            }

            //Update
            previousKeyboardState = currentKeyboardState;
            prevgamePadState1 = currentGamePadState;
        }

        /// <summary>
        /// Callback for the menu's warning boxes. It completes the asynchronous message box and
        /// ignores which button was chosen.
        /// </summary>
        private void confirmWarning(IAsyncResult result)
        {
            Guide.EndShowMessageBox(result);
        }

        /// <summary>
        /// Used by menu entry 5 in trial mode to choose between opening the marketplace and showing
        /// the "Cannot Purchase" box. It checks in order: signed in, then connected to Live, then
        /// the purchase privilege.
        /// </summary>
        public static bool CanPlayerBuyGame(PlayerIndex player)
        {
            // Find the gamer. You should always use the null check for this because they could sign out before you use them.
            SignedInGamer gamer = Gamer.SignedInGamers[player];
            if (gamer == null)
            {
                // not signed in, so they can't buy anything
                return false;
            }

            // Check if they are connected to Live. Using the AllowPurchaseContent two lines below would also check that,
            // but let's be explicit here.
            if (!gamer.IsSignedInToLive)
            {
                return false;
            }

            // Check if they are allowed to purchase content. If they are under their parental controls (Family Settings)
            // then they may be restricted from purchasing content.
            return gamer.Privileges.AllowPurchaseContent;
        }

        /// <summary>
        /// Waits for Enter or Start on any of the four pads. The first pad found pressing becomes
        /// controllingPlayer, once a storage device exists and that pad's gamer is signed in.
        /// </summary>
        private void HandleInputStartScreen()
        {
            KeyboardState currentKeyboardState = Keyboard.GetState();
            GamePadState currentGamePadState = GamePad.GetState(PlayerIndex.One);

            // Enter is tested on every pass of the loop, so a keyboard press is handled on the
            // first pass and treated as PlayerIndex.One.
            for (PlayerIndex index = PlayerIndex.One; index <= PlayerIndex.Four; index++)
            {
                currentGamePadState = GamePad.GetState(index);
                if ((currentKeyboardState.IsKeyDown(Keys.Enter) && previousKeyboardState.IsKeyUp(Keys.Enter)) ||
                    (currentGamePadState.IsButtonDown(Buttons.Start) && prevgamePadState1.IsButtonUp(Buttons.Start)))
                {
                    // The storage selector is opened only while no device is held. Its result
                    // arrives through the GetDeviceThenLoad callback, so device is usually still
                    // null just after this call and the tests below do nothing this time.
                    if (device == null)
                    {
                        loadSave(index);
                    }

                    // Both a device and a signed-in gamer on this pad are needed to reach the main
                    // menu. With a device but no gamer, the sign-in guide is shown instead,
                    // provided it is not already open.
                    if (device != null && Gamer.SignedInGamers[index] != null)
                    {
                        currentState = GameState.mainMenu;
                        controllingPlayer = index;
                    }
                    else if (device != null && !Guide.IsVisible)
                    {
                        Guide.ShowSignIn(1, false);
                    }
                    // Returns after the first pad that pressed, so one press is never handled for
                    // two pads.
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the storage device selector for the given pad. GetDeviceThenLoad then loads the
        /// save once a device is chosen.
        /// </summary>
        private void loadSave(PlayerIndex index) 
        {
                try
                {
                    // The selector is opened only while the Guide is hidden. Any exception from
                    // the Guide is caught and only logged, and the caller simply tries again on a
                    // later press.
                    if (!Guide.IsVisible)
                    {
                        stateobj = "GetDevice for Player One";
                        // stateobj is passed as the async state object; GetDeviceThenLoad does not
                        // read it.
                        Guide.BeginShowStorageDeviceSelector(index, new AsyncCallback(GetDeviceThenLoad), stateobj);
                    }
                }
                catch 
                {
                    Console.WriteLine("Guide already open");
                }
            
        }

        private void SaveData(PlayerIndex index) 
        {

            try
            {
                // If there is no device, or it has been disconnected, the selector is shown and
                // GetDeviceThenSave saves once a device is picked. Otherwise the save happens at
                // once.
                if (device == null || !device.IsConnected)
                {
                    if (!Guide.IsVisible)
                    {
                        // device is cleared before the selector so that GetDeviceThenSave takes the
                        // newly chosen device.
                        device = null;
                        stateobj = "GetDevice for Player One";
                       
                        Guide.BeginShowStorageDeviceSelector(index, new AsyncCallback(GetDeviceThenSave), stateobj);
                    }
                }
                else 
                {
                    // With a connected device already held, the save is written at once on this
                    // call without showing any Guide screen.
                    DoSaveGame(device);
                }
            }
            catch 
            {
                // Exceptions from the selector call or from DoSaveGame end here and are only
                // logged to the console.
                Console.WriteLine("Guide already open");
            }
        }
        
        /// <summary>
        /// The device is replaced only when it is missing or disconnected. A connected device
        /// already held is kept and the selector result is dropped. GetDeviceThenLoad loads and
        /// GetDeviceThenSave saves.
        /// </summary>
        private void GetDeviceThenLoad(IAsyncResult result)
        {
            // EndShowStorageDeviceSelector is called only in these two branches. When a connected
            // device is already held, the selector's result is never collected.
            if (device == null)
            {
                device = Guide.EndShowStorageDeviceSelector(result);
            }
            else if (!device.IsConnected)
            {
                device = Guide.EndShowStorageDeviceSelector(result);
            }

            // The selector can return null if the player cancels, so the load runs only when a
            // connected device is actually held.
            if (device != null && device.IsConnected)
            {
                DoLoadGame(device);
            }
        }

        /// <summary>
        /// Mirrors GetDeviceThenLoad but writes the save instead of reading it. It is reached from
        /// SaveData when no connected device was held.
        /// </summary>
        private void GetDeviceThenSave(IAsyncResult result)
        {
            if (device == null)
            {
                device = Guide.EndShowStorageDeviceSelector(result);
            }
            else if (!device.IsConnected)
            {
                device = Guide.EndShowStorageDeviceSelector(result);
            }

            if (device != null && device.IsConnected)
            {
                DoSaveGame(device);
            }
        }

        /// <summary>
        /// Copies the stored progress field by field into the existing save object. If the file is
        /// missing, save is left unchanged. Any exception is swallowed; the stream and container
        /// are closed either way.
        /// </summary>
        private void DoLoadGame(StorageDevice device)
        {
            try
            {
                // This Save instance is only a placeholder; it is replaced by the deserialized
                // object before any of its fields are read.
                Save loaded = new Save();

                using StorageContainer Container = device.OpenContainer("Melon Madness - Save Game");
                // The file sits inside the "Melon Madness - Save Game" container. Both using
                // declarations dispose at the end of the try block.
                string File = System.IO.Path.Combine(Container.Path, "MelonMadness.sav");

                if (System.IO.File.Exists(File))
                {

                    using Stream stream = System.IO.File.Open(File, FileMode.Open, FileAccess.Read);
                    var serializer = new System.Xml.Serialization.XmlSerializer(typeof(Save));
                    // XmlSerializer rebuilds a whole Save object, and then only the listed fields
                    // are copied into the live save. Other fields of save keep their current
                    // values.
                    loaded = (Save)serializer.Deserialize(stream);


                    //forcefield
                    save.forceFinalScoreA = loaded.forceFinalScoreA;
                    save.forceFinalScoreB = loaded.forceFinalScoreB;
                    save.forceLock = loaded.forceLock;
                    save.forceLosses = loaded.forceLosses;
                    save.forceSemifinalScoreA = loaded.forceSemifinalScoreA;
                    save.forceSemifinalScoreB = loaded.forceSemifinalScoreB;
                    save.forceWins = loaded.forceWins;

                    //hydroblast
                    save.hydroFinalScoreA = loaded.hydroFinalScoreA;
                    save.hydroFinalScoreB = loaded.hydroFinalScoreB;
                    save.hydroLock = loaded.hydroLock;
                    save.hydroLosses = loaded.hydroLosses;
                    save.hydroSemifinalScoreA = loaded.hydroSemifinalScoreA;
                    save.hydroSemifinalScoreB = loaded.hydroSemifinalScoreB;
                    save.hydroWins = loaded.hydroWins;

                    //natureslash
                    save.natureFinalScoreA = loaded.natureFinalScoreA;
                    save.natureFinalScoreB = loaded.natureFinalScoreB;
                    save.natureLosses = loaded.natureLosses;
                    save.natureSemifinalScoreA = loaded.natureSemifinalScoreA;
                    save.natureSemifinalScoreB = loaded.natureSemifinalScoreB;
                    save.natureWins = loaded.natureWins;

                    //thunderpain
                    save.painFinalScoreA = loaded.painFinalScoreA;
                    save.painFinalScoreB = loaded.painFinalScoreB;
                    save.painLock = loaded.painLock;
                    save.painLosses = loaded.painLosses;
                    save.painSemifinalScoreA = loaded.painSemifinalScoreA;
                    save.painSemifinalScoreB = loaded.painSemifinalScoreB;
                    save.painWins = loaded.painWins;

                    //titanice
                    save.titanFinalScoreA = loaded.titanFinalScoreA;
                    save.titanFinalScoreB = loaded.titanFinalScoreB;
                    save.titanLock = loaded.titanLock;
                    save.titanLosses = loaded.titanLosses;
                    save.titanSemifinalScoreA = loaded.titanSemifinalScoreA;
                    save.titanSemifinalScoreB = loaded.titanSemifinalScoreB;
                    save.titanWins = loaded.titanWins;
                }
            }
            catch
            {
            }


        }

        /// <summary>
        /// Steps one player selector up or down by one. num picks the selector: 3 is
        /// Team1KeeperOption, 4 is Team1StrikerOption, 6 is Team2KeeperOption and 7 is
        /// Team2StrikerOption. Any other num changes nothing.
        /// </summary>
        private void incrementNumber(bool up, int num) 
        {
            if(num == 3)
            {
                if (up)
                {
                    Team1KeeperOption++;
                }
                else
                {
                    Team1KeeperOption--;
                }
            }
            else if(num == 4)
            {
                if (up)
                {
                    Team1StrikerOption++;
                }
                else
                {
                    Team1StrikerOption--;
                }
            }
            else if (num == 6)
            {
                if (up)
                {
                    Team2KeeperOption++;
                }
                else
                {
                    Team2KeeperOption--;
                }
            }
            else if (num == 7)
            {
                if (up)
                {
                    Team2StrikerOption++;
                }
                else
                {
                    Team2StrikerOption--;
                }
            }
        }

        /// <summary>
        /// Moves the selector chosen by num in the direction given by up while it shares a pad
        /// value (1 to 4) with another slot. CPU values 5 to 7 may repeat across slots.
        /// </summary>
        private void checkPlayers(int num, bool up) 
        {
            bool check = false;

            // Trace with num 3, up, keeper 2, striker 2, Team2 keeper 3, Team2 striker 1: the
            // first test steps 2 to 3, the second steps 3 to 4, and the third finds no clash, so
            // the loop ends at 4.
            while (!check) 
            {
                if (num == 3)
                {
                    if (Team1KeeperOption == Team1StrikerOption)
                    {
                        if (Team1KeeperOption == 1 || Team1KeeperOption == 2 || Team1KeeperOption == 3 || Team1KeeperOption == 4)
                        {
                            incrementNumber(up, num);
                        }
                    }
                    if (Team1KeeperOption == Team2KeeperOption)
                    {
                        if (Team1KeeperOption == 1 || Team1KeeperOption == 2 || Team1KeeperOption == 3 || Team1KeeperOption == 4)
                        {
                            incrementNumber(up, num);
                        }
                    }
                    if (Team1KeeperOption == Team2StrikerOption)
                    {
                        if (Team1KeeperOption == 1 || Team1KeeperOption == 2 || Team1KeeperOption == 3 || Team1KeeperOption == 4)
                        {
                            incrementNumber(up, num);
                            // Only a step taken in the third comparison starts the loop again. A
                            // step from the first two comparisons is checked only by the
                            // comparisons that follow it.
                            continue;
                        }
                    }
                    // Reaching this line means the current value passed the last comparison, so
                    // the loop ends.
                    check = true;
                }
                else if (num == 4)
                {
                    if (Team1StrikerOption == Team1KeeperOption)
                    {
                        if (Team1StrikerOption == 1 || Team1StrikerOption == 2 || Team1StrikerOption == 3 || Team1StrikerOption == 4)
                        {
                            incrementNumber(up, num);
                        }
                    }
                    if (Team1StrikerOption == Team2KeeperOption)
                    {
                        if (Team1StrikerOption == 1 || Team1StrikerOption == 2 || Team1StrikerOption == 3 || Team1StrikerOption == 4)
                        {
                            incrementNumber(up, num);
                        }
                    }
                    if (Team1StrikerOption == Team2StrikerOption)
                    {
                        if (Team1StrikerOption == 1 || Team1StrikerOption == 2 || Team1StrikerOption == 3 || Team1StrikerOption == 4)
                        {
                            incrementNumber(up, num);
                            continue;
                        }
                    }
                    check = true;
                }
                else if (num == 6)
                {
                    if (Team2KeeperOption == Team1KeeperOption)
                    {
                        if (Team2KeeperOption == 1 || Team2KeeperOption == 2 || Team2KeeperOption == 3 || Team2KeeperOption == 4)
                        {
                            incrementNumber(up, num);
                        }
                    }
                    if (Team2KeeperOption == Team1StrikerOption)
                    {
                        if (Team2KeeperOption == 1 || Team2KeeperOption == 2 || Team2KeeperOption == 3 || Team2KeeperOption == 4)
                        {
                            incrementNumber(up, num);
                        }
                    }
                    if (Team2KeeperOption == Team2StrikerOption)
                    {
                        if (Team2KeeperOption == 1 || Team2KeeperOption == 2 || Team2KeeperOption == 3 || Team2KeeperOption == 4)
                        {
                            incrementNumber(up, num);
                            continue;
                        }
                    }
                    check = true;
                }
                else if (num == 7)
                {
                    if (Team2StrikerOption == Team1KeeperOption)
                    {
                        if (Team2StrikerOption == 1 || Team2StrikerOption == 2 || Team2StrikerOption == 3 || Team2StrikerOption == 4)
                        {
                            incrementNumber(up, num);
                        }
                    }
                    if (Team2StrikerOption == Team1StrikerOption)
                    {
                        if (Team2StrikerOption == 1 || Team2StrikerOption == 2 || Team2StrikerOption == 3 || Team2StrikerOption == 4)
                        {
                            incrementNumber(up, num);
                        }
                    }
                    if (Team2StrikerOption == Team2KeeperOption)
                    {
                        if (Team2StrikerOption == 1 || Team2StrikerOption == 2 || Team2StrikerOption == 3 || Team2StrikerOption == 4)
                        {
                            incrementNumber(up, num);
                            continue;
                        }
                    }
                    check = true;
                }
            }
        }


    }
}
