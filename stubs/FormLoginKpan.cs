// Stand-in for the maker's sign-in dialog that gates the server-wide item search: the sign-in
// service is not available, so it always refuses (it never returns OK).
using System.Windows.Forms;

namespace GMTool
{
	public class FormLoginKpan : Form
	{
		public FormLoginKpan()
		{
			Text = "登录";
		}

		protected override void OnShown(System.EventArgs e)
		{
			base.OnShown(e);
			DialogResult = DialogResult.Cancel;
		}
	}
}
