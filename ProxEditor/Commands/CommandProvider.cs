/*
 * Two parallel groups of static command slots. The first group serves the whole filter list and
 * the second serves the search result list, so each kind of command exists once per list. The
 * slots are plain settable properties that stay null until assigned, so they must be filled before
 * any command is run through them. The tests use these slots both to run commands directly and to
 * attach handlers, for example ItemDeleted on DeleteFilterCommandForFilterList.
 */
namespace Velvotec.Applications.ProxEditor.Commands
{
    /// <summary>
    /// WebFilterListEditor が登録し、キー操作から実行されるコマンドを保持します
    /// </summary>
    public static class CommandProvider
    {
        // フィルタ一覧
        public static CopyFilterCommand CopyFilterCommand { get; set; }
        public static CreateNewFilterCommand CreateNewFilterCommand { get; set; }
        public static CutFilterCommand CutFilterCommand { get; set; }
        public static DeleteFilterCommand DeleteFilterCommand { get; set; }
        public static PasteFilterCommand PasteFilterCommand { get; set; }
        public static DuplicateFilterCommand DuplicateFilterCommand { get; set; }
        public static WebFilterPropertyChangeCommand WebFilterPropertyChangeCommand { get; set; }
        public static CheckFilterCommand CheckFilterCommand { get; set; }
        public static UncheckFilterCommand UncheckFilterCommand { get; set; }

        // フィルタ検索結果一覧
        public static CreateNewFilterCommand CreateNewFilterCommandForFilterList { get; set; }
        public static DeleteFilterCommand DeleteFilterCommandForFilterList { get; set; }
        public static CopyFilterCommand CopyFilterCommandForFilterList { get; set; }
        public static CutFilterCommand CutFilterCommandForFilterList { get; set; }
        public static PasteFilterCommand PasteFilterCommandForFilterList { get; set; }
        public static DuplicateFilterCommand DuplicateFilterCommandForFilterList { get; set; }
        public static WebFilterPropertyChangeCommand WebFilterPropertyChangeCommandForFilterList { get; set; }
        public static CheckFilterCommand CheckFilterCommandForFilterList { get; set; }
        public static UncheckFilterCommand UncheckFilterCommandForFilterList { get; set; }
    }
}
