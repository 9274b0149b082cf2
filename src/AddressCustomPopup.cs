using Welririx.Core;
using Welririx.Core.Data;
using Welririx.UI.Web;

namespace Welririx.Property
{
	/// <summary>
	/// The address lookup popup that the address applets open with their locale's popup-only
	/// view: a search window over the current addresses. It closes with the picked row's grid
	/// state, or -1 on cancel.
	/// </summary>
	public class AddressCustomPopup : SearchWindowApplet
	{
		protected override void AddConditions(DBOperativeCollection where)
		{
			where.Add(new IDOperativeByCommonID("Property", "Address.IsCurrent", ComparisonOperator.Equal, true));
		}
	}
}
