/*
 * Defines a private point type nested in the form that pairs a named point with a triangulation
 * vertex, and supplies the comparer used when such points are compared for serialization. When
 * both points are of this type, the comparer sends them to a typed overload that applies the base
 * named-point comparison, and it hashes them by the GUID of their ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

 

using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraCharts;
using torvaRel;
 
using zalroRia;

namespace lorsaTra
{
    public sealed partial class xRibbonEasyDGM_Horizonte: DevExpress.XtraEditors.XtraForm, IRibbonCloneable
    {
        private class NumerationHelpVertex : CommonDataNamedPoint
        {
            public NumerationHelpVertex()
            {

            }

            /// <summary>
            /// Triangulation vertex paired with this point; nothing in this class sets or compares
            /// it.
            /// </summary>
            public constrainedTriangulationVertex Original;
            /// <summary>
            /// True only when the runtime type is exactly this class, so a subclass reports false.
            /// </summary>
            protected override bool LoadedStateResponsibility { get { return this.GetType() == typeof(NumerationHelpVertex);  } }

            public override IEqualityComparer<CommonDataNamedPoint> SerializationEqualityComparer
             {
                   get
                   {
                    // A fresh comparer is built on each read of the property.
                    return new NumerationHelpVertexSerializationEquality();
                   }
             }
            protected class NumerationHelpVertexSerializationEquality : CommonDataNamedPointSerializationEquality, IEqualityComparer<CommonDataNamedPoint>, IEqualityComparer<NumerationHelpVertex>
            {
                public override bool Equals(CommonDataNamedPoint x, CommonDataNamedPoint y)
                {
                    // Both arguments must be this type to take the typed path; a mix or a null
                    // falls through to the base comparison.
                    var xV = x as NumerationHelpVertex;
                    if (xV != null)
                    {
                        var yV = y as NumerationHelpVertex;
                        if (yV != null)
                        {
                            return Equals((NumerationHelpVertex)xV, (NumerationHelpVertex)yV);
                        }
                    }
                    return base.Equals(x, y);
                }
               public bool Equals(NumerationHelpVertex x, NumerationHelpVertex y)
                {
                    return base.Equals((CommonDataNamedPoint)x, (CommonDataNamedPoint)y);
                }

                public virtual int GetHashCode(NumerationHelpVertex obj)
                {
                    // The hash comes from the GUID of the point's ID alone; a null obj throws
                    // here.
                    return obj.GetID().GetGUID().GetHashCode();
                     
                }
                
            }
        }
        
        
    }
}
