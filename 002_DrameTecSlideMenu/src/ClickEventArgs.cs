using System;

namespace DrameTec.SlideMenu
{
	/// <summary> 
	/// Represents a callback to a method that handles the ClickEvent. 
	/// </summary> 
	public delegate void ClickEventHandler(object sender, EventArgs e);

}
