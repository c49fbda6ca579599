/*
 * Starts the macro by keeping the remote script object alive, checking permission with a program
 * name and version, and on success showing the main form and running its message loop. The form is
 * owned by the host's main window when the current process matches the named process, and is shown
 * unowned otherwise. Any exception is reported in a message box, and the sponsor is closed in
 * every case.
 */
using System;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;

using Tekla.Structures.Drawing;

using cs_net_lib;
using ObsaVo;

namespace Tekla.Technology.Akit.UserScript
{
public class Script
{
    public static void Run(IScript akit_in)
    {
        ClientSponsor clientSponsor = null;
        try
        {
            clientSponsor = new ClientSponsor();
            
            // Registering renews the remoting lease on akit_in while the form runs, so the remote
            // object does not expire mid-session.
            clientSponsor.Register((MarshalByRefObject)akit_in);      // akit ≡ MarshalByRefObject

			TeklaMainWindow teklaMainWindow = new TeklaMainWindow();
            MainForm mainForm = new MainForm(akit_in);
            
            Security execution_check = Security.GetInstance();

            execution_check.SecretProgramNameString = t.xp("ooow~enyqnvofLjhsry`igf", 58753);
            execution_check.SecretVersionNumberString = t.xp("4.7.8.4", 62942);

	        // When permission is refused nothing is shown, and Run returns through the finally
	        // block.
	        bool obtained_permission = execution_check.ObtainPermission();
			
			if (obtained_permission == true)
	        {
				// Each read of Handle repeats the process lookup; zero means no owner window was
				// found.
				if (teklaMainWindow.Handle != IntPtr.Zero)
				{
					mainForm.Show(teklaMainWindow);
					// Application.Run blocks until the form closes, so the sponsor stays
					// registered for the whole session.
					Application.Run(mainForm);
				} else
				{
					mainForm.Show();
					Application.Run(mainForm);
				}
			}
        }
        catch (Exception exception)
        {
			MessageBox.Show(exception.Message + t.xp("ooo", 61373) + exception.StackTrace);
        }
        finally
        {
            // The null check covers a failure in the ClientSponsor constructor.
            if (clientSponsor != null)
            {
                clientSponsor.Close();
            }
        }
    }
}
}

namespace ObsaVo {
	public class TeklaMainWindow : IWin32Window
	{
		private IntPtr handle = IntPtr.Zero;
		public IntPtr Handle
		{
			get
			{
				if (GetTeklaMainWindow()) 
				{
					return handle;
				}

				return IntPtr.Zero;
			}
		}

		private bool GetTeklaMainWindow()
		{
			System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
			System.Diagnostics.Process[] processesByName = System.Diagnostics.Process.GetProcessesByName(t.xp("PqqroviobKn", 57415));
	        
			bool foundTeklaStructures = false;
			foreach (System.Diagnostics.Process process in processesByName)
			{
				// Only the current process counts, even when other processes share the name.
				if (currentProcess.Id == process.Id)
				{
					handle = currentProcess.MainWindowHandle;
					foundTeklaStructures = true;
					break;
				}
			}

			if (!foundTeklaStructures)
			{
				// This clears any handle kept from an earlier lookup.
				handle = IntPtr.Zero;
			}
								
			return foundTeklaStructures;
		}
	}
}
