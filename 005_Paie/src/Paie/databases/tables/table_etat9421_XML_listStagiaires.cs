/*
 * Returns the create and alter scripts for the trainee-list table, both taken from ResourceLoader.
 */
namespace Paie.databases.tables
{
	public class table_etat9421_XML_listStagiaires
	{
		public static string getScript_create()
		{
			string text = ResourceLoader.TextValue481;

			return text;
		}

		public static string getScript_alter()
		{
			string text = ResourceLoader.TextValue482;

			return text;
		}
	}

}
