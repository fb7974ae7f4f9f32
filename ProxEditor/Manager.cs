/*
 * Central static hub that creates the settings, main form, about form, embedded resources and
 * Proxomitron configuration file model on first use and caches them, so every part of the editor
 * shares one instance of each. ShowForm fills the main form from the cached configuration file and
 * clears the startup flag. Until that flag is cleared, Load does nothing. ShowForm then shows the
 * form modally. Save backs up the configuration file and persists settings, then rebuilds the file
 * from the cached sections around the filter text that the main form produces. Apply saves and
 * then starts the Proxomitron executable with the configuration path, and Close stores window
 * geometry before saving.
 */
using System;
using System.Reflection;

using Velvotec.Libraries.IO;
using Velvotec.Libraries.UI;
using Velvotec.Applications.ProxEditor;
using Velvotec.Applications.ProxEditor.Resources;
using Velvotec.Applications.ProxEditor.Filters;
using Velvotec.Applications.ProxEditor.Settings;
using System.Diagnostics;

namespace Velvotec.Applications.ProxEditor
{
    /// <summary>
    /// 各種処理の根幹となるデータ管理を行うクラス
    /// </summary>
    public static class Manager
    {
        #region Public Methods

        /// <summary>
        /// Plain accessor for the static field below, which starts as an empty string; within this
        /// class nothing else reads or writes it.
        /// </summary>
        public static string ClipboardBackupText {
            get { return _clipboardBackupText; }
            set { _clipboardBackupText = value; }
        }

        /// <summary>
        /// このツールの動作に関する設定データ
        /// </summary>
        public static SettingData SettingData
        {
            get
            {
                // Built once from the executing assembly and never reset, so every caller in the
                // process shares the same settings object.
                if (_settingData == null)
                {
                    _settingData = new SettingData(Assembly.GetExecutingAssembly());
                }
                return _settingData;
            }
        }

        /// <summary>
        /// フィルタ情報を編集するためのフォーム（Web Filter 側）
        /// </summary>
        public static WebFilterEditor WebFilterEditor
        {
            // Goes through MainForm, so reading this property also creates the main form if it
            // does not exist yet.
            get { return MainForm.WebFilterEditorContainer.WebFilterEditor; }
        }

        /// <summary>
        /// メインフォーム
        /// </summary>
        public static MainForm MainForm
        {
            get
            {
                if (_mainForm == null)
                {
                    // The backup list is filled right after construction, so the settings page
                    // shows existing backups before any Save has run.
                    _mainForm = new MainForm();
                    _mainForm.SettingEditor.UpdateBackupCombobox();
                }
                return _mainForm;
            }
        }

        /// <summary>
        /// 現在の状態をメイン画面の再小部に表示する
        /// </summary>
        public static string StatusMessage
        {
            get
            {
				return MainForm.StatusBarMessage;
			}
            set {
                // The form is not touched when the text is unchanged; reading the getter here also
                // goes through MainForm.
                if (value == StatusMessage) {
                    return;
                }
                MainForm.StatusBarMessage = value;
			}
        }

        /// <summary>
        /// 開発者に関する情報表記フォーム
        /// </summary>
        public static AboutForm AboutForm
        {
            get
            {
                // A disposed form cannot be shown again, so a new one is built and initialized
                // whenever the cached instance is missing or disposed.
                if (_aboutForm == null || _aboutForm.IsDisposed)
                {
                    _aboutForm = new AboutForm();
                    _aboutForm.InitializeBy("ProxEditor", System.Windows.Forms.Application.ProductVersion, "http://www.softworks.example/softwares/proxeditor/", Assembly.GetExecutingAssembly(), Resources.ProxEditorIconBitmap);
                }
                return _aboutForm;
            }
        }

        /// <summary>
        /// 埋め込みリソースを扱うクラス
        /// </summary>
        public static ResourceProvider Resources
        {
            get
            {
                if( _resources == null ) {
                    _resources = new ResourceProvider(Assembly.GetExecutingAssembly());
                }
                return _resources;
            }
        }

        /// <summary>
        /// ロードを初期化します
        /// </summary>
        public static void Load(string aFilePath)
        {
            // While _isStartUp is still true, this returns without loading; the first load is done
            // by ShowForm from the cached configuration file.
            if (_isStartUp)
            {
                return;
            }
            _configurationFile = null; // 保存時には保存先のファイルから各セクションを読み直す
            // The form is filled from aFilePath, which may be a backup file, but the cleared cache
            // is rebuilt from SettingData.ProxomitronConfigFilePath, so Save writes the loaded
            // filters into the configured file.
            MainForm.LoadFromCfgFile(new ProxomitronConfigurationFile(aFilePath));
        }

        /// <summary>
        /// メインフォームの表示を命じます
        /// </summary>
        public static void ShowForm()
        {
            // IsLoadingData stays true while the form is filled, and the startup flag is cleared
            // only afterwards, so Load calls made during this initial fill are ignored.
            SettingData.IsLoadingData = true;
            MainForm.LoadFromCfgFile(ProxomitronConfigurationFile);
            _isStartUp = false;
            SettingData.IsLoadingData = false;
            // Shown modally, so this call returns only after the main form has closed.
            MainForm.ShowDialog();
        }

        /// <summary>
        /// 各種データの保存を命じます
        /// </summary>
        public static void Save()
        {
            // The backup is taken before the file is overwritten, and the combo box is refreshed
            // at once so the new backup is listed.
            ProxomitronConfigurationFile.Backup();
            MainForm.SettingEditor.UpdateBackupCombobox();
            SettingData.Save();

            // Trim makes a whitespace-only path count as empty; in that case the settings are
            // already saved but no configuration file is written.
            if (Velvotec.Libraries.StringExtender.IsEmpty(SettingData.ProxomitronConfigFilePath.Trim()))
            {
                StatusMessage = "設定ファイルパスが空のため保存できませんでした";
                return;
            }

            File targetFile = new File(SettingData.ProxomitronConfigFilePath);
            if (!targetFile.IsExists)
            {
                targetFile.Create();
            }

            System.Text.StringBuilder SaveText = new System.Text.StringBuilder();

            // Sections are written in this fixed order: global, window sizes, blocklists, HTTP
            // headers, the form's generated filter text plus a line break, then proxies; every
            // section except the form's comes from the cached file object.
            SaveText.Append(ProxomitronConfigurationFile.GlobalText);
            SaveText.Append(ProxomitronConfigurationFile.WinSizes);
            SaveText.Append(ProxomitronConfigurationFile.BlocklistsText);
            SaveText.Append(ProxomitronConfigurationFile.HTTPHeadersText);
            SaveText.AppendLine(MainForm.CreateConfigText());
            SaveText.Append(ProxomitronConfigurationFile.ProxiesText);

            targetFile.Text = SaveText.ToString();

            StatusMessage = "データを保存しました";
        }

        /// <summary>
        /// 他アプリケーションへ設定の反映を命じます
        /// </summary>
        public static void Apply()
        {
            Save();

            // 保存できなかった設定ファイルは通知しない (Save の表示を残す)
            if (Velvotec.Libraries.StringExtender.IsEmpty(SettingData.ProxomitronConfigFilePath.Trim()))
            {
                return;
            }

            // Reached only after the configuration file was written; a whitespace-only executable
            // path also stops here.
            if (Velvotec.Libraries.StringExtender.IsEmpty(SettingData.ProxomitronFilePath.Trim()))
            {
                StatusMessage = "Proxomitron 実行ファイルのパスが空のためデータは通知されません";
                return;
            }

            File targetFile = new File(SettingData.ProxomitronFilePath);

            if (!targetFile.IsExists)
            {
                StatusMessage = "Proxomitron 実行ファイルが見つからないためデータは通知されません";
                return;
            }

            using Process newProcess = new Process();


            ProcessStartInfo newStartInfo = new ProcessStartInfo();
            newStartInfo.FileName = SettingData.ProxomitronFilePath;
            // The path is wrapped in double quotes so that one containing spaces, such as D:\my
            // cfg\x.cfg, reaches the program as a single argument.
            newStartInfo.Arguments = "\"" + SettingData.ProxomitronConfigFilePath + "\"";

            newProcess.StartInfo = newStartInfo;
            // The using declaration disposes the Process object when the method returns, which
            // releases its resources without ending the started program.
            newProcess.Start();

            StatusMessage = "Proxomitron へ設定ファイルの更新を通知しました";
        }

        /// <summary>
        /// アプリケーションを終了することを命じます
        /// </summary>
        public static void Close()
        {
            // Geometry is copied into SettingData before Save, because Save is the step that
            // persists SettingData.
            SettingData.MainFormSize = MainForm.Size;
            SettingData.MainFormLocation = MainForm.Location;
            SettingData.WebFilterListEditorWidth = MainForm.WebFilterEditorWidth;
            Save();
            MainForm.Close();
        }

        #endregion Public Methods

        #region Private field
        private static ResourceProvider _resources = null;
        /// <summary>
        /// Null means the next access to ProxomitronConfigurationFile rebuilds it from the
        /// configured path; Load sets it back to null.
        /// </summary>
        private static ProxomitronConfigurationFile _configurationFile = null;
        private static MainForm _mainForm = null;
        /// <summary>
        /// クリップボードが書き換わる直前の内容
        /// </summary>
        private static string _clipboardBackupText = "";

        /// <summary>
        /// True until ShowForm has finished its first load into the main form.
        /// </summary>
        private static bool _isStartUp = true;
        #endregion Static Member Data

        /// <summary>
        /// Proxomitron 設定ファイルとのデータのやりとりを扱うクラス
        /// </summary>
        public static ProxomitronConfigurationFile ProxomitronConfigurationFile
        {
            get {
                // Uses whatever path SettingData holds at this moment; SettingEditor updates that
                // path on every keystroke.
                if( _configurationFile == null) {
                    _configurationFile = new ProxomitronConfigurationFile(SettingData.ProxomitronConfigFilePath);
                }
                return _configurationFile;
            }
        }

        #region static Member Data
        #region About helper
        private static SettingData _settingData = null;
        private static AboutForm _aboutForm = null;
        #endregion Member field
        #endregion
    }
}
