/*
 * Tracks the logged-in user and raises events when that user, or their saved data, changes.
 * Passwords are hashed and checked with BCrypt after a fixed constant is appended to them. Reading
 * and saving user data is delegated to the BookDataController passed in.
 */
using System;
using System.Collections.Generic;

namespace TELSAVEL.Bibliophil.Data
{
    public class UserController
    {
        #region private

        private BookDataController mBookDataController;
        /// <summary>
        /// Appended to every password before it is hashed or verified. Changing this value makes
        /// every stored hash fail to verify.
        /// </summary>
        const string cHardCodeSalt = "<PEPPER_PLACEHOLDER>";
        private User mCurrentUser;

        #endregion
               
        #region c'tors

        private UserController()
        {
            mBookDataController = null;
            mCurrentUser = null;
        }

        public UserController(BookDataController controller) :
            this()
        {
            mBookDataController = controller;
        }

        #endregion

        #region events

        public event EventHandler<EventArgs> CurrentUserChanged;
        public event EventHandler<EventArgs> CurrentUserDataChanged;

        #endregion

        #region properties

        /// <summary>
        /// Raises CurrentUserChanged on every set, even when the same user or null is assigned
        /// again.
        /// </summary>
        public User CurrentUser
        {
            get
            {
                return mCurrentUser;
            }
            set
            {
                mCurrentUser = value;
                if (CurrentUserChanged != null) CurrentUserChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region password

        /// <summary>
        /// Each call generates a new BCrypt salt with cost 10 and revision 'b', so hashing the same
        /// password twice gives two different strings. Verify later reads the salt back out of the
        /// stored hash.
        /// </summary>
        public static string HashPassword(string password)
        {
            if (string.IsNullOrWhiteSpace(password)) throw new ArgumentException("The password must nut be null or empty or consisting of only whitespace characters.",
                  "password");
            string salted = password + cHardCodeSalt;
            string hashed = BCrypt.Net.BCrypt.HashPassword(salted, BCrypt.Net.BCrypt.GenerateSalt(10, 'b'));
            return hashed;
        }

        /// <summary>
        /// Returns false when nobody is logged in; otherwise it checks the password against the
        /// current user's stored hash.
        /// </summary>
        public bool CheckPassword(string password)
        {
            if (string.IsNullOrWhiteSpace(password)) throw new ArgumentException("The password must nut be null or empty or consisting of only whitespace characters.",
                 "password");
            if (CurrentUser == null) return false;
            string saltedpassword = password + cHardCodeSalt;
            bool result = BCrypt.Net.BCrypt.Verify(saltedpassword, CurrentUser.Password);
            return result;
        }

        /// <summary>
        /// Checks against a hash the caller supplies, for example before any user has been set as
        /// current.
        /// </summary>
        public static bool CheckPassword(string password, string hashedPassword)
        {
            if (string.IsNullOrWhiteSpace(password)) throw new ArgumentException("The password must nut be null or empty or consisting of only whitespace characters.",
                 "password");
            if (string.IsNullOrWhiteSpace(hashedPassword)) throw new ArgumentException("The hashed password must nut be null or empty or consisting of only whitespace characters.",
                "hashedPassword");
            bool result;
            string saltedpassword = password + cHardCodeSalt;
            result =  BCrypt.Net.BCrypt.Verify(saltedpassword, hashedPassword);
            return result;
        }

        #endregion

        #region db interaction

        public void GetUserDataFromDB()
        {
            mBookDataController.ReadUserData();
        }

        /// <summary>
        /// Does nothing without a current user. Otherwise it saves that user's data first and only
        /// then raises CurrentUserDataChanged, so handlers see the saved state.
        /// </summary>
        public void UpdateUserData()
        {
            if (CurrentUser == null) return;
            mBookDataController.UpdateUserData(CurrentUser.ID);
            if (CurrentUserDataChanged != null) CurrentUserDataChanged(this, EventArgs.Empty);
        }

        #endregion

        #region data

        #region user list

        /// <summary>
        /// A user who may edit all books gets the controller's full owner list. Everyone else gets
        /// only their assigned owners plus the placeholder for an unknown owner.
        /// </summary>
        public IList<TELSAVEL.BaseLib.ValueItem<int>> GetAssignedOwnerList(User user)
        {
            if (user.CanEditAllBooks) return mBookDataController.GetOwnerList(false);
            else return user.GetAssignedOwnerList();
        }
        #endregion

        #endregion
    }
}
