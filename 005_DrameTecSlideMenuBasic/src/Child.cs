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
    /// This class represents an 'child' item of SlideMenu.NET.
	/// </summary>
    public class Child: SlideMenuItem {
        /// <summary>
        /// Object constructor.
        /// </summary>
        public Child() {
			// Type 1 marks a child item shown under a parent.
			_iType = 1;
		}
	}
}
