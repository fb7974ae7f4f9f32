/*
 * Gathers the WebFilter objects behind all selected rows and opens them together in a modal
 * WebFilterPropertiesForm for viewing and editing; with nothing selected it only sets a status
 * message.
 */
using System.Windows.Forms;
using Velvotec.Libraries;
using Velvotec.Libraries.Collections;
using Velvotec.Libraries.UI.Commands;
using Velvotec.Applications.ProxEditor.Filters;

namespace Velvotec.Applications.ProxEditor.Commands
{
    /// <summary>
    /// 選択された WebFilter オブジェクトのプロパティ表示と編集機能を提供します
    /// </summary>
    public class WebFilterPropertyChangeCommand : Command
    {
        /// <summary>
        /// 操作対象のリストを指定して初期化します
        /// </summary>
        /// <param name="aView">操作対象のリスト</param>
        public WebFilterPropertyChangeCommand(ListView aView)
        {
            _view = aView;
        }

        /// <summary>
        /// 操作対象のリスト
        /// </summary>
        private readonly ListView _view;

        /// <summary>
        /// 操作対象のリストを返します
        /// </summary>
        private ListView View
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

            var filters = new List<WebFilter>();

            // Every selected row's Tag must hold a WebFilter, or the cast below throws.
            foreach (ListViewItem item in View.SelectedItems)
            {
                // キャストして WebFilter オブジェクトを取得
                var filter = (WebFilter)item.Tag;
                // 編集用のリストに追加
                filters.Add(filter);
            }

            // ShowDialog blocks until the form closes; the using declaration then disposes the
            // form when Execute returns, and this method does not refresh the rows itself.
            using var form = new WebFilterPropertiesForm();
            form.InitializeBy(filters);
            form.ShowDialog();
        }

    }
}
