/*
 * Data types for validated applications, scheduled scans and profiles; their IEquatable
 * implementations decide how List.IndexOf finds entries in the scan dialog's lists.
 */
using System.Collections.Generic;
using System;
using NorveRio;

namespace AutoUninstallValidation
{
	public class TValidatedApp : IEquatable<TValidatedApp>
	{
		public string name;
		public string version;
		public string publisher;

		public bool Equals(TValidatedApp other)
		{
            // Matches when the names are equal or other's name contains this name, so "Foo"
            // matches "Foo Pro"; the publisher and version must be exactly equal.
            if (name == other.name || other.name.Contains(name))
            {
                if (publisher == other.publisher && version == other.version)
                    return true;
            }
			
			return false;
		}
	}

	public class TSchedScans
	{
		public string scanTarget;
		public string profile;
		public string apps;
        public string description;
        public bool state;
		public uint id;
	}

	public class TProfile : IEquatable<TProfile>
	{
		public string name;
		public List<int> appsIndicies = new List<int>();

		/// <summary>
		/// Profiles are equal by name alone, so a fresh TProfile holding only a name can look up a
		/// filled one.
		/// </summary>
		public bool Equals(TProfile other)
		{
			if(name == other.name)
				return true;

			return false;
		}
	}

	public class TAppItem : IEquatable<TAppItem>
    {
        public string name;
		public string version;
		public string publisher;
		public ValidationStaus status;
		public IconsIndices iind = IconsIndices.vsPending;
		public List<string>  InstalledOn = new List<string>();

		/// <summary>
		/// Case-insensitive test where the name and publisher must be substrings and the version a
		/// prefix, so version "1.2" matches "1.2.3". A null field makes it log the error and return
		/// false.
		/// </summary>
		public bool IsMatcherFor(TAppItem toBeMatchedApp)
		{
			bool retValue = false;
			try
			{
				if(toBeMatchedApp.name.ToLower().Contains(name.ToLower()) &&
					toBeMatchedApp.publisher.ToLower().Contains(publisher.ToLower()) &&
					toBeMatchedApp.version.ToLower().StartsWith(version.ToLower()))
				{

					retValue = true;
				}
			}
			catch(Exception exc)
			{
				LANDETROLog.LogError("Exception caught: {0}", exc.Message);
			}

			return retValue;
		}

		public bool Equals(TAppItem other)
		{
            if (name == other.name && publisher == other.publisher && version == other.version)
                return true;

			return false;
		}
	}

	public class TProfiles
	{
		public string profileName;
		public string profileId;
	}
}
