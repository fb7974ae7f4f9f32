/*
 * A small always-on-top tool window that converts text for Proxomitron filters. Each edit of the
 * input box, and each change of either combo box, reruns one conversion and writes the result to
 * the read-only output box. The method combo chooses one of four conversions. URL encoding and
 * decoding use the character set picked in the encoding combo, while numeric character reference
 * encoding and decoding ignore it. The window's font, position and size come from
 * Manager.SettingData, and only the Close button writes the position and size back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Velvotec.Libraries;
using Velvotec.Libraries.Collections;
using Velvotec.Libraries.Text;

namespace Velvotec.Applications.ProxEditor.Filters
{

    /// <summary>
    /// URL、数値文字参照のエンコード・デコードフォーム
    /// </summary>
    public class EncodeToolForm : Form
    {
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Panel myContentPanel;
        private Panel myToolPanel;
        private Splitter splitter1;
        private TextBox myInputTextBox;
        private TextBox myOutputTextBox;
        private ComboBox myEncodingComboBox;
        private Label label3;
        private Button myCloseButton;
        private Button myCopyButton;
        private Label label4;
        private Label label5;
        private ComboBox myKindComboBox;

        public EncodeToolForm()
        {
            InitializeComponent();

            // Both boxes share the editor font from the settings, so converted text looks the same
            // as it does in the editor.
            myInputTextBox.Font = Manager.SettingData.EditorFont;
            myOutputTextBox.Font = Manager.SettingData.EditorFont;

            // StartPosition is Manual in InitializeComponent, so this saved location is kept
            // instead of being replaced by a default position.
            Location = Manager.SettingData.EncodingToolFormLocation;
            Size = Manager.SettingData.EncodingToolFormSize;

            // With the DropDownList style, setting Text selects the list item with that text; both
            // defaults are the first entry of their lists.
            myEncodingComboBox.Text = "Shift-JIS";
            myKindComboBox.Text = "URLエンコード( Match )";
        }

        /// <summary>
        /// 使用するエンコード
        /// </summary>
        public Encoding Encoding
        {
            get
            {
                // The combo is read again on every conversion, so a new choice takes effect on the
                // next update without any caching.
                return EncodingUtility.GetEncoding(myEncodingComboBox.Text);
            }
        }

        /// <summary>
        /// テキスト変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myInputTextBox_TextChanged(object sender, EventArgs e)
        {
            updateOutputTextBoxText();
        }

        /// <summary>
        /// OutputTextBoxのテキスト更新
        /// </summary>
        private void updateOutputTextBoxText()
        {
            // The method is chosen by the prefix of the displayed item, so the "( Match )" and "(
            // Replace )" suffixes do not matter, but these prefixes must stay in step with the
            // Items list set in InitializeComponent.
            if (myKindComboBox.Text.StartsWith("URLエンコード"))
            {
                myOutputTextBox.Text = EncodingUtility.UrlEncodeForProxomitron(myInputTextBox.Text,Encoding);
                return;
            }

            if (myKindComboBox.Text.StartsWith("URLデコード"))
            {
                myOutputTextBox.Text = EncodingUtility.UrlDecodeForProxomitron(myInputTextBox.Text, Encoding);
                return;
            }

            // Numeric character reference encoding works on the string alone and does not use the
            // Encoding property.
            if (myKindComboBox.Text.StartsWith("数値文字参照エンコード"))
            {
                myOutputTextBox.Text = myInputTextBox.Text.HtmlEncodeAll();
                return;
            }

            // Any other text, including the numeric character reference decode item and an empty
            // selection, falls through to HTML decoding.
            myOutputTextBox.Text = myInputTextBox.Text.HtmlDecode();
        }

        /// <summary>
        /// Close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myCloseButton_Click(object sender, EventArgs e)
        {
            // Store the window bounds before closing so the next instance opens in the same place
            // and size.
            Manager.SettingData.EncodingToolFormLocation = Location;
            Manager.SettingData.EncodingToolFormSize = Size;
            Close();
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myCopyButton_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText rejects an empty string, so an empty result clears the clipboard
            // instead.
            if (myOutputTextBox.Text.IsEmpty())
            {
                Clipboard.Clear();
                return;
            }

            // Selecting all shows the user which text has just been copied.
            myOutputTextBox.SelectAll();
            Clipboard.SetText(myOutputTextBox.Text);
        }

        /// <summary>
        /// エンコードの変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myEncodingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rerun the conversion so the output follows the new character set.
            updateOutputTextBoxText();
        }

        /// <summary>
        /// タイプの変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myKindComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rerun the conversion so the output follows the new method.
            updateOutputTextBoxText();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EncodeToolForm));
            this.label1 = new Label();
            this.label2 = new Label();
            this.myContentPanel = new Panel();
            this.myOutputTextBox = new TextBox();
            this.myToolPanel = new Panel();
            this.label5 = new Label();
            this.myKindComboBox = new ComboBox();
            this.label4 = new Label();
            this.myEncodingComboBox = new ComboBox();
            this.label3 = new Label();
            this.splitter1 = new Splitter();
            this.myInputTextBox = new TextBox();
            this.myCloseButton = new Button();
            this.myCopyButton = new Button();
            this.myContentPanel.SuspendLayout();
            this.myToolPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(245, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Proxomitron用の文字をエンコード・デコードします。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Top;
            this.label2.Location = new Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(84, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "変換するテキスト";
            // 
            // myContentPanel
            // 
            this.myContentPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.myContentPanel.Controls.Add(this.myOutputTextBox);
            this.myContentPanel.Controls.Add(this.myToolPanel);
            this.myContentPanel.Controls.Add(this.splitter1);
            this.myContentPanel.Controls.Add(this.myInputTextBox);
            this.myContentPanel.Controls.Add(this.label2);
            this.myContentPanel.Location = new Point(14, 37);
            this.myContentPanel.Name = "myContentPanel";
            this.myContentPanel.Size = new Size(492, 267);
            this.myContentPanel.TabIndex = 2;
            // 
            // myOutputTextBox
            // 
            this.myOutputTextBox.BackColor = Color.White;
            this.myOutputTextBox.Dock = DockStyle.Fill;
            this.myOutputTextBox.Location = new Point(0, 155);
            this.myOutputTextBox.Multiline = true;
            this.myOutputTextBox.Name = "myOutputTextBox";
            this.myOutputTextBox.ReadOnly = true;
            this.myOutputTextBox.ScrollBars = ScrollBars.Both;
            this.myOutputTextBox.Size = new Size(492, 112);
            this.myOutputTextBox.TabIndex = 4;
            // 
            // myToolPanel
            // 
            this.myToolPanel.Controls.Add(this.label5);
            this.myToolPanel.Controls.Add(this.myKindComboBox);
            this.myToolPanel.Controls.Add(this.label4);
            this.myToolPanel.Controls.Add(this.myEncodingComboBox);
            this.myToolPanel.Controls.Add(this.label3);
            this.myToolPanel.Dock = DockStyle.Top;
            this.myToolPanel.Location = new Point(0, 123);
            this.myToolPanel.Name = "myToolPanel";
            this.myToolPanel.Size = new Size(492, 32);
            this.myToolPanel.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(243, 17);
            this.label5.Name = "label5";
            this.label5.Size = new Size(29, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "方式";
            // 
            // myKindComboBox
            // 
            this.myKindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.myKindComboBox.FormattingEnabled = true;
            this.myKindComboBox.Items.AddRange(new object[] {
            "URLエンコード( Match )",
            "URLデコード( Match )",
            "数値文字参照エンコード( Replace )",
            "数値文字参照デコード( Replace )"});
            this.myKindComboBox.Location = new Point(278, 9);
            this.myKindComboBox.Name = "myKindComboBox";
            this.myKindComboBox.Size = new Size(209, 20);
            this.myKindComboBox.TabIndex = 3;
            this.myKindComboBox.SelectedIndexChanged += new EventHandler(this.myKindComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(62, 17);
            this.label4.Name = "label4";
            this.label4.Size = new Size(50, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "エンコード";
            // 
            // myEncodingComboBox
            // 
            this.myEncodingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.myEncodingComboBox.FormattingEnabled = true;
            this.myEncodingComboBox.Items.AddRange(new object[] {
            "Shift-JIS",
            "ISO-2022-JP",
            "EUC-JP",
            "UTF-8",
            "None"});
            this.myEncodingComboBox.Location = new Point(118, 9);
            this.myEncodingComboBox.Name = "myEncodingComboBox";
            this.myEncodingComboBox.Size = new Size(119, 20);
            this.myEncodingComboBox.TabIndex = 1;
            this.myEncodingComboBox.SelectedIndexChanged += new EventHandler(this.myEncodingComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 17);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "変換後";
            // 
            // splitter1
            // 
            this.splitter1.Dock = DockStyle.Top;
            this.splitter1.Location = new Point(0, 120);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(492, 3);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // myInputTextBox
            // 
            this.myInputTextBox.Dock = DockStyle.Top;
            this.myInputTextBox.Location = new Point(0, 12);
            this.myInputTextBox.Multiline = true;
            this.myInputTextBox.Name = "myInputTextBox";
            this.myInputTextBox.ScrollBars = ScrollBars.Both;
            this.myInputTextBox.Size = new Size(492, 108);
            this.myInputTextBox.TabIndex = 0;
            this.myInputTextBox.TextChanged += new EventHandler(this.myInputTextBox_TextChanged);
            // 
            // myCloseButton
            // 
            this.myCloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.myCloseButton.Location = new Point(426, 310);
            this.myCloseButton.Name = "myCloseButton";
            this.myCloseButton.Size = new Size(75, 23);
            this.myCloseButton.TabIndex = 3;
            this.myCloseButton.Text = "&Close";
            this.myCloseButton.UseVisualStyleBackColor = true;
            this.myCloseButton.Click += new EventHandler(this.myCloseButton_Click);
            // 
            // myCopyButton
            // 
            this.myCopyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.myCopyButton.Location = new Point(326, 310);
            this.myCopyButton.Name = "myCopyButton";
            this.myCopyButton.Size = new Size(89, 23);
            this.myCopyButton.TabIndex = 4;
            this.myCopyButton.Text = "&Copy";
            this.myCopyButton.UseVisualStyleBackColor = true;
            this.myCopyButton.Click += new EventHandler(this.myCopyButton_Click);
            // 
            // EncodeToolForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(518, 339);
            this.Controls.Add(this.myCopyButton);
            this.Controls.Add(this.myCloseButton);
            this.Controls.Add(this.myContentPanel);
            this.Controls.Add(this.label1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "EncodeToolForm";
            this.Opacity = 0.9D;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "エンコードツール";
            this.TopMost = true;
            this.myContentPanel.ResumeLayout(false);
            this.myContentPanel.PerformLayout();
            this.myToolPanel.ResumeLayout(false);
            this.myToolPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
