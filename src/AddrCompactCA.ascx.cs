namespace Welririx.Property {
    
    
    /// <summary>
    /// Compact street entry control. It holds the street, intersection and block fields in one
    /// layout and uses the StreetebState and StreetebZip IDs for province and postal code.
    /// </summary>
    public class AddrCompactCA : System.Web.UI.UserControl {
        
        /// <summary>
        /// StreetDropDownBox1 control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.DropDownBox StreetDropDownBox1;
        
        /// <summary>
        /// StreetebStNum control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebStNum;
        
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
        /// StreetebStSub control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebStSub;
        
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
        /// StreetebZip control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox StreetebZip;
        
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
        /// The Load handler is wired here before the base init, which keeps it in place for the
        /// Load event.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// The handler is empty, so this wiring only keeps Page_Load reachable.
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(Page_Load);
        }
    }
}
