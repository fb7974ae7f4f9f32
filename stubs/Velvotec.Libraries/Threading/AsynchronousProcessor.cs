// Stand-in for Velvotec.Libraries (the maker's general library, which cannot be had):
// only the members that ProxEditor calls, written from its callers.
using System.Threading;

namespace Velvotec.Libraries.Threading
{
    /// <summary>
    /// 非同期処理の 1 回の実行を表します。
    /// </summary>
    public class AsynchronousActionArgument
    {
        internal volatile bool IsCanceled;
    }

    /// <summary>
    /// 非同期に行う処理です。
    /// </summary>
    public delegate void AsynchronousAction(AsynchronousActionArgument anArgument);

    /// <summary>
    /// 登録された処理を UI スレッドの外で実行します。
    /// </summary>
    public class AsynchronousProcessor
    {
        private AsynchronousActionArgument _current;

        public event AsynchronousAction Action;

        /// <summary>
        /// 登録された処理を別スレッドで順に実行します。
        /// </summary>
        public void Start()
        {
            var anArgument = new AsynchronousActionArgument();
            _current = anArgument;
            var someActions = Action;
            if (someActions == null)
            {
                return;
            }
            var aThread = new Thread(() =>
            {
                foreach (AsynchronousAction anAction in someActions.GetInvocationList())
                {
                    if (anArgument.IsCanceled)
                    {
                        return;
                    }
                    anAction(anArgument);
                }
            });
            aThread.IsBackground = true;
            aThread.Start();
        }

        /// <summary>
        /// 実行中の処理のうち、まだ始まっていないものを取りやめます。
        /// </summary>
        public void Cancel()
        {
            var anArgument = _current;
            if (anArgument != null)
            {
                anArgument.IsCanceled = true;
            }
        }
    }
}
