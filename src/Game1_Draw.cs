/*
 * Renders one frame for whichever screen currentState names, handing most screens to a draw helper
 * and layering two yes/no dialogs over the main menu. Each helper opens and closes its own
 * spriteBatch pass, so a caller must finish a helper before it starts its own Begin. Several
 * animations are stepped here rather than in Update: the dialog's pulsing answer, the main menu's
 * flickering overlay and shake, and the start screen's fade. Each changes its fields once per call
 * of its helper, so its speed follows the draw rate.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ObmeLia
{
    public partial class Game1 : Game
    {
        protected override void Draw(GameTime gameTime)
        {

            // Clearing to black first means any state with no case below, such as gameOver, shows
            // a black frame.
            GraphicsDevice.Clear(Color.Black);


            switch (currentState)
            {
                case GameState.confirm:

                    // drawMenu runs its own Begin/End pass, so it has to finish before this Begin;
                    // calling Begin twice on one SpriteBatch without End throws.
                    drawMenu(gameTime);

                    spriteBatch.Begin();

                    // The dialog panel and prompt sit at fixed pixel positions on top of the menu
                    // frame drawn above.
                    spriteBatch.Draw(pauseImage, new Vector2(398, 216), Color.White);
                    spriteBatch.DrawString(Arial, "Delete save data?", new Vector2(448, 246), Color.Black);

                    // Ping-pongs menuEntryScale between 0 and 0.5 in steps of 0.01, about 50
                    // frames each way; down holds the direction and flips on the frame the bound
                    // is reached, when the scale itself does not change.
                    if (down == true)
                    {
                        if (menuEntryScale > 0)
                        {
                            menuEntryScale -= 0.01f;
                        }

                        else
                        {
                            down = false;
                        }
                    }

                    else
                    {
                        if (menuEntryScale < 0.5)
                        {
                            menuEntryScale += 0.01f;
                        }

                        else
                        {
                            down = true;
                        }
                    }

                    // QuitCount picks the highlighted answer: 0 enlarges Yes and 1 enlarges No, by
                    // 1.0 plus the pulse, so up to 1.5 times; with origin (0,0) the text grows
                    // right and down from its top-left corner.
                    float counterface;

                    if (QuitCount == 0)
                    {
                        counterface = (1.0f + menuEntryScale);
                    }

                    else
                    {
                        counterface = 1.0f;
                    }

                    spriteBatch.DrawString(Arial, "Yes", new Vector2(488, 326), Color.Black, 0, new Vector2(0, 0), counterface, SpriteEffects.None, 0);

                    if (QuitCount == 1)
                    {
                        counterface = (1.0f + menuEntryScale);
                    }

                    else
                    {
                        counterface = 1.0f;
                    }

                    spriteBatch.DrawString(Arial, "No", new Vector2(488, 396), Color.Black, 0, new Vector2(0, 0), counterface, SpriteEffects.None, 0);
                    spriteBatch.End();
                    break;

                // Same dialog as the confirm case with another prompt; both cases share
                // menuEntryScale and down, so switching between them keeps the pulse where it was.
                case GameState.confirmQuit:

                    drawMenu(gameTime);

                    spriteBatch.Begin();

                    spriteBatch.Draw(pauseImage, new Vector2(398, 216), Color.White);
                    spriteBatch.DrawString(Arial, "Quit Game?", new Vector2(448, 246), Color.Black);

                    if (down == true)
                    {
                        if (menuEntryScale > 0)
                        {
                            menuEntryScale -= 0.01f;
                        }

                        else
                        {
                            down = false;
                        }
                    }

                    else
                    {
                        if (menuEntryScale < 0.5)
                        {
                            menuEntryScale += 0.01f;
                        }

                        else
                        {
                            down = true;
                        }
                    }

                    float counter;

                    if (QuitCount == 0)
                    {
                        counter = (1.0f + menuEntryScale);
                    }

                    else
                    {
                        counter = 1.0f;
                    }

                    spriteBatch.DrawString(Arial, "Yes", new Vector2(488, 326), Color.Black, 0, new Vector2(0, 0), counter, SpriteEffects.None, 0);

                    if (QuitCount == 1)
                    {
                        counter = (1.0f + menuEntryScale);
                    }

                    else
                    {
                        counter = 1.0f;
                    }

                    spriteBatch.DrawString(Arial, "No", new Vector2(488, 396), Color.Black, 0, new Vector2(0, 0), counter, SpriteEffects.None, 0);
                    spriteBatch.End();
                    break;

                case GameState.credits:
                    drawCredits(gameTime);
                    break;

                case GameState.teamSelect:
                    drawTeamSelect(gameTime);
                    break;

                case GameState.exhibitionMenu:
                    drawExhibition(gameTime);
                    break;

                case GameState.intro:
                    drawIntro(gameTime);
                    break;

                case GameState.startScreen:
                    drawStartScreen(gameTime);
                    break;

                case GameState.mainMenu:
                    drawMenu(gameTime);
                    break;

                case GameState.Tutorial:
                    drawTutorial(gameTime);
                    break;

                case GameState.mainGame:
                    // The level draws first and drawScore after it, so the score lies on top; the
                    // paused flag goes to the level's Draw rather than being handled here.
                    this.level.Draw(gameTime, this.spriteBatch, this.paused);
                    drawScore(gameTime);
                    break;

                case GameState.tournamentMenu:
                    drawTournamentSelect();
                    break;
            }

            // base.Draw draws any registered drawable game components after the screen above.
            base.Draw(gameTime);
        }

        
        

        private void drawMenu(GameTime gameTime)
        {
            Random rand = new Random();
            // Next(230) yields 0 to 229; the bands below turn that roll into a flicker event for
            // the mainMenu2 overlay.
            int newRand = rand.Next(230);

            // Only a roll of 229 drops the overlay to 51, and 221 to 228 drop it to 100, giving
            // rare sudden dips.
            if (newRand > 228)
            {
                FrontMenuOpacity = 51;
            }

            else if (newRand > 220)
            {
                FrontMenuOpacity = 100;
            }

            // Rolls above 70 brighten by 4 while under 230; a roll of 68 to 70, or any roll above
            // 70 once opacity is 230 or more, snaps it to 255. Rolls of 0 to 67 restore 255 only
            // if it has sunk below 25; otherwise 51 to 67 dim it by 1.
            if (newRand > 70 && FrontMenuOpacity < 230)
            {
                FrontMenuOpacity += 4;
            }

            else if (newRand > 67)
            {
                FrontMenuOpacity = 255;
            }

            else
            {
                if (FrontMenuOpacity < 25)
                {
                    FrontMenuOpacity = 255;
                }

                else if (newRand > 50)
                {
                    FrontMenuOpacity--;
                }
            }

            // This steady -2 pulls against those gains. Example: at 255 with a roll of 100 the
            // snap keeps 255, this leaves 253, and a second roll of 4 adds nothing because 253 is
            // not under 250.
            FrontMenuOpacity -= 2;

            // Second roll 0 to 5: 3 to 5 add 3 while under 250, 0 to 2 subtract 3 while above 5, a
            // small jitter on top.
            newRand = rand.Next(6);

            if (newRand > 2 && FrontMenuOpacity < 250)
            {
                FrontMenuOpacity += 3;
            }

            else if (newRand < 3 && FrontMenuOpacity > 5)
            {
                FrontMenuOpacity -= 3;
            }

            spriteBatch.Begin();

            spriteBatch.Draw(mainMenu, new Vector2(0, 0), Color.White);
            // The overlay's alpha is FrontMenuOpacity / 255, so 51 tints at 20% and 255 at full
            // strength.
            spriteBatch.Draw(mainMenu2, new Vector2(0, 0), Color.White * (FrontMenuOpacity / 255f));
            // Trial mode picks mainMenu3, a full version mainMenu4, and mainMenu is then drawn
            // again with alpha 150 over all layers.
            if (Guide.IsTrialMode == true)
            {
                spriteBatch.Draw(mainMenu3, new Vector2(0, 0), Color.White);
            }

            else
            {
                spriteBatch.Draw(mainMenu4, new Vector2(0, 0), Color.White);
            }
            spriteBatch.Draw(mainMenu, new Vector2(0, 0), new Color(255, 255, 255, 150));

            // Each frame offsets X and Y by Next(shiftAmount) - shiftAmount / 2, e.g. 10 gives -5
            // to 4, then shiftAmount drops by one. At 1 the offset is Next(1) - 0 = 0, so
            // menuShake ends at (0,0) and keeps that once shiftAmount is 0.
            if (shiftAmount > 0)
            {
                menuShake = new Vector2(0, 0);
                Random rando = new Random();
                newRand = rando.Next(shiftAmount);
                newRand = newRand - (shiftAmount / 2);
                menuShake.X = menuShake.X + newRand;
                newRand = rando.Next(shiftAmount);
                newRand = newRand - (shiftAmount / 2);
                menuShake.Y = menuShake.Y + newRand;
                shiftAmount--;
            }

            // menuCount picks the single highlighted item at its fixed position; values outside 0
            // to 5 draw no highlight, and 5 uses MenuItem6 in trial mode and MenuItem6B otherwise.
            if (menuCount == 0)
            {
                spriteBatch.Draw(MenuItem1, new Vector2(461, 198) + menuShake, Color.White);
            }

            else if (menuCount == 1)
            {
                spriteBatch.Draw(MenuItem2, new Vector2(808, 274) + menuShake, Color.White);
            }

            else if (menuCount == 2)
            {
                spriteBatch.Draw(MenuItem3, new Vector2(808, 404) + menuShake, Color.White);
            }

            else if (menuCount == 3)
            {
                spriteBatch.Draw(MenuItem4, new Vector2(827, 550) + menuShake, Color.White);
            }

            else if (menuCount == 4)
            {
                spriteBatch.Draw(MenuItem5, new Vector2(526, 406) + menuShake, Color.White);
            }

            else if (menuCount == 5 && Guide.IsTrialMode == true)
            {
                spriteBatch.Draw(MenuItem6, new Vector2(169, 401) + menuShake, Color.White);
            }

            else if (menuCount == 5)
            {
                spriteBatch.Draw(MenuItem6B, new Vector2(169, 401) + menuShake, Color.White);
            }

            spriteBatch.End();
        }

        private void drawStartScreen(GameTime gameTime)
        {
            spriteBatch.Begin();

            // fadeOut gives the direction: startScreenFade falls until it is 20 or less, then
            // rises until it is 225 or more, flipping on the next frame with no change on that
            // frame.
            if (fadeOut)
            {
                if (startScreenFade > 20)
                {
                    // The step is 1 + |fade - 107| / 25 in integer division, fastest near the
                    // ends: 200 moves by 4, 107 by 1, 224 by 5 to 229, and 21 by 4 to 17. Values
                    // inside 17 to 229 stay there, so the byte casts never wrap.
                    if (startScreenFade > 107)
                    {
                        startScreenFade = (byte)(startScreenFade - (1 + (startScreenFade - 107) / 25));
                    }

                    else
                    {
                        startScreenFade = (byte)(startScreenFade - (1 + (107 - startScreenFade) / 25));
                    }
                }

                else
                {
                    fadeOut = false;
                }
            }

            else
            {
                if (startScreenFade < 225)
                {
                    if (startScreenFade > 107)
                    {
                        startScreenFade = (byte)(startScreenFade + (1 + (startScreenFade - 107) / 25));
                    }

                    else
                    {
                        startScreenFade = (byte)(startScreenFade + (1 + (107 - startScreenFade) / 25));
                    }
                }

                else
                {
                    fadeOut = true;
                }
            }

            spriteBatch.Draw(startScreen, new Vector2(0, 0), Color.White);
            // startScreen2 fades over startScreen with alpha fade / 255, so 229 shows it at about
            // 90%.
            spriteBatch.Draw(startScreen2, new Vector2(0, 0), Color.White * (startScreenFade / 255f));

            spriteBatch.End();
        }

        private void drawTutorial(GameTime gameTime)
        {
            spriteBatch.Begin();

            // Each page draws a full-screen image, then button icons stretched into fixed
            // rectangles, the R icon only 25 wide; page Three places the A icon twice. Any other
            // tutPage value leaves an empty pass, so only the black clear shows.
            if (tutPage == TutorialPage.One)
            {
                spriteBatch.Draw(tutorial1, new Vector2(0, 0), Color.White);
                spriteBatch.Draw(buttonImageA, new Rectangle(440, 518, 50, 50), Color.White);
            }

            else if (tutPage == TutorialPage.Two)
            {
                spriteBatch.Draw(tutorial2, new Vector2(0, 0), Color.White);
                spriteBatch.Draw(buttonImageA, new Rectangle(900, 575, 50, 50), Color.White);
            }

            else if (tutPage == TutorialPage.Three)
            {
                spriteBatch.Draw(tutorial3, new Vector2(0, 0), Color.White);
                spriteBatch.Draw(buttonImageA, new Rectangle(900, 575, 50, 50), Color.White);
                spriteBatch.Draw(buttonImageB, new Rectangle(800, 425, 50, 50), Color.White);
                spriteBatch.Draw(buttonImageR, new Rectangle(780, 150, 25, 50), Color.White);
                spriteBatch.Draw(buttonImageA, new Rectangle(300, 510, 50, 50), Color.White);
            }

            spriteBatch.End();
        }
    }
}
