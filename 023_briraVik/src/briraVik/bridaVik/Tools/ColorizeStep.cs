/*
 * One threshold–colour pair of a colour scale. The pair is ordered by its threshold so lists can
 * be sorted, and it is serialised as version 1 with the value written before the colour. In
 * TC_Colorize a step's colour applies from its value up to the next step's value.
 */
using System;
using fennoNor;
using ObreDex;

using System.Drawing;

namespace briraVik.bridaVik.Tools
{
    public class ColorizeStep : caldero.SerializationInterface , IComparable<ColorizeStep>
    {
        double stepval = 0;
        Color stepCol = Color.Green;

        public ColorizeStep()
        { }

        public ColorizeStep(double stepval, Color stepCol)
        {
            this.Stepval = stepval;
            this.StepCol = stepCol;
        }

        public double Stepval
        {
            get
            {
                return stepval;
            }
            set
            {
                stepval = value;
            }
        }
        public Color StepCol
        {
            get
            {
                return stepCol;
            }
            set
            {
                stepCol = value;
            }
        }

        public override string ToString()
        {
            return "< " + garvotorFormat.format(stepval, 3) + "  -  "+StepCol.Name;
        }

        /// <summary>
        /// The read and write order is value then colour. Swapping these lines would misread data
        /// written in the other order.
        /// </summary>
        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddDouble(ref stepval);
            cb.AddColor(ref stepCol);
        }

        /// <summary>
        /// Compares by step value only, so two steps with equal values but different colours
        /// compare as 0. A NaN value also compares as 0 against anything, and a null argument
        /// throws.
        /// </summary>
        public int CompareTo(ColorizeStep otherStat)
        {
            int returnValue;
            if (this.stepval < otherStat.stepval)
                returnValue = -1;
            else if (this.stepval > otherStat.stepval)
                returnValue = 1;
            else
                returnValue = 0;
            return returnValue;
        }
    }
}
