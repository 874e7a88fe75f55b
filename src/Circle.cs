using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ObmeLia
{
    /// <summary>
    /// A circle used for overlap tests against axis-aligned rectangles.
    /// </summary>
    struct Circle
    {
        public Vector2 Center;
        public float Radius;

        public Circle(Vector2 position, float radius)
        {
            Center = position;
            Radius = radius;
        }

        public bool Intersects(Rectangle rectangle)
        {
            // Find the closest point to the circle within the rectangle
            Vector2 closestPoint = new Vector2(MathHelper.Clamp(Center.X, rectangle.Left, rectangle.Right),
                                               MathHelper.Clamp(Center.Y, rectangle.Top, rectangle.Bottom));
            // Calculate distance between circle and rectangle
            Vector2 difference = Center - closestPoint;
            // Compared squared against Radius * Radius to avoid a square root. A distance equal to
            // the radius counts as apart; a centre inside the rectangle has distance 0 and overlaps.
            float distance = difference.LengthSquared();
            return distance < Radius * Radius;
        }

    }
}
