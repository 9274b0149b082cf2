/*
 * A code-table entry keyed by its code, whose table is chosen per instance, not by class name.
 */
using System;

namespace Welririx.Core.Business
{
	/// <summary>A value of a code table (Code, Description); a blank code (" ") is the null record.</summary>
	[Serializable]
	public class CodeValue : Component, IComponentCode
	{
		private readonly string m_table;

		public CodeValue(string table)
		{
			m_table = table;
			Code = " ";
			Description = "";
		}

		protected override string Table { get { return m_table; } }

		protected override string[] KeyColumns { get { return new string[] { "Code" }; } }

		public string Code { get; set; }

		public string Description { get; set; }

		public bool IsNullRec { get { return Code == null || Code.Trim().Length == 0; } }

		public override Result Clear()
		{
			Code = " ";
			Description = "";
			return Result.Success;
		}

		protected override Component CreateEmpty()
		{
			// MemberwiseClone keeps the table name; the base's Activator path needs a
			// parameterless constructor, which this class lacks.
			CodeValue empty = (CodeValue)MemberwiseClone();
			empty.Clear();
			return empty;
		}
	}
}
