/*
 * Twelve named faces. Team select reports player two's face as one of these, such as Vamp.
 */
namespace ObmeLia
{
    enum Faces
    {
        Grendel,
        Jack,
        Skull,
        Vamp,
        ShopKeeper,
        Ninja,
        Dead,
        Wolf,
        Goblin,
        Ogre,
        Laar,
        Narrator,

    }
}
