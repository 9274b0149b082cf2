using System;
using System.Data;
using Welririx.Core.Persistence;
using Welririx.Core;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.Common.BusinessLogic;
using Welririx.Core.StandardQueryProvider;
using Welririx.Core.Localization.AddressLocaleWorkhorse;

namespace Welririx.Property
{
	/// <summary>
	/// Summary description for AddrUSManageApplet
	/// </summary>
	public class AddrUSManageApplet : VisualApplet
	{
		protected override string PageUrl
		{
			get
			{
				// The page is resolved relative to PagePath, so AddrUSManage.aspx must sit in that
				// folder.
				return PagePath + "/AddrUSManage.aspx";
			}
		}

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			
			return result;
		}
		
		/// <summary>
		/// Method <c>InitView</c> initializes the view for the applet.
		/// </summary>
		/// <returns>a Result object indicating success or failure</returns>
		public override Result InitView()
		{
			Result result = Result.Success;
			
			// The result of SetViewPage is returned as is, so a failure to set the page reaches
			// the caller.
			result = SetViewPage(PageUrl);

			return result;
		}

		/// <summary>
		/// Method <c>InitialLoad</c> fills the index grid.
		/// </summary>
		/// <returns>a Result object indicating success or failure</returns>
		protected override Result InitialLoad()
		{
			Result result = Result.Success;

			DataTable dtIndex = null;
			
			// always generate index list
			if ( result.IsSuccess )
			{
				// The index list does not depend on stored data and is rebuilt on every initial
				// load.
				result = GenerateIndexTable (out dtIndex);
			}

			Grid grdIndex = (Grid)FindControl("grdIndex");
			// If the page has no grdIndex control, nothing is loaded, yet the method still reports
			// success.
			if (result.IsSuccess && dtIndex != null && grdIndex != null)
			{
				grdIndex.AddData(dtIndex, false);
			}
			
			return result;
		}
		
		
		/// <summary>
		/// This currently does nothing and always returns success.
		/// </summary>
		public Result OnIndexSelect()
		{
			Result result = Result.Success;
			
			return result;
		}
		
		
		////////////////////////////////////////////////////
		// Private functions go here
		////////////////////////////////////////////////////

		/// <summary>
		/// Generate a DataTable with one row per letter to populate the Index list
		/// of UKINDEX and USINDEX pages.
		/// </summary>
		/// <param name="dt">Output datatable with a single column "IndexVal"</param>
		/// <returns>a Result object indicating success or failure</returns>
		private Result GenerateIndexTable(out DataTable dt)
		{
			Result result = Result.Success;
			
			// This gives 27 rows: '#' first, then A to Z in order.
			string strIndexRows = "#ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			
			// Create a DataTable to populate the initial Index Grid
			dt = new DataTable();
			
			if (dt != null)
			{
				DataColumn dc = new DataColumn("IndexVal", Type.GetType("System.String"));
				dt.Columns.Add(dc);
				
				for (int x = 0; x < strIndexRows.Length; x++)
				{
					DataRow dr = dt.NewRow();
					// Each row holds a single character taken at position x.
					dr["IndexVal"] = strIndexRows.Substring(x, 1);
					dt.Rows.Add(dr);
				}
			}
			
			return result;
		}
	}
}
