// Stand-in for the report engine (CrystalDecisions): a plain engine. A report definition (.rpt)
// is an XML file: <report name="" title=""> with <parameter name="" kind=""/> and
// <subreport objectName="" name=""> elements (a subreport holds its own parameters). Export
// renders the title and each record set it was given as an HTML table into
// <HTMLBaseFolderName>\<report file name>\<HTMLFileName>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace CrystalDecisions.Shared
{
	/// <summary>
	/// Load reads the report's XML and each subreport element into parameter definitions and
	/// SubreportObject entries; OpenSubreport looks a subreport up by its name, and
	/// ApplyCurrentValues keeps only the first discrete value given to a parameter. Export joins
	/// the main report and then every subreport into one HTML page, after SetDataSource has given
	/// each of them a Recordset. Render returns at once for a report that has no data source, so a
	/// subreport that never gets one adds nothing to the page, not even its title.
	/// </summary>
	public enum ParameterValueKind
	{
		NumberParameter,
		CurrencyParameter,
		BooleanParameter,
		DateParameter,
		StringParameter,
		DateTimeParameter,
		TimeParameter
	}

	public enum ExportDestinationType
	{
		DiskFile
	}

	public enum ExportFormatType
	{
		HTML40
	}

	public enum OpenReportMethod
	{
		OpenReportByTempCopy
	}

	public enum ReportObjectKind
	{
		SubreportObject
	}

	public class FormatOptions
	{
	}

	public class DestinationOptions
	{
	}

	public class HTMLFormatOptions : FormatOptions
	{
		public string HTMLBaseFolderName { get; set; }
		public string HTMLFileName { get; set; }
		public bool UsePageRange { get; set; }
		public bool HTMLEnableSeparatedPages { get; set; }
		public bool HTMLHasPageNavigator { get; set; }
	}

	public class DiskFileDestinationOptions : DestinationOptions
	{
		public string DiskFileName { get; set; }
	}

	public class ExportOptions
	{
		public FormatOptions FormatOptions { get; set; }
		public DestinationOptions DestinationOptions { get; set; }
		public ExportDestinationType ExportDestinationType { get; set; }
		public ExportFormatType ExportFormatType { get; set; }
	}

	public class ParameterValue
	{
	}

	public class ParameterDiscreteValue : ParameterValue
	{
		public object Value { get; set; }
	}

	public class ParameterValues : CollectionBase
	{
		public int Add(ParameterValue value)
		{
			return List.Add(value);
		}

		public ParameterValue this[int index] { get { return (ParameterValue)List[index]; } }
	}
}

namespace CrystalDecisions.CrystalReports.Engine
{
	using CrystalDecisions.Shared;

	public class ReportObject
	{
		public ReportObjectKind Kind { get; internal set; }
		public string Name { get; internal set; }
	}

	public class SubreportObject : ReportObject
	{
		public string SubreportName { get; internal set; }
	}

	public class ReportObjects : IEnumerable
	{
		internal readonly List<ReportObject> items = new List<ReportObject>();

		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
	}

	public class ReportDefinition
	{
		public ReportObjects ReportObjects { get; } = new ReportObjects();
	}

	public class ParameterFieldDefinition
	{
		public string Name { get; internal set; }
		public ParameterValueKind ParameterValueKind { get; internal set; }
		internal object CurrentValue;

		public void ApplyCurrentValues(ParameterValues values)
		{
			CurrentValue = values.Count > 0 ? ((ParameterDiscreteValue)values[0]).Value : null;
		}
	}

	public class ParameterFieldDefinitions : IEnumerable
	{
		internal readonly List<ParameterFieldDefinition> items = new List<ParameterFieldDefinition>();

		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
	}

	public class DataDefinition
	{
		public ParameterFieldDefinitions ParameterFields { get; } = new ParameterFieldDefinitions();
	}

	public class ReportDocument
	{
		string fileName;
		string title;
		ADODB.Recordset data;
		readonly Dictionary<string, ReportDocument> subreports = new Dictionary<string, ReportDocument>();

		public string Name { get; private set; }
		public ReportDefinition ReportDefinition { get; } = new ReportDefinition();
		public DataDefinition DataDefinition { get; } = new DataDefinition();
		public ExportOptions ExportOptions { get; } = new ExportOptions();

		public void Load(string filename, OpenReportMethod openMethod)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(filename);
			fileName = filename;
			Read(doc.DocumentElement);
			foreach (XmlElement element in doc.DocumentElement.SelectNodes("subreport"))
			{
				ReportDocument subreport = new ReportDocument();
				subreport.Read(element);
				subreports[subreport.Name] = subreport;
				ReportDefinition.ReportObjects.items.Add(new SubreportObject { Kind = ReportObjectKind.SubreportObject, Name = element.GetAttribute("objectName"), SubreportName = subreport.Name });
			}
		}

		void Read(XmlElement element)
		{
			Name = element.GetAttribute("name");
			title = element.GetAttribute("title");
			foreach (XmlElement parameter in element.SelectNodes("parameter"))
				DataDefinition.ParameterFields.items.Add(new ParameterFieldDefinition { Name = parameter.GetAttribute("name"), ParameterValueKind = (ParameterValueKind)Enum.Parse(typeof(ParameterValueKind), parameter.GetAttribute("kind")) });
		}

		public ReportDocument OpenSubreport(string subreportName)
		{
			return subreports[subreportName];
		}

		public void SetDataSource(object dataSource)
		{
			data = (ADODB.Recordset)dataSource;
		}

		public void Export()
		{
			HTMLFormatOptions format = (HTMLFormatOptions)ExportOptions.FormatOptions;
			string folder = Path.Combine(format.HTMLBaseFolderName, Path.GetFileNameWithoutExtension(fileName));
			Directory.CreateDirectory(folder);
			StringBuilder html = new StringBuilder("<html><body>\n");
			Render(html, "h1");
			foreach (ReportDocument subreport in subreports.Values) subreport.Render(html, "h2");
			html.Append("</body></html>\n");
			File.WriteAllText(Path.Combine(folder, format.HTMLFileName), html.ToString());
		}

		/// <summary>The title, the parameters given values, then the data as a table.</summary>
		void Render(StringBuilder html, string heading)
		{
			if (data == null) return;
			html.AppendFormat("<{0}>{1}</{0}>\n", heading, WebUtility.HtmlEncode(title));
			foreach (ParameterFieldDefinition parameter in DataDefinition.ParameterFields.items)
				if (parameter.CurrentValue != null)
					html.AppendFormat("<p class=\"{0}\">{1}</p>\n", WebUtility.HtmlEncode(parameter.Name), WebUtility.HtmlEncode(parameter.CurrentValue.ToString()));
			html.Append("<table>\n<tr>");
			for (int i = 0; i < data.Fields.Count; i++) html.AppendFormat("<th>{0}</th>", WebUtility.HtmlEncode(data.Fields[i].Name));
			html.Append("</tr>\n");
			for (data.MoveFirst(); !data.EOF; data.MoveNext())
			{
				html.Append("<tr>");
				for (int i = 0; i < data.Fields.Count; i++) html.AppendFormat("<td>{0}</td>", WebUtility.HtmlEncode(Convert.ToString(data.Fields[i].Value)));
				html.Append("</tr>\n");
			}
			html.Append("</table>\n");
		}
	}
}
