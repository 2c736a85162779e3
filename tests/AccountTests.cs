using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Badge_Master_Trial.pogo.account;
using Xunit;

namespace Launcher.Tests
{
    public class AccountTests
    {
        static IEnumerable<string> Ids(AccountList list)
        {
            return list.account.Cast<SearchCriteria>().Select(account => account.GoogleId + "," + account.Password);
        }

        [Fact]
        public void AccountsLoadChangeAndSaveBack()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { "ann,pw1", "", "bob,pw2", "cy,pw3" });
            AccountList list = new AccountList();

            list.LoadAccounts(path);
            Assert.Equal(new[] { "ann,pw1", "bob,pw2", "cy,pw3" }, Ids(list));

            list.AddAccount("dee", "pw4");
            list.RemoveAt(1);
            list.SaveAccounts(path);
            Assert.Equal(new[] { "ann,pw1", "cy,pw3", "dee,pw4" }, File.ReadAllLines(path));

            list.Clear();
            Assert.Empty(list.account);
            File.Delete(path);
        }

        [Fact]
        public void AccountLinesWithoutCommaOrWithCommaInPasswordLoadWhole()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { "ann,pw,1", "bob", "cy,pw3" });
            AccountList list = new AccountList();

            list.LoadAccounts(path);

            Assert.Equal(new[] { "ann,pw,1", "bob,", "cy,pw3" }, Ids(list));
            File.Delete(path);
        }

        [Fact]
        public void AccountListSurvivesBinaryRoundTrip()
        {
            AccountList list = new AccountList();
            list.AddAccount("ann", "pw1");
            list.AddAccount("bob", "pw2");
            MemoryStream stream = new MemoryStream();

            new BinaryFormatter().Serialize(stream, list);
            stream.Position = 0;

            Assert.Equal(Ids(list), Ids((AccountList)new BinaryFormatter().Deserialize(stream)));
        }

        [Fact]
        public void TextFileStreamReadsLinesUntilNoneAreLeft()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { "one", "two" });
            FileOperations.TextFileStream file = new FileOperations.TextFileStream(path);
            List<string> lines = new List<string>();

            while (file.HasMoreLines())
            {
                lines.Add(file.ReadAll());
            }
            file.CloseStreams();

            Assert.Equal(new[] { "one", "two" }, lines);
            File.Delete(path);
        }

        [Fact]
        public void TextFileStreamWriteAfterSomeReadsAddsAtEndAndReadingGoesOn()
        {
            string path = Path.GetTempFileName();
            string[] lines = Enumerable.Range(0, 1000).Select(n => "line " + n).ToArray();
            File.WriteAllLines(path, lines);
            FileOperations.TextFileStream file = new FileOperations.TextFileStream(path);
            List<string> read = new List<string> { file.ReadAll(), file.ReadAll() };

            file.WriteText("added");
            while (file.HasMoreLines())
            {
                read.Add(file.ReadAll());
            }
            file.CloseStreams();

            Assert.Equal(lines.Concat(new[] { "added" }), read);
            Assert.Equal(lines.Concat(new[] { "added" }), File.ReadAllLines(path));
            File.Delete(path);
        }

        [Fact]
        public void TextFileStreamWritesTextAndMissingFileThrows()
        {
            string path = Path.GetTempFileName();
            FileOperations.TextFileStream file = new FileOperations.TextFileStream(path);
            file.WriteText("line");
            file.CloseStreams();
            Assert.Equal(new[] { "line" }, File.ReadAllLines(path));
            File.Delete(path);

            Assert.Throws<FileNotFoundException>(() => new FileOperations.TextFileStream(path));
        }
    }
}
