using Microsoft.Xna.Framework;

namespace ObmeLia
{
    /// <summary>
    /// Provides additional methods for the rectangle class.
    /// </summary>
    public static class RectangleExtensions
    {
        /// <summary>
        /// Calculates the signed depth of intersection between two rectangles.
        /// </summary>
        /// <return>The amount of overlap between the rectangles, or zero if they do not intersect.</return>
        public static Vector2 GetIntersectionDepth(this Rectangle rectA, Rectangle rectB)
        {
            // Calculate half sizes.
            var halfWidthA = rectA.Width / 2.0f;
            var halfHeightA = rectA.Height / 2.0f;
            var halfWidthB = rectB.Width / 2.0f;
            var halfHeightB = rectB.Height / 2.0f;

            // Calculate centers.
            var centerA = new Vector2(rectA.Left + halfWidthA, rectA.Top + halfHeightA);
            var centerB = new Vector2(rectB.Left + halfWidthB, rectB.Top + halfHeightB);

            // Calculate current and minimum-non-intersecting distances between centers.
            var distanceX = centerA.X - centerB.X;
            var distanceY = centerA.Y - centerB.Y;
            // The sum of the half sizes is the center distance at which the rectangles just touch.
            var minDistanceX = halfWidthA + halfWidthB;
            var minDistanceY = halfHeightA + halfHeightB;

            // If we are not intersecting at all, return (0, 0).
            if (System.Math.Abs(distanceX) >= minDistanceX || System.Math.Abs(distanceY) >= minDistanceY)
                return Vector2.Zero;

            // Calculate and return intersection depths.
            var depthX = distanceX > 0 ? minDistanceX - distanceX : -minDistanceX - distanceX;
            var depthY = distanceY > 0 ? minDistanceY - distanceY : -minDistanceY - distanceY;
            return new Vector2(depthX, depthY);
        }

        /// <summary>
        /// Gets the position of the center of the bottom edge of the rectangle.
        /// </summary>
        /// <param name="rect">The rectangle.</param>
        /// <return>The center of the bottom edge of the rectangle.</return>
        public static Vector2 GetBottomCenter(this Rectangle rect)
        {
            // Bottom is Y + Height, so (10, 20, 30, 40) gives (25, 60).
            return new Vector2(rect.X + rect.Width / 2.0f, rect.Bottom);
        }
    }
}
