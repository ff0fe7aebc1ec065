/*
 * Imports a spreadsheet sheet into payroll data in two stages. Import reads the sheet through
 * ReadSheet, bulk-inserts the table with importDao.InsertTable and runs a fixed sequence of DAO
 * maintenance steps, posting a status message before most of them. ImportRows then reads rows back
 * through importDao.GetSocieteRows and turns each one into a record for
 * importDao.InsertPayrollRecord, parsing flags, a pay category, amounts and dates. Parsing
 * problems never stop the loop; each field falls back to a default. The class shares importDao,
 * personnelDao, ImportForm and the month day and hour counts in PaieCoreGlobal.
 */
using System;
using System.Data;
using System.Threading;

using Paie.Outils;

using Paie.importExport.dao;
using Paie.importExport.view;

using Paie.personnel.dao;

namespace Paie.importExport.modele
{
    partial class ExcelPersonnelImporter : Object
    {

        /// <summary>
        /// The result depends only on aa: it is mte when aa equals OX4 and NX4 otherwise, even when
        /// the sheet is empty or cannot be read.
        /// </summary>
        internal string Import(string aa)
        {
            // ExecuteForSociete runs at the start whatever aa holds, and runs again both before
            // and after the import steps.
            importDao.ExecuteForSociete();
            // The title update and short pause are best-effort; any exception, such as one from
            // touching the form, is swallowed so the import still proceeds.
            try
            {
                if (ImportForm != null)
                {
                    ImportForm.Text = DefaultSheetName + UiConstants.LX4;
                    Thread.Sleep(UiConstants.MX4);
                }
            }
            catch (Exception)
            {
            }
            string ac = UiConstants.NX4;
            if (!aa.Equals(UiConstants.OX4))
            {
                System.Data.DataTable ad = ReadSheet(aa);
                // A null table or one with zero rows skips every step below, leaving only the
                // initial ExecuteForSociete done.
                if (ad != null && ad.Rows.Count > 0)
                {
                    PostStatusMessage(UiConstants.PX4);
                    importDao.ExecuteForSociete();

                    PostStatusMessage(UiConstants.QX4);
                    // The raw sheet rows are inserted before the update, delete and purge steps,
                    // so those steps run on data that already includes this sheet.
                    importDao.InsertTable(ad, 0);

                    PostStatusMessage(UiConstants.RX4);
                    importDao.UpdateRateSettings();

                    PostStatusMessage(UiConstants.SX4);
                    importDao.DeleteOldRecords();

                    PostStatusMessage(UiConstants.TX4);
                    importDao.DeleteArchivedRecords();

                    PostStatusMessage(UiConstants.UX4);
                    importDao.PurgeSocieteData();

                    PostStatusMessage(UiConstants.VX4);
                    importDao.UpdateSecondaryFigures();

                    PostStatusMessage(UiConstants.WX4);
                    importDao.RefreshCumulatives();

                    PostStatusMessage(UiConstants.XX4);
                    importDao.UpdateMainFigures();

                    PostStatusMessage(UiConstants.YX4);
                    importDao.ResetSocieteFlags();

                    PostStatusMessage(UiConstants.ZX4);
                    // Row conversion runs only after all the preceding DAO steps, so
                    // GetSocieteRows sees the inserted and adjusted data; the string ImportRows
                    // returns is ignored.
                    ImportRows();

                    PostStatusMessage(UiConstants.mta);

                    importDao.SetDefaultDaysCount();

                    // Personnel post-processing runs after the default day count is set and before
                    // the older-record purge and yearly archive.
                    personnelDao.execute_after_insert_update_personnel();

                    PostStatusMessage(UiConstants.mtb);

                    importDao.PurgeOlderRecords();

                    PostStatusMessage(UiConstants.mtc);

                    importDao.ArchiveYearlyRecords();

                    PostStatusMessage(UiConstants.mtd);

                    importDao.ExecuteForSociete();
                }
            }
            else
            {
                ac = UiConstants.mte;
            }
            return ac;
        }

        /// <summary>
        /// Always returns mtf; its work is the InsertPayrollRecord call made once for each row.
        /// </summary>
        private string ImportRows()
        {
            string aa = UiConstants.mtf;

            // A null table leaves the loop unrun; an empty table runs it zero times.
            DataTable ab = importDao.GetSocieteRows();
            if (ab != null)
            {
                int ac;
                for (ac = 0; ac < ab.Rows.Count; ac++)
                {
                    // The status counter is 1-based, so the row at index 2 shows 3 followed by
                    // mtg.
                    PostStatusMessage((ac + 1) + UiConstants.mtg);

                    Thread.Sleep((int)UiConstants.mth);

                    // Any failure to read or parse the column leaves the default mti.
                    long ad = UiConstants.mti;
                    try
                    {
                        ad = long.Parse(string.Concat(ab.Rows[ac][UiConstants.mtj]));
                    }
                    catch (Exception ae)
                    {
                    }

                    // Each flag is 1 only when the upper-cased cell contains the given marker
                    // text, and 0 on no match or on any exception.
                    int af = 0;
                    try
                    {
                        string ag = string.Concat(ab.Rows[ac][UiConstants.aY4]);
                        if (ag.ToUpper().Contains(UiConstants.bY4))
                        {
                            af = 1;
                        }
                    }
                    catch (Exception ae)
                    {
                    }

                    int ah = 0;
                    try
                    {
                        string ai = string.Concat(ab.Rows[ac][UiConstants.cY4]);
                        if (ai.ToUpper().Contains(UiConstants.dY4))
                        {
                            ah = 1;
                        }
                    }
                    catch (Exception ae)
                    {
                    }

                    int aj = 0;
                    try
                    {
                        string ak = string.Concat(ab.Rows[ac][UiConstants.eY4]);
                        if (ak.ToUpper().Contains(UiConstants.fY4))
                        {
                            aj = 1;
                        }
                    }
                    catch (Exception ae)
                    {
                    }

                    int al = 0;
                    try
                    {
                        // al goes through str_to_int while am uses the stricter int.Parse; a
                        // failure in either leaves 0.
                        al = Fonctions_Numeriques.str_to_int(string.Concat(ab.Rows[ac][UiConstants.gY4]));
                    }
                    catch (Exception ae)
                    {
                    }

                    int am = 0;
                    try
                    {
                        am = int.Parse(string.Concat(ab.Rows[ac][UiConstants.hY4]));
                    }
                    catch (Exception ae)
                    {
                    }

                    // The tests run in a fixed order, so text containing both lY4 and mY4 gives 1.
                    // Unmatched text also gives 1, and only an exception leaves 0.
                    int an = 0;
                    try
                    {
                        string ao = string.Concat(ab.Rows[ac][UiConstants.iY4]);
                        ao = ao.Replace(UiConstants.jY4, UiConstants.kY4).Trim().ToUpper();
                        if (ao.Contains(UiConstants.lY4))
                        {
                            an = 1;
                        }
                        else
                        {
                            if (ao.Contains(UiConstants.mY4))
                            {
                                an = 3;
                            }
                            else
                            {
                                if (ao.Contains(UiConstants.nY4))
                                {
                                    an = 2;
                                }
                                else
                                {
                                    an = 1;
                                }
                            }
                        }
                    }
                    catch (Exception ae)
                    {
                    }

                    // These defaults survive when an is 0, since none of the branches below then
                    // runs.
                    double ap = UiConstants.oY4;
                    double aq = UiConstants.pY4;
                    double ar = UiConstants.qY4;
                    double @as = UiConstants.rY4;

                    try
                    {
                        ap = Fonctions_Numeriques.str_to_double(string.Concat(ab.Rows[ac][UiConstants.sY4]));
                    }
                    catch (Exception ae)
                    {
                    }
                    // Category 1 treats the amount as monthly. With aq of 3000, NbJMen of 30 and
                    // NbHMen of 200, ar becomes 100 and @as becomes 15; a count that fails its
                    // threshold test leaves that rate at its default.
                    if (an == 1)
                    {
                        aq = ap + UiConstants.tY4;
                        if (PaieCoreGlobal.NbJMen > UiConstants.uY4)
                        {
                            ar = aq / PaieCoreGlobal.NbJMen;
                        }
                        if (PaieCoreGlobal.NbHMen > UiConstants.vY4)
                        {
                            @as = aq / PaieCoreGlobal.NbHMen;
                        }
                    }
                    else
                    {
                        // Category 3 treats the amount as a day rate: ar of 100 with NbJMen of 30
                        // gives aq of 3000, and the hour rate is only derived when NbHMen passes
                        // its test.
                        if (an == 3)
                        {
                            ar = ap + UiConstants.wY4;
                            aq = ar * PaieCoreGlobal.NbJMen;
                            if (PaieCoreGlobal.NbHMen > UiConstants.xY4)
                            {
                                @as = ar * (PaieCoreGlobal.NbJMen / PaieCoreGlobal.NbHMen);
                            }
                        }
                        else
                        {
                            // Category 2 treats the amount as an hour rate: @as of 15 with NbHMen
                            // of 200 gives aq of 3000.
                            if (an == 2)
                            {
                                @as = ap + UiConstants.yY4;
                                aq = @as * PaieCoreGlobal.NbHMen;
                                if (PaieCoreGlobal.NbJMen > UiConstants.zY4)
                                {
                                    ar = @as * (PaieCoreGlobal.NbHMen / PaieCoreGlobal.NbJMen);
                                }
                            }
                        }
                    }

                    // Each date cell is normalized by getString_toCompare, two replacements and
                    // truncation to a fixed length before DateTime.Parse; a failed parse keeps the
                    // default.
                    System.DateTime at = System.DateTime.Now;
                    try
                    {
                        string au = string.Concat(ab.Rows[ac][UiConstants.AY4]).Trim();
                        // If truncation throws because the text is too short, the replacements
                        // already made are kept and the parse still runs on that text.
                        try
                        {
                            au = Fonctions_String.getString_toCompare(au);
                            au = au.Replace(UiConstants.BY4, UiConstants.CY4);
                            au = au.Replace(UiConstants.DY4, UiConstants.EY4);
                            au = au.Substring(0, (int)UiConstants.FY4);
                        }
                        catch (Exception ae)
                        {
                        }
                        at = System.DateTime.Parse(au);
                    }
                    catch (Exception ae)
                    {
                    }

                    // Unlike the other dates, a failure here falls back to at rather than to the
                    // current time.
                    System.DateTime av = System.DateTime.Now;
                    try
                    {
                        string aw = string.Concat(ab.Rows[ac][UiConstants.GY4]).Trim();
                        try
                        {
                            aw = Fonctions_String.getString_toCompare(aw);
                            aw = aw.Replace(UiConstants.HY4, UiConstants.IY4);
                            aw = aw.Replace(UiConstants.JY4, UiConstants.KY4);
                            aw = aw.Substring(0, (int)UiConstants.LY4);
                        }
                        catch (Exception ae)
                        {
                        }
                        av = System.DateTime.Parse(aw);
                    }
                    catch (Exception ae)
                    {
                        av = at;
                    }

                    try
                    {
                        // av is capped at at, so it is never later than at after this step.
                        if (System.DateTime.Compare(av, at) > 0)
                        {
                            av = at;
                        }
                    }
                    catch (Exception ae)
                    {
                    }

                    // ax defaults to 1 January of year MY4 rather than to the current date.
                    System.DateTime ax = new System.DateTime((int)UiConstants.MY4, 1, 1);
                    try
                    {
                        string ay = string.Concat(ab.Rows[ac][UiConstants.NY4]).Trim();
                        try
                        {
                            ay = Fonctions_String.getString_toCompare(ay);
                            ay = ay.Replace(UiConstants.OY4, UiConstants.PY4);
                            ay = ay.Replace(UiConstants.QY4, UiConstants.RY4);
                            ay = ay.Substring(0, (int)UiConstants.SY4);
                        }
                        catch (Exception ae)
                        {
                        }
                        ax = System.DateTime.Parse(ay);
                    }
                    catch (Exception ae)
                    {
                    }

                    System.DateTime az = System.DateTime.Now;
                    try
                    {
                        string ba = string.Concat(ab.Rows[ac][UiConstants.TY4]).Trim();
                        try
                        {
                            ba = Fonctions_String.getString_toCompare(ba);
                            ba = ba.Replace(UiConstants.UY4, UiConstants.VY4);
                            ba = ba.Replace(UiConstants.WY4, UiConstants.XY4);
                            ba = ba.Substring(0, (int)UiConstants.YY4);
                        }
                        catch (Exception ae)
                        {
                        }
                        az = System.DateTime.Parse(ba);
                    }
                    catch (Exception ae)
                    {
                    }

                    long bc = 0;


                    // A null setting is replaced by mtl before parsing; a parse failure leaves 0,
                    // which the increment turns into 1. The value is read again for every row.
                    try
                    {
                        bc = long.Parse(importDao.GetSocieteSettingValue() ?? UiConstants.mtl);
                    }
                    catch (Exception ae)
                    {
                    }
                    bc += 1;
                    string bd = UiConstants.mtm;

                    // The width grows with the number: four places up to mtn and five from mtp to
                    // mtq. Any other value gets six. For example, 7 becomes three mto characters
                    // followed by 7.
                    if (bc <= UiConstants.mtn)
                    {
                        bd = bc.ToString().PadLeft(4, (char)UiConstants.mto);
                    }
                    else
                    {
                        if (bc >= UiConstants.mtp && bc <= UiConstants.mtq)
                        {
                            bd = bc.ToString().PadLeft(5, (char)UiConstants.mtr);
                        }
                        else
                        {
                            bd = bc.ToString().PadLeft(6, (char)UiConstants.mts);
                        }
                    }

                    // Each row yields exactly one insert, built from the parsed and defaulted
                    // values above, whatever failed while parsing.
                    importDao.InsertPayrollRecord(ad, bd,
                        af,
                        ah, aj,
                        al, am,
                        aq, at, az,
                        an, ax,
                        ar, @as,
                        av
                            );
                }
            }

            // Nothing in the loop changes aa, so the caller always receives mtf.
            return aa;
        }
    }
}
