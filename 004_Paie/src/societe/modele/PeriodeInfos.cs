/*
 * Loads one period's row into public fields and checks whether that period can be used. The period
 * is found either by its id or by an end date that SocietePeriodDao resolves to an id. Both
 * constructors hand the resulting table to LoadFromTable, which reads only the first row and
 * parses each column in its own try, so a bad or missing column leaves that field at its previous
 * value. Validate runs a chain of checks in which one failing condition sets a message; it then
 * shows that message in a warning dialog and returns false.
 */
using System;
using System.Data;
using Paie.Outils;
using Paie.societe.dao;

namespace Paie.societe.modele
{
    class PeriodeInfos
    {
        internal int PeriodeId;
        internal string Label;
        internal string Status;
        internal string Reference;
        internal int StartMonth;
        internal int EndMonth;
        internal DateTime StartDate;
        internal DateTime EndDate;
        internal int Ordinal;
        internal bool IsClosed;
        /// <summary>
        /// Default description; the date constructor replaces it with Zg8 before loading.
        /// </summary>
        internal string Description = UiConstants.Xg8;
        internal int Quantity1 = 0;
        internal int Quantity2 = 0;
        internal int Quantity3 = 0;
        internal int Quantity4 = 0;
        internal int Quantity5 = 0;
        internal int Quantity6 = 0;

        internal PeriodeInfos(int idPeriod)
        {
            #region load infos periode
            SocietePeriodDao getDAO = new SocietePeriodDao();
            System.Data.DataTable dt = getDAO.getAllDataTable_Infos_ObjPeriode(idPeriod);
            LoadFromTable(dt);

            #endregion//charger les infos periode
        }//PeriodeInfos


        internal PeriodeInfos(System.DateTime dateIN)
        {
            this.Description = UiConstants.Zg8;
            this.Quantity1 = 0;
            this.Quantity2 = 0;
            this.Quantity3 = 0;
            this.Quantity4 = 0;
            this.Quantity5 = 0;
            this.Quantity6 = 0;

            // The end date is resolved to an id first, and whatever id comes back is used for the
            // load; an empty result leaves the fields at their defaults.
            SocietePeriodDao tPeriodeDAO = new SocietePeriodDao();
            int idPeriod = tPeriodeDAO.get_idPeriode_ByDateFin(dateIN);
            System.Data.DataTable dt = tPeriodeDAO.getAllDataTable_Infos_ObjPeriode(idPeriod);
            LoadFromTable(dt);
        }//PeriodeInfos

        private void LoadFromTable(System.Data.DataTable dt)
        {
            // With a null or empty table nothing is assigned: the ints stay 0, the strings other
            // than Description stay null, the dates stay DateTime.MinValue and IsClosed stays
            // false.
            if ((dt != null && dt.Rows.Count > 0))
            {
                try { this.PeriodeId = int.Parse(string.Concat(dt.Rows[0][UiConstants.puc])); } catch (Exception) { }

                try { this.Label = string.Concat(dt.Rows[0][UiConstants.pud]); } catch (Exception) { }

                try { this.Status = string.Concat(dt.Rows[0][UiConstants.pue]); } catch (Exception) { }

                try { this.Reference = string.Concat(dt.Rows[0][UiConstants.puf]); } catch (Exception) { }

                try { this.Description = string.Concat(dt.Rows[0][UiConstants.pug]); } catch (Exception) { }

                try { this.StartMonth = int.Parse(string.Concat(dt.Rows[0][UiConstants.puh])); } catch (Exception) { }

                try { this.EndMonth = int.Parse(string.Concat(dt.Rows[0][UiConstants.pui])); } catch (Exception) { }

                try { this.Ordinal = int.Parse(string.Concat(dt.Rows[0][UiConstants.puj])); } catch (Exception) { }

                // The column is first read as text such as True or False; if that fails, a second
                // column parsed as an int sets IsClosed to true only when it equals 1 (1 gives
                // true, 0 or 2 give false), and an unparseable value leaves it unchanged.
                try { this.IsClosed = bool.Parse(string.Concat(dt.Rows[0][UiConstants.puk])); }
                catch (Exception)
                {
                    try
                    {
                        int tIdSociete = int.Parse(string.Concat(dt.Rows[0][UiConstants.pul]));
                        if ((tIdSociete == 1)) { this.IsClosed = true; } else { this.IsClosed = false; }
                    }
                    catch (Exception)
                    {

                    }
                }

                // DateTime.Parse follows the current culture, so the stored text must match it; on
                // failure the date stays at MinValue.
                try { this.StartDate = DateTime.Parse(string.Concat(dt.Rows[0][UiConstants.ah8])); } catch (Exception) { }

                try { this.EndDate = DateTime.Parse(string.Concat(dt.Rows[0][UiConstants.bh8])); } catch (Exception) { }

                try { this.Quantity1 = int.Parse(string.Concat(dt.Rows[0][UiConstants.ch8])); } catch (Exception) { }

                try { this.Quantity2 = int.Parse(string.Concat(dt.Rows[0][UiConstants.dh8])); } catch (Exception) { }

                try { this.Quantity3 = int.Parse(string.Concat(dt.Rows[0][UiConstants.eh8])); } catch (Exception) { }

                try { this.Quantity4 = int.Parse(string.Concat(dt.Rows[0][UiConstants.fh8])); } catch (Exception) { }

                try { this.Quantity5 = int.Parse(string.Concat(dt.Rows[0][UiConstants.gh8])); } catch (Exception) { }

                try { this.Quantity6 = int.Parse(string.Concat(dt.Rows[0][UiConstants.hh8])); } catch (Exception) { }
            }
        }//LoadFromTable


        internal bool Validate()
        {
            bool b = true;
            string message = UiConstants.ih8;

            // The checks run in order: closed, Quantity1 equal to Quantity3, Quantity3 positive,
            // Quantity4 positive. Each one first compares the current message with a constant, so
            // once an earlier check has replaced the message, a later one is skipped whenever its
            // constant no longer matches.
            if ((Fonctions_String.getString_toCompare(message).Equals(UiConstants.jh8) && this.IsClosed))
            {
                message = UiConstants.kh8 + this.Description + UiConstants.lh8;
            }
            // Worked case: Quantity1 = 5 and Quantity3 = 5 give 0 and trigger this message;
            // Quantity1 = 5 and Quantity3 = 2 do not, but if reached, the next check fires because
            // Quantity3 > 0.
            if ((Fonctions_String.getString_toCompare(message).Equals(UiConstants.mh8) && ((this.Quantity1) - (this.Quantity3)) == 0))
            {
                message = UiConstants.nh8;
            }
            if ((Fonctions_String.getString_toCompare(message).Equals(UiConstants.oh8) && ((this.Quantity3) > 0)))
            {
                message = UiConstants.ph8;
            }
            if ((Fonctions_String.getString_toCompare(message).Equals(UiConstants.qh8) && ((this.Quantity4) > 0)))
            {
                message = UiConstants.rh8;
            }
            // Any message that does not compare equal to sh8 counts as a failure and is shown to
            // the user before false is returned.
            bool b2 = Fonctions_String.getString_toCompare(message).Equals(UiConstants.sh8);
            if (!b2)
            {
                b = false; Fonctions_Dialogues.display_msg_Attention(message);
            }
            return b;
        }//Validate
    }
}
