/*
 * Moves payroll values between Excel and the database through COM automation.
 * ImportIntoExcelSheets fills a new, visible workbook with a title, a variable label, constant
 * rows and element columns. ImportFile loads ConstantTable and ElementTable for ProcessingId. It
 * then lets importationExcel_L1_L2 turn a filled workbook into rows keyed by sheet identifier and
 * column id, copies those values into each person's stored values and saves them. WriteStatus
 * reports progress by blocking on the import form, paced by the single counter
 * compteur_ligne_importer shared by every phase. The Excel handles are static fields shared by all
 * instances, and ReleaseExcelObjects only drops their references.
 */
using Paie.Outils;
using Paie.importExport.view;
using Paie.personnel.dao;
using Paie.societe.dao;
using Paie.traitement.dao;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Tools.dao;


namespace Paie.importExport.modele
{
    /// <summary>
    /// Callers set EntityId, ProcessingId and VariableTable before building a sheet. ImportFile
    /// replaces ConstantTable and ElementTable with fresh loads, so a later ImportIntoExcelSheets
    /// on the same instance writes from those tables.
    /// </summary>
    internal class ExcelImporter
    {
        // Variables permettant de communiquer avec l'application excel
        internal const string ExcelApplicationProgId = "Excel.Application";
        /// <summary>
        /// These two COM codes from GetActiveObject are tolerated by ImportIntoExcelSheets and
        /// ExportIntoActiveExcel, which then start a new Excel instance; any other COM code is
        /// rethrown.
        /// </summary>
        internal const uint ExcelBusyErrorCode = 0x800401E3;
        internal const uint ExcelRetryErrorCode = 0x80040064;

        // Tableaux des variables, constantes et elements a exporter
        internal DataTable VariableTable;
        /// <summary>
        /// Read through the COL_DTT2_* names when building the sheet and through the COL_DTC_*
        /// names when attaching constants, so a table used by both paths must carry both sets of
        /// columns.
        /// </summary>
        internal DataTable ConstantTable;
        /// <summary>
        /// Its row count sets how many sheet columns importationExcel_L1_L2 reads. It is read
        /// through COL_DTE_* names both to write headers and to map column numbers to element ids.
        /// </summary>
        internal DataTable ElementTable;

        // DataTable permettant de recuperer l'intitule de la feuille
        private DataTable dtValVarModelOld;

        // Form d'affichage de la progression pour le BeginInvoke
        internal Excel_ImportValeursVariable_Form ImportForm;

        /// <summary>
        /// The first row returned for this entity supplies the sheet title in
        /// ImportIntoExcelSheets.
        /// </summary>
        internal int EntityId = 0;
        internal int SpareIdentifier = 0;
        /// <summary>
        /// Passed to every DAO load and save and to the final status control in ImportFile.
        /// </summary>
        internal int ProcessingId = 0;

        private CompanyDao companyDao = new CompanyDao();
        private PersonnelDao2 personnelDao = new PersonnelDao2();
        private EntiteDAO entiteDAO = new EntiteDAO();
        /// <summary>
        /// Loads the element and constant tables and each person's stored values, and saves those
        /// values back.
        /// </summary>
        private PaytimeImportDao paie_gestionPersonnelDAO = new PaytimeImportDao();
        /// <summary>
        /// Runs the status control once all persons are saved.
        /// </summary>
        private PayrollProcessingDao paieModele = new PayrollProcessingDao();

        /// <summary>
        /// Counts operations across the reading, filtering, attaching and saving phases. It is
        /// never reset, so the modulo checks that trigger WriteStatus fire relative to the running
        /// total, including counts left by earlier calls on the same instance.
        /// </summary>
        private long compteur_ligne_importer = 0;
        internal string statusPrefix = UiConstants.LIEN_BALISE_MESSAGE_1;
        private string tableauSocieteTraite = UiConstants.CHAINE_SOCIETE_TRAITEE;
        /// <summary>
        /// Sets how many marker characters trail each status message; it cycles from 1 up to
        /// DELAY_PROGRESS_BAR minus one.
        /// </summary>
        private int compte_affiche_ligne = 1;
        /// <summary>
        /// Sequence number shown in each status message, padded to five characters.
        /// </summary>
        private int compteur_message = 1;

        // Objets excel de l'ecriture
        private static dynamic xlNewBook = null;
        /// <summary>
        /// Writer handles are dynamic, so each property and method call binds late against whatever
        /// the running or newly created Excel exposes.
        /// </summary>
        private static dynamic xlNewSheet = null;
        private static dynamic xlNewApp = null;

        // Objets excel de la lecture
        private static Microsoft.Office.Interop.Excel.Application xlApp = null;
        /// <summary>
        /// Reader handles are typed interop objects; importationExcel_L1_L2 releases them with
        /// ReleaseComObject in its finally block.
        /// </summary>
        private static Microsoft.Office.Interop.Excel.Workbook xlBook = null;
        private static Microsoft.Office.Interop.Excel.Worksheet xlSheet = null;

        /// <summary>
        /// Affiche l'etat d'avancement dans le formulaire de progression
        /// </summary>
        /// <param name="rg">Libelle de l'etape</param>
        internal void WriteStatus(string rg)
        {
            // Any failure, including one from the form call, is swallowed, so progress reporting
            // cannot stop an import.
            try
            {
                string message;
                // Example with DELAY_PROGRESS_BAR at 4: successive messages carry 1, 2 and 3
                // marker characters, then this reset brings the next one back to 1.
                if (compte_affiche_ligne >= UiConstants.DELAY_PROGRESS_BAR)
                {
                    compte_affiche_ligne = 1;
                }

                // Without a form no message is built and neither counter advances.
                if (ImportForm != null)
                {
                    // Example: message number 42 becomes three pad characters followed by 42.
                    // PadLeft does not truncate, so numbers longer than five digits appear in
                    // full.
                    message = statusPrefix + UiConstants.CHAINE_BALISE_MESSAGE_IMPORT_VU_LE + rg + UiConstants.CHAINE_BALISE_MESSAGE_IMPORT_NUMERO + string.Format("{0}", this.compteur_message).PadLeft(5, (char)UiConstants.LIEN_BALISE_MESSAGE_PAD) + UiConstants.CHAINE_BALISE_MESSAGE_IMPORT_SOCIETE + this.tableauSocieteTraite + new String((char)UiConstants.LIEN_BALISE_MESSAGE_2, compte_affiche_ligne);
                    compte_affiche_ligne++;
                    this.compteur_message++;
                    if (ImportForm != null)
                    {
                        // The text travels through a static field rather than through the delegate
                        // call, so the form reads whatever was stored last.
                        StartupSettings.userLabel = message;
                        ImportForm.BeginInvoke(ImportForm.myDelegateUpdateProgressBarOpen);
                        // Blocks until JobDone is signalled. BeginInvoke queues the delegate on
                        // the form's thread, so if this runs on that same thread, the queued
                        // update cannot run while it waits.
                        Excel_ImportValeursVariable_Form.JobDone.WaitOne();
                    }
                }
            }
            catch (Exception e)
            {
            }
        }


        /// <summary>
        /// Builds, in a new workbook, the layout the reader expects. Row 1 holds the company name
        /// and row 2 the title. Row 3 holds the variable label in column 2 and element labels from
        /// column 3. Row 4 holds the constant and value headers in columns 1 and 2 and element
        /// codes from column 3. From row 5, each row holds one active constant.
        /// </summary>
        internal void ImportIntoExcelSheets()
        {
            // Fallback title used when the entity has no rows or its lookup throws; a lookup error
            // is logged and the sheet is still built.
            string selectXL = UiConstants.CHAINE_BALISE_MESSAGE_FEUILLE_NIVEAU_3;
            try
            {
                this.dtValVarModelOld = this.entiteDAO.getDataTableBy_IdEntite(this.EntityId);
                if (this.dtValVarModelOld != null && this.dtValVarModelOld.Rows.Count > 0)
                {
                    // string.Concat turns a DBNull cell into an empty string, so a title column
                    // left empty gives an empty title rather than the fallback.
                    selectXL = string.Concat(this.dtValVarModelOld.Rows[0][UiConstants.CHAINE_BALISE_MESSAGE_IMPORT_FEUILLE]);
                }
            }
            catch (Exception e)
            {
                SYS_LOG_Modele.tracerException(e);
            }
            // Cleared so that a handle from an earlier call is not reused when the lookup below
            // fails with a tolerated code.
            xlNewApp = null;
            try
            {
                xlNewApp = Marshal.GetActiveObject(ExcelApplicationProgId);
            }
            catch (COMException e)
            {
                uint iCode = (uint)e.ErrorCode;
                // The two tolerated codes leave xlNewApp null, so a new instance is created below;
                // any other COM error aborts the build before anything is written.
                if (ExcelBusyErrorCode != iCode && ExcelRetryErrorCode != iCode)
                {
                    throw;
                }
            }
            if (xlNewApp == null) xlNewApp = Activator.CreateInstance(Type.GetTypeFromProgID(ExcelApplicationProgId));
            if (xlNewApp == null)
            {
                // Without an instance only a console message is written, and the method returns
                // with nothing built.
                Console.Write(UiConstants.CHAINE_BALISE_MESSAGE_ERREUR_OUVRIR_EXCEL);
            }
            else
            {
                xlNewApp.Visible = true;
                xlNewBook = null;
                xlNewSheet = null;
                // A fresh workbook is always added, so repeated calls open further workbooks
                // rather than reusing one.
                xlNewBook = xlNewApp.Workbooks.Add();
                xlNewSheet = xlNewBook.ActiveSheet;

                // Raison sociale
                dynamic range = xlNewSheet.Cells[1, 2];
                // A null company name falls back to a placeholder text.
                range.Value = PaieCoreGlobal.raison_social ?? UiConstants.CHAINE_BALISE_MESSAGE_RAISON_SOCIALE_VIDE;
                range.Font.Underline = Microsoft.Office.Interop.Excel.XlUnderlineStyle.xlUnderlineStyleSingle;

                // Intitule de la feuille
                dynamic monRangetitre = xlNewSheet.Cells[2, 2];
                monRangetitre.Value = selectXL ?? UiConstants.CHAINE_BALISE_MESSAGE_INTITULE_EXCEL_VIDE;
                monRangetitre.Font.Underline = Microsoft.Office.Interop.Excel.XlUnderlineStyle.xlUnderlineStyleSingle;

                // Variables
                if (VariableTable != null)
                {
                    // Every active variable writes to the same cell (3,2), so the label left there
                    // belongs to the last active row: for active labels A then B, the cell shows
                    // B.
                    for (int colonne = 0; colonne < VariableTable.Rows.Count; colonne++)
                    {
                        try
                        {
                            bool actif = false;
                            try
                            {
                                // A missing or unparsable active flag counts as inactive.
                                // Boolean.Parse accepts only true or false text, ignoring case and
                                // surrounding whitespace.
                                actif = Boolean.Parse(string.Concat(VariableTable.Rows[colonne][UiConstants.COL_DTT1_ACTIF]));
                            }
                            catch (Exception e) { }
                            if (actif)
                            {
                                string libelle = string.Concat(VariableTable.Rows[colonne][UiConstants.COL_DTT1_LIBELLE]);
                                dynamic rangetitre = xlNewSheet.Cells[3, 2];
                                rangetitre.Font.Underline = Microsoft.Office.Interop.Excel.XlUnderlineStyle.xlUnderlineStyleSingle;
                                rangetitre.VerticalAlignment = (Microsoft.Office.Interop.Excel.XlVAlign)UiConstants.VALIGN_LIBELLE_VARIABLE;
                                rangetitre.Value = libelle ?? UiConstants.CHAINE_LIBELLE_VARIABLE_VIDE;
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure on one row is logged and the remaining rows are still
                            // written.
                            SYS_LOG_Modele.tracerException(e);
                        }
                    }
                }

                // Constantes
                int ligne_depart = 2;
                // With ligne_depart at 2, the constants header lands on row 4 and the first
                // constant on row 5, matching the reader, which takes identifiers from column 1
                // starting at row 5.
                if (ConstantTable != null)
                {
                    dynamic rangeTitreConstantes = xlNewSheet.Cells[ligne_depart + 2, 1];
                    rangeTitreConstantes.Value = UiConstants.CHAINE_TITRE_CONSTANTES;
                    rangeTitreConstantes.HorizontalAlignment = (Microsoft.Office.Interop.Excel.XlHAlign)UiConstants.HALIGN_TITRE_CONSTANTES;
                    // Wrapping is set on the whole of column 1, so it covers every constant row
                    // written below.
                    rangeTitreConstantes.EntireColumn.WrapText = true;

                    dynamic rangeTitreValeurs = xlNewSheet.Cells[ligne_depart + 2, 2];
                    rangeTitreValeurs.Value = UiConstants.CHAINE_TITRE_VALEURS_CONSTANTES;
                    xlNewSheet.Columns(2).ColumnWidth = (int)UiConstants.LARGEUR_COLONNE_VALEURS;
                    rangeTitreValeurs.Font.Bold = true;

                    // Counts only active constants, so inactive rows leave no gaps: with the
                    // second of three rows inactive, the other two land on rows 5 and 6.
                    int nb_constantes = 0;
                    for (int colonne = 0; colonne < ConstantTable.Rows.Count; colonne++)
                    {
                        try
                        {
                            bool actif = false;
                            try
                            {
                                actif = Boolean.Parse(string.Concat(ConstantTable.Rows[colonne][UiConstants.COL_DTT2_ACTIF]));
                            }
                            catch (Exception e) { }
                            if (actif)
                            {
                                string formule = string.Concat(ConstantTable.Rows[colonne][UiConstants.COL_DTT2_FORMULE]);
                                string libelle = string.Concat(ConstantTable.Rows[colonne][UiConstants.COL_DTT2_LIBELLE]);

                                dynamic rangeLigne = xlNewSheet.Cells[ligne_depart + nb_constantes + 3, 1];
                                rangeLigne.HorizontalAlignment = (Microsoft.Office.Interop.Excel.XlHAlign)UiConstants.HALIGN_LIGNE_CONSTANTE;
                                rangeLigne.Font.Bold = true;
                                rangeLigne.Value = UiConstants.CHAINE_LIGNE_CONSTANTE;
                                // Value and then Formula are both assigned to the same cell; the
                                // later Formula assignment decides what the cell holds.
                                rangeLigne.Formula = formule ?? UiConstants.CHAINE_FORMULE_VIDE;

                                dynamic rangeValeur = xlNewSheet.Cells[ligne_depart + nb_constantes + 3, 2];
                                // Column 2 of the same row carries the constant's label.
                                rangeValeur.Value = libelle ?? UiConstants.CHAINE_LIBELLE_CONSTANTE_VIDE;
                                nb_constantes++;
                            }
                        }
                        catch (Exception e)
                        {
                            SYS_LOG_Modele.tracerException(e);
                        }
                    }
                }

                // Elements
                if (ElementTable != null)
                {
                    // Active elements fill consecutive columns from column 3, with the label on
                    // row 3 and the code on row 4. Inactive rows leave no gap, so the third active
                    // element goes to column 5.
                    int nb_elements = 0;
                    for (int colonne = 0; colonne < ElementTable.Rows.Count; colonne++)
                    {
                        try
                        {
                            bool actif = false;
                            try
                            {
                                actif = Boolean.Parse(string.Concat(ElementTable.Rows[colonne][UiConstants.COL_DTE_ACTIF]));
                            }
                            catch (Exception e) { }
                            if (actif)
                            {
                                string code = string.Concat(ElementTable.Rows[colonne][UiConstants.COL_DTE_CODE]);
                                string libelle = string.Concat(ElementTable.Rows[colonne][UiConstants.COL_DTE_LIBELLE]);

                                dynamic rangeEntete = xlNewSheet.Cells[ligne_depart + 1, nb_elements + 3];
                                rangeEntete.Value = libelle ?? UiConstants.CHAINE_LIBELLE_ELEMENT_VIDE;
                                rangeEntete.WrapText = true;
                                rangeEntete.HorizontalAlignment = (Microsoft.Office.Interop.Excel.XlHAlign)UiConstants.HALIGN_ENTETE_ELEMENT;
                                rangeEntete.VerticalAlignment = (Microsoft.Office.Interop.Excel.XlVAlign)UiConstants.VALIGN_ENTETE_ELEMENT;

                                dynamic rangeCode = xlNewSheet.Cells[ligne_depart + 2, nb_elements + 3];
                                rangeCode.Font.Bold = true;
                                rangeCode.Value = code ?? UiConstants.CHAINE_CODE_ELEMENT_VIDE;
                                rangeCode.HorizontalAlignment = (Microsoft.Office.Interop.Excel.XlHAlign)UiConstants.HALIGN_CODE_ELEMENT;
                                nb_elements++;
                            }
                        }
                        catch (Exception e)
                        {
                            SYS_LOG_Modele.tracerException(e);
                        }
                    }
                }

                // Only nulls the static handles; the workbook is left open and visible for the
                // user to fill in.
                ReleaseExcelObjects();
            }
        }


        /// <summary>
        /// Returns CHAINE_BALISE_MESSAGE_OK after a run, or WORDING_ERREUR_FORMULAIRE_VIDE when the
        /// path equals PATH_FORM_VIDE; a null path throws NullReferenceException from Equals.
        /// Errors from opening the workbook, from the DAO loads or from Save propagate, while
        /// per-row parse errors are skipped.
        /// </summary>
        internal string ImportFile(string file)
        {
            string response = UiConstants.CHAINE_BALISE_MESSAGE_OK;
            if (!file.Equals(UiConstants.PATH_FORM_VIDE))
            {
                // Blocks until the form acknowledges, as WriteStatus does whenever ImportForm is
                // set.
                WriteStatus(UiConstants.WORDING_EXPORT_VARIABLE_PAIE_UPDATE);
                // Attend le temps de l'ouveture du form
                System.Threading.Thread.Sleep((int)UiConstants.DELAY_OUVERTURE_FORM);

                // Both tables are reloaded here for ProcessingId, replacing whatever the caller
                // set. The reader needs ElementTable for its column count and both tables to
                // attach ids.
                ConstantTable = this.paie_gestionPersonnelDAO.getColonne_Champsup_Bloc2(ProcessingId);
                ElementTable = this.paie_gestionPersonnelDAO.getColonne_Champsup_Bloc1(ProcessingId);

                int num_L1 = 0;
                // Without elements num_L1 stays 0, and the reader still scans one column, column
                // 3.
                if (ElementTable != null)
                {
                    num_L1 = ElementTable.Rows.Count;
                }

                DataTable dt_import_excel = importationExcel_L1_L2(file, num_L1);

                // Used as a set of distinct person ids; key and value are always equal.
                Dictionary<int, int> IdPersonnePubList = new Dictionary<int, int>();
                if (dt_import_excel != null && dt_import_excel.Rows.Count > 0)
                {
                    for (int ligne = 0; ligne < dt_import_excel.Rows.Count; ligne++)
                    {
                        try
                        {
                            compteur_ligne_importer++;
                            // A status is sent only when the running counter is a multiple of the
                            // configured spacing.
                            if (compteur_ligne_importer % UiConstants.NB_OPERATION_BETWEEN_NEXT_SLEEP == 0)
                            {
                                WriteStatus(UiConstants.WORDING_EXPORT_VARIABLE_PAIE_READ_FILE_PAIE);
                                System.Threading.Thread.Sleep(5);
                            }
                        }
                        catch (Exception e) { }
                        DataRow dr = dt_import_excel.Rows[ligne];
                        int dtIdPersonnePub = 0;
                        try
                        {
                            // A missing or non-numeric id leaves 0, and ids of 0 or below are
                            // never added, so such rows are never applied to anyone.
                            dtIdPersonnePub = int.Parse(string.Concat(dr[UiConstants.COL_DTI_PERS_ID_PAIE]));
                        }
                        catch (Exception e1) { }

                        try
                        {
                            if (dtIdPersonnePub > 0 && !IdPersonnePubList.ContainsKey(dtIdPersonnePub))
                            {
                                IdPersonnePubList.Add(dtIdPersonnePub, dtIdPersonnePub);
                            }
                        }
                        catch (Exception e2) { }
                    }
                }

                if (IdPersonnePubList != null)
                {
                    foreach (int IdPersonnePub in IdPersonnePubList.Keys)
                    {
                        try
                        {
                            compteur_ligne_importer++;
                            if (compteur_ligne_importer % UiConstants.NB_OPERATION_BETWEEN_RESET_OPERATION_BEFORE_SLEEP == 0)
                            {
                                WriteStatus(UiConstants.WORDING_EXPORT_VARIABLE_PAIE_APPLY_OPERTAION);
                                System.Threading.Thread.Sleep(5);
                            }
                        }
                        catch (Exception e) { }
                        int dtIdPersonnePub = IdPersonnePubList[IdPersonnePub];

                        // Each person's stored values are loaded once. The loop below edits the
                        // first table of this DataSet in place, so the Save call further down
                        // persists those edits.
                        DataSet ds_val_var_pers_pub = paie_gestionPersonnelDAO.getDataTable_Val_Var_By_IdPersonnePub(ProcessingId, dtIdPersonnePub);
                        DataTable dt_val_var = new DataTable();
                        // With no DataSet or no table, the edits go to a detached empty table and
                        // nothing is copied.
                        if (ds_val_var_pers_pub != null && ds_val_var_pers_pub.Tables.Count > 0)
                        {
                            dt_val_var = ds_val_var_pers_pub.Tables[0];
                        }

                        // Mise a jour des valeurs de l'agent
                        if (dt_import_excel != null && dt_import_excel.Rows.Count > 0)
                        {
                            // Every imported row is rescanned for every person, so the work grows
                            // as persons times imported rows times stored values.
                            for (int ligne = 0; ligne < dt_import_excel.Rows.Count; ligne++)
                            {
                                DataRow dr = dt_import_excel.Rows[ligne];
                                int dtIdPublic = 0;
                                try
                                {
                                    // Person matching here reads COL_DTI_PERS_ID_LIGNE, while the
                                    // id set above was built from COL_DTI_PERS_ID_PAIE.
                                    dtIdPublic = int.Parse(string.Concat(dr[UiConstants.COL_DTI_PERS_ID_LIGNE]));
                                }
                                catch (Exception e) { }

                                int dtIdColonne = 0;
                                try
                                {
                                    dtIdColonne = int.Parse(string.Concat(dr[UiConstants.COL_DTI_ID_COLONNE_CHAMPS_SUP]));
                                }
                                catch (Exception e) { }

                                // A value is copied only for this person's rows with a positive
                                // column id. Every stored row whose column id matches receives it,
                                // and a later imported row for the same column overwrites an
                                // earlier one.
                                if (dtIdColonne > 0 && dtIdPublic == dtIdPersonnePub && dt_val_var != null)
                                {
                                    for (int i = 0; i < dt_val_var.Rows.Count; i++)
                                    {
                                        DataRow dr_val_var = dt_val_var.Rows[i];
                                        int idColonne = 0;
                                        try
                                        {
                                            idColonne = int.Parse(string.Concat(dr_val_var[UiConstants.COL_STR_COLONNE_CHAMPS_SUP_ID]));
                                        }
                                        catch (Exception e) { }

                                        if (idColonne == dtIdColonne)
                                        {
                                            try
                                            {
                                                // Copies the raw cell value; if the stored column
                                                // rejects its type, the exception is swallowed and
                                                // the old value stays.
                                                dr_val_var[UiConstants.COL_STR_VALEUR_COL] = dr[UiConstants.COL_DTI_VALEUR_COL];
                                            }
                                            catch (Exception e) { }
                                        }
                                    }
                                }
                            }
                        }

                        try
                        {
                            WriteStatus(UiConstants.WORDING_EXPORT_VARIABLE_PAIE_SAVE_BDD);
                            System.Threading.Thread.Sleep(5);
                        }
                        catch (Exception e) { }
                        // Saved once per person, even when no value matched.
                        paie_gestionPersonnelDAO.Save(ds_val_var_pers_pub, UiConstants.VALEUR_SAVE_MODELE);
                    }
                }

                // The status control runs once for the whole processing, with 0 passed as the
                // person id.
                long id_pers_pub_return = 0;
                int id_modele = ProcessingId;
                // Execution du controle PAIE-ET
                paieModele.controle_PaieET_statut(id_pers_pub_return, id_modele);
            }
            else
            {
                response = UiConstants.WORDING_ERREUR_FORMULAIRE_VIDE;
            }
            return response;
        }

        /// <summary>
        /// Import Excel
        /// </summary>
        /// <param name="file">*.xls or xlsx</param>
        /// <param name="nblignebloc">Nombre d'elements</param>
        /// <returns>Tableau des valeurs lues</returns>
        private DataTable importationExcel_L1_L2(string file, int nblignebloc)
        {
            // Creates a fresh Excel instance from a CLSID rather than attaching to a running one.
            // A failure here throws before the try, so nothing needs closing.
            xlApp = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(UiConstants.CHAINE_EXCEL_APPLICATION_CLSID)));
            DataTable dt = new DataTable();
            try
            {
            // Opens the file read-only and without updating links, using the configured passwords
            // and delimiter; only its active sheet is read.
            xlBook = xlApp.Workbooks.Open(file, 0, true, 5, UiConstants.CHAINE_EXCEL_MOT_DE_PASSE, UiConstants.CHAINE_EXCEL_MOT_DE_PASSE_ECRITURE, true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, UiConstants.CHAINE_EXCEL_DELIMITEUR, false, false, 0, true, 1, 0);
            xlSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlBook.ActiveSheet;
            // Five typed columns: three ints, one string and one double.
            dt.Columns.Add(UiConstants.CHAINE_BALISE_BASE_BDD_DTI_COL_0, typeof(int));
            dt.Columns.Add(UiConstants.CHAINE_BALISE_BASE_BDD_DTI_COL_1, typeof(int));
            dt.Columns.Add(UiConstants.CHAINE_BALISE_BASE_BDD_DTI_COL_2, typeof(int));
            dt.Columns.Add(UiConstants.CHAINE_BALISE_BASE_BDD_DTI_COL_3, typeof(string));
            dt.Columns.Add(UiConstants.CHAINE_BALISE_BASE_BDD_DTI_COL_4, typeof(double));
            DataRow nouvelleLigne;
            int colonne_depart = 3;

            // Reads nblignebloc plus one columns, from 3 through nblignebloc + 3: with two
            // elements, that is columns 3, 4 and 5.
            for (int colonne = colonne_depart; colonne <= nblignebloc + colonne_depart; colonne++)
            {
                int ligne_depart = 5;
                // Each column is scanned downward from row 5 until column 1 is empty, so the first
                // blank identifier cell ends the data for every column.
                for (int decalage = 0; ((Microsoft.Office.Interop.Excel.Range)xlSheet.Cells[ligne_depart + decalage, 1]).get_Value(System.Reflection.Missing.Value) != null; decalage++)
                {
                    int y = ligne_depart + decalage;
                    nouvelleLigne = dt.NewRow();
                    try
                    {
                        compteur_ligne_importer++;
                        if (compteur_ligne_importer % UiConstants.COMPTE_ECART_READ_FILE == 0)
                        {
                            WriteStatus(UiConstants.WORDING_EXPORT_VARIABLE_PAIE_READ_FILE);
                            System.Threading.Thread.Sleep(5);
                        }
                    }
                    catch (Exception e) { }

                    // Identifiant de la ligne
                    string identifiant = UiConstants.CHAINE_ID_VIDE;
                    try
                    {
                        // Numeric cells come back as double, so their text follows the current
                        // culture, and the replacement normalises the separator. If reading
                        // throws, the identifier keeps CHAINE_ID_VIDE.
                        identifiant = Convert.ToString(((Microsoft.Office.Interop.Excel.Range)xlSheet.Cells[y, 1]).get_Value(System.Reflection.Missing.Value))
                            .Replace(UiConstants.CHAINE_SQL_DECIMAL_VIRGULE_XMO, UiConstants.CHAINE_SQL_DECIMAL_POINT);
                    }
                    catch (Exception e)
                    {

                    }

                    // Identifiant de la colonne, lu dans l'entete
                    int colonne_champs_sup_id = 0;
                    try
                    {
                        // The column id comes from row 4 of the same column. A blank or
                        // non-integer header leaves 0, and then every row of that column is
                        // dropped below.
                        string str_colonne_champs_sup_id = Convert.ToString(((Microsoft.Office.Interop.Excel.Range)xlSheet.Cells[ligne_depart - 1, colonne]).get_Value(System.Reflection.Missing.Value));
                        colonne_champs_sup_id = Convert.ToInt32(str_colonne_champs_sup_id.Replace(UiConstants.CHAINE_SQL_DECIMAL_VIRGULE_COLONNE, UiConstants.CHAINE_SQL_DECIMAL_POINT_COLONNE));
                    }
                    catch (Exception e)
                    {

                    }

                    double val_saisie_val = UiConstants.VALEUR_DOUBLE_ZERO;
                    try
                    {
                        if (((Microsoft.Office.Interop.Excel.Range)xlSheet.Cells[y, colonne]).get_Value(System.Reflection.Missing.Value) != null)
                        {
                            string str_saisie_val = Convert.ToString(((Microsoft.Office.Interop.Excel.Range)xlSheet.Cells[y, colonne]).get_Value(System.Reflection.Missing.Value));
                            val_saisie_val = Convert.ToDouble(str_saisie_val.Replace(UiConstants.CHAINE_SEPARATEUR_VALEUR_SOURCE, UiConstants.CHAINE_SEPARATEUR_VALEUR_CIBLE));
                        }
                        else
                        {
                            val_saisie_val = UiConstants.VALEUR_DOUBLE_CELLULE_VIDE;
                        }
                    }
                    catch (Exception e)
                    {
                        val_saisie_val = UiConstants.VALEUR_DOUBLE_ERREUR;
                    }

                    // A row is kept only when the identifier differs from CHAINE_ID_VIDE_TEST, the
                    // header gave a positive column id, and the value differs from
                    // VALEUR_DOUBLE_ERREUR_TEST.
                    if (!identifiant.Equals(UiConstants.CHAINE_ID_VIDE_TEST)
                        && colonne_champs_sup_id > 0
                        && val_saisie_val != UiConstants.VALEUR_DOUBLE_ERREUR_TEST)
                    {
                        try
                        {
                            nouvelleLigne[UiConstants.COL_DTI_IDENTIFIANT] = identifiant;
                        }
                        catch (Exception e)
                        {

                        }
                        try
                        {
                            nouvelleLigne[UiConstants.COL_DTI_NUMERO_COLONNE] = colonne_champs_sup_id;
                        }
                        catch (Exception e)
                        {

                        }
                        try
                        {
                            // Element and constant slots start at 0 and are filled by the
                            // attachment pass after Excel is closed.
                            nouvelleLigne[UiConstants.COL_DTI_ID_ELEMENT_INIT] = 0;
                        }
                        catch (Exception e)
                        {

                        }
                        try
                        {
                            nouvelleLigne[UiConstants.COL_DTI_ID_CONSTANTE_INIT] = 0;
                        }
                        catch (Exception e)
                        {

                        }
                        try
                        {
                            nouvelleLigne[UiConstants.COL_DTI_VALEUR] = val_saisie_val;
                        }
                        catch (Exception e)
                        {

                        }
                        dt.Rows.Add(nouvelleLigne);
                    }
                }
            }

            }
            finally
            {
                // Cleanup runs even when reading throws. The workbooks are closed, Excel quits,
                // and the sheet, book and application COM references are released before the
                // static fields are cleared.
                xlApp.Workbooks.Close();
                xlApp.Quit();
                if (xlSheet != null) Marshal.ReleaseComObject(xlSheet);
                if (xlBook != null) Marshal.ReleaseComObject(xlBook);
                Marshal.ReleaseComObject(xlApp);
                ReleaseExcelObjects();
            }

            // This pass drops rows whose control column is empty or carries one of the two error
            // markers; an error while testing a row leaves that row in place.
            try
            {
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        try
                        {
                            compteur_ligne_importer++;
                            if (compteur_ligne_importer % UiConstants.COMPTE_ECART_METHODE == 0)
                            {
                                WriteStatus(UiConstants.WORDING_EXPORT_VARIABLE_PAIE_METHODE_IMPORT_UPDATE_NB_COLONNE);
                                System.Threading.Thread.Sleep(5);
                            }
                        }
                        catch (Exception e) { }
                        //remove le champ inutil (associé a aucun import)
                        try
                        {
                            // Delete removes an added row from Rows at once, so i is stepped back
                            // to visit the row that moves into its place.
                            if (dt.Rows[i][UiConstants.COL_DTI_CONTROLE_VIDE] == System.DBNull.Value
                                || dt.Rows[i][UiConstants.COL_DTI_CONTROLE_1].Equals(UiConstants.CHAINE_BALISE_ERREUR_MISE_JOUR_VALVAR_1)
                                || dt.Rows[i][UiConstants.COL_DTI_CONTROLE_2].Equals(UiConstants.CHAINE_BALISE_ERREUR_MISE_JOUR_VALVAR_2))
                            {
                                dt.Rows[i].Delete();
                                i--;
                            }
                        }
                        catch (Exception e) { }
                    }
                }
            }
            catch (Exception e) { }

            // Rattachement des lignes aux elements et aux constantes
            if (dt != null)
            {
                // This pass works only on the in-memory rows, after Excel has been released.
                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    try
                    {
                        compteur_ligne_importer++;
                        // This pass reports on every fifth operation, instead of using a
                        // configured spacing like the other phases.
                        if (compteur_ligne_importer % 5 == 0)
                        {
                            WriteStatus(UiConstants.WORDING_EXPORT_VARIABLE_PAIE_METHODE_IMPORT_COLONNE);
                            System.Threading.Thread.Sleep(5);
                        }
                    }
                    catch (Exception e) { }

                    int numero_colonne = 0;
                    try
                    {
                        // A non-numeric column number leaves 0, which matches no element, because
                        // elements numbered 0 are skipped.
                        numero_colonne = int.Parse(string.Concat(dt.Rows[row][UiConstants.COL_DTI_NUMERO_COLONNE_LECTURE]));
                    }
                    catch (Exception e) { }

                    if (ElementTable != null)
                    {
                        for (int element = 0; element < ElementTable.Rows.Count; element++)
                        {
                            int id_element = 0;
                            try
                            {
                                id_element = int.Parse(string.Concat(ElementTable.Rows[element][UiConstants.COL_DTE_ID]));
                            }
                            catch (Exception e) { }
                            int numero_element = 0;
                            try
                            {
                                numero_element = int.Parse(string.Concat(ElementTable.Rows[element][UiConstants.COL_DTE_NUMERO_COLONNE]));
                            }
                            catch (Exception e) { }
                            // When several elements share a column number, the last one in
                            // ElementTable wins.
                            if (numero_element != 0 && numero_element == numero_colonne)
                            {
                                dt.Rows[row][UiConstants.COL_DTI_ID_ELEMENT] = id_element;
                            }
                        }
                    }

                    string identifiant = UiConstants.CHAINE_IDENTIFIANT_VIDE;
                    try
                    {
                        // Identifier and constant code are normalised the same way (trimmed, one
                        // substitution applied, upper-cased), so values that differ only in case
                        // or surrounding spaces still match.
                        identifiant = string.Concat(dt.Rows[row][UiConstants.COL_DTI_IDENTIFIANT_LECTURE]).Trim().Replace(UiConstants.CHAINE_STR_MAJ, UiConstants.CHAINE_STR_MIN).ToUpper();
                    }
                    catch (Exception e) { }

                    if (ConstantTable != null)
                    {
                        for (int constante = 0; constante < ConstantTable.Rows.Count; constante++)
                        {
                            int id_constante = 0;
                            try
                            {
                                id_constante = int.Parse(string.Concat(ConstantTable.Rows[constante][UiConstants.COL_DTC_ID]));
                            }
                            catch (Exception e) { }
                            string code = UiConstants.CHAINE_CODE_CONSTANTE_VIDE;
                            try
                            {
                                code = string.Concat(ConstantTable.Rows[constante][UiConstants.COL_DTC_CODE]).Trim().Replace(UiConstants.CHAINE_STR_MAJ_CONSTANTE, UiConstants.CHAINE_STR_MIN_CONSTANTE).ToUpper();
                            }
                            catch (Exception e) { }
                            // Codes equal to CHAINE_CODE_CONSTANTE_IGNOREE never attach; among
                            // duplicate codes, the last constant wins.
                            if (!code.Equals(UiConstants.CHAINE_CODE_CONSTANTE_IGNOREE) && code.Equals(identifiant))
                            {
                                dt.Rows[row][UiConstants.COL_DTI_ID_CONSTANTE] = id_constante;
                            }
                        }
                    }
                }
            }

            // Clears the static handles again; the COM objects were already released in the
            // finally block.
            ReleaseExcelObjects();
            return dt;
        }

        /// <summary>
        /// Only sets the static writer and reader fields to null: it releases no COM object and
        /// closes no workbook, and since the fields are static, every instance loses these handles.
        /// </summary>
        internal static void ReleaseExcelObjects()
        {
            try
            {
                xlNewBook = null;
                xlNewSheet = null;
                xlNewApp = null;
            }
            catch (Exception e) { }
            try
            {
                xlApp = null;
                xlBook = null;
                xlSheet = null;
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Attaches to a running Excel or starts one, shows it, and writes CHAINE_CELLULE_EXPORT
        /// into cell A1 of the active sheet. The same tolerated COM codes as in
        /// ImportIntoExcelSheets lead to a new instance; other COM errors propagate.
        /// </summary>
        internal void ExportIntoActiveExcel()
        {
            dynamic xlObject = null;
            uint iCode;
            try
            {
                xlObject = Marshal.GetActiveObject(ExcelApplicationProgId);
            }
            catch (COMException e)
            {
                iCode = (uint)e.ErrorCode;
                if (ExcelBusyErrorCode != iCode && ExcelRetryErrorCode != iCode)
                {
                    throw;
                }
            }

            if (xlObject == null) xlObject = Activator.CreateInstance(Type.GetTypeFromProgID(ExcelApplicationProgId));
            if (xlObject == null)
            {
                Console.Write(UiConstants.CHAINE_BALISE_MESSAGE_ERREUR_OUVRIR_EXCEL_EXPORT);
            }
            else
            {
                xlObject.Visible = true;
                // An open workbook is reused here, and one is added only when none is open, so A1
                // of whatever sheet the user has active is overwritten.
                dynamic xlWorkBook = xlObject.ActiveWorkbook ?? xlObject.Workbooks.Add();
                dynamic xlWorkSheet = xlWorkBook.ActiveSheet;
                dynamic activecell = xlWorkSheet.Cells[1, 1];
                activecell.Value = UiConstants.CHAINE_CELLULE_EXPORT;
            }
        }
    }
}
