/*
 * Holds one application's name, version and publisher, with the profiles listing it unauthorized
 * before and after a change.
 */
using System.Collections.Generic;

namespace AppsInventory
{
    public class TCompareAppItem
    {
        public string name;
        public string version;
        public string publisher;
        public List<string> beforeUnauthorizedList = new List<string>();
        public List<string> afterUnauthorizedList = new List<string>();
    }
}
