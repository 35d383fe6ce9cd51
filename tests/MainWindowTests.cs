/*
 * Builds the main window's tree node for a product whose projects include each other, and checks
 * that the loop stops with an error node.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ProjectsThatIncludeEachOtherEndInAnErrorNode()
        {
            ScadaProduct product = new ScadaProduct();
            ScadaProject plant = new ScadaProject("plant", "/nowhere/plant");
            ScadaProject a = new ScadaProject("a", "/nowhere/a");
            ScadaProject b = new ScadaProject("b", "/nowhere/b");
            // Plant includes a, a includes b, and b includes a back, so following the includes
            // from plant would never end.
            plant.IncludedProjects.Add("a");
            a.IncludedProjects.Add("b");
            b.IncludedProjects.Add("a");
            a.IsIncluded = b.IsIncluded = true;
            product.Projects.AddRange(new ScadaProject[] { plant, a, b });

            MethodInfo createProductNode = typeof(FrmMain).GetMethod("CreateProductNode", BindingFlags.NonPublic | BindingFlags.Instance);
            TreeNode productNode = (TreeNode)createProductNode.Invoke(FrmMain.Instance, new object[] { product });

            // The path runs from the product node to plant, then a, then b, one level each.
            TreeNode includedB = productNode.Nodes[0].Nodes[0].Nodes[0];
            Assert.Equal("b", includedB.Text);
            Assert.Equal("Project includes itself: 'a'", includedB.Nodes[0].Text);
        }
    }
}
