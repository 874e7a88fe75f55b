/*
 * Holds the settings a match is started from, as plain public fields. These are which controller
 * occupies each of four player slots, five stats and a head value per slot, whether play is timed,
 * the start time, the level environment and the team and game options. The exhibition test reads
 * controls.PlayerSlot1Occupier as "C3Control" and slot 2 as "P1Control" once a match has begun.
 */
namespace ObmeLia
{
    internal class Controls
    {
        public string PlayerSlot1Occupier;
        public string PlayerSlot2Occupier;
        public string PlayerSlot3Occupier;
        public string PlayerSlot4Occupier;
        /// <summary>
        /// Each stat comes in four fields, one per slot. Head starts at 1 and the rest start at 0.
        /// </summary>
        public int Slot1Pwr, Slot2Pwr, Slot3Pwr, Slot4Pwr,
                   Slot1Spd, Slot2Spd, Slot3Spd, Slot4Spd,
                   Slot1Jmp, Slot2Jmp, Slot3Jmp, Slot4Jmp,
                   Slot1Agl, Slot2Agl, Slot3Agl, Slot4Agl,
                   Slot1Ctr, Slot2Ctr, Slot3Ctr, Slot4Ctr,
                   Slot1Head = 1, Slot2Head = 1, Slot3Head = 1, Slot4Head = 1;
        public bool isTimed = true;
        /// <summary>
        /// The exhibition test reads 120 here after its settings changes. So 1 holds only until the
        /// menus write a value.
        /// </summary>
        public double startTime = 1;
        public string levelEnvironment = "Hub";

        /// <summary>
        /// The keeper and striker options are the player numbers owning slots 1-4, copied in by
        /// triggerNewGame.
        /// </summary>
        public int Team1Option = 1;
        public int Team1KeeperOption = 1;
        public int Team1StrikerOption = 1;
        public int Team2Option = 1;
        public int Team2KeeperOption = 1;
        public int Team2StrikerOption = 1;
        public int GameTimeOption = 1;
        public int ToScoreOption = 1;
    }
}
