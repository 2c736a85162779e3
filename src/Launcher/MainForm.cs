/*
 * Copies the serial key, the account text and each game's section and room combo box choices into
 * one Badge_Master_Trial.SaveOpt object, then hands that object to ObjectFileStore.SaveObject to
 * write it out. The DocumentBinder list is shared by the other three methods. FlushEntries hides
 * every window and empties the list, while ResetEntries and RefreshEntries call CopyChecked or
 * UnCopyChecked on each window still listed. Once FlushEntries has run, the other two loop over an
 * empty list and change nothing, so the list must be refilled before checking or unchecking has
 * any effect again.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using System.Windows.Forms;
using System.Management;
using System.Xml;


namespace Launcher
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Linked copy windows. FlushEntries may leave this null, but ResetEntries and
        /// RefreshEntries iterate it directly, so it must be non-null before they are called.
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
        /// SaveSettings reads both through ComboValues.toComparableString.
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
            XmlDocument menu = Sentinel15.Call();
            XmlLoader.Load(menu, StartUrlProvider.Invoke());
            LoadSourceNodes(menu.DocumentElement[PackedStringReader.ReadString(34087)]);
            LoadTableNodes(menu.DocumentElement[PackedStringReader.ReadString(34118)]);
            FillSourceList(menu.DocumentElement[PackedStringReader.ReadString(34151)]);
            FillLayoutList(menu.DocumentElement[PackedStringReader.ReadString(34180)]);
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
            return group + "/" + LowerCaser.Invoke(section.Text) + "/" + room.Text;
        }

        /// <summary>
        /// The source of the room that the key names, as the menu document gives it; "" when the
        /// document has no such room.
        /// </summary>
        string LookupSource(string key)
        {
            string[] parts = key.Split(new char[] { '/' }, 3);
            XmlDocument menu = Sentinel15.Call();
            XmlLoader.Load(menu, StartUrlProvider.Invoke());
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
                ResetEntries();
            }
            else
            {
                RefreshEntries();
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
            saveOptions.mahj_indSection = ComboValues.toComparableString(PrimaryComboA1);
            saveOptions.mahj_indRoom = ComboValues.toComparableString(PrimaryComboB1);
            saveOptions.tri_indSection = ComboValues.toComparableString(ComboA2);
            saveOptions.tri_indRoom = ComboValues.toComparableString(ComboB2);
            saveOptions.phlinx_indSection = ComboValues.toComparableString(ComboA3);
            saveOptions.phlinx_indRoom = ComboValues.toComparableString(ComboB3);
            saveOptions.popfu_indSection = ComboValues.toComparableString(ComboA5);
            saveOptions.popfu_indRoom = ComboValues.toComparableString(ComboB5);
            saveOptions.wcs_indSection = ComboValues.toComparableString(ComboA6);
            saveOptions.wcs_indRoom = ComboValues.toComparableString(ComboB6);
            saveOptions.poppit_indSection = ComboValues.toComparableString(ComboA7);
            saveOptions.poppit_indRoom = ComboValues.toComparableString(ComboB7);
            saveOptions.jong_indSection = ComboValues.toComparableString(ComboA8);
            saveOptions.jong_indRoom = ComboValues.toComparableString(ComboB8);
            saveOptions.tis_indSection = ComboValues.toComparableString(ComboA9);
            saveOptions.tis_indRoom = ComboValues.toComparableString(ComboB9);
            saveOptions.ww_indSection = ComboValues.toComparableString(ComboA10);
            saveOptions.ww_indRoom = ComboValues.toComparableString(ComboB10);
            saveOptions.hhs_indSection = ComboValues.toComparableString(ComboA11);
            saveOptions.hhs_indRoom = ComboValues.toComparableString(ComboB11);
            saveOptions.lottso_indSection = ComboValues.toComparableString(ComboA12);
            saveOptions.lottso_indRoom = ComboValues.toComparableString(ComboB12);
            saveOptions.safari_indSection = ComboValues.toComparableString(ComboA13);
            saveOptions.safari_indRoom = ComboValues.toComparableString(ComboB13);
            saveOptions.sweet_indSection = ComboValues.toComparableString(ComboA14);
            saveOptions.sweet_indRoom = ComboValues.toComparableString(ComboB14);
            saveOptions.spider_indSection = ComboValues.toComparableString(ComboA15);
            saveOptions.spider_indRoom = ComboValues.toComparableString(ComboB15);
            saveOptions.addict_indSection = ComboValues.toComparableString(ComboA16);
            saveOptions.addict_indRoom = ComboValues.toComparableString(ComboB16);
            saveOptions.aces_indSection = ComboValues.toComparableString(ComboA17);
            saveOptions.aces_indRoom = ComboValues.toComparableString(ComboB17);
            saveOptions.stack_indSection = ComboValues.toComparableString(ComboA18);
            saveOptions.stack_indRoom = ComboValues.toComparableString(ComboB18);
            saveOptions.bowl_indSection = ComboValues.toComparableString(ComboA19);
            saveOptions.bowl_indRoom = ComboValues.toComparableString(ComboB19);
            saveOptions.pair_indSection = ComboValues.toComparableString(ComboA20);
            saveOptions.pair_indRoom = ComboValues.toComparableString(ComboB20);
            saveOptions.cake_indSection = ComboValues.toComparableString(ComboA21);
            saveOptions.cake_indRoom = ComboValues.toComparableString(ComboB21);
            saveOptions.squel_indSection = ComboValues.toComparableString(ComboA22);
            saveOptions.squel_indRoom = ComboValues.toComparableString(ComboB22);
            saveOptions.quack_indSection = ComboValues.toComparableString(ComboA23);
            saveOptions.quack_indRoom = ComboValues.toComparableString(ComboB23);
            saveOptions.mad_indSection = ComboValues.toComparableString(ComboA24);
            saveOptions.mad_indRoom = ComboValues.toComparableString(ComboB24);
            saveOptions.temple_indSection = ComboValues.toComparableString(ComboA25);
            saveOptions.temple_indRoom = ComboValues.toComparableString(ComboB25);
            saveOptions.ride_indSection = ComboValues.toComparableString(ComboA26);
            saveOptions.ride_indRoom = ComboValues.toComparableString(ComboB26);
            saveOptions.jack_indSection = ComboValues.toComparableString(ComboA27);
            saveOptions.jack_indRoom = ComboValues.toComparableString(ComboB27);
            saveOptions.bees_indSection = ComboValues.toComparableString(ComboA28);
            saveOptions.bees_indRoom = ComboValues.toComparableString(ComboB28);
            saveOptions.wond_indSection = ComboValues.toComparableString(ComboA29);
            saveOptions.wond_indRoom = ComboValues.toComparableString(ComboB29);
            saveOptions.monopol_indSection = ComboValues.toComparableString(ComboA30);
            saveOptions.monopol_indRoom = ComboValues.toComparableString(ComboB30);
            saveOptions.turbo_indSection = ComboValues.toComparableString(ComboA31);
            saveOptions.turbo_indRoom = ComboValues.toComparableString(ComboB31);
            saveOptions.harv_indSection = ComboValues.toComparableString(ComboA32);
            saveOptions.harv_indRoom = ComboValues.toComparableString(ComboB32);
            saveOptions.pai_indSection = ComboValues.toComparableString(ComboA33);
            saveOptions.pai_indRoom = ComboValues.toComparableString(ComboB33);
            saveOptions.beaker_indSection = ComboValues.toComparableString(ComboA34);
            saveOptions.beaker_indRoom = ComboValues.toComparableString(ComboB34);
            saveOptions.fcs_indSection = ComboValues.toComparableString(ComboA35);
            saveOptions.fcs_indRoom = ComboValues.toComparableString(ComboB35);
            saveOptions.daily_indSection = ComboValues.toComparableString(ComboA36);
            saveOptions.daily_indRoom = ComboValues.toComparableString(ComboB36);
            saveOptions.hang_indSection = ComboValues.toComparableString(ComboA37);
            saveOptions.hang_indRoom = ComboValues.toComparableString(ComboB37);
            saveOptions.daze_indSection = ComboValues.toComparableString(ComboA38);
            saveOptions.daze_indRoom = ComboValues.toComparableString(ComboB38);
            // The bounce fields read pair 43, even though they are written between pairs 38 and
            // 39.
            saveOptions.bounce_indSection = ComboValues.toComparableString(ComboA43);
            saveOptions.bounce_indRoom = ComboValues.toComparableString(ComboB43);
            saveOptions.whack_indSection = ComboValues.toComparableString(ComboA39);
            saveOptions.whack_indRoom = ComboValues.toComparableString(ComboB39);
            saveOptions.puck_indSection = ComboValues.toComparableString(ComboA40);
            saveOptions.puck_indRoom = ComboValues.toComparableString(ComboB40);
            saveOptions.stellar_indSection = ComboValues.toComparableString(ComboA41);
            saveOptions.stellar_indRoom = ComboValues.toComparableString(ComboB41);
            saveOptions.luau_indSection = ComboValues.toComparableString(ComboA42);
            saveOptions.luau_indRoom = ComboValues.toComparableString(ComboB42);

            // The write target is built by Sentinel95.Invoke from ConfigSource.Invoke() and a
            // packed string. Any exception from SaveObject propagates to the caller, and
            // saveOptions still keeps the new values.
            ObjectFileStore.SaveObject(saveOptions, Sentinel95.Invoke(ConfigSource.Invoke(), PackedStringReader.ReadString(33051)));
        }



        /// <summary>
        /// Hides every listed window and then empties the list. It does nothing when bindings is
        /// null.
        /// </summary>
        void FlushEntries()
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
                // The list object is kept but emptied, so later calls to ResetEntries or
                // RefreshEntries loop zero times. If a HideForm call throws, this line is never
                // reached and the list stays full.
                bindings.Clear();
            }

        }

        /// <summary>
        /// Calls CopyChecked on each window in list order. There is no null check on the list or
        /// its entries, so a null bindings or a null element throws NullReferenceException.
        /// </summary>
        void ResetEntries()
        {
            foreach (DocumentBinder m_copyForm in bindings)
            {
                m_copyForm.CopyChecked();
            }
        }

        /// <summary>
        /// Does the reverse of ResetEntries by calling UnCopyChecked on each window, with the same
        /// precondition that the list and every entry are non-null.
        /// </summary>
        void RefreshEntries()
        {
            foreach (DocumentBinder m_copyForm in bindings)
            {
                m_copyForm.UnCopyChecked();
            }
        }

    }
}
