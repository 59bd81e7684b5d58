/*
 * Runs the installer call picked by args[0] on assembly path args[1]; any first argument except
 * "register" or "install" passes false.
 */
using System;
using DotNetInstallerLib;

namespace Example
{
	class Program
	{
		static void Main(string[] args)
		{
			IDotNetInstallerInterface installer = new CDotNetInstaller();

			if (args[0] == "register")
			{
				Console.WriteLine(installer.RegisterAssemblyForCOM(args[1], true));
			}
			else
			{
				Console.WriteLine(installer.InstallAssembly(args[1], args[0] == "install"));
			}
		}
	}
}
