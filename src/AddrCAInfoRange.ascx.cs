namespace Welririx.Property {
    
    
    /// <summary>
    /// Read-only range page, used by the full applet when it is not enabled. It pairs StreetebStNum
    /// as the low number with RangeebStNumHigh as the high end of the range.
    /// </summary>
    public class AddrCAInfoRange : System.Web.UI.UserControl {
        
        /// <summary>
        /// StreetDropDownBox1 control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.DropDownBox StreetDropDownBox1;
        
        /// <summary>
        /// StreetebStNum control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebStNum;
        
        /// <summary>
        /// RangeebStNumHigh control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox RangeebStNumHigh;
        
        /// <summary>
        /// StreetebPreDir control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebPreDir;
        
        /// <summary>
        /// StreetebStName control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebStName;
        
        /// <summary>
        /// StreetebSuffix control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebSuffix;
        
        /// <summary>
        /// StreetebPostDir control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebPostDir;
        
        /// <summary>
        /// StreetebIsectPreDir control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebIsectPreDir;
        
        /// <summary>
        /// StreetebIsectStName control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebIsectStName;
        
        /// <summary>
        /// StreetebIsectSuffix control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebIsectSuffix;
        
        /// <summary>
        /// StreetebIsectPostDir control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebIsectPostDir;
        
        /// <summary>
        /// StreetebBlockPreDir control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebBlockPreDir;
        
        /// <summary>
        /// StreetebBlockStName control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebBlockStName;
        
        /// <summary>
        /// StreetebBlockSuffix control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebBlockSuffix;
        
        /// <summary>
        /// StreetebBlockPostDir control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebBlockPostDir;
        
        /// <summary>
        /// StreetebCity control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebCity;
        
        /// <summary>
        /// StreetebState control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebState;
        
        /// <summary>
        /// ebPostalCode control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox ebPostalCode;
        
        /// <summary>
        /// ebAddressLocation control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox ebAddressLocation;
        
        /// <summary>
        /// btnAddrInfo control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.Button btnAddrInfo;
        
        /// <summary>
        /// gbAddr control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.GroupBox gbAddr;

        private void Page_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The Load handler is wired before base initialization so it is attached before Load
        /// fires.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// The handler is empty; this wiring only keeps it attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(Page_Load);
        }
    }
}
