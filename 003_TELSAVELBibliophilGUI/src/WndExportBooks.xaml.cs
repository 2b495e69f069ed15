/*
 * Exports the books of a given DataView as a CSV file. After the user picks a file name, the OK
 * handler checks that the folder exists and asks before overwriting. It then builds a header line
 * plus one line per non-deleted book, using the delimiters and the complete/partial choice from
 * the window, and writes all lines as UTF-8. The view decides which books are exported and in what
 * order, while the controller's Books table supplies each book's data. Errors during the export
 * are shown and logged.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Text;
using System.Data;
using Microsoft.Win32;
using TELSAVEL.Bibliophil.Data;

namespace TELSAVEL.Bibliophil.GUI
{
  /// <summary>
  /// Interaktionslogik für WndExportBooks.xaml
  /// </summary>
  public partial class WndExportBooks : Window
  {
    private BookDataController mBookDataController = null;
    /// <summary>
    /// The rows to export; its first column must hold the book ID, because the export converts it
    /// to int and looks the book up by it.
    /// </summary>
    private DataView mView = null;

    public WndExportBooks()
    {
      InitializeComponent();
    }

    public WndExportBooks(BookDataController controller, DataView view)
      : this()
    {
      mBookDataController = controller;
      mView = view;
    }

    /// <summary>
    /// erzeugt die Export-Datei
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OKButton_Click(object sender, RoutedEventArgs e)
    {
      MessageBoxResult result;
      string exportFileName = string.Empty;
      int bookID;
      BookData.BooksRow bookRow;
      List<string> exportData;

      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.FileName = "Buecherliste";
      saveFileDialog.DefaultExt = ".csv";
      saveFileDialog.Filter = "CSV-Dateien (.csv)|*.csv";
      // Off because the handler asks about an existing file itself at the File.Exists check, so
      // the user is asked only once.
      saveFileDialog.OverwritePrompt = false;      // eine zuvor angelegte Datei innerhalb dieser Routine überschreiben
      saveFileDialog.Title = "Bibliophil - Name und Verzeichnis der Exportdatei festlegen.";
      if ((bool)saveFileDialog.ShowDialog() == true)
      {
        exportFileName = saveFileDialog.FileName;
        try
        {
          // Leaving through return here skips the Close at the end, so the window stays open for
          // another try; the same holds when overwriting is refused or the file dialog is
          // cancelled.
          if (!Directory.Exists(Path.GetDirectoryName(exportFileName)))
          {
            MessageBox.Show("Das angegebene Verzeichnis existiert nicht.", "Verzeichnis nicht vorhanden", MessageBoxButton.OK, MessageBoxImage.Error);
            return;
          }
          if (File.Exists(exportFileName))
          {
            result = MessageBox.Show("Eine Datei mit dem angegebenen Namen existiert bereits. Möchten Sie die vorhandene Datei überschreiben?", "Datei bereits vorhanden", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
              return;    // ohne Speichern beenden
          }
          exportData = new List<string>();
          // The rbutComplete state is passed to the header and to every row, so header and data
          // lines are built with the same choice.
          exportData.Add(mBookDataController.Books.CreateCsvHeader(txtDelimiter.Text,
                                                                   (bool)rbutComplete.IsChecked));
          foreach (DataRowView csvRow in mView)
          {  // alle nicht gelöschten Bücher in die Exportdatei schreiben
            // Example: a view row whose first column holds 42 is looked up as book 42; rows marked
            // Deleted are skipped, so 10 view rows with 2 deleted give 9 lines including the
            // header.
            bookID = Convert.ToInt32(csvRow[0]);
            bookRow = mBookDataController.Books.FindByID(bookID);
            if (bookRow.Deleted == false)
              exportData.Add(bookRow.CreateCsvExport(txtDelimiter.Text, txtListDelimiter.Text,
                             (bool)rbutComplete.IsChecked));
          }
          string[] dataLines = new string[exportData.Count];
          exportData.CopyTo(dataLines);
          // WriteAllLines creates the file or replaces an existing one, which the user has already
          // agreed to above.
          File.WriteAllLines(exportFileName, dataLines, Encoding.UTF8);  
          MessageBox.Show("Die Daten wurden erfolreich exportiert.", "Export erfolgreich", MessageBoxButton.OK, MessageBoxImage.Information);
        }
        catch (IOException ioe)
        {
          // Each IOException is reported with this text about the file being in use; other
          // exceptions go to the next handler, whose text adds the exception type and message.
          Messages.ShowAndLogMsg("Bibliophil - Fehler beim Datenexport",
                        "Beim Exportieren der Daten ist ein Fehler aufgetreten. Der Export konnte nicht ausgeführt werden.\nDie Datei konnte nicht geöffnet werden, da sie bereits von einem anderen Programm verwendet wird.", "",
                        ioe, MessageBoxButton.OK, MessageBoxImage.Error);
        }
        catch (Exception exc)
        {
          Messages.ShowAndLogMsg("Bibliophil - Fehler beim Datenexport",
                                 "Beim Exportieren der Daten ist ein Fehler aufgetreten. Der Export konnte nicht ausgeführt werden.",
                                 "Bitte informieren Sie die Datenbank-Administratoren "
                                 + "und geben Ihnen die folgenden Informatioen:\n"
                                 + $"{exc.GetType().ToString()}\n{exc.Message}",
                                 exc, MessageBoxButton.OK, MessageBoxImage.Error);
        }
        // Reached after a successful write or a caught error, but not after the early returns
        // above.
        Close();
      }
    }
  }
}
