namespace Welririx.Property
{
    using Welririx.UI.Curo;
    using Welririx.UI.Resources;
    using Welririx.UI.Web.BaseClasses;
    using Welririx.UI.Web.Controls;

    /// <summary>
    /// Address find popup window.
    /// </summary>
    public partial class AddressPositionPopup
    {
        /// <summary>
        /// Control ddbAssetType.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.DropDownBox ddbAssetType;
        
        /// <summary>
        /// Control dropDownItem0.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.DropDownItem dropDownItem0;
        
        /// <summary>
        /// Control ebArea.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox ebArea;
        
        /// <summary>
        /// Control ebSubArea.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox ebSubArea;
        
        /// <summary>
        /// Control ebDistrict.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox ebDistrict;
        
        /// <summary>
        /// Control ebLocation.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox ebLocation;
        
        /// <summary>
        /// Control ebMapNum.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox ebMapNum;
        
        /// <summary>
        /// Control ebPositions.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox ebPositions;
        
        /// <summary>
        /// Control ebParcel.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox ebParcel;
        
        /// <summary>
        /// Control ebXCoordinate.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox ebXCoordinate;
        
        /// <summary>
        /// Control ebYCoordinate.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox ebYCoordinate;
        
        /// <summary>
        /// Control ebZCoordinate.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox ebZCoordinate;
        
        /// <summary>
        /// Control ebAddrQual.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox ebAddrQual;
        
        /// <summary>
        /// Control dropDownItem22.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.DropDownItem dropDownItem22;

        /// <summary>
        /// Control NavigationBar1.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.NavigationBar NavigationBar1;      

    }
}
