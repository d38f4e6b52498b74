/*
 * Declares GrantController as a public class with no members.
 */
using JalriMex.LabelBuild.Model;
using JalriMex.LabelBuild.Model.Enums;
using JalriMex.LabelBuild.Utility;
using Cyotek.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public class GrantController
    {
    }
}
