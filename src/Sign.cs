/*
 * Places a goal sprite in a level and gives it an offset collision rectangle. Loading claims the
 * level's first free goal slot. The first sign built takes slot 1, with team1sGoal true and the
 * goalB texture. The next takes slot 2, with team1sGoal false and goalA. If both slots are already
 * taken, nothing is loaded, leaving the texture null and the bounds empty. Draw anchors the sprite
 * at the bottom centre of its texture.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ObmeLia
{
    class Sign
    {
        public int LevelName;
        Texture2D texture;
        public bool team1sGoal = true;
        public string Theme = "Hub";
        public bool next = false;
        Vector2 origin;
        Level level;
        // The position of the Sign relative to the top-left corner of the field.
        public Vector2 position;
         // Gets the level that the Sign is in.
        public Level Level
        {
            get { return level; }
        }

        // The local bounding rectangle for its collision range
        Rectangle localBounds;
        public Rectangle BoundingRectangle
        {
            get
            {
                // Shifts the texture-sized box 55 left and 30 up from the drawn sprite. A 110x60
                // texture at position (400,300) has origin (55,60), which gives a 110x60 box at
                // (290,210).
                int left = (int)Math.Round(position.X - origin.X) + localBounds.X-55;
                int top = (int)Math.Round(position.Y - origin.Y) + localBounds.Y-30;

                return new Rectangle(left, top, localBounds.Width, localBounds.Height);
            }
        }

        float RotVal;
        int editY;
        int editX;
        float scale;
        public Sign(Level level, Vector2 position, string sprite, float RotVal, int EditY, float scale, int editX)
        {
            this.level = level;
            this.position = position;
            this.RotVal = RotVal;
            // LoadContent reads and sets GoalSlot1 and GoalSlot2 on the shared level, so the order
            // in which signs are constructed decides which team owns each goal.
            LoadContent(sprite);
            this.scale = scale;
        }

        public void LoadContent(string sprite)
        {
            if (!level.GoalSlot1)
            {
                team1sGoal = true;

                level.GoalSlot1 = true;
                texture = Level.Content.Load<Texture2D>("Sprites//goalB");

                origin = new Vector2(texture.Width / 2f, texture.Height);
                localBounds = new Rectangle(0, 0, texture.Width, texture.Height);
            }
            else if (!level.GoalSlot2)
            {
                team1sGoal = false;
                level.GoalSlot2 = true;
                texture = Level.Content.Load<Texture2D>("Sprites//goalA");

                origin = new Vector2(texture.Width / 2f, texture.Height);
                localBounds = new Rectangle(0, 0, texture.Width, texture.Height);
            }
        }

        public void Update(GameTime gameTime)
        {
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {

            spriteBatch.Draw(texture, new Vector2(position.X, position.Y),null,Color.White,0, origin, scale, SpriteEffects.None, 0f);
        }
    }
}
