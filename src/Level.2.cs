using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.GamerServices;

namespace ObmeLia
{
    /// <summary>
    /// Pages of the tutorial, in display order.
    /// </summary>
    enum TutorialPage
    {
        One,
        Two,
        Three
    }

    /// <summary>
    /// Portraits that can be shown with a line of dialogue.
    /// </summary>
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

    /// <summary>
    /// Save data. It is marked Serializable and its fields are public so that a serializer can
    /// write them. The two bool arrays hold per-world and per-level unlock flags.
    /// </summary>
    [Serializable]
    public struct SaveGame
    {
        public int currentControlScheme;
        public string chapter;
        public float musicVolume, linesVolume;
        public int bubblegum,Chocolate,JawBreaker,RockCandy,JellyBeans, IceCream, HotDrops;
        public int maxShield, currentShield, score, seeds, lives;
        public bool hotDropsL, bubblegumL, icecreamL, jellybeansL;
        public int scenarioStpesNum;
        public bool[] worldUnlocks;
        public bool[] levelUnlocks; 
    }
}
