// Stand-ins for the engine's credential and option configuration (CRMIMODULELib
// ComputerProfileConfig, PasswordStorageConfig, OptionConfig, DbConfig). Computer profiles are in
// Data\computerprofiles.xml (<computer name=""> with one element a section, one attribute a
// value); options and the logon type are in the settings file (a profile's options in
// Data\profiles.xml). Stored passwords are kept Base64-encoded, which PasswordStorageConfig.Get
// turns back into the password.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace CRMIMODULELib
{
	public interface ComputerProfileConfig
	{
		void GetFirst(out string computer);
		void GetNext(out string computer);
		void GetComputerValue(string computer, string section, string key, out string value);
		void SetComputerValue(string computer, string section, string key, string value);
		void UseAlternativeStorage(string file);
		void MoveToComputerProfile(string computer, out int exists);
		void AddComputer(string computer);
		void RemoveComputer(string computer);
		void SaveUpdates();
	}

	public class ComputerProfileConfigClass : XmlStore, ComputerProfileConfig
	{
		List<XmlElement> computers;
		int current = -1;

		public ComputerProfileConfigClass() : base("computerprofiles.xml", "computerprofiles")
		{
		}

		public void UseAlternativeStorage(string file)
		{
			UseAlternateStorage(file);
		}

		/// <summary>The first computer's name, or null where there is none.</summary>
		public void GetFirst(out string computer)
		{
			computers = Find(Root, "computer", null);
			current = -1;
			GetNext(out computer);
		}

		/// <summary>The next computer's name, or null after the last.</summary>
		public void GetNext(out string computer)
		{
			current++;
			computer = current < computers.Count ? computers[current].GetAttribute("name") : null;
		}

		XmlElement Computer(string computer)
		{
			return Find(Root, "computer", null).Find(c => string.Equals(c.GetAttribute("name"), computer, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>exists is 1 where the computer has a profile, else 0.</summary>
		public void MoveToComputerProfile(string computer, out int exists)
		{
			exists = Computer(computer) != null ? 1 : 0;
		}

		public void AddComputer(string computer)
		{
			if (Computer(computer) == null) Child(Root, "computer", computer);
		}

		public void RemoveComputer(string computer)
		{
			XmlElement found = Computer(computer);
			if (found != null) Root.RemoveChild(found);
		}

		/// <summary>The value, or an empty string where the computer, section or key is missing.</summary>
		public void GetComputerValue(string computer, string section, string key, out string value)
		{
			XmlElement found = Computer(computer);
			XmlElement values = found == null ? null : found[section];
			value = values == null ? "" : values.GetAttribute(key);
		}

		public void SetComputerValue(string computer, string section, string key, string value)
		{
			XmlElement found = Computer(computer);
			if (found != null) Child(found, section, null).SetAttribute(key, value ?? "");
		}

		public void SaveUpdates()
		{
			Save();
		}
	}

	public interface PasswordStorageConfig
	{
		void Connect(string key);
		int LogonType { get; set; }
		void Get(string stored, out string password);
		void Add(string password, out string stored);
		void Modify(string stored, string password);
		void UseAlternateStorage(string file, string key);
		void SaveUpdates(string key);
	}

	/// <summary>
	/// The engine's own store (Data\lnss.dta) keeps a password as its stored form (Base64), or
	/// under the id it was changed under. Another store (a file, such as an export's lnss.dta)
	/// keeps each password under an id and opens only with the key it was written with: with
	/// another key it holds nothing.
	/// </summary>
	public class PasswordStorageConfigClass : PasswordStorageConfig
	{
		string file = Path.Combine(ConfigStore.DataDir, "lnss.dta");
		XmlDocument store;
		bool alternate;

		public void Connect(string key)
		{
		}

		public void UseAlternateStorage(string file, string key)
		{
			this.file = file;
			alternate = true;
			store = Load(ConfigStore.KeyHash(key));
		}

		XmlDocument Load(string keyHash)
		{
			XmlDocument doc = new XmlDocument();
			if (File.Exists(file)) doc.Load(file);
			if (doc.DocumentElement == null || (keyHash != null && doc.DocumentElement.GetAttribute("key") != keyHash))
			{
				doc = new XmlDocument();
				doc.AppendChild(doc.CreateElement("passwords"));
			}
			return doc;
		}

		/// <summary>The store: the one opened, else the engine's own.</summary>
		XmlDocument Store
		{
			get { return store ?? (store = Load(null)); }
		}

		/// <summary>1: use the stored user and password.</summary>
		public int LogonType
		{
			get { return int.Parse(ConfigStore.Read("PasswordStorageConfig", "LogonType", "0")); }
			set { ConfigStore.Write("PasswordStorageConfig", "LogonType", value.ToString()); }
		}

		XmlElement Entry(string stored)
		{
			return Store.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.GetAttribute("id") == (stored ?? ""));
		}

		/// <summary>
		/// The password kept under the id, or the one the id is the stored form of (the engine's
		/// own and another installation's files hold those); an empty string where there is neither.
		/// </summary>
		public void Get(string stored, out string password)
		{
			XmlElement entry = Entry(stored);
			if (entry != null) stored = entry.GetAttribute("value");
			try
			{
				password = string.IsNullOrEmpty(stored) ? "" : Encoding.UTF8.GetString(Convert.FromBase64String(stored));
			}
			catch (FormatException)
			{
				password = "";
			}
		}

		/// <summary>Stores the password and gives the id it is kept under: its stored form in the engine's own store.</summary>
		public void Add(string password, out string stored)
		{
			stored = Convert.ToBase64String(Encoding.UTF8.GetBytes(password ?? ""));
			if (!alternate) return;
			XmlElement entry = (XmlElement)store.DocumentElement.AppendChild(store.CreateElement("password"));
			entry.SetAttribute("value", stored);
			stored = Guid.NewGuid().ToString().ToUpper();
			entry.SetAttribute("id", stored);
		}

		/// <summary>Keeps another password under the id.</summary>
		public void Modify(string stored, string password)
		{
			XmlElement entry = Entry(stored) ?? (XmlElement)Store.DocumentElement.AppendChild(Store.CreateElement("password"));
			entry.SetAttribute("id", stored ?? "");
			entry.SetAttribute("value", Convert.ToBase64String(Encoding.UTF8.GetBytes(password ?? "")));
		}

		public void SaveUpdates(string key)
		{
			if (store == null) return;
			if (alternate) store.DocumentElement.SetAttribute("key", ConfigStore.KeyHash(key));
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			store.Save(file);
		}
	}

	public interface OptionConfig
	{
		void ConnectToSnapshot(string snapshot);
		void DisconnectSnapshot();
		void SetProfile(string profile, int flags);
		void GetString(string name, out string value);
		void SetString(string name, string value);
		void GetInteger(string name, out int value);
		void SetInteger(string name, int value);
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

		/// <summary>Sets a global option (written at once).</summary>
		public void SetString(string name, string value)
		{
			ConfigStore.Write("OptionConfig", name, value ?? "");
		}

		/// <summary>The option as a number; 0 where it is not set.</summary>
		public void GetInteger(string name, out int value)
		{
			string text;
			GetString(name, out text);
			int.TryParse(text, out value);
		}

		public void SetInteger(string name, int value)
		{
			SetString(name, value.ToString());
		}
	}

	public interface DbConfig
	{
		string GetConnectionString(string key);
		void UseAlternateStorage(string file);
		string MdbPath { get; set; }
		string SqlServer { get; set; }
		int SqlWinAuth { get; set; }
		int DataBaseType { get; set; }
		void GetPropertyValue(string name, out string value);
		void SetPropertyValue(string name, string value);
		string GetData1(string key);
		string GetData2(string key);
		void SetData1(string key, string value);
		void SetData2(string key, string value);
		void SaveUpdates(string key);
	}

	/// <summary>
	/// The scan-results database's settings (Data\database.xml): its type (0 Access, 1 SQL
	/// Server), file or server, maintenance properties, and its logon (Data1 user, Data2
	/// password), which open only with the key they were saved with.
	/// </summary>
	public class DbConfigClass : XmlStore, DbConfig
	{
		public DbConfigClass() : base("database.xml", "database")
		{
		}

		/// <summary>The scan-results database, as the engine's Access provider opens it.</summary>
		public string GetConnectionString(string key)
		{
			return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + (MdbPath != "" ? MdbPath : Path.Combine(ConfigStore.DataDir, "scanresults.mdb"));
		}

		/// <summary>The Access file, where it is not the one in the data folder.</summary>
		public string MdbPath { get { return Root.GetAttribute("MdbPath"); } set { Root.SetAttribute("MdbPath", value); } }

		public string SqlServer { get { return Root.GetAttribute("SqlServer"); } set { Root.SetAttribute("SqlServer", value); } }
		public int SqlWinAuth { get { return Root.GetAttribute("SqlWinAuth") == "1" ? 1 : 0; } set { Root.SetAttribute("SqlWinAuth", value.ToString()); } }
		public int DataBaseType { get { return Root.GetAttribute("DataBaseType") == "1" ? 1 : 0; } set { Root.SetAttribute("DataBaseType", value.ToString()); } }

		public void GetPropertyValue(string name, out string value) { value = Child(Root, "property", name).GetAttribute("value"); }
		public void SetPropertyValue(string name, string value) { Child(Root, "property", name).SetAttribute("value", value ?? ""); }

		string GetData(string name, string key)
		{
			XmlElement data = Child(Root, "logon", name);
			return data.GetAttribute("key") == ConfigStore.KeyHash(key) ? Encoding.UTF8.GetString(Convert.FromBase64String(data.GetAttribute("value"))) : "";
		}

		void SetData(string name, string key, string value)
		{
			XmlElement data = Child(Root, "logon", name);
			data.SetAttribute("key", ConfigStore.KeyHash(key));
			data.SetAttribute("value", Convert.ToBase64String(Encoding.UTF8.GetBytes(value ?? "")));
		}

		public string GetData1(string key) { return GetData("user", key); }
		public string GetData2(string key) { return GetData("password", key); }
		public void SetData1(string key, string value) { SetData("user", key, value); }
		public void SetData2(string key, string value) { SetData("password", key, value); }

		public void SaveUpdates(string key)
		{
			Save();
		}
	}
}
