using System;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Drawing.Design;
using System.Xml.Serialization;
using System.Web.UI.WebControls;

namespace DrameTec.SlideMenuBasic
{
	/// <summary>
    /// This class represents an 'parent' item of SlideMenu.NET.
	/// </summary>
    public class Parent: DrameTec.SlideMenuBasic.SlideMenuItem {
        /// <summary>
        /// Object constructor.
        /// </summary>
        public Parent() {
			// Type 0 marks a top-level parent item.
			_iType = 0;
		}
	}
}
