/*
 * Handles a click on a template tile. It finds the first active project and the folder selected in
 * Solution Explorer, then picks a numbered name for the new control that no existing file in that
 * folder uses. The tile's ControlDetails and that name are copied into the ViewModel held as
 * DataContext. The search box is then disabled and the view switches to the second tab.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace QuareTix
{
    /// <summary>
    /// This class code behind the AllTemplatesView User Control page.
    /// </summary>
    public partial class AllTemplatesView : UserControl
    {
        public AllTemplatesView()
        {
            InitializeComponent();
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel viewModel = this.DataContext as ViewModel;
            System.Array activeSolutionProjects = (System.Array)Syncfusion.QuareTix.QuareTixPackage.dte.ActiveSolutionProjects;
            EnvDTE.Project project = (EnvDTE.Project)activeSolutionProjects.GetValue(0);
            string selectedProjectLocation = System.IO.Path.GetDirectoryName(project.FullName);
            string projectPath = project.FullName;
            string projectFileName = System.IO.Path.GetFileName(projectPath);
            // Any project file name containing "csproj" is treated as C#, so "App.csproj" gives
            // ".CS"; every other project file gives ".VB".
            string extension = projectFileName.Contains("csproj") ? ".CS" : ".VB";
            // Get the Project SolutionItem
            int i = 1;
            string controlName = string.Empty;
            EnvDTE.UIHierarchy solutionExplorer = Syncfusion.QuareTix.QuareTixPackage._dte.ToolWindows.SolutionExplorer;
            Array selectedItems = (Array)solutionExplorer.SelectedItems;
            string selectedProjectPath = string.Empty;
            // When several nodes are selected, the last one processed sets the path. A node
            // without a ProjectItem counts only if it is the active project itself, and it maps to
            // the project's folder.
            foreach (EnvDTE.UIHierarchyItem item in selectedItems)
            {
                EnvDTE.ProjectItem projectItem = item.Object as EnvDTE.ProjectItem;
                if (projectItem == null && item.Name == project.Name)
                {
                    selectedProjectPath = selectedProjectLocation;
                }
                else if (projectItem != null)
                {
                    selectedProjectPath = projectItem.Properties.Item("FullPath").Value.ToString();
                }
            }
            #region Get Selected Item
            if ((sender as Grid).DataContext is ControlDetails)
            {
                ControlDetails selectedDataContext = (sender as Grid).DataContext as ControlDetails;
                controlName = selectedDataContext.ControlName;
                bool fileExists = true;
                // Counts upward from 1 until a file name is free: for ControlName "Button" with
                // Button1.CS and Button2.CS present, i stops at 3 and the suggested name becomes
                // "Button3".
                while (fileExists)
                {
                    fileExists = System.IO.File.Exists(selectedProjectPath + "\\" + controlName + i + extension);
                    if (fileExists)
                    {
                        i++;
                    }
                }

                // Update values in the view model
                viewModel.SelectedControlName = selectedDataContext.ControlName + i;
                viewModel.SelectedControlNameText = selectedDataContext.ControlName;
                viewModel.SelectedControlDescription = selectedDataContext.ControlDescription;
                viewModel.SelectedControlImgPath = selectedDataContext.DisplayImgPath;
                viewModel.IsSearchBoxEnable = false;
                viewModel.TabSelectedIndex = 1;
            }
        }
            #endregion
    }
}
