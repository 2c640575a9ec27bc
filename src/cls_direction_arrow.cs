/*
 * Holds a turn marker's texture, grid position and direction name; Game1 chooses the turn by which
 * marker field a tank touches rather than by reading direction.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Tower_Defense
{
    class cls_direction_arrow
    {
        public Texture2D texture;
        public Vector2 position;
        public String direction;

        public cls_direction_arrow(Texture2D newtexture, Vector2 newposition, String newdirection)
        {
            this.texture = newtexture;
            this.position = newposition;
            this.direction = newdirection;
        }
    }
}
