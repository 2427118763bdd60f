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
            for (int i = 0; i < 2; i++)
            {
                game.Axis(Stick.LeftY, 32767);
                game.Step(2);
                game.Axis(Stick.LeftY, 0);
                game.Step(2);
            }
            Assert.Equal(3, game.Get<int>("menuSelection"));
            Assert.False(game.Ended.IsSet);
            game.Press(Pad.A);
            Assert.True(game.Ended.Wait(10000));
        }
    }
}
