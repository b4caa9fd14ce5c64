// Stand-in for the engine's scanning-profile configuration (CRMIMODULELib ProfileConfig): the
// profiles that ship in Data\profiles.xml, enumerated in file order (optionally one category),
// and the active profile, kept in the settings file.
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CRMIMODULELib
{
	/// <summary>The profile categories, as FilterByCategory takes them.</summary>
	public enum ProfileCategories
	{
		COMPLETE_SCANS = 0,
		VULNERABILITY_ASSESSMENT_SCANS = 1,
		NETWORK_SECURITY_AUDIT = 2
	}

	public interface ProfileConfig
	{
		void ConnectToSnapshot(string snapshot);
		void DisconnectSnapshot();
		void GetActiveProfile(ref string name);
		void SetActiveProfile(string name);
		void FilterByCategory(int category);
		void GetFirst(ref string name);
		void GetNext(ref string name);
		void GetProfileCategory(out string category);
		void GetProfileCategoryID(out int category);
		void GetProfileDescription(out string description);
	}

	public class ProfileConfigClass : ProfileConfig
	{
		List<XmlElement> profiles = new List<XmlElement>();
		int current = -1;
		int filter = -1;

		/// <summary>Reads the profiles as they are now.</summary>
		public void ConnectToSnapshot(string snapshot)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(ConfigStore.DataDir, "profiles.xml"));
			profiles = new List<XmlElement>();
			foreach (XmlElement profile in doc.SelectNodes("/profiles/profile")) profiles.Add(profile);
		}

		public void DisconnectSnapshot()
		{
			profiles.Clear();
		}

		public void GetActiveProfile(ref string name)
		{
			name = ConfigStore.Read("ProfileConfig", "ActiveProfile", "");
		}

		public void SetActiveProfile(string name)
		{
			ConfigStore.Write("ProfileConfig", "ActiveProfile", name);
		}

		/// <summary>Later enumerations give only the profiles of this category.</summary>
		public void FilterByCategory(int category)
		{
			filter = category;
		}

		/// <summary>The first profile's name, or null where there is none.</summary>
		public void GetFirst(ref string name)
		{
			current = -1;
			GetNext(ref name);
		}

		/// <summary>The next profile's name, or null after the last.</summary>
		public void GetNext(ref string name)
		{
			do current++;
			while (current < profiles.Count && filter >= 0 && profiles[current].GetAttribute("categoryId") != filter.ToString());
			name = current < profiles.Count ? profiles[current].GetAttribute("name") : null;
		}

		/// <summary>The profile's scan type (scanType: 1 incomplete, 2 custom, 3 complete, 4 discovery).</summary>
		public void GetProfileCategoryID(out int category)
		{
			int.TryParse(profiles[current].GetAttribute("scanType"), out category);
		}

		public void GetProfileCategory(out string category)
		{
			category = profiles[current].GetAttribute("category");
		}

		public void GetProfileDescription(out string description)
		{
			description = profiles[current].GetAttribute("description");
		}

		/// <summary>A profile's element, or null.</summary>
		internal static XmlElement Find(string name)
		{
			ProfileConfigClass all = new ProfileConfigClass();
			all.ConnectToSnapshot("");
			return all.profiles.Find(p => p.GetAttribute("name") == name);
		}
	}
}
