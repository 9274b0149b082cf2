namespace Welririx.Property {
    
    
    public partial class AddrNZBrowserSearchPanel {
        
        /// <summary>
        /// SearchEdit_StreetebStName control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_StreetebStName;
        
        /// <summary>
        /// SearchEdit_StreetebSuffix control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_StreetebSuffix;
        
        /// <summary>
        /// SearchEdit_StreetebCity control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_StreetebCity;
        
        /// <summary>
        /// SearchEdit_StreetebState control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_StreetebState;
        
        /// <summary>
        /// SearchEdit_StreetFlat control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_StreetFlat;
        
        /// <summary>
        /// SearchEdit_StreetebHouseNum control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_StreetebHouseNum;
        
        /// <summary>
        /// Label1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Welririx.UI.Web.Controls.Label Label1;
        
        /// <summary>
        /// SearchEdit_StreetebPC control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_StreetebPC;
    }
}
