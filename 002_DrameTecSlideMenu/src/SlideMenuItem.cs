/*
 * An abstract base control for slide-menu entries that keeps its display text and link settings in
 * ViewState and reports selection to its containing SlideMenu. A postback routed to the item, or
 * an event bubbled up from a child control, stores the item's ID (or its ClientID when ID is
 * empty) in the parent's SelectedId. Only the postback path then raises Click. The direct parent
 * must be a SlideMenu, because both paths cast Parent to it.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Web.UI.Design;


namespace DrameTec.SlideMenu
{
	[System.ComponentModel.ToolboxItem(false)] 
	public abstract class SlideMenuItem : Control, IPostBackEventHandler, INamingContainer
	{
		/// <summary>
		/// Static key under which every Click handler is stored in the control's Events list.
		/// </summary>
		public static readonly object EventClick = new object();

		public event ClickEventHandler Click
		{
			add
			{
				Events.AddHandler(EventClick, value);
				// Counts each handler added through this accessor.
				this.ClickHandlerCount++;
			}
			remove
			{
				Events.RemoveHandler(EventClick, value);
			}
		}

		protected virtual void OnClick(EventArgs e)
		{
			ClickEventHandler handler = Events[EventClick] as ClickEventHandler;
			if(handler!=null)
			{
				handler(this, e);
			}
		}


		#region IPostbackEventHandlerImplementation
		public void RaisePostBackEvent(string eventArgument)
		{
			// The cast throws if the item sits under anything other than a SlideMenu.
			SlideMenu menu = (SlideMenu)this.Parent;
			menu.SelectedId = this.ID == null || this.ID == string.Empty ? this.ClientID : this.ID;

			// Runs after SelectedId is set, so Click handlers already see the new selection.
			this.OnClick(EventArgs.Empty);
		}

		#endregion

		#region Overwrites
		protected override bool OnBubbleEvent(object sender, EventArgs e) 
		{
			SlideMenu menu = (SlideMenu)this.Parent;
			menu.SelectedId = this.ID == null || this.ID == string.Empty ? this.ClientID : this.ID;

			// Returning true stops the event from bubbling further, and no Click is raised here.
			return true;
		}
		#endregion

		#region Properties
		[Description("Text or any client side code to display.")]
		[Bindable(true)] 
		[Category("Behavior")] 
		[DefaultValue("")] 
		public string InnerHtml
		{
			get
			{
				string s = (string)ViewState["InnerHTML"];
				// A value that was never set reads as an empty string rather than null.
				return ((s == null) ? string.Empty : s);
			}

			set
			{
				ViewState["InnerHTML"] = value;
			}
		}

		[Description("URL to open when user clicks.")]
		[Bindable(true)] 
		[Category("Behavior")] 
		[DefaultValue("")] 
		[Editor(typeof(UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string Url
		{
			get
			{
				string s = (string)ViewState["Url"];
				return ((s == null) ? string.Empty : s);
			}

			set
			{
				ViewState["Url"] = value;
			}
		}

		[Description("Client side code to run when user clicks.")]
		[Bindable(true)] 
		[Category("Behavior")] 
		[DefaultValue("")] 
		public string OnClientClick
		{
			get
			{
				string s = (string)ViewState["OnClientClick"];
				return ((s == null) ? string.Empty : s);
			}

			set
			{
				ViewState["OnClientClick"] = value;
			}
		}

		[Description("URL target frame name.")]
		[Bindable(true)] 
		[Category("Behavior")] 
		[DefaultValue("")] 
		public string UrlTarget
		{
			get
			{
				string s = (string)ViewState["UrlTarget"];
				return ((s == null) ? string.Empty : s);
			}

			set
			{
				ViewState["UrlTarget"] = value;
			}
		}

		[Description("Title for the URL.")]
		[Bindable(true)] 
		[Category("Behavior")] 
		[DefaultValue("")] 
		public string UrlTitle
		{
			get
			{
				string s = (string)ViewState["UrlTitle"];
				return ((s == null) ? string.Empty : s);
			}

			set
			{
				ViewState["UrlTitle"] = value;
			}
		}

		#endregion
		#region Internal variables and properties
		/// <summary>
		/// Set by the subclass constructors: 0 in Parent and 1 in Child.
		/// </summary>
		internal int ItemKind;
		internal int ClickHandlerCount = 0;

		#endregion
		#region Render
		protected override void Render(HtmlTextWriter writer)
		{
			if (this.InnerHtml != string.Empty)
				writer.Write(this.InnerHtml);
			// InnerHtml is written raw, before any child controls render.
			base.Render(writer);
		}
		#endregion
	}
}
