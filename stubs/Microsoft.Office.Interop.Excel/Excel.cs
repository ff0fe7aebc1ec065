// Plain stand-in for Microsoft.Office.Interop.Excel, the interop library of a host program (Excel)
// that no package registry serves. It declares only the types and members that the payroll
// program's typed code calls (004_Paie/src/importExport). There is no Excel here: opening a
// workbook refuses with NotSupportedException, so nothing is ever read from a sheet.
using System;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        /// <summary>There is no Excel process to end.</summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        internal Workbooks() { }

        /// <summary>Always refuses: no Excel is available to open the file.</summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format,
            object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin,
            object Delimiter, object Editable, object Notify, object Converter, object AddToMru,
            object Local, object CorruptLoad)
        {
            throw Unavailable.Error();
        }

        /// <summary>Nothing can be open, so there is nothing to close.</summary>
        public void Close() { }
    }

    public class Workbook
    {
        internal Workbook() { }

        public object ActiveSheet
        {
            get { throw Unavailable.Error(); }
        }
    }

    public class Worksheet
    {
        internal Worksheet() { }

        public Range Cells
        {
            get { throw Unavailable.Error(); }
        }
    }

    public class Range
    {
        internal Range() { }

        public object this[object RowIndex, object ColumnIndex]
        {
            get { throw Unavailable.Error(); }
        }

        public object get_Value(object RangeValueDataType)
        {
            throw Unavailable.Error();
        }
    }

    public enum XlUnderlineStyle
    {
        xlUnderlineStyleSingle = 2
    }

    public enum XlPlatform
    {
        xlWindows = 2
    }

    // The program only casts its own numbers to these two, so they name no member.
    public enum XlHAlign { }

    public enum XlVAlign { }

    internal static class Unavailable
    {
        internal static Exception Error()
        {
            return new NotSupportedException("Excel is not available: workbooks cannot be opened or read.");
        }
    }
}
