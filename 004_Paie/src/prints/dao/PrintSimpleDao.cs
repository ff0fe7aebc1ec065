/*
 * Prepares data for one état and then reads its rows for the current company.
 * EtatSqlRunner.ExecuteEtatUpdateBasic runs first. A SELECT is then built from baseQuery with the
 * company id and etatId embedded, and is run through Paie.databases.DB.getResults with no bound
 * parameters.
 */
using Paie;
using System.Windows.Forms;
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
	internal class PrintSimpleDao
	{
		/// <summary>
		/// extraId is used only by the update call. The SELECT uses etatId and the company id.
		/// </summary>
		internal DataTable GetPrintRowsSimple(int etatId, int extraId)
		{
            // This runs before the SELECT, so the query is issued only after the update call has
            // returned.
            Paie.sql.EtatSqlRunner.ExecuteEtatUpdateBasic(etatId, extraId);
            // Text layout: baseQuery, G18, company id, H18, etatId, I18. For example, company 12
            // and état 4 give K18 G18 12 H18 4 I18.
            string pkl = baseQuery + UiConstants.G18 + PaieCoreGlobal.ident_Societe + UiConstants.H18 + etatId + UiConstants.I18;
            string pmopsq = UiConstants.J18;
            // The dictionary stays empty because both values are already written into the SQL
            // text.
            Dictionary<int, Paie.databases.DBParametre> plrc = new Dictionary<int, Paie.databases.DBParametre>();
            DataTable result = db.getResults(pkl, pmopsq, plrc);
            return result;
		}
		 
        private Paie.databases.DB db = new Paie.databases.DB();

        /// <summary>
        /// Fixed start of the SELECT, copied from K18 when the DAO is created.
        /// </summary>
        private string baseQuery = UiConstants.K18;
	}
}
