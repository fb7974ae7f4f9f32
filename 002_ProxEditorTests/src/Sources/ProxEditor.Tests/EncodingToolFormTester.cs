using NUnit.Framework;
using Velvotec.Applications.ProxEditor.Filters;

namespace Velvotec.Applications.ProxEditor.Tests{
	[TestFixture]
	public class EncodingToolFormTester {
		[Test]
		public void Test() {
			var form = new EncodeToolForm();
			form.ShowDialog();

		}

	}
}
