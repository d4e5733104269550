namespace lorlaZa
{
    using caldero;
    using System.Xml.Serialization;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Enhances the extended style information, serialization. 
    /// </summary>
    public class GARVOTORAdditionalStyleInfo : SerializationInterface
    {
        /// <summary>
        /// Initializes a new instance of the <see cref=" GARVOTORAdditionalStyleInfo "/> class.
        /// </summary>
        public GARVOTORAdditionalStyleInfo()
        {
        }

        /// <summary>
        /// Gets or sets the line cap at the beginning.
        /// </summary>
        public LineCap StartCap { get; set; }

        /// <summary>
        /// Gets or sets the dash beginning offset. 
        /// </summary>
        public float DashOffset { get; set; }

        /// <summary>
        /// Defines the serialization data of <see cref="StartCap"/> and <see cref="DashOffset"/>.
        /// </summary>
        /// <param name="cb">Callback used to read or write the values.</param>    
        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // The callback both reads and writes, so each property is assigned from its own Add
            // call result.
            SerializationCallback loc_CB = cb;

            // Version 1 covers StartCap and DashOffset; later fields must follow under a higher
            // version so older data still reads in this order.
            loc_CB.HandleVersion(1);

            // Add new Handle Version and new data here...
            StartCap = (LineCap)loc_CB.AddEnum((int)StartCap);
            // The read and write order must stay StartCap then DashOffset, or stored data is
            // misread.
            DashOffset = (float)loc_CB.AddFloat(DashOffset);
        }
    }
}
