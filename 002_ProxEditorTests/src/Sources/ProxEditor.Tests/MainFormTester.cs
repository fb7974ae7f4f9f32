using System.Windows.Forms;
using NUnit.Framework;
using Velvotec.Applications.ProxEditor;

namespace Velvotec.Applications.ProxEditor.Tests {
	[TestFixture]
	public class MainFormTester{
		[Test]
		public void Test(){
			var form = new MainForm();
			form.ShowDialog();
		}
	}
}
