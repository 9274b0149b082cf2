using System.Web.UI;

namespace Welririx.UI.Web.Controls
{
	/// <summary>A column of a Grid: the data column it shows (Bind) and its header.</summary>
	public class GridColumn : Control
	{
		public string Bind { get; set; }
		public string HeaderText { get; set; }
		public string Moniker { get; set; }
		public string Zoom { get; set; }
		public string ZoomColumn { get; set; }

		/// <summary>The column takes text when a row is added or edited in place.</summary>
		public bool Editable { get; set; }
	}
}
