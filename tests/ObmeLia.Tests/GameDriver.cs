using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObmeLia.Tests
{
    /// <summary>
    /// SDL calls that attach a virtual game controller, the pad a player would hold.
    /// </summary>
    static class Sdl
    {
        const string Lib = "libSDL2-2.0.so.0";
        [DllImport(Lib)] public static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(Lib)] public static extern int SDL_JoystickDetachVirtual(int index);
        [DllImport(Lib)] public static extern IntPtr SDL_JoystickOpen(int index);
        [DllImport(Lib)] public static extern void SDL_JoystickClose(IntPtr joy);
        [DllImport(Lib)] public static extern int SDL_JoystickSetVirtualButton(IntPtr joy, int button, byte value);
        [DllImport(Lib)] public static extern int SDL_JoystickSetVirtualAxis(IntPtr joy, int axis, short value);
    }

    /// <summary>
    /// Runs the real game as Program starts it, with a virtual SDL pad as pad one, and steps a
    /// test's script: the script yields how many frames to wait before its next step. Every frame
    /// is one Update and one Draw.
    /// </summary>
    class GameDriver : Game1
    {
        static readonly Buttons[] SdlButtons = { Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.Back, Buttons.BigButton, Buttons.Start, Buttons.LeftStick, Buttons.RightStick, Buttons.LeftShoulder, Buttons.RightShoulder, Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight };

        public const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        private IEnumerator<int> script;
        private int wait = 1;
        private Exception failure;
        private IntPtr joy;
        private int joyIndex;
        private readonly Dictionary<int, int> release = new Dictionary<int, int>();

        /// <summary>
        /// Every game a test made stays referenced: a finalized graphics device of an earlier
        /// game would tear down GL state under the running one.
        /// </summary>
        public static readonly List<Game1> Games = new List<Game1>();

        public int Frame;
        public bool ScriptFinished;
        public double Warp;
        public Color[] Screen;
        public readonly StringWriter Output = new StringWriter();

        /// <summary>
        /// The folder that the save container lives under while this test runs.
        /// </summary>
        public static string NewDataHome()
        {
            string path = Path.Combine(Path.GetTempPath(), "obmelia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// The one save file that the game wrote under the data folder's saved games.
        /// </summary>
        public static string SaveFile(string dataHome)
        {
            return Assert.Single(Directory.GetFiles(Path.Combine(dataHome, "SavedGames"), "*.sav", SearchOption.AllDirectories));
        }

        /// <summary>
        /// Runs the game until the script ends or the game exits, then rethrows what the script
        /// failed with.
        /// </summary>
        public static GameDriver Play(Func<GameDriver, IEnumerable<int>> steps, string dataHome = null)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome ?? NewDataHome());
            typeof(Guide).GetField("purchasedForTest", All).SetValue(null, false);
            TextWriter console = Console.Out;
            GameDriver game = new GameDriver();
            Games.Add(game);
            Console.SetOut(game.Output);
            try
            {
                game.script = steps(game).GetEnumerator();
                game.Run();
            }
            finally
            {
                // The game is not disposed: MonoGame shuts its sound system down for good when a
                // game is, and the next test's game needs it.
                Console.SetOut(console);
                Sdl.SDL_JoystickClose(game.joy);
                Sdl.SDL_JoystickDetachVirtual(game.joyIndex);
            }
            if (game.failure != null)
            {
                throw new Exception("Failed at frame " + game.Frame + " in " + game.currentState + "\n" + game.Output, game.failure);
            }
            return game;
        }

        public GameDriver()
        {
            IsFixedTimeStep = false;
        }

        /// <summary>
        /// A test's own call: the stand-in answers as a paid copy from now on.
        /// </summary>
        public void Purchase()
        {
            typeof(Guide).GetField("purchasedForTest", All).SetValue(null, true);
        }

        protected override void Initialize()
        {
            joyIndex = Sdl.SDL_JoystickAttachVirtual(1, 6, 15, 0);
            joy = Sdl.SDL_JoystickOpen(joyIndex);
            base.Initialize();
        }

        /// <summary>
        /// Holds a pad button down for some frames, then lets it go.
        /// </summary>
        public void Press(Buttons button, int frames = 8)
        {
            int index = Array.IndexOf(SdlButtons, button);
            Sdl.SDL_JoystickSetVirtualButton(joy, index, 1);
            release[index] = Frame + frames;
        }

        /// <summary>
        /// Sets a stick or trigger axis (0 left X, 1 left Y, 5 right trigger) to -32768..32767.
        /// </summary>
        public void Axis(int axis, short value)
        {
            Sdl.SDL_JoystickSetVirtualAxis(joy, axis, value);
        }

        /// <summary>
        /// Reads a field or property along a dotted path, such as "save.natureWins".
        /// </summary>
        public T Get<T>(string path)
        {
            object target = this;
            foreach (string name in path.Split('.'))
            {
                target = Member(target, name, null, false);
            }
            return (T)target;
        }

        /// <summary>
        /// Writes a field along a dotted path; the test uses it to give the game its state.
        /// </summary>
        public void Set(string path, object value)
        {
            int dot = path.LastIndexOf('.');
            object target = dot < 0 ? this : Get<object>(path.Substring(0, dot));
            Member(target, path.Substring(dot + 1), value, true);
        }

        /// <summary>
        /// Calls one of the game's own methods.
        /// </summary>
        public object Call(string method, params object[] args)
        {
            return typeof(Game1).GetMethod(method, All).Invoke(this, args);
        }

        private static object Member(object target, string name, object value, bool write)
        {
            if (target is System.Collections.IList list && int.TryParse(name, out int index))
            {
                return list[index];
            }
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, All | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    if (write)
                    {
                        field.SetValue(target, value);
                    }
                    return field.GetValue(target);
                }
                PropertyInfo property = type.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (property != null)
                {
                    return property.GetValue(target);
                }
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        /// <summary>
        /// Waits, a frame at a time, until the condition holds; fails after the given frames.
        /// </summary>
        public IEnumerable<int> Until(Func<bool> condition, int frames = 1500)
        {
            for (int i = 0; !condition(); i++)
            {
                Assert.True(i < frames, "condition not reached within " + frames + " frames");
                yield return 1;
            }
        }

        /// <summary>
        /// How many pixels of a colour the last drawn frame shows inside a rectangle.
        /// </summary>
        public IEnumerable<int> CountPixels(Rectangle area, Color color, Action<int> count)
        {
            int width = GraphicsDevice.PresentationParameters.BackBufferWidth;
            Screen = new Color[width * GraphicsDevice.PresentationParameters.BackBufferHeight];
            yield return 2;
            int found = 0;
            for (int y = area.Top; y < area.Bottom; y++)
            {
                for (int x = area.Left; x < area.Right; x++)
                {
                    found += Screen[y * width + x] == color ? 1 : 0;
                }
            }
            Screen = null;
            count(found);
        }

        /// <summary>
        /// Presses a button and waits for the game to take it in.
        /// </summary>
        public IEnumerable<int> Tap(Buttons button)
        {
            Press(button);
            yield return 12;
        }

        /// <summary>
        /// Waits out the intro and presses Start on the start screen, which picks the storage
        /// device, loads the save and signs a profile in.
        /// </summary>
        public IEnumerable<int> ToMainMenu()
        {
            foreach (int f in Until(() => currentState == GameState.startScreen)) yield return f;
            foreach (int f in Tap(Buttons.Start)) yield return f;
            foreach (int f in Until(() => currentState == GameState.mainMenu, 30)) yield return f;
            yield return 3;
        }

        /// <summary>
        /// Moves the main menu's cursor down to an item and opens it.
        /// </summary>
        public IEnumerable<int> OpenMenuItem(int item)
        {
            while (Get<int>("menuCount") != item)
            {
                foreach (int f in Tap(Buttons.DPadDown)) yield return f;
            }
            foreach (int f in Tap(Buttons.A)) yield return f;
        }

        protected override void Update(GameTime gameTime)
        {
            Frame++;
            foreach (KeyValuePair<int, int> button in new List<KeyValuePair<int, int>>(release))
            {
                if (button.Value <= Frame)
                {
                    Sdl.SDL_JoystickSetVirtualButton(joy, button.Key, 0);
                    release.Remove(button.Key);
                }
            }
            if (--wait <= 0 && !ScriptFinished)
            {
                try
                {
                    if (script.MoveNext())
                    {
                        wait = script.Current;
                    }
                    else
                    {
                        ScriptFinished = true;
                        Exit();
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                    ScriptFinished = true;
                    Exit();
                }
            }
            if (Warp > 0)
            {
                gameTime = new GameTime(gameTime.TotalGameTime, TimeSpan.FromSeconds(Warp));
            }
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            if (Screen != null)
            {
                GraphicsDevice.GetBackBufferData(Screen);
            }
        }
    }
}
