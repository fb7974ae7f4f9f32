// Stand-in for Velvotec.Libraries (the maker's general library, which cannot be had):
// only the members that ProxEditor calls, written from its callers.
using System.Drawing;
using System.Reflection;

namespace Velvotec.Libraries.Resources
{
    /// <summary>
    /// アセンブリの埋め込みリソースを読み込みます。
    /// </summary>
    public abstract class ResourceProviderBase
    {
        private readonly Assembly _assembly;

        protected ResourceProviderBase(Assembly anAssembly)
        {
            _assembly = anAssembly;
        }

        /// <summary>
        /// リソース名の前に付く場所
        /// </summary>
        protected abstract string ResourcePath { get; }

        /// <summary>
        /// 埋め込みリソースからビットマップを作成します。
        /// </summary>
        protected Bitmap createBitmap(string aName)
        {
            return new Bitmap(_assembly.GetManifestResourceStream(aName));
        }
    }
}
