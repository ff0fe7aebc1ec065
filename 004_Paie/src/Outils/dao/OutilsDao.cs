/*
 * Declares an empty internal class with no fields or methods.
 */
namespace Paie.Outils.dao
{
    class OutilsDao
    {
    }
}
