using NUnit.Framework;
using Velvotec.Applications.ProxoEditor;

namespace Velvotec.Applications.ProxEditor.Tests{
	[TestFixture]
	public class StartupTester {
		[Test ]
		public void TestMain(){
			Startup.Main( null);
		}

	}
}
