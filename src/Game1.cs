/*
 * Runs a top-down twin-stick arena shooter on XNA, along with its logo, title menu, credits and
 * story intro. GameNumber switches between menu and arena in LoadContent, Update and Draw. The
 * player stays fixed at screen centre while the left stick moves map.position, and every enemy,
 * shot and the shield adds map.velocity to its own position each frame, so all positions are
 * screen coordinates that scroll with the map. Enemies and shots live in fixed pools reused
 * through alive and spawn flags, which a frame-counted wave switch turns on and off. Quitting to
 * the menu disposes sounds and the SpriteBatch and reruns LoadContent.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Cerebral_Arena
{
    /// <summary>
    /// Every timer in this class counts Update or Draw calls, not seconds. At XNA's default fixed
    /// step of 60 updates per second, 60 * 60 frames is one minute. Per-object state (alive, spawn,
    /// almostDead, Health, fireTimer, animationTimer) lives on the GameObjects instances.
    /// Scheduling, input history and menu state live in the fields below.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Owns the device. The constructor asks for a 1280x720 back buffer, which viewportRect
        /// later copies and which the UI overlay and the fixed text positions assume.
        /// </summary>
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        /// <summary>
        /// Raised by shot kills, worth 2 to 10000 per target, and by shield kills, worth 1 each. It
        /// is cleared only when returning to the menu from pause or game over.
        /// </summary>
        int score = 0;
        /// <summary>
        /// Phase of the story screen (menuNumber 5). Phase 1 shows narration text while the voice
        /// plays; phase 2 runs the picture slideshow, which ends by loading the arena.
        /// </summary>
        int intro = 0;
        /// <summary>
        /// Three 65x102 cells on one row of a walker sheet. The player and all robot enemies reuse
        /// these rectangles on their own sheets, so every such sheet must share this layout.
        /// </summary>
        Rectangle blueBotNotMovingRec = new Rectangle(0, 0, 65, 102);
        Rectangle blueBotLeftBackRec = new Rectangle(66, 0, 65, 102);
        Rectangle blueBotRightBackRec = new Rectangle(132, 0, 65, 102);

        /// <summary>
        /// Walk-cycle counter for the player sprite, advanced in drawBlueBot and wrapped after 21.
        /// </summary>
        int blueBotWalkTimer = 0;

        /// <summary>
        /// Controller that pressed Start on the title screen. Every later input read, vibration
        /// call and sign-in check uses this index.
        /// </summary>
        PlayerIndex mPlayerOne;
        SpriteFont Font;

        /// <summary>
        /// Textures that drawMap swaps in by wave. Only map carries the scrolling position and
        /// velocity, so these are always drawn at map.position.
        /// </summary>
        Background map2;
        Background map3;
        Background map4;
        Background map5;
        Background map6;
        Background map7;
        Background map8;
        Background map9;
        Background map10;
        Background map11;

        /// <summary>
        /// Frame counter for the story screen. Phase 1 ends at 1600 frames, and phase 2 advances it
        /// three per frame.
        /// </summary>
        int introTime = 0;
        /// <summary>
        /// Frames of full-strength rumble still owed. blueBotHit and the tank grab set it to 10,
        /// and updatePlayerVibrations counts it down.
        /// </summary>
        int vibrationCounter = 0;

        /// <summary>
        /// While true, updateCerebralArena runs only its pause branch, so nothing in the arena
        /// moves.
        /// </summary>
        bool pause = false;

        /// <summary>
        /// Frames spent in the current wave, reset on each wave change. Update and Draw take a
        /// parameter with the same name, which hides this field inside those two methods.
        /// </summary>
        int gameTime = 0;
        /// <summary>
        /// Holds only the ant sprite sheet. The antEnemyRight and antEnemyLeft pools hold positions
        /// and flags and are drawn with this texture.
        /// </summary>
        GameObjects antEnemyRightAnimation;
        GameObjects[] antEnemyRight;
        GameObjects[] antEnemyLeft;
        GameObjects peonCarAnimation;
        /// <summary>
        /// Four-ball pools, one per boss small gun. fireBoss1FireBallLeft/Right claim a free ball,
        /// and updateBoss1FireBall moves and retires them.
        /// </summary>
        GameObjects[] Boss1FireBallLeft;
        GameObjects[] Boss1FireBallRight;
        GameObjects boss1Animation;
        /// <summary>
        /// Boss state. Health starts at 200 and loses one per shot that lands in its core; alive is
        /// switched on at wave 7 and off when Health reaches zero.
        /// </summary>
        GameObjects boss1;
        GameObjects LogoPage;
        GameObjects MenuPage;
        GameObjects creditsPage;
        GameObjects buyFullGame;
        GameObjects credits;
        GameObjects onePlayer;
        GameObjects quitGame;
        GameObjects pressStart;
        GameObjects blueBot;
        GameObjects blueBot3;
        /// <summary>
        /// Pool of MaxFireBall player shots. fireFireBall claims the first ball whose alive flag is
        /// false, and fireBallExplotion returns it to the pool after its explosion finishes.
        /// </summary>
        GameObjects[] FireBall; // Main Character OneFireball
        /// <summary>
        /// Ten robots that chase the player and stop to shoot. Index i of this array owns bullet i
        /// of shootingBotBullet.
        /// </summary>
        GameObjects[] shootingEnemyBot;
        /// <summary>
        /// Three 135x170 tank cells side by side, cycled by drawGreenTank.
        /// </summary>
        Rectangle greenTankRec1 = new Rectangle(0, 0, 135, 170);
        Rectangle greenTankRec2 = new Rectangle(135, 0, 135, 170);
        Rectangle greenTankRec3 = new Rectangle(270, 0, 135, 170);
        /// <summary>
        /// One bullet per shooting robot at the same index. A robot firing again re-aims its bullet
        /// even if that bullet is still in flight.
        /// </summary>
        GameObjects[] shootingBotBullet;
        GameObjects boss1BigShot;
        /// <summary>
        /// The scrolling world. position is the map's top-left in screen space, clamped by
        /// updatePlayerMovement to X in [-1600, 0] and Y in [-1440, 0]. velocity is the per-frame
        /// scroll that every world object adds to its own position.
        /// </summary>
        Background map;

        /// <summary>
        /// Shield sheet cut into a 2x2 grid of 200x200 cells, drawn in reading order.
        /// </summary>
        Rectangle shieldRec1 = new Rectangle(0, 0, 200, 200);
        Rectangle shieldRec2 = new Rectangle(200, 0, 200, 200);
        Rectangle shieldRec3 = new Rectangle(0, 200, 200, 200);
        Rectangle shieldRec4 = new Rectangle(200, 200, 200, 200);

        /// <summary>
        /// Three 64x64 power-shot cells in one row.
        /// </summary>
        Rectangle powerShotRec1 = new Rectangle(0, 0, 64, 64);
        Rectangle powerShotRec2 = new Rectangle(64, 0, 64, 64);
        Rectangle powerShotRec3 = new Rectangle(128, 0, 64, 64);

        /// <summary>
        /// Explosion sheet as a 5x5 grid of 128x128 cells in row-major order. Cell n sits at column
        /// (n-1) % 5 and row (n-1) / 5, so cell 7 is at (128, 128). The draw methods pick a cell by
        /// an animation timer running from 1 to 25.
        /// </summary>
        Rectangle explotionRec1 = new Rectangle(0, 0, 128, 128);
        Rectangle explotionRec2 = new Rectangle(128, 0, 128, 128);
        Rectangle explotionRec3 = new Rectangle(256, 0, 128, 128);
        Rectangle explotionRec4 = new Rectangle(384, 0, 128, 128);
        Rectangle explotionRec5 = new Rectangle(512, 0, 128, 128);
        Rectangle explotionRec6 = new Rectangle(0, 128, 128, 128);
        Rectangle explotionRec7 = new Rectangle(128, 128, 128, 128);
        Rectangle explotionRec8 = new Rectangle(256, 128, 128, 128);
        Rectangle explotionRec9 = new Rectangle(384, 128, 128, 128);
        Rectangle explotionRec10 = new Rectangle(512, 128, 128, 128);
        Rectangle explotionRec11 = new Rectangle(0, 256, 128, 128);
        Rectangle explotionRec12 = new Rectangle(128, 256, 128, 128);
        Rectangle explotionRec13 = new Rectangle(256, 256, 128, 128);
        Rectangle explotionRec14 = new Rectangle(384, 256, 128, 128);
        Rectangle explotionRec15 = new Rectangle(512, 256, 128, 128);
        Rectangle explotionRec16 = new Rectangle(0, 384, 128, 128);
        Rectangle explotionRec17 = new Rectangle(128, 384, 128, 128);
        Rectangle explotionRec18 = new Rectangle(256, 384, 128, 128);
        Rectangle explotionRec19 = new Rectangle(384, 384, 128, 128);
        Rectangle explotionRec20 = new Rectangle(512, 384, 128, 128);
        Rectangle explotionRec21 = new Rectangle(0, 512, 128, 128);
        Rectangle explotionRec22 = new Rectangle(128, 512, 128, 128);
        Rectangle explotionRec23 = new Rectangle(256, 512, 128, 128);
        Rectangle explotionRec24 = new Rectangle(384, 512, 128, 128);
        Rectangle explotionRec25 = new Rectangle(512, 512, 128, 128);

        /// <summary>
        /// Set when the player's Health falls to zero or below. It is cleared only by pressing Y,
        /// which returns to the menu.
        /// </summary>
        bool gameOver = false;

        /// <summary>
        /// Four 105x109 ant cells in one row. The draw methods play them in the order 1-2-3-4-3-2.
        /// </summary>
        Rectangle antEnemyRec1 = new Rectangle(0, 0, 105, 109);
        Rectangle antEnemyRec2 = new Rectangle(105, 0, 105, 109);
        Rectangle antEnemyRec3 = new Rectangle(210, 0, 105, 109);
        Rectangle antEnemyRec4 = new Rectangle(315, 0, 105, 109);
        /// <summary>
        /// Three 64x121 cells stacked in one column, shared by the falling and rising cars. The
        /// rising car plays them in reverse order.
        /// </summary>
        Rectangle peonCarRec1 = new Rectangle(0, 0, 64, 121);
        Rectangle peonCarRec2 = new Rectangle(0, 121, 64, 121);
        Rectangle peonCarRec3 = new Rectangle(0, 242, 64, 121);
        
        
        /// <summary>
        /// Slideshow picture chosen from introTime in updateMenu and read by Draw. Values 1 to 9
        /// pick pic1 to pic9, and 10 shows the loading page.
        /// </summary>
        int picNumber = 0;
        /// <summary>
        /// Shield animation counter, advanced in drawShield and wrapped after 12.
        /// </summary>
        int shieldAnimationTimer = 0;
        /// <summary>
        /// Frames since the shield was last dropped. The same counter ends the active shield at
        /// shieldUpInterval (600, ten seconds) and re-arms it at shieldInterval (1200, twenty
        /// seconds). A shield is therefore up for 10 s and ready again 10 s after it vanishes.
        /// </summary>
        int shieldDownTimer = 0;
        int shieldUpInterval = 600;
        int shieldTimer = 0;
        int shieldInterval = 1200;
        /// <summary>
        /// Movement mode read by updatePlayerMovement: 1 is stick control, 2 is being dragged while
        /// the tank is in contact, and 3 holds the map still. updateGreenTankLeft sets it to 2 on
        /// contact and back to 1 once out of contact.
        /// </summary>
        int playerMovmentSpeed = 1;
        /// <summary>
        /// Four 680x430 boss cells stacked vertically. updateFireBall also uses boss1Rec1.Width as
        /// the boss width when placing its right-hand hit strip.
        /// </summary>
        Rectangle boss1Rec1 = new Rectangle(0, 0, 680, 430);
        Rectangle boss1Rec2 = new Rectangle(0, 430, 680, 430);
        Rectangle boss1Rec3 = new Rectangle(0, 860, 680, 430);
        Rectangle boss1Rec4 = new Rectangle(0, 1290, 680, 430);

        /// <summary>
        /// Size of the player shot pool, and so the most player shots that can be flying or
        /// exploding at once.
        /// </summary>
        int MaxFireBall = 50;
        
        /// <summary>
        /// Top-level mode: 1 is the logo, menus and intro, 2 is the arena. LoadContent, Update and
        /// Draw all branch on it, so changing it during an Update changes what that frame's Draw
        /// shows.
        /// </summary>
        int GameNumber = 1;
        /// <summary>
        /// Menu screen: 1 logo, 2 press start, 3 main menu, 4 credits, 5 story intro.
        /// </summary>
        int menuNumber = 1;
        /// <summary>
        /// Logo display time in frames. The logo gives way to the title screen after 300 frames.
        /// </summary>
        int logoTimer = 0;
        /// <summary>
        /// Highlighted main menu item: 1 One Player, 2 Credits, 3 Quit. The stick handling clamps
        /// it to that range.
        /// </summary>
        int menuSelection = 1;

        /// <summary>
        /// Size of both car pools, peonCar and peonCarBottom.
        /// </summary>
        int MaxPeonCar = 50;
        GameObjects[] peonCar;

        /// <summary>
        /// Collision radius for player shots and boss fireballs, added to the target's radius in
        /// the distance tests.
        /// </summary>
        int fireBallRadius = 8;

        /// <summary>
        /// Interface frame stretched over the whole viewport, drawn on top of the arena sprites and
        /// under the text.
        /// </summary>
        Texture2D UI;

        GameObjects greenTank;
        GameObjects greenTankAnimation;

        /// <summary>
        /// Tank tread animation counter, advanced in drawGreenTank and wrapped at 15.
        /// </summary>
        int greenTankMovmentTimer = 0;

        /// <summary>
        /// Negative because getAngle gives the tank a rotation that points from the player toward
        /// the tank. Multiplying that direction by -3 moves the tank 3 px per frame toward the
        /// player.
        /// </summary>
        float greenTankSpeed = -3f;
        /// <summary>
        /// Tank collision radius, used against player shots and the shield.
        /// </summary>
        int greenTankRadius = 71;

        /// <summary>
        /// The placed shield. Its position and alive flag drive collisions, while shieldAnimation
        /// only supplies the sheet drawn at this position.
        /// </summary>
        GameObjects shieldobject;
        GameObjects shieldAnimation;
        /// <summary>
        /// Fractions of fistMap.Height that bound a falling car's spawn X. With Min 1 and Max 0,
        /// the lerp gives an X between fistMap.Height and 0.
        /// </summary>
        float MaxPeonCarHeight = 0f;
        float MinPeonCarHeight = 1f;
        /// <summary>
        /// Menu stick Y from the previous frame. A menu step needs it to be 0, so the stick has to
        /// return to exactly zero before the next step.
        /// </summary>
        float previousthumbstate = 0f;
        /// <summary>
        /// Current wave, 0 to 15. Wave 0 is the controls screen, and each later wave enables or
        /// disables spawn groups in updateCerebralArena.
        /// </summary>
        int waveNumber = 0;
        /// <summary>
        /// Milliseconds since the last fire attempt, accumulated in Update in every mode. A shot
        /// needs 150 ms, which allows at most six or seven shots a second.
        /// </summary>
        float PlayerOneFireBallTimer = 0f;
        float PlayerOneFireBallInterval = 150f;
        /// <summary>
        /// Gamepad state from the previous frame, used for press-edge tests. It is first read from
        /// PlayerIndex.One, then stored from mPlayerOne at the end of updateMenu and
        /// updatePlayerMovement.
        /// </summary>
        GamePadState previousGamePadState = GamePad.GetState(PlayerIndex.One);
        /// <summary>
        /// Car speed bounds in pixels per frame. The rising cars use them as they are, moving up 2
        /// to 4 px; the falling cars negate them, moving down 2 to 4 px.
        /// </summary>
        float minPeonCarVelocity = -2;
        float MaxPeonCarVelocity = -4;
        /// <summary>
        /// One shared generator for every spawn position and car speed.
        /// </summary>
        Random random = new Random();
        GameObjects blueBall;
        /// <summary>
        /// Boss guns. Their positions are set from the boss every frame. The left small gun's
        /// fireTimer paces the bursts, and the right one's spaces the shots within a burst.
        /// </summary>
        GameObjects bossBigGun;
        GameObjects bossSmallGunLeft;
        GameObjects bossSmallGunRight;
        /// <summary>
        /// Holds the explosion sheet. Its position is rewritten for each exploding shot just before
        /// that shot is drawn.
        /// </summary>
        GameObjects fireBallExplotionAnimation;
        GameObjects boss1PowerShot;
        /// <summary>
        /// The boss power shot in flight; boss1PowerShot only supplies the sheet drawn at this
        /// position.
        /// </summary>
        GameObjects boss1PowerShotBox;
        /// <summary>
        /// Cars that rise from the bottom of the map. They are enabled while the boss is below half
        /// health and again from wave 12.
        /// </summary>
        GameObjects[] peonCarBottom;
        GameObjects peonCarAnimationUp;
        GameObjects[] purpleBotEnemy;
        GameObjects purpleBotEnemyAnimation;
        GameObjects[] orangeBotEnemy;
        GameObjects orangeBotEnemyAnimation;
        /// <summary>
        /// Full back-buffer rectangle, set at the end of LoadContent. loadCerebralArena reads it to
        /// centre the player, so it must run after the first LoadContent.
        /// </summary>
        Rectangle viewportRect;
        SoundEffect introduction;
        SoundEffectInstance introductionInstance;
        /// <summary>
        /// Story slideshow frames shown during intro phase 2.
        /// </summary>
        Background pic1;
        Background pic2;
        Background pic3;
        Background pic4;
        Background pic5;
        Background pic6;
        Background pic7;
        Background pic8;
        Background pic9;
        Background pic10;
        Background loadingPage;
        Background gameStartPage;
        SoundEffect MenuBackgroundMusic;
        SoundEffect GameBackgroundMusic;
        SoundEffect hit;
        /// <summary>
        /// Playback handles made from the loaded effects. The return-to-menu path disposes them,
        /// and LoadContent or loadCerebralArena creates new ones.
        /// </summary>
        SoundEffectInstance MenuBackgroundMusicInstance;
        SoundEffectInstance GameBackgroundMusicInstance;
        SoundEffectInstance hitInstance;
        SoundEffect welcome;
        SoundEffectInstance welcomeInstance;
        /// <summary>
        /// Controls picture drawn over the arena while waveNumber is 0.
        /// </summary>
        Background controlerScreen;
        /// <summary>
        /// Thirty-ball pool drawn by drawPurpleBotEnemyFireBall, with the same explosion handling
        /// as player shots.
        /// </summary>
        GameObjects[] purpleBotEnemyFireball;
        Background gameOverScreen;
        Background pauseMenu;
        /// <summary>
        /// Walker sheet for the shooting robots, cut with the blueBot rectangles.
        /// </summary>
        GameObjects shootingBotAnimation;

        /// <summary>
        /// Sets the back-buffer size before the device exists. It also adds the gamer services
        /// component that the Guide and Gamer.SignedInGamers calls need.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;

            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));

            Content.RootDirectory = "Content";
        }

        /// <summary>
        /// base.Initialize is what makes XNA call LoadContent, so content loading starts from here.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
        }


        /// <summary>
        /// Loads only what the current mode needs; at start-up GameNumber is 1, so only the menu
        /// assets load. The return-to-menu path also calls this after setting GameNumber to 1 and
        /// disposing the old SpriteBatch, which is why the batch is created again first.
        /// </summary>
        protected override void LoadContent()
        {

            spriteBatch = new SpriteBatch(GraphicsDevice);
            switch (GameNumber)
            {
                case 1: loadMainMenu();
                    break;
                case 2: loadCerebralArena();
                    break;
            }
            // Computed after loading, so loadMainMenu cannot use it. With the preferred sizes set
            // in the constructor it is 1280x720.
            viewportRect = new Rectangle(0, 0, graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height);
        }

        /// <summary>
        /// Loads and places the logo, title, credits and story assets. position2 is each menu word
        /// shifted 75 px left, and it is where the highlighted item is drawn.
        /// </summary>
        public void loadMainMenu()
        {
            LogoPage = new GameObjects(Content.Load<Texture2D>("Backgrounds\\logo page"));
            MenuPage = new GameObjects(Content.Load<Texture2D>("Backgrounds\\Home Page"));
            loadingPage = new Background(Content.Load<Texture2D>("Backgrounds\\Loading Page"));
            gameStartPage = new Background(Content.Load<Texture2D>("Backgrounds\\Game Start Page"));
            creditsPage = new GameObjects(Content.Load<Texture2D>("Backgrounds\\Credits Page"));
            LogoPage.position = new Vector2(0, 0);
            MenuPage.position = new Vector2(0, 0);
            creditsPage.position = new Vector2(0, 0);
            
            pressStart = new GameObjects(Content.Load<Texture2D>("Words\\Press Start"));
            onePlayer = new GameObjects(Content.Load<Texture2D>("Words\\One Player"));
            quitGame = new GameObjects(Content.Load<Texture2D>("Words\\Quit Game"));
            credits = new GameObjects(Content.Load<Texture2D>("Words\\Credits"));
            buyFullGame = new GameObjects(Content.Load<Texture2D>("Words\\Buy Full Game"));
            buyFullGame.position = new Vector2(775, 550);
            pressStart.position = new Vector2(900, 600);
            onePlayer.position = new Vector2(775, 275);
            credits.position = new Vector2(775, 350);
            quitGame.position = new Vector2(775, 425);
            onePlayer.position2 = new Vector2(700, 275);
            credits.position2 = new Vector2(700, 350);
            quitGame.position2 = new Vector2(700, 425);

            // Ten slideshow frames. The intro shows the first nine and then the loading page.
            pic1 = new Background(Content.Load<Texture2D>("Backgrounds\\1"));
            pic2 = new Background(Content.Load<Texture2D>("Backgrounds\\2"));
            pic3 = new Background(Content.Load<Texture2D>("Backgrounds\\3"));
            pic4 = new Background(Content.Load<Texture2D>("Backgrounds\\4"));
            pic5 = new Background(Content.Load<Texture2D>("Backgrounds\\5"));
            pic6 = new Background(Content.Load<Texture2D>("Backgrounds\\6"));
            pic7 = new Background(Content.Load<Texture2D>("Backgrounds\\7"));
            pic8 = new Background(Content.Load<Texture2D>("Backgrounds\\8"));
            pic9 = new Background(Content.Load<Texture2D>("Backgrounds\\9"));
            pic10 = new Background(Content.Load<Texture2D>("Backgrounds\\10"));
            Font = Content.Load<SpriteFont>("Fonts\\SpriteFont1");

            // Narration for intro phase 1. It is started from the menu and stopped by A, by B or
            // by the 1600-frame timeout.
            introduction = Content.Load<SoundEffect>("Sound\\Intro Voice");
            introductionInstance = introduction.CreateInstance();

            MenuBackgroundMusic = Content.Load<SoundEffect>("Sound\\Rumination Menu");
            MenuBackgroundMusicInstance = MenuBackgroundMusic.CreateInstance();
            
        }

        /// <summary>
        /// Builds every arena object from scratch, so each new game starts with fresh pools, Health
        /// values and boss position. It is called from updateMenu when the slideshow ends, after
        /// viewportRect exists.
        /// </summary>
        public void loadCerebralArena()
        {
            map = new Background(Content.Load<Texture2D>("Backgrounds\\Map"));
            map2 = new Background(Content.Load<Texture2D>("Backgrounds\\Map2"));
            map3 = new Background(Content.Load<Texture2D>("Backgrounds\\Map3"));
            map4 = new Background(Content.Load<Texture2D>("Backgrounds\\Map4"));
            map5 = new Background(Content.Load<Texture2D>("Backgrounds\\Map5"));
            map6 = new Background(Content.Load<Texture2D>("Backgrounds\\Map6"));
            map7 = new Background(Content.Load<Texture2D>("Backgrounds\\Map7"));
            map8 = new Background(Content.Load<Texture2D>("Backgrounds\\Map8"));
            map9 = new Background(Content.Load<Texture2D>("Backgrounds\\Map9"));
            map10 = new Background(Content.Load<Texture2D>("Backgrounds\\Map10"));
            map11 = new Background(Content.Load<Texture2D>("Backgrounds\\Map11"));
            controlerScreen = new Background(Content.Load<Texture2D>("Backgrounds\\Control Page"));
            pauseMenu = new Background(Content.Load<Texture2D>("Backgrounds\\pauseMenu"));
            gameOverScreen = new Background(Content.Load<Texture2D>("Backgrounds\\Game Over"));
            gameOverScreen.position = new Vector2(0, 0);
            // Starts the map 800 px left and 720 px up, so the player at screen centre (640, 360)
            // stands at map point (1440, 1080).
            map.position = new Vector2(-800, -720);
            UI = Content.Load<Texture2D>("Backgrounds\\UI");
            Font = Content.Load<SpriteFont>("Fonts\\SpriteFont1");
            blueBot = new GameObjects(Content.Load<Texture2D>("Spirits\\blueBot"));
            // Centred on the screen. The player never moves from here; the map moves under it.
            blueBot.position = new Vector2(viewportRect.Width / 2, viewportRect.Height / 2);
            blueBot3 = new GameObjects(Content.Load<Texture2D>("Spirits\\blueBot3"));
            greenTankAnimation = new GameObjects(Content.Load<Texture2D>("Spirits\\greenTank"));
            greenTank = new GameObjects(Content.Load<Texture2D>("Spirits\\tankbox"));
            antEnemyRightAnimation = new GameObjects(Content.Load<Texture2D>("Spirits\\antEnemy"));
            shieldobject = new GameObjects(Content.Load<Texture2D>("Spirits\\shield1"));
            shieldAnimation = new GameObjects(Content.Load<Texture2D>("Spirits\\shield"));
            blueBall = new GameObjects(Content.Load<Texture2D>("Spirits\\blueBall"));
            // ContentManager caches assets by name, so all fifty balls share one texture and only
            // the GameObjects wrappers differ.
            FireBall = new GameObjects[MaxFireBall];
            for (int i = 0; i < MaxFireBall; i++)
            {
                FireBall[i] = new GameObjects(Content.Load<Texture2D>("Spirits\\FireBall"));
            }
            peonCar = new GameObjects[MaxPeonCar];
            for (int i = 0; i < MaxPeonCar; i++)
            {
                peonCar[i] = new GameObjects(Content.Load<Texture2D>("Spirits\\peonCar"));
            }
            peonCarBottom = new GameObjects[MaxPeonCar];
            for (int i = 0; i < MaxPeonCar; i++)
            {
                peonCarBottom[i] = new GameObjects(Content.Load<Texture2D>("Spirits\\peonCar"));
            }

            // Sheets for the falling and rising cars; the car pools above hold only positions and
            // flags.
            peonCarAnimation = new GameObjects(Content.Load<Texture2D>("Spirits\\buzzer"));
            peonCarAnimationUp = new GameObjects(Content.Load<Texture2D>("Spirits\\buzzerUp"));


            fireBallExplotionAnimation = new GameObjects(Content.Load<Texture2D>("Spirits\\explosion17"));

            GameBackgroundMusic = Content.Load<SoundEffect>("Sound\\Misuse");
            GameBackgroundMusicInstance = GameBackgroundMusic.CreateInstance();
            
            hit = Content.Load<SoundEffect>("Sound\\hit");
            hitInstance = hit.CreateInstance();

            welcome = Content.Load<SoundEffect>("Sound\\Welcome");
            welcomeInstance = welcome.CreateInstance();

            boss1 = new GameObjects(Content.Load<Texture2D>("Spirits\\boss1"));
            boss1.Health = 200;
            // 1100 px right of the map's left edge and 600 px above its top edge, in screen space
            // like everything else. The boss only adds map.velocity once it is alive, so scrolling
            // before wave 7 changes where it appears relative to the map.
            boss1.position = new Vector2(map.position.X + 1100, map.position.Y - 600);
            boss1Animation = new GameObjects(Content.Load<Texture2D>("Spirits\\boss1\\boss1Animation"));
            bossBigGun = new GameObjects(Content.Load<Texture2D>("Spirits\\boss1\\boss1BigGun"));
            bossSmallGunRight = new GameObjects(Content.Load<Texture2D>("Spirits\\boss1\\boss1SmallGun"));
            bossSmallGunLeft = new GameObjects(Content.Load<Texture2D>("Spirits\\boss1\\boss1SmallGun"));
            boss1PowerShotBox = new GameObjects(Content.Load<Texture2D>("Spirits\\boss1\\powerShotBox"));
            boss1PowerShot = new GameObjects(Content.Load<Texture2D>("Spirits\\boss1\\powerShot"));
            // Four balls per small gun caps how many boss fireballs each side can have in flight.
            Boss1FireBallLeft = new GameObjects[4];
            for (int i = 0; i < 4; i++)
            {
                Boss1FireBallLeft[i] = new GameObjects(Content.Load<Texture2D>("Spirits\\FireBall"));
            }
            Boss1FireBallRight = new GameObjects[4];
            for (int i = 0; i < 4; i++)
            {
                Boss1FireBallRight[i] = new GameObjects(Content.Load<Texture2D>("Spirits\\FireBall"));
            }

            boss1BigShot = new GameObjects(Content.Load<Texture2D>("Spirits\\boss1\\boss1SmallGun"));

            // The purple and orange pools use the blueBot texture only as a body. Their look comes
            // from the animation sheets loaded below.
            purpleBotEnemy = new GameObjects[30];
            for (int i = 0; i < 30; i++)
            {
                purpleBotEnemy[i] = new GameObjects(Content.Load<Texture2D>("Spirits\\blueBot"));
            }

            orangeBotEnemy = new GameObjects[30];
            for (int i = 0; i < 30; i++)
            {
                orangeBotEnemy[i] = new GameObjects(Content.Load<Texture2D>("Spirits\\blueBot"));
            }
            purpleBotEnemyAnimation = new GameObjects(Content.Load<Texture2D>("Spirits\\purpleEnemyRobot"));
            shootingBotAnimation = new GameObjects(Content.Load<Texture2D>("Spirits\\shooterBot"));
            orangeBotEnemyAnimation = new GameObjects(Content.Load<Texture2D>("Spirits\\orangeEnemyRobot"));

            purpleBotEnemyFireball = new GameObjects[30];
            for (int i = 0; i < 30; i++)
            {
                purpleBotEnemyFireball[i] = new GameObjects(Content.Load<Texture2D>("Spirits\\blueBall"));
            }

            // Shooting robots and ants are built in a separate method, still as part of this fresh
            // arena.
            loadShootingBots();
        }

        /// <summary>
        /// Allocates the ten shooting robots with their paired bullets, and five ants for each
        /// side.
        /// </summary>
        private void loadShootingBots()
        {
            shootingEnemyBot = new GameObjects[10];
            shootingBotBullet = new GameObjects[10];
            for (int i = 0; i < 10; i++)
            {
                shootingBotBullet[i] = new GameObjects(Content.Load<Texture2D>("Spirits\\blueBall"));
                shootingEnemyBot[i] = new GameObjects(Content.Load<Texture2D>("Spirits\\blueBot"));
            }

            antEnemyRight = new GameObjects[5];
            for (int i = 0; i < 5; i++)
            {
                antEnemyRight[i] = new GameObjects(Content.Load<Texture2D>("Spirits\\antBox"));
            }
            antEnemyLeft = new GameObjects[5];
            for (int i = 0; i < 5; i++)
            {
                antEnemyLeft[i] = new GameObjects(Content.Load<Texture2D>("Spirits\\antBox"));
            }
        }

        protected override void UnloadContent()
        {
           }

        
        /// <summary>
        /// Dispatches one simulation step by mode. Here gameTime is the parameter, not the wave
        /// frame counter field.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // Accumulated before the mode switch, so time spent in menus or paused also counts
            // toward the next shot.
            PlayerOneFireBallTimer = PlayerOneFireBallTimer + (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            switch (GameNumber)
            {
                case 1:
                    {
                        updateMenuMusic();
                        updateMenu();
                        break;
                    }
                case 2:
                    {
                        updateCerebralArena();
                        break;
                    }
            }
            base.Update(gameTime);
        }

        /// <summary>
        /// Starts the menu loop at 40% volume if it is stopped. Otherwise it calls Resume every
        /// frame, which restarts a paused instance.
        /// </summary>
        private void updateMenuMusic()
        {
            if (MenuBackgroundMusicInstance.State == SoundState.Stopped)
            {
                MenuBackgroundMusicInstance.Volume = .4f;
                MenuBackgroundMusicInstance.IsLooped = true;
                MenuBackgroundMusicInstance.Play();
            }
            else
            {
                MenuBackgroundMusicInstance.Resume();
            }
        }

        /// <summary>
        /// Per-frame menu state machine on menuNumber. Press tests compare the current pad with
        /// previousGamePadState, stored at the end, so a held button acts only once.
        /// </summary>
        private void updateMenu()
        {
            switch (menuNumber)
            {
                case 1:
                    {
                        // 300 frames, five seconds at 60 updates a second, then the title screen.
                        if (logoTimer < 300)
                        {
                            logoTimer++;
                        }
                        else
                        {
                            menuNumber = 2;
                        }
                        break;
                    }
                case 2:
                    {
                        // Any of four controllers can claim the game, and the one that presses
                        // Start becomes mPlayerOne. Its press is compared with
                        // previousGamePadState, which was read from the earlier mPlayerOne.
                        for (int i = 0; i < 4; i++)
                        {
                            if (GamePad.GetState((PlayerIndex)i).Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)
                            {
                                mPlayerOne = (PlayerIndex)i;
                                menuNumber = 3;
                                // Returning here skips the state store at the end of the method
                                // for this frame.
                                return;
                            }
                        }
                        break;
                    }
                case 3:
                    {
                        // In trial mode, X opens the marketplace, but only for a gamer signed in
                        // to LIVE. drawMainMenuWords shows the matching Buy Full Game prompt under
                        // the same test.
                        if (Guide.IsTrialMode)
                        {
                            if (GamePad.GetState(mPlayerOne).Buttons.X == ButtonState.Pressed && previousGamePadState.Buttons.X == ButtonState.Released)
                            {

                                SignedInGamer gamer = Gamer.SignedInGamers[mPlayerOne];
                                if (gamer != null && gamer.IsSignedInToLive)
                                    Guide.ShowMarketplace(mPlayerOne);
                            }
                        }
                        switch (menuSelection)
                        {
                            case 1:
                                // One Player goes to the story screen, starts narration phase 1
                                // and resets both frame counters.
                                if (GamePad.GetState(mPlayerOne).Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released)
                                {
                                    menuNumber = 5;
                                    intro = 1;
                                    gameTime = 0;
                                    introTime = 0;
                                    introductionInstance.Volume = .99f;
                                    introductionInstance.Play();
                                }
                                break;
                            case 2:
                                if (GamePad.GetState(mPlayerOne).Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released)
                                {
                                    menuNumber = 4;
                                }
                                break;
                            case 3:
                                if (GamePad.GetState(mPlayerOne).Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released)
                                {
                                    this.Exit();
                                }
                                break;
                        }
                        // B backs out to the Press Start screen.
                        if (GamePad.GetState(mPlayerOne).Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released)
                        {
                            menuNumber = 2;
                        }
                        // Only full deflection counts: Y must be exactly 1 or -1 and the previous
                        // value exactly 0, so each push steps one item. Up lowers the number
                        // because the items are listed 1 to 3 from top to bottom.
                        if (GamePad.GetState(mPlayerOne).ThumbSticks.Left.Y == 1 && previousthumbstate == 0)
                        {
                            LeftStickMenu = GamePad.GetState(mPlayerOne).ThumbSticks.Left.Y;
                            menuSelection--;
                            if (menuSelection < 1)
                            {
                                menuSelection = 1;
                            }
                        }
                        else if (GamePad.GetState(mPlayerOne).ThumbSticks.Left.Y == -1 && previousthumbstate == 0)
                        {
                            LeftStickMenu = GamePad.GetState(mPlayerOne).ThumbSticks.Left.Y;
                            menuSelection++;
                            if (menuSelection > 3)
                            {
                                menuSelection = 3;
                            }
                        }
                        // Re-arms stepping once the stick is back at exactly zero. A stick resting
                        // part-way keeps the latched value and blocks further steps.
                        if (GamePad.GetState(mPlayerOne).ThumbSticks.Left.Y == 0)
                        {
                            LeftStickMenu = 0;
                        }
                        break;
                    }
                case 4:
                    {
                        if (GamePad.GetState(mPlayerOne).Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released)
                        {
                            menuNumber = 3;
                        }
                        break;
                    }
                case 5:
                    {
                        // A skips the narration straight to the slideshow. B abandons the intro
                        // and returns to the menu with One Player selected.
                        if (GamePad.GetState(mPlayerOne).Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released)
                        {
                            intro = 2;
                            introTime = 0;
                            introductionInstance.Stop();
                        }
                        if (GamePad.GetState(mPlayerOne).Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released)
                        {
                            menuNumber = 3;
                            menuSelection = 1;
                            introductionInstance.Stop();
                        }
                        // Counts every frame in both phases. Phase 2 adds two more, so the count
                        // advances three per frame there.
                        introTime++;
                        switch (intro)
                        {
                            case 1:
                                {
                                    // 1600 frames, about 27 seconds, of narration before the
                                    // slideshow starts by itself.
                                    if (introTime >= 1600)
                                    {
                                        introTime = 0;
                                        introductionInstance.Stop();
                                        intro = 2;
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    introTime++;
                                    introTime++;
                                    // Each picture covers an 18-count band, which is six frames at
                                    // three counts per frame. Counts run 3, 6, 9 and so on, so 18
                                    // fits no band and keeps picture 1 for one more frame. Counts
                                    // 21 to 36 give picture 2, continuing up to picture 10 at 165
                                    // to 180.
                                    if (introTime < 18)
                                        picNumber = 1;
                                    if (introTime > 18 && introTime <= 36)
                                        picNumber = 2;
                                    if (introTime > 36 && introTime <= 54)
                                        picNumber = 3;
                                    if (introTime > 54 && introTime <= 72)
                                        picNumber = 4;
                                    if (introTime > 72 && introTime <= 90)
                                        picNumber = 5;
                                    if (introTime > 90 && introTime <= 108)
                                        picNumber = 6;
                                    if (introTime > 108 && introTime <= 126)
                                        picNumber = 7;
                                    if (introTime > 126 && introTime <= 144)
                                        picNumber = 8;
                                    if (introTime > 144 && introTime <= 162)
                                        picNumber = 9;
                                    if (introTime > 162 && introTime <= 180)
                                        picNumber = 10;

                                    // At a count of 183, about a second into the slideshow, the
                                    // arena is loaded synchronously within this update. GameNumber
                                    // 2 makes this frame's Draw show the arena.
                                    if (introTime > 180)
                                    {
                                        introTime = 0;
                                        // Menu music stops here; updateGameMusic starts the arena
                                        // track on the first arena frame.
                                        MenuBackgroundMusicInstance.Stop();
                                        loadCerebralArena();
                                        // Health is set here because loadCerebralArena has just
                                        // created a new player object.
                                        blueBot.Health = 100;
                                        GameNumber = 2;
                                    }
                                    break;
                                }

                        }
                        break;
                    }
            }
            // Stored on every path except the Start claim, so the next frame's press tests see
            // this frame as the previous one.
            previousGamePadState = GamePad.GetState(mPlayerOne);
            previousthumbstate = LeftStickMenu;
        }

        /// <summary>
        /// Runs one arena frame. Pause and game over are exclusive branches that skip the normal
        /// update; otherwise all actors move, the wave schedule updates spawn flags, and the boss
        /// updates last.
        /// </summary>
        private void updateCerebralArena()
        {
            // Checked before the branches, so the frame in which Health reaches zero still runs
            // normally and game over starts on the next frame.
            if (blueBot.Health <= 0)
            {
                gameOver = true;
            }
            // Pause holds everything still. The pad is silenced here because
            // updatePlayerVibrations does not run in this branch.
            if (pause == true)
            {
                GamePad.SetVibration(mPlayerOne, 0, 0);
                pauseMenu.position = new Vector2(302, 10);
                // Y is read as held, not as a press edge, and quits to the main menu. The counters
                // are reset here, and the next game rebuilds the arena objects in
                // loadCerebralArena.
                if (GamePad.GetState(mPlayerOne).Buttons.Y == ButtonState.Pressed)
                {
                    pause = false;
                    score = 0;
                    GameNumber = 1;
                    menuNumber = 3;
                    // With the wave back at 0, the next game opens on the controls screen.
                    waveNumber = 0;
                    vibrationCounter = 0;
                    blueBot.Health = 100;
                    shieldDownTimer = 0;
                    // These are disposed because LoadContent creates a new batch and menu sounds
                    // now, and loadCerebralArena new sound instances on the next start.
                    GameBackgroundMusicInstance.Dispose();
                    welcomeInstance.Dispose();
                    hitInstance.Dispose();
                    introductionInstance.Dispose();
                    MenuBackgroundMusicInstance.Dispose();
                    spriteBatch.Dispose();
                    // Reruns LoadContent with GameNumber 1, which creates the SpriteBatch and the
                    // menu sound instances again.
                    LoadContent();
                }
                // A resumes. Start toggles pause only inside updatePlayerMovement, which does not
                // run while paused.
                if (GamePad.GetState(mPlayerOne).Buttons.A == ButtonState.Pressed)
                {
                    pause = false;
                }
            }
            else if (gameOver == true)
            {
                // Game over freezes everything except the boss, which keeps moving and shooting
                // behind the game over screen.
                GamePad.SetVibration(mPlayerOne, 0, 0);
                pauseMenu.position = new Vector2(302, 10);
                if (GamePad.GetState(mPlayerOne).Buttons.Y == ButtonState.Pressed)
                {
                    pause = false;
                    score = 0;
                    GameNumber = 1;
                    menuNumber = 3;
                    waveNumber = 0;
                    gameOver = false;
                    vibrationCounter = 0;
                    blueBot.Health = 100;
                    shieldDownTimer = 0;
                    GameBackgroundMusicInstance.Dispose();
                    welcomeInstance.Dispose();
                    hitInstance.Dispose();
                    introductionInstance.Dispose();
                    MenuBackgroundMusicInstance.Dispose();
                    spriteBatch.Dispose();
                    LoadContent();
                }
                updateBoss1();
            }
            else
            {
                // Wave clock. Every transition below compares it with a frame count and resets it.
                gameTime++;
                // On the controls screen (wave 0) the player cannot move, aim, shoot, pause or
                // drop the shield.
                if (waveNumber != 0)
                {
                    updatePlayerMovement();
                }
                // Every actor update runs in every wave. Spawn flags only decide whether dead pool
                // members come back, so live enemies from a finished wave keep going until they
                // are killed or leave their area. Player movement runs first, so the others add
                // this frame's already clamped map.velocity.
                updateGameMusic();
                updateFireBall();
                updatePurpleBotEnemy();
                updateOrangeBotEnemy();
                updatePeonCarBottom();
                updateShootingBots();
                updatePeonCar();
                updateGreenTankLeft();
                updateAntEnemyRight();
                updateAntEnemyLeft();
                updateShield();
                updatePlayerVibrations();

                // Spawn flags stay as set until a later wave clears them, so waves accumulate.
                // From wave 12 on, every spawn group the schedule uses is switched on.
                switch (waveNumber)
                {
                    case 0:
                        {
                            shieldDownTimer = 0;
                            // Any frame with A held starts wave 1, plays the welcome line and
                            // restarts the wave clock.
                            if (GamePad.GetState(mPlayerOne).Buttons.A == ButtonState.Pressed)
                            {
                                waveNumber = 1;
                                welcomeInstance.Volume = 0.85f;
                                welcomeInstance.Play();
                                gameTime = 0;
                            }
                            break;
                        }
                    case 1:
                        {
                            foreach (GameObjects p in peonCar)
                            {
                                p.spawn = true;
                            }
                            // 60 * 60 frames is one minute at 60 updates per second.
                            if (gameTime > 60 * 60)
                            {
                                waveNumber = 2;
                                gameTime = 0;
                            }
                            break;
                        }
                    case 2:
                        {
                            // The tank joins while the falling cars from wave 1 are still enabled.
                            greenTank.spawn = true;
                            if (gameTime > 60 * 60)
                            {
                                waveNumber = 3;
                                gameTime = 0;
                            }
                            break;
                        }
                    case 3:
                        {
                            foreach (GameObjects b in orangeBotEnemy) 
                            {
                                b.spawn = true;
                            }
                            if (gameTime > 60 * 60)
                            {
                                waveNumber = 4;
                                gameTime = 0;
                            }
                            break;
                        }
                    case 4:
                        {
                            // Falling cars stop respawning from wave 4, though live ones finish
                            // their run.
                            foreach (GameObjects p in peonCar)
                            {
                                p.spawn = false;
                            }
                            foreach (GameObjects b in purpleBotEnemy)
                            {
                                b.spawn = true;
                            }
                            if (gameTime > 60 * 60)
                            {
                                waveNumber = 5;
                                gameTime = 0;
                            }
                            break;
                        }
                    case 5:
                        {

                            // Wave 5 clears the tank and robot groups and leaves only the
                            // right-hand ants spawning.
                            greenTank.spawn = false;
                            foreach (GameObjects b in purpleBotEnemy)
                            {
                                b.spawn = false;
                            }
                            foreach (GameObjects b in orangeBotEnemy)
                            {
                                b.spawn = false;
                            }
                            foreach (GameObjects a in antEnemyRight)
                            {
                                a.spawn = true;
                            }
                            // The ant waves last half a minute each.
                            if (gameTime > 60 * 30)
                            {
                                waveNumber = 6;
                                gameTime = 0;
                            }
                            break;
                        }
                    case 6:
                        {
                            foreach (GameObjects a in antEnemyLeft)
                            {
                                a.spawn = true;
                            }
                            // Wave 7 is the boss fight, and it ends only on boss Health, not on
                            // time.
                            if (gameTime >= 60 * 30)
                            {
                                waveNumber = 7;
                                // The boss only updates and draws from here on.
                                boss1.alive = true;
                                gameTime = 0;
                            }
                            break;
                        }
                    case 7:
                        {
                            foreach (GameObjects a in antEnemyLeft)
                            {
                                a.spawn = false;
                            }
                            foreach (GameObjects a in antEnemyRight)
                            {
                                a.spawn = false;
                            }
                            // Once the boss is below half of its 200 Health, the rising cars join
                            // in.
                            if (boss1.Health < 100)
                            {
                                foreach (GameObjects p in peonCarBottom)
                                {
                                    p.spawn = true;
                                }
                            }
                            if (boss1.Health <= 0)
                            {
                                waveNumber = 8;
                                boss1.alive = false;
                                gameTime = 0;
                            }
                            break;
                        }
                    case 8:
                        {
                            foreach (GameObjects b in purpleBotEnemy)
                            {
                                b.spawn = true;
                            }
                            foreach (GameObjects b in orangeBotEnemy)
                            {
                                b.spawn = true;
                            }
                            foreach (GameObjects b in shootingEnemyBot)
                            {
                                b.spawn = true;
                            }
                            // boss1.Health is at or below zero by this wave, so this always turns
                            // the rising cars off.
                            if (boss1.Health < 100)
                            {
                                foreach (GameObjects p in peonCarBottom)
                                {
                                    p.spawn = false;
                                }
                            }
                            if (gameTime > 60 * 60)
                            {
                                waveNumber = 9;
                                gameTime = 0;
                            }
                            break;
                        }
                    case 9:
                        {
                            greenTank.spawn = true;
                            // Waves 9 to 13 last two minutes each.
                            if (gameTime > 60 * 120)
                            {
                                waveNumber = 10;
                                gameTime = 0;
                            }
                            break;
                        }
                    case 10:
                        {
                            foreach (GameObjects a in antEnemyLeft)
                            {
                                a.spawn = true;
                            }
                            foreach (GameObjects a in antEnemyRight)
                            {
                                a.spawn = true;
                            }
                            foreach (GameObjects b in purpleBotEnemy)
                            {
                                b.spawn = false;
                            }
                            foreach (GameObjects b in orangeBotEnemy)
                            {
                                b.spawn = false;
                            }
                            if (gameTime > 60 * 120)
                            {
                                gameTime = 0;
                                waveNumber = 11;
                            }
                            break;
                        }
                    case 11:
                        {
                            foreach (GameObjects b in purpleBotEnemy)
                            {
                                b.spawn = true;
                            }
                            foreach (GameObjects b in orangeBotEnemy)
                            {
                                b.spawn = true;
                            }
                            if (gameTime > 60 * 120)
                            {
                                waveNumber = 12;
                                gameTime = 0;
                            }
                            break;
                        }
                    case 12:
                        {
                            foreach (GameObjects p in peonCar)
                            {
                                p.spawn = true;
                            }
                            foreach (GameObjects p in peonCarBottom)
                            {
                                p.spawn = true;
                            }
                            if (gameTime > 60 * 120)
                            {
                                waveNumber = 13;
                                gameTime = 0;
                            }
                            break;
                        }
                    case 13:
                        {
                            // Wave 13 changes no flags; it only waits two minutes before wave 14.
                            if (gameTime > 60 * 120)
                            {
                                waveNumber = 14;
                                gameTime = 0;
                            }
                            break;
                        }
                    // No case moves past wave 14, so play continues there, with every enabled
                    // group still spawning, until the player dies.
                    case 14:
                        {
                            break;
                        }
                    case 15:
                        {
                            break;
                        }
                }
                // The boss updates in every wave but does nothing until wave 7 sets boss1.alive.
                updateBoss1();
            }
        }

        /// <summary>
        /// Holds full rumble while the counter is positive and switches it off once it reaches
        /// zero, so each hit gives 10 frames of vibration.
        /// </summary>
        private void updatePlayerVibrations()
        {
            if (vibrationCounter > 0)
            {
                GamePad.SetVibration(mPlayerOne, 1, 1);
                vibrationCounter--;
            }
            if (vibrationCounter <= 0)
            {
                GamePad.SetVibration(mPlayerOne, 0, 0);
            }
        }

        /// <summary>
        /// Every damage source calls this once per point. A power shot calls it five times and so
        /// costs 5 of the player's 100 Health.
        /// </summary>
        public void blueBotHit()
        {
            blueBot.Health--;
            // Ten frames of rumble. A new hit restarts the count rather than adding to it.
            vibrationCounter = 10;
        }

        /// <summary>
        /// Moves the ten shooting robots and their bullets. Each robot turns to face the player and
        /// chases at 2 px per frame; within 200 px it stops and fires its bullet every 4 seconds.
        /// Touching the player costs a hit and removes the robot.
        /// </summary>
        private void updateShootingBots()
        {
            // wholeMap is the map rectangle widened 100 px to the right. Only its height and top
            // edge are used, to place respawns.
            Rectangle wholeMap = new Rectangle((int)map.position.X, (int)map.position.Y, map.sprite.Width + 100, map.sprite.Height);
            // indoorMap is exactly where the player's screen centre can fall on the map given the
            // scroll clamp: map position plus (640, 360), 1600 by 1440. Bullets leaving it are
            // retired.
            Rectangle indoorMap = new Rectangle((int)map.position.X + 640, (int)map.position.Y + 360, 1600, 1440);
            for (int i = 0; i < 10; i++)
            {
                // The rotation points from the player to the robot. Atan alone only covers -90 to
                // 90 degrees, so 180 is added when the player is to the right. A zero X difference
                // with a non-zero Y difference gives an infinite quotient, and Atan returns a
                // vertical angle.
                double angle = Math.Atan((blueBot.position.Y - shootingEnemyBot[i].position.Y) / (blueBot.position.X - shootingEnemyBot[i].position.X));
                if (blueBot.position.X > shootingEnemyBot[i].position.X)
                {
                    angle = angle + MathHelper.ToRadians(180);
                }
                shootingEnemyBot[i].rotation = (float)angle;
                if (shootingEnemyBot[i].alive)
                {
                    shootingEnemyBot[i].fireTimer++;
                    // Contact uses 32 + 32 px radii. The robot is removed without scoring.
                    if (Math.Sqrt((blueBot.position.X - shootingEnemyBot[i].position.X) * (blueBot.position.X - shootingEnemyBot[i].position.X) + (blueBot.position.Y - shootingEnemyBot[i].position.Y) * (blueBot.position.Y - shootingEnemyBot[i].position.Y)) < 32 + 32)
                    {
                        blueBotHit();
                        shootingEnemyBot[i].alive = false;
                    }
                    // Within 200 px the robot holds still relative to the map.
                    if (Math.Sqrt((shootingEnemyBot[i].position.X - blueBot.position.X) * (shootingEnemyBot[i].position.X - blueBot.position.X) + (shootingEnemyBot[i].position.Y - blueBot.position.Y) * (shootingEnemyBot[i].position.Y - blueBot.position.Y)) < 200)
                    {
                        shootingEnemyBot[i].velocity = Vector2.Zero;
                        shootingEnemyBot[i].position = map.velocity + shootingEnemyBot[i].position + shootingEnemyBot[i].velocity;
                        // Fires once more than 240 frames have passed since the last shot. The
                        // bullet starts at the robot, less the bullet's center, and travels at 12
                        // px per frame toward the player along rotation + 180.
                        if (shootingEnemyBot[i].fireTimer > 4 * 60)
                        {
                            shootingBotBullet[i].alive = true;
                            shootingBotBullet[i].position = shootingEnemyBot[i].position - shootingBotBullet[i].center;
                            shootingBotBullet[i].velocity = new Vector2((float)Math.Cos(shootingEnemyBot[i].rotation + MathHelper.ToRadians(180)), (float)Math.Sin(shootingEnemyBot[i].rotation + MathHelper.ToRadians(180))) * 12;
                            shootingEnemyBot[i].fireTimer = 0;
                        }
                    }
                    else
                    {
                        // Outside 200 px the robot closes in at 2 px per frame. Its rotation
                        // points away from the player, so the factor is negative.
                        shootingEnemyBot[i].velocity = new Vector2((float)Math.Cos(shootingEnemyBot[i].rotation), (float)Math.Sin(shootingEnemyBot[i].rotation)) * -2;
                        shootingEnemyBot[i].position = map.velocity + shootingEnemyBot[i].position + shootingEnemyBot[i].velocity;
                    }
                }
                // A dead robot respawns as soon as its group is enabled. X is Lerp(0.9H, -0.2H, t)
                // with H the map height, so t = 0 gives 0.9H and t = 1 gives -0.2H in screen
                // space; Y is the map's top edge. The velocity set here is replaced on the next
                // frame.
                if (!shootingEnemyBot[i].alive && shootingEnemyBot[i].spawn)
                {
                    shootingEnemyBot[i].alive = true;
                    shootingEnemyBot[i].position = new Vector2(MathHelper.Lerp(wholeMap.Height * .9f, wholeMap.Height * -.2f, (float)random.NextDouble()), wholeMap.Top);
                    shootingEnemyBot[i].velocity = new Vector2((float)Math.Cos(shootingEnemyBot[i].rotation), (float)Math.Sin(shootingEnemyBot[i].rotation)) * 5;
                }
                // Bullets move by their own velocity plus the scroll. They hit within 32 + 8 px
                // and are retired outside indoorMap.
                if (shootingBotBullet[i].alive)
                {
                    shootingBotBullet[i].position = shootingBotBullet[i].position + shootingBotBullet[i].velocity + map.velocity;
                    if (Math.Sqrt((blueBot.position.X - shootingBotBullet[i].position.X) * (blueBot.position.X - shootingBotBullet[i].position.X) + (blueBot.position.Y - shootingBotBullet[i].position.Y) * (blueBot.position.Y - shootingBotBullet[i].position.Y)) < 32 + 8)
                    {
                        blueBotHit();
                        shootingBotBullet[i].alive = false;
                    }
                    if (!indoorMap.Contains(new Point((int)shootingBotBullet[i].position.X, (int)shootingBotBullet[i].position.Y)))
                    {
                        shootingBotBullet[i].alive = false;
                    }
                }
            }
        }
        /// <summary>
        /// Orange robots chase the player at 2 px per frame without stopping and cost a hit on
        /// contact within 32 + 50 px. When their group is enabled they respawn at the map's left
        /// edge at a random height.
        /// </summary>
        private void updateOrangeBotEnemy()
        {
            Rectangle wholeMap = new Rectangle((int)map.position.X, (int)map.position.Y, map.sprite.Width + 100, map.sprite.Height);
            foreach (GameObjects o in orangeBotEnemy)
            {
                double angle = Math.Atan((blueBot.position.Y - o.position.Y) / (blueBot.position.X - o.position.X));
                if (blueBot.position.X > o.position.X)
                {
                    angle = angle + MathHelper.ToRadians(180);
                }
                o.rotation = (float)angle;
                if (o.alive)
                {
                    o.velocity = new Vector2((float)Math.Cos(o.rotation), (float)Math.Sin(o.rotation)) * -2;
                    o.position = map.velocity + o.position + o.velocity;
                    if (Math.Sqrt((blueBot.position.X - o.position.X) * (blueBot.position.X - o.position.X) + (blueBot.position.Y - o.position.Y) * (blueBot.position.Y - o.position.Y)) < 32 + 50)
                    {
                        blueBotHit();
                        o.alive = false;
                    }
                }
                if (!o.alive && o.spawn)
                {
                    o.alive = true;
                    // Y is Lerp(0.9H, -0.2H, t) in screen space, not offset by the map position.
                    o.position = new Vector2(wholeMap.Left, MathHelper.Lerp(wholeMap.Height * .9f, wholeMap.Height * -.2f, (float)random.NextDouble()));
                    o.velocity = new Vector2((float)Math.Cos(o.rotation), (float)Math.Sin(o.rotation)) * 5;
                }
            }
        }
        /// <summary>
        /// Same as the orange robots, but respawning at wholeMap.Right, 100 px past the map's right
        /// edge.
        /// </summary>
        private void updatePurpleBotEnemy()
        {
            Rectangle wholeMap = new Rectangle((int)map.position.X, (int)map.position.Y, map.sprite.Width + 100, map.sprite.Height);
            foreach (GameObjects p in purpleBotEnemy)
            {
                double angle = Math.Atan((blueBot.position.Y - p.position.Y) / (blueBot.position.X - p.position.X));
                if (blueBot.position.X > p.position.X)
                {
                    angle = angle + MathHelper.ToRadians(180);
                }
                p.rotation = (float)angle;
                if (p.alive)
                {
                    p.velocity = new Vector2((float)Math.Cos(p.rotation), (float)Math.Sin(p.rotation)) * -2;
                    p.position = map.velocity + p.position + p.velocity;
                    if (Math.Sqrt((blueBot.position.X - p.position.X) * (blueBot.position.X - p.position.X) + (blueBot.position.Y - p.position.Y) * (blueBot.position.Y - p.position.Y)) < 32 + 50)
                    {
                        blueBotHit();
                        p.alive = false;
                    }
                }
                if (!p.alive && p.spawn)
                {
                    p.alive = true;
                    p.position = new Vector2(wholeMap.Right, MathHelper.Lerp(wholeMap.Height * .9f, wholeMap.Height * -.2f, (float)random.NextDouble()));
                    p.velocity = new Vector2((float)Math.Cos(p.rotation), (float)Math.Sin(p.rotation)) * 5;
                }
            }
        }
        /// <summary>
        /// While alive, the boss sinks 1 px per frame until its top is 360 px below the map top,
        /// then rides the scroll. Its three guns are re-placed from the boss top-left every frame
        /// and aimed at the player through getAngle.
        /// </summary>
        private void updateBoss1()
        {
            if (boss1.alive)
            {
                if (boss1.position.Y < map.position.Y + 360)
                {
                    boss1.velocity = new Vector2(0, 1);
                    boss1.position = map.velocity + boss1.position + boss1.velocity;
                }
                if (boss1.position.Y >= map.position.Y + 360)
                {
                    boss1.velocity = Vector2.Zero;
                    boss1.position = map.velocity + boss1.position;
                }
                // Gun offsets from the boss top-left: the big gun at (340, 190) and the small guns
                // at (130, 360) and (550, 360), mirrored about x = 340.
                bossBigGun.position = new Vector2(boss1.position.X + 340, boss1.position.Y + 190);
                bossSmallGunLeft.position = new Vector2(boss1.position.X + 130, boss1.position.Y + 360);
                bossSmallGunRight.position = new Vector2(boss1.position.X + 550, boss1.position.Y + 360);

                // The returned angles are discarded. getAngle writes each gun's rotation because
                // the position passed in equals that gun's position.
                getAngle(bossBigGun.position, blueBot.position);
                getAngle(bossSmallGunLeft.position, blueBot.position);
                getAngle(bossSmallGunRight.position, blueBot.position);


                // The left gun's timer is the cycle clock and the right gun's timer is the burst
                // clock. While the player is more than 50 px below the small guns, clock values 90
                // to 100 form an 11-frame window in which every third frame fires one ball from
                // each gun. The remainder carries over, so a window fires three or four pairs.
                bossSmallGunLeft.fireTimer++;
                if (blueBot.position.Y > bossSmallGunLeft.position.Y + 50)
                {
                    if (bossSmallGunLeft.fireTimer >= 1.5 * 60)
                    {
                        bossSmallGunRight.fireTimer++;
                        if (bossSmallGunRight.fireTimer == 3)
                        {
                            fireBoss1FireBallLeft();
                            fireBoss1FireBallRight();
                            bossSmallGunRight.fireTimer = 0;
                        }
                        if (bossSmallGunLeft.fireTimer >= 100)
                        {
                            bossSmallGunLeft.fireTimer = 0;
                        }
                    }
                }

                // Boss projectiles only move, hit and get retired while the boss is alive.
                updateBoss1FireBall();
                updateBoss1PowerShot();
            }
        }

        /// <summary>
        /// Keeps one power shot always in flight: a dead shot is fired again from the big gun on
        /// the very next call, at 20 px per frame toward the player. A hit within 32 + 32 px costs
        /// five Health, and leaving indoorMap ends the shot.
        /// </summary>
        private void updateBoss1PowerShot()
        {
            Rectangle indoorMap = new Rectangle((int)map.position.X + 640, (int)map.position.Y + 360, 1600, 1440);
            if (!boss1PowerShotBox.alive)
            {
                boss1PowerShotBox.alive = true;
                boss1PowerShotBox.position = bossBigGun.position - boss1PowerShotBox.center;
                boss1PowerShotBox.velocity = new Vector2((float)Math.Cos(bossBigGun.rotation + MathHelper.ToRadians(180)), (float)Math.Sin(bossBigGun.rotation + MathHelper.ToRadians(180))) * 20;
            }
            else if (boss1PowerShotBox.alive == true)
            {
                boss1PowerShotBox.position = boss1PowerShotBox.position + boss1PowerShotBox.velocity + map.velocity;
                if (Math.Sqrt((blueBot.position.X - boss1PowerShotBox.position.X) * (blueBot.position.X - boss1PowerShotBox.position.X) + (blueBot.position.Y - boss1PowerShotBox.position.Y) * (blueBot.position.Y - boss1PowerShotBox.position.Y)) < 32 + 32)
                {
                    // Five separate hits: five Health and a fresh 10-frame rumble.
                    blueBotHit();
                    blueBotHit();
                    blueBotHit();
                    blueBotHit();
                    blueBotHit();
                    boss1PowerShotBox.alive = false;
                }

                if (!indoorMap.Contains(new Point((int)boss1PowerShotBox.position.X, (int)boss1PowerShotBox.position.Y)))
                {
                    boss1PowerShotBox.alive = false;
                }
            }
        }

        /// <summary>
        /// Moves both four-ball pools, costs a hit within 32 + fireBallRadius px of the player, and
        /// retires balls outside the reachable area.
        /// </summary>
        private void updateBoss1FireBall()
        {
            Rectangle indoorMap = new Rectangle((int)map.position.X + 640, (int)map.position.Y + 360, 1600, 1440);
            foreach (GameObjects b in Boss1FireBallLeft)
            {
                if (b.alive)
                {
                    b.position = b.position + b.velocity + map.velocity;
                    if (Math.Sqrt((blueBot.position.X - b.position.X) * (blueBot.position.X - b.position.X) + (blueBot.position.Y - b.position.Y) * (blueBot.position.Y - b.position.Y)) < 32 + fireBallRadius)
                    {
                        blueBotHit();
                        b.alive = false;
                    }
                    if (!indoorMap.Contains(new Point((int)b.position.X, (int)b.position.Y)))
                    {
                        b.alive = false;
                    }
                }
            }
            foreach (GameObjects b in Boss1FireBallRight)
            {
                if (b.alive)
                {
                    b.position = b.position + b.velocity + map.velocity;
                    if (Math.Sqrt((blueBot.position.X - b.position.X) * (blueBot.position.X - b.position.X) + (blueBot.position.Y - b.position.Y) * (blueBot.position.Y - b.position.Y)) < 32 + fireBallRadius)
                    {
                        blueBotHit();
                        b.alive = false;
                    }
                    if (!indoorMap.Contains(new Point((int)b.position.X, (int)b.position.Y)))
                    {
                        b.alive = false;
                    }
                }
            }
        }

        /// <summary>
        /// Fires the first free ball of the left pool from the left gun toward the player at 17 px
        /// per frame. If all four are out, nothing fires.
        /// </summary>
        public void fireBoss1FireBallLeft()
        {

            foreach (GameObjects b in Boss1FireBallLeft)
            {
                if (!b.alive)
                {
                    b.alive = true;
                    b.position = bossSmallGunLeft.position - b.center;
                    b.velocity = new Vector2((float)Math.Cos(bossSmallGunLeft.rotation + MathHelper.ToRadians(180)), (float)Math.Sin(bossSmallGunLeft.rotation + MathHelper.ToRadians(180))) * 17;
                    return;
                }
            }
        }
        /// <summary>
        /// Right-gun twin of fireBoss1FireBallLeft, drawing on the right pool.
        /// </summary>
        public void fireBoss1FireBallRight()
        {

            foreach (GameObjects b in Boss1FireBallRight)
            {
                if (!b.alive)
                {
                    b.alive = true;
                    b.position = bossSmallGunRight.position - b.center;
                    b.velocity = new Vector2((float)Math.Cos(bossSmallGunRight.rotation + MathHelper.ToRadians(180)), (float)Math.Sin(bossSmallGunRight.rotation + MathHelper.ToRadians(180))) * 17;
                    return;
                }
            }
        }

        /// <summary>
        /// Advances the shield clock every arena frame and, while the shield is up, clears what it
        /// touches. The shield's radius is 125 px. Each group loses at most its first alive member
        /// inside per frame because each loop breaks after a kill. The tank instead loses one
        /// Health every frame it overlaps, so 35 frames kill a fresh tank.
        /// </summary>
        private void updateShield()
        {
            shieldTimer++;
            shieldDownTimer++;
            if (shieldobject.alive)
            {
                // Moves with the map, so the shield stays where it was dropped while the player
                // walks away.
                shieldobject.position = shieldobject.position + map.velocity;
                // After 600 frames the shield disappears. The same counter keeps climbing toward
                // the 1200 needed to drop another.
                if (shieldDownTimer >= shieldUpInterval)
                {
                    shieldobject.alive = false;
                }
                if (Math.Sqrt((shieldobject.position.X - greenTank.position.X) * (shieldobject.position.X - greenTank.position.X) + (shieldobject.position.Y - greenTank.position.Y) * (shieldobject.position.Y - greenTank.position.Y)) < 125 + greenTankRadius)
                {
                    if (greenTank.alive)
                    {
                        greenTank.Health--;
                        if (greenTank.Health <= 0)
                        {
                            score++;
                            greenTank.alive = false;
                        }
                    }
                }
                // The distance test comes before the alive test, so dead cars inside the radius do
                // not stop the search; only a kill breaks out of the loop.
                foreach (GameObjects pc in peonCar)
                {
                    if (Math.Sqrt((shieldobject.position.X - pc.position.X) * (shieldobject.position.X - pc.position.X) + (shieldobject.position.Y - pc.position.Y) * (shieldobject.position.Y - pc.position.Y)) < 125 + 50)
                    {
                        if (pc.alive)
                        {
                            pc.alive = false;
                            score++;
                            break;
                        }
                    }
                }
                foreach (GameObjects pc in peonCarBottom)
                {
                    if (Math.Sqrt((shieldobject.position.X - pc.position.X) * (shieldobject.position.X - pc.position.X) + (shieldobject.position.Y - pc.position.Y) * (shieldobject.position.Y - pc.position.Y)) < 125 + 50)
                    {
                        if (pc.alive)
                        {
                            pc.alive = false;
                            score++;
                            break;
                        }
                    }
                }
                foreach (GameObjects b in orangeBotEnemy)
                {
                    if (Math.Sqrt((shieldobject.position.X - b.position.X) * (shieldobject.position.X - b.position.X) + (shieldobject.position.Y - b.position.Y) * (shieldobject.position.Y - b.position.Y)) < 125 + 50)
                    {
                        if (b.alive)
                        {
                            b.alive = false;
                            score++;
                            break;
                        }
                    }
                }

                foreach (GameObjects b in purpleBotEnemy)
                {
                    if (Math.Sqrt((shieldobject.position.X - b.position.X) * (shieldobject.position.X - b.position.X) + (shieldobject.position.Y - b.position.Y) * (shieldobject.position.Y - b.position.Y)) < 125 + 50)
                    {
                        if (b.alive)
                        {
                            b.alive = false;
                            score++;
                            break;
                        }
                    }
                }

                foreach (GameObjects b in shootingEnemyBot)
                {
                    if (Math.Sqrt((shieldobject.position.X - b.position.X) * (shieldobject.position.X - b.position.X) + (shieldobject.position.Y - b.position.Y) * (shieldobject.position.Y - b.position.Y)) < 125 + 50)
                    {
                        if (b.alive)
                        {
                            b.alive = false;
                            score++;
                            break;
                        }
                    }
                }

                foreach (GameObjects a in antEnemyRight)
                {
                    if (Math.Sqrt((shieldobject.position.X - a.position.X) * (shieldobject.position.X - a.position.X) + (shieldobject.position.Y - a.position.Y) * (shieldobject.position.Y - a.position.Y)) < 125 + 50)
                    {
                        if (a.alive)
                        {
                            a.alive = false;
                            score++;
                            break;
                        }
                    }
                }
                foreach (GameObjects a in antEnemyLeft)
                {
                    if (Math.Sqrt((shieldobject.position.X - a.position.X) * (shieldobject.position.X - a.position.X) + (shieldobject.position.Y - a.position.Y) * (shieldobject.position.Y - a.position.Y)) < 125 + 50)
                    {
                        if (a.alive)
                        {
                            a.alive = false;
                            score++;
                            break;
                        }
                    }
                }

                // The power shot and boss fireballs are destroyed without adding to the score.
                if (Math.Sqrt((shieldobject.position.X - boss1PowerShotBox.position.X) * (shieldobject.position.X - boss1PowerShotBox.position.X) + (shieldobject.position.Y - boss1PowerShotBox.position.Y) * (shieldobject.position.Y - boss1PowerShotBox.position.Y)) < 125 + 32)
                {
                    if (boss1PowerShotBox.alive)
                    {
                        boss1PowerShotBox.alive = false;
                    }
                }

                foreach (GameObjects b in Boss1FireBallLeft)
                {
                    if (Math.Sqrt((shieldobject.position.X - b.position.X) * (shieldobject.position.X - b.position.X) + (shieldobject.position.Y - b.position.Y) * (shieldobject.position.Y - b.position.Y)) < 125 + fireBallRadius)
                    {
                        if (b.alive)
                        {
                            b.alive = false;
                            break;
                        }
                    }
                }
                foreach (GameObjects b in Boss1FireBallRight)
                {
                    if (Math.Sqrt((shieldobject.position.X - b.position.X) * (shieldobject.position.X - b.position.X) + (shieldobject.position.Y - b.position.Y) * (shieldobject.position.Y - b.position.Y)) < 125 + fireBallRadius)
                    {
                        if (b.alive)
                        {
                            b.alive = false;
                            break;
                        }
                    }
                }
                // Shooting robots use a 32 px radius here.
                for (int i = 0; i < 10; i++)
                {
                    if (Math.Sqrt((shieldobject.position.X - shootingEnemyBot[i].position.X) * (shieldobject.position.X - shootingEnemyBot[i].position.X) + (shieldobject.position.Y - shootingEnemyBot[i].position.Y) * (shieldobject.position.Y - shootingEnemyBot[i].position.Y)) < 125 + 32)
                    {
                        if (shootingEnemyBot[i].alive)
                        {
                            shootingEnemyBot[i].alive = false;
                            score++;
                            break;
                        }
                    }
                }
                for (int i = 0; i < 10; i++)
                {
                    if (Math.Sqrt((shieldobject.position.X - shootingBotBullet[i].position.X) * (shieldobject.position.X - shootingBotBullet[i].position.X) + (shieldobject.position.Y - shootingBotBullet[i].position.Y) * (shieldobject.position.Y - shootingBotBullet[i].position.Y)) < 125 + 8)
                    {
                        if (shootingBotBullet[i].alive)
                        {
                            shootingBotBullet[i].alive = false;
                            break;
                        }
                    }
                }


            }
        }

        /// <summary>
        /// Places the shield if none is up. updatePlayerMovement resets the shield clock before
        /// calling this.
        /// </summary>
        private void dropShield()
        {
            if (!shieldobject.alive)
            {
                shieldobject.alive = true;
                // Placed at the player's screen position. From then on it drifts with the map, not
                // with the player.
                shieldobject.position = blueBot.position;
            }
        }

        /// <summary>
        /// Returns the direction from pos2 to pos1 in radians. Atan of the slope covers only -90 to
        /// 90 degrees, so 180 is added when pos2 is to the right; for example pos1 (0, 0) and pos2
        /// (100, 0) give pi. It also stores the angle as the rotation of whichever of the tank and
        /// the boss guns has a position equal to pos1. Vector2 is compared by value, so objects
        /// sharing a position would all be set.
        /// </summary>
        public double getAngle(Vector2 pos1, Vector2 pos2)
        {
            double angle = Math.Atan((pos2.Y - pos1.Y) / (pos2.X - pos1.X));
            if (pos2.X > pos1.X)
            {
                angle = angle + MathHelper.ToRadians(180);
            }
            if (pos1 == greenTank.position)
            {
                greenTank.rotation = (float)angle;
            }
            if (pos1 == bossBigGun.position)
            {
                bossBigGun.rotation = (float)angle;
            }
            if (pos1 == bossSmallGunLeft.position)
            {
                bossSmallGunLeft.rotation = (float)angle;
            }
            if (pos1 == bossSmallGunRight.position)
            {
                bossSmallGunRight.rotation = (float)angle;
            }
            return angle;
        }

        /// <summary>
        /// Ants from the left crawl at 5 px per frame toward the player and rush at 15 px per frame
        /// within 300 px. Contact within 32 + 50 px costs a hit and removes the ant. Dead ants
        /// respawn 200 px left of the map when their group is enabled.
        /// </summary>
        public void updateAntEnemyLeft()
        {
            Rectangle wholeMap = new Rectangle((int)map.position.X - 200, (int)map.position.Y, map.sprite.Width + 200, map.sprite.Height);

            foreach (GameObjects a in antEnemyLeft)
            {

                double angle = Math.Atan((blueBot.position.Y - a.position.Y) / (blueBot.position.X - a.position.X));
                if (blueBot.position.X > a.position.X)
                {
                    angle = angle + MathHelper.ToRadians(180);
                }
                a.rotation = (float)angle;
                if (a.alive)
                {
                    // Contact is only checked inside the 300 px rush range, which always holds at
                    // 82 px.
                    if (Math.Sqrt((a.position.X - blueBot.position.X) * (a.position.X - blueBot.position.X) + (a.position.Y - blueBot.position.Y) * (a.position.Y - blueBot.position.Y)) < 300)
                    {
                        a.velocity = new Vector2((float)Math.Cos(a.rotation), (float)Math.Sin(a.rotation)) * -15;
                        a.position = map.velocity + a.position + a.velocity;

                        if (Math.Sqrt((blueBot.position.X - a.position.X) * (blueBot.position.X - a.position.X) + (blueBot.position.Y - a.position.Y) * (blueBot.position.Y - a.position.Y)) < 32 + 50)
                        {
                            blueBotHit();
                            a.alive = false;
                        }
                    }
                    else
                    {
                        a.velocity = new Vector2((float)Math.Cos(a.rotation), (float)Math.Sin(a.rotation)) * -5;
                        a.position = map.velocity + a.position + a.velocity;
                    }
                }
                if (!a.alive && a.spawn)
                {
                    a.alive = true;
                    // Health is reset on respawn; player shots remove an ant in one hit without
                    // reading it.
                    a.Health = 25;
                    // Y is Lerp(-0.9W, 0.9W, t), with W the widened map width, in screen space.
                    a.position = new Vector2(wholeMap.Left, MathHelper.Lerp(wholeMap.Width * -.9f, wholeMap.Width * .9f, (float)random.NextDouble()));
                    a.velocity = new Vector2((float)Math.Cos(a.rotation), (float)Math.Sin(a.rotation)) * 5;
                }
            }
        }

        /// <summary>
        /// Mirror of updateAntEnemyLeft. wholeMap.Right works out to the map's own right edge,
        /// because the rectangle starts 200 px left and is 200 px wider.
        /// </summary>
        public void updateAntEnemyRight()
        {
            Rectangle wholeMap = new Rectangle((int)map.position.X - 200, (int)map.position.Y, map.sprite.Width + 200, map.sprite.Height);
            foreach (GameObjects a in antEnemyRight)
            {
                double angle = Math.Atan((blueBot.position.Y - a.position.Y) / (blueBot.position.X - a.position.X));

                if (blueBot.position.X > a.position.X)
                {
                    angle = angle + MathHelper.ToRadians(180);
                }
                a.rotation = (float)angle;
                if (a.alive)
                {
                    if (Math.Sqrt((a.position.X - blueBot.position.X) * (a.position.X - blueBot.position.X) + (a.position.Y - blueBot.position.Y) * (a.position.Y - blueBot.position.Y)) < 300)
                    {
                        a.velocity = new Vector2((float)Math.Cos(a.rotation), (float)Math.Sin(a.rotation)) * -15;
                        a.position = map.velocity + a.position + a.velocity;
                        if (Math.Sqrt((blueBot.position.X - a.position.X) * (blueBot.position.X - a.position.X) + (blueBot.position.Y - a.position.Y) * (blueBot.position.Y - a.position.Y)) < 32 + 50)
                        {
                            blueBotHit();
                            a.alive = false;
                        }
                    }
                    else
                    {
                        a.velocity = new Vector2((float)Math.Cos(a.rotation), (float)Math.Sin(a.rotation)) * -5;
                        a.position = map.velocity + a.position + a.velocity;
                    }
                }
                if (!a.alive && a.spawn)
                {
                    a.alive = true;
                    a.Health = 25;
                    a.position = new Vector2(wholeMap.Right, MathHelper.Lerp(wholeMap.Width * -.9f, wholeMap.Width * .9f, (float)random.NextDouble()));
                    a.velocity = new Vector2((float)Math.Cos(a.rotation), (float)Math.Sin(a.rotation)) * 5;
                }
            }
        }

        /// <summary>
        /// The single tank chases the player at 3 px per frame. Within 110 px it stops, rumbles the
        /// pad every frame and switches the player to movement mode 2, where updatePlayerMovement
        /// drags the map along the tank's rotation. Out of range, it restores mode 1.
        /// </summary>
        public void updateGreenTankLeft()
        {
            Rectangle wholeMap = new Rectangle((int)map.position.X - 200, (int)map.position.Y, map.sprite.Width + 200, map.sprite.Height);
            // Run even while the tank is dead, so its rotation is current when it respawns.
            getAngle(greenTank.position, blueBot.position);
            if (greenTank.alive)
            {
                if (Math.Sqrt((blueBot.position.X - greenTank.position.X) * (blueBot.position.X - greenTank.position.X) + (blueBot.position.Y - greenTank.position.Y) * (blueBot.position.Y - greenTank.position.Y)) < 125 - 15)
                {
                    vibrationCounter = 10;
                    playerMovmentSpeed = 2;
                    greenTank.velocity = Vector2.Zero;
                    // In contact the tank adds only the scroll, so it slides with the map while
                    // the map is being dragged.
                    greenTank.position = map.velocity + greenTank.position;
                }
                else
                {
                    playerMovmentSpeed = 1;
                    greenTank.velocity = new Vector2((float)Math.Cos(greenTank.rotation), (float)Math.Sin(greenTank.rotation)) * greenTankSpeed;
                    greenTank.position = map.velocity + greenTank.position + greenTank.velocity;
                }
            }
            if (!greenTank.alive && greenTank.spawn)
            {
                greenTank.alive = true;
                // Respawns with 35 Health at the left edge of the widened map, 200 px left of the
                // map itself.
                greenTank.Health = 35;
                greenTank.position = new Vector2(wholeMap.Left, MathHelper.Lerp(wholeMap.Width * -.9f, wholeMap.Width * .9f, (float)random.NextDouble()));
                greenTank.velocity = new Vector2((float)Math.Cos(greenTank.rotation), (float)Math.Sin(greenTank.rotation)) * greenTankSpeed;
            }
        }

        /// <summary>
        /// Falling cars move straight down with the scroll and cost a hit within 32 + 32 px. They
        /// are retired when their top-left leaves fistMap, a 1600 px wide band starting 640 px into
        /// the map and 200 px above the map top.
        /// </summary>
        private void updatePeonCar()
        {
            Rectangle fistMap = new Rectangle((int)map.position.X + 640, (int)map.position.Y - 200, 1600, map.sprite.Height + 200);
            foreach (GameObjects pc in peonCar)
            {
                if (pc.alive)
                {
                    // Moves by the scroll plus the car's own speed first, so contact and bounds
                    // are tested at the new spot.
                    pc.position = map.velocity + pc.position + pc.velocity;
                    if (Math.Sqrt((blueBot.position.X - pc.position.X) * (blueBot.position.X - pc.position.X) + (blueBot.position.Y - pc.position.Y) * (blueBot.position.Y - pc.position.Y)) < 32 + 32)
                    {
                        blueBotHit();
                        pc.alive = false;

                    }
                    if (!fistMap.Contains(new Point((int)pc.position.X, (int)pc.position.Y)))
                    {
                        pc.alive = false;
                    }
                }
                if (!pc.alive && pc.spawn)
                {
                    pc.alive = true;
                    // X is Lerp(H, 0, t) for fistMap height H, in screen space, and Y is the
                    // band's top edge. A car whose X falls outside the band is retired on its next
                    // update and, while spawning is on, placed again.
                    pc.position = new Vector2(MathHelper.Lerp(fistMap.Height * MinPeonCarHeight, fistMap.Height * MaxPeonCarHeight, (float)random.NextDouble()), fistMap.Top);
                    // Negating the negative bounds gives a downward speed between 2 and 4 px per
                    // frame.
                    pc.velocity = new Vector2(0, MathHelper.Lerp(-minPeonCarVelocity, -MaxPeonCarVelocity, (float)random.NextDouble()));
                }
            }
        }
        /// <summary>
        /// Rising cars follow the same rules as the falling ones, in a band starting 400 px into
        /// the map and 1880 px wide. The band runs from 200 px below the map top to 400 px below
        /// its bottom.
        /// </summary>
        private void updatePeonCarBottom()
        {
            Rectangle fistMap = new Rectangle((int)map.position.X + 400, (int)map.position.Y + 200, 1880, map.sprite.Height + 200);
            foreach (GameObjects pc in peonCarBottom)
            {
                if (pc.alive)
                {
                    pc.position = map.velocity + pc.position + pc.velocity;
                    if (Math.Sqrt((blueBot.position.X - pc.position.X) * (blueBot.position.X - pc.position.X) + (blueBot.position.Y - pc.position.Y) * (blueBot.position.Y - pc.position.Y)) < 32 + 32)
                    {
                        blueBotHit();
                        pc.alive = false;
                    }
                    if (!fistMap.Contains(new Point((int)pc.position.X, (int)pc.position.Y)))
                    {
                        pc.alive = false;
                    }
                }
                if (!pc.alive && pc.spawn)
                {
                    pc.alive = true;
                    // X is anywhere across the band's width in screen space, and Y is the band's
                    // bottom edge.
                    pc.position = new Vector2(MathHelper.Lerp(fistMap.Width * 0, fistMap.Width * 1, (float)random.NextDouble()), fistMap.Bottom);
                    // A negative Y speed between 2 and 4 px per frame, so these cars rise.
                    pc.velocity = new Vector2(0, MathHelper.Lerp(minPeonCarVelocity, MaxPeonCarVelocity, (float)random.NextDouble()));
                }
            }
        }

        /// <summary>
        /// Loops the arena music at 25% volume, restarting it if stopped and resuming it otherwise.
        /// It is called every unpaused arena frame.
        /// </summary>
        private void updateGameMusic()
        {
            if (GameBackgroundMusicInstance.State == SoundState.Stopped)
            {
                GameBackgroundMusicInstance.Volume = .25f;
                GameBackgroundMusicInstance.IsLooped = true;
                GameBackgroundMusicInstance.Play();
            }
            else
            {
                GameBackgroundMusicInstance.Resume();
            }
        }

        /// <summary>
        /// Reads the player's pad once the wave has started, in this order: pause toggle, shield,
        /// aim, firing, then scrolling the map and clamping it to the arena.
        /// </summary>
        private void updatePlayerMovement()
        {
            // Stick Y is negated because the stick reports up as positive while screen Y grows
            // downward, which gives screen-space angles.
            rightStickAngle = (float)Math.Atan2(-GamePad.GetState(mPlayerOne).ThumbSticks.Right.Y, GamePad.GetState(mPlayerOne).ThumbSticks.Right.X);
            leftStickAngle = (float)Math.Atan2(-GamePad.GetState(mPlayerOne).ThumbSticks.Left.Y, GamePad.GetState(mPlayerOne).ThumbSticks.Left.X);

            // Start toggles pause on a press edge; the Guide overlay forces pause.
            if (GamePad.GetState(mPlayerOne).Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)
            {
                pause = !pause;
            }
            if (Guide.IsVisible)
            {
                pause = true;
            }
            // The shield is offered only when its clock has reached 1200 frames, and dropping it
            // restarts the clock.
            if (shieldDownTimer >= shieldInterval)
            {
                if (GamePad.GetState(mPlayerOne).Buttons.RightShoulder == ButtonState.Pressed)
                {
                    shieldDownTimer = 0;
                    dropShield();
                }
            }
            // A 0.2 dead zone on either axis. With the stick centred the last aim is kept, so
            // shots go where the player last pointed.
            if (GamePad.GetState(mPlayerOne).ThumbSticks.Right.Y > 0.2 || GamePad.GetState(mPlayerOne).ThumbSticks.Right.X > 0.2
                                        || GamePad.GetState(mPlayerOne).ThumbSticks.Right.Y < -0.2 || GamePad.GetState(mPlayerOne).ThumbSticks.Right.X < -0.2)
            {
                blueBot.rotation = rightStickAngle;
                rightStickAim = rightStickAngle;
            }
            // Holding the trigger at any depth fires every 150 ms. The timer resets each time
            // fireFireBall is called.
            if (PlayerOneFireBallTimer >= PlayerOneFireBallInterval)
            {
                if (GamePad.GetState(mPlayerOne).Triggers.Right != 0)
                {
                    fireFireBall();
                    PlayerOneFireBallTimer = 0;
                }
            }

            switch (playerMovmentSpeed)
            {
                case 1:
                    {

                        // The map moves opposite to the stick at 5 px per frame, so the player
                        // appears to walk with it. Stick right gives angle 0 and velocity (-5, 0):
                        // the map slides left and the player advances right across it.
                        if (GamePad.GetState(mPlayerOne).ThumbSticks.Left.Y > 0.2 || GamePad.GetState(mPlayerOne).ThumbSticks.Left.X > 0.2
             || GamePad.GetState(mPlayerOne).ThumbSticks.Left.Y < -0.2 || GamePad.GetState(mPlayerOne).ThumbSticks.Left.X < -0.2)
                        {
                            map.velocity = new Vector2((float)Math.Cos(leftStickAngle), (float)Math.Sin(leftStickAngle)) * -5;
                        }
                        else
                        {
                            map.velocity = Vector2.Zero;
                        }
                        break;
                    }
                case 2:
                    {
                        // While the tank holds the player, the map is pushed along the tank's
                        // rotation at 3 px per frame. This drags the player away from the tank
                        // until it is out of range or dies, which restores normal control.
                        map.velocity = new Vector2((float)Math.Cos(greenTank.rotation), (float)Math.Sin(greenTank.rotation)) * 3;
                        if (!greenTank.alive)
                        {
                            playerMovmentSpeed = 1;
                        }
                        break;
                    }
                case 3:
                    {
                        // Mode 3 holds the map still.
                        map.velocity = Vector2.Zero;
                        break;
                    }
            }
            // The clamp keeps the player's screen centre inside the map's reachable area. Zeroing
            // the velocity component at a bound matters: every world object adds map.velocity
            // later this frame, and drawBlueBot shows the idle frame only when it is zero.
            map.position = map.position + map.velocity;
            if (map.position.X > 0)
            {
                map.velocity.X = 0;
                map.position.X = 0;
            }
            if (map.position.X < -1600)
            {
                map.velocity.X = 0;
                map.position.X = -1600;
            }
            if (map.position.Y > 0)
            {
                map.velocity.Y = 0;
                map.position.Y = 0;
            }
            if (map.position.Y < -1440)
            {
                map.velocity.Y = 0;
                map.position.Y = -1440;
            }
            // Stores this frame's pad for the next frame's Start press test.
            previousGamePadState = GamePad.GetState(mPlayerOne);
        }
        //fireball Collision
        public void updateFireBall()
        {
            // Moves player shots, retires those leaving a box 20 px wider on each side than the
            // reachable area, and scores hits. A shot that hits is marked almostDead rather than
            // removed, so it stays alive for its explosion until fireBallExplotion frees it.
            Rectangle indoorMap = new Rectangle((int)map.position.X + 620, (int)map.position.Y + 340, 1640, 1480);
            foreach (GameObjects f in FireBall)
            {
                if (f.alive)
                {
                    f.position = f.position + f.velocity + map.velocity;
                    // Box built from the shot's top-left and sprite size, used for the boss and
                    // car tests. The other targets use the distance from f.position.
                    Rectangle setBallCollision = new Rectangle((int)f.position.X, (int)f.position.Y, f.sprite.Width, f.sprite.Height);
                    if (!indoorMap.Contains(new Point((int)f.position.X, (int)f.position.Y)))
                    {
                        // A shot leaving the box explodes where it is rather than vanishing.
                        f.almostDead = true;
                    }
                    else
                    {
                        // Only the tank and boss tests look at almostDead again. One shot that
                        // reaches several other targets in the same frame scores on each of them,
                        // and the ant loops, having no break, can take several ants.
                        if (!f.almostDead)
                        {
                            if (greenTank.alive)
                            {
                                // Each hit removes one of the tank's 35 Health, and the kill
                                // scores 25.
                                if (Math.Sqrt((f.position.X - greenTank.position.X) * (f.position.X - greenTank.position.X) + (f.position.Y - greenTank.position.Y) * (f.position.Y - greenTank.position.Y)) < fireBallRadius + greenTankRadius)
                                {
                                    if (!f.almostDead)
                                    {
                                        greenTank.Health--;
                                        updateHitSound();
                                    }
                                    f.almostDead = true;
                                    if (greenTank.Health <= 0)
                                    {
                                        score = score + 25;
                                        greenTank.alive = false;
                                    }
                                }
                            }
                            foreach (GameObjects a in antEnemyRight)
                            {
                                if (a.alive)
                                {
                                    if (Math.Sqrt((f.position.X - a.position.X) * (f.position.X - a.position.X) + (f.position.Y - a.position.Y) * (f.position.Y - a.position.Y)) < fireBallRadius + 60)
                                    {
                                        updateHitSound();
                                        f.almostDead = true;
                                        score = score + 8;
                                        a.alive = false;
                                    }
                                }
                            }
                            foreach (GameObjects a in antEnemyLeft)
                            {
                                if (a.alive)
                                {
                                    if (Math.Sqrt((f.position.X - a.position.X) * (f.position.X - a.position.X) + (f.position.Y - a.position.Y) * (f.position.Y - a.position.Y)) < fireBallRadius + 60)
                                    {
                                        updateHitSound();
                                        f.almostDead = true;
                                        score = score + 8;
                                        a.alive = false;
                                    }
                                }
                            }
                            if (boss1.alive)
                            {
                                // The boss core is the sprite minus a 30 px strip at each side.
                                // Contains needs the whole shot box inside the core. A shot in a
                                // side strip is simply removed, with no damage and no explosion.
                                Rectangle boss1SpriteHit = new Rectangle((int)boss1.position.X + 30, (int)boss1.position.Y, boss1.sprite.Width - 60, boss1.sprite.Height);
                                Rectangle boss1Hit1 = new Rectangle((int)boss1.position.X, (int)boss1.position.Y, 30, boss1.sprite.Height);
                                // This strip is the right-hand 30 px of the boss frame.
                                Rectangle boss1Hit2 = new Rectangle((int)boss1.position.X + boss1Rec1.Width - 30, (int)boss1.position.Y, 30, boss1.sprite.Height);

                                if (boss1SpriteHit.Contains(setBallCollision) && !f.almostDead)
                                {
                                    f.almostDead = true;
                                    updateHitSound();
                                    boss1.Health--;
                                    // Two hundred core hits kill the boss for 10000 points; wave 7
                                    // then sees the zero Health and advances.
                                    if (boss1.Health <= 0)
                                    {
                                        score = score + 10000;
                                        boss1.alive = false;
                                    }
                                }
                                if (boss1Hit1.Contains(setBallCollision) || boss1Hit2.Contains(setBallCollision))
                                {
                                    f.alive = false;
                                }
                            }
                            // Cars use box overlap instead of distance, and a shot takes at most
                            // one car per pool per frame.
                            foreach (GameObjects pc in peonCar)
                            {
                                Rectangle peonCarSprite = new Rectangle((int)pc.position.X, (int)pc.position.Y, pc.sprite.Width, pc.sprite.Height);
                                if (pc.alive)
                                {
                                    if (setBallCollision.Intersects(peonCarSprite))
                                    {
                                        updateHitSound();
                                        f.almostDead = true;
                                        pc.alive = false;
                                        score = score + 2;
                                        break;
                                    }
                                }
                            }
                            foreach (GameObjects pc in peonCarBottom)
                            {
                                Rectangle peonCarSprite = new Rectangle((int)pc.position.X, (int)pc.position.Y, pc.sprite.Width, pc.sprite.Height);
                                if (pc.alive)
                                {
                                    if (setBallCollision.Intersects(peonCarSprite))
                                    {
                                        updateHitSound();
                                        f.almostDead = true;
                                        pc.alive = false;
                                        score = score + 2;
                                        break;
                                    }
                                }
                            }
                            foreach (GameObjects b in purpleBotEnemy)
                            {
                                if (b.alive)
                                {
                                    if (Math.Sqrt((f.position.X - b.position.X) * (f.position.X - b.position.X) + (f.position.Y - b.position.Y) * (f.position.Y - b.position.Y)) < fireBallRadius + 55)
                                    {
                                        updateHitSound();
                                        f.almostDead = true;
                                        b.alive = false;
                                        score = score + 5;
                                        break;
                                    }
                                }
                            }
                            foreach (GameObjects b in orangeBotEnemy)
                            {
                                if (b.alive)
                                {
                                    if (Math.Sqrt((f.position.X - b.position.X) * (f.position.X - b.position.X) + (f.position.Y - b.position.Y) * (f.position.Y - b.position.Y)) < fireBallRadius + 55)
                                    {
                                        updateHitSound();
                                        f.almostDead = true;
                                        b.alive = false;
                                        score = score + 5;
                                        break;
                                    }
                                }
                            }
                            // Shooting robots use a 32 px radius and score 7.
                            for (int i = 0; i < 10; i++)
                            {
                                if (shootingEnemyBot[i].alive && Math.Sqrt((f.position.X - shootingEnemyBot[i].position.X) * (f.position.X - shootingEnemyBot[i].position.X) + (f.position.Y - shootingEnemyBot[i].position.Y) * (f.position.Y - shootingEnemyBot[i].position.Y)) < fireBallRadius + 32)
                                {
                                    shootingEnemyBot[i].alive = false;
                                    updateHitSound();
                                    f.almostDead = true;
                                    score = score + 7;
                                    break;
                                }
                            }
                        }
                    }

                }
            }
            // Runs after all the tests, so a shot marked this frame starts its explosion in the
            // same frame.
            fireBallExplotion();
        }

        /// <summary>
        /// Plays the single hit instance at 5% volume.
        /// </summary>
        private void updateHitSound()
        {
            hitInstance.Volume = .05f;
            hitInstance.Play();
        }

        /// <summary>
        /// Advances each exploding shot. The counter is raised before drawing, so drawFireBall
        /// shows cells 1 to 25 and the shot is freed on the 26th update.
        /// </summary>
        public void fireBallExplotion()
        {
            foreach (GameObjects f in FireBall)
            {
                if (f.almostDead)
                {
                    // Stops the shot's own flight. updateFireBall still adds map.velocity, so the
                    // explosion stays fixed on the map.
                    f.velocity = Vector2.Zero;
                    f.animationTimer++;
                    // Greater than 25, so the count reaches 26 before the ball is freed and its
                    // explosion state cleared for reuse.
                    if (f.animationTimer > 25)
                    {
                        f.alive = false;
                        f.almostDead = false;
                        f.animationTimer = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Claims the first free ball and launches it from the player. With all 50 in use, nothing
        /// happens.
        /// </summary>
        public void fireFireBall()
        {

            foreach (GameObjects f in FireBall)
            {
                if (!f.alive)
                {
                    f.alive = true;
                    f.position = blueBot.position - f.center;
                    // rightStickAim is a screen-space angle, so (cos, sin) * 15 heads where the
                    // right stick last pointed, at 15 px per frame.
                    f.velocity = new Vector2((float)Math.Cos(rightStickAim), (float)Math.Sin(rightStickAim)) * 15;
                    return;
                }
            }
        }
        /// <summary>
        /// One deferred, alpha-blended batch per frame, so later draw calls appear on top of
        /// earlier ones.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            switch (GameNumber)
            {
                case 1:
                    {
                        switch (menuNumber)
                        {
                            case 1:
                                {
                                    spriteBatch.Draw(LogoPage.sprite, LogoPage.position, null, Color.White, LogoPage.rotation, LogoPage.topLeft, 1f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 2:
                                {
                                    spriteBatch.Draw(MenuPage.sprite, MenuPage.position, null, Color.White, MenuPage.rotation, MenuPage.topLeft, 1f, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(pressStart.sprite, pressStart.position, null, Color.White, pressStart.rotation, pressStart.center, 1f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 3:
                                {
                                    spriteBatch.Draw(MenuPage.sprite, MenuPage.position, null, Color.White, MenuPage.rotation, MenuPage.topLeft, 1f, SpriteEffects.None, 0f);
                                    drawMainMenuWords();
                                    break;
                                }
                            case 4:
                                {
                                    spriteBatch.Draw(creditsPage.sprite, creditsPage.position, null, Color.White, creditsPage.rotation, creditsPage.topLeft, 1f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 5:
                                {
                                    // The story screens reuse the title page's position, rotation
                                    // and origin for their full-screen pictures.
                                    spriteBatch.Draw(gameStartPage.sprite, MenuPage.position, null, Color.White, MenuPage.rotation, MenuPage.topLeft, 1f, SpriteEffects.None, 0f);
                                    if (intro == 1)
                                    {
                                        spriteBatch.DrawString(Font, "When I was 23 years old I was diagnosed", new Vector2(480, 150), Color.Maroon);
                                        spriteBatch.DrawString(Font, "with a fatal untreatable disease.", new Vector2(480, 200), Color.Maroon);
                                        spriteBatch.DrawString(Font, "The doctor gave me one option.", new Vector2(475, 250), Color.Maroon);
                                        spriteBatch.DrawString(Font, "The Cerebral Project.", new Vector2(480, 300), Color.Maroon);
                                        spriteBatch.DrawString(Font, "The Cerebral Project would copy my brain", new Vector2(480, 350), Color.Maroon);
                                        spriteBatch.DrawString(Font, "into a digital format. Every thought,", new Vector2(480, 400), Color.Maroon);
                                        spriteBatch.DrawString(Font, "feeling and memory would be copied and", new Vector2(480, 450), Color.Maroon);
                                        spriteBatch.DrawString(Font, "stored into a computer database. They told me", new Vector2(480, 500), Color.Maroon);
                                        spriteBatch.DrawString(Font, "that soon after they would transfer my brain", new Vector2(480, 550), Color.Maroon);
                                        spriteBatch.DrawString(Font, "into a robotic body and I would live again...", new Vector2(480, 600), Color.Maroon);
                                    }
                                    // picNumber 10 shows the loading page for the frames before
                                    // updateMenu loads the arena.
                                    if (intro == 2)
                                    {
                                        switch (picNumber)
                                        {
                                            case 1:
                                                {
                                                    spriteBatch.Draw(pic1.sprite, MenuPage.position, null, Color.White, MenuPage.rotation, MenuPage.topLeft, 1f, SpriteEffects.None, 0f);
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    spriteBatch.Draw(pic2.sprite, MenuPage.position, null, Color.White, MenuPage.rotation, MenuPage.topLeft, 1f, SpriteEffects.None, 0f);
                                                    break;
                                                }
                                            case 3:
                                                {
                                                    spriteBatch.Draw(pic3.sprite, MenuPage.position, null, Color.White, MenuPage.rotation, MenuPage.topLeft, 1f, SpriteEffects.None, 0f);
                                                    break;
                                                }
                                            case 4:
                                                {
                                                    spriteBatch.Draw(pic4.sprite, MenuPage.position, null, Color.White, MenuPage.rotation, MenuPage.topLeft, 1f, SpriteEffects.None, 0f);
                                                    break;
                                                }
                                            case 5:
                                                {
                                                    spriteBatch.Draw(pic5.sprite, MenuPage.position, null, Color.White, MenuPage.rotation, MenuPage.topLeft, 1f, SpriteEffects.None, 0f);
                                                    break;
                                                }
                                            case 6:
                                                {
                                                    spriteBatch.Draw(pic6.sprite, MenuPage.position, null, Color.White, MenuPage.rotation, MenuPage.topLeft, 1f, SpriteEffects.None, 0f);
                                                    break;
                                                }
                                            case 7:
                                                {
                                                    spriteBatch.Draw(pic7.sprite, MenuPage.position, null, Color.White, MenuPage.rotation, MenuPage.topLeft, 1f, SpriteEffects.None, 0f);
                                                    break;
                                                }
                                            case 8:
                                                {
                                                    spriteBatch.Draw(pic8.sprite, MenuPage.position, null, Color.White, MenuPage.rotation, MenuPage.topLeft, 1f, SpriteEffects.None, 0f);
                                                    break;
                                                }
                                            case 9:
                                                {
                                                    spriteBatch.Draw(pic9.sprite, MenuPage.position, null, Color.White, MenuPage.rotation, MenuPage.topLeft, 1f, SpriteEffects.None, 0f);
                                                    break;
                                                }
                                            case 10:
                                                {
                                                    spriteBatch.Draw(loadingPage.sprite, MenuPage.position, null, Color.White, MenuPage.rotation, MenuPage.topLeft, 1f, SpriteEffects.None, 0f);
                                                    break;
                                                }
                                        }
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                case 2:
                    {
                        drawCerebralArena();
                        break;
                    }
            }
            spriteBatch.End();

            base.Draw(gameTime);
        }

        /// <summary>
        /// Draws back to front: map, shield, enemies, boss, player shots and player, then the UI
        /// frame, the text and any overlay. The UI therefore covers the sprites beneath it.
        /// </summary>
        private void drawCerebralArena()
        {
            drawMap();
            drawBlueBall();
            drawShield();
            drawPeonCar();
            drawAntEnemyLeft();
            drawGreenTank();
            drawAntEnemyRight();
            drawPurpleBotEnemy();
            drawOrangeBotEnemy();
            drawEnemyBall();
            drawShootingEnemys();
            drawPeonCarBottom();
            drawboss1();
            drawFireBall();
            drawBlueBot();
            // Stretched to the whole back buffer.
            spriteBatch.Draw(UI, viewportRect, Color.White);

            drawShieldWords();

            // All HUD text sits on one row at y 620, laid out for the 1280-wide buffer.
            spriteBatch.DrawString(Font, "Level: " + waveNumber.ToString(), new Vector2(1040, 620), Color.White);
            spriteBatch.DrawString(Font, "Score: " + score.ToString(), new Vector2(500, 620), Color.White);
            // Health turns red at 25 or below.
            if (blueBot.Health > 25)
            {
                spriteBatch.DrawString(Font, "Health: " + blueBot.Health.ToString(), new Vector2(800, 620), Color.Green);
            }
            else
            {
                spriteBatch.DrawString(Font, "Health: " + blueBot.Health.ToString(), new Vector2(800, 620), Color.Red);
            }

            // The overlays come last so they cover the HUD. They use the positions set in
            // updateCerebralArena and loadCerebralArena.
            if (pause == true)
            {
                spriteBatch.Draw(pauseMenu.sprite, pauseMenu.position, null, Color.White);
            }

            if (gameOver == true)
            {
                spriteBatch.Draw(gameOverScreen.sprite, gameOverScreen.position, null, Color.White);
            }

            // Controls screen overlay, shown until wave 1 starts.
            if (waveNumber == 0)
            {
                spriteBatch.Draw(controlerScreen.sprite, controlerScreen.position, null, Color.White, controlerScreen.rotation, controlerScreen.topLeft, 1f, SpriteEffects.None, 0f);
            }
        }

        /// <summary>
        /// Shows Ready at 1200 frames; otherwise it shows 5% per whole second on the clock. For
        /// example, 630 frames gives 630 / 60 = 10 by integer division, times 5 = 50%. The clock
        /// counts from the moment the shield was dropped, so the text reads 0 to 45% while the
        /// shield is still up.
        /// </summary>
        private void drawShieldWords()
        {
            if (shieldDownTimer >= shieldInterval)
            {
                spriteBatch.DrawString(Font, "Shield Ready", new Vector2(100, 620), Color.Green);
            }
            else
            {
                int shieldPercent = shieldDownTimer / 60;
                shieldPercent = shieldPercent * 5;
                spriteBatch.DrawString(Font, "Shield Recharging: " + shieldPercent.ToString() + "%", new Vector2(100, 620), Color.Red);
            }
        }

        /// <summary>
        /// Animation counters here advance in Draw, once per drawn frame. A stopped robot shows one
        /// cell. A moving one shows one cell for counts 1 to 9 and another for 10 to 21 before
        /// wrapping.
        /// </summary>
        private void drawShootingEnemys()
        {
            for (int i = 0; i < 10; i++)
            {
                if (shootingEnemyBot[i].alive)
                {
                    shootingEnemyBot[i].animationTimer++;
                    if (shootingEnemyBot[i].velocity == Vector2.Zero)
                    {
                        // Standing still means the robot stopped within range to shoot, and it
                        // shows the third cell.
                        spriteBatch.Draw(shootingBotAnimation.sprite, shootingEnemyBot[i].position, blueBotRightBackRec, Color.White, shootingEnemyBot[i].rotation, shootingEnemyBot[i].center, 1f, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        if (shootingEnemyBot[i].animationTimer < 10)
                        {
                            spriteBatch.Draw(shootingBotAnimation.sprite, shootingEnemyBot[i].position, blueBotNotMovingRec, Color.White, shootingEnemyBot[i].rotation, shootingEnemyBot[i].center, 1f, SpriteEffects.None, 0f);
                        }
                        else
                        {
                            spriteBatch.Draw(shootingBotAnimation.sprite, shootingEnemyBot[i].position, blueBotLeftBackRec, Color.White, shootingEnemyBot[i].rotation, shootingEnemyBot[i].center, 1f, SpriteEffects.None, 0f);
                            if (shootingEnemyBot[i].animationTimer > 20)
                            {
                                shootingEnemyBot[i].animationTimer = 0;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same two-cell walk as the shooting robots, on the orange sheet.
        /// </summary>
        private void drawOrangeBotEnemy()
        {
            foreach (GameObjects b in orangeBotEnemy)
            {
                if (b.alive)
                {
                    b.animationTimer++;
                    if (b.velocity == Vector2.Zero)
                    {
                        spriteBatch.Draw(orangeBotEnemyAnimation.sprite, b.position, blueBotRightBackRec, Color.White, b.rotation, b.center, 1f, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        if (b.animationTimer < 10)
                        {
                            spriteBatch.Draw(orangeBotEnemyAnimation.sprite, b.position, blueBotNotMovingRec, Color.White, b.rotation, b.center, 1f, SpriteEffects.None, 0f);
                        }
                        else
                        {
                            spriteBatch.Draw(orangeBotEnemyAnimation.sprite, b.position, blueBotLeftBackRec, Color.White, b.rotation, b.center, 1f, SpriteEffects.None, 0f);
                            if (b.animationTimer > 20)
                            {
                                b.animationTimer = 0;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Purple robots walk on the purple sheet; the stopped case draws from the orange sheet.
        /// </summary>
        private void drawPurpleBotEnemy()
        {
            foreach (GameObjects b in purpleBotEnemy)
            {
                if (b.alive)
                {
                    b.animationTimer++;
                    if (b.velocity == Vector2.Zero)
                    {
                        spriteBatch.Draw(orangeBotEnemyAnimation.sprite, b.position, blueBotRightBackRec, Color.White, b.rotation, b.center, 1f, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        if (b.animationTimer < 10)
                        {
                            spriteBatch.Draw(purpleBotEnemyAnimation.sprite, b.position, blueBotNotMovingRec, Color.White, b.rotation, b.center, 1f, SpriteEffects.None, 0f);
                        }
                        else
                        {
                            spriteBatch.Draw(purpleBotEnemyAnimation.sprite, b.position, blueBotLeftBackRec, Color.White, b.rotation, b.center, 1f, SpriteEffects.None, 0f);
                            if (b.animationTimer > 20)
                            {
                                b.animationTimer = 0;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Seven-frame loop with the count raised first: cell 1 at count 1, cell 2 at counts 2 to
        /// 3, cell 3 at counts 4 to 7, then the count wraps to 0.
        /// </summary>
        private void drawBoss1PowerShot()
        {
            if (boss1PowerShotBox.alive)
            {
                boss1PowerShotBox.animationTimer++;
                if (boss1PowerShotBox.animationTimer < 2)
                {
                    spriteBatch.Draw(boss1PowerShot.sprite, boss1PowerShotBox.position, powerShotRec1, Color.White);
                }
                if (boss1PowerShotBox.animationTimer >= 2 && boss1PowerShotBox.animationTimer < 4)
                {
                    spriteBatch.Draw(boss1PowerShot.sprite, boss1PowerShotBox.position, powerShotRec2, Color.White);
                }
                if (boss1PowerShotBox.animationTimer >= 4)
                {
                    spriteBatch.Draw(boss1PowerShot.sprite, boss1PowerShotBox.position, powerShotRec3, Color.White);
                    if (boss1PowerShotBox.animationTimer > 6)
                    {
                        boss1PowerShotBox.animationTimer = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the purple robot ball pool like player shots, with explosions at half scale.
        /// </summary>
        private void drawPurpleBotEnemyFireBall()
        {
            for (int i = 0; i < 30; i++)
            {
                if (purpleBotEnemyFireball[i].alive)
                {
                    if (purpleBotEnemyFireball[i].almostDead)
                    {
                        // Explosion placed 64 px up and left of the ball, as in drawFireBall.
                        fireBallExplotionAnimation.position.X = purpleBotEnemyFireball[i].position.X - 64;
                        fireBallExplotionAnimation.position.Y = purpleBotEnemyFireball[i].position.Y - 64;

                        switch (purpleBotEnemyFireball[i].animationTimer)
                        {
                            case 1:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec1, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 2:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec2, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 3:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec3, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 4:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec4, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 5:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec5, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 6:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec6, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 7:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec7, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 8:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec8, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 9:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec9, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 10:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec10, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 11:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec11, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 12:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec12, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 13:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec13, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 14:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec14, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 15:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec15, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 16:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec16, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 17:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec17, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 18:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec18, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 19:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec19, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 20:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec20, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 21:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec21, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 22:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec22, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 23:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec23, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 24:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec24, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 25:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec25, Color.White, purpleBotEnemyFireball[i].rotation, purpleBotEnemyFireball[i].center, .5f, SpriteEffects.None, 0f);
                                    break;
                                }
                        }
                    }
                    else
                    {
                        spriteBatch.Draw(purpleBotEnemyFireball[i].sprite, purpleBotEnemyFireball[i].position, null, Color.White);
                    }
                }
            }
        }

        /// <summary>
        /// The boss animates only while descending; once it is parked, the current frame stays. The
        /// else-if chain makes the effective ranges 0 to 3 for cell 1, 4 to 7 for cell 2, 8 to 11
        /// for cell 3 and 12 to 17 for cell 4, after which the count wraps.
        /// </summary>
        private void drawboss1()
        {
            if (boss1.alive)
            {
                if (boss1.position.Y < map.position.Y + 360)
                {
                    boss1Animation.animationTimer++;
                }
                if (boss1Animation.animationTimer < 4)
                {
                    spriteBatch.Draw(boss1Animation.sprite, boss1.position, boss1Rec1, Color.White);
                }
                else if (boss1Animation.animationTimer >= 3 && boss1Animation.animationTimer < 8)
                {
                    spriteBatch.Draw(boss1Animation.sprite, boss1.position, boss1Rec2, Color.White);
                }
                else if (boss1Animation.animationTimer >= 6 && boss1Animation.animationTimer < 12)
                {
                    spriteBatch.Draw(boss1Animation.sprite, boss1.position, boss1Rec3, Color.White);
                }
                else if (boss1Animation.animationTimer >= 12)
                {
                    spriteBatch.Draw(boss1Animation.sprite, boss1.position, boss1Rec4, Color.White);
                    if (boss1Animation.animationTimer > 16)
                    {
                        boss1Animation.animationTimer = 0;
                    }
                }
                // Projectiles are drawn over the boss body and under its guns.
                drawBoss1FireBalls();
                drawBoss1PowerShot();

                spriteBatch.Draw(bossBigGun.sprite, bossBigGun.position, null, Color.White, bossBigGun.rotation, bossBigGun.center, 1, SpriteEffects.None, 0f);
                spriteBatch.Draw(bossSmallGunLeft.sprite, bossSmallGunLeft.position, null, Color.White, bossSmallGunLeft.rotation, bossSmallGunLeft.center, 1, SpriteEffects.None, 0f);
                spriteBatch.Draw(bossSmallGunRight.sprite, bossSmallGunRight.position, null, Color.White, bossSmallGunRight.rotation, bossSmallGunRight.center, 1, SpriteEffects.None, 0f);
            }
        }

        /// <summary>
        /// Draws blueBall at its top-left while its alive flag is set.
        /// </summary>
        private void drawBlueBall()
        {
            if (blueBall.alive)
            {
                spriteBatch.Draw(blueBall.sprite, blueBall.position, Color.White);
            }
        }

        /// <summary>
        /// Six-step walk using cells 1, 2, 3, 4, 3, 2, advancing only while the ant moves. These
        /// are separate ifs tested after each increment, so a frame that reaches a step boundary
        /// also draws the next step and counts twice.
        /// </summary>
        private void drawAntEnemyLeft()
        {
            foreach (GameObjects a in antEnemyLeft)
            {
                if (a.alive)
                {
                    if (a.animationTimer < 3)
                    {
                        spriteBatch.Draw(antEnemyRightAnimation.sprite, a.position, antEnemyRec1, Color.White, a.rotation, a.center, 1, SpriteEffects.FlipVertically, 0f);
                        if (a.velocity != Vector2.Zero)
                        {
                            a.animationTimer++;
                        }
                    }
                    if (a.animationTimer >= 3 && a.animationTimer < 6)
                    {
                        spriteBatch.Draw(antEnemyRightAnimation.sprite, a.position, antEnemyRec2, Color.White, a.rotation, a.center, 1, SpriteEffects.FlipVertically, 0f);
                        if (a.velocity != Vector2.Zero)
                        {
                            a.animationTimer++;
                        }
                    }
                    if (a.animationTimer >= 6 && a.animationTimer < 9)
                    {
                        spriteBatch.Draw(antEnemyRightAnimation.sprite, a.position, antEnemyRec3, Color.White, a.rotation, a.center, 1, SpriteEffects.FlipVertically, 0f);
                        if (a.velocity != Vector2.Zero)
                        {
                            a.animationTimer++;
                        }
                    }
                    if (a.animationTimer >= 9 && a.animationTimer < 12)
                    {
                        spriteBatch.Draw(antEnemyRightAnimation.sprite, a.position, antEnemyRec4, Color.White, a.rotation, a.center, 1, SpriteEffects.FlipVertically, 0f);
                        if (a.velocity != Vector2.Zero)
                        {
                            a.animationTimer++;
                        }
                    }
                    if (a.animationTimer >= 12 && a.animationTimer < 18)
                    {
                        spriteBatch.Draw(antEnemyRightAnimation.sprite, a.position, antEnemyRec3, Color.White, a.rotation, a.center, 1, SpriteEffects.FlipVertically, 0f);
                        if (a.velocity != Vector2.Zero)
                        {
                            a.animationTimer++;
                        }
                    }
                    if (a.animationTimer >= 18)
                    {
                        spriteBatch.Draw(antEnemyRightAnimation.sprite, a.position, antEnemyRec2, Color.White, a.rotation, a.center, 1, SpriteEffects.FlipVertically, 0f);
                        if (a.velocity != Vector2.Zero)
                        {
                            a.animationTimer++;
                        }
                        if (a.animationTimer > 21)
                        {
                            a.animationTimer = 0;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Same walk as drawAntEnemyLeft, on the same flipped sheet.
        /// </summary>
        private void drawAntEnemyRight()
        {
            foreach (GameObjects a in antEnemyRight)
            {
                if (a.alive)
                {
                    if (a.animationTimer < 3)
                    {
                        spriteBatch.Draw(antEnemyRightAnimation.sprite, a.position, antEnemyRec1, Color.White, a.rotation, a.center, 1, SpriteEffects.FlipVertically, 0f);
                        if (a.velocity != Vector2.Zero)
                        {
                            a.animationTimer++;
                        }
                    }
                    if (a.animationTimer >= 3 && a.animationTimer < 6)
                    {
                        spriteBatch.Draw(antEnemyRightAnimation.sprite, a.position, antEnemyRec2, Color.White, a.rotation, a.center, 1, SpriteEffects.FlipVertically, 0f);
                        if (a.velocity != Vector2.Zero)
                        {
                            a.animationTimer++;
                        }
                    }
                    if (a.animationTimer >= 6 && a.animationTimer < 9)
                    {
                        spriteBatch.Draw(antEnemyRightAnimation.sprite, a.position, antEnemyRec3, Color.White, a.rotation, a.center, 1, SpriteEffects.FlipVertically, 0f);
                        if (a.velocity != Vector2.Zero)
                        {
                            a.animationTimer++;
                        }
                    }
                    if (a.animationTimer >= 9 && a.animationTimer < 12)
                    {
                        spriteBatch.Draw(antEnemyRightAnimation.sprite, a.position, antEnemyRec4, Color.White, a.rotation, a.center, 1, SpriteEffects.FlipVertically, 0f);
                        if (a.velocity != Vector2.Zero)
                        {
                            a.animationTimer++;
                        }
                    }
                    if (a.animationTimer >= 12 && a.animationTimer < 18)
                    {
                        spriteBatch.Draw(antEnemyRightAnimation.sprite, a.position, antEnemyRec3, Color.White, a.rotation, a.center, 1, SpriteEffects.FlipVertically, 0f);
                        if (a.velocity != Vector2.Zero)
                        {
                            a.animationTimer++;
                        }
                    }
                    if (a.animationTimer >= 18)
                    {
                        spriteBatch.Draw(antEnemyRightAnimation.sprite, a.position, antEnemyRec2, Color.White, a.rotation, a.center, 1, SpriteEffects.FlipVertically, 0f);
                        if (a.velocity != Vector2.Zero)
                        {
                            a.animationTimer++;
                        }
                        if (a.animationTimer > 21)
                        {
                            a.animationTimer = 0;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Thirteen-frame loop with the count raised first: cell 1 at counts 1 to 2, cell 2 at 3 to
        /// 5, cell 3 at 6 to 8 and cell 4 at 9 to 13, then it wraps.
        /// </summary>
        private void drawShield()
        {
            if (shieldobject.alive)
            {
                shieldAnimationTimer++;
                if (shieldAnimationTimer < 3)
                {
                    spriteBatch.Draw(shieldAnimation.sprite, shieldobject.position, shieldRec1, Color.White, shieldobject.rotation, shieldobject.center, 1, SpriteEffects.None, 0f);
                }

                if (shieldAnimationTimer >= 3 && shieldAnimationTimer < 6)
                {
                    spriteBatch.Draw(shieldAnimation.sprite, shieldobject.position, shieldRec2, Color.White, shieldobject.rotation, shieldobject.center, 1, SpriteEffects.None, 0f);
                }
                if (shieldAnimationTimer >= 6 && shieldAnimationTimer < 9)
                {
                    spriteBatch.Draw(shieldAnimation.sprite, shieldobject.position, shieldRec3, Color.White, shieldobject.rotation, shieldobject.center, 1, SpriteEffects.None, 0f);
                }
                if (shieldAnimationTimer >= 9)
                {
                    spriteBatch.Draw(shieldAnimation.sprite, shieldobject.position, shieldRec4, Color.White, shieldobject.rotation, shieldobject.center, 1, SpriteEffects.None, 0f);
                    if (shieldAnimationTimer > 12)
                    {
                        shieldAnimationTimer = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Boss balls are drawn at their top-left with no rotation.
        /// </summary>
        public void drawBoss1FireBalls()
        {
            foreach (GameObjects b in Boss1FireBallLeft)
            {
                if (b.alive)
                {
                    spriteBatch.Draw(b.sprite, b.position, null, Color.White);
                }
            }
            foreach (GameObjects b in Boss1FireBallRight)
            {
                if (b.alive)
                {
                    spriteBatch.Draw(b.sprite, b.position, null, Color.White);
                }
            }
        }

        /// <summary>
        /// Fifteen-frame tread loop, five frames per cell, counted in Draw.
        /// </summary>
        private void drawGreenTank()
        {
            if (greenTank.alive)
            {
                greenTankMovmentTimer++;
                if (greenTankMovmentTimer <= 5)
                {
                    spriteBatch.Draw(greenTankAnimation.sprite, greenTank.position, greenTankRec1, Color.White, greenTank.rotation, greenTank.center, 1, SpriteEffects.FlipVertically, 0f);
                }
                else if (greenTankMovmentTimer > 5 && greenTankMovmentTimer <= 10)
                {
                    spriteBatch.Draw(greenTankAnimation.sprite, greenTank.position, greenTankRec2, Color.White, greenTank.rotation, greenTank.center, 1, SpriteEffects.FlipVertically, 0f);
                }
                else
                {
                    spriteBatch.Draw(greenTankAnimation.sprite, greenTank.position, greenTankRec3, Color.White, greenTank.rotation, greenTank.center, 1, SpriteEffects.FlipVertically, 0f);
                    if (greenTankMovmentTimer >= 15)
                    {
                        greenTankMovmentTimer = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Bullets are drawn at their top-left.
        /// </summary>
        private void drawEnemyBall()
        {
            for (int i = 0; i < 10; i++)
            {
                if (shootingBotBullet[i].alive)
                {
                    spriteBatch.Draw(shootingBotBullet[i].sprite, shootingBotBullet[i].position, null, Color.White);
                }
            }
        }

        /// <summary>
        /// A flying shot draws its sprite. An exploding one draws the explosion cell whose number
        /// equals its animationTimer, anchored 64 px up and left of the shot.
        /// </summary>
        private void drawFireBall()
        {
            foreach (GameObjects f in FireBall)
            {
                if (f.alive)
                {
                    if (f.almostDead)
                    {
                        fireBallExplotionAnimation.position.X = f.position.X - 64;
                        fireBallExplotionAnimation.position.Y = f.position.Y - 64;

                        switch (f.animationTimer)
                        {
                            case 1:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec1, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 2:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec2, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 3:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec3, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 4:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec4, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 5:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec5, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 6:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec6, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 7:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec7, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 8:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec8, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 9:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec9, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 10:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec10, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 11:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec11, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 12:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec12, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 13:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec13, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 14:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec14, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 15:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec15, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 16:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec16, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 17:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec17, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 18:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec18, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 19:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec19, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 20:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec20, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 21:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec21, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 22:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec22, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 23:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec23, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 24:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec24, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                            case 25:
                                {
                                    spriteBatch.Draw(fireBallExplotionAnimation.sprite, fireBallExplotionAnimation.position, explotionRec25, Color.White, f.rotation, f.center, 1, SpriteEffects.None, 0f);
                                    break;
                                }
                        }
                    }
                    else
                    {
                        spriteBatch.Draw(f.sprite, f.position, null, Color.White);
                    }
                }
            }
        }

        /// <summary>
        /// Fifteen-frame loop, five frames per cell, counted in Draw.
        /// </summary>
        private void drawPeonCar()
        {
            foreach (GameObjects pc in peonCar)
            {
                if (pc.alive)
                {
                    pc.animationTimer++;
                    if (pc.animationTimer <= 5)
                    {
                        spriteBatch.Draw(peonCarAnimation.sprite, pc.position, peonCarRec1, Color.White);
                    }
                    else if (pc.animationTimer > 5 && pc.animationTimer <= 10)
                    {
                        spriteBatch.Draw(peonCarAnimation.sprite, pc.position, peonCarRec2, Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(peonCarAnimation.sprite, pc.position, peonCarRec3, Color.White);
                        if (pc.animationTimer >= 15)
                        {
                            pc.animationTimer = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same loop on the rising-car sheet, with the cells in reverse order.
        /// </summary>
        private void drawPeonCarBottom()
        {
            foreach (GameObjects pc in peonCarBottom)
            {
                if (pc.alive)
                {
                    pc.animationTimer++;
                    if (pc.animationTimer <= 5)
                    {
                        spriteBatch.Draw(peonCarAnimationUp.sprite, pc.position, peonCarRec3, Color.White);
                    }
                    else if (pc.animationTimer > 5 && pc.animationTimer <= 10)
                    {
                        spriteBatch.Draw(peonCarAnimationUp.sprite, pc.position, peonCarRec2, Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(peonCarAnimationUp.sprite, pc.position, peonCarRec1, Color.White);
                        if (pc.animationTimer >= 15)
                        {
                            pc.animationTimer = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the idle cell when the map is not scrolling, which includes pushing straight into
        /// a clamped edge. Otherwise two cells alternate, at counts 1 to 9 and 10 to 21.
        /// </summary>
        private void drawBlueBot()
        {
            blueBotWalkTimer++;
            if (map.velocity == Vector2.Zero)
            {
                spriteBatch.Draw(blueBot3.sprite, blueBot.position, blueBotNotMovingRec, Color.White, blueBot.rotation, blueBot.center, 1, SpriteEffects.None, 0f);
            }
            else
            {
                if (blueBotWalkTimer < 10)
                {
                    spriteBatch.Draw(blueBot3.sprite, blueBot.position, blueBotRightBackRec, Color.White, blueBot.rotation, blueBot.center, 1, SpriteEffects.None, 0f);
                }
                else
                {
                    spriteBatch.Draw(blueBot3.sprite, blueBot.position, blueBotLeftBackRec, Color.White, blueBot.rotation, blueBot.center, 1, SpriteEffects.None, 0f);
                    if (blueBotWalkTimer > 20)
                    {
                        blueBotWalkTimer = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Each wave picks its texture, and all are drawn at map.position, so switching waves
        /// changes the look without moving anything. Waves 11 to 15 share map11.
        /// </summary>
        private void drawMap()
        {
            switch (waveNumber)
            {
                case 0:
                    {
                        spriteBatch.Draw(map.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
                case 1:
                    {
                        spriteBatch.Draw(map.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
                case 2:
                    {
                        spriteBatch.Draw(map2.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
                case 3:
                    {
                        spriteBatch.Draw(map3.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
                case 4:
                    {
                        spriteBatch.Draw(map4.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
                case 5:
                    {
                        spriteBatch.Draw(map5.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
                case 6:
                    {
                        spriteBatch.Draw(map6.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
                case 7:
                    {
                        spriteBatch.Draw(map7.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
                case 8:
                    {
                        spriteBatch.Draw(map8.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
                case 9:
                    {
                        spriteBatch.Draw(map9.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
                case 10:
                    {
                        spriteBatch.Draw(map10.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
                case 11:
                    {
                        spriteBatch.Draw(map11.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
                case 12:
                    {
                        spriteBatch.Draw(map11.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
                case 13:
                    {
                        spriteBatch.Draw(map11.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
                case 14:
                    {
                        spriteBatch.Draw(map11.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
                case 15:
                    {
                        spriteBatch.Draw(map11.sprite, map.position, null, Color.White, map.rotation, map.topLeft, 1f, SpriteEffects.None, 0f);
                        break;
                    }
            }
        }

        /// <summary>
        /// Menu stick Y latched for the one-step-per-push logic in updateMenu.
        /// </summary>
        float LeftStickMenu;
        /// <summary>
        /// Per-frame stick angles in screen space, set by updatePlayerMovement.
        /// </summary>
        float rightStickAngle;
        float leftStickAngle;
        /// <summary>
        /// Last aim that passed the 0.2 dead zone. It starts at 0, so shots fired before any aiming
        /// head along +X.
        /// </summary>
        float rightStickAim;
        /// <summary>
        /// Draws the three menu words, moving the selected one 75 px left by using position2.
        /// </summary>
        public void drawMainMenuWords()
        {
            // Same signed-in test as the X handler in updateMenu.
            if (Guide.IsTrialMode)
            {
                SignedInGamer gamer = Gamer.SignedInGamers[mPlayerOne];
                if (gamer != null && gamer.IsSignedInToLive)
                {
                    spriteBatch.Draw(buyFullGame.sprite, buyFullGame.position, null, Color.White);
                }
            }
            if (menuSelection == 1)
            {
                spriteBatch.Draw(onePlayer.sprite, onePlayer.position2, null, Color.White, onePlayer.rotation, onePlayer.topLeft, 1f, SpriteEffects.None, 0);
            }
            else
            {
                spriteBatch.Draw(onePlayer.sprite, onePlayer.position, null, Color.White, onePlayer.rotation, onePlayer.topLeft, 1f, SpriteEffects.None, 0);
            }
            if (menuSelection == 2)
            {
                spriteBatch.Draw(credits.sprite, credits.position2, null, Color.White, credits.rotation, credits.topLeft, 1f, SpriteEffects.None, 0);
            }
            else
            {
                spriteBatch.Draw(credits.sprite, credits.position, null, Color.White, credits.rotation, credits.topLeft, 1f, SpriteEffects.None, 0);
            }
            if (menuSelection == 3)
            {
                spriteBatch.Draw(quitGame.sprite, quitGame.position2, null, Color.White, quitGame.rotation, quitGame.topLeft, 1f, SpriteEffects.None, 0);
            }
            else
            {
                spriteBatch.Draw(quitGame.sprite, quitGame.position, null, Color.White, quitGame.rotation, quitGame.topLeft, 1f, SpriteEffects.None, 0);
            }
        }
    }

}
