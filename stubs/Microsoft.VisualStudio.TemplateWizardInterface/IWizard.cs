// Stand-in for Visual Studio's Microsoft.VisualStudio.TemplateWizardInterface assembly: the wizard
// interface that an item template's WizardExtension implements, the kind of run Visual Studio starts,
// and the exception a wizard throws to cancel the template. Visual Studio itself calls these members.
using System;
using System.Collections.Generic;
using EnvDTE;

namespace Microsoft.VisualStudio.TemplateWizard
{
    /// <summary>
    /// How the template that runs the wizard was started.
    /// </summary>
    public enum WizardRunKind
    {
        /// <summary>
        /// Only AsNewItem exists here; Visual Studio's enum also has AsNewProject and
        /// AsMultiProject.
        /// </summary>
        AsNewItem
    }

    /// <summary>
    /// Thrown by a wizard to cancel the template that runs it.
    /// </summary>
    public class WizardCancelledException : Exception
    {
        public WizardCancelledException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The members Visual Studio calls on a template's wizard while the template runs.
    /// </summary>
    public interface IWizard
    {
        void BeforeOpeningFile(ProjectItem projectItem);
        void ProjectFinishedGenerating(Project project);
        void ProjectItemFinishedGenerating(ProjectItem projectItem);
        void RunFinished();
        void RunStarted(object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams);
        bool ShouldAddProjectItem(string filePath);
    }
}
