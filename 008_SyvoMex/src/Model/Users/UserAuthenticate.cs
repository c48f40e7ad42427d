using System;

namespace SyvoMex.Model.Users
{
    /// <summary>
    /// Class holding the authentification data of a user
    /// </summary>
    public class UserAuthenticate : UserBase
    {
        protected DateTime expirationDate = DateTime.Now;

        public UserAuthenticate()
        {

        }

        /// <summary>
        /// Copies base fields through UserBase, then the expiration value.
        /// </summary>
        public UserAuthenticate(UserAuthenticate u) : base(u)
        {
            expirationDate = u.expirationDate;
        }

        public DateTime ExpirationDate { get => expirationDate; set => expirationDate = value; }
    }
}
