/*
 * Stops a second copy of the program from running: each Run overload tries to take a named system
 * mutex without waiting, starts the message loop only if it got it, and frees the mutex when the
 * application exits. A later instance finds the mutex held and returns at once.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace WindowsApplicationClinica
{
	/// <summary>
	/// Evita múltiples instancias de la aplicación
	/// </summary>
	public class Singleton
	{
		static Mutex m_Mutex;
		public static void Run()
		{
			if( IsFirstInstance() )
			{
				Application.ApplicationExit += new EventHandler( OnExit );
				Application.Run();
			}
		}
		public static void Run( ApplicationContext context )
		{
			if( IsFirstInstance() )
			{
				Application.ApplicationExit += new EventHandler( OnExit );
				Application.Run( context );
			}
		}
		public static void Run( Form mainForm )
		{
			if( IsFirstInstance() )
			{
				Application.ApplicationExit += new EventHandler( OnExit );
				Application.Run( mainForm );
			}
		}
			
		static bool IsFirstInstance()
		{
			// The named mutex is shared by every process that opens the same name.
			m_Mutex = new Mutex( false, "SingletonApp Mutext" );
			bool bFirst = false;
			// A zero timeout makes WaitOne return at once: true if this process now owns the
			// mutex, false if another instance holds it.
			bFirst = m_Mutex.WaitOne( TimeSpan.Zero, false );						
			return bFirst;
		}
		static void OnExit( object sender, EventArgs args )
		{
			// Giving up ownership lets a new instance start after this one exits.
			m_Mutex.ReleaseMutex();
			m_Mutex.Close();
		}

	}
}
