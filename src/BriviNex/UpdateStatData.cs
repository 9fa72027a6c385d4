/*
 * Plain record of a name and two integer counters, all set through the constructor.
 */
using System.Net.Sockets;

namespace BriviNex
{
    public class UpdateStatData
    {
        public string Name = string.Empty;
        public int DealedNum;
        public int SpendedTick;

        public UpdateStatData(string name, int dealedNum, int spendedTick)
        {
            Name = name;
            DealedNum = dealedNum;
            SpendedTick = spendedTick;
        }
    }
}
