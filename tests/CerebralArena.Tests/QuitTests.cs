/*
 * Checks that choosing the last main-menu entry ends the program.
 */
using Xunit;

namespace CerebralArena.Tests
{
    public class QuitTests
    {
        readonly GameHost game = GameHost.Running;

        [Fact]
        public void QuitGameEndsTheProgram()
        {
            game.ToMainMenu();
            game.Push(32767);
            game.Push(32767);
            Assert.Equal(3, game.Get<int>("menuSelection"));
            Assert.False(game.Ended.IsSet);
            game.Press(Pad.A);
            // Ended is set once the game ends; the test waits up to 10 seconds for it.
            Assert.True(game.Ended.Wait(10000));
        }
    }
}
