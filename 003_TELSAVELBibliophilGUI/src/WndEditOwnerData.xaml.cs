/*
 * Edits one owner record in a dialog. The constructor fills the text boxes from the owner row
 * found by ID, or leaves them empty for a new owner. Only when the dialog closes with a true
 * result are the trimmed texts written into the controller's Owners table, after which
 * UpdateOwners is called with the current user's ID.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TELSAVEL.Bibliophil.Data;

namespace TELSAVEL.Bibliophil.GUI
{
  /// <summary>
  /// Interaktionslogik für WndEditOwnerData.xaml
  /// </summary>
  public partial class WndEditOwnerData : Window
  {
    private BookDataController mBookDataController = null;
    /// <summary>
    /// Null means the dialog adds a new owner; UpdateDataSet uses this to choose between changing
    /// this row and adding a new one.
    /// </summary>
    private BookData.OwnersRow mOwnersRow = null;

    public WndEditOwnerData()
    {
      InitializeComponent();
    }

    public WndEditOwnerData(BookDataController controller, int ownerID)
      : this()
    {
      mBookDataController = controller;
      // An ID of 0 or below takes the new-owner path, so for example ownerID 0 leaves mOwnersRow
      // null and all fields empty.
      if (ownerID > 0)
      {
        Title = "Besitzerdaten bearbeiten";
        mOwnersRow = mBookDataController.Owners.FindByID(ownerID);
        txtFirstName.Text = mOwnersRow.FirstName;
        txtLastName.Text = mOwnersRow.LastName;
        txtTitle.Text = mOwnersRow.Title;
        txtEMail.Text = mOwnersRow.EMail;
        txtTelephone.Text = mOwnersRow.Telephone;
        txtFacebookName.Text = mOwnersRow.FacebookName;
        txtSkypeName.Text = mOwnersRow.SkypeName;
      }
      else
      {
        txtFirstName.Text = string.Empty;
        txtLastName.Text = string.Empty;
        txtTitle.Text = string.Empty;
        txtEMail.Text = string.Empty;
        txtTelephone.Text = string.Empty;
        txtFacebookName.Text = string.Empty;
        txtSkypeName.Text = string.Empty;
      }
    }

    private void BbtnOK_Click(object sender, RoutedEventArgs e)
    {
      // Setting DialogResult closes the modal window, so the saving happens in OnClosed; closing
      // the window any other way leaves the result not true and writes nothing.
      DialogResult = true;
    }

    protected override void OnClosed(EventArgs e)
    {
      if (DialogResult == true)
      {
        mBookDataController.ReadOwners();
        // Runs after ReadOwners and before UpdateOwners, so the edited or added row is in the
        // table when UpdateOwners is called.
        UpdateDataSet();
        mBookDataController.UpdateOwners(BibEnvironment.CurrentUser.ID);
      }
      base.OnClosed(e);
    }

    private void UpdateDataSet()
    {  // den Besitzerdatensatz updaten bzw. den neuen Datensatz einfügen
      BookData.OwnersRow myOwnersRow;
      // A new row is filled completely before AddOwnersRow puts it into the table, while an
      // existing row is changed in place; each text is trimmed, so " Anna " is stored as "Anna".
      if (mOwnersRow == null)
        myOwnersRow = mBookDataController.Owners.NewOwnersRow();
      else
        myOwnersRow = mOwnersRow;
      myOwnersRow.FirstName = txtFirstName.Text.Trim();
      myOwnersRow.LastName = txtLastName.Text.Trim();
      myOwnersRow.Title = txtTitle.Text.Trim();
      myOwnersRow.Telephone = txtTelephone.Text.Trim();
      myOwnersRow.EMail = txtEMail.Text.Trim();
      myOwnersRow.FacebookName = txtFacebookName.Text.Trim();
      myOwnersRow.SkypeName = txtSkypeName.Text.Trim();
      if (mOwnersRow == null)
        mBookDataController.Owners.AddOwnersRow(myOwnersRow);
    }
  }
}
