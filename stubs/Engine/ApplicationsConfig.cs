// Stand-in for the engine's application entries of the scanning profiles (CRMIMODULELib
// ApplicationsConfig): the entries (name, version, publisher, profile) kept in
// Data\applications.xml, enumerated for one profile or all, added, changed and deleted. Every
// instance reads and writes the same file, so what one page or dialog writes, the next one reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CRMIMODULELib
{
	/// <summary>How ExistsApplication matches the values.</summary>
	public enum IncludesOptions
	{
		inoExact = 0
	}

	public interface IApplicationsConfig
	{
		void ConnectToSnapshot(string snapshot);
		void DisconnectSnapshot();
		void SetProfile(string profile);
		void GetFirst(out string name);
		void GetNext(out string name);
		void GetCurrentApplicationVersion(out string version);
		void GetCurrentApplicationPublisher(out string publisher);
		void GetCurrentApplicationProfile(out string profile);
		void AddApplicationByProfile(string name, string profile);
		void SetCurrentApplicationVersion(string version);
		void SetCurrentApplicationPublisher(string publisher);
		void DeleteApplicationByValues(string name, string version, string publisher, string profile);
		int ExistsApplication(string profile, string name, string version, string publisher, int includesOption);
	}

	public class ApplicationsConfig : IApplicationsConfig
	{
		static string FilePath { get { return Path.Combine(ConfigStore.DataDir, "applications.xml"); } }

		XmlDocument doc;
		List<XmlElement> listed = new List<XmlElement>();
		XmlElement current;
		int position;
		string profile = "";

		XmlDocument Load()
		{
			doc = new XmlDocument();
			if (File.Exists(FilePath)) doc.Load(FilePath);
			else doc.AppendChild(doc.CreateElement("applications"));
			return doc;
		}

		void Save()
		{
			Directory.CreateDirectory(ConfigStore.DataDir);
			doc.Save(FilePath);
		}

		public void ConnectToSnapshot(string snapshot)
		{
			Load();
		}

		public void DisconnectSnapshot()
		{
		}

		/// <summary>Later enumerations give this profile's entries; "" gives every profile's.</summary>
		public void SetProfile(string profile)
		{
			this.profile = profile ?? "";
		}

		public void GetFirst(out string name)
		{
			listed = new List<XmlElement>();
			foreach (XmlElement entry in Load().DocumentElement.ChildNodes)
				if (profile == "" || entry.GetAttribute("profile") == profile) listed.Add(entry);
			position = -1;
			GetNext(out name);
		}

		/// <summary>The next entry's name, or null after the last.</summary>
		public void GetNext(out string name)
		{
			position++;
			current = position < listed.Count ? listed[position] : null;
			name = current == null ? null : current.GetAttribute("name");
		}

		public void GetCurrentApplicationVersion(out string version) { version = current.GetAttribute("version"); }
		public void GetCurrentApplicationPublisher(out string publisher) { publisher = current.GetAttribute("publisher"); }
		public void GetCurrentApplicationProfile(out string profile) { profile = current.GetAttribute("profile"); }

		/// <summary>Adds an entry, which becomes the current one.</summary>
		public void AddApplicationByProfile(string name, string profile)
		{
			Load();
			current = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("application"));
			current.SetAttribute("name", name);
			current.SetAttribute("version", "");
			current.SetAttribute("publisher", "");
			current.SetAttribute("profile", profile);
			Save();
		}

		public void SetCurrentApplicationVersion(string version)
		{
			current.SetAttribute("version", version ?? "");
			Save();
		}

		public void SetCurrentApplicationPublisher(string publisher)
		{
			current.SetAttribute("publisher", publisher ?? "");
			Save();
		}

		/// <summary>Deletes the entries with these values in the profile, or in every profile for "".</summary>
		public void DeleteApplicationByValues(string name, string version, string publisher, string profile)
		{
			foreach (XmlElement entry in Matching(profile, name, version, publisher)) entry.ParentNode.RemoveChild(entry);
			Save();
		}

		/// <summary>1 where the profile has an entry with exactly these values, else 0.</summary>
		public int ExistsApplication(string profile, string name, string version, string publisher, int includesOption)
		{
			return Matching(profile, name, version, publisher).Count > 0 ? 1 : 0;
		}

		List<XmlElement> Matching(string profile, string name, string version, string publisher)
		{
			List<XmlElement> found = new List<XmlElement>();
			foreach (XmlElement entry in Load().DocumentElement.ChildNodes)
				if (entry.GetAttribute("name") == name && entry.GetAttribute("version") == (version ?? "") && entry.GetAttribute("publisher") == (publisher ?? "")
					&& (string.IsNullOrEmpty(profile) || entry.GetAttribute("profile") == profile))
					found.Add(entry);
			return found;
		}
	}

	public class ApplicationsConfigClass : ApplicationsConfig
	{
	}

	public interface IgnoredApplicationsConfig
	{
	}

	public class IgnoredApplicationsConfigClass : IgnoredApplicationsConfig
	{
	}

	public interface OperationConfig
	{
		void ConnectToSnapshot(string snapshot);
		void SetProfile(string profile, int flags);
		void GetEnabled(string operation, out string enabled);
	}

	/// <summary>The operations a profile performs: attributes of its element in Data\profiles.xml, "1" or "0".</summary>
	public class OperationConfigClass : OperationConfig
	{
		XmlElement profile;

		public void ConnectToSnapshot(string snapshot)
		{
		}

		public void SetProfile(string profile, int flags)
		{
			this.profile = ProfileConfigClass.Find(profile);
		}

		public void GetEnabled(string operation, out string enabled)
		{
			enabled = profile != null && profile.GetAttribute(operation) == "1" ? "1" : "0";
		}
	}
}
