/*
 * Draws the team selection screen for one frame, with four slots laid out left to right: the left
 * team's keeper and striker, then the right team's keeper and striker. The method reads slot
 * options, cursor coordinates, ready flags and face values, and draws labels, cursors, team names,
 * prompts, stat bars and heads inside one SpriteBatch Begin/End pair. Before drawing, when stage
 * is 2 or levelTourneyType is set, it first moves each player's cursor column to the slot that
 * player holds. Those moved columns are then read by the cursor draws and the "Press A to Select"
 * tests in the same call. In tournament mode a cover texture is drawn last, over everything else.
 */
#region Using Statements
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace ObmeLia
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draws every element of the screen for the current frame. It also writes two kinds of
        /// state: the X of each player's menu coordinates (in stage 2 or tournament mode) and
        /// controls.Slot1Head through Slot4Head. It takes no input and returns nothing. gameTime is
        /// only passed on to the stat bar Draw calls.
        /// </summary>
        private void drawTeamSelect(GameTime gameTime)
        {
            #region TeamSelectScreen
            // Begin with no arguments draws sprites in the order they are submitted, so each draw
            // below covers anything drawn earlier at the same place. That is why the background
            // comes first, the coloured label copy comes after its black copies, and the
            // tournament cover comes last.
            spriteBatch.Begin();
            // Draws the full background at the top-left corner, untinted, before anything else, so
            // every later element sits on top of it.
            spriteBatch.Draw(TeamSelectBG, new Vector2(0, 0), Color.White);

            // This updates the MenuCoordinates of each player from the slot they occupy
            if (stage == 2 || levelTourneyType) {
                // The slot fields Team1KeeperOption, Team1StrikerOption, Team2KeeperOption and
                // Team2StrikerOption stand for columns 1 to 4, left to right. In each one, values 1
                // to 4 name the player in that slot and 5 to 7 name a computer difficulty. Each
                // block moves that player's cursor column to match the slot. If two slots hold the
                // same player, the last block run wins. A player found in no slot keeps its
                // previous column.
                if (Team1KeeperOption == 1)
                {
                    // These writes change only X, never Y. Because they run before the cursor
                    // draws and the prompt tests further down, the cursor shown this frame already
                    // sits in the column of the slot its player holds. Outside stage 2 and
                    // tournament mode this block is skipped and X keeps whatever the input code
                    // set.
                    P1MenuCoordinates.X = 1;
                }
                else if (Team1KeeperOption == 2)
                {
                    P2MenuCoordinates.X = 1;
                }
                else if (Team1KeeperOption == 3)
                {
                    P3MenuCoordinates.X = 1;
                }
                else if (Team1KeeperOption == 4)
                {
                    P4MenuCoordinates.X = 1;
                }
                // The four slot tests are separate if statements, so a player listed in more than
                // one slot is moved more than once. Within one slot, else-if stops after the first
                // matching player.
                if (Team1StrikerOption == 1)
                {
                    P1MenuCoordinates.X = 2;
                }
                else if (Team1StrikerOption == 2)
                {
                    P2MenuCoordinates.X = 2;
                }
                else if (Team1StrikerOption == 3)
                {
                    P3MenuCoordinates.X = 2;
                }
                else if (Team1StrikerOption == 4)
                {
                    P4MenuCoordinates.X = 2;
                }
                if (Team2KeeperOption == 1)
                {
                    P1MenuCoordinates.X = 3;
                }
                else if (Team2KeeperOption == 2)
                {
                    P2MenuCoordinates.X = 3;
                }
                else if (Team2KeeperOption == 3)
                {
                    P3MenuCoordinates.X = 3;
                }
                else if (Team2KeeperOption == 4)
                {
                    P4MenuCoordinates.X = 3;
                }
                if (Team2StrikerOption == 1)
                {
                    P1MenuCoordinates.X = 4;
                }
                else if (Team2StrikerOption == 2)
                {
                    P2MenuCoordinates.X = 4;
                }
                else if (Team2StrikerOption == 3)
                {
                    P3MenuCoordinates.X = 4;
                }
                else if (Team2StrikerOption == 4)
                {
                    P4MenuCoordinates.X = 4;
                }

            }

            // difficulty selector
            if (Team1KeeperOption > 4 || Team1StrikerOption > 4 || Team2KeeperOption > 4 || Team2StrikerOption > 4)
            {
                // Values 5, 6 and 7 in a slot draw "CPU:" at y 274, with "Easy", "Normal" or
                // "Hard" 30 pixels below at y 304, all in purple. The outer test only skips the
                // whole group when no slot is above 4; each inner test still checks its own slot.
                // A value above 7 passes the outer test but matches nothing, so that slot shows no
                // CPU text.
                if (Team1KeeperOption == 5)
                {
                    spriteBatch.DrawString(Arial3, "CPU:", new Vector2(144, 274), Color.Purple);
                    spriteBatch.DrawString(Arial3, "Easy", new Vector2(144, 304), Color.Purple);
                }
                if (Team1KeeperOption == 6)
                {
                    spriteBatch.DrawString(Arial3, "CPU:", new Vector2(144, 274), Color.Purple);
                    spriteBatch.DrawString(Arial3, "Normal", new Vector2(144, 304), Color.Purple);
                }
                if (Team1KeeperOption == 7)
                {
                    spriteBatch.DrawString(Arial3, "CPU:", new Vector2(144, 274), Color.Purple);
                    spriteBatch.DrawString(Arial3, "Hard", new Vector2(144, 304), Color.Purple);
                }
                // This is the second column (left striker). Easy is drawn at x 400 while Normal
                // and Hard use x 401, one pixel apart. The same split appears in the third and
                // fourth columns.
                if (Team1StrikerOption == 5)
                {
                    spriteBatch.DrawString(Arial3, "CPU:", new Vector2(400, 274), Color.Purple);
                    spriteBatch.DrawString(Arial3, "Easy", new Vector2(400, 304), Color.Purple);
                }
                if (Team1StrikerOption == 6)
                {
                    spriteBatch.DrawString(Arial3, "CPU:", new Vector2(401, 274), Color.Purple);
                    spriteBatch.DrawString(Arial3, "Normal", new Vector2(401, 304), Color.Purple);
                }
                if (Team1StrikerOption == 7)
                {
                    spriteBatch.DrawString(Arial3, "CPU:", new Vector2(401, 274), Color.Purple);
                    spriteBatch.DrawString(Arial3, "Hard", new Vector2(401, 304), Color.Purple);
                }
                // This is the third column (right keeper), at x 656 for Easy and 657 otherwise.
                // The text shares position (657, 274) with the player labels below, but a slot
                // holds either a player value or a CPU value, never both.
                if (Team2KeeperOption == 5)
                {
                    spriteBatch.DrawString(Arial3, "CPU:", new Vector2(656, 274), Color.Purple);
                    spriteBatch.DrawString(Arial3, "Easy", new Vector2(656, 304), Color.Purple);
                }
                if (Team2KeeperOption == 6)
                {
                    spriteBatch.DrawString(Arial3, "CPU:", new Vector2(657, 274), Color.Purple);
                    spriteBatch.DrawString(Arial3, "Normal", new Vector2(657, 304), Color.Purple);
                }
                if (Team2KeeperOption == 7)
                {
                    spriteBatch.DrawString(Arial3, "CPU:", new Vector2(657, 274), Color.Purple);
                    spriteBatch.DrawString(Arial3, "Hard", new Vector2(657, 304), Color.Purple);
                }
                // This is the fourth column (right striker), at x 912 for Easy and 913 otherwise,
                // 256 pixels right of the third column like every other column step.
                if (Team2StrikerOption == 5)
                {
                    spriteBatch.DrawString(Arial3, "CPU:", new Vector2(912, 274), Color.Purple);
                    spriteBatch.DrawString(Arial3, "Easy", new Vector2(912, 304), Color.Purple);
                }
                if (Team2StrikerOption == 6)
                {
                    spriteBatch.DrawString(Arial3, "CPU:", new Vector2(913, 274), Color.Purple);
                    spriteBatch.DrawString(Arial3, "Normal", new Vector2(913, 304), Color.Purple);
                }
                if (Team2StrikerOption == 7)
                {
                    spriteBatch.DrawString(Arial3, "CPU:", new Vector2(913, 274), Color.Purple);
                    spriteBatch.DrawString(Arial3, "Hard", new Vector2(913, 304), Color.Purple);
                }
            }

            // P3 and P4 only appear if they exist or if they are being edited in single player, level mode
            if (P4Exists || (stage == 1 && indexToEdit == 3) || (!P1Exists && !P2Exists && !P3Exists && !P4Exists && controllingPlayer == PlayerIndex.Four)) {
                // This draws an outlined label. Eight black copies of "P4" sit one pixel around
                // the centre (145, 274): left, right, below, above and the four diagonals. A
                // purple copy is then drawn on the centre, leaving a one-pixel black border around
                // purple text. The block runs only when the enclosing test passes: P4 exists, P4
                // (index 3) is being edited in stage 1, or no player exists and controllingPlayer
                // is the fourth index.
                if (Team1KeeperOption == 4)
                {
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(144, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(146, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(145, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(145, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(146, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(144, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(146, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(144, 273), Color.Black);
                    // The coloured copy must stay last of the nine. If it were drawn earlier, the
                    // black copies would cover it and the text would read black.
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(145, 274), Color.Purple);
                }
                // This is the same outline for the left striker slot, centred on (401, 274), 256
                // pixels right of the keeper label.
                if (Team1StrikerOption == 4)
                {
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(400, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(402, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(401, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(401, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(402, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(400, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(402, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(400, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(401, 274), Color.Purple);
                }
                // This is the same outline for the right keeper slot, centred on (657, 274).
                if (Team2KeeperOption == 4)
                {
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(656, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(658, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(657, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(657, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(658, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(656, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(658, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(656, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(657, 274), Color.Purple);
                }
                // This is the same outline for the right striker slot, centred on (913, 274).
                if (Team2StrikerOption == 4)
                {
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(912, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(914, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(913, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(913, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(914, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(912, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(914, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(912, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P4", new Vector2(913, 274), Color.Purple);
                }
                // This draws P4's cursor. Its x is 256 * X - 128, so columns 1 to 4 give x 128,
                // 384, 640 and 896. The label centres sit 17 pixels right of those (145, 401, 657,
                // 913). Row 1 uses the C sprite at y 38 + 227 = 265, row 7 uses the E sprite at 38
                // * 7 + 306 = 572, and every other row uses the B sprite at 38 * Y + 304; for
                // example row 2 gives 380 and row 6 gives 532. X and Y are not clamped here, so a
                // value outside the usual range draws the box outside the columns.
                if (P4MenuCoordinates.Y == 1)
                {
                    spriteBatch.Draw(SelectBox4C, new Vector2(256 * P4MenuCoordinates.X - 128, 38 * P4MenuCoordinates.Y + 227), Color.White);
                }
                else if (P4MenuCoordinates.Y == 7)
                {
                    // Row 7 uses offset 306 and the E sprite, which places the box at y 572, just
                    // above the prompt text at y 592.
                    spriteBatch.Draw(SelectBox4E, new Vector2(256 * P4MenuCoordinates.X - 128, 38 * P4MenuCoordinates.Y + 306), Color.White);
                }
                else
                {
                    // Rows other than 1 and 7 step 38 pixels apart. This matches the 38-pixel
                    // spacing of the stat bars, which start at y 411.
                    spriteBatch.Draw(SelectBox4B, new Vector2(256 * P4MenuCoordinates.X - 128, 38 * P4MenuCoordinates.Y + 304), Color.White);
                }
            }
            // P3's group is shown when P3 exists, when P3 (index 2) is being edited in stage 1, or
            // when no player exists at all and controllingPlayer is the third index. In that last
            // case only the controlling player's group appears. P3 is drawn after P4, so where
            // their labels or cursors overlap, P3's end up on top.
            if (P3Exists || (stage == 1 && indexToEdit == 2) || (!P1Exists && !P2Exists && !P3Exists && !P4Exists && controllingPlayer == PlayerIndex.Three)) {
                if (Team1KeeperOption == 3)
                {
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(144, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(146, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(145, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(145, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(146, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(144, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(146, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(144, 273), Color.Black);
                    // P3's label uses green for the centre copy over the same eight-copy black
                    // outline used for P4.
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(145, 274), Color.Green);
                }
                if (Team1StrikerOption == 3)
                {
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(400, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(402, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(401, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(401, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(402, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(400, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(402, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(400, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(401, 274), Color.Green);
                }
                if (Team2KeeperOption == 3)
                {
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(656, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(658, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(657, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(657, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(658, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(656, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(658, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(656, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(657, 274), Color.Green);
                }
                if (Team2StrikerOption == 3)
                {
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(912, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(914, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(913, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(913, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(914, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(912, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(914, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(912, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P3", new Vector2(913, 274), Color.Green);
                }
                // P3's cursor uses the same column and row formulas as P4's, with P3's own C, E
                // and B sprites.
                if (P3MenuCoordinates.Y == 1)
                {
                    spriteBatch.Draw(SelectBox3C, new Vector2(256 * P3MenuCoordinates.X - 128, 38 * P3MenuCoordinates.Y + 227), Color.White);
                }
                else if (P3MenuCoordinates.Y == 7)
                {
                    spriteBatch.Draw(SelectBox3E, new Vector2(256 * P3MenuCoordinates.X - 128, 38 * P3MenuCoordinates.Y + 306), Color.White);
                }
                else
                {
                    spriteBatch.Draw(SelectBox3B, new Vector2(256 * P3MenuCoordinates.X - 128, 38 * P3MenuCoordinates.Y + 304), Color.White);
                }
            }
            // P2's group follows the same three-way test, with indexToEdit 1 and the second
            // PlayerIndex. It is drawn after P3 and P4, so it covers them where they overlap.
            if (P2Exists || (stage == 1 && indexToEdit == 1) || (!P1Exists && !P2Exists && !P3Exists && !P4Exists && controllingPlayer == PlayerIndex.Two)) {
                if (Team1KeeperOption == 2)
                {
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(144, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(146, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(145, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(145, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(146, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(144, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(146, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(144, 273), Color.Black);
                    // P2's label uses blue for the centre copy.
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(145, 274), Color.Blue);
                }
                if (Team1StrikerOption == 2)
                {
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(400, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(402, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(401, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(401, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(402, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(400, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(402, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(400, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(401, 274), Color.Blue);
                }
                if (Team2KeeperOption == 2)
                {
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(656, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(658, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(657, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(657, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(658, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(656, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(658, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(656, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(657, 274), Color.Blue);
                }
                if (Team2StrikerOption == 2)
                {
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(912, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(914, 274), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(913, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(913, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(914, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(912, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(914, 275), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(912, 273), Color.Black);
                    spriteBatch.DrawString(Arial3, "P2", new Vector2(913, 274), Color.Blue);
                }
                // P2's cursor uses the same position formulas, with P2's sprite set.
                if (P2MenuCoordinates.Y == 1)
                {
                    spriteBatch.Draw(SelectBox2C, new Vector2(256 * P2MenuCoordinates.X - 128, 38 * P2MenuCoordinates.Y + 227), Color.White);
                }
                else if (P2MenuCoordinates.Y == 7)
                {
                    spriteBatch.Draw(SelectBox2E, new Vector2(256 * P2MenuCoordinates.X - 128, 38 * P2MenuCoordinates.Y + 306), Color.White);
                }
                else
                {
                    spriteBatch.Draw(SelectBox2B, new Vector2(256 * P2MenuCoordinates.X - 128, 38 * P2MenuCoordinates.Y + 304), Color.White);
                }
            }
            // P1 has no visibility test, so its label and cursor are drawn every frame. They are
            // also drawn after the other three players, so they end up on top wherever positions
            // coincide.
            if (Team1KeeperOption == 1)
            {
                spriteBatch.DrawString(Arial3, "P1", new Vector2(144, 274), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(146, 274), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(145, 275), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(145, 273), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(146, 273), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(144, 275), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(146, 275), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(144, 273), Color.Black);
                // P1's label uses red for the centre copy.
                spriteBatch.DrawString(Arial3, "P1", new Vector2(145, 274), Color.Red); 
            }
            if (Team1StrikerOption == 1)
            {
                spriteBatch.DrawString(Arial3, "P1", new Vector2(400, 274), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(402, 274), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(401, 275), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(401, 273), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(402, 273), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(400, 275), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(402, 275), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(400, 273), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(401, 274), Color.Red); 
            }
            if (Team2KeeperOption == 1)
            {
                spriteBatch.DrawString(Arial3, "P1", new Vector2(656, 274), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(658, 274), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(657, 275), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(657, 273), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(658, 273), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(656, 275), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(658, 275), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(656, 273), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(657, 274), Color.Red);
            }
            if (Team2StrikerOption == 1)
            {
                spriteBatch.DrawString(Arial3, "P1", new Vector2(912, 274), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(914, 274), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(913, 275), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(913, 273), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(914, 273), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(912, 275), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(914, 275), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(912, 273), Color.Black);
                spriteBatch.DrawString(Arial3, "P1", new Vector2(913, 274), Color.Red); 
            }
            // P1's cursor uses the same formulas. If stage 2 or tournament mode moved P1 to the
            // slot it holds, the box appears over that slot's column this frame.
            if (P1MenuCoordinates.Y == 1)
            {
                spriteBatch.Draw(SelectBox1C, new Vector2(256 * P1MenuCoordinates.X - 128, 38 * P1MenuCoordinates.Y + 227), Color.White);
            }
            else if (P1MenuCoordinates.Y == 7)
            {
                spriteBatch.Draw(SelectBox1E, new Vector2(256 * P1MenuCoordinates.X - 128, 38 * P1MenuCoordinates.Y + 306), Color.White);
            }
            else
            {
                spriteBatch.Draw(SelectBox1B, new Vector2(256 * P1MenuCoordinates.X - 128, 38 * P1MenuCoordinates.Y + 304), Color.White);
            }
            // displays the team names here
            if (Team1Option == 1)
            {
                // This draws the left team's name at (225, 169). Values 1 to 4 pick a fixed name.
                // Any other value, including 0, negatives or anything above 4, falls through to
                // the final else.
                spriteBatch.DrawString(Arial3, "The Redmona Goers", new Vector2(225, 169), Color.Black);
            }
            else if (Team1Option == 2)
            {
                spriteBatch.DrawString(Arial3, "The Back-Yard Yell", new Vector2(225, 169), Color.Black);
            }
            else if (Team1Option == 3)
            {
                spriteBatch.DrawString(Arial3, "The Aqua Kids", new Vector2(225, 169), Color.Black);
            }
            else if (Team1Option == 4)
            {
                spriteBatch.DrawString(Arial3, "The Breath Fangs", new Vector2(225, 169), Color.Black);
            }
            else
            {
                // This fallback makes sure a name is always drawn for the left team, whatever
                // Team1Option holds.
                spriteBatch.DrawString(Arial3, "The Psyches", new Vector2(225, 169), Color.Black);
            }
            // These are the right team's name, chosen by Team2Option and drawn at x 730 with the
            // same fallback.
            if (Team2Option == 1)
            {
                // The right team's names mirror the left list exactly, so the same option value
                // shows the same name on both sides.
                spriteBatch.DrawString(Arial3, "The Redmona Goers", new Vector2(730, 169), Color.Black);
            }
            else if (Team2Option == 2)
            {
                spriteBatch.DrawString(Arial3, "The Back-Yard Yell", new Vector2(730, 169), Color.Black);
            }
            else if (Team2Option == 3)
            {
                spriteBatch.DrawString(Arial3, "The Aqua Kids", new Vector2(730, 169), Color.Black);
            }
            else if (Team2Option == 4)
            {
                spriteBatch.DrawString(Arial3, "The Breath Fangs", new Vector2(730, 169), Color.Black);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "The Psyches", new Vector2(730, 169), Color.Black);
            }

            // ready text
            if (Team1KeeperOption <= 4)
            {
                // Any value of 4 or less counts as a player slot here, including 0 or negatives.
                // Once the slot's ready flag is set, the prompt depends on whether the slot holds
                // the player given by firstPlayer. The comparison with firstPlayer + 1 treats
                // firstPlayer as a zero-based index against the one-based slot values.
                if (Slot1Ready)
                {
                    // For example, with firstPlayer 0 and this slot holding 1 (P1), the slot shows
                    // "Start Game"; a slot holding 3 shows "Ready!". Each text gets its own x so
                    // that it sits in the column, here between 190 and 210.
                    if (Team1KeeperOption != firstPlayer + 1)
                    {
                        spriteBatch.DrawString(Arial3, "Ready!", new Vector2(210, 592), Color.Black);
                    }
                    else
                    {
                        spriteBatch.DrawString(Arial3, "Start Game", new Vector2(190, 592), Color.Black);
                    }
                }
                else
                {
                    // A player slot whose ready flag is not set shows "Confirm", whichever player
                    // holds it.
                    spriteBatch.DrawString(Arial3, "Confirm", new Vector2(208, 592), Color.Black);
                }
            }
            else if (stage == 0)
            {
                // The remaining branches cover CPU values above 4. In stage 0 such a slot invites
                // a join.
                spriteBatch.DrawString(Arial3, "Press A to join", new Vector2(168, 592), Color.Black);
            }
            else if (indexToEdit == 0 && P1MenuCoordinates.X == 1 || indexToEdit == 1 && P2MenuCoordinates.X == 1 || indexToEdit == 2 && P3MenuCoordinates.X == 1 || indexToEdit == 3 && P4MenuCoordinates.X == 1)
            {
                // && binds tighter than ||, so this reads as four pairs. It is true when the
                // player numbered by indexToEdit (0 to 3 for P1 to P4) has its cursor in column 1.
                // For example, indexToEdit 2 with P3MenuCoordinates.X equal to 1 shows "Press A to
                // Select".
                spriteBatch.DrawString(Arial3, "Press A to Select", new Vector2(153, 592), Color.Black);
            }
            else
            {
                // A CPU slot outside stage 0 that the edited player's cursor is not on shows
                // "Waiting...".
                spriteBatch.DrawString(Arial3, "Waiting...", new Vector2(198, 592), Color.Black);
            }

            // On to slot 2
            if (Team1StrikerOption <= 4)
            {
                // Slot 2 repeats slot 1's four-way prompt logic using Team1StrikerOption,
                // Slot2Ready and column 2, with each x moved 256 pixels right (for example
                // "Ready!" moves from 210 to 466).
                if (Slot2Ready)
                {
                    if (Team1StrikerOption != firstPlayer + 1)
                    {
                        spriteBatch.DrawString(Arial3, "Ready!", new Vector2(466, 592), Color.Black);
                    }
                    else
                    {
                        spriteBatch.DrawString(Arial3, "Start Game", new Vector2(446, 592), Color.Black);
                    }
                }
                else
                {
                    spriteBatch.DrawString(Arial3, "Confirm", new Vector2(464, 592), Color.Black);
                }
            }
            else if (stage == 0)
            {
                spriteBatch.DrawString(Arial3, "Press A to join", new Vector2(424, 592), Color.Black);
            }
            else if (indexToEdit == 0 && P1MenuCoordinates.X == 2 || indexToEdit == 1 && P2MenuCoordinates.X == 2 || indexToEdit == 2 && P3MenuCoordinates.X == 2 || indexToEdit == 3 && P4MenuCoordinates.X == 2)
            {
                spriteBatch.DrawString(Arial3, "Press A to Select", new Vector2(409, 592), Color.Black);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "Waiting...", new Vector2(454, 592), Color.Black);
            }
            // On to slot 3
            if (Team2KeeperOption <= 4)
            {
                // Slot 3 repeats the same logic using Team2KeeperOption, Slot3Ready and column 3,
                // with x values another 256 further right.
                if (Slot3Ready)
                {
                    if (Team2KeeperOption != firstPlayer + 1)
                    {
                        spriteBatch.DrawString(Arial3, "Ready!", new Vector2(722, 592), Color.Black);
                    }
                    else
                    {
                        spriteBatch.DrawString(Arial3, "Start Game", new Vector2(702, 592), Color.Black);
                    }
                }
                else
                {
                    spriteBatch.DrawString(Arial3, "Confirm", new Vector2(720, 592), Color.Black);
                }
            }
            else if (stage == 0)
            {
                spriteBatch.DrawString(Arial3, "Press A to join", new Vector2(680, 592), Color.Black);
            }
            else if (indexToEdit == 0 && P1MenuCoordinates.X == 3 || indexToEdit == 1 && P2MenuCoordinates.X == 3 || indexToEdit == 2 && P3MenuCoordinates.X == 3 || indexToEdit == 3 && P4MenuCoordinates.X == 3)
            {
                spriteBatch.DrawString(Arial3, "Press A to Select", new Vector2(665, 592), Color.Black);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "Waiting...", new Vector2(710, 592), Color.Black);
            }
            // On to slot 4
            if (Team2StrikerOption <= 4)
            {
                // Slot 4 repeats it using Team2StrikerOption, Slot4Ready and column 4, with
                // "Ready!" at 978, three column steps from 210.
                if (Slot4Ready)
                {
                    if (Team2StrikerOption != firstPlayer + 1)
                    {
                        spriteBatch.DrawString(Arial3, "Ready!", new Vector2(978, 592), Color.Black);
                    }
                    else
                    {
                        spriteBatch.DrawString(Arial3, "Start Game", new Vector2(958, 592), Color.Black);
                    }
                }
                else
                {
                    spriteBatch.DrawString(Arial3, "Confirm", new Vector2(976, 592), Color.Black);
                }
            }
            else if (stage == 0)
            {
                spriteBatch.DrawString(Arial3, "Press A to join", new Vector2(936, 592), Color.Black);
            }
            else if (indexToEdit == 0 && P1MenuCoordinates.X == 4 || indexToEdit == 1 && P2MenuCoordinates.X == 4 || indexToEdit == 2 && P3MenuCoordinates.X == 4 || indexToEdit == 3 && P4MenuCoordinates.X == 4)
            {
                spriteBatch.DrawString(Arial3, "Press A to Select", new Vector2(921, 592), Color.Black);
            }
            else
            {
                spriteBatch.DrawString(Arial3, "Waiting...", new Vector2(966, 592), Color.Black);
            }

            
            //draw stats
            // Draw Archetype Handicaps, suffixed with a space
            spriteBatch.DrawString(Arial3, Slot1HCap + " ", new Vector2(312, 344), Color.Black);
            // Each handicap value is drawn at y 344, with x starting at 312 and stepping 256 per
            // slot. Concatenating with " " turns the value into the string DrawString needs,
            // whatever its type; a null string value would show as a single space.
            spriteBatch.DrawString(Arial3, Slot2HCap + " ", new Vector2(568, 344), Color.Black);
            spriteBatch.DrawString(Arial3, Slot3HCap + " ", new Vector2(824, 344), Color.Black);
            spriteBatch.DrawString(Arial3, Slot4HCap + " ", new Vector2(1080, 344), Color.Black);
            // Draw player stats
            S1Pwr.Draw(gameTime, spriteBatch, new Vector2(320, 411), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            // Each slot has five stat bars, stepping 38 pixels down from y 411 to 563. Slot 1's
            // column is at x 320. Every call passes the same effects, tint, rotation and "enemy"
            // argument; only the object and position change.
            S1Spd.Draw(gameTime, spriteBatch, new Vector2(320, 449), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            S1Ctr.Draw(gameTime, spriteBatch, new Vector2(320, 487), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            S1Agl.Draw(gameTime, spriteBatch, new Vector2(320, 525), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            S1Jmp.Draw(gameTime, spriteBatch, new Vector2(320, 563), SpriteEffects.None, Color.LightGray, 0f, "enemy");

            // Slot 2's bars use the same rows, moved to x 576.
            S2Pwr.Draw(gameTime, spriteBatch, new Vector2(576, 411), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            S2Spd.Draw(gameTime, spriteBatch, new Vector2(576, 449), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            S2Ctr.Draw(gameTime, spriteBatch, new Vector2(576, 487), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            S2Agl.Draw(gameTime, spriteBatch, new Vector2(576, 525), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            S2Jmp.Draw(gameTime, spriteBatch, new Vector2(576, 563), SpriteEffects.None, Color.LightGray, 0f, "enemy");

            // Slot 3's bars use x 832.
            S3Pwr.Draw(gameTime, spriteBatch, new Vector2(832, 411), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            S3Spd.Draw(gameTime, spriteBatch, new Vector2(832, 449), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            S3Ctr.Draw(gameTime, spriteBatch, new Vector2(832, 487), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            S3Agl.Draw(gameTime, spriteBatch, new Vector2(832, 525), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            S3Jmp.Draw(gameTime, spriteBatch, new Vector2(832, 563), SpriteEffects.None, Color.LightGray, 0f, "enemy");

            // Slot 4's bars use x 1088, three 256-pixel steps from slot 1.
            S4Pwr.Draw(gameTime, spriteBatch, new Vector2(1088, 411), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            S4Spd.Draw(gameTime, spriteBatch, new Vector2(1088, 449), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            S4Ctr.Draw(gameTime, spriteBatch, new Vector2(1088, 487), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            S4Agl.Draw(gameTime, spriteBatch, new Vector2(1088, 525), SpriteEffects.None, Color.LightGray, 0f, "enemy");
            S4Jmp.Draw(gameTime, spriteBatch, new Vector2(1088, 563), SpriteEffects.None, Color.LightGray, 0f, "enemy");

            // Draw faces
            controls.Slot1Head = (int)player1Face + 1;
            // The line above stores player1Face, cast to int and plus one, into
            // controls.Slot1Head, so a face value of 0 becomes head 1. This chain then draws the
            // matching Head texture at (289, 274). Any value outside 1 to 12 draws no head. The
            // value is rewritten every frame, so controls always holds the face shown on screen.
            if (controls.Slot1Head == 1)
            {
                spriteBatch.Draw(Head1, new Vector2(289, 274), Color.White);
            }
            else if (controls.Slot1Head == 2)
            {
                spriteBatch.Draw(Head2, new Vector2(289, 274), Color.White);
            }
            else if (controls.Slot1Head == 3)
            {
                spriteBatch.Draw(Head3, new Vector2(289, 274), Color.White);
            }
            else if (controls.Slot1Head == 4)
            {
                spriteBatch.Draw(Head4, new Vector2(289, 274), Color.White);
            }
            else if (controls.Slot1Head == 5)
            {
                spriteBatch.Draw(Head5, new Vector2(289, 274), Color.White);
            }
            else if (controls.Slot1Head == 6)
            {
                spriteBatch.Draw(Head6, new Vector2(289, 274), Color.White);
            }
            else if (controls.Slot1Head == 7)
            {
                spriteBatch.Draw(Head7, new Vector2(289, 274), Color.White);
            }
            else if (controls.Slot1Head == 8)
            {
                spriteBatch.Draw(Head8, new Vector2(289, 274), Color.White);
            }
            else if (controls.Slot1Head == 9)
            {
                spriteBatch.Draw(Head9, new Vector2(289, 274), Color.White);
            }
            else if (controls.Slot1Head == 10)
            {
                spriteBatch.Draw(Head10, new Vector2(289, 274), Color.White);
            }
            else if (controls.Slot1Head == 11)
            {
                spriteBatch.Draw(Head11, new Vector2(289, 274), Color.White);
            }
            else if (controls.Slot1Head == 12)
            {
                spriteBatch.Draw(Head12, new Vector2(289, 274), Color.White);
            }

            // Slot 2's head is computed from player2Face the same way and drawn at (545, 274),
            // with the same 1 to 12 range.
            controls.Slot2Head = (int)player2Face + 1;
            if (controls.Slot2Head == 1)
            {
                spriteBatch.Draw(Head1, new Vector2(545, 274), Color.White);
            }
            else if (controls.Slot2Head == 2)
            {
                spriteBatch.Draw(Head2, new Vector2(545, 274), Color.White);
            }
            else if (controls.Slot2Head == 3)
            {
                spriteBatch.Draw(Head3, new Vector2(545, 274), Color.White);
            }
            else if (controls.Slot2Head == 4)
            {
                spriteBatch.Draw(Head4, new Vector2(545, 274), Color.White);
            }
            else if (controls.Slot2Head == 5)
            {
                spriteBatch.Draw(Head5, new Vector2(545, 274), Color.White);
            }
            else if (controls.Slot2Head == 6)
            {
                spriteBatch.Draw(Head6, new Vector2(545, 274), Color.White);
            }
            else if (controls.Slot2Head == 7)
            {
                spriteBatch.Draw(Head7, new Vector2(545, 274), Color.White);
            }
            else if (controls.Slot2Head == 8)
            {
                spriteBatch.Draw(Head8, new Vector2(545, 274), Color.White);
            }
            else if (controls.Slot2Head == 9)
            {
                spriteBatch.Draw(Head9, new Vector2(545, 274), Color.White);
            }
            else if (controls.Slot2Head == 10)
            {
                spriteBatch.Draw(Head10, new Vector2(545, 274), Color.White);
            }
            else if (controls.Slot2Head == 11)
            {
                spriteBatch.Draw(Head11, new Vector2(545, 274), Color.White);
            }
            else if (controls.Slot2Head == 12)
            {
                spriteBatch.Draw(Head12, new Vector2(545, 274), Color.White);
            }

            // Slot 3's head comes from player3Face and is drawn at (799, 274). The gap from slot 2
            // is 254 pixels rather than 256.
            controls.Slot3Head = (int)player3Face + 1;
            if (controls.Slot3Head == 1)
            {
                spriteBatch.Draw(Head1, new Vector2(799, 274), Color.White);
            }
            else if (controls.Slot3Head == 2)
            {
                spriteBatch.Draw(Head2, new Vector2(799, 274), Color.White);
            }
            else if (controls.Slot3Head == 3)
            {
                spriteBatch.Draw(Head3, new Vector2(799, 274), Color.White);
            }
            else if (controls.Slot3Head == 4)
            {
                spriteBatch.Draw(Head4, new Vector2(799, 274), Color.White);
            }
            else if (controls.Slot3Head == 5)
            {
                spriteBatch.Draw(Head5, new Vector2(799, 274), Color.White);
            }
            else if (controls.Slot3Head == 6)
            {
                spriteBatch.Draw(Head6, new Vector2(799, 274), Color.White);
            }
            else if (controls.Slot3Head == 7)
            {
                spriteBatch.Draw(Head7, new Vector2(799, 274), Color.White);
            }
            else if (controls.Slot3Head == 8)
            {
                spriteBatch.Draw(Head8, new Vector2(799, 274), Color.White);
            }
            else if (controls.Slot3Head == 9)
            {
                spriteBatch.Draw(Head9, new Vector2(799, 274), Color.White);
            }
            else if (controls.Slot3Head == 10)
            {
                spriteBatch.Draw(Head10, new Vector2(799, 274), Color.White);
            }
            else if (controls.Slot3Head == 11)
            {
                spriteBatch.Draw(Head11, new Vector2(799, 274), Color.White);
            }
            else if (controls.Slot3Head == 12)
            {
                spriteBatch.Draw(Head12, new Vector2(799, 274), Color.White);
            }

            // Slot 4's head comes from player4Face and is drawn at (1057, 274), 258 pixels right
            // of slot 3.
            controls.Slot4Head = (int)player4Face + 1;
            if (controls.Slot4Head == 1)
            {
                spriteBatch.Draw(Head1, new Vector2(1057, 274), Color.White);
            }
            else if (controls.Slot4Head == 2)
            {
                spriteBatch.Draw(Head2, new Vector2(1057, 274), Color.White);
            }
            else if (controls.Slot4Head == 3)
            {
                spriteBatch.Draw(Head3, new Vector2(1057, 274), Color.White);
            }
            else if (controls.Slot4Head == 4)
            {
                spriteBatch.Draw(Head4, new Vector2(1057, 274), Color.White);
            }
            else if (controls.Slot4Head == 5)
            {
                spriteBatch.Draw(Head5, new Vector2(1057, 274), Color.White);
            }
            else if (controls.Slot4Head == 6)
            {
                spriteBatch.Draw(Head6, new Vector2(1057, 274), Color.White);
            }
            else if (controls.Slot4Head == 7)
            {
                spriteBatch.Draw(Head7, new Vector2(1057, 274), Color.White);
            }
            else if (controls.Slot4Head == 8)
            {
                spriteBatch.Draw(Head8, new Vector2(1057, 274), Color.White);
            }
            else if (controls.Slot4Head == 9)
            {
                spriteBatch.Draw(Head9, new Vector2(1057, 274), Color.White);
            }
            else if (controls.Slot4Head == 10)
            {
                spriteBatch.Draw(Head10, new Vector2(1057, 274), Color.White);
            }
            else if (controls.Slot4Head == 11)
            {
                spriteBatch.Draw(Head11, new Vector2(1057, 274), Color.White);
            }
            else if (controls.Slot4Head == 12)
            {
                spriteBatch.Draw(Head12, new Vector2(1057, 274), Color.White);
            }

            // In tournament mode the cover is drawn last, at the top-left corner and untinted. It
            // lies over all labels, cursors, names, prompts, stats and heads, so anything its
            // opaque pixels cover is hidden. The cursor columns were still updated at the top of
            // this method in this mode.
            if (levelTourneyType)
            {
                spriteBatch.Draw(TeamSelectBGCover, new Vector2(0, 0), Color.White);
            }
            #endregion
            // End submits everything drawn since Begin. Every draw for this screen must come
            // between these two calls, and no draw may follow End until the next Begin.
            spriteBatch.End();
        }

    }
}
