/*
 * Turns a book row into text, either as a mail-body reference or as a display line, and builds the
 * author list in several styles. CreateReference calls CreateAuthorList for the mail form.
 * CreateAuthorList uses CreateDefaultSecondaryFullName for the names after the first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TELSAVEL.Bibliophil.Data;

namespace TELSAVEL.Bibliophil.GUI {
   internal class BookDataFormatter {
      /// <summary>
      /// Returns "" for any refType other than "EMail" or "Display". In the mail form, each
      /// non-empty field becomes one labelled line, and empty fields are left out.
      /// </summary>
      public static string CreateReference( BookData.BooksRow bRow, string refType )
      {
         string rc = "";
         switch( refType ) {
            case "EMail": {
                  // "%0A" is a URL-encoded line feed, so the text can go into a mail link body and
                  // still break lines there. The values are URL-encoded as well, so that "&", "#"
                  // or "%" in them do not end or garble the body.
                  string lineBreak = "%0A";
                  string authors = CreateAuthorList( bRow, eAuthorType.Author, refType );
                  // CreateAuthorList yields "[Unbekannt]" when the row has no authors, so this
                  // line is present in that case too.
                  if( authors.Length > 0 )
                     rc = rc + "Autoren:  " + Uri.EscapeDataString( authors ) + lineBreak;
                  if( bRow.Title.Length > 0 )
                     rc = rc + "Titel:  " + Uri.EscapeDataString( bRow.Title ) + lineBreak;
                  if( bRow.SubTitle.Length > 0 )
                     rc = rc + "Untertitel:  " + Uri.EscapeDataString( bRow.SubTitle ) + lineBreak;
                  if( bRow.Publisher.Length > 0 )
                     rc = rc + "Verlag:  " + Uri.EscapeDataString( bRow.Publisher ) + lineBreak;
                  if( bRow.PublishingYear.Length > 0 )
                     rc = rc + "Erscheinungsjahr:  " + Uri.EscapeDataString( bRow.PublishingYear ) + lineBreak;
               }
               break;
            case "Display":
               // Rows with ContentTypeID 2 show TitleArticle and SubTitleArticle instead of Title
               // and SubTitle, and Volume is not shown for them.
               if( (bRow.ContentTypeID == 2) ) {
                  rc = " *  " + bRow.TitleArticle;
                  if( !string.IsNullOrWhiteSpace( bRow.SubTitleArticle ) )
                     rc = rc + "\n     " + bRow.SubTitleArticle;
               }
               else {
                  rc = " *  " + bRow.Title;
                  if( !string.IsNullOrWhiteSpace( bRow.Volume ) )
                     rc = rc + " Band " + bRow.Volume;
                  if( !string.IsNullOrWhiteSpace( bRow.SubTitle ) )
                     rc = rc + "\n     " + bRow.SubTitle;
               }
               break;
            default:
               break;
         }
         return rc;
         
      }

      /// <summary>
      /// Takes the authors of the given type. An empty list gives "[Unbekannt]" whatever the style.
      /// Unknown styles list every author.
      /// </summary>
      public static string CreateAuthorList( BookData.BooksRow bRow, eAuthorType primaryAuthorType, string refType )
      {
         List<AuthorInfo> pe = bRow.GetAuthors( primaryAuthorType );
         string rc = "";

         if( pe.Count == 0 ) {
            rc = "[Unbekannt]";
            return rc;
         }

         switch( refType ) {
            // Example: the authors Hans Müller, Anna Schmidt, Weber (no first name) and Koch give
            // "Müller, H., A. Schmidt et al.". With only the first three, the result is "Müller,
            // H., A. Schmidt, Weber".
            case "WOLF":
               rc = pe[0].LastName;
               if( !string.IsNullOrWhiteSpace( pe[0].FirstName ) ) {
                  if( !string.IsNullOrWhiteSpace( rc ) )
                     rc += ", ";
                  // Only the initial of the first name is kept, so "Hans" becomes "H.".
                  rc = rc + pe[0].FirstName.Substring( 0, 1 ) + ".";
               }
               if( pe.Count > 1 ) {
                  // A co-author without a first name is listed by the surname alone.
                  rc = rc + ", " + ( string.IsNullOrWhiteSpace( pe[1].FirstName ) ? "" : pe[1].FirstName.Substring( 0, 1 ) + ". " ) + pe[1].LastName;
                  // Exactly three authors are all named. From four on, only the first two are
                  // named, followed by " et al.".
                  if( pe.Count == 3 )
                     rc = rc + ", " + ( string.IsNullOrWhiteSpace( pe[2].FirstName ) ? "" : pe[2].FirstName.Substring( 0, 1 ) + ". " ) + pe[2].LastName;
                  else if( pe.Count > 3 )
                     rc += " et al.";
               }
               break;
            case "Salzburg":
               // Only the first author uses FullName. The others are written as first name then
               // last name.
               rc = pe[0].FullName;
               if( pe.Count > 1 ) {
                  rc = rc + ", " + CreateDefaultSecondaryFullName( pe[1] );
                  if( pe.Count == 3 )
                     rc = rc + ", " + CreateDefaultSecondaryFullName( pe[2] );
                  else if( pe.Count > 3 )
                     rc += " et al.";
               }
               break;
            default:
               rc = pe[0].FullName;
               // Starts at index 1 because the first author was already added above.
               for( int k = 1; k < pe.Count; ++k ) {
                  rc = rc + ", " + CreateDefaultSecondaryFullName( pe[k] );
               }
               break;
         }

         return rc;

      }

      /// <summary>
      /// Joins first and last name with one space and skips blank parts. If both parts are blank,
      /// the result is "".
      /// </summary>
      static string CreateDefaultSecondaryFullName( AuthorInfo info )
      {
         string szAuthorFileAs = "";
         if( !string.IsNullOrWhiteSpace( info.FirstName ) )
            szAuthorFileAs += info.FirstName;
         if( !string.IsNullOrWhiteSpace( info.LastName ) ) {
            if( szAuthorFileAs.Length > 0 )
               szAuthorFileAs += " ";
            szAuthorFileAs += info.LastName;
         }
         return szAuthorFileAs;
      }

   }
}
