/*
 * Holds the MySQL DDL for the etat9421_xml_list_doctorants table. The create script defines an
 * auto-increment integer key, mostly non-null numeric and varchar(250) columns, one nullable long
 * blob, and eleven secondary indexes. The alter script is blank. Character set and collation are
 * not written into the text. They are taken from PaieDBNames when the string is built, so the
 * table follows whatever those settings hold.
 */
using Paie.databases.dbnames;

namespace Paie.databases.tables
{
    /// <summary>
    /// Both methods are static and only build strings; no connection is opened or statement run
    /// here.
    /// </summary>
    public class table_etat9421_XML_list_Doctorants
    {
        /// <summary>
        /// Text columns default to the four-character string 'NULL', not to SQL NULL, so a row
        /// inserted without them holds that literal text. Most numeric columns default to 0.
        /// c17_idetat9421, c20_idpc and c21_idsitr default to -1. c20 and c21 have no NOT NULL, so
        /// unlike c17 they can also hold SQL NULL, as can the c19 blob.
        /// </summary>
        public static string getScript_create()
        {
            // The statement has no IF NOT EXISTS, so running it when the table already exists
            // fails. AUTO_INCREMENT = 1 makes the first generated key 1. InnoDB is required for
            // ROW_FORMAT = Dynamic, which lets long variable-length values such as the blob be
            // stored off the main row. The indexes cover the count, mode, status, flag and id
            // columns, but none of the cel text columns.
            string create_tbl_script = @"
            CREATE TABLE `etat9421_xml_list_doctorants` (
                `c08_tbl_LIST_DOCTORANTS_prim_ident` int(8) NOT NULL AUTO_INCREMENT,
                `c08_tbl_LIST_DOCTORANTS_c01_nbr_enfant` int NOT NULL DEFAULT 0,
                `c08_tbl_LIST_DOCTORANTS_c02_calculateur_mode` int NOT NULL DEFAULT 0,
                `c08_tbl_LIST_DOCTORANTS_c03_nbr_heure` double(15,5) NOT NULL DEFAULT 0,
                `c08_tbl_LIST_DOCTORANTS_c04_cel1` varchar(250) NOT NULL DEFAULT 'NULL',
                `c08_tbl_LIST_DOCTORANTS_c05_cel2` varchar(250) NOT NULL DEFAULT 'NULL',
                `c08_tbl_LIST_DOCTORANTS_c06_cel3` varchar(250) NOT NULL DEFAULT 'NULL',
                `c08_tbl_LIST_DOCTORANTS_c07_cel4` varchar(250) NOT NULL DEFAULT 'NULL',
                `c08_tbl_LIST_DOCTORANTS_c08_cel5` varchar(250) NOT NULL DEFAULT 'NULL',
                `c08_tbl_LIST_DOCTORANTS_c09_cel6` varchar(250) NOT NULL DEFAULT 'NULL',
                `c08_tbl_LIST_DOCTORANTS_c10_cel7` varchar(250) NOT NULL DEFAULT 'NULL',
                `c08_tbl_LIST_DOCTORANTS_c11_cel8` varchar(250) NOT NULL DEFAULT 'NULL',
                `c08_tbl_LIST_DOCTORANTS_c12_idsom` bigint(12) NOT NULL DEFAULT 0,
                `c08_tbl_LIST_DOCTORANTS_c13_statut` int NOT NULL DEFAULT 0,
                `c08_tbl_LIST_DOCTORANTS_c14_tp_etat9421` int NOT NULL DEFAULT 0,
                `c08_tbl_LIST_DOCTORANTS_c15_idpa` bigint(12) NOT NULL DEFAULT 0,
                `c08_tbl_LIST_DOCTORANTS_c16_ischecked` int NOT NULL DEFAULT 0,
                `c08_tbl_LIST_DOCTORANTS_c17_idetat9421` bigint(12) NOT NULL DEFAULT -1,
                `c08_tbl_LIST_DOCTORANTS_c18_indexfilename` int NOT NULL DEFAULT 0,
                `c08_tbl_LIST_DOCTORANTS_c19_blodcontent` longblob NULL,
                `c08_tbl_LIST_DOCTORANTS_c20_idpc` bigint(12) DEFAULT -1,
                `c08_tbl_LIST_DOCTORANTS_c21_idsitr` bigint(12) DEFAULT -1,
                `c08_tbl_LIST_DOCTORANTS_c22_txt_cel` varchar(250) NOT NULL DEFAULT 'NULL',
                PRIMARY KEY (`c08_tbl_LIST_DOCTORANTS_prim_ident`),
                KEY `c08_tbl_LIST_DOCTORANTS_key_indexer_0`(`c08_tbl_LIST_DOCTORANTS_c01_nbr_enfant`),
                KEY `c08_tbl_LIST_DOCTORANTS_key_indexer_1`(`c08_tbl_LIST_DOCTORANTS_c02_calculateur_mode`),
                KEY `c08_tbl_LIST_DOCTORANTS_key_indexer_2`(`c08_tbl_LIST_DOCTORANTS_c12_idsom`),
                KEY `c08_tbl_LIST_DOCTORANTS_key_indexer_3`(`c08_tbl_LIST_DOCTORANTS_c13_statut`),
                KEY `c08_tbl_LIST_DOCTORANTS_key_indexer_4`(`c08_tbl_LIST_DOCTORANTS_c14_tp_etat9421`),
                KEY `c08_tbl_LIST_DOCTORANTS_key_indexer_5`(`c08_tbl_LIST_DOCTORANTS_c15_idpa`),
                KEY `c08_tbl_LIST_DOCTORANTS_key_indexer_6`(`c08_tbl_LIST_DOCTORANTS_c16_ischecked`),
                KEY `c08_tbl_LIST_DOCTORANTS_key_indexer_7`(`c08_tbl_LIST_DOCTORANTS_c17_idetat9421`),
                KEY `c08_tbl_LIST_DOCTORANTS_key_indexer_8`(`c08_tbl_LIST_DOCTORANTS_c18_indexfilename`),
                KEY `c08_tbl_LIST_DOCTORANTS_key_indexer_9`(`c08_tbl_LIST_DOCTORANTS_c20_idpc`),
                KEY `c08_tbl_LIST_DOCTORANTS_key_indexer_10`(`c08_tbl_LIST_DOCTORANTS_c21_idsitr`)

                ) ENGINE = InnoDB AUTO_INCREMENT = 1 CHARACTER SET = " + PaieDBNames.TB_Brivaria_Default_Characters_Set + @" COLLATE = " + PaieDBNames.TB_Brivaria_Default_Collate + @" COMMENT = '' ROW_FORMAT = Dynamic;"
                       ;

            // The returned string is a single statement ending in a semicolon, with the character
            // set and collation already substituted.
            return create_tbl_script;
        }

        public static string getScript_alter()
        {
            string alter_tbl_script = @"
                                                            
                                            "
                                        ;

            return alter_tbl_script;
        }
    }
}
