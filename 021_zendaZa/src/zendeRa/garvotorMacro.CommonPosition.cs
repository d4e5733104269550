/*
 * A position type for macros that replaces the base property data with PropertyData_Macro. That
 * wrapper overrides five properties only to mark them Browsable(false): AreaCalculationType,
 * LocalBreite, LocalDicke, LocalFactor and LocalGewicht. Each getter and setter passes straight
 * through to the base, so the values stay readable and writable from code. Only their display in
 * the property grid changes.
 */
using System.ComponentModel;
using torvaRel;
using solsaBex;
using lorlaZa;
using caldero;
using fennoNor;
using galnono;

namespace zendeRa
{
    public class CommonDataPosition_Macro : CommonDataPosition
    {
        public CommonDataPosition_Macro()
        {
        }

        /// <summary>
        /// Copies from pos through the base constructor; what is copied is decided there.
        /// </summary>
        public CommonDataPosition_Macro(CommonDataPosition pos) : base(pos)
        {
        }
       
        /// <summary>
        /// info is ignored, and each call wraps this same instance in a new PropertyData_Macro.
        /// </summary>
        public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return graphicInteractivePropertyData.Create(new PropertyData_Macro(this));
        }
        
        public class PropertyData_Macro : CommonDataPosition.PropertyData
        {
            public PropertyData_Macro(CommonDataPosition pos) : base(pos)
            {
            }

            /// <summary>
            /// The override exists only to carry Browsable(false); get and set still reach base
            /// storage unchanged.
            /// </summary>
            [Browsable(false)] public override AreaCalculationTypeDef AreaCalculationType
            {
                get
                {
                    return base.AreaCalculationType;
                }
                set
                {
                    base.AreaCalculationType = value;
                }
            }

            [Browsable(false)] 
            public override double LocalBreite
            {
                get
                {
                    return base.LocalBreite;
                }
                set
                {
                    base.LocalBreite = value;
                }
            }

            [Browsable(false)] 
            public override double LocalDicke
            {
                get
                {
                    return base.LocalDicke;
                }
                set
                {
                    base.LocalDicke = value;
                }
            }

            [Browsable(false)] 
            public override string LocalFactor
            {
                get
                {
                    return base.LocalFactor;
                }
                set
                {
                    base.LocalFactor = value;
                }
            }

            [Browsable(false)] 
            public override double LocalGewicht
            {
                get
                {
                    return base.LocalGewicht;
                }
                set
                {
                    base.LocalGewicht = value;
                }
            }
        }
    }

}
