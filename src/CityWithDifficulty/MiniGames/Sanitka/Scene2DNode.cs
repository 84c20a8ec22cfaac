/*
 * Holds a sprite texture with a world position that callers can read and move, and draws it at a
 * caller-given screen position instead of the stored one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace CityWithDifficulty.MiniGames.Sanitka
{
    public class Scene2DNode
    {
        Vector2 worldPosition;
        public Vector2 Position { get { return this.worldPosition; } set { this.worldPosition = value; } }
        Texture2D texture { get; set; }
        public Scene2DNode(Texture2D texture, Vector2 position)
        {
            this.texture = texture;
            this.worldPosition = position;
        }
        public void Draw(SpriteBatch renderer, Vector2 drawPosition)
        {
            // Each call opens and closes its own batch, so call Draw outside any open Begin on
            // this SpriteBatch.
            renderer.Begin();
            // A white tint leaves the texture's colours unchanged.
            renderer.Draw(texture, drawPosition, Color.White);
            renderer.End();
            return;
        }
    }
}
