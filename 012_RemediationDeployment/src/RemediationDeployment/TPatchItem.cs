/*
 * Holds one update for display: approval, bulletin, severity number and text, title, identifiers
 * and posting date.
 */
namespace RemediationDeployment
{
    public class TPatchItem
    {
        public int iind;
        public bool approved;
        public string bid;
        public int severity;
        public string severityString;
        public string title;
        public string qNumber;
        public string datePosted;
        public string superSedIndex;
    }
}
