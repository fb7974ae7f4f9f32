/*
 * User control for the editor's own settings: the Proxomitron executable and configuration file
 * paths, the list and editor fonts, and two behaviour switches. The constructor copies SettingData
 * into the controls. Every font, path or checkbox change handler writes the new value straight
 * back into Manager.SettingData and then raises ValueChanged, so SettingData stays current and
 * listeners learn of each edit. ValueChanged is kept in an EventHandlerList that is created on
 * first use. Loading goes through Manager.Load, either from the configured file or from a file
 * chosen in the backup list that UpdateBackupCombobox fills.
 */
using System;
using System.Windows.Forms;
using Velvotec.Applications.ProxEditor;
using Velvotec.Libraries.IO;
using Velvotec.Libraries.Collections;

namespace Velvotec.Applications.ProxEditor.Settings
{
    /// <summary>
    /// エディタ側の各種設定を行うコントロール
    /// </summary>
    public partial class SettingEditor : UserControl
    {
        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        public SettingEditor()
        {
            // InitializeComponent has already wired the change handlers, so the assignments below
            // can fire them. Each handler only writes the same value back into SettingData, and
            // ValueChanged cannot have subscribers before the constructor returns.
            InitializeComponent();

            myProxomitronFilePathTextBox.Text = Manager.SettingData.ProxomitronFilePath;
            myCfgFilePathTextBox.Text = Manager.SettingData.ProxomitronConfigFilePath;
            myListFontSampleLabel.Font = Manager.SettingData.ListViewFont;
            // The label shows the font name, a comma, the Size value and the literal em; a 9-point
            // font named Foo shows Foo,9em.
            myListFontSampleLabel.Text = myListFontSampleLabel.Font.Name + "," + myListFontSampleLabel.Font.Size + "em";
            myEditorSampleLabel.Font = Manager.SettingData.EditorFont;
            myEditorSampleLabel.Text = myEditorSampleLabel.Font.Name + "," + myEditorSampleLabel.Font.Size + "em";
            myIsEnabledColumnClickCheckBox.Checked = Manager.SettingData.IsEnabledColumnClickForSort;
            myIsShowEncodingSelectFormCheckBox.Checked = Manager.SettingData.IsShowEncodingSelectFormForMultiByteCharacter;
        }

        /// <summary>
        /// 現在のバックアップファイルの一覧情報にあわせて、待避してあるデータを選択するコンボボックスを更新します
        /// </summary>
        public void UpdateBackupCombobox()
        {
            // When the directory is missing or holds no files, the whole group is disabled and the
            // combo box keeps whatever items it already had.
            Directory backupDir = new Directory("backup");
            if (!backupDir.IsExists || backupDir.SubFiles.IsEmpty)
            {
                myBackupGroupBox.Enabled = false;
                return;
            }
            else
            {
                myBackupGroupBox.Enabled = true;
            }

            List<IFileElement> backfiles = backupDir.SubFiles;
            // Reversed so that the element SubFiles returns last is listed first and becomes the
            // selection.
            backfiles.Reverse();
            // BeginUpdate and EndUpdate suppress repainting while all items are replaced.
            myBackUpFileComboBox.BeginUpdate();
            myBackUpFileComboBox.Items.Clear();
            foreach (File f in backfiles)
            {
                myBackUpFileComboBox.Items.Add(f.Name);
            }
            // With the DropDownList style, assigning Text selects the item with that name; the
            // list cannot be empty here because of the check above.
            myBackUpFileComboBox.Text = backfiles[0].Name;
            myBackUpFileComboBox.EndUpdate();
        }

        /// <summary>
        /// リスト上に表示するフォントの変更を行います
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myListFontSelectButton_Click(object sender, EventArgs e)
        {
            using FontDialog newFontDialog = new FontDialog();

            // The dialog opens on the current list font; on cancel nothing changes and
            // ValueChanged is not raised.
            newFontDialog.Font = Manager.SettingData.ListViewFont;

            DialogResult result = newFontDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                Manager.SettingData.ListViewFont = newFontDialog.Font;
                myListFontSampleLabel.Font = newFontDialog.Font;
                myListFontSampleLabel.Text = myListFontSampleLabel.Font.Name + "," + myListFontSampleLabel.Font.Size + "em";
                // Raised only after both the stored setting and the sample label have been
                // updated.
                OnValueChanged(e);
            }
        }

        /// <summary>
        /// エディタ（編集）フォームのフォント変更を行います
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myEditorFontSelectButton_Click(object sender, EventArgs e)
        {
            using FontDialog newFontDialog = new FontDialog();

            // Same flow as the list font, applied to the editor font.
            newFontDialog.Font = Manager.SettingData.EditorFont;

            DialogResult result = newFontDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                Manager.SettingData.EditorFont = newFontDialog.Font;
                myEditorSampleLabel.Font = newFontDialog.Font;
                myEditorSampleLabel.Text = myEditorSampleLabel.Font.Name + "," + myEditorSampleLabel.Font.Size + "em";
                OnValueChanged(e);
            }
        }

        public System.ComponentModel.EventHandlerList EventHandlers {
            get {
                // Created on first use, so a control that never gets subscribers never allocates
                // the list.
                if( _eventHandlers == null ) {
                    _eventHandlers = new System.ComponentModel.EventHandlerList();
                }
                return _eventHandlers;
            }
        }

        public event EventHandler ValueChanged{
            // Handlers are stored under the key ValueChanged. EventHandlerList compares keys by
            // reference, and identical string literals are interned as one object, so this literal
            // must match the one in OnValueChanged exactly.
            add { EventHandlers.AddHandler("ValueChanged", value); }
            remove { EventHandlers.RemoveHandler("ValueChanged", value); }
        }

        protected void OnValueChanged(EventArgs anEmptyArgs)
        {
            // The lookup yields null when nobody has subscribed, which is why the check below is
            // needed.
            EventHandler h = EventHandlers[ "ValueChanged" ] as EventHandler;
            if (h != null)
            {
                h(this, anEmptyArgs);
            }
        }

        private System.ComponentModel.EventHandlerList _eventHandlers;

        /// <summary>
        /// 設定する Proxomitron の設定ファイルを変更します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myCfgFilePathTextBox_TextChanged(object sender, EventArgs e)
        {
            // Fires on every keystroke, so SettingData always holds the current text, and
            // Manager.Save and Apply use it.
            Manager.SettingData.ProxomitronConfigFilePath = myCfgFilePathTextBox.Text;
            OnValueChanged(e);
        }

        /// <summary>
        /// Proxomitron 実行ファイルのパスを変更します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myProxomitronFilePathTextBox_TextChanged(object sender, EventArgs e)
        {
            Manager.SettingData.ProxomitronFilePath = myProxomitronFilePathTextBox.Text;
            OnValueChanged(e);
        }

        /// <summary>
        /// 設定ファイルのデータをロードする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myLoadButton_Click(object sender, EventArgs e)
        {
            Manager.StatusMessage = "データをロードしています...";
            Manager.SettingData.IsLoadingData = true;
            myLoadButton.Enabled = false;
            // This call is synchronous, so the button stays disabled and IsLoadingData stays true
            // only while it runs; Manager.Load ignores the request until ShowForm has completed
            // the initial load.
            Manager.Load(Manager.SettingData.ProxomitronConfigFilePath);
            myLoadButton.Enabled = true;
            Manager.SettingData.IsLoadingData = false;
        }

        /// <summary>
        /// バックアップデータをロードします
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myLoadFromBackupDataButton_Click(object sender, EventArgs e)
        {
            myLoadFromBackupDataButton.Enabled = false;
            Directory dir = new Directory("backup");
            // Exactly one backslash is placed between the directory and the file name, so
            // ...\backup plus a.cfg gives ...\backup\a.cfg whether or not FullName already ends in
            // a backslash.
            if (dir.FullName.EndsWith("\\"))
            {
                // A backup only fills the form; the next Save writes to the configured file path,
                // not back into the backup.
                Manager.Load(dir.FullName + myBackUpFileComboBox.Text);
            }
            else
            {
                Manager.Load(dir.FullName + "\\" + myBackUpFileComboBox.Text);
            }
            myLoadFromBackupDataButton.Enabled = true;
        }

        private void myProxomitronFilePathOpenButton_Click(object sender, EventArgs e)
        {
            using OpenFileDialog newOpenFileDialog = new OpenFileDialog();

            newOpenFileDialog.Filter = "Proxomitron実行ファイル (proxomitron.exe)|proxomitron.exe|全てのファイル(*.*)|*.*";
            // The dialog starts in the Program Files folder; if it is cancelled, the path is left
            // as it was.
            newOpenFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

            if (newOpenFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // Assigning Text raises TextChanged, whose handler stores the path in SettingData and
            // raises ValueChanged.
            myProxomitronFilePathTextBox.Text = newOpenFileDialog.FileName;
        }

        private void myCfgFileSelectButton_Click(object sender, EventArgs e)
        {
            using OpenFileDialog newOpenFileDialog = new OpenFileDialog();

            newOpenFileDialog.Filter = "構成ファイル (*.cfg)|*.cfg|全てのファイル(*.*)|*.*";
            newOpenFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

            if (newOpenFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // Same route as the executable path: the TextChanged handler stores the chosen
            // configuration path.
            myCfgFilePathTextBox.Text = newOpenFileDialog.FileName;
        }

        private void myIsEnabledColumnClickCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Written straight into SettingData, and then ValueChanged is raised.
            Manager.SettingData.IsEnabledColumnClickForSort = myIsEnabledColumnClickCheckBox.Checked;
            OnValueChanged(e);
        }

        private void myIsShowEncodingSelectFormCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for the encoding selection form switch.
            Manager.SettingData.IsShowEncodingSelectFormForMultiByteCharacter = myIsShowEncodingSelectFormCheckBox.Checked;
            OnValueChanged(e);
        }
    }
}
