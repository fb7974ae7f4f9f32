/*
 * Puts the filter list on the left and the single-filter editor on the right, with a splitter
 * between them. When the list's selection changes, the selected filter is loaded into the editor.
 * The other members pass straight through to the list, or to both parts.
 */
using System;
using System.Windows.Forms;
using Velvotec.Libraries.Collections;

namespace Velvotec.Applications.ProxEditor.Filters
{
    /// <summary>
    /// 左にフィルタの一覧、右に選択されているフィルタの編集欄を並べるコントロール
    /// </summary>
    public class WebFilterEditorContainer : UserControl
    {
        private WebFilterListEditor myWebFilterListEditor;
        private Splitter mySplitter;
        private WebFilterEditor myWebFilterEditor;

        public WebFilterEditorContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fill-docked editor is added first and the left-docked list last, so the list takes
        /// the left edge, the splitter sits next to it, and the editor fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.myWebFilterListEditor = new WebFilterListEditor();
            this.mySplitter = new Splitter();
            this.myWebFilterEditor = new WebFilterEditor();
            this.SuspendLayout();
            // 
            // myWebFilterListEditor
            // 
            this.myWebFilterListEditor.Dock = DockStyle.Left;
            this.myWebFilterListEditor.Location = new System.Drawing.Point(0, 0);
            this.myWebFilterListEditor.Name = "myWebFilterListEditor";
            this.myWebFilterListEditor.Size = new System.Drawing.Size(411, 520);
            this.myWebFilterListEditor.TabIndex = 0;
            this.myWebFilterListEditor.SelectedItemChanged += new EventHandler(this.myWebFilterListEditor_SelectedItemChanged);
            // 
            // mySplitter
            // 
            this.mySplitter.Location = new System.Drawing.Point(411, 0);
            this.mySplitter.Name = "mySplitter";
            this.mySplitter.Size = new System.Drawing.Size(3, 520);
            this.mySplitter.TabIndex = 1;
            this.mySplitter.TabStop = false;
            // 
            // myWebFilterEditor
            // 
            this.myWebFilterEditor.Dock = DockStyle.Fill;
            this.myWebFilterEditor.Location = new System.Drawing.Point(414, 0);
            this.myWebFilterEditor.Name = "myWebFilterEditor";
            this.myWebFilterEditor.Size = new System.Drawing.Size(572, 520);
            this.myWebFilterEditor.TabIndex = 2;
            // 
            // WebFilterEditorContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.myWebFilterEditor);
            this.Controls.Add(this.mySplitter);
            this.Controls.Add(this.myWebFilterListEditor);
            this.Name = "WebFilterEditorContainer";
            this.Size = new System.Drawing.Size(986, 520);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 選択されているフィルタの編集欄
        /// </summary>
        public WebFilterEditor WebFilterEditor
        {
            get { return myWebFilterEditor; }
        }

        /// <summary>
        /// フィルタ一覧の幅
        /// </summary>
        public int FilterListEditorWidth
        {
            get { return myWebFilterListEditor.Width; }
            // The list is docked left, so changing its width also moves the splitter and resizes
            // the editor.
            set { myWebFilterListEditor.Width = value; }
        }

        /// <summary>
        /// フィルタを一覧に表示します
        /// </summary>
        public void InitializeBy(List<WebFilter> someFilters)
        {
            myWebFilterListEditor.InitializeBy(someFilters);
        }

        /// <summary>
        /// 一覧の並びで [Patterns] セクションの内容を作成します
        /// </summary>
        public string CreateConfigText()
        {
            return myWebFilterListEditor.CreateConfigurationText();
        }

        /// <summary>
        /// 設定を一覧と編集欄に反映します
        /// </summary>
        public void InitializeBySetting()
        {
            myWebFilterListEditor.InitializeBySetting();
            myWebFilterEditor.InitializeBySetting();
        }

        private void myWebFilterListEditor_SelectedItemChanged(object sender, EventArgs e)
        {
            var aFilter = myWebFilterListEditor.SelectedItemsWebFilter;
            // When the selection is null, the editor keeps showing the filter it had.
            if (aFilter != null)
            {
                myWebFilterEditor.InitializeBy(aFilter);
            }
        }
    }
}
