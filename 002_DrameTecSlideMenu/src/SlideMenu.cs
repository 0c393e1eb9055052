/*
 * An ASP.NET server control that renders an expanding menu of parent and child items as nested
 * divs, plus a client script that drives it. The MenuItems collection can be filled from page
 * markup, from the Add methods, or from an XML file named by XmlPath, which is read on every
 * render. Because the items are not plain view-state values, SaveViewState first stores them as
 * one XML string and LoadViewState rebuilds them from it. On each request OnPreRender registers
 * two hidden fields, and on postback LoadPostData reads them back into SelectedId and the stored
 * scroll position. Render either writes the interactive menu and its script, or hands off to
 * RenderAllExpanded, which writes static, fully opened markup with no script.
 */
using System;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Xml;
using DrameTec.SlideMenu.Designer;

namespace DrameTec.SlideMenu {
    // #################### //
    // ## SlideMenu ##//
    // #################### //

    [
    ParseChildren(true),
    PersistChildren(false),
    Designer(typeof(SlideMenuDesigner), typeof(IDesigner))
    ]

    public class SlideMenu : Control, INamingContainer, IPostBackDataHandler {
        // === Private variables ===
        // slide menus collection
        private SlideMenuItems _menuItems;

        /// <summary>
        /// Written into the HTML comments around the menu and compared in the browser with the
        /// client script's version property. A mismatch shows an alert, so this value must change
        /// together with the script file.
        /// </summary>
        private static readonly string versionSM = "3.2.0.0";

        // ## Methods ## //

        private string GetContainerId() {
            // ID property is used as part of hidden field ID (to preserve the selected item)
            return (ID != null && ID != string.Empty) ? ID : ClientID;
        }

        // quoted javascript string literal
        private static string ToJsString(string value) {
            // Builds a double-quoted JavaScript string literal from value. The buffer starts at
            // value.Length + 2 to hold the two quotes and grows when escapes lengthen the text.
            // value must not be null, because value.Length is read first. Render only calls this
            // with a non-empty SelectedId.
            StringBuilder sb = new StringBuilder(value.Length + 2);
            sb.Append('"');
            foreach (char c in value) {
                if (c < 0x20 || c == '"' || c == '\\' || c == '\'' || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029')
                    sb.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
                else
                    sb.Append(c);
            }
            sb.Append('"');
            return sb.ToString();
        }

        #region IPostBackDataHandler Members

        // Page.RegisterHiddenField method is called in OnPreRender
        // register hidden fields to preserve menu state on postback
        public void RaisePostDataChangedEvent() { }

        /// <summary>
        /// Runs on postback because OnPreRender called RegisterRequiresPostBack; no form field
        /// carries this control's own UniqueID. The data comes from the two hidden fields named
        /// "h_" plus the container id, the second with "scroll" added. Returning true only makes
        /// the page call RaisePostDataChangedEvent, which is empty.
        /// </summary>
        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection) {
            string selectedField = postCollection["h_" + GetContainerId()];
            // Uses the same name that OnPreRender registers, so the two methods must build the key
            // the same way.
            string scrollField = postCollection["h_" + GetContainerId() + "scroll"];

            // save children box scroll state if one exists
            if (!scrollField.Equals(string.Empty))
                ViewState["scrollPosition"] = scrollField;

            // An empty selection field means the client reported nothing. SelectedId then keeps
            // the value restored from view state, and false is returned.
            if (selectedField.Equals(string.Empty))
                return false;
            // "-1" is the marker for "nothing selected". It clears SelectedId, and Render then
            // passes the JavaScript null literal to the script.
            if (selectedField.Equals("-1")) {
                SelectedId = string.Empty;
                return true;
            }

            // Any other value is taken as an item id exactly as sent. Render escapes it with
            // ToJsString before writing it into script.
            SelectedId = selectedField;

            return true;
        }

        #endregion

        /// <summary>
        /// base.LoadViewState must run first, because CreateMenuItems reads the "MenuItems" XML
        /// string from the restored ViewState bag.
        /// </summary>
        protected override void LoadViewState(object savedState) {
            base.LoadViewState(savedState);
            // CreateMenuItems does nothing when items already exist, for example items declared in
            // markup. Restored items are therefore not added a second time.
            CreateMenuItems();
        }

        /// <summary>
        /// The items are turned into the "MenuItems" string before the base class saves ViewState.
        /// Reversing the order would persist the string from the previous request instead.
        /// </summary>
        protected override object SaveViewState() {
            MenuToViewState();
            return base.SaveViewState();
        }

        // ## MenuItems ## //
        // Every Parent and Child item container
        [NotifyParentProperty(true),
        Editor(typeof(SlideMenuItemsEditor), typeof(UITypeEditor)),
        Category("Behavior"),
        Description("SlideMenu Parents and Children collection."),
        PersistenceMode(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SlideMenuItems MenuItems {
            // Created on first access, so this property never returns null. Code that tests
            // _menuItems directly can still tell "never touched" apart from "empty".
            get {
                if (_menuItems == null)
                    _menuItems = new SlideMenuItems();
                return _menuItems;
            }
        }

        // ## Styles ## //
        // #Parent# //
        [Category("Styles - Parent"),
        Description("CSS class name for parent."),
        Bindable(true),
        DefaultValue("")]
        public string CSSParent {
            get {
                // A missing key reads as an empty string, so callers never see null. Render,
                // however, reads the raw ViewState entry, to tell an unset style (sent to the
                // script as null) from one set to "".
                string s = (string)ViewState["CSSParent"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["CSSParent"] = value; }
        }

        [Category("Styles - Parent"),
        Description("CSS class name for parent with mouse over."),
        Bindable(true),
        DefaultValue("")]
        public string CSSParentOver {
            get {
                string s = (string)ViewState["CSSParentOver"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["CSSParentOver"] = value; }
        }

        [Category("Styles - Parent"),
        Description("CSS class name for selected parent."),
        Bindable(true),
        DefaultValue("")]
        public string CSSParentSelected {
            get {
                string s = (string)ViewState["CSSParentSelected"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["CSSParentSelected"] = value; }
        }

        // #Child# //
        [Category("Styles - Child"),
        Description("CSS class name for child"),
        Bindable(true),
        DefaultValue("")]
        public string CSSChild {
            get {
                string s = (string)ViewState["CSSChild"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["CSSChild"] = value; }
        }

        [Category("Styles - Child"),
        Bindable(true),
        DefaultValue("CSS class name for child with mouse over.")]
        public string CSSChildOver {
            get {
                string s = (string)ViewState["CSSChildOver"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["CSSChildOver"] = value; }
        }

        [Category("Styles - Child"),
        Bindable(true),
        DefaultValue("CSS class name for selected child")]
        public string CSSChildSelected {
            get {
                string s = (string)ViewState["CSSChildSelected"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["CSSChildSelected"] = value; }
        }

        // #Other#  //
        [Category("Styles - Other"),
        Description("CSS class name for menu."),
        Bindable(true),
        DefaultValue("")]
        public string CSSMenu {
            get {
                string s = (string)ViewState["CSSMenu"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["CSSMenu"] = value; }
        }

        [Category("Styles - Other"),
        Bindable(true),
        DefaultValue("CSS class name for children box.")]
        public string CSSChildrenBox {
            get {
                string s = (string)ViewState["CSSChildrenBox"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["CSSChildrenBox"] = value; }
        }

        // ## Images ## //
        [Category("Image - Parent"),
        Description("Path to an image file for parent."),
        Bindable(true),
        DefaultValue("")]
        public string ImageParent {
            get {
                string s = (string)ViewState["ImageParent"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["ImageParent"] = value; }
        }

        [Category("Image - Parent"),
        Description("Path to an image file for parent with mouse over."),
        Bindable(true),
        DefaultValue("")]
        public string ImageParentOver {
            get {
                string s = (string)ViewState["ImageParentOver"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["ImageParentOver"] = value; }
        }

        [Category("Image - Parent"),
        Description("Path to an image file for selected parent."),
        Bindable(true),
        DefaultValue("")]
        public string ImageParentSelected {
            get {
                string s = (string)ViewState["ImageParentSelected"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["ImageParentSelected"] = value; }
        }

        [Category("Image - Child"),
        Description("Path to an image file for child."),
        Bindable(true),
        DefaultValue("")]
        public string ImageChild {
            get {
                string s = (string)ViewState["ImageChild"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["ImageChild"] = value; }
        }

        [Category("Image - Child"),
        Description("Path to an image file for child with mouse over."),
        Bindable(true),
        DefaultValue("")]
        public string ImageChildOver {
            get {
                string s = (string)ViewState["ImageChildOver"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["ImageChildOver"] = value; }
        }

        [Category("Image - Child"),
        Description("Path to an image file for selected child."),
        Bindable(true),
        DefaultValue("")]
        public string ImageChildSelected {
            get {
                string s = (string)ViewState["ImageChildSelected"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["ImageChildSelected"] = value; }
        }

        [Category("Styles - Other"),
        Description("CSS class name for parent image."),
        Bindable(true),
        DefaultValue("")]
        public string CSSImageParent {
            get {
                string s = (string)ViewState["CSSImageParent"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["CSSImageParent"] = value; }
        }

        [Category("Styles - Other"),
        Description("CSS class name for child image."),
        Bindable(true),
        DefaultValue("")]
        public string CSSImageChild {
            get {
                string s = (string)ViewState["CSSImageChild"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["CSSImageChild"] = value; }
        }

        [Category("Styles - Other"),
        Description("Path to CSS file with menu classes."),
        Bindable(true),
        DefaultValue("")]
        public string CSSPath {
            get {
                string s = (string)ViewState["CSSPath"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["CSSPath"] = value; }
        }

        [Category("Styles - Other"),
        Description("Path to folder with menu style."),
        Bindable(true),
        DefaultValue("")]
        public string StyleFolder {
            get {
                string s = (string)ViewState["StyleFolder"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["StyleFolder"] = value; }
        }

        // ## Properties ## //
        [Category("Behavior"),
        Description("Expand/collapse speed."),
        Bindable(true),
        DefaultValue("")]
        public int Speed {
            get {
                // Falls back to 10 when unset. Render writes this value straight into the script
                // constructor call.
                Object s = ViewState["Speed"];
                return (s == null) ? 10 : (int)s;
            }
            set {
                // default speed value (must be positive)
                if (value < 0) {
                    ViewState["Speed"] = 10;
                    return;
                }
                ViewState["Speed"] = value;
            }
        }

        [Category("Menu settings"),
        Description("Parent or child ID, which to select on load."),
        Bindable(true),
        DefaultValue("")]
        public string SelectedId {
            get {
                // Also written by LoadPostData and by the XML file's selectedid attribute, so the
                // last of these to run wins.
                string s = (string)ViewState["SelectedId"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["SelectedId"] = value; }
        }

        [Category("Behavior"),
        Description("Specify to leave opened parent expanded when another parent is selected."),
        Bindable(true),
        DefaultValue("")]
        public Boolean KeepExpanded {
            get {
                // Render turns this into the literal true or false for the client script.
                // RenderAllExpanded ignores it.
                return (ViewState["KeepExpanded"] != null) ? (Boolean)ViewState["KeepExpanded"] : false;
            }
            set { ViewState["KeepExpanded"] = value; }
        }

        [Category("Menu settings"),
        Description("Path to SlideMenu javascript file."),
        Bindable(true),
        DefaultValue("")]
        public string ScriptPath {
            get {
                string s = (string)ViewState["ScriptPath"];
                // On the first read the default is written into ViewState, so it persists from
                // then on as if it had been set. Render appends "/SlideMenu.js" to it, giving
                // "/slidemenu/smscript/SlideMenu.js" by default.
                if (s == null) {
                    ViewState["ScriptPath"] = "/slidemenu/smscript";
                    return "/slidemenu/smscript";
                }
                else return s;
            }
            set { ViewState["ScriptPath"] = value; }
        }

        [Category("Menu settings"),
        Description("Path to XML file."),
        Bindable(true),
        DefaultValue("")]
        public string XmlPath {
            get {
                string s = (string)ViewState["XmlPath"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["XmlPath"] = value; }
        }

        [Category("Menu settings"),
        Description("Minimum height for every children box."),
        Bindable(true),
        DefaultValue("")]
        public int MinimumChildrenHeight {
            get {
                // Defaults to 0. Render passes it to the script unchanged, next to Height.
                return (ViewState["MinimumChildrenHeight"] != null) ? (int)ViewState["MinimumChildrenHeight"] : 0;
            }
            set { ViewState["MinimumChildrenHeight"] = value; }
        }

        [Category("Menu settings"),
        Description("Height for every children box."),
        Bindable(true),
        DefaultValue("")]
        public int Height {
            // Defaults to 100. When Render sees 0 or less, it adds an extra dv call with a
            // callback after the script is created.
            get { return (ViewState["Height"] != null) ? (int)ViewState["Height"] : 100; }
            set { ViewState["Height"] = value; }
        }

        [Category("Menu settings"),
        Description("Name of target frame for URLs."),
        Bindable(true),
        DefaultValue("")]
        public string UrlTarget {
            // Menu-wide fallback target. An item's own non-empty UrlTarget takes precedence over
            // it in both renderers.
            get {
                string s = (string)ViewState["UrlTarget"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["UrlTarget"] = value; }
        }

        [Category("Menu settings"),
        Description("Long description for all menu images."),
        Bindable(true),
        DefaultValue("")]
        public string ImageLongDescription {
            // Render writes this as the longdesc attribute on every item image. RenderAllExpanded
            // does not use it.
            get {
                string s = (string)ViewState["ImageLongDescription"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["ImageLongDescription"] = value; }
        }

        [Category("Menu settings"),
        Description("Customize text for ScriptPath error."),
        Bindable(true),
        DefaultValue("")]
        public string ScriptPathErrorText {
            get {
                // When set, Render inserts this text as raw script inside the catch block, in
                // place of the built-in confirm dialog.
                string s = (string)ViewState["ScriptPathErrorText"];
                return (s == null) ? string.Empty : s;
            }
            set { ViewState["ScriptPathErrorText"] = value; }
        }

        [Category("Menu settings"),
        Description("When true, menu renders with all items expanded and can not be closed."),
        Bindable(true)]
        public Boolean AllExpanded {
            get {
                // When true, Render returns right after RenderAllExpanded, so the time check, the
                // script and the hidden-field-driven behaviour of the interactive menu are all
                // skipped.
                return (ViewState["AllExpanded"] != null) ? (Boolean)ViewState["AllExpanded"] : false;
            }
            set { ViewState["AllExpanded"] = value; }
        }

        [Category("Menu settings"),
        Description("Automatically assign query string with ID to every URL."),
        Bindable(true)]
        public Boolean AutoQueryString {
            get {
                // Unlike the other flags it defaults to true, so every item link gets an "sm"
                // query parameter holding the item id unless this is turned off.
                return (ViewState["AutoQueryString"] != null) ? (Boolean)ViewState["AutoQueryString"] : true;
            }
            set { ViewState["AutoQueryString"] = value; }
        }

        [Category("Menu settings"),
        Description("Automatically post back when child is selected."),
        Bindable(true)]
        public Boolean AutoPostBack {
            get {
                // Only children are affected. Render ORs this with the item's own click-handler
                // count, so a parent posts back only when it has handlers.
                return (ViewState["AutoPostBack"] != null) ? (Boolean)ViewState["AutoPostBack"] : false;
            }
            set { ViewState["AutoPostBack"] = value; }
        }


        // ## Methods ## //
        // #Insert# //
        public void AddParentAt(string id, string atId, string innerHtml, string url, string onClientClick, string urlTitle, string urlTarget) {
            // A null or empty id throws before anything is built. OnClientClick is turned into ""
            // when null, because both renderers compare it with string.Empty to decide whether to
            // write an onclick attribute. Where the new parent lands relative to atId is up to
            // SlideMenuItems.InsertItemAt.
            if (id == null || id == string.Empty)
                throw new Exception("obout Slide Menu AddParentAt: ID is not set.");

            Parent p = new Parent();
            p.ID = id;
            p.InnerHtml = innerHtml;
            p.Url = url;
            p.OnClientClick = (onClientClick == null) ? string.Empty : onClientClick;
            p.UrlTitle = urlTitle;
            p.UrlTarget = urlTarget;
            MenuItems.InsertItemAt(atId, p);
        }

        /// <summary>
        /// Same as the seven-argument overload, with urlTarget passed as null.
        /// </summary>
        public void AddParentAt(string id, string atId, string innerHtml, string url, string onClientClick, string urlTitle) {
            AddParentAt(id, atId, innerHtml, url, onClientClick, urlTitle, null);
        }

        // #Add parent# //
        public void AddParent(string id, string innerHtml, string url, string onClientClick, string urlTitle, string urlTarget) {
            // Appends at the end of the list. Order matters: the renderers wrap each run of
            // children in a box belonging to the nearest parent before them.
            if (id == null || id == string.Empty)
                throw new Exception("obout SlideMenu AddParent: ID is not set.");

            Parent p = new Parent();
            p.ID = id;
            p.InnerHtml = innerHtml;
            p.Url = url;
            p.OnClientClick = (onClientClick == null) ? string.Empty : onClientClick;
            p.UrlTitle = urlTitle;
            p.UrlTarget = urlTarget;
            MenuItems.Add(p);
        }

        /// <summary>
        /// Each shorter AddParent overload forwards to the six-argument one, filling the missing
        /// trailing arguments with null.
        /// </summary>
        public void AddParent(string id, string innerHtml, string url, string onClientClick, string urlTitle) {
            AddParent(id, innerHtml, url, onClientClick, urlTitle, null);
        }

        public void AddParent(string id, string innerHtml, string url, string onClientClick) {
            AddParent(id, innerHtml, url, onClientClick, null, null);
        }

        public void AddParent(string id, string innerHtml, string url) {
            AddParent(id, innerHtml, url, null, null, null);
        }

        public void AddParent(string id, string innerHtml) {
            AddParent(id, innerHtml, null, null, null, null);
        }

        // #Add child# //
        public void AddChildAt(string id, string atId, string innerHtml, string url, string onClientClick, string urlTitle, string urlTarget) {
            // Same checks and null handling as AddParentAt. The child's position comes from
            // InsertItemAt, and its box is decided at render time by the parent that precedes it.
            if (id == null || id == string.Empty)
                throw new Exception("obout SlideMenu AddChild: ID is not set.");

            Child c = new Child();
            c.ID = id;
            c.InnerHtml = innerHtml;
            c.Url = url;
            c.OnClientClick = (onClientClick == null) ? string.Empty : onClientClick;
            c.UrlTitle = urlTitle;
            c.UrlTarget = urlTarget;
            MenuItems.InsertItemAt(atId, c);
        }

        public void AddChildAt(string id, string atId, string innerHtml, string url, string onClientClick, string urlTitle) {
            AddChildAt(id, atId, innerHtml, url, onClientClick, urlTitle, null);
        }

        /// <summary>
        /// Appended at the end, so it belongs to the last parent added before it. With no parent
        /// before it, it renders outside any children box.
        /// </summary>
        public void AddChild(string id, string innerHtml, string url, string onClientClick, string urlTitle, string urlTarget) {
            if (id == null || id == string.Empty)
                throw new Exception("obout SlideMenu AddChild: ID is not set.");

            Child c = new Child();
            c.ID = id;
            c.InnerHtml = innerHtml;
            c.Url = url;
            c.OnClientClick = (onClientClick == null) ? string.Empty : onClientClick;
            c.UrlTitle = urlTitle;
            c.UrlTarget = urlTarget;
            MenuItems.Add(c);
        }

        /// <summary>
        /// The shorter AddChild overloads forward to the six-argument one with null for the missing
        /// trailing arguments.
        /// </summary>
        public void AddChild(string id, string innerHtml, string url, string onClientClick, string urlTitle) {
            AddChild(id, innerHtml, url, onClientClick, urlTitle, null);
        }

        public void AddChild(string id, string innerHtml, string url, string onClientClick) {
            AddChild(id, innerHtml, url, onClientClick, null, null);
        }

        public void AddChild(string id, string innerHtml, string url) {
            AddChild(id, innerHtml, url, null, null, null);
        }

        public void AddChild(string id, string innerHtml) {
            AddChild(id, innerHtml, null, null, null, null);
        }

        // #Clear# //
        // Clear every parent and child item
        public void Clear() {
            // Empties the live collection and drops the stored XML copy. SaveViewState then writes
            // a fresh copy from whatever items exist at that point.
            MenuItems.Clear();
            ViewState["MenuItems"] = null;
        }


        // Load the values from XmlPath
        private void CreateMenuItemsFromFile() {
            // Called from both renderers whenever XmlPath is set, so it runs on every render. It
            // appends to MenuItems, so items from code, markup or view state stay in front of the
            // file's items. The path is mapped through Page.MapPath.
            string nodeName;
            bool innerHtmlFound = false;
            SlideMenuItem child;

            using (XmlTextReader xml = new XmlTextReader(Page.MapPath(XmlPath))) {

                // With whitespace nodes dropped, Read lands only on meaningful nodes, which the
                // element searches below rely on.
                xml.WhitespaceHandling = WhitespaceHandling.None;
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                xml.XmlResolver = null;

                // Skips to the first element named slidemenu, in any letter case. Anything before
                // it is ignored.
                while (xml.Read()) {
                    if (xml.NodeType == XmlNodeType.Element && xml.Name.ToLower() == "slidemenu") break;
                }

                // check if <SlideMenu> node was found
                if (xml.EOF) {
                    // Closing early before the throw. The using block would also dispose the
                    // reader.
                    xml.Close();
                    throw new Exception("obout SlideMenu XML error: Could not find <SlideMenu> node");
                }

                // "slidemenu" node
                while (true) {
                    // The first pass sees the element's own name, which matches no case.
                    // MoveToNextAttribute then walks the attributes. Names are matched in any
                    // case, and unknown ones are ignored. Setters run in file order through the
                    // normal properties, so a negative speed still becomes 10.
                    switch (xml.Name.ToLowerInvariant()) {
                        // Sets the control's own ID. That also changes the container id that
                        // GetContainerId returns for the rest of this render.
                        case "id": ID = xml.Value; break;
                        case "selectedid": SelectedId = xml.Value; break;
                        // XmlConvert.ToInt32 and ToBoolean accept only XML lexical forms ("true",
                        // "false", "1", "0" for booleans) and throw FormatException otherwise.
                        case "speed": Speed = XmlConvert.ToInt32(xml.Value); break;
                        case "keepexpanded": KeepExpanded = XmlConvert.ToBoolean(xml.Value); break;
                        case "scriptpath": ScriptPath = xml.Value; break;
                        case "cssparent": CSSParent = xml.Value; break;
                        case "cssparentover": CSSParentOver = xml.Value; break;
                        case "cssparentselected": CSSParentSelected = xml.Value; break;
                        case "csschild": CSSChild = xml.Value; break;
                        case "csschildover": CSSChildOver = xml.Value; break;
                        case "csschildselected": CSSChildSelected = xml.Value; break;
                        case "cssmenu": CSSMenu = xml.Value; break;
                        case "csschildrenbox": CSSChildrenBox = xml.Value; break;
                        case "imageparent": ImageParent = xml.Value; break;
                        case "imageparentover": ImageParentOver = xml.Value; break;
                        case "imageparentselected": ImageParentSelected = xml.Value; break;
                        case "imagechild": ImageChild = xml.Value; break;
                        case "imagechildover": ImageChildOver = xml.Value; break;
                        case "imagechildselected": ImageChildSelected = xml.Value; break;
                        case "cssimageparent": CSSImageParent = xml.Value; break;
                        case "cssimagechild": CSSImageChild = xml.Value; break;
                        // int.Parse uses the current culture and throws on text that is not a
                        // number. Unlike Speed, these two have no setter guard.
                        case "minimumchildrenheight": MinimumChildrenHeight = int.Parse(xml.Value); break;
                        case "height": Height = int.Parse(xml.Value); break;
                        case "urltarget": UrlTarget = xml.Value; break;
                        case "csspath": CSSPath = xml.Value; break;
                        case "autoquerystring": AutoQueryString = XmlConvert.ToBoolean(xml.Value); break;
                        case "stylefolder": StyleFolder = xml.Value; break;
                        case "imagelongdescription": ImageLongDescription = xml.Value; break;
                    }
                    if (xml.MoveToNextAttribute() == false) break;
                }

                // elements
                while (xml.Read()) {
                    if (xml.NodeType == XmlNodeType.Element) break;
                }

                // A slidemenu element with no child elements adds nothing.
                if (xml.EOF) {
                    xml.Close();
                    return;
                }

                // Items are read only while elements are named parent or child, in any case. The
                // first other element ends reading, and everything after it is ignored.
                nodeName = xml.Name.ToLower();

                while (nodeName == "parent" || nodeName == "child") {
                    // parent/child
                    if (nodeName == "parent") child = new Parent();
                    else child = new Child();

                    // As with the root element, the first pass sees the element name and matches
                    // nothing, then each attribute is checked in turn.
                    while (true) {

                        switch (xml.Name.ToLowerInvariant()) {
                            case "id": child.ID = xml.Value; break;
                            // An innerhtml attribute takes precedence over the element's content.
                            // The flag makes the content get skipped below.
                            case "innerhtml": child.InnerHtml = xml.Value; innerHtmlFound = true; break;
                            case "url": child.Url = xml.Value; break;
                            case "urltitle": child.UrlTitle = xml.Value; break;
                            case "urltarget": child.UrlTarget = xml.Value; break;
                            case "onclientclick": child.OnClientClick = xml.Value; break;
                        }
                        if (xml.MoveToNextAttribute() == false) break;
                    }

                    // innerText
                    xml.MoveToElement();
                    // With no innerhtml attribute, ReadInnerXml returns the element's content as
                    // raw markup and moves past the end tag. Example: <child id="c1">Home
                    // <b>now</b></child> gives InnerHtml "Home <b>now</b>".
                    if (innerHtmlFound == false)
                        child.InnerHtml = xml.ReadInnerXml();
                    else
                        xml.Read();

                    // Reset per item, so one item's attribute does not suppress the content of the
                    // next.
                    innerHtmlFound = false;

                    // add parent
                    MenuItems.Add(child);

                    // Skips text and end tags up to the next element. At end of file Read returns
                    // false, Name is then empty, and the outer loop stops.
                    while (xml.NodeType != XmlNodeType.Element) {
                        if (xml.Read() == false)
                            break;
                    }
                    nodeName = xml.Name.ToLower();
                }
            }
        }

        // #Create MenuItems# //
        protected override void CreateChildControls() {
            // Each item becomes a child control of this naming container. That gives it a
            // ClientID, used as a fallback id, and makes it a valid target for
            // GetPostBackClientEvent.
            foreach (SlideMenuItem item in MenuItems)
                Controls.Add(item);
            base.CreateChildControls();
        }

        protected override void OnInit(EventArgs e) {
            // Items that exist at Init, such as those parsed from markup, are attached right away.
            // Otherwise child controls are created later on demand.
            if (_menuItems != null)
                EnsureChildControls();

            base.OnInit(e);
        }


        // #ViewState# //
        // ViewState can't preserve class properties
        private void MenuToViewState() {
            // xml doc to write xml
            XmlDocument doc = new XmlDocument();
            // Serializes every item as a parent or child element under one slidemenu root, and
            // stores the XML text under the "MenuItems" key. CreateMenuItems reverses this.
            // ItemKind 0 means parent; every other value is stored as a child. Example: a parent
            // "p1" with url "/a" and text "Hi" becomes <parent id="p1" url="/a" ...>Hi</parent>.
            XmlElement el;
            XmlNode node;

            node = doc.CreateNode(XmlNodeType.Element, "slidemenu", "");
            foreach (SlideMenuItem item in MenuItems) {
                // create parent/child element
                if (item.ItemKind == 0)
                    el = doc.CreateElement("parent");
                else
                    el = doc.CreateElement("child");

                // All five attributes are written for every item. CreateMenuItems depends on this
                // for id, urltarget and urltitle, which it reads without null checks.
                el.SetAttribute("id", item.ID);
                el.SetAttribute("url", item.Url);
                el.SetAttribute("urltarget", item.UrlTarget);
                el.SetAttribute("onclientclick", item.OnClientClick);
                el.SetAttribute("urltitle", item.UrlTitle);
                // Stored as text, so any markup is escaped in the XML. Reading InnerText back
                // returns the same string.
                el.InnerText = item.InnerHtml;
                node.AppendChild(el);

            }
            doc.AppendChild(node);
            ViewState["MenuItems"] = doc.OuterXml;
        }

        /// <summary>
        /// Rebuilds items from the XML written by MenuToViewState. It only does so when that string
        /// exists and the collection was never created, so items from markup are not duplicated.
        /// </summary>
        private void CreateMenuItems() {
            int i;
            XmlDocument doc;
            XmlNodeList nodeList;
            XmlNode node;
            SlideMenuItem si;

            // if child controls exist, dont create them again
            if (ViewState["MenuItems"] == null || _menuItems != null) return;

            // create xml document to read xml
            doc = new XmlDocument();
            // External resources referenced by the stored text are not resolved.
            doc.XmlResolver = null;
            doc.LoadXml((string)ViewState["MenuItems"]);

            // An empty root restores nothing. Items then come only from XmlPath or code in this
            // request.
            if (doc.DocumentElement.HasChildNodes) {
                nodeList = doc.DocumentElement.ChildNodes;
                for (i = 0; i < nodeList.Count; i++) {
                    // parent or child
                    if (nodeList[i].Name == "parent")
                        si = new Parent();
                    else
                        si = new Child();

                    // Any element not named "parent" becomes a Child. url and onclientclick are
                    // optional; missing ones keep the new item's own defaults.
                    si.ID = nodeList[i].Attributes.GetNamedItem("id").Value;
                    node = nodeList[i].Attributes.GetNamedItem("url");
                    if (node != null) si.Url = node.Value;
                    si.UrlTarget = nodeList[i].Attributes.GetNamedItem("urltarget").Value;
                    node = nodeList[i].Attributes.GetNamedItem("onclientclick");
                    if (node != null) si.OnClientClick = node.Value;
                    si.UrlTitle = nodeList[i].Attributes.GetNamedItem("urltitle").Value;
                    si.InnerHtml = nodeList[i].InnerText;

                    // Added in stored order, which keeps the parent-then-children grouping the
                    // renderers rely on.
                    MenuItems.Add(si);
                }
            }
        }


        // #OnPreRender# //
        protected override void OnPreRender(EventArgs e) {
            // The two hidden fields are registered empty on every request. LoadPostData reads
            // whatever the browser sends back in them under the same names.
            base.OnPreRender(e);
            Page.RegisterHiddenField("h_" + GetContainerId(), "");
            Page.RegisterHiddenField("h_" + GetContainerId() + "scroll", "");

            // in order LoadPostData to be called
            Page.RegisterRequiresPostBack(this);
        }


        // #Render# //
        protected override void Render(HtmlTextWriter output) {
            // Writes the interactive menu. It outputs a hidden container of item divs, with each
            // parent's following children wrapped in a "__" plus parent-id div. Then comes a
            // script include, the constructor call with every setting, code that wires mouse and
            // click handlers to each div, and a version check.
            string containerId, tempId, s;
            string slideMenuFile, selectedId, keepExpanded;
            string iconParent, parentOverIcon, parentSelectedIcon, iconChild, childOverIcon, childSelectedIcon;
            string classParent, classParentOver, classParentSelected, classChild, classChildOver;
            string classChildSelected, classMenu, classChildrenBox, classImgParent, classImgChild;
            int height, minimumChildrenHeight;
            string[] splitUrl;
            bool postBack;
            // last rendered parent, whose children box is not opened yet
            string lastParentId = null;
            // True while a "__" children box is open in the output, so the next parent or the end
            // of the list must write its closing tag.
            bool childrenBoxOpened = false;
            // When set, only the first 20 items render and a notice follows the menu.
            bool expired = false;
            int itemCount = 0;

            // when menu renders with all items expanded and can not be closed
            if (AllExpanded) {
                RenderAllExpanded(output);
                return;
            }

            // Outside a fixed window of dates, expired is set. Inside it, the menu renders in
            // full.
            System.DateTime now = System.DateTime.Now;
            if (now.CompareTo(new System.DateTime(2006, 7, 11)) >= 0 ||
                    now.CompareTo(new System.DateTime(2006, 5, 3)) < 0) {
                expired = true;
            }

            if (XmlPath != string.Empty) {
                // Runs on every render, so file items are added again each time after any items
                // restored from view state.
                CreateMenuItemsFromFile();
            }

            // An unset selection becomes the script literal null. Otherwise the id is escaped into
            // a quoted literal.
            selectedId = (SelectedId == string.Empty) ? "null" : ToJsString(SelectedId);

            string scrollPosition = (string)ViewState["scrollPosition"];
            double scrollValue;
            // The stored scroll value is passed as it was sent, but only if it parses as an
            // invariant-culture number. Example: "12.5" is written as 12.5, while "abc" or a
            // missing value becomes null.
            if (scrollPosition == null ||
                    !double.TryParse(scrollPosition, NumberStyles.Float, CultureInfo.InvariantCulture, out scrollValue))
                scrollPosition = "null";

            // Styles
            s = (string)ViewState["CSSParent"];
            // Reads ViewState directly rather than through the property. An unset class becomes
            // the script literal null, and a set one, even "", becomes a quoted string.
            classParent = (s == null) ? "null" : "\"" + s + "\"";
            s = (string)ViewState["CSSParentOver"];
            classParentOver = (s == null) ? "null" : "\"" + s + "\"";
            s = (string)ViewState["CSSParentSelected"];
            classParentSelected = (s == null) ? "null" : "\"" + s + "\"";
            s = (string)ViewState["CSSChild"];
            classChild = (s == null) ? "null" : "\"" + s + "\"";
            s = (string)ViewState["CSSChildOver"];
            classChildOver = (s == null) ? "null" : "\"" + s + "\"";
            s = (string)ViewState["CSSChildSelected"];
            classChildSelected = (s == null) ? "null" : "\"" + s + "\"";
            s = (string)ViewState["CSSMenu"];
            classMenu = (s == null) ? "null" : "\"" + s + "\"";
            s = (string)ViewState["CSSChildrenBox"];
            classChildrenBox = (s == null) ? "null" : "\"" + s + "\"";

            // Images
            s = (string)ViewState["ImageParent"];
            // The images follow the same rule: null when never set, else a quoted path. An image
            // tag is written below only when the matching icon is not the literal "null".
            iconParent = (s == null) ? "null" : "\"" + s + "\"";
            s = (string)ViewState["ImageParentOver"];
            parentOverIcon = (s == null) ? "null" : "\"" + s + "\"";
            s = (string)ViewState["ImageParentSelected"];
            parentSelectedIcon = (s == null) ? "null" : "\"" + s + "\"";
            s = (string)ViewState["ImageChild"];
            iconChild = (s == null) ? "null" : "\"" + s + "\"";
            s = (string)ViewState["ImageChildOver"];
            childOverIcon = (s == null) ? "null" : "\"" + s + "\"";
            s = (string)ViewState["ImageChildSelected"];
            childSelectedIcon = (s == null) ? "null" : "\"" + s + "\"";

            s = (string)ViewState["CSSImageParent"];
            classImgParent = (s == null) ? "null" : "\"" + s + "\"";
            s = (string)ViewState["CSSImageChild"];
            classImgChild = (s == null) ? "null" : "\"" + s + "\"";

            // settings
            slideMenuFile = ScriptPath;
            // An empty ScriptPath loads SlideMenu.js relative to the page. Otherwise
            // "/SlideMenu.js" is appended, so a trailing slash in ScriptPath gives a double slash.
            slideMenuFile = (slideMenuFile == "") ? "SlideMenu.js" : slideMenuFile + "/SlideMenu.js";
            height = Height;
            minimumChildrenHeight = MinimumChildrenHeight;
            keepExpanded = KeepExpanded ? "true" : "false";

            // simple style
            if (StyleFolder != string.Empty) {
                // A StyleFolder replaces every class and image setting with fixed class names and
                // fixed .gif files inside that folder.
                classParent = "\"SMParent\"";
                classParentOver = "\"SMParentOver\"";
                classParentSelected = "\"SMParentSelected\"";
                classChild = "\"SMChild\"";
                classChildOver = "\"SMChildOver\"";
                classChildSelected = "\"SMChildSelected\"";
                classMenu = "\"SMMenu\"";
                classChildrenBox = "\"SMChildrenBox\"";

                iconParent = "\"" + StyleFolder + "/parent.gif\"";
                parentOverIcon = "\"" + StyleFolder + "/parentover.gif\"";
                parentSelectedIcon = "\"" + StyleFolder + "/parentselected.gif\"";
                iconChild = "\"" + StyleFolder + "/child.gif\"";
                childOverIcon = "\"" + StyleFolder + "/childover.gif\"";
                childSelectedIcon = "\"" + StyleFolder + "/childselected.gif\"";

                classImgParent = "\"SMImageParent\"";
                classImgChild = "\"SMImageChild\"";

                // Setting CSSPath here writes it into ViewState, so it persists into later
                // requests even if StyleFolder is cleared.
                CSSPath = StyleFolder + "/style.css";
            }

            containerId = GetContainerId();
            output.Write("\n\n<!--   drametec SlideMenu version " + versionSM + "  http://www.menuvendor.example   -->\n\n");
            if (CSSPath != string.Empty)
                output.Write("<link rel=\"stylesheet\" href=\"" + CSSPath + "\" media=\"all\" />");
            // The container starts with visibility:hidden in the markup. Nothing in this method
            // changes that.
            output.Write("<div id=\"" + containerId + "\" style=\"visibility:hidden;\">");

            foreach (SlideMenuItem sItem in MenuItems) {
                // An item with no ID falls back to its ClientID. This id is used for the div, the
                // link's sm value and the postback argument.
                if (sItem.ID != null && sItem.ID != string.Empty)
                    tempId = sItem.ID;
                else
                    tempId = sItem.ClientID;

                // A parent closes the box left open by the children before it. A child that
                // directly follows a parent opens that parent's box. Example: P1, C1, C2, P2 gives
                // div P1, then box __P1 holding C1 and C2, then div P2.
                if (sItem.ItemKind == 0) {
                    // close children box of the previous parent
                    if (childrenBoxOpened)
                        output.Write("</div>");
                }
                else if (lastParentId != null) {
                    // open children box for the first child of a parent
                    output.Write("<div id=\"__" + lastParentId + "\">");
                }

                // div for parent/child
                postBack = (sItem.ItemKind != 0 && AutoPostBack) || sItem.ClickHandlerCount > 0;
                // postBack is true for children when AutoPostBack is on, and for any item with
                // click handlers. The item's OnClientClick script comes first, then the postback
                // call, whose argument is the item's id.
                output.Write("<div id=\"" + tempId + "\"");
                if (sItem.OnClientClick != string.Empty || postBack) {
                    output.Write(" onclick=\"");
                    if (sItem.OnClientClick != string.Empty)
                        output.Write(sItem.OnClientClick);
                    if (postBack)
                        output.Write(Page.GetPostBackClientEvent(sItem, tempId));
                    output.Write("\"");
                }
                output.Write(">");

                // parent/child URL
                if (sItem.Url != string.Empty) {
                    // The fragment is split off so the sm parameter goes before it. Example:
                    // "page.aspx?x=1#top" for item c1 becomes "page.aspx?x=1&sm=c1#top". The '?'
                    // test looks at the whole URL, fragment included.
                    splitUrl = sItem.Url.Split('#');
                    if (!AutoQueryString)
                        output.Write("<a href=\"" + sItem.Url + "\"");
                    else
                        output.Write("<a href=\"" + splitUrl[0] + ((sItem.Url.IndexOf('?') >= 0) ? "&sm=" : "?sm=") + tempId +
                                     ((splitUrl.Length > 1) ? "#" + splitUrl[1] : "") + "\"");

                    // An item's own target wins over the menu's UrlTarget. With neither set, no
                    // target attribute is written.
                    if (sItem.UrlTarget != string.Empty)
                        output.Write(" target=\"" + sItem.UrlTarget + "\"");
                    else if (UrlTarget != string.Empty)
                        output.Write(" target=\"" + UrlTarget + "\"");

                    if (sItem.UrlTitle != string.Empty)
                        output.Write(" title=\"" + sItem.UrlTitle + "\"");

                    output.Write(">");
                }

                // image for parent/child
                if (((sItem.ItemKind == 0) ? iconParent : iconChild) != "null") {
                    // The image tag is written without a src. Its id is "__i" plus the item id.
                    output.Write("<img id=\"__i" + tempId + "\" ");
                    output.Write((ImageLongDescription == string.Empty) ? "" : "longdesc=\"" + ImageLongDescription + "\" ");
                    output.Write("/>");
                }

                // Writes the item's own content inside the link when there is one, otherwise
                // directly inside the item div.
                sItem.RenderControl(output);

                if (sItem.Url != string.Empty)
                    output.Write("</a>");
                output.Write("</div>");

                // A parent becomes the owner for the next run of children. Its box is not opened
                // until a child actually follows.
                if (sItem.ItemKind == 0) {
                    lastParentId = tempId;
                    childrenBoxOpened = false;
                }
                else {
                    // After a child the box is open (unless no parent came before it), so the next
                    // parent has to close it first.
                    childrenBoxOpened = childrenBoxOpened || lastParentId != null;
                    // Cleared so later children in the same run do not open a second box.
                    lastParentId = null;
                }

                itemCount++;
                // With expired set, the loop stops after the twentieth item. childrenBoxOpened
                // still closes any box left open.
                if (expired && itemCount > 19)
                    break;
            }

            // Closes a box left open by children at the end of the list.
            if (childrenBoxOpened)
                output.Write("</div>");
            output.Write("</div>");
            if (expired) {
                // The notice reuses the menu class when one is set, so it matches the menu's look.
                output.Write("<div" + ((classMenu == "null") ? "" : " class=" + classMenu) + " style=\"border:1px solid gray;\"><div style=\"background-color:white; padding:5px; color:gray; font:11px Verdana; text-align:center;\">obout SlideMenu has expired.<br /><a href=\"http://www.menuvendor.example\">menuvendor.example</a></div></div>");
            }

            // The constructor arguments below are positional. Their order must match the client
            // script, and the global variable is named with containerId so several menus can share
            // a page.
            output.Write("<script type=\"text/javascript\" src=\"" + slideMenuFile + "\"></script>");
            output.Write("<script type=\"text/javascript\">");
            output.Write("try {var oboutSM" + containerId + " = new SlideMenu(\"" + containerId + "\", " +
                         selectedId + ", " + Speed + ", " + keepExpanded + ", " +
                         classParent + ", " + classParentOver + ", " + classParentSelected + ", " +
                         classChild + ", " + classChildOver + ", " + classChildSelected + ", " +
                         classMenu + ", " + classChildrenBox + ", " +
                         iconParent + ", " + parentOverIcon + ", " + parentSelectedIcon + ", " +
                         iconChild + ", " + childOverIcon + ", " + childSelectedIcon + ", " +
                         classImgParent + ", " + classImgChild + ", " +
                         height + ", " + minimumChildrenHeight + ", " +
                         scrollPosition + ");");
            // The catch branch runs when creating the script object throws, for example when the
            // script file did not load. It shows either the default confirm dialog or
            // ScriptPathErrorText inserted as raw script.
            output.Write("} catch(e) {");

            if (ScriptPathErrorText.Equals(string.Empty)) {
                output.Write("if (confirm(\"File \\\"" + ScriptPath +
                             "/SlideMenu.js\\\" cannot be found.\\n\\nSelect OK to go to\\nhttp://www.menuvendor.example/sm3/scriptpath.aspx\\nfor more details.\\n\\n\\nOr contact support at support@menuvendor.example\")) {");
                output.Write("window.location = \"http://www.menuvendor.example/sm3/scriptpath.aspx\";}}");
            }
            else {
                output.Write(ScriptPathErrorText + "}");
            }

            // attach client event handlers to parents and children
            output.Write("function f_" + containerId + "() {");
            // The generated f_ function walks the container's child nodes. A node whose id does
            // not start with "__" gets ae with codes 1 and 0 and an af click. Nodes inside "__"
            // boxes get codes 4 and 3 and an hr click. A child rendered before any parent counts
            // as a top-level node here.
            output.Write("var i, j, o, oc, ob;");
            output.Write("o = document.getElementById(\"" + containerId + "\");");
            output.Write("for(i = 0; i < o.childNodes.length; i++) {");
            output.Write("oc = o.childNodes[i];");
            output.Write("if(oc.id.substring(0, 2) != \"__\") {");
            output.Write("oc.onmouseover = function() {oboutSM" + containerId + ".ae(this.id, 1, true);};");
            output.Write("oc.onmouseout = function() {oboutSM" + containerId + ".ae(this.id, 0, true);};");
            output.Write("if(oc.onclick) {");
            // An existing onclick, from OnClientClick or the postback call, is handed to hi with
            // the element id. The new onclick first runs the menu's own handler, then calls the
            // function hj returns for that id.
            output.Write("oboutSM" + containerId + ".hi(oc.onclick, oc.id);");
            output.Write("oc.onclick = function() {oboutSM" + containerId + ".af(this.id); oboutSM" + containerId + ".hj(this.id)();};");
            output.Write("}");
            output.Write("else oc.onclick = function() {oboutSM" + containerId + ".af(this.id);};");
            output.Write("} else ");
            output.Write("for(j = 0; j < oc.childNodes.length; j++) {");
            output.Write("ob = oc.childNodes[j];");
            output.Write("ob.onmouseover = function() {oboutSM" + containerId + ".ae(this.id, 4, true);};");
            output.Write("ob.onmouseout = function() {oboutSM" + containerId + ".ae(this.id, 3, true);};");
            output.Write("if(ob.onclick) {");
            output.Write("oboutSM" + containerId + ".hi(ob.onclick, ob.id);");
            output.Write("ob.onclick = function() {oboutSM" + containerId + ".hr(this.id); oboutSM" + containerId + ".hj(this.id)();};");
            output.Write("}");
            output.Write("else ");
            output.Write("ob.onclick = function() {oboutSM" + containerId + ".hr(this.id);};");
            output.Write("}");
            output.Write("}");
            output.Write("}");
            // Wiring is deferred with a zero timeout, while aa runs at once. The version check
            // then compares the DLL constant with the script's version.
            output.Write("window.setTimeout(f_" + containerId + ",0);");
            output.Write("oboutSM" + containerId + ".aa();");
            output.Write("if(oboutSM" + containerId + ".version != \"" + versionSM +
                         "\") {alert(\"DLL and SlideMenu.js versions do not match.\\n\\nDLL version " + versionSM +
                         "\\nSlideMenu.js version \" + oboutSM" + containerId + ".version);}");

            // Only for a height of 0 or less, dv receives a callback that calls ab on the same
            // menu object.
            if (height <= 0)
                output.Write("oboutSM" + containerId + ".dv(function() {oboutSM" + containerId + ".ab()}, oboutSM" + containerId + ");");

            output.Write("</script>");
            // The closing comment mirrors the opening one, bracketing everything this control
            // wrote.
            output.Write("\n\n<!--   drametec SlideMenu version " + versionSM + "  http://www.menuvendor.example   -->\n\n");
        }

        // ## AllExpanded ## //
        // menu renders with all items expanded and can not be closed
        private void RenderAllExpanded(HtmlTextWriter output) {
            // Writes static markup with every children box open and no menu script. Classes go
            // straight into the elements, and only children get inline hover handlers. No time
            // check or item limit is applied here, and ImageLongDescription and UrlTitle are not
            // written.
            string containerId, tempId;
            string classParent, classChild, classChildOver, classChildSelected, classMenu, classChildrenBox;
            string iconParent, iconChild, classImgParent, classImgChild;
            bool postBack;
            // last rendered parent, whose children box is not opened yet
            string lastParentId = null;
            bool childrenBoxOpened = false;

            if (XmlPath != string.Empty) {
                CreateMenuItemsFromFile();
            }

            // Styles
            classParent = (string)ViewState["CSSParent"];
            // These are raw ViewState values and may be null. Concatenating null writes an empty
            // class attribute, for example class="".
            classChild = (string)ViewState["CSSChild"];
            classChildOver = (string)ViewState["CSSChildOver"];
            classChildSelected = (string)ViewState["CSSChildSelected"];
            classMenu = (string)ViewState["CSSMenu"];
            classChildrenBox = (string)ViewState["CSSChildrenBox"];

            // Images
            iconParent = (string)ViewState["ImageParent"];
            iconChild = (string)ViewState["ImageChild"];
            classImgParent = (string)ViewState["CSSImageParent"];
            classImgChild = (string)ViewState["CSSImageChild"];

            // simple style
            if (StyleFolder != string.Empty) {
                // With a StyleFolder, parents use the selected class and the parentselected image,
                // so every parent shows as opened.
                classParent = "SMParentSelected";
                classChild = "SMChild";
                classChildOver = "SMChildOver";
                classChildSelected = "SMChildSelected";
                classMenu = "SMMenu";
                classChildrenBox = "SMChildrenBox";

                iconParent = StyleFolder + "/parentselected.gif";
                iconChild = StyleFolder + "/child.gif";

                classImgParent = "SMImageParent";
                classImgChild = "SMImageChild";

                CSSPath = StyleFolder + "/style.css";
            }

            containerId = GetContainerId();
            output.Write("\n\n<!--   drametec SlideMenu version " + versionSM + "  http://www.menuvendor.example   -->\n\n");
            if (CSSPath != string.Empty)
                output.Write("<link rel=\"stylesheet\" href=\"" + CSSPath + "\" media=\"screen\" />");
            // Unlike Render, the container is visible and carries the menu class directly.
            output.Write("<div id=\"" + containerId + "\" class=\"" + classMenu + "\">");

            foreach (SlideMenuItem sItem in MenuItems) {
                if (sItem.ID != null && sItem.ID != string.Empty)
                    tempId = sItem.ID;
                else
                    tempId = sItem.ClientID;

                // Grouping follows the same rule as in Render: a parent closes the previous box,
                // and the first child after a parent opens "__" plus the parent id.
                if (sItem.ItemKind == 0) {
                    // close children box of the previous parent
                    if (childrenBoxOpened)
                        output.Write("</div>");

                    output.Write("<div id=\"" + tempId + "\" class=\"" + classParent + "\"");
                }
                else {
                    // open children box for the first child of a parent
                    if (lastParentId != null)
                        output.Write("<div id=\"__" + lastParentId + "\" class=\"" + classChildrenBox + "\">");

                    // A child is marked selected when SelectedId equals its ClientID, or names the
                    // same item through GetItemById. Parents never get the selected class here.
                    if (SelectedId != string.Empty &&
                            (SelectedId == sItem.ClientID || sItem.Equals(MenuItems.GetItemById(SelectedId)))) {
                        output.Write("<div id=\"" + tempId + "\" class=\"" + classChildSelected + "\"");
                    }
                    else {
                        output.Write("<div id=\"" + tempId + "\" class=\"" + classChild + "\"");
                        // Hover swapping is added only to unselected children, and only when an
                        // over class is set. On mouse out the class goes back to classChild.
                        if (!string.IsNullOrEmpty(classChildOver))
                            output.Write(" onmouseover=\"this.className='" + classChildOver + "';\" onmouseout=\"this.className='" + classChild + "'\"");
                    }
                }

                // Same postback rule as in Render: children when AutoPostBack is on, and any item
                // with click handlers.
                postBack = (sItem.ItemKind != 0 && AutoPostBack) || sItem.ClickHandlerCount > 0;
                if (sItem.OnClientClick != string.Empty || postBack) {
                    output.Write(" onclick=\"");
                    if (sItem.OnClientClick != string.Empty)
                        output.Write(sItem.OnClientClick);
                    if (postBack)
                        output.Write(Page.GetPostBackClientEvent(sItem, tempId));
                    output.Write("\"");
                }
                output.Write(">");

                // parent/child URL
                if (sItem.Url != string.Empty) {
                    // The sm parameter uses '?' when the URL has none, and '&' otherwise.
                    if (!AutoQueryString)
                        output.Write("<a href=\"" + sItem.Url + "\"");
                    else if (sItem.Url.IndexOf('?') < 0)
                        output.Write("<a href=\"" + sItem.Url + "?sm=" + tempId + "\"");
                    else
                        output.Write("<a href=\"" + sItem.Url + "&sm=" + tempId + "\"");

                    // The item target wins over the menu-wide UrlTarget.
                    if (sItem.UrlTarget != string.Empty)
                        output.Write(" target=\"" + sItem.UrlTarget + "\"");
                    else if (UrlTarget != string.Empty)
                        output.Write(" target=\"" + UrlTarget + "\"");

                    output.Write(">");
                }

                // image for parent/child
                if (sItem.ItemKind == 0) {
                    // A parent image needs a non-empty path. A child image is written whenever
                    // iconChild is not null. Both carry the image class when it is not "".
                    if (!string.IsNullOrEmpty(iconParent))
                        output.Write("<img id=\"__i" + tempId + "\" src=\"" + iconParent + "\"" +
                                     ((classImgParent != string.Empty) ? " class=\"" + classImgParent + "\"" : "") + " />");
                }
                else if (iconChild != null) {
                    output.Write("<img id=\"__i" + tempId + "\" src=\"" + iconChild + "\"" +
                                 ((classImgChild != string.Empty) ? " class=\"" + classImgChild + "\"" : "") + " />");
                }

                // Item content goes inside the link when a URL exists.
                sItem.RenderControl(output);

                if (sItem.Url != string.Empty)
                    output.Write("</a>");
                output.Write("</div>");

                // Same box bookkeeping as in Render, so children without a preceding parent are
                // never wrapped.
                if (sItem.ItemKind == 0) {
                    lastParentId = tempId;
                    childrenBoxOpened = false;
                }
                else {
                    childrenBoxOpened = childrenBoxOpened || lastParentId != null;
                    lastParentId = null;
                }
            }

            // Closes a box still open after the last child.
            if (childrenBoxOpened)
                output.Write("</div>");
            output.Write("</div>");

            // The closing comment mirrors the one written before the container.
            output.Write("\n\n<!--   drametec SlideMenu version " + versionSM + "  http://www.menuvendor.example   -->\n\n");
        }
    }
}
