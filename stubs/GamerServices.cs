// Stand-in for XNA's Xbox LIVE gamer services (the console's sign-in and Marketplace billing),
// which do not exist on MonoGame. It is not a rebuild: the game is never bought here, so trial
// mode always stays on, and a pad counts as a signed-in Live profile while it is connected.
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }

    public static class Guide
    {
        // No purchase can complete here, and nothing turns trial mode off.
        public static bool IsTrialMode
        {
            get { return true; }
        }

        // There is no system Guide overlay on this platform.
        public static bool IsVisible
        {
            get { return false; }
        }

        // Stands for the Marketplace offer; the purchase never completes.
        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("Marketplace offer shown for " + player + "; no purchase is possible here.");
        }
    }

    public class SignedInGamer
    {
        public bool IsSignedInToLive
        {
            get { return true; }
        }
    }

    public class SignedInGamerCollection
    {
        public SignedInGamer this[PlayerIndex index]
        {
            get { return GamePad.GetState(index).IsConnected ? new SignedInGamer() : null; }
        }
    }

    public static class Gamer
    {
        public static readonly SignedInGamerCollection SignedInGamers = new SignedInGamerCollection();
    }
}
