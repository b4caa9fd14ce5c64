// Stand-in for the engine's auto-remediation configuration (CRMIMODULELib AutoremediationConfig),
// kept in Data\autoremediation.xml: the applications validated for automatic uninstall, with
// their validation status (1 validated), which the validation dialog writes; the approved patches
// (title_supersedindex) and the properties (the auto-approve options), which SaveConfig writes.
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CRMIMODULELib
{
	public interface AutoremediationConfig
	{
		void GetFirstApplication(out string name);
		void GetNextApplication(out string name);
		void GetValidationStatus(out int status);
		void GetCurrentApplicationVersion(out string version);
		void GetCurrentApplicationPublisher(out string publisher);
		void GetProperty(string name, out string value);
		void SetProperty(string name, string value);
		void AddPatch(string name);
		void RemovePatch(string name);
		int PatchApproved(string name);
		void SaveConfig();
	}

	public class AutoremediationConfigClass : AutoremediationConfig
	{
		readonly XmlDocument config = ConfigStore.Document("autoremediation.xml", "autoremediation");
		readonly List<XmlElement> applications;
		int current = -1;

		public AutoremediationConfigClass()
		{
			applications = Find("application", null);
		}

		/// <summary>The elements of this kind, only those of this name where one is given.</summary>
		List<XmlElement> Find(string kind, string name)
		{
			List<XmlElement> found = new List<XmlElement>();
			foreach (XmlElement element in config.DocumentElement.GetElementsByTagName(kind))
				if (name == null || element.GetAttribute("name") == name) found.Add(element);
			return found;
		}

		/// <summary>The first application's name, or null where there is none.</summary>
		public void GetFirstApplication(out string name)
		{
			current = -1;
			GetNextApplication(out name);
		}

		/// <summary>The next application's name, or null after the last.</summary>
		public void GetNextApplication(out string name)
		{
			current++;
			name = current < applications.Count ? applications[current].GetAttribute("name") : null;
		}

		public void GetValidationStatus(out int status) { status = applications[current].GetAttribute("validated") == "1" ? 1 : 0; }
		public void GetCurrentApplicationVersion(out string version) { version = applications[current].GetAttribute("version"); }
		public void GetCurrentApplicationPublisher(out string publisher) { publisher = applications[current].GetAttribute("publisher"); }

		/// <summary>A property's value, or an empty string where it is not set.</summary>
		public void GetProperty(string name, out string value)
		{
			List<XmlElement> property = Find("property", name);
			value = property.Count > 0 ? property[0].GetAttribute("value") : "";
		}

		public void SetProperty(string name, string value)
		{
			List<XmlElement> property = Find("property", name);
			XmlElement element = property.Count > 0 ? property[0] : Add("property", name);
			element.SetAttribute("value", value);
		}

		public void AddPatch(string name)
		{
			if (PatchApproved(name) == 0) Add("patch", name);
		}

		public void RemovePatch(string name)
		{
			foreach (XmlElement patch in Find("patch", name)) config.DocumentElement.RemoveChild(patch);
		}

		/// <summary>1 where the patch is approved, else 0.</summary>
		public int PatchApproved(string name)
		{
			return Find("patch", name).Count > 0 ? 1 : 0;
		}

		XmlElement Add(string kind, string name)
		{
			XmlElement element = config.CreateElement(kind);
			element.SetAttribute("name", name);
			return (XmlElement)config.DocumentElement.AppendChild(element);
		}

		public void SaveConfig()
		{
			Directory.CreateDirectory(ConfigStore.DataDir);
			config.Save(Path.Combine(ConfigStore.DataDir, "autoremediation.xml"));
		}
	}
}
