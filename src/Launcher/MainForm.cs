/*
 * Copies the serial key, the account text and each game's section and room combo box choices into
 * one Badge_Master_Trial.SaveOpt object, then hands that object to ObjectFileStore.SaveObject to
 * write it out. The DocumentBinder list is shared by the other three methods. HideRooms hides
 * every window and empties the list, while CheckCopyBoxes and UncheckCopyBoxes call CopyChecked or
 * UnCopyChecked on each window still listed. Once HideRooms has run, the other two loop over an
 * empty list and change nothing, so the list must be refilled before checking or unchecking has
 * any effect again.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Management;
using System.Xml;


namespace Launcher
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Linked copy windows. HideRooms may leave this null, but CheckCopyBoxes and
        /// UncheckCopyBoxes iterate it directly, so it must be non-null before they are called.
        /// </summary>
        List<DocumentBinder> bindings;
        /// <summary>
        /// Stays null until the first SaveSettings call creates it. After that the same object is
        /// reused, and every field is overwritten on each save.
        /// </summary>
        Badge_Master_Trial.SaveOpt saveOptions = null;
        /// <summary>
        /// Its text, after Sentinel99.Trim, becomes tbSnWin1.
        /// </summary>
        TextBox pathTextBox;
        /// <summary>
        /// Its text is stored unchanged as tbPassWin1.
        /// </summary>
        TextBox nameTextBox;
        /// <summary>
        /// Each ComboA/ComboB pair with the same number holds one game's section (A) and room (B).
        /// SaveSettings stores the selected index of each.
        /// </summary>
        ComboBox PrimaryComboA1;
        ComboBox PrimaryComboB1;
        ComboBox ComboA2;
        ComboBox ComboB2;
        ComboBox ComboA3;
        ComboBox ComboB3;
        ComboBox ComboA5;
        ComboBox ComboB5;
        ComboBox ComboA6;
        ComboBox ComboB6;
        ComboBox ComboA7;
        ComboBox ComboB7;
        ComboBox ComboA8;
        ComboBox ComboB8;
        ComboBox ComboA9;
        ComboBox ComboB9;
        ComboBox ComboA10;
        ComboBox ComboB10;
        ComboBox ComboA11;
        ComboBox ComboB11;
        ComboBox ComboA12;
        ComboBox ComboB12;
        ComboBox ComboA13;
        ComboBox ComboB13;
        ComboBox ComboA14;
        ComboBox ComboB14;
        ComboBox ComboA15;
        ComboBox ComboB15;
        ComboBox ComboA16;
        ComboBox ComboB16;
        ComboBox ComboA17;
        ComboBox ComboB17;
        ComboBox ComboA18;
        ComboBox ComboB18;
        ComboBox ComboA19;
        ComboBox ComboB19;
        ComboBox ComboA20;
        ComboBox ComboB20;
        ComboBox ComboA21;
        ComboBox ComboB21;
        ComboBox ComboA22;
        ComboBox ComboB22;
        ComboBox ComboA23;
        ComboBox ComboB23;
        ComboBox ComboA24;
        ComboBox ComboB24;
        ComboBox ComboA25;
        ComboBox ComboB25;
        ComboBox ComboA26;
        ComboBox ComboB26;
        ComboBox ComboA27;
        ComboBox ComboB27;
        ComboBox ComboA28;
        ComboBox ComboB28;
        ComboBox ComboA29;
        ComboBox ComboB29;
        ComboBox ComboA30;
        ComboBox ComboB30;
        ComboBox ComboA31;
        ComboBox ComboB31;
        ComboBox ComboA32;
        ComboBox ComboB32;
        ComboBox ComboA33;
        ComboBox ComboB33;
        ComboBox ComboA34;
        ComboBox ComboB34;
        ComboBox ComboA35;
        ComboBox ComboB35;
        ComboBox ComboA36;
        ComboBox ComboB36;
        ComboBox ComboA37;
        ComboBox ComboB37;
        ComboBox ComboA38;
        ComboBox ComboB38;
        /// <summary>
        /// Pair 43 is declared between 38 and 39 and feeds the bounce fields, and no pair is
        /// numbered 4. Match combo pairs to games by the field names in SaveSettings, not by their
        /// number or position.
        /// </summary>
        ComboBox ComboA43;
        ComboBox ComboB43;
        ComboBox ComboA39;
        ComboBox ComboB39;
        ComboBox ComboA40;
        ComboBox ComboB40;
        ComboBox ComboA41;
        ComboBox ComboB41;
        ComboBox ComboA42;
        ComboBox ComboB42;

        public MainForm()
        {
            InitializeComponent();
            // Fills each game's section list from its group of the menu document; selecting the
            // first section fills its rooms.
            XmlDocument menu = new XmlDocument { XmlResolver = null };
            menu.Load(StartUrlProvider.Invoke());
            FillHangSections(menu.DocumentElement[PackedStringReader.ReadString(34087)]);
            FillDazeSections(menu.DocumentElement[PackedStringReader.ReadString(34118)]);
            FillBounceSections(menu.DocumentElement[PackedStringReader.ReadString(34151)]);
            FillWhackSections(menu.DocumentElement[PackedStringReader.ReadString(34180)]);
            try
            {
                settings = new PageDownloader(this, ConfigurationManager.AppSettings["CopyCheckPrimary"], ConfigurationManager.AppSettings["CopyCheckSecondary"]);
                settings.StartRetryTimer(50);
                settings.AutoRetry = true;
            }
            catch (Exception error)
            {
                // No machine fingerprint could be taken: settings stays null, so there is no
                // duplicate-copy check and no room can start.
                StatusLabel.Text = error.Message;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            SaveSettings();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Sets the duplicate-copy check going again before a room starts, as every check clears
        /// AutoRetry; while it is set, another copy found on the network closes this form.
        /// </summary>
        void CloseIfNotSuppressed()
        {
            settings.AutoRetry = true;
        }

        /// <summary>
        /// A room starts only for a typed serial key and account.
        /// </summary>
        void VerifyLogin()
        {
            if (pathTextBox.Text == "" || nameTextBox.Text == "")
            {
                throw new InvalidOperationException("Type the serial key and the account first.");
            }
        }

        /// <summary>
        /// The key of the chosen room: the game's group, the section as the menu document names it,
        /// and the room, joined by '/'.
        /// </summary>
        string ComposeSelection(string group, ComboBox section, ComboBox room)
        {
            return group + "/" + section.Text.ToLower() + "/" + room.Text;
        }

        /// <summary>
        /// The source of the room that the key names, as the menu document gives it; "" when the
        /// document has no such room.
        /// </summary>
        string LookupSource(string key)
        {
            string[] parts = key.Split(new char[] { '/' }, 3);
            XmlDocument menu = new XmlDocument { XmlResolver = null };
            menu.Load(StartUrlProvider.Invoke());
            XmlElement section = menu.DocumentElement[parts[0]]?[parts[1]];
            if (section != null)
            {
                foreach (XmlElement room in section.ChildNodes)
                {
                    if (room.GetAttribute(PackedStringReader.ReadString(34409)) == parts[2])
                    {
                        return room.InnerText;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Asks the licence server named in the settings for this machine and serial key. A refusal
        /// throws, so the room does not start.
        /// </summary>
        void SendRequestAndDecode(string machineId, string key)
        {
            using (WebClient client = new WebClient())
            {
                client.UploadValues(ConfigurationManager.AppSettings["LicenceServer"], new NameValueCollection { { "machineId", machineId }, { "key", key } });
            }
        }

        /// <summary>
        /// Checks or unchecks the copy box of every open room; before the first start there is no
        /// list of rooms.
        /// </summary>
        void CopyCheckBoxChanged(object sender, EventArgs e)
        {
            if (bindings == null)
            {
                return;
            }
            if (copyCheckBox.Checked)
            {
                CheckCopyBoxes();
            }
            else
            {
                UncheckCopyBoxes();
            }
        }


        /// <summary>
        /// Rebuilds the saved state from the current control values and writes it in one call.
        /// Nothing is read back or checked, so whatever the controls hold at call time is what gets
        /// stored.
        /// </summary>
        void SaveSettings()
        {
            // Creates the object lazily, so the first save and every later save share one
            // instance.
            if (saveOptions == null)
            {
                saveOptions = new Badge_Master_Trial.SaveOpt();
            }
            // The path box text is passed to Sentinel99.Trim together with a string from
            // PackedStringReader.ReadString and an empty string, and the result is stored as
            // tbSnWin1.
            saveOptions.tbSnWin1 = Sentinel99.Trim(pathTextBox.Text, PackedStringReader.ReadString(1390), "");
            saveOptions.tbPassWin1 = nameTextBox.Text;
            // Every game takes the same two steps: its Section field comes from the ComboA box and
            // its Room field from the matching ComboB box. Adding a game means declaring a new
            // pair and a new pair of SaveOpt fields, then adding two lines here.
            saveOptions.mahj_indSection = PrimaryComboA1.SelectedIndex;
            saveOptions.mahj_indRoom = PrimaryComboB1.SelectedIndex;
            saveOptions.tri_indSection = ComboA2.SelectedIndex;
            saveOptions.tri_indRoom = ComboB2.SelectedIndex;
            saveOptions.phlinx_indSection = ComboA3.SelectedIndex;
            saveOptions.phlinx_indRoom = ComboB3.SelectedIndex;
            saveOptions.popfu_indSection = ComboA5.SelectedIndex;
            saveOptions.popfu_indRoom = ComboB5.SelectedIndex;
            saveOptions.wcs_indSection = ComboA6.SelectedIndex;
            saveOptions.wcs_indRoom = ComboB6.SelectedIndex;
            saveOptions.poppit_indSection = ComboA7.SelectedIndex;
            saveOptions.poppit_indRoom = ComboB7.SelectedIndex;
            saveOptions.jong_indSection = ComboA8.SelectedIndex;
            saveOptions.jong_indRoom = ComboB8.SelectedIndex;
            saveOptions.tis_indSection = ComboA9.SelectedIndex;
            saveOptions.tis_indRoom = ComboB9.SelectedIndex;
            saveOptions.ww_indSection = ComboA10.SelectedIndex;
            saveOptions.ww_indRoom = ComboB10.SelectedIndex;
            saveOptions.hhs_indSection = ComboA11.SelectedIndex;
            saveOptions.hhs_indRoom = ComboB11.SelectedIndex;
            saveOptions.lottso_indSection = ComboA12.SelectedIndex;
            saveOptions.lottso_indRoom = ComboB12.SelectedIndex;
            saveOptions.safari_indSection = ComboA13.SelectedIndex;
            saveOptions.safari_indRoom = ComboB13.SelectedIndex;
            saveOptions.sweet_indSection = ComboA14.SelectedIndex;
            saveOptions.sweet_indRoom = ComboB14.SelectedIndex;
            saveOptions.spider_indSection = ComboA15.SelectedIndex;
            saveOptions.spider_indRoom = ComboB15.SelectedIndex;
            saveOptions.addict_indSection = ComboA16.SelectedIndex;
            saveOptions.addict_indRoom = ComboB16.SelectedIndex;
            saveOptions.aces_indSection = ComboA17.SelectedIndex;
            saveOptions.aces_indRoom = ComboB17.SelectedIndex;
            saveOptions.stack_indSection = ComboA18.SelectedIndex;
            saveOptions.stack_indRoom = ComboB18.SelectedIndex;
            saveOptions.bowl_indSection = ComboA19.SelectedIndex;
            saveOptions.bowl_indRoom = ComboB19.SelectedIndex;
            saveOptions.pair_indSection = ComboA20.SelectedIndex;
            saveOptions.pair_indRoom = ComboB20.SelectedIndex;
            saveOptions.cake_indSection = ComboA21.SelectedIndex;
            saveOptions.cake_indRoom = ComboB21.SelectedIndex;
            saveOptions.squel_indSection = ComboA22.SelectedIndex;
            saveOptions.squel_indRoom = ComboB22.SelectedIndex;
            saveOptions.quack_indSection = ComboA23.SelectedIndex;
            saveOptions.quack_indRoom = ComboB23.SelectedIndex;
            saveOptions.mad_indSection = ComboA24.SelectedIndex;
            saveOptions.mad_indRoom = ComboB24.SelectedIndex;
            saveOptions.temple_indSection = ComboA25.SelectedIndex;
            saveOptions.temple_indRoom = ComboB25.SelectedIndex;
            saveOptions.ride_indSection = ComboA26.SelectedIndex;
            saveOptions.ride_indRoom = ComboB26.SelectedIndex;
            saveOptions.jack_indSection = ComboA27.SelectedIndex;
            saveOptions.jack_indRoom = ComboB27.SelectedIndex;
            saveOptions.bees_indSection = ComboA28.SelectedIndex;
            saveOptions.bees_indRoom = ComboB28.SelectedIndex;
            saveOptions.wond_indSection = ComboA29.SelectedIndex;
            saveOptions.wond_indRoom = ComboB29.SelectedIndex;
            saveOptions.monopol_indSection = ComboA30.SelectedIndex;
            saveOptions.monopol_indRoom = ComboB30.SelectedIndex;
            saveOptions.turbo_indSection = ComboA31.SelectedIndex;
            saveOptions.turbo_indRoom = ComboB31.SelectedIndex;
            saveOptions.harv_indSection = ComboA32.SelectedIndex;
            saveOptions.harv_indRoom = ComboB32.SelectedIndex;
            saveOptions.pai_indSection = ComboA33.SelectedIndex;
            saveOptions.pai_indRoom = ComboB33.SelectedIndex;
            saveOptions.beaker_indSection = ComboA34.SelectedIndex;
            saveOptions.beaker_indRoom = ComboB34.SelectedIndex;
            saveOptions.fcs_indSection = ComboA35.SelectedIndex;
            saveOptions.fcs_indRoom = ComboB35.SelectedIndex;
            saveOptions.daily_indSection = ComboA36.SelectedIndex;
            saveOptions.daily_indRoom = ComboB36.SelectedIndex;
            saveOptions.hang_indSection = ComboA37.SelectedIndex;
            saveOptions.hang_indRoom = ComboB37.SelectedIndex;
            saveOptions.daze_indSection = ComboA38.SelectedIndex;
            saveOptions.daze_indRoom = ComboB38.SelectedIndex;
            // The bounce fields read pair 43, even though they are written between pairs 38 and
            // 39.
            saveOptions.bounce_indSection = ComboA43.SelectedIndex;
            saveOptions.bounce_indRoom = ComboB43.SelectedIndex;
            saveOptions.whack_indSection = ComboA39.SelectedIndex;
            saveOptions.whack_indRoom = ComboB39.SelectedIndex;
            saveOptions.puck_indSection = ComboA40.SelectedIndex;
            saveOptions.puck_indRoom = ComboB40.SelectedIndex;
            saveOptions.stellar_indSection = ComboA41.SelectedIndex;
            saveOptions.stellar_indRoom = ComboB41.SelectedIndex;
            saveOptions.luau_indSection = ComboA42.SelectedIndex;
            saveOptions.luau_indRoom = ComboB42.SelectedIndex;

            // The write target is a packed file name in the ConfigSource.Invoke() folder. Any
            // exception from SaveObject propagates to the caller, and saveOptions still keeps the
            // new values.
            ObjectFileStore.SaveObject(saveOptions, Path.Combine(ConfigSource.Invoke(), PackedStringReader.ReadString(33051)));
        }



        /// <summary>
        /// Hides every listed window and then empties the list. It does nothing when bindings is
        /// null.
        /// </summary>
        void HideRooms()
        {
            if (bindings != null)
            {
                foreach (DocumentBinder form in bindings)
                {
                    // Null entries are skipped, so a list with gaps still gets fully hidden.
                    if (form != null)
                    {
                        form.HideForm();
                    }
                }
                // The list object is kept but emptied, so later calls to CheckCopyBoxes or
                // UncheckCopyBoxes loop zero times. If a HideForm call throws, this line is never
                // reached and the list stays full.
                bindings.Clear();
            }

        }

        /// <summary>
        /// Calls CopyChecked on each window in list order. There is no null check on the list or
        /// its entries, so a null bindings or a null element throws NullReferenceException.
        /// </summary>
        void CheckCopyBoxes()
        {
            foreach (DocumentBinder binder in bindings)
            {
                binder.CopyChecked();
            }
        }

        /// <summary>
        /// Does the reverse of CheckCopyBoxes by calling UnCopyChecked on each window, with the
        /// same precondition that the list and every entry are non-null.
        /// </summary>
        void UncheckCopyBoxes()
        {
            foreach (DocumentBinder binder in bindings)
            {
                binder.UnCopyChecked();
            }
        }

    }
}
