/*
 * Menu item variant that marks itself as kind 0 when constructed.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;

namespace DrameTec.SlideMenu
{
	public class Parent : SlideMenuItem
	{
		public Parent()
		{
			this.ItemKind = 0;
		}
	}
}
