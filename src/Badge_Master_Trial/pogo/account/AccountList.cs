/*
 * Keeps id/password entries as SearchCriteria objects in one ArrayList, which is both the
 * serialized state, stored under the key "account", and the list filled and written by the
 * text-file methods. LoadAccounts appends to the current entries rather than replacing them, so a
 * fresh load needs Clear first. SaveAccounts writes the entries in list order, one "id,password"
 * line each.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.IO;
using Launcher;

namespace Badge_Master_Trial.pogo.account
{
    [Serializable]
    public class AccountList : ISerializable
    {
        public ArrayList account;

        public AccountList() {
            account = new ArrayList();
        }

        /// <summary>
        /// Deserialization constructor; the key read here must match the one GetObjectData writes.
        /// </summary>
        public AccountList(SerializationInfo info, StreamingContext ctxt)
        {
            account = (ArrayList)info.GetValue("account", typeof(ArrayList));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt){
            info.AddValue("account", account);
        }

        public void LoadAccounts(String inputFile) {
            String tmpString = "";
            String googleId = "";
            String password = "";
            String[] outputArray;

            StreamReader inFile = new StreamReader(inputFile);
            try {
                while (!inFile.EndOfStream) {
                    tmpString = inFile.ReadLine();
                    if (tmpString != "") {
                        // A limit of two parts keeps any later commas inside the password: "a,b,c"
                        // gives id "a" and password "b,c". A line with no comma gets an empty
                        // password.
                        outputArray = tmpString.Split(new Char [] {','}, 2);
                        googleId = outputArray[0];
                        password = outputArray.Length > 1 ? outputArray[1] : "";
                        account.Add(new SearchCriteria(googleId, password));
                    }
                }
            }
            finally {
                inFile.Close();
            }
        }
        public void SaveAccounts(String outputFile) {
            SearchCriteria tmpAccount;
            StreamWriter outFile;
            outFile = new StreamWriter(outputFile);

            for (int i = 0; i < account.ToArray().Length; i++ ) {
                tmpAccount = (SearchCriteria)account[i];
                outFile.WriteLine(tmpAccount.GoogleId + "," + tmpAccount.Password);
            }
            outFile.Close();
        }
        public void AddAccount(String googleId, String password) {
            account.Add(new SearchCriteria(googleId, password));
        }
        public void RemoveAt(int accountIndex) {
            account.RemoveAt(accountIndex);
        }
        // 全てを消去
        public void Clear(){
            account.Clear();
        }
    }
}
