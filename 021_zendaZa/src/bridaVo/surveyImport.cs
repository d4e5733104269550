/*
 * Declares a combinable set of import flags and a four-member line type enumeration.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using bridaVo;
using talneRa;
using System;

namespace bridaVo
{
    /// <summary>
    /// Each flag is a distinct power of two, so both together equal 3.
    /// </summary>
    [Flags]
    public enum ImportOnlyOptions
    {
        LinesWithCodeAllocation = 1,
        ImportCadLines = 2
    }
    public enum lineType
    {
        point,
        line,
        area,
        undefined
    }
}
