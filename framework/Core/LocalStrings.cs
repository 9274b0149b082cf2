using System.Collections;
using System.IO;
using System.Xml;
using Welririx.Core.Data;

namespace Welririx.Core
{
	/// <summary>
	/// The module's message and label texts by key: App_Data/Strings.xml beside the schema,
	/// &lt;string key="…"&gt;text&lt;/string&gt;. A key it does not hold is its own text.
	/// </summary>
	public class LocalStrings
	{
		private Hashtable m_texts;

		public string Text(string key)
		{
			if (m_texts == null)
			{
				Hashtable texts = new Hashtable();
				XmlDocument file = new XmlDocument();
				file.Load(Path.Combine(Path.GetDirectoryName(DataProvider.SchemaPath), "Strings.xml"));
				foreach (XmlElement text in file.DocumentElement.GetElementsByTagName("string"))
					texts[text.GetAttribute("key")] = text.InnerText;
				m_texts = texts;
			}
			return (string)m_texts[key] ?? key;
		}
	}

	public static partial class ServerApplication
	{
		public static readonly LocalStrings Strings = new LocalStrings();
	}
}
