/*
 * Holds a query text, built once in the static constructor from nine constants, and runs it with
 * no parameters. PayrollProcessingDao also reads the static queryText directly.
 */
using Paie;
using Paie.databases;
using System.Collections.Generic;
using System.Data;

namespace Paie.traitement.dao
{
	internal class ProcessingQueryDao
	{
		internal DataTable GetProcessingData()
		{
			return this.db.getResults(ProcessingQueryDao.queryText, UiConstants.n71, new Dictionary<int, DBParametre>());
		}

		static ProcessingQueryDao()
		{
			object[] array = new object[(int)UiConstants.o71];
			array[0] = UiConstants.p71;
			array[1] = UiConstants.q71;
			array[2] = UiConstants.r71;
			array[3] = UiConstants.s71;
			array[4] = UiConstants.t71;
			array[5] = UiConstants.u71;
			array[6] = UiConstants.v71;
			array[7] = UiConstants.w71;
			array[8] = UiConstants.x71;
			// string.Concat(object[]) treats null elements as empty, so any array slot left unset
			// adds nothing to the text.
			ProcessingQueryDao.queryText = string.Concat(array);
		}

		internal static string queryText;

		private DB db = new DB();
	}
}
