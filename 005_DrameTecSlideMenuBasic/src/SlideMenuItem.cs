using System;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Web.UI.Design;

namespace DrameTec.SlideMenuBasic
{
    /// <summary>
    /// Base class for SlideMenu.NET items.
    /// </summary>
    [ToolboxItem(false)]
    public abstract class SlideMenuItem: System.Web.UI.Control, IPostBackEventHandler, INamingContainer {
        /// <summary>
        /// Item type. 0 is for Parent, 1 is for Child.
        /// </summary>
        internal int _iType;

        /// <summary>
        /// Key of the Click event handlers.
        /// </summary>
        public static readonly object EventClick = new object();

        /// <summary>
        /// Counts every handler ever added; removing a handler leaves it unchanged, so a nonzero
        /// value does not prove a handler is still attached.
        /// </summary>
        internal int _iClickCount = 0;

        /// <summary>
        /// True for a child item (_iType 1).
        /// </summary>
        internal bool Child {
            get { return _iType == 1; }
        }

        /// <summary>
        /// Item type as read by the designer: 0 for Parent, 1 for Child.
        /// </summary>
        internal int ItemType {
            get { return _iType; }
        }

        /// <summary>
        /// Number of Click handlers ever added (see _iClickCount).
        /// </summary>
        internal int ClickEventCount {
            get { return _iClickCount; }
        }

        /// <summary>
        /// Click event.
        /// </summary>
        public event ClickEventHandler Click {
            // Handlers live in the control's shared Events list under EventClick, so all
            // subscribers fire from the single delegate fetched in OnClick.
            add {
                Events.AddHandler(EventClick, value);
                _iClickCount++;
            }
            remove {
                Events.RemoveHandler(EventClick, value);
            }
        }

        /// <summary>
        /// Raises Click event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected virtual void OnClick(EventArgs e) {
            // Null when no handler is attached, so clicking an item with no subscribers does
            // nothing.
            ClickEventHandler onClickHandler = (ClickEventHandler)this.Events[EventClick];
            if (onClickHandler != null)  onClickHandler(this, e);
        }

        #region IPostBackEventHandler Members
        /// <summary>
        /// Raises the Click event if the user click on the item.
        /// </summary>
        /// <param name="eventArgument">Event argument.</param>
        public void RaisePostBackEvent(string eventArgument) {
            // Assumes the item sits directly inside a SlideMenu; any other parent makes this cast
            // throw.
            SlideMenu topMenu = (SlideMenu)this.Parent;

            // An item without an ID falls back to its ClientID, so the menu always receives a
            // non-empty selection key.
            if (ID == null || ID == string.Empty)
                topMenu.SelectedId = ClientID;
            else
                topMenu.SelectedId = ID;
            
            // The selection is set before handlers run, so Click handlers already see this item as
            // selected.
            OnClick(EventArgs.Empty);
        }

        /// <summary>
        /// Event bubble.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        /// <returns>True if the event is processed.</returns>
        protected override bool OnBubbleEvent(object sender, EventArgs e) {
            // Marks the item as selected but raises no Click event, and returning true stops the
            // bubbled event from going further up.
            SlideMenu topMenu = (SlideMenu)this.Parent;

            if (ID == null || ID == string.Empty)
                topMenu.SelectedId = ClientID;
            else
                topMenu.SelectedId = ID;

            return true;
        }
        #endregion

        /// <summary>
        /// Text to display.
        /// </summary>
        [Category("Behavior")]
        [Bindable(true)]
        [DefaultValue("")]
        [Description("Text to display.")]
        public string Text {
            get {
                // An unset value reads as an empty string, never null.
                string _innerHTML = (string) ViewState["InnerHTML"];
                if (_innerHTML != null) return _innerHTML;
                else return string.Empty;
            }
            // Angle brackets are escaped on assignment, so a null value throws here, and markup in
            // Text is shown as literal text.
            set { ViewState["InnerHTML"] = value.Replace("<", "&lt;").Replace(">", "&gt;"); }
        }

        /// <summary>
        /// URL to open when user clicks.
        /// </summary>
		[Category("Behavior")]
		[Bindable(true)]
		[DefaultValue("")]
		[Description("URL to open when user clicks.")]
		[Editor(typeof(UrlEditor), typeof(UITypeEditor))]
		public string Url {
			get {
				string _url = (string) ViewState["Url"];
				if (_url != null) return _url;
				else return string.Empty;
			}
			set { ViewState["Url"] = value; }
		}

        /// <summary>
        /// URL target frame name.
        /// </summary>
		[Category("Behavior")]
		[Bindable(true)]
		[DefaultValue("")]
		[Description("URL target frame name.")]
		public string UrlTarget {
			get {
				string _urlTarget = (string) ViewState["UrlTarget"];
				if (_urlTarget != null) return _urlTarget;
				else return string.Empty;
			}
			set { ViewState["UrlTarget"] = value; }
		}

        /// <summary>
        /// Title for the URL.
        /// </summary>
		[Category("Behavior")]
		[Bindable(true)]
		[DefaultValue("")]
		[Description("Title for the URL.")]
		public string UrlTitle {
			get {
				string _urlTitle = (string) ViewState["UrlTitle"];
				if (_urlTitle != null) return _urlTitle;
				else return string.Empty;
			}
			set { ViewState["UrlTitle"] = value; }
		}

        #region Render

        /// <summary>
        /// Renders the control.
        /// </summary>
        /// <param name="writer">Writer object.</param>
        protected override void Render(HtmlTextWriter writer) {
            // Text is escaped again here, so a "<" passed to the setter renders as "&amp;lt;"
            // rather than "&lt;".
            if (Text != string.Empty)
                writer.Write(Text.Replace("<", "&lt;").Replace(">", "&gt;"));
            else {
                // Runs only when Text is empty; each child's text is written escaped, in child
                // order.
                foreach(Control c in this.Controls ) {
                    // Any child other than Literal or LiteralControl throws during rendering.
                    if ((c is Literal) || (c is LiteralControl)) {
                        if (c is Literal) writer.Write(((Literal) c).Text.Replace("<", "&lt;").Replace(">", "&gt;"));
                        else writer.Write(((LiteralControl) c).Text.Replace("<", "&lt;").Replace(">", "&gt;"));
                    }
                    else throw new Exception("Only literal controls are allowed in basic version.");
                }
            }
        }

        #endregion
    }
}
