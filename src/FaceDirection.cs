/*
 * Facing direction whose values, -1 and 1, work as a horizontal sign.
 */
namespace ObmeLia
{
    enum FaceDirection
    {
        Left = -1,
        Right = 1,

    }
}
