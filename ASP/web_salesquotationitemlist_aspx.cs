/*
 * Builds the server control tree for the sales quotation item list page, which runs inside
 * MasterPageForm.master and fills three of its content placeholders. The constructor prepares
 * static state once: the page's string resource and its wrapped file dependencies.
 * FrameworkInitialize then points the page at that resource, builds the tree and attaches the
 * dependencies. The content builders run as template callbacks and call small builder methods,
 * each of which creates one named control, stores it in the inherited field of the same name and
 * returns it. Each item row comes from a repeater template whose data-bound literal is filled by
 * __DataBind__control3.
 */
namespace ASP {
    
    /// <summary>
    /// web_salesquotationitemlist_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class web_salesquotationitemlist_aspx : global::web_SalesQuotationItemList, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by all instances of the page; set to true once the constructor has filled the two
        /// static fields below.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the page's string resource; the CreateResourceBasedLiteralControl calls read
        /// markup slices from it by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Holds the wrapped form of the four dependency paths, built once in the constructor and
        /// attached to every instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// web_salesquotationitemlist_aspx constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public web_salesquotationitemlist_aspx() {
            string[] dependencies;
            // Set on every instance, before the static check, so each page object knows its own
            // virtual path.
            this.AppRelativeVirtualPath = "~/web/SalesQuotationItemList.aspx";
            // Only the first construction reads the resource and wraps the dependencies; later
            // instances reuse the stored static values.
            if ((global::ASP.web_salesquotationitemlist_aspx.@__initialized == false)) {
                global::ASP.web_salesquotationitemlist_aspx.@__stringResource = this.ReadStringResource();
                // Lists the page markup, the master page and both code-behind files as the files
                // this page depends on.
                dependencies = new string[4];
                dependencies[0] = "~/web/SalesQuotationItemList.aspx";
                dependencies[1] = "~/web/MasterPageForm.master";
                dependencies[2] = "~/web/MasterPageForm.master.cs";
                dependencies[3] = "~/web/SalesQuotationItemList.aspx.cs";
                global::ASP.web_salesquotationitemlist_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.web_salesquotationitemlist_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Build Control Tree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.web_salesquotationitemlist_aspx __ctrl) {
            ((global::System.Web.UI.Page)(__ctrl)).Title = "";
            ((global::System.Web.UI.Page)(__ctrl)).MasterPageFile = "~/web/MasterPageForm.master";
            // Runs before the content templates are registered, so culture settings are in place
            // before any template content is built.
            this.InitializeCulture();
            // Each key must match a ContentPlaceHolder ID in the master page; the builder delegate
            // runs only when the master instantiates that placeholder.
            base.AddContentTemplate("ContentPlaceHolder1", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControlcontent1)));
            base.AddContentTemplate("ContentPlaceHolder2", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControlcontent2)));
            base.AddContentTemplate("ContentPlaceHolder3", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControlcontent3)));
            // Whitespace literals that sit between the Content blocks in the page markup.
            __ctrl.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
            __ctrl.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            __ctrl.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Fills ContentPlaceHolder1 with an inline style block that sets the margins of the first
        /// flex-child element.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlcontent1(global::System.Web.UI.Control __ctrl) {
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <style>\r\n        .flex-child:first-child {\r\n            margin-right: 5px;\r\n            margin-left: 10px;\r\n        }\r\n        \r\n    </style>\r\n"));
        }
        
        /// <summary>
        /// Build Control linkBackPress.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlAnchor __BuildControllinkBackPress() {
            // Creates the back link, registers it in the page field linkBackPress and sets its ID
            // so code-behind and the rendered markup can find it.
            global::System.Web.UI.HtmlControls.HtmlAnchor @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlAnchor();
            this.linkBackPress = @__ctrl;
            @__ctrl.TemplateControl = this;
            // The link points to "#", so clicking it does not navigate by itself.
            @__ctrl.HRef = "#";
            @__ctrl.ID = "linkBackPress";
            @__ctrl.Attributes["style"] = "color: #ffffff;";
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(this.CreateResourceBasedLiteralControl(22432, 405, true));
            // The link's inner content is a 405-character slice of the string resource starting at
            // offset 22432.
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills ContentPlaceHolder2 with the page header and the list; the order of the
        /// AddParsedSubObject calls is the render order, so literals and controls must stay
        /// interleaved as written.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlcontent2(global::System.Web.UI.Control __ctrl) {
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(this.CreateResourceBasedLiteralControl(24174, 575, true));
            // __ctrl1 is the same object as __ctrl, so controls and literals all land in one child
            // collection.
            global::System.Web.UI.Control @__ctrl1;
            @__ctrl1 = __ctrl;
            global::System.Web.UI.HtmlControls.HtmlAnchor @__ctrl2;
            // The back link follows the first resource literal, 575 characters from offset 24174.
            @__ctrl2 = this.__BuildControllinkBackPress();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl1)).AddParsedSubObject(@__ctrl2);
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(this.CreateResourceBasedLiteralControl(24749, 434, true));
            // The search box follows a second resource literal of 434 characters from offset
            // 24749.
            global::System.Web.UI.WebControls.TextBox @__ctrl3;
            @__ctrl3 = this.__BuildControltxtSearch();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl1)).AddParsedSubObject(@__ctrl3);
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    <a class=\"search-trigger-btn ss_a_Search\" href=\"#\">\r\n                        "));
            // The search image sits inside the search-trigger anchor whose opening and closing
            // tags are plain literals around it.
            global::System.Web.UI.WebControls.Image @__ctrl4;
            @__ctrl4 = this.__BuildControlimgSearch();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl1)).AddParsedSubObject(@__ctrl4);
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    </a>\r\n                </div>\r\n\r\n            </div>\r\n            <!-- # Header Two Layout End-->\r\n        </div>\r\n\r\n    </div>\r\n    "));
            // The list block comes last, after the literal that closes the header layout divs.
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl5;
            @__ctrl5 = this.__BuildControlphDesign1();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl1)).AddParsedSubObject(@__ctrl5);
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        /// <summary>
        /// Build Control txtSearch.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.TextBox __BuildControltxtSearch() {
            // Creates the search text box, stores it in txtSearch and gives it the form-control
            // and txtSearchC classes.
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txtSearch = @__ctrl;
            @__ctrl.TemplateControl = this;
            // Applies the theme skin for this control before its ID and CSS class are set, so
            // those explicit values are set after the skin.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtSearch";
            @__ctrl.CssClass = "form-control txtSearchC";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills ContentPlaceHolder3 with nothing but a line break.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlcontent3(global::System.Web.UI.Control __ctrl) {
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Build Control imgSearch.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Image __BuildControlimgSearch() {
            // Creates the search icon image, stores it in imgSearch and loads it from
            // images/search.png relative to the page.
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.imgSearch = @__ctrl;
            @__ctrl.TemplateControl = this;
            // As with txtSearch, any theme skin is applied first and the explicit URL, class and
            // ID follow.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ImageUrl = "images/search.png";
            @__ctrl.CssClass = "imgSearch";
            @__ctrl.ID = "imgSearch";
            return @__ctrl;
        }
        
        /// <summary>
        /// Item template callback for rptrDesign1; it runs once per repeater item and adds one
        /// fresh data-bound literal to that item.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.__BuildControl__control3();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Build Control rptrDesign1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.Repeater __BuildControlrptrDesign1() {
            // Creates the repeater that renders one list row per data item; with no data bound it
            // renders no rows.
            global::System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Repeater();
            this.rptrDesign1 = @__ctrl;
            // The template is only a builder; __BuildControl__control2 is called for each item
            // when the repeater is data bound.
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2));
            @__ctrl.ID = "rptrDesign1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control __control3.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.DataBoundLiteralControl __BuildControl__control3() {
            // Seven static strings and six bound values render alternately: static 0, bound 0,
            // static 1, bound 1, and so on up to static 6, so the indexes in __DataBind__control3
            // must line up with these slots.
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.DataBoundLiteralControl(7, 6);
            @__ctrl.TemplateControl = this;
            // The row is an li whose onclick opens SalesQuotationDetailAddEdit.aspx; bound value 0
            // completes the key parameter and bound value 1 the ItemCode parameter.
            @__ctrl.SetStaticString(0, "\r\n                            <li class=\"list-group-item row\" onclick=\'window.location=\"SalesQuotationDetailAddEdit.aspx?screencode=q_sqli_e&key=");
            @__ctrl.SetStaticString(1, "&type=EditItem&ItemCode=");
            // Static strings 2 to 6 lay out three flex rows: item code and quantity, then name and
            // unit of measure, then an empty third row.
            @__ctrl.SetStaticString(2, "\"\'>\r\n                                <div>\r\n                                    <div class=\"flex-container ss_row1\">\r\n                                        <div class=\"flex-child left\">\r\n                                            <span class=\"ss_row_title ss_search1\">");
            @__ctrl.SetStaticString(3, "</span>\r\n                                        </div>\r\n                                        <div class=\"flex-child right ss_search1\">\r\n                                            ");
            @__ctrl.SetStaticString(4, "\r\n                                        </div>\r\n                                    </div>\r\n                                    <div class=\"flex-container ss_row2\">\r\n                                        <div class=\"flex-child left ss_search1\">\r\n                                            ");
            @__ctrl.SetStaticString(5, "\r\n                                        </div>\r\n                                        <div class=\"flex-child right ss_search1\">\r\n                                            ");
            @__ctrl.SetStaticString(6, "\r\n                                        </div>\r\n                                    </div>\r\n                                    <div class=\"flex-container ss_row3\">\r\n                                        <div class=\"flex-child left ss_search1\">\r\n                                        </div>\r\n                                        <div class=\"flex-child right ss_search1\">\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </li>\r\n                        ");
            // The literal's bound slots are filled only when the DataBinding event runs for its
            // repeater item.
            @__ctrl.DataBinding += this.__DataBind__control3;
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the six bound slots of one row; Eval reads from the current data item of the row
        /// being bound.
        /// </summary>
        public void @__DataBind__control3(object sender, global::System.EventArgs e) {
            global::System.Web.UI.DataBoundLiteralControl target;
            global::System.Web.UI.WebControls.RepeaterItem Container;
            target = ((global::System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((global::System.Web.UI.WebControls.RepeaterItem)(target.BindingContainer));
            // The key and item code go into a query string inside a quoted attribute, so they are
            // URL-escaped first and then attribute-encoded; the ?? gives EscapeDataString an empty
            // string instead of null.
            target.SetDataBoundString(0, global::System.Web.HttpUtility.HtmlAttributeEncode(global::System.Uri.EscapeDataString(global::System.Convert.ToString(this.Eval("pk"), global::System.Globalization.CultureInfo.CurrentCulture) ?? string.Empty)));
            target.SetDataBoundString(1, global::System.Web.HttpUtility.HtmlAttributeEncode(global::System.Uri.EscapeDataString(global::System.Convert.ToString(this.Eval("SalesItemCode"), global::System.Globalization.CultureInfo.CurrentCulture) ?? string.Empty)));
            // Slots 2 to 5 are shown as text, so they only need HTML encoding; for example a
            // quantity of 3 and unit "PCS" render as "3" and "PCS".
            target.SetDataBoundString(2, global::System.Web.HttpUtility.HtmlEncode(global::System.Convert.ToString(this.Eval("SalesItemCode"), global::System.Globalization.CultureInfo.CurrentCulture)));
            // Converted with the current culture, so a decimal quantity such as 1.5 may display
            // with a comma separator in some cultures.
            target.SetDataBoundString(3, global::System.Web.HttpUtility.HtmlEncode(global::System.Convert.ToString(this.Eval("Quantity"), global::System.Globalization.CultureInfo.CurrentCulture)));
            target.SetDataBoundString(4, global::System.Web.HttpUtility.HtmlEncode(global::System.Convert.ToString(this.Eval("SalesItemName"), global::System.Globalization.CultureInfo.CurrentCulture)));
            target.SetDataBoundString(5, global::System.Web.HttpUtility.HtmlEncode(global::System.Convert.ToString(this.Eval("UOM"), global::System.Globalization.CultureInfo.CurrentCulture)));
        }
        
        /// <summary>
        /// Build Control ulDesign1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlulDesign1() {
            // Creates the ul list element, stores it in ulDesign1 and gives it the list-group and
            // ulDesign1 classes.
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("ul");
            this.ulDesign1 = @__ctrl;
            @__ctrl.ID = "ulDesign1";
            @__ctrl.Attributes["class"] = "list-group ulDesign1";
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(this.CreateResourceBasedLiteralControl(22837, 1337, true));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = @__ctrl;
            global::System.Web.UI.WebControls.Repeater @__ctrl2;
            // The repeater is placed inside the ul, so every generated li row becomes a child of
            // this list.
            @__ctrl2 = this.__BuildControlrptrDesign1();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl1)).AddParsedSubObject(@__ctrl2);
            ((global::System.Web.UI.IParserAccessor)(@__ctrl1)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Build Control phDesign1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.PlaceHolder __BuildControlphDesign1() {
            // Creates the placeholder that wraps the list; a PlaceHolder renders no tag of its
            // own, so the wrapper divs come from the literals around the list.
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.PlaceHolder();
            this.phDesign1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            // Setting this control's Visible to false would hide the wrapper divs, the list and
            // the repeater together.
            @__ctrl.ID = "phDesign1";
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        <div class=\"page-content-wrapper py-3 phDesign1\">\r\n            <div class=\"container container_ss\">\r\n                "));
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl1;
            @__ctrl1 = @__ctrl;
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2;
            // The ul is nested between the opening and closing div literals, so the tag structure
            // depends on this order.
            @__ctrl2 = this.__BuildControlulDesign1();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl1)).AddParsedSubObject(@__ctrl2);
            ((global::System.Web.UI.IParserAccessor)(@__ctrl1)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n            </div>\r\n        </div>\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets up each page instance: the resource pointer must be set before the tree is built,
        /// because the builders read literals from that resource.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.web_salesquotationitemlist_aspx.@__stringResource, 0);
            // Builds the page's own tree; the content templates registered here are built later,
            // when the master page instantiates its placeholders.
            this.__BuildControlTree(this);
            // Attaches the dependencies wrapped once in the constructor to this instance.
            this.AddWrappedFileDependencies(global::ASP.web_salesquotationitemlist_aspx.@__fileDependencies);
            // Turns on request validation, so the request's form, query string and cookie values
            // are checked when they are read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed number as the hash code of this page type; it is the same for every
        /// instance and request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -646928119;
        }
        
        /// <summary>
        /// Hands the request to the base page pipeline, which runs the page life cycle and renders
        /// the tree built above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
