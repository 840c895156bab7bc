using System;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using EnvDTE80;
using EnvDTE;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;
using Microsoft.VisualStudio.OLE.Interop;
using System.Windows.Forms;

namespace Syncfusion.QuareTix
{
    ///<summary>
    ///This is the class that implements the package exposed by this assembly.
    ///
    ///The minimum requirement for a class to be considered a valid package for Visual Studio
    ///is to implement the IVsPackage interface and register itself with the shell.
    ///This is done by derriving from the Package class provided by the VsSDK and clearly stating the package
    ///attributes on the class.
    ///</summary>
    // This attribute tells the PkgDef creation utility (CreatePkgDef.exe) that this class is
    // a package.
    [PackageRegistration(UseManagedResourcesOnly = true)]
    // This attribute is used to register the informations needed to show the this package
    // in the Help/About dialog of Visual Studio.
    [InstalledProductRegistration("#110", "#112", "1.0", IconResourceID = 400)]
    // This attribute is needed to let the shell know that this package exposes some menus.
    [ProvideMenuResource("Menus.ctmenu", 1)]
    [Guid(GuidList.guidQuareTixPkgString)]
    [ProvideAutoLoad(UIContextGuids80.SolutionExists)]
    public sealed class QuareTixPackage : Package
    {
        /// <summary>
        /// The DTE object
        /// </summary>
        public static EnvDTE.DTE dte;
        
        /// <summary>
        /// Holds the selected project
        /// </summary>
        public static EnvDTE.Project _project;
        
        /// <summary>
        /// Holds the instance of the selected dte2 object
        /// </summary>
        public static DTE2 _dte;

        private string _selectedProject = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="QuareTixPackage"/> class.
        /// </summary>
        public QuareTixPackage()
        {
        }

        /////////////////////////////////////////////////////////////////////////////
        // Overriden Package Implementation

        #region Package Members

        /// <summary>
        /// Initialization of the package; this method is called right after the package is sited, so this is the place
        /// where you can put all the initialization code that rely on services provided by VisualStudio.
        /// </summary>
        protected override void Initialize()
        {
            // Must run first so GetService can reach shell services. The status bar set at the end
            // of this method is what IWizardImplementation writes to.
            base.Initialize();

            //Fetches the DTE Object
            dte = (EnvDTE.DTE)GetService(typeof(EnvDTE.DTE));

            // Add the Add Item command and set its visibility
            IMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;

            // If the service is not an OleMenuCommandService, no command is registered.
            if (null != mcs)
            {
                // Create the Add Item command.
                CommandID menuCommandID = new CommandID(GuidList.guidQuareTixCmdSet,
                                                          (int)PkgCmdIDList.cmdidMyCommand);
                OleMenuCommand addItem = new OleMenuCommand(MenuItemCallback, menuCommandID);
                mcs.AddCommand(addItem);

                //Sets the visibility of the menu item to false
                addItem.Visible = false;

                //Adds the event so that the MenuItem status can be changed before it is shown
                addItem.BeforeQueryStatus += AddSyncfusionItemMenu_BeforeQueryStatus;
            }

            //Create Instance for Status bar
            global::QuareTix.ProjectConfig.statusBarInstance = (IVsStatusbar)GetService(typeof(SVsStatusbar));
            
        }

        /// <summary>
        /// This event is used to set the visibility of menu item which is to be customized
        /// </summary>
        private void AddSyncfusionItemMenu_BeforeQueryStatus(object sender, EventArgs e)
        {
            // Exceptions are swallowed, so the command keeps whatever state was set before the
            // failure.
            try
            {
                //Fetches the selected MenuItem
                OleMenuCommand menuCommand = sender as OleMenuCommand;

                if (menuCommand != null)
                {
                    //Get DTE Instance
                    var DTE = (EnvDTE.DTE)GetService(typeof(EnvDTE.DTE));
                    // Refreshes the static _dte and _project on every query; AllTemplatesView and
                    // ViewModel read them when the dialog is used.
                    _dte = DTE as DTE2;

                    //Check if the solution is opened or not
                    if (_dte != null && DTE.Solution.IsOpen)
                    {
                        Array activeProjects = _dte.Solution.Projects.Parent.ActiveSolutionProjects as Array;
                        _project = activeProjects.GetValue(0) as EnvDTE.Project;

                        //Sets the visibility of the menu item to false
                        menuCommand.Visible = false;
                        // Hidden and disabled by default. Only the two Windows Forms project-type
                        // GUIDs turn the command on.
                        menuCommand.Enabled = false;

                        string targetProjectGUID = GetProjectTypeGuids(_project);

                        //Sets the visibility of the menu item to true based on the project type guid
                        if (targetProjectGUID != null)
                        {
                            // The whole string must equal one GUID. A value listing several
                            // project-type GUIDs matches neither.
                            if (targetProjectGUID.Equals(GuidList.WindowsFormsCSharpGuid) || targetProjectGUID.Equals(GuidList.WindowsFormsVbGuid))
                            {
                                menuCommand.Visible = true;
                                menuCommand.Enabled = true;
                            }
                            // Set whenever a GUID was read, even for other project types. Anything
                            // other than the C# GUID counts as Visual Basic.
                            global::QuareTix.ProjectDetails.TargetProjectLanguage = targetProjectGUID.Equals(GuidList.WindowsFormsCSharpGuid)
                                   ? global::QuareTix.ProjectLanguage.CSharp : global::QuareTix.ProjectLanguage.VisualBasic;
                        }
                    }
                }

            }
            catch (Exception)
            {
                
            }

        }

        /// <summary>
        /// Calls when the MenuItem gets clicked
        /// </summary>
        private void MenuItemCallback(object sender, EventArgs e)
        {
            //Show the templates window
            global::QuareTix.MainWindow mainWindow = new global::QuareTix.MainWindow();
            mainWindow.Owner = System.Windows.Application.Current.MainWindow;
            // Modal and owned by the IDE main window, so the callback returns only after the
            // dialog closes.
            mainWindow.ShowDialog();
        }

        /// <summary>
        /// Fetches the Project Type GUID From the Selected project
        /// </summary>
        /// <param name="proj">Selected EnvDTE.Project</param>
        /// <returns>String value that represents the Project Type GUID</returns>
        public string GetProjectTypeGuids(EnvDTE.Project proj)
        {
            // Stays empty when proj is null or the lookup fails, so it matches none of the GUIDs
            // compared by the caller.
            string projectTypeGuids = "";
            try
            {
                if (proj != null)
                {
                    object service = null;
                    IVsSolution solution = null;
                    IVsHierarchy hierarchy = null;
                    IVsAggregatableProject aggregatableProject = null;
                    int result = 0;

                    // proj.DTE serves as the OLE service provider.
                    service = GetService(proj.DTE, typeof(IVsSolution));
                    solution = (IVsSolution)service;
                    result = solution.GetProjectOfUniqueName(proj.UniqueName, out hierarchy);
                    // Reads the static _project, not proj.
                    _selectedProject = _project.Kind;
                    // 0 is S_OK. Any other result leaves the string empty.
                    if (result == 0)
                    {
                        // Get the project type GUID from the project's properties
                        try
                        {
                            aggregatableProject = (IVsAggregatableProject)hierarchy;
                            result = aggregatableProject.GetAggregateProjectTypeGuids(out projectTypeGuids);
                        }
                        catch
                        {
                            // A hierarchy that is not aggregatable fails the cast, so the
                            // project's Kind GUID is used instead.
                            projectTypeGuids = _project.Kind;
                        }

                    }
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message, "Error");
            }
            return projectTypeGuids;
        }

        /// <summary>
        /// Used to Demand the vs service
        /// </summary>
        /// <param name="serviceProvider">Service Proider</param>
        /// <param name="type">Type of Service</param>
        /// <returns>IDE Service Object</returns>
        public object GetService(object serviceProvider, System.Type type)
        {
            // The interface type's COM GUID is used as both the service id and the interface id.
            return GetService(serviceProvider, type.GUID);
        }

        /// <summary>
        /// Used to Demand the vs service
        /// </summary>
        /// <param name="serviceProviderObject">Service Proider</param>
        /// <param name="guid">Guid of the Service</param>
        /// <returns>IDE Service Object</returns>
        public object GetService(object serviceProviderObject, Guid guid)
        {
            object service = null;
            Microsoft.VisualStudio.OLE.Interop.IServiceProvider serviceProvider = null;

            IntPtr objPtr;
            int hr = 0;

            Guid serviceGuid = guid;
            Guid riid = serviceGuid;

            serviceProvider = (Microsoft.VisualStudio.OLE.Interop.IServiceProvider)serviceProviderObject;
            hr = serviceProvider.QueryService(ref serviceGuid, ref riid, out objPtr);

            if (hr != 0)
            {
                // Throws only for failure HRESULTs. A nonzero success code falls through and
                // returns null.
                Marshal.ThrowExceptionForHR(hr);
            }
            else if (!objPtr.Equals(IntPtr.Zero))
            {
                service = Marshal.GetObjectForIUnknown(objPtr);
                // The RCW holds its own reference, so the reference returned by QueryService is
                // released here.
                Marshal.Release(objPtr);                
            }
            return service;

        }

        #endregion
    }
}
