/*
 * Holds the state of one sprite-based entity: its texture, two positions, motion, health, liveness
 * flags and frame counters. The constructor sets these to zero, false or the origin, and derives
 * the pivot points from the texture size.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Cerebral_Arena
{
    class GameObjects
    {
        public Texture2D sprite;
        public Vector2 position;
        public Vector2 position2;
        public float rotation;
        public Vector2 center;
        public Vector2 velocity;
        public bool alive;
        public Vector2 topLeft;
        public int Health;

        public Vector2 oneFourth;
        public Vector2 threeFourth;
        public int animationTimer = 0;
        public int moveTimer = 0;
        public bool almostDead = false;
        public int fireTimer = 0;
        public bool spawn = false;

        public GameObjects(Texture2D loadedTexture)
        {
            rotation = 0f;
            position = Vector2.Zero;
            position2 = Vector2.Zero;
            sprite = loadedTexture;
            center = new Vector2(sprite.Width / 2, sprite.Height / 2);
            topLeft = new Vector2(0, 0);
            velocity = Vector2.Zero;
            alive = false;
            Health = 0;
            // oneFourth and threeFourth mark points a quarter and three quarters across the sprite
            // at mid height; a 100 by 40 texture gives (25, 20) and (75, 20).
            oneFourth = new Vector2(sprite.Width / 4, sprite.Height / 2);
            threeFourth = new Vector2(sprite.Width * 3 / 4, sprite.Height / 2);
        }
    }
}
