using System;
using System.IO;
using System.Reflection;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TemplateWizard;
using Microsoft.Win32;
using Moq;
using QuareTix;
using VSLangProj;
using Xunit;

namespace QuareTix.Tests
{
    /// <summary>
    /// The template wizard's reference and status bar work. ProjectConfig.statusBarInstance is static,
    /// so every test that sets it stays in this class and none runs in parallel with another.
    /// </summary>
    public class WizardTests : IDisposable
    {
        const string Version = "15.4.0.17";
        const string Framework = "4.5";
        const string VersionsKey = @"SOFTWARE\Syncfusion\Essential Suite\InstalledVersions\";
        /// <summary>
        /// The folder name is unique for each instance, and the trailing separator lets the
        /// installed-assembly test build paths by plain concatenation.
        /// </summary>
        readonly string installFolder = Path.Combine(Path.GetTempPath(), "QuareTix.Tests." + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        readonly Mock<IVsStatusbar> statusBar = new Mock<IVsStatusbar>();
        readonly Mock<References> references = new Mock<References>();
        readonly Mock<VSProject> project = new Mock<VSProject>();
        readonly IWizardImplementation wizard = new IWizardImplementation();

        public WizardTests()
        {
            int unfrozen = 0;
            // The out value 0 makes IsFrozen report an unfrozen status bar, and the return value 0
            // means success.
            statusBar.Setup(s => s.IsFrozen(out unfrozen)).Returns(0);
            ProjectConfig.statusBarInstance = statusBar.Object;
            project.Setup(p => p.References).Returns(references.Object);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(VersionsKey + Version))
            {
                // The key's default value names the install folder; the installed-assembly test
                // puts its file under this folder.
                key.SetValue("", installFolder);
            }
        }

        public void Dispose()
        {
            // Passing false means no exception when the key is already gone, as it is after the
            // not-installed test deletes it.
            Registry.LocalMachine.DeleteSubKeyTree(VersionsKey + Version, false);
            if (Directory.Exists(installFolder))
            {
                Directory.Delete(installFolder, true);
            }
            // The static field is cleared so that no later test sees this instance's mock.
            ProjectConfig.statusBarInstance = null;
        }

        [Fact]
        public void AddReferenceToProject_AddsAGacAssemblyByItsFullName()
        {
            // A full GAC-style name is expected to reach References.Add unchanged.
            const string xml = "System.Xml, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            wizard.AddReferenceToProject(xml, Version, Framework, project.Object);

            references.Verify(r => r.Add(xml), Times.Once());
        }

        [Fact]
        public void AddReferenceToProject_AddsAnInstalledAssemblyByItsPath()
        {
            // The expected layout is install folder, precompiledassemblies, the installed version,
            // then the framework; an empty file is enough here.
            string path = installFolder + "precompiledassemblies\\" + Version + "\\" + Framework + "\\Syncfusion.Grid.Windows.dll";
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "");

            wizard.AddReferenceToProject("Syncfusion.Grid.Windows, Version=15.4451.0.17, Culture=neutral, PublicKeyToken=3d67ed1f87d44c89", Version, Framework, project.Object);

            references.Verify(r => r.Add(path), Times.Once());
        }

        [Fact]
        public void AddReferenceToProject_AddsNothingForAnAssemblyFoundNowhere()
        {
            // No file for this assembly exists under the install folder, so Add must never be
            // called.
            wizard.AddReferenceToProject("Syncfusion.Chart.Windows, Version=15.4451.0.17, Culture=neutral, PublicKeyToken=3d67ed1f87d44c89", Version, Framework, project.Object);

            references.Verify(r => r.Add(It.IsAny<string>()), Times.Never());
        }

        [Fact]
        public void AddAssembly_PassesOnTheErrorWhenTheVersionIsNotInstalled()
        {
            // Removing the key makes the version uninstalled; AddAssembly is non-public, and
            // Invoke wraps whatever it throws in a TargetInvocationException.
            Registry.LocalMachine.DeleteSubKeyTree(VersionsKey + Version, false);
            MethodInfo addAssembly = typeof(IWizardImplementation).GetMethod("AddAssembly", BindingFlags.NonPublic | BindingFlags.Instance);

            Assert.Throws<TargetInvocationException>(() => addAssembly.Invoke(wizard, new object[] { Framework, project.Object, "GridControl" }));
        }

        [Fact]
        public void SetVSStatusbarMessage_SetsTheTextOnlyWhenTheStatusBarIsNotFrozen()
        {
            // While unfrozen, the wizard is expected to set the text once and then freeze the
            // output.
            wizard.SetVSStatusbarMessage("Adding");
            statusBar.Verify(s => s.SetText("Adding"), Times.Once());
            statusBar.Verify(s => s.FreezeOutput(1), Times.Once());

            int frozen = 1;
            // Setting up IsFrozen again with out value 1 makes the next call see a frozen bar, so
            // no text may be set.
            statusBar.Setup(s => s.IsFrozen(out frozen)).Returns(0);
            wizard.SetVSStatusbarMessage("Frozen");
            statusBar.Verify(s => s.SetText("Frozen"), Times.Never());
        }

        [Fact]
        public void ShouldAddProjectItem_CancelsTheWizardForANullPath()
        {
            // An ordinary file name is accepted, while a null path cancels the wizard with an
            // exception.
            Assert.True(wizard.ShouldAddProjectItem("Form1.cs"));
            Assert.Throws<WizardCancelledException>(() => wizard.ShouldAddProjectItem(null));
        }
    }
}
