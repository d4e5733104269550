/*
 * Builds the rows for the cost estimation printout from a list of volume objects.
 * GetCostEstimationList first checks the input with TestData, which collects an info message for
 * each object that has no component type or no cost links and shows them all in a dialog.
 * CreateList then turns each usable object into a print container, with one activity entry per
 * linked part activity. Results gather in the static retList, which each call replaces, so a
 * returned list belongs to the latest call.
 */
using System.Collections.Generic;

using solvino;
using GeometrieManager;
using solsaBex;
using zalroRia;
using callator;
using talneRa;

namespace zendaZa
{
    public static class TC_CostEstimationPreparePrint
    {
        private static List<PrintRowCostContainer> retList;

        public static List<PrintRowCostContainer> GetCostEstimationList(List<VolumeObject3D> objectList, CostEstimationListTypes costEstimationListType)
        {
            // A fresh list here means nothing from a previous call stays in the result.
            retList = new List<PrintRowCostContainer>();

            TestData(objectList);

            // This runs whatever the dialog result in TestData was, because the check only
            // reports.
            CreateList(objectList, costEstimationListType);            

            return retList;
        }

        private static void CreateList(List<VolumeObject3D> objectList, CostEstimationListTypes costEstimationListType)
        {
            foreach (VolumeObject3D oo in objectList)
            {
                // These are the same conditions TestData reports on. Objects without a component
                // type, or with an empty link list, are left out of the printout.
                if (oo.ComponentType != null && oo.ComponentType.CostEstimationCont.LinkList.Count > 0)
                {
                    VolumeObject3D o1 = oo;
                    PrintRowCostContainer pp = new PrintRowCostContainer(oo.GetID().GetGUID())
                    {
                        Description = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(87553) + oo._Name
                    };
                    // The container is added before the extended-container test, so an object
                    // whose test returns false still gets a title row, with an empty PrintList.
                    retList.Add(pp);

                    if (callator.TC_QTO_VolumeObjects.TestOrCreateExtendedContainer(ref o1))
                    {
                        foreach (CostEstimationLink xx in oo.ComponentType.CostEstimationCont.LinkList)
                        {
                            // Links without a part activity are skipped, and TestData does not
                            // report them.
                            if (xx.PartActivity == null)
                                continue;
                            // The cast through object lets this compile for any container type. At
                            // run time, a non-null _Container of another type throws
                            // InvalidCastException.
                            pp.PrintList.Add(xx.PartActivity.GetActivityContainer((TriangulationContainerExtended)(object)oo._Container, oo._Volumen, xx.QtoRuleType, costEstimationListType));
                        }
                    }
                }
            }
        }

        private static void TestData(List<VolumeObject3D> objectList)
        {
            // Clearing first keeps messages from earlier actions out of this dialog.
            GARVOTOR_errorList._Instance.clearErrors();
           
            foreach (VolumeObject3D oo in objectList)
            {
                if (oo.ComponentType == null)
                {
                    GARVOTOR_errorList._Instance.addInfo(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(177463) + oo._Name + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(177478));
                }
                else if (oo.ComponentType != null)
                {
                    if (oo.ComponentType.CostEstimationCont.LinkList.Count == 0)
                    {
                        GARVOTOR_errorList._Instance.addInfo(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(95451) + oo.ComponentType.Description + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(177575) + oo._Name + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(177598));
                    }
                }

            }
           

            // The dialog appears only when at least one object was reported.
            if (GARVOTOR_errorList._Instance.hasMessages)
            {
                frmErrorMessg frm = new frmErrorMessg(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(19817), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(177651), true);
                System.Windows.Forms.DialogResult ret = frm.ShowDialog();
                // Cancel leaves the method before the final clear, so the messages stay in the
                // shared error list. Either way the caller goes on to CreateList.
                if (frm.DialogResult == System.Windows.Forms.DialogResult.Cancel) return;
            }
            GARVOTOR_errorList._Instance.clearErrors();
        }
    }
}
