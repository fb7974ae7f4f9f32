namespace Velvotec.Applications.ProxEditor.Settings
{
	partial class SettingEditor
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.myCfgFileSelectButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.myCfgFilePathTextBox = new System.Windows.Forms.TextBox();
			this.lable2 = new System.Windows.Forms.Label();
			this.myListFontSelectButton = new System.Windows.Forms.Button();
			this.myListFontSampleLabel = new System.Windows.Forms.Label();
			this.myEditorSampleLabel = new System.Windows.Forms.Label();
			this.myEditorFontSelectButton = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.myProxomitronFilePathTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.myProxomitronFilePathOpenButton = new System.Windows.Forms.Button();
			this.myLoadButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.myBackupGroupBox = new System.Windows.Forms.GroupBox();
			this.myLoadFromBackupDataButton = new System.Windows.Forms.Button();
			this.myBackUpFileComboBox = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.myIsEnabledColumnClickCheckBox = new System.Windows.Forms.CheckBox();
			this.myIsShowEncodingSelectFormCheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.myBackupGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// myCfgFileSelectButton
			// 
			this.myCfgFileSelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.myCfgFileSelectButton.Location = new System.Drawing.Point(676, 90);
			this.myCfgFileSelectButton.Name = "myCfgFileSelectButton";
			this.myCfgFileSelectButton.Size = new System.Drawing.Size(33, 23);
			this.myCfgFileSelectButton.TabIndex = 0;
			this.myCfgFileSelectButton.Text = "...";
			this.myCfgFileSelectButton.UseVisualStyleBackColor = true;
			this.myCfgFileSelectButton.Click += new System.EventHandler(this.myCfgFileSelectButton_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 79);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(190, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "編集する Proxomitron cfg ファイルパス";
			// 
			// myCfgFilePathTextBox
			// 
			this.myCfgFilePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.myCfgFilePathTextBox.Location = new System.Drawing.Point(18, 94);
			this.myCfgFilePathTextBox.Name = "myCfgFilePathTextBox";
			this.myCfgFilePathTextBox.Size = new System.Drawing.Size(652, 19);
			this.myCfgFilePathTextBox.TabIndex = 2;
			this.myCfgFilePathTextBox.TextChanged += new System.EventHandler(this.myCfgFilePathTextBox_TextChanged);
			// 
			// lable2
			// 
			this.lable2.AutoSize = true;
			this.lable2.Location = new System.Drawing.Point(16, 28);
			this.lable2.Name = "lable2";
			this.lable2.Size = new System.Drawing.Size(62, 12);
			this.lable2.TabIndex = 3;
			this.lable2.Text = "リストフォント";
			// 
			// myListFontSelectButton
			// 
			this.myListFontSelectButton.Location = new System.Drawing.Point(18, 43);
			this.myListFontSelectButton.Name = "myListFontSelectButton";
			this.myListFontSelectButton.Size = new System.Drawing.Size(75, 23);
			this.myListFontSelectButton.TabIndex = 4;
			this.myListFontSelectButton.Text = "選択";
			this.myListFontSelectButton.UseVisualStyleBackColor = true;
			this.myListFontSelectButton.Click += new System.EventHandler(this.myListFontSelectButton_Click);
			// 
			// myListFontSampleLabel
			// 
			this.myListFontSampleLabel.AutoSize = true;
			this.myListFontSampleLabel.Location = new System.Drawing.Point(99, 48);
			this.myListFontSampleLabel.Name = "myListFontSampleLabel";
			this.myListFontSampleLabel.Size = new System.Drawing.Size(95, 12);
			this.myListFontSampleLabel.TabIndex = 5;
			this.myListFontSampleLabel.Text = "サンプル文字 ABC";
			// 
			// myEditorSampleLabel
			// 
			this.myEditorSampleLabel.AutoSize = true;
			this.myEditorSampleLabel.Location = new System.Drawing.Point(99, 101);
			this.myEditorSampleLabel.Name = "myEditorSampleLabel";
			this.myEditorSampleLabel.Size = new System.Drawing.Size(95, 12);
			this.myEditorSampleLabel.TabIndex = 8;
			this.myEditorSampleLabel.Text = "サンプル文字 ABC";
			// 
			// myEditorFontSelectButton
			// 
			this.myEditorFontSelectButton.Location = new System.Drawing.Point(18, 96);
			this.myEditorFontSelectButton.Name = "myEditorFontSelectButton";
			this.myEditorFontSelectButton.Size = new System.Drawing.Size(75, 23);
			this.myEditorFontSelectButton.TabIndex = 7;
			this.myEditorFontSelectButton.Text = "選択";
			this.myEditorFontSelectButton.UseVisualStyleBackColor = true;
			this.myEditorFontSelectButton.Click += new System.EventHandler(this.myEditorFontSelectButton_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 81);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 12);
			this.label3.TabIndex = 6;
			this.label3.Text = "エディタフォント";
			// 
			// myProxomitronFilePathTextBox
			// 
			this.myProxomitronFilePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.myProxomitronFilePathTextBox.Location = new System.Drawing.Point(18, 46);
			this.myProxomitronFilePathTextBox.Name = "myProxomitronFilePathTextBox";
			this.myProxomitronFilePathTextBox.Size = new System.Drawing.Size(652, 19);
			this.myProxomitronFilePathTextBox.TabIndex = 11;
			this.myProxomitronFilePathTextBox.TextChanged += new System.EventHandler(this.myProxomitronFilePathTextBox_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 31);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(147, 12);
			this.label2.TabIndex = 10;
			this.label2.Text = "Proxomitron 実行ファイルパス";
			// 
			// myProxomitronFilePathOpenButton
			// 
			this.myProxomitronFilePathOpenButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.myProxomitronFilePathOpenButton.Location = new System.Drawing.Point(676, 44);
			this.myProxomitronFilePathOpenButton.Name = "myProxomitronFilePathOpenButton";
			this.myProxomitronFilePathOpenButton.Size = new System.Drawing.Size(33, 23);
			this.myProxomitronFilePathOpenButton.TabIndex = 9;
			this.myProxomitronFilePathOpenButton.Text = "...";
			this.myProxomitronFilePathOpenButton.UseVisualStyleBackColor = true;
			this.myProxomitronFilePathOpenButton.Click += new System.EventHandler(this.myProxomitronFilePathOpenButton_Click);
			// 
			// myLoadButton
			// 
			this.myLoadButton.Location = new System.Drawing.Point(18, 119);
			this.myLoadButton.Name = "myLoadButton";
			this.myLoadButton.Size = new System.Drawing.Size(75, 23);
			this.myLoadButton.TabIndex = 12;
			this.myLoadButton.Text = "&Load";
			this.myLoadButton.UseVisualStyleBackColor = true;
			this.myLoadButton.Click += new System.EventHandler(this.myLoadButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.myProxomitronFilePathTextBox);
			this.groupBox1.Controls.Add(this.myCfgFilePathTextBox);
			this.groupBox1.Controls.Add(this.myCfgFileSelectButton);
			this.groupBox1.Controls.Add(this.myLoadButton);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.myProxomitronFilePathOpenButton);
			this.groupBox1.Location = new System.Drawing.Point(15, 14);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(727, 161);
			this.groupBox1.TabIndex = 14;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "ファイルパス";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.myEditorFontSelectButton);
			this.groupBox2.Controls.Add(this.lable2);
			this.groupBox2.Controls.Add(this.myEditorSampleLabel);
			this.groupBox2.Controls.Add(this.myListFontSelectButton);
			this.groupBox2.Controls.Add(this.myListFontSampleLabel);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Location = new System.Drawing.Point(15, 181);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(727, 137);
			this.groupBox2.TabIndex = 15;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "フォント";
			// 
			// myBackupGroupBox
			// 
			this.myBackupGroupBox.Controls.Add(this.myLoadFromBackupDataButton);
			this.myBackupGroupBox.Controls.Add(this.myBackUpFileComboBox);
			this.myBackupGroupBox.Controls.Add(this.label4);
			this.myBackupGroupBox.Location = new System.Drawing.Point(15, 324);
			this.myBackupGroupBox.Name = "myBackupGroupBox";
			this.myBackupGroupBox.Size = new System.Drawing.Size(727, 89);
			this.myBackupGroupBox.TabIndex = 16;
			this.myBackupGroupBox.TabStop = false;
			this.myBackupGroupBox.Text = "バックアップデータ";
			// 
			// myLoadFromBackupDataButton
			// 
			this.myLoadFromBackupDataButton.Location = new System.Drawing.Point(348, 47);
			this.myLoadFromBackupDataButton.Name = "myLoadFromBackupDataButton";
			this.myLoadFromBackupDataButton.Size = new System.Drawing.Size(71, 21);
			this.myLoadFromBackupDataButton.TabIndex = 2;
			this.myLoadFromBackupDataButton.Text = "L&oad";
			this.myLoadFromBackupDataButton.UseVisualStyleBackColor = true;
			this.myLoadFromBackupDataButton.Click += new System.EventHandler(this.myLoadFromBackupDataButton_Click);
			// 
			// myBackUpFileComboBox
			// 
			this.myBackUpFileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.myBackUpFileComboBox.FormattingEnabled = true;
			this.myBackUpFileComboBox.Location = new System.Drawing.Point(18, 48);
			this.myBackUpFileComboBox.Name = "myBackUpFileComboBox";
			this.myBackUpFileComboBox.Size = new System.Drawing.Size(324, 20);
			this.myBackUpFileComboBox.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(468, 12);
			this.label4.TabIndex = 0;
			this.label4.Text = "バックアップされているデータを読み込みます。読み込みたいデータを選択して Load を押してください。";
			// 
			// myIsEnabledColumnClickCheckBox
			// 
			this.myIsEnabledColumnClickCheckBox.AutoSize = true;
			this.myIsEnabledColumnClickCheckBox.Location = new System.Drawing.Point(33, 435);
			this.myIsEnabledColumnClickCheckBox.Name = "myIsEnabledColumnClickCheckBox";
			this.myIsEnabledColumnClickCheckBox.Size = new System.Drawing.Size(206, 16);
			this.myIsEnabledColumnClickCheckBox.TabIndex = 17;
			this.myIsEnabledColumnClickCheckBox.Text = "カラムをクリックすることによってソートする";
			this.myIsEnabledColumnClickCheckBox.UseVisualStyleBackColor = true;
			this.myIsEnabledColumnClickCheckBox.CheckedChanged += new System.EventHandler(this.myIsEnabledColumnClickCheckBox_CheckedChanged);
			// 
			// myIsShowEncodingSelectFormCheckBox
			// 
			this.myIsShowEncodingSelectFormCheckBox.AutoSize = true;
			this.myIsShowEncodingSelectFormCheckBox.Location = new System.Drawing.Point(33, 457);
			this.myIsShowEncodingSelectFormCheckBox.Name = "myIsShowEncodingSelectFormCheckBox";
			this.myIsShowEncodingSelectFormCheckBox.Size = new System.Drawing.Size(447, 16);
			this.myIsShowEncodingSelectFormCheckBox.TabIndex = 18;
			this.myIsShowEncodingSelectFormCheckBox.Text = "マッチテキストにマルチバイト文字が入力された際に、エンコーディング選択フォームを表示する";
			this.myIsShowEncodingSelectFormCheckBox.UseVisualStyleBackColor = true;
			this.myIsShowEncodingSelectFormCheckBox.CheckedChanged += new System.EventHandler(this.myIsShowEncodingSelectFormCheckBox_CheckedChanged);
			// 
			// SettingEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.myIsShowEncodingSelectFormCheckBox);
			this.Controls.Add(this.myIsEnabledColumnClickCheckBox);
			this.Controls.Add(this.myBackupGroupBox);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "SettingEditor";
			this.Size = new System.Drawing.Size(761, 587);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.myBackupGroupBox.ResumeLayout(false);
			this.myBackupGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.Button myCfgFileSelectButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox myCfgFilePathTextBox;
        private System.Windows.Forms.Label lable2;
        private System.Windows.Forms.Button myListFontSelectButton;
        private System.Windows.Forms.Label myListFontSampleLabel;
        private System.Windows.Forms.Label myEditorSampleLabel;
        private System.Windows.Forms.Button myEditorFontSelectButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox myProxomitronFilePathTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button myProxomitronFilePathOpenButton;
        private System.Windows.Forms.Button myLoadButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox myBackupGroupBox;
        private System.Windows.Forms.Button myLoadFromBackupDataButton;
        private System.Windows.Forms.ComboBox myBackUpFileComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox myIsEnabledColumnClickCheckBox;
        private System.Windows.Forms.CheckBox myIsShowEncodingSelectFormCheckBox;
    }
}
