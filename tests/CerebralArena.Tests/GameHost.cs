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
[assembly: TestCollectionOrderer("CerebralArena.Tests.QuitLast", "CerebralArena.Tests")]

namespace CerebralArena.Tests
{
    /// <summary>SDL controller buttons and axes, as the virtual pad numbers them.</summary>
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

        readonly BlockingCollection<(int frames, bool draw)> steps = new BlockingCollection<(int, bool)>();
        readonly SemaphoreSlim done = new SemaphoreSlim(0);
        public readonly Game1 Game1;
        public readonly ManualResetEventSlim Ended = new ManualResetEventSlim();
        public readonly List<(ushort low, ushort high)> Rumbles = new List<(ushort, ushort)>();
        public uint[] Screen;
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
            if (!draw || left > 0)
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
            done.Wait();
            steps.Add((frames, draw));
            done.Wait();
            done.Release();
        }

        void Idle()
        {
            done.Wait();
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

        /// <summary>Brings the game to the main menu with One Player selected, as a player would.</summary>
        public void ToMainMenu()
        {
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
            for (int i = 0; i < 2; i++)
            {
                Axis(Stick.LeftY, -32768);
                Step(2);
                Axis(Stick.LeftY, 0);
                Step(2);
            }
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

    /// <summary>Runs the test classes by name, the one that quits the game last.</summary>
    public sealed class QuitLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName.Contains("QuitTests")).ThenBy(c => c.DisplayName);
        }
    }
}
