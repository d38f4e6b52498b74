using System.Windows.Forms;


namespace JalriMex.Install
{
  /// <summary>
  /// Loads the FrmMain form and runs it
  /// </summary>
  public class FrmInit
    {
      public void FrmInit_Load()
      {
        // Blocks until FrmMain closes, running the message loop on this thread.
        Application.Run(new FrmMain());
      }
    }
}
