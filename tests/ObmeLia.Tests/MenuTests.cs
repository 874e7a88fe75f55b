using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework.Input;
using Xunit;
using GameState = ObmeLia.Game1.GameState;

namespace ObmeLia.Tests
{
    /// <summary>
    /// Start, the main menu and its plain items: tutorial, credits, quit and delete save.
    /// </summary>
    public class MenuTests
    {
        [Fact]
        public void StartGoesFromIntroThroughStartScreenToMainMenu()
        {
            GameDriver.Play(Script);

            IEnumerable<int> Script(GameDriver g)
            {
                Assert.Equal(GameState.intro, g.currentState);
                foreach (int f in g.Until(() => g.currentState != GameState.intro)) yield return f;
                Assert.Equal(GameState.startScreen, g.currentState);
                Assert.InRange(g.Frame, 650, 760);
                foreach (int f in g.ToMainMenu()) yield return f;
                Assert.NotNull(g.Get<object>("device"));
            }
        }
    }
}
