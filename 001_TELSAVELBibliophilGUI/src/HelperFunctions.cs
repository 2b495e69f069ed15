using System;
using System.Windows.Forms;

namespace TELSAVEL.Bibliophil.GUI
{
    /// <summary>
    /// Stateless helpers; both methods are static.
    /// </summary>
    class HelperFunctions
    {
        //http://stackoverflow.com/questions/2695733/get-the-next-row-underneath-the-mouse-in-a-datagridview
        //calculate the matrix coordinates of a click on a DatagridView
        public static Tuple<int, int> CalculateCellIndeces(int xPos, int yPos, DataGridView gridView)
        {
            // Calculate row number
            int row = -1;
            // Row assumes every row has RowTemplate.Height and counts from the first row shown;
            // e.g. header 23, height 22, yPos 70 gives (70-23)/22 = 2, plus the rows scrolled
            // out of view. Clicks on the header give -1.
            if (yPos - gridView.ColumnHeadersHeight > 0)
                row = ((yPos - gridView.ColumnHeadersHeight) / gridView.RowTemplate.Height) + gridView.FirstDisplayedScrollingRowIndex;


            // Calculate column index
            // 'xPos' is the x-coordinate of a cell in the DataGridView
            // 'gridView' is the DataGridView control
            int column = -1;
            // Clicks on the row header, or any grid without columns, keep column at -1.
            if (xPos > gridView.RowHeadersWidth)
            {
                xPos -= gridView.RowHeadersWidth; // adjust for the row header border
                foreach (DataGridViewColumn dgvc in gridView.Columns)
                {
                    // Incremented before the visibility check, so hidden columns still advance the
                    // index; the result is an index into gridView.Columns, not a count of visible
                    // columns.
                    column++;
                    if (!dgvc.Visible) // skip invisible columns
                        continue;
                    // Remaining offset falls inside this column. If the loop runs out, column ends
                    // as the last index even when the click lies past all columns.
                    if (xPos < dgvc.Width)
                        break;
                    xPos -= dgvc.Width;
                }
            }
            return new Tuple<int, int>(row, column);
        }

        public static void ShowISBNCheckResult(int result, String number)
        {
            string message;
            // Result codes: 1/2 ISBN-13, 3/4 ISBN-10, 5/6 ISSN, odd meaning bad checksum and even
            // valid; any other value, including 0, is reported as neither.
            switch (result)
            {
                case 1:
                    message = "Die Zeichenfolge '" + number + "' entspricht in ihrer Form einer ISBN-13, aber die Prüfsumme ist falsch.\n\nBitte prüfen Sie die ISBN auf Fehler.";
                    break;
                case 2:
                    message = "Die Zeichenfolge '" + number + "' ist eine gültige ISBN-13. Diese Prüfung sagt jedoch Nichts darüber aus, ob ein Buch mit der angegebenen Nummer tatsächlich existiert.";
                    break;
                case 3:
                    message = "Die Zeichenfolge '" + number + "' entspricht in ihrer Form einer ISBN-10, aber die Prüfsumme ist falsch.\n\nBitte prüfen Sie die ISBN auf Fehler.";
                    break;
                case 4:
                    message = "Die Zeichenfolge '" + number + "' ist eine gültige ISBN-10. Diese Prüfung sagt jedoch Nichts darüber aus, ob ein Buch mit der angegebenen Nummer tatsächlich existiert.";
                    break;
                case 5:
                    message = "Die Zeichenfolge '" + number + "' entspricht in ihrer Form einer ISSN, aber die Prüfsumme ist falsch.\n\nBitte prüfen Sie die ISSN auf Fehler.";
                    break;
                case 6:
                    message = "Die Zeichenfolge '" + number + "' ist eine gültige ISSN. Diese Prüfung sagt jedoch Nichts darüber aus, ob eine Veröffendlichungsserie mit der angegebenen Nummer tatsächlich existiert.";
                    break;
                default:

                    message = "Die Zeichenfolge '" + number + "' ist weder eine gültige ISBN noch eine gültige ISSN.";
                    break;
            }
            
            // Blocks until the user closes the box, so call only on the UI thread.
            MessageBox.Show(message, "Prüfung auf ISBN oder ISSN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
