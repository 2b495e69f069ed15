/*
 * Holds one author's name parts, role and position for a book, built either from a "Last, First"
 * string or from a book-author relation row. Authors sort by position, then last name, first name
 * and title.
 */
using System;

namespace TELSAVEL.Bibliophil.Data
{
    public class AuthorInfo : IComparable<AuthorInfo>
    {
        private AuthorInfo()
        {
            AuthorRow = null;
        }
        public AuthorInfo(string fullName, eAuthorType authorType, int position)
            : this()
        {
            // Only the first two comma-separated parts are used, so "Doe, Jane" gives LastName
            // "Doe" and FirstName "Jane". A name without a comma leaves FirstName empty, because
            // Split always returns at least one element.
            string[] authorParts = fullName.Split(new char[] { ',' });
            LastName = authorParts[0].Trim();
            if (authorParts.Length == 1)
                FirstName = string.Empty;
            else if (authorParts.Length > 1)
                FirstName = authorParts[1].Trim();
            // Title must not be null, since CompareTo calls Title.CompareTo.
            Title = string.Empty;
            AuthorType = authorType;
            Position = position;
        }
        public AuthorInfo(BookData.Rel_Book_AuthorRow rbaRow)
            : this()
        {
            LastName = rbaRow.AuthorsRow.LastName;
            FirstName = rbaRow.AuthorsRow.FirstName;
            Title = rbaRow.AuthorsRow.Title;
            AuthorType = (eAuthorType)rbaRow.AuthorType;
            Position = rbaRow.Position;
        }

        public BookData.AuthorsRow AuthorRow { get; set; }
        public string FullName
        {
            get
            {
                // Blank parts are left out, and the comma appears only when both parts are
                // present: "Doe" and "Jane" give "Doe, Jane", while FirstName alone gives "Jane".
                string fullName = "";
                if (!string.IsNullOrWhiteSpace(LastName))
                    fullName += LastName;
                if (!string.IsNullOrWhiteSpace(FirstName))
                {
                    if (fullName.Length > 0)
                        fullName += ", ";
                    fullName += FirstName;
                }
                return fullName;
            }
        }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Title { get; set; }
        public eAuthorType AuthorType { get; set; }
        public int Position { get; set; }

        public int CompareTo(AuthorInfo other)
        {
            int cmp = 0;
            // The name comparisons below are culture-sensitive and run only when the positions are
            // equal.
            if (this == other)
                return 0;
            cmp = Position.CompareTo(other.Position);
            if (cmp == 0)
                cmp = LastName.CompareTo(other.LastName);
            if (cmp == 0)
                cmp = FirstName.CompareTo(other.FirstName);
            if (cmp == 0)
                cmp = Title.CompareTo(other.Title);
            return cmp;
        }
    }
}
