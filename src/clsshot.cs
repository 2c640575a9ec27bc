/*
 * Holds one projectile's texture, motion and state; Game1 rewrites velocity, position,
 * distance_tank and hit every frame, and Collides tests the shot's box against a tank's square.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Tower_Defense
{
    class clsshot
    {
        public Texture2D texture;
        public Vector2 position;
        public Vector2 size;
        public Vector2 velocity;
        public float speed;
        public float distance_tank;
        public bool hit;

        public clsshot(Texture2D newtexture, Vector2 newposition, Vector2 newsize, float newspeed)
        {
            this.texture = newtexture;
            this.position = newposition;
            this.size = newsize;
            this.speed = newspeed;
        }

        /// <summary>
        /// Strict inequalities mean touching edges do not count: a 9-wide shot at x 91 ends at 100
        /// and misses a tank at x 100, while one at x 92 overlaps it.
        /// </summary>
        public bool Collides (clstank tank, float squarewidth)
        {
            if (this.position.X + this.size.X > tank.position.X && this.position.X < tank.position.X + squarewidth && this.position.Y + this.size.Y > tank.position.Y && this.position.Y < tank.position.Y + squarewidth) return true;
            return false;
        }
    }
}
