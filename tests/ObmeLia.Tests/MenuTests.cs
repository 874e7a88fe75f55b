/*
 * Checks the save round trip and the main-menu items that stay out of a match. Each menu test runs
 * the game under GameDriver with a script of pad taps and frame waits. WriteSave and ReadSave
 * bypass the menus: the first sets a Game1's private save and calls its DoSaveGame, and the second
 * deserializes the single .sav file with XmlSerializer. Tests that need earlier progress write it
 * into a new data folder and pass that folder to Play, so the game loads it at start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Xunit;
using GameState = ObmeLia.Game1.GameState;

namespace ObmeLia.Tests
{
    /// <summary>
    /// Start, the main menu and its items that stay out of a match: tutorial, credits, quit,
    /// delete save and the locked exhibition, and the save file they rest on.
    /// </summary>
    public class MenuTests
    {
        /// <summary>
        /// Gives the game earlier progress, written by the game's own DoSaveGame.
        /// </summary>
        private static void WriteSave(string dataHome, Save save)
        {
            // On Linux, .NET resolves LocalApplicationData from XDG_DATA_HOME, so the save
            // container lands under this test's folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            Game1 game = new Game1();
            GameDriver.Games.Add(game);
            // The private save is set and DoSaveGame is called directly, so no intro or menu runs
            // for this game.
            typeof(Game1).GetField("save", GameDriver.All).SetValue(game, save);
            typeof(Game1).GetMethod("DoSaveGame", GameDriver.All).Invoke(game, new object[] { new StorageDevice() });
        }

        private static Save ReadSave(string dataHome)
        {
            // SaveFile asserts exactly one .sav under the folder; a second file fails here.
            using (Stream stream = File.OpenRead(GameDriver.SaveFile(dataHome)))
            {
                return (Save)new XmlSerializer(typeof(Save)).Deserialize(stream);
            }
        }

        [Fact]
        public void SaveWrittenByOneGameIsReadBackByTheNext()
        {
            string dataHome = GameDriver.NewDataHome();
            Save given = new Save();
            int value = 1;
            // Bools are all false and every other field takes the next integer from 1. A field
            // read back into the wrong place then shows a different number.
            foreach (FieldInfo field in typeof(Save).GetFields())
            {
                field.SetValue(given, field.FieldType == typeof(bool) ? (object)false : value++);
            }
            WriteSave(dataHome, given);
            // The file is XML with one element per field.
            Assert.Contains("<natureWins>1</natureWins>", File.ReadAllText(GameDriver.SaveFile(dataHome)));
            Game1 second = new Game1();
            GameDriver.Games.Add(second);
            {
                // A separate Game1 loads through DoLoadGame while XDG_DATA_HOME still points at
                // the same folder.
                typeof(Game1).GetMethod("DoLoadGame", GameDriver.All).Invoke(second, new object[] { new StorageDevice() });
                Save loaded = (Save)typeof(Game1).GetField("save", GameDriver.All).GetValue(second);
                foreach (FieldInfo field in typeof(Save).GetFields())
                {
                    // Equals compares the boxed values by value, and the field name labels any
                    // mismatch.
                    Assert.True(Equals(field.GetValue(given), field.GetValue(loaded)), field.Name);
                }
            }
        }

        [Fact]
        public void StartGoesFromIntroThroughStartScreenToMainMenuWithTheSavedProgress()
        {
            string dataHome = GameDriver.NewDataHome();
            // A fresh save has hydroLock true, as the delete-save test shows, so reading false
            // after start proves this file was loaded.
            WriteSave(dataHome, new Save { natureWins = 3, hydroLock = false });
            GameDriver.Play(Script, dataHome);

            IEnumerable<int> Script(GameDriver g)
            {
                // The script's first step runs on frame 1, still inside the intro.
                Assert.Equal(GameState.intro, g.currentState);
                foreach (int f in g.Until(() => g.currentState != GameState.intro)) yield return f;
                Assert.Equal(GameState.startScreen, g.currentState);
                // The intro must end between frames 650 and 760; Until itself allows up to 1500.
                Assert.InRange(g.Frame, 650, 760);
                foreach (int f in g.ToMainMenu()) yield return f;
                // ToMainMenu's Start press loads the save, so the values written before Play
                // appear here.
                Assert.Equal(3, g.Get<int>("save.natureWins"));
                Assert.False(g.Get<bool>("save.hydroLock"));
            }
        }

        [Fact]
        public void TutorialTurnsThreePagesThenReturnsToMainMenu()
        {
            GameDriver.Play(Script);

            IEnumerable<int> Script(GameDriver g)
            {
                foreach (int f in g.ToMainMenu()) yield return f;
                // Item 2 is the tutorial; two A presses turn it from page One to Three.
                foreach (int f in g.OpenMenuItem(2)) yield return f;
                Assert.Equal(GameState.Tutorial, g.currentState);
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.Equal("Three", g.Get<object>("tutPage").ToString());
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.Equal(GameState.mainMenu, g.currentState);
            }
        }

        [Fact]
        public void CreditsRollUpAndPadASkipsThemToMainMenu()
        {
            GameDriver.Play(Script);

            IEnumerable<int> Script(GameDriver g)
            {
                foreach (int f in g.ToMainMenu()) yield return f;
                foreach (int f in g.OpenMenuItem(4)) yield return f;
                Assert.Equal(GameState.credits, g.currentState);
                // Credits scroll by lowering origin's Y, so 20 frames must lift it by more than
                // 20.
                float start = g.Get<Microsoft.Xna.Framework.Vector2>("origin").Y;
                yield return 20;
                Assert.True(g.Get<Microsoft.Xna.Framework.Vector2>("origin").Y < start - 20);
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.Equal(GameState.mainMenu, g.currentState);
            }
        }

        [Fact]
        public void QuitNoReturnsToMainMenuAndYesEndsTheProgram()
        {
            // Yes exits the game while the script is still waiting, so the script never finishes
            // and the state stays confirmQuit.
            GameDriver game = GameDriver.Play(Script);
            Assert.False(game.ScriptFinished);
            Assert.Equal(GameState.confirmQuit, game.currentState);

            IEnumerable<int> Script(GameDriver g)
            {
                foreach (int f in g.ToMainMenu()) yield return f;
                // Item 1 is quit, and A here answers No, returning to the main menu.
                foreach (int f in g.OpenMenuItem(1)) yield return f;
                Assert.Equal(GameState.confirmQuit, g.currentState);
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.Equal(GameState.mainMenu, g.currentState);
                foreach (int f in g.OpenMenuItem(1)) yield return f;
                // Up moves to Yes. Press is used without a following Tap because the game ends
                // before the script would resume.
                foreach (int f in g.Tap(Buttons.DPadUp)) yield return f;
                g.Press(Buttons.A);
                yield return 60;
            }
        }

        [Fact]
        public void TrialLocksExhibitionAndDeleteSave()
        {
            // The exhibition and the purchase attempt each print through the Guide class's message
            // boxes into Output.
            GameDriver game = GameDriver.Play(Script);
            Assert.Contains("Mode Locked", game.Output.ToString());
            Assert.Contains("Cannot Purchase", game.Output.ToString());

            IEnumerable<int> Script(GameDriver g)
            {
                foreach (int f in g.ToMainMenu()) yield return f;
                foreach (int f in g.OpenMenuItem(3)) yield return f;
                // Five frames give the game time to change state; staying on mainMenu shows the
                // locked item did not open.
                yield return 5;
                Assert.Equal(GameState.mainMenu, g.currentState);
                // Item 5 is delete save, also shut on a trial.
                foreach (int f in g.OpenMenuItem(5)) yield return f;
                yield return 5;
                Assert.Equal(GameState.mainMenu, g.currentState);
            }
        }

        [Fact]
        public void PaidDeleteSaveNoKeepsProgressAndYesWritesAFreshSave()
        {
            string dataHome = GameDriver.NewDataHome();
            WriteSave(dataHome, new Save { natureWins = 4, forceLosses = 2, hydroLock = false });
            GameDriver.Play(Script, dataHome);
            // After Yes the file holds a fresh save: wins and losses at 0 and all four locks set.
            Save written = ReadSave(dataHome);
            Assert.Equal(0, written.natureWins);
            Assert.Equal(0, written.forceLosses);
            Assert.True(written.hydroLock && written.forceLock && written.painLock && written.titanLock);

            IEnumerable<int> Script(GameDriver g)
            {
                g.Purchase();
                foreach (int f in g.ToMainMenu()) yield return f;
                foreach (int f in g.OpenMenuItem(5)) yield return f;
                Assert.Equal(GameState.confirm, g.currentState);
                // A alone answers No, leaving both the save in memory and the file at 4 wins.
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.Equal(GameState.mainMenu, g.currentState);
                Assert.Equal(4, g.Get<int>("save.natureWins"));
                Assert.Equal(4, ReadSave(dataHome).natureWins);
                foreach (int f in g.OpenMenuItem(5)) yield return f;
                // Up then A answers Yes, which resets the save in memory to 0 wins.
                foreach (int f in g.Tap(Buttons.DPadUp)) yield return f;
                foreach (int f in g.Tap(Buttons.A)) yield return f;
                Assert.Equal(GameState.mainMenu, g.currentState);
                Assert.Equal(0, g.Get<int>("save.natureWins"));
            }
        }
    }
}
