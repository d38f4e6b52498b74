// Namespaces that files import and that hold no type of their own here.
namespace JalriMex.LabelBuild.Misc { }
namespace JalriMex.BLL.Utility { }
namespace System.Windows.Utility { }
namespace Cyotek.Windows.Forms { }
