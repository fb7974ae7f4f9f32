// Stand-in for Velvotec.Libraries (the maker's general library, which cannot be had):
// only the members that ProxEditor calls, written from its callers.
namespace Velvotec.Libraries.Collections
{
    /// <summary>
    /// 空かどうかと末尾の要素を問い合わせられるリストです。
    /// </summary>
    public class List<T> : System.Collections.Generic.List<T>
    {
        /// <summary>
        /// 要素がないかどうか
        /// </summary>
        public bool IsEmpty
        {
            get { return Count == 0; }
        }

        /// <summary>
        /// 要素があるかどうか
        /// </summary>
        public bool HasItem
        {
            get { return !IsEmpty; }
        }

        /// <summary>
        /// 末尾の要素
        /// </summary>
        public T LastItem
        {
            get { return this[Count - 1]; }
        }
    }
}
