// Stand-ins for the engine's credential and option configuration (CRMIMODULELib
// ComputerProfileConfig, PasswordStorageConfig, OptionConfig, DbConfig). Computer profiles are in
// Data\computerprofiles.xml (<computer name=""> with one element a section, one attribute a
// value); options and the logon type are in the settings file (a profile's options in
// Data\profiles.xml). Stored passwords are kept
// Base64-encoded, which PasswordStorageConfig.Get turns back into the password.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace CRMIMODULELib
{
	public interface ComputerProfileConfig
	{
		void GetFirst(out string computer);
		void GetNext(out string computer);
		void GetComputerValue(string computer, string section, string key, out string value);
	}

	public class ComputerProfileConfigClass : ComputerProfileConfig
	{
		readonly List<XmlElement> computers = ConfigStore.Elements("computerprofiles.xml", "/computerprofiles/computer");
		int current = -1;

		/// <summary>The first computer's name, or null where there is none.</summary>
		public void GetFirst(out string computer)
		{
			current = -1;
			GetNext(out computer);
		}

		/// <summary>The next computer's name, or null after the last.</summary>
		public void GetNext(out string computer)
		{
			current++;
			computer = current < computers.Count ? computers[current].GetAttribute("name") : null;
		}

		/// <summary>The value, or an empty string where the computer, section or key is missing.</summary>
		public void GetComputerValue(string computer, string section, string key, out string value)
		{
			XmlElement found = computers.Find(c => string.Equals(c.GetAttribute("name"), computer, StringComparison.OrdinalIgnoreCase));
			XmlElement values = found == null ? null : found[section];
			value = values == null ? "" : values.GetAttribute(key);
		}
	}

	public interface PasswordStorageConfig
	{
		void Connect(string key);
		int LogonType { get; set; }
		void Get(string stored, out string password);
	}

	public class PasswordStorageConfigClass : PasswordStorageConfig
	{
		public void Connect(string key)
		{
		}

		/// <summary>1: use the stored user and password.</summary>
		public int LogonType
		{
			get { return int.Parse(ConfigStore.Read("PasswordStorageConfig", "LogonType", "0")); }
			set { ConfigStore.Write("PasswordStorageConfig", "LogonType", value.ToString()); }
		}

		public void Get(string stored, out string password)
		{
			password = string.IsNullOrEmpty(stored) ? "" : Encoding.UTF8.GetString(Convert.FromBase64String(stored));
		}
	}

	public interface OptionConfig
	{
		void ConnectToSnapshot(string snapshot);
		void DisconnectSnapshot();
		void SetProfile(string profile, int flags);
		void GetString(string name, out string value);
	}

	/// <summary>
	/// The options: the global ones in the settings file, a profile's (after SetProfile) as
	/// attributes of its element in Data\profiles.xml.
	/// </summary>
	public class OptionConfigClass : OptionConfig
	{
		XmlElement profile;

		public void ConnectToSnapshot(string snapshot)
		{
		}

		public void DisconnectSnapshot()
		{
		}

		public void SetProfile(string profile, int flags)
		{
			this.profile = ProfileConfigClass.Find(profile);
		}

		/// <summary>The option's value, or an empty string where it is not set.</summary>
		public void GetString(string name, out string value)
		{
			value = profile != null ? profile.GetAttribute(name) : ConfigStore.Read("OptionConfig", name, "");
		}
	}

	public interface DbConfig
	{
		string GetConnectionString(string key);
	}

	public class DbConfigClass : DbConfig
	{
		/// <summary>The scan-results database, as the engine's Access provider opens it.</summary>
		public string GetConnectionString(string key)
		{
			return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(ConfigStore.DataDir, "scanresults.mdb");
		}
	}
}
