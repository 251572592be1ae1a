// Stand-in for the Kofax Express host's main window class (Kofax.Eclipse.MainForm.MainForm).
namespace Kofax.Eclipse.MainForm
{
	public class MainForm : System.Windows.Forms.Form
	{
	}
}
