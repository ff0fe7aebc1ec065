/*
 * Loads the company DataSet for the given year through SocietePeriodDao and takes its first table.
 * That table and every caller argument, unchanged, go to the inherited _0 method, and its result
 * is returned.
 */
using System.Data;
using Paie.Core.paie;
using Paie.societe.dao;
using System.Tools.dao;

namespace Paie.prints.dao {
  class StatistReportDao:EtatStatistDAO {
    internal DataTable GetStatistReport(
      DataTable tableauData, int annee, int ascDesc,int filtreStructure,
      int mois, int filtreEtabliss, string label_mois,string label_Salarie_FM) {
      SocietePeriodDao daoSoc = new SocietePeriodDao();
      DataSet ds = daoSoc.GetSocieteDataSet(annee);
      DataTable tableAnneeCourante = ds.Tables[0];
        return base._0(tableauData, annee, ascDesc, filtreStructure,
          mois, filtreEtabliss, label_mois, label_Salarie_FM, tableAnneeCourante);
    }
  }
}
