/*
 * Constructors for the two editor controls; each builds its child controls through its
 * designer-generated InitializeComponent.
 */
using Autofac.Util;
using JalriMex.LabelBuild.Utility;
using System.Windows.Forms;

namespace JalriMex.UI
{
    public partial class UCPicture : UserControl
    {

        public UCPicture()
        {
            InitializeComponent();
        }
    }

    public partial class UCSize : UserControl
    {
        public UCSize()
        {
            InitializeComponent();
        }
    }
}
