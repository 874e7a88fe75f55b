/*
 * Enumerates the collision kinds a tile can have, valued 0 through 8.
 */
namespace ObmeLia
{
    enum TileCollision
    {
        Passable,
        Impassable,
        Platform,
        Ice,
        Sludge,
        Frazzle,
        breakable,
        stopPlatform,
        behindPassable
        
    }
}
