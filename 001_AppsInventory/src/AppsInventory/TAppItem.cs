/*
 * One installed application as name, version and publisher, with an icon index, profile name lists
 * and a merge flag. IsMatcherFor treats an item as a loose pattern, Equals treats it as an exact
 * case-insensitive key, and GetApplicationString renders it for titles.
 */
using System;
using System.Collections.Generic;

namespace AppsInventory
{
    public class TAppItem : IEquatable<TAppItem>
    {
        public string name;
        public string version;
        public string publisher;
        public IconsIndices iind;
        public List<string> unauthorizedList = new List<string>();
        public List<string> authorizedList = new List<string>();
        public bool merged;
        /// <summary>
        /// This item is the pattern. It matches when the other item's name and publisher contain
        /// these and its version starts with this version, ignoring case. Empty pattern fields
        /// match anything, and a null field throws, is logged and gives false.
        /// </summary>
        public bool IsMatcherFor(TAppItem toBeMatchedApp)
        {
            bool res = false;
            try
            {
                if (toBeMatchedApp.name.ToLower().Contains(name.ToLower()) &&
                toBeMatchedApp.publisher.ToLower().Contains(publisher.ToLower()) &&
                toBeMatchedApp.version.ToLower().StartsWith(version.ToLower()))
                {
                    res = true;
                }
            }
            catch (Exception ex)
            {
                NorveRio.GFILog.LogError("Exception caught: {0}", ex.Message);
            }
            return res;
        }
        /// <summary>
        /// "Tool", "2.1", "" gives "Tool (Version: 2.1)". Adding publisher "Corp" gives "Tool
        /// (Version: 2.1, Publisher: Corp)", and neither gives "Tool".
        /// </summary>
        public string GetApplicationString()
        {
            string appString = name;
            bool hasInfo = false;
            if (version != "")
            {
                hasInfo = true;
                appString += " (Version: " + version;
            }
            if (publisher != "")
            {
                if (hasInfo)
                    appString += ", Publisher: ";
                else
                    appString += " (Publisher: ";
                appString +=  publisher + ")";
            }
            else
            {
                if (hasInfo)
                    appString += ")";
            }
            return appString;
        }
        public bool Equals(TAppItem other)
        {
            if ((name.ToLower() == other.name.ToLower()) &&
                (publisher.ToLower() == other.publisher.ToLower()) &&
                (version.ToLower() == other.version.ToLower()))
                return true;
            else
                return false;
        }
    }
}
