using System;

namespace Paie.sytatix
{
    /// <summary>
    /// A data access of the occasional-pay screen that the screen holds and does not use.
    /// </summary>
    public class Pdo
    {
    }
}
