// Stand-ins for the engine's configurations that the settings import and export copy
// (CRMIMODULELib FiltersConfig, PatchAutodownloadConfig, UpdatesConfig) and the import engine's
// enumerations. Each keeps its values in one XML file in the data folder (filters.xml,
// patchautodownload.xml, updates.xml), or in the file UseAlternateStorage names.
using System.Collections.Generic;
using System.Xml;

namespace CRMIMODULELib
{
	public enum resImpexOpenModeValues { resImpexXmlOpenForWrite = 0, resImpexXmlReOpenForRead = 1 }
	public enum resImpexOpsValues { resImpexImport = 0, resImpexExport = 1 }
	public enum resImpexItemsValues { resImpexScanningProfiles = 0, resImpexVulnerabilities = 1, resImpexPorts = 2 }
	public enum resImpexConflictModeValues { resImpexDropOnConflict = 0, resImpexSkipOnConflict = 1, resImpexRenameOnConflict = 2 }
	public enum resFiltersCategories { resfcDefaults = 0, resfcVulnerabilities = 1, resfcCompliance = 2 }

	public interface FiltersConfig
	{
		void UseAlternateStorage(string file);
		void MoveToFilter(string name, out int exists);
		void MoveToFirstFilter(ref string name);
		void MoveNextFilter(ref string name);
		void AddFilter();
		void RemoveFilter(string name);
		string CurFilterName { get; set; }
		string CurFilterDescription { get; set; }
		int CurFilterCategory { get; set; }
		string MoveFirstQuery();
		string MoveNextQuery();
		void AddQuery();
		string CurQueryName { get; set; }
		string CurQueryCondition { get; set; }
		string CurQueryOperator { get; set; }
		string CurQueryStringCondition { get; set; }
		string CurQueryValue { get; set; }
		void MoveFirstReportItem(out string item);
		void MoveNextReportItem(out string item);
		void set_ItemChecked(string item, int check);
		void SaveUpdates();
	}

	/// <summary>
	/// The results filters: one <filter> each (name, description, category), with its queries
	/// and the report items it shows (<item>).
	/// </summary>
	public class FiltersConfigClass : XmlStore, FiltersConfig
	{
		XmlElement filter, query;
		List<XmlElement> list;
		int index;

		public FiltersConfigClass() : base("filters.xml", "filters")
		{
		}

		/// <summary>exists is 1 where there is a filter of that name, which becomes the current one; else 0.</summary>
		public void MoveToFilter(string name, out int exists)
		{
			List<XmlElement> found = Find(Root, "filter", name);
			exists = found.Count > 0 ? 1 : 0;
			if (found.Count > 0) filter = found[0];
		}

		/// <summary>The filters' names in turn; null after the last.</summary>
		public void MoveToFirstFilter(ref string name)
		{
			list = Find(Root, "filter", null);
			index = -1;
			MoveNextFilter(ref name);
		}

		public void MoveNextFilter(ref string name)
		{
			index++;
			name = index < list.Count ? list[index].GetAttribute("name") : null;
		}

		public void AddFilter()
		{
			filter = Add(Root, "filter");
		}

		public void RemoveFilter(string name)
		{
			foreach (XmlElement found in Find(Root, "filter", name)) Root.RemoveChild(found);
		}

		public string CurFilterName { get { return filter.GetAttribute("name"); } set { filter.SetAttribute("name", value); } }
		public string CurFilterDescription { get { return filter.GetAttribute("description"); } set { filter.SetAttribute("description", value); } }

		public int CurFilterCategory
		{
			get { int category; int.TryParse(filter.GetAttribute("category"), out category); return category; }
			set { filter.SetAttribute("category", value.ToString()); }
		}

		/// <summary>The current filter's queries in turn, each becoming the current query; null after the last.</summary>
		public string MoveFirstQuery()
		{
			list = Find(filter, "query", null);
			index = -1;
			return MoveNextQuery();
		}

		public string MoveNextQuery()
		{
			index++;
			query = index < list.Count ? list[index] : null;
			return query == null ? null : query.GetAttribute("name");
		}

		public void AddQuery()
		{
			query = Add(filter, "query");
		}

		public string CurQueryName { get { return query.GetAttribute("name"); } set { query.SetAttribute("name", value); } }
		public string CurQueryCondition { get { return query.GetAttribute("condition"); } set { query.SetAttribute("condition", value); } }
		public string CurQueryOperator { get { return query.GetAttribute("operator"); } set { query.SetAttribute("operator", value); } }
		public string CurQueryStringCondition { get { return query.GetAttribute("stringCondition"); } set { query.SetAttribute("stringCondition", value); } }
		public string CurQueryValue { get { return query.GetAttribute("value"); } set { query.SetAttribute("value", value); } }

		/// <summary>The report items the current filter shows, in turn; null after the last.</summary>
		public void MoveFirstReportItem(out string item)
		{
			list = Find(filter, "item", null);
			index = -1;
			MoveNextReportItem(out item);
		}

		public void MoveNextReportItem(out string item)
		{
			index++;
			item = index < list.Count ? list[index].GetAttribute("name") : null;
		}

		/// <summary>Shows (1) or hides (0) a report item in the current filter.</summary>
		public void set_ItemChecked(string item, int check)
		{
			foreach (XmlElement found in Find(filter, "item", item)) filter.RemoveChild(found);
			if (check != 0) Child(filter, "item", item);
		}

		public void SaveUpdates()
		{
			Save();
		}
	}

	public interface PatchAutodownloadConfig
	{
		void UseAlternateStorage(string file);
		void InitUpdate();
		void SaveUpdate();
		int Option_EnablePatchAutodownload { get; set; }
		int Option_PatchesToDownload { get; set; }
		string Option_PatchRepository { get; set; }
		string Option_PatchRepositoryConcrete { get; }
		int Option_Threads { get; set; }
		int Option_UseWsusFiles { get; set; }
		string Option_WsusContentPath { get; set; }
		string Option_Timeframe { get; set; }
		int Option_DowloadedPatchesInQueue { get; set; }
		int Option_QueueModified { get; set; }
		string Option_pmFileVersions { get; set; }
	}

	/// <summary>The patch auto-download options, attributes of the file's root.</summary>
	public class PatchAutodownloadConfigClass : XmlStore, PatchAutodownloadConfig
	{
		public PatchAutodownloadConfigClass() : base("patchautodownload.xml", "patchautodownload")
		{
		}

		int GetInt(string name) { int value; int.TryParse(Root.GetAttribute(name), out value); return value; }

		public void InitUpdate()
		{
		}

		public void SaveUpdate()
		{
			Save();
		}

		public int Option_EnablePatchAutodownload { get { return GetInt("EnablePatchAutodownload"); } set { Root.SetAttribute("EnablePatchAutodownload", value.ToString()); } }
		public int Option_PatchesToDownload { get { return GetInt("PatchesToDownload"); } set { Root.SetAttribute("PatchesToDownload", value.ToString()); } }
		public string Option_PatchRepository { get { return Root.GetAttribute("PatchRepository"); } set { Root.SetAttribute("PatchRepository", value); } }

		/// <summary>The repository folder: the one set, else Repository beside the data folder.</summary>
		public string Option_PatchRepositoryConcrete
		{
			get { return Option_PatchRepository != "" ? Option_PatchRepository : System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ConfigStore.DataDir.TrimEnd('/', '\\')), "Repository"); }
		}

		public int Option_Threads { get { return GetInt("Threads"); } set { Root.SetAttribute("Threads", value.ToString()); } }
		public int Option_UseWsusFiles { get { return GetInt("UseWsusFiles"); } set { Root.SetAttribute("UseWsusFiles", value.ToString()); } }
		public string Option_WsusContentPath { get { return Root.GetAttribute("WsusContentPath"); } set { Root.SetAttribute("WsusContentPath", value); } }
		public string Option_Timeframe { get { return Root.GetAttribute("Timeframe"); } set { Root.SetAttribute("Timeframe", value); } }
		public int Option_DowloadedPatchesInQueue { get { return GetInt("DowloadedPatchesInQueue"); } set { Root.SetAttribute("DowloadedPatchesInQueue", value.ToString()); } }
		public int Option_QueueModified { get { return GetInt("QueueModified"); } set { Root.SetAttribute("QueueModified", value.ToString()); } }
		public string Option_pmFileVersions { get { return Root.GetAttribute("pmFileVersions"); } set { Root.SetAttribute("pmFileVersions", value); } }
	}

	public interface UpdatesConfig
	{
		void UseAlternateStorage(string file);
		object GetProperty(string name);
		void SetProperty(string name, object value);
		void GetRecurrenceText(out string text);
		void SetRecurrenceText(string text);
		void GetRecurrenceDate(out string date);
		void SetRecurrenceDate(string date);
		void GetRecurrenceTime(out string time);
		void SetRecurrenceTime(string time);
		void GetRecurrenceType(out int type);
		void SetRecurrenceType(int type);
		void GetDailyRecurrencePeriodDay(out int day);
		void SetDailyRecurrencePeriodDay(int day);
		void GetWeeklyRecurrence(out int mask, out string week);
		void SetWeeklyRecurrence(int mask, string week);
		void GetMonthlyRecurrenceExactDay(out int day, out int month);
		void SetMonthlyRecurrenceExactDay(int day, int month);
		void GetMonthlyRecurrenceOrdinalDay(out int ordinal, out int weekDay, out int month);
		void SetMonthlyRecurrenceOrdinalDay(int ordinal, int weekDay, int month);
		void GetFirstPackage(out string package);
		void GetNextPackage(out string package);
		void GetPackageOption(string name, out string value);
		void SetPackageOption(string name, string value);
		void SaveUpdates();
	}

	/// <summary>The program-update options: attributes of the root, and one <package> each.</summary>
	public class UpdatesConfigClass : XmlStore, UpdatesConfig
	{
		List<XmlElement> packages;
		int current = -1;

		public UpdatesConfigClass() : base("updates.xml", "updates")
		{
		}

		int GetInt(string name) { int value; int.TryParse(Root.GetAttribute(name), out value); return value; }
		void SetInt(string name, int value) { Root.SetAttribute(name, value.ToString()); }

		public object GetProperty(string name) { return Root.GetAttribute(name); }
		public void SetProperty(string name, object value) { Root.SetAttribute(name, value == null ? "" : value.ToString()); }
		public void GetRecurrenceText(out string text) { text = Root.GetAttribute("RecurrenceText"); }
		public void SetRecurrenceText(string text) { Root.SetAttribute("RecurrenceText", text); }
		public void GetRecurrenceDate(out string date) { date = Root.GetAttribute("RecurrenceDate"); }
		public void SetRecurrenceDate(string date) { Root.SetAttribute("RecurrenceDate", date); }
		public void GetRecurrenceTime(out string time) { time = Root.GetAttribute("RecurrenceTime"); }
		public void SetRecurrenceTime(string time) { Root.SetAttribute("RecurrenceTime", time); }
		public void GetRecurrenceType(out int type) { type = GetInt("RecurrenceType"); }
		public void SetRecurrenceType(int type) { SetInt("RecurrenceType", type); }
		public void GetDailyRecurrencePeriodDay(out int day) { day = GetInt("DailyDay"); }
		public void SetDailyRecurrencePeriodDay(int day) { SetInt("DailyDay", day); }
		public void GetWeeklyRecurrence(out int mask, out string week) { mask = GetInt("WeeklyMask"); week = Root.GetAttribute("WeeklyWeek"); }
		public void SetWeeklyRecurrence(int mask, string week) { SetInt("WeeklyMask", mask); Root.SetAttribute("WeeklyWeek", week); }
		public void GetMonthlyRecurrenceExactDay(out int day, out int month) { day = GetInt("MonthlyDay"); month = GetInt("MonthlyMonth"); }
		public void SetMonthlyRecurrenceExactDay(int day, int month) { SetInt("MonthlyDay", day); SetInt("MonthlyMonth", month); }
		public void GetMonthlyRecurrenceOrdinalDay(out int ordinal, out int weekDay, out int month) { ordinal = GetInt("Ordinal"); weekDay = GetInt("OrdinalWeekDay"); month = GetInt("OrdinalMonth"); }
		public void SetMonthlyRecurrenceOrdinalDay(int ordinal, int weekDay, int month) { SetInt("Ordinal", ordinal); SetInt("OrdinalWeekDay", weekDay); SetInt("OrdinalMonth", month); }

		/// <summary>The packages in turn, each becoming the current one; null after the last.</summary>
		public void GetFirstPackage(out string package)
		{
			packages = Find(Root, "package", null);
			current = -1;
			GetNextPackage(out package);
		}

		public void GetNextPackage(out string package)
		{
			current++;
			package = current < packages.Count ? packages[current].GetAttribute("name") : null;
		}

		public void GetPackageOption(string name, out string value) { value = packages[current].GetAttribute(name); }
		public void SetPackageOption(string name, string value) { packages[current].SetAttribute(name, value); }

		public void SaveUpdates()
		{
			Save();
		}
	}
}
