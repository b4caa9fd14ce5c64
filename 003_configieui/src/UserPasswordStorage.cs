using System.Collections.Generic;
using System.Xml.Serialization;

namespace configieui
{
	/// <summary>
	/// The credentials of an exported configuration (LNSS_USPWStorage.xml in the package), by
	/// category; user names and passwords are ids in the package's password store (lnss.dta).
	/// </summary>
	public class UserPasswordStorage
	{
		[XmlElement("Category")]
		public List<UserPasswordStorageCategory> Items = new List<UserPasswordStorageCategory>();
	}

	public class UserPasswordStorageCategory
	{
		[XmlAttribute("Name")]
		public string Category;
		[XmlElement("Item")]
		public List<UserPasswordStorageItem> Items = new List<UserPasswordStorageItem>();
	}

	public class UserPasswordStorageItem
	{
		public string Category;
		public string UserName;
		public string Password;
		public string OtherInformation;
	}
}
