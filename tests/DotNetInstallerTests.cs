/*
 * xUnit tests of CDotNetInstaller: installing and then reversing on this test assembly both
 * succeed, while missing or empty paths return false.
 */
using System.ComponentModel;
using System.Configuration.Install;
using Xunit;

namespace DotNetInstallerLib.Tests
{
	/// <summary>
	/// An empty Installer marked RunInstaller(true) gives the test assembly an installer to run.
	/// </summary>
	[RunInstaller(true)]
	public class TestInstaller : Installer
	{
	}

	public class DotNetInstallerTests
	{
		IDotNetInstallerInterface installer = new CDotNetInstaller();

		[Fact]
		public void InstallsThenUninstalls()
		{
			string file = typeof(TestInstaller).Assembly.Location;
			Assert.True(installer.InstallAssembly(file, true));
			Assert.True(installer.InstallAssembly(file, false));
		}

		[Fact]
		public void MissingFileGivesFalse()
		{
			Assert.False(installer.InstallAssembly("missing.dll", true));
			Assert.False(installer.InstallAssembly("", true));
			Assert.False(installer.RegisterAssemblyForCOM("missing.dll", true));
		}
	}
}
