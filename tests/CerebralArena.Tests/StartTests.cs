/*
 * Checks the opening logo timing, the menu music and Start from the press-start screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace CerebralArena.Tests
{
    public class StartTests
    {
        readonly GameHost game = GameHost.Running;

        [Fact]
        public void A_TheLogoShowsForThreeHundredFramesThenPressStartWithTheMenuMusicLooping()
        {
            // This test does no setup and expects the logo screen (menu 1), so it needs the game
            // as it starts. The logo lasts 300 frames.
            Assert.Equal(1, game.Get<int>("menuNumber"));
            game.Step(299);
            Assert.Equal(1, game.Get<int>("menuNumber"));
            game.Step();
            Assert.Equal(2, game.Get<int>("menuNumber"));
            SoundEffectInstance music = game.Get<SoundEffectInstance>("MenuBackgroundMusicInstance");
            Assert.Equal(SoundState.Playing, music.State);
            Assert.True(music.IsLooped);
        }

        [Fact]
        public void B_StartOnThePadOpensTheMainMenuAsPlayerOne()
        {
            game.ToMainMenu();
            game.Press(Pad.B);
            Assert.Equal(2, game.Get<int>("menuNumber"));
            // Start moves from the press-start screen (2) to the main menu (3) and takes
            // PlayerIndex.One as the player.
            game.Press(Pad.Start);
            Assert.Equal(3, game.Get<int>("menuNumber"));
            Assert.Equal(PlayerIndex.One, game.Get<PlayerIndex>("mPlayerOne"));
        }
    }
}
