/*
 * Checks the XML files copied to a Resources folder beside the test assembly. Each Windows Forms
 * gallery template must find references in AssemblyDetails.xml, and every reference it finds,
 * along with every reference of the Common item, must carry the version derived from the QuareTix
 * assembly.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace QuareTix.Tests
{
    /// <summary>
    /// The data the gallery and the wizard read beside QuareTix.dll.
    /// </summary>
    public class ShippedDataTests
    {
        [Fact]
        public void EveryGalleryTemplateHasReferencesOfThisAssemblysVersion()
        {
            string resources = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
            // AddAssembly maps references whose version is its own assembly version with "450" inserted at index 4.
            string version = typeof(IWizardImplementation).Assembly.GetName().Version.ToString().Insert(4, "450");
            XElement[] projectItems = XElement.Load(Path.Combine(resources, "AssemblyDetails.xml")).Descendants("ProjectItem").ToArray();
            XElement[] templates = XDocument.Load(Path.Combine(resources, "Template Sources", "Windows Forms.xml")).Root.Elements("Template").ToArray();

            Assert.NotEmpty(templates);
            foreach (XElement template in templates)
            {
                string name = template.Attribute("Name").Value;
                // A ProjectItem applies when its name attribute occurs anywhere inside the
                // template's Name, so one template can draw references from several items.
                XElement[] references = projectItems.Where(p => name.Contains(p.Attribute("name").Value)).Descendants("Reference").ToArray();
                Assert.NotEmpty(references);
                // The trailing comma makes the version match exact, so 15.44501.0.17 would not
                // pass for 15.4450.0.17.
                Assert.All(references.Concat(projectItems.Where(p => p.Attribute("name").Value == "Common").Descendants("Reference")),
                    reference => Assert.Contains("Version=" + version + ",", reference.Value));
            }
        }
    }
}
