using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace Welririx.Core.Data.Paging
{
	/// <summary>The tables a query gives.</summary>
	[Serializable]
	public class DataSetPager
	{
		public DataSetPager() { Tables = new List<DataTablePager>(); }

		public List<DataTablePager> Tables { get; private set; }
	}

	/// <summary>The rows of a query; its columns are named by the qualified ids selected.</summary>
	[Serializable]
	public class DataTablePager : DataTable
	{
		public DataTablePager() { }

		protected DataTablePager(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
