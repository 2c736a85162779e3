/*
 * Keeps two strings and, for each of 42 games, a pair of section and room integers, and converts
 * them to and from a SerializationInfo so a .NET formatter can write them to a stream and read
 * them back. Writing goes through GetObjectData, which stores every field under a key equal to its
 * own name. Reading goes through the special constructor, which fetches each of those keys back
 * into the matching field. The two methods share no state beyond the public fields, so every field
 * must appear in both under exactly the same key: 2 strings plus 42 × 2 integers gives 86 entries
 * in each method.
 */
using System;

namespace Badge_Master_Trial {
    /// <summary>
    /// Both the Serializable attribute and ISerializable are needed: the attribute lets a formatter
    /// accept the type at all, and the interface makes it call GetObjectData and the two-argument
    /// constructor instead of copying fields by reflection.
    /// </summary>
    [Serializable] class SaveOpt : System.Runtime.Serialization.ISerializable{

        /// <summary>
        /// The only reference-typed fields; a new instance holds null in both, and a null is
        /// written and read back as null without error.
        /// </summary>
        public string tbPassWin1;
        public string tbSnWin1;
        /// <summary>
        /// Each game owns one Section field followed by one Room field, all public ints that start
        /// at 0 on a new instance; nothing in this class limits their range, so whatever a caller
        /// stores is written and restored unchanged.
        /// </summary>
        public int mahj_indSection;
        public int mahj_indRoom;
        public int tri_indSection;
        public int tri_indRoom;
        public int phlinx_indSection;
        public int phlinx_indRoom;
        public int popfu_indSection;
        public int popfu_indRoom;
        public int wcs_indSection;
        public int wcs_indRoom;
        public int poppit_indSection;
        public int poppit_indRoom;
        public int jong_indSection;
        public int jong_indRoom;
        public int tis_indSection;
        public int tis_indRoom;
        public int ww_indSection;
        public int ww_indRoom;
        public int hhs_indSection;
        public int hhs_indRoom;
        public int lottso_indSection;
        public int lottso_indRoom;
        public int safari_indSection;
        public int safari_indRoom;
        public int sweet_indSection;
        public int sweet_indRoom;
        public int spider_indSection;
        public int spider_indRoom;
        /// <summary>
        /// The per-game pairs follow one fixed naming pattern, prefix_indSection and
        /// prefix_indRoom, and that exact text is reused as the serialization key in both methods
        /// below.
        /// </summary>
        public int addict_indSection;
        public int addict_indRoom;
        public int aces_indSection;
        public int aces_indRoom;
        public int stack_indSection;
        public int stack_indRoom;
        public int bowl_indSection;
        public int bowl_indRoom;
        public int pair_indSection;
        public int pair_indRoom;
        public int cake_indSection;
        public int cake_indRoom;
        public int squel_indSection;
        public int squel_indRoom;
        public int quack_indSection;
        public int quack_indRoom;
        public int mad_indSection;
        public int mad_indRoom;
        public int temple_indSection;
        public int temple_indRoom;
        public int ride_indSection;
        public int ride_indRoom;
        public int jack_indSection;
        public int jack_indRoom;
        public int bees_indSection;
        public int bees_indRoom;
        public int wond_indSection;
        public int wond_indRoom;
        public int monopol_indSection;
        public int monopol_indRoom;
        public int turbo_indSection;
        public int turbo_indRoom;
        public int harv_indSection;
        public int harv_indRoom;
        public int pai_indSection;
        public int pai_indRoom;
        public int beaker_indSection;
        public int beaker_indRoom;
        public int fcs_indSection;
        public int fcs_indRoom;
        public int daily_indSection;
        public int daily_indRoom;
        public int hang_indSection;
        public int hang_indRoom;
        public int daze_indSection;
        public int daze_indRoom;
        public int bounce_indSection;
        public int bounce_indRoom;
        public int whack_indSection;
        public int whack_indRoom;
        public int puck_indSection;
        public int puck_indRoom;
        public int stellar_indSection;
        public int stellar_indRoom;
        /// <summary>
        /// Last of the 42 game pairs; a new game needs two fields here plus one AddValue line each
        /// and one GetValue line each, or its values will not survive a save and load.
        /// </summary>
        public int luau_indSection;
        public int luau_indRoom;

        /// <summary>
        /// Parameterless constructor for building fresh settings in code; it leaves every integer
        /// at 0 and both strings null, which is also the state the settings have before anything is
        /// saved.
        /// </summary>
        public SaveOpt() { }
        /// <summary>
        /// The formatter calls this constructor when reading a saved stream; it never runs the
        /// parameterless one, so every field gets its value only from the stored entries.
        /// </summary>
        public SaveOpt(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt) {
            // GetValue looks up an entry by key and throws SerializationException when the key is
            // absent, so a stream written without any one of these 86 keys cannot be read back by
            // this constructor.
            tbPassWin1 = (string)info.GetValue("tbPassWin1", typeof(string));
            tbSnWin1 = (string)info.GetValue("tbSnWin1", typeof(string));
            // The cast unboxes the stored object, which works because GetObjectData added these
            // values as int; storing a different numeric type under the same key would make the
            // conversion depend on the formatter's converter.
            mahj_indSection = (int)info.GetValue("mahj_indSection", typeof(int));
            mahj_indRoom = (int)info.GetValue("mahj_indRoom", typeof(int));
            tri_indSection = (int)info.GetValue("tri_indSection", typeof(int));
            tri_indRoom = (int)info.GetValue("tri_indRoom", typeof(int));
            phlinx_indSection = (int)info.GetValue("phlinx_indSection", typeof(int));
            phlinx_indRoom = (int)info.GetValue("phlinx_indRoom", typeof(int));
            popfu_indSection = (int)info.GetValue("popfu_indSection", typeof(int));
            popfu_indRoom = (int)info.GetValue("popfu_indRoom", typeof(int));
            wcs_indSection = (int)info.GetValue("wcs_indSection", typeof(int));
            wcs_indRoom = (int)info.GetValue("wcs_indRoom", typeof(int));
            poppit_indSection = (int)info.GetValue("poppit_indSection", typeof(int));
            poppit_indRoom = (int)info.GetValue("poppit_indRoom", typeof(int));
            jong_indSection = (int)info.GetValue("jong_indSection", typeof(int));
            jong_indRoom = (int)info.GetValue("jong_indRoom", typeof(int));
            tis_indSection = (int)info.GetValue("tis_indSection", typeof(int));
            tis_indRoom = (int)info.GetValue("tis_indRoom", typeof(int));
            ww_indSection = (int)info.GetValue("ww_indSection", typeof(int));
            ww_indRoom = (int)info.GetValue("ww_indRoom", typeof(int));
            hhs_indSection = (int)info.GetValue("hhs_indSection", typeof(int));
            hhs_indRoom = (int)info.GetValue("hhs_indRoom", typeof(int));
            lottso_indSection = (int)info.GetValue("lottso_indSection", typeof(int));
            lottso_indRoom = (int)info.GetValue("lottso_indRoom", typeof(int));
            safari_indSection = (int)info.GetValue("safari_indSection", typeof(int));
            safari_indRoom = (int)info.GetValue("safari_indRoom", typeof(int));
            sweet_indSection = (int)info.GetValue("sweet_indSection", typeof(int));
            sweet_indRoom = (int)info.GetValue("sweet_indRoom", typeof(int));
            spider_indSection = (int)info.GetValue("spider_indSection", typeof(int));
            spider_indRoom = (int)info.GetValue("spider_indRoom", typeof(int));
            addict_indSection = (int)info.GetValue("addict_indSection", typeof(int));
            addict_indRoom = (int)info.GetValue("addict_indRoom", typeof(int));
            // The aces pair is read Room first, then Section, unlike every other game; lookups go
            // by key, not by position, so the order of these reads has no effect on the result.
            aces_indRoom = (int)info.GetValue("aces_indRoom", typeof(int));
            aces_indSection = (int)info.GetValue("aces_indSection", typeof(int));
            stack_indSection = (int)info.GetValue("stack_indSection", typeof(int));
            stack_indRoom = (int)info.GetValue("stack_indRoom", typeof(int));
            bowl_indSection = (int)info.GetValue("bowl_indSection", typeof(int));
            bowl_indRoom = (int)info.GetValue("bowl_indRoom", typeof(int));
            pair_indSection = (int)info.GetValue("pair_indSection", typeof(int));
            pair_indRoom = (int)info.GetValue("pair_indRoom", typeof(int));
            cake_indSection = (int)info.GetValue("cake_indSection", typeof(int));
            cake_indRoom = (int)info.GetValue("cake_indRoom", typeof(int));
            squel_indSection = (int)info.GetValue("squel_indSection", typeof(int));
            squel_indRoom = (int)info.GetValue("squel_indRoom", typeof(int));
            quack_indSection = (int)info.GetValue("quack_indSection", typeof(int));
            quack_indRoom = (int)info.GetValue("quack_indRoom", typeof(int));
            mad_indSection = (int)info.GetValue("mad_indSection", typeof(int));
            mad_indRoom = (int)info.GetValue("mad_indRoom", typeof(int));
            temple_indSection = (int)info.GetValue("temple_indSection", typeof(int));
            temple_indRoom = (int)info.GetValue("temple_indRoom", typeof(int));
            ride_indSection = (int)info.GetValue("ride_indSection", typeof(int));
            ride_indRoom = (int)info.GetValue("ride_indRoom", typeof(int));
            jack_indSection = (int)info.GetValue("jack_indSection", typeof(int));
            jack_indRoom = (int)info.GetValue("jack_indRoom", typeof(int));
            bees_indSection = (int)info.GetValue("bees_indSection", typeof(int));
            bees_indRoom = (int)info.GetValue("bees_indRoom", typeof(int));
            wond_indSection = (int)info.GetValue("wond_indSection", typeof(int));
            wond_indRoom = (int)info.GetValue("wond_indRoom", typeof(int));
            monopol_indSection = (int)info.GetValue("monopol_indSection", typeof(int));
            monopol_indRoom = (int)info.GetValue("monopol_indRoom", typeof(int));
            turbo_indSection = (int)info.GetValue("turbo_indSection", typeof(int));
            turbo_indRoom = (int)info.GetValue("turbo_indRoom", typeof(int));
            harv_indSection = (int)info.GetValue("harv_indSection", typeof(int));
            harv_indRoom = (int)info.GetValue("harv_indRoom", typeof(int));
            pai_indSection = (int)info.GetValue("pai_indSection", typeof(int));
            pai_indRoom = (int)info.GetValue("pai_indRoom", typeof(int));
            beaker_indSection = (int)info.GetValue("beaker_indSection", typeof(int));
            beaker_indRoom = (int)info.GetValue("beaker_indRoom", typeof(int));
            fcs_indSection = (int)info.GetValue("fcs_indSection", typeof(int));
            fcs_indRoom = (int)info.GetValue("fcs_indRoom", typeof(int));
            daily_indSection = (int)info.GetValue("daily_indSection", typeof(int));
            daily_indRoom = (int)info.GetValue("daily_indRoom", typeof(int));
            hang_indSection = (int)info.GetValue("hang_indSection", typeof(int));
            hang_indRoom = (int)info.GetValue("hang_indRoom", typeof(int));
            daze_indSection = (int)info.GetValue("daze_indSection", typeof(int));
            daze_indRoom = (int)info.GetValue("daze_indRoom", typeof(int));
            bounce_indSection = (int)info.GetValue("bounce_indSection", typeof(int));
            bounce_indRoom = (int)info.GetValue("bounce_indRoom", typeof(int));
            whack_indSection = (int)info.GetValue("whack_indSection", typeof(int));
            whack_indRoom = (int)info.GetValue("whack_indRoom", typeof(int));
            puck_indSection = (int)info.GetValue("puck_indSection", typeof(int));
            puck_indRoom = (int)info.GetValue("puck_indRoom", typeof(int));
            stellar_indSection = (int)info.GetValue("stellar_indSection", typeof(int));
            stellar_indRoom = (int)info.GetValue("stellar_indRoom", typeof(int));
            // Final read; after it every public field holds the value saved for it, and a loaded
            // instance is indistinguishable from the one that was written.
            luau_indSection = (int)info.GetValue("luau_indSection", typeof(int));
            luau_indRoom = (int)info.GetValue("luau_indRoom", typeof(int));
        }
        /// <summary>
        /// Called by the formatter when writing; it only copies the 86 field values into info and
        /// does not touch the stream itself, so the caller owns opening and closing the file.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt) {
            // Each key is added once; adding the same key twice to one SerializationInfo throws,
            // so a copied line must have its key renamed.
            info.AddValue("tbPassWin1", tbPassWin1);
            info.AddValue("tbSnWin1", tbSnWin1);
            // Integers go in through the int overload of AddValue, which keeps them typed as Int32
            // in the stream and matches the (int) casts in the reading constructor.
            info.AddValue("mahj_indSection", mahj_indSection);
            info.AddValue("mahj_indRoom", mahj_indRoom);
            info.AddValue("tri_indSection", tri_indSection);
            info.AddValue("tri_indRoom", tri_indRoom);
            info.AddValue("phlinx_indSection", phlinx_indSection);
            info.AddValue("phlinx_indRoom", phlinx_indRoom);
            info.AddValue("popfu_indSection", popfu_indSection);
            info.AddValue("popfu_indRoom", popfu_indRoom);
            info.AddValue("wcs_indSection", wcs_indSection);
            info.AddValue("wcs_indRoom", wcs_indRoom);
            info.AddValue("poppit_indSection", poppit_indSection);
            info.AddValue("poppit_indRoom", poppit_indRoom);
            info.AddValue("jong_indSection", jong_indSection);
            info.AddValue("jong_indRoom", jong_indRoom);
            info.AddValue("tis_indSection", tis_indSection);
            info.AddValue("tis_indRoom", tis_indRoom);
            info.AddValue("ww_indSection", ww_indSection);
            info.AddValue("ww_indRoom", ww_indRoom);
            info.AddValue("hhs_indSection", hhs_indSection);
            info.AddValue("hhs_indRoom", hhs_indRoom);
            info.AddValue("lottso_indSection", lottso_indSection);
            info.AddValue("lottso_indRoom", lottso_indRoom);
            info.AddValue("safari_indSection", safari_indSection);
            info.AddValue("safari_indRoom", safari_indRoom);
            info.AddValue("sweet_indSection", sweet_indSection);
            info.AddValue("sweet_indRoom", sweet_indRoom);
            info.AddValue("spider_indSection", spider_indSection);
            info.AddValue("spider_indRoom", spider_indRoom);
            info.AddValue("addict_indSection", addict_indSection);
            info.AddValue("addict_indRoom", addict_indRoom);
            // Here aces is written Section first; since the constructor reads by name, the two
            // methods may list keys in different orders, but the key strings themselves must match
            // exactly.
            info.AddValue("aces_indSection", aces_indSection);
            info.AddValue("aces_indRoom", aces_indRoom);
            info.AddValue("stack_indSection", stack_indSection);
            info.AddValue("stack_indRoom", stack_indRoom);
            info.AddValue("bowl_indSection", bowl_indSection);
            info.AddValue("bowl_indRoom", bowl_indRoom);
            info.AddValue("pair_indSection", pair_indSection);
            info.AddValue("pair_indRoom", pair_indRoom);
            info.AddValue("cake_indSection", cake_indSection);
            info.AddValue("cake_indRoom", cake_indRoom);
            info.AddValue("squel_indSection", squel_indSection);
            info.AddValue("squel_indRoom", squel_indRoom);
            info.AddValue("quack_indSection", quack_indSection);
            info.AddValue("quack_indRoom", quack_indRoom);
            info.AddValue("mad_indSection", mad_indSection);
            info.AddValue("mad_indRoom", mad_indRoom);
            info.AddValue("temple_indSection", temple_indSection);
            info.AddValue("temple_indRoom", temple_indRoom);
            info.AddValue("ride_indSection", ride_indSection);
            info.AddValue("ride_indRoom", ride_indRoom);
            info.AddValue("jack_indSection", jack_indSection);
            info.AddValue("jack_indRoom", jack_indRoom);
            info.AddValue("bees_indSection", bees_indSection);
            info.AddValue("bees_indRoom", bees_indRoom);
            info.AddValue("wond_indSection", wond_indSection);
            info.AddValue("wond_indRoom", wond_indRoom);
            info.AddValue("monopol_indSection", monopol_indSection);
            info.AddValue("monopol_indRoom", monopol_indRoom);
            info.AddValue("turbo_indSection", turbo_indSection);
            info.AddValue("turbo_indRoom", turbo_indRoom);
            info.AddValue("harv_indSection", harv_indSection);
            info.AddValue("harv_indRoom", harv_indRoom);
            info.AddValue("pai_indSection", pai_indSection);
            info.AddValue("pai_indRoom", pai_indRoom);
            info.AddValue("beaker_indSection", beaker_indSection);
            info.AddValue("beaker_indRoom", beaker_indRoom);
            info.AddValue("fcs_indSection", fcs_indSection);
            info.AddValue("fcs_indRoom", fcs_indRoom);
            info.AddValue("daily_indSection", daily_indSection);
            info.AddValue("daily_indRoom", daily_indRoom);
            info.AddValue("hang_indSection", hang_indSection);
            info.AddValue("hang_indRoom", hang_indRoom);
            info.AddValue("daze_indSection", daze_indSection);
            info.AddValue("daze_indRoom", daze_indRoom);
            info.AddValue("bounce_indSection", bounce_indSection);
            info.AddValue("bounce_indRoom", bounce_indRoom);
            info.AddValue("whack_indSection", whack_indSection);
            info.AddValue("whack_indRoom", whack_indRoom);
            info.AddValue("puck_indSection", puck_indSection);
            info.AddValue("puck_indRoom", puck_indRoom);
            info.AddValue("stellar_indSection", stellar_indSection);
            info.AddValue("stellar_indRoom", stellar_indRoom);
            // Last pair written; the keys written here must be the same set the constructor reads,
            // so the write side and read side always list the same 86 names.
            info.AddValue("luau_indSection", luau_indSection);
            info.AddValue("luau_indRoom", luau_indRoom);
        }

    }
}
