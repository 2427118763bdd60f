using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace CerebralArena.Tests
{
    public class StartTests
    {
        readonly GameHost game = GameHost.Running;

        [Fact]
        public void LogoThenPressStartThenStartMakesThePadPlayerOne()
        {
            Assert.Equal(1, game.Get<int>("menuNumber"));
            game.Step(299);
            Assert.Equal(1, game.Get<int>("menuNumber"));
            game.Step(2);
            Assert.Equal(2, game.Get<int>("menuNumber"));
            SoundEffectInstance music = game.Get<SoundEffectInstance>("MenuBackgroundMusicInstance");
            Assert.Equal(SoundState.Playing, music.State);
            Assert.True(music.IsLooped);
            game.Press(Pad.Start);
            Assert.Equal(3, game.Get<int>("menuNumber"));
            Assert.Equal(PlayerIndex.One, game.Get<PlayerIndex>("mPlayerOne"));
        }
    }
}
