/*
 * Drives the running game in its first waves and checks scrolling, firing, scoring, damage
 * feedback, the shield and pausing against exact frame counts, positions and HUD colours. Every
 * test first calls ToWaveOne, so each starts in wave one whatever an earlier test left behind.
 * Most checks step the game a known number of frames, or until a condition holds within a frame
 * limit. The fire checks also sleep real time, because a second fireball only comes once enough
 * wall-clock time has passed, however many frames were stepped.
 */
using System;
using System.Linq;
using System.Threading;
using Microsoft.Xna.Framework;
using Xunit;

namespace CerebralArena.Tests
{
    public class ArenaTests
    {
        readonly GameHost game = GameHost.Running;

        /// <summary>
        /// The map is drawn at the player's offset into it, so its position moves opposite to the
        /// walk and is read from the game's member named map.
        /// </summary>
        Vector2 Map()
        {
            return GameHost.Position(game.Get<object>("map"));
        }

        /// <summary>
        /// Fireball slots that are not alive are left out, so the count is the number of balls in
        /// flight.
        /// </summary>
        object[] Balls()
        {
            return game.Get<Array>("FireBall").Cast<object>().Where(GameHost.Alive).ToArray();
        }

        [Fact]
        public void TheLeftStickScrollsTheMapAgainstItAndStopsAtTheEdges()
        {
            game.ToWaveOne();
            // The map scrolls 5 px a frame and is clamped to X in [-1600, 0] and Y in [-1440, 0].
            // For example, 10 frames to the right move X from -800 to -850, and the next 200
            // frames would reach -1850 but stop at -1600.
            Assert.Equal(new Vector2(-800, -720), Map());
            game.Walk(new Vector2(1, 0));
            game.Step(10);
            Assert.Equal(new Vector2(-850, -720), Map());
            game.Step(200);
            Assert.Equal(new Vector2(-1600, -720), Map());
            game.Walk(new Vector2(-1, 0));
            game.Step(400);
            Assert.Equal(new Vector2(0, -720), Map());
            game.Walk(new Vector2(0, -1));
            game.Step(10);
            Assert.Equal(new Vector2(0, -670), Map());
            game.Step(200);
            Assert.Equal(new Vector2(0, 0), Map());
            game.Walk(new Vector2(0, 1));
            game.Step(400);
            Assert.Equal(new Vector2(0, -1440), Map());
            game.Walk(Vector2.Zero);
            game.Step();
            Assert.Equal(new Vector2(0, -1440), Map());
        }

        [Fact]
        public void TheRightTriggerFiresAlongTheAimNoSoonerThan150MsAndAnEscapedBallExplodes()
        {
            game.ToWaveOne();
            game.Aim(new Vector2(0, 1));
            game.Axis(Stick.RightTrigger, 32767);
            // Sleeping 160 ms lets the fire delay pass, so the next step fires.
            Thread.Sleep(160);
            game.Step();
            object ball = Assert.Single(Balls());
            Vector2 velocity = GameHost.Get<Vector2>(ball, "velocity");
            Assert.Equal(0, velocity.X, 0.1);
            Assert.Equal(15, velocity.Y, 0.1);
            Assert.Equal(new Vector2(632, 367), GameHost.Position(ball));
            // Five quick frames take far less than the fire delay, so no second ball comes.
            game.Step(5);
            Assert.Single(Balls());
            Thread.Sleep(160);
            game.Step();
            Assert.Equal(2, Balls().Length);
            game.Axis(Stick.RightTrigger, 0);
            // Once a ball leaves the arena it is marked almostDead. It stays alive for 24 more
            // frames and is gone on the 25th.
            game.StepUntil(() => GameHost.Get<bool>(ball, "almostDead"), 100);
            Assert.True(GameHost.Position(ball).Y > 1100);
            game.Step(24);
            Assert.True(GameHost.Alive(ball));
            game.Step();
            Assert.False(GameHost.Alive(ball));
        }

        [Fact]
        public void AKillAddsItsPointsAndTheScoreShowsOnTheHud()
        {
            game.ToWaveOne();
            // The HUD score label is drawn in white in this rectangle; a peonCar kill adds 2
            // points.
            Assert.True(game.Shows(new Rectangle(500, 620, 150, 25), Color.White));
            Assert.Equal(2, game.Kill("peonCar"));
        }

        [Fact]
        public void AFireballThroughWhereNoShooterIsAliveScoresNothing()
        {
            game.ToWaveOne();
            // This aim sends the ball up and to the left, off the arena past X -100, through a
            // place with no live shooter, so the score stays 0.
            game.Aim(new Vector2(-632, -352));
            game.Axis(Stick.RightTrigger, 32767);
            Thread.Sleep(160);
            game.Step();
            game.Axis(Stick.RightTrigger, 0);
            object ball = Assert.Single(Balls());
            game.StepUntil(() => GameHost.Get<bool>(ball, "almostDead"), 100);
            Assert.True(GameHost.Position(ball).X < -100);
            Assert.Equal(0, game.Get<int>("score"));
        }

        [Fact]
        public void AHitCostsHealthAndRumblesTenFramesAndLowHealthShowsRed()
        {
            Rectangle health = new Rectangle(800, 620, 120, 25);
            game.ToWaveOne();
            Assert.True(game.Shows(health, Color.Green));
            game.StepUntil(() => game.Health < 100);
            // The first hit rumbles both motors at full strength.
            Assert.Equal(((ushort)65535, (ushort)65535), game.Rumbles.Last());
            int sinceHit = 0;
            while (game.Rumbles.Last() != (0, 0))
            {
                int before = game.Health;
                game.Step();
                // sinceHit counts the frames since health last dropped. A new hit resets it, and
                // the rumble must stop once it reaches 9, ten frames after the last hit.
                sinceHit = game.Health < before ? 0 : sinceHit + 1;
                Assert.InRange(sinceHit, 0, 9);
            }
            Assert.Equal(9, sinceHit);
            Assert.False(game.Shows(health, Color.Red));
            // The health bar turns red only at 25 or below.
            game.StepUntil(() => game.Health <= 25, 30000);
            Assert.True(game.Shows(health, Color.Red));
        }

        [Fact]
        public void TheShieldIsReadyAfter1200FramesDropsAtThePlayerLasts600FramesAndRemovesEnemies()
        {
            Rectangle words = new Rectangle(100, 620, 300, 25);
            game.ToWaveOne();
            object shield = game.Get<object>("shieldobject");
            Assert.True(game.Shows(words, Color.Red));
            // At timer 1199 the press comes one frame early, so no shield drops; one frame later
            // the label shows green for ready.
            game.StepUntil(() => game.Get<int>("shieldDownTimer") == 1199);
            game.Hold(Pad.RightShoulder, true);
            game.Step();
            game.Hold(Pad.RightShoulder, false);
            Assert.False(GameHost.Alive(shield));
            Assert.True(game.Shows(words, Color.Green));
            // Waiting for wave 3 and more than 600 frames into it makes sure enemies are present
            // for the shield to remove.
            game.StepUntil(() => game.Get<int>("waveNumber") == 3 && game.Get<int>("gameTime") > 600, 10000);
            int score = game.Get<int>("score");
            game.Hold(Pad.RightShoulder, true);
            game.Step();
            game.Hold(Pad.RightShoulder, false);
            Assert.True(GameHost.Alive(shield));
            Assert.Equal(new Vector2(640, 360), GameHost.Position(shield));
            // The drop frame plus 598 more keep the shield alive; the 600th frame removes it.
            game.Step(598);
            Assert.True(GameHost.Alive(shield));
            Assert.True(game.Get<int>("score") > score);
            game.Step();
            Assert.False(GameHost.Alive(shield));
        }

        [Fact]
        public void StartPausesAResumesAndYQuitsToTheMenuForAFreshGame()
        {
            game.ToWaveOne();
            // A kill first makes the score nonzero, so the reset to 0 after quitting proves
            // something.
            game.Kill("peonCar");
            game.Press(Pad.Start);
            Assert.True(game.Get<bool>("pause"));
            Assert.True(game.Shows(new Rectangle(302, 10, 676, 700), new Color(60, 60, 90)));
            Vector2 map = Map();
            int gameTime = game.Get<int>("gameTime");
            // Snapshots of map, clock and car positions; 30 paused frames of walking must leave
            // all of them unchanged.
            Vector2[] cars = game.Get<Array>("peonCar").Cast<object>().Select(GameHost.Position).ToArray();
            game.Walk(new Vector2(1, 0));
            game.Step(30);
            game.Walk(Vector2.Zero);
            Assert.Equal(map, Map());
            Assert.Equal(gameTime, game.Get<int>("gameTime"));
            Assert.Equal(cars, game.Get<Array>("peonCar").Cast<object>().Select(GameHost.Position).ToArray());
            Assert.Equal(((ushort)0, (ushort)0), game.Rumbles.Last());
            game.Press(Pad.A);
            Assert.False(game.Get<bool>("pause"));
            Assert.True(game.Get<int>("gameTime") > gameTime);
            game.Press(Pad.Start);
            // Y from the pause screen returns to the main menu (3) with GameNumber 1. Two A
            // presses then start a new game with score, health and wave reset.
            game.Press(Pad.Y);
            Assert.Equal(1, game.Get<int>("GameNumber"));
            Assert.Equal(3, game.Get<int>("menuNumber"));
            game.Press(Pad.A);
            game.Press(Pad.A);
            game.StepUntil(() => game.Get<int>("GameNumber") == 2, 100);
            Assert.Equal(0, game.Get<int>("score"));
            Assert.Equal(100, game.Health);
            Assert.Equal(0, game.Get<int>("waveNumber"));
        }
    }
}
