// Stand-in for the scanning engine's configuration store that the CRMIMODULELib COM classes sit
// on: one settings file, Data\settings.xml beside the programs, one element per config class and
// one attribute per property. What one page or dialog writes, the next one reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CRMIMODULELib
{
	internal static class ConfigStore
	{
		/// <summary>The programs' data folder (LANDETRO_DATA overrides it).</summary>
		public static string DataDir
		{
			get { return Environment.GetEnvironmentVariable("LANDETRO_DATA") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"); }
		}

		static string FilePath { get { return Path.Combine(DataDir, "settings.xml"); } }

		static XmlDocument Load()
		{
			XmlDocument doc = new XmlDocument();
			if (File.Exists(FilePath)) doc.Load(FilePath);
			else doc.AppendChild(doc.CreateElement("settings"));
			return doc;
		}

		/// <summary>A data file, or an empty one with this root element where it is missing.</summary>
		public static XmlDocument Document(string file, string root)
		{
			XmlDocument doc = new XmlDocument();
			string path = Path.Combine(DataDir, file);
			if (File.Exists(path)) doc.Load(path);
			else doc.AppendChild(doc.CreateElement(root));
			return doc;
		}

		/// <summary>The elements of a data file that the path selects; none where the file is missing.</summary>
		public static List<XmlElement> Elements(string file, string xpath)
		{
			List<XmlElement> elements = new List<XmlElement>();
			foreach (XmlElement element in Document(file, "none").SelectNodes(xpath)) elements.Add(element);
			return elements;
		}

		public static string Read(string section, string name, string defaultValue)
		{
			lock (typeof(ConfigStore))
			{
				XmlElement e = Load().DocumentElement[section];
				return (e != null && e.HasAttribute(name)) ? e.GetAttribute(name) : defaultValue;
			}
		}

		public static void Write(string section, string name, string value)
		{
			lock (typeof(ConfigStore))
			{
				XmlDocument doc = Load();
				XmlElement e = doc.DocumentElement[section] ?? (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement(section));
				e.SetAttribute(name, value);
				Directory.CreateDirectory(DataDir);
				doc.Save(FilePath);
			}
		}
	}
}
