using Welririx.Core;
using Welririx.Core.Data;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Property
{
	/// <summary>
	/// The address lookup popup that the address applets open with their locale's popup-only
	/// view: a search window over the current addresses. It closes with the picked row's grid
	/// state, its SelectedKey the address key as a number, or -1 on cancel.
	/// </summary>
	public class AddressCustomPopup : SearchWindowApplet
	{
		public new Result Rule_SelectInGrid()
		{
			GridState picked = (GridState)GetControlValue("Grid1");
			picked.SelectedKey = Converter.CastToInt(picked.SelectedKey);
			return CloseModalView(picked);
		}

		protected override void AddConditions(DBOperativeCollection where)
		{
			where.Add(new IDOperativeByCommonID("Property", "Address.IsCurrent", ComparisonOperator.Equal, true));
		}
	}
}
