/*
 * Provides a 2D camera that draws scene nodes shifted by its position, so moving the camera
 * scrolls the scene the opposite way.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace CityWithDifficulty.MiniGames.Sanitka
{
    public class Camera2D
    {
        private Vector2 cameraPosition;
        private SpriteBatch spriteRenderer;
        public Vector2 Position
        {
            get
            {
                return cameraPosition;
            }
            set
            {
                cameraPosition = value;
            }
        }
        public Camera2D(SpriteBatch renderer)
        {
            this.spriteRenderer = renderer;
            cameraPosition = new Vector2(0.0f, 0.0f);
        }
        public void DrawNode(Scene2DNode node)
        {
            // Screen position is node position minus camera position: a node at (300, 100) with
            // the camera at (100, 0) is drawn at (200, 100).
            var modelViewPosition = ApplyTransformations(node.Position);
            node.Draw(spriteRenderer, modelViewPosition);
        }
        private Vector2 ApplyTransformations(Vector2 nodePosition)
        {
            
            return nodePosition - cameraPosition;
        }
        /// <summary>
        /// Moves add up, so each call offsets the camera from where it already is.
        /// </summary>
        public void Translate(Vector2 moveVector)
        {
            
                cameraPosition += moveVector;
        }
    }
}
