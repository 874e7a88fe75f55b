/*
 * Enumerates four human player slots and three AI slots, with default values 0 through 6.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace ObmeLia
{
    enum Player
    {
        PlayerOne,
        PlayerTwo, 
        PlayerThree,
        PlayerFour,
        AIOne,
        AITwo,
        AIThree,
    }
}
