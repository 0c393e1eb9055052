using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
using System.Web.UI.Design;
using System.Security.Permissions;

namespace DrameTec.SlideMenuBasic
{
	#region SlideMenuItemCollection
	public class SlideMenuItems : System.Collections.CollectionBase 
	{
		public void Add(SlideMenuItem i)
		{
			List.Add(i);
		}
		public void Remove(int i)
		{
			List.RemoveAt(i);
		}
		public SlideMenuItem this [int index]
		{
			get
			{
				return (SlideMenuItem) List[index];
			}
		}

		/// <summary>
		/// Gets the SlideMenuItem with the given id.
		/// </summary>
		public SlideMenuItem GetItemById(string itemId)
		{
			foreach (SlideMenuItem item in List)
			{
				// Plain string equality, so the match is case-sensitive and a null itemId only
				// matches items whose ID is null.
				if (item.ID == itemId)
					return item; 
			}
			return null;
		}

		/// <summary>
		/// Inserts slide menu item (child or parent) right after itemId (item's ID)
		/// </summary>
		public void InsertItemAt(string itemId, SlideMenuItem item)
		{
			int index = 0;
			// Only the first item with a matching ID is used; duplicate IDs after it are never
			// reached.
			SlideMenuItem desiredItem = this.GetItemById(itemId);
			if (desiredItem == null)
			{
				// An unknown id throws instead of appending, so callers must pass an existing ID.
				throw new Exception("Slide menu item with id \"" + itemId + "\" not found.");
			}
			else
			{
				// a child added to a parent goes after the parent's existing children
				if (item is Child && desiredItem is Parent)	
				{
					index = List.IndexOf(desiredItem) + 1;
					// Stops at the first non-Child entry or the end of the list, so a parent with
					// children at indexes 3 and 4 puts the new child at 5; with no children it
					// lands right after the parent.
					while (index < List.Count && List[index] is Child)
					{
						index += 1;
					}
					List.Insert(index, item);
					return;
				}
				// Any other pairing goes directly after the found item, so a parent inserted after
				// a child can split that child's run from its parent.
				this.List.Insert(this.List.IndexOf(desiredItem) + 1, item);		
				return;
			}
		}
	}
	#endregion
}
namespace DrameTec.SlideMenuBasic.Designer
{
    #region SlideMenuItemsEditor

    /// <summary>
    /// Specialized editor that enables editing of slide menu items.
    /// </summary>
    public class SlideMenuItemsEditor : CollectionEditor
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SlideMenuItemsEditor(Type type) : base(type){}

        /// <summary>
        /// Returns the types that can be created by the dialog box.
        /// </summary>
        protected override Type[] CreateNewItemTypes(){
        	// The collection dialog offers both entry kinds, so one list can hold parents and
        	// children.
        	return new Type[] {typeof(Parent), typeof(Child)};
        }
    } 
    #endregion
    #region SlideMenuDesigner

    public sealed class SlideMenuDesigner : ControlDesigner
    {
		/// <summary>
		/// Returns the HTML used for the control's design-time image
		/// </summary>
    	public override string GetDesignTimeHtml(){
			// Any failure while building the preview, including a cast or item access error, is
			// shown as a placeholder message rather than thrown into the designer.
			try{
        		SlideMenu	oSlideMenu	= (SlideMenu)this.Component;
				// An empty collection shows the placeholder prompt instead of an empty preview.
				if(oSlideMenu.MenuItems.Count == 0){
					return this.GetEmptyDesignTimeHtml();
				}
				else{
					System.Text.StringBuilder	sBuilder	= new System.Text.StringBuilder();
					string	sItemHtml;
                    
					for (int i = 0; i < oSlideMenu.MenuItems.Count; i++){
						// An empty Text falls back to a label chosen by ItemType, where zero is
						// treated as a parent and any other value as a child.
						sItemHtml = (oSlideMenu.MenuItems[i].Text != string.Empty) ? oSlideMenu.MenuItems[i].Text : (oSlideMenu.MenuItems[i].ItemType == 0) ? "Parent" : "Child";
						if (oSlideMenu.MenuItems[i].ItemType != 0)
						{
							sBuilder.Append("<div style=\"font:11px Tahoma; background-color:white; padding:5px; border-left:1px solid A7A6AA; border-right:1px solid A7A6AA; border-bottom:1px solid A7A6AA;\">" + sItemHtml + "</div>");	
						}
						else
						{
							sBuilder.Append("<div style=\"border-left:1px solid A7A6AA;\">" +
								"<div style=\"font:11px Tahoma; background-color:#EBE9ED; padding:3px; border-right:1px solid A7A6AA; border-bottom:1px solid A7A6AA; border-top:1px solid white; border-left:1px solid white;\">" + sItemHtml + "</div></div>");	
						}
					}
					return sBuilder.ToString();
				};
        	}
        	catch(Exception e){
        		return this.GetErrorDesignTimeHtml(e);
        	}
        }
        
        /// <summary>
        /// Provides a simple error message for display on the design surface.
        /// </summary>
        /// <param name="e">The exception thrown.</param>
        /// <returns>A string containing the error being generated.</returns>
        protected override string GetErrorDesignTimeHtml(Exception e){
            return this.CreatePlaceHolderDesignTimeHtml(e.Message);
        }


        /// <summary>
        /// Provides a simple message for display on the design surface.
        /// </summary>
        /// <returns>A placeholder asking to fill the MenuItems property.</returns>
        protected override string GetEmptyDesignTimeHtml()
        {
            return this.CreatePlaceHolderDesignTimeHtml("Use <b>MenuItems</b> property to create menu.");
        }
    }
	
    #endregion
 
}
namespace DrameTec.SlideMenuBasic
{
	#region delegates
	/// <summary>
	/// Used for handling OnClick event of SlideMenuItem
	/// </summary>
	public delegate void ClickEventHandler(object sender, System.EventArgs e);
	#endregion

}
