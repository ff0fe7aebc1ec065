using System;
using System.Data;

namespace Paie.user.dao
{
    /// <summary>
    /// The users and their passwords. The users table is not part of the sources, so every
    /// member refuses.
    /// </summary>
    public class UserDao
    {
        public DataSet getTLogin_by_identSocAndIdent(int identSociete, string login, string motDePasse)
        {
            throw new NotSupportedException("UserDao.getTLogin_by_identSocAndIdent");
        }

        public DataSet select_mot_passe(int idUser)
        {
            throw new NotSupportedException("UserDao.select_mot_passe");
        }

        public void update_mot_passe(int idUser, string motDePasse)
        {
            throw new NotSupportedException("UserDao.update_mot_passe");
        }
    }
}
