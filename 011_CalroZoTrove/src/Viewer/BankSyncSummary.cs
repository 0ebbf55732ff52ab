/*
 * A plain mutable holder for two public integer counts, both starting at zero.
 */
namespace CalroZo.Trove.Viewer
{
    public class BankSyncSummary
    {
        public int UntrackedCount = 0;
        public int StaleCount = 0;

    }
}
