/*
 * Checks main-menu navigation with the left stick, the Credits page and the trial's Buy Full Game
 * offer. Every test starts from ToMainMenu, and every stick push goes through Push.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Xunit;

namespace CerebralArena.Tests
{
    public class MenuTests
    {
        readonly GameHost game = GameHost.Running;

        void Push(short y)
        {
            game.Push(y, 3);
        }

        [Fact]
        public void TheStickMovesTheSelectionOneStepAPushWithinTheEntriesAndBGoesBack()
        {
            game.ToMainMenu();
            // The selection starts at 1 and moves one entry per full push. A push of 16000 moves
            // nothing, and the selection stays within 1 to 3.
            Push(32767);
            Assert.Equal(2, game.Get<int>("menuSelection"));
            Push(16000);
            Assert.Equal(2, game.Get<int>("menuSelection"));
            Push(32767);
            Push(32767);
            Assert.Equal(3, game.Get<int>("menuSelection"));
            Push(-32768);
            Assert.Equal(2, game.Get<int>("menuSelection"));
            Push(-32768);
            Push(-32768);
            Assert.Equal(1, game.Get<int>("menuSelection"));
            game.Press(Pad.B);
            Assert.Equal(2, game.Get<int>("menuNumber"));
        }

        [Fact]
        public void CreditsShowsTheCreditsPageAndBReturnsToTheMenu()
        {
            game.ToMainMenu();
            Push(32767);
            game.Press(Pad.A);
            // Menu 4 is the Credits page; A does nothing there and B returns to the main menu (3).
            Assert.Equal(4, game.Get<int>("menuNumber"));
            game.Press(Pad.A);
            Assert.Equal(4, game.Get<int>("menuNumber"));
            game.Press(Pad.B);
            Assert.Equal(3, game.Get<int>("menuNumber"));
        }

        [Fact]
        public void TheTrialOfferShowsBuyFullGameAndXOffersTheMarketplaceToThePlayer()
        {
            Rectangle buyFullGame = new Rectangle(775, 550, 300, 60);
            Color words = new Color(200, 200, 200);
            game.ToMainMenu();
            Assert.True(game.Shows(buyFullGame, words));
            TextWriter console = Console.Out;
            StringWriter written = new StringWriter();
            // The marketplace offer is checked through console output. The finally block restores
            // the console even if the press throws, so later output still goes to the real
            // console.
            Console.SetOut(written);
            try
            {
                game.Press(Pad.X);
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("Marketplace offer shown for One", written.ToString());
            Assert.Equal(3, game.Get<int>("menuNumber"));
            Assert.True(game.Shows(buyFullGame, words));
        }
    }
}
