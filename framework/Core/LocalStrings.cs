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

		/// <summary>The text of the key, formatted with the args.</summary>
		public Result LoadLocalString(ref string text, object owner, string key, params string[] args)
		{
			text = Format(key, args);
			return Result.Success;
		}

		public Result LoadStringFromResourceFile(ref string text, string key, string family, params object[] args)
		{
			text = Format(key, args);
			return Result.Success;
		}

		/// <summary>The text of the key; with args, its {0} … filled from them.</summary>
		public string Format(string key, params object[] args)
		{
			return args.Length == 0 ? Text(key) : string.Format(Text(key), args);
		}
	}

	/// <summary>The system settings: how many rows a lookup lists at most.</summary>
	public class SystemConfiguration
	{
		public int MaximumLookups { get { return 500; } }
	}

	/// <summary>The secured functions that rights are asked for.</summary>
	public static class SecuredFunction
	{
		public const int ADDRESSSERVICE = 40358;
	}

	/// <summary>Result codes of the framework.</summary>
	public static class ErrorCodes
	{
		public const long RESULT_GENERAL_FAILURE = 9201;
		public const long RESULT_SEARCH_NO_MATCHES_FOUND = 9202;
		public const long RESULT_OBJECT_NULL = 9203;
	}

	public static partial class ServerApplication
	{
		public static readonly LocalStrings Strings = new LocalStrings();

		public static readonly SystemConfiguration SysConfig = new SystemConfiguration();
	}
}
