/*
 * Menu item variant that marks itself as kind 1 when constructed.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;

namespace DrameTec.SlideMenu
{
	public class Child : SlideMenuItem
	{
		public Child()
		{
			this.ItemKind = 1;
		}
	}
}
