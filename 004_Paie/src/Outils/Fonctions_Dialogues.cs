using System.Windows.Forms;

namespace Paie.Outils
{
    /// <summary>The program's message boxes.</summary>
    public static class Fonctions_Dialogues
    {
        public static void display_fatal_error(string message)
        {
            MessageBox.Show(message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void display_msg_Attention(string message)
        {
            MessageBox.Show(message, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void display_msg_succes(string message)
        {
            MessageBox.Show(message, "Succès", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void display_worning_champsObligatoie(string champ)
        {
            MessageBox.Show("Champ obligatoire : " + champ, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
