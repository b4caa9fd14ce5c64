/*
 * Pairs a profile name with its application list type and an applied flag. Equality compares only
 * the name, case-sensitively, and as an explicit interface member it is reached only through
 * IEquatable, as List.Contains does.
 */
using System;

namespace AppsInventory
{
    public class TDbProfile : IEquatable<TDbProfile>
    {
        public string profileName;
        public ApplicationsListType appsType;
        public bool appliedToApplications;

        public TDbProfile(string profileName)
        {
            this.profileName = profileName;
        }

        public TDbProfile(string profileName, ApplicationsListType appsType)
        {
            this.profileName = profileName;
            this.appsType = appsType;
        }

        bool IEquatable<TDbProfile>.Equals(TDbProfile other)
        {
            if (this.profileName == other.profileName)
                return true;
            else
                return false;
        }
    }
}
