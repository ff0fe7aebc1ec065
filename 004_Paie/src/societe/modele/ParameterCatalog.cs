/*
 * Keeps a shared catalog of integer values keyed by id, and builds ParameterItem objects that take
 * their Value from it. LoadCatalog fills the static catalog from the rows that CompanyDao.hmi
 * returns. Each CreateItem method, and GetAllItems, then builds items with a fixed id and label
 * from UiConstants and copies in the stored value when the id matches. Because catalog and
 * catalogRows are static, all instances share them. LoadCatalog must run before items are built,
 * or every item keeps Value 0. ParameterItem is the plain holder of Value, Id and Label.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Paie.societe.modele
{
    class ParameterCatalog
    {
        /// <summary>
        /// Static and shared by every instance. Only LoadCatalog empties and refills it, and only
        /// when it reads at least one row; otherwise the old entries stay.
        /// </summary>
        internal static Dictionary<int, ParameterItem> catalog = new Dictionary<int, ParameterItem>();
        /// <summary>
        /// Holds the last table returned by CompanyDao.hmi, even when that table has no rows. Every
        /// LoadCatalog call replaces it.
        /// </summary>
        internal static DataTable catalogRows = new DataTable();

        internal const int DefaultCode = 5211;

        /// <summary>
        /// Copies the catalog value into the item when the item's Id is a key. A null item, an
        /// empty catalog or an unknown Id leaves the item untouched, so a freshly built item keeps
        /// Value 0. Example: with catalog {12: Value 3}, an item with Id 12 gets Value 3, while an
        /// item with Id 13 keeps 0.
        /// </summary>
        void ApplyStoredValue(ParameterItem a_paramAffichage)
        {
            if (catalog != null && catalog.Count > 0 && a_paramAffichage != null)
            {
                if (catalog.ContainsKey(a_paramAffichage.Id))
                {
                    a_paramAffichage.Value = catalog[a_paramAffichage.Id].Value;
                }
            }
        }

        /// <summary>
        /// Builds a new item from a fixed id and label pair, then overlays the stored value.
        /// CreateItemTwo to CreateItemNineteen follow the same steps with other constant pairs, so
        /// each call returns a fresh object and never a shared one.
        /// </summary>
        internal ParameterItem CreateItemOne()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.ri3, UiConstants.si3);

            ApplyStoredValue(paramAffichage);

            return paramAffichage;
        }
        internal ParameterItem CreateItemTwo()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.ti3, UiConstants.ui3);

            ApplyStoredValue(paramAffichage);

            return paramAffichage;
        }
        internal ParameterItem CreateItemThree()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.vi3, UiConstants.wi3);

            ApplyStoredValue(paramAffichage);

            return paramAffichage;
        }
        internal ParameterItem CreateItemFour()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.xi3, UiConstants.yi3);

            ApplyStoredValue(paramAffichage);

            return paramAffichage;
        }
        internal ParameterItem CreateItemFive()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.zi3, UiConstants.Ai3);

            ApplyStoredValue(paramAffichage);

            return paramAffichage;
        }
        internal ParameterItem CreateItemSix()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.Bi3, UiConstants.Ci3);

            ApplyStoredValue(paramAffichage);

            return paramAffichage;
        }
        internal ParameterItem CreateItemSeven()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.Di3, UiConstants.Ei3);

            ApplyStoredValue(paramAffichage);

            return paramAffichage;
        }
        internal ParameterItem CreateItemEight()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.Fi3, UiConstants.Gi3);

            ApplyStoredValue(paramAffichage);

            return paramAffichage;
        }

        /// <summary>
        /// Like the other CreateItem methods, this one reads the catalog at call time. An item
        /// built before LoadCatalog does not pick up values loaded later.
        /// </summary>
        internal ParameterItem CreateItemNine()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.Hi3, UiConstants.Ii3);

            ApplyStoredValue(paramAffichage);

            return paramAffichage;
        }

        internal ParameterItem CreateItemTen()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.Ji3, UiConstants.Ki3);
            ApplyStoredValue(paramAffichage);
            return paramAffichage;
        }

        internal ParameterItem CreateItemEleven()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.Li3, UiConstants.Mi3);
            ApplyStoredValue(paramAffichage);
            return paramAffichage;
        }

        internal ParameterItem CreateItemTwelve()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.Ni3, UiConstants.Oi3);
            ApplyStoredValue(paramAffichage);
            return paramAffichage;
        }

        internal ParameterItem CreateItemThirteen()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.Pi3, UiConstants.Qi3);
            ApplyStoredValue(paramAffichage);
            return paramAffichage;
        }

        internal ParameterItem CreateItemFourteen()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.Ri3, UiConstants.Si3);
            ApplyStoredValue(paramAffichage);
            return paramAffichage;
        }

        internal ParameterItem CreateItemFifteen()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.Ti3, UiConstants.Ui3);
            ApplyStoredValue(paramAffichage);
            return paramAffichage;
        }

        internal ParameterItem CreateItemSixteen()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.Vi3, UiConstants.Wi3);
            ApplyStoredValue(paramAffichage);
            return paramAffichage;
        }

        /// <summary>
        /// Returns a new list of four items in this order: ten, eleven, thirteen, fourteen. Each
        /// item already carries its stored value, and item twelve is not included.
        /// </summary>
        internal List<ParameterItem> GetPrimaryItems()
        {
            List<ParameterItem> listeDesParametres = new List<ParameterItem>();
            listeDesParametres.Add(CreateItemTen());
            listeDesParametres.Add(CreateItemEleven());
            listeDesParametres.Add(CreateItemThirteen());
            listeDesParametres.Add(CreateItemFourteen());
            return listeDesParametres;
        }

        /// <summary>
        /// Returns items seven then one, in that order, each with its stored value.
        /// </summary>
        internal List<ParameterItem> GetSecondaryItems()
        {
            List<ParameterItem> listeDesParametres = new List<ParameterItem>();
            listeDesParametres.Add(CreateItemSeven());
            listeDesParametres.Add(CreateItemOne());
            return listeDesParametres;
        }
        /// <summary>
        /// Same steps as CreateItemOne. GetAllItems places this item near the end of its list,
        /// after most of the directly built items.
        /// </summary>
        internal ParameterItem CreateItemSeventeen()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.Xi3, UiConstants.Yi3);
            ApplyStoredValue(paramAffichage);
            return paramAffichage;
        }
        internal ParameterItem CreateItemEighteen()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.Zi3, UiConstants.lfj);
            ApplyStoredValue(paramAffichage);
            return paramAffichage;
        }
        internal ParameterItem CreateItemNineteen()
        {
            ParameterItem paramAffichage = new ParameterItem(UiConstants.lfk, UiConstants.lfl);
            ApplyStoredValue(paramAffichage);
            return paramAffichage;
        }
        /// <summary>
        /// Builds the full ordered list. Items from the CreateItem methods are interleaved with
        /// items constructed directly from constant pairs. The order of the Add calls here is
        /// exactly the order callers receive, so moving a line reorders every consumer of the list.
        /// </summary>
        internal List<ParameterItem> GetAllItems()
        {
            List<ParameterItem> listeDesParametres = new List<ParameterItem>();
            // Items constructed directly skip ApplyStoredValue when created. The loop at the end
            // of the method gives them their stored values.
            listeDesParametres.Add(new ParameterItem(UiConstants.lfm, UiConstants.lfn));
            listeDesParametres.Add(CreateItemOne());
            listeDesParametres.Add(CreateItemTwo());
            listeDesParametres.Add(CreateItemThree());
            listeDesParametres.Add(CreateItemFour());
            listeDesParametres.Add(CreateItemSeven());
            listeDesParametres.Add(CreateItemTen());
            listeDesParametres.Add(new ParameterItem(UiConstants.lfo, UiConstants.lfp));
            listeDesParametres.Add(new ParameterItem(UiConstants.lfq, UiConstants.lfr));
            listeDesParametres.Add(new ParameterItem(UiConstants.lfs, UiConstants.aj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.bj3, UiConstants.cj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.dj3, UiConstants.ej3));
            listeDesParametres.Add(new ParameterItem(UiConstants.fj3, UiConstants.gj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.hj3, UiConstants.ij3));
            listeDesParametres.Add(CreateItemEleven());
            listeDesParametres.Add(CreateItemTwelve());
            listeDesParametres.Add(CreateItemThirteen());
            listeDesParametres.Add(CreateItemFourteen());
            listeDesParametres.Add(new ParameterItem(UiConstants.jj3, UiConstants.kj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.lj3, UiConstants.mj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.nj3, UiConstants.oj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.pj3, UiConstants.qj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.rj3, UiConstants.sj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.tj3, UiConstants.uj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.vj3, UiConstants.wj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.xj3, UiConstants.yj3));
            listeDesParametres.Add(CreateItemNine());
            listeDesParametres.Add(CreateItemEight());
            listeDesParametres.Add(new ParameterItem(UiConstants.zj3, UiConstants.Aj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Bj3, UiConstants.Cj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Dj3, UiConstants.Ej3));
            listeDesParametres.Add(CreateItemFifteen());
            listeDesParametres.Add(CreateItemSixteen());
            listeDesParametres.Add(CreateItemFive());
            listeDesParametres.Add(CreateItemSix());
            listeDesParametres.Add(new ParameterItem(UiConstants.Fj3, UiConstants.Gj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Hj3, UiConstants.Ij3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Jj3, UiConstants.Kj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Lj3, UiConstants.Mj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Nj3, UiConstants.Oj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Pj3, UiConstants.Qj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Rj3, UiConstants.Sj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Tj3, UiConstants.Uj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Vj3, UiConstants.Wj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Xj3, UiConstants.Yj3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Zj3, UiConstants.lft));
            listeDesParametres.Add(new ParameterItem(UiConstants.lfu, UiConstants.lfv));
            listeDesParametres.Add(new ParameterItem(UiConstants.lfw, UiConstants.lfx));
            listeDesParametres.Add(new ParameterItem(UiConstants.lfy, UiConstants.lfz));
            listeDesParametres.Add(new ParameterItem(UiConstants.lga, UiConstants.lgb));
            listeDesParametres.Add(new ParameterItem(UiConstants.lgc, UiConstants.ak3));
            listeDesParametres.Add(new ParameterItem(UiConstants.bk3, UiConstants.ck3));
            listeDesParametres.Add(new ParameterItem(UiConstants.dk3, UiConstants.ek3));
            listeDesParametres.Add(new ParameterItem(UiConstants.fk3, UiConstants.gk3));
            listeDesParametres.Add(new ParameterItem(UiConstants.hk3, UiConstants.ik3));
            listeDesParametres.Add(new ParameterItem(UiConstants.jk3, UiConstants.kk3));
            listeDesParametres.Add(CreateItemNineteen());
            listeDesParametres.Add(new ParameterItem(UiConstants.lk3, UiConstants.mk3));
            listeDesParametres.Add(new ParameterItem(UiConstants.nk3, UiConstants.ok3));
            listeDesParametres.Add(CreateItemEighteen());
            listeDesParametres.Add(new ParameterItem(UiConstants.pk3, UiConstants.qk3));
            listeDesParametres.Add(new ParameterItem(UiConstants.rk3, UiConstants.sk3));
            listeDesParametres.Add(new ParameterItem(UiConstants.tk3, UiConstants.uk3));
            listeDesParametres.Add(new ParameterItem(UiConstants.vk3, UiConstants.wk3));
            listeDesParametres.Add(new ParameterItem(UiConstants.xk3, UiConstants.yk3));
            listeDesParametres.Add(new ParameterItem(UiConstants.zk3, UiConstants.Ak3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Bk3, UiConstants.Ck3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Dk3, UiConstants.Ek3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Fk3, UiConstants.Gk3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Hk3, UiConstants.Ik3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Jk3, UiConstants.Kk3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Lk3, UiConstants.Mk3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Nk3, UiConstants.Ok3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Pk3, UiConstants.Qk3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Rk3, UiConstants.Sk3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Tk3, UiConstants.Uk3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Vk3, UiConstants.Wk3));
            listeDesParametres.Add(CreateItemSeventeen());
            listeDesParametres.Add(new ParameterItem(UiConstants.Xk3, UiConstants.Yk3));
            listeDesParametres.Add(new ParameterItem(UiConstants.Zk3, UiConstants.lgd));

            // Every item passes through ApplyStoredValue here, including those from CreateItem
            // methods that already had it applied. For those items the second pass copies the same
            // catalog value again.
            if (listeDesParametres != null)
            {
                for (int i = 0; i < listeDesParametres.Count; i++)
                {
                    ApplyStoredValue(listeDesParametres[i]);
                }
            }
            return listeDesParametres;
        }

        /// <summary>
        /// Refreshes the shared catalog from CompanyDao.hmi. catalogRows is replaced on every call,
        /// even when the catalog itself ends up unchanged.
        /// </summary>
        internal void LoadCatalog()
        {
            Paie.societe.dao.CompanyDao afa_src = new Paie.societe.dao.CompanyDao();
            catalogRows = afa_src.hmi();

            // The catalog is cleared and rebuilt only when the result has at least one row. A null
            // or empty result keeps the previous entries, so items still receive the values from
            // the last load that did return rows.
            if (catalog != null && catalogRows != null && catalogRows.Rows.Count > 0)
            {
                catalog.Clear();
                for (int i = 0; i < catalogRows.Rows.Count; i++)
                {
                    // Each row gets its own new item, so catalog entries are separate from the
                    // items built by the CreateItem methods. ApplyStoredValue later copies only
                    // the integer Value across.
                    ParameterItem param = new ParameterItem();

                    DataRow dr = catalogRows.Rows[i];

                    // A cell that does not parse as an int throws, and the empty catch leaves that
                    // field at 0. A row with an unparsable id is therefore stored under id 0, and
                    // one with an unparsable value stores 0.
                    try { param.Value = int.Parse("" + dr[UiConstants.lge]); } catch (Exception e2) { }
                    try { param.Id = int.Parse("" + dr[UiConstants.lgf]); } catch (Exception e2) { }

                    // Duplicate ids do not throw. The first row's object is kept, and later rows
                    // overwrite only its Value, so the last row with a given id wins. Example:
                    // rows (id 4, value 1) then (id 4, value 9) leave catalog[4].Value at 9.
                    if (!catalog.ContainsKey(param.Id))
                        catalog.Add(param.Id, param);
                    else
                        catalog[param.Id].Value = param.Value;
                }
            }
        }
    }

    /// <summary>
    /// Classe métier contenant la structure d'un paramètre d'affichage de la société
    /// </summary>
    class ParameterItem
    {
        /// <summary>
        /// These defaults apply to items made with the parameterless constructor. LoadCatalog uses
        /// that constructor, then sets Value and Id from each row, leaving Label at its default.
        /// </summary>
        internal int Value = 0;
        internal int Id = 0;
        internal String Label = UiConstants.lgg;

        internal ParameterItem()
        { }

        /// <summary>
        /// Whatever the first assignments set, Id and Label end as the arguments, and Value ends as
        /// 0. ApplyStoredValue is what gives Value anything else.
        /// </summary>
        internal ParameterItem(int parametre, String libele)
        {
            Value = 0;
            Id = 0;
            Label = UiConstants.lgh;

            this.Id = parametre;
            this.Label = libele;
        }
    }
}
