/*
 * Acts as a template wizard that adds assembly references to the project a template is added to.
 * RunStarted reads the framework version and template type from the replacements dictionary, takes
 * the first active project and calls AddAssembly. AddAssembly reads Resources\AssemblyDetails.xml
 * beside the executing assembly and passes each matching reference to AddReferenceToProject. That
 * method references the assembly from the GAC, else from a version-specific folder found via the
 * registry, else records its name in _missingAssemblies. RunFinished, called after RunStarted,
 * lists those names in a GACErrorDialog, reports success or failure on the status bar and resets
 * ProjectDetails.isAddSyncfusionItemSelected.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Documents;
using Microsoft.VisualStudio.TemplateWizard;
using EnvDTE;
using EnvDTE80;
using VSLangProj;
using System.Windows;
using Microsoft.Win32;
using Microsoft.VisualStudio.Shell.Interop;
using System.Reflection;
namespace QuareTix
{
    public enum ProjectLanguage
    {
        CSharp, VisualBasic
    }
    public enum TargetLanguage
    {
        CSharp, VisualBasic
    }
    /// <summary>
    /// Visual Studio calls these IWizard members during template expansion; only RunStarted,
    /// ShouldAddProjectItem and RunFinished have bodies that do work.
    /// </summary>
    public class IWizardImplementation : IWizard
    {

        EnvDTE80.DTE2 _dte;
        EnvDTE.Project _project;
        /// <summary>
        /// Names of assemblies found neither in the GAC nor in the install folder; filled by
        /// AddReferenceToProject and emptied after RunFinished shows them.
        /// </summary>
        List<string> _missingAssemblies = new List<string>();
        string VSStatusBarMessagePrefix = string.Empty;
        /// <summary>
        /// Set when RunStarted catches an exception; RunFinished uses it to choose the failure
        /// status text.
        /// </summary>
        bool _referencesNotAdded;

        #region UnUsed Methods
        public void BeforeOpeningFile(ProjectItem projectItem)
        {
            ;
        }

        public void ProjectFinishedGenerating(Project project)
        {
            ;
        }

        public void ProjectItemFinishedGenerating(ProjectItem projectItem)
        {
            ;
        }

        #endregion

        #region Implement RunFinished()
        /// <summary>
        /// The following method will be called after wizard operation RunFinished.
        /// </summary>
        public void RunFinished()
        {
            // Resets the shared flag, so the next run takes its versions from the executing
            // assembly unless the flag is set again.
            ProjectDetails.isAddSyncfusionItemSelected = false;
            if (_missingAssemblies.Count != 0)
            {
                GACErrorDialog gacErrorDialog = new GACErrorDialog();
                gacErrorDialog.Owner = System.Windows.Application.Current.MainWindow;
                // Names are shown sorted alphabetically; the list is cleared after the dialog
                // closes so a later run starts empty.
                gacErrorDialog.MissedAssembliesList.ItemsSource = _missingAssemblies.OrderBy(h => h);
                gacErrorDialog.ShowDialog();
                _missingAssemblies.Clear();
            }
            SetVSStatusbarMessage(VSStatusBarMessagePrefix + (_referencesNotAdded ? "Syncfusion assemblies could not be added to the project reference." : "Syncfusion items have been added successfully."));
        }

        #endregion

        #region Implement RunStarted()
        /// <summary>
        /// The following method will be called before wizard operation RunStarted.
        /// </summary>
        /// <param name="automationObject"></param>
        /// <param name="replacementsDictionary"></param>
        /// <param name="runKind"></param>
        /// <param name="customParams"></param>
        public void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams)
        {
            #region With Exception Handle
            try
            {

                // Both keys must be in the replacements dictionary; a missing key throws
                // KeyNotFoundException, which the catch below turns into an error message and the
                // failure status.
                string frameworkVersion = replacementsDictionary["$targetframeworkversion$"];
                string selectedTemplate = replacementsDictionary["$TemplateType$"];
                _dte = automationObject as DTE2;
                System.Array activeSolutionProjects = _dte.Solution.Projects.Parent.ActiveSolutionProjects as System.Array;
                // The first active solution project receives the references; its Object is cast to
                // VSProject, so the project must support the VSLangProj references model.
                _project = activeSolutionProjects.GetValue(0) as Project;
                VSProject vsProject = (VSLangProj.VSProject)_project.Object;
                VSStatusBarMessagePrefix = "Syncfusion VS Extensions: " + _project.Name + ", ";
                #region Syncfusion Item
                AddAssembly(frameworkVersion, vsProject, selectedTemplate);
                #endregion
            }
            catch (Exception e)
            {
                _referencesNotAdded = true;
                System.Windows.MessageBox.Show(e.ToString(), "Error Message");
            }
            #endregion
        }

        #endregion

        #region Implementation ShouldAdd(). This method is for filtering files which need to be added in the project.
        /// <summary>
        /// The following method will be called before wizard operation ShouldAddProjectItem.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool ShouldAddProjectItem(string filePath)
        {
            // A null path cancels the whole wizard through WizardCancelledException; every other
            // file is added.
            if (filePath == null)
            {
                throw new WizardCancelledException("Wizard Cancelled Exception thrown");
            }
            return true;
        }

        #endregion

        #region Project Assemblies
        /// <summary>
        /// The following method will be called add assemblies to project.
        /// </summary>
        /// <param name="frameworkVersion"></param>
        /// <param name="vsProject"></param>
        /// <param name="selectedItemTemplate"></param>
        private void AddAssembly(string frameworkVersion, VSLangProj.VSProject vsProject, string selectedItemTemplate)
        {
            try
            {
                // Framework version Mapping
                string selectedAssemblyVersion = string.Empty;
                string reference = string.Empty;
                string itemVersion = string.Empty;
                string assemblyVersion = string.Empty;
                int selectedItemVersionNumber = 0;
                bool addsSyncfusionCore = false;

                // Check version for mapping with references path.
                if (ProjectDetails.isAddSyncfusionItemSelected)
                {
                    itemVersion = ProjectDetails.SelectedItemVersion;
                    selectedAssemblyVersion = itemVersion.Insert(4, "450");
                    assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString().Insert(4, "450");
                    // The first two version parts are joined as text, so "13.1" gives 131 and
                    // enables the core assembly, while "13.2" gives 132 and does not.
                    selectedItemVersionNumber = Convert.ToInt32(itemVersion.Split('.')[0] + itemVersion.Split('.')[1]);
                    addsSyncfusionCore = selectedItemVersionNumber < 132;
                }
                else
                {
                    // Without a chosen item version, the executing assembly's version drives the
                    // registry lookup and file path, and reference strings keep their version.
                    itemVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }

                // Read Assembly details from xml.
                XElement allItem = XElement.Load(Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase) + "\\Resources\\AssemblyDetails.xml");

                // Recursively iterate to collect all the Line element from XML document.
                foreach (XElement category in allItem.Descendants("ProjectItem"))
                {
                    // References under a ProjectItem named "Common" are always considered; others
                    // only when the template type contains the category name.
                    foreach (XElement item in category.Descendants("Reference"))
                    {
                        // Check selected Reference belong to which Item and select Reference for same Item 
                        if (category.Attribute("name").Value == "Common" || selectedItemTemplate.Contains(category.Attribute("name").Value))
                        {
                            reference = item.Value;
                            if (ProjectDetails.isAddSyncfusionItemSelected)
                            {
                                reference = reference.Replace(assemblyVersion, selectedAssemblyVersion);
                            }
                            // mapping FrameworkVersion and updating path
                            reference = frameworkVersion.Contains("2.0") ? reference.Replace("450", "200")
                                : frameworkVersion.Contains("3.5") ? reference.Replace("450", "350")
                                : frameworkVersion.Contains("4.0") ? reference.Replace("450", "400")
                                : System.Text.RegularExpressions.Regex.IsMatch(frameworkVersion, "4.5.[\\d]") ? reference.Replace("450", "451")
                                : frameworkVersion.Contains("4.6") ? reference.Replace("450", "460") : reference;
                            // By now the marker "450" has been mapped by framework. "3.5" gives
                            // "350" and "4.5.1" matches the pattern and gives "451", while a bare
                            // "4.5" matches none of the tests and keeps "450". The core assembly
                            // entry is added only when a chosen version is below 132.
                            if (item.Value.Contains("Syncfusion.Core"))
                            {
                                if (addsSyncfusionCore)
                                {
                                    AddReferenceToProject(reference, itemVersion, frameworkVersion, vsProject);
                                }
                            }
                            else
                            {
                                AddReferenceToProject(reference, itemVersion, frameworkVersion, vsProject);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Errors propagate unchanged to RunStarted, which records the failure.
                throw;
            }
        }
        #endregion
        #region Load Assembly
        /// <summary>
        /// Check internal/Private Assembly
        /// </summary>
        /// <param name="assemblyFullName"></param>
        /// <returns></returns>
        ///http://stackoverflow.com/questions/3401363/is-it-possible-to-detect-if-an-assembly-is-loaded-into-the-global-assembly-cache
        public static bool IsAssemblyInGAC(string assemblyFullName)
        {
            try
            {
                // Loads by display name in the reflection-only context; any failure, such as an
                // unresolvable name, yields false and sends the caller to the file-system route.
                return Assembly.ReflectionOnlyLoad(assemblyFullName).GlobalAssemblyCache;
            }
            catch
            {
                return false;
            }
        }


        public void AddReferenceToProject(string refDetails, string selVersion, string frameWorkver, VSLangProj.VSProject vsProj)
        {
            SetVSStatusbarMessage(VSStatusBarMessagePrefix + "Adding " + refDetails.Split(',')[0] + " assembly to the project reference...");
            if (IsAssemblyInGAC(refDetails))
            {
                vsProj.References.Add(refDetails);
            }
            else
            {
                // The key's default value must hold the install folder ending in a separator,
                // since the path is built by concatenation. If the key is absent, versionKey is
                // null and the next line throws; the exception reaches RunStarted's catch and no
                // further references are added.
                RegistryKey versionKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Syncfusion\Essential Suite\InstalledVersions\" + selVersion);
                string location = versionKey.GetValue("").ToString();
                string refName = refDetails.Split(',')[0];
                // The path is the install folder, then precompiledassemblies, the version, the
                // framework version and the name with .dll.
                string path = location + "precompiledassemblies\\" + selVersion + "\\" + frameWorkver + "\\" + refName + ".dll";
                if (System.IO.File.Exists(path))
                {
                    vsProj.References.Add(path);
                }
                else
                {
                    // A reference missing from both places is only recorded; the run continues
                    // with the next reference.
                    _missingAssemblies.Add(refName);
                }
            }
        }

        /// <summary>
        /// This method will be used to show messages in VS status bar.
        /// </summary>
        /// <param name="message"></param>
        public void SetVSStatusbarMessage(string message)
        {
            // avoid flickering vs status bar message
            ProjectConfig.statusBarInstance.FreezeOutput(0);
            int result;
            // Output is unfrozen first so this text can replace the previous one. After writing,
            // the bar is frozen again so other writers cannot overwrite it before the next call.
            // If the bar still reports frozen, the message is skipped.
            ProjectConfig.statusBarInstance.IsFrozen(out result);
            if (result == 0)
            {
                ProjectConfig.statusBarInstance.SetText(message);
                ProjectConfig.statusBarInstance.FreezeOutput(1);
            }
        }

        #endregion
    }
}
