/*
 * A dialog that either creates a new user or edits an existing one inside the controller's
 * in-memory dataset, then saves the result. The two-argument constructor picks the mode: a
 * non-zero ID loads that user's row and rights into the fields, while zero leaves mUsersRow null
 * and prefills a password. The text and checkbox handlers keep OK enabled only while the required
 * fields are valid, and they make each higher right imply the lower ones. Closing with OK reads
 * the user data, copies the fields into user, rights and optional owner rows, then writes users
 * and owners back through the controller.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using TELSAVEL.Bibliophil.Data;

namespace TELSAVEL.Bibliophil.GUI
{
   /// <summary>
   /// Summary description for FormEditUserData.
   /// </summary>
   public class FormEditUserData: TELSAVEL.WinForms.FormWhiteFixed
   {
      #region Member variables
      //
      private BookDataController mBookDataController;
      private BookData mBookData;
      /// <summary>
      /// A null value means create mode. It is set only when editing, and the password, owner and
      /// insert branches all test it.
      /// </summary>
      private BookData.UsersRow mUsersRow;

      private Button btnOK;
      private Button btnCancel;
      private Label lblFirstName;
      private TextBox txtFirstName;
      private TextBox txtLastName;
      private Label lblLastName;
      private TextBox txtTitle;
      private Label lblTitle;
      private TextBox txtDisplayName;
      private Label lblDisplayName;
      private TextBox txtTelephone;
      private Label lblTelephone;
      private TextBox txtEMail;
      private Label lblEMail;
      private TextBox txtFacebookName;
      private Label lblFacebookName;
      private TextBox txtSkypeName;
      private Label lblSkypeName;
      private CheckBox chbCreateOwner;
      private GroupBox grpUserRights;
      private CheckBox chbEditAllBooks;
      private CheckBox chbEditOwnBooks;
      private CheckBox chbReadBooks;
      private CheckBox chbEditDatabase;
      private CheckBox chbEditKeywords;
      private TextBox txtPassword;
      private Label lblPassword;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      #endregion

      /// <summary>
      /// Builds only the controls. The controller and dataset stay unset, so saving depends on the
      /// two-argument constructor.
      /// </summary>
      public FormEditUserData()
      {
         // Required designer support
         InitializeComponent();
         mBookData = null;
      }

      /// <summary>
      /// A userID of 0 means a new user. Its else branch sets the password text, which fires
      /// TextChanged and turns the eight-character box white.
      /// </summary>
      public FormEditUserData(BookDataController controller, int userID)
         : this()
      {
         mBookDataController = controller;
         mBookData = mBookDataController.BookDataSet;
         //
         if (userID != 0) {
            //
            this.Text = "Benutzerdaten bearbeiten";
            // Unchecking fires chbCreateOwner_CheckedChanged, which disables the Facebook and
            // Skype fields. This also keeps UpdateDataSet from adding an owner while editing.
            chbCreateOwner.Checked = false;
            chbCreateOwner.Enabled = false;
            //
            lblPassword.Visible = false;
            // In edit mode the password is hidden because UpdateDataSet writes Password only for
            // new rows.
            txtPassword.Visible = false;
            //
            mUsersRow = mBookData.Users.FindByID(userID);
            // The rights row may be missing. In that case the checkboxes keep their unchecked
            // designer state.
            BookData.UserRightsRow rright = mBookData.UserRights.FindByUserID(userID);
            // Each assignment fires TextChanged, which colours the box and re-evaluates OK. An
            // empty stored value does not change the text, so its box stays MistyRose.
            txtFirstName.Text = mUsersRow.FirstName;
            txtLastName.Text = mUsersRow.LastName;
            txtTitle.Text = mUsersRow.Title;
            txtDisplayName.Text = mUsersRow.DisplayName;
            txtTelephone.Text = mUsersRow.Telephone;
            txtEMail.Text = mUsersRow.EMail;
            txtFacebookName.Text = "";
            txtSkypeName.Text = "";
            //
            if ( rright != null ) {
               // Each assignment fires the cascade handlers. For example, a stored row with only
               // EditDatabase set ends with every box checked, so saving writes 1 for all five.
               chbReadBooks.Checked = rright.ReadBookData > 0;
               chbEditOwnBooks.Checked = rright.EditOwnBookData > 0;
               chbEditAllBooks.Checked = rright.EditAllBookData > 0;
               chbEditKeywords.Checked = rright.EditKeywords > 0;
               chbEditDatabase.Checked = rright.EditDatabase > 0;
            }
         } else
            txtPassword.Text = "ChangeMe";
      } // constructor

      protected override void OnClosed(EventArgs e)
      {
         // Cancel and other results skip every step, so the dataset is left untouched.
         if (this.DialogResult == DialogResult.OK) {
            // Reload all data from the database
            mBookDataController.ReadUserData();
            // Extract input data and update the user data in the dataset
            UpdateDataSet();
            // Update the database
            mBookDataController.UpdateUserData(BibEnvironment.CurrentUser.ID);
            // Owners are written after users, because any new owner row is linked to the user row
            // through Rel_User_Owner.
            mBookDataController.UpdateOwners(BibEnvironment.CurrentUser.ID);
         }
         base.OnClosed(e);
      }

      /// <summary>
      /// Shared by the four required boxes and the password box. It recolours the sender and then
      /// recomputes OK from every field.
      /// </summary>
      private void TextField_TextChanged(object sender, EventArgs e)
      {
         TextBox box = sender as TextBox;
         if ( box == txtPassword ) {
            // The password counts only in create mode. For example, seven characters stays
            // MistyRose and eight turns white.
            if ( mUsersRow == null && txtPassword.Text.Length >= 8 )
               txtPassword.BackColor = SystemColors.Window;
            else
               txtPassword.BackColor = Color.MistyRose;
         } else {
            // Any character turns the box white, even spaces, but OK still uses
            // IsNullOrWhiteSpace. Text of "  " is therefore white yet keeps OK disabled.
            if ( box.Text.Length > 0 )
               box.BackColor = SystemColors.Window;
            else
               box.BackColor = Color.MistyRose;
         }
         //
         btnOK.Enabled = !String.IsNullOrWhiteSpace(txtFirstName.Text) &&
                         !String.IsNullOrWhiteSpace(txtLastName.Text) &&
                         !String.IsNullOrWhiteSpace(txtDisplayName.Text) &&
                         !String.IsNullOrWhiteSpace(txtEMail.Text);
         // When editing, the hidden password field is ignored.
         if ( mUsersRow == null )
            btnOK.Enabled = btnOK.Enabled &&
                            !String.IsNullOrWhiteSpace(txtPassword.Text) &&
                            txtPassword.Text.Length >= 8;
      } // TextField_TextChanged

      private void chbCreateOwner_CheckedChanged(object sender, EventArgs e)
      {
         lblFacebookName.Enabled = chbCreateOwner.Checked;
         txtFacebookName.Enabled = chbCreateOwner.Checked;
         lblSkypeName.Enabled = chbCreateOwner.Checked;
         txtSkypeName.Enabled = chbCreateOwner.Checked;
      } // chbCreateOwner_CheckedChanged

      /// <summary>
      /// The rights form a chain: Database implies AllBooks and Keywords, AllBooks implies
      /// OwnBooks, and OwnBooks implies ReadBooks. Setting Checked in code fires the next handler,
      /// so checking Database ticks every box. Unchecking a higher right re-enables the lower boxes
      /// but leaves them checked.
      /// </summary>
      private void chbEditOwnBooks_CheckedChanged(object sender, EventArgs e)
      {
         chbReadBooks.Enabled = !chbEditOwnBooks.Checked;
         if ( chbEditOwnBooks.Checked )
            chbReadBooks.Checked = true;
      } // chbEditOwnBooks_CheckedChanged

      private void chbEditAllBooks_CheckedChanged(object sender, EventArgs e)
      {
         chbEditOwnBooks.Enabled = !chbEditAllBooks.Checked;
         if ( chbEditAllBooks.Checked )
            chbEditOwnBooks.Checked = true;
      } // chbEditAllBooks_CheckedChanged

      private void chbEditDatabase_CheckedChanged(object sender, EventArgs e)
      {
         chbEditAllBooks.Enabled = !chbEditDatabase.Checked;
         chbEditKeywords.Enabled = !chbEditDatabase.Checked;
         if ( chbEditDatabase.Checked ) {
            chbEditAllBooks.Checked = true;
            chbEditKeywords.Checked = true;
         }
      } // chbEditDatabase_CheckedChanged

      /// <summary>
      /// Copies the trimmed field values into the dataset only. Writing to the database happens
      /// afterwards in OnClosed.
      /// </summary>
      private void UpdateDataSet()
      {
         Debug.Assert(mBookData != null);
         // Users
         BookData.UsersRow user;
         if ( mUsersRow == null )
            user = mBookData.Users.NewUsersRow();
         else
            user = mUsersRow;
         user.FirstName = txtFirstName.Text.Trim();
         user.LastName = txtLastName.Text.Trim();
         user.Title = txtTitle.Text.Trim();
         user.DisplayName = txtDisplayName.Text.Trim();
         user.Telephone = txtTelephone.Text.Trim();
         user.EMail = txtEMail.Text.Trim();
         if ( mUsersRow == null ) {
            // Only new users get a hashed password. The row is added after all of its fields are
            // filled.
            user.Password = UserController.HashPassword(txtPassword.Text);
            mBookData.Users.AddUsersRow(user);
         }
         // User Rights
         BookData.UserRightsRow[] rrights = user.GetUserRightsRows();
         BookData.UserRightsRow rright;
         if ( rrights.Length == 0 ) {
            rright = mBookData.UserRights.NewUserRightsRow();
            // Setting the parent row assigns the rights row's user link.
            rright.UsersRow = user;
         } else
            rright = rrights[0];
         // Rights are stored as byte 1 or 0, matching the constructor's "> 0" test.
         rright.ReadBookData = (byte)(chbReadBooks.Checked ? 1 : 0);
         rright.EditOwnBookData = (byte)(chbEditOwnBooks.Checked ? 1 : 0);
         rright.EditAllBookData = (byte)(chbEditAllBooks.Checked ? 1 : 0);
         rright.EditKeywords = (byte)(chbEditKeywords.Checked ? 1 : 0);
         rright.EditDatabase = (byte)(chbEditDatabase.Checked ? 1 : 0);
         if ( rrights.Length == 0 )
            mBookData.UserRights.AddUserRightsRow(rright);
         //
         if ( chbCreateOwner.Checked ) {
            // Create owner with same data
            BookData.OwnersRow owner = mBookData.Owners.NewOwnersRow();
            // The owner gets the same trimmed contact values. The display name is not copied.
            owner.FirstName = txtFirstName.Text.Trim();
            owner.LastName = txtLastName.Text.Trim();
            owner.Title = txtTitle.Text.Trim();
            owner.Telephone = txtTelephone.Text.Trim();
            owner.EMail = txtEMail.Text.Trim();
            owner.FacebookName = txtFacebookName.Text.Trim();
            owner.SkypeName = txtSkypeName.Text.Trim();
            mBookData.Owners.AddOwnersRow(owner);
            // Create Rel_User_Owner
            BookData.Rel_User_OwnerRow rowner = 
               mBookData.Rel_User_Owner.NewRel_User_OwnerRow();
            // The link row ties the user and the new owner together, so one save produces three
            // new rows.
            rowner.UsersRow = user;
            rowner.OwnersRow = owner;
            mBookData.Rel_User_Owner.AddRel_User_OwnerRow(rowner);
         }
      } // UpdateDataSet

      #region Windows Form Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Disposes the designer container only when called from Dispose, not from a finaliser.
         if( disposing ) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.btnOK = new System.Windows.Forms.Button();
         this.btnCancel = new System.Windows.Forms.Button();
         this.lblFirstName = new System.Windows.Forms.Label();
         this.txtFirstName = new System.Windows.Forms.TextBox();
         this.txtLastName = new System.Windows.Forms.TextBox();
         this.lblLastName = new System.Windows.Forms.Label();
         this.txtTitle = new System.Windows.Forms.TextBox();
         this.lblTitle = new System.Windows.Forms.Label();
         this.txtDisplayName = new System.Windows.Forms.TextBox();
         this.lblDisplayName = new System.Windows.Forms.Label();
         this.txtTelephone = new System.Windows.Forms.TextBox();
         this.lblTelephone = new System.Windows.Forms.Label();
         this.txtEMail = new System.Windows.Forms.TextBox();
         this.lblEMail = new System.Windows.Forms.Label();
         this.txtFacebookName = new System.Windows.Forms.TextBox();
         this.lblFacebookName = new System.Windows.Forms.Label();
         this.txtSkypeName = new System.Windows.Forms.TextBox();
         this.lblSkypeName = new System.Windows.Forms.Label();
         this.chbCreateOwner = new System.Windows.Forms.CheckBox();
         this.grpUserRights = new System.Windows.Forms.GroupBox();
         this.chbEditDatabase = new System.Windows.Forms.CheckBox();
         this.chbEditKeywords = new System.Windows.Forms.CheckBox();
         this.chbEditAllBooks = new System.Windows.Forms.CheckBox();
         this.chbEditOwnBooks = new System.Windows.Forms.CheckBox();
         this.chbReadBooks = new System.Windows.Forms.CheckBox();
         this.txtPassword = new System.Windows.Forms.TextBox();
         this.lblPassword = new System.Windows.Forms.Label();
         this.grpUserRights.SuspendLayout();
         this.SuspendLayout();
         // 
         // btnOK
         // 
         this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.btnOK.Enabled = false;
         this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnOK.Location = new System.Drawing.Point(519, 257);
         this.btnOK.Name = "btnOK";
         this.btnOK.Size = new System.Drawing.Size(132, 30);
         this.btnOK.TabIndex = 21;
         this.btnOK.Text = "Daten speichern";
         this.btnOK.UseVisualStyleBackColor = true;
         // 
         // btnCancel
         // 
         this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnCancel.Location = new System.Drawing.Point(308, 257);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new System.Drawing.Size(132, 30);
         this.btnCancel.TabIndex = 20;
         this.btnCancel.Text = "Abbrechen";
         this.btnCancel.UseVisualStyleBackColor = true;
         // 
         // lblFirstName
         // 
         this.lblFirstName.AutoSize = true;
         this.lblFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblFirstName.Location = new System.Drawing.Point(14, 10);
         this.lblFirstName.Name = "lblFirstName";
         this.lblFirstName.Size = new System.Drawing.Size(74, 15);
         this.lblFirstName.TabIndex = 0;
         this.lblFirstName.Text = "Vorname *";
         // 
         // txtFirstName
         // 
         this.txtFirstName.BackColor = System.Drawing.Color.MistyRose;
         this.txtFirstName.Location = new System.Drawing.Point(17, 28);
         this.txtFirstName.MaxLength = 64;
         this.txtFirstName.Name = "txtFirstName";
         this.txtFirstName.Size = new System.Drawing.Size(140, 21);
         this.txtFirstName.TabIndex = 1;
         this.txtFirstName.TextChanged += new System.EventHandler(this.TextField_TextChanged);
         // 
         // txtLastName
         // 
         this.txtLastName.BackColor = System.Drawing.Color.MistyRose;
         this.txtLastName.Location = new System.Drawing.Point(181, 28);
         this.txtLastName.MaxLength = 64;
         this.txtLastName.Name = "txtLastName";
         this.txtLastName.Size = new System.Drawing.Size(140, 21);
         this.txtLastName.TabIndex = 3;
         this.txtLastName.TextChanged += new System.EventHandler(this.TextField_TextChanged);
         // 
         // lblLastName
         // 
         this.lblLastName.AutoSize = true;
         this.lblLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblLastName.Location = new System.Drawing.Point(178, 10);
         this.lblLastName.Name = "lblLastName";
         this.lblLastName.Size = new System.Drawing.Size(86, 15);
         this.lblLastName.TabIndex = 2;
         this.lblLastName.Text = "Nachname *";
         // 
         // txtTitle
         // 
         this.txtTitle.Location = new System.Drawing.Point(345, 28);
         this.txtTitle.MaxLength = 16;
         this.txtTitle.Name = "txtTitle";
         this.txtTitle.Size = new System.Drawing.Size(140, 21);
         this.txtTitle.TabIndex = 5;
         // 
         // lblTitle
         // 
         this.lblTitle.AutoSize = true;
         this.lblTitle.Location = new System.Drawing.Point(342, 10);
         this.lblTitle.Name = "lblTitle";
         this.lblTitle.Size = new System.Drawing.Size(30, 15);
         this.lblTitle.TabIndex = 4;
         this.lblTitle.Text = "Titel";
         // 
         // txtDisplayName
         // 
         this.txtDisplayName.BackColor = System.Drawing.Color.MistyRose;
         this.txtDisplayName.Location = new System.Drawing.Point(509, 28);
         this.txtDisplayName.MaxLength = 32;
         this.txtDisplayName.Name = "txtDisplayName";
         this.txtDisplayName.Size = new System.Drawing.Size(140, 21);
         this.txtDisplayName.TabIndex = 7;
         this.txtDisplayName.TextChanged += new System.EventHandler(this.TextField_TextChanged);
         // 
         // lblDisplayName
         // 
         this.lblDisplayName.AutoSize = true;
         this.lblDisplayName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblDisplayName.Location = new System.Drawing.Point(508, 10);
         this.lblDisplayName.Name = "lblDisplayName";
         this.lblDisplayName.Size = new System.Drawing.Size(135, 15);
         this.lblDisplayName.TabIndex = 6;
         this.lblDisplayName.Text = "Angezeigter Name *";
         // 
         // txtTelephone
         // 
         this.txtTelephone.Location = new System.Drawing.Point(181, 70);
         this.txtTelephone.MaxLength = 24;
         this.txtTelephone.Name = "txtTelephone";
         this.txtTelephone.Size = new System.Drawing.Size(140, 21);
         this.txtTelephone.TabIndex = 11;
         // 
         // lblTelephone
         // 
         this.lblTelephone.AutoSize = true;
         this.lblTelephone.Location = new System.Drawing.Point(178, 52);
         this.lblTelephone.Name = "lblTelephone";
         this.lblTelephone.Size = new System.Drawing.Size(48, 15);
         this.lblTelephone.TabIndex = 10;
         this.lblTelephone.Text = "Telefon";
         // 
         // txtEMail
         // 
         this.txtEMail.BackColor = System.Drawing.Color.MistyRose;
         this.txtEMail.Location = new System.Drawing.Point(17, 70);
         this.txtEMail.MaxLength = 32;
         this.txtEMail.Name = "txtEMail";
         this.txtEMail.Size = new System.Drawing.Size(140, 21);
         this.txtEMail.TabIndex = 9;
         this.txtEMail.TextChanged += new System.EventHandler(this.TextField_TextChanged);
         // 
         // lblEMail
         // 
         this.lblEMail.AutoSize = true;
         this.lblEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblEMail.Location = new System.Drawing.Point(14, 52);
         this.lblEMail.Name = "lblEMail";
         this.lblEMail.Size = new System.Drawing.Size(115, 15);
         this.lblEMail.TabIndex = 8;
         this.lblEMail.Text = "E-Mail-Adresse *";
         // 
         // txtFacebookName
         // 
         this.txtFacebookName.Location = new System.Drawing.Point(345, 123);
         this.txtFacebookName.MaxLength = 32;
         this.txtFacebookName.Name = "txtFacebookName";
         this.txtFacebookName.Size = new System.Drawing.Size(140, 21);
         this.txtFacebookName.TabIndex = 16;
         // 
         // lblFacebookName
         // 
         this.lblFacebookName.AutoSize = true;
         this.lblFacebookName.Location = new System.Drawing.Point(342, 105);
         this.lblFacebookName.Name = "lblFacebookName";
         this.lblFacebookName.Size = new System.Drawing.Size(118, 15);
         this.lblFacebookName.TabIndex = 15;
         this.lblFacebookName.Text = "Name bei Facebook";
         // 
         // txtSkypeName
         // 
         this.txtSkypeName.Location = new System.Drawing.Point(509, 123);
         this.txtSkypeName.MaxLength = 32;
         this.txtSkypeName.Name = "txtSkypeName";
         this.txtSkypeName.Size = new System.Drawing.Size(140, 21);
         this.txtSkypeName.TabIndex = 18;
         // 
         // lblSkypeName
         // 
         this.lblSkypeName.AutoSize = true;
         this.lblSkypeName.Location = new System.Drawing.Point(508, 105);
         this.lblSkypeName.Name = "lblSkypeName";
         this.lblSkypeName.Size = new System.Drawing.Size(90, 15);
         this.lblSkypeName.TabIndex = 17;
         this.lblSkypeName.Text = "Name in Skype";
         // 
         // chbCreateOwner
         // 
         this.chbCreateOwner.Checked = true;
         this.chbCreateOwner.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chbCreateOwner.Location = new System.Drawing.Point(17, 101);
         this.chbCreateOwner.Name = "chbCreateOwner";
         this.chbCreateOwner.Size = new System.Drawing.Size(304, 26);
         this.chbCreateOwner.TabIndex = 14;
         this.chbCreateOwner.Text = "Verknüpften Besitzer mit denselben Daten anlegen";
         this.chbCreateOwner.UseVisualStyleBackColor = true;
         this.chbCreateOwner.CheckedChanged += new System.EventHandler(this.chbCreateOwner_CheckedChanged);
         // 
         // grpUserRights
         // 
         this.grpUserRights.Controls.Add(this.chbEditDatabase);
         this.grpUserRights.Controls.Add(this.chbEditKeywords);
         this.grpUserRights.Controls.Add(this.chbEditAllBooks);
         this.grpUserRights.Controls.Add(this.chbEditOwnBooks);
         this.grpUserRights.Controls.Add(this.chbReadBooks);
         this.grpUserRights.Location = new System.Drawing.Point(17, 156);
         this.grpUserRights.Name = "grpUserRights";
         this.grpUserRights.Size = new System.Drawing.Size(634, 85);
         this.grpUserRights.TabIndex = 19;
         this.grpUserRights.TabStop = false;
         this.grpUserRights.Text = "Nutzerrechte";
         // 
         // chbEditDatabase
         // 
         this.chbEditDatabase.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
         this.chbEditDatabase.Location = new System.Drawing.Point(506, 20);
         this.chbEditDatabase.Name = "chbEditDatabase";
         this.chbEditDatabase.Size = new System.Drawing.Size(122, 54);
         this.chbEditDatabase.TabIndex = 4;
         this.chbEditDatabase.Text = "Datenbank administrieren";
         this.chbEditDatabase.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         this.chbEditDatabase.UseVisualStyleBackColor = true;
         this.chbEditDatabase.CheckedChanged += new System.EventHandler(this.chbEditDatabase_CheckedChanged);
         // 
         // chbEditKeywords
         // 
         this.chbEditKeywords.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
         this.chbEditKeywords.Location = new System.Drawing.Point(381, 20);
         this.chbEditKeywords.Name = "chbEditKeywords";
         this.chbEditKeywords.Size = new System.Drawing.Size(122, 54);
         this.chbEditKeywords.TabIndex = 3;
         this.chbEditKeywords.Text = "Schlagworte bearbeiten";
         this.chbEditKeywords.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         this.chbEditKeywords.UseVisualStyleBackColor = true;
         // 
         // chbEditAllBooks
         // 
         this.chbEditAllBooks.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
         this.chbEditAllBooks.Location = new System.Drawing.Point(256, 20);
         this.chbEditAllBooks.Name = "chbEditAllBooks";
         this.chbEditAllBooks.Size = new System.Drawing.Size(122, 54);
         this.chbEditAllBooks.TabIndex = 2;
         this.chbEditAllBooks.Text = "Bücher aller Besitzer bearbeiten";
         this.chbEditAllBooks.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         this.chbEditAllBooks.UseVisualStyleBackColor = true;
         this.chbEditAllBooks.CheckedChanged += new System.EventHandler(this.chbEditAllBooks_CheckedChanged);
         // 
         // chbEditOwnBooks
         // 
         this.chbEditOwnBooks.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
         this.chbEditOwnBooks.Location = new System.Drawing.Point(131, 20);
         this.chbEditOwnBooks.Name = "chbEditOwnBooks";
         this.chbEditOwnBooks.Size = new System.Drawing.Size(122, 54);
         this.chbEditOwnBooks.TabIndex = 1;
         this.chbEditOwnBooks.Text = "Bücher verknüpfter Besitzer bearbeiten";
         this.chbEditOwnBooks.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         this.chbEditOwnBooks.UseVisualStyleBackColor = true;
         this.chbEditOwnBooks.CheckedChanged += new System.EventHandler(this.chbEditOwnBooks_CheckedChanged);
         // 
         // chbReadBooks
         // 
         this.chbReadBooks.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
         this.chbReadBooks.Location = new System.Drawing.Point(6, 20);
         this.chbReadBooks.Name = "chbReadBooks";
         this.chbReadBooks.Size = new System.Drawing.Size(122, 54);
         this.chbReadBooks.TabIndex = 0;
         this.chbReadBooks.Text = "Bücher ansehen und suchen";
         this.chbReadBooks.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         this.chbReadBooks.UseVisualStyleBackColor = true;
         // 
         // txtPassword
         // 
         this.txtPassword.BackColor = System.Drawing.Color.MistyRose;
         this.txtPassword.Location = new System.Drawing.Point(345, 70);
         this.txtPassword.MaxLength = 32;
         this.txtPassword.Name = "txtPassword";
         this.txtPassword.Size = new System.Drawing.Size(140, 21);
         this.txtPassword.TabIndex = 13;
         this.txtPassword.TextChanged += new System.EventHandler(this.TextField_TextChanged);
         // 
         // lblPassword
         // 
         this.lblPassword.AutoSize = true;
         this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblPassword.Location = new System.Drawing.Point(342, 52);
         this.lblPassword.Name = "lblPassword";
         this.lblPassword.Size = new System.Drawing.Size(192, 15);
         this.lblPassword.TabIndex = 12;
         this.lblPassword.Text = "Passwort (mind. 8 Zeichen) *";
         // 
         // FormEditUserData
         // 
         this.AcceptButton = this.btnOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         this.CancelButton = this.btnCancel;
         this.ClientSize = new System.Drawing.Size(665, 300);
         this.Controls.Add(this.txtPassword);
         this.Controls.Add(this.lblPassword);
         this.Controls.Add(this.grpUserRights);
         this.Controls.Add(this.chbCreateOwner);
         this.Controls.Add(this.txtSkypeName);
         this.Controls.Add(this.lblSkypeName);
         this.Controls.Add(this.txtFacebookName);
         this.Controls.Add(this.lblFacebookName);
         this.Controls.Add(this.txtEMail);
         this.Controls.Add(this.lblEMail);
         this.Controls.Add(this.txtTelephone);
         this.Controls.Add(this.lblTelephone);
         this.Controls.Add(this.txtDisplayName);
         this.Controls.Add(this.lblDisplayName);
         this.Controls.Add(this.txtTitle);
         this.Controls.Add(this.lblTitle);
         this.Controls.Add(this.txtLastName);
         this.Controls.Add(this.lblLastName);
         this.Controls.Add(this.txtFirstName);
         this.Controls.Add(this.lblFirstName);
         this.Controls.Add(this.btnOK);
         this.Controls.Add(this.btnCancel);
         this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.Name = "FormEditUserData";
         this.Text = "Neuen Benutzer anlegen";
         this.grpUserRights.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
