using Velvotec.Libraries.UI;
using Velvotec.Libraries.UI.Layouts;

namespace Velvotec.Applications.ProxEditor
{
	partial class MainForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView mySelectListView;
		private System.Windows.Forms.ImageList mySelectListViewImageList;
		private System.Windows.Forms.Panel myButtonPanel;
		private System.Windows.Forms.Button myCancelButton;
		private System.Windows.Forms.Button myOKButton;
		private System.Windows.Forms.Button myApplyButton;
		private System.Windows.Forms.Button myAboutButton;
		private Libraries.UI.ExtendablePanel myRightPanel;
		private System.Windows.Forms.StatusStrip myStatusStrip;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ToolStripStatusLabel myStatusLabel;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("設定", 0);
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Webフィルタ編集", 1);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			NullLayoutEngine nullLayoutEngine = new NullLayoutEngine();
			myRightPanel = new ExtendablePanel();
			mySelectListView = new System.Windows.Forms.ListView();
			mySelectListViewImageList = new System.Windows.Forms.ImageList(this.components);
			myButtonPanel = new System.Windows.Forms.Panel();
			myCancelButton = new System.Windows.Forms.Button();
			myOKButton = new System.Windows.Forms.Button();
			myApplyButton = new System.Windows.Forms.Button();
			myAboutButton = new System.Windows.Forms.Button();
			myStatusStrip = new System.Windows.Forms.StatusStrip();
			myStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			splitter1 = new System.Windows.Forms.Splitter();
			myButtonPanel.SuspendLayout();
			myStatusStrip.SuspendLayout();
			SuspendLayout();
			// 
			// myRightPanel
			// 
			myRightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			myRightPanel.IsEnabledBasePainting = true;
			myRightPanel.IsEnabledDoubleBuffered = true;
			myRightPanel.IsEnabledResizeRedraw = true;
			myRightPanel.IsSupportTransparentBackColor = false;
			nullLayoutEngine.ContainerControl = myRightPanel;
			nullLayoutEngine.Enabled = true;
			myRightPanel.LayoutEngine = nullLayoutEngine;
			myRightPanel.Location = new System.Drawing.Point(112, 0);
			myRightPanel.Margin = new System.Windows.Forms.Padding(1);
			myRightPanel.Name = "myRightPanel";
			myRightPanel.Renderer = null;
			myRightPanel.Size = new System.Drawing.Size(986, 513);
			myRightPanel.TabIndex = 3;
			// 
			// mySelectListView
			// 
			mySelectListView.Dock = System.Windows.Forms.DockStyle.Left;
			mySelectListView.FullRowSelect = true;
			listViewItem1.StateImageIndex = 0;
			listViewItem2.Checked = true;
			listViewItem2.StateImageIndex = 1;
			mySelectListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
			mySelectListView.Location = new System.Drawing.Point(0, 0);
			mySelectListView.MultiSelect = false;
			mySelectListView.Name = "mySelectListView";
			mySelectListView.Size = new System.Drawing.Size(109, 513);
			mySelectListView.SmallImageList = mySelectListViewImageList;
			mySelectListView.TabIndex = 0;
			mySelectListView.UseCompatibleStateImageBehavior = false;
			mySelectListView.View = System.Windows.Forms.View.List;
			mySelectListView.SelectedIndexChanged += new System.EventHandler(mySelectListView_SelectedIndexChanged);
			// 
			// mySelectListViewImageList
			// 
			mySelectListViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mySelectListViewImageList.ImageStream")));
			mySelectListViewImageList.TransparentColor = System.Drawing.Color.Magenta;
			mySelectListViewImageList.Images.SetKeyName(0, "Exe.ico");
			mySelectListViewImageList.Images.SetKeyName(1, "Files-INI.ico");
			// 
			// myButtonPanel
			// 
			myButtonPanel.Controls.Add(myCancelButton);
			myButtonPanel.Controls.Add(myOKButton);
			myButtonPanel.Controls.Add(myApplyButton);
			myButtonPanel.Controls.Add(myAboutButton);
			myButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			myButtonPanel.Location = new System.Drawing.Point(0, 513);
			myButtonPanel.Name = "myButtonPanel";
			myButtonPanel.Size = new System.Drawing.Size(1098, 36);
			myButtonPanel.TabIndex = 1;
			// 
			// myCancelButton
			// 
			myCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			myCancelButton.Location = new System.Drawing.Point(811, 10);
			myCancelButton.Name = "myCancelButton";
			myCancelButton.Size = new System.Drawing.Size(75, 23);
			myCancelButton.TabIndex = 3;
			myCancelButton.Text = "&Cancel";
			myCancelButton.UseVisualStyleBackColor = true;
			myCancelButton.Click += new System.EventHandler(myCancelButton_Click);
			// 
			// myOKButton
			// 
			myOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			myOKButton.Location = new System.Drawing.Point(892, 10);
			myOKButton.Name = "myOKButton";
			myOKButton.Size = new System.Drawing.Size(75, 23);
			myOKButton.TabIndex = 2;
			myOKButton.Text = "&OK";
			myOKButton.UseVisualStyleBackColor = true;
			myOKButton.Click += new System.EventHandler(myOKButton_Click);
			// 
			// myApplyButton
			// 
			myApplyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			myApplyButton.Location = new System.Drawing.Point(973, 10);
			myApplyButton.Name = "myApplyButton";
			myApplyButton.Size = new System.Drawing.Size(75, 23);
			myApplyButton.TabIndex = 1;
			myApplyButton.Text = "&Apply";
			myApplyButton.UseVisualStyleBackColor = true;
			myApplyButton.Click += new System.EventHandler(myApplyButton_Click);
			// 
			// myAboutButton
			// 
			myAboutButton.Location = new System.Drawing.Point(12, 10);
			myAboutButton.Name = "myAboutButton";
			myAboutButton.Size = new System.Drawing.Size(75, 23);
			myAboutButton.TabIndex = 0;
			myAboutButton.Text = "A&bout";
			myAboutButton.UseVisualStyleBackColor = true;
			myAboutButton.Click += new System.EventHandler(myAboutButton_Click);
			// 
			// myStatusStrip
			// 
			myStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            myStatusLabel});
			myStatusStrip.Location = new System.Drawing.Point(0, 549);
			myStatusStrip.Name = "myStatusStrip";
			myStatusStrip.Size = new System.Drawing.Size(1098, 22);
			myStatusStrip.TabIndex = 4;
			myStatusStrip.Text = "statusStrip1";
			// 
			// myStatusLabel
			// 
			myStatusLabel.Name = "myStatusLabel";
			myStatusLabel.Size = new System.Drawing.Size(105, 17);
			myStatusLabel.Text = "起動しました。";
			// 
			// splitter1
			// 
			splitter1.Location = new System.Drawing.Point(109, 0);
			splitter1.Name = "splitter1";
			splitter1.Size = new System.Drawing.Size(3, 513);
			splitter1.TabIndex = 5;
			splitter1.TabStop = false;
			// 
			// MainForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1098, 571);
			Controls.Add(myRightPanel);
			Controls.Add(splitter1);
			Controls.Add(mySelectListView);
			Controls.Add(myButtonPanel);
			Controls.Add(myStatusStrip);
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			Name = "MainForm";
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "ProxEditor";
			myButtonPanel.ResumeLayout(false);
			myStatusStrip.ResumeLayout(false);
			myStatusStrip.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
