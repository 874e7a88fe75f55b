using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace ObmeLia
{
    /// <summary>
    /// A scrolling background Layer.
    /// </summary>
    class Layer
    {
        /// <summary>
        /// The textures to draw for this layer. These are repeated infinitely
        /// as a tiling texture.
        /// </summary>
        public Texture2D[] Textures { get; private set; }

        /// <summary>
        /// How fast this layer scrolls.
        /// </summary>
        public float ScrollRate { get; private set; }

        /// <summary>
        /// Constructs a new parallaxing background Layer.
        /// </summary>
        /// <param name="content">The ContentManager that will be used
        /// to load the textures for this layer.</param>
        /// <param name="basePath">The path to the texture
        /// (example: Textures/Layers/Layer1) to load to create this layer.</param>
        /// <param name="scrollRate">The speed at which this layer scrolls,
        /// compared to the foreground.</param>
        public Layer(ContentManager content, string basePath, float scrollRate)
        {
            // Each layer cycles 3 copies of the same texture.
            Textures = new Texture2D[3];
            // All three entries load the same asset, so the layer tiles one image.
            for (int i = 0; i < 3; ++i)
                // Load the textures.
                Textures[i] = content.Load<Texture2D>(basePath);

            // Set ScrollRate.
            ScrollRate = scrollRate;
        }

        /// <summary>
        /// Draws two adjacent copies so the screen stays covered as the layer scrolls. For example,
        /// camera 500 with ScrollRate 0.5 gives 250. With width 200, whichTexture is 1 and the
        /// offset is (1.25 - 1) * -200 = -50, so copies are drawn at x = -50 and x = 150.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, float cameraPosition)
        {
            // Assume each texture in the same layer is the same width.
            int width = Textures[0].Width;

            // The texture currently being drawn.
            float currentCam = cameraPosition * ScrollRate;

            // The index of the texture-width tile that the scaled camera is in.
            int whichTexture = (int)Math.Floor(currentCam / width);

            int nextTexture = whichTexture + 1;

            // The x value of the current texture currently being drawn.
            currentCam = ((currentCam / width) - whichTexture) * -width;

            // Modulo wraps the tile index onto the three-texture array.
            spriteBatch.Draw(Textures[whichTexture % Textures.Length],
                             new Vector2(currentCam, 0), Color.White);
            spriteBatch.Draw(Textures[nextTexture % Textures.Length],
                             new Vector2(currentCam + width, 0), Color.White);
        }
    }
}
