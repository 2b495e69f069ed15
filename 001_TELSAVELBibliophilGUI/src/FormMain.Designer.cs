using System.Windows.Forms;
using TELSAVEL.WinForms;
using TELSAVEL.HelpLib;

namespace TELSAVEL.Bibliophil.GUI
{
	partial class FormMain
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.tsMainMenu = new System.Windows.Forms.ToolStrip();
            this.tsbtnConnect = new System.Windows.Forms.ToolStripButton();
            this.tsbtnConnectHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDisconnect = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDisconnectHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbtnNewConnection = new System.Windows.Forms.ToolStripSplitButton();
            this.tsbtnDeleteConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnNewConnectionHelp = new System.Windows.Forms.ToolStripButton();
            this.tsSeperator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnKeywords = new System.Windows.Forms.ToolStripButton();
            this.tsbtnKeywordsHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAuthors = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAuthorsHelp = new System.Windows.Forms.ToolStripButton();
            this.tsSeperator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnUserManagement = new System.Windows.Forms.ToolStripButton();
            this.tsbtnUserManagementHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbtnOwnerManagement = new System.Windows.Forms.ToolStripButton();
            this.tsbtnOwnerManagementHelp = new System.Windows.Forms.ToolStripButton();
            this.tsSeperator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnTuggleHelpIcons = new System.Windows.Forms.ToolStripButton();
            this.tsbtnImfo = new System.Windows.Forms.ToolStripButton();
            this.tsbtnData = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbtnDataExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnDataImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnRawDataCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbtnOptionsAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnOptionsOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnDataHelp = new System.Windows.Forms.ToolStripButton();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.btnAdvancedSearch = new System.Windows.Forms.Button();
            this.btnDeleteSearch = new System.Windows.Forms.Button();
            this.txtQuickSearch2 = new System.Windows.Forms.TextBox();
            this.lblQuicksearch2 = new System.Windows.Forms.Label();
            this.lblQuicksearch1 = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.txtQuickSearch1 = new System.Windows.Forms.TextBox();
            this.lblConnectionInfo = new System.Windows.Forms.Label();
            this.dgvBooks = new System.Windows.Forms.DataGridView();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContentTypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContentType = new System.Windows.Forms.DataGridViewImageColumn();
            this.colMediaTypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMediaType = new System.Windows.Forms.DataGridViewImageColumn();
            this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubtitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVolume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuthor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAllAuthors = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPublisher = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPublishingYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colISBN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKeywords = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLanguages = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCategoryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGenre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrimarySource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOwner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsLent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWebURI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWebsiteName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRegisterDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlCommands = new System.Windows.Forms.Panel();
            this.btnCreateRef = new System.Windows.Forms.Button();
            this.grpColumns = new System.Windows.Forms.GroupBox();
            this.chbColRegisterDate = new System.Windows.Forms.CheckBox();
            this.chbColVolume = new System.Windows.Forms.CheckBox();
            this.chbColGenre = new System.Windows.Forms.CheckBox();
            this.chbColISBN = new System.Windows.Forms.CheckBox();
            this.chbColOwner = new System.Windows.Forms.CheckBox();
            this.chbColPublishingYear = new System.Windows.Forms.CheckBox();
            this.chbColKeywords = new System.Windows.Forms.CheckBox();
            this.chbColPublisher = new System.Windows.Forms.CheckBox();
            this.chbColAuthor = new System.Windows.Forms.CheckBox();
            this.chbColLanguages = new System.Windows.Forms.CheckBox();
            this.chbColSubtitle = new System.Windows.Forms.CheckBox();
            this.chbColTitle = new System.Windows.Forms.CheckBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.lblNoResults = new System.Windows.Forms.Label();
            this.hlbQuickSearch1 = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbQuickSearch2 = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbAdvancedSearch = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbNew = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbEdit = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbDelete = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbCopy = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbCreateRef = new TELSAVEL.HelpLib.HelpLabel();
            this.hlbColumns = new TELSAVEL.HelpLib.HelpLabel();
            this.tsMainMenu.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBooks)).BeginInit();
            this.pnlCommands.SuspendLayout();
            this.grpColumns.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMainMenu
            // 
            this.tsMainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnConnect,
            this.tsbtnConnectHelp,
            this.tsbtnDisconnect,
            this.tsbtnDisconnectHelp,
            this.tsbtnNewConnection,
            this.tsbtnNewConnectionHelp,
            this.tsSeperator1,
            this.tsbtnKeywords,
            this.tsbtnKeywordsHelp,
            this.tsbtnAuthors,
            this.tsbtnAuthorsHelp,
            this.tsSeperator2,
            this.tsbtnUserManagement,
            this.tsbtnUserManagementHelp,
            this.tsbtnOwnerManagement,
            this.tsbtnOwnerManagementHelp,
            this.tsSeperator3,
            this.tsbtnTuggleHelpIcons,
            this.tsbtnImfo,
            this.tsbtnData,
            this.tsbtnOptions,
            this.tsbtnDataHelp});
            this.tsMainMenu.Location = new System.Drawing.Point(0, 0);
            this.tsMainMenu.Name = "tsMainMenu";
            this.tsMainMenu.Size = new System.Drawing.Size(1324, 27);
            this.tsMainMenu.TabIndex = 0;
            this.tsMainMenu.Text = "tsMainMenu";
            // 
            // tsbtnConnect
            // 
            this.tsbtnConnect.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnConnect.Image")));
            this.tsbtnConnect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnConnect.Name = "tsbtnConnect";
            this.tsbtnConnect.Size = new System.Drawing.Size(96, 24);
            this.tsbtnConnect.Text = "Verbinden";
            this.tsbtnConnect.Click += new System.EventHandler(this.tsbtnConnect_Click);
            // 
            // tsbtnConnectHelp
            // 
            this.tsbtnConnectHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnConnectHelp.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.tsbtnConnectHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.tsbtnConnectHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnConnectHelp.Image")));
            this.tsbtnConnectHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnConnectHelp.Name = "tsbtnConnectHelp";
            this.tsbtnConnectHelp.Size = new System.Drawing.Size(23, 24);
            this.tsbtnConnectHelp.Tag = "btnConnect";
            this.tsbtnConnectHelp.Text = "?";
            this.tsbtnConnectHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnConnectHelp.Click += new System.EventHandler(this.ToolStripleHelpIcons_Click);
            // 
            // tsbtnDisconnect
            // 
            this.tsbtnDisconnect.Enabled = false;
            this.tsbtnDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDisconnect.Image")));
            this.tsbtnDisconnect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnDisconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDisconnect.Name = "tsbtnDisconnect";
            this.tsbtnDisconnect.Size = new System.Drawing.Size(85, 24);
            this.tsbtnDisconnect.Text = "Trennen";
            this.tsbtnDisconnect.Click += new System.EventHandler(this.tsbtnDisconnect_Click);
            // 
            // tsbtnDisconnectHelp
            // 
            this.tsbtnDisconnectHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnDisconnectHelp.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.tsbtnDisconnectHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.tsbtnDisconnectHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDisconnectHelp.Image")));
            this.tsbtnDisconnectHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDisconnectHelp.Name = "tsbtnDisconnectHelp";
            this.tsbtnDisconnectHelp.Size = new System.Drawing.Size(23, 24);
            this.tsbtnDisconnectHelp.Tag = "btnDisconnect";
            this.tsbtnDisconnectHelp.Text = "?";
            this.tsbtnDisconnectHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnDisconnectHelp.Click += new System.EventHandler(this.ToolStripleHelpIcons_Click);
            // 
            // tsbtnNewConnection
            // 
            this.tsbtnNewConnection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnDeleteConnection});
            this.tsbtnNewConnection.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNewConnection.Image")));
            this.tsbtnNewConnection.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnNewConnection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNewConnection.Name = "tsbtnNewConnection";
            this.tsbtnNewConnection.Size = new System.Drawing.Size(147, 24);
            this.tsbtnNewConnection.Text = "Neue Verbindung";
            this.tsbtnNewConnection.Click += new System.EventHandler(this.tsbtnNewConnection_Click);
            // 
            // tsbtnDeleteConnection
            // 
            this.tsbtnDeleteConnection.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDeleteConnection.Image")));
            this.tsbtnDeleteConnection.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnDeleteConnection.Name = "tsbtnDeleteConnection";
            this.tsbtnDeleteConnection.Size = new System.Drawing.Size(195, 26);
            this.tsbtnDeleteConnection.Text = "Verbindung löschen";
            this.tsbtnDeleteConnection.Click += new System.EventHandler(this.tsbtnDeleteConnection_Click);
            // 
            // tsbtnNewConnectionHelp
            // 
            this.tsbtnNewConnectionHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnNewConnectionHelp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnNewConnectionHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.tsbtnNewConnectionHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNewConnectionHelp.Image")));
            this.tsbtnNewConnectionHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNewConnectionHelp.Name = "tsbtnNewConnectionHelp";
            this.tsbtnNewConnectionHelp.Size = new System.Drawing.Size(23, 24);
            this.tsbtnNewConnectionHelp.Tag = "btnNewConnection";
            this.tsbtnNewConnectionHelp.Text = "?";
            this.tsbtnNewConnectionHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnNewConnectionHelp.Click += new System.EventHandler(this.ToolStripleHelpIcons_Click);
            // 
            // tsSeperator1
            // 
            this.tsSeperator1.Name = "tsSeperator1";
            this.tsSeperator1.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbtnKeywords
            // 
            this.tsbtnKeywords.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnKeywords.Enabled = false;
            this.tsbtnKeywords.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnKeywords.Image")));
            this.tsbtnKeywords.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnKeywords.Name = "tsbtnKeywords";
            this.tsbtnKeywords.Size = new System.Drawing.Size(76, 24);
            this.tsbtnKeywords.Text = "Schlagworte";
            this.tsbtnKeywords.Click += new System.EventHandler(this.tsbtnKeywords_Click);
            // 
            // tsbtnKeywordsHelp
            // 
            this.tsbtnKeywordsHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnKeywordsHelp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnKeywordsHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.tsbtnKeywordsHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnKeywordsHelp.Image")));
            this.tsbtnKeywordsHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnKeywordsHelp.Name = "tsbtnKeywordsHelp";
            this.tsbtnKeywordsHelp.Size = new System.Drawing.Size(23, 24);
            this.tsbtnKeywordsHelp.Tag = "btnKeywords";
            this.tsbtnKeywordsHelp.Text = "?";
            this.tsbtnKeywordsHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnKeywordsHelp.Click += new System.EventHandler(this.ToolStripleHelpIcons_Click);
            // 
            // tsbtnAuthors
            // 
            this.tsbtnAuthors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnAuthors.Enabled = false;
            this.tsbtnAuthors.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAuthors.Image")));
            this.tsbtnAuthors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAuthors.Name = "tsbtnAuthors";
            this.tsbtnAuthors.Size = new System.Drawing.Size(54, 24);
            this.tsbtnAuthors.Text = "Autoren";
            this.tsbtnAuthors.Click += new System.EventHandler(this.tsbtnAuthors_Click);
            // 
            // tsbtnAuthorsHelp
            // 
            this.tsbtnAuthorsHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnAuthorsHelp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnAuthorsHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.tsbtnAuthorsHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAuthorsHelp.Image")));
            this.tsbtnAuthorsHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAuthorsHelp.Name = "tsbtnAuthorsHelp";
            this.tsbtnAuthorsHelp.Size = new System.Drawing.Size(23, 24);
            this.tsbtnAuthorsHelp.Tag = "btnAuthors";
            this.tsbtnAuthorsHelp.Text = "?";
            this.tsbtnAuthorsHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnAuthorsHelp.Click += new System.EventHandler(this.ToolStripleHelpIcons_Click);
            // 
            // tsSeperator2
            // 
            this.tsSeperator2.Name = "tsSeperator2";
            this.tsSeperator2.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbtnUserManagement
            // 
            this.tsbtnUserManagement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnUserManagement.Enabled = false;
            this.tsbtnUserManagement.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnUserManagement.Image")));
            this.tsbtnUserManagement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnUserManagement.Name = "tsbtnUserManagement";
            this.tsbtnUserManagement.Size = new System.Drawing.Size(116, 24);
            this.tsbtnUserManagement.Text = "Benutzerverwaltung";
            this.tsbtnUserManagement.Click += new System.EventHandler(this.tsbtnUserManagement_Click);
            // 
            // tsbtnUserManagementHelp
            // 
            this.tsbtnUserManagementHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnUserManagementHelp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnUserManagementHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.tsbtnUserManagementHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnUserManagementHelp.Image")));
            this.tsbtnUserManagementHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnUserManagementHelp.Name = "tsbtnUserManagementHelp";
            this.tsbtnUserManagementHelp.Size = new System.Drawing.Size(23, 24);
            this.tsbtnUserManagementHelp.Tag = "btnUserManagement";
            this.tsbtnUserManagementHelp.Text = "?";
            this.tsbtnUserManagementHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnUserManagementHelp.Click += new System.EventHandler(this.ToolStripleHelpIcons_Click);
            // 
            // tsbtnOwnerManagement
            // 
            this.tsbtnOwnerManagement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnOwnerManagement.Enabled = false;
            this.tsbtnOwnerManagement.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnOwnerManagement.Image")));
            this.tsbtnOwnerManagement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOwnerManagement.Name = "tsbtnOwnerManagement";
            this.tsbtnOwnerManagement.Size = new System.Drawing.Size(110, 24);
            this.tsbtnOwnerManagement.Text = "Besitzerverwaltung";
            this.tsbtnOwnerManagement.Click += new System.EventHandler(this.tsbtnOwnerManagement_Click);
            // 
            // tsbtnOwnerManagementHelp
            // 
            this.tsbtnOwnerManagementHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnOwnerManagementHelp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnOwnerManagementHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.tsbtnOwnerManagementHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnOwnerManagementHelp.Image")));
            this.tsbtnOwnerManagementHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOwnerManagementHelp.Name = "tsbtnOwnerManagementHelp";
            this.tsbtnOwnerManagementHelp.Size = new System.Drawing.Size(23, 24);
            this.tsbtnOwnerManagementHelp.Tag = "btnOwnerManagement";
            this.tsbtnOwnerManagementHelp.Text = "?";
            this.tsbtnOwnerManagementHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnOwnerManagementHelp.Click += new System.EventHandler(this.ToolStripleHelpIcons_Click);
            // 
            // tsSeperator3
            // 
            this.tsSeperator3.Name = "tsSeperator3";
            this.tsSeperator3.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbtnTuggleHelpIcons
            // 
            this.tsbtnTuggleHelpIcons.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnTuggleHelpIcons.CheckOnClick = true;
            this.tsbtnTuggleHelpIcons.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnTuggleHelpIcons.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnTuggleHelpIcons.Image")));
            this.tsbtnTuggleHelpIcons.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnTuggleHelpIcons.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnTuggleHelpIcons.Name = "tsbtnTuggleHelpIcons";
            this.tsbtnTuggleHelpIcons.Size = new System.Drawing.Size(131, 24);
            this.tsbtnTuggleHelpIcons.Text = "Hilfesymbole Ein / Aus";
            this.tsbtnTuggleHelpIcons.Click += new System.EventHandler(this.tsbtnTuggleHelpIcons_Click);
            // 
            // tsbtnImfo
            // 
            this.tsbtnImfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnImfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnImfo.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnImfo.Image")));
            this.tsbtnImfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnImfo.Name = "tsbtnImfo";
            this.tsbtnImfo.Size = new System.Drawing.Size(32, 24);
            this.tsbtnImfo.Text = "Info";
            this.tsbtnImfo.Click += new System.EventHandler(this.tsbtnImfo_Click);
            // 
            // tsbtnData
            // 
            this.tsbtnData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnDataExport,
            this.tsbtnDataImport,
            this.tsbtnRawDataCheck});
            this.tsbtnData.Enabled = false;
            this.tsbtnData.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnData.Image")));
            this.tsbtnData.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnData.Name = "tsbtnData";
            this.tsbtnData.Size = new System.Drawing.Size(83, 24);
            this.tsbtnData.Text = "Daten";
            // 
            // tsbtnDataExport
            // 
            this.tsbtnDataExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDataExport.Image")));
            this.tsbtnDataExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnDataExport.Name = "tsbtnDataExport";
            this.tsbtnDataExport.Size = new System.Drawing.Size(188, 26);
            this.tsbtnDataExport.Text = "Exportieren";
            this.tsbtnDataExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // tsbtnDataImport
            // 
            this.tsbtnDataImport.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDataImport.Image")));
            this.tsbtnDataImport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnDataImport.Name = "tsbtnDataImport";
            this.tsbtnDataImport.Size = new System.Drawing.Size(188, 26);
            this.tsbtnDataImport.Text = "Importieren";
            this.tsbtnDataImport.Click += new System.EventHandler(this.tsbtnDataImport_Click);
            // 
            // tsbtnRawDataCheck
            // 
            this.tsbtnRawDataCheck.Name = "tsbtnRawDataCheck";
            this.tsbtnRawDataCheck.Size = new System.Drawing.Size(188, 26);
            this.tsbtnRawDataCheck.Text = "Rohdatenkontrolle";
            this.tsbtnRawDataCheck.Click += new System.EventHandler(this.tsbtnRawDataCheck_Click);
            // 
            // tsbtnOptions
            // 
            this.tsbtnOptions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnOptionsAccount,
            this.tsbtnOptionsOptions});
            this.tsbtnOptions.Enabled = false;
            this.tsbtnOptions.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnOptions.Image")));
            this.tsbtnOptions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnOptions.Name = "tsbtnOptions";
            this.tsbtnOptions.Size = new System.Drawing.Size(123, 24);
            this.tsbtnOptions.Text = "Einstellungen";
            // 
            // tsbtnOptionsAccount
            // 
            this.tsbtnOptionsAccount.Name = "tsbtnOptionsAccount";
            this.tsbtnOptionsAccount.Size = new System.Drawing.Size(124, 22);
            this.tsbtnOptionsAccount.Text = "Konto";
            this.tsbtnOptionsAccount.Click += new System.EventHandler(this.tsbtnOptionsAccount_Click);
            // 
            // tsbtnOptionsOptions
            // 
            this.tsbtnOptionsOptions.Name = "tsbtnOptionsOptions";
            this.tsbtnOptionsOptions.Size = new System.Drawing.Size(124, 22);
            this.tsbtnOptionsOptions.Text = "Optionen";
            this.tsbtnOptionsOptions.Click += new System.EventHandler(this.tsbtnOptionsOptions_Click);
            // 
            // tsbtnDataHelp
            // 
            this.tsbtnDataHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnDataHelp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnDataHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.tsbtnDataHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDataHelp.Image")));
            this.tsbtnDataHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDataHelp.Name = "tsbtnDataHelp";
            this.tsbtnDataHelp.Size = new System.Drawing.Size(23, 24);
            this.tsbtnDataHelp.Tag = "btnData";
            this.tsbtnDataHelp.Text = "?";
            this.tsbtnDataHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnDataHelp.Click += new System.EventHandler(this.ToolStripleHelpIcons_Click);
            // 
            // pnlInfo
            // 
            this.pnlInfo.BackColor = System.Drawing.SystemColors.Window;
            this.pnlInfo.Controls.Add(this.btnDeleteSearch);
            this.pnlInfo.Controls.Add(this.hlbAdvancedSearch);
            this.pnlInfo.Controls.Add(this.txtQuickSearch2);
            this.pnlInfo.Controls.Add(this.hlbQuickSearch2);
            this.pnlInfo.Controls.Add(this.txtQuickSearch1);
            this.pnlInfo.Controls.Add(this.hlbQuickSearch1);
            this.pnlInfo.Controls.Add(this.btnAdvancedSearch);
            this.pnlInfo.Controls.Add(this.lblQuicksearch2);
            this.pnlInfo.Controls.Add(this.lblQuicksearch1);
            this.pnlInfo.Controls.Add(this.lblCount);
            this.pnlInfo.Controls.Add(this.lblConnectionInfo);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInfo.Location = new System.Drawing.Point(0, 27);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(1324, 58);
            this.pnlInfo.TabIndex = 1;
            // 
            // btnAdvancedSearch
            // 
            this.btnAdvancedSearch.Enabled = false;
            this.btnAdvancedSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdvancedSearch.Location = new System.Drawing.Point(721, 32);
            this.btnAdvancedSearch.Name = "btnAdvancedSearch";
            this.btnAdvancedSearch.Size = new System.Drawing.Size(134, 24);
            this.btnAdvancedSearch.TabIndex = 15;
            this.btnAdvancedSearch.Text = "Erweiterte Suche";
            this.btnAdvancedSearch.UseVisualStyleBackColor = false;
            this.btnAdvancedSearch.Click += new System.EventHandler(this.btnAdvancedSearch_Click);
            // 
            // btnDeleteSearch
            // 
            this.btnDeleteSearch.Enabled = false;
            this.btnDeleteSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteSearch.Location = new System.Drawing.Point(861, 32);
            this.btnDeleteSearch.Name = "btnDeleteSearch";
            this.btnDeleteSearch.Size = new System.Drawing.Size(114, 24);
            this.btnDeleteSearch.TabIndex = 20;
            this.btnDeleteSearch.Text = "Suche löschen";
            this.btnDeleteSearch.UseVisualStyleBackColor = false;
            this.btnDeleteSearch.Click += new System.EventHandler(this.btnDeleteSearch_Click);
            // 
            // txtQuickSearch2
            // 
            this.txtQuickSearch2.Enabled = false;
            this.txtQuickSearch2.Location = new System.Drawing.Point(514, 33);
            this.txtQuickSearch2.Name = "txtQuickSearch2";
            this.txtQuickSearch2.Size = new System.Drawing.Size(183, 21);
            this.txtQuickSearch2.TabIndex = 18;
            this.txtQuickSearch2.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // lblQuicksearch2
            // 
            this.lblQuicksearch2.AutoSize = true;
            this.lblQuicksearch2.Enabled = false;
            this.lblQuicksearch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuicksearch2.Location = new System.Drawing.Point(427, 36);
            this.lblQuicksearch2.Name = "lblQuicksearch2";
            this.lblQuicksearch2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblQuicksearch2.Size = new System.Drawing.Size(85, 17);
            this.lblQuicksearch2.TabIndex = 17;
            this.lblQuicksearch2.Text = "Schlagworte";
            // 
            // lblQuicksearch1
            // 
            this.lblQuicksearch1.AutoSize = true;
            this.lblQuicksearch1.Enabled = false;
            this.lblQuicksearch1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuicksearch1.Location = new System.Drawing.Point(12, 36);
            this.lblQuicksearch1.Name = "lblQuicksearch1";
            this.lblQuicksearch1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblQuicksearch1.Size = new System.Drawing.Size(198, 17);
            this.lblQuicksearch1.TabIndex = 16;
            this.lblQuicksearch1.Text = "Schnellsuche: Titel oder Autor";
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCount.Location = new System.Drawing.Point(950, 36);
            this.lblCount.Name = "lblCount";
            this.lblCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCount.Size = new System.Drawing.Size(215, 17);
            this.lblCount.TabIndex = 14;
            this.lblCount.Text = "Anzahl Publikationen";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtQuickSearch1
            // 
            this.txtQuickSearch1.Enabled = false;
            this.txtQuickSearch1.Location = new System.Drawing.Point(223, 33);
            this.txtQuickSearch1.Name = "txtQuickSearch1";
            this.txtQuickSearch1.Size = new System.Drawing.Size(183, 21);
            this.txtQuickSearch1.TabIndex = 1;
            this.txtQuickSearch1.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // lblConnectionInfo
            // 
            this.lblConnectionInfo.AutoSize = true;
            this.lblConnectionInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectionInfo.Location = new System.Drawing.Point(12, 6);
            this.lblConnectionInfo.Name = "lblConnectionInfo";
            this.lblConnectionInfo.Size = new System.Drawing.Size(112, 17);
            this.lblConnectionInfo.TabIndex = 0;
            this.lblConnectionInfo.Text = "Nicht verbunden";
            // 
            // dgvBooks
            // 
            this.dgvBooks.AllowUserToAddRows = false;
            this.dgvBooks.AllowUserToDeleteRows = false;
            this.dgvBooks.AllowUserToResizeRows = false;
            this.dgvBooks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBooks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBooks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colContentTypeID,
            this.colContentType,
            this.colMediaTypeID,
            this.colMediaType,
            this.colTitle,
            this.colSubtitle,
            this.colVolume,
            this.colAuthor,
            this.colAllAuthors,
            this.colPublisher,
            this.colPublishingYear,
            this.colISBN,
            this.colKeywords,
            this.colLanguages,
            this.colCategoryID,
            this.colGenre,
            this.colPrimarySource,
            this.colOwner,
            this.colIsLent,
            this.colComment,
            this.colLocation,
            this.colWebURI,
            this.colWebsiteName,
            this.colRegisterDate});
            this.dgvBooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBooks.Location = new System.Drawing.Point(0, 85);
            this.dgvBooks.MultiSelect = false;
            this.dgvBooks.Name = "dgvBooks";
            this.dgvBooks.ReadOnly = true;
            this.dgvBooks.RowHeadersWidth = 51;
            this.dgvBooks.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvBooks.Size = new System.Drawing.Size(1161, 592);
            this.dgvBooks.TabIndex = 2;
            this.dgvBooks.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBooks_CellDoubleClick);
            this.dgvBooks.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvBooks_RowsAdded);
            this.dgvBooks.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvBooks_RowsRemoved);
            this.dgvBooks.SelectionChanged += new System.EventHandler(this.dgvBooks_SelectionChanged);
            // 
            // colID
            // 
            this.colID.DataPropertyName = "ID";
            this.colID.HeaderText = "ID";
            this.colID.MinimumWidth = 6;
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colID.Visible = false;
            // 
            // colContentTypeID
            // 
            this.colContentTypeID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colContentTypeID.DataPropertyName = "ContentTypeID";
            this.colContentTypeID.HeaderText = "ContentTypeID";
            this.colContentTypeID.MinimumWidth = 6;
            this.colContentTypeID.Name = "colContentTypeID";
            this.colContentTypeID.ReadOnly = true;
            this.colContentTypeID.Visible = false;
            this.colContentTypeID.Width = 6;
            // 
            // colContentType
            // 
            this.colContentType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colContentType.DataPropertyName = "ContentType";
            this.colContentType.FillWeight = 31.60134F;
            this.colContentType.HeaderText = "";
            this.colContentType.MinimumWidth = 40;
            this.colContentType.Name = "colContentType";
            this.colContentType.ReadOnly = true;
            this.colContentType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colContentType.ToolTipText = "Die Art der Publikation (Buch, Artikel, Auszug)";
            this.colContentType.Width = 40;
            // 
            // colMediaTypeID
            // 
            this.colMediaTypeID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMediaTypeID.DataPropertyName = "MediaTypeID";
            this.colMediaTypeID.HeaderText = "MediaTypeID";
            this.colMediaTypeID.MinimumWidth = 6;
            this.colMediaTypeID.Name = "colMediaTypeID";
            this.colMediaTypeID.ReadOnly = true;
            this.colMediaTypeID.Visible = false;
            this.colMediaTypeID.Width = 6;
            // 
            // colMediaType
            // 
            this.colMediaType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMediaType.DataPropertyName = "MediaType";
            this.colMediaType.FillWeight = 31.60134F;
            this.colMediaType.HeaderText = "";
            this.colMediaType.MinimumWidth = 40;
            this.colMediaType.Name = "colMediaType";
            this.colMediaType.ReadOnly = true;
            this.colMediaType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMediaType.ToolTipText = "Das Medium, als das die Veröffentlichung vorliegt (Buch, Kopiie, E-Book).";
            this.colMediaType.Width = 40;
            // 
            // colTitle
            // 
            this.colTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colTitle.DataPropertyName = "Title";
            this.colTitle.FillWeight = 77.19296F;
            this.colTitle.HeaderText = "Titel";
            this.colTitle.MinimumWidth = 6;
            this.colTitle.Name = "colTitle";
            this.colTitle.ReadOnly = true;
            this.colTitle.Width = 270;
            // 
            // colSubtitle
            // 
            this.colSubtitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSubtitle.DataPropertyName = "Subtitle";
            this.colSubtitle.FillWeight = 91.47833F;
            this.colSubtitle.HeaderText = "Untertitel";
            this.colSubtitle.MinimumWidth = 6;
            this.colSubtitle.Name = "colSubtitle";
            this.colSubtitle.ReadOnly = true;
            this.colSubtitle.Width = 250;
            // 
            // colVolume
            // 
            this.colVolume.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colVolume.DataPropertyName = "Volume";
            this.colVolume.HeaderText = "Band";
            this.colVolume.MinimumWidth = 6;
            this.colVolume.Name = "colVolume";
            this.colVolume.ReadOnly = true;
            this.colVolume.Visible = false;
            this.colVolume.Width = 6;
            // 
            // colAuthor
            // 
            this.colAuthor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colAuthor.DataPropertyName = "AuthorFullName";
            this.colAuthor.FillWeight = 100.5438F;
            this.colAuthor.HeaderText = "Autor";
            this.colAuthor.MinimumWidth = 6;
            this.colAuthor.Name = "colAuthor";
            this.colAuthor.ReadOnly = true;
            this.colAuthor.Width = 150;
            // 
            // colAllAuthors
            // 
            this.colAllAuthors.DataPropertyName = "AllAuthors";
            this.colAllAuthors.HeaderText = "AllAuthors";
            this.colAllAuthors.MinimumWidth = 6;
            this.colAllAuthors.Name = "colAllAuthors";
            this.colAllAuthors.ReadOnly = true;
            this.colAllAuthors.Visible = false;
            // 
            // colPublisher
            // 
            this.colPublisher.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colPublisher.DataPropertyName = "Publisher";
            this.colPublisher.HeaderText = "Verlag";
            this.colPublisher.MinimumWidth = 6;
            this.colPublisher.Name = "colPublisher";
            this.colPublisher.ReadOnly = true;
            this.colPublisher.Visible = false;
            this.colPublisher.Width = 6;
            // 
            // colPublishingYear
            // 
            this.colPublishingYear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colPublishingYear.DataPropertyName = "PublishingYear";
            this.colPublishingYear.HeaderText = "Jahr";
            this.colPublishingYear.MinimumWidth = 6;
            this.colPublishingYear.Name = "colPublishingYear";
            this.colPublishingYear.ReadOnly = true;
            this.colPublishingYear.Width = 60;
            // 
            // colISBN
            // 
            this.colISBN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colISBN.DataPropertyName = "ISBN";
            this.colISBN.HeaderText = "ISBN";
            this.colISBN.MinimumWidth = 6;
            this.colISBN.Name = "colISBN";
            this.colISBN.ReadOnly = true;
            this.colISBN.Visible = false;
            this.colISBN.Width = 6;
            // 
            // colKeywords
            // 
            this.colKeywords.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colKeywords.DataPropertyName = "Keywords";
            this.colKeywords.FillWeight = 143.1472F;
            this.colKeywords.HeaderText = "Schlagworte";
            this.colKeywords.MinimumWidth = 6;
            this.colKeywords.Name = "colKeywords";
            this.colKeywords.ReadOnly = true;
            this.colKeywords.Width = 200;
            // 
            // colLanguages
            // 
            this.colLanguages.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colLanguages.DataPropertyName = "Languages";
            this.colLanguages.HeaderText = "Sprachen";
            this.colLanguages.MinimumWidth = 6;
            this.colLanguages.Name = "colLanguages";
            this.colLanguages.ReadOnly = true;
            this.colLanguages.Visible = false;
            this.colLanguages.Width = 6;
            // 
            // colCategoryID
            // 
            this.colCategoryID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colCategoryID.DataPropertyName = "CategoryID";
            this.colCategoryID.HeaderText = "CategoryID";
            this.colCategoryID.MinimumWidth = 6;
            this.colCategoryID.Name = "colCategoryID";
            this.colCategoryID.ReadOnly = true;
            this.colCategoryID.Visible = false;
            this.colCategoryID.Width = 6;
            // 
            // colGenre
            // 
            this.colGenre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colGenre.DataPropertyName = "Category";
            this.colGenre.HeaderText = "Genre";
            this.colGenre.MinimumWidth = 6;
            this.colGenre.Name = "colGenre";
            this.colGenre.ReadOnly = true;
            this.colGenre.Visible = false;
            this.colGenre.Width = 6;
            // 
            // colPrimarySource
            // 
            this.colPrimarySource.DataPropertyName = "PrimarySource";
            this.colPrimarySource.HeaderText = "PrimarySource";
            this.colPrimarySource.MinimumWidth = 6;
            this.colPrimarySource.Name = "colPrimarySource";
            this.colPrimarySource.ReadOnly = true;
            this.colPrimarySource.Visible = false;
            // 
            // colOwner
            // 
            this.colOwner.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colOwner.DataPropertyName = "Owner";
            this.colOwner.FillWeight = 7.900335F;
            this.colOwner.HeaderText = "Besitzer";
            this.colOwner.MinimumWidth = 50;
            this.colOwner.Name = "colOwner";
            this.colOwner.ReadOnly = true;
            this.colOwner.Width = 98;
            // 
            // colIsLent
            // 
            this.colIsLent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colIsLent.DataPropertyName = "IsLent";
            this.colIsLent.HeaderText = "IsLent";
            this.colIsLent.MinimumWidth = 6;
            this.colIsLent.Name = "colIsLent";
            this.colIsLent.ReadOnly = true;
            this.colIsLent.Visible = false;
            this.colIsLent.Width = 6;
            // 
            // colComment
            // 
            this.colComment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colComment.DataPropertyName = "Comment";
            this.colComment.HeaderText = "Comment";
            this.colComment.MinimumWidth = 6;
            this.colComment.Name = "colComment";
            this.colComment.ReadOnly = true;
            this.colComment.Visible = false;
            this.colComment.Width = 6;
            // 
            // colLocation
            // 
            this.colLocation.DataPropertyName = "Location";
            this.colLocation.HeaderText = "Location";
            this.colLocation.Name = "colLocation";
            this.colLocation.ReadOnly = true;
            this.colLocation.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colLocation.Visible = false;
            // 
            // colWebURI
            // 
            this.colWebURI.DataPropertyName = "WebURI";
            this.colWebURI.HeaderText = "WebURI";
            this.colWebURI.Name = "colWebURI";
            this.colWebURI.ReadOnly = true;
            this.colWebURI.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colWebURI.Visible = false;
            // 
            // colWebsiteName
            // 
            this.colWebsiteName.DataPropertyName = "WebsiteName";
            this.colWebsiteName.HeaderText = "WebsiteName";
            this.colWebsiteName.Name = "colWebsiteName";
            this.colWebsiteName.ReadOnly = true;
            this.colWebsiteName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colWebsiteName.Visible = false;
            // 
            // colRegisterDate
            // 
            this.colRegisterDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colRegisterDate.DataPropertyName = "RegisterDate";
            this.colRegisterDate.HeaderText = "Eingetragen am";
            this.colRegisterDate.MinimumWidth = 6;
            this.colRegisterDate.Name = "colRegisterDate";
            this.colRegisterDate.ReadOnly = true;
            this.colRegisterDate.Visible = false;
            this.colRegisterDate.Width = 6;
            // 
            // pnlCommands
            // 
            this.pnlCommands.Controls.Add(this.hlbColumns);
            this.pnlCommands.Controls.Add(this.hlbCreateRef);
            this.pnlCommands.Controls.Add(this.hlbCopy);
            this.pnlCommands.Controls.Add(this.hlbDelete);
            this.pnlCommands.Controls.Add(this.hlbEdit);
            this.pnlCommands.Controls.Add(this.hlbNew);
            this.pnlCommands.Controls.Add(this.btnCreateRef);
            this.pnlCommands.Controls.Add(this.grpColumns);
            this.pnlCommands.Controls.Add(this.btnCopy);
            this.pnlCommands.Controls.Add(this.btnDelete);
            this.pnlCommands.Controls.Add(this.btnEdit);
            this.pnlCommands.Controls.Add(this.btnNew);
            this.pnlCommands.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCommands.Location = new System.Drawing.Point(1161, 85);
            this.pnlCommands.Name = "pnlCommands";
            this.pnlCommands.Size = new System.Drawing.Size(163, 592);
            this.pnlCommands.TabIndex = 3;
            // 
            // btnCreateRef
            // 
            this.btnCreateRef.Enabled = false;
            this.btnCreateRef.Location = new System.Drawing.Point(16, 170);
            this.btnCreateRef.Name = "btnCreateRef";
            this.btnCreateRef.Size = new System.Drawing.Size(113, 23);
            this.btnCreateRef.TabIndex = 19;
            this.btnCreateRef.Text = "Quellenangabe";
            this.btnCreateRef.UseVisualStyleBackColor = true;
            this.btnCreateRef.Click += new System.EventHandler(this.btnCreateRef_Click);
            // 
            // grpColumns
            // 
            this.grpColumns.Controls.Add(this.chbColRegisterDate);
            this.grpColumns.Controls.Add(this.chbColVolume);
            this.grpColumns.Controls.Add(this.chbColGenre);
            this.grpColumns.Controls.Add(this.chbColISBN);
            this.grpColumns.Controls.Add(this.chbColOwner);
            this.grpColumns.Controls.Add(this.chbColPublishingYear);
            this.grpColumns.Controls.Add(this.chbColKeywords);
            this.grpColumns.Controls.Add(this.chbColPublisher);
            this.grpColumns.Controls.Add(this.chbColAuthor);
            this.grpColumns.Controls.Add(this.chbColLanguages);
            this.grpColumns.Controls.Add(this.chbColSubtitle);
            this.grpColumns.Controls.Add(this.chbColTitle);
            this.grpColumns.Location = new System.Drawing.Point(15, 212);
            this.grpColumns.Name = "grpColumns";
            this.grpColumns.Size = new System.Drawing.Size(114, 350);
            this.grpColumns.TabIndex = 17;
            this.grpColumns.TabStop = false;
            this.grpColumns.Text = "Angezeigte Spalten";
            // 
            // chbColRegisterDate
            // 
            this.chbColRegisterDate.AutoSize = true;
            this.chbColRegisterDate.Location = new System.Drawing.Point(12, 312);
            this.chbColRegisterDate.Name = "chbColRegisterDate";
            this.chbColRegisterDate.Size = new System.Drawing.Size(93, 34);
            this.chbColRegisterDate.TabIndex = 11;
            this.chbColRegisterDate.Tag = "colRegisterDate";
            this.chbColRegisterDate.Text = "Eingetragen\r\nam ...";
            this.chbColRegisterDate.UseVisualStyleBackColor = true;
            this.chbColRegisterDate.CheckedChanged += new System.EventHandler(this.chbColRegisterDate_CheckedChanged);
            // 
            // chbColVolume
            // 
            this.chbColVolume.AutoSize = true;
            this.chbColVolume.Location = new System.Drawing.Point(12, 90);
            this.chbColVolume.Name = "chbColVolume";
            this.chbColVolume.Size = new System.Drawing.Size(55, 19);
            this.chbColVolume.TabIndex = 10;
            this.chbColVolume.Tag = "colVolume";
            this.chbColVolume.Text = "Band";
            this.chbColVolume.UseVisualStyleBackColor = true;
            this.chbColVolume.CheckedChanged += new System.EventHandler(this.chbColVolume_CheckedChanged);
            // 
            // chbColGenre
            // 
            this.chbColGenre.AutoSize = true;
            this.chbColGenre.Location = new System.Drawing.Point(12, 265);
            this.chbColGenre.Name = "chbColGenre";
            this.chbColGenre.Size = new System.Drawing.Size(60, 19);
            this.chbColGenre.TabIndex = 8;
            this.chbColGenre.Tag = "colGenre";
            this.chbColGenre.Text = "Genre";
            this.chbColGenre.UseVisualStyleBackColor = true;
            this.chbColGenre.CheckedChanged += new System.EventHandler(this.chbColGenre_CheckedChanged);
            // 
            // chbColISBN
            // 
            this.chbColISBN.AutoSize = true;
            this.chbColISBN.Location = new System.Drawing.Point(12, 190);
            this.chbColISBN.Name = "chbColISBN";
            this.chbColISBN.Size = new System.Drawing.Size(54, 19);
            this.chbColISBN.TabIndex = 5;
            this.chbColISBN.Tag = "colISBN";
            this.chbColISBN.Text = "ISBN";
            this.chbColISBN.UseVisualStyleBackColor = true;
            this.chbColISBN.CheckedChanged += new System.EventHandler(this.chbColISBN_CheckedChanged);
            // 
            // chbColOwner
            // 
            this.chbColOwner.AutoSize = true;
            this.chbColOwner.Checked = true;
            this.chbColOwner.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbColOwner.Location = new System.Drawing.Point(12, 290);
            this.chbColOwner.Name = "chbColOwner";
            this.chbColOwner.Size = new System.Drawing.Size(70, 19);
            this.chbColOwner.TabIndex = 9;
            this.chbColOwner.Tag = "colOwner";
            this.chbColOwner.Text = "Besitzer";
            this.chbColOwner.UseVisualStyleBackColor = true;
            this.chbColOwner.CheckedChanged += new System.EventHandler(this.chbColOwner_CheckedChanged);
            // 
            // chbColPublishingYear
            // 
            this.chbColPublishingYear.AutoSize = true;
            this.chbColPublishingYear.Checked = true;
            this.chbColPublishingYear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbColPublishingYear.Location = new System.Drawing.Point(12, 165);
            this.chbColPublishingYear.Name = "chbColPublishingYear";
            this.chbColPublishingYear.Size = new System.Drawing.Size(50, 19);
            this.chbColPublishingYear.TabIndex = 4;
            this.chbColPublishingYear.Tag = "colPublishingYear";
            this.chbColPublishingYear.Text = "Jahr";
            this.chbColPublishingYear.UseVisualStyleBackColor = true;
            this.chbColPublishingYear.CheckedChanged += new System.EventHandler(this.chbColPublishingYear_CheckedChanged);
            // 
            // chbColKeywords
            // 
            this.chbColKeywords.AutoSize = true;
            this.chbColKeywords.Checked = true;
            this.chbColKeywords.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbColKeywords.Location = new System.Drawing.Point(12, 215);
            this.chbColKeywords.Name = "chbColKeywords";
            this.chbColKeywords.Size = new System.Drawing.Size(94, 19);
            this.chbColKeywords.TabIndex = 6;
            this.chbColKeywords.Tag = "colKeywords";
            this.chbColKeywords.Text = "Schlagworte";
            this.chbColKeywords.UseVisualStyleBackColor = true;
            this.chbColKeywords.CheckedChanged += new System.EventHandler(this.chbColKeywords_CheckedChanged);
            // 
            // chbColPublisher
            // 
            this.chbColPublisher.AutoSize = true;
            this.chbColPublisher.Location = new System.Drawing.Point(12, 140);
            this.chbColPublisher.Name = "chbColPublisher";
            this.chbColPublisher.Size = new System.Drawing.Size(61, 19);
            this.chbColPublisher.TabIndex = 3;
            this.chbColPublisher.Tag = "colPublisher";
            this.chbColPublisher.Text = "Verlag";
            this.chbColPublisher.UseVisualStyleBackColor = true;
            this.chbColPublisher.CheckedChanged += new System.EventHandler(this.chbColPublisher_CheckedChanged);
            // 
            // chbColAuthor
            // 
            this.chbColAuthor.AutoSize = true;
            this.chbColAuthor.Checked = true;
            this.chbColAuthor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbColAuthor.Location = new System.Drawing.Point(12, 115);
            this.chbColAuthor.Name = "chbColAuthor";
            this.chbColAuthor.Size = new System.Drawing.Size(54, 19);
            this.chbColAuthor.TabIndex = 2;
            this.chbColAuthor.Tag = "colAuthor";
            this.chbColAuthor.Text = "Autor";
            this.chbColAuthor.UseVisualStyleBackColor = true;
            this.chbColAuthor.CheckedChanged += new System.EventHandler(this.chbColAuthor_CheckedChanged);
            // 
            // chbColLanguages
            // 
            this.chbColLanguages.AutoSize = true;
            this.chbColLanguages.Location = new System.Drawing.Point(12, 240);
            this.chbColLanguages.Name = "chbColLanguages";
            this.chbColLanguages.Size = new System.Drawing.Size(79, 19);
            this.chbColLanguages.TabIndex = 7;
            this.chbColLanguages.Tag = "colLanguages";
            this.chbColLanguages.Text = "Sprachen";
            this.chbColLanguages.UseVisualStyleBackColor = true;
            this.chbColLanguages.CheckedChanged += new System.EventHandler(this.chbColLanguages_CheckedChanged);
            // 
            // chbColSubtitle
            // 
            this.chbColSubtitle.AutoSize = true;
            this.chbColSubtitle.Checked = true;
            this.chbColSubtitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbColSubtitle.Location = new System.Drawing.Point(12, 65);
            this.chbColSubtitle.Name = "chbColSubtitle";
            this.chbColSubtitle.Size = new System.Drawing.Size(75, 19);
            this.chbColSubtitle.TabIndex = 1;
            this.chbColSubtitle.Tag = "colSubtitle";
            this.chbColSubtitle.Text = "Untertitel";
            this.chbColSubtitle.UseVisualStyleBackColor = true;
            this.chbColSubtitle.CheckedChanged += new System.EventHandler(this.chbColSubtitle_CheckedChanged);
            // 
            // chbColTitle
            // 
            this.chbColTitle.AutoSize = true;
            this.chbColTitle.Checked = true;
            this.chbColTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbColTitle.Enabled = false;
            this.chbColTitle.Location = new System.Drawing.Point(12, 40);
            this.chbColTitle.Name = "chbColTitle";
            this.chbColTitle.Size = new System.Drawing.Size(49, 19);
            this.chbColTitle.TabIndex = 0;
            this.chbColTitle.Tag = "colTitle";
            this.chbColTitle.Text = "Titel";
            this.chbColTitle.UseVisualStyleBackColor = true;
            // 
            // btnCopy
            // 
            this.btnCopy.Enabled = false;
            this.btnCopy.Location = new System.Drawing.Point(16, 130);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(113, 23);
            this.btnCopy.TabIndex = 16;
            this.btnCopy.Text = "Kopieren";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(16, 90);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(113, 23);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.Text = "Löschen";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(16, 60);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(113, 23);
            this.btnEdit.TabIndex = 14;
            this.btnEdit.Text = "Bearbeiten";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.Enabled = false;
            this.btnNew.Location = new System.Drawing.Point(16, 30);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(113, 23);
            this.btnNew.TabIndex = 13;
            this.btnNew.Text = "Neu";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // lblNoResults
            // 
            this.lblNoResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoResults.Location = new System.Drawing.Point(0, 109);
            this.lblNoResults.Name = "lblNoResults";
            this.lblNoResults.Size = new System.Drawing.Size(1161, 25);
            this.lblNoResults.TabIndex = 4;
            this.lblNoResults.Text = "Keine zur Suchanfrage passenden Einträge vorhanden.";
            this.lblNoResults.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoResults.Visible = false;
            // 
            // hlbQuickSearch1
            // 
            this.hlbQuickSearch1.AutoSize = true;
            this.hlbQuickSearch1.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbQuickSearch1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hlbQuickSearch1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbQuickSearch1.HelpID = "QuickSearch1";
            this.hlbQuickSearch1.Location = new System.Drawing.Point(406, 35);
            this.hlbQuickSearch1.Name = "hlbQuickSearch1";
            this.hlbQuickSearch1.Size = new System.Drawing.Size(19, 19);
            this.hlbQuickSearch1.TabIndex = 21;
            // 
            // hlbQuickSearch2
            // 
            this.hlbQuickSearch2.AutoSize = true;
            this.hlbQuickSearch2.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbQuickSearch2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hlbQuickSearch2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbQuickSearch2.HelpID = "QuickSearch2";
            this.hlbQuickSearch2.Location = new System.Drawing.Point(696, 35);
            this.hlbQuickSearch2.Name = "hlbQuickSearch2";
            this.hlbQuickSearch2.Size = new System.Drawing.Size(19, 19);
            this.hlbQuickSearch2.TabIndex = 22;
            // 
            // hlbAdvancedSearch
            // 
            this.hlbAdvancedSearch.AutoSize = true;
            this.hlbAdvancedSearch.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbAdvancedSearch.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hlbAdvancedSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbAdvancedSearch.HelpID = "AdvancedSearch";
            this.hlbAdvancedSearch.Location = new System.Drawing.Point(973, 36);
            this.hlbAdvancedSearch.Name = "hlbAdvancedSearch";
            this.hlbAdvancedSearch.Size = new System.Drawing.Size(19, 19);
            this.hlbAdvancedSearch.TabIndex = 23;
            // 
            // hlbNew
            // 
            this.hlbNew.AutoSize = true;
            this.hlbNew.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbNew.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hlbNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbNew.HelpID = "NewBook";
            this.hlbNew.Location = new System.Drawing.Point(131, 33);
            this.hlbNew.Name = "hlbNew";
            this.hlbNew.Size = new System.Drawing.Size(19, 19);
            this.hlbNew.TabIndex = 24;
            // 
            // hlbEdit
            // 
            this.hlbEdit.AutoSize = true;
            this.hlbEdit.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hlbEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbEdit.HelpID = "EditBook";
            this.hlbEdit.Location = new System.Drawing.Point(131, 62);
            this.hlbEdit.Name = "hlbEdit";
            this.hlbEdit.Size = new System.Drawing.Size(19, 19);
            this.hlbEdit.TabIndex = 25;
            // 
            // hlbDelete
            // 
            this.hlbDelete.AutoSize = true;
            this.hlbDelete.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbDelete.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hlbDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbDelete.HelpID = "DeleteBook";
            this.hlbDelete.Location = new System.Drawing.Point(131, 92);
            this.hlbDelete.Name = "hlbDelete";
            this.hlbDelete.Size = new System.Drawing.Size(19, 19);
            this.hlbDelete.TabIndex = 26;
            // 
            // hlbCopy
            // 
            this.hlbCopy.AutoSize = true;
            this.hlbCopy.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbCopy.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hlbCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbCopy.HelpID = "CopyBook";
            this.hlbCopy.Location = new System.Drawing.Point(131, 132);
            this.hlbCopy.Name = "hlbCopy";
            this.hlbCopy.Size = new System.Drawing.Size(19, 19);
            this.hlbCopy.TabIndex = 27;
            // 
            // hlbCreateRef
            // 
            this.hlbCreateRef.AutoSize = true;
            this.hlbCreateRef.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbCreateRef.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hlbCreateRef.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbCreateRef.HelpID = "CreateRef";
            this.hlbCreateRef.Location = new System.Drawing.Point(131, 172);
            this.hlbCreateRef.Name = "hlbCreateRef";
            this.hlbCreateRef.Size = new System.Drawing.Size(19, 19);
            this.hlbCreateRef.TabIndex = 28;
            // 
            // hlbColumns
            // 
            this.hlbColumns.AutoSize = true;
            this.hlbColumns.Cursor = System.Windows.Forms.Cursors.Help;
            this.hlbColumns.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hlbColumns.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(223)))));
            this.hlbColumns.HelpID = "VisibleColumns";
            this.hlbColumns.Location = new System.Drawing.Point(131, 219);
            this.hlbColumns.Name = "hlbColumns";
            this.hlbColumns.Size = new System.Drawing.Size(19, 19);
            this.hlbColumns.TabIndex = 29;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1324, 678);
            this.Controls.Add(this.lblNoResults);
            this.Controls.Add(this.dgvBooks);
            this.Controls.Add(this.pnlCommands);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.tsMainMenu);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1280, 700);
            this.Name = "FormMain";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.Text = "Bibliophil - Liebe Bücher";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.tsMainMenu.ResumeLayout(false);
            this.tsMainMenu.PerformLayout();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBooks)).EndInit();
            this.pnlCommands.ResumeLayout(false);
            this.pnlCommands.PerformLayout();
            this.grpColumns.ResumeLayout(false);
            this.grpColumns.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private ToolStrip tsMainMenu;
		private ToolStripButton tsbtnConnect;
		private ToolStripButton tsbtnDisconnect;
        private Panel pnlInfo;
        private ToolStripSeparator tsSeperator2;
        private ToolStripButton tsbtnUserManagement;
        private Label lblConnectionInfo;
        private DataGridView dgvBooks;
        private Panel pnlCommands;
        private Button btnDelete;
        private Button btnEdit;
        private Button btnNew;
        private Button btnAdvancedSearch;
        private TextBox txtQuickSearch1;
        private Label lblQuicksearch1;
        private Label lblCount;
        private ToolStripSeparator tsSeperator3;
        private TextBox txtQuickSearch2;
        private Label lblQuicksearch2;
        private ToolStripButton tsbtnKeywords;
        private ToolStripSeparator tsSeperator1;
        private ToolStripButton tsbtnAuthors;
        private ToolStripButton tsbtnImfo;
        private Button btnCopy;
        private GroupBox grpColumns;
        private CheckBox chbColSubtitle;
        private CheckBox chbColTitle;
        private CheckBox chbColLanguages;
        private CheckBox chbColAuthor;
        private CheckBox chbColPublisher;
        private CheckBox chbColKeywords;
        private CheckBox chbColPublishingYear;
        private CheckBox chbColOwner;
        private CheckBox chbColISBN;
        private CheckBox chbColGenre;
        private Button btnDeleteSearch;
        private Label lblNoResults;
        private CheckBox chbColVolume;
        private ToolStripButton tsbtnOwnerManagement;
        private Button btnCreateRef;
        private ToolStripSplitButton tsbtnNewConnection;
        private ToolStripDropDownButton tsbtnData;
        private ToolStripMenuItem tsbtnDataExport;
        private ToolStripMenuItem tsbtnDataImport;
        private ToolStripMenuItem tsbtnRawDataCheck;
        private CheckBox chbColRegisterDate;
        private ToolStripDropDownButton tsbtnOptions;
        private ToolStripMenuItem tsbtnOptionsAccount;
        private ToolStripMenuItem tsbtnOptionsOptions;
        private DataGridViewTextBoxColumn colID;
        private DataGridViewTextBoxColumn colContentTypeID;
        private DataGridViewImageColumn colContentType;
        private DataGridViewTextBoxColumn colMediaTypeID;
        private DataGridViewImageColumn colMediaType;
        private DataGridViewTextBoxColumn colTitle;
        private DataGridViewTextBoxColumn colSubtitle;
        private DataGridViewTextBoxColumn colVolume;
        private DataGridViewTextBoxColumn colAuthor;
        private DataGridViewTextBoxColumn colAllAuthors;
        private DataGridViewTextBoxColumn colPublisher;
        private DataGridViewTextBoxColumn colPublishingYear;
        private DataGridViewTextBoxColumn colISBN;
        private DataGridViewTextBoxColumn colKeywords;
        private DataGridViewTextBoxColumn colLanguages;
        private DataGridViewTextBoxColumn colCategoryID;
        private DataGridViewTextBoxColumn colGenre;
        private DataGridViewTextBoxColumn colPrimarySource;
        private DataGridViewTextBoxColumn colOwner;
        private DataGridViewTextBoxColumn colIsLent;
        private DataGridViewTextBoxColumn colComment;
        private DataGridViewTextBoxColumn colLocation;
        private DataGridViewTextBoxColumn colWebURI;
        private DataGridViewTextBoxColumn colWebsiteName;
        private DataGridViewTextBoxColumn colRegisterDate;
        private ToolStripMenuItem tsbtnDeleteConnection;
        private ToolStripButton tsbtnTuggleHelpIcons;
        private ToolStripButton tsbtnConnectHelp;
        private ToolStripButton tsbtnDisconnectHelp;
        private ToolStripButton tsbtnNewConnectionHelp;
        private ToolStripButton tsbtnKeywordsHelp;
        private ToolStripButton tsbtnAuthorsHelp;
        private ToolStripButton tsbtnUserManagementHelp;
        private ToolStripButton tsbtnOwnerManagementHelp;
        private ToolStripButton tsbtnDataHelp;
        private HelpLabel hlbAdvancedSearch;
        private HelpLabel hlbQuickSearch2;
        private HelpLabel hlbQuickSearch1;
        private HelpLabel hlbColumns;
        private HelpLabel hlbCreateRef;
        private HelpLabel hlbCopy;
        private HelpLabel hlbDelete;
        private HelpLabel hlbEdit;
        private HelpLabel hlbNew;
    }
}
