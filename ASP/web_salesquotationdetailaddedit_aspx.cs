/*
 * Builds the control tree for a form page that fills three placeholders of a master page: a style
 * block, a form with a back link, a search box, an item field whose suggestions come from a
 * repeater-filled datalist, boxes for code, name, quantity, rate, value, UOM and remarks, Save and
 * Delete buttons, and one trailing block. FrameworkInitialize drives the work: it points the page
 * at a string resource that the first constructor call loads into shared static fields, then
 * builds the tree. Each builder method creates one control, stores it in a base-class field, sets
 * its properties and wires any handler, and the template builders add these controls in render
 * order. Event handlers and data binding are in the base class; this type only creates the
 * controls and connects them.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI;
    using System.Data.SqlClient;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Page type the runtime instantiates for the web/SalesQuotationDetailAddEdit.aspx path. It
    /// derives from the code-behind class, which declares the control fields and event handlers
    /// assigned below. It implements IHttpHandler so the runtime can pass requests to it directly.
    /// </summary>
    public class web_salesquotationdetailaddedit_aspx : global::web_SalesQuotationDetailAddEdit, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance of the page type. The first constructor call sets it, and later
        /// instances then skip reloading the resource and the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// String resource shared by all instances. FrameworkInitialize hands it to each new page
        /// before any literal built from it is created.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the four dependency paths listed in the constructor. It is registered on
        /// each response, so a cached copy of the output is tied to changes in those files.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public web_salesquotationdetailaddedit_aspx() {
            string[] dependencies;
            // Set on every instance, outside the one-time block, so relative paths on this page
            // resolve against the web folder for every request.
            this.AppRelativeVirtualPath = "~/web/SalesQuotationDetailAddEdit.aspx";
            // Only an instance that finds the flag still false does this work. Any later instance
            // reuses the static values as they stand.
            if ((global::ASP.web_salesquotationdetailaddedit_aspx.@__initialized == false)) {
                global::ASP.web_salesquotationdetailaddedit_aspx.@__stringResource = this.ReadStringResource();
                // Four entries: the page markup, the master page markup and the two code files
                // behind them.
                dependencies = new string[4];
                dependencies[0] = "~/web/SalesQuotationDetailAddEdit.aspx";
                dependencies[1] = "~/web/MasterPageForm.master";
                dependencies[2] = "~/web/MasterPageForm.master.cs";
                dependencies[3] = "~/web/SalesQuotationDetailAddEdit.aspx.cs";
                global::ASP.web_salesquotationdetailaddedit_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is raised last. An instance that throws while reading the resource
                // therefore leaves it false, and the next instance tries the whole block again.
                global::ASP.web_salesquotationdetailaddedit_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Template body for the first placeholder: one fixed literal holding a style block. It
        /// removes the rounded corners from cards inside the container class and pads the card body
        /// class by ten pixels.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlcontent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            
        #line default
        #line hidden
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n    <style>\r\n        .container_ss > .card {\r\n            border-radius: 0px;\r\n        }\r\n\r\n        .ss_card_body {\r\n            padding: 10px;\r\n        }\r\n    </style>\r\n"));
        }
        
        /// <summary>
        /// Creates the back link as a server-side anchor. No ServerClick handler is attached, so
        /// clicking it does not post back. Its href of # keeps the browser on the page, so a click
        /// only changes the URL fragment unless client script handles it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlAnchor @__BuildControllinkBackPress() {
            System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl = new System.Web.UI.HtmlControls.HtmlAnchor();
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // The control is stored in the base-class field before any of its properties are set.
            // Code-behind therefore works with this exact instance, and every builder below
            // follows the same order.
            this.linkBackPress = @__ctrl;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // TemplateControl links the control to this page. The page is where its relative paths
            // and the named event handlers are resolved.
            @__ctrl.TemplateControl = this;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.HRef = "#";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ID = "linkBackPress";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "color: #ffffff;");
            #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(this.CreateResourceBasedLiteralControl(17488, 405, true));
            
        #line default
        #line hidden
             // The only child added to the anchor is one literal taken from the shared string
             // resource, so this link holds no further server controls.
             return @__ctrl;
        }
        
        /// <summary>
        /// Search box with no handler and no AutoPostBack. Its text reaches the server only when
        /// some other control posts the form. The second CSS class gives it a selector separate
        /// from the shared form-control class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtSearch() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            this.txtSearch = @__ctrl;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.TemplateControl = this;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // The style sheet theme skin is applied before the declared properties that follow.
            // Any property set afterwards therefore overrides the same property from the skin;
            // this order holds in every builder below.
            @__ctrl.ApplyStyleSheetSkin(this);
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ID = "txtSearch";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.CssClass = "form-control txtSearchC";
            
        #line default
        #line hidden
             return @__ctrl;
        }
        
        /// <summary>
        /// Item lookup box. Its list attribute names the datalist with id salesItemlist, which the
        /// second placeholder's markup declares right after this box and the repeater fills with
        /// option tags.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtSalesItemCodeName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            this.txtSalesItemCodeName = @__ctrl;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.TemplateControl = this;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("list", "salesItemlist");
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // Browser autocomplete is turned off below, so the browser offers the datalist options
            // rather than values typed earlier.
            @__ctrl.CssClass = "form-control";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autocomplete", "off");
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ID = "txtSalesItemCodeName";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // With AutoPostBack the browser submits the form when the box loses focus after its
            // text has changed. The server then compares the posted text with the previous value.
            @__ctrl.AutoPostBack = true;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // The handler lives in the base class. TextChanged fires on any postback where the
            // posted text differs from the earlier value, including a postback started by Save or
            // Delete. In that case it runs before the button's Click handler.
            @__ctrl.TextChanged += new System.EventHandler(this.txtSalesItemCodeName_TextChanged);
            
        #line default
        #line hidden
             return @__ctrl;
        }
        
        /// <summary>
        /// Builds one option tag per repeater item as a literal made of two fixed strings with one
        /// bound value between them. The constructor arguments 2 and 1 size it for exactly those
        /// parts.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control3() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.TemplateControl = this;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.SetStaticString(0, "\r\n                                    <option value=\"");
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.SetStaticString(1, "\"></option>\r\n                                ");
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // The literal stays incomplete until its repeater item is data-bound. At that point
            // this handler fills the single bound slot between the two fixed strings.
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control3);
            
        #line default
        #line hidden
             return @__ctrl;
        }
        
        /// <summary>
        /// Runs during each repeater item's data binding. The sender is the literal that the item
        /// template has just created for that item.
        /// </summary>
        public void @__DataBind__control3(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            System.Web.UI.WebControls.RepeaterItem Container = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            #line hidden
            // Eval on the page reads from the data item currently being bound, which is the
            // repeater row. It throws if that row has no SalesItemCodeName member. A null value
            // converts to an empty string, which gives an option with an empty value. Example: a
            // row whose value is A100 - Bolt renders the first fixed string, then A100 - Bolt,
            // then the closing string, producing an option whose value is A100 - Bolt.
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(this.Eval("SalesItemCodeName"), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// Item template body. The repeater calls it once for each item, so every item gets a new
        /// literal of its own, added under that item's container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(@__ctrl1);
            
        #line default
        #line hidden
        }
        
        /// <summary>
        /// The repeater has only an item template and renders no wrapper markup. Its output inside
        /// the datalist is just the option tags, and when no rows are bound the datalist stays
        /// empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Repeater @__BuildControlrptrSalesItemlist() {
            System.Web.UI.WebControls.Repeater @__ctrl;
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Repeater();
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            this.rptrSalesItemlist = @__ctrl;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.TemplateControl = this;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // Wraps the builder method in a template so the repeater can run it once for each data
            // item.
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ID = "rptrSalesItemlist";
            
        #line default
        #line hidden
             return @__ctrl;
        }
        
        /// <summary>
        /// Plain code box with no events wired. Its value reaches the server only when the form is
        /// posted by another control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtSalesItemCode() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            this.txtSalesItemCode = @__ctrl;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.TemplateControl = this;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.CssClass = "form-control";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ID = "txtSalesItemCode";
            
        #line default
        #line hidden
             return @__ctrl;
        }
        
        /// <summary>
        /// Plain name box, built the same way as the code box and likewise without handlers or
        /// postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtSalesItemName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            this.txtSalesItemName = @__ctrl;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.TemplateControl = this;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.CssClass = "form-control";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ID = "txtSalesItemName";
            
        #line default
        #line hidden
             return @__ctrl;
        }
        
        /// <summary>
        /// Quantity box. The required-field validator added right after it in the form checks this
        /// box under the Save group.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtQuantity() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            this.txtQuantity = @__ctrl;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.TemplateControl = this;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.CssClass = "form-control txtQuantity";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ID = "txtQuantity";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // The default text is not empty, and a required-field check compares the value against
            // an empty initial value. An untouched box holding 0.00 therefore passes, and only a
            // cleared box fails.
            @__ctrl.Text = "0.00";
            
        #line default
        #line hidden
             return @__ctrl;
        }
        
        /// <summary>
        /// Fails when txtQuantity is empty after trimming, so a box holding only spaces fails as
        /// well. It takes part only in validation triggered for the btnSave group.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator3() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            this.RequiredFieldValidator3 = @__ctrl;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.TemplateControl = this;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // Resolved by ID within the same naming container. Both controls sit in the second
            // placeholder's template, so renaming the quantity box means changing this string too,
            // or the page throws when the validator looks up its target.
            @__ctrl.ControlToValidate = "txtQuantity";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // This group name must match the Save button's group. Only a button whose group
            // matches triggers this check.
            @__ctrl.ValidationGroup = "btnSave";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ID = "RequiredFieldValidator3";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ErrorMessage = "Required";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // On failure, focus moves to the quantity box.
            @__ctrl.SetFocusOnError = true;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // Dynamic display reserves no space in the layout until the message actually appears.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "color: red;");
            
        #line default
        #line hidden
             return @__ctrl;
        }
        
        /// <summary>
        /// Rate box with browser autocomplete off and no server events. The second CSS class gives
        /// it its own selector next to form-control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtRate() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            this.txtRate = @__ctrl;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.TemplateControl = this;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.CssClass = "form-control txtRate";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autocomplete", "off");
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ID = "txtRate";
            
        #line default
        #line hidden
             return @__ctrl;
        }
        
        /// <summary>
        /// Item value box with no events wired. It has its own extra class next to form-control, so
        /// it can be selected on its own.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtItemValue() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            this.txtItemValue = @__ctrl;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.TemplateControl = this;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.CssClass = "form-control txtItemValue";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ID = "txtItemValue";
            
        #line default
        #line hidden
             return @__ctrl;
        }
        
        /// <summary>
        /// UOM box: plain text, no handlers, value posted with the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtUOM() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            this.txtUOM = @__ctrl;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.TemplateControl = this;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.CssClass = "form-control";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ID = "txtUOM";
            
        #line default
        #line hidden
             return @__ctrl;
        }
        
        /// <summary>
        /// Remarks box: plain text, no handlers, value posted with the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtRemarks() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            this.txtRemarks = @__ctrl;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.TemplateControl = this;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.CssClass = "form-control";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ID = "txtRemarks";
            
        #line default
        #line hidden
             return @__ctrl;
        }
        
        /// <summary>
        /// Save button. A click validates the btnSave group before the Click handler runs on the
        /// server. With client script enabled, the browser also holds back the submit while the
        /// quantity is empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            System.Web.UI.WebControls.Button @__ctrl;
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            this.btnSave = @__ctrl;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.TemplateControl = this;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ID = "btnSave";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.CssClass = "btn m-1 btn-primary";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // Shared group name with the quantity validator. If the two names differ, Save stops
            // checking the quantity.
            @__ctrl.ValidationGroup = "btnSave";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.Text = "Save";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnSave_Click);
            
        #line default
        #line hidden
             return @__ctrl;
        }
        
        /// <summary>
        /// Delete button with no validation group, so it belongs to the default group. The quantity
        /// validator is not in that group, so an empty quantity does not stop a Delete postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnDelete() {
            System.Web.UI.WebControls.Button @__ctrl;
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            this.btnDelete = @__ctrl;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.TemplateControl = this;
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.ID = "btnDelete";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.CssClass = "btn m-1 btn-primary";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__ctrl.Text = "Delete";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // The click handler is declared in the base class. Any TextChanged event from the item
            // box runs before it on the same postback.
            @__ctrl.Click += new System.EventHandler(this.btnDelete_Click);
            
        #line default
        #line hidden
             return @__ctrl;
        }
        
        /// <summary>
        /// Template body for the second placeholder. Literals and controls are added in the order
        /// they render, so moving a call moves that control on the page. Some literals are inline
        /// text and others are slices of the shared string resource.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlcontent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            #line 18 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(17893, 573, true));
            
            #line default
            #line hidden
            #line 35 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.@__BuildControllinkBackPress());
            
            #line default
            #line hidden
            #line 35 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(18466, 524, true));
            
            #line default
            #line hidden
            #line 39 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.@__BuildControltxtSearch());
            
            #line default
            #line hidden
            #line 39 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(18990, 650, true));
            
            #line default
            #line hidden
            #line 43 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.@__BuildControltxtSalesItemCodeName());
            
            #line default
            #line hidden
            #line 43 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             // Opens the datalist that the item box refers to through its list attribute. The
             // repeater's option tags are placed inside it, and the literal after the repeater
             // closes it.
             @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <datalist id=\"salesItemlist\">\r\n                            "));
            
            #line default
            #line hidden
            #line 46 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.@__BuildControlrptrSalesItemlist());
            
            #line default
            #line hidden
            #line 46 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </datalist>\r\n                    </div>\r\n                    <div class=\"form-group\">\r\n                        <asp:Label CssClass=\"form-label\">Sales Item Code</asp:Label>\r\n                        "));
            
            #line default
            #line hidden
            #line 50 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.@__BuildControltxtSalesItemCode());
            
            #line default
            #line hidden
            #line 50 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </div>\r\n                    <div class=\"form-group\">\r\n                        <asp:Label CssClass=\"form-label\">Sales Item Name</asp:Label>\r\n                        "));
            
            #line default
            #line hidden
            #line 54 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.@__BuildControltxtSalesItemName());
            
            #line default
            #line hidden
            #line 54 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(19640, 545, true));
            
            #line default
            #line hidden
            #line 58 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.@__BuildControltxtQuantity());
            
            #line default
            #line hidden
            #line 58 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line default
            #line hidden
            #line 59 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             // Added directly after the quantity box so that its message renders next to that box.
             @__parser.AddParsedSubObject(this.@__BuildControlRequiredFieldValidator3());
            
            #line default
            #line hidden
            #line 59 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(20185, 438, true));
            
            #line default
            #line hidden
            #line 63 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.@__BuildControltxtRate());
            
            #line default
            #line hidden
            #line 63 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </div>\r\n                    <div class=\"form-group\">\r\n                        <asp:Label CssClass=\"form-label\">Item Value</asp:Label>\r\n                        "));
            
            #line default
            #line hidden
            #line 67 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.@__BuildControltxtItemValue());
            
            #line default
            #line hidden
            #line 67 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </div>\r\n                    <div class=\"form-group\">\r\n                        <asp:Label CssClass=\"form-label\">UOM</asp:Label>\r\n                        "));
            
            #line default
            #line hidden
            #line 71 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.@__BuildControltxtUOM());
            
            #line default
            #line hidden
            #line 71 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </div>\r\n                    <div class=\"form-group\">\r\n                        <asp:Label CssClass=\"form-label\">Remarks</asp:Label>\r\n                        "));
            
            #line default
            #line hidden
            #line 75 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.@__BuildControltxtRemarks());
            
            #line default
            #line hidden
            #line 75 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </div>\r\n\r\n                    "));
            
            #line default
            #line hidden
            #line 78 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             // Save and Delete are added last, below all the fields, with only whitespace between
             // them.
             @__parser.AddParsedSubObject(this.@__BuildControlbtnSave());
            
            #line default
            #line hidden
            #line 78 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            
            #line default
            #line hidden
            #line 79 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(this.@__BuildControlbtnDelete());
            
            #line default
            #line hidden
            #line 79 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n                    \r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n"));
        }
        
        /// <summary>
        /// Template body for the third placeholder: a single literal from the shared string
        /// resource, with no server controls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlcontent3(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            #line 82 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(20623, 1809, true));
        }
        
        /// <summary>
        /// Sets the page-level attributes, then registers one template for each placeholder. The
        /// master page instantiates each template by matching its name to a placeholder ID, and the
        /// framework raises an error when a name has no match.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.web_salesquotationdetailaddedit_aspx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // An empty title, unless something sets another one later in the request.
            @__ctrl.Title = "";
            
        #line default
        #line hidden
            #line 1 "..\..\web\SalesQuotationDetailAddEdit.aspx"
            // Chosen here, before PreInit, so a PreInit handler can still replace the master page
            // for a request.
            @__ctrl.MasterPageFile = "~/web/MasterPageForm.master";
            #line hidden
             // Gives the base class its hook to set Culture and UICulture before the templates are
             // registered.
             this.InitializeCulture();
            #line 5 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             global::System.Web.UI.ITemplate @__styleBuilder1 = new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlcontent1);
            
            #line default
            #line hidden
            #line 17 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             this.AddContentTemplate("ContentPlaceHolder1", @__styleBuilder1);
            
            #line default
            #line hidden
            #line 17 "..\..\web\SalesQuotationDetailAddEdit.aspx"
              global::System.Web.UI.ITemplate @__ctrl1 = new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlcontent2);
            
            #line default
            #line hidden
            #line 80 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             this.AddContentTemplate("ContentPlaceHolder2", @__ctrl1);
            
            #line default
            #line hidden
            #line 80 "..\..\web\SalesQuotationDetailAddEdit.aspx"
              global::System.Web.UI.ITemplate @__script12 = new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlcontent3);
            
            #line default
            #line hidden
            #line 82 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             this.AddContentTemplate("ContentPlaceHolder3", @__script12);
            
            #line default
            #line hidden
            #line 83 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             // Only whitespace sits outside the content blocks. On a page that uses a master page,
             // any other top-level text is rejected.
             @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            
            #line default
            #line hidden
            #line 90 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            
            #line default
            #line hidden
            #line 90 "..\..\web\SalesQuotationDetailAddEdit.aspx"
             @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Runs once per request, before the page life cycle, and its order matters. The string
        /// resource has to be set before the tree is built, and the tree has to exist before the
        /// dependencies and input validation are added.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // This must come before the tree is built, because every resource-based literal reads
            // its text through this pointer.
            this.SetStringResourcePointer(global::ASP.web_salesquotationdetailaddedit_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // The dependency list is shared, but it is registered on each response, because a
            // response does not carry it over from earlier requests.
            this.AddWrappedFileDependencies(global::ASP.web_salesquotationdetailaddedit_aspx.@__fileDependencies);
            // Turns on request validation for this request. Form, query string and cookie values
            // are checked when they are first read, and markup-like input raises an exception
            // instead of reaching the handlers.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns the same constant for every instance, so the value the framework reads for this
        /// page type stays the same across requests.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1467228933;
        }
        
        /// <summary>
        /// Entry point the runtime calls through IHttpHandler. It passes the whole request to the
        /// base page, which runs FrameworkInitialize and then the page life cycle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
