/*
 * One account: the id and the password that a room is opened with. MainForm fills it from the
 * serial key and the account boxes; AccountList keeps a list of them.
 */
using System;

namespace Launcher
{
    [Serializable]
    public class SearchCriteria
    {
        public string GoogleId;
        public string Password;

        public SearchCriteria(string googleId, string password)
        {
            this.GoogleId = googleId;
            this.Password = password;
        }
    }
}
