/*
 * Panel of width, height, X and Y number boxes plus a location picker.
 */
using System.Windows.Forms;

using JalriMex.LabelBuild.Utility;

namespace JalriMex.UI
{
    public partial class UCPosition : UserControl
    {
        public UCPosition()
        {
            InitializeComponent();
        }
    }
}
