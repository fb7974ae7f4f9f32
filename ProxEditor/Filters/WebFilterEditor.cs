/*
 * Shows one filter in a set of controls and writes each user edit straight back to that filter's
 * properties. InitializeBy fills the controls before it stores the filter, with _isShowing set, so
 * the change handlers (which act only while IsEditing) do not echo the values back. After that it
 * subscribes to the filter's PropertyChanged. The only outside change it follows is Enabled, which
 * it mirrors into the check box. The character and byte counts above the match and replace boxes
 * are recomputed after each edit to those texts and after an encoding change. Disable detaches the
 * filter and blanks the text boxes and check boxes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Velvotec.Libraries.Collections;

namespace Velvotec.Applications.ProxEditor.Filters
{
    /// <summary>
    /// 1 つのフィルタのすべての項目を編集するコントロール
    /// </summary>
    /// <remarks>編集はそのままフィルタのプロパティに書き込まれ、一覧の行は PropertyChanged で追従します。</remarks>
    public class WebFilterEditor : UserControl
    {
        private Panel myPropertyPanel;
        private Label myNameLabel;
        private TextBox myNameTextBox;
        private CheckBox myEnabledCheckBox;
        private CheckBox myMultiCheckBox;
        private Label myLimitLabel;
        private NumericUpDown myLimitNumericUpDown;
        private Label myEncodeLabel;
        private ComboBox myEncodeComboBox;
        private Button myEncodeToolButton;
        private Label myUrlLabel;
        private TextBox myUrlTextBox;
        private Label myBoundsLabel;
        private TextBox myBoundsTextBox;
        private Panel myMatchPanel;
        private Label myMatchLabel;
        private TextBox myMatchTextBox;
        private Splitter mySplitter;
        private Panel myReplacePanel;
        private Label myReplaceLabel;
        private TextBox myReplaceTextBox;

        /// <summary>
        /// 編集中のフィルタ
        /// </summary>
        private WebFilter _filter;

        /// <summary>
        /// フィルタの内容をコントロールに表示している最中かどうか
        /// </summary>
        private bool _isShowing;

        public WebFilterEditor()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it sets fonts on the text boxes created
            // there.
            InitializeBySetting();
        }

        /// <summary>
        /// Controls docked to the same edge are laid out from the last one added. So the property
        /// panel ends up at the top, then the match panel, then the splitter, and the replace panel
        /// fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.myPropertyPanel = new Panel();
            this.myNameLabel = new Label();
            this.myNameTextBox = new TextBox();
            this.myEnabledCheckBox = new CheckBox();
            this.myMultiCheckBox = new CheckBox();
            this.myLimitLabel = new Label();
            this.myLimitNumericUpDown = new NumericUpDown();
            this.myEncodeLabel = new Label();
            this.myEncodeComboBox = new ComboBox();
            this.myEncodeToolButton = new Button();
            this.myUrlLabel = new Label();
            this.myUrlTextBox = new TextBox();
            this.myBoundsLabel = new Label();
            this.myBoundsTextBox = new TextBox();
            this.myMatchPanel = new Panel();
            this.myMatchLabel = new Label();
            this.myMatchTextBox = new TextBox();
            this.mySplitter = new Splitter();
            this.myReplacePanel = new Panel();
            this.myReplaceLabel = new Label();
            this.myReplaceTextBox = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.myLimitNumericUpDown)).BeginInit();
            this.myPropertyPanel.SuspendLayout();
            this.myMatchPanel.SuspendLayout();
            this.myReplacePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPropertyPanel
            // 
            this.myPropertyPanel.Controls.Add(this.myNameLabel);
            this.myPropertyPanel.Controls.Add(this.myNameTextBox);
            this.myPropertyPanel.Controls.Add(this.myEnabledCheckBox);
            this.myPropertyPanel.Controls.Add(this.myMultiCheckBox);
            this.myPropertyPanel.Controls.Add(this.myLimitLabel);
            this.myPropertyPanel.Controls.Add(this.myLimitNumericUpDown);
            this.myPropertyPanel.Controls.Add(this.myEncodeLabel);
            this.myPropertyPanel.Controls.Add(this.myEncodeComboBox);
            this.myPropertyPanel.Controls.Add(this.myEncodeToolButton);
            this.myPropertyPanel.Controls.Add(this.myUrlLabel);
            this.myPropertyPanel.Controls.Add(this.myUrlTextBox);
            this.myPropertyPanel.Controls.Add(this.myBoundsLabel);
            this.myPropertyPanel.Controls.Add(this.myBoundsTextBox);
            this.myPropertyPanel.Dock = DockStyle.Top;
            this.myPropertyPanel.Location = new System.Drawing.Point(0, 0);
            this.myPropertyPanel.Name = "myPropertyPanel";
            this.myPropertyPanel.Size = new System.Drawing.Size(572, 112);
            this.myPropertyPanel.TabIndex = 0;
            // 
            // myNameLabel
            // 
            this.myNameLabel.AutoSize = true;
            this.myNameLabel.Location = new System.Drawing.Point(3, 9);
            this.myNameLabel.Name = "myNameLabel";
            this.myNameLabel.Text = "名前";
            // 
            // myNameTextBox
            // 
            this.myNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.myNameTextBox.Location = new System.Drawing.Point(60, 6);
            this.myNameTextBox.Name = "myNameTextBox";
            this.myNameTextBox.Size = new System.Drawing.Size(400, 19);
            this.myNameTextBox.TabIndex = 0;
            this.myNameTextBox.TextChanged += new EventHandler(this.myNameTextBox_TextChanged);
            // 
            // myEnabledCheckBox
            // 
            this.myEnabledCheckBox.AutoSize = true;
            this.myEnabledCheckBox.Location = new System.Drawing.Point(60, 33);
            this.myEnabledCheckBox.Name = "myEnabledCheckBox";
            this.myEnabledCheckBox.TabIndex = 1;
            this.myEnabledCheckBox.Text = "有効";
            this.myEnabledCheckBox.CheckedChanged += new EventHandler(this.myEnabledCheckBox_CheckedChanged);
            // 
            // myMultiCheckBox
            // 
            this.myMultiCheckBox.AutoSize = true;
            this.myMultiCheckBox.Location = new System.Drawing.Point(110, 33);
            this.myMultiCheckBox.Name = "myMultiCheckBox";
            this.myMultiCheckBox.TabIndex = 2;
            this.myMultiCheckBox.Text = "複数マッチ";
            this.myMultiCheckBox.CheckedChanged += new EventHandler(this.myMultiCheckBox_CheckedChanged);
            // 
            // myLimitLabel
            // 
            this.myLimitLabel.AutoSize = true;
            this.myLimitLabel.Location = new System.Drawing.Point(190, 36);
            this.myLimitLabel.Name = "myLimitLabel";
            this.myLimitLabel.Text = "バイト制限";
            // 
            // myLimitNumericUpDown
            // 
            this.myLimitNumericUpDown.Location = new System.Drawing.Point(250, 32);
            this.myLimitNumericUpDown.Maximum = new decimal(int.MaxValue);
            this.myLimitNumericUpDown.Name = "myLimitNumericUpDown";
            this.myLimitNumericUpDown.Size = new System.Drawing.Size(60, 19);
            this.myLimitNumericUpDown.TabIndex = 3;
            this.myLimitNumericUpDown.ValueChanged += new EventHandler(this.myLimitNumericUpDown_ValueChanged);
            // 
            // myEncodeLabel
            // 
            this.myEncodeLabel.AutoSize = true;
            this.myEncodeLabel.Location = new System.Drawing.Point(320, 36);
            this.myEncodeLabel.Name = "myEncodeLabel";
            this.myEncodeLabel.Text = "エンコード";
            // 
            // myEncodeComboBox
            // 
            this.myEncodeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.myEncodeComboBox.Items.AddRange(new object[] {
            "Shift-JIS",
            "ISO-2022-JP",
            "EUC-JP",
            "UTF-8",
            "None"});
            this.myEncodeComboBox.Location = new System.Drawing.Point(380, 32);
            this.myEncodeComboBox.Name = "myEncodeComboBox";
            this.myEncodeComboBox.Size = new System.Drawing.Size(90, 20);
            this.myEncodeComboBox.TabIndex = 4;
            this.myEncodeComboBox.SelectedIndexChanged += new EventHandler(this.myEncodeComboBox_SelectedIndexChanged);
            // 
            // myEncodeToolButton
            // 
            this.myEncodeToolButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.myEncodeToolButton.Location = new System.Drawing.Point(466, 4);
            this.myEncodeToolButton.Name = "myEncodeToolButton";
            this.myEncodeToolButton.Size = new System.Drawing.Size(100, 23);
            this.myEncodeToolButton.TabIndex = 5;
            this.myEncodeToolButton.Text = "エンコードツール";
            this.myEncodeToolButton.Click += new EventHandler(this.myEncodeToolButton_Click);
            // 
            // myUrlLabel
            // 
            this.myUrlLabel.AutoSize = true;
            this.myUrlLabel.Location = new System.Drawing.Point(3, 62);
            this.myUrlLabel.Name = "myUrlLabel";
            this.myUrlLabel.Text = "URL";
            // 
            // myUrlTextBox
            // 
            this.myUrlTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.myUrlTextBox.Location = new System.Drawing.Point(60, 59);
            this.myUrlTextBox.Name = "myUrlTextBox";
            this.myUrlTextBox.Size = new System.Drawing.Size(506, 19);
            this.myUrlTextBox.TabIndex = 6;
            this.myUrlTextBox.TextChanged += new EventHandler(this.myUrlTextBox_TextChanged);
            // 
            // myBoundsLabel
            // 
            this.myBoundsLabel.AutoSize = true;
            this.myBoundsLabel.Location = new System.Drawing.Point(3, 88);
            this.myBoundsLabel.Name = "myBoundsLabel";
            this.myBoundsLabel.Text = "範囲";
            // 
            // myBoundsTextBox
            // 
            this.myBoundsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.myBoundsTextBox.Location = new System.Drawing.Point(60, 85);
            this.myBoundsTextBox.Name = "myBoundsTextBox";
            this.myBoundsTextBox.Size = new System.Drawing.Size(506, 19);
            this.myBoundsTextBox.TabIndex = 7;
            this.myBoundsTextBox.TextChanged += new EventHandler(this.myBoundsTextBox_TextChanged);
            // 
            // myMatchPanel
            // 
            this.myMatchPanel.Controls.Add(this.myMatchTextBox);
            this.myMatchPanel.Controls.Add(this.myMatchLabel);
            this.myMatchPanel.Dock = DockStyle.Top;
            this.myMatchPanel.Location = new System.Drawing.Point(0, 112);
            this.myMatchPanel.Name = "myMatchPanel";
            this.myMatchPanel.Size = new System.Drawing.Size(572, 200);
            this.myMatchPanel.TabIndex = 1;
            // 
            // myMatchLabel
            // 
            this.myMatchLabel.Dock = DockStyle.Top;
            this.myMatchLabel.Name = "myMatchLabel";
            this.myMatchLabel.Size = new System.Drawing.Size(572, 16);
            this.myMatchLabel.Text = "マッチ";
            // 
            // myMatchTextBox
            // 
            this.myMatchTextBox.AcceptsReturn = true;
            this.myMatchTextBox.AcceptsTab = true;
            this.myMatchTextBox.Dock = DockStyle.Fill;
            this.myMatchTextBox.Multiline = true;
            this.myMatchTextBox.Name = "myMatchTextBox";
            this.myMatchTextBox.ScrollBars = ScrollBars.Both;
            this.myMatchTextBox.TabIndex = 0;
            this.myMatchTextBox.WordWrap = false;
            this.myMatchTextBox.TextChanged += new EventHandler(this.myMatchTextBox_TextChanged);
            // 
            // mySplitter
            // 
            this.mySplitter.Dock = DockStyle.Top;
            this.mySplitter.Location = new System.Drawing.Point(0, 312);
            this.mySplitter.Name = "mySplitter";
            this.mySplitter.Size = new System.Drawing.Size(572, 3);
            this.mySplitter.TabStop = false;
            // 
            // myReplacePanel
            // 
            this.myReplacePanel.Controls.Add(this.myReplaceTextBox);
            this.myReplacePanel.Controls.Add(this.myReplaceLabel);
            this.myReplacePanel.Dock = DockStyle.Fill;
            this.myReplacePanel.Location = new System.Drawing.Point(0, 315);
            this.myReplacePanel.Name = "myReplacePanel";
            this.myReplacePanel.Size = new System.Drawing.Size(572, 205);
            this.myReplacePanel.TabIndex = 2;
            // 
            // myReplaceLabel
            // 
            this.myReplaceLabel.Dock = DockStyle.Top;
            this.myReplaceLabel.Name = "myReplaceLabel";
            this.myReplaceLabel.Size = new System.Drawing.Size(572, 16);
            this.myReplaceLabel.Text = "置換";
            // 
            // myReplaceTextBox
            // 
            this.myReplaceTextBox.AcceptsReturn = true;
            this.myReplaceTextBox.AcceptsTab = true;
            this.myReplaceTextBox.Dock = DockStyle.Fill;
            this.myReplaceTextBox.Multiline = true;
            this.myReplaceTextBox.Name = "myReplaceTextBox";
            this.myReplaceTextBox.ScrollBars = ScrollBars.Both;
            this.myReplaceTextBox.TabIndex = 0;
            this.myReplaceTextBox.WordWrap = false;
            this.myReplaceTextBox.TextChanged += new EventHandler(this.myReplaceTextBox_TextChanged);
            // 
            // WebFilterEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.myReplacePanel);
            this.Controls.Add(this.mySplitter);
            this.Controls.Add(this.myMatchPanel);
            this.Controls.Add(this.myPropertyPanel);
            this.Name = "WebFilterEditor";
            this.Size = new System.Drawing.Size(572, 520);
            ((System.ComponentModel.ISupportInitialize)(this.myLimitNumericUpDown)).EndInit();
            this.myPropertyPanel.ResumeLayout(false);
            this.myPropertyPanel.PerformLayout();
            this.myMatchPanel.ResumeLayout(false);
            this.myMatchPanel.PerformLayout();
            this.myReplacePanel.ResumeLayout(false);
            this.myReplacePanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// フィルタを表示して編集できるようにします
        /// </summary>
        public void InitializeBy(WebFilter aFilter)
        {
            // Unsubscribes from the previous filter first, so its PropertyChanged no longer drives
            // this editor.
            releaseFilter();
            // While this is set and _filter is null, every handler triggered by the assignments
            // below sees IsEditing as false and writes nothing.
            _isShowing = true;
            myNameTextBox.Text = aFilter.Name;
            myEnabledCheckBox.Checked = aFilter.Enabled;
            myMultiCheckBox.Checked = aFilter.AllowMultiRule;
            // The control's range is 0 to int.MaxValue, so a value outside that range makes the
            // assignment throw.
            myLimitNumericUpDown.Value = aFilter.LimitLength;
            // Underscores in the enum name become hyphens to match the combo item text. For
            // example, a kind named Shift_JIS would select "Shift-JIS".
            myEncodeComboBox.Text = aFilter.EncodeKind.ToString().Replace("_", "-");
            myUrlTextBox.Text = aFilter.MatchingUrl;
            myBoundsTextBox.Text = aFilter.Bounds;
            myMatchTextBox.Text = aFilter.MatchText;
            myReplaceTextBox.Text = aFilter.ReplaceText;
            _isShowing = false;
            // The filter is stored only after all controls are filled, so edits from this point on
            // are written to it.
            _filter = aFilter;
            _filter.PropertyChanged += filter_PropertyChanged;

            // Needs _filter, so it must come after the assignment above.
            updateLengthLabels();
            Enabled = true;
        }

        /// <summary>
        /// 表示を空にして編集できないようにします
        /// </summary>
        public void Disable()
        {
            // The limit and encoding controls are left as they are. Only the text boxes and check
            // boxes are cleared.
            releaseFilter();
            _isShowing = true;
            foreach (var aTextBox in TextBoxes)
            {
                aTextBox.Text = "";
            }
            myEnabledCheckBox.Checked = false;
            myMultiCheckBox.Checked = false;
            _isShowing = false;

            // The count parts are dropped because no filter remains to measure.
            myMatchLabel.Text = "マッチ";
            myReplaceLabel.Text = "置換";
            Enabled = false;
        }

        /// <summary>
        /// 設定のエディタフォントをテキストボックスに反映します
        /// </summary>
        public void InitializeBySetting()
        {
            foreach (var aTextBox in TextBoxes)
            {
                aTextBox.Font = Manager.SettingData.EditorFont;
            }
        }

        /// <summary>
        /// フィルタの文字列を編集するテキストボックス
        /// </summary>
        private TextBox[] TextBoxes
        {
            get { return new[] { myNameTextBox, myUrlTextBox, myBoundsTextBox, myMatchTextBox, myReplaceTextBox }; }
        }

        /// <summary>
        /// 編集内容をフィルタに書き込めるかどうか
        /// </summary>
        private bool IsEditing
        {
            // False both while controls are being filled programmatically and while no filter is
            // loaded.
            get { return _filter != null && !_isShowing; }
        }

        /// <summary>
        /// 表示中のフィルタの変更を追わないようにします
        /// </summary>
        private void releaseFilter()
        {
            if (_filter != null) _filter.PropertyChanged -= filter_PropertyChanged;
            _filter = null;
        }

        /// <summary>
        /// 一覧などで表示中のフィルタの有効・無効が変わったら表示を合わせます
        /// </summary>
        private void filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property changes, including those this editor makes itself, are ignored.
            // Setting Checked to the value it already has raises no CheckedChanged event, and
            // _isShowing blocks any write-back.
            if (e.PropertyName != "Enabled") return;
            _isShowing = true;
            myEnabledCheckBox.Checked = _filter.Enabled;
            _isShowing = false;
        }

        private void updateLengthLabels()
        {
            // If the filter reports 3 characters and 6 bytes, the label reads "マッチ (3 文字 / 6
            // バイト)".
            myMatchLabel.Text = "マッチ (" + _filter.MatchTextLength + " 文字 / " + _filter.MatchTextByteLength + " バイト)";
            myReplaceLabel.Text = "置換 (" + _filter.ReplaceTextLength + " 文字 / " + _filter.ReplaceTextByteLength + " バイト)";
        }

        private static bool hasMultiByteCharacter(string aText)
        {
            foreach (char c in aText)
            {
                // Any character above 0x7F counts. For example, 'é' (0xE9) counts and '~' (0x7E)
                // does not.
                if (0x7F < c)
                {
                    return true;
                }
            }
            return false;
        }

        private void myNameTextBox_TextChanged(object sender, EventArgs e)
        {
            if (IsEditing) _filter.Name = myNameTextBox.Text;
        }

        private void myEnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (IsEditing) _filter.Enabled = myEnabledCheckBox.Checked;
        }

        private void myMultiCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (IsEditing) _filter.AllowMultiRule = myMultiCheckBox.Checked;
        }

        private void myLimitNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The control has no decimal places and its maximum is int.MaxValue, so the cast fits.
            if (IsEditing) _filter.LimitLength = (int)myLimitNumericUpDown.Value;
        }

        private void myUrlTextBox_TextChanged(object sender, EventArgs e)
        {
            if (IsEditing) _filter.MatchingUrl = myUrlTextBox.Text;
        }

        private void myBoundsTextBox_TextChanged(object sender, EventArgs e)
        {
            if (IsEditing) _filter.Bounds = myBoundsTextBox.Text;
        }

        private void myEncodeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsEditing) return;
            _filter.EncodeKind = EncodingUtility.GetEncodingKind(myEncodeComboBox.Text);
            // The byte counts depend on the encoding, so the labels are refreshed.
            updateLengthLabels();
        }

        private void myMatchTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!IsEditing) return;
            // Computed before MatchText is overwritten, because it compares the stored text with
            // the new text. "abc" to "abcあ" gives true; "abcあ" to "abcあい" gives false.
            bool isFirstMultiByte = !hasMultiByteCharacter(_filter.MatchText) && hasMultiByteCharacter(myMatchTextBox.Text);
            _filter.MatchText = myMatchTextBox.Text;
            updateLengthLabels();

            // マルチバイト文字が初めて入力されたら、このフィルタのエンコードを選んでもらう
            if (isFirstMultiByte && Manager.SettingData.IsShowEncodingSelectFormForMultiByteCharacter)
            {
                // A modal dialog on a one-element list holding the current filter. The using
                // statement disposes it after it closes.
                using var aForm = new WebFilterPropertiesForm();
                aForm.InitializeBy(new List<WebFilter> { _filter });
                aForm.ShowDialog();
            }
        }

        private void myReplaceTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!IsEditing) return;
            _filter.ReplaceText = myReplaceTextBox.Text;
            updateLengthLabels();
        }

        private void myEncodeToolButton_Click(object sender, EventArgs e)
        {
            // Modeless, and each click opens another window.
            new EncodeToolForm().Show();
        }
    }
}
