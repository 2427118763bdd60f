/*
 * Checks the whole campaign: each wave's spawn and length, points per enemy kind, the boss's
 * descent, shots, health and reward, the shield against the boss power shot, and game over. Tests
 * B to E reach their wave through ReachWave and Fight, then step frame by frame. Boss heights go
 * through BossY, so the player's scrolling does not change them.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;

namespace CerebralArena.Tests
{
    /// <summary>
    /// Plays whole games. Each test reaches its wave by playing; in name order each goes on from
    /// where the one before it stopped.
    /// </summary>
    public class CampaignTests
    {
        readonly GameHost game = GameHost.Running;

        /// <summary>
        /// Boss Y in map coordinates: its screen Y minus the map's. Negative means the boss is
        /// still above the map's top edge.
        /// </summary>
        float BossY()
        {
            return GameHost.Position(game.Get<object>("boss1")).Y - GameHost.Position(game.Get<object>("map")).Y;
        }

        bool AnyAlive(string pool)
        {
            return game.Get<Array>(pool).Cast<object>().Any(GameHost.Alive);
        }

        /// <summary>
        /// Steps the player 100 px to the right. The boss's big gun stands right above a player who
        /// has not moved since the boss came, and aims straight up from there.
        /// </summary>
        void SideStep()
        {
            game.Walk(new Vector2(1, 0));
            game.Step(20);
            game.Walk(Vector2.Zero);
            game.Step();
        }

        /// <summary>
        /// Asserts the shield is ready first, so a missed drop fails here rather than showing up
        /// later as lost health.
        /// </summary>
        void DropShield()
        {
            Assert.True(game.Get<int>("shieldDownTimer") >= 1200);
            game.Hold(Pad.RightShoulder, true);
            game.Step();
            game.Hold(Pad.RightShoulder, false);
        }

        [Fact]
        public void A_EachWaveSpawnsItsEnemiesAndEndsAfterItsTime()
        {
            Rectangle level = new Rectangle(1040, 620, 120, 25);
            // Spawn checks indexed by wave number, index 0 unused. Waves 2 and 7 check their
            // single object and ignore the pool name.
            Func<string, bool>[] spawned =
            {
                null,
                AnyAlive,
                pool => GameHost.Alive(game.Get<object>("greenTank")),
                AnyAlive, AnyAlive, AnyAlive, AnyAlive,
                pool => GameHost.Alive(game.Get<object>("boss1")),
            };
            string[] pools = { null, "peonCar", "greenTank", "orangeBotEnemy", "purpleBotEnemy", "antEnemyRight", "antEnemyLeft", "boss1" };
            // Expected frames for waves 1 to 6, read at index wave - 1. For example, the step into
            // wave 5 expects wave 4 to have lasted 3600 or 3601 frames.
            int[] lengths = { 0, 3600, 3600, 3600, 3600, 1800, 1800 };
            game.ToWaveOne();
            game.Step();
            Assert.True(game.Shows(level, Color.White));
            uint[] levelOne = game.Screen.ToArray();
            // Frames minus gameTime is the frame on which the current wave's clock started, so the
            // difference between two such starts is the previous wave's length.
            int start = game.Frames - game.Get<int>("gameTime");
            for (int wave = 1; wave <= 7; wave++)
            {
                if (wave > 1)
                {
                    game.PlayWave(wave);
                    int next = game.Frames - game.Get<int>("gameTime");
                    Assert.InRange(next - start, lengths[wave - 1], lengths[wave - 1] + 1);
                    start = next;
                    // Two extra frames give the new wave time to spawn its enemies.
                    game.Step(2);
                }
                Assert.True(spawned[wave](pools[wave]), pools[wave] + " in wave " + wave);
                switch (wave)
                {
                    case 2:
                        Assert.True(game.Shows(level, Color.White));
                        // Compares the 25 screen rows from 620 of the 1280-wide frame with wave
                        // one's, so the level label must have changed.
                        Assert.NotEqual(levelOne.Skip(620 * 1280).Take(25 * 1280), game.Screen.Skip(620 * 1280).Take(25 * 1280));
                        object tank = game.Get<object>("greenTank");
                        Assert.Equal(35, GameHost.Get<int>(tank, "Health"));
                        // Within 110 px the tank grabs the player and drags them apart, then lets go.
                        game.StepUntil(() => game.Get<int>("playerMovmentSpeed") == 2);
                        game.StepUntil(() => game.Get<int>("playerMovmentSpeed") == 1, 60);
                        Assert.Equal(25, game.Kill("greenTank", 0, 300));
                        break;
                    case 3:
                        Assert.Equal(5, game.Kill("orangeBotEnemy"));
                        break;
                    case 5:
                        Assert.Equal(8, game.Kill("antEnemyRight"));
                        break;
                }
            }
            // After the wave loop the boss has appeared but is still above the map.
            Assert.True(BossY() < 0);
        }

        [Fact]
        public void B_TheShieldStopsTheBossPowerShot()
        {
            game.ReachWave(7);
            object powerShot = game.Get<object>("boss1PowerShotBox");
            game.Fight(() => BossY() >= 0, 2000, 10, () => false);
            SideStep();
            DropShield();
            int health = game.Health;
            bool fired = false;
            for (int i = 0; i < 450; i++)
            {
                game.Step();
                // The player stays at screen centre (640, 360), so a live power shot within 400 px
                // shows the boss fired while the shield was down.
                fired |= GameHost.Alive(powerShot) && Vector2.Distance(GameHost.Position(powerShot), new Vector2(640, 360)) < 400;
            }
            Assert.True(fired);
            Assert.Equal(health, game.Health);
        }

        [Fact]
        public void C_TheBossComesDownFiresAtThePlayerAndDiesAfter200HitsForTenThousand()
        {
            game.ReachWave(7);
            object boss = game.Get<object>("boss1");
            game.Fight(() => BossY() >= 360, 2000, 10, () => true);
            Assert.Equal(360, BossY(), 1.0);
            Assert.Equal(200, GameHost.Get<int>(boss, "Health"));
            game.Axis(Stick.RightTrigger, short.MaxValue);
            int score = 0;
            bool firedAt = false;
            while (GameHost.Alive(boss))
            {
                // Aims from the screen centre toward a point offset from the boss's position.
                game.Aim(GameHost.Position(boss) + new Vector2(340, 300) - new Vector2(640, 360));
                // Sleeps out whatever is left of 152 ms on the fire timer, so nearly every step
                // fires one ball.
                System.Threading.Thread.Sleep(Math.Max(0, (int)(152 - game.Get<float>("PlayerOneFireBallTimer"))));
                score = game.Get<int>("score");
                int health = GameHost.Get<int>(boss, "Health");
                game.Step();
                // Each step may cost the boss at most 1 health.
                Assert.InRange(health - GameHost.Get<int>(boss, "Health"), 0, 1);
                // A boss fireball whose velocity has a positive dot product with its direction to
                // the screen centre is heading at the player.
                firedAt |= game.Get<Array>("Boss1FireBallLeft").Cast<object>().Concat(game.Get<Array>("Boss1FireBallRight").Cast<object>())
                    .Any(b => GameHost.Alive(b) && Vector2.Dot(GameHost.Get<Vector2>(b, "velocity"), new Vector2(640, 360) - GameHost.Position(b)) > 0);
                // Dropping the shield each time it is ready keeps the player alive through the 200
                // hits.
                if (game.Get<int>("shieldDownTimer") >= 1200)
                {
                    DropShield();
                }
            }
            game.Axis(Stick.RightTrigger, short.MinValue);
            Assert.True(firedAt);
            Assert.Equal(0, GameHost.Get<int>(boss, "Health"));
            // The shield may take an enemy in the same Update, for 1 point each.
            Assert.InRange(game.Get<int>("score") - score, 10000, 10009);
            Assert.Equal(8, game.Get<int>("waveNumber"));
        }

        [Fact]
        public void D_WaveNineStartsWithItsClockResetAndAShooterIsWorthSeven()
        {
            game.ReachWave(8);
            Assert.Equal(7, game.Kill("shootingEnemyBot"));
            game.PlayWave(9);
            // A gameTime of 0 to 10 shows wave 9's clock was reset.
            Assert.InRange(game.Get<int>("gameTime"), 0, 10);
        }

        [Fact]
        public void E_GameOverShowsWhileTheBossGoesOnAndYReturnsToTheMenu()
        {
            game.ReachWave(7);
            object powerShot = game.Get<object>("boss1PowerShotBox");
            game.Fight(() => BossY() >= 200, 2000, 10, () => false);
            SideStep();
            bool powerShotCostFive = false;
            while (!game.Get<bool>("gameOver"))
            {
                int health = game.Health;
                // The hit counts only if the shot was within 100 px of the player, vanished that
                // frame, and health fell by 5 or more.
                bool near = GameHost.Alive(powerShot) && Vector2.Distance(GameHost.Position(powerShot), new Vector2(640, 360)) < 100;
                game.Step();
                powerShotCostFive |= near && !GameHost.Alive(powerShot) && health - game.Health >= 5;
            }
            Assert.True(powerShotCostFive);
            Assert.False(game.Shows(new Rectangle(1040, 620, 120, 25), Color.White));
            int gameTime = game.Get<int>("gameTime");
            Vector2 shot = GameHost.Position(powerShot);
            // After game over the power shot keeps moving while gameTime stays frozen.
            game.Step(3);
            Assert.NotEqual(shot, GameHost.Position(powerShot));
            Assert.Equal(gameTime, game.Get<int>("gameTime"));
            game.Press(Pad.Y);
            Assert.Equal(1, game.Get<int>("GameNumber"));
            Assert.Equal(3, game.Get<int>("menuNumber"));
            Assert.False(game.Get<bool>("gameOver"));
        }
    }
}
