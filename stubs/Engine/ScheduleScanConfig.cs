// Stand-in for the engine's scheduled scans (CRMIMODULELib ScheduleScanConfig): each scan's target
// and id, and its values (profile, enabled, autouninstall_applications, autodeploy_patches,
// autodeploy_SP and the description), kept
// as attributes of <scan> in Data\schedulescans.xml.
using System.Collections.Generic;
using System.Xml;

namespace CRMIMODULELib
{
	public interface IScheduleScanConfig
	{
		void GetFirst(out string target, out uint id);
		void GetNext(out string target, out uint id);
		void GetComputerValue(uint id, string name, ref string value);
		void GetDataValue(uint id, string section, string name, out string value);
	}

	public class ScheduleScanConfig : IScheduleScanConfig
	{
		readonly List<XmlElement> scans = ConfigStore.Elements("schedulescans.xml", "/schedulescans/scan");
		int current = -1;

		/// <summary>The first scan's target and id; a null target where there is none.</summary>
		public void GetFirst(out string target, out uint id)
		{
			current = -1;
			GetNext(out target, out id);
		}

		public void GetNext(out string target, out uint id)
		{
			current++;
			target = current < scans.Count ? scans[current].GetAttribute("target") : null;
			id = current < scans.Count ? uint.Parse(scans[current].GetAttribute("id")) : 0;
		}

		XmlElement Scan(uint id)
		{
			return scans.Find(s => s.GetAttribute("id") == id.ToString());
		}

		public void GetComputerValue(uint id, string name, ref string value)
		{
			XmlElement scan = Scan(id);
			value = scan == null ? "" : scan.GetAttribute(name);
		}

		/// <summary>A value of the scan's data; the description is its "Description" text.</summary>
		public void GetDataValue(uint id, string section, string name, out string value)
		{
			XmlElement scan = Scan(id);
			value = scan == null ? "" : scan.GetAttribute(section.ToLower());
		}
	}

	public class ScheduleScanConfigClass : ScheduleScanConfig
	{
	}
}
