/*
 * Backs the item-template picker dialog. At construction it reads the control templates from an
 * XML file beside the assembly, collects qualifying version keys from the registry, and lists
 * platform names from the template-source folder. The view binds to its notifying properties and
 * to four ButtonCommandBinding commands that call its private handlers. Search filters
 * ControlsList against the untouched TempControlsList copy. Adding an item closes the dialog,
 * writes choices into static ProjectDetails, builds a zip template name and asks the IDE to add
 * that template under the selected Solution Explorer nodes.
 */
using Syncfusion.Windows.Tools.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;
using System.Diagnostics;
using Microsoft.Win32;
using Syncfusion.QuareTix;
namespace QuareTix
{
    /// <summary>
    /// Static state shared with the package class. The package sets TargetProjectLanguage while
    /// deciding menu visibility. AddItemClicked sets TargetControl and TargetPlatform before
    /// TargetProjectTemplate reads them, and SelectedItemVersion mirrors the view model property.
    /// Being static, the values outlive each dialog instance.
    /// </summary>
    internal static class ProjectDetails
    {
        public static string TargetControl;
        public static string TargetPlatform;
        public static ProjectLanguage TargetProjectLanguage;
        public static string SelectedItemVersion;
        public static bool isAddSyncfusionItemSelected = false;
    }
    public class ViewModel : INotifyPropertyChanged
    {
        #region Variables
       
        /// <summary>
        /// The bound list that search filters in place. It is cleared and refilled rather than
        /// replaced, so bound views receive collection-change notifications.
        /// </summary>
        private ObservableCollection<ControlDetails> controlsList;
		/// <summary>
		/// Master list of every template entry from the XML. Search and clear restore ControlsList
		/// from it, and both lists share the same ControlDetails instances.
		/// </summary>
		private ObservableCollection<ControlDetails> tempControlsList;
		private List<string> supportedVersions;
        private ObservableCollection<string> platformsList;
        /// <summary>
        /// Image paths are URI strings built from the assembly folder. They are set at field
        /// initialization, where only the static GetFullPath can be called.
        /// </summary>
        private string searchButtonImage = GetFullPath("\\Resources\\Search-Icon.png");
        private string closeButtonImagePath = GetFullPath("\\Resources\\close.png");
        private string syncfusionLogoImagePath = GetFullPath("\\Resources\\company-logo.png");
        private string backButtonImagePath = GetFullPath("\\Resources\\Back-Icon.png");
        private string selectedControlName;
        private string selectedControlNameText;
        private string selectedControlDescription;
        private string selectedControlImgPath;
        private string searchText;
        private EnvDTE.Project wizardProject;
        /// <summary>
        /// Cached result of TargetProjectTemplate. It is reassigned only for the Windows Forms
        /// platform; otherwise it keeps its earlier value or the empty string.
        /// </summary>
        private string targetTemplateName=string.Empty;
        private int tabSelectedIndex;
        private string selectedItemVersion;
        /// <summary>
        /// Stays hidden until a search yields no matches.
        /// </summary>
        private Visibility _isInvalidSearch = Visibility.Hidden;
        private bool _isSearchBoxEnable = true;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of this class
        /// </summary>
        public ViewModel()
        {
            try
            {
                // ControlsList is assigned through its setter, which raises PropertyChanged; the
                // other collections are written to their fields directly.
                ControlsList = new ObservableCollection<ControlDetails>();
                tempControlsList = new ObservableCollection<ControlDetails>();
                platformsList = new ObservableCollection<string>();
                supportedVersions = new List<string>();

                BackButton = new ButtonCommandBinding(BackButtonClicked);
                AddItemButton = new ButtonCommandBinding(AddItemClicked);
                ClearSearchButton = new ButtonCommandBinding(ClearSearchButtonClicked);
                HelpButton = new ButtonCommandBinding(HelpButtonClicked);

                // Commands start disabled because isEnabled defaults to false, so each one is
                // switched on here. The SelectedControlName setter later toggles AddItemButton.
                BackButton.IsEnabled = true;
                HelpButton.IsEnabled = true;
                AddItemButton.IsEnabled = true;
                ClearSearchButton.IsEnabled = true;
                TabSelectedIndex = 0;
                ProjectDetails.isAddSyncfusionItemSelected = true;


                //Loads the templates xml
                XDocument xDoc = XDocument.Load(GetFullPath("\\Resources\\Template Sources\\Windows Forms.xml"));
                // Each Template element under the TemplateItems root becomes one list entry below.
                // A missing root yields an empty list.
                List<XElement> templateItems = xDoc.Elements("TemplateItems").Elements("Template").ToList();
                
                //Gets Supported Versions

                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Syncfusion\Essential Suite\InstalledVersions");
				// OpenSubKey returns null when the key is absent, and this call then throws. The
				// catch below ends construction, so templates and platforms are not loaded.
				string[] registrykeysList = registryKey.GetSubKeyNames();

				foreach (string key in registrykeysList)
				{
				    // Worked case: key 14.2 splits to 14, parses to 14 and passes the >= 13 test.
				    // Key 12.4 gives 12, and a key with no dot or a non-numeric head keeps 0, so
				    // both are skipped.
				    int checkVersion = 0;
					string checkKeyName=string.Empty;
                    if (key.Contains('.'))
                    {
                        checkKeyName = key.Split('.')[0];
                        int result;
                        if (Int32.TryParse(checkKeyName, out result))
                        {
                            checkVersion = int.Parse(checkKeyName);
                        }
                    }
					if (checkVersion >= 13)
					{
						if (registryKey != null)
						{
						    // Opens the per-version subkey by appending the version key name to
						    // the parent path.
						    RegistryKey subKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Syncfusion\Essential Suite\InstalledVersions\" + key);

						    string keyValue = subKey.GetValue("Windows") as string;
						    string essentialStudioValue = subKey.GetValue("Essential Studio") as string;
						    string[] components = null;
						    // The Essential Studio value is a comma-separated list split without
						    // trimming. An entry counts only if it equals Windows exactly, so
						    // Base,Windows matches.
						    if (essentialStudioValue != null)
						    {
						        components = essentialStudioValue.Split(',');

						    }

						    // A Windows value with any content marks the version as supported;
						    // otherwise the component list is checked. A list that names Windows
						    // twice adds the key twice.
						    if (keyValue != null)
						    {
						        supportedVersions.Add(key);
						    }
						    else if (essentialStudioValue != null)
						    {
						        foreach (string component in components)
						        {
						            if (component == "Windows")
						            {
						                supportedVersions.Add(key);
						            }
						        }
						    }

							
						}
					}
				}

				//A version is supported when its key under HKEY_LOCAL_MACHINE "...\InstalledVersions\(VersionName)"
				//holds a "Windows" value or lists "Windows" in its "Essential Studio" value
				if (supportedVersions.Count > 1)
				{
					// Sort followed by Reverse gives descending string order, so 13.1 and 14.2
					// become 14.2, 13.1. The comparison is between whole strings, not numeric
					// parts.
					supportedVersions.Sort();
					supportedVersions.Reverse();
				}

                //Assigns the control information
                foreach (XElement element in templateItems)
                {
                    // A missing Name, Description, DisplayImage or SelectionImage attribute makes
                    // .Value throw, and loading stops in the catch. Image attributes are relative
                    // paths passed through GetFullPath.
                    ControlDetails controlDetails = new ControlDetails();
                    controlDetails.ControlName = element.Attribute("Name").Value;
                    controlDetails.ControlDescription = element.Attribute("Description").Value;
                    controlDetails.DisplayImgPath = GetFullPath(element.Attribute("DisplayImage").Value);
                    controlDetails.SelectionImgPath = GetFullPath(element.Attribute("SelectionImage").Value);
                    ControlsList.Add(controlDetails);
					// The same instance goes into both lists, so a change to an entry shows in
					// either list.
					tempControlsList.Add(controlDetails);
                }

                //Gets platform list
                {
                    // LocalPath turns the file URI from GetFullPath back into a file-system path
                    // that Directory.GetFiles accepts.
                    var resultPath = new Uri(GetFullPath("\\Resources\\Template Sources")).LocalPath;
                    string[] platformList = System.IO.Directory.GetFiles(resultPath);
                    foreach (string item in platformList)
                    {
                        // Platform names are the XML file names without extension, so ...\Windows
                        // Forms.xml becomes Windows Forms. Replace strips every .xml in the full
                        // path before GetFileName takes the last segment.
                        PlatformsList.Add(System.IO.Path.GetFileName(item.Replace(".xml", string.Empty)));
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure above ends construction here with a message box. Collections
				// assigned before the failure stay usable but may be empty.
				MessageBox.Show(ex.Message, "Error Message");
			}
		}
        #endregion

        #region Properties
		/// <summary>
        /// Fetches the Back Button information
        /// </summary>
        public ButtonCommandBinding BackButton { get; set; }

        /// <summary>
		/// Fetches the Clear Search Button information
        /// </summary>
		public ButtonCommandBinding ClearSearchButton { get; set; }
        
        /// <summary>
        /// Fetches the Help Button information
        /// </summary>
		public ButtonCommandBinding HelpButton { get; set; }

        /// <summary>
        /// Fetches the Add Item Button information
        /// </summary>
		public ButtonCommandBinding AddItemButton { get; set; }


        /// <summary>
        /// Bound enable flag for the search box. Within this class only BackButtonClicked sets it,
        /// and always to true.
        /// </summary>
        public bool IsSearchBoxEnable
        {
            get { return _isSearchBoxEnable; }
            set
            {
                _isSearchBoxEnable = value;
                NotifyPropertyChanged("IsSearchBoxEnable");
            }
        }

        /// <summary>
        /// Fetches the Back Button Image Path
        /// </summary>
        public string BackButtonImagePath
        {
            get { return backButtonImagePath; }
            set { 
                backButtonImagePath = value;
                NotifyPropertyChanged("BackButtonImagePath");
            }
        }

        /// <summary>
        /// Fetches the Search Button Image
        /// </summary>
        public string SearchButtonImage
        {
            get { return searchButtonImage; }
            set
            {
                searchButtonImage = value;
                NotifyPropertyChanged("SearchButtonImage");
            }
        }

        
        /// <summary>
        /// Fetches the Close Button Image Path
        /// </summary>
        public string CloseButtonImagePath
        {
            get { return closeButtonImagePath; }
            set {
                closeButtonImagePath = value;
                NotifyPropertyChanged("CloseButtonImagePath");
            }
        }

        /// <summary>
        /// Fetches the Logo Image Path
        /// </summary>
        public string SyncfusionLogoImagePath
        {
            get { return syncfusionLogoImagePath; }
            set { 
                syncfusionLogoImagePath = value;
                NotifyPropertyChanged("SyncfusionLogoImagePath");
            }
        }

        /// <summary>
        /// Fetches the Search Text
        /// </summary>
        public string SearchText
        {
            get { return searchText; }
            set
            {
                searchText = value;
                // Empty text restores the full list and hides the no-results indicator. Other text
                // switches the icon to the close image and filters. Notification comes last, so
                // ControlsList is already updated when the view sees the new text.
                if (string.IsNullOrEmpty(searchText))
                {
                    SearchButtonImage = GetFullPath("\\Resources\\Search-Icon.png");
                    IsInvalidSearch = Visibility.Hidden;
                    ControlsListRefresh();
                }
                else
                {
                    SearchButtonImage = GetFullPath("\\Resources\\Search-Close.png");
                    SearchItemTemplates(searchText);
                }
                NotifyPropertyChanged("SearchText");
               
            }
        }

        /// <summary>
        /// Fetches the Wizard Page Index
        /// </summary>
        public int TabSelectedIndex
        {
            get { return tabSelectedIndex; }
            set 
            { 
                tabSelectedIndex = value;
                NotifyPropertyChanged("TabSelectedIndex");
            }
        }
        
        /// <summary>
        /// Fetches the Selected Control Image Path
        /// </summary>
        public string SelectedControlImgPath
        {
            get { return selectedControlImgPath; }
            set { 
                selectedControlImgPath = value;
                NotifyPropertyChanged("SelectedControlImgPath");
            }
        }

        /// <summary>
        /// Fetches the Selected Control Description
        /// </summary>
        public string SelectedControlDescription
        {
            get { return selectedControlDescription; }
            set { 
                selectedControlDescription = value;
                NotifyPropertyChanged("SelectedControlDescription");
            }
        }

        /// <summary>
        /// Fetches the Selected Control Name
        /// </summary>
        public string SelectedControlName
        {
            get { return selectedControlName; }
            set {
                selectedControlName = value;

                // Add Item is enabled only for a non-empty name without invalid file-name
                // characters, because the name becomes the new file's name in AddItemClicked. For
                // example, Form2 enables it and Form:2 disables it.
                if (!IsValidFilename(selectedControlName) || string.IsNullOrEmpty(selectedControlName))
                {
                    AddItemButton.IsEnabled = false;
                }
                else
                {
                    AddItemButton.IsEnabled = true;
                }
                NotifyPropertyChanged("SelectedControlName");
            }
        }

        /// <summary>
        /// Fetches the Selected Control Name Text
        /// </summary>
        public string SelectedControlNameText
        {
            get { return selectedControlNameText; }
            set { 
                selectedControlNameText = value;
                NotifyPropertyChanged("SelectedControlNameText");
            }
        }

        /// <summary>
        /// Fetches the Controls List
        /// </summary>
        public ObservableCollection<ControlDetails> ControlsList
        {
            get { return controlsList; }
            set { 
                controlsList = value;
                NotifyPropertyChanged("ControlsList");
            }
        }

		/// <summary>
		/// Fetches the Controls List
		/// </summary>
		public ObservableCollection<ControlDetails> TempControlsList
		{
			get { return tempControlsList; }
			set {
				tempControlsList = value;
				NotifyPropertyChanged("TempControlsList");
			}
		}

        /// <summary>
        /// Fetches the Platforms List
        /// </summary>
        public ObservableCollection<string> PlatformsList
        {
            get { return platformsList; }
            set { 
                platformsList = value;
                NotifyPropertyChanged("PlatformsList");
            }
        }

		/// <summary>
		/// Fetches the Supported Versions
		/// </summary>
		public List<string> SupportedVersions
		{
			get { return supportedVersions; }
			set { 
				supportedVersions = value;
				NotifyPropertyChanged("SupportedVersions");
			}
		}

        /// <summary>
        /// /Gets or sets the property that indicates if there are search result
        /// </summary>
        public Visibility IsInvalidSearch
        {
            get { return _isInvalidSearch; }
            set
            {
                _isInvalidSearch = value;
                NotifyPropertyChanged("IsInvalidSearch");
            }
        }

		/// <summary>
		/// Fetches the Selected Item Version
		/// </summary>
		public string SelectedItemVersion
		{
			get { return selectedItemVersion; }
			set {
				selectedItemVersion = value;
				NotifyPropertyChanged("SelectedItemVersion");
				// Copies the choice into static ProjectDetails so code outside this view model can
				// read it.
				ProjectDetails.SelectedItemVersion = selectedItemVersion;
			}
		}
		#endregion

		#region Methods


        /// <summary>
        /// Fetches a filename status, invalid file names detected
        /// </summary>
        /// <param name="filename">Returns if File Name is valid or Invalid</param>
        /// <returns>Returns true or false</returns>
        private bool IsValidFilename(string filename) 
        {
            // Uses the platform's invalid file-name characters. IndexOfAny returns -1 when none
            // occur, so any non-negative index means the name is invalid.
            char[] illegalChars = System.IO.Path.GetInvalidFileNameChars();
            return filename.IndexOfAny(illegalChars) < 0;
        }

        /// <summary>
        /// Searches the Control Templates with the search text
        /// </summary>
        /// <param name="filteredText">Text to be searched in the TemplatesList</param>
        private void SearchItemTemplates(string filteredText)
        {
            try
            {
                
                // Trimming first makes whitespace-only input behave like empty text.
                filteredText = filteredText.Trim();
                ObservableCollection<ControlDetails> tempControlDetails = new ObservableCollection<ControlDetails>(); 
                // Restores the full list first, so each search starts from all entries rather than
                // the previous result. The snapshot lets ControlsList be cleared while the loop
                // below reads the copy.
                ControlsListRefresh();
                foreach (ControlDetails controlDetail in ControlsList)
                {
                    tempControlDetails.Add(controlDetail);
                }
                ControlsList.Clear();
                foreach (ControlDetails control in tempControlDetails)
                {
                    // Case-insensitive substring match on the name only: gr keeps entries named
                    // Grid and DataGrid.
                    if (filteredText != string.Empty && control.ControlName.ToLower().Contains(filteredText.ToLower()))
                    {
                        ControlsList.Add(control);
                        
                    }
                }
                if (ControlsList.Count == 0)
                {
                    IsInvalidSearch = Visibility.Visible;
                }
                else
                {
                    IsInvalidSearch = Visibility.Hidden;
                }
                // Trimmed-empty text refills the full list and leaves the no-results indicator
                // visible.
                if (filteredText==string.Empty)
                {
                    ControlsListRefresh();
                    IsInvalidSearch = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Executes when the clear search button is clicked
        /// </summary>
        private void ClearSearchButtonClicked()
        {
            try
            {
                // Assigning SearchText runs its setter, which restores the list and resets the
                // icon. The assignment is skipped when the text is already empty.
                if (!string.IsNullOrEmpty(SearchText))
                {
                    SearchText = string.Empty;
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Executes when the help button is clicked
        /// </summary>
        private void HelpButtonClicked()
        {
            try
            {
                
                // Opens the support page through the shell's default handler.
                Process.Start("https://www.vendor.example/support/");
            }
            catch (System.Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Executes when the back button is clicked
        /// </summary>
        private void BackButtonClicked()
        {
            try
            {
                // Returns to the first wizard page, clears the search and re-enables the search
                // box.
                TabSelectedIndex = 0;
                SearchText = string.Empty;
                IsSearchBoxEnable = true;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Executes when the Add Item button is clicked
        /// </summary>
        private void AddItemClicked()
        {
            try
            {
                // The dialog closes before the project is changed. Any later exception still
                // reaches the catch and shows a message box.
                CloseMainWindow();
                ProjectDetails.TargetControl = SelectedControlNameText;
                // Targets the first active solution project. The package stores its own copy of
                // that first project, and the name check below compares against it.
                var projects = (Array)QuareTixPackage.dte.ActiveSolutionProjects;
                wizardProject = (EnvDTE.Project)projects.GetValue(0);
                var solution = QuareTixPackage.dte.Solution as EnvDTE80.Solution2;
                var uiWindow = QuareTixPackage._dte.ToolWindows.SolutionExplorer;
                Array selectedItems = (Array)uiWindow.SelectedItems;
                string projFullName = wizardProject.FullName;
                string projDocfile = Path.GetFileName(projFullName);
                // The project file name picks the language: a name containing csproj gives cs and
                // CSharp, anything else vb and VisualBasic.
                string projExtension = projDocfile.Contains("csproj") ? "cs" : "vb";
                string projKind = projExtension == "cs" ? "CSharp" : "VisualBasic";
                // After the loop, TargetPlatform holds the last platform name in the list.
                foreach (string item in PlatformsList)
                {
                    ProjectDetails.TargetPlatform = item;
                }
                // For example, control Grid in a C# project with platform Windows Forms yields
                // Gridcs.zip. GetProjectItemTemplate resolves that name to a full template path
                // for the language.
                string templateName = TargetProjectTemplate(projExtension);
                string templatePath = solution.GetProjectItemTemplate(templateName, projKind);

                if (selectedItems != null)
                {
                    EnvDTE.ProjectItem projectItem;
                    // For each selected Solution Explorer node: a project item receives the new
                    // file inside it. A node that is not a project item but whose name equals the
                    // stored project's name gets the file at the project root. Other nodes are
                    // ignored, so selecting two folders adds one file to each.
                    foreach (EnvDTE.UIHierarchyItem view in selectedItems)
                    {
                        projectItem = view.Object as EnvDTE.ProjectItem;

                        if (projectItem != null)
                        {
                            projectItem.ProjectItems.AddFromTemplate(templatePath, SelectedControlName + "." + projExtension);
                        }
                        else if (view.Name.Equals(QuareTixPackage._project.Name))
                        {
                            wizardProject.ProjectItems.AddFromTemplate(templatePath, SelectedControlName + "." + projExtension);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Message");
            }


        }

        /// <summary>
        /// Closes the Main Window
        /// </summary>
        private void CloseMainWindow()
        {
            try
            {
                WindowCollection wndcol = System.Windows.Application.Current.Windows;
                
                // Closes the first window named SyncItemTemplateWindow and stops iterating right
                // after.
                foreach (Window window in wndcol)
                {
                    if(window.Name=="SyncItemTemplateWindow")
                    {
                        window.Close();
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

		/// <summary>
		/// Refresh the Controls List
		/// </summary>
        private void ControlsListRefresh()
        {
            try
            {
                // Clears and refills in place instead of assigning a new collection, so bound
                // views keep the instance they hold.
                ControlsList.Clear();
                foreach (ControlDetails details in TempControlsList)
                {
                    ControlsList.Add(details);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

	    /// <summary>
        /// Fetches the Project Template Name
        /// </summary>
        /// <returns>String value which represents the template name</returns>
        public string TargetProjectTemplate(string projectExtension)
        {
            try
            {
                // Joins control name and extension with no separator, so Grid and vb give Gridvb.
                // The .zip suffix is added only for the Windows Forms platform.
                string templateName = ProjectDetails.TargetControl + projectExtension;
                if (ProjectDetails.TargetPlatform == "Windows Forms")
                {
                    targetTemplateName = templateName + ".zip";
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            // Returns the field, so a platform other than Windows Forms yields what an earlier
            // call stored, or the empty string on first use.
            return targetTemplateName;
        }

		/// <summary>
		/// Fetches the Editor Path
		/// </summary>
		/// <param name="localPath">Gets the Editor Local Path</param>
		/// <returns>Returns the Editor full path</returns>
		private static string GetFullPath(string localPath)
		{
			// CodeBase is the assembly location as a URI. Its directory part plus a backslash-led
			// relative path is turned back into a URI string, which image bindings and
			// XDocument.Load both accept.
			return new Uri(Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase) + localPath).ToString();
		}
	

        #endregion

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached. The names passed must match property
        /// names for bindings to refresh.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }

    /// <summary>
    /// Minimal ICommand: Execute invokes the handler without checking IsEnabled, while CanExecute
    /// reports IsEnabled so bound buttons gray out.
    /// </summary>
    public class ButtonCommandBinding : ICommand
    {

        readonly Action handler;
        bool isEnabled;
        public ButtonCommandBinding(Action handler)
        {
            this.handler = handler;
        }
        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                // CanExecuteChanged is raised only on an actual change, which prompts bound
                // controls to query CanExecute again.
                if (value != isEnabled)
                {
                    isEnabled = value;
                    if (CanExecuteChanged != null)
                    {
                        CanExecuteChanged(this, EventArgs.Empty);
                    }
                }
            }
        }
        public bool CanExecute(object parameter)
        {
            return IsEnabled;
        }
        public event EventHandler CanExecuteChanged;
        public void Execute(object parameter)
        {
            handler();
        }
    }

    /// <summary>
    /// Static holders; the package stores the IDE status bar service here during initialization.
    /// </summary>
    public class ProjectConfig
    {
        public static EnvDTE80.DTE2 dte;
        public static Microsoft.VisualStudio.Shell.Interop.IVsStatusbar statusBarInstance=null;
    }

   

   
   
}
