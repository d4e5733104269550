using lorlaZa;
using caldero;
using System;
using BralaVel;

namespace renriRel
{
    /// <summary>
    /// Text placed in a plot axis, with links to the axis and station it belongs to.
    /// </summary>
    public class GARVOTOR_Text : SerializationInterface, garvotor_interface_drawable
    {
        private CAD_Text internalText; // Unsere Metatextklasse.

        private QP_Achse refAxis = null; // Referenz auf die Achse in die der Text gezeichnet wurde, hierzu können wir den Text verschieben und ändern.
        private QP_Station refStation = null; // Referenz auf die Station, zu dem der Text gehört. Da das möglicherweise noch wichtig wird.

        public GARVOTOR_Text() 
        {
            internalText = new CAD_Text(); // Instanzen müssen initialisiert werden.
        }
        public GARVOTOR_Text(QP_Achse axis, QP_Station station)
        {
            internalText = new CAD_Text();

            refAxis = axis;
            refStation = station;
            // Hier bunker ich einfach einen CAD-Textinstanz vom ein anderes Plugin. Problem: civilFunctions greift im Gengensatz zu Koppelungskernel nicht direkt auf
            // die generelle CADTools-Instanz zu, da diese im System.Base liegt. Um aber nicht mit mehreren Texttools zu hantieren, nutzen wir rein aus programmiertechnischen 
            // Gründen an dieser Stelle die Programmstruktur. Im endeffekt sind die Unterschiede im Code bei der Farbeinstellung zur CAD-Textinstanz zu finden.
        }


        #region "Properties"

            public CAD_Text _InternalText
            {
                get { return internalText; }
                set { internalText = value; }
            }


            public QP_Achse _RefAxis
            {
                get { return refAxis; }
                set { refAxis = value;}
            }


            public QP_Station _RefStation
            {
                get { return refStation; }
                set { refStation = value; }
            }

        #endregion


        #region "Serialization"

            //******************************************************
            /// <summary>
            ///  Serialization/Deserialization der Klasse GARVOTOR_Text.
            /// </summary>
            /// <param name="cb"></param>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                // Each reference may be null; the order of these three calls fixes the stored
                // layout.
                internalText = cb.AddObjectNullable<CAD_Text>(internalText);
                refAxis = cb.AddObjectNullable<QP_Achse>(refAxis);
                refStation = cb.AddObjectNullable<QP_Station>(refStation);
            }

        #endregion


        #region "Interface"

            //******************************************************
            /// <summary>
            /// Override der garvotor_interface_drawable-Methode drawObject(). Hiermit wird der Text in die Displayliste gelegt.
            /// </summary>
            /// <param name="GL"></param>
            /// <returns></returns>
            public bool drawObject(localDisplayList GL) 
            {
                bool drawn = false;

                // For the rotated roll print the angle is turned a quarter turn only while
                // drawing, so the stored angle stays unchanged.
                if(PlotOptions._Instance._ProfileSpread == PlotOptions.printMode.Aufteilung_auf_Rolle_90_Grad_gedreht)
                {
                    internalText.TextAngle += Math.PI / 2;
                }

                GL.AddAdaptiveModes(true, false); // Muss gemacht werden, sonst bildet die Schrift im Notfall MINIMAP-Text ab. (Bedingung: Textgröße ist im MINIMAPText-Style verankert.)
                GL.AddColorDef(internalText.TextColor);
                // If drawing throws, the angle is not turned back and stays rotated.
                if(internalText.drawObject(GL))
                {
                    drawn = true;
                }

                // Must use the same condition as the rotation above, or each draw leaves the angle
                // changed.
                if (PlotOptions._Instance._ProfileSpread == PlotOptions.printMode.Aufteilung_auf_Rolle_90_Grad_gedreht)
                {
                    internalText.TextAngle -= Math.PI / 2;
                }

                return drawn;
            }

        #endregion


    } // End of class GARVOTOR_Text
}
