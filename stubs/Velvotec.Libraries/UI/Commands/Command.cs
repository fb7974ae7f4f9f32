// Stand-in for Velvotec.Libraries (the maker's general library, which cannot be had):
// only the members that ProxEditor calls, written from its callers.
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Velvotec.Libraries.UI.Commands
{
    /// <summary>
    /// ボタンやメニューから実行できる処理です。
    /// </summary>
    public abstract class Command
    {
        // 項目ごとに、最後にバインドされたコマンド
        private static readonly ConditionalWeakTable<ToolStripItem, StrongBox<Command>> _boundCommands =
            new ConditionalWeakTable<ToolStripItem, StrongBox<Command>>();

        public abstract void Execute();

        /// <summary>
        /// クリックされたときにこのコマンドを実行するようにします。
        /// 同じ項目に後からバインドされたコマンドがあれば、そちらだけを実行します。
        /// </summary>
        public void Bind(ToolStripItem anItem)
        {
            var aBound = _boundCommands.GetOrCreateValue(anItem);
            if (aBound.Value == null) anItem.Click += delegate { aBound.Value.Execute(); };
            aBound.Value = this;
        }
    }
}
