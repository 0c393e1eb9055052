/*
 * Code-behind of the patient menu control. On every initialisation it fills the smPrivado slide
 * menu with two groups: the patient's own pages and the public pages of the site.
 */
namespace Renvavio.Clinica.Web.Controles.Usuario
{
	using System;
	using System.Web.UI;

	/// <summary>
	/// Menú del paciente identificado (Controles/MenuPriPub.ascx): las páginas privadas y las
	/// públicas, sobre DrameTec.SlideMenuBasic.
	/// </summary>
	public class MenuPriPub : UserControl
	{
		/// <summary>
		/// ASP.NET fills this field from the control with the same ID in the .ascx markup, and
		/// OnInit below adds every menu item to it.
		/// </summary>
		protected DrameTec.SlideMenuBasic.SlideMenu smPrivado;

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// Los elementos se crean en cada petición, antes de cargar el estado de vista.
			smPrivado.AddParent("priArea", "Mi área");
			// ResolveUrl turns each ~/ path into one based on the application root, so the links
			// work from whichever page holds the control.
			smPrivado.AddChild("priIndex", "Inicio", ResolveUrl("~/privado/index.aspx"));
			smPrivado.AddChild("priCuenta", "Mi cuenta", ResolveUrl("~/privado/MiCuenta.aspx"));
			smPrivado.AddChild("priPass", "Cambiar contraseña", ResolveUrl("~/privado/MiPass.aspx"));
			smPrivado.AddChild("priHistorial", "Historial", ResolveUrl("~/privado/Historial.aspx"));
			smPrivado.AddChild("priCitas", "Mis citas", ResolveUrl("~/privado/listaCitas.aspx"));
			smPrivado.AddChild("priNuevaCita", "Pedir cita", ResolveUrl("~/privado/NuevaCita.aspx"));
			smPrivado.AddChild("priSimulador", "Simulador de presupuestos", ResolveUrl("~/privado/simulador_presupuestos.aspx"));
			// The public pages get their own ids with the pri prefix here, distinct from the pub
			// ids that MenuPubl uses for the same pages.
			smPrivado.AddParent("priClinica", "La clínica");
			smPrivado.AddChild("priPubIndex", "Inicio", ResolveUrl("~/index.aspx"));
			smPrivado.AddChild("priTratamientos", "Tratamientos", ResolveUrl("~/tratamientos.aspx"));
			smPrivado.AddChild("priConsejos", "Consejos", ResolveUrl("~/Consejos.aspx"));
			smPrivado.AddChild("priGlosario", "Glosario", ResolveUrl("~/Glosario.aspx"));
			smPrivado.AddChild("priVisita", "Visita", ResolveUrl("~/visita.aspx"));
			smPrivado.AddChild("priContacto", "Contacto", ResolveUrl("~/contacto.aspx"));
		}
	}
}
