using System;

namespace Paie.traitement.fichiers
{
    /// <summary>
    /// The CNSS tele-declaration file. Its record layout is not part of the sources, so it refuses.
    /// </summary>
    public class CnssFileExporter
    {
        public bool isContinue;

        public void exporterTeledeclarationDesPrediodes(int idPeriode, string path)
        {
            throw new NotSupportedException("CnssFileExporter.exporterTeledeclarationDesPrediodes");
        }
    }
}
