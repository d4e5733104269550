/*
 * For a ceiling with entries in SideBulgeList, computes the lateral-area quantity for each lateral
 * position as a free formula. The formula adds up, edge by edge along BorderLineBase, the edge
 * length times its height below the Z of the first top-border point. Long formulas are split over
 * several formulaObj entries; without bulges the inherited implementation is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using caldero;
using GeometrieManager;
using zalroRia;
using lorlaZa;
using sytaTec;
using callator;
using fennoNor;


namespace zendaZa
{
    public class Parameter_Ceiling : Parameter_Polygon, SerializationInterface
    {
        public Parameter_Ceiling() : base()
        {

        }

        internal override List<formulaObj> getQuantityListLateralArea()
        {
             if(SideBulgeList.Count  > 0)
            {
                List<formulaObj> fOLTop = new List<formulaObj>();
                formulaObj curFO = null;

                // Reference height for every edge: Z of the first point of the top border line,
                // which must therefore have at least one point.
                double cotMaxBase = BorderLineTop.PL[0].Z;
                double cot1 = 0, cot2 = 0;
                foreach (PositionStufe curPos in LateralAreaPos)
                {
                    curFO = new formulaObj(curPos);
                    curFO.D11Comment  = ExportToolsQTO.CreateCommentLine(curPos, "Deckenuntersicht - " + this.MyParent.PrintName + "");

                    string newForm = "";

                    // Starts at 1 so each step takes the edge between points i-1 and i; a border
                    // of n points gives n-1 terms.
                    int i = 1;                                       
                    while( i < BorderLineBase.PL.Count)
                    {
                        // Checked before the next term is added, so a chunk can exceed 50
                        // characters. At this point the text ends in the "+" added after the
                        // previous edge, and Substring removes it before the chunk is stored.
                        if(newForm.Length>50)
                        {
                            curFO.D11formula  = ExportToolsQTO.getSFreeFormuala(curPos,newForm.Substring(0,newForm.Length-1));
                            fOLTop.Add(curFO);
                            curFO = new formulaObj(curPos);
                            curFO.D11Comment  = ExportToolsQTO.CreateCommentLine(curPos, "Deckenuntersicht - " + this.MyParent.PrintName + "");
                            newForm = "";
                        }

                        cot1 = BorderLineBase.PL[i - 1].Z;
                        cot2 = BorderLineBase.PL[i].Z;
                        
                        newForm += garvotorFormat.format(GeoTool.Get().PointDistance(BorderLineBase.PL[i - 1], BorderLineBase.PL[i]), 3);
                        // A level edge uses one height. A sloped edge uses the mean of both
                        // heights, for example max 3.0 with ends at 2.0 and 2.5 gives (1.0+0.5)/2
                        // = 0.75 times the edge length.
                        if (Math.Abs(cot1 - cot2) < 0.001)
                        {
                            newForm += " * " + garvotorFormat.format((cotMaxBase - cot1), 3);                     
                        }
                        else
                        {
                            newForm += " * ( " + garvotorFormat.format((cotMaxBase - cot1), 3)
                                + "+" + garvotorFormat.format((cotMaxBase - cot2), 3) + " ) / 2";
                        }
                        // Adds "+" between terms but not after the last edge.
                        if (i < BorderLineBase.PL.Count - 1)
                        {
                            newForm += "+";
                        }

                        i++;
                    }

                    // Stores the last, possibly only, chunk for this position.
                    curFO.D11formula  = ExportToolsQTO.getSFreeFormuala(curPos,newForm);
                    fOLTop.Add(curFO);
                }
                return fOLTop;
                  

                
            }
            return base.getQuantityListLateralArea();
        }
        
    }
}
