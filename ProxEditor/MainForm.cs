/*
 * Main window whose left list switches the right panel between a setting editor and a web filter
 * editor container, both created lazily. The constructor restores the window size, location and
 * filter list width from Manager.SettingData, and OK writes them back before calling
 * Manager.Close. Apply, About, loading a file and building the configuration text are passed on to
 * Manager or the filter editor container.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velvotec.Applications.ProxEditor.Filters;
using Velvotec.Applications.ProxEditor.Settings;
using Velvotec.Libraries.UI;
using Velvotec.Libraries.UI.Layouts;

namespace Velvotec.Applications.ProxEditor
{
	public partial class MainForm : Form
	{
		#region myContent's members

				/// <summary>
		///		private member variable of
		///		<see cref="SettingEditor"/> property.
		/// </summary>
		private SettingEditor _settingEditor = null;
		
				/// <summary>
		///		private member variable of
		///		<see cref="WebFilterEditorContainer"/> property.
		/// </summary>
		private WebFilterEditorContainer _webFilterEditorContainer = null;
		
		#endregion
		
		#region Constructor

		public MainForm()
		{
			//
			// The InitializeComponent() 呼び出しは、デザイナで必要です。
			//
			InitializeComponent();

			// This runs after InitializeComponent and first touches WebFilterEditorContainer, so
			// the container is created before it is added to the panel.
			InitializeBySetting();

			// Replaces the NullLayoutEngine set by the designer before the two editors are added.
			myRightPanel.LayoutEngine = new CardLayoutEngine();
			myRightPanel.Add(SettingEditor);
			myRightPanel.Add(WebFilterEditorContainer);
			
			this.Size = Manager.SettingData.MainFormSize;
			this.Location = Manager.SettingData.MainFormLocation;
			WebFilterEditorContainer.FilterListEditorWidth = Manager.SettingData.WebFilterListEditorWidth;
		}
		
		#endregion
		
		#region WebFilterEditorWidth's Member

		public int WebFilterEditorWidth
		{
			get
			{
				return WebFilterEditorContainer.FilterListEditorWidth;
			}
		}

		#endregion
		
		#region CreateConfigText's Member

		public string CreateConfigText()
		{
			// The text starts with a [Patterns] header line, followed by the container's filter
			// text.
			return ("[Patterns]" + Environment.NewLine + WebFilterEditorContainer.CreateConfigText());
		}

		#endregion
	
		#region LoadFromCfgFile's Member

		public void LoadFromCfgFile(ProxomitronConfigurationFile aCfgFile)
		{
			// A missing file leaves the current filters unchanged.
			if (aCfgFile.File.IsExists == false) {
				Manager.StatusMessage = "設定ファイルが存在しないためデータの読み込みを中止しました";
				return;
			}

			WebFilterEditorContainer.InitializeBy(aCfgFile.WebFilters);
		}

		#endregion

		#region StatusBarMessage's Members
		
		public string StatusBarMessage
		{
			get
			{
				return myStatusLabel.Text;
			}
			set
			{
				// Prefixes the current time, as in "14:05:09 - message". The getter returns the
				// prefixed text, so assigning it back adds a second prefix.
				myStatusLabel.Text = DateTime.Now.ToString("HH:mm:ss - ")
					+ value;
				// Repaints the strip at once instead of waiting for the message loop.
				myStatusStrip.Update();
			}
		}
		
		#endregion

		#region SettingEditor's Members

		public SettingEditor SettingEditor
		{
			get
			{
				if (_settingEditor == null) {
					_settingEditor = new SettingEditor();
					_settingEditor.Dock = DockStyle.Fill;
					_settingEditor.Margin = new Padding(1);
					// Each setting change reapplies the settings to the filter editor.
					_settingEditor.ValueChanged += delegate(object sender, EventArgs args) {
						InitializeBySetting();
					};
				}
				return _settingEditor;
			}
		}

		#endregion
		
		#region WebFilterEditorContainer's Members

				public WebFilterEditorContainer WebFilterEditorContainer
		{
			get
			{
				if (_webFilterEditorContainer == null) {
					_webFilterEditorContainer = new WebFilterEditorContainer();
					_webFilterEditorContainer.Dock = DockStyle.Fill;
					_webFilterEditorContainer.Margin = new Padding(0);
				}
				return _webFilterEditorContainer;
			}
		}

		#endregion

		#region Initialize's Members

		public void InitializeBySetting()
		{
			WebFilterEditorContainer.InitializeBySetting();
		}
		
		#endregion

		#region From Event
		
		void mySelectListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Selection changes also fire when the old item is deselected. Returning here keeps
			// the current editor shown.
			if (mySelectListView.SelectedItems == null
				|| mySelectListView.SelectedItems.Count == 0) {

				return;

			}else if (mySelectListView.SelectedItems[0].Text == "設定") {
				WebFilterEditorContainer.Visible = false;
				SettingEditor.Visible = true;
			}else{
				WebFilterEditorContainer.Visible = true;
				SettingEditor.Visible = false;
			}
		}
		
		#region Select Button's Event Handlers

		void myCancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		void myOKButton_Click(object sender, EventArgs e)
		{
			// The window geometry is stored before Manager.Close is called. This handler does not
			// close the form itself.
			Manager.SettingData.MainFormSize = this.Size;
			Manager.SettingData.MainFormLocation = Location;
			Manager.SettingData.WebFilterListEditorWidth
				= WebFilterEditorContainer.FilterListEditorWidth;
			Manager.Close();
		}
		
		void myApplyButton_Click(object sender, EventArgs e)
		{
			// The button stays disabled while Manager.Apply runs, so it cannot be pressed again in
			// the meantime.
			this.myApplyButton.Enabled = false;
			Manager.Apply();
			this.myApplyButton.Enabled = true;
		}

		void myAboutButton_Click(object sender, EventArgs e)
		{
			Manager.AboutForm.ShowDialog();
		}
		
		#endregion
		#endregion
	}
}
