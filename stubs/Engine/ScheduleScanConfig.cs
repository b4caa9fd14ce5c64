// Stand-in for the engine's scheduled scans (CRMIMODULELib ScheduleScanConfig), kept in
// Data\schedulescans.xml: one <scan> a scheduled scan, with its target and id, its computer
// values (profile, enabled, autouninstall_applications, autodeploy_patches, autodeploy_SP, ...),
// its data values (section_key, e.g. description_text, next_scan_date), its deployment options
// (guid3 and guid4 are the deployment account, Data3 and Data4), its credentials (data1, data2)
// and its recurrence as attributes, each written as it is set; the alerting and reporting options
// as attributes of the root, written by SaveUpdates.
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

	public class ScheduleScanConfig : XmlStore, IScheduleScanConfig
	{
		List<XmlElement> scans;
		int current = -1;

		public ScheduleScanConfig() : base("schedulescans.xml", "schedulescans")
		{
		}

		/// <summary>The first scan's target and id; a null target where there is none.</summary>
		public void GetFirst(out string target, out uint id)
		{
			scans = Find(Root, "scan", null);
			current = -1;
			GetNext(out target, out id);
		}

		public void GetNext(out string target, out uint id)
		{
			current++;
			target = current < scans.Count ? scans[current].GetAttribute("target") : null;
			id = current < scans.Count ? uint.Parse(scans[current].GetAttribute("id")) : 0;
		}

		/// <summary>The scan's target, or null where there is no scan with the id.</summary>
		public void MoveToId(uint id, out string target)
		{
			XmlElement scan = Scan(id);
			target = scan == null ? null : scan.GetAttribute("target");
		}

		/// <summary>Adds a scan of the target under the next free id.</summary>
		public void AddComputer(string target, out uint id)
		{
			id = 1;
			foreach (XmlElement scan in Find(Root, "scan", null)) id = System.Math.Max(id, uint.Parse(scan.GetAttribute("id")) + 1);
			XmlElement added = Add(Root, "scan");
			added.SetAttribute("id", id.ToString());
			added.SetAttribute("target", target);
			added.SetAttribute("name", target);
			Save();
		}

		XmlElement Scan(uint id)
		{
			return Find(Root, "scan", null).Find(s => s.GetAttribute("id") == id.ToString());
		}

		string Get(uint id, string name)
		{
			XmlElement scan = Scan(id);
			return scan == null ? "" : scan.GetAttribute(name);
		}

		/// <summary>A scan's value, written at once, as the engine writes its scans.</summary>
		void Set(uint id, string name, string value)
		{
			XmlElement scan = Scan(id);
			if (scan == null) return;
			scan.SetAttribute(name, value ?? "");
			Save();
		}

		int GetInt(uint id, string name)
		{
			int value;
			int.TryParse(Get(id, name), out value);
			return value;
		}

		public void GetComputerValue(uint id, string name, ref string value) { value = Get(id, name); }
		public void SetComputerValue(uint id, string name, string value) { Set(id, name, value); }
		public void GetDataValue(uint id, string section, string name, out string value) { value = Get(id, (section + "_" + name).ToLower()); }
		public void SetDataValue(uint id, string section, string name, string value) { Set(id, (section + "_" + name).ToLower(), value); }
		public void GetDeploymentOption(uint id, string name, out string value) { value = Get(id, name); }
		public void SetDeploymentOption(uint id, string name, string value) { Set(id, name, value); }

		/// <summary>The scan's logon credentials; the key opens the engine's own store, so any is taken.</summary>
		public void GetData1(string key, uint id, ref string value) { value = Get(id, "data1"); }
		public void GetData2(string key, uint id, ref string value) { value = Get(id, "data2"); }
		public void SetData1(string key, uint id, string value) { Set(id, "data1", value); }
		public void SetData2(string key, uint id, string value) { Set(id, "data2", value); }
		/// <summary>The credentials as a password store keeps them: ids where the scan was exported.</summary>
		public void GetData1Id(uint id, out string value) { value = Get(id, "data1"); }
		public void GetData2Id(uint id, out string value) { value = Get(id, "data2"); }
		public void SetData1Id(uint id, string value) { Set(id, "data1", value); }
		public void SetData2Id(uint id, string value) { Set(id, "data2", value); }
		/// <summary>The deployment account: the guid3 and guid4 deployment options.</summary>
		public void GetData3(uint id, out string value) { value = Get(id, "guid3"); }
		public void GetData4(uint id, out string value) { value = Get(id, "guid4"); }
		public void SetData3(uint id, string value) { Set(id, "guid3", value); }
		public void SetData4(uint id, string value) { Set(id, "guid4", value); }

		public void GetRecurrenceType(uint id, out int type) { type = GetInt(id, "recurrence"); }
		public void SetRecurrenceType(uint id, int type) { Set(id, "recurrence", type.ToString()); }
		public void GetDailyRecurrencePeriodDay(uint id, out int day) { day = GetInt(id, "daily_day"); }
		public void SetDailyRecurrencePeriodDay(uint id, int day) { Set(id, "daily_day", day.ToString()); }

		public void GetWeeklyRecurrence(uint id, out int mask, out string week)
		{
			mask = GetInt(id, "weekly_mask");
			week = Get(id, "weekly_week");
		}

		public void SetWeeklyRecurrence(uint id, int mask, string week)
		{
			Set(id, "weekly_mask", mask.ToString());
			Set(id, "weekly_week", week);
		}

		public void GetMonthlyRecurrenceExactDay(uint id, out int day, out int month)
		{
			day = GetInt(id, "monthly_day");
			month = GetInt(id, "monthly_month");
		}

		public void SetMonthlyRecurrenceExactDay(uint id, int day, int month)
		{
			Set(id, "monthly_day", day.ToString());
			Set(id, "monthly_month", month.ToString());
		}

		public void GetMonthlyRecurrenceOrdinalDay(uint id, out int ordinal, out int weekDay, out int month)
		{
			ordinal = GetInt(id, "ordinal");
			weekDay = GetInt(id, "ordinal_weekday");
			month = GetInt(id, "ordinal_month");
		}

		public void SetMonthlyRecurrenceOrdinalDay(uint id, int ordinal, int weekDay, int month)
		{
			Set(id, "ordinal", ordinal.ToString());
			Set(id, "ordinal_weekday", weekDay.ToString());
			Set(id, "ordinal_month", month.ToString());
		}

		/// <summary>
		/// Whether a scan already starts at that time: ret 0 where none does, 4 (a clash, not
		/// added) where one does.
		/// </summary>
		public void ExactMatchWeekDayRecurrence(string start, object weekDays, uint[] ids, out int ret, out object exact)
		{
			ExactMatch(start, out ret, out exact);
		}

		public void ExactMatchDailyRecurrence(string start, object days, object ids, int flags, out int ret, out object exact)
		{
			ExactMatch(start, out ret, out exact);
		}

		void ExactMatch(string start, out int ret, out object exact)
		{
			XmlElement scan = Find(Root, "scan", null).Find(s => !string.IsNullOrEmpty(start) && s.GetAttribute("next_scan_date") == start);
			ret = scan == null ? 0 : 4;
			exact = scan == null ? null : scan.GetAttribute("id");
		}

		/// <summary>A reporting option, or an empty string where it is not set.</summary>
		public object GetProperty(string name) { return Root.GetAttribute(name); }
		public void SetProperty(string name, object value) { Root.SetAttribute(name, value == null ? "" : value.ToString()); }

		public string MailTo { get { return Root.GetAttribute("MailTo"); } set { Root.SetAttribute("MailTo", value); } }
		public string MailCc { get { return Root.GetAttribute("MailCc"); } set { Root.SetAttribute("MailCc", value); } }
		public string MailFrom { get { return Root.GetAttribute("MailFrom"); } set { Root.SetAttribute("MailFrom", value); } }
		public string MailPort { get { return Root.GetAttribute("MailPort"); } set { Root.SetAttribute("MailPort", value); } }
		public string MailServer { get { return Root.GetAttribute("MailServer"); } set { Root.SetAttribute("MailServer", value); } }
		public string MailAuthentication { get { return Root.GetAttribute("MailAuthentication"); } set { Root.SetAttribute("MailAuthentication", value); } }
		public string MailWinStartup { get { return Root.GetAttribute("MailWinStartup"); } set { Root.SetAttribute("MailWinStartup", value); } }
		public string MailUser { get { return Root.GetAttribute("MailUser"); } set { Root.SetAttribute("MailUser", value); } }
		public string MailPassword { get { return Root.GetAttribute("MailPassword"); } set { Root.SetAttribute("MailPassword", value); } }
		public string SaveResults { get { return Root.GetAttribute("SaveResults"); } set { Root.SetAttribute("SaveResults", value); } }
		public string MaxCountSaved { get { return Root.GetAttribute("MaxCountSaved"); } set { Root.SetAttribute("MaxCountSaved", value); } }
		public string HtmlStorageDirectory { get { return Root.GetAttribute("HtmlStorageDirectory"); } set { Root.SetAttribute("HtmlStorageDirectory", value); } }
		public string StorageDirectory { get { return Root.GetAttribute("StorageDirectory"); } set { Root.SetAttribute("StorageDirectory", value); } }

		public void SaveUpdates()
		{
			Save();
		}
	}

	public class ScheduleScanConfigClass : ScheduleScanConfig
	{
	}
}
