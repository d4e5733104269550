/*
 * The common attributes of an imported object, as settable properties plus two import methods. The
 * interface has no access modifier, so it is internal to its assembly.
 */
using System;
using sytaTec;
using solsaBex;
using solvino;
using zendeRa;
using caltaBex;
using telsaLor;
using caldero;
using bridaVo;


namespace bridaVo
{
    /// <summary>
    /// Base attributes of an imported OBMENO object. ImportBaseAttribute sets them all in one call.
    /// </summary>
    interface IMTSImportBase
    {
        string Code { get; set; }
        string Description { get; set; }
        string Layername { get; set; }
        string Attachment { get; set; }
        string Symbol { get; set; }
        string ObmenoXDataID { get; set; }
        DateTime CreatedAt { get; set; }
        DateTime LastChangedAt { get; set; }
        int KeyInt { get; set; }

        void ImportKeyInt(Int32 key);

        /// <summary>
        /// Takes one argument for each property from Code to LastChangedAt, in the same order.
        /// KeyInt is not among them, so the key has to be set separately through ImportKeyInt or
        /// the KeyInt property.
        /// </summary>
        void ImportBaseAttribute(
            string code,
            string description,
            string layername,
            string attachment,
            string symbol,
            string obmenoXDataID,
            DateTime createdAt,
            DateTime lastChangedAt
        );
    }
}
