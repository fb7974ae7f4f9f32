/*
 * Keeps the tool's settings as public writable properties and stores them as Key=Value lines in a
 * UTF-8 file. The file is named after the assembly, with the extension .settings. The constructor
 * works out that path and loads it; if the file is missing, the defaults stay. Properties are
 * found by reflection, so a newly added public writable property is saved and loaded without
 * further code. Values go through TypeDescriptor invariant-culture strings, and int[] is handled
 * as a comma list. Per-filter encodings share the file under keys that start with "Filter.".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using Velvotec.Applications.ProxEditor.Filters;

namespace Velvotec.Applications.ProxEditor.Settings
{
    /// <summary>
    /// このツールの動作に関する設定データ
    /// </summary>
    /// <remarks>アセンブリと同じ場所の "名前=値" の行からなるファイル (ProxEditor.settings) に保存します。</remarks>
    public class SettingData
    {
        /// <summary>
        /// フィルタごとのエンコードを保存するときのキーの接頭辞
        /// </summary>
        private const string FilterKeyPrefix = "Filter.";

        /// <summary>
        /// 設定ファイルのパス
        /// </summary>
        private readonly string _filePath;

        /// <summary>
        /// フィルタのハッシュ値の文字列とエンコード種別の対応
        /// </summary>
        private readonly Dictionary<string, EncodeKind> _filterEncodingDictionary = new Dictionary<string, EncodeKind>();

        /// <summary>
        /// アセンブリと同じ場所の設定ファイルを読み込んで初期化します
        /// </summary>
        public SettingData(Assembly anAssembly)
        {
            // For example, C:\Tools\ProxEditor.exe gives C:\Tools\ProxEditor.settings.
            _filePath = Path.ChangeExtension(anAssembly.Location, ".settings");
            load();
        }

        public string ProxomitronFilePath { get; set; } = "";

        public string ProxomitronConfigFilePath { get; set; } = "";

        public Size MainFormSize { get; set; } = new Size(1114, 610);

        public Point MainFormLocation { get; set; } = new Point(50, 50);

        public int WebFilterListEditorWidth { get; set; } = 411;

        public Font ListViewFont { get; set; } = new Font("MS UI Gothic", 10F);

        public Font EditorFont { get; set; } = new Font("MS Gothic", 10F);

        public bool IsEnabledColumnClickForSort { get; set; } = false;

        public bool IsShowEncodingSelectFormForMultiByteCharacter { get; set; } = true;

        /// <summary>
        /// フィルタ一覧の 5 つのカラムの幅
        /// </summary>
        public int[] ColumnsWidths { get; set; } = new int[] { 22, 150, 110, 60, 60 };

        public Point EncodingToolFormLocation { get; set; } = new Point(100, 100);

        public Size EncodingToolFormSize { get; set; } = new Size(534, 378);

        /// <summary>
        /// データを読み込んでいる最中かどうか (保存しません)
        /// </summary>
        public bool IsLoadingData { get; set; }

        /// <summary>
        /// フィルタのハッシュ値の文字列とエンコード種別の対応
        /// </summary>
        public Dictionary<string, EncodeKind> FilterEncodingDictionary
        {
            get { return _filterEncodingDictionary; }
        }

        /// <summary>
        /// 設定をファイルに保存します
        /// </summary>
        public void Save()
        {
            var aBuilder = new StringBuilder();
            foreach (var aProperty in savedProperties())
            {
                // toText calls GetType on the value, so every saved property must be non-null
                // here.
                aBuilder.AppendLine(aProperty.Name + "=" + toText(aProperty.GetValue(this, null)));
            }
            foreach (var aPair in FilterEncodingDictionary)
            {
                // The enum is written by its member name, which load reads back with Enum.Parse.
                aBuilder.AppendLine(FilterKeyPrefix + aPair.Key + "=" + aPair.Value);
            }
            // Rewrites the whole file each time.
            File.WriteAllText(_filePath, aBuilder.ToString(), Encoding.UTF8);
        }

        private void load()
        {
            if (!File.Exists(_filePath))
            {
                return;
            }

            var someValues = new Dictionary<string, string>();
            foreach (var aLine in File.ReadAllLines(_filePath, Encoding.UTF8))
            {
                // Splits at the first '='. So "A=b=c" gives key "A" and value "b=c", and a line
                // with no '=' is skipped.
                int anIndex = aLine.IndexOf('=');
                if (anIndex < 0)
                {
                    continue;
                }
                string aKey = aLine.Substring(0, anIndex);
                string aValue = aLine.Substring(anIndex + 1);
                if (aKey.StartsWith(FilterKeyPrefix))
                {
                    // A later line with the same key overwrites an earlier one. An unknown enum
                    // name throws out of the constructor.
                    _filterEncodingDictionary[aKey.Substring(FilterKeyPrefix.Length)] = (EncodeKind)Enum.Parse(typeof(EncodeKind), aValue);
                }
                else
                {
                    // Keys that match no property are kept here but never applied.
                    someValues[aKey] = aValue;
                }
            }

            foreach (var aProperty in savedProperties())
            {
                string aValue;
                if (someValues.TryGetValue(aProperty.Name, out aValue))
                {
                    // Properties missing from the file keep their initializer values. A value that
                    // cannot be converted throws out of the constructor.
                    aProperty.SetValue(this, fromText(aValue, aProperty.PropertyType), null);
                }
            }
        }

        /// <summary>
        /// ファイルに保存するプロパティ
        /// </summary>
        private IEnumerable<PropertyInfo> savedProperties()
        {
            foreach (var aProperty in GetType().GetProperties())
            {
                // CanWrite excludes the getter-only FilterEncodingDictionary, which is saved
                // through its own prefixed lines.
                if (aProperty.CanWrite && aProperty.Name != "IsLoadingData")
                {
                    yield return aProperty;
                }
            }
        }

        private static string toText(object aValue)
        {
            var someNumbers = aValue as int[];
            if (someNumbers != null)
            {
                // The default widths give "22,150,110,60,60".
                return string.Join(",", someNumbers);
            }
            // The invariant culture keeps the text of numbers, sizes and fonts the same regardless
            // of the user's locale, so it reads back the same.
            return TypeDescriptor.GetConverter(aValue.GetType()).ConvertToInvariantString(aValue);
        }

        private static object fromText(string aText, Type aType)
        {
            if (aType == typeof(int[]))
            {
                // An empty value splits into one empty string, which int.Parse rejects.
                return Array.ConvertAll(aText.Split(','), int.Parse);
            }
            return TypeDescriptor.GetConverter(aType).ConvertFromInvariantString(aText);
        }
    }
}
