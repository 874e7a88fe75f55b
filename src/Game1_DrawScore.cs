/*
 * Draws the team names and scores across the top of the screen for one frame and, while play is
 * stopped, a menu panel over them, all inside one SpriteBatch Begin/End pair. The name and score
 * header is drawn the same way whether level.gameOn is true or false; only the false branch adds a
 * panel, chosen by level.gameFinished and a tournament flag. Every label is drawn as black copies
 * offset by one pixel with a coloured copy on top, which gives the text an outline. The shared
 * stringCenter field carries each MeasureString result into the position maths and is zeroed
 * between sections. The method also writes back into level.inGameMenuPos and the tournament flags,
 * clamping the menu cursor into range.
 */
#region Using Statements


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

#endregion

namespace ObmeLia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
	    /// <summary>
	    /// Every position here comes from fixed numbers and from fields: Team1Option, Team2Option,
	    /// the level's scores and colour letters, MatchSetting, firstPlayer and the menu cursor.
	    /// The values 320, 640 and 960 are the quarter, half and three-quarter points of a
	    /// 1280-pixel width. The names, the score pair and the menu panel are laid out around those
	    /// points.
	    /// </summary>
	    private void drawScore(GameTime gameTime)
	    {
		    // Later draws in the batch paint over earlier ones. That is why each coloured copy can
		    // sit on top of its black outline. Every path through the method reaches the matching
		    // End at the bottom.
		    spriteBatch.Begin();
		
		    // While play is running, only the header (names and scores) is drawn. The else branch
		    // draws the same header and then a menu overlay.
		    if (level.gameOn)
		    {
                // Team1Option picks the left team's name and colour: 1 red, 2 lawn green, 3 aqua, 4
                // gray, 5 purple. Any other value draws no left name.
                if (Team1Option == 1)
                {
                    // The name is centred on x 320 by subtracting half its measured width.
                    // Example: a name that measures 200 wide gets its left edge at 320 - 100 =
                    // 220. Its black copies land at x 219 and 221 on rows 99 and 101, and the red
                    // fill lands at (220, 100).
                    stringCenter = ingame.MeasureString("The Redmona Goers");
                    // Four black copies, each shifted one pixel on both axes, form a thin outline.
                    // They must be queued before the coloured fill, or they would cover it.
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(320 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(320 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(320 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(320 - stringCenter.X / 2 -1, 99), Color.Black);
                    // The fill is drawn last, at the unshifted position, so it covers the middle
                    // of the four outline copies.
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(320 - stringCenter.X / 2, 100), Color.Red);
                }
                else if (Team1Option == 2)
                {
                    // Same centring and outline pattern as the first option. Only the text and the
                    // lawn-green fill change.
                    stringCenter = ingame.MeasureString("The Back-Yard Yell");
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(320 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(320 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(320 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(320 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(320 - stringCenter.X / 2, 100), Color.LawnGreen);
                }
                else if (Team1Option == 3)
                {
                    // Aqua fill, with the same four diagonal black copies under it.
                    stringCenter = ingame.MeasureString("The Aqua Kids");
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(320 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(320 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(320 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(320 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(320 - stringCenter.X / 2, 100), Color.Aqua);
                }
                else if (Team1Option == 4)
                {
                    // Gray fill, with the same outline and the same centring on x 320.
                    stringCenter = ingame.MeasureString("The Breath Fangs");
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(320 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(320 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(320 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(320 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(320 - stringCenter.X / 2, 100), Color.Gray);
                }
                else if (Team1Option == 5)
                {
                    // Purple fill. This is the last of the five left-side choices.
                    stringCenter = ingame.MeasureString("The Psyches");
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(320 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(320 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(320 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(320 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(320 - stringCenter.X / 2, 100), Color.Purple);
                }

                // Zeroing X here means that if Team2Option is outside 1–5, the left name's width
                // never reaches later maths. Any right-name branch that runs measures again
                // anyway.
                stringCenter.X = 0;

                // Team2Option picks the right team's name with the same number-to-colour mapping,
                // centred on x 960. Any value outside 1–5 draws no right name.
                if (Team2Option == 1)
                {
                    // Same centring, now on x 960. Example: a name that measures 180 wide starts
                    // at 960 - 90 = 870, with the outline at 869/871 and y 99/101.
                    stringCenter = ingame.MeasureString("The Redmona Goers");
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(960 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(960 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(960 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(960 - stringCenter.X / 2 -1, 99), Color.Black);
                    // The right name's fill colour follows the same number table as the left name.
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(960 - stringCenter.X / 2, 100), Color.Red);
                }
                else if (Team2Option == 2)
                {
                    stringCenter = ingame.MeasureString("The Back-Yard Yell");
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(960 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(960 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(960 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(960 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(960 - stringCenter.X / 2, 100), Color.LawnGreen);
                }
                else if (Team2Option == 3)
                {
                    stringCenter = ingame.MeasureString("The Aqua Kids");
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(960 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(960 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(960 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(960 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(960 - stringCenter.X / 2, 100), Color.Aqua);
                }
                else if (Team2Option == 4)
                {
                    stringCenter = ingame.MeasureString("The Breath Fangs");
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(960 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(960 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(960 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(960 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(960 - stringCenter.X / 2, 100), Color.Gray);
                }
                else if (Team2Option == 5)
                {
                    // Option 5 on the right side mirrors option 5 on the left: a purple fill
                    // centred on x 960.
                    stringCenter = ingame.MeasureString("The Psyches");
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(960 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(960 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(960 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(960 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(960 - stringCenter.X / 2, 100), Color.Purple);
                }

                // With X forced to 0, the stringCenter.X / 2 terms in the score positions below
                // add nothing. The scores are therefore placed at fixed offsets from 640 and are
                // not centred on their own width.
                stringCenter.X = 0;

                // Team 1's score sits left of centre: 640 - 0 - 55 gives a left edge at x 585. Its
                // black copies are at x 584 and 586 on rows 99 and 101. Because x is a left edge,
                // a score that gains digits grows rightward toward the middle.
                spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 +1 - 55, 99), Color.Black);
                spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 -1 - 55, 101), Color.Black);
                spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 +1 - 55, 101), Color.Black);
                spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 -1 - 55, 99), Color.Black);
                // The fill colour comes from level.team1Colour, a letter code with its own mapping
                // (A purple, B red, C aqua, D lawn green, E gray), which differs from the
                // Team1Option numbering. Strings are compared by value. Any other letter, or null,
                // leaves only the four black copies.
                if (level.team1Colour == "A")
                {spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 - 55, 100), Color.Purple);}
                if (level.team1Colour == "B")
                {spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 - 55, 100), Color.Red);}
                if (level.team1Colour == "C")
                {spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 - 55, 100), Color.Aqua);}
                if (level.team1Colour == "D")
                {spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 - 55, 100), Color.LawnGreen);}
                if (level.team1Colour == "E")
                {spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 - 55, 100), Color.Gray);}


                // Team 2's score sits right of centre, with its left edge at 640 + 35 = x 675. The
                // two scores' left edges are 90 pixels apart.
                spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 +1 + 35, 99), Color.Black);
                spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 -1 + 35, 101), Color.Black);
                spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 +1 + 35, 101), Color.Black);
                spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 -1 + 35, 99), Color.Black);
                // Same letter-to-colour table as team 1, read from level.team2Colour. An unmatched
                // letter again draws only the black copies.
                if (level.team2Colour == "A")
                {spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 + 35, 100), Color.Purple);}
                if (level.team2Colour == "B")
                {spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 + 35, 100), Color.Red);}
                if (level.team2Colour == "C")
                {spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 + 35, 100), Color.Aqua);}
                if (level.team2Colour == "D")
                {spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 + 35, 100), Color.LawnGreen);}
                if (level.team2Colour == "E")
                {spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 + 35, 100), Color.Gray);}
		    }
		
		    else
		    {
                // This header repeats the running-game header pixel for pixel, so names and scores
                // stay visible behind the menu overlay. A layout change meant to look the same in
                // both states has to be made in both copies.
                if (Team1Option == 1)
                {
                    // Same left-name centring on x 320 as in the running branch.
                    stringCenter = ingame.MeasureString("The Redmona Goers");
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(320 - stringCenter.X / 2 + 1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(320 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(320 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(320 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(320 - stringCenter.X / 2, 100), Color.Red);
                }
                else if (Team1Option == 2)
                {
                    stringCenter = ingame.MeasureString("The Back-Yard Yell");
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(320 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(320 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(320 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(320 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(320 - stringCenter.X / 2, 100), Color.LawnGreen);
                }
                else if (Team1Option == 3)
                {
                    stringCenter = ingame.MeasureString("The Aqua Kids");
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(320 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(320 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(320 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(320 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(320 - stringCenter.X / 2, 100), Color.Aqua);
                }
                else if (Team1Option == 4)
                {
                    stringCenter = ingame.MeasureString("The Breath Fangs");
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(320 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(320 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(320 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(320 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(320 - stringCenter.X / 2, 100), Color.Gray);
                }
                else if (Team1Option == 5)
                {
                    stringCenter = ingame.MeasureString("The Psyches");
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(320 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(320 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(320 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(320 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(320 - stringCenter.X / 2, 100), Color.Purple);
                }

                // Cleared for the same reason as in the running branch: an unmatched Team2Option
                // leaves no leftover width.
                stringCenter.X = 0;

                if (Team2Option == 1)
                {
                    stringCenter = ingame.MeasureString("The Redmona Goers");
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(960 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(960 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(960 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(960 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Redmona Goers", new Vector2(960 - stringCenter.X / 2, 100), Color.Red);
                }
                else if (Team2Option == 2)
                {
                    stringCenter = ingame.MeasureString("The Back-Yard Yell");
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(960 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(960 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(960 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(960 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Back-Yard Yell", new Vector2(960 - stringCenter.X / 2, 100), Color.LawnGreen);
                }
                else if (Team2Option == 3)
                {
                    stringCenter = ingame.MeasureString("The Aqua Kids");
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(960 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(960 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(960 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(960 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Aqua Kids", new Vector2(960 - stringCenter.X / 2, 100), Color.Aqua);
                }
                else if (Team2Option == 4)
                {
                    stringCenter = ingame.MeasureString("The Breath Fangs");
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(960 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(960 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(960 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(960 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Breath Fangs", new Vector2(960 - stringCenter.X / 2, 100), Color.Gray);
                }
                else if (Team2Option == 5)
                {
                    stringCenter = ingame.MeasureString("The Psyches");
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(960 - stringCenter.X / 2 +1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(960 - stringCenter.X / 2 +1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(960 - stringCenter.X / 2 -1, 101), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(960 - stringCenter.X / 2 -1, 99), Color.Black);
                    spriteBatch.DrawString(ingame, "The Psyches", new Vector2(960 - stringCenter.X / 2, 100), Color.Purple);
                }

                // Zeroed so the score positions below work out to the fixed x 585 and x 675.
                stringCenter.X = 0;

                // Team 1's score with the same diagonal outline and the same offset as in the
                // running branch.
                spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 +1- 55, 99), Color.Black);
                spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 -1- 55, 101), Color.Black);
                spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 +1- 55, 101), Color.Black);
                spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 -1- 55, 99), Color.Black);
                if (level.team1Colour == "A")
                {spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 - 55, 100), Color.Purple);}
                if (level.team1Colour == "B")
                {spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 - 55, 100), Color.Red);}
                if (level.team1Colour == "C")
                {spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 - 55, 100), Color.Aqua);}
                if (level.team1Colour == "D")
                {spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 - 55, 100), Color.LawnGreen);}
                if (level.team1Colour == "E")
                {spriteBatch.DrawString(ingame, "" + level.team1Score, new Vector2(640 - stringCenter.X / 2 - 55, 100), Color.Gray);}


                spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 +1+ 35, 99), Color.Black);
                spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 -1+ 35, 101), Color.Black);
                spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 +1+ 35, 101), Color.Black);
                spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 -1+ 35, 99), Color.Black);
                if (level.team2Colour == "A")
                {spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 + 35, 100), Color.Purple);}
                if (level.team2Colour == "B")
                {spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 + 35, 100), Color.Red);}
                if (level.team2Colour == "C")
                {spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 + 35, 100), Color.Aqua);}
                if (level.team2Colour == "D")
                {spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 + 35, 100), Color.LawnGreen);}
                if (level.team2Colour == "E")
                {spriteBatch.DrawString(ingame, "" + level.team2Score, new Vector2(640 - stringCenter.X / 2 + 35, 100), Color.Gray);}

                // A MatchSetting below 1 turns level.levelTourneyType off before the game-over
                // test. Such matches always get the normal Re-Start / Settings / Main Menu panel,
                // not the single Continue option. Values of 1 or more leave the flag as it already
                // was.
                if (MatchSetting < 1)
                {level.levelTourneyType = false;}

                // level.gameFinished chooses between the end-of-match panel and the pause panel.
                // Both appear only while level.gameOn is false.
                if (level.gameFinished)
                {
                    // The non-tournament end panel offers three choices over four rows.
                    if (!level.levelTourneyType)
                    {
                        // The 500×500 panel spans x 390–890 and y 150–650. It is centred on x 640,
                        // the same axis every menu label below is centred on.
                        spriteBatch.Draw(InGameMenu, new Rectangle(390, 150, 500, 500), Color.White);

                        // Each label is first drawn gray on rows 275, 350, 425 and 500, which are
                        // 75 pixels apart. The selected one is then redrawn in light gray over it.
                        stringCenter = Arial3.MeasureString("Re-Start");
                        spriteBatch.DrawString(Arial3, "Re-Start", new Vector2(640 - stringCenter.X / 2, 275), Color.Gray);
                        stringCenter = Arial3.MeasureString("Back to Settings");
                        spriteBatch.DrawString(Arial3, "Back to Settings", new Vector2(640 - stringCenter.X / 2, 350), Color.Gray);

                        // A single space fills the third row at y 425, so this panel keeps four
                        // evenly spaced rows while offering three choices. Cursor value 3 maps to
                        // the fourth row at y 500.
                        stringCenter = Arial3.MeasureString(" ");
                        spriteBatch.DrawString(Arial3, " ", new Vector2(640 - stringCenter.X / 2, 425), Color.Gray);
                        stringCenter = Arial3.MeasureString("Back to Main Menu");
                        spriteBatch.DrawString(Arial3, "Back to Main Menu", new Vector2(640 - stringCenter.X / 2, 500), Color.Gray);

                        // The cursor is clamped to 1–3 and the corrected value is written back
                        // into level.inGameMenuPos. The clamps share one else-if chain with the
                        // highlights, so nothing is highlighted on a frame where a clamp happens.
                        // Example: 0 becomes 1 this frame, and Re-Start is lit on the next frame.
                        if (level.inGameMenuPos < 1)
                        {level.inGameMenuPos = 1;}
                        
                        else if (level.inGameMenuPos == 1)
                        {
                            // The highlight is drawn at y 274, one pixel above the gray label at
                            // 275, so the two copies overlap with a slight offset.
                            stringCenter = Arial3.MeasureString("Re-Start");
                            spriteBatch.DrawString(Arial3, "Re-Start", new Vector2(640 - stringCenter.X / 2, 274), Color.LightGray);
                        }

                        else if (level.inGameMenuPos == 2)
                        {
                            // Cursor 2 lights Back to Settings, again one pixel above its gray row
                            // at 350.
                            stringCenter = Arial3.MeasureString("Back to Settings");
                            spriteBatch.DrawString(Arial3, "Back to Settings", new Vector2(640 - stringCenter.X / 2, 349), Color.LightGray);
                        }

                        else if (level.inGameMenuPos == 3)
                        {
                            // Cursor 3 lights the bottom row at y 499 and skips the blank third
                            // row entirely.
                            stringCenter = Arial3.MeasureString("Back to Main Menu");
                            spriteBatch.DrawString(Arial3, "Back to Main Menu", new Vector2(640 - stringCenter.X / 2, 499), Color.LightGray);
                        }
                        else if (level.inGameMenuPos > 3)
                        {level.inGameMenuPos = 3;}

                        // firstPlayer is tested as firstPlayer + 1, so a value of 0 shows P1 and a
                        // value of 3 shows P4; any other value draws no label. The label sits at
                        // (490, 245), in the upper-left part of the panel.
                        if (firstPlayer + 1 == 1)
                        {
                            // Eight black copies, at every one-pixel neighbour (diagonal and
                            // straight), give a fuller outline than the four diagonal copies used
                            // in the header. The red fill is then drawn at the centre, (490, 245).
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(489, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(491, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(491, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(489, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(489, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(491, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(490, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(490, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(490, 245), Color.Red);
                        }
                        else if (firstPlayer + 1 == 2)
                        {
                            // P2 uses a blue fill; P3 uses green and P4 purple. All four labels
                            // share the same outline and position.
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(489, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(491, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(491, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(489, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(489, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(491, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(490, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(490, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(490, 245), Color.Blue);
                        }
                        else if (firstPlayer + 1 == 3)
                        {
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(489, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(491, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(491, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(489, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(489, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(491, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(490, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(490, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(490, 245), Color.Green);
                        }
                        else if (firstPlayer + 1 == 4)
                        {
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(489, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(491, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(491, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(489, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(489, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(491, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(490, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(490, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(490, 245), Color.Purple);
                        }
                    }
                    else//tourney game over
                    {
                        // The tournament end panel uses the same 500×500 area as the other panels.
                        spriteBatch.Draw(InGameMenu, new Rectangle(390, 150, 500, 500), Color.White);

                        // Continue is drawn gray and then light gray one pixel higher, so it
                        // always shows as selected. level.inGameMenuPos is neither read nor
                        // clamped in this branch.
                        stringCenter = Arial3.MeasureString("Continue");
                        spriteBatch.DrawString(Arial3, "Continue", new Vector2(640 - stringCenter.X / 2, 275), Color.Gray);
                        stringCenter = Arial3.MeasureString("Continue");
                        spriteBatch.DrawString(Arial3, "Continue", new Vector2(640 - stringCenter.X / 2, 274), Color.LightGray);
                    }
                }
                else
                {
                    // This check writes the game's own levelTourneyType field, not
                    // level.levelTourneyType used in the game-over branch above. The test just
                    // below reads this same field, so the two flags are set and read
                    // independently.
                    if (MatchSetting < 1)
                    {levelTourneyType = false;}

                    if (!levelTourneyType)
                    {
                        // The pause panel uses the same area and the same four row positions, here
                        // with four real choices, starting with Resume.
                        spriteBatch.Draw(InGameMenu, new Rectangle(390, 150, 500, 500), Color.White);

                        // All four labels start gray, and the selected row is redrawn in light
                        // gray below.
                        stringCenter = Arial3.MeasureString("Resume");
                        spriteBatch.DrawString(Arial3, "Resume", new Vector2(640 - stringCenter.X / 2, 275), Color.Gray);
                        stringCenter = Arial3.MeasureString("Re-Start");
                        spriteBatch.DrawString(Arial3, "Re-Start", new Vector2(640 - stringCenter.X / 2, 350), Color.Gray);
                        stringCenter = Arial3.MeasureString("Back to Settings");
                        spriteBatch.DrawString(Arial3, "Back to Settings", new Vector2(640 - stringCenter.X / 2, 425), Color.Gray);
                        stringCenter = Arial3.MeasureString("Back to Main Menu");
                        spriteBatch.DrawString(Arial3, "Back to Main Menu", new Vector2(640 - stringCenter.X / 2, 500), Color.Gray);

                        // The cursor range is 1–4 for this panel. As in the end panel, a frame
                        // where a clamp happens draws no highlight.
                        if (level.inGameMenuPos < 1)
                        { level.inGameMenuPos = 1; }

                        else if (level.inGameMenuPos == 1)
                        {
                            // Unlike the end panel, the pause highlights for rows 1–3 are drawn at
                            // the same y as their gray labels, so they cover them exactly.
                            stringCenter = Arial3.MeasureString("Resume");
                            spriteBatch.DrawString(Arial3, "Resume", new Vector2(640 - stringCenter.X / 2, 275), Color.LightGray);
                        }

                        else if (level.inGameMenuPos == 2)
                        {
                            stringCenter = Arial3.MeasureString("Re-Start");
                            spriteBatch.DrawString(Arial3, "Re-Start", new Vector2(640 - stringCenter.X / 2, 350), Color.LightGray);
                        }

                        else if (level.inGameMenuPos == 3)
                        {
                            stringCenter = Arial3.MeasureString("Back to Settings");
                            spriteBatch.DrawString(Arial3, "Back to Settings", new Vector2(640 - stringCenter.X / 2, 425), Color.LightGray);
                        }

                        else if (level.inGameMenuPos == 4)
                        {
                            // Only Back to Main Menu is lit one pixel up, at y 499, above its gray
                            // label at 500.
                            stringCenter = Arial3.MeasureString("Back to Main Menu");
                            spriteBatch.DrawString(Arial3, "Back to Main Menu", new Vector2(640 - stringCenter.X / 2, 499), Color.LightGray);
                        }
                        else if (level.inGameMenuPos > 4)
                        { level.inGameMenuPos = 4; }

                        // Same player label as on the end panel, driven by the same zero-based
                        // firstPlayer.
                        if (firstPlayer + 1 == 1)
                        {
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(489, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(491, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(491, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(489, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(489, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(491, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(490, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(490, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P1", new Vector2(490, 245), Color.Red);
                        }
                        else if (firstPlayer + 1 == 2)
                        {
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(489, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(491, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(491, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(489, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(489, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(491, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(490, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(490, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P2", new Vector2(490, 245), Color.Blue);
                        }
                        else if (firstPlayer + 1 == 3)
                        {
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(489, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(491, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(491, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(489, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(489, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(491, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(490, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(490, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P3", new Vector2(490, 245), Color.Green);
                        }
                        else if (firstPlayer + 1 == 4)
                        {
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(489, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(491, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(491, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(489, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(489, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(491, 245), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(490, 244), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(490, 246), Color.Black);
                            spriteBatch.DrawString(Arial2, "P4", new Vector2(490, 245), Color.Purple);
                        }
                    }
                    else//tourney game paused
                    {
                        // The tournament pause panel offers two rows: Continue at y 275 and Give
                        // Up at 350.
                        spriteBatch.Draw(InGameMenu, new Rectangle(390, 150, 500, 500), Color.White);

                        stringCenter = Arial3.MeasureString("Continue");
                        spriteBatch.DrawString(Arial3, "Continue", new Vector2(640 - stringCenter.X / 2, 275), Color.Gray);
                        stringCenter = Arial3.MeasureString("Give Up");
                        spriteBatch.DrawString(Arial3, "Give Up", new Vector2(640 - stringCenter.X / 2, 350), Color.Gray);

                        // This lower clamp is a separate if, not the start of an else-if chain. A
                        // cursor below 1 is set to 1 and Continue is highlighted in the same
                        // frame. The upper clamp to 2 is still chained, so that frame draws no
                        // highlight.
                        if (level.inGameMenuPos < 1)
                        {level.inGameMenuPos = 1;}
                        if (level.inGameMenuPos == 1)
                        {
                            // Both highlights here are drawn one pixel above their gray labels, at
                            // 274 and 349.
                            stringCenter = Arial3.MeasureString("Continue");
                            spriteBatch.DrawString(Arial3, "Continue", new Vector2(640 - stringCenter.X / 2, 274), Color.LightGray);
                        }
                        else if (level.inGameMenuPos == 2)
                        {
                            // Give Up is the only other choice, so cursor 2 is the highest value
                            // this panel accepts.
                            stringCenter = Arial3.MeasureString("Give Up");
                            spriteBatch.DrawString(Arial3, "Give Up", new Vector2(640 - stringCenter.X / 2, 349), Color.LightGray);
                        }
                        else if (level.inGameMenuPos > 2)
                        {level.inGameMenuPos = 2;}
                    }
                }
            }

		    // Closes the batch opened at the top. The queued draws go out in call order, so every
		    // outline ends up beneath its fill.
		    spriteBatch.End();
	    }

    }
}
