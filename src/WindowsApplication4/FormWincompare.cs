/*
 * A plain form whose constructor only sets its caption to the class name.
 */
using System.Windows.Forms;

namespace WindowsApplication4
{
	/// <summary>
	/// 比較ウインドウ（button1_Click_1 からのみ開かれる）
	/// </summary>
	public class FormWincompare : System.Windows.Forms.Form
	{
		public FormWincompare()
		{
			this.Text = "FormWincompare";
		}
	}
}
