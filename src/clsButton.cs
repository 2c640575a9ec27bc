/*
 * Represents a rectangular on-screen button with a texture, a top-left position and a size, and
 * tests the current mouse state against that rectangle. Click also requires the left button to be
 * pressed and the caller's flag to be true. Edges are inclusive, so a 50-wide button at x 650
 * accepts x from 650 to 700.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Tower_Defense
{
    class clsButton
    {
        public Texture2D texture;
        public Vector2 position;
        public Vector2 size;


        public clsButton(Texture2D newtexture, Vector2 newsize, Vector2 newposition)
        {
            this.texture = newtexture;
            this.size = newsize;
            this.position = newposition;
        }

        public bool Click(bool MouseClickPossible)
        {
            if (Mouse.GetState().X >= this.position.X && Mouse.GetState().X <= this.position.X + size.X && Mouse.GetState().Y >= this.position.Y && Mouse.GetState().Y <= this.position.Y + size.Y && Mouse.GetState().LeftButton == ButtonState.Pressed && MouseClickPossible == true)
            {
                return true;
            }
            else return false;
        }

        public bool Mouse_there()
        {
            if (Mouse.GetState().X >= this.position.X && Mouse.GetState().X <= this.position.X + size.X && Mouse.GetState().Y >= this.position.Y && Mouse.GetState().Y <= this.position.Y + size.Y)
            {
                return true;
            }
            else return false;
        }
    }
}
