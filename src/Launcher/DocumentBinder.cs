/*
 * The window of one running game room. The game itself runs on the game's server; this window shows
 * which account and room it runs for, and holds the room's copy box, which MainForm checks and
 * unchecks on every open room at once.
 */
using System.Windows.Forms;

namespace Launcher
{
    class DocumentBinder : Form
    {
        private PacketInfo packet;
        private Label accountLabel = new Label();
        private Label sourceLabel = new Label();
        private CheckBox copyBox = new CheckBox();

        public DocumentBinder(PacketInfo packet, MainForm owner)
        {
            this.packet = packet;
            this.Owner = owner;
            this.ClientSize = new System.Drawing.Size(260, 90);
            this.accountLabel.SetBounds(12, 12, 236, 20);
            this.sourceLabel.SetBounds(12, 36, 236, 20);
            this.copyBox.SetBounds(12, 60, 236, 20);
            this.Controls.AddRange(new Control[] { this.accountLabel, this.sourceLabel, this.copyBox });
        }

        /// <summary>
        /// Opens the window for the account and the room.
        /// </summary>
        public void Apply(SearchCriteria criteria)
        {
            this.Text = this.packet.Key;
            this.accountLabel.Text = criteria.Password;
            this.sourceLabel.Text = this.packet.Source;
            this.Show();
        }

        public void HideForm()
        {
            this.Hide();
        }

        public void CopyChecked()
        {
            this.copyBox.Checked = true;
        }

        public void UnCopyChecked()
        {
            this.copyBox.Checked = false;
        }
    }
}
