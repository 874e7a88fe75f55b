/*
 * A serializable record of saved progress and settings: candy counts, shield, score, lives and
 * unlock flags. Its two unlock arrays stay null until something assigns them.
 */
using System;

namespace ObmeLia
{
    [Serializable]
    public struct SaveGame
    {
        public int currentControlScheme;
        public string chapter;
        public float musicVolume, linesVolume;
        public int bubblegum,Chocolate,JawBreaker,RockCandy,JellyBeans, IceCream, HotDrops;
        public int maxShield, currentShield, score, seeds, lives;
        public bool hotDropsL, bubblegumL, icecreamL, jellybeansL;
        public int scenarioStepsNum;
        public bool[] worldUnlocks;
        public bool[] levelUnlocks; 
    }
}
