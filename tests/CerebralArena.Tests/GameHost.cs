using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Cerebral_Arena;
using Microsoft.Xna.Framework;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("CerebralArena.Tests.ByName", "CerebralArena.Tests")]
[assembly: TestCaseOrderer("CerebralArena.Tests.ByName", "CerebralArena.Tests")]

namespace CerebralArena.Tests
{
    /// <summary>
    /// SDL controller buttons and axes, as the virtual pad numbers them. A trigger is released at
    /// -32768 and fully pulled at 32767.
    /// </summary>
    public enum Pad { A = 0, B = 1, X = 2, Y = 3, Start = 6, RightShoulder = 10 }
    public enum Stick { LeftX = 0, LeftY = 1, RightX = 2, RightY = 3, RightTrigger = 5 }

    /// <summary>
    /// The one Game1 of the test process, run as src/Program.cs runs it on a thread of its own,
    /// with an SDL virtual pad in front of it. The game waits between steps, so the tests read
    /// its fields while it stands still.
    /// </summary>
    public sealed class GameHost : DrawableGameComponent
    {
        public static readonly GameHost Running = Start();

        /// <summary>The pools of enemies that home in on the player, and of the cars.</summary>
        static readonly string[] Bots = { "orangeBotEnemy", "purpleBotEnemy", "shootingEnemyBot", "antEnemyLeft", "antEnemyRight" };
        static readonly string[] Cars = { "peonCar", "peonCarBottom" };

        readonly BlockingCollection<(int frames, bool draw)> steps = new BlockingCollection<(int, bool)>();
        readonly SemaphoreSlim done = new SemaphoreSlim(0);
        public readonly Game1 Game1;
        public readonly ManualResetEventSlim Ended = new ManualResetEventSlim();
        public readonly List<(ushort low, ushort high)> Rumbles = new List<(ushort, ushort)>();
        public uint[] Screen;
        public int Frames;
        int left;
        bool draw;
        IntPtr joystick;
        IntPtr sdl;
        RumbleCallback rumble;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int RumbleCallback(IntPtr userdata, ushort low, ushort high);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int AttachVirtualEx(ref VirtualJoystickDesc desc);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate IntPtr JoystickOpen(int index);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int SetVirtual(IntPtr joystick, int index, short value);

        [StructLayout(LayoutKind.Sequential)]
        struct VirtualJoystickDesc
        {
            public ushort version, type, naxes, nbuttons, nhats, vendor_id, product_id, padding;
            public uint button_mask, axis_mask;
            public IntPtr name, userdata, Update, SetPlayerIndex, Rumble, RumbleTriggers, SetLED, SendEffect;
        }

        GameHost(Game1 game) : base(game)
        {
            Game1 = game;
        }

        static GameHost Start()
        {
            GameHost host = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                using (Game1 game = new Game1())
                {
                    game.IsFixedTimeStep = false;
                    host = new GameHost(game);
                    game.Components.Add(host);
                    ready.Set();
                    game.Run();
                }
                host.Ended.Set();
            });
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            return host;
        }

        public override void Initialize()
        {
            base.Initialize();
            sdl = (IntPtr)typeof(Game).Assembly.GetType("Sdl").GetField("NativeLibrary", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
            rumble = (userdata, low, high) => { Rumbles.Add((low, high)); return 0; };
            var desc = new VirtualJoystickDesc
            {
                version = 1, type = 1, naxes = 6, nbuttons = 15, button_mask = 0x7FFF, axis_mask = 0x3F,
                name = Marshal.StringToHGlobalAnsi("Virtual Pad"), Rumble = Marshal.GetFunctionPointerForDelegate(rumble)
            };
            int index = Sdl<AttachVirtualEx>("SDL_JoystickAttachVirtualEx")(ref desc);
            joystick = Sdl<JoystickOpen>("SDL_JoystickOpen")(index);
        }

        T Sdl<T>(string name)
        {
            return Marshal.GetDelegateForFunctionPointer<T>(NativeLibrary.GetExport(sdl, name));
        }

        public override void Update(GameTime gameTime)
        {
            while (left == 0)
            {
                done.Release();
                (left, draw) = steps.Take();
            }
            left--;
            Frames++;
            // The first frames are drawn, so that the window's new size reaches the back buffer.
            if ((!draw || left > 0) && Frames > 2)
            {
                Game.SuppressDraw();
            }
        }

        public override void Draw(GameTime gameTime)
        {
            Screen = new uint[1280 * 720];
            GraphicsDevice.GetBackBufferData(Screen);
        }

        /// <summary>Runs the given number of Updates; with draw, the last one is drawn into Screen.</summary>
        public void Step(int frames = 1, bool draw = false)
        {
            Wait();
            steps.Add((frames, draw));
            Wait();
            done.Release();
        }

        /// <summary>Waits for the game to stand still between Updates, or to have ended.</summary>
        void Wait()
        {
            while (!done.Wait(100))
            {
                if (Ended.IsSet)
                {
                    done.Release();
                    return;
                }
            }
        }

        void Idle()
        {
            Wait();
            done.Release();
        }

        /// <summary>Runs Updates until the condition holds, at most the given number.</summary>
        public void StepUntil(Func<bool> condition, int most = 20000)
        {
            for (int i = 0; i < most && !condition(); i++)
            {
                Step();
            }
            Assert.True(condition(), "the game did not reach the awaited state");
        }

        /// <summary>Sets a button from the next Update on.</summary>
        public void Hold(Pad button, bool down)
        {
            Idle();
            Sdl<SetVirtual>("SDL_JoystickSetVirtualButton")(joystick, (int)button, (short)(down ? 1 : 0));
        }

        /// <summary>Sets an axis from the next Update on: -32768..32767, Y up negative.</summary>
        public void Axis(Stick axis, short value)
        {
            Idle();
            Sdl<SetVirtual>("SDL_JoystickSetVirtualAxis")(joystick, (int)axis, value);
        }

        /// <summary>Holds the left stick at a Y for some Updates and centres it for two.</summary>
        public void Push(short y, int frames = 2)
        {
            Axis(Stick.LeftY, y);
            Step(frames);
            Axis(Stick.LeftY, 0);
            Step(2);
        }

        /// <summary>Holds a button for two Updates and releases it for two.</summary>
        public void Press(Pad button)
        {
            Hold(button, true);
            Step(2);
            Hold(button, false);
            Step(2);
        }

        public T Get<T>(string field)
        {
            return Get<T>(Game1, field);
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Points the right stick along a screen direction, past the pad's dead zone.</summary>
        public void Aim(Vector2 direction)
        {
            Point(Stick.RightX, Stick.RightY, direction, 8689 / 32767f);
        }

        /// <summary>Points the left stick along a screen direction, past the pad's dead zone.</summary>
        public void Walk(Vector2 direction)
        {
            Point(Stick.LeftX, Stick.LeftY, direction, 7849 / 32767f);
        }

        void Point(Stick x, Stick y, Vector2 direction, float deadZone)
        {
            if (direction != Vector2.Zero)
            {
                direction.Normalize();
            }
            Axis(x, Raw(direction.X, deadZone));
            Axis(y, Raw(direction.Y, deadZone));
        }

        static short Raw(float c, float deadZone)
        {
            return (short)(Math.Sign(c) * Math.Round((deadZone + Math.Abs(c) * (1 - deadZone)) * 32767));
        }

        public static Vector2 Position(object gameObject)
        {
            return Get<Vector2>(gameObject, "position");
        }

        public static bool Alive(object gameObject)
        {
            return Get<bool>(gameObject, "alive");
        }

        /// <summary>The centres of the enemies alive on the map that can reach the player.</summary>
        public IEnumerable<Vector2> Threats(Vector2 player)
        {
            foreach (string pool in Bots)
            {
                foreach (object enemy in Get<Array>(pool))
                {
                    if (Alive(enemy)) yield return Position(enemy);
                }
            }
            foreach (string pool in Cars)
            {
                foreach (object car in Get<Array>(pool))
                {
                    Vector2 centre = Position(car) + new Vector2(32, 60);
                    if (Alive(car) && Math.Abs(centre.X - player.X) < 90) yield return centre;
                }
            }
            if (Alive(Get<object>("boss1"))) yield return Position(Get<object>("boss1")) + new Vector2(340, 300);
        }

        /// <summary>
        /// Plays as a player would until the condition holds: drops the shield when it is ready and
        /// shoots the nearest enemy outside it as often as the fire interval lets, running the given
        /// number of Updates between shots.
        /// </summary>
        public void Fight(Func<bool> until, int most = 20000, int framesPerShot = 10, Func<bool> dropShield = null)
        {
            Axis(Stick.RightTrigger, 32767);
            Vector2 player = Position(Get<object>("blueBot"));
            int frames = 0;
            while (!until() && frames < most)
            {
                if ((dropShield == null || dropShield()) && Get<int>("shieldDownTimer") >= 1200)
                {
                    Hold(Pad.RightShoulder, true);
                    Step();
                    Hold(Pad.RightShoulder, false);
                }
                // Back to the middle of the map after the tank has dragged the player off it.
                Vector2 offset = Position(Get<object>("map")) - new Vector2(-800, -720);
                Walk(offset.Length() > 100 ? offset : Vector2.Zero);
                object shieldObject = Get<object>("shieldobject");
                Vector2[] shots = Get<Array>("FireBall").Cast<object>().Where(f => Alive(f) && !Get<bool>(f, "almostDead")).Select(f => Get<Vector2>(f, "velocity")).ToArray();
                Vector2[] near = Threats(player).Where(e => Vector2.Distance(e, player) < 450
                    && !(Alive(shieldObject) && Vector2.Distance(e, Position(shieldObject)) < 180)
                    && !shots.Any(v => Math.Abs(Cross(Vector2.Normalize(v), e - player)) < 40 && Vector2.Dot(v, e - player) > 0))
                    .OrderBy(e => Vector2.Distance(e, player)).Take(1).ToArray();
                int step = 5;
                if (near.Length > 0)
                {
                    Aim(near[0] - player);
                    float timer = Get<float>("PlayerOneFireBallTimer");
                    if (timer < 152)
                    {
                        Thread.Sleep((int)(152 - timer));
                    }
                    step = (int)MathHelper.Clamp((Vector2.Distance(near[0], player) - 100) / 20, 2, framesPerShot);
                }
                Step(step);
                frames += step;
            }
            Axis(Stick.RightTrigger, short.MinValue);
            Walk(Vector2.Zero);
        }

        static float Cross(Vector2 a, Vector2 b)
        {
            return a.X * b.Y - a.Y * b.X;
        }

        public int Health
        {
            get { return Get<int>(Get<object>("blueBot"), "Health"); }
        }

        /// <summary>
        /// Plays on to the start of the given wave: on from the game in play where it has not passed
        /// it, else from a new game. The shield is kept ready for the boss.
        /// </summary>
        public void ReachWave(int wave)
        {
            int now = Get<int>("waveNumber");
            if (Get<int>("GameNumber") != 2 || Get<bool>("gameOver") || Get<bool>("pause") || now == 0 || now > wave || now == 7 && !Alive(Get<object>("boss1")))
            {
                ToWaveOne();
            }
            PlayWave(wave);
        }

        /// <summary>Fights on until the given wave starts; the shield is kept ready for the boss.</summary>
        public void PlayWave(int wave)
        {
            Fight(() => Get<int>("waveNumber") == wave || Get<bool>("gameOver"), 30000, 10, () => Get<int>("waveNumber") < 6 || Get<int>("waveNumber") == 6 && Get<int>("gameTime") < 500 || Get<int>("waveNumber") > 7);
            Assert.Equal(wave, Get<int>("waveNumber"));
        }

        /// <summary>
        /// Waits for an enemy of the pool within reach, with no shield up, and shoots it, one
        /// fireball at a time, until a fireball kills one in an Update where no other enemy dies;
        /// gives the points that Update brought.
        /// </summary>
        public int Kill(string pool, float near = 150, float far = 400)
        {
            Vector2 player = Position(Get<object>("blueBot"));
            Vector2 centre = pool.StartsWith("peonCar") ? new Vector2(32, 60) : Vector2.Zero;
            object[] all = Cars.Concat(Bots)
                .SelectMany(p => Get<Array>(p).Cast<object>()).Append(Get<object>("greenTank")).ToArray();
            object[] enemies = pool == "greenTank" ? new[] { Get<object>(pool) } : Get<Array>(pool).Cast<object>().ToArray();
            for (int i = 0; i < 20000; i++)
            {
                object enemy = enemies.FirstOrDefault(e => Alive(e) && Vector2.Distance(Position(e) + centre, player) is var d && d > near && d < far);
                if (enemy == null || Alive(Get<object>("shieldobject")))
                {
                    Step();
                    continue;
                }
                int score, deaths;
                do
                {
                    bool flying = Get<Array>("FireBall").Cast<object>().Any(f => Alive(f) && !Get<bool>(f, "almostDead"));
                    Axis(Stick.RightTrigger, flying ? short.MinValue : short.MaxValue);
                    if (!flying)
                    {
                        Aim(Position(enemy) + centre - player);
                        Thread.Sleep(Math.Max(0, (int)(152 - Get<float>("PlayerOneFireBallTimer"))));
                    }
                    (bool alive, Vector2 position)[] before = all.Select(e => (Alive(e), Position(e))).ToArray();
                    score = Get<int>("score");
                    Step();
                    // An enemy dies, or dies and comes back elsewhere in the same Update.
                    Func<int, bool> died = e => before[e].alive && (!Alive(all[e]) || Vector2.Distance(Position(all[e]), before[e].position) > 50);
                    deaths = Enumerable.Range(0, all.Length).Count(died);
                }
                while (deaths == 0);
                Axis(Stick.RightTrigger, short.MinValue);
                if (deaths == 1 && Get<int>("score") != score && (!Alive(enemy) || Vector2.Distance(Position(enemy), player) > far))
                {
                    return Get<int>("score") - score;
                }
            }
            throw new TimeoutException("no " + pool + " was killed");
        }

        /// <summary>Draws one frame and tells whether a pixel of the colour lies in the area.</summary>
        public bool Shows(Rectangle area, Color color)
        {
            Step(1, true);
            for (int y = area.Top; y < area.Bottom; y++)
            {
                for (int x = area.Left; x < area.Right; x++)
                {
                    if (Screen[y * 1280 + x] == color.PackedValue)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>Brings the game to the main menu with One Player selected, as a player would.</summary>
        public void ToMainMenu()
        {
            foreach (Pad button in Enum.GetValues(typeof(Pad)))
            {
                Hold(button, false);
            }
            foreach (Stick axis in Enum.GetValues(typeof(Stick)))
            {
                Axis(axis, axis == Stick.RightTrigger ? short.MinValue : (short)0);
            }
            StepUntil(() => Get<int>("GameNumber") == 1 && Get<int>("menuNumber") >= 2 || Get<int>("GameNumber") == 2);
            if (Get<int>("GameNumber") == 2)
            {
                if (Get<bool>("gameOver"))
                {
                    Press(Pad.Y);
                }
                else
                {
                    if (Get<int>("waveNumber") == 0)
                    {
                        Press(Pad.A);
                    }
                    Press(Pad.Start);
                    Press(Pad.Y);
                }
            }
            switch (Get<int>("menuNumber"))
            {
                case 2: Press(Pad.Start); break;
                case 4: Press(Pad.B); break;
                case 5: Press(Pad.B); break;
            }
            Push(-32768);
            Push(-32768);
            Assert.Equal(3, Get<int>("menuNumber"));
            Assert.Equal(1, Get<int>("menuSelection"));
        }

        /// <summary>From anywhere, starts a new game and plays it up to wave 1.</summary>
        public void ToWaveOne()
        {
            ToMainMenu();
            Press(Pad.A);
            Press(Pad.A);
            StepUntil(() => Get<int>("GameNumber") == 2);
            Press(Pad.A);
            Assert.Equal(1, Get<int>("waveNumber"));
        }
    }

    /// <summary>Runs the test classes and their tests by name: the start first, the quit last.</summary>
    public sealed class ByName : ITestCollectionOrderer, ITestCaseOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName.Contains("StartTests") ? 0 : c.DisplayName.Contains("QuitTests") ? 2 : 1).ThenBy(c => c.DisplayName);
        }

        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            return testCases.OrderBy(t => t.TestMethod.Method.Name);
        }
    }
}
