using System.Windows.Forms;
namespace Velvotec.Applications.ProxEditor.Filters {
    partial class WebFilterListEditor
    {
        private System.ComponentModel.IContainer components = null;
        private ToolStrip myToolStrip;
        private ToolStripButton myCreateNewFilterToolStripButton;
        private ToolStripButton myDeleteToolStripButton;
        private ToolStripButton myCopyToolStripButton;
        private ToolStripButton myCutToolStripButton;
        private ToolStripButton myPasteToolStripButton;
        private Panel myFilterPanel;
        private Label label1;
        private TextBox myFilterTextBox;
        private Velvotec.Libraries.UI.Lists.EnhancedListView myListView;
        private ContextMenuStrip myListViewContextMenuStrip;
        private ToolStripMenuItem myCreateNewFilterToolStripMenuItem;
        private ToolStripMenuItem myDeleteFilterToolStripMenuItem;
        private ToolStripMenuItem myCopyToolStripMenuItem;
        private ToolStripMenuItem myCutToolStripMenuItem;
        private ToolStripMenuItem myPasteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem myCheckToolStripMenuItem;
        private ToolStripMenuItem myUncheckToolStripMenuItem;
        private Velvotec.Libraries.UI.Lists.EnhancedListView myFilterResultListView;
        private ImageList myCheckImageList;
        private ColumnHeader myCheckBoxColumnHeader;
        private ColumnHeader myNameColumnHeader;
        private ColumnHeader myByteLimitColumnHeader;
        private ColumnHeader myEncodeColumnHeader;
        private ColumnHeader myCheckBoxColumnHeader1;
        private ColumnHeader myNameColumnHeader1;
        private ColumnHeader myByteLimitColumnHeader1;
        private ColumnHeader myEncodeColumnHeader1;
        private Button myClearButton;
        private ToolStripButton myPropertyChangeToolStripButton;
        private ToolStripMenuItem myPropertyChangeToolStripMenuItem;
        private ContextMenuStrip myFilterResultListViewContextMenuStrip;
        private ToolStripMenuItem myFilterPropertyChangeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem myFilterCheckToolStripMenuItem;
        private ToolStripMenuItem myFilterUncheckToolStripMenuItem;
        private ToolStripMenuItem myFilterCopyToolStripMenuItem;
        private ColumnHeader myUrlColumnHeader;
        private ColumnHeader myUrlColumnHeader1;
        private ToolStripButton myDuplicateToolStripButton;
        private ToolStripMenuItem myDuplicateToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStrip myFilterToolStrip;
        private ToolStripButton myFilterNewCreateToolStripButton;
        private ToolStripButton myFilterDeleteToolStripButton;
        private ToolStripButton myFilterCopyToolStripButton;
        private ToolStripButton myFilterCutToolStripButton;
        private ToolStripButton myFilterPasteToolStripButton;
        private ToolStripButton myFilterDuplicateToolStripButton;
        private ToolStripButton myFilterPropertyChangeToolStripButton;
        private ToolStripMenuItem myFilterCreateNewToolStripMenuItem;
        private ToolStripMenuItem myFilterDeleteToolStripMenuItem;
        private ToolStripMenuItem myFilterCutToolStripMenuItem;
        private ToolStripMenuItem myFilterPasteToolStripMenuItem;
        private ToolStripMenuItem myFilterDuplicateToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            var resources   = new System.ComponentModel.ComponentResourceManager(typeof(WebFilterListEditor));
            this.myToolStrip = new ToolStrip();
            this.myCreateNewFilterToolStripButton = new ToolStripButton();
            this.myDeleteToolStripButton = new ToolStripButton();
            this.myCopyToolStripButton = new ToolStripButton();
            this.myCutToolStripButton = new ToolStripButton();
            this.myPasteToolStripButton = new ToolStripButton();
            this.myDuplicateToolStripButton = new ToolStripButton();
            this.myPropertyChangeToolStripButton = new ToolStripButton();
            this.myFilterPanel = new Panel();
            this.myClearButton = new Button();
            this.myFilterTextBox = new TextBox();
            this.label1 = new Label();
            this.myListViewContextMenuStrip = new ContextMenuStrip(this.components);
            this.myCreateNewFilterToolStripMenuItem = new ToolStripMenuItem();
            this.myDeleteFilterToolStripMenuItem = new ToolStripMenuItem();
            this.myCopyToolStripMenuItem = new ToolStripMenuItem();
            this.myCutToolStripMenuItem = new ToolStripMenuItem();
            this.myPasteToolStripMenuItem = new ToolStripMenuItem();
            this.myDuplicateToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.myPropertyChangeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.myCheckToolStripMenuItem = new ToolStripMenuItem();
            this.myUncheckToolStripMenuItem = new ToolStripMenuItem();
            this.myCheckImageList = new ImageList(this.components);
            this.myFilterResultListViewContextMenuStrip = new ContextMenuStrip(this.components);
            this.myFilterCreateNewToolStripMenuItem = new ToolStripMenuItem();
            this.myFilterDeleteToolStripMenuItem = new ToolStripMenuItem();
            this.myFilterCopyToolStripMenuItem = new ToolStripMenuItem();
            this.myFilterCutToolStripMenuItem = new ToolStripMenuItem();
            this.myFilterPasteToolStripMenuItem = new ToolStripMenuItem();
            this.myFilterDuplicateToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.myFilterPropertyChangeToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.myFilterCheckToolStripMenuItem = new ToolStripMenuItem();
            this.myFilterUncheckToolStripMenuItem = new ToolStripMenuItem();
            this.myFilterToolStrip = new ToolStrip();
            this.myFilterNewCreateToolStripButton = new ToolStripButton();
            this.myFilterDeleteToolStripButton = new ToolStripButton();
            this.myFilterCopyToolStripButton = new ToolStripButton();
            this.myFilterCutToolStripButton = new ToolStripButton();
            this.myFilterPasteToolStripButton = new ToolStripButton();
            this.myFilterDuplicateToolStripButton = new ToolStripButton();
            this.myFilterPropertyChangeToolStripButton = new ToolStripButton();
            this.myFilterResultListView = new Velvotec.Libraries.UI.Lists.EnhancedListView();
            this.myCheckBoxColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.myNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.myUrlColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.myByteLimitColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.myEncodeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.myListView = new Velvotec.Libraries.UI.Lists.EnhancedListView();
            this.myCheckBoxColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.myNameColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.myUrlColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.myByteLimitColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.myEncodeColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            myToolStrip.SuspendLayout();
            myFilterPanel.SuspendLayout();
            myListViewContextMenuStrip.SuspendLayout();
            myFilterResultListViewContextMenuStrip.SuspendLayout();
            myFilterToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // myToolStrip
            // 
            this.myToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.myCreateNewFilterToolStripButton,
            this.myDeleteToolStripButton,
            this.myCopyToolStripButton,
            this.myCutToolStripButton,
            this.myPasteToolStripButton,
            this.myDuplicateToolStripButton,
            this.myPropertyChangeToolStripButton});
            this.myToolStrip.Location = new System.Drawing.Point(0, 0);
            this.myToolStrip.Name = "myToolStrip";
            this.myToolStrip.Size = new System.Drawing.Size(411, 25);
            this.myToolStrip.TabIndex = 1;
            this.myToolStrip.Text = "toolStrip1";
            // 
            // myCreateNewFilterToolStripButton
            // 
            this.myCreateNewFilterToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.myCreateNewFilterToolStripButton.Image = (System.Drawing.Image)(resources.GetObject("myCreateNewFilterToolStripButton.Image"));
            this.myCreateNewFilterToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.myCreateNewFilterToolStripButton.Name = "myCreateNewFilterToolStripButton";
            this.myCreateNewFilterToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.myCreateNewFilterToolStripButton.Text = "新規作成";
            // 
            // myDeleteToolStripButton
            // 
            this.myDeleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.myDeleteToolStripButton.Image = (System.Drawing.Image)(resources.GetObject("myDeleteToolStripButton.Image"));
            this.myDeleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.myDeleteToolStripButton.Name = "myDeleteToolStripButton";
            this.myDeleteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.myDeleteToolStripButton.Text = "削除";
            // 
            // myCopyToolStripButton
            // 
            this.myCopyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.myCopyToolStripButton.Image = (System.Drawing.Image)(resources.GetObject("myCopyToolStripButton.Image"));
            this.myCopyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.myCopyToolStripButton.Name = "myCopyToolStripButton";
            this.myCopyToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.myCopyToolStripButton.Text = "コピー";
            // 
            // myCutToolStripButton
            // 
            this.myCutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.myCutToolStripButton.Image = (System.Drawing.Image)(resources.GetObject("myCutToolStripButton.Image"));
            this.myCutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.myCutToolStripButton.Name = "myCutToolStripButton";
            this.myCutToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.myCutToolStripButton.Text = "切り取り";
            // 
            // myPasteToolStripButton
            // 
            this.myPasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.myPasteToolStripButton.Image = (System.Drawing.Image)(resources.GetObject("myPasteToolStripButton.Image"));
            this.myPasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.myPasteToolStripButton.Name = "myPasteToolStripButton";
            this.myPasteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.myPasteToolStripButton.Text = "貼り付け";
            // 
            // myDuplicateToolStripButton
            // 
            this.myDuplicateToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.myDuplicateToolStripButton.Image = (System.Drawing.Image)(resources.GetObject("myDuplicateToolStripButton.Image"));
            this.myDuplicateToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.myDuplicateToolStripButton.Name = "myDuplicateToolStripButton";
            this.myDuplicateToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.myDuplicateToolStripButton.Text = "複製";
            // 
            // myPropertyChangeToolStripButton
            // 
            this.myPropertyChangeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.myPropertyChangeToolStripButton.Image = (System.Drawing.Image)(resources.GetObject("myPropertyChangeToolStripButton.Image"));
            this.myPropertyChangeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.myPropertyChangeToolStripButton.Name = "myPropertyChangeToolStripButton";
            this.myPropertyChangeToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.myPropertyChangeToolStripButton.Text = "プロパティ";
            // 
            // myFilterPanel
            // 
            this.myFilterPanel.Controls.Add(this.myClearButton);
            this.myFilterPanel.Controls.Add(this.myFilterTextBox);
            this.myFilterPanel.Controls.Add(this.label1);
            this.myFilterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.myFilterPanel.Location = new System.Drawing.Point(0, 25);
            this.myFilterPanel.Name = "myFilterPanel";
            this.myFilterPanel.Size = new System.Drawing.Size(411, 32);
            this.myFilterPanel.TabIndex = 2;
            // 
            // myClearButton
            // 
            this.myClearButton.Anchor
                = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.myClearButton.Location = new System.Drawing.Point(357, 7);
            this.myClearButton.Name = "myClearButton";
            this.myClearButton.Size = new System.Drawing.Size(51, 22);
            this.myClearButton.TabIndex = 2;
            this.myClearButton.Text = "&Clear";
            this.myClearButton.UseVisualStyleBackColor = true;
            this.myClearButton.Click +=
                new System.EventHandler(this.myClearButton_Click);
            // 
            // myFilterTextBox
            // 
            this.myFilterTextBox.Anchor
                = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left
                   | AnchorStyles.Right));
            this.myFilterTextBox.Location = new System.Drawing.Point(47, 7);
            this.myFilterTextBox.Name = "myFilterTextBox";
            this.myFilterTextBox.Size = new System.Drawing.Size(304, 19);
            this.myFilterTextBox.TabIndex = 1;
            this.myFilterTextBox.TextChanged +=
                new System.EventHandler(myFilterTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "フィルタ";
            // 
            // myListViewContextMenuStrip
            // 
            this.myListViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.myCreateNewFilterToolStripMenuItem,
            this.myDeleteFilterToolStripMenuItem,
            this.myCopyToolStripMenuItem,
            this.myCutToolStripMenuItem,
            this.myPasteToolStripMenuItem,
            this.myDuplicateToolStripMenuItem,
            this.toolStripSeparator3,
            this.myPropertyChangeToolStripMenuItem,
            this.toolStripSeparator1,
            this.myCheckToolStripMenuItem,
            this.myUncheckToolStripMenuItem});
            this.myListViewContextMenuStrip.Name = "myListViewContextMenuStrip";
            this.myListViewContextMenuStrip.Size = new System.Drawing.Size(172, 214);
            // 
            // myCreateNewFilterToolStripMenuItem
            // 
            this.myCreateNewFilterToolStripMenuItem.Name = "myCreateNewFilterToolStripMenuItem";
            this.myCreateNewFilterToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myCreateNewFilterToolStripMenuItem.Text = "新規作成(&N)";
            // 
            // myDeleteFilterToolStripMenuItem
            // 
            this.myDeleteFilterToolStripMenuItem.Name = "myDeleteFilterToolStripMenuItem";
            this.myDeleteFilterToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myDeleteFilterToolStripMenuItem.Text = "削除(&D)";
            // 
            // myCopyToolStripMenuItem
            // 
            this.myCopyToolStripMenuItem.Name = "myCopyToolStripMenuItem";
            this.myCopyToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myCopyToolStripMenuItem.Text = "コピー(&C)";
            // 
            // myCutToolStripMenuItem
            // 
            this.myCutToolStripMenuItem.Name = "myCutToolStripMenuItem";
            this.myCutToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myCutToolStripMenuItem.Text = "切り取り(&X)";
            // 
            // myPasteToolStripMenuItem
            // 
            this.myPasteToolStripMenuItem.Name = "myPasteToolStripMenuItem";
            this.myPasteToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myPasteToolStripMenuItem.Text = "貼り付け(&V)";
            // 
            // myDuplicateToolStripMenuItem
            // 
            this.myDuplicateToolStripMenuItem.Name = "myDuplicateToolStripMenuItem";
            this.myDuplicateToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myDuplicateToolStripMenuItem.Text = "複製(&U)";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(168, 6);
            // 
            // myPropertyChangeToolStripMenuItem
            // 
            this.myPropertyChangeToolStripMenuItem.Name = "myPropertyChangeToolStripMenuItem";
            this.myPropertyChangeToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myPropertyChangeToolStripMenuItem.Text = "プロパティ(&P)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(168, 6);
            // 
            // myCheckToolStripMenuItem
            // 
            this.myCheckToolStripMenuItem.Name = "myCheckToolStripMenuItem";
            this.myCheckToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myCheckToolStripMenuItem.Text = "有効(&E)";
            // 
            // myUncheckToolStripMenuItem
            // 
            this.myUncheckToolStripMenuItem.Name = "myUncheckToolStripMenuItem";
            this.myUncheckToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myUncheckToolStripMenuItem.Text = "無効(&I)";
            // 
            // myCheckImageList
            // 
            this.myCheckImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("myCheckImageList.ImageStream")));
            this.myCheckImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.myCheckImageList.Images.SetKeyName(0, "Unchecked.bmp");
            this.myCheckImageList.Images.SetKeyName(1, "Checked.bmp");
            // 
            // myFilterResultListViewContextMenuStrip
            // 
            this.myFilterResultListViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.myFilterCreateNewToolStripMenuItem,
            this.myFilterDeleteToolStripMenuItem,
            this.myFilterCopyToolStripMenuItem,
            this.myFilterCutToolStripMenuItem,
            this.myFilterPasteToolStripMenuItem,
            this.myFilterDuplicateToolStripMenuItem,
            this.toolStripSeparator4,
            this.myFilterPropertyChangeToolStripMenuItem,
            this.toolStripSeparator2,
            this.myFilterCheckToolStripMenuItem,
            this.myFilterUncheckToolStripMenuItem});
            this.myFilterResultListViewContextMenuStrip.Name = "myListViewContextMenuStrip";
            this.myFilterResultListViewContextMenuStrip.Size = new System.Drawing.Size(172, 214);
            // 
            // myFilterCreateNewToolStripMenuItem
            // 
            this.myFilterCreateNewToolStripMenuItem.Name = "myFilterCreateNewToolStripMenuItem";
            this.myFilterCreateNewToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myFilterCreateNewToolStripMenuItem.Text = "新規作成(&N)";
            // 
            // myFilterDeleteToolStripMenuItem
            // 
            this.myFilterDeleteToolStripMenuItem.Name = "myFilterDeleteToolStripMenuItem";
            this.myFilterDeleteToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myFilterDeleteToolStripMenuItem.Text = "削除(&D)";
            // 
            // myFilterCopyToolStripMenuItem
            // 
            this.myFilterCopyToolStripMenuItem.Name = "myFilterCopyToolStripMenuItem";
            this.myFilterCopyToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myFilterCopyToolStripMenuItem.Text = "コピー(&C)";
            // 
            // myFilterCutToolStripMenuItem
            // 
            this.myFilterCutToolStripMenuItem.Name = "myFilterCutToolStripMenuItem";
            this.myFilterCutToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myFilterCutToolStripMenuItem.Text = "切り取り(&X)";
            // 
            // myFilterPasteToolStripMenuItem
            // 
            this.myFilterPasteToolStripMenuItem.Name = "myFilterPasteToolStripMenuItem";
            this.myFilterPasteToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myFilterPasteToolStripMenuItem.Text = "貼り付け(&V)";
            // 
            // myFilterDuplicateToolStripMenuItem
            // 
            this.myFilterDuplicateToolStripMenuItem.Name = "myFilterDuplicateToolStripMenuItem";
            this.myFilterDuplicateToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myFilterDuplicateToolStripMenuItem.Text = "複製(&U)";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(168, 6);
            // 
            // myFilterPropertyChangeToolStripMenuItem
            // 
            this.myFilterPropertyChangeToolStripMenuItem.Name = "myFilterPropertyChangeToolStripMenuItem";
            this.myFilterPropertyChangeToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myFilterPropertyChangeToolStripMenuItem.Text = "プロパティ(&P)";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(168, 6);
            // 
            // myFilterCheckToolStripMenuItem
            // 
            this.myFilterCheckToolStripMenuItem.Name = "myFilterCheckToolStripMenuItem";
            this.myFilterCheckToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myFilterCheckToolStripMenuItem.Text = "有効(&E)";
            // 
            // myFilterUncheckToolStripMenuItem
            // 
            this.myFilterUncheckToolStripMenuItem.Name = "myFilterUncheckToolStripMenuItem";
            this.myFilterUncheckToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.myFilterUncheckToolStripMenuItem.Text = "無効(&I)";
            // 
            // myFilterToolStrip
            // 
            this.myFilterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.myFilterNewCreateToolStripButton,
            this.myFilterDeleteToolStripButton,
            this.myFilterCopyToolStripButton,
            this.myFilterCutToolStripButton,
            this.myFilterPasteToolStripButton,
            this.myFilterDuplicateToolStripButton,
            this.myFilterPropertyChangeToolStripButton});
            this.myFilterToolStrip.Location = new System.Drawing.Point(0, 25);
            this.myFilterToolStrip.Name = "myFilterToolStrip";
            this.myFilterToolStrip.Size = new System.Drawing.Size(411, 25);
            this.myFilterToolStrip.TabIndex = 6;
            this.myFilterToolStrip.Text = "toolStrip1";
            this.myFilterToolStrip.Visible = false;
            // 
            // myFilterNewCreateToolStripButton
            // 
            this.myFilterNewCreateToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.myFilterNewCreateToolStripButton.Image = (System.Drawing.Image)(resources.GetObject("myFilterNewCreateToolStripButton.Image"));
            this.myFilterNewCreateToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.myFilterNewCreateToolStripButton.Name = "myFilterNewCreateToolStripButton";
            this.myFilterNewCreateToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.myFilterNewCreateToolStripButton.Text = "新規作成";
            // 
            // myFilterDeleteToolStripButton
            // 
            this.myFilterDeleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.myFilterDeleteToolStripButton.Image = (System.Drawing.Image)(resources.GetObject("myFilterDeleteToolStripButton.Image"));
            this.myFilterDeleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.myFilterDeleteToolStripButton.Name = "myFilterDeleteToolStripButton";
            this.myFilterDeleteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.myFilterDeleteToolStripButton.Text = "削除";
            // 
            // myFilterCopyToolStripButton
            // 
            this.myFilterCopyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.myFilterCopyToolStripButton.Image = (System.Drawing.Image)(resources.GetObject("myFilterCopyToolStripButton.Image"));
            this.myFilterCopyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.myFilterCopyToolStripButton.Name = "myFilterCopyToolStripButton";
            this.myFilterCopyToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.myFilterCopyToolStripButton.Text = "コピー";
            // 
            // myFilterCutToolStripButton
            // 
            this.myFilterCutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.myFilterCutToolStripButton.Image = (System.Drawing.Image)(resources.GetObject("myFilterCutToolStripButton.Image"));
            this.myFilterCutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.myFilterCutToolStripButton.Name = "myFilterCutToolStripButton";
            this.myFilterCutToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.myFilterCutToolStripButton.Text = "切り取り";
            // 
            // myFilterPasteToolStripButton
            // 
            this.myFilterPasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.myFilterPasteToolStripButton.Image = (System.Drawing.Image)(resources.GetObject("myFilterPasteToolStripButton.Image"));
            this.myFilterPasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.myFilterPasteToolStripButton.Name = "myFilterPasteToolStripButton";
            this.myFilterPasteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.myFilterPasteToolStripButton.Text = "貼り付け";
            // 
            // myFilterDuplicateToolStripButton
            // 
            this.myFilterDuplicateToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.myFilterDuplicateToolStripButton.Image = (System.Drawing.Image)(resources.GetObject("myFilterDuplicateToolStripButton.Image"));
            this.myFilterDuplicateToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.myFilterDuplicateToolStripButton.Name = "myFilterDuplicateToolStripButton";
            this.myFilterDuplicateToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.myFilterDuplicateToolStripButton.Text = "複製";
            // 
            // myFilterPropertyChangeToolStripButton
            // 
            this.myFilterPropertyChangeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.myFilterPropertyChangeToolStripButton.Image = (System.Drawing.Image)(resources.GetObject("myFilterPropertyChangeToolStripButton.Image"));
            this.myFilterPropertyChangeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.myFilterPropertyChangeToolStripButton.Name = "myFilterPropertyChangeToolStripButton";
            this.myFilterPropertyChangeToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.myFilterPropertyChangeToolStripButton.Text = "プロパティ";
            // 
            // myFilterResultListView
            // 
            this.myFilterResultListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.myCheckBoxColumnHeader,
            this.myNameColumnHeader,
            this.myUrlColumnHeader,
            this.myByteLimitColumnHeader,
            this.myEncodeColumnHeader});
            this.myFilterResultListView.ContextMenuStrip = this.myFilterResultListViewContextMenuStrip;
            this.myFilterResultListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myFilterResultListView.EnabledSorting = false;
            this.myFilterResultListView.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.myFilterResultListView.FullRowSelect = true;
            this.myFilterResultListView.GridLines = true;
            this.myFilterResultListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.myFilterResultListView.HideSelection = false;
            this.myFilterResultListView.Location = new System.Drawing.Point(0, 57);
            this.myFilterResultListView.Name = "myFilterResultListView";
            this.myFilterResultListView.OwnerDraw = true;
            this.myFilterResultListView.Size = new System.Drawing.Size(411, 463);
            this.myFilterResultListView.SmallImageList = this.myCheckImageList;
            this.myFilterResultListView.SortKinds
                = new Velvotec.Libraries.UI.Lists.SortKind[] {
                      Velvotec.Libraries.UI.Lists.SortKind.DontSort,
                      Velvotec.Libraries.UI.Lists.SortKind.String,
                      Velvotec.Libraries.UI.Lists.SortKind.String,
                      Velvotec.Libraries.UI.Lists.SortKind.Int32,
                      Velvotec.Libraries.UI.Lists.SortKind.String};
            this.myFilterResultListView.TabIndex = 3;
            this.myFilterResultListView.UseCompatibleStateImageBehavior = false;
            this.myFilterResultListView.View = System.Windows.Forms.View.Details;
            this.myFilterResultListView.VirtualListSize = 10000;
            this.myFilterResultListView.Visible = false;
            this.myFilterResultListView.MouseClick +=
                new System.Windows.Forms.MouseEventHandler(this.myListView_MouseClick);
            this.myFilterResultListView.SelectedIndexChanged +=
                new System.EventHandler(this.myFilterResultListView_SelectedIndexChanged);
            this.myFilterResultListView.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(this.myFilterResultListView_KeyDown);
            // 
            // myCheckBoxColumnHeader
            // 
            this.myCheckBoxColumnHeader.Text = "";
            // 
            // myNameColumnHeader
            // 
            this.myNameColumnHeader.Text = "名前";
            // 
            // myUrlColumnHeader
            // 
            this.myUrlColumnHeader.Text = "URL";
            // 
            // myByteLimitColumnHeader
            // 
            this.myByteLimitColumnHeader.Text = "バイト制限";
            // 
            // myEncodeColumnHeader
            // 
            this.myEncodeColumnHeader.Text = "エンコード";
            // 
            // myListView
            // 
            this.myListView.AllowDrop = true;
            this.myListView.CausesValidation = false;
            this.myListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.myCheckBoxColumnHeader1,
            this.myNameColumnHeader1,
            this.myUrlColumnHeader1,
            this.myByteLimitColumnHeader1,
            this.myEncodeColumnHeader1});
            this.myListView.ContextMenuStrip = this.myListViewContextMenuStrip;
            this.myListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myListView.EnabledSorting = false;
            this.myListView.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.myListView.FullRowSelect = true;
            this.myListView.GridLines = true;
            this.myListView.HideSelection = false;
            this.myListView.Location = new System.Drawing.Point(0, 57);
            this.myListView.Name = "myListView";
            this.myListView.Size = new System.Drawing.Size(411, 463);
            this.myListView.SmallImageList = this.myCheckImageList;
            this.myListView.SortKinds
                = new Velvotec.Libraries.UI.Lists.SortKind[] {
                      Velvotec.Libraries.UI.Lists.SortKind.DontSort,
                      Velvotec.Libraries.UI.Lists.SortKind.String,
                      Velvotec.Libraries.UI.Lists.SortKind.Int32,
                      Velvotec.Libraries.UI.Lists.SortKind.String};
            this.myListView.TabIndex = 3;
            this.myListView.UseCompatibleStateImageBehavior = false;
            this.myListView.View = System.Windows.Forms.View.Details;
            this.myListView.MouseClick +=
                new System.Windows.Forms.MouseEventHandler(this.myListView_MouseClick);
            this.myListView.SelectedIndexChanged +=
                new System.EventHandler(this.myListView_SelectedIndexChanged);
            this.myListView.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(this.myListView_KeyDown);
            // 
            // myCheckBoxColumnHeader1
            // 
            this.myCheckBoxColumnHeader1.Text = "";
            // 
            // myNameColumnHeader1
            // 
            this.myNameColumnHeader1.Text = "名前";
            // 
            // myUrlColumnHeader1
            // 
            this.myUrlColumnHeader1.Text = "URL";
            // 
            // myByteLimitColumnHeader1
            // 
            this.myByteLimitColumnHeader1.Text = "バイト制限";
            // 
            // myEncodeColumnHeader1
            // 
            this.myEncodeColumnHeader1.Text = "エンコード";
            // 
            // WebFilterListEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myFilterResultListView);
            this.Controls.Add(this.myListView);
            this.Controls.Add(this.myFilterPanel);
            this.Controls.Add(this.myFilterToolStrip);
            this.Controls.Add(this.myToolStrip);
            this.Name = "WebFilterListEditor";
            this.Size = new System.Drawing.Size(411, 520);
            myToolStrip.ResumeLayout(false);
            myToolStrip.PerformLayout();
            myFilterPanel.ResumeLayout(false);
            myFilterPanel.PerformLayout();
            myListViewContextMenuStrip.ResumeLayout(false);
            myFilterResultListViewContextMenuStrip.ResumeLayout(false);
            myFilterToolStrip.ResumeLayout(false);
            myFilterToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
