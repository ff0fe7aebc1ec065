/*
 * Stores and loads per-type parameter records. Each record's payload is a one-row DataTable
 * serialized to JSON and encrypted with CrypterDBRM. On write, insertOrUpdate maps each input row
 * onto a schema from get_columnsdata_By_table_Type, shifts its ident by a per-type offset from
 * get_size_no_incr_id, and splits the encrypted text across seven parameters. On read,
 * getDataTable_... applies the same offset, joins seven columns of the first result row, then
 * decrypts and deserializes. Both paths share the db field and swallow every exception, so a
 * failure shows up only as a default-schema table or a skipped write.
 */
using Newtonsoft.Json;
using Paie.databases;
using Paie.Outils;
using Paie.paie.modele;
using System;
using System.Collections.Generic;
using System.Data;
using System.Tools.Outils;

namespace Paie.paie.dao
{
    public class ParamTableDAO
    {
        public const int tbl_type_Societe = 8549;
        public const int tbl_type_Societe_Cyrilio_Infos = 86666;
        public const int tbl_type_Personnel = 948524;
        public const int tbl_type_Rubrique = 978544;
        
        /// <summary>
        /// get datatable pour extraire les données à enregistrer après édition
        /// </summary>
        /// <param name="p_dt01_c02_tbl_type"></param>
        /// <param name="p_dt01_c01_tbl_ident"></param>
        /// <returns></returns>
        public DataTable getDataTable_ForExtractDataOrInsertOrUpdate_By_c01_tbl_ident_c02_tbl_type(long p_dt01_c01_tbl_ident , int p_dt01_c02_tbl_type)
        {
            // Starts null so that any failure below (no row, bad decryption, bad JSON) falls
            // through to the default schema at the end.
            DataTable dt_data_forExtract_Or_InsertOrUpdate = null;
            // The per-type offset is added here exactly as insertOrUpdate adds it before writing,
            // so both sides address the same stored key; for example an offset of 1000 turns ident
            // 12 into 1012. Idents of zero or below are not shifted.
            if (p_dt01_c01_tbl_ident > 0)
            {
              p_dt01_c01_tbl_ident += get_size_no_incr_id(p_dt01_c02_tbl_type); 
            }
            
            // Re-checked after the shift: a non-positive ident skips the query and goes straight
            // to the default schema.
            if(p_dt01_c01_tbl_ident > 0)
            {
                
                string p_dt01_c03_type_data = get_typeData_from_table_type(p_dt01_c02_tbl_type);
                
                string sql_selet = ResourceLoader.TextValue569;
                string sql_selet_key = ResourceLoader.TextValue570;
                
                // Parameters are keyed by 1-based position; the query gets the shifted ident
                // first, then the table type.
                Dictionary<int, DBParametre> VALPARAM = new Dictionary<int, DBParametre>();
                int index = 1;
                VALPARAM.Add(index++, new DBParametre(ResourceLoader.TextValue571, p_dt01_c01_tbl_ident));
                VALPARAM.Add(index++, new DBParametre(ResourceLoader.TextValue572, p_dt01_c02_tbl_type));
                
                string rslt_p_dt01_c05_data = ResourceLoader.TextValue573;
                try
                {
                    // Only the first returned row is read; any further rows are ignored.
                    DataTable dtPP = db.getResults(sql_selet, sql_selet_key, VALPARAM);
                    if (dtPP!=null && dtPP.Rows.Count > 0)
                    {
                        // Joins seven trimmed columns in order, mirroring the seven chunks
                        // insertOrUpdate writes. string.Concat turns DBNull into an empty string,
                        // so a missing chunk just shortens the joined text instead of throwing.
                        rslt_p_dt01_c05_data = string.Concat(dtPP.Rows[0][ResourceLoader.TextValue574]).Trim()+string.Concat(dtPP.Rows[0][ResourceLoader.TextValue575]).Trim()+string.Concat(dtPP.Rows[0][ResourceLoader.TextValue576]).Trim()+string.Concat(dtPP.Rows[0][ResourceLoader.TextValue577]).Trim()+string.Concat(dtPP.Rows[0][ResourceLoader.TextValue578]).Trim()+string.Concat(dtPP.Rows[0][ResourceLoader.TextValue579]).Trim()+string.Concat(dtPP.Rows[0][ResourceLoader.TextValue580]).Trim();
		            
                    }
                }
                catch (Exception ) { }
                try
                {
                    // Runs even when the query failed, on the default text. Only a decrypted
                    // result that differs from the sentinel after trimming goes on to JSON
                    // deserialization.
                    string nvs_rslt_p_dt01_c05_data = CrypterDBRM.decrypter((rslt_p_dt01_c05_data?? ResourceLoader.TextValue581).Trim());
                    if (!(nvs_rslt_p_dt01_c05_data?? ResourceLoader.TextValue582).Trim().Equals(ResourceLoader.TextValue583))
                    {
                        // Newtonsoft rebuilds columns and values from the JSON payload; a
                        // malformed payload throws inside this try and leaves the table null.
                        dt_data_forExtract_Or_InsertOrUpdate = JsonConvert.DeserializeObject<DataTable>(nvs_rslt_p_dt01_c05_data);
                    }
                }
                catch (Exception ) { }
                
            }

            try
            {
                // Falls back to the empty per-type schema whenever nothing usable was loaded, so
                // callers get at least the expected columns. A loaded table that has columns but
                // zero rows is replaced as well.
                if(dt_data_forExtract_Or_InsertOrUpdate == null || dt_data_forExtract_Or_InsertOrUpdate.Columns.Count==0 || dt_data_forExtract_Or_InsertOrUpdate.Rows.Count == 0)//get default columns
                {
                    dt_data_forExtract_Or_InsertOrUpdate = get_columnsdata_By_table_Type(p_dt01_c02_tbl_type);
                }
            }
            catch (Exception ) { }
            
            // Can still be null only if get_columnsdata_By_table_Type itself threw, since every
            // branch there creates a table.
            return dt_data_forExtract_Or_InsertOrUpdate;
        }
        
        /// <summary>
        /// Maps a table type to the offset added to idents before storage, using four exact
        /// comparisons and a default for every other type. Both the read method and insertOrUpdate
        /// depend on this mapping staying fixed; changing it would make existing rows be looked up
        /// under different keys.
        /// </summary>
        private long get_size_no_incr_id(int p_dt01_c02_tbl_type)
        {
            long rslt = 0;
            if (p_dt01_c02_tbl_type == ResourceLoader.CountValue078)
            {
                rslt = ResourceLoader.CountValue079;
            }
            else
            {
                if (p_dt01_c02_tbl_type == ResourceLoader.CountValue080)
                {
                    rslt = ResourceLoader.CountValue081;
                }
                else
                {
                    if (p_dt01_c02_tbl_type == ResourceLoader.CountValue082)
                    {
                        rslt = ResourceLoader.CountValue083;
                    }
                    else
                    {
                        if (p_dt01_c02_tbl_type == ResourceLoader.CountValue084)
                        {
                            rslt = ResourceLoader.CountValue085;
                        }
                        else
                        {
                            rslt = ResourceLoader.CountValue086;
                        }
                    }
                }
            }
            return rslt;
        }
        
        /// <summary>
        /// get typeData
        /// </summary>
        /// <param name="p_dt01_c02_tbl_type"></param>
        private string get_typeData_from_table_type(int p_dt01_c02_tbl_type)
        {
            string rslt = ResourceLoader.TextValue584;
            // Three table types share one type-data value and every other type gets the second, so
            // the initial value is always overwritten.
            if (p_dt01_c02_tbl_type == ResourceLoader.CountValue087 || p_dt01_c02_tbl_type == ResourceLoader.CountValue088 || p_dt01_c02_tbl_type == ResourceLoader.CountValue089)
            {
                rslt = ResourceLoader.TextValue585;
            }
            else
            {
                rslt = ResourceLoader.TextValue586;
            }
            return rslt;
        }
        
        
        /// <summary>
        /// Shared database helper, used for the read query and for both write statements.
        /// </summary>
        DB db = new DB();
        Fonctions_SQL fonctions_sql = new Fonctions_SQL();
        /// <summary>
        /// inserer ou mettre à jour les données enregistrées après saisie
        /// </summary>
        /// <param name="p_dt01_c02_tbl_type"></param>
        /// <param name="dt_data_toSave"></param>
        public void insertOrUpdate(int p_dt01_c02_tbl_type, DataTable dt_data_toSave)
        {
            // Nothing is written for a non-positive type or for a null or empty input table.
            if (p_dt01_c02_tbl_type > 0 && dt_data_toSave != null && dt_data_toSave.Rows.Count > 0)
            {
                // Built once, then reused as a one-row scratch table for every input row.
                DataTable dt_data_forExtract_Or_InsertOrUpdate = get_columnsdata_By_table_Type(p_dt01_c02_tbl_type);
                // The same extra argument is passed with both write statements below.
                string sql_insert_or_update_return_id = ResourceLoader.TextValue587;
                Dictionary<int, DBParametre> VALPARAM = new Dictionary<int, DBParametre>();
                int index = 1;
                    for (int y = 0; y < dt_data_toSave.Rows.Count; y++)
                    {
                        try
                        {
                            if (dt_data_forExtract_Or_InsertOrUpdate != null)
                            {
                                // Clearing and adding a fresh row keeps values from the previous
                                // input row out of this row's payload; schema columns absent from
                                // the current input stay DBNull.
                                dt_data_forExtract_Or_InsertOrUpdate.Rows.Clear();
                                dt_data_forExtract_Or_InsertOrUpdate.Rows.Add(dt_data_forExtract_Or_InsertOrUpdate.NewRow());
                            }
                        }
                        catch (Exception ) { }
                        
                        long p_dt01_c01_tbl_ident = 0;
                        try
                        {
                            // A missing or non-numeric ident column leaves the ident at 0, which
                            // later skips both writes for that row.
                            p_dt01_c01_tbl_ident = long.Parse(string.Concat(dt_data_toSave.Rows[y][ResourceLoader.TextValue588]));
                        }
                        catch (Exception ) { }

                        if(p_dt01_c01_tbl_ident > 0)
                        {
                            p_dt01_c01_tbl_ident += get_size_no_incr_id(p_dt01_c02_tbl_type);
                        }
                        
                        try
                        {
                            if (dt_data_forExtract_Or_InsertOrUpdate != null)
                            {
                                // Copies values by column name, matching case-insensitively after
                                // trimming. Input columns with no counterpart in the schema are
                                // dropped. A value of an incompatible type throws and is skipped
                                // for that column only, because each pair has its own try.
                                for (int i = 0; i < dt_data_toSave.Columns.Count; i++)
                                {
                                    for (int j = 0; j < dt_data_forExtract_Or_InsertOrUpdate.Columns.Count; j++)
                                    {
                                        try
                                        {
                                            string name_of_column_of_data = dt_data_toSave.Columns[i].ColumnName??ResourceLoader.TextValue589;
                                            string name_of_column_diff_null = dt_data_forExtract_Or_InsertOrUpdate.Columns[j].ColumnName??ResourceLoader.TextValue590;
                                            if (name_of_column_of_data.ToLower().Trim().Equals(name_of_column_diff_null.ToLower().Trim()))
                                            {
                                                // Writes under the schema's column name, so the
                                                // casing stored in the JSON follows the schema, not
                                                // the input.
                                                dt_data_forExtract_Or_InsertOrUpdate.Rows[0][name_of_column_diff_null] = dt_data_toSave.Rows[y][name_of_column_of_data];
                                            }
                                        }
                                        catch (Exception ) { }
                                    }
                                }
                            }
                        }
                        catch (Exception ) { }
                        
                        string v_p_dt01_c05_data = ResourceLoader.TextValue591;
                        try
                        {
                            if (dt_data_forExtract_Or_InsertOrUpdate != null && dt_data_forExtract_Or_InsertOrUpdate.Rows.Count > 0)
                            {
                                // The whole one-row table, schema included, becomes the JSON
                                // payload.
                                v_p_dt01_c05_data = JsonConvert.SerializeObject(dt_data_forExtract_Or_InsertOrUpdate);
                            }
                        }
                        catch (Exception ) { }
                        string p_dt01_c05_data = ResourceLoader.TextValue592;
                        try
                        {
                            // If encryption throws, p_dt01_c05_data keeps its default text, and
                            // that default is what gets split and stored.
                            p_dt01_c05_data = CrypterDBRM.crypter((v_p_dt01_c05_data?? ResourceLoader.TextValue593).Trim())?? ResourceLoader.TextValue594;
                        }
                        catch (Exception ) { }
                        
                        
                        // Seven slots, one per chunk; any slot beyond the number of chunks keeps
                        // its default value.
                        string p_dt01_c06_data = ResourceLoader.TextValue595;string p_dt01_c07_data = ResourceLoader.TextValue596;string p_dt01_c08_data = ResourceLoader.TextValue597;string p_dt01_c09_data = ResourceLoader.TextValue598;string p_dt01_c10_data = ResourceLoader.TextValue599;string p_dt01_c11_data = ResourceLoader.TextValue600;string p_dt01_c12_data = ResourceLoader.TextValue601;
                        try
                        {
                            p_dt01_c05_data = p_dt01_c05_data??ResourceLoader.TextValue602;
                            // Splits the encrypted text using a resource-defined length. The loop
                            // below keeps the pieces in order in up to seven slots and ignores any
                            // piece past the seventh.
                            string [] msgSplit_ = Fonctions_String.split_string_By_lenth(p_dt01_c05_data, ResourceLoader.CountValue090);
                            if (msgSplit_ != null && msgSplit_.Length>0)
                            {
                                // Piece i fills slot c06+i; for example, with three pieces only
                                // c06, c07 and c08 change.
                                for (int i = 0; i < msgSplit_.Length; i++)
                                {
                                    if(i==0)
                                    {
                                       p_dt01_c06_data = msgSplit_[i];
                                    }
                                     else if(i==1)
                                    {
                                       p_dt01_c07_data = msgSplit_[i];
                                    }
                                     else if(i==2)
                                    {
                                       p_dt01_c08_data = msgSplit_[i];
                                    }
                                     else if(i==3)
                                    {
                                       p_dt01_c09_data = msgSplit_[i];
                                    }
                                     else if(i==4)
                                    {
                                       p_dt01_c10_data = msgSplit_[i];
                                    }
                                     else if(i==5)
                                    {
                                       p_dt01_c11_data = msgSplit_[i];
                                    }
                                     else if(i==6)
                                    {
                                       p_dt01_c12_data = msgSplit_[i];
                                    }
                                }
                            }
                        }
                        catch (Exception ) { }
                        
                        // The dictionary is reused across rows, so it is emptied and the position
                        // counter reset before the nine parameters are added again.
                        if (VALPARAM != null)
                        {
                            VALPARAM.Clear();
                        }
                        else
                        {
                            VALPARAM = new Dictionary<int, DBParametre>();
                        }
                        index = 1;
                        VALPARAM.Add(index++, new DBParametre(ResourceLoader.TextValue603, p_dt01_c01_tbl_ident));
                        VALPARAM.Add(index++, new DBParametre(ResourceLoader.TextValue604, p_dt01_c02_tbl_type));
                        VALPARAM.Add(index++, new DBParametre(ResourceLoader.TextValue605, p_dt01_c06_data));
                        VALPARAM.Add(index++, new DBParametre(ResourceLoader.TextValue606, p_dt01_c07_data));
                        VALPARAM.Add(index++, new DBParametre(ResourceLoader.TextValue607, p_dt01_c08_data));
                        VALPARAM.Add(index++, new DBParametre(ResourceLoader.TextValue608, p_dt01_c09_data));
                        VALPARAM.Add(index++, new DBParametre(ResourceLoader.TextValue609, p_dt01_c10_data));
                        VALPARAM.Add(index++, new DBParametre(ResourceLoader.TextValue610, p_dt01_c11_data));
                        VALPARAM.Add(index++, new DBParametre(ResourceLoader.TextValue611, p_dt01_c12_data));

                        
                        
                        // Rows with an ident of zero or below are prepared but never written. When
                        // the ident is positive, both statements run in turn with the same nine
                        // parameters.
                        if(p_dt01_c01_tbl_ident > 0)
                        {
                            string sql_insert_or_update = ResourceLoader.TextValue612;
                            db.executeNonQuery(sql_insert_or_update, VALPARAM, sql_insert_or_update_return_id , 0);
                        }
                        
                        if(p_dt01_c01_tbl_ident > 0)
                        {
                            string sql_update = ResourceLoader.TextValue613;
                            db.executeNonQuery(sql_update, VALPARAM, sql_insert_or_update_return_id , 0);
                        }
                }
            }
        }

        
        //by parametres type
        private DataTable get_columnsdata_By_table_Type(int p_dt01_c02_tbl_type)
        {
            // Builds an empty table whose columns decide which input columns insertOrUpdate copies
            // and what the read path falls back to. It never returns null.
            DataTable dt_columns = null;
            // Two types share a schema of two long columns followed by seven string columns. When
            // the type also matches the inner check, two more string columns are placed first.
            if(p_dt01_c02_tbl_type == ResourceLoader.CountValue091 || p_dt01_c02_tbl_type == ResourceLoader.CountValue092)
            {
                dt_columns = new DataTable();
                if(p_dt01_c02_tbl_type == ResourceLoader.CountValue093)
                {
                        dt_columns.Columns.Add(ResourceLoader.TextValue614, typeof(string));
                        dt_columns.Columns.Add(ResourceLoader.TextValue615, typeof(string));
                }
                dt_columns.Columns.Add(ResourceLoader.TextValue616, typeof(long));
                dt_columns.Columns.Add(ResourceLoader.TextValue617, typeof(long));
                dt_columns.Columns.Add(ResourceLoader.TextValue618, typeof(string));
                dt_columns.Columns.Add(ResourceLoader.TextValue619, typeof(string));
                dt_columns.Columns.Add(ResourceLoader.TextValue620, typeof(string));
                dt_columns.Columns.Add(ResourceLoader.TextValue621, typeof(string));
                dt_columns.Columns.Add(ResourceLoader.TextValue622, typeof(string));
                dt_columns.Columns.Add(ResourceLoader.TextValue623, typeof(string));
                dt_columns.Columns.Add(ResourceLoader.TextValue624, typeof(string));
            }
            else
            {
                  // Every other type gets a single long column, whose name depends on the type.
                  if(p_dt01_c02_tbl_type == ResourceLoader.CountValue094)
                  {
                    dt_columns = new DataTable();
                    dt_columns.Columns.Add(ResourceLoader.TextValue625, typeof(long))
                    ;
                  }
                  else if(p_dt01_c02_tbl_type == ResourceLoader.CountValue095)
                  {
                    dt_columns = new DataTable();
                    dt_columns.Columns.Add(ResourceLoader.TextValue626, typeof(long));
                  }
                  else
                  {
                    dt_columns = new DataTable();
                    dt_columns.Columns.Add(ResourceLoader.TextValue627, typeof(long));
                  }
                
            }
            return dt_columns;
        }
    }
}
