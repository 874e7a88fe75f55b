/*
 * Lays out a list of credit strings as a vertical scroll, each centred on x = 640. Lines beginning
 * with "@" are titles drawn in red after a 300-pixel gap; other lines are white after a 50-pixel
 * gap.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace ObmeLia
{
    public class CreditsLine
    {
        Vector2 stringCenter;
        List<string> credits = new List<string>();

        public CreditsLine(List<string> Text)
        {
            credits = Text;
        }

        public int Draw(SpriteBatch spriteBatch, SpriteFont font, Vector2 origin)
        {
            int addY = 0;
            Vector2 what = new Vector2(0, 0);
            foreach (var item in credits)
            {
                string text;
                // Replace strips every "@" in the line, not only the leading one.
                if (item.StartsWith("@"))
                {
                    // This is a title.
                    text = item.Replace("@", "");
                    addY += 300;
                    stringCenter = font.MeasureString(text);
                    spriteBatch.DrawString(font, text, new Vector2(640 - stringCenter.X / 2.0f, origin.Y + addY), Color.Red);
                }
                else
                {
                    addY += 50;
                    stringCenter = font.MeasureString(item);
                    spriteBatch.DrawString(font, item, new Vector2(640 - stringCenter.X / 2.0f, origin.Y + addY), Color.White);

                }

                what = new Vector2(640 - stringCenter.X / 2.0f, origin.Y + addY);
            }

            // Returns the last line's Y, or 0 for an empty list: origin.Y 100 with ["@Cast","A"]
            // gives 400, then 450, returning 450. Convert.ToInt16 rounds and throws outside the
            // Int16 range.
            return Convert.ToInt16(what.Y);
        }

    }
}
