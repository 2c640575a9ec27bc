/*
 * Holds one tank; the constructor takes its position in grid cells and multiplies it by 25 to get
 * pixels, and velocity starts to the right at speed. Contact with a marker requires exact pixel
 * equality, while contact with a tower uses box overlap with strict edges.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace Tower_Defense
{
    class clstank
    {
        public Texture2D texture;
        public Vector2 position;
        public Vector2 velocity;
        public float speed;
        public int lives;

        public clstank(Texture2D newtexture, Vector2 newposition, float newspeed, int newlives)
        {
            this.texture = newtexture;
            this.position = newposition * 25;
            this.speed = newspeed;
            this.velocity = new Vector2(speed, 0);
            this.lives = newlives;
        }

        public bool Collide(cls_direction_arrow arrow)
        {
            if (position == arrow.position * 25) return true;
            return false;
        }

        public bool Collide(clstower tower, float squarewidth)
        {
            if (position.X + squarewidth > tower.position.X && position.X < tower.position.X + squarewidth && position.Y + squarewidth > tower.position.Y && position.Y < tower.position.Y + squarewidth) return true;
            return false;
        }


    }
}
