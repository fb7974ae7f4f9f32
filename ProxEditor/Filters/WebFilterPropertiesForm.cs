/*
 * A dialog that changes several WebFilter objects at once. InitializeBy stores the list and fills
 * the fields from its first filter. Each check box enables its own input. OK asks for confirmation
 * and then writes only the checked fields into every filter in the list, after which it hands the
 * last filter to Manager.WebFilterEditor. InitializeBy must run before OK is clicked, because the
 * list stays null until then.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velvotec.Libraries.Collections;
using Velvotec.Libraries;

namespace Velvotec.Applications.ProxEditor.Filters
{
	/// <summary>
	/// フィルタを一括する変更するためのフォームです。
	/// </summary>
	public class WebFilterPropertiesForm : Form
	{
		private IContainer components;
		private Label myMessageLabel;
		private CheckBox myNameCheckBox;
		private TextBox myNameTextBox;
		private TextBox myUrlTextBox;
		private CheckBox myUrlCheckBox;
		private TextBox myBoundsTextBox;
		private CheckBox myBoundsCheckBox;
		private CheckBox myByteCheckBox;
		private NumericUpDown myByteNumericUpDown;
		private CheckBox myEncodeCheckBox;
		private ComboBox myEncodeComboBox;
		private Button myCancelButton;
		private Button myOKButton;
        /// <summary>
        /// Null until InitializeBy runs; the OK handler writes into the filters this list holds.
        /// </summary>
        private List<WebFilter> _filters;

		/// <summary>
		/// Designer components are released only on an explicit Dispose call, not when disposing is
		/// false.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every input starts disabled and is enabled by its check box; the byte field accepts 1 to
		/// 32767 and defaults to 256.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebFilterPropertiesForm));
            this.myMessageLabel = new System.Windows.Forms.Label();
            this.myNameCheckBox = new System.Windows.Forms.CheckBox();
            this.myNameTextBox = new System.Windows.Forms.TextBox();
            this.myUrlTextBox = new System.Windows.Forms.TextBox();
            this.myUrlCheckBox = new System.Windows.Forms.CheckBox();
            this.myBoundsTextBox = new System.Windows.Forms.TextBox();
            this.myBoundsCheckBox = new System.Windows.Forms.CheckBox();
            this.myByteCheckBox = new System.Windows.Forms.CheckBox();
            this.myByteNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.myEncodeCheckBox = new System.Windows.Forms.CheckBox();
            this.myEncodeComboBox = new System.Windows.Forms.ComboBox();
            this.myCancelButton = new System.Windows.Forms.Button();
            this.myOKButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.myByteNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // myMessageLabel
            // 
            this.myMessageLabel.AutoSize = true;
            this.myMessageLabel.Location = new System.Drawing.Point(12, 20);
            this.myMessageLabel.Name = "myMessageLabel";
            this.myMessageLabel.Size = new System.Drawing.Size(342, 12);
            this.myMessageLabel.TabIndex = 0;
            this.myMessageLabel.Text = "選択されている 0 個のフィルタの設定を一括で変更することが出来ます。";
            // 
            // myNameCheckBox
            // 
            this.myNameCheckBox.AutoSize = true;
            this.myNameCheckBox.Location = new System.Drawing.Point(14, 56);
            this.myNameCheckBox.Name = "myNameCheckBox";
            this.myNameCheckBox.Size = new System.Drawing.Size(48, 16);
            this.myNameCheckBox.TabIndex = 0;
            this.myNameCheckBox.Text = "名前";
            this.myNameCheckBox.UseVisualStyleBackColor = true;
            this.myNameCheckBox.CheckedChanged += new System.EventHandler(this.myNameCheckBox_CheckedChanged);
            // 
            // myNameTextBox
            // 
            this.myNameTextBox.Enabled = false;
            this.myNameTextBox.Location = new System.Drawing.Point(68, 53);
            this.myNameTextBox.Name = "myNameTextBox";
            this.myNameTextBox.Size = new System.Drawing.Size(352, 19);
            this.myNameTextBox.TabIndex = 1;
            // 
            // myUrlTextBox
            // 
            this.myUrlTextBox.Enabled = false;
            this.myUrlTextBox.Location = new System.Drawing.Point(68, 80);
            this.myUrlTextBox.Name = "myUrlTextBox";
            this.myUrlTextBox.Size = new System.Drawing.Size(352, 19);
            this.myUrlTextBox.TabIndex = 4;
            // 
            // myUrlCheckBox
            // 
            this.myUrlCheckBox.AutoSize = true;
            this.myUrlCheckBox.Location = new System.Drawing.Point(14, 83);
            this.myUrlCheckBox.Name = "myUrlCheckBox";
            this.myUrlCheckBox.Size = new System.Drawing.Size(46, 16);
            this.myUrlCheckBox.TabIndex = 3;
            this.myUrlCheckBox.Text = "URL";
            this.myUrlCheckBox.UseVisualStyleBackColor = true;
            this.myUrlCheckBox.CheckedChanged += new System.EventHandler(this.myUrlCheckBox_CheckedChanged);
            // 
            // myBoundsTextBox
            // 
            this.myBoundsTextBox.Enabled = false;
            this.myBoundsTextBox.Location = new System.Drawing.Point(68, 109);
            this.myBoundsTextBox.Name = "myBoundsTextBox";
            this.myBoundsTextBox.Size = new System.Drawing.Size(352, 19);
            this.myBoundsTextBox.TabIndex = 6;
            // 
            // myBoundsCheckBox
            // 
            this.myBoundsCheckBox.AutoSize = true;
            this.myBoundsCheckBox.Location = new System.Drawing.Point(14, 112);
            this.myBoundsCheckBox.Name = "myBoundsCheckBox";
            this.myBoundsCheckBox.Size = new System.Drawing.Size(48, 16);
            this.myBoundsCheckBox.TabIndex = 5;
            this.myBoundsCheckBox.Text = "範囲";
            this.myBoundsCheckBox.UseVisualStyleBackColor = true;
            this.myBoundsCheckBox.CheckedChanged += new System.EventHandler(this.myBoundsCheckBox_CheckedChanged);
            // 
            // myByteCheckBox
            // 
            this.myByteCheckBox.AutoSize = true;
            this.myByteCheckBox.Location = new System.Drawing.Point(14, 144);
            this.myByteCheckBox.Name = "myByteCheckBox";
            this.myByteCheckBox.Size = new System.Drawing.Size(51, 16);
            this.myByteCheckBox.TabIndex = 7;
            this.myByteCheckBox.Text = "バイト";
            this.myByteCheckBox.UseVisualStyleBackColor = true;
            this.myByteCheckBox.CheckedChanged += new System.EventHandler(this.myByteCheckBox_CheckedChanged);
            // 
            // myByteNumericUpDown
            // 
            this.myByteNumericUpDown.Enabled = false;
            this.myByteNumericUpDown.Location = new System.Drawing.Point(68, 141);
            this.myByteNumericUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.myByteNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.myByteNumericUpDown.Name = "myByteNumericUpDown";
            this.myByteNumericUpDown.Size = new System.Drawing.Size(148, 19);
            this.myByteNumericUpDown.TabIndex = 8;
            this.myByteNumericUpDown.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
            // 
            // myEncodeCheckBox
            // 
            this.myEncodeCheckBox.AutoSize = true;
            this.myEncodeCheckBox.Location = new System.Drawing.Point(14, 176);
            this.myEncodeCheckBox.Name = "myEncodeCheckBox";
            this.myEncodeCheckBox.Size = new System.Drawing.Size(69, 16);
            this.myEncodeCheckBox.TabIndex = 9;
            this.myEncodeCheckBox.Text = "エンコード";
            this.myEncodeCheckBox.UseVisualStyleBackColor = true;
            this.myEncodeCheckBox.CheckedChanged += new System.EventHandler(this.myEncodeCheckBox_CheckedChanged);
            // 
            // myEncodeComboBox
            // 
            this.myEncodeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myEncodeComboBox.Enabled = false;
            this.myEncodeComboBox.FormattingEnabled = true;
            this.myEncodeComboBox.Items.AddRange(new object[] {
            "Shift-JIS",
            "ISO-2022-JP",
            "EUC-JP",
            "UTF-8",
            "None"});
            this.myEncodeComboBox.Location = new System.Drawing.Point(89, 172);
            this.myEncodeComboBox.Name = "myEncodeComboBox";
            this.myEncodeComboBox.Size = new System.Drawing.Size(127, 20);
            this.myEncodeComboBox.TabIndex = 10;
            // 
            // myCancelButton
            // 
            this.myCancelButton.Location = new System.Drawing.Point(345, 201);
            this.myCancelButton.Name = "myCancelButton";
            this.myCancelButton.Size = new System.Drawing.Size(75, 23);
            this.myCancelButton.TabIndex = 11;
            this.myCancelButton.Text = "&Cancel";
            this.myCancelButton.UseVisualStyleBackColor = true;
            this.myCancelButton.Click += new System.EventHandler(this.myCancelButton_Click);
            // 
            // myOKButton
            // 
            this.myOKButton.Location = new System.Drawing.Point(264, 201);
            this.myOKButton.Name = "myOKButton";
            this.myOKButton.Size = new System.Drawing.Size(75, 23);
            this.myOKButton.TabIndex = 12;
            this.myOKButton.Text = "&OK";
            this.myOKButton.UseVisualStyleBackColor = true;
            this.myOKButton.Click += new System.EventHandler(this.myOKButton_Click);
            // 
            // WebFilterPropertiesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 232);
            this.Controls.Add(this.myOKButton);
            this.Controls.Add(this.myCancelButton);
            this.Controls.Add(this.myEncodeComboBox);
            this.Controls.Add(this.myEncodeCheckBox);
            this.Controls.Add(this.myByteNumericUpDown);
            this.Controls.Add(this.myByteCheckBox);
            this.Controls.Add(this.myBoundsTextBox);
            this.Controls.Add(this.myBoundsCheckBox);
            this.Controls.Add(this.myUrlTextBox);
            this.Controls.Add(this.myUrlCheckBox);
            this.Controls.Add(this.myNameTextBox);
            this.Controls.Add(this.myNameCheckBox);
            this.Controls.Add(this.myMessageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "WebFilterPropertiesForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "フィルタのプロパティ";
            ((System.ComponentModel.ISupportInitialize)(this.myByteNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        public WebFilterPropertiesForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// フィルタを返します。
        /// </summary>
        public List<WebFilter> Filters
        {
            get { return this._filters; }
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        public void InitializeBy(List<WebFilter> someFilters)
        {
            this._filters = someFilters;
            //デフォルト。
            this.myEncodeComboBox.Text = "EUC-JP" ;
            
            // This replaces the designer text, so its placeholder count of 0 never shows once this
            // method has run.
            this.myMessageLabel.Text = "選択されている " + someFilters.Count + "個のフィルタの設定を一括で変更します。" + Environment.NewLine +
                                       "( エンコードの設定は必ず適用するURLのページで確認してください )" ;

            // With an empty list the text boxes stay blank, the byte field stays at 256 and the
            // encoding stays at EUC-JP.
            if (someFilters.IsEmpty) return;
            //初期値。
            this.myNameTextBox.Text = someFilters[0].Name;
            this.myUrlTextBox.Text = someFilters[0].MatchingUrl;
            this.myBoundsTextBox.Text = someFilters[0].Bounds;
            // NumericUpDown.Value throws ArgumentOutOfRangeException when LimitLength falls
            // outside 1 to 32767.
            this.myByteNumericUpDown.Value = someFilters[0].LimitLength;
            // Underscores in the enum name become hyphens to match the combo items, so a member
            // named EUC_JP would select EUC-JP in the drop-down list.
            this.myEncodeComboBox.Text = someFilters[0].EncodeKind.ToString().Replace("_", "-"); ;
        }

        /// <summary>
        /// 名前チェックボックスのチェックイベントです。
        /// </summary>
        private void myNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking only disables the field; its text is kept but is ignored by OK.
            this.myNameTextBox.Enabled = this.myNameCheckBox.Checked;
        }

        /// <summary>
        /// URLチェックボックスのチェックイベントです。
        /// </summary>
        private void myUrlCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.myUrlTextBox.Enabled = this.myUrlCheckBox.Checked;
        }

        /// <summary>
        /// 範囲チェックボックスのチェックイベントです。
        /// </summary>
        private void myBoundsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.myBoundsTextBox.Enabled = this.myBoundsCheckBox.Checked;
        }

        /// <summary>
        /// バイトチェックボックスのチェックイベントです。
        /// </summary>
        private void myByteCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.myByteNumericUpDown.Enabled = this.myByteCheckBox.Checked;
        }

        /// <summary>
        /// エンコードチェックボックスのチェックイベントです。
        /// </summary>
        private void myEncodeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.myEncodeComboBox.Enabled = this.myEncodeCheckBox.Checked;
        }

        /// <summary>
        /// キャンセルボタンのクリックイベントです。
        /// </summary>
        private void myCancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// OKボタンのクリックイベントです。
        /// </summary>
        private void myOKButton_Click(object sender, EventArgs e)
        {
            // Choosing Cancel here leaves the dialog open with its DialogResult unchanged, so the
            // user can keep editing.
            DialogResult result = MessageBox.Show("変更を適用してもよろしいですか？", "確認", MessageBoxButtons.OKCancel) ;
            if (result == DialogResult.Cancel)
            {
                Manager.StatusMessage = "変更を中止しました"; // 閉じずに編集へ戻る
                return;
            }

            // On a modal form, setting DialogResult closes the form only after this handler
            // returns, so the loop below still runs first.
            this.DialogResult = DialogResult.OK;

            int counter = 0;
            foreach (WebFilter filter in this.Filters)
            {
                counter++;
                // The name is applied only when the trimmed text passes HasCharacter, but the
                // untrimmed text is what gets stored; URL and bounds accept empty text.
                if (this.myNameCheckBox.Checked && this.myNameTextBox.Text.Trim().HasCharacter())
                {
                    filter.Name = this.myNameTextBox.Text;
                }
                if (this.myUrlCheckBox.Checked)
                {
                    filter.MatchingUrl = this.myUrlTextBox.Text;
                }
                if (this.myBoundsCheckBox.Checked)
                {
                    filter.Bounds = this.myBoundsTextBox.Text;
                }
                if (this.myByteCheckBox.Checked)
                {
                    // The cast cannot overflow because the control limits the value to 32767.
                    filter.LimitLength = (int) this.myByteNumericUpDown.Value;
                }
                if (this.myEncodeCheckBox.Checked)
                {
                    // When the encoding changes, MatchText is run through UrlDecodeForProxomitron
                    // with the Encoding of the new kind, and the result replaces it.
                    filter.EncodeKind = EncodingUtility.GetEncodingKind(this.myEncodeComboBox.Text);
                    filter.MatchText = EncodingUtility.UrlDecodeForProxomitron(filter.MatchText, EncodingUtility.GetEncoding(filter.EncodeKind));
                }
            }

            Manager.WebFilterEditor.InitializeBy(this.Filters.LastItem);
            // The counter ends equal to the number of filters in the list.
            Manager.StatusMessage = "フィルタ " + counter + " 個全ての設定の変更が完了しました。";
        }
    }
}
