/*
 * Checks starting a one-player game: the intro, its skip, the slideshow, the wait before wave one,
 * and the sounds played at each step. Every test begins at the main menu with the first entry
 * selected.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace CerebralArena.Tests
{
    public class NewGameTests
    {
        readonly GameHost game = GameHost.Running;
        /// <summary>
        /// The HUD level label, drawn in white only once a wave is running.
        /// </summary>
        readonly Rectangle level = new Rectangle(1040, 620, 120, 25);

        [Fact]
        public void OnePlayerShowsTheIntroASkipsToTheSlideshowThenTheArenaLoadsAndAStartsWaveOne()
        {
            game.ToMainMenu();
            game.Press(Pad.A);
            // A on the first entry opens the intro (menu 5, intro 1). A again skips to the
            // slideshow (intro 2), and the arena loads within 100 frames.
            Assert.Equal(5, game.Get<int>("menuNumber"));
            Assert.Equal(1, game.Get<int>("intro"));
            game.Press(Pad.A);
            Assert.Equal(2, game.Get<int>("intro"));
            Assert.Equal(1, game.Get<int>("GameNumber"));
            game.StepUntil(() => game.Get<int>("GameNumber") == 2, 100);
            Assert.Equal(10, game.Get<int>("picNumber"));
            Assert.Equal(0, game.Get<int>("waveNumber"));
            Assert.Equal(100, game.Health);
            Assert.False(game.Shows(level, Color.White));
            game.Step(30);
            // The arena waits in wave 0 until A is pressed, however many frames pass.
            Assert.Equal(0, game.Get<int>("waveNumber"));
            game.Press(Pad.A);
            Assert.Equal(1, game.Get<int>("waveNumber"));
            Assert.True(game.Shows(level, Color.White));
        }

        [Fact]
        public void BOnTheIntroGoesBackToTheMenu()
        {
            game.ToMainMenu();
            game.Press(Pad.A);
            Assert.Equal(5, game.Get<int>("menuNumber"));
            game.Press(Pad.B);
            Assert.Equal(3, game.Get<int>("menuNumber"));
            Assert.Equal(1, game.Get<int>("GameNumber"));
        }

        [Fact]
        public void TheIntroVoiceTheWelcomeTheGameMusicAndTheHitSoundPlay()
        {
            game.ToMainMenu();
            game.Press(Pad.A);
            SoundEffectInstance voice = game.Get<SoundEffectInstance>("introductionInstance");
            Assert.Equal(SoundState.Playing, voice.State);
            game.Press(Pad.A);
            // Skipping the intro stops its voice.
            Assert.Equal(SoundState.Stopped, voice.State);
            game.StepUntil(() => game.Get<int>("GameNumber") == 2, 100);
            game.Step();
            SoundEffectInstance music = game.Get<SoundEffectInstance>("GameBackgroundMusicInstance");
            Assert.Equal(SoundState.Playing, music.State);
            Assert.True(music.IsLooped);
            game.Press(Pad.A);
            Assert.Equal(SoundState.Playing, game.Get<SoundEffectInstance>("welcomeInstance").State);
            // The hit sound is idle until a kill, then plays.
            Assert.Equal(SoundState.Stopped, game.Get<SoundEffectInstance>("hitInstance").State);
            game.Kill("peonCar");
            Assert.Equal(SoundState.Playing, game.Get<SoundEffectInstance>("hitInstance").State);
        }
    }
}
