using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace Launcher.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ClosingFormSavesTypedTextAndChoices()
        {
            string path = Path.Combine(ConfigSource.Invoke(), PackedStringReader.ReadString(33051));
            File.Delete(path);
            using (MainForm form = new MainForm())
            {
                form.Show();
                Parts.Get<TextBox>(form, "pathTextBox").Text = "AB" + PackedStringReader.ReadString(1390) + "CD";
                Parts.Get<TextBox>(form, "nameTextBox").Text = "player";
                Parts.Get<ComboBox>(form, "ComboA38").SelectedIndex = 1;
                Parts.Get<ComboBox>(form, "ComboB38").SelectedIndex = 1;
                Parts.Get<ComboBox>(form, "ComboB43").SelectedIndex = 1;

                form.Close();

                Badge_Master_Trial.SaveOpt saved;
                using (FileStream file = File.OpenRead(path))
                {
                    saved = (Badge_Master_Trial.SaveOpt)new BinaryFormatter().Deserialize(file);
                }
                Assert.Equal("ABCD", saved.tbSnWin1);
                Assert.Equal("player", saved.tbPassWin1);
                Assert.Equal(1, saved.daze_indSection);
                Assert.Equal(1, saved.daze_indRoom);
                Assert.Equal(0, saved.bounce_indSection);
                Assert.Equal(1, saved.bounce_indRoom);
                Assert.Equal(-1, saved.mahj_indSection);
            }
        }
    }
}
