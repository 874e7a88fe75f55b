/*
 * Drives a paid copy through the exhibition menu, team select and a match with the one virtual
 * pad, then checks what reaches the match and how goals and the clock end it. Each test hands
 * GameDriver.Play a local script that yields the frames to wait before its next step. JoinAndStart
 * and ReadyAndStart share the team-select sequence, and BallInGoal forces a goal. Game fields are
 * read and written by dotted name through reflection, so renaming a field these strings name fails
 * the tests only when they run.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;
using GameState = ObmeLia.Game1.GameState;

namespace ObmeLia.Tests
{
    /// <summary>
    /// The exhibition when paid: its settings, team select, and the match it starts.
    /// </summary>
    public class ExhibitionTests
    {
        /// <summary>
        /// Each Tap waits 12 frames, so six DPadDown taps take 72 frames; a count of 0 yields
        /// nothing.
        /// </summary>
        private static IEnumerable<int> Taps(GameDriver g, Buttons button, int count)
        {
            for (int i = 0; i < count; i++)
            {
                foreach (int f in g.Tap(button)) yield return f;
            }
        }

        /// <summary>
        /// Row 10 opens team select; pad one joins with A, takes column 2 with A, and on row 7
        /// readies with Right and starts with Right again.
        /// </summary>
        private static IEnumerable<int> JoinAndStart(GameDriver g)
        {
            // Both callers press Down nine times from the menu's first row before calling this.
            // The assert stops the script here if the cursor is off row 10.
            foreach (int f in g.Tap(Buttons.A)) yield return f;
            Assert.Equal(GameState.teamSelect, g.currentState);
            foreach (int f in g.Tap(Buttons.A)) yield return f;
            foreach (int f in g.Tap(Buttons.A)) yield return f;
            // Taking column 2 leaves the striker option at 1, the same value the first test sees
            // after its own join.
            Assert.Equal(1, g.Get<int>("Team1StrikerOption"));
            // From row 1, six downs reach row 7, where ReadyAndStart expects the cursor.
            foreach (int f in Taps(g, Buttons.DPadDown, 6)) yield return f;
            foreach (int f in ReadyAndStart(g)) yield return f;
            // Until fails the script if the match has not appeared within 60 frames of the start
            // press.
            foreach (int f in g.Until(() => g.currentState == GameState.mainGame, 60)) yield return f;
            // Ten more frames let the match settle before the caller reads or moves anything.
            yield return 10;
        }

        /// <summary>
        /// On row 7 of column 2, Right readies it; the first player, free to roam the columns
        /// again, starts the match with Right as the cursor comes back onto that column.
        /// </summary>
        private static IEnumerable<int> ReadyAndStart(GameDriver g)
        {
            foreach (int f in g.Tap(Buttons.DPadRight)) yield return f;
            // Checking readiness here makes a missed Right fail at once instead of at the match
            // wait.
            Assert.True(g.Get<bool>("Slot2Ready"));
            foreach (int f in g.Tap(Buttons.DPadLeft)) yield return f;
            foreach (int f in g.Tap(Buttons.DPadRight)) yield return f;
        }

        /// <summary>
        /// Puts the ball on a goal and waits for the goal to count.
        /// </summary>
        private static IEnumerable<int> BallInGoal(GameDriver g, int goal)
        {
            // Copying a goal sign's position onto the first ball scores into that goal; index 0 or
            // 1 picks the goal.
            g.Set("level.Ball.0.position", g.Get<Vector2>("level.Signs." + goal + ".position"));
            // Callers read the scores right after these two frames, so the goal must register
            // within them.
            yield return 2;
        }

        [Fact]
        public void SettingsAndTeamSelectStartAMatchThatThePadPlays()
        {
            GameDriver game = GameDriver.Play(Script);
            // Play redirects the console into Output for the run, so any message the game printed
            // can be searched here.
            Assert.Contains("Connect all controllers", game.Output.ToString());

            IEnumerable<int> Script(GameDriver g)
            {
                // Purchase must come before the menu, because a trial copy keeps the exhibition
                // shut, as TrialLocksExhibitionAndDeleteSave shows.
                g.Purchase();
                foreach (int f in g.ToMainMenu()) yield return f;
                foreach (int f in g.OpenMenuItem(3)) yield return f;
                Assert.Equal(GameState.exhibitionMenu, g.currentState);
                // Right twice on row 1, Right on rows 2 and 3, and Left on rows 8 and 9. The
                // asserts after the match starts show the result: a Fire level, a start time of
                // 120 and five goals to win.
                foreach (int f in Taps(g, Buttons.DPadRight, 2)) yield return f;
                foreach (int f in g.Tap(Buttons.DPadDown)) yield return f;
                foreach (int f in g.Tap(Buttons.DPadRight)) yield return f;
                foreach (int f in g.Tap(Buttons.DPadDown)) yield return f;
                foreach (int f in g.Tap(Buttons.DPadRight)) yield return f;
                foreach (int f in Taps(g, Buttons.DPadDown, 5)) yield return f;
                foreach (int f in g.Tap(Buttons.DPadLeft)) yield return f;
                foreach (int f in g.Tap(Buttons.DPadDown)) yield return f;
                foreach (int f in g.Tap(Buttons.DPadLeft)) yield return f;
                foreach (int f in g.Tap(Buttons.DPadDown)) yield return f;
                // With the striker option forced to 2, A on row 10 leaves the game in the
                // exhibition menu.
                g.Set("Team1StrikerOption", 2);
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.Equal(GameState.exhibitionMenu, g.currentState);
                // With 6 the same A opens team select, so this field's value decides whether the
                // start row goes on.
                g.Set("Team1StrikerOption", 6);

                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.Equal(GameState.teamSelect, g.currentState);
                g.Set("Team1KeeperOption", 1);
                int purple = 0;
                // CountPixels waits two frames for a captured frame, then hands its count to the
                // lambda, since an iterator cannot return a value.
                foreach (int f in g.CountPixels(new Rectangle(395, 300, 150, 40), Color.Purple, n => purple = n)) yield return f;
                Assert.True(purple > 0, "column 2's computer level is not drawn while a pad holds column 1");
                // Keeper option 7 is the value the match later reports in
                // controls.Team1KeeperOption.
                g.Set("Team1KeeperOption", 7);
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                g.Set("Team1StrikerOption", 2);
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                // Striker option 2 survives this A unchanged, while 6 is replaced by 1 on the next
                // A.
                Assert.Equal(2, g.Get<int>("Team1StrikerOption"));
                g.Set("Team1StrikerOption", 6);
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.Equal(1, g.Get<int>("Team1StrikerOption"));
                Assert.Equal("Vamp", g.Get<object>("player2Face").ToString());
                // Right on column 2 cycles player two's face, so it no longer reads Vamp.
                foreach (int f in g.Tap(Buttons.DPadRight)) yield return f;
                Assert.NotEqual("Vamp", g.Get<object>("player2Face").ToString());
                foreach (int f in g.Tap(Buttons.DPadDown)) yield return f;
                foreach (int f in g.Tap(Buttons.DPadLeft)) yield return f;
                // After Down and Left, slot 2's power reads 6 and its HCap reads 1.
                Assert.Equal(6, g.Get<int>("Slot2Pwr"));
                Assert.Equal(1, g.Get<int>("Slot2HCap"));
                // Row 2 plus five downs is row 7, the row ReadyAndStart works on.
                foreach (int f in Taps(g, Buttons.DPadDown, 5)) yield return f;
                foreach (int f in ReadyAndStart(g)) yield return f;
                foreach (int f in g.Until(() => g.currentState == GameState.mainGame, 60)) yield return f;

                Assert.Equal("Fire", g.Get<string>("level.levelTheme"));
                Assert.Equal(120.0, g.Get<double>("controls.startTime"));
                Assert.Equal(5, g.Get<int>("level.Ball.0.goalsToWin"));
                Assert.Equal(7, g.Get<int>("controls.Team1KeeperOption"));
                Assert.Equal(1, g.Get<int>("controls.Team1StrikerOption"));
                // Slot 1 went to a computer control and slot 2 to pad one, which joined column 2.
                Assert.Equal("C3Control", g.Get<string>("controls.PlayerSlot1Occupier"));
                Assert.Equal("P1Control", g.Get<string>("controls.PlayerSlot2Occupier"));
                // Finds the ball player in slot 2, the one pad one drives.
                int player = 0;
                while (g.Get<int>("level.BallPlayer." + player + ".PlayerSlotOccupied") != 2)
                {
                    player++;
                }
                // Thirty frames let play begin before the player's position is sampled.
                yield return 30;
                float x = g.Get<Vector2>("level.BallPlayer." + player + ".position").X;
                // Axis 0 is the left stick's X. Holding it fully right for 30 frames must move the
                // player more than 20 units right, and it is reset to 0 so the pad rests
                // afterwards.
                g.Axis(0, 32767);
                yield return 30;
                g.Axis(0, 0);
                Assert.True(g.Get<Vector2>("level.BallPlayer." + player + ".position").X > x + 20);
            }
        }

        [Fact]
        public void GoalsCountAndRestartTheBallTheLimitAndClockEndTheMatchAndMenusLeadOn()
        {
            GameDriver.Play(Script);

            IEnumerable<int> Script(GameDriver g)
            {
                g.Purchase();
                foreach (int f in g.ToMainMenu()) yield return f;
                foreach (int f in g.OpenMenuItem(3)) yield return f;
                // Eight downs reach row 9, Left changes it, and one more Down reaches row 10 for
                // JoinAndStart.
                foreach (int f in Taps(g, Buttons.DPadDown, 8)) yield return f;
                foreach (int f in g.Tap(Buttons.DPadLeft)) yield return f;
                foreach (int f in g.Tap(Buttons.DPadDown)) yield return f;
                foreach (int f in JoinAndStart(g)) yield return f;

                // Which team owns sign 0 is read rather than assumed. If it is team 1's, a ball
                // there scores 1 for team 2 and 0 for team 1.
                bool firstIsTeam1s = g.Get<bool>("level.Signs.0.team1sGoal");
                foreach (int f in BallInGoal(g, 0)) yield return f;
                Assert.Equal(firstIsTeam1s ? 0 : 1, g.Get<int>("level.team1Score"));
                Assert.Equal(firstIsTeam1s ? 1 : 0, g.Get<int>("level.team2Score"));
                // Within 90 frames the ball attends again and has been moved more than 100 units
                // from the goal it entered.
                foreach (int f in g.Until(() => g.Get<bool>("level.Ball.0.payingAttention"), 90)) yield return f;
                Vector2 goal = g.Get<Vector2>("level.Signs.0.position");
                Assert.True(Vector2.Distance(goal, g.Get<Vector2>("level.Ball.0.position")) > 100);

                // Team 1 is set to 9 and the ball is then put in team 2's goal, so the goal takes
                // team 1 to 10 and the match must finish.
                g.Set("level.team1Score", 9);
                g.Set("level.team2Score", 0);
                foreach (int f in BallInGoal(g, firstIsTeam1s ? 1 : 0)) yield return f;
                foreach (int f in g.Until(() => g.Get<bool>("level.gameFinished"), 90)) yield return f;
                Assert.False(g.Get<bool>("level.gameOn"));
                // A on the finished match starts a new one with the scores back at 0.
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.True(g.Get<bool>("level.gameOn"));
                Assert.Equal(0, g.Get<int>("level.team1Score"));

                // Start pauses without finishing the match. Down then A picks the pause menu's
                // second item, which restarts play and clears team 2's forced 3.
                foreach (int f in g.Tap(Buttons.Start)) yield return f;
                Assert.False(g.Get<bool>("level.gameOn"));
                Assert.False(g.Get<bool>("level.gameFinished"));
                g.Set("level.team2Score", 3);
                foreach (int f in g.Tap(Buttons.DPadDown)) yield return f;
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.True(g.Get<bool>("level.gameOn"));
                Assert.Equal(0, g.Get<int>("level.team2Score"));

                // The pause menu's third item, two downs from its top, leaves for the exhibition
                // menu.
                foreach (int f in g.Tap(Buttons.Start)) yield return f;
                foreach (int f in Taps(g, Buttons.DPadDown, 2)) yield return f;
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.Equal(GameState.exhibitionMenu, g.currentState);

                // Nine downs from row 1 reach row 10 again without changing any setting.
                foreach (int f in Taps(g, Buttons.DPadDown, 9)) yield return f;
                foreach (int f in JoinAndStart(g)) yield return f;
                // Warp makes each Update see a full second elapsed, so the clock runs out within
                // 400 frames; it is reset to 0 before the menu taps.
                g.Warp = 1;
                foreach (int f in g.Until(() => g.Get<bool>("level.gameFinished"), 400)) yield return f;
                g.Warp = 0;
                // GameTimeLeft is read as an object and converted, so its numeric type does not
                // matter. Zero shows that the clock ended this match, not the score.
                Assert.Equal(0.0, Convert.ToDouble(g.Get<object>("level.Ball.0.GameTimeLeft")));
                // Two downs and A on the finished match go to the main menu.
                foreach (int f in Taps(g, Buttons.DPadDown, 2)) yield return f;
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.Equal(GameState.mainMenu, g.currentState);
            }
        }
    }
}
