using System;
using System.Windows.Forms;

namespace Launcher
{
    partial class MainForm
    {
        private Button Button40;
        private Button Button44;
        private CheckBox copyCheckBox;
        private StatusStrip statusStrip;
        private int comboCount;

        /// <summary>
        /// Lays the section (A) and room (B) combo pairs out three pairs to a row, in the order of
        /// the games in SaveSettings, with the start buttons, the cancel button and the copy box
        /// in the row below.
        /// </summary>
        private void InitializeComponent()
        {
            this.pathTextBox = new TextBox();
            this.pathTextBox.SetBounds(12, 12, 254, 20);
            this.nameTextBox = new TextBox();
            this.nameTextBox.SetBounds(272, 12, 254, 20);
            this.Controls.Add(this.pathTextBox);
            this.Controls.Add(this.nameTextBox);
            this.PrimaryComboA1 = NewCombo();
            this.PrimaryComboB1 = NewCombo();
            this.ComboA2 = NewCombo();
            this.ComboB2 = NewCombo();
            this.ComboA3 = NewCombo();
            this.ComboB3 = NewCombo();
            this.ComboA5 = NewCombo();
            this.ComboB5 = NewCombo();
            this.ComboA6 = NewCombo();
            this.ComboB6 = NewCombo();
            this.ComboA7 = NewCombo();
            this.ComboB7 = NewCombo();
            this.ComboA8 = NewCombo();
            this.ComboB8 = NewCombo();
            this.ComboA9 = NewCombo();
            this.ComboB9 = NewCombo();
            this.ComboA10 = NewCombo();
            this.ComboB10 = NewCombo();
            this.ComboA11 = NewCombo();
            this.ComboB11 = NewCombo();
            this.ComboA12 = NewCombo();
            this.ComboB12 = NewCombo();
            this.ComboA13 = NewCombo();
            this.ComboB13 = NewCombo();
            this.ComboA14 = NewCombo();
            this.ComboB14 = NewCombo();
            this.ComboA15 = NewCombo();
            this.ComboB15 = NewCombo();
            this.ComboA16 = NewCombo();
            this.ComboB16 = NewCombo();
            this.ComboA17 = NewCombo();
            this.ComboB17 = NewCombo();
            this.ComboA18 = NewCombo();
            this.ComboB18 = NewCombo();
            this.ComboA19 = NewCombo();
            this.ComboB19 = NewCombo();
            this.ComboA20 = NewCombo();
            this.ComboB20 = NewCombo();
            this.ComboA21 = NewCombo();
            this.ComboB21 = NewCombo();
            this.ComboA22 = NewCombo();
            this.ComboB22 = NewCombo();
            this.ComboA23 = NewCombo();
            this.ComboB23 = NewCombo();
            this.ComboA24 = NewCombo();
            this.ComboB24 = NewCombo();
            this.ComboA25 = NewCombo();
            this.ComboB25 = NewCombo();
            this.ComboA26 = NewCombo();
            this.ComboB26 = NewCombo();
            this.ComboA27 = NewCombo();
            this.ComboB27 = NewCombo();
            this.ComboA28 = NewCombo();
            this.ComboB28 = NewCombo();
            this.ComboA29 = NewCombo();
            this.ComboB29 = NewCombo();
            this.ComboA30 = NewCombo();
            this.ComboB30 = NewCombo();
            this.ComboA31 = NewCombo();
            this.ComboB31 = NewCombo();
            this.ComboA32 = NewCombo();
            this.ComboB32 = NewCombo();
            this.ComboA33 = NewCombo();
            this.ComboB33 = NewCombo();
            this.ComboA34 = NewCombo();
            this.ComboB34 = NewCombo();
            this.ComboA35 = NewCombo();
            this.ComboB35 = NewCombo();
            this.ComboA36 = NewCombo();
            this.ComboB36 = NewCombo();
            this.ComboA37 = NewCombo();
            this.ComboB37 = NewCombo();
            this.ComboA38 = NewCombo();
            this.ComboB38 = NewCombo();
            this.ComboA43 = NewCombo();
            this.ComboB43 = NewCombo();
            this.ComboA39 = NewCombo();
            this.ComboB39 = NewCombo();
            this.ComboA40 = NewCombo();
            this.ComboB40 = NewCombo();
            this.ComboA41 = NewCombo();
            this.ComboB41 = NewCombo();
            this.ComboA42 = NewCombo();
            this.ComboB42 = NewCombo();
            this.ComboA37.SelectedIndexChanged += this.HangSectionChanged;
            this.ComboA38.SelectedIndexChanged += this.DazeSectionChanged;
            this.ComboA43.SelectedIndexChanged += this.BounceSectionChanged;
            this.ComboA39.SelectedIndexChanged += this.WhackSectionChanged;
            this.Button38 = NewButton(PackedStringReader.ReadString(35709), this.HangButtonClick);
            this.Button39 = NewButton(PackedStringReader.ReadString(35709), this.DazeButtonClick);
            this.Button44 = NewButton(PackedStringReader.ReadString(35709), this.BounceButtonClick);
            this.Button40 = NewButton(PackedStringReader.ReadString(35709), this.WhackButtonClick);
            this.cancelButton = NewButton("", null);
            this.cancelButton.Visible = false;
            this.copyCheckBox = new CheckBox();
            this.copyCheckBox.SetBounds(662, 44 + 14 * 27, 124, 23);
            this.copyCheckBox.CheckedChanged += this.CopyCheckBoxChanged;
            this.Controls.Add(this.copyCheckBox);
            this.StatusLabel = new ToolStripStatusLabel();
            this.statusStrip = new StatusStrip();
            this.statusStrip.Items.Add(this.StatusLabel);
            this.Controls.Add(this.statusStrip);
            this.ClientSize = new System.Drawing.Size(792, 44 + 15 * 27 + 22);
        }

        private ComboBox NewCombo()
        {
            ComboBox combo = new ComboBox();
            combo.SetBounds(12 + this.comboCount % 6 * 130, 44 + this.comboCount / 6 * 27, 124, 21);
            this.comboCount += 1;
            this.Controls.Add(combo);
            return combo;
        }

        private Button NewButton(string text, EventHandler click)
        {
            Button button = new Button();
            button.SetBounds(12 + this.comboCount % 6 * 130, 44 + 14 * 27, 124, 23);
            button.Text = text;
            button.Click += click;
            this.comboCount += 1;
            this.Controls.Add(button);
            return button;
        }
    }
}
