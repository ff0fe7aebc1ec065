/*
 * Chooses a SQL fragment from CoreConstantes.db_type. A value of 2 gives v08, 1 gives u08, and any
 * other value, including 0 or an unknown type, keeps the default t08. The helper methods only
 * return their constant.
 */
using Paie;
using System.Windows.Forms;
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
 
namespace Paie.databases.tables
{
	internal class DbSpecificSql
	{
		internal static string GetDbSpecificSql()
		{
            // Fallback for any db_type that is neither 1 nor 2. The checks below replace it only
            // on an exact match.
            string result = UiConstants.t08;
			// The checks are exclusive, so exactly one fragment is returned. For example, db_type
			// 3 skips both branches and returns t08.
			if (Paie.Core.paie.CoreConstantes.db_type == 2)
            {
                result = GetSqlForDbTypeTwo();
            }
            else if (Paie.Core.paie.CoreConstantes.db_type == 1)
            {
                result = GetSqlForDbTypeOne();
            }
			return result;
		}
		 
		/// <summary>
		/// Fragment used when db_type is 1. It is read from UiConstants on each call.
		/// </summary>
		private static string GetSqlForDbTypeOne()
		{
            string result = UiConstants.u08;
            return result;
		}
		 
		/// <summary>
		/// Fragment used when db_type is 2. It is read from UiConstants on each call.
		/// </summary>
		private static string GetSqlForDbTypeTwo()
		{
            string result = UiConstants.v08;
            return result;
		}
	}
}
