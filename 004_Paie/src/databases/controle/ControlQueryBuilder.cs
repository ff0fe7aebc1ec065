/*
 * Builds one fixed SQL text by joining UiConstants fragments with literal integers, the Id of a
 * ParameterCatalog item and the results of Fonctions_SQL.TOP(1L) and LIMIT(1L). The text depends
 * only on those inputs: it reads no other state and runs nothing against a database.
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
 
namespace Paie.databases.controle
{
	internal class ControlQueryBuilder
	{
		internal static string BuildControlQuery()
		{
            // fsql supplies the two row-limit fragments. Both TOP(1L) and LIMIT(1L) are put into
            // the text, each in its own slot after pod and pog.
            Paie.Outils.Fonctions_SQL fsql = new Paie.Outils.Fonctions_SQL();
            Paie.societe.modele.ParameterCatalog adf = new Paie.societe.modele.ParameterCatalog();
            // string.Concat over an object array calls ToString on each element in array order, so
            // each integer adds its decimal digits and a null element adds nothing.
            // CreateItemFifteen is called twice, once for the slot after N08 and once for the slot
            // after Q08.
            string result = string.Concat(new object[]
            {
                UiConstants.x08, 2, UiConstants.y08, 3, UiConstants.z08, 3, UiConstants.A08, 3, UiConstants.B08, 3,
                UiConstants.E08, 4, UiConstants.H08, 1, UiConstants.K08, 1, UiConstants.N08, adf.CreateItemFifteen().Id,
                UiConstants.Q08, adf.CreateItemFifteen().Id, UiConstants.T08, 3, UiConstants.W08, 3, UiConstants.Z08, 3,
                UiConstants.poa, 2, UiConstants.pod, fsql.TOP(1L), UiConstants.pog, fsql.LIMIT(1L), UiConstants.b18
            });
            // This only clears the local reference. result already holds the finished string, so
            // the return value is not affected.
            adf = null;
            return result;
		}
	}
}
