/*
 * Drives the game through scripted controller input to check the tournament flow and what reaches
 * the save file. Each test gets a fresh data directory from NewDataHome, hands a local iterator
 * script to GameDriver.Play, and then reads the save file in that directory. The scripts read and
 * write game state through string paths with Get and Set. StartMatchFromIntermission takes the
 * game from the tournament menu or team select into a match, and PlayToEnd finishes that match
 * with a chosen score. Each helper expects the state the step before it left, so each match calls
 * them in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework.Input;
using Xunit;
using GameState = ObmeLia.Game1.GameState;

namespace ObmeLia.Tests
{
    /// <summary>
    /// The tournament: cups, intermissions, team select, semifinal and final, and what the save
    /// keeps of them.
    /// </summary>
    public class TournamentTests
    {
        /// <summary>
        /// From the intermission picture: A opens team select, then Up and Right on row 7 readies
        /// column 2 and starts the match.
        /// </summary>
        internal static IEnumerable<int> StartMatchFromIntermission(GameDriver g, int matchNo)
        {
            // Skipping the A tap when the game is not on the tournament menu lets the helper also
            // run when the game has already reached team select.
            if (g.currentState == GameState.tournamentMenu)
            {
                Assert.True(g.Get<bool>("intermissionPoint"));
                foreach (int f in g.Tap(Buttons.A)) yield return f;
            }
            Assert.Equal(GameState.teamSelect, g.currentState);
            // In the win test, match 1 is scored 3 to 1 and match 2 is scored 4 to 1. The save
            // later reports these as the semifinal and final scores.
            Assert.Equal(matchNo, g.Get<int>("tourneyMatchNo"));
            // The P1 cursor must already be at X 2, because the Up and Right taps that follow are
            // counted from there.
            Assert.Equal(2f, g.Get<Microsoft.Xna.Framework.Vector2>("P1MenuCoordinates").X);
            foreach (int f in g.Tap(Buttons.DPadUp)) yield return f;
            foreach (int f in g.Tap(Buttons.DPadRight)) yield return f;
            // The second argument caps how long Until waits for the match to begin.
            foreach (int f in g.Until(() => g.currentState == GameState.mainGame, 60)) yield return f;
        }

        /// <summary>
        /// Runs the clock down by passing a second of game time a frame, gives the match its
        /// score just before the end, and takes the finish menu's one entry.
        /// </summary>
        internal static IEnumerable<int> PlayToEnd(GameDriver g, int team1, int team2)
        {
            // Warp is set only while the clock runs down and is reset to 0 once the match reports
            // it is finished.
            g.Warp = 1;
            // GameTimeLeft is read as an object and converted, so the test does not depend on its
            // numeric type. The threshold of 3 leaves time to write the score before the match
            // ends, and 700 caps the wait.
            foreach (int f in g.Until(() => Convert.ToDouble(g.Get<object>("level.Ball.0.GameTimeLeft")) <= 3, 700)) yield return f;
            // The scores are written directly rather than played for, which fixes the result of
            // the match.
            g.Set("level.team1Score", team1);
            g.Set("level.team2Score", team2);
            foreach (int f in g.Until(() => g.Get<bool>("level.gameFinished"), 30)) yield return f;
            g.Warp = 0;
            yield return 5;
            // A on the finish menu is followed by a bounded wait for the game to leave mainGame.
            g.Press(Buttons.A);
            foreach (int f in g.Until(() => g.currentState != GameState.mainGame, 30)) yield return f;
            yield return 10;
        }

        /// <summary>
        /// Wins both matches of cup 1. It checks the result twice: once in the live save fields
        /// inside the script, and again in the XML written to disk after Play returns.
        /// </summary>
        [Fact]
        public void WinningCupOneCountsAWinKeepsBestScoresUnlocksCupTwoAndSaves()
        {
            string dataHome = GameDriver.NewDataHome();
            GameDriver.Play(Script, dataHome);
            string saved = File.ReadAllText(GameDriver.SaveFile(dataHome));
            Assert.Contains("<natureWins>1</natureWins>", saved);
            Assert.Contains("<hydroLock>false</hydroLock>", saved);
            Assert.Contains("<natureFinalScoreA>4</natureFinalScoreA>", saved);

            IEnumerable<int> Script(GameDriver g)
            {
                foreach (int f in g.ToMainMenu()) yield return f;
                foreach (int f in g.OpenMenuItem(0)) yield return f;
                Assert.Equal(GameState.tournamentMenu, g.currentState);
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                foreach (int f in StartMatchFromIntermission(g, 1)) yield return f;
                Assert.Equal(1, g.Get<int>("controls.Team1StrikerOption"));
                foreach (int f in PlayToEnd(g, 3, 1)) yield return f;
                // After the semifinal the win count is still 0. It becomes 1 only once the final
                // has been won.
                Assert.Equal(0, g.Get<int>("save.natureWins"));
                foreach (int f in StartMatchFromIntermission(g, 2)) yield return f;
                foreach (int f in PlayToEnd(g, 4, 1)) yield return f;
                Assert.Equal(GameState.mainMenu, g.currentState);
                Assert.Equal(1, g.Get<int>("save.natureWins"));
                Assert.Equal(3, g.Get<int>("save.natureSemifinalScoreA"));
                Assert.Equal(1, g.Get<int>("save.natureSemifinalScoreB"));
                Assert.Equal(4, g.Get<int>("save.natureFinalScoreA"));
                Assert.Equal(1, g.Get<int>("save.natureFinalScoreB"));
                // Winning this cup clears hydroLock, while forceLock stays set.
                Assert.False(g.Get<bool>("save.hydroLock"));
                Assert.True(g.Get<bool>("save.forceLock"));
            }
        }

        /// <summary>
        /// Checks that a locked cup cannot be entered, that backing out reaches the main menu, and
        /// that a match quit mid-play adds a loss.
        /// </summary>
        [Fact]
        public void LockedCupsRefuseBackingOutReachesMainMenuAndAQuitMatchCountsALoss()
        {
            string dataHome = GameDriver.NewDataHome();
            GameDriver game = GameDriver.Play(Script, dataHome);
            Assert.Contains("Tourney Locked", game.Output.ToString());
            Assert.Contains("<natureLosses>1</natureLosses>", File.ReadAllText(GameDriver.SaveFile(dataHome)));

            IEnumerable<int> Script(GameDriver g)
            {
                foreach (int f in g.ToMainMenu()) yield return f;
                g.Set("save.painLock", false);
                foreach (int f in g.OpenMenuItem(0)) yield return f;
                // Down from cup 1 selects cup 2, and A there is refused. Two more Downs then reach
                // cup 4, as asserted.
                foreach (int f in g.Tap(Buttons.DPadDown)) yield return f;
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.False(g.Get<bool>("intermissionPoint"));
                foreach (int f in g.Tap(Buttons.DPadDown)) yield return f;
                foreach (int f in g.Tap(Buttons.DPadDown)) yield return f;
                Assert.Equal(4, g.Get<int>("tourneyNo"));
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.False(g.Get<bool>("intermissionPoint"));
                Assert.Equal(GameState.tournamentMenu, g.currentState);

                // Cup 1 is the cup the first test enters on a fresh save. The two A taps then lead
                // into its team select.
                g.Set("tourneyNo", 1);
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.Equal(GameState.teamSelect, g.currentState);
                // Y returns from team select to the tournament menu, and B then leaves for the
                // main menu.
                foreach (int f in g.Tap(Buttons.Y)) yield return f;
                Assert.Equal(GameState.tournamentMenu, g.currentState);
                foreach (int f in g.Tap(Buttons.B)) yield return f;
                yield return 10;
                Assert.Equal(GameState.mainMenu, g.currentState);

                foreach (int f in g.OpenMenuItem(0)) yield return f;
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                foreach (int f in StartMatchFromIntermission(g, 1)) yield return f;
                yield return 10;
                // Start pauses the match, so gameOn turns false. Down then A takes the pause
                // menu's second entry, which ends the match.
                foreach (int f in g.Tap(Buttons.Start)) yield return f;
                Assert.False(g.Get<bool>("level.gameOn"));
                foreach (int f in g.Tap(Buttons.DPadDown)) yield return f;
                g.Press(Buttons.A);
                foreach (int f in g.Until(() => g.currentState != GameState.mainGame, 30)) yield return f;
                yield return 10;
                Assert.Equal(GameState.mainMenu, g.currentState);
                // Quitting raises the loss count to 1 and leaves the win count at 0.
                Assert.Equal(1, g.Get<int>("save.natureLosses"));
                Assert.Equal(0, g.Get<int>("save.natureWins"));
            }
        }
    }
}
