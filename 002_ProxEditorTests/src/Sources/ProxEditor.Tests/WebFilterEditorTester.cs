using System;
using System.Windows.Forms;
using System.Drawing;
using NUnit.Framework;
using Velvotec.Applications.ProxEditor.Filters;


namespace Velvotec.Applications.ProxEditor.Tests{
	[TestFixture]
	public class WebFilterEditorTester {
		[Test]
		public void Test(){
			var editor = new WebFilterEditor();
			var filter = new WebFilter(
@"Name = ""YahooAuction.Generics.changeLinkBackgroundColor""" + Environment.NewLine +
@"Active = TRUE" + Environment.NewLine +
@"Multi = TRUE" + Environment.NewLine +
@"URL = ""*auctions.yahoo.co.jp*""" + Environment.NewLine +
@"Limit = 10000" + Environment.NewLine +
@"Match = "" - Yahoo![%A5][%AA][%A1][%BC][%A5][%AF][%A5][%B7][%A5][%E7][%A5][%F3]*</title>""" + Environment.NewLine +
@"Replace = ""&#12458;&#12540;&#12463;&#12471;&#12519;&#12531;""" + Environment.NewLine +
@"          ""<style type=""text/css"">""" + Environment.NewLine +
@"          "".pad01 a:visited{ background-color:silver }""" + Environment.NewLine +
@"          "".pad01 a:hover{ background-color:red;color:white }""" + Environment.NewLine +
@"          "".pad01 a:active{ background-color:silver }""" + Environment.NewLine +
@"          "".pad0103txt a:visited{ background-color:silver }""" + Environment.NewLine +
@"          "".pad0103txt a:hover{ background-color:red; color:white }""" + Environment.NewLine +
@"          "".pad0103txt a:active{ background-color:silver }""" + Environment.NewLine +
@"          ""</style>""" + Environment.NewLine

			);
			editor.InitializeBy( filter);

			var form = new Form();
			form.Size = new Size( 800,800);
			form.Font = new Font("メイリオ", 12);
			editor.Dock = DockStyle.Fill;
			form.Controls.Add(editor);
			form.TopMost = true;
			form.ShowDialog();

		}
	}
}
