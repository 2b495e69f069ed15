using System.Windows;
using System.Windows.Controls;
using System.Data;
using TELSAVEL.Bibliophil.Data;
using TELSAVEL.BaseLib;

namespace TELSAVEL.Bibliophil.GUI
{
  /// <summary>
  /// Interaktionslogik für WndEditAssociatedOwners.xaml
  /// </summary>
  public partial class WndEditAssociatedOwners : Window
  {
    private BookDataController mBookDataController = null;
    private BookData.UsersRow mUsersRow = null;
    private DataTable mOwners = null;

    public WndEditAssociatedOwners()
    {
      InitializeComponent();
    }

    public WndEditAssociatedOwners(DataTable owners)
      : this()
    {   // Anzeige der Zuordnungen eines Konto's zu den Besitzern
      InitializeComponent();
      mOwners = owners;
      // The grid binds to the table's DefaultView, so it follows later changes to the table and
      // any sort or filter set on that view.
      dgOwners.ItemsSource = mOwners.DefaultView;
    }

    private void BbtnOK_Click(object sender, RoutedEventArgs e)
    { // dieser Dialog ist Readonly - da wird nichts gespeichert
      // Setting DialogResult closes the window, and it works only when the dialog was opened with
      // ShowDialog.
      this.DialogResult = true;
    }
  }
}
