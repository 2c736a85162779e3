using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;

namespace Launcher.Tests
{
    public class RoomTests
    {
        static readonly string StartText = PackedStringReader.ReadString(35709);

        /// <summary>
        /// A form with a serial key and an account typed in, and a duplicate-copy check taken past
        /// the machine fingerprint, which cannot be taken on this machine.
        /// </summary>
        static MainForm TypedForm()
        {
            MainForm form = new MainForm();
            PageDownloader checker = (PageDownloader)FormatterServices.GetUninitializedObject(typeof(PageDownloader));
            checker.MachineId = "machine";
            Parts.Set(form, "settings", checker);
            Parts.Get<TextBox>(form, "pathTextBox").Text = "KEY-1";
            Parts.Get<TextBox>(form, "nameTextBox").Text = "player";
            return form;
        }

        static DocumentBinder OpenRoom(MainForm form, string account)
        {
            DocumentBinder binder = new DocumentBinder(new PacketInfo("s34087/east/East 1", "east/1", "east/1", ""), form);
            binder.Apply(new SearchCriteria("KEY-1", account));
            return binder;
        }

        [Fact]
        public void ChosenSectionAndRoomGiveKeyAndSource()
        {
            using (MainForm form = new MainForm())
            {
                ComboBox sections = Parts.Get<ComboBox>(form, "ComboA37");
                ComboBox rooms = Parts.Get<ComboBox>(form, "ComboB37");
                sections.SelectedIndex = 1;
                rooms.SelectedIndex = 1;

                string key = (string)Parts.Call(form, "ComposeSelection", "s34087", sections, rooms);

                Assert.Equal("s34087/west/West 2", key);
                Assert.Equal("west/2", Parts.Call(form, "LookupSource", key));
            }
        }

        [Fact]
        public void UnknownRoomEndsStartQuietly()
        {
            using (MainForm form = TypedForm())
            {
                Parts.Get<ComboBox>(form, "ComboB43").Text = "Nowhere";

                form.BounceButtonClick(Parts.Get<Button>(form, "Button44"), EventArgs.Empty);

                Assert.Null(Parts.Get<List<DocumentBinder>>(form, "bindings"));
                Assert.Equal(StartText, Parts.Get<Button>(form, "Button44").Text);
                Assert.True(Parts.Get<PageDownloader>(form, "settings").AutoRetry);
            }
        }

        [Fact]
        public void StartWithoutAccountIsRefused()
        {
            using (MainForm form = TypedForm())
            {
                Parts.Get<TextBox>(form, "nameTextBox").Text = "";

                Assert.Throws<InvalidOperationException>(() => form.HangButtonClick(Parts.Get<Button>(form, "Button38"), EventArgs.Empty));

                Assert.Null(Parts.Get<List<DocumentBinder>>(form, "bindings"));
            }
        }

        [Fact]
        public void LicenceRefusalKeepsRoomFromStarting()
        {
            using (new LicenceServer(ConfigurationManager.AppSettings["LicenceServer"]))
            using (Parts.CloseMessageBoxes())
            using (MainForm form = TypedForm())
            {
                WebException refusal = Assert.Throws<WebException>(() => form.HangButtonClick(Parts.Get<Button>(form, "Button38"), EventArgs.Empty));

                Assert.Equal(HttpStatusCode.Forbidden, ((HttpWebResponse)refusal.Response).StatusCode);
                Assert.Null(Parts.Get<List<DocumentBinder>>(form, "bindings"));
                Assert.Equal(StartText, Parts.Get<Button>(form, "Button38").Text);
            }
        }

        [Fact]
        public void RoomWindowOpensForAccountAndSameButtonStopsIt()
        {
            using (MainForm form = TypedForm())
            {
                DocumentBinder binder = OpenRoom(form, "player");
                Assert.True(binder.Visible);
                Assert.Contains(binder.Controls.OfType<Label>(), label => label.Text == "player");
                List<DocumentBinder> bindings = new List<DocumentBinder> { binder };
                Parts.Set(form, "bindings", bindings);
                Button button = Parts.Get<Button>(form, "Button40");
                button.Text = PackedStringReader.ReadString(35720);

                form.WhackButtonClick(button, EventArgs.Empty);

                Assert.False(binder.Visible);
                Assert.Empty(bindings);
                Assert.Equal(StartText, button.Text);
                Assert.Equal(PackedStringReader.ReadString(48750), form.StatusLabel.Text);
            }
        }

        [Fact]
        public void ForcedStopShowsMessageAndOpensAddress()
        {
            using (Parts.CloseMessageBoxes())
            using (MainForm form = TypedForm())
            {
                Button button = Parts.Get<Button>(form, "Button39");
                button.Text = PackedStringReader.ReadString(35720);

                // The address is a placeholder that nothing on this machine opens.
                Assert.Throws<Win32Exception>(() => form.DazeButtonClick(null, EventArgs.Empty));

                Assert.Equal(StartText, button.Text);
                Assert.Equal(PackedStringReader.ReadString(37106), form.StatusLabel.Text);
            }
        }

        [Fact]
        public void CopyBoxFollowsCheckBoxOnEveryOpenRoom()
        {
            using (MainForm form = TypedForm())
            {
                List<DocumentBinder> rooms = new List<DocumentBinder> { OpenRoom(form, "one"), OpenRoom(form, "two") };
                Parts.Set(form, "bindings", rooms);
                CheckBox copy = Parts.Get<CheckBox>(form, "copyCheckBox");

                copy.Checked = true;
                Assert.All(rooms, room => Assert.True(room.Controls.OfType<CheckBox>().Single().Checked));

                copy.Checked = false;
                Assert.All(rooms, room => Assert.False(room.Controls.OfType<CheckBox>().Single().Checked));
            }
        }
    }
}
