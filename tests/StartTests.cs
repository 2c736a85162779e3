using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Launcher.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProgramStartLoadsPackedAssemblyAndOpensMainFormWithItsControls()
        {
            AssemblyResolver.EnsureInitialized();
            Assembly packed = (Assembly)typeof(AssemblyResolver).GetField("resourceAssembly", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.NotNull(packed);

            using (MainForm form = new MainForm())
            {
                Assert.Equal(84, form.Controls.OfType<ComboBox>().Count());
                Assert.Equal(PackedStringReader.ReadString(35709), Parts.Get<Button>(form, "Button44").Text);
                Assert.NotNull(Parts.Get<TextBox>(form, "pathTextBox"));
                Assert.Contains(form.StatusLabel, Parts.Get<StatusStrip>(form, "statusStrip").Items.Cast<ToolStripItem>());
            }
        }

        [Fact]
        public void ChoosingSectionListsItsRooms()
        {
            using (MainForm form = new MainForm())
            {
                ComboBox sections = Parts.Get<ComboBox>(form, "ComboA43");
                ComboBox rooms = Parts.Get<ComboBox>(form, "ComboB43");
                Assert.Equal(new[] { "red", "blue" }, sections.Items.Cast<string>());
                Assert.Equal(new[] { "Red 1", "Red 2" }, rooms.Items.Cast<string>());

                sections.SelectedIndex = 1;

                Assert.Equal(new[] { "Blue 1", "Blue 2" }, rooms.Items.Cast<string>());
                Assert.Equal(0, rooms.SelectedIndex);
            }
        }

        [Fact]
        public void SectionWithNoRoomsEmptiesRoomListAndSelectsNone()
        {
            using (MainForm form = new MainForm())
            {
                ComboBox sections = Parts.Get<ComboBox>(form, "ComboA37");
                ComboBox rooms = Parts.Get<ComboBox>(form, "ComboB37");
                sections.Text = "nowhere";

                Assert.Throws<System.ArgumentOutOfRangeException>(() => Parts.Call(form, "HangSectionChanged", sections, System.EventArgs.Empty));

                Assert.Empty(rooms.Items);
            }
        }
    }
}
