/*
 * Declares a class whose only member is a print data-access object, created privately with each
 * instance.
 */
using Paie.prints.dao;


namespace Paie.prints.modele
{
    class PrintModel
    {
        private PrintDataAccess DAO_Salaries = new PrintDataAccess();
    }//PrintModel
}
