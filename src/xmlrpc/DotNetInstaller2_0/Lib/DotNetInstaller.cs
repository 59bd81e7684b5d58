/*
 * Exposes a COM-visible component that acts on a .NET assembly file: it either registers or
 * unregisters the assembly's types for COM, or runs the assembly's installer classes to install or
 * uninstall it. Both operations report success as a bool and print any unexpected exception
 * message to the console instead of throwing.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Reflection;
using System.Runtime.InteropServices;

namespace DotNetInstallerLib
{
	[Guid("C9872942-F11C-4b9b-BE38-3B7ED25535C3")]
	public interface IDotNetInstallerInterface
	{
		bool InstallAssembly(string strFileName, bool bInstall);
		bool RegisterAssemblyForCOM(string strFileName, bool bInstall);
	}

	[Guid("A329133D-33A4-40ca-80C9-17F21E85BBB8")]
	public class CDotNetInstaller : IDotNetInstallerInterface
	{
		public CDotNetInstaller()
		{
		}

		public bool RegisterAssemblyForCOM(string strFileName, bool bInstall)
		{
			try
			{
				Assembly assem = Assembly.LoadFrom(strFileName);

				if (assem != null)
				{
					RegistrationServices regServices = new RegistrationServices();
					// RegisterAssembly reports true only when the assembly had types to register;
					// with bInstall false the result comes from UnregisterAssembly instead.
					return bInstall ? regServices.RegisterAssembly(assem, AssemblyRegistrationFlags.None) : regServices.UnregisterAssembly(assem);
				}
			}
			catch(ArgumentException)
			{
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
				return false;
			}

			// Reached when an ArgumentException was swallowed or LoadFrom returned null.
			return false;
		}

		public bool InstallAssembly(string strFileName, bool bInstall)
		{			
			IDictionary state = new Hashtable();

			try
			{
				// The installer receives a command line of one empty argument.
				string[] cmdline = { "" };

				AssemblyInstaller installer = new AssemblyInstaller(strFileName, cmdline);
				installer.UseNewContext = true;

				if (bInstall)
				{
					installer.Install(state);
					// Commit runs only if Install finished without throwing, and it reuses the
					// same state dictionary that Install filled.
					installer.Commit(state);
				}
				else
				{
					installer.Uninstall(state);
				}
			}
			catch(ArgumentException)
			{
				return false;
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
				return false;
			}

			return true;
		}
	}
}
