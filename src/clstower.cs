using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace Tower_Defense
{
    /// <summary>
    /// Holds one tower. It starts in build mode with a zero shot counter and an empty shot list.
    /// Game1 clears build when the tower is placed, advances shot_count, fills and prunes shots,
    /// and sets hit to have it removed.
    /// </summary>
    class clstower
    {
        public Texture2D texture;
        public Vector2 position;
        public bool build;
        public int shot_count;
        public List<clsshot> shots;
        public float range;
        public bool hit;

        public clstower (Texture2D newtexture, Vector2 newposition, float newrange)
        {
            this.texture = newtexture;
            this.position = newposition;
            this.range = newrange;
            this.build = true;
            this.shot_count = 0;
            this.shots = new List<clsshot>();
        }
    }
}
