/*
 * Supplies table-name SQL text. GetTableName returns one constant as is, while
 * GetProtectedTableName puts the result of Controle_MotDePasse.crypter on a constant between two
 * other constants.
 */
using System;
using Paie.Outils;
using Paie.paie.controle;

namespace Paie.databases.tables
{
    class TableNames2
    {
        internal static String GetTableName()
        {
            String SQL = UiConstants.Mz3;

            return SQL;
        }

        internal static String GetProtectedTableName()
        {
            String SQL = UiConstants.Nz3 + Controle_MotDePasse.crypter(UiConstants.Oz3) + UiConstants.Pz3;

            return SQL;
        }
    }
}
