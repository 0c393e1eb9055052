/*
 * Shows a Crystal Reports file in a maximized viewer. The caller sets gsRutaListado before the
 * form loads, and the load handler then swaps the viewer's design-time source for that path and
 * sets its zoom.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace WindowsApplicationClinica
{
	/// <summary>
	/// Summary description for FormReporte.
	/// </summary>
	public class FormReporte : System.Windows.Forms.Form
	{
		public CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewerListado;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Report file path; an empty string until gsRutaListado is set.
		/// </summary>
		private string rutaListado;

		public FormReporte()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			rutaListado="";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormReporte));
			this.crystalReportViewerListado = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// crystalReportViewerListado
			// 
			this.crystalReportViewerListado.ActiveViewIndex = -1;
			this.crystalReportViewerListado.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crystalReportViewerListado.Location = new System.Drawing.Point(0, 0);
			this.crystalReportViewerListado.Name = "crystalReportViewerListado";
			this.crystalReportViewerListado.ReportSource = @"C:\Documents and Settings\Velsarix\Escritorio\clinica\SolucionClinica\WindowsApplicationClinica\CrystalReportPedidos.rpt";
			this.crystalReportViewerListado.Size = new System.Drawing.Size(528, 374);
			this.crystalReportViewerListado.TabIndex = 0;
			// 
			// FormReporte
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(528, 374);
			this.Controls.Add(this.crystalReportViewerListado);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormReporte";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Listado";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FormReporte_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormReporte_Load(object sender, System.EventArgs e)
		{
			
			crystalReportViewerListado.ReportSource = rutaListado;
			crystalReportViewerListado.Zoom(2);
		}

		/// <summary>
		/// Setting this after the form has loaded does not change the viewer, since the path is
		/// read only in the load handler.
		/// </summary>
		public string gsRutaListado
		{
			get { return rutaListado; }
			set { rutaListado = value; }
		}
	}
}
