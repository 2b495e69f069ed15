/*
 * Wraps one user's row and that user's rights row from BookData. Its setters write straight into
 * the row, so edits become pending changes in the dataset until they are saved elsewhere. The
 * rights flags are exposed as booleans, and there is a list of the owners linked to the user.
 */
using System.Collections.Generic;

using TELSAVEL.BaseLib;

namespace TELSAVEL.Bibliophil.Data
{
    public class User
    {
        #region connection data
        private BookData.UsersRow mUserRow;
        private BookData.UserRightsRow mUserRightsRow;
        #endregion

        #region c'tors

        private User()
        {
            mUserRow = null;
            mUserRightsRow = null;
        }

        /// <summary>
        /// Takes the first rights row of the user. If the user has none, indexing [0] throws, so
        /// every user row needs at least one rights row.
        /// </summary>
        public User(BookData.UsersRow userRow)
        {
            mUserRow = userRow;
            mUserRightsRow = mUserRow.GetUserRightsRows()[0];
        }

        #endregion

        #region properties

        public int ID
        {
            get { return mUserRow.ID; }
        }

        public string FirstName
        {
            get { return mUserRow.FirstName; }
        }

        public string LastName
        {
            get { return mUserRow.LastName; }
        }

        public string DisplayName
        {
            get { return mUserRow.DisplayName; }
            set { mUserRow.DisplayName = value; }
        }

        public string EMail
        {
            get { return mUserRow.EMail; }
            set { mUserRow.EMail = value; }
        }

        public string Telephone
        {
            get { return mUserRow.Telephone; }
            set { mUserRow.Telephone = value; }
        }

        public string Password
        {
            get { return mUserRow.Password; }
            set { mUserRow.Password = value; }
        }

        public bool CanReadBooks
        {
            // The rights are stored as bytes, and any value above 0 counts as granted. For
            // example, 1 and 2 both give true, and 0 gives false.
            get { return mUserRightsRow.ReadBookData > 0; }
        }

        public bool CanEditOwnBooks
        {
            get { return mUserRightsRow.EditOwnBookData > 0; }
        }

        public bool CanEditAllBooks
        {
            get { return mUserRightsRow.EditAllBookData > 0; }
        }

        public bool CanEditKeywords
        {
            get { return mUserRightsRow.EditKeywords > 0; }
        }

        public bool CanEditDatabase
        {
            get { return mUserRightsRow.EditDatabase > 0; }
        }

        #endregion

        #region data

        /// <summary>
        /// Compares references, so only the very row object this User wraps matches. An equal row
        /// from a different fill does not.
        /// </summary>
        public bool IsUser(BookData.UsersRow userRow)
        {
            if (userRow == mUserRow) return true;
            else return false;
        }

        #region user list

        /// <summary>
        /// The first entry is always a placeholder with ID 0 for an unknown owner. For example, a
        /// user linked to two owners gets three entries. Relation rows without a parent owner row
        /// are skipped.
        /// </summary>
        public IList<ValueItem<int>> GetAssignedOwnerList()
        {
            List<ValueItem<int>> list = new List<ValueItem<int>>();
            list.Add(new ValueItem<int>("- unbekannt -", 0));

            BookData.Rel_User_OwnerRow[] rels = mUserRow.GetRel_User_OwnerRows();
            foreach (BookData.Rel_User_OwnerRow row in rels){
                if(row.OwnersRow != null) list.Add(new ValueItem<int>(row.OwnersRow.FullName, row.OwnersRow.ID));
            }
            return list;
        }
        #endregion

        #endregion
    }
}
