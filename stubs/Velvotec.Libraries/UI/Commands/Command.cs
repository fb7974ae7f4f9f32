// Stand-in for Velvotec.Libraries (the maker's general library, which cannot be had):
// only the members that ProxEditor calls, written from its callers.
using System.Windows.Forms;

namespace Velvotec.Libraries.UI.Commands
{
    /// <summary>
    /// ボタンやメニューから実行できる処理です。
    /// </summary>
    public abstract class Command
    {
        public abstract void Execute();

        /// <summary>
        /// クリックされたときにこのコマンドを実行するようにします。
        /// </summary>
        public void Bind(ToolStripItem anItem)
        {
            anItem.Click += delegate { Execute(); };
        }
    }
}
