// Stand-in for XNA 3.1's Microsoft.Xna.Framework.GamerServices, which no package registry serves.
// It holds only the members the game calls. Nobody is signed in at first; a sign-in signs a local,
// offline profile in (not on Live, no purchase privilege). The purchase check stays in force: the
// game is always a trial copy, and only a test's own call on Guide.purchasedForTest makes it paid.
// Message boxes print on standard output and answer at once with their focus button.
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// Stands in for the component that pumps the gamer services; there is nothing to pump.
    /// </summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }

    /// <summary>
    /// The icon a message box shows.
    /// </summary>
    public enum MessageBoxIcon
    {
        None,
        Error,
        Warning,
        Alert
    }

    /// <summary>
    /// The system guide: message boxes, the storage device selector, sign-in and the marketplace.
    /// </summary>
    public static class Guide
    {
        /// <summary>
        /// Set only by a test's own call, never by the game: makes the copy answer as paid.
        /// </summary>
        internal static bool purchasedForTest;

        /// <summary>
        /// Kept for the game's call; it does not change IsTrialMode.
        /// </summary>
        public static bool SimulateTrialMode { get; set; }

        /// <summary>
        /// The copy is unpaid.
        /// </summary>
        public static bool IsTrialMode
        {
            get { return !purchasedForTest; }
        }

        /// <summary>
        /// The guide never covers the game: each dialog completes as soon as it is shown.
        /// </summary>
        public static bool IsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Signs a local, offline profile in on each pad that has none.
        /// </summary>
        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            for (PlayerIndex index = PlayerIndex.One; index <= PlayerIndex.Four; index++)
            {
                if (Gamer.SignedInGamers[index] == null)
                {
                    Gamer.SignedInGamers.signedIn[(int)index] = new SignedInGamer();
                }
            }
        }

        /// <summary>
        /// There is no marketplace to sell the game.
        /// </summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("Marketplace unavailable: the game cannot be purchased here.");
        }

        public static IAsyncResult BeginShowMessageBox(PlayerIndex player, string title, string text, IEnumerable<string> buttons, int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            Console.WriteLine(title + ": " + text);
            return Complete(focusButton, callback, state);
        }

        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return (int?)((GuideResult)result).value;
        }

        public static IAsyncResult BeginShowStorageDeviceSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            return Complete(new StorageDevice(), callback, state);
        }

        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return (StorageDevice)((GuideResult)result).value;
        }

        /// <summary>
        /// Completes a dialog at once with its answer and calls the callback.
        /// </summary>
        private static IAsyncResult Complete(object value, AsyncCallback callback, object state)
        {
            GuideResult result = new GuideResult(value, state);
            if (callback != null)
            {
                callback(result);
            }
            return result;
        }

        /// <summary>
        /// A dialog that has already completed with its answer.
        /// </summary>
        private class GuideResult : IAsyncResult
        {
            public readonly object value;
            private readonly object state;

            public GuideResult(object value, object state)
            {
                this.value = value;
                this.state = state;
            }

            public object AsyncState { get { return state; } }
            public WaitHandle AsyncWaitHandle { get { return new ManualResetEvent(true); } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }

    /// <summary>
    /// Gives the gamers signed in on the pads.
    /// </summary>
    public abstract class Gamer
    {
        public static readonly SignedInGamerCollection SignedInGamers = new SignedInGamerCollection();
    }

    /// <summary>
    /// The gamer signed in on each pad, or null.
    /// </summary>
    public class SignedInGamerCollection
    {
        internal readonly SignedInGamer[] signedIn = new SignedInGamer[4];

        public SignedInGamer this[PlayerIndex index]
        {
            get { return signedIn[(int)index]; }
        }
    }

    /// <summary>
    /// A local, offline profile.
    /// </summary>
    public class SignedInGamer : Gamer
    {
        public readonly GamerPrivileges Privileges = new GamerPrivileges();

        public bool IsSignedInToLive
        {
            get { return false; }
        }
    }

    /// <summary>
    /// An offline profile may not purchase.
    /// </summary>
    public class GamerPrivileges
    {
        public bool AllowPurchaseContent
        {
            get { return false; }
        }
    }
}
