// Stand-in for the engine's auto-remediation configuration (CRMIMODULELib AutoremediationConfig),
// kept in Data\autoremediation.xml: the applications validated for automatic uninstall, with
// their validation status (1 validated), which the validation dialog writes; the approved patches
// (title_supersedindex) and the properties (the auto-approve options), which SaveConfig writes.
using System.Collections.Generic;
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
		void UseAlternateStorage(string file);
		void AddApplication(string name, string version, string publisher, int status);
		void GetFirstPatch(out string name);
		void GetNextPatch(out string name);
	}

	public class AutoremediationConfigClass : XmlStore, AutoremediationConfig
	{
		List<XmlElement> applications, patches;
		int current = -1, currentPatch = -1;

		public AutoremediationConfigClass() : base("autoremediation.xml", "autoremediation")
		{
		}

		/// <summary>The first application's name, or null where there is none.</summary>
		public void GetFirstApplication(out string name)
		{
			applications = Find(Root, "application", null);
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

		/// <summary>Adds the application, or sets its status where it is there.</summary>
		public void AddApplication(string name, string version, string publisher, int status)
		{
			Change(() =>
			{
				XmlElement application = Find(Root, "application", name).Find(a => a.GetAttribute("version") == version && a.GetAttribute("publisher") == publisher);
				if (application == null)
				{
					application = Add(Root, "application");
					application.SetAttribute("name", name);
					application.SetAttribute("version", version);
					application.SetAttribute("publisher", publisher);
				}
				application.SetAttribute("validated", status.ToString());
			});
		}

		/// <summary>A property's value, or an empty string where it is not set.</summary>
		public void GetProperty(string name, out string value)
		{
			List<XmlElement> property = Find(Root, "property", name);
			value = property.Count > 0 ? property[0].GetAttribute("value") : "";
		}

		public void SetProperty(string name, string value)
		{
			Change(() => Child(Root, "property", name).SetAttribute("value", value));
		}

		public void AddPatch(string name)
		{
			Change(() => Child(Root, "patch", name));
		}

		public void RemovePatch(string name)
		{
			Change(() => Find(Root, "patch", name).ForEach(patch => Root.RemoveChild(patch)));
		}

		/// <summary>1 where the patch is approved, else 0.</summary>
		public int PatchApproved(string name)
		{
			return Find(Root, "patch", name).Count > 0 ? 1 : 0;
		}

		/// <summary>The first approved patch, or null where there is none.</summary>
		public void GetFirstPatch(out string name)
		{
			patches = Find(Root, "patch", null);
			currentPatch = -1;
			GetNextPatch(out name);
		}

		public void GetNextPatch(out string name)
		{
			currentPatch++;
			name = currentPatch < patches.Count ? patches[currentPatch].GetAttribute("name") : null;
		}

		public void SaveConfig()
		{
			Save();
		}
	}
}
