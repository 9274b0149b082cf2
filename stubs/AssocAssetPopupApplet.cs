// Stand-in: the associated-asset popup of the asset management module. It lists the assets (a
// search over the Asset table) and closes with the picked row, its key in the grid's
// PrimaryColumn "Asset.AssetKey", or -1 on cancel.
using Welririx.Core;
using Welririx.UI.Web;

namespace Welririx.AssetManagement
{
	public class AssocAssetPopupApplet : SearchWindowApplet
	{
		public Result InitView(bool modal)
		{
			return InitView(modal, true, "~/stubs/AssocAssetPopup.ascx");
		}
	}
}
