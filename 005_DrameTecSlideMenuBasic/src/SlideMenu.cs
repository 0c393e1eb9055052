using System;
using System.Web;
using System.Web.UI;
using System.Xml;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Specialized;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Globalization;
using System.Security.Permissions;
using System.ComponentModel.Design.Serialization;
using DrameTec.SlideMenuBasic.Designer;
using System.Drawing.Design;

namespace DrameTec.SlideMenuBasic 
{
	/// <summary>
	/// Navigation menu with parents and childern with expand/collapse effects
	/// </summary>
	[
	DesignerAttribute(typeof(DrameTec.SlideMenuBasic.Designer.SlideMenuDesigner), typeof(IDesigner)),
	ParseChildren(true),
	PersistChildren(false)
	]
	public class SlideMenu : Control, INamingContainer, IPostBackDataHandler
	{
		/// <summary>
		/// This must equal the version string in SlideMenu.js, or the check at 387 alerts on every
		/// page.
		/// </summary>
		string version = "3.2.0.0";

		private SlideMenuItems _menuItems;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public SlideMenu()
		{
		}

		/// <summary>
		/// Hidden field names, the outer div id and the script variable all derive from this, so
		/// they must stay consistent. The ID wins over ClientID when set.
		/// </summary>
		string IDOrClientID()
		{
			if (ID != null && ID != string.Empty)
				return ID;
			else
				return ClientID;
		}

		#region Events
		///<summary>
		///This function is called after the post data is loaded; no change event is raised
		///</summary>
		public void RaisePostDataChangedEvent() // IPostBackDataHandler
		{ }
		
		///<summary>
		///This function is called when the form is submitted
		///If someone selects some of the child items then its ID it is returned
		///</summary>
		public bool LoadPostData(string postDataKey, NameValueCollection postCollection) // IPostBackDataHandler
		{
			// These names must match the hidden fields registered in OnPreRender, which the client
			// script fills before submit.
			string selectedID = postCollection["h_" + IDOrClientID()];
			string value = postCollection["h_" + IDOrClientID() + "scroll"];
			
			// An empty scroll value keeps the position stored on an earlier postback.
			if (!value.Equals(string.Empty))
			{
				ViewState["scrollPosition"] = value;
			}
			
			// An empty field means no selection was made in the browser, so SelectedId stays
			// unchanged and false is returned.
			if (selectedID.Equals(string.Empty))
			{
				return false;
			}
			else if (selectedID.Equals("-1"))
			{
				// "-1" is sent to clear the selection. Empty SelectedId renders as the script
				// value null.
				SelectedId = "";
				
				return true;
			}

			this.SelectedId = selectedID;

			return true;
		}		

		#endregion

		#region Serialization
		/// <summary>
		/// Load the SlideMenu from stored XML
		/// </summary>
		/// <param name="savedState">
		/// the stored XML
		/// </param>
		///
		protected override void LoadViewState(Object savedState)
		{
			// base load
			base.LoadViewState(savedState);

			// Runs after base.LoadViewState so ViewState["MenuItems"] is already restored.
			LoadXml();
		}

		/// <summary>
		/// Save the changes as XmlDocument
		/// </summary>
		/// <returns>
		/// view state in XML
		/// </returns>
		/// 
		protected override object SaveViewState()
		{
			// save the changes
			SaveChanges();

			// return the state 
			return base.SaveViewState();
		}

		/// <summary>
		/// Save the post changes
		/// </summary>
		///
		void SaveChanges()
		{
			XmlDocument doc = new XmlDocument();
			XmlNode root = doc.CreateNode(XmlNodeType.Element, "slidemenu", "");

			foreach (SlideMenuItem item in MenuItems) 
			{
				XmlElement xItem;

				// The element name carries the Child flag. LoadXml treats any element not named
				// "parent" as a child.
				if (item.Child == false) 
				{
					xItem = doc.CreateElement("parent");
				}
				else
				{
					xItem = doc.CreateElement("child");
				}
				// All four attributes are always written, because LoadXml reads each of them
				// without a null check.
				xItem.SetAttribute("id", item.ID);

				xItem.SetAttribute("url", item.Url);
				xItem.SetAttribute("urltarget", item.UrlTarget);
				xItem.SetAttribute("urltitle", item.UrlTitle);

				xItem.InnerText = item.Text;

				root.AppendChild(xItem);
			}
			doc.AppendChild(root);
			
			// Stored as a string, which view state serializes.
			ViewState["MenuItems"] = doc.OuterXml;
		}

		/// <summary>
		/// Load the parents and child nodes from the view state
		/// </summary>
		void LoadXml()
		{
			// if there is nothing stored, no need to get into the mess
			if (ViewState["MenuItems"] == null)
			{
				return;
			}

			// only when no items were registered yet
			if (_menuItems == null)
			{
				XmlDocument doc = new XmlDocument();

				doc.LoadXml((string)ViewState["MenuItems"]);

				// if the stored xml contains information about children
				if (doc.DocumentElement.HasChildNodes)
				{
					XmlNodeList parentOrChild = doc.DocumentElement.ChildNodes;

					for(int i = 0; i < parentOrChild.Count; i++)
					{
						if (doc.DocumentElement.ChildNodes[i].Name == "parent")
						{
							Parent parent = new Parent();

							parent.ID = doc.DocumentElement.ChildNodes[i].Attributes.GetNamedItem("id").Value;

							parent.Url = parentOrChild[i].Attributes.GetNamedItem("url").Value;
							parent.UrlTarget = parentOrChild[i].Attributes.GetNamedItem("urltarget").Value;
							parent.UrlTitle = parentOrChild[i].Attributes.GetNamedItem("urltitle").Value;
							
							parent.Text = parentOrChild[i].InnerText;

							MenuItems.Add(parent);
						}
						else
						{
							Child child = new Child();

							child.ID = parentOrChild[i].Attributes.GetNamedItem("id").Value;

							child.Url = parentOrChild[i].Attributes.GetNamedItem("url").Value;
							child.UrlTarget = parentOrChild[i].Attributes.GetNamedItem("urltarget").Value;
							child.UrlTitle = parentOrChild[i].Attributes.GetNamedItem("urltitle").Value;

							child.Text = parentOrChild[i].InnerText;

							MenuItems.Add(child);
						}
					}
				}
			}
		}
		#endregion

		#region component interface
		/// <summary>
		/// make javascript infrastucture
		/// </summary>
		protected override void CreateChildControls()
		{
			// add custom items
			foreach (SlideMenuItem item in MenuItems)
			{
				// Items must be in the control tree so their ClientID, RenderControl and postback
				// references work.
				Controls.Add(item);
			}
			base.CreateChildControls();
		}

		/// <summary>
		/// [event] register the custom items if some are going to be used
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			// there are registered custom parents/children, so will be needed
			if(_menuItems != null)
				EnsureChildControls();
				
			base.OnInit(e);
		}

		/// <summary>
		/// [event] proceed to the HTML rendering
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			
			// The fields are always rendered empty, so a postback without client changes posts
			// empty values and keeps the stored state.
			Page.RegisterHiddenField("h_" + IDOrClientID(), "");
			Page.RegisterHiddenField("h_" + IDOrClientID() + "scroll", "");
			// Needed because no posted field is named after this control's UniqueID; without it
			// LoadPostData would not be called.
			Page.RegisterRequiresPostBack(this);
		}
		
		///<summary>
		///Write the html content
		///</summary>
		protected override void Render(HtmlTextWriter output)
		{
			string SMId, SMScriptPath, tId, selectedId;
			// Holds the id of the last parent whose children box has not been opened yet.
			string tLastId = null;
			bool expanded = false;

			string id = SelectedId;

			// the selected id as javascript value
			if (id == string.Empty) {
				// A non-empty id becomes a quoted, JavaScript-encoded string literal. For example,
				// a"b becomes "a\"b".
				selectedId = "null";
			} else {
				selectedId = "\"" + HttpUtility.JavaScriptStringEncode(id) + "\"";
			}

			// check if defined the script path
			string scriptPath = ScriptPath;
			// The default ScriptPath gives "/slidemenu/smscript/SlideMenu.js". An empty path gives
			// the relative "SlideMenu.js".
			if (scriptPath != "") {
				SMScriptPath = scriptPath + "/SlideMenu.js";
			} else {
				SMScriptPath = "SlideMenu.js";
			}

			int height = Height;

			// write the current version and define the default styles
			output.Write("\n\n<!--   drametec SlideMenu version " + version + "  http://www.menuvendor.example   -->\n\n<style type=\"text/css\">");
			output.Write(".SMParent {position:relative; background-color: #B5C7D6; font:bold 8pt Tahoma; color:#2A4256; text-align:left; text-decoration: none; height:20px; border-top:1px solid white; border-bottom:1px solid white; padding-top:2px; padding-left:6px;\tbox-sizing:border-box; -moz-box-sizing:border-box;}");
			output.Write(" .SMParentOver {position:relative; background-color: #B5C7D6; font:bold 8pt Tahoma; color:#2A4256; text-align:left; text-decoration: none; cursor:pointer; height:20px; border-top:1px solid white; border-bottom:1px solid white; padding-top:2px; padding-left:6px;\tbox-sizing:border-box; -moz-box-sizing:border-box;}");
			output.Write(" .SMParentSelected {position:relative; background-color: #B5C7D6; font:bold 8pt Tahoma; color:#2A4256; text-align:left; text-decoration: none; height:20px; border-top:1px solid white; border-bottom:1px solid white; padding-top:2px; padding-left:6px;\tbox-sizing:border-box; -moz-box-sizing:border-box;}");
			output.Write(" .SMChild {position:relative; font:8pt Tahoma; color:#114477; text-decoration:none; padding-left: 12px; text-align:left;} .SMChild a, .SMChild a:hover {color:#114477; font:8pt Tahoma; text-decoration:none;}");
			output.Write(" .SMChildOver {position:relative; font:8pt Tahoma; color:#0000FF; text-decoration:underline; padding-left: 12px; text-align:left; cursor:hand; cursor:pointer;} .SMChildOver a, .SMChildOver a:hover {color:#0000FF; font:8pt Tahoma; text-decoration:underline; cursor:pointer; cursor:hand;}");
			output.Write(" .SMChildSelected {position:relative; font:bold 8pt Tahoma; color:#4A6276; text-decoration:none; padding-left: 12px; text-align:left;} .SMChildSelected a, .SMChildSelected a:hover {color:#4A6276; font:bold 8pt Tahoma; text-decoration:none;}");
			// Width is written in pixels, 170 by default.
			output.Write(" .SMChildrenBox {position:relative; background-color: white; border-left: 1px solid #B5C7D6;} .SMMenu {position:relative;background-color:white; width: " + Width + "px; overflow:hidden;}");
			output.Write("</style>");

			SMId = IDOrClientID();

			// generate the Slide menu html
			output.Write("<div id=\"" + SMId + "\" style=\"visibility:hidden;\">");

			foreach (SlideMenuItem item in MenuItems)
			{
				// Items without an ID use their ClientID, and that same value is the div id, the
				// postback argument and the sm query value.
				if (item.ID == null || item.ID == String.Empty) {
					tId = item.ClientID;
				} else {
					tId = item.ID;
				}

				// Children that follow a parent are wrapped in one box whose id is "__" plus the
				// parent's id. Only the first child of a run opens it, because tLastId is reset
				// below. For P1, C1, C2, P2 the output is div P1, then div __P1 holding C1 and C2,
				// then div P2. Children before any parent get no box.
				if (item.Child == true) {
					// open the children box of the preceding parent
					if (tLastId != null) {
						output.Write("<div id=\"__" + tLastId + "\">");
						expanded = true;
					}

					RenderItem(output, item, tId);

					tLastId = null;
				} else {
					// close the children box of the preceding parent
					if (expanded) {
						output.Write("</div>");
					}

					RenderItem(output, item, tId);

					tLastId = tId;
					expanded = false;
				}
			}

			// Closes the box of the last parent when the list ends with children.
			if (expanded)
				output.Write("</div>");

			output.Write("</div>");
			output.Write("<script type=\"text/javascript\" src=\"" + SMScriptPath + "\"></script>");

			// write js start methods
			output.Write("<script type=\"text/javascript\">");

			// The stored scroll position comes from posted data and is written into the script
			// unquoted. It is kept only if it parses as an invariant-culture number, otherwise
			// null is written.
			string scrollPosition = ViewState["scrollPosition"] as string;
			double scrollValue;
			if (scrollPosition == null || !double.TryParse(scrollPosition, NumberStyles.Float, CultureInfo.InvariantCulture, out scrollValue)) {
				scrollPosition = null;
			}

			// The argument order must match the SlideMenu constructor in SlideMenu.js. The class
			// names must match the styles written above.
			output.Write("try {var oboutSM" + SMId + "=new SlideMenu(\"" + SMId + "\", " + selectedId + "," + Speed + ",false,\"SMParent\",\"SMParentOver\",\"SMParentSelected\",\"SMChild\",\"SMChildOver\",\"SMChildSelected\",\"SMMenu\",\"SMChildrenBox\",null,null,null,null,null,null,null,null," + height + ",-1," + (scrollPosition == null ? "null" : scrollPosition.Trim()) + ");");

			output.Write("} catch(e) {");
			output.Write("if (confirm(\"File \\\"" + ScriptPath + "/SlideMenu.js\\\" cannot be found.\\n\\nSelect OK to go to\\nhttp://www.menuvendor.example/sm3/scriptpath.aspx\\nfor more details.\\n\\n\\nOr contact support at support@menuvendor.example\")) {");
			output.Write("window.location = \"http://www.menuvendor.example/sm3/scriptpath.aspx\";}}");

			// setTimeout with 0 delays the wiring until after this script block has run. The
			// function declaration is hoisted, so it can be named before it appears.
			output.Write("window.setTimeout(f_" + SMId + ",0);function f_" + SMId + "() {");
			output.Write("var i, j, o, oc, ob;");

			// write the JS for click event and some init methods
			output.Write("o = document.getElementById(\"" + SMId + "\");");
			output.Write("for(i = 0; i < o.childNodes.length; i++) {");
			output.Write("oc = o.childNodes[i];");
			// Top-level nodes are either items or "__" boxes, so the "__" prefix written at 307 is
			// how the script tells them apart.
			output.Write("if(oc.id.substring(0, 2) != \"__\") {");

			output.Write("oc.onmouseover = function() {oboutSM" + SMId + ".ae(this.id, 1, true);};");
			output.Write("oc.onmouseout = function() {oboutSM" + SMId + ".ae(this.id, 0, true);};");
			output.Write("if(oc.onclick) {");
			// hi stores the postback handler rendered by RenderItem under the item id, and hj
			// returns it. The menu action then runs before the postback.
			output.Write("oboutSM" + SMId + ".hi(oc.onclick, oc.id);");
			output.Write("oc.onclick = function() {oboutSM" + SMId + ".af(this.id); oboutSM" + SMId + ".hj(this.id)();};");
			output.Write("}");
			output.Write("else oc.onclick = function() {oboutSM" + SMId + ".af(this.id);};");

			output.Write("} else ");
			output.Write("for(j = 0; j < oc.childNodes.length; j++) {");
			output.Write("ob = oc.childNodes[j];");
			output.Write("ob.onmouseover = function() {oboutSM" + SMId + ".ae(this.id, 4, true);};");
			output.Write("ob.onmouseout = function() {oboutSM" + SMId + ".ae(this.id, 3, true);};");
			output.Write("if(ob.onclick) {");
			output.Write("oboutSM" + SMId + ".hi(ob.onclick, ob.id);");
			output.Write("ob.onclick = function() {oboutSM" + SMId + ".hr(this.id); oboutSM" + SMId + ".hj(this.id)();};");
			output.Write("}");
			output.Write("else ");
			output.Write("ob.onclick = function() {oboutSM" + SMId + ".hr(this.id);};");
			output.Write("}");

			output.Write("}");
			output.Write("}");

			output.Write("oboutSM" + SMId + ".aa();");

			// Only when Height is zero or negative. The value is passed unchanged at 342 either
			// way.
			if (height <= 0) {
				output.Write("oboutSM" + SMId + ".dv(function(){oboutSM" + SMId + ".ab()},oboutSM" + SMId + ");");
			}

			// The script file reports its own version. Any difference from the version field
			// alerts the user.
			output.Write("if(oboutSM" + SMId + ".version != \"" + version + "\") {alert(\"DLL and SlideMenu.js versions do not match.\\n\\nDLL version " + version + "\\nSlideMenu.js version \" + oboutSM" + SMId + ".version);}");
			output.Write("</script>");

			// write the current version
			output.Write("\n\n<!--   drametec SlideMenu version " + version + "  http://www.menuvendor.example   -->\n\n");
		}

		///<summary>
		///Write the html of a single parent or child
		///</summary>
		void RenderItem(HtmlTextWriter output, SlideMenuItem item, string tId)
		{
			output.Write("<div id=\"" + tId + "\"");

			// A postback onclick is rendered only for items with click handlers, and it passes tId
			// as the event argument.
			if (item.ClickEventCount > 0) {
				output.Write(" onclick=\"" + Page.GetPostBackClientEvent(item, tId) + "\"");
			}

			output.Write(">");

			if (item.Url != string.Empty) {
				if (AutoQueryString) {
					// Appends the item id as sm. For example, "page.aspx" becomes
					// "page.aspx?sm=P1" and "page.aspx?x=1" becomes "page.aspx?x=1&sm=P1".
					if (item.Url.IndexOf('?') < 0) {
						output.Write("<a href=\"" + item.Url + "?sm=" + tId + "\"");
					} else {
						output.Write("<a href=\"" + item.Url + "&sm=" + tId + "\"");
					}
				} else {
					output.Write("<a href=\"" + item.Url + "\"");
				}

				// The item's own target takes precedence over the menu-wide UrlTarget.
				if (item.UrlTarget != string.Empty) {
					output.Write(" target=\"" + item.UrlTarget + "\"");
				} else if (UrlTarget != string.Empty) {
					output.Write(" target=\"" + UrlTarget + "\"");
				}

				if (item.UrlTitle != string.Empty) {
					output.Write(" title=\"" + item.UrlTitle + "\"");
				}

				output.Write(">");
			}

			// The anchor wraps the item's rendered content, so the whole text is the link.
			item.RenderControl(output);

			if (item.Url != string.Empty) {
				output.Write("</a>");
			}

			output.Write("</div>");
		}
		#endregion

		#region properties
		/// <summary>
		/// The parents and children of the menu.
		/// </summary>
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		DescriptionAttribute("SlideMenu Parents and Children collection."),
		
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor(typeof(DrameTec.SlideMenuBasic.Designer.SlideMenuItemsEditor), typeof(UITypeEditor)),
		Category("Behavior")
		]
		public SlideMenuItems MenuItems
		{
			get
			{
				if (_menuItems == null)
				{
					_menuItems = new SlideMenuItems();
				}
				return _menuItems;
			}
		}

		/// <summary>
		///	The expand/collapse speed.
		/// </summary>
		[
		DefaultValue(""),
		DescriptionAttribute("Expand/collapse speed."),
		Bindable(true),

		Category("Behavior")
		]
		public int Speed
		{
			get
			{
				object speed = ViewState["Speed"];
				if(speed != null) {
					return (int) speed;
				}
				// Defaults to 10 when unset. The value goes unchanged into the script constructor.
				return 10;
			}
			set
			{
				ViewState["Speed"] = value;
			}
		}

		/// <summary>
		///	The selected id of parent or child.
		/// </summary>
		[
		DefaultValue(""),
		DescriptionAttribute("Parent or child ID, which to select on load."),
		Bindable(true),
		
		Category("Menu settings")
		]
		public string SelectedId
		{
			get
			{
				string selectedId = (string)ViewState["SelectedId"];

				if(selectedId != null)
					return selectedId;

				return string.Empty;
			}
			set
			{
				ViewState["SelectedId"] = value;
			}
		}

		/// <summary>
		///	Slide menu js path
		/// </summary>
		[
		DefaultValue(""),
		DescriptionAttribute("Path to SlideMenu javascript file."),
		Bindable(true),

		Category("Menu settings")
		]
		public string ScriptPath
		{
			get
			{
				string scriptpath = (string)ViewState["ScriptPath"];
				if(scriptpath == null) {
					// The default is also written into view state, so it is saved with the page
					// after the first read.
					ViewState["ScriptPath"] = "/slidemenu/smscript";
					scriptpath = "/slidemenu/smscript";
				}
				return scriptpath;
			}
			set
			{
				ViewState["ScriptPath"] = value;
			}
		}

		/// <summary>
		///	The parent height. Each only childer will have that height.
		/// </summary>
		[
		DefaultValue(""),
		DescriptionAttribute("Height for every children box."),
		Bindable(true),

		Category("Menu settings")
		]
		public int Height
		{
			get
			{
				if(ViewState["Height"] != null) {
					return (int) ViewState["Height"];
				} else {
					// Defaults to 100. Zero or less selects the script branch at 383.
					return 100;
				}
			}
			set
			{
				ViewState["Height"] = value;
			}
		}

		/// <summary>
		/// Target frame for URLs.
		/// </summary>
		[
		DefaultValue(""),
		DescriptionAttribute("Name of target frame for URLs."),
		Bindable(true),

		Category("Menu settings")
		]
		public string UrlTarget
		{
			get
			{
				string urltarget = (string)ViewState["UrlTarget"];

				if(urltarget != null)
					return urltarget;

				return string.Empty;
			}
			set
			{
				ViewState["UrlTarget"] = value;
			}
		}

		/// <summary>
		/// Acts as a switch to automatically put Parent or Child IDs to the end of a URL in a sm query string. Typically used to expand or collapse Parents, or to set a selection on one or more children on the page you navigate too.
		/// </summary>
		[
		DescriptionAttribute("Automatically assign query string with ID to every URL."),
		Bindable(true),

		Category("Menu settings")
		]
		public bool AutoQueryString
		{
			get
			{
				// An unset value counts as true, so query strings are appended unless it is set to
				// false.
				return((ViewState["AutoQueryString"] == null ) || ((bool)ViewState["AutoQueryString"]));
			}
			set
			{
				ViewState["AutoQueryString"] = value;
			}
		}

		/// <summary>
		///	SlideMenu width.
		/// </summary>
		[
		DefaultValue(""),
		DescriptionAttribute("SlideMenu width."),
		Bindable(true),

		Category("Behavior")
		]
		public int Width
		{
			get
			{
				object width = ViewState["Width"];
				if(width != null) {
					return (int) width;
				}
				return 170;
			}
			set
			{
				ViewState["Width"] = value;
			}
		}

		#endregion

		#region api
		/// <summary>
		///	Adds new parent at the parent ID (if it is found).
		///
		/// There is no need of if the id is new or not, it will be overwritten.
		/// </summary>
		/// <param name="id">
		//  The ID of parent.
		/// </param>
		/// <param name="atId">
		//  The ID of parent, at which you would like to be added.
		/// </param>
		/// <param name="Text">
		//  The parent title = innerHTML.
		/// </param>
		/// <param name="url">
		//  The clickable URL.
		/// </param>
		/// <param name="urlTitle">
		//  The title of url.
		/// </param>
		/// <param name="urlTarget">
		//  The target frame to be opened.
		/// </param>
		public void AddParentAt(string id, string atId, string Text, string url, string urlTitle, string urlTarget)
		{
			Parent parent;

			// if no there is no id, throw an exception, because it ought to have at least one
			if(id == null || id == string.Empty) {
				// An id is required because it becomes the div id and the value used to find the
				// item again. The items are built only after this check.
				throw new Exception("obout Slide Menu AddParentAt: ID is not set.");
			}
			else
				parent = new Parent();

			// setup the settings
			parent.ID = id;
			parent.Text = Text;
			parent.Url = url;
			parent.UrlTitle = urlTitle;
			parent.UrlTarget = urlTarget;

			// Placement relative to atId is left to SlideMenuItems.InsertItemAt.
			MenuItems.InsertItemAt(atId, parent);
		}

		/// <summary>
		///	Adds new parent at the parent ID (if it is found) without target frame.
		///
		/// There is no need of if the id is new or not, it will be overwritten.
		/// </summary>
		/// <param name="id">
		//  The ID of parent.
		/// </param>
		/// <param name="atId">
		//  The ID of parent, at which you would like to be added.
		/// </param>
		/// <param name="Text">
		//  The parent title = innerHTML.
		/// </param>
		/// <param name="url">
		//  The clickable URL.
		/// </param>
		/// <param name="urlTitle">
		//  The title of url.
		/// </param>
		public void AddParentAt(string id, string atId, string Text, string url, string urlTitle)
		{
			// and as well no need to rewrite the method, just add null values
			this.AddParentAt(id, atId, Text, url, urlTitle, null);
		}

		/// <summary>
		///	Adds new parent.
		///
		/// There is no need of if the id is new or not, it will be overwritten.
		/// </summary>
		/// <param name="id">
		//  The ID of parent.
		/// </param>
		/// <param name="Text">
		//  The parent title = innerHTML.
		/// </param>
		/// <param name="url">
		//  The clickable URL.
		/// </param>
		/// <param name="urlTitle">
		//  The title of url.
		/// </param>
		/// <param name="urlTarget">
		//  The target frame to be opened.
		/// </param>
		public void AddParent(string id, string Text, string url, string urlTitle, string urlTarget)
		{
			Parent parent;

			// if no there is no id, throw an exception, because it ought to have at least one
			if(id == null || id == string.Empty) {
				// Same requirement as AddParentAt. The item goes to the end of the list, so it
				// becomes the parent of children added after it.
				throw new Exception("obout SlideMenu AddParent: ID is not set.");
			}
			else
				parent = new Parent();
				
			// setup the settings
			parent.ID = id;
			parent.Text = Text;
			parent.Url = url;
			parent.UrlTitle = urlTitle;
			parent.UrlTarget = urlTarget;

			MenuItems.Add(parent);
		}

		/// <summary>
		///	Adds new parent and no target frame.
		///
		/// There is no need of if the id is new or not, it will be overwritten.
		/// </summary>
		/// <param name="id">
		//  The ID of parent.
		/// </param>
		/// <param name="Text">
		//  The parent title = innerHTML.
		/// </param>
		/// <param name="url">
		//  The clickable URL.
		/// </param>
		/// <param name="urlTitle">
		//  The title of url.
		/// </param>
		public void AddParent(string id, string Text, string url, string urlTitle)
		{
			this.AddParent(id, Text, url, urlTitle, null);
		}

		/// <summary>
		///	Adds new parent without url title and target frame.
		///
		/// There is no need of if the id is new or not, it will be overwritten.
		/// </summary>
		/// <param name="id">
		//  The ID of parent.
		/// </param>
		/// <param name="Text">
		//  The parent title = innerHTML.
		/// </param>
		/// <param name="url">
		//  The clickable URL.
		/// </param>
		public void AddParent(string id, string Text, string url)
		{
			this.AddParent(id, Text, url, null, null);
		}

		/// <summary>
		///	Adds new parent without url, url title and target frame.
		///
		/// There is no need of if the id is new or not, it will be overwritten.
		/// </summary>
		/// <param name="id">
		//  The ID of parent.
		/// </param>
		/// <param name="Text">
		//  The parent title = innerHTML.
		/// </param>
		public void AddParent(string id, string Text)
		{
			this.AddParent(id, Text, null, null, null);
		}

		/// <summary>
		///	Adds new child at the parent or child ID (if it is found).
		///
		/// There is no need of if the id is new or not, it will be overwritten.
		/// </summary>
		/// <param name="id">
		//  The ID of child.
		/// </param>
		/// <param name="atId">
		//  The ID of child, at which you would like to be added.
		/// </param>
		/// <param name="Text">
		//  The parent title = innerHTML.
		/// </param>
		/// <param name="url">
		//  The clickable URL.
		/// </param>
		/// <param name="urlTitle">
		//  The title of url.
		/// </param>
		/// <param name="urlTarget">
		//  The target frame to be opened.
		/// </param>
		public void AddChildAt(string id, string atId, string Text, string url, string urlTitle, string urlTarget)
		{
			Child child;

			if(id == null || id == string.Empty) {
				throw new Exception("obout SlideMenu AddChild: ID is not set.");
			}
			else
				child = new Child();

			child.ID = id;
			child.Text = Text;
			child.Url = url;
			child.UrlTitle = urlTitle;
			child.UrlTarget = urlTarget;

			// Placement relative to atId is left to SlideMenuItems.InsertItemAt.
			MenuItems.InsertItemAt(atId, child);
		}

		/// <summary>
		///	Adds new child at the parent or child ID (if it is found) without target frame.
		///
		/// There is no need of if the id is new or not, it will be overwritten.
		/// </summary>
		/// <param name="id">
		//  The ID of child.
		/// </param>
		/// <param name="atId">
		//  The ID of child, at which you would like to be added.
		/// </param>
		/// <param name="Text">
		//  The parent title = innerHTML.
		/// </param>
		/// <param name="url">
		//  The clickable URL.
		/// </param>
		/// <param name="urlTitle">
		//  The title of url.
		/// </param>
		public void AddChildAt(string id, string atId, string Text, string url, string urlTitle)
		{
			this.AddChildAt(id, atId, Text, url, urlTitle, null);
		}

		/// <summary>
		///	Adds new child.
		///
		/// There is no need of if the id is new or not, it will be overwritten.
		/// </summary>
		/// <param name="id">
		//  The ID of child.
		/// </param>
		/// <param name="Text">
		//  The child title = innerHTML.
		/// </param>
		/// <param name="url">
		//  The clickable URL.
		/// </param>
		/// <param name="urlTitle">
		//  The title of url.
		/// </param>
		/// <param name="urlTarget">
		//  The target frame to be opened.
		/// </param>
		public void AddChild(string id, string Text, string url, string urlTitle, string urlTarget)
		{
			Child child;

			if(id == null || id == string.Empty) {
				throw new Exception("obout SlideMenu AddChild: ID is not set.");
			}
			else
				child = new Child();

			child.ID = id;
			child.Text = Text;
			child.Url = url;
			child.UrlTitle = urlTitle;
			child.UrlTarget = urlTarget;

			// Appended at the end, so it falls into the box of the nearest preceding parent when
			// rendered.
			MenuItems.Add(child);
		}

		/// <summary>
		///	Adds new child without target frame.
		///
		/// There is no need of if the id is new or not, it will be overwritten.
		/// </summary>
		/// <param name="id">
		//  The ID of child.
		/// </param>
		/// <param name="Text">
		//  The child title = innerHTML.
		/// </param>
		/// <param name="url">
		//  The clickable URL.
		/// </param>
		/// <param name="urlTitle">
		//  The title of url.
		/// </param>
		public void AddChild(string id, string Text, string url, string urlTitle)
		{
			this.AddChild(id, Text, url, urlTitle, null);
		}

		/// <summary>
		///	Adds new child without  title target frame.
		///
		/// There is no need of if the id is new or not, it will be overwritten.
		/// </summary>
		/// <param name="id">
		//  The ID of child.
		/// </param>
		/// <param name="Text">
		//  The child title = innerHTML.
		/// </param>
		/// <param name="url">
		//  The clickable URL.
		/// </param>
		public void AddChild(string id, string Text, string url)
		{
			this.AddChild(id, Text, url, null, null);
		}

		/// <summary>
		///	Adds new child without url, title target frame.
		///
		/// There is no need of if the id is new or not, it will be overwritten.
		/// </summary>
		/// <param name="id">
		//  The ID of child.
		/// </param>
		/// <param name="Text">
		//  The child title = innerHTML.
		/// </param>
		public void AddChild(string id, string Text)
		{
			this.AddChild(id, Text,  null, null, null);
		}
		#endregion
	}
}
