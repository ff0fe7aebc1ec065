/*
 * Backs a shared list window whose behaviour depends on the integer mode given at construction.
 * The mode selects which detail dialog opens for a row, which title prefix is shown, which
 * data-access class deletes a row, and how the grid columns are sized and labelled. Each branch
 * compares mode against a UiConstants value. A mode that matches none of them opens nothing and
 * deletes nothing. It also gets the default title and only the common column hiding and button
 * styling.
 */
namespace Paie.paie.modele
{
    using Paie;
    using Paie.Outils;
    using Paie.paie.views;
    using Paie.personnalisation;
    using Paie.societe.dao;
    using Paie.societe.view;
    using System;
    using System.Windows.Forms;

    internal class ListFormModel
    {
        internal const int ModeRubrique = 100;
        internal const int ModeSociete = 200;
        internal int mode = 0;
        internal ListForm parentForm = null;

        /// <summary>
        /// The form passed in becomes the owner of every dialog opened by OpenFicheForm.
        /// </summary>
        internal ListFormModel(ListForm form, int mode)
        {
            this.parentForm = form;
            this.mode = mode;
        }

        /// <summary>
        /// The dialog opens modally, so this returns only after it closes. Exceptions from building
        /// or showing the dialog are swallowed, so the caller never sees an error.
        /// </summary>
        internal void OpenFicheForm(long id)
        {
            try
            {
                if ((this.mode == UiConstants.sZ3))
                {
                    RubriqueFicheForm rubriqueForm = new RubriqueFicheForm(this.parentForm, id);
                    rubriqueForm.ShowDialog(this.parentForm);
                }
                else if ((this.mode == UiConstants.tZ3))
                {
                    SocieteFicheForm societeForm = new SocieteFicheForm(this.parentForm, id);
                    societeForm.ShowDialog(this.parentForm);
                }
            }
            catch (Exception)
            {
            }
        }

        internal string GetTitle()
        {
            string str = UiConstants.uZ3;
            if ((this.mode == UiConstants.vZ3))
            {
                str = UiConstants.wZ3;
            }
            else if ((this.mode == UiConstants.xZ3))
            {
                str = UiConstants.yZ3;
            }
            // The title is the mode prefix, then a separator, then the current company name taken
            // from PaieCoreGlobal.raison_social.
            return (str + UiConstants.zZ3 + PaieCoreGlobal.raison_social);
        }

        /// <summary>
        /// Unlike the other methods here, this has no try block, so exceptions raised by either DAO
        /// reach the caller.
        /// </summary>
        internal void DeleteEntity(long id)
        {
            if ((this.mode == UiConstants.AZ3))
            {
                new CompanyDao().n(id);
            }
            else if ((this.mode == UiConstants.BZ3))
            {
                new SocieteDataDao().ProcessSocieteLabel(id);
            }
        }

        /// <summary>
        /// Works in three stages: hide the common columns, apply mode-specific widths and headers,
        /// then colour the button columns.
        /// </summary>
        internal void FormatGrid(DataGridView grid)
        {
            if ((grid != null))
            {
                // Each of the first three columns is hidden in its own try block, so a column
                // missing from one data source does not stop the others. The last block hides four
                // columns together, so a missing one skips the rest of that group.
                try
                {
                    grid.Columns[UiConstants.CZ3].Visible = false;
                }
                catch (Exception ex)
                {
                    SYS_LOG_Modele.tracerException(ex);
                }
                try
                {
                    grid.Columns[UiConstants.DZ3].Visible = false;
                }
                catch (Exception ex)
                {
                    SYS_LOG_Modele.tracerException(ex);
                }
                try
                {
                    grid.Columns[UiConstants.EZ3].Visible = false;
                }
                catch (Exception ex)
                {
                    SYS_LOG_Modele.tracerException(ex);
                }
                try
                {
                    grid.Columns[UiConstants.FZ3].Visible = false;
                    grid.Columns[UiConstants.GZ3].Visible = false;
                    grid.Columns[UiConstants.HZ3].Visible = false;
                    grid.Columns[UiConstants.IZ3].Visible = false;
                }
                catch (Exception ex)
                {
                    SYS_LOG_Modele.tracerException(ex);
                }
            }
            if (((grid != null) && (this.mode == UiConstants.JZ3)))
            {
                try
                {
                    grid.Columns[UiConstants.KZ3].Width = UiConstants.LZ3;
                    grid.Columns[UiConstants.MZ3].Width = UiConstants.NZ3;
                    // The three widths set after this call are applied after whatever styling
                    // personnaliser performs on the grid.
                    PersonnaliserDATAGRIDVIEW.personnaliser(grid);
                    grid.Columns[UiConstants.OZ3].Width = (int) UiConstants.PZ3;
                    grid.Columns[UiConstants.QZ3].Width = (int) UiConstants.RZ3;
                    grid.Columns[UiConstants.SZ3].Width = (int) UiConstants.TZ3;
                    grid.Columns[UiConstants.UZ3].Width = UiConstants.VZ3;
                    grid.Columns[UiConstants.WZ3].AutoSizeMode = (DataGridViewAutoSizeColumnMode) UiConstants.XZ3;
                }
                catch (Exception ex)
                {
                    SYS_LOG_Modele.tracerException(ex);
                }
            }
            else if (((grid != null) && (this.mode == UiConstants.YZ3)))
            {
                try
                {
                    grid.Columns[UiConstants.ZZ3].Width = (int) UiConstants.lvx;
                    grid.Columns[UiConstants.lvy].Width = UiConstants.lvz;
                    grid.Columns[UiConstants.lwa].HeaderText = UiConstants.lwb;
                    grid.Columns[UiConstants.lwc].HeaderText = UiConstants.lwd;
                    // In this mode personnaliser runs after the widths and header texts are set.
                    PersonnaliserDATAGRIDVIEW.personnaliser(grid);
                }
                catch (Exception ex)
                {
                    SYS_LOG_Modele.tracerException(ex);
                }
            }
            try
            {
                // Button columns are matched by trimmed, lower-cased name. One name gets blue text
                // and the other red, each with a fixed width. Any exception in this loop is
                // swallowed, including the one raised when grid is null.
                foreach (DataGridViewColumn gridColumn in grid.Columns)
                {
                    if (((gridColumn != null) && (gridColumn is DataGridViewButtonColumn)))
                    {
                        DataGridViewButtonColumn buttonColumn = (DataGridViewButtonColumn) gridColumn;
                        if ((buttonColumn != null))
                        {
                            if (buttonColumn.Name.Trim().ToLower().Equals(UiConstants.lwe))
                            {
                                gridColumn.DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                                buttonColumn.Width = (int) UiConstants.lwf;
                            }
                            else if (buttonColumn.Name.Trim().ToLower().Equals(UiConstants.lwg))
                            {
                                gridColumn.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                                buttonColumn.Width = (int) UiConstants.a04;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
