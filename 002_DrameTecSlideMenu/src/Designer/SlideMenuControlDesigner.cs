/*
 * Supplies design-time support for the slide menu: a collection editor that lets the property grid
 * create Parent or Child items, and a designer that draws the menu's items as static HTML.
 * GetDesignTimeHtml walks MenuItems in order, drawing ItemKind 0 as a grey header bar and other
 * kinds as white boxes. An empty collection falls back to a hint placeholder, and any exception
 * becomes a placeholder showing its message.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;

namespace DrameTec.SlideMenu.Designer
{

	/// <summary>
	/// Class that provides a CollectionEditor for collection editing in the property grid.
	/// </summary>
	public class SlideMenuItemsEditor : CollectionEditor
	{

		public SlideMenuItemsEditor(Type type) 
			: base (type) {
		}
		
		protected override Type[] CreateNewItemTypes() 
		{
			// The editor's add button offers exactly these two types, so items created in the
			// property grid are Parent or Child instances.
			return new Type[] {typeof(Parent), typeof(Child)};
		}
	}
	
	/// <summary>
	/// Class that provides methods to generate the design-time representation.
	/// </summary>
	public sealed class SlideMenuDesigner : System.Web.UI.Design.ControlDesigner
	{
		public override string GetDesignTimeHtml() 
		{
			try 
			{

				string headerInnerTxt = "";
				// a reference to the component
				SlideMenu sm;
				sm = (SlideMenu)this.Component;

				if (sm.MenuItems.Count > 0) 
				{
				
				
					//======================================================
					//===== Produce design-time HTML for each individual ===
					//===== slide menu controls.                        ===
					//======================================================

					StringBuilder str = new StringBuilder();

					for (int i = 0; i < sm.MenuItems.Count; i++) 
					{
						// An item with empty inner HTML is labelled by its kind so it stays
						// visible, e.g. an empty ItemKind 0 item shows "Parent".
						if (sm.MenuItems[i].InnerHtml == String.Empty)
							headerInnerTxt = sm.MenuItems[i].ItemKind == 0 ? "Parent" : "Child";
						else 
							headerInnerTxt = sm.MenuItems[i].InnerHtml;

						if (sm.MenuItems[i].ItemKind == 0) 
						{
							str.Append("<div style=\"border-left:1px solid A7A6AA;\"><div style=\"font:11px Tahoma; background-color:#EBE9ED; padding:3px; border-right:1px solid A7A6AA; border-bottom:1px solid A7A6AA; border-top:1px solid white; border-left:1px solid white;\">" + headerInnerTxt + "</div></div>");
						}
						else
						{	
							str.Append("<div style=\"font:11px Tahoma; background-color:white; padding:5px; border-left:1px solid A7A6AA; border-right:1px solid A7A6AA; border-bottom:1px solid A7A6AA;\">" + headerInnerTxt + "</div>");
						}
					}

					return str.ToString();
				}
				else
				{
					return this.GetEmptyDesignTimeHtml();
				}
			} 
			catch (Exception ex) 
			{
				// Failures, including a failed cast of Component, are shown in the designer rather
				// than thrown.
				return this.GetErrorDesignTimeHtml(ex);
			}
		}
		
		protected override string GetErrorDesignTimeHtml(Exception e) 
		{
			return CreatePlaceHolderDesignTimeHtml(e.Message);
		}
		
		protected override string GetEmptyDesignTimeHtml() 
		{
			return CreatePlaceHolderDesignTimeHtml("Use <b>MenuItems</b> property to create menu.");
		}

	}

}
