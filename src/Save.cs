/*
 * Stores champion records for five teams. Each team has a win count, a loss count, and semifinal
 * and final scores kept as A and B pairs. The class is plain data and holds no logic.
 */
namespace ObmeLia
{
    public class Save
    {
        /*CHAMPION SUMMARY*/
        /*Champion Wins and Losses For Each Team*/

        public int natureWins;
        public int natureLosses;
        public int natureSemifinalScoreA;
        public int natureSemifinalScoreB;
        public int natureFinalScoreA;
        public int natureFinalScoreB;

        /// <summary>
        /// Every team after the first has a lock flag that starts as true. The first team has no
        /// lock flag.
        /// </summary>
        public bool hydroLock = true;
        public int hydroWins;
        public int hydroLosses;
        public int hydroSemifinalScoreA;
        public int hydroSemifinalScoreB;
        public int hydroFinalScoreA;
        public int hydroFinalScoreB;

        public bool forceLock = true;
        public int forceWins;
        public int forceLosses;
        public int forceSemifinalScoreA;
        public int forceSemifinalScoreB;
        public int forceFinalScoreA;
        public int forceFinalScoreB;

        public bool painLock = true;
        public int painWins;
        public int painLosses;
        public int painSemifinalScoreA;
        public int painSemifinalScoreB;
        public int painFinalScoreA;
        public int painFinalScoreB;

        public bool titanLock = true;
        public int titanWins;
        public int titanLosses;
        public int titanSemifinalScoreA;
        public int titanSemifinalScoreB;
        public int titanFinalScoreA;
        public int titanFinalScoreB;

    }
}
