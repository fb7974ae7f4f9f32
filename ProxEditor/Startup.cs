using System;
using System.Windows.Forms;
using Velvotec.Applications.ProxEditor;

namespace Velvotec.Applications.ProxoEditor {
	/// <summary>
	///		ProxEditor の開始点です。
	/// </summary>
	public static class Startup {
		/// <summary>
		/// Windows Forms and its common dialogs require a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main(string[] args) {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Manager.ShowForm();
		}
	}
}
