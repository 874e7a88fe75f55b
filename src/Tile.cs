/*
 * Holds one map tile by value: base, overlay and four edge textures, a collision kind and an alive
 * flag. destroy clears the textures and makes the tile passable but leaves isAlive unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ObmeLia
{
    struct Tile
    {
        /// <summary>
        /// It may use the constants declared below because const values are fixed at compile time:
        /// 32 by 24.
        /// </summary>
        public static readonly Vector2 TileSize = new Vector2(Tile.TileWidth, Tile.TileHeight);

        public const int TileWidth = 32;
        public const int TileHeight = 24;

        public Texture2D Texture;
        public Texture2D Overlay;

        public Texture2D Top, Bottom, Right, Left;

        public bool isAlive;

        public TileCollision Collision;

        /// <summary>
        /// A struct method changes only the instance it is called on, so calling it on a copy
        /// leaves the stored tile unchanged.
        /// </summary>
        public void destroy()
        {
            Texture = null;
            Collision = TileCollision.Passable;

            Overlay= null;
            
            Top = null;
            Bottom = null;
            Right = null;
            Left = null;
        }
        
        public Tile(Texture2D texture,TileCollision collision, Texture2D overlay, Texture2D top, Texture2D bottom,Texture2D right,Texture2D left)
        {
            Texture = texture;
            Collision = collision;

            Overlay = overlay;

            Top = top;
            Bottom = bottom;
            Right = right;
            Left = left;

            isAlive = true;
        }
    }
}
