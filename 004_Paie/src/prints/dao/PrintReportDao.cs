/*
 * Reads print rows for the current company (PaieCoreGlobal.ident_Societe). It builds a SELECT
 * whose IN-style list holds the requested id plus any extra selected ids. It then runs the query
 * through Paie.databases.DB.getResults, binding the company id again as a named parameter. The SQL
 * text is assembled from UiConstants fragments and a CONCAT expression produced by Fonctions_SQL.
 */
using Paie;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Tools;
using System.Tools.calendar;
using System.Tools.clc;
using System.Tools.cp;
using System.Tools.countries;
using System.Tools.data;
using System.Tools.directories;
using System.Tools.drawing;
using System.Tools.dt;
using System.Tools.espionage;
using System.Tools.fn;
using System.Tools.fso;
using System.Tools.ip;
using System.Tools.js;
using System.Tools.logins;
using System.Tools.mail;
using System.Tools.messenger;
using System.Tools.messenger.dao;
using System.Tools.messenger.popup;
using System.Tools.mssql;
using System.Tools.mws;
using System.Tools.openoffice;
using System.Tools.oracle;
using System.Tools.pdf;
using System.Tools.printers;
using System.Tools.rdlc;
using System.Tools.streams;
using System.Tools.utils;
using System.Tools.windows;
using System.Tools.xml;
using System.Tools.Income;
using Paie.dao;
using Paie.modele;
using Paie.sequences;
using Paie.servicesmetier;
using Paie.sql;
using Paie.Outils;
using Paie.prints;
using Paie.databases.elements;
using Paie.databases.tables;
using Paie.databases.controle;
using Paie.Etats.elements;
using Paie.Etats;
using Paie.Etats.rubrique;
using Paie.Etats.elements.dao;
using Paie.Etats.ddd;
using Paie.Core.paie;
using Paie.panels;
using Paie.sms.dao;
using Paie.diff;
using Paie.personnes;
using Paie.societe;
using Paie.livreDePaie;
using Paie.fiches;
using Paie.paramStandard.modele;
using Paie.prints.dao;
using Paie.ProcEdi.CIMRGenerator;
using Paie.Corba;
using Paie.country;
using System.Windows.Forms.DataVisualization.Charting;
using Fichiers;
using Cotisations;
using Paie.idmdp;
 
namespace Paie.prints.dao
{
	internal class PrintReportDao
	{
		/// <summary>
		/// selectedIds may be null. When it is not null, the caller's dictionary is changed because
		/// id is added to it. Only the dictionary's values go into the query, not its keys.
		/// </summary>
		internal DataTable GetPrintRows(int id, Dictionary<int, int> selectedIds)
		{
            // A null dictionary is replaced by a new empty one, so the steps below never see null.
            bool l = selectedIds != null && !selectedIds.Equals(null);
			if (!l)
            {
                selectedIds = new Dictionary<int, int>();
            }
            // Adds id only when it is not already a key, which avoids the duplicate-key exception
            // from Add. After this step the dictionary holds at least one entry.
            l = selectedIds == null || selectedIds.ContainsKey(id);
			if (!l)
            {
                selectedIds.Add(id, id);
            }
            string podm = UiConstants.c18;
			// The list fragment opens with d18, e18 and f18. It then takes g18 plus each value,
			// and closes with h18. For example, values 5 and 9 give d18 e18 f18 g18 5 g18 9 h18.
			l = selectedIds == null || selectedIds.Count <= 0;
			if (!l)
            {
                podm = string.Concat(UiConstants.d18, UiConstants.e18, UiConstants.f18);
                // Keys are enumerated in dictionary order, and each key's value is appended. With
                // the Add(id, id) above, key and value are equal for the id passed in.
                foreach (int key in selectedIds.Keys)
                {
                    int value = selectedIds[key];
                    podm = string.Concat(podm, UiConstants.g18, value);
                }
                podm += UiConstants.h18;
            }
            // The select list is built by sqlFunctions.CONCAT from ten fragments. The literals 3,
            // 4 and 7 and the list fragment are embedded directly in the text, and so is the
            // company id, after A18.
            string pkl = string.Concat(new object[]
            {
                UiConstants.j18,
                sqlFunctions.CONCAT(UiConstants.k18, UiConstants.l18, UiConstants.m18, UiConstants.n18, UiConstants.o18, UiConstants.p18, UiConstants.q18, UiConstants.r18, UiConstants.s18, UiConstants.t18),
                UiConstants.u18, 3, UiConstants.v18, 4, UiConstants.w18, 7, UiConstants.x18,
                podm, UiConstants.A18, PaieCoreGlobal.ident_Societe, UiConstants.D18
            });
            string pmopsq = UiConstants.E18;
            Dictionary<int, Paie.databases.DBParametre> plrc = new Dictionary<int, Paie.databases.DBParametre>();
            int pi = 1;
            // Parameter keys start at 1. The company id is bound under the name F18, in addition
            // to appearing inline in the text.
            plrc.Add(pi++, new Paie.databases.DBParametre(UiConstants.F18, PaieCoreGlobal.ident_Societe));
            // pmopsq (E18) is passed along with the query text and the parameters. The returned
            // DataTable goes straight back to the caller.
            DataTable result = db.getResults(pkl, pmopsq, plrc);
            return result;
		}
		 
        /// <summary>
        /// Database access object created with each PrintReportDao. It runs every query of this
        /// instance.
        /// </summary>
        private Paie.databases.DB db = new Paie.databases.DB();

        /// <summary>
        /// Helper that builds the database-specific CONCAT expression used in the select list.
        /// </summary>
        private Paie.Outils.Fonctions_SQL sqlFunctions = new Paie.Outils.Fonctions_SQL();
    }
}
