namespace Renvavio.Clinica.Web.Controles.Usuario
{
	using System;
	using System.Web.UI;

	/// <summary>
	/// Menú público (Controles/MenuPubl.ascx): las páginas públicas y el acceso de pacientes,
	/// sobre DrameTec.SlideMenu.
	/// </summary>
	public class MenuPubl : UserControl
	{
		protected DrameTec.SlideMenu.SlideMenu smPublico;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// Los elementos se crean en cada petición, antes de cargar el estado de vista.
			smPublico.AddParent("pubClinica", "La clínica");
			smPublico.AddChild("pubIndex", "Inicio", ResolveUrl("~/index.aspx"));
			smPublico.AddChild("pubTratamientos", "Tratamientos", ResolveUrl("~/tratamientos.aspx"));
			smPublico.AddChild("pubConsejos", "Consejos", ResolveUrl("~/Consejos.aspx"));
			smPublico.AddChild("pubGlosario", "Glosario", ResolveUrl("~/Glosario.aspx"));
			smPublico.AddChild("pubVisita", "Visita", ResolveUrl("~/visita.aspx"));
			smPublico.AddChild("pubContacto", "Contacto", ResolveUrl("~/contacto.aspx"));
			smPublico.AddParent("pubPacientes", "Pacientes");
			smPublico.AddChild("pubLogin", "Acceso de pacientes", ResolveUrl("~/login.aspx"));
		}
	}
}
