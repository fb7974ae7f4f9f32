// Stand-in for Velvotec.Libraries (the maker's general library, which cannot be had):
// only the members that ProxEditor calls, written from its callers.
using System.IO;
using System.Text;

namespace Velvotec.Libraries.IO
{
    /// <summary>
    /// 名前を持つファイルシステムの要素です。
    /// </summary>
    public interface IFileElement
    {
        string Name { get; }
    }

    /// <summary>
    /// 削除できるファイルシステムの要素です。
    /// </summary>
    public interface IFileSystemElement
    {
        void Delete();
    }

    /// <summary>
    /// パスで指定するファイルです。空のパスは存在しないファイルを表します。
    /// </summary>
    public class File : IFileElement, IFileSystemElement
    {
        private string _path;

        public File(string aPath)
        {
            _path = aPath.IsEmpty() ? "" : ToFullPath(aPath);
        }

        /// <summary>
        /// Windows の '\' も区切り文字として扱い、絶対パスにします。
        /// </summary>
        internal static string ToFullPath(string aPath)
        {
            return Path.GetFullPath(aPath.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Text の読み書きに使うエンコーディング (既定は Shift_JIS)
        /// </summary>
        public Encoding TextEncoding { get; set; } = Encoding.GetEncoding(932);

        public bool IsExists
        {
            get { return _path.HasCharacter() && System.IO.File.Exists(_path); }
        }

        public string Name
        {
            get { return Path.GetFileName(_path); }
        }

        /// <summary>
        /// 拡張子を除いた名前。設定するとディスク上のファイル名を変更します。
        /// </summary>
        public string NameOnly
        {
            get { return Path.GetFileNameWithoutExtension(_path); }
            set { moveTo(Path.Combine(Path.GetDirectoryName(_path), value + Path.GetExtension(_path))); }
        }

        public string Text
        {
            get { return System.IO.File.ReadAllText(_path, TextEncoding); }
            set { System.IO.File.WriteAllText(_path, value, TextEncoding); }
        }

        public void Create()
        {
            System.IO.File.Create(_path).Dispose();
        }

        public void Delete()
        {
            System.IO.File.Delete(_path);
        }

        /// <summary>
        /// ディレクトリへ複製し、複製したファイルを返します。
        /// </summary>
        public IFileElement CopyTo(Directory aDirectory)
        {
            string aTarget = Path.Combine(aDirectory.FullName, Name);
            System.IO.File.Copy(_path, aTarget, true);
            return new File(aTarget) { TextEncoding = TextEncoding };
        }

        /// <summary>
        /// ディレクトリへ移動します。以後このオブジェクトは移動先を指します。
        /// </summary>
        public void MoveTo(Directory aDirectory)
        {
            moveTo(Path.Combine(aDirectory.FullName, Name));
        }

        private void moveTo(string aTarget)
        {
            if (aTarget == _path)
            {
                return;
            }
            System.IO.File.Delete(aTarget);
            System.IO.File.Move(_path, aTarget);
            _path = aTarget;
        }

        public static explicit operator string(File aFile)
        {
            return aFile._path;
        }
    }
}
