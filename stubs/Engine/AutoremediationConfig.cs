// Stand-in for the engine's auto-remediation configuration (CRMIMODULELib AutoremediationConfig):
// the applications validated for automatic uninstall, with their validation status (1 validated),
// kept in Data\autoremediation.xml, which the validation dialog writes.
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
	}

	public class AutoremediationConfigClass : AutoremediationConfig
	{
		readonly List<XmlElement> applications = ConfigStore.Elements("autoremediation.xml", "/autoremediation/application");
		int current = -1;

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
	}
}
