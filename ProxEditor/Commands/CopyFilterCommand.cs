/*
 * Copies the filters behind the selected list rows to the clipboard as configuration text, each
 * followed by a line break. Any text already on the clipboard is first stored in
 * Manager.ClipboardBackupText, which PasteFilterCommand restores after a paste;
 * DuplicateFilterCommand runs the two in that order.
 */
using System.Text;
using System.Windows.Forms;
using Velvotec.Libraries;
using Velvotec.Libraries.Collections;
using Velvotec.Libraries.UI.Commands;
using Velvotec.Libraries.UI.Lists;
using Velvotec.Applications.ProxEditor.Filters;

namespace Velvotec.Applications.ProxEditor.Commands
{
    /// <summary>
    /// 現在選択されているフィルタをクリップボードにコピーする処理を実行します
    /// </summary>
    public class CopyFilterCommand : Command
    {
        /// <summary>
        /// 操作対象の ListView を指定して初期化する
        /// </summary>
        /// <param name="aView">操作対象の ListView を指定する</param>
        public CopyFilterCommand(ListView aView)
        {
            _view = aView;
        }

        /// <summary>
        /// 操作対象の ListView
        /// </summary>
        private readonly ListView _view;

        /// <summary>
        /// 現在の操作対象リストを返します
        /// </summary>
        public ListView View
        {
            get
            {
                return _view;
            }
        }

        public override void Execute()
        {
            // 対象となるフィルタがなければ中止
            if (View.SelectedItems.Count.IsZero())
            {
                Manager.StatusMessage = "選択されているフィルタがないため処理は行われませんでした";
                return;
            }

            // クリップボードのテキストを保存
            if (Clipboard.ContainsText())
            {
                // Saved only when text is present; otherwise the backup keeps whatever value it
                // held before.
                Manager.ClipboardBackupText = Clipboard.GetText();
            }

            var sb = new StringBuilder();

            int copyCount = 0;

            // キャストして文字列化したあと append していく
            foreach (ListViewItem item in View.SelectedItems)
            {
                copyCount++;
                // Every selected row's Tag must hold a WebFilter; any other Tag makes this cast
                // throw.
                var filter = (WebFilter)item.Tag;
                sb.AppendLine(filter.CreateConfigurationText());
            }

            // クリップボードにコピー
            Clipboard.SetText(sb.ToString());

            // copyCount ends equal to the selected row count, since every row adds one filter.
            Manager.StatusMessage = "計 " + copyCount + " 個のフィルタをコピーしました";
        }

    }
}
