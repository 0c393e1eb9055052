// Stand-in for the Crystal Reports viewer (CrystalDecisions.*), which can't be had here. It renders
// no report: it only shows which report file was asked for, with the members FormReporte uses.
using System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : UserControl
	{
		private Label labelInforme;
		private object reportSource;
		private int activeViewIndex;

		public CrystalReportViewer()
		{
			labelInforme = new Label();
			labelInforme.Dock = DockStyle.Fill;
			labelInforme.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			Controls.Add(labelInforme);
			Mostrar();
		}

		public int ActiveViewIndex
		{
			get { return activeViewIndex; }
			set { activeViewIndex = value; }
		}

		/// <summary>
		/// The report asked for (a .rpt path); the viewer shows its name and path.
		/// </summary>
		public object ReportSource
		{
			get { return reportSource; }
			set { reportSource = value; Mostrar(); }
		}

		/// <summary>
		/// Zoom level of the report page; no page is rendered here, so there is nothing to scale.
		/// </summary>
		public void Zoom(int factor)
		{
		}

		private void Mostrar()
		{
			string ruta = reportSource == null ? "" : reportSource.ToString();
			string nombre = ruta.Substring(ruta.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
			labelInforme.Text = "Informe: " + nombre + "\n" + ruta + "\n\n(visor de informes sustituto: el informe no se genera)";
		}
	}
}

namespace CrystalDecisions.CrystalReports.Engine
{
	// FormReporte imports this namespace and uses none of its types; this one only makes it exist.
	internal class EspacioDeNombres { }
}

namespace CrystalDecisions.Shared
{
	// FormReporte imports this namespace and uses none of its types; this one only makes it exist.
	internal class EspacioDeNombres { }
}
