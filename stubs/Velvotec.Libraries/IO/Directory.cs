// Stand-in for Velvotec.Libraries (the maker's general library, which cannot be had):
// only the members that ProxEditor calls, written from its callers.
using System;
using Velvotec.Libraries.Collections;

namespace Velvotec.Libraries.IO
{
    /// <summary>
    /// パスで指定するディレクトリです。
    /// </summary>
    public class Directory
    {
        private readonly string _path;

        public Directory(string aPath)
        {
            _path = File.ToFullPath(aPath);
        }

        public bool IsExists
        {
            get { return System.IO.Directory.Exists(_path); }
        }

        public string FullName
        {
            get { return _path; }
        }

        /// <summary>
        /// 直下のファイルを名前順に返します。
        /// </summary>
        public List<IFileElement> SubFiles
        {
            get
            {
                var somePaths = System.IO.Directory.GetFiles(_path);
                Array.Sort(somePaths, StringComparer.Ordinal);
                var someFiles = new List<IFileElement>();
                foreach (var aPath in somePaths)
                {
                    someFiles.Add(new File(aPath));
                }
                return someFiles;
            }
        }

        /// <summary>
        /// ディレクトリを作成します。既にあれば何もしません。
        /// </summary>
        public void Create()
        {
            System.IO.Directory.CreateDirectory(_path);
        }

        /// <summary>
        /// 中身ごと削除します。
        /// </summary>
        public void Delete()
        {
            System.IO.Directory.Delete(_path, true);
        }
    }
}
