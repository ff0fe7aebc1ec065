/*
 * Records a log entry for a user and an exercice. The statement text embeds the user id twice, the
 * exercice id and PaieCoreGlobal.SESSION_ID_LGRPAIE. The current time is bound as its one
 * parameter.
 */
using System;
using System.Collections.Generic;
using Paie.databases;
using Paie.Core.paie;
using System.Windows.Forms;
using Paie.Outils;
using Paie.Core.paie.utils;
using Paie.prints;
using Paie.sql;
using Paie.traitement.dao;
using Paie.databases.views;

namespace Paie.user.dao
{
	internal class UserDao2
	{
		internal void InsertLog(int _id_user, int _idExercice)
		{
			string str = UiConstants.VL1 + _id_user + UiConstants.WL1 + _idExercice + UiConstants.XL1 + _id_user + UiConstants.YL1 + PaieCoreGlobal.SESSION_ID_LGRPAIE + UiConstants.ZL1;
			string text = str;
			Dictionary<int, DBParametre> dictionary = new Dictionary<int, DBParametre>();
			int key = 1;
			// DateTime.Now is the local time taken at the call, bound under key 1.
			dictionary.Add(key, new DBParametre(UiConstants.juu, DateTime.Now));
			string query_UPDATE = UiConstants.juv;
			this.db.executeNonQuery(text, dictionary, query_UPDATE, 0);
		}

		private DB db = new DB();
	}
}
