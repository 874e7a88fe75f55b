namespace ObmeLia
{
    /// <summary>
    /// Team-select choices handed on to the game: slot occupants, each slot's five stats (0..9) and
    /// head (starting at 1), match timing, and the column-ownership options.
    /// </summary>
    internal class Controls
    {
        public string PlayerSlot1Occupier;
        public string PlayerSlot2Occupier;
        public string PlayerSlot3Occupier;
        public string PlayerSlot4Occupier;
        public int Slot1Pwr, Slot2Pwr, Slot3Pwr, Slot4Pwr,
                   Slot1Spd, Slot2Spd, Slot3Spd, Slot4Spd,
                   Slot1Jmp, Slot2Jmp, Slot3Jmp, Slot4Jmp,
                   Slot1Agl, Slot2Agl, Slot3Agl, Slot4Agl,
                   Slot1Ctr, Slot2Ctr, Slot3Ctr, Slot4Ctr,
                   Slot1Head = 1, Slot2Head = 1, Slot3Head = 1, Slot4Head = 1;
        public bool isTimed = true;
        public double startTime = 1;
        public string levelEnvironment = "Hub";

        /// <summary>
        /// Y3/Y4/Y6/Y7Option are the player numbers owning slots 1-4, copied in by triggerNewGame.
        /// </summary>
        public int Y2Option = 1;
        public int Y3Option = 1;
        public int Y4Option = 1;
        public int Y5Option = 1;
        public int Y6Option = 1;
        public int Y7Option = 1;
        public int Y8Option = 1;
        public int Y9Option = 1;
    }
}
