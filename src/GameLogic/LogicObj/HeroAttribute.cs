/*
 * Holds six syndicate contribution counters and sums them as a 64-bit total.
 */
using System;


namespace GameLogic.LogicObj
{
    public class HeroAttribute
    {
        public int nProfferMoney = 0;

        public int nProfferBattle = 0;

        public int nProfferEudemon = 0;

        public int nProfferEuduation = 0;

        public int nProfferEmoney = 0;

        public int nProfferBuild = 0;

        public long GetSyndicateProfferTotal()
        {
            // The first operand is cast to long, so the whole sum is computed in 64 bits: two
            // values of 2,000,000,000 give 4,000,000,000 without wrapping.
            long nTotal = (long)nProfferMoney + nProfferBattle + nProfferEudemon + nProfferEuduation + nProfferEmoney + nProfferBuild;
            return Math.Min(Int64.MaxValue, nTotal);
        }
    }
}
