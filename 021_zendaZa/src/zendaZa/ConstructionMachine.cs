/*
 * Describes one machine for site costing: name, category, output rate, fuel use, hourly cost, CO2
 * figure and the work types it can do. It stores these through a single two-way serialization
 * callback. GetCalculation turns a quantity into net hours using the output rate, then passes
 * those hours, the machine count and the cost and fuel rates to a CalculationResult.
 * TryAddWorkType checks ContainsWorkType first, so work types added that way stay free of
 * duplicates.
 */
using valtenia.VectorGeometry;
using WelvaNix;
using torvaRel;
using solvino;
using caldero;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace zendaZa
{
    public class ConstructionMachine : SerializationInterface
    {
        private string machineName = "";
        private List<ConstructionWorkTypes> workTypes = new List<ConstructionWorkTypes>();
        private WorkTypeTemplates workTypeTemplates;
        private ConstructionMachineTypes machineType;
        private double constructionHoursNetto;
        private double workingPerformance;
        private solvino.Einheiten.Einheit performanceUnit;
        private double fuelConsumtion;
        private double costPerHour;
        private bool isBurner = true;
        private double co2FootPrint;
        /// <summary>
        /// Number of identical machines; it is copied into CalculationResult.CountOfMachines, where
        /// a value above one multiplies every result line.
        /// </summary>
        private int sameTypeConter = 1;

        public ConstructionMachine()
        {
        }

        public ConstructionMachine(string newName, ConstructionMachineTypes newType)
        {
            machineName = newName;
            machineType = newType;
        }

        public string MachineName { get => machineName; set => machineName = value; }

        public ConstructionMachineTypes MachineType { get => machineType; set => machineType = value; }

        public double WorkingPerformance { get => workingPerformance; set => workingPerformance = value; }
        public Einheiten.Einheit PerformanceUnit { get => performanceUnit; set => performanceUnit = value; }
        public double FuelConsumtion { get => fuelConsumtion; set => fuelConsumtion = value; }
        public double CostPerHour { get => costPerHour; set => costPerHour = value; }
        public ReadOnlyCollection<ConstructionWorkTypes> WorkTypes => workTypes.AsReadOnly();
        public bool IsBurner { get => isBurner; set => isBurner = value; }
        public double Co2FootPrint { get => co2FootPrint; set => co2FootPrint = value; }
        public int SameTypeConter { get => sameTypeConter; set => sameTypeConter = value; }
        public double ConstructionHoursNetto => constructionHoursNetto;

        public override string ToString()
        {
            return machineType.ToString() + ": " + machineName;
        }

        /// <summary>
        /// The same call sequence both writes and reads, with each Add call passing the current
        /// value through or returning the value read. The fields must therefore keep this order for
        /// stored data to line up.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref machineName);
            machineType = (ConstructionMachineTypes)cb.AddEnum((int)machineType);

            workingPerformance = cb.AddDouble(workingPerformance);
            performanceUnit = (Einheiten.Einheit)cb.AddEnum((int)performanceUnit);

            fuelConsumtion = cb.AddDouble(fuelConsumtion);
            costPerHour = cb.AddDouble(costPerHour);
            isBurner = cb.AddBool(isBurner);
            co2FootPrint = cb.AddDouble(co2FootPrint);
            // Work types travel as an int list. When writing, the list is filled from workTypes;
            // when reading, the ints are converted back and replace workTypes.
            List<int> tempWorkTypes = new List<int>();
            if (cb.IsWriteMode())
            {
                foreach (ConstructionWorkTypes type in workTypes)
                {
                    tempWorkTypes.Add((int)type);
                }
            }
            cb.AddGenericValueListInt(ref tempWorkTypes);
            if (cb.IsReadMode())
            {
                workTypes.Clear();
                foreach (int type in tempWorkTypes)
                {
                    workTypes.Add((ConstructionWorkTypes)type);
                }
            }

            // Templates are optional and may be stored or restored as null.
            workTypeTemplates = cb.AddObjectNullable<WorkTypeTemplates>(workTypeTemplates);
        }

        /// <summary>
        /// Erzeugt ein Berechnungsergebnis anhand der Maschine
        /// </summary>
        /// <param name="totalQuantity"></param>
        /// <param name="hoursCalculated"></param>
        /// <param name="QTO_unit"></param>
        /// <returns></returns>
        virtual public CalculationResult GetCalculation(double totalQuantity, double hoursCalculated, Einheiten.Einheit QTO_unit)
        {
            CalculationResult calculationResult = new CalculationResult();
            calculationResult.MachineName = machineName;
            // Net hours are quantity divided by output rate, so 500 / 25 = 20 h; a zero rate gives
            // an infinite or NaN result under double division. The value is also kept on the
            // machine and exposed through ConstructionHoursNetto.
            constructionHoursNetto = totalQuantity / workingPerformance;
            calculationResult.SetCalculationHours(constructionHoursNetto);
            calculationResult.CountOfMachines = SameTypeConter;
            calculationResult.Calculate(costPerHour, fuelConsumtion);
            return calculationResult;
        }

        /// <summary>
        /// prüft die Maschine auf einen übergebenen Arbeitstyp
        /// </summary>
        /// <param name="workType"></param>
        /// <returns></returns>
        public bool ContainsWorkType(ConstructionWorkTypes workType)
        {
            foreach (ConstructionWorkTypes type in workTypes)
            {
                if (type.Equals(workType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// fügt eine Arbeitstyp mit prüfung hinzu
        /// </summary>
        /// <param name="workType"></param>
        /// <returns></returns>
        public bool TryAddWorkType(ConstructionWorkTypes workType)
        {
            // Rejects a work type that is already present and reports this with false, so the list
            // holds each type once.
            if (ContainsWorkType(workType))
            {
                return false;
            }
            workTypes.Add(workType);
            return true;
        }
    }



}
