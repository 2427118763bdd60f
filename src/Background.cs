/*
 * Bundles a texture with the position, rotation, pivot and velocity needed to place it, starting
 * at the origin, unrotated, stationary and not alive.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Cerebral_Arena
{
    class Background
    {
        public Texture2D sprite;
        public Vector2 position;
        public float rotation;
        public Vector2 center;
        public Vector2 topLeft;

        public Vector2 velocity;

        public bool alive;

        public Background(Texture2D loadedTexture)
        {
            rotation = 0f;
            position = Vector2.Zero;
            sprite = loadedTexture;
            // Integer division rounds odd sizes down, so a 101 by 51 texture gives a pivot of (50,
            // 25).
            center = new Vector2(sprite.Width / 2, sprite.Height / 2);
            velocity = Vector2.Zero;
            alive = false;
            topLeft = new Vector2(0, 0);
        }
    }
}
