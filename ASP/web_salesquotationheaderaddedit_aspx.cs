#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// web_salesquotationheaderaddedit_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class web_salesquotationheaderaddedit_aspx : web_SalesQuotationHeaderAddEdit, System.Web.IHttpHandler {
        /// <summary>
        /// Set only after the string resource and file dependencies are stored, so later
        /// constructions skip that work; being static, it is shared by every request to this page
        /// type.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the page's static markup text. The offset and length pairs passed to
        /// CreateResourceBasedLiteralControl index into it, so FrameworkInitialize must register it
        /// as the resource pointer before any template builds its literals.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the files this page depends on. It is built once and attached to each
        /// instance in FrameworkInitialize, so a change to any listed file marks the page as out of
        /// date.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public web_salesquotationheaderaddedit_aspx() {
            // Identifies which .aspx file this instance represents; the framework uses it to place
            // the page within the application.
            this.AppRelativeVirtualPath = "~/web/SalesQuotationHeaderAddEdit.aspx";
            // Only the first construction that sees the flag unset reads the resource and builds
            // the dependency list. Later instances take both from the static fields.
            if ((global::ASP.web_salesquotationheaderaddedit_aspx.@__initialized == false)) {
                global::ASP.web_salesquotationheaderaddedit_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies;
                // Four entries: the page markup, the master page markup, and the code file behind
                // each. Editing any one of them invalidates this compiled page.
                dependencies = new string [4];
                dependencies[0] = "~/web/SalesQuotationHeaderAddEdit.aspx";
                dependencies[1] = "~/web/MasterPageForm.master";
                dependencies[2] = "~/web/MasterPageForm.master.cs";
                dependencies[3] = "~/web/SalesQuotationHeaderAddEdit.aspx.cs";
                // Wrapping is done here once, and the wrapped form is added per instance in
                // FrameworkInitialize instead of being rebuilt on each request.
                global::ASP.web_salesquotationheaderaddedit_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set last, so the flag becomes true only after both static fields hold their
                // values.
                global::ASP.web_salesquotationheaderaddedit_aspx.@__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlcontent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(10812, 286, true));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlAnchor @__BuildControllinkBackPress() {
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            // Storing the anchor in the inherited field lets the base class reach it by name;
            // every control builder below does the same for its own control.
            this.linkBackPress = @__ctrl;
            @__ctrl.TemplateControl = this;
            // With an href of "#" a click only changes the URL fragment; no server click handler
            // is attached to this anchor here.
            @__ctrl.HRef = "#";
            @__ctrl.ID = "linkBackPress";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "color: #ffffff;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The anchor's inner content is another static block read from the string resource.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11098, 405, true));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtSearch() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtSearch = @__ctrl;
            @__ctrl.TemplateControl = this;
            // Applies the control's stylesheet-theme skin, if any, before the properties below are
            // set, so those explicit settings win over the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtSearch";
            // The extra class next to form-control gives CSS or script a handle on this box that
            // does not depend on its rendered client ID.
            @__ctrl.CssClass = "form-control txtSearchC";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCustomer() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCustomer = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("list", "customerlist");
            @__ctrl.CssClass = "form-control";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autocomplete", "off");
            @__ctrl.ID = "txtCustomer";
            // With AutoPostBack, the form posts back once the text has changed and the box loses
            // focus. The server then raises TextChanged, so picking a datalist option reaches
            // txtCustomer_TextChanged in the base class on that round trip.
            @__ctrl.AutoPostBack = true;
            @__ctrl.TextChanged += new System.EventHandler(this.txtCustomer_TextChanged);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control3() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            // Two static strings around one bound slot, rendered as static 0, bound 0, static 1.
            // With CustomerNameCode "Acme - C01", the output is <option value="Acme -
            // C01"></option> between the whitespace.
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                                    <option value=\"");
            @__ctrl.SetStaticString(1, "\"></option>\r\n                                ");
            // The bound slot is filled only when DataBinding fires for this literal, which happens
            // as the repeater binds its items.
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control3);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs once for each repeater item as it is bound. Eval reads CustomerNameCode from the
        /// data item currently being bound. Convert.ToString turns null or DBNull into an empty
        /// string, which yields an option with an empty value. A data item without that property
        /// makes Eval throw.
        /// </summary>
        public void @__DataBind__control3(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.RepeaterItem Container;
            System.Web.UI.DataBoundLiteralControl target;
            target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            // The binding container is the RepeaterItem that owns this literal.
            Container = ((System.Web.UI.WebControls.RepeaterItem)(target.BindingContainer));
            target.SetDataBoundString(0, System.Convert.ToString(base.Eval("CustomerNameCode"), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Repeater @__BuildControlrptrCustCodeName() {
            System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Repeater();
            this.rptrCustCodeName = @__ctrl;
            @__ctrl.TemplateControl = this;
            // Only an item template is set, with no header, footer or separator, so the repeater
            // emits nothing but option tags. The enclosing datalist tags come from the literals
            // around it in content2.
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            @__ctrl.ID = "rptrCustCodeName";
            // The repeater renders no rows until its data source is set and DataBind is called
            // from code.
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCustomerCode() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCustomerCode = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "form-control";
            @__ctrl.ID = "txtCustomerCode";
            // Disabled inputs are not submitted by the browser. On postback this box's Text
            // therefore comes from the server side, never from user input.
            @__ctrl.Enabled = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlSeries() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlSeries = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "form-select";
            // No items are declared for this list, so any options must be added in code before it
            // renders.
            @__ctrl.ID = "ddlSeries";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtDocNo() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtDocNo = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "form-control";
            @__ctrl.ID = "txtDocNo";
            // Disabled like txtCustomerCode, so the document number shown is whatever the server
            // sets, and edits in the browser do not post back.
            @__ctrl.Enabled = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtDocDate() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtDocDate = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            // The class repeats the ID, giving script or CSS a stable selector even though the
            // rendered ID may be prefixed by the master page's naming container.
            @__ctrl.CssClass = "form-control txtDocDate";
            @__ctrl.ID = "txtDocDate";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autocomplete", "off");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCurrency() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCurrency = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "form-control";
            @__ctrl.ID = "txtCurrency";
            // Disabled, so the currency shown is set by the server and is not posted back from the
            // browser.
            @__ctrl.Enabled = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtContactPerson() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtContactPerson = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "form-control";
            @__ctrl.ID = "txtContactPerson";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlSalesExecutive() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlSalesExecutive = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "form-select";
            // Like ddlSeries, this list has no declared items and is empty unless filled in code.
            @__ctrl.ID = "ddlSalesExecutive";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtReference() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtReference = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "form-control";
            @__ctrl.ID = "txtReference";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtRemarks() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtRemarks = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "form-control";
            @__ctrl.ID = "txtRemarks";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtDocumentStatus() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtDocumentStatus = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "form-control";
            @__ctrl.ID = "txtDocumentStatus";
            // Disabled, so the status shown is set only on the server side.
            @__ctrl.Enabled = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtValidUptoDate() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtValidUptoDate = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            // The matching class gives this date box a selector that does not depend on its
            // rendered client ID.
            @__ctrl.CssClass = "form-control txtValidUptoDate";
            @__ctrl.ID = "txtValidUptoDate";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtBasicValue() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtBasicValue = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "form-control txtBasicValue";
            @__ctrl.ID = "txtBasicValue";
            // Disabled, so the basic value is shown but never taken back from the browser on
            // postback.
            @__ctrl.Enabled = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtDiscountPer() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtDiscountPer = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "form-control txtDiscountPer";
            // Unlike the basic and net value boxes, the discount percentage stays editable and
            // posts back. It carries its own class for targeting.
            @__ctrl.ID = "txtDiscountPer";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtSubject() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtSubject = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "form-control";
            @__ctrl.ID = "txtSubject";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtDeliveryDate() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtDeliveryDate = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            // Same pattern as the other date boxes: a class named after the ID for a stable
            // selector.
            @__ctrl.CssClass = "form-control txtDeliveryDate";
            @__ctrl.ID = "txtDeliveryDate";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtTermsAndConditions() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtTermsAndConditions = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "form-control";
            @__ctrl.ID = "txtTermsAndConditions";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtNetValue() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtNetValue = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "form-control txtNetValue";
            @__ctrl.ID = "txtNetValue";
            // Disabled, so the net value the server writes is display-only and is not read back
            // from the form.
            @__ctrl.Enabled = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnItems() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnItems = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "btn m-1 btn-primary";
            @__ctrl.ID = "btnItems";
            // Starts with the text "0 Items"; any other count has to be set in code.
            @__ctrl.Text = "0 Items";
            // A click posts back and runs btnItems_Click. With no validation group set, it
            // triggers only validators that also have no group.
            @__ctrl.Click += new System.EventHandler(this.btnItems_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSave = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "btn m-1 btn-primary";
            @__ctrl.ID = "btnSave";
            // Only validators in the btnSave group run when Save is clicked, so validators in
            // other groups do not block saving.
            @__ctrl.ValidationGroup = "btnSave";
            @__ctrl.Text = "Save";
            // The click reaches btnSave_Click after validation. Whether that handler checks the
            // validation result is up to the handler.
            @__ctrl.Click += new System.EventHandler(this.btnSave_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlcontent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Leading static markup, read from the string resource by offset and length, comes
            // before the back link.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11503, 575, true));
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl20;
            @__ctrl20 = this.@__BuildControllinkBackPress();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(12078, 493, true));
            System.Web.UI.WebControls.TextBox @__ctrl21;
            @__ctrl21 = this.@__BuildControltxtSearch();
            @__parser.AddParsedSubObject(@__ctrl21);
            // Static markup between the search box and the customer field, also read from the
            // resource.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(12571, 669, true));
            System.Web.UI.WebControls.TextBox @__ctrl22;
            @__ctrl22 = this.@__BuildControltxtCustomer();
            @__parser.AddParsedSubObject(@__ctrl22);
            // Opens the datalist whose id matches the list attribute set on txtCustomer. The
            // repeater added next renders its option tags inside it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n                        <datalist id=\"customerlist\">\r\n                            "));
            System.Web.UI.WebControls.Repeater @__ctrl23;
            @__ctrl23 = this.@__BuildControlrptrCustCodeName();
            @__parser.AddParsedSubObject(@__ctrl23);
            // The datalist is closed immediately after the repeater, so every option falls inside
            // it.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </datalist>\r\n                    </div>\r\n                    <div class=\"form-group\">\r\n                        <asp:Label CssClass=\"form-label\">Customer Code</asp:Label>\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.@__BuildControltxtCustomerCode();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>
                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Series</asp:Label>
                        "));
            System.Web.UI.WebControls.DropDownList @__ctrl2;
            @__ctrl2 = this.@__BuildControlddlSeries();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>
                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Doc No</asp:Label>
                        "));
            System.Web.UI.WebControls.TextBox @__ctrl3;
            @__ctrl3 = this.@__BuildControltxtDocNo();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>
                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Doc Date</asp:Label>
                        "));
            System.Web.UI.WebControls.TextBox @__ctrl4;
            @__ctrl4 = this.@__BuildControltxtDocDate();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>
                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Currency</asp:Label>
                        "));
            System.Web.UI.WebControls.TextBox @__ctrl5;
            @__ctrl5 = this.@__BuildControltxtCurrency();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>
                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Contact Person</asp:Label>
                        "));
            System.Web.UI.WebControls.TextBox @__ctrl6;
            @__ctrl6 = this.@__BuildControltxtContactPerson();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>
                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Sales Executive</asp:Label>
                        "));
            System.Web.UI.WebControls.DropDownList @__ctrl7;
            @__ctrl7 = this.@__BuildControlddlSalesExecutive();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>
                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Reference</asp:Label>
                        "));
            System.Web.UI.WebControls.TextBox @__ctrl8;
            @__ctrl8 = this.@__BuildControltxtReference();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>
                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Remarks</asp:Label>
                        "));
            System.Web.UI.WebControls.TextBox @__ctrl9;
            @__ctrl9 = this.@__BuildControltxtRemarks();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>

                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Document Status</asp:Label>
                        "));
            System.Web.UI.WebControls.TextBox @__ctrl10;
            @__ctrl10 = this.@__BuildControltxtDocumentStatus();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>
                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Valid Upto Date</asp:Label>
                        "));
            System.Web.UI.WebControls.TextBox @__ctrl11;
            @__ctrl11 = this.@__BuildControltxtValidUptoDate();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>
                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Basic Value</asp:Label>
                        "));
            System.Web.UI.WebControls.TextBox @__ctrl12;
            @__ctrl12 = this.@__BuildControltxtBasicValue();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>
                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Discount Per</asp:Label>
                        "));
            System.Web.UI.WebControls.TextBox @__ctrl13;
            @__ctrl13 = this.@__BuildControltxtDiscountPer();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>
                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Subject</asp:Label>
                        "));
            System.Web.UI.WebControls.TextBox @__ctrl14;
            @__ctrl14 = this.@__BuildControltxtSubject();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>
                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Delivery Date</asp:Label>
                        "));
            System.Web.UI.WebControls.TextBox @__ctrl15;
            @__ctrl15 = this.@__BuildControltxtDeliveryDate();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>
                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Terms and Conditions</asp:Label>
                        "));
            System.Web.UI.WebControls.TextBox @__ctrl16;
            @__ctrl16 = this.@__BuildControltxtTermsAndConditions();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>
                    <div class=""form-group"">
                        <asp:Label CssClass=""form-label"">Net Value</asp:Label>
                        "));
            System.Web.UI.WebControls.TextBox @__ctrl17;
            @__ctrl17 = this.@__BuildControltxtNetValue();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    </div>

                    "));
            // The Items and Save buttons come last, after every field, separated only by
            // whitespace.
            System.Web.UI.WebControls.Button @__ctrl18;
            @__ctrl18 = this.@__BuildControlbtnItems();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.WebControls.Button @__ctrl19;
            @__ctrl19 = this.@__BuildControlbtnSave();
            @__parser.AddParsedSubObject(@__ctrl19);
            // Closes the wrapper elements opened in the earlier static markup.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n                    \r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlcontent3(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(13240, 1469, true));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.web_salesquotationheaderaddedit_aspx @__ctrl) {
            @__ctrl.Title = "";
            // The master page supplies the layout and the placeholders that the content templates
            // below fill.
            @__ctrl.MasterPageFile = "~/web/MasterPageForm.master";
            // Runs the page's culture hook before the content templates are registered and any
            // controls are created.
            this.InitializeCulture();
            // Each name must match a ContentPlaceHolder ID in MasterPageForm.master. The master
            // instantiates each template inside its placeholder, and a name with no matching
            // placeholder makes the framework throw.
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlcontent1)));
            this.AddContentTemplate("ContentPlaceHolder2", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlcontent2)));
            this.AddContentTemplate("ContentPlaceHolder3", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlcontent3)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Whitespace between the content blocks. With a master page, the page's top level
            // holds only content and whitespace like this.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base call runs first. The string resource pointer is then set before the tree is
            // built, because every resource-based literal reads from it during building.
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.web_salesquotationheaderaddedit_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // Attaches the shared dependency list to this instance, so changes to the listed files
            // invalidate the page.
            this.AddWrappedFileDependencies(global::ASP.web_salesquotationheaderaddedit_aspx.@__fileDependencies);
            // Turns on request validation, so reading form or query values that look like markup
            // raises HttpRequestValidationException.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1958649675;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
