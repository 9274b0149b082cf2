// Stand-in: the contractor lookup of the resources module. It lists the contact identities with
// their licensed professional (contractor) IDs, searched by that ID, and closes with the picked
// identity's key, or -1 on cancel.
using Welririx.Core;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

namespace Welririx.Resources
{
	public class ContractorLookupApplet : SearchWindowApplet
	{
		public Result InitView(string contractorId)
		{
			return InitView(true, true, "~/stubs/ContractorLookup.ascx");
		}

		public Result Rule_Pick()
		{
			return CloseModalView(Converter.CastToInt(((GridState)GetControlValue("grdContractors")).SelectedKey));
		}
	}
}
