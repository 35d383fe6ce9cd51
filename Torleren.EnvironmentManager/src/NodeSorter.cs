using System;
using System.Windows.Forms;
using System.Collections;

namespace Torleren.EnvironmentManager
{
    /// <summary>
    /// Used as a TreeView sorter.
    /// </summary>
    public class NodeSorter : IComparer
    {
        // Known products are ordered by version, newest first;
        // other nodes are ordered by their text.
        public int Compare(object x, object y)
        {
            TreeNode tx = x as TreeNode;
            TreeNode ty = y as TreeNode;

            // The Products indexer is expected to return null for unknown names. Two products
            // compare by Version number part by part, so for example "10.0" sorts before "9.0";
            // a version that is not a number compares as a string.
            ScadaProduct productX = ProductManager.Instance.Products[tx.Name];
            ScadaProduct productY = ProductManager.Instance.Products[ty.Name];
            Version vx, vy;

            // If only one of the two nodes is a product, the pair falls back to comparing by text.
            if ((productX != null) && (productY != null))
                return (Version.TryParse(productX.Version, out vx) && Version.TryParse(productY.Version, out vy)) ? vy.CompareTo(vx) : string.Compare(productY.Version, productX.Version);
            else
                return (string.Compare(tx.Text, ty.Text));
        }
    }
}
