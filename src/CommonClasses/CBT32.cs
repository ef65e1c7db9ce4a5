/*
 * Holds SCPI command text as public static strings, grouped into common commands, PROC/SIGN
 * control, PER settings, MSIG and SSIG signalling settings, and BER test-set settings. Fields
 * named _QUERY are complete queries that end in a question mark and a line break. Fields named
 * _REQ are either complete commands that end in a line break or header prefixes that end in a
 * space and need an argument. PARAM_ON and PARAM_OFF supply the ON/OFF argument words.
 * CBT32_SCPI_ARRAY gathers the command strings in declaration order once all fields above it have
 * their values, so it has to stay below them.
 */
namespace WpfBlePerTesterApp.CommonClasses
{
    /// <summary>
    /// Used only as a container: the struct declares no instance fields, so every member is reached
    /// through the type name, and an instance, including default(CBT32_SCPI), carries no data.
    /// </summary>
    public struct CBT32_SCPI
    {
        //All SCPIs common commands
        public static string GTL_REQ = @"*GTL
";
        /// <summary>
        /// Unlike most fields here, this is a regular literal, not a verbatim one, and it ends in a
        /// space with no line break. The argument and a terminator both have to be appended before
        /// the text forms a complete command; on its own it is only the header.
        /// </summary>
        public static string SYST_REM_RDM_REQ = "SYST:REM:RDM ";
        /// <summary>
        /// The line break inside this verbatim literal is part of the string, so the text ends with
        /// whatever line ending this source file is saved with. "*IDN?" plus CRLF is 7 characters,
        /// and plus LF alone it is 6. Converting the file's line endings changes the bytes that
        /// every such field carries, with no change to the visible code.
        /// </summary>
        public static string IDN_QUERY = @"*IDN?
";
        /// <summary>
        /// *OPT? is the common query for installed options. Like every _QUERY field in this struct,
        /// it already ends in "?" and a line break, so it is complete as it stands and nothing is
        /// appended to it.
        /// </summary>
        public static string OPT_QUERY = @"*OPT?
";
        /// <summary>
        /// Another regular literal that ends in a space: a complete command needs an argument after
        /// the space and a terminator, since neither is included. Its header is the *SEC common
        /// form, not the SYST:REM:ADDR:SEC? header that FUNC_GROUP_QUERY reads, so the two are not
        /// a REQ/QUERY pair.
        /// </summary>
        public static string SWITCH_SECONDRY_REQ = "*SEC ";
        /// <summary>
        /// Ends with a line break and takes no argument, so it is complete as written. Text
        /// appended to it would land after the terminator and form a separate line of its own.
        /// </summary>
        public static string NONVOLATILE_DISABLE_REQ = @"SYST:NONV:DIS
";
        /// <summary>
        /// This field and REMOTE_DISPLAY_OFF_REQ hard-code the argument into the string. Other
        /// switchable headers are stored as space-terminated prefixes that are completed by
        /// concatenating PARAM_ON or PARAM_OFF.
        /// </summary>
        public static string REMOTE_DISPLAY_ON_REQ = @"TRAC:REM:MODE:DISP ON
";
        /// <summary>
        /// The state set by this ON/OFF pair has a query form in REMOTE_DISPLAY_QUERY, which uses
        /// the same TRAC:REM:MODE:DISP header with "?" in place of the argument.
        /// </summary>
        public static string REMOTE_DISPLAY_OFF_REQ = @"TRAC:REM:MODE:DISP OFF
";
        /// <summary>
        /// *RST is the common reset command, which returns instrument settings to their defaults.
        /// Anything configured earlier through the CONF_ and DEF_ prefixes has to be sent again
        /// after it if it is still wanted.
        /// </summary>
        public static string RESET_REQ = @"*RST
";
        /// <summary>
        /// *CLS is the common clear-status command, and it also empties the error queue. Entries
        /// read afterwards through SYST_ERR_QUERY therefore come only from commands sent after this
        /// one.
        /// </summary>
        public static string CLEAR_REQ = @"*CLS
";
        /// <summary>
        /// *OPC? replies with 1 only after all pending operations have finished. Writing it after a
        /// command and waiting for the reply keeps the next command from starting early.
        /// </summary>
        public static string OP_COMPLETE_QUERY = @"*OPC?
";
        /// <summary>
        /// Extends the display header with :FILT and fixes the argument in the text, matching the
        /// layout of the REMOTE_DISPLAY_ON_REQ/OFF pair.
        /// </summary>
        public static string DISP_FILTER_ON_REQ = @"TRAC:REM:MODE:DISP:FILT ON
";
        /// <summary>
        /// Second half of the fixed-argument filter pair. The struct has no query field for
        /// TRAC:REM:MODE:DISP:FILT, so reading the filter state back would need a new field and a
        /// new array entry.
        /// </summary>
        public static string DISP_FILTER_OFF_REQ = @"TRAC:REM:MODE:DISP:FILT OFF
";
        /// <summary>
        /// The command text is SYST:REM:ADDR:SEC? and has nothing to do with the field name's
        /// wording. When matching a header, go by the text in the string, not by the name.
        /// </summary>
        public static string FUNC_GROUP_QUERY = @"SYST:REM:ADDR:SEC?
";
        /// <summary>
        /// Query form of the two remote display commands above. Because it ends in "?" and a line
        /// break, it is written as is and the reply is read afterwards.
        /// </summary>
        public static string REMOTE_DISPLAY_QUERY = @"TRAC:REM:MODE:DISP?
";
        /// <summary>
        /// *STB? returns the status byte as a decimal integer whose bits are tested one by one. For
        /// example, a reply of 4 has only bit 2 set, and a reply of 0 has no bits set.
        /// </summary>
        public static string READ_STATUS_BYTE_QUERY = @"*STB?
";
        /// <summary>
        /// Each SYST:ERR? returns one entry from the error queue, as a number followed by a quoted
        /// message, with 0 meaning the queue is empty. Repeating the query until 0 comes back reads
        /// every pending entry.
        /// </summary>
        public static string SYST_ERR_QUERY = @"SYST:ERR?
";

        //Common FCT PROC commands:-
        public static string PROC_SIGN_ACT_TEST_REQ = @"PROC:SIGN:ACT TEST
";
        /// <summary>
        /// This field and PROC_SIGN_ACT_TEST_REQ are complete commands whose arguments, STE and
        /// TEST, are built into the text. The bare header PROC:SIGN:ACT is also stored as a prefix
        /// in PROC_SIGN_ACT_REQ; appending "STE" and a line break to that prefix reproduces this
        /// text, as long as the same line ending is used.
        /// </summary>
        public static string PROC_SIGN_ACT_STANDBY_REQ = @"PROC:SIGN:ACT STE
";
        /// <summary>
        /// SIGN:STAT? is a different header from SENS_SIGN_STAT_QUERY further down
        /// (SENS:SIGN:STAT?). Swapping one field for the other sends a different query.
        /// </summary>
        public static string SIGN_STAT_QUERY = @"SIGN:STAT?
";

        //SCPIs for FCT PER request
        public static string INIT_RXQ_PER_REQ = @"INIT:RXQ:PER
";
        /// <summary>
        /// Built by concatenation instead of a verbatim line break: a string plus the char '\n'
        /// yields "STOP:RXQ:PER" followed by exactly one line feed, 13 characters, whatever line
        /// endings this file uses. The verbatim fields end with the file's own line break, so this
        /// one can end differently from INIT_RXQ_PER_REQ just above it.
        /// </summary>
        public static string STOP_RXQ_PER_REQ = @"STOP:RXQ:PER" + '\n';
        /// <summary>
        /// Prefix form: the header ends in a space so a value can be appended directly.
        /// CONF_RXQ_RQG_LEV_REQ + v yields "CONF:RXQ:RQG:LEV " followed by v. The string carries no
        /// terminator, so one has to be added after the value.
        /// </summary>
        public static string CONF_RXQ_RQG_LEV_REQ = @"CONF:RXQ:RQG:LEV ";
        /// <summary>
        /// The matching query uses the same header with the trailing space replaced by "?" and a
        /// line break. Editing the header in one field but not the other makes the read-back ask
        /// about a different setting than the one written.
        /// </summary>
        public static string CONF_RXQ_RQG_LEV_QUERY = @"CONF:RXQ:RQG:LEV?
";
        /// <summary>
        /// The value appended after the space is the only variable part. The text holds no default,
        /// so sending the prefix alone leaves the header without an argument.
        /// </summary>
        public static string CONF_RXQ_RQG_FREQ_REQ = @"CONF:RXQ:RQG:FREQ ";
        /// <summary>
        /// Query counterpart of CONF_RXQ_RQG_FREQ_REQ, with the same header ending in "?" instead
        /// of a space.
        /// </summary>
        public static string CONF_RXQ_RQG_FREQ_QUERY = @"CONF:RXQ:RQG:FREQ?
";
        /// <summary>
        /// This header is the FREQ header extended by :UNIT, so it is a separate setting from
        /// CONF_RXQ_RQG_FREQ_REQ. A StartsWith test on "CONF:RXQ:RQG:FREQ" matches both fields,
        /// while one on the stored prefix "CONF:RXQ:RQG:FREQ " with its space matches only the FREQ
        /// field.
        /// </summary>
        public static string CONF_RXQ_RQG_FREQ_UNIT_REQ = @"CONF:RXQ:RQG:FREQ:UNIT ";
        /// <summary>
        /// Query of the :UNIT node. Its text begins with the same characters as
        /// CONF_RXQ_RQG_FREQ_QUERY up to FREQ, so comparisons have to cover the whole header to
        /// tell them apart.
        /// </summary>
        public static string CONF_RXQ_RQG_FREQ_UNIT_QUERY = @"CONF:RXQ:RQG:FREQ:UNIT?
";
        /// <summary>
        /// Concatenating PARAM_ON onto this prefix yields "CONF:RXQ:PER:CONT:STAT ON", which is 25
        /// characters and still has no terminator.
        /// </summary>
        public static string CONF_RXQ_PER_CONT_STAT_REQ = @"CONF:RXQ:PER:CONT:STAT ";
        /// <summary>
        /// Reads back the CONT:STAT value through the same header; it needs no argument.
        /// </summary>
        public static string CONF_RXQ_PER_CONT_STAT_QUERY = @"CONF:RXQ:PER:CONT:STAT?
";
        /// <summary>
        /// Query-only: no REQ field shares the FETC:RXQ:PER:STAT header. It sits in the PER group
        /// together with INIT_RXQ_PER_REQ and STOP_RXQ_PER_REQ.
        /// </summary>
        public static string FETC_RXQ_PER_STAT_QUERY = @"FETC:RXQ:PER:STAT?
";
        /// <summary>
        /// Each RQG setting in this block is a REQ prefix directly followed by its QUERY, and PTYP,
        /// ADAD, PATT and PLEN all use that layout. A new setting here needs both fields and both
        /// array entries, in the same order.
        /// </summary>
        public static string CONF_RXQ_RQG_PTYP_REQ = @"CONF:RXQ:RQG:PTYP ";
        public static string CONF_RXQ_RQG_PTYP_QUERY = @"CONF:RXQ:RQG:PTYP?
";
        /// <summary>
        /// The field name is the header with colons turned into underscores and a suffix added, so
        /// a header can be found from its field name and the other way round.
        /// </summary>
        public static string CONF_RXQ_RQG_ADAD_REQ = @"CONF:RXQ:RQG:ADAD ";
        public static string CONF_RXQ_RQG_ADAD_QUERY = @"CONF:RXQ:RQG:ADAD?
";
        /// <summary>
        /// The pattern argument goes straight after the space. This prefix adds no quoting or
        /// formatting, so whatever text is appended is sent as written.
        /// </summary>
        public static string CONF_RXQ_RQG_PATT_REQ = @"CONF:RXQ:RQG:PATT ";
        public static string CONF_RXQ_RQG_PATT_QUERY = @"CONF:RXQ:RQG:PATT?
";
        /// <summary>
        /// PLEN is the last RQG setting; the MSIG block starts right after its query.
        /// </summary>
        public static string CONF_RXQ_RQG_PLEN_REQ = @"CONF:RXQ:RQG:PLEN ";
        public static string CONF_RXQ_RQG_PLEN_QUERY = @"CONF:RXQ:RQG:PLEN?
";

        //SCPIs for MSIG
        public static string PROC_SIGN_ACT_REQ = @"PROC:SIGN:ACT ";
        /// <summary>
        /// PROC_SIGN_ACT_REQ just above is the bare prefix of the header that
        /// PROC_SIGN_ACT_TEST_REQ and PROC_SIGN_ACT_STANDBY_REQ complete with fixed arguments. This
        /// query reads that header back and needs nothing appended.
        /// </summary>
        public static string PROC_SIGN_ACT_QUERY = @"PROC:SIGN:ACT?
";
        /// <summary>
        /// Query-only: no REQ field shares SENS:SIGN:XST. Both headers in this struct that use the
        /// SENS root are queries.
        /// </summary>
        public static string SENS_SIGN_XST_QUERY = @"SENS:SIGN:XST?
";
        /// <summary>
        /// SENS:SIGN:STAT? is distinct from SIGN_STAT_QUERY's SIGN:STAT?; the two fields send
        /// different text.
        /// </summary>
        public static string SENS_SIGN_STAT_QUERY = @"SENS:SIGN:STAT?
";
        /// <summary>
        /// FETC:SIGN:PTAR? and CONF_SIGN_PTAR_QUERY below sit on the same PTAR node under different
        /// roots. They are separate queries, and their replies need not be equal.
        /// </summary>
        public static string FETC_SIGN_PTAR_QUERY = @"FETC:SIGN:PTAR?
";
        /// <summary>
        /// Space-terminated prefix for the PTAR setting; its value is appended after the space.
        /// </summary>
        public static string CONF_SIGN_PTAR_REQ = @"CONF:SIGN:PTAR ";
        public static string CONF_SIGN_PTAR_QUERY = @"CONF:SIGN:PTAR?
";
        /// <summary>
        /// From here to CONF_MSIG_DTX, each MSIG setting is a REQ prefix followed by its QUERY. The
        /// exceptions are DEF_MSIG_PAG_REQ and DEF_MSIG_REQ, which use the DEF root instead of
        /// CONF.
        /// </summary>
        public static string CONF_MSIG_TXL_REQ = @"CONF:MSIG:TXL ";
        public static string CONF_MSIG_TXL_QUERY = @"CONF:MSIG:TXL?
";
        /// <summary>
        /// Whatever is appended after the space is placed into the command unchanged. If the value
        /// needs a particular format, the appended text has to carry it already.
        /// </summary>
        public static string CONF_MSIG_BDAD_REQ = @"CONF:MSIG:BDAD ";
        public static string CONF_MSIG_BDAD_QUERY = @"CONF:MSIG:BDAD?
";
        /// <summary>
        /// SVT setting prefix; the query on the next line shares its header.
        /// </summary>
        public static string CONF_MSIG_SVT_REQ = @"CONF:MSIG:SVT ";
        public static string CONF_MSIG_SVT_QUERY = @"CONF:MSIG:SVT?
";
        /// <summary>
        /// An HSCH node also appears under SSIG:TMOD and under each RXQ:BER:TSETn. Those are
        /// separate headers stored in separate fields, so this string addresses only the MSIG one.
        /// </summary>
        public static string CONF_MSIG_HSCH_REQ = @"CONF:MSIG:HSCH ";
        public static string CONF_MSIG_HSCH_QUERY = @"CONF:MSIG:HSCH?
";
        /// <summary>
        /// The INQ settings use a two-level MSIG:INQ: header. A StartsWith test on "CONF:MSIG:INQ"
        /// matches both the ILEN and NOR fields.
        /// </summary>
        public static string CONF_MSIG_INQ_ILEN_REQ = @"CONF:MSIG:INQ:ILEN ";
        public static string CONF_MSIG_INQ_ILEN_QUERY = @"CONF:MSIG:INQ:ILEN?
";
        /// <summary>
        /// NOR prefix under the same INQ node as ILEN above.
        /// </summary>
        public static string CONF_MSIG_INQ_NOR_REQ = @"CONF:MSIG:INQ:NOR ";
        public static string CONF_MSIG_INQ_NOR_QUERY = @"CONF:MSIG:INQ:NOR?
";
        /// <summary>
        /// Three PAG settings (TOUT, PSRM, TARG) share the CONF:MSIG:PAG: header. DEF_MSIG_PAG_REQ
        /// below reuses the PAG node under the DEF root.
        /// </summary>
        public static string CONF_MSIG_PAG_TOUT_REQ = @"CONF:MSIG:PAG:TOUT ";
        public static string CONF_MSIG_PAG_TOUT_QUERY = @"CONF:MSIG:PAG:TOUT?
";
        /// <summary>
        /// PSRM prefix; like its neighbours, it has no terminator, and the value and line break are
        /// appended to it.
        /// </summary>
        public static string CONF_MSIG_PAG_PSRM_REQ = @"CONF:MSIG:PAG:PSRM ";
        public static string CONF_MSIG_PAG_PSRM_QUERY = @"CONF:MSIG:PAG:PSRM?
";
        /// <summary>
        /// Last of the three CONF:MSIG:PAG settings.
        /// </summary>
        public static string CONF_MSIG_PAG_TARG_REQ = @"CONF:MSIG:PAG:TARG ";
        public static string CONF_MSIG_PAG_TARG_QUERY = @"CONF:MSIG:PAG:TARG?
";
        /// <summary>
        /// DEF root with a trailing space: like the CONF prefixes, it is incomplete until an
        /// argument is added after the space.
        /// </summary>
        public static string DEF_MSIG_PAG_REQ = @"DEF:MSIG:PAG ";
        public static string DEF_MSIG_PAG_QUERY = @"DEF:MSIG:PAG?
";
        /// <summary>
        /// Its header is shorter than DEF_MSIG_PAG_REQ's. The stored "DEF:MSIG " ends in a space,
        /// so a StartsWith test against it does not match "DEF:MSIG:PAG ", but a test against
        /// "DEF:MSIG" without the space would match both.
        /// </summary>
        public static string DEF_MSIG_REQ = @"DEF:MSIG ";
        public static string DEF_MSIG_QUERY = @"DEF:MSIG?
";
        /// <summary>
        /// DTX closes the CONF:MSIG settings; the DUT fields follow.
        /// </summary>
        public static string CONF_MSIG_DTX_REQ = @"CONF:MSIG:DTX ";
        public static string CONF_MSIG_DTX_QUERY = @"CONF:MSIG:DTX?
";
        /// <summary>
        /// The DUT fields use the CONF:DUT root, not MSIG, even though they sit in the MSIG group
        /// of this struct and of CBT32_SCPI_ARRAY.
        /// </summary>
        public static string CONF_DUT_AUTH_ENAB_REQ = @"CONF:DUT:AUTH:ENAB ";
        public static string CONF_DUT_AUTH_ENAB_QUERY = @"CONF:DUT:AUTH:ENAB?
";
        /// <summary>
        /// The value follows the space exactly as appended, with no quoting added by this string.
        /// </summary>
        public static string CONF_DUT_PINC_REQ = @"CONF:DUT:PINC ";
        public static string CONF_DUT_PINC_QUERY = @"CONF:DUT:PINC?
";
        /// <summary>
        /// The longest header in the DUT group; like the others, it is a REQ prefix paired with the
        /// QUERY that follows.
        /// </summary>
        public static string CONF_DUT_STOR_LINK_KEYS_REQ = @"CONF:DUT:STOR:LINK:KEYS ";
        public static string CONF_DUT_STOR_LINK_KEYS_QUERY = @"CONF:DUT:STOR:LINK:KEYS?
";

        //SCPIs for SSIG(Single signalling(TMOD))
        public static string CONF_SSIG_PCTR_REQ = @"CONF:SSIG:PCTR ";
        /// <summary>
        /// First SSIG entries: from here on the headers use the CONF:SSIG root, and the test-mode
        /// settings live under CONF:SSIG:TMOD.
        /// </summary>
        public static string CONF_SSIG_PCTR_QUERY = @"CONF:SSIG:PCTR?
";
        /// <summary>
        /// TMTY prefix under CONF:SSIG:TMOD; its value is appended after the space.
        /// </summary>
        public static string CONF_SSIG_TMOD_TMTY_REQ = @"CONF:SSIG:TMOD:TMTY ";
        public static string CONF_SSIG_TMOD_TMTY_QUERY = @"CONF:SSIG:TMOD:TMTY?
";
        /// <summary>
        /// Separate from CONF_MSIG_HSCH_REQ: same last node, different root path.
        /// </summary>
        public static string CONF_SSIG_TMOD_HSCH_REQ = @"CONF:SSIG:TMOD:HSCH ";
        public static string CONF_SSIG_TMOD_HSCH_QUERY = @"CONF:SSIG:TMOD:HSCH?
";
        /// <summary>
        /// The field name contains TMODE, while its text uses the TMOD header. A text search for
        /// the header string finds the value but not this name, and the query on the next line has
        /// the same mismatch.
        /// </summary>
        public static string CONF_SSIG_TMODE_FREQ_UNIT_REQ = @"CONF:SSIG:TMOD:FREQ:UNIT ";
        public static string CONF_SSIG_TMODE_FREQ_UNIT_QUERY = @"CONF:SSIG:TMOD:FREQ:UNIT?
";

        //SSIG TMOD(TXT)
        public static string CONF_SSIG_TMOD_TXT_FREQ_REQ = @"CONF:SSIG:TMOD:TXT:FREQ ";
        /// <summary>
        /// The TXT block repeats the LBT block's layout node for node: FREQ, PATT, PTYP and the
        /// nine LOTS packet entries, with TXT in the header instead of LBT. LBT additionally has
        /// UDL, UDD and WHIT.
        /// </summary>
        public static string CONF_SSIG_TMOD_TXT_FREQ_QUERY = @"CONF:SSIG:TMOD:TXT:FREQ?
";
        /// <summary>
        /// PATT prefix for the TXT block; its query follows it.
        /// </summary>
        public static string CONF_SSIG_TMOD_TXT_PATT_REQ = @"CONF:SSIG:TMOD:TXT:PATT ";
        public static string CONF_SSIG_TMOD_TXT_PATT_QUERY = @"CONF:SSIG:TMOD:TXT:PATT?
";
        /// <summary>
        /// PTYP prefix for the TXT block. The LOTS entries that follow each name one packet node.
        /// </summary>
        public static string CONF_SSIG_TMOD_TXT_PTYP_REQ = @"CONF:SSIG:TMOD:TXT:PTYP ";
        public static string CONF_SSIG_TMOD_TXT_PTYP_QUERY = @"CONF:SSIG:TMOD:TXT:PTYP?
";
        /// <summary>
        /// Nine LOTS fields follow, one per packet node: DH1P, DH3P, DH5P, E21P, E23P, E25P, E31P,
        /// E33P and E35P, each a REQ prefix directly followed by its QUERY. The same nine nodes
        /// recur under LBT and under each of the five BER test sets.
        /// </summary>
        public static string CONF_SSIG_TMOD_TXT_LOTS_DH1P_REQ = @"CONF:SSIG:TMOD:TXT:LOTS:DH1P ";
        public static string CONF_SSIG_TMOD_TXT_LOTS_DH1P_QUERY = @"CONF:SSIG:TMOD:TXT:LOTS:DH1P?
";
        public static string CONF_SSIG_TMOD_TXT_LOTS_DH3P_REQ = @"CONF:SSIG:TMOD:TXT:LOTS:DH3P ";
        public static string CONF_SSIG_TMOD_TXT_LOTS_DH3P_QUERY = @"CONF:SSIG:TMOD:TXT:LOTS:DH3P?
";
        /// <summary>
        /// Example: CONF_SSIG_TMOD_TXT_LOTS_DH5P_REQ + v + a line break gives a full setting line.
        /// The prefix alone is 29 characters, including its trailing space.
        /// </summary>
        public static string CONF_SSIG_TMOD_TXT_LOTS_DH5P_REQ = @"CONF:SSIG:TMOD:TXT:LOTS:DH5P ";
        public static string CONF_SSIG_TMOD_TXT_LOTS_DH5P_QUERY = @"CONF:SSIG:TMOD:TXT:LOTS:DH5P?
";
        /// <summary>
        /// The E-named nodes continue the same REQ/QUERY pairing as the DH nodes above.
        /// </summary>
        public static string CONF_SSIG_TMOD_TXT_LOTS_E21P_REQ = @"CONF:SSIG:TMOD:TXT:LOTS:E21P ";
        public static string CONF_SSIG_TMOD_TXT_LOTS_E21P_QUERY = @"CONF:SSIG:TMOD:TXT:LOTS:E21P?
";
        public static string CONF_SSIG_TMOD_TXT_LOTS_E23P_REQ = @"CONF:SSIG:TMOD:TXT:LOTS:E23P ";
        public static string CONF_SSIG_TMOD_TXT_LOTS_E23P_QUERY = @"CONF:SSIG:TMOD:TXT:LOTS:E23P?
";
        public static string CONF_SSIG_TMOD_TXT_LOTS_E25P_REQ = @"CONF:SSIG:TMOD:TXT:LOTS:E25P ";
        public static string CONF_SSIG_TMOD_TXT_LOTS_E25P_QUERY = @"CONF:SSIG:TMOD:TXT:LOTS:E25P?
";
        public static string CONF_SSIG_TMOD_TXT_LOTS_E31P_REQ = @"CONF:SSIG:TMOD:TXT:LOTS:E31P ";
        public static string CONF_SSIG_TMOD_TXT_LOTS_E31P_QUERY = @"CONF:SSIG:TMOD:TXT:LOTS:E31P?
";
        public static string CONF_SSIG_TMOD_TXT_LOTS_E33P_REQ = @"CONF:SSIG:TMOD:TXT:LOTS:E33P ";
        public static string CONF_SSIG_TMOD_TXT_LOTS_E33P_QUERY = @"CONF:SSIG:TMOD:TXT:LOTS:E33P?
";
        /// <summary>
        /// E35P is the last TXT LOTS node, and the LBT block starts after its query.
        /// </summary>
        public static string CONF_SSIG_TMOD_TXT_LOTS_E35P_REQ = @"CONF:SSIG:TMOD:TXT:LOTS:E35P ";
        public static string CONF_SSIG_TMOD_TXT_LOTS_E35P_QUERY = @"CONF:SSIG:TMOD:TXT:LOTS:E35P?
";

        //SSIG TMOD(LBT)
        public static string CONF_SSIG_TMOD_LBT_FREQ_REQ = @"CONF:SSIG:TMOD:LBT:FREQ ";
        /// <summary>
        /// In the LBT block, adding a node here or in the TXT block also means adding entries to
        /// CBT32_SCPI_ARRAY by hand, because the array does not pick fields up automatically.
        /// </summary>
        public static string CONF_SSIG_TMOD_LBT_FREQ_QUERY = @"CONF:SSIG:TMOD:LBT:FREQ?
";
        /// <summary>
        /// LBT PATT prefix; the header differs from the TXT one only in the LBT node.
        /// </summary>
        public static string CONF_SSIG_TMOD_LBT_PATT_REQ = @"CONF:SSIG:TMOD:LBT:PATT ";
        public static string CONF_SSIG_TMOD_LBT_PATT_QUERY = @"CONF:SSIG:TMOD:LBT:PATT?
";
        /// <summary>
        /// UDL and UDD are separate nodes that sit between PATT and PTYP in this block; both use
        /// the REQ prefix plus QUERY pairing.
        /// </summary>
        public static string CONF_SSIG_TMOD_LBT_UDL_REQ = @"CONF:SSIG:TMOD:LBT:UDL ";
        public static string CONF_SSIG_TMOD_LBT_UDL_QUERY = @"CONF:SSIG:TMOD:LBT:UDL?
";
        /// <summary>
        /// UDD prefix; UDL and UDD share the first two letters of the node name, so matching has to
        /// compare the whole node.
        /// </summary>
        public static string CONF_SSIG_TMOD_LBT_UDD_REQ = @"CONF:SSIG:TMOD:LBT:UDD ";
        public static string CONF_SSIG_TMOD_LBT_UDD_QUERY = @"CONF:SSIG:TMOD:LBT:UDD?
";
        /// <summary>
        /// PTYP for LBT, followed by the same nine LOTS packet nodes as in the TXT block.
        /// </summary>
        public static string CONF_SSIG_TMOD_LBT_PTYP_REQ = @"CONF:SSIG:TMOD:LBT:PTYP ";
        public static string CONF_SSIG_TMOD_LBT_PTYP_QUERY = @"CONF:SSIG:TMOD:LBT:PTYP?
";
        /// <summary>
        /// First of the LBT LOTS pairs; the text differs from CONF_SSIG_TMOD_TXT_LOTS_DH1P_REQ only
        /// in the LBT node.
        /// </summary>
        public static string CONF_SSIG_TMOD_LBT_LOTS_DH1P_REQ = @"CONF:SSIG:TMOD:LBT:LOTS:DH1P ";
        public static string CONF_SSIG_TMOD_LBT_LOTS_DH1P_QUERY = @"CONF:SSIG:TMOD:LBT:LOTS:DH1P?
";
        public static string CONF_SSIG_TMOD_LBT_LOTS_DH3P_REQ = @"CONF:SSIG:TMOD:LBT:LOTS:DH3P ";
        public static string CONF_SSIG_TMOD_LBT_LOTS_DH3P_QUERY = @"CONF:SSIG:TMOD:LBT:LOTS:DH3P?
";
        public static string CONF_SSIG_TMOD_LBT_LOTS_DH5P_REQ = @"CONF:SSIG:TMOD:LBT:LOTS:DH5P ";
        public static string CONF_SSIG_TMOD_LBT_LOTS_DH5P_QUERY = @"CONF:SSIG:TMOD:LBT:LOTS:DH5P?
";
        public static string CONF_SSIG_TMOD_LBT_LOTS_E21P_REQ = @"CONF:SSIG:TMOD:LBT:LOTS:E21P ";
        public static string CONF_SSIG_TMOD_LBT_LOTS_E21P_QUERY = @"CONF:SSIG:TMOD:LBT:LOTS:E21P?
";
        public static string CONF_SSIG_TMOD_LBT_LOTS_E23P_REQ = @"CONF:SSIG:TMOD:LBT:LOTS:E23P ";
        public static string CONF_SSIG_TMOD_LBT_LOTS_E23P_QUERY = @"CONF:SSIG:TMOD:LBT:LOTS:E23P?
";
        public static string CONF_SSIG_TMOD_LBT_LOTS_E25P_REQ = @"CONF:SSIG:TMOD:LBT:LOTS:E25P ";
        public static string CONF_SSIG_TMOD_LBT_LOTS_E25P_QUERY = @"CONF:SSIG:TMOD:LBT:LOTS:E25P?
";
        public static string CONF_SSIG_TMOD_LBT_LOTS_E31P_REQ = @"CONF:SSIG:TMOD:LBT:LOTS:E31P ";
        public static string CONF_SSIG_TMOD_LBT_LOTS_E31P_QUERY = @"CONF:SSIG:TMOD:LBT:LOTS:E31P?
";
        public static string CONF_SSIG_TMOD_LBT_LOTS_E33P_REQ = @"CONF:SSIG:TMOD:LBT:LOTS:E33P ";
        public static string CONF_SSIG_TMOD_LBT_LOTS_E33P_QUERY = @"CONF:SSIG:TMOD:LBT:LOTS:E33P?
";
        public static string CONF_SSIG_TMOD_LBT_LOTS_E35P_REQ = @"CONF:SSIG:TMOD:LBT:LOTS:E35P ";
        public static string CONF_SSIG_TMOD_LBT_LOTS_E35P_QUERY = @"CONF:SSIG:TMOD:LBT:LOTS:E35P?
";
        /// <summary>
        /// In the SSIG group, WHIT appears only under LBT; it also appears under each TSETn in the
        /// BER group. The TXT block has no WHIT field.
        /// </summary>
        public static string CONF_SSIG_TMOD_LBT_WHIT_REQ = @"CONF:SSIG:TMOD:LBT:WHIT ";
        public static string CONF_SSIG_TMOD_LBT_WHIT_QUERY = @"CONF:SSIG:TMOD:LBT:WHIT?
";
        /// <summary>
        /// DEF root for SSIG test mode: a prefix that needs its argument after the space, the same
        /// as DEF_MSIG_PAG_REQ.
        /// </summary>
        public static string DEF_SSIG_TMOD_REQ = @"DEF:SSIG:TMOD ";
        public static string DEF_SSIG_TMOD_QUERY = @"DEF:SSIG:TMOD?
";
        /// <summary>
        /// A StartsWith test on "DEF:SSIG" also matches DEF:SSIG:TMOD, whereas the stored prefix
        /// "DEF:SSIG " with its space does not.
        /// </summary>
        public static string DEF_SSIG_REQ = @"DEF:SSIG ";
        public static string DEF_SSIG_QUERY = @"DEF:SSIG?
";

        //SCPIs for FCT BER request
        public static string INIT_RXQ_BER_REQ = @"INIT:RXQ:BER
";
        /// <summary>
        /// INIT, ABOR, STOP and CONT for RXQ:BER are all complete, argument-free strings ending in
        /// the file's line break. In the PER group, by contrast, STOP_RXQ_PER_REQ ends in an
        /// explicit line feed.
        /// </summary>
        public static string ABOR_RXQ_BER_REQ = @"ABOR:RXQ:BER
";
        /// <summary>
        /// STOP and ABOR are separate headers. The only BER run-state query in this struct is
        /// FETC_RXQ_BER_STAT_QUERY.
        /// </summary>
        public static string STOP_RXQ_BER_REQ = @"STOP:RXQ:BER
";
        /// <summary>
        /// CONT restarts from the RXQ:BER node; it ends in a line break and carries no argument.
        /// </summary>
        public static string CONT_RXQ_BER_REQ = @"CONT:RXQ:BER
";
        /// <summary>
        /// From here, the BER settings come in five copies, TSET1 to TSET5, that differ only in
        /// that digit. Most nodes list the five REQ prefixes first and then the five queries, while
        /// the LOTS nodes interleave REQ and QUERY per packet node. Changing one node's header
        /// means changing all five copies and their array entries.
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_LEV_REQ = @"CONF:RXQ:BER:TSET1:LEV ";
        public static string CONF_RXQ_BER_TSET2_LEV_REQ = @"CONF:RXQ:BER:TSET2:LEV ";
        public static string CONF_RXQ_BER_TSET3_LEV_REQ = @"CONF:RXQ:BER:TSET3:LEV ";
        public static string CONF_RXQ_BER_TSET4_LEV_REQ = @"CONF:RXQ:BER:TSET4:LEV ";
        public static string CONF_RXQ_BER_TSET5_LEV_REQ = @"CONF:RXQ:BER:TSET5:LEV ";
        /// <summary>
        /// Nothing here builds a header from a test-set number, so picking a test set at run time
        /// means choosing among these five separate fields.
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_LEV_QUERY = @"CONF:RXQ:BER:TSET1:LEV?
";
        public static string CONF_RXQ_BER_TSET2_LEV_QUERY = @"CONF:RXQ:BER:TSET2:LEV?
";
        public static string CONF_RXQ_BER_TSET3_LEV_QUERY = @"CONF:RXQ:BER:TSET3:LEV?
";
        public static string CONF_RXQ_BER_TSET4_LEV_QUERY = @"CONF:RXQ:BER:TSET4:LEV?
";
        public static string CONF_RXQ_BER_TSET5_LEV_QUERY = @"CONF:RXQ:BER:TSET5:LEV?
";
        /// <summary>
        /// No digit follows TSET: the appended argument comes right after "CONF:RXQ:BER:TSET " and
        /// its space, and no query field exists for this header.
        /// </summary>
        public static string CONF_RXQ_BER_TSET_REQ = @"CONF:RXQ:BER:TSET ";
        /// <summary>
        /// Has the same FETC ... STAT? form as FETC_RXQ_PER_STAT_QUERY, on the RXQ:BER node, and it
        /// sits between the LEV and CONT groups.
        /// </summary>
        public static string FETC_RXQ_BER_STAT_QUERY = @"FETC:RXQ:BER:STAT?
";
        /// <summary>
        /// CONT, CONT:STAT and CONT:REP are three nested headers. A StartsWith test on
        /// "CONF:RXQ:BER:TSET1:CONT" matches all three, so telling them apart needs the full
        /// header.
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_CONT_REQ = @"CONF:RXQ:BER:TSET1:CONT ";
        public static string CONF_RXQ_BER_TSET2_CONT_REQ = @"CONF:RXQ:BER:TSET2:CONT ";
        public static string CONF_RXQ_BER_TSET3_CONT_REQ = @"CONF:RXQ:BER:TSET3:CONT ";
        public static string CONF_RXQ_BER_TSET4_CONT_REQ = @"CONF:RXQ:BER:TSET4:CONT ";
        public static string CONF_RXQ_BER_TSET5_CONT_REQ = @"CONF:RXQ:BER:TSET5:CONT ";
        /// <summary>
        /// CONT queries for the five test sets, listed after the five CONT prefixes, not
        /// interleaved with them.
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_CONT_QUERY = @"CONF:RXQ:BER:TSET1:CONT?
";
        public static string CONF_RXQ_BER_TSET2_CONT_QUERY = @"CONF:RXQ:BER:TSET2:CONT?
";
        public static string CONF_RXQ_BER_TSET3_CONT_QUERY = @"CONF:RXQ:BER:TSET3:CONT?
";
        public static string CONF_RXQ_BER_TSET4_CONT_QUERY = @"CONF:RXQ:BER:TSET4:CONT?
";
        public static string CONF_RXQ_BER_TSET5_CONT_QUERY = @"CONF:RXQ:BER:TSET5:CONT?
";
        /// <summary>
        /// Concatenating PARAM_OFF onto the TSET2 copy of this prefix gives
        /// "CONF:RXQ:BER:TSET2:CONT:STAT OFF", still with no terminator.
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_CONT_STAT_REQ = @"CONF:RXQ:BER:TSET1:CONT:STAT ";
        public static string CONF_RXQ_BER_TSET2_CONT_STAT_REQ = @"CONF:RXQ:BER:TSET2:CONT:STAT ";
        public static string CONF_RXQ_BER_TSET3_CONT_STAT_REQ = @"CONF:RXQ:BER:TSET3:CONT:STAT ";
        public static string CONF_RXQ_BER_TSET4_CONT_STAT_REQ = @"CONF:RXQ:BER:TSET4:CONT:STAT ";
        public static string CONF_RXQ_BER_TSET5_CONT_STAT_REQ = @"CONF:RXQ:BER:TSET5:CONT:STAT ";
        public static string CONF_RXQ_BER_TSET1_CONT_STAT_QUERY = @"CONF:RXQ:BER:TSET1:CONT:STAT?
";
        public static string CONF_RXQ_BER_TSET2_CONT_STAT_QUERY = @"CONF:RXQ:BER:TSET2:CONT:STAT?
";
        public static string CONF_RXQ_BER_TSET3_CONT_STAT_QUERY = @"CONF:RXQ:BER:TSET3:CONT:STAT?
";
        public static string CONF_RXQ_BER_TSET4_CONT_STAT_QUERY = @"CONF:RXQ:BER:TSET4:CONT:STAT?
";
        public static string CONF_RXQ_BER_TSET5_CONT_STAT_QUERY = @"CONF:RXQ:BER:TSET5:CONT:STAT?
";
        /// <summary>
        /// REP is the third level under CONT; its five prefixes and five queries use the same
        /// grouping as the STAT block above.
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_CONT_REP_REQ = @"CONF:RXQ:BER:TSET1:CONT:REP ";
        public static string CONF_RXQ_BER_TSET2_CONT_REP_REQ = @"CONF:RXQ:BER:TSET2:CONT:REP ";
        public static string CONF_RXQ_BER_TSET3_CONT_REP_REQ = @"CONF:RXQ:BER:TSET3:CONT:REP ";
        public static string CONF_RXQ_BER_TSET4_CONT_REP_REQ = @"CONF:RXQ:BER:TSET4:CONT:REP ";
        public static string CONF_RXQ_BER_TSET5_CONT_REP_REQ = @"CONF:RXQ:BER:TSET5:CONT:REP ";
        public static string CONF_RXQ_BER_TSET1_CONT_REP_QUERY = @"CONF:RXQ:BER:TSET1:CONT:REP?
";
        public static string CONF_RXQ_BER_TSET2_CONT_REP_QUERY = @"CONF:RXQ:BER:TSET2:CONT:REP?
";
        public static string CONF_RXQ_BER_TSET3_CONT_REP_QUERY = @"CONF:RXQ:BER:TSET3:CONT:REP?
";
        public static string CONF_RXQ_BER_TSET4_CONT_REP_QUERY = @"CONF:RXQ:BER:TSET4:CONT:REP?
";
        public static string CONF_RXQ_BER_TSET5_CONT_REP_QUERY = @"CONF:RXQ:BER:TSET5:CONT:REP?
";
        /// <summary>
        /// Per-test-set HSCH, independent of the MSIG and SSIG:TMOD HSCH headers.
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_HSCH_REQ = @"CONF:RXQ:BER:TSET1:HSCH ";
        public static string CONF_RXQ_BER_TSET2_HSCH_REQ = @"CONF:RXQ:BER:TSET2:HSCH ";
        public static string CONF_RXQ_BER_TSET3_HSCH_REQ = @"CONF:RXQ:BER:TSET3:HSCH ";
        public static string CONF_RXQ_BER_TSET4_HSCH_REQ = @"CONF:RXQ:BER:TSET4:HSCH ";
        public static string CONF_RXQ_BER_TSET5_HSCH_REQ = @"CONF:RXQ:BER:TSET5:HSCH ";
        public static string CONF_RXQ_BER_TSET1_HSCH_QUERY = @"CONF:RXQ:BER:TSET1:HSCH?
";
        public static string CONF_RXQ_BER_TSET2_HSCH_QUERY = @"CONF:RXQ:BER:TSET2:HSCH?
";
        public static string CONF_RXQ_BER_TSET3_HSCH_QUERY = @"CONF:RXQ:BER:TSET3:HSCH?
";
        public static string CONF_RXQ_BER_TSET4_HSCH_QUERY = @"CONF:RXQ:BER:TSET4:HSCH?
";
        public static string CONF_RXQ_BER_TSET5_HSCH_QUERY = @"CONF:RXQ:BER:TSET5:HSCH?
";
        /// <summary>
        /// PATT prefixes for the five test sets; the appended value follows the space unchanged.
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_PATT_REQ = @"CONF:RXQ:BER:TSET1:PATT ";
        public static string CONF_RXQ_BER_TSET2_PATT_REQ = @"CONF:RXQ:BER:TSET2:PATT ";
        public static string CONF_RXQ_BER_TSET3_PATT_REQ = @"CONF:RXQ:BER:TSET3:PATT ";
        public static string CONF_RXQ_BER_TSET4_PATT_REQ = @"CONF:RXQ:BER:TSET4:PATT ";
        public static string CONF_RXQ_BER_TSET5_PATT_REQ = @"CONF:RXQ:BER:TSET5:PATT ";
        public static string CONF_RXQ_BER_TSET1_PATT_QUERY = @"CONF:RXQ:BER:TSET1:PATT?
";
        public static string CONF_RXQ_BER_TSET2_PATT_QUERY = @"CONF:RXQ:BER:TSET2:PATT?
";
        public static string CONF_RXQ_BER_TSET3_PATT_QUERY = @"CONF:RXQ:BER:TSET3:PATT?
";
        public static string CONF_RXQ_BER_TSET4_PATT_QUERY = @"CONF:RXQ:BER:TSET4:PATT?
";
        public static string CONF_RXQ_BER_TSET5_PATT_QUERY = @"CONF:RXQ:BER:TSET5:PATT?
";
        /// <summary>
        /// PTYP per test set; the LOTS nodes that follow are laid out per test set, not per node.
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_PTYP_REQ = @"CONF:RXQ:BER:TSET1:PTYP ";
        public static string CONF_RXQ_BER_TSET2_PTYP_REQ = @"CONF:RXQ:BER:TSET2:PTYP ";
        public static string CONF_RXQ_BER_TSET3_PTYP_REQ = @"CONF:RXQ:BER:TSET3:PTYP ";
        public static string CONF_RXQ_BER_TSET4_PTYP_REQ = @"CONF:RXQ:BER:TSET4:PTYP ";
        public static string CONF_RXQ_BER_TSET5_PTYP_REQ = @"CONF:RXQ:BER:TSET5:PTYP ";
        public static string CONF_RXQ_BER_TSET1_PTYP_QUERY = @"CONF:RXQ:BER:TSET1:PTYP?
";
        public static string CONF_RXQ_BER_TSET2_PTYP_QUERY = @"CONF:RXQ:BER:TSET2:PTYP?
";
        public static string CONF_RXQ_BER_TSET3_PTYP_QUERY = @"CONF:RXQ:BER:TSET3:PTYP?
";
        public static string CONF_RXQ_BER_TSET4_PTYP_QUERY = @"CONF:RXQ:BER:TSET4:PTYP?
";
        public static string CONF_RXQ_BER_TSET5_PTYP_QUERY = @"CONF:RXQ:BER:TSET5:PTYP?
";
        /// <summary>
        /// The LOTS block runs from TSET1 through TSET5, nine packet nodes each, with every node
        /// written as a REQ directly followed by its QUERY, which makes 90 fields in total.
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_LOTS_DH1P_REQ = @"CONF:RXQ:BER:TSET1:LOTS:DH1P ";
        public static string CONF_RXQ_BER_TSET1_LOTS_DH1P_QUERY = @"CONF:RXQ:BER:TSET1:LOTS:DH1P?
";
        public static string CONF_RXQ_BER_TSET1_LOTS_DH3P_REQ = @"CONF:RXQ:BER:TSET1:LOTS:DH3P ";
        public static string CONF_RXQ_BER_TSET1_LOTS_DH3P_QUERY = @"CONF:RXQ:BER:TSET1:LOTS:DH3P?
";
        public static string CONF_RXQ_BER_TSET1_LOTS_DH5P_REQ = @"CONF:RXQ:BER:TSET1:LOTS:DH5P ";
        public static string CONF_RXQ_BER_TSET1_LOTS_DH5P_QUERY = @"CONF:RXQ:BER:TSET1:LOTS:DH5P?
";
        public static string CONF_RXQ_BER_TSET1_LOTS_E21P_REQ = @"CONF:RXQ:BER:TSET1:LOTS:E21P ";
        public static string CONF_RXQ_BER_TSET1_LOTS_E21P_QUERY = @"CONF:RXQ:BER:TSET1:LOTS:E21P?
";
        public static string CONF_RXQ_BER_TSET1_LOTS_E23P_REQ = @"CONF:RXQ:BER:TSET1:LOTS:E23P ";
        public static string CONF_RXQ_BER_TSET1_LOTS_E23P_QUERY = @"CONF:RXQ:BER:TSET1:LOTS:E23P?
";
        public static string CONF_RXQ_BER_TSET1_LOTS_E25P_REQ = @"CONF:RXQ:BER:TSET1:LOTS:E25P ";
        public static string CONF_RXQ_BER_TSET1_LOTS_E25P_QUERY = @"CONF:RXQ:BER:TSET1:LOTS:E25P?
";
        public static string CONF_RXQ_BER_TSET1_LOTS_E31P_REQ = @"CONF:RXQ:BER:TSET1:LOTS:E31P ";
        public static string CONF_RXQ_BER_TSET1_LOTS_E31P_QUERY = @"CONF:RXQ:BER:TSET1:LOTS:E31P?
";
        public static string CONF_RXQ_BER_TSET1_LOTS_E33P_REQ = @"CONF:RXQ:BER:TSET1:LOTS:E33P ";
        public static string CONF_RXQ_BER_TSET1_LOTS_E33P_QUERY = @"CONF:RXQ:BER:TSET1:LOTS:E33P?
";
        public static string CONF_RXQ_BER_TSET1_LOTS_E35P_REQ = @"CONF:RXQ:BER:TSET1:LOTS:E35P ";
        public static string CONF_RXQ_BER_TSET1_LOTS_E35P_QUERY = @"CONF:RXQ:BER:TSET1:LOTS:E35P?
";
        /// <summary>
        /// Start of TSET2's LOTS nodes, identical to TSET1's apart from the digit.
        /// </summary>
        public static string CONF_RXQ_BER_TSET2_LOTS_DH1P_REQ = @"CONF:RXQ:BER:TSET2:LOTS:DH1P ";
        public static string CONF_RXQ_BER_TSET2_LOTS_DH1P_QUERY = @"CONF:RXQ:BER:TSET2:LOTS:DH1P?
";
        public static string CONF_RXQ_BER_TSET2_LOTS_DH3P_REQ = @"CONF:RXQ:BER:TSET2:LOTS:DH3P ";
        public static string CONF_RXQ_BER_TSET2_LOTS_DH3P_QUERY = @"CONF:RXQ:BER:TSET2:LOTS:DH3P?
";
        public static string CONF_RXQ_BER_TSET2_LOTS_DH5P_REQ = @"CONF:RXQ:BER:TSET2:LOTS:DH5P ";
        public static string CONF_RXQ_BER_TSET2_LOTS_DH5P_QUERY = @"CONF:RXQ:BER:TSET2:LOTS:DH5P?
";
        public static string CONF_RXQ_BER_TSET2_LOTS_E21P_REQ = @"CONF:RXQ:BER:TSET2:LOTS:E21P ";
        public static string CONF_RXQ_BER_TSET2_LOTS_E21P_QUERY = @"CONF:RXQ:BER:TSET2:LOTS:E21P?
";
        public static string CONF_RXQ_BER_TSET2_LOTS_E23P_REQ = @"CONF:RXQ:BER:TSET2:LOTS:E23P ";
        public static string CONF_RXQ_BER_TSET2_LOTS_E23P_QUERY = @"CONF:RXQ:BER:TSET2:LOTS:E23P?
";
        public static string CONF_RXQ_BER_TSET2_LOTS_E25P_REQ = @"CONF:RXQ:BER:TSET2:LOTS:E25P ";
        public static string CONF_RXQ_BER_TSET2_LOTS_E25P_QUERY = @"CONF:RXQ:BER:TSET2:LOTS:E25P?
";
        public static string CONF_RXQ_BER_TSET2_LOTS_E31P_REQ = @"CONF:RXQ:BER:TSET2:LOTS:E31P ";
        public static string CONF_RXQ_BER_TSET2_LOTS_E31P_QUERY = @"CONF:RXQ:BER:TSET2:LOTS:E31P?
";
        public static string CONF_RXQ_BER_TSET2_LOTS_E33P_REQ = @"CONF:RXQ:BER:TSET2:LOTS:E33P ";
        public static string CONF_RXQ_BER_TSET2_LOTS_E33P_QUERY = @"CONF:RXQ:BER:TSET2:LOTS:E33P?
";
        public static string CONF_RXQ_BER_TSET2_LOTS_E35P_REQ = @"CONF:RXQ:BER:TSET2:LOTS:E35P ";
        public static string CONF_RXQ_BER_TSET2_LOTS_E35P_QUERY = @"CONF:RXQ:BER:TSET2:LOTS:E35P?
";
        /// <summary>
        /// For scale, "CONF:RXQ:BER:TSET3:LOTS:DH1P " is 29 characters including the trailing
        /// space, before any value or terminator is added.
        /// </summary>
        public static string CONF_RXQ_BER_TSET3_LOTS_DH1P_REQ = @"CONF:RXQ:BER:TSET3:LOTS:DH1P ";
        public static string CONF_RXQ_BER_TSET3_LOTS_DH1P_QUERY = @"CONF:RXQ:BER:TSET3:LOTS:DH1P?
";
        public static string CONF_RXQ_BER_TSET3_LOTS_DH3P_REQ = @"CONF:RXQ:BER:TSET3:LOTS:DH3P ";
        public static string CONF_RXQ_BER_TSET3_LOTS_DH3P_QUERY = @"CONF:RXQ:BER:TSET3:LOTS:DH3P?
";
        public static string CONF_RXQ_BER_TSET3_LOTS_DH5P_REQ = @"CONF:RXQ:BER:TSET3:LOTS:DH5P ";
        public static string CONF_RXQ_BER_TSET3_LOTS_DH5P_QUERY = @"CONF:RXQ:BER:TSET3:LOTS:DH5P?
";
        public static string CONF_RXQ_BER_TSET3_LOTS_E21P_REQ = @"CONF:RXQ:BER:TSET3:LOTS:E21P ";
        public static string CONF_RXQ_BER_TSET3_LOTS_E21P_QUERY = @"CONF:RXQ:BER:TSET3:LOTS:E21P?
";
        public static string CONF_RXQ_BER_TSET3_LOTS_E23P_REQ = @"CONF:RXQ:BER:TSET3:LOTS:E23P ";
        public static string CONF_RXQ_BER_TSET3_LOTS_E23P_QUERY = @"CONF:RXQ:BER:TSET3:LOTS:E23P?
";
        public static string CONF_RXQ_BER_TSET3_LOTS_E25P_REQ = @"CONF:RXQ:BER:TSET3:LOTS:E25P ";
        public static string CONF_RXQ_BER_TSET3_LOTS_E25P_QUERY = @"CONF:RXQ:BER:TSET3:LOTS:E25P?
";
        public static string CONF_RXQ_BER_TSET3_LOTS_E31P_REQ = @"CONF:RXQ:BER:TSET3:LOTS:E31P ";
        public static string CONF_RXQ_BER_TSET3_LOTS_E31P_QUERY = @"CONF:RXQ:BER:TSET3:LOTS:E31P?
";
        public static string CONF_RXQ_BER_TSET3_LOTS_E33P_REQ = @"CONF:RXQ:BER:TSET3:LOTS:E33P ";
        public static string CONF_RXQ_BER_TSET3_LOTS_E33P_QUERY = @"CONF:RXQ:BER:TSET3:LOTS:E33P?
";
        public static string CONF_RXQ_BER_TSET3_LOTS_E35P_REQ = @"CONF:RXQ:BER:TSET3:LOTS:E35P ";
        public static string CONF_RXQ_BER_TSET3_LOTS_E35P_QUERY = @"CONF:RXQ:BER:TSET3:LOTS:E35P?
";
        /// <summary>
        /// TSET4 LOTS nodes: the same nine packet entries, in the same order.
        /// </summary>
        public static string CONF_RXQ_BER_TSET4_LOTS_DH1P_REQ = @"CONF:RXQ:BER:TSET4:LOTS:DH1P ";
        public static string CONF_RXQ_BER_TSET4_LOTS_DH1P_QUERY = @"CONF:RXQ:BER:TSET4:LOTS:DH1P?
";
        public static string CONF_RXQ_BER_TSET4_LOTS_DH3P_REQ = @"CONF:RXQ:BER:TSET4:LOTS:DH3P ";
        public static string CONF_RXQ_BER_TSET4_LOTS_DH3P_QUERY = @"CONF:RXQ:BER:TSET4:LOTS:DH3P?
";
        public static string CONF_RXQ_BER_TSET4_LOTS_DH5P_REQ = @"CONF:RXQ:BER:TSET4:LOTS:DH5P ";
        public static string CONF_RXQ_BER_TSET4_LOTS_DH5P_QUERY = @"CONF:RXQ:BER:TSET4:LOTS:DH5P?
";
        public static string CONF_RXQ_BER_TSET4_LOTS_E21P_REQ = @"CONF:RXQ:BER:TSET4:LOTS:E21P ";
        public static string CONF_RXQ_BER_TSET4_LOTS_E21P_QUERY = @"CONF:RXQ:BER:TSET4:LOTS:E21P?
";
        public static string CONF_RXQ_BER_TSET4_LOTS_E23P_REQ = @"CONF:RXQ:BER:TSET4:LOTS:E23P ";
        public static string CONF_RXQ_BER_TSET4_LOTS_E23P_QUERY = @"CONF:RXQ:BER:TSET4:LOTS:E23P?
";
        public static string CONF_RXQ_BER_TSET4_LOTS_E25P_REQ = @"CONF:RXQ:BER:TSET4:LOTS:E25P ";
        public static string CONF_RXQ_BER_TSET4_LOTS_E25P_QUERY = @"CONF:RXQ:BER:TSET4:LOTS:E25P?
";
        public static string CONF_RXQ_BER_TSET4_LOTS_E31P_REQ = @"CONF:RXQ:BER:TSET4:LOTS:E31P ";
        public static string CONF_RXQ_BER_TSET4_LOTS_E31P_QUERY = @"CONF:RXQ:BER:TSET4:LOTS:E31P?
";
        public static string CONF_RXQ_BER_TSET4_LOTS_E33P_REQ = @"CONF:RXQ:BER:TSET4:LOTS:E33P ";
        public static string CONF_RXQ_BER_TSET4_LOTS_E33P_QUERY = @"CONF:RXQ:BER:TSET4:LOTS:E33P?
";
        public static string CONF_RXQ_BER_TSET4_LOTS_E35P_REQ = @"CONF:RXQ:BER:TSET4:LOTS:E35P ";
        public static string CONF_RXQ_BER_TSET4_LOTS_E35P_QUERY = @"CONF:RXQ:BER:TSET4:LOTS:E35P?
";
        /// <summary>
        /// TSET5 LOTS nodes, the last of the five copies. The per-node grouping of five REQs and
        /// then five QUERYs resumes with WHIT.
        /// </summary>
        public static string CONF_RXQ_BER_TSET5_LOTS_DH1P_REQ = @"CONF:RXQ:BER:TSET5:LOTS:DH1P ";
        public static string CONF_RXQ_BER_TSET5_LOTS_DH1P_QUERY = @"CONF:RXQ:BER:TSET5:LOTS:DH1P?
";
        public static string CONF_RXQ_BER_TSET5_LOTS_DH3P_REQ = @"CONF:RXQ:BER:TSET5:LOTS:DH3P ";
        public static string CONF_RXQ_BER_TSET5_LOTS_DH3P_QUERY = @"CONF:RXQ:BER:TSET5:LOTS:DH3P?
";
        public static string CONF_RXQ_BER_TSET5_LOTS_DH5P_REQ = @"CONF:RXQ:BER:TSET5:LOTS:DH5P ";
        public static string CONF_RXQ_BER_TSET5_LOTS_DH5P_QUERY = @"CONF:RXQ:BER:TSET5:LOTS:DH5P?
";
        public static string CONF_RXQ_BER_TSET5_LOTS_E21P_REQ = @"CONF:RXQ:BER:TSET5:LOTS:E21P ";
        public static string CONF_RXQ_BER_TSET5_LOTS_E21P_QUERY = @"CONF:RXQ:BER:TSET5:LOTS:E21P?
";
        public static string CONF_RXQ_BER_TSET5_LOTS_E23P_REQ = @"CONF:RXQ:BER:TSET5:LOTS:E23P ";
        public static string CONF_RXQ_BER_TSET5_LOTS_E23P_QUERY = @"CONF:RXQ:BER:TSET5:LOTS:E23P?
";
        public static string CONF_RXQ_BER_TSET5_LOTS_E25P_REQ = @"CONF:RXQ:BER:TSET5:LOTS:E25P ";
        public static string CONF_RXQ_BER_TSET5_LOTS_E25P_QUERY = @"CONF:RXQ:BER:TSET5:LOTS:E25P?
";
        public static string CONF_RXQ_BER_TSET5_LOTS_E31P_REQ = @"CONF:RXQ:BER:TSET5:LOTS:E31P ";
        public static string CONF_RXQ_BER_TSET5_LOTS_E31P_QUERY = @"CONF:RXQ:BER:TSET5:LOTS:E31P?
";
        public static string CONF_RXQ_BER_TSET5_LOTS_E33P_REQ = @"CONF:RXQ:BER:TSET5:LOTS:E33P ";
        public static string CONF_RXQ_BER_TSET5_LOTS_E33P_QUERY = @"CONF:RXQ:BER:TSET5:LOTS:E33P?
";
        public static string CONF_RXQ_BER_TSET5_LOTS_E35P_REQ = @"CONF:RXQ:BER:TSET5:LOTS:E35P ";
        public static string CONF_RXQ_BER_TSET5_LOTS_E35P_QUERY = @"CONF:RXQ:BER:TSET5:LOTS:E35P?
";
        /// <summary>
        /// WHIT per test set, the same last node as CONF_SSIG_TMOD_LBT_WHIT_REQ in the SSIG group.
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_WHIT_REQ = @"CONF:RXQ:BER:TSET1:WHIT ";
        public static string CONF_RXQ_BER_TSET2_WHIT_REQ = @"CONF:RXQ:BER:TSET2:WHIT ";
        public static string CONF_RXQ_BER_TSET3_WHIT_REQ = @"CONF:RXQ:BER:TSET3:WHIT ";
        public static string CONF_RXQ_BER_TSET4_WHIT_REQ = @"CONF:RXQ:BER:TSET4:WHIT ";
        public static string CONF_RXQ_BER_TSET5_WHIT_REQ = @"CONF:RXQ:BER:TSET5:WHIT ";
        public static string CONF_RXQ_BER_TSET1_WHIT_QUERY = @"CONF:RXQ:BER:TSET1:WHIT?
";
        public static string CONF_RXQ_BER_TSET2_WHIT_QUERY = @"CONF:RXQ:BER:TSET2:WHIT?
";
        public static string CONF_RXQ_BER_TSET3_WHIT_QUERY = @"CONF:RXQ:BER:TSET3:WHIT?
";
        public static string CONF_RXQ_BER_TSET4_WHIT_QUERY = @"CONF:RXQ:BER:TSET4:WHIT?
";
        public static string CONF_RXQ_BER_TSET5_WHIT_QUERY = @"CONF:RXQ:BER:TSET5:WHIT?
";
        /// <summary>
        /// DEL prefixes; the queries for the same five headers follow them.
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_DEL_REQ = @"CONF:RXQ:BER:TSET1:DEL ";
        public static string CONF_RXQ_BER_TSET2_DEL_REQ = @"CONF:RXQ:BER:TSET2:DEL ";
        public static string CONF_RXQ_BER_TSET3_DEL_REQ = @"CONF:RXQ:BER:TSET3:DEL ";
        public static string CONF_RXQ_BER_TSET4_DEL_REQ = @"CONF:RXQ:BER:TSET4:DEL ";
        public static string CONF_RXQ_BER_TSET5_DEL_REQ = @"CONF:RXQ:BER:TSET5:DEL ";
        public static string CONF_RXQ_BER_TSET1_DEL_QUERY = @"CONF:RXQ:BER:TSET1:DEL?
";
        public static string CONF_RXQ_BER_TSET2_DEL_QUERY = @"CONF:RXQ:BER:TSET2:DEL?
";
        public static string CONF_RXQ_BER_TSET3_DEL_QUERY = @"CONF:RXQ:BER:TSET3:DEL?
";
        public static string CONF_RXQ_BER_TSET4_DEL_QUERY = @"CONF:RXQ:BER:TSET4:DEL?
";
        public static string CONF_RXQ_BER_TSET5_DEL_QUERY = @"CONF:RXQ:BER:TSET5:DEL?
";
        /// <summary>
        /// DEF root per test set, under DEF:RXQ:BER:TSETn; the LIM variants further down extend the
        /// same header with :LIM.
        /// </summary>
        public static string DEF_RXQ_BER_TSET1_REQ = @"DEF:RXQ:BER:TSET1 ";
        public static string DEF_RXQ_BER_TSET2_REQ = @"DEF:RXQ:BER:TSET2 ";
        public static string DEF_RXQ_BER_TSET3_REQ = @"DEF:RXQ:BER:TSET3 ";
        public static string DEF_RXQ_BER_TSET4_REQ = @"DEF:RXQ:BER:TSET4 ";
        public static string DEF_RXQ_BER_TSET5_REQ = @"DEF:RXQ:BER:TSET5 ";
        /// <summary>
        /// Query text is the DEF prefix with the space replaced by "?" and a line break.
        /// </summary>
        public static string DEF_RXQ_BER_TSET1_QUERY = @"DEF:RXQ:BER:TSET1?
";
        public static string DEF_RXQ_BER_TSET2_QUERY = @"DEF:RXQ:BER:TSET2?
";
        public static string DEF_RXQ_BER_TSET3_QUERY = @"DEF:RXQ:BER:TSET3?
";
        public static string DEF_RXQ_BER_TSET4_QUERY = @"DEF:RXQ:BER:TSET4?
";
        public static string DEF_RXQ_BER_TSET5_QUERY = @"DEF:RXQ:BER:TSET5?
";
        /// <summary>
        /// VAL and ENAB are sibling nodes under LIM:SCAL:ASYM. Each takes its own argument after
        /// the space, and they are written as separate commands.
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_LIM_SCAL_ASYM_VAL_REQ = @"CONF:RXQ:BER:TSET1:LIM:SCAL:ASYM:VAL ";
        public static string CONF_RXQ_BER_TSET2_LIM_SCAL_ASYM_VAL_REQ = @"CONF:RXQ:BER:TSET2:LIM:SCAL:ASYM:VAL ";
        public static string CONF_RXQ_BER_TSET3_LIM_SCAL_ASYM_VAL_REQ = @"CONF:RXQ:BER:TSET3:LIM:SCAL:ASYM:VAL ";
        public static string CONF_RXQ_BER_TSET4_LIM_SCAL_ASYM_VAL_REQ = @"CONF:RXQ:BER:TSET4:LIM:SCAL:ASYM:VAL ";
        public static string CONF_RXQ_BER_TSET5_LIM_SCAL_ASYM_VAL_REQ = @"CONF:RXQ:BER:TSET5:LIM:SCAL:ASYM:VAL ";
        /// <summary>
        /// Read-back of the VAL node for each test set.
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_LIM_SCAL_ASYM_VAL_QUERY = @"CONF:RXQ:BER:TSET1:LIM:SCAL:ASYM:VAL?
";
        public static string CONF_RXQ_BER_TSET2_LIM_SCAL_ASYM_VAL_QUERY = @"CONF:RXQ:BER:TSET2:LIM:SCAL:ASYM:VAL?
";
        public static string CONF_RXQ_BER_TSET3_LIM_SCAL_ASYM_VAL_QUERY = @"CONF:RXQ:BER:TSET3:LIM:SCAL:ASYM:VAL?
";
        public static string CONF_RXQ_BER_TSET4_LIM_SCAL_ASYM_VAL_QUERY = @"CONF:RXQ:BER:TSET4:LIM:SCAL:ASYM:VAL?
";
        public static string CONF_RXQ_BER_TSET5_LIM_SCAL_ASYM_VAL_QUERY = @"CONF:RXQ:BER:TSET5:LIM:SCAL:ASYM:VAL?
";
        /// <summary>
        /// Concatenating PARAM_ON onto the TSET1 copy gives "CONF:RXQ:BER:TSET1:LIM:SCAL:ASYM:ENAB
        /// ON".
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_LIM_SCAL_ASYM_ENAB_REQ = @"CONF:RXQ:BER:TSET1:LIM:SCAL:ASYM:ENAB ";
        public static string CONF_RXQ_BER_TSET2_LIM_SCAL_ASYM_ENAB_REQ = @"CONF:RXQ:BER:TSET2:LIM:SCAL:ASYM:ENAB ";
        public static string CONF_RXQ_BER_TSET3_LIM_SCAL_ASYM_ENAB_REQ = @"CONF:RXQ:BER:TSET3:LIM:SCAL:ASYM:ENAB ";
        public static string CONF_RXQ_BER_TSET4_LIM_SCAL_ASYM_ENAB_REQ = @"CONF:RXQ:BER:TSET4:LIM:SCAL:ASYM:ENAB ";
        public static string CONF_RXQ_BER_TSET5_LIM_SCAL_ASYM_ENAB_REQ = @"CONF:RXQ:BER:TSET5:LIM:SCAL:ASYM:ENAB ";
        /// <summary>
        /// ENAB queries, one per test set, ordered TSET1 to TSET5.
        /// </summary>
        public static string CONF_RXQ_BER_TSET1_LIM_SCAL_ASYM_ENAB_QUERY = @"CONF:RXQ:BER:TSET1:LIM:SCAL:ASYM:ENAB?
";
        public static string CONF_RXQ_BER_TSET2_LIM_SCAL_ASYM_ENAB_QUERY = @"CONF:RXQ:BER:TSET2:LIM:SCAL:ASYM:ENAB?
";
        public static string CONF_RXQ_BER_TSET3_LIM_SCAL_ASYM_ENAB_QUERY = @"CONF:RXQ:BER:TSET3:LIM:SCAL:ASYM:ENAB?
";
        public static string CONF_RXQ_BER_TSET4_LIM_SCAL_ASYM_ENAB_QUERY = @"CONF:RXQ:BER:TSET4:LIM:SCAL:ASYM:ENAB?
";
        public static string CONF_RXQ_BER_TSET5_LIM_SCAL_ASYM_ENAB_QUERY = @"CONF:RXQ:BER:TSET5:LIM:SCAL:ASYM:ENAB?
";
        /// <summary>
        /// A StartsWith test on "DEF:RXQ:BER:TSET1" matches both this LIM header and
        /// DEF_RXQ_BER_TSET1_REQ. The stored prefixes differ at the character after TSET1: a colon
        /// here, a space there.
        /// </summary>
        public static string DEF_RXQ_BER_TSET1_LIM_REQ = @"DEF:RXQ:BER:TSET1:LIM ";
        public static string DEF_RXQ_BER_TSET2_LIM_REQ = @"DEF:RXQ:BER:TSET2:LIM ";
        public static string DEF_RXQ_BER_TSET3_LIM_REQ = @"DEF:RXQ:BER:TSET3:LIM ";
        public static string DEF_RXQ_BER_TSET4_LIM_REQ = @"DEF:RXQ:BER:TSET4:LIM ";
        public static string DEF_RXQ_BER_TSET5_LIM_REQ = @"DEF:RXQ:BER:TSET5:LIM ";
        /// <summary>
        /// DEF ... LIM queries, the last per-test-set fields.
        /// </summary>
        public static string DEF_RXQ_BER_TSET1_LIM_QUERY = @"DEF:RXQ:BER:TSET1:LIM?
";
        public static string DEF_RXQ_BER_TSET2_LIM_QUERY = @"DEF:RXQ:BER:TSET2:LIM?
";
        public static string DEF_RXQ_BER_TSET3_LIM_QUERY = @"DEF:RXQ:BER:TSET3:LIM?
";
        public static string DEF_RXQ_BER_TSET4_LIM_QUERY = @"DEF:RXQ:BER:TSET4:LIM?
";
        public static string DEF_RXQ_BER_TSET5_LIM_QUERY = @"DEF:RXQ:BER:TSET5:LIM?
";
        /// <summary>
        /// Three result queries close the BER group: FETC:RXQ:BER?, its :DET extension, and
        /// CALC:RXQ:BER:MATC:LIM?. None of them has a REQ counterpart.
        /// </summary>
        public static string FETC_RXQ_BER_QUERY = @"FETC:RXQ:BER?
";
        /// <summary>
        /// Extends FETC:RXQ:BER with :DET, so a prefix test on the shorter header matches this one
        /// too.
        /// </summary>
        public static string FETC_RXQ_BER_DET_QUERY = @"FETC:RXQ:BER:DET?
";
        /// <summary>
        /// Uses the CALC root instead of FETC. This is the last command string and the last entry
        /// in CBT32_SCPI_ARRAY.
        /// </summary>
        public static string CALC_RXQ_BER_MATC_LIM_QUERY = @"CALC:RXQ:BER:MATC:LIM?
";

        /// <summary>
        /// Argument words, not commands: they have no trailing space and no terminator, and
        /// CBT32_SCPI_ARRAY leaves them out. Appending one to a space-terminated prefix fills in
        /// the argument, but a line terminator still has to follow.
        /// </summary>
        public static string PARAM_ON = "ON";
        /// <summary>
        /// Like every field in this struct, this is a writable static, not a constant. Assigning it
        /// a new value changes every later concatenation that reads it.
        /// </summary>
        public static string PARAM_OFF = "OFF";

        /// <summary>
        /// Static initializers run in textual order, so this array is built after all the fields
        /// above have their values; moving it above them would fill it with nulls. It copies the
        /// references at type initialization, so later assignments to a field do not show up here.
        /// Entries follow declaration order, so adding a field earlier in the list shifts the index
        /// of every later entry.
        /// </summary>
        public static string[] CBT32_SCPI_ARRAY = new[]{
                                                             GTL_REQ,
                                                             SYST_REM_RDM_REQ,
                                                             IDN_QUERY,
                                                             OPT_QUERY,
                                                             SWITCH_SECONDRY_REQ,
                                                             NONVOLATILE_DISABLE_REQ,
                                                             REMOTE_DISPLAY_ON_REQ,
                                                             REMOTE_DISPLAY_OFF_REQ,
                                                             RESET_REQ,
                                                             CLEAR_REQ,
                                                             OP_COMPLETE_QUERY,
                                                             DISP_FILTER_ON_REQ,
                                                             DISP_FILTER_OFF_REQ,
                                                             FUNC_GROUP_QUERY,
                                                             REMOTE_DISPLAY_QUERY,
                                                             READ_STATUS_BYTE_QUERY,
                                                             SYST_ERR_QUERY,
                                                             PROC_SIGN_ACT_TEST_REQ,
                                                             PROC_SIGN_ACT_STANDBY_REQ,
                                                             SIGN_STAT_QUERY,
                                                             INIT_RXQ_PER_REQ,
                                                             STOP_RXQ_PER_REQ,
                                                             CONF_RXQ_RQG_LEV_REQ,
                                                             CONF_RXQ_RQG_LEV_QUERY,
                                                             CONF_RXQ_RQG_FREQ_REQ,
                                                             CONF_RXQ_RQG_FREQ_QUERY,
                                                             CONF_RXQ_RQG_FREQ_UNIT_REQ,
                                                             CONF_RXQ_RQG_FREQ_UNIT_QUERY,
                                                             CONF_RXQ_PER_CONT_STAT_REQ,
                                                             CONF_RXQ_PER_CONT_STAT_QUERY,
                                                             FETC_RXQ_PER_STAT_QUERY,
                                                             CONF_RXQ_RQG_PTYP_REQ,
                                                             CONF_RXQ_RQG_PTYP_QUERY,
                                                             CONF_RXQ_RQG_ADAD_REQ,
                                                             CONF_RXQ_RQG_ADAD_QUERY,
                                                             CONF_RXQ_RQG_PATT_REQ,
                                                             CONF_RXQ_RQG_PATT_QUERY,
                                                             CONF_RXQ_RQG_PLEN_REQ,
                                                             CONF_RXQ_RQG_PLEN_QUERY,
                                                             PROC_SIGN_ACT_REQ,
                                                             PROC_SIGN_ACT_QUERY,
                                                             SENS_SIGN_XST_QUERY,
                                                             SENS_SIGN_STAT_QUERY,
                                                             FETC_SIGN_PTAR_QUERY,
                                                             CONF_SIGN_PTAR_REQ,
                                                             CONF_SIGN_PTAR_QUERY,
                                                             CONF_MSIG_TXL_REQ,
                                                             CONF_MSIG_TXL_QUERY,
                                                             CONF_MSIG_BDAD_REQ,
                                                             CONF_MSIG_BDAD_QUERY,
                                                             CONF_MSIG_SVT_REQ,
                                                             CONF_MSIG_SVT_QUERY,
                                                             CONF_MSIG_HSCH_REQ,
                                                             CONF_MSIG_HSCH_QUERY,
                                                             CONF_MSIG_INQ_ILEN_REQ,
                                                             CONF_MSIG_INQ_ILEN_QUERY,
                                                             CONF_MSIG_INQ_NOR_REQ,
                                                             CONF_MSIG_INQ_NOR_QUERY,
                                                             CONF_MSIG_PAG_TOUT_REQ,
                                                             CONF_MSIG_PAG_TOUT_QUERY,
                                                             CONF_MSIG_PAG_PSRM_REQ,
                                                             CONF_MSIG_PAG_PSRM_QUERY,
                                                             CONF_MSIG_PAG_TARG_REQ,
                                                             CONF_MSIG_PAG_TARG_QUERY,
                                                             DEF_MSIG_PAG_REQ,
                                                             DEF_MSIG_PAG_QUERY,
                                                             DEF_MSIG_REQ,
                                                             DEF_MSIG_QUERY,
                                                             CONF_DUT_AUTH_ENAB_REQ,
                                                             CONF_DUT_AUTH_ENAB_QUERY,
                                                             CONF_DUT_PINC_REQ,
                                                             CONF_DUT_PINC_QUERY,
                                                             CONF_DUT_STOR_LINK_KEYS_REQ,
                                                             CONF_DUT_STOR_LINK_KEYS_QUERY,
                                                             CONF_SSIG_PCTR_REQ,
                                                             CONF_SSIG_PCTR_QUERY,
                                                             CONF_SSIG_TMOD_TMTY_REQ,
                                                             CONF_SSIG_TMOD_TMTY_QUERY,
                                                             CONF_SSIG_TMOD_HSCH_REQ,
                                                             CONF_SSIG_TMOD_HSCH_QUERY,
                                                             CONF_SSIG_TMODE_FREQ_UNIT_REQ,
                                                             CONF_SSIG_TMODE_FREQ_UNIT_QUERY,
                                                             CONF_SSIG_TMOD_TXT_FREQ_REQ,
                                                             CONF_SSIG_TMOD_TXT_FREQ_QUERY,
                                                             CONF_SSIG_TMOD_TXT_PATT_REQ,
                                                             CONF_SSIG_TMOD_TXT_PATT_QUERY,
                                                             CONF_SSIG_TMOD_TXT_PTYP_REQ,
                                                             CONF_SSIG_TMOD_TXT_PTYP_QUERY,
                                                             CONF_SSIG_TMOD_TXT_LOTS_DH1P_REQ,
                                                             CONF_SSIG_TMOD_TXT_LOTS_DH1P_QUERY,
                                                             CONF_SSIG_TMOD_TXT_LOTS_DH3P_REQ,
                                                             CONF_SSIG_TMOD_TXT_LOTS_DH3P_QUERY,
                                                             CONF_SSIG_TMOD_TXT_LOTS_DH5P_REQ,
                                                             CONF_SSIG_TMOD_TXT_LOTS_DH5P_QUERY,
                                                             CONF_SSIG_TMOD_TXT_LOTS_E21P_REQ,
                                                             CONF_SSIG_TMOD_TXT_LOTS_E21P_QUERY,
                                                             CONF_SSIG_TMOD_TXT_LOTS_E23P_REQ,
                                                             CONF_SSIG_TMOD_TXT_LOTS_E23P_QUERY,
                                                             CONF_SSIG_TMOD_TXT_LOTS_E25P_REQ,
                                                             CONF_SSIG_TMOD_TXT_LOTS_E25P_QUERY,
                                                             CONF_SSIG_TMOD_TXT_LOTS_E31P_REQ,
                                                             CONF_SSIG_TMOD_TXT_LOTS_E31P_QUERY,
                                                             CONF_SSIG_TMOD_TXT_LOTS_E33P_REQ,
                                                             CONF_SSIG_TMOD_TXT_LOTS_E33P_QUERY,
                                                             CONF_SSIG_TMOD_TXT_LOTS_E35P_REQ,
                                                             CONF_SSIG_TMOD_TXT_LOTS_E35P_QUERY,
                                                             CONF_SSIG_TMOD_LBT_FREQ_REQ,
                                                             CONF_SSIG_TMOD_LBT_FREQ_QUERY,
                                                             CONF_SSIG_TMOD_LBT_PATT_REQ,
                                                             CONF_SSIG_TMOD_LBT_PATT_QUERY,
                                                             CONF_SSIG_TMOD_LBT_UDL_REQ,
                                                             CONF_SSIG_TMOD_LBT_UDL_QUERY,
                                                             CONF_SSIG_TMOD_LBT_UDD_REQ,
                                                             CONF_SSIG_TMOD_LBT_UDD_QUERY,
                                                             CONF_SSIG_TMOD_LBT_PTYP_REQ,
                                                             CONF_SSIG_TMOD_LBT_PTYP_QUERY,
                                                             CONF_SSIG_TMOD_LBT_LOTS_DH1P_REQ,
                                                             CONF_SSIG_TMOD_LBT_LOTS_DH1P_QUERY,
                                                             CONF_SSIG_TMOD_LBT_LOTS_DH3P_REQ,
                                                             CONF_SSIG_TMOD_LBT_LOTS_DH3P_QUERY,
                                                             CONF_SSIG_TMOD_LBT_LOTS_DH5P_REQ,
                                                             CONF_SSIG_TMOD_LBT_LOTS_DH5P_QUERY,
                                                             CONF_SSIG_TMOD_LBT_LOTS_E21P_REQ,
                                                             CONF_SSIG_TMOD_LBT_LOTS_E21P_QUERY,
                                                             CONF_SSIG_TMOD_LBT_LOTS_E23P_REQ,
                                                             CONF_SSIG_TMOD_LBT_LOTS_E23P_QUERY,
                                                             CONF_SSIG_TMOD_LBT_LOTS_E25P_REQ,
                                                             CONF_SSIG_TMOD_LBT_LOTS_E25P_QUERY,
                                                             CONF_SSIG_TMOD_LBT_LOTS_E31P_REQ,
                                                             CONF_SSIG_TMOD_LBT_LOTS_E31P_QUERY,
                                                             CONF_SSIG_TMOD_LBT_LOTS_E33P_REQ,
                                                             CONF_SSIG_TMOD_LBT_LOTS_E33P_QUERY,
                                                             CONF_SSIG_TMOD_LBT_LOTS_E35P_REQ,
                                                             CONF_SSIG_TMOD_LBT_LOTS_E35P_QUERY,
                                                             CONF_SSIG_TMOD_LBT_WHIT_REQ,
                                                             CONF_SSIG_TMOD_LBT_WHIT_QUERY,
                                                             DEF_SSIG_TMOD_REQ,
                                                             DEF_SSIG_TMOD_QUERY,
                                                             DEF_SSIG_REQ,
                                                             DEF_SSIG_QUERY,
                                                             INIT_RXQ_BER_REQ,
                                                             ABOR_RXQ_BER_REQ,
                                                             STOP_RXQ_BER_REQ,
                                                             CONT_RXQ_BER_REQ,
                                                             CONF_RXQ_BER_TSET1_LEV_REQ,
                                                             CONF_RXQ_BER_TSET2_LEV_REQ,
                                                             CONF_RXQ_BER_TSET3_LEV_REQ,
                                                             CONF_RXQ_BER_TSET4_LEV_REQ,
                                                             CONF_RXQ_BER_TSET5_LEV_REQ,
                                                             CONF_RXQ_BER_TSET1_LEV_QUERY,
                                                             CONF_RXQ_BER_TSET2_LEV_QUERY,
                                                             CONF_RXQ_BER_TSET3_LEV_QUERY,
                                                             CONF_RXQ_BER_TSET4_LEV_QUERY,
                                                             CONF_RXQ_BER_TSET5_LEV_QUERY,
                                                             CONF_RXQ_BER_TSET_REQ,
                                                             FETC_RXQ_BER_STAT_QUERY,
                                                             CONF_RXQ_BER_TSET1_CONT_REQ,
                                                             CONF_RXQ_BER_TSET2_CONT_REQ,
                                                             CONF_RXQ_BER_TSET3_CONT_REQ,
                                                             CONF_RXQ_BER_TSET4_CONT_REQ,
                                                             CONF_RXQ_BER_TSET5_CONT_REQ,
                                                             CONF_RXQ_BER_TSET1_CONT_QUERY,
                                                             CONF_RXQ_BER_TSET2_CONT_QUERY,
                                                             CONF_RXQ_BER_TSET3_CONT_QUERY,
                                                             CONF_RXQ_BER_TSET4_CONT_QUERY,
                                                             CONF_RXQ_BER_TSET5_CONT_QUERY,
                                                             CONF_RXQ_BER_TSET1_CONT_STAT_REQ,
                                                             CONF_RXQ_BER_TSET2_CONT_STAT_REQ,
                                                             CONF_RXQ_BER_TSET3_CONT_STAT_REQ,
                                                             CONF_RXQ_BER_TSET4_CONT_STAT_REQ,
                                                             CONF_RXQ_BER_TSET5_CONT_STAT_REQ,
                                                             CONF_RXQ_BER_TSET1_CONT_STAT_QUERY,
                                                             CONF_RXQ_BER_TSET2_CONT_STAT_QUERY,
                                                             CONF_RXQ_BER_TSET3_CONT_STAT_QUERY,
                                                             CONF_RXQ_BER_TSET4_CONT_STAT_QUERY,
                                                             CONF_RXQ_BER_TSET5_CONT_STAT_QUERY,
                                                             CONF_RXQ_BER_TSET1_CONT_REP_REQ,
                                                             CONF_RXQ_BER_TSET2_CONT_REP_REQ,
                                                             CONF_RXQ_BER_TSET3_CONT_REP_REQ,
                                                             CONF_RXQ_BER_TSET4_CONT_REP_REQ,
                                                             CONF_RXQ_BER_TSET5_CONT_REP_REQ,
                                                             CONF_RXQ_BER_TSET1_CONT_REP_QUERY,
                                                             CONF_RXQ_BER_TSET2_CONT_REP_QUERY,
                                                             CONF_RXQ_BER_TSET3_CONT_REP_QUERY,
                                                             CONF_RXQ_BER_TSET4_CONT_REP_QUERY,
                                                             CONF_RXQ_BER_TSET5_CONT_REP_QUERY,
                                                             CONF_RXQ_BER_TSET1_HSCH_REQ,
                                                             CONF_RXQ_BER_TSET2_HSCH_REQ,
                                                             CONF_RXQ_BER_TSET3_HSCH_REQ,
                                                             CONF_RXQ_BER_TSET4_HSCH_REQ,
                                                             CONF_RXQ_BER_TSET5_HSCH_REQ,
                                                             CONF_RXQ_BER_TSET1_HSCH_QUERY,
                                                             CONF_RXQ_BER_TSET2_HSCH_QUERY,
                                                             CONF_RXQ_BER_TSET3_HSCH_QUERY,
                                                             CONF_RXQ_BER_TSET4_HSCH_QUERY,
                                                             CONF_RXQ_BER_TSET5_HSCH_QUERY,
                                                             CONF_RXQ_BER_TSET1_PATT_REQ,
                                                             CONF_RXQ_BER_TSET2_PATT_REQ,
                                                             CONF_RXQ_BER_TSET3_PATT_REQ,
                                                             CONF_RXQ_BER_TSET4_PATT_REQ,
                                                             CONF_RXQ_BER_TSET5_PATT_REQ,
                                                             CONF_RXQ_BER_TSET1_PATT_QUERY,
                                                             CONF_RXQ_BER_TSET2_PATT_QUERY,
                                                             CONF_RXQ_BER_TSET3_PATT_QUERY,
                                                             CONF_RXQ_BER_TSET4_PATT_QUERY,
                                                             CONF_RXQ_BER_TSET5_PATT_QUERY,
                                                             CONF_RXQ_BER_TSET1_PTYP_REQ,
                                                             CONF_RXQ_BER_TSET2_PTYP_REQ,
                                                             CONF_RXQ_BER_TSET3_PTYP_REQ,
                                                             CONF_RXQ_BER_TSET4_PTYP_REQ,
                                                             CONF_RXQ_BER_TSET5_PTYP_REQ,
                                                             CONF_RXQ_BER_TSET1_PTYP_QUERY,
                                                             CONF_RXQ_BER_TSET2_PTYP_QUERY,
                                                             CONF_RXQ_BER_TSET3_PTYP_QUERY,
                                                             CONF_RXQ_BER_TSET4_PTYP_QUERY,
                                                             CONF_RXQ_BER_TSET5_PTYP_QUERY,
                                                             CONF_RXQ_BER_TSET1_LOTS_DH1P_REQ,
                                                             CONF_RXQ_BER_TSET1_LOTS_DH1P_QUERY,
                                                             CONF_RXQ_BER_TSET1_LOTS_DH3P_REQ,
                                                             CONF_RXQ_BER_TSET1_LOTS_DH3P_QUERY,
                                                             CONF_RXQ_BER_TSET1_LOTS_DH5P_REQ,
                                                             CONF_RXQ_BER_TSET1_LOTS_DH5P_QUERY,
                                                             CONF_RXQ_BER_TSET1_LOTS_E21P_REQ,
                                                             CONF_RXQ_BER_TSET1_LOTS_E21P_QUERY,
                                                             CONF_RXQ_BER_TSET1_LOTS_E23P_REQ,
                                                             CONF_RXQ_BER_TSET1_LOTS_E23P_QUERY,
                                                             CONF_RXQ_BER_TSET1_LOTS_E25P_REQ,
                                                             CONF_RXQ_BER_TSET1_LOTS_E25P_QUERY,
                                                             CONF_RXQ_BER_TSET1_LOTS_E31P_REQ,
                                                             CONF_RXQ_BER_TSET1_LOTS_E31P_QUERY,
                                                             CONF_RXQ_BER_TSET1_LOTS_E33P_REQ,
                                                             CONF_RXQ_BER_TSET1_LOTS_E33P_QUERY,
                                                             CONF_RXQ_BER_TSET1_LOTS_E35P_REQ,
                                                             CONF_RXQ_BER_TSET1_LOTS_E35P_QUERY,
                                                             CONF_RXQ_BER_TSET2_LOTS_DH1P_REQ,
                                                             CONF_RXQ_BER_TSET2_LOTS_DH1P_QUERY,
                                                             CONF_RXQ_BER_TSET2_LOTS_DH3P_REQ,
                                                             CONF_RXQ_BER_TSET2_LOTS_DH3P_QUERY,
                                                             CONF_RXQ_BER_TSET2_LOTS_DH5P_REQ,
                                                             CONF_RXQ_BER_TSET2_LOTS_DH5P_QUERY,
                                                             CONF_RXQ_BER_TSET2_LOTS_E21P_REQ,
                                                             CONF_RXQ_BER_TSET2_LOTS_E21P_QUERY,
                                                             CONF_RXQ_BER_TSET2_LOTS_E23P_REQ,
                                                             CONF_RXQ_BER_TSET2_LOTS_E23P_QUERY,
                                                             CONF_RXQ_BER_TSET2_LOTS_E25P_REQ,
                                                             CONF_RXQ_BER_TSET2_LOTS_E25P_QUERY,
                                                             CONF_RXQ_BER_TSET2_LOTS_E31P_REQ,
                                                             CONF_RXQ_BER_TSET2_LOTS_E31P_QUERY,
                                                             CONF_RXQ_BER_TSET2_LOTS_E33P_REQ,
                                                             CONF_RXQ_BER_TSET2_LOTS_E33P_QUERY,
                                                             CONF_RXQ_BER_TSET2_LOTS_E35P_REQ,
                                                             CONF_RXQ_BER_TSET2_LOTS_E35P_QUERY,
                                                             CONF_RXQ_BER_TSET3_LOTS_DH1P_REQ,
                                                             CONF_RXQ_BER_TSET3_LOTS_DH1P_QUERY,
                                                             CONF_RXQ_BER_TSET3_LOTS_DH3P_REQ,
                                                             CONF_RXQ_BER_TSET3_LOTS_DH3P_QUERY,
                                                             CONF_RXQ_BER_TSET3_LOTS_DH5P_REQ,
                                                             CONF_RXQ_BER_TSET3_LOTS_DH5P_QUERY,
                                                             CONF_RXQ_BER_TSET3_LOTS_E21P_REQ,
                                                             CONF_RXQ_BER_TSET3_LOTS_E21P_QUERY,
                                                             CONF_RXQ_BER_TSET3_LOTS_E23P_REQ,
                                                             CONF_RXQ_BER_TSET3_LOTS_E23P_QUERY,
                                                             CONF_RXQ_BER_TSET3_LOTS_E25P_REQ,
                                                             CONF_RXQ_BER_TSET3_LOTS_E25P_QUERY,
                                                             CONF_RXQ_BER_TSET3_LOTS_E31P_REQ,
                                                             CONF_RXQ_BER_TSET3_LOTS_E31P_QUERY,
                                                             CONF_RXQ_BER_TSET3_LOTS_E33P_REQ,
                                                             CONF_RXQ_BER_TSET3_LOTS_E33P_QUERY,
                                                             CONF_RXQ_BER_TSET3_LOTS_E35P_REQ,
                                                             CONF_RXQ_BER_TSET3_LOTS_E35P_QUERY,
                                                             CONF_RXQ_BER_TSET4_LOTS_DH1P_REQ,
                                                             CONF_RXQ_BER_TSET4_LOTS_DH1P_QUERY,
                                                             CONF_RXQ_BER_TSET4_LOTS_DH3P_REQ,
                                                             CONF_RXQ_BER_TSET4_LOTS_DH3P_QUERY,
                                                             CONF_RXQ_BER_TSET4_LOTS_DH5P_REQ,
                                                             CONF_RXQ_BER_TSET4_LOTS_DH5P_QUERY,
                                                             CONF_RXQ_BER_TSET4_LOTS_E21P_REQ,
                                                             CONF_RXQ_BER_TSET4_LOTS_E21P_QUERY,
                                                             CONF_RXQ_BER_TSET4_LOTS_E23P_REQ,
                                                             CONF_RXQ_BER_TSET4_LOTS_E23P_QUERY,
                                                             CONF_RXQ_BER_TSET4_LOTS_E25P_REQ,
                                                             CONF_RXQ_BER_TSET4_LOTS_E25P_QUERY,
                                                             CONF_RXQ_BER_TSET4_LOTS_E31P_REQ,
                                                             CONF_RXQ_BER_TSET4_LOTS_E31P_QUERY,
                                                             CONF_RXQ_BER_TSET4_LOTS_E33P_REQ,
                                                             CONF_RXQ_BER_TSET4_LOTS_E33P_QUERY,
                                                             CONF_RXQ_BER_TSET4_LOTS_E35P_REQ,
                                                             CONF_RXQ_BER_TSET4_LOTS_E35P_QUERY,
                                                             CONF_RXQ_BER_TSET5_LOTS_DH1P_REQ,
                                                             CONF_RXQ_BER_TSET5_LOTS_DH1P_QUERY,
                                                             CONF_RXQ_BER_TSET5_LOTS_DH3P_REQ,
                                                             CONF_RXQ_BER_TSET5_LOTS_DH3P_QUERY,
                                                             CONF_RXQ_BER_TSET5_LOTS_DH5P_REQ,
                                                             CONF_RXQ_BER_TSET5_LOTS_DH5P_QUERY,
                                                             CONF_RXQ_BER_TSET5_LOTS_E21P_REQ,
                                                             CONF_RXQ_BER_TSET5_LOTS_E21P_QUERY,
                                                             CONF_RXQ_BER_TSET5_LOTS_E23P_REQ,
                                                             CONF_RXQ_BER_TSET5_LOTS_E23P_QUERY,
                                                             CONF_RXQ_BER_TSET5_LOTS_E25P_REQ,
                                                             CONF_RXQ_BER_TSET5_LOTS_E25P_QUERY,
                                                             CONF_RXQ_BER_TSET5_LOTS_E31P_REQ,
                                                             CONF_RXQ_BER_TSET5_LOTS_E31P_QUERY,
                                                             CONF_RXQ_BER_TSET5_LOTS_E33P_REQ,
                                                             CONF_RXQ_BER_TSET5_LOTS_E33P_QUERY,
                                                             CONF_RXQ_BER_TSET5_LOTS_E35P_REQ,
                                                             CONF_RXQ_BER_TSET5_LOTS_E35P_QUERY,
                                                             CONF_RXQ_BER_TSET1_WHIT_REQ,
                                                             CONF_RXQ_BER_TSET2_WHIT_REQ,
                                                             CONF_RXQ_BER_TSET3_WHIT_REQ,
                                                             CONF_RXQ_BER_TSET4_WHIT_REQ,
                                                             CONF_RXQ_BER_TSET5_WHIT_REQ,
                                                             CONF_RXQ_BER_TSET1_WHIT_QUERY,
                                                             CONF_RXQ_BER_TSET2_WHIT_QUERY,
                                                             CONF_RXQ_BER_TSET3_WHIT_QUERY,
                                                             CONF_RXQ_BER_TSET4_WHIT_QUERY,
                                                             CONF_RXQ_BER_TSET5_WHIT_QUERY,
                                                             CONF_RXQ_BER_TSET1_DEL_REQ,
                                                             CONF_RXQ_BER_TSET2_DEL_REQ,
                                                             CONF_RXQ_BER_TSET3_DEL_REQ,
                                                             CONF_RXQ_BER_TSET4_DEL_REQ,
                                                             CONF_RXQ_BER_TSET5_DEL_REQ,
                                                             CONF_RXQ_BER_TSET1_DEL_QUERY,
                                                             CONF_RXQ_BER_TSET2_DEL_QUERY,
                                                             CONF_RXQ_BER_TSET3_DEL_QUERY,
                                                             CONF_RXQ_BER_TSET4_DEL_QUERY,
                                                             CONF_RXQ_BER_TSET5_DEL_QUERY,
                                                             DEF_RXQ_BER_TSET1_REQ,
                                                             DEF_RXQ_BER_TSET2_REQ,
                                                             DEF_RXQ_BER_TSET3_REQ,
                                                             DEF_RXQ_BER_TSET4_REQ,
                                                             DEF_RXQ_BER_TSET5_REQ,
                                                             DEF_RXQ_BER_TSET1_QUERY,
                                                             DEF_RXQ_BER_TSET2_QUERY,
                                                             DEF_RXQ_BER_TSET3_QUERY,
                                                             DEF_RXQ_BER_TSET4_QUERY,
                                                             DEF_RXQ_BER_TSET5_QUERY,
                                                             CONF_RXQ_BER_TSET1_LIM_SCAL_ASYM_VAL_REQ,
                                                             CONF_RXQ_BER_TSET2_LIM_SCAL_ASYM_VAL_REQ,
                                                             CONF_RXQ_BER_TSET3_LIM_SCAL_ASYM_VAL_REQ,
                                                             CONF_RXQ_BER_TSET4_LIM_SCAL_ASYM_VAL_REQ,
                                                             CONF_RXQ_BER_TSET5_LIM_SCAL_ASYM_VAL_REQ,
                                                             CONF_RXQ_BER_TSET1_LIM_SCAL_ASYM_VAL_QUERY,
                                                             CONF_RXQ_BER_TSET2_LIM_SCAL_ASYM_VAL_QUERY,
                                                             CONF_RXQ_BER_TSET3_LIM_SCAL_ASYM_VAL_QUERY,
                                                             CONF_RXQ_BER_TSET4_LIM_SCAL_ASYM_VAL_QUERY,
                                                             CONF_RXQ_BER_TSET5_LIM_SCAL_ASYM_VAL_QUERY,
                                                             CONF_RXQ_BER_TSET1_LIM_SCAL_ASYM_ENAB_REQ,
                                                             CONF_RXQ_BER_TSET2_LIM_SCAL_ASYM_ENAB_REQ,
                                                             CONF_RXQ_BER_TSET3_LIM_SCAL_ASYM_ENAB_REQ,
                                                             CONF_RXQ_BER_TSET4_LIM_SCAL_ASYM_ENAB_REQ,
                                                             CONF_RXQ_BER_TSET5_LIM_SCAL_ASYM_ENAB_REQ,
                                                             CONF_RXQ_BER_TSET1_LIM_SCAL_ASYM_ENAB_QUERY,
                                                             CONF_RXQ_BER_TSET2_LIM_SCAL_ASYM_ENAB_QUERY,
                                                             CONF_RXQ_BER_TSET3_LIM_SCAL_ASYM_ENAB_QUERY,
                                                             CONF_RXQ_BER_TSET4_LIM_SCAL_ASYM_ENAB_QUERY,
                                                             CONF_RXQ_BER_TSET5_LIM_SCAL_ASYM_ENAB_QUERY,
                                                             DEF_RXQ_BER_TSET1_LIM_REQ,
                                                             DEF_RXQ_BER_TSET2_LIM_REQ,
                                                             DEF_RXQ_BER_TSET3_LIM_REQ,
                                                             DEF_RXQ_BER_TSET4_LIM_REQ,
                                                             DEF_RXQ_BER_TSET5_LIM_REQ,
                                                             DEF_RXQ_BER_TSET1_LIM_QUERY,
                                                             DEF_RXQ_BER_TSET2_LIM_QUERY,
                                                             DEF_RXQ_BER_TSET3_LIM_QUERY,
                                                             DEF_RXQ_BER_TSET4_LIM_QUERY,
                                                             DEF_RXQ_BER_TSET5_LIM_QUERY,
                                                             FETC_RXQ_BER_QUERY,
                                                             FETC_RXQ_BER_DET_QUERY,
                                                             CALC_RXQ_BER_MATC_LIM_QUERY
        };
    }
}
