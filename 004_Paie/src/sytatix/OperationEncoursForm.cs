using System;
using System.Windows.Forms;

namespace Paie.sytatix
{
    /// <summary>
    /// The "operation in progress" window of the occasional-pay calculation.
    /// </summary>
    public class OperationEncoursForm : Form
    {
    }
}
