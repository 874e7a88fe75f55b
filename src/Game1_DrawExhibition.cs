/*
 * Builds and draws the exhibition setup menu once per call. It first turns the numeric option
 * fields into display values: the teams, the four role slots, match length, target score and
 * environment. These go into the *Answer fields and EnvironmentThumb. It then draws ten rows from
 * those values inside a single SpriteBatch Begin/End pair. Every row's vertical position subtracts
 * 85 pixels per step of ExhibitionMenuPos.Y, so the whole list slides up as the highlight moves
 * down, and only the highlighted row is tinted LightGray. The mapping must run before the drawing
 * in the same call, because the rows draw the values just assigned.
 */
using System;
using System.Xml.XPath;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ObmeLia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draws the exhibition setup screen for one frame. It maps each option setting to the
        /// text or thumbnail shown, then draws ten rows whose vertical offset depends on which row
        /// is highlighted.
        /// </summary>
        private void drawExhibition(GameTime gameTime)
        {
            // Every draw call below must sit between this Begin and the End at the bottom; XNA
            // throws if Begin is called again before End, so no path through this method may skip
            // End.
            spriteBatch.Begin();
            //Draw Menu Screen
            spriteBatch.Draw(mainMenu2, new Vector2(0, 0), new Color(150, 150, 150, 150));
            // firstPlayer is overwritten with 20 on every call, whatever it held before, so any
            // other value set elsewhere is replaced each frame this screen is drawn.
            firstPlayer = 20;

            //Team 1
            if (Team1Option == 1)
            {
                // Team options 1 to 5 each name one team. Both teams read the same table and
                // nothing here stops them from picking the same one, so Team1Option and
                // Team2Option both equal to 3 show "The Aqua Kids" twice.
                Team1Answer = "The Redmona Goers";
            }
            else if (Team1Option == 2)
            {
                Team1Answer = "The Back-Yard Yell";
            }
            else if (Team1Option == 3)
            {
                Team1Answer = "The Aqua Kids";
            }
            else if (Team1Option == 4)
            {
                Team1Answer = "The Breath Fangs";
            }
            else if (Team1Option == 5)
            {
                Team1Answer = "The Psyches";
            }
            else
            {
                // Any value outside 1 to 5, including 0 or a negative number, falls through to
                // "Invalid" rather than keeping the previous text.
                Team1Answer = "Invalid";
            }
            //Team 2
            if (Team2Option == 1)
            {
                // The Team 2 chain repeats the Team 1 table entry for entry, so a change to the
                // team list has to be made in both chains to keep the two labels in step.
                Team2Answer = "The Redmona Goers";
            }
            else if (Team2Option == 2)
            {
                Team2Answer = "The Back-Yard Yell";
            }
            else if (Team2Option == 3)
            {
                Team2Answer = "The Aqua Kids";
            }
            else if (Team2Option == 4)
            {
                Team2Answer = "The Breath Fangs";
            }
            else if (Team2Option == 5)
            {
                Team2Answer = "The Psyches";
            }
            else
            {
                Team2Answer = "Invalid";
            }
            //Team 1 Keeper
            if (Team1KeeperOption == 1 && Team1KeeperOption != Team1StrikerOption && Team1KeeperOption != Team2KeeperOption && Team1KeeperOption != Team2StrikerOption)
            {
                // Human slots 1 to 4 are shown only when no other of the four role options holds
                // the same number. If two slots share a human number, every branch for 1 to 4
                // fails and none of 5 to 7 matches, so the slot falls to "Invalid". For example,
                // with Team1KeeperOption 2 and Team2StrikerOption 2, both rows read "Invalid".
                Team1KeeperAnswer = "Player 1";
            }
            else if (Team1KeeperOption == 2 && Team1KeeperOption != Team1StrikerOption && Team1KeeperOption != Team2KeeperOption && Team1KeeperOption != Team2StrikerOption)
            {
                Team1KeeperAnswer = "Player 2";
            }
            else if (Team1KeeperOption == 3 && Team1KeeperOption != Team1StrikerOption && Team1KeeperOption != Team2KeeperOption && Team1KeeperOption != Team2StrikerOption)
            {
                Team1KeeperAnswer = "Player 3";
            }
            else if (Team1KeeperOption == 4 && Team1KeeperOption != Team1StrikerOption && Team1KeeperOption != Team2KeeperOption && Team1KeeperOption != Team2StrikerOption)
            {
                Team1KeeperAnswer = "Player 4";
            }
            else if (Team1KeeperOption == 5)
            {
                // Computer options 5 to 7 have no uniqueness test, so one computer level may fill
                // any number of slots: Team1KeeperOption and Team2KeeperOption both 6 each show
                // Computer ''Level 2''. The doubled apostrophes are literal and appear on screen
                // as two characters.
                Team1KeeperAnswer = "Computer ''Level 1''";
            }
            else if (Team1KeeperOption == 6)
            {
                Team1KeeperAnswer = "Computer ''Level 2''";
            }
            else if (Team1KeeperOption == 7)
            {
                Team1KeeperAnswer = "Computer ''Level 3''";
            }
            else
            {
                // Reached both for values outside 1 to 7 and for a human number shared with
                // another slot, so "Invalid" on screen can mean either case.
                Team1KeeperAnswer = "Invalid";
            }
            //Team 1 Striker
            if (Team1StrikerOption == 1 && Team1StrikerOption != Team1KeeperOption && Team1StrikerOption != Team2KeeperOption && Team1StrikerOption != Team2StrikerOption)
            {
                // Same rule as the keeper, checked from the striker's side against Team 1 Keeper,
                // Team 2 Keeper and Team 2 Striker.
                Team1StrikerAnswer = "Player 1";
            }
            else if (Team1StrikerOption == 2 && Team1StrikerOption != Team1KeeperOption && Team1StrikerOption != Team2KeeperOption && Team1StrikerOption != Team2StrikerOption)
            {
                Team1StrikerAnswer = "Player 2";
            }
            else if (Team1StrikerOption == 3 && Team1StrikerOption != Team1KeeperOption && Team1StrikerOption != Team2KeeperOption && Team1StrikerOption != Team2StrikerOption)
            {
                Team1StrikerAnswer = "Player 3";
            }
            else if (Team1StrikerOption == 4 && Team1StrikerOption != Team1KeeperOption && Team1StrikerOption != Team2KeeperOption && Team1StrikerOption != Team2StrikerOption)
            {
                Team1StrikerAnswer = "Player 4";
            }
            else if (Team1StrikerOption == 5)
            {
                Team1StrikerAnswer = "Computer ''Level 1''";
            }
            else if (Team1StrikerOption == 6)
            {
                Team1StrikerAnswer = "Computer ''Level 2''";
            }
            else if (Team1StrikerOption == 7)
            {
                Team1StrikerAnswer = "Computer ''Level 3''";
            }
            else
            {
                Team1StrikerAnswer = "Invalid";
            }
            //Team 2 Keeper
            if (Team2KeeperOption == 1 && Team2KeeperOption != Team1KeeperOption && Team2KeeperOption != Team1StrikerOption && Team2KeeperOption != Team2StrikerOption)
            {
                // Team 2 Keeper is compared against the other three slots. Because every slot runs
                // its own test, a clash marks both clashing rows "Invalid", not just one.
                Team2KeeperAnswer = "Player 1";
            }
            else if (Team2KeeperOption == 2 && Team2KeeperOption != Team1KeeperOption && Team2KeeperOption != Team1StrikerOption && Team2KeeperOption != Team2StrikerOption)
            {
                Team2KeeperAnswer = "Player 2";
            }
            else if (Team2KeeperOption == 3 && Team2KeeperOption != Team1KeeperOption && Team2KeeperOption != Team1StrikerOption && Team2KeeperOption != Team2StrikerOption)
            {
                Team2KeeperAnswer = "Player 3";
            }
            else if (Team2KeeperOption == 4 && Team2KeeperOption != Team1KeeperOption && Team2KeeperOption != Team1StrikerOption && Team2KeeperOption != Team2StrikerOption)
            {
                Team2KeeperAnswer = "Player 4";
            }
            else if (Team2KeeperOption == 5)
            {
                Team2KeeperAnswer = "Computer ''Level 1''";
            }
            else if (Team2KeeperOption == 6)
            {
                Team2KeeperAnswer = "Computer ''Level 2''";
            }
            else if (Team2KeeperOption == 7)
            {
                Team2KeeperAnswer = "Computer ''Level 3''";
            }
            else
            {
                Team2KeeperAnswer = "Invalid";
            }
            //Team 2 Striker
            if (Team2StrikerOption == 1 && Team2StrikerOption != Team1KeeperOption && Team2StrikerOption != Team2KeeperOption && Team1StrikerOption != Team2StrikerOption)
            {
                // The third comparison has its operands in the other order, Team1StrikerOption !=
                // Team2StrikerOption, which is the same test the other slots make against the Team
                // 1 Striker.
                Team2StrikerAnswer = "Player 1";
            }
            else if (Team2StrikerOption == 2 && Team2StrikerOption != Team1KeeperOption && Team2StrikerOption != Team2KeeperOption && Team1StrikerOption != Team2StrikerOption)
            {
                Team2StrikerAnswer = "Player 2";
            }
            else if (Team2StrikerOption == 3 && Team2StrikerOption != Team1KeeperOption && Team2StrikerOption != Team2KeeperOption && Team1StrikerOption != Team2StrikerOption)
            {
                Team2StrikerAnswer = "Player 3";
            }
            else if (Team2StrikerOption == 4 && Team2StrikerOption != Team1KeeperOption && Team2StrikerOption != Team2KeeperOption && Team1StrikerOption != Team2StrikerOption)
            {
                Team2StrikerAnswer = "Player 4";
            }
            else if (Team2StrikerOption == 5)
            {
                Team2StrikerAnswer = "Computer ''Level 1''";
            }
            else if (Team2StrikerOption == 6)
            {
                Team2StrikerAnswer = "Computer ''Level 2''";
            }
            else if (Team2StrikerOption == 7)
            {
                Team2StrikerAnswer = "Computer ''Level 3''";
            }
            else
            {
                Team2StrikerAnswer = "Invalid";
            }
            //Game Time
            if (GameTimeOption == 1)
            {
                // These are separate ifs with no final else. A GameTimeOption outside 1 to 4
                // assigns nothing, and GameTimeAnswer keeps the text it held from an earlier call
                // or its initial value.
                GameTimeAnswer = "2:00";
            }
            if (GameTimeOption == 2)
            {
                GameTimeAnswer = "5:00";
            }
            if (GameTimeOption == 3)
            {
                GameTimeAnswer = "10:00";
            }
            if (GameTimeOption == 4)
            {
                GameTimeAnswer = "Unlimited";
            }
            //Score to Win
            if (ToScoreOption == 1)
            {
                // As with game time, a ToScoreOption outside 1 to 4 leaves ToScoreAnswer
                // unchanged. Option 4 stores the word "Unlimited" rather than a number.
                ToScoreAnswer = "5";
            }
            if (ToScoreOption == 2)
            {
                ToScoreAnswer = "10";
            }
            if (ToScoreOption == 3)
            {
                ToScoreAnswer = "15";
            }
            if (ToScoreOption == 4)
            {
                ToScoreAnswer = "Unlimited";
            }
            //Environment Thumbnail
            if (EnvironmentOption == 1)
            {
                // Options 1 to 10 each pick one texture field. Any other value assigns nothing and
                // leaves EnvironmentThumb on the texture chosen by an earlier call.
                EnvironmentThumb = Wood;
            }
            if (EnvironmentOption == 2)
            {
                EnvironmentThumb = Light;
            }
            if (EnvironmentOption == 3)
            {
                EnvironmentThumb = Fire;
            }
            if (EnvironmentOption == 4)
            {
                EnvironmentThumb = Water;
            }
            if (EnvironmentOption == 5)
            {
                EnvironmentThumb = Thunder;
            }
            if (EnvironmentOption == 6)
            {
                EnvironmentThumb = Wind;
            }
            if (EnvironmentOption == 7)
            {
                EnvironmentThumb = Earth;
            }
            if (EnvironmentOption == 8)
            {
                EnvironmentThumb = Ice;
            }
            if (EnvironmentOption == 9)
            {
                EnvironmentThumb = Darkness;
            }
            if (EnvironmentOption == 10)
            {
                EnvironmentThumb = Blood;
            }
            //Environment//
            if (ExhibitionMenuPos.Y == 1)
            {
                // The help text appears only while the first row is highlighted. With Y at 1, the
                // two lines land at y 115 and 160 and the Environment label at 315.
                spriteBatch.DrawString(Arial3, "  Use Up & Down to highlight a setting and Left & Right to alter it.", new Vector2(208, 200 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
                spriteBatch.DrawString(Arial3, "Highlight 'Continue' and press          to advance or press          to go back.", new Vector2(200, 245 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
                // The button icons use fixed rectangles rather than the 85-per-row offset, which
                // matches the help text only because they are drawn solely when Y is 1. Placed at
                // y 152 with height 50, they cover the second help line at y 160 and fall in the
                // runs of spaces left in that string.
                spriteBatch.Draw(buttonImageA, new Rectangle(565, 152, 50, 50), Color.White);
                spriteBatch.Draw(buttonImageB, new Rectangle(884, 152, 50, 50), Color.White);
                // The thumbnail is drawn at its texture's own size, with no scaling, from the
                // top-left point (500, 300 - 85 * Y), which is (500, 215) when this row is
                // highlighted.
                spriteBatch.Draw(EnvironmentThumb, new Vector2(500, 300 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
                spriteBatch.DrawString(Arial3, "Environment", new Vector2(280, 400 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
            }
            else
            {
                // Unhighlighted, the thumbnail is dimmed with DarkGray, while the label uses the
                // same semi-transparent gray as every other inactive row.
                spriteBatch.Draw(EnvironmentThumb, new Vector2(500, 300 - 85 * ExhibitionMenuPos.Y), Color.DarkGray);
                spriteBatch.DrawString(Arial3, "Environment", new Vector2(280, 400 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
            }
            //Team 1//
            if (ExhibitionMenuPos.Y == 2)
            {
                // Each row's y is a fixed base minus 85 times the highlighted index. With bases
                // 400, 600, 700, 750, 850, 950, 1000, 1100, 1150 and 1250, rows 2 to 10 land
                // between y 385 and 445 whenever they are highlighted. For example, Team 1 at Y 2
                // is 600 - 170 = 430, and Team 2 Striker at Y 7 is 1000 - 595 = 405.
                spriteBatch.DrawString(Arial3, "Team 1", new Vector2(280, 600 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
                spriteBatch.DrawString(Arial3, Team1Answer, new Vector2(550, 600 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "Team 1", new Vector2(280, 600 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
                spriteBatch.DrawString(Arial3, Team1Answer, new Vector2(550, 600 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
            }
            //Team 1 Keeper//
            if (ExhibitionMenuPos.Y == 3)
            {
                // The gaps between bases differ (200, 100, 50, 100, 100, 50, 100, 50, 100), so row
                // spacing is uneven. Moving one base changes both its distance to its neighbours
                // and where the row sits when highlighted.
                spriteBatch.DrawString(Arial3, "Team 1 Keeper", new Vector2(280, 700 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
                spriteBatch.DrawString(Arial3, Team1KeeperAnswer, new Vector2(550, 700 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "Team 1 Keeper", new Vector2(280, 700 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
                spriteBatch.DrawString(Arial3, Team1KeeperAnswer, new Vector2(550, 700 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
            }
            //Team 1 Striker//
            if (ExhibitionMenuPos.Y == 4)
            {
                // With Y at 4 this row is drawn at 750 - 340 = 410, while the Team 1 Keeper row
                // sits at 700 - 340 = 360, only 50 pixels above it, one of the tightest gaps in
                // the list.
                spriteBatch.DrawString(Arial3, "Team 1 Striker", new Vector2(280, 750 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
                spriteBatch.DrawString(Arial3, Team1StrikerAnswer, new Vector2(550, 750 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "Team 1 Striker", new Vector2(280, 750 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
                spriteBatch.DrawString(Arial3, Team1StrikerAnswer, new Vector2(550, 750 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
            }
            //Team 2//
            if (ExhibitionMenuPos.Y == 5)
            {
                // Labels start at x 280 and values at x 550. Value text is neither measured nor
                // clipped, so a longer team name simply extends further right from 550.
                spriteBatch.DrawString(Arial3, "Team 2", new Vector2(280, 850 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
                spriteBatch.DrawString(Arial3, Team2Answer, new Vector2(550, 850 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "Team 2", new Vector2(280, 850 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
                spriteBatch.DrawString(Arial3, Team2Answer, new Vector2(550, 850 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
            }
            //Team 2 Keeper//
            if (ExhibitionMenuPos.Y == 6)
            {
                spriteBatch.DrawString(Arial3, "Team 2 Keeper", new Vector2(280, 950 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
                spriteBatch.DrawString(Arial3, Team2KeeperAnswer, new Vector2(550, 950 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "Team 2 Keeper", new Vector2(280, 950 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
                spriteBatch.DrawString(Arial3, Team2KeeperAnswer, new Vector2(550, 950 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
            }
            //Team 2 Striker//
            if (ExhibitionMenuPos.Y == 7)
            {
                spriteBatch.DrawString(Arial3, "Team 2 Striker", new Vector2(280, 1000 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
                spriteBatch.DrawString(Arial3, Team2StrikerAnswer, new Vector2(550, 1000 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "Team 2 Striker", new Vector2(280, 1000 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
                spriteBatch.DrawString(Arial3, Team2StrikerAnswer, new Vector2(550, 1000 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
            }
            //Game Time//
            if (ExhibitionMenuPos.Y == 8)
            {
                spriteBatch.DrawString(Arial3, "Game Time", new Vector2(280, 1100 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
                spriteBatch.DrawString(Arial3, GameTimeAnswer, new Vector2(550, 1100 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "Game Time", new Vector2(280, 1100 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
                spriteBatch.DrawString(Arial3, GameTimeAnswer, new Vector2(550, 1100 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
            }
            //Score to Win//
            if (ExhibitionMenuPos.Y == 9)
            {
                spriteBatch.DrawString(Arial3, "Score to Win", new Vector2(280, 1150 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
                spriteBatch.DrawString(Arial3, ToScoreAnswer, new Vector2(550, 1150 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "Score to Win", new Vector2(280, 1150 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
                spriteBatch.DrawString(Arial3, ToScoreAnswer, new Vector2(550, 1150 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
            }

            // Continue has no value column. With Y at 10 it is drawn at 1250 - 850 = 400, and a Y
            // outside 1 to 10 matches no row, leaving every row dim.
            if (ExhibitionMenuPos.Y == 10)
            {
                spriteBatch.DrawString(Arial3, "Continue", new Vector2(280, 1250 - 85 * ExhibitionMenuPos.Y), Color.LightGray);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "Continue", new Vector2(280, 1250 - 85 * ExhibitionMenuPos.Y), new Color(150, 150, 150, 150));
            }
            // With the default Begin, drawing is deferred until End flushes the batch, and items
            // appear in the order submitted, so later text and images are drawn over earlier ones
            // such as the background.
            spriteBatch.End();
        }
    }
}
