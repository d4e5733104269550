/*
 * Turns DevExpress Gantt task-moving and task-moved event arguments into Bauabschnitt_TaskMoveArg
 * objects. Both GetTaskMoveArg extensions look up the data record behind the processed node
 * through the control's tree list. Each passes that record's IGuid and IDuration to the new
 * argument, together with the current and original start and finish dates.
 */
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGantt;


namespace lorsaTra
{
    static class TC_EventArgHelper
    {
        internal static zendaZa.garvotor_bauabschnitte.Bauabschnitt_TaskMoveArg GetTaskMoveArg(this TaskMovingEventArgs taskMoving, GanttControl gantt)
        {
            // Nimmt man die Werte aus MovingTask, erhält man task.original stets gleich wie task.current
            if ((!taskMoving.CurrentTaskStart.HasValue) || (!taskMoving.OriginalTaskStart.HasValue)) return new zendaZa.garvotor_bauabschnitte.Bauabschnitt_TaskMoveArg();
            zendaZa.garvotor_bauabschnitte.GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID> tagDataRecord = GetDataRecordByNode(gantt, taskMoving.ProcessedNode);
            return new zendaZa.garvotor_bauabschnitte.Bauabschnitt_TaskMoveArg(tagDataRecord.IGuid,
                                                                  taskMoving.CurrentTaskStart.Value, taskMoving.CurrentTaskFinish.Value,
                                                                  taskMoving.OriginalTaskStart.Value, taskMoving.OriginalTaskFinish.Value,
                                                                  tagDataRecord.IDuration);
        }

               
        internal static zendaZa.garvotor_bauabschnitte.Bauabschnitt_TaskMoveArg GetTaskMoveArg(this TaskMovedEventArgs taskMoved, GanttControl gantt)
        {
            zendaZa.garvotor_bauabschnitte.GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID> tagDataRecord = GetDataRecordByNode(gantt, taskMoved.ProcessedNode);
            // After the move has finished, the current dates come from the processed task's
            // scheduled start and finish, not from the event's own current values.
            return new zendaZa.garvotor_bauabschnitte.Bauabschnitt_TaskMoveArg(tagDataRecord.IGuid,
                                                       taskMoved.ProcessedTask.ScheduledStartDate.Value, taskMoved.ProcessedTask.ScheduledFinishDate.Value,
                                                       taskMoved.OriginalTaskStart.Value, taskMoved.OriginalTaskFinish.Value,
                                                       tagDataRecord.IDuration);
        }


        private static zendaZa.garvotor_bauabschnitte.GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID> GetDataRecordByNode(GanttControl gantt, TreeListNode dataNode)
        {
            // GanttControl derives from TreeList, so the tree-list lookup finds the bound record.
            // The as cast yields null if the record is a different type.
            return (gantt as DevExpress.XtraTreeList.TreeList).GetDataRecordByNode(dataNode) as zendaZa.garvotor_bauabschnitte.GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID>;
        }

        private static void ShowMessage(string mssg)
        {
            // Forwards the text to the singleton project-manager interface, which draws it as user
            // text.
            caltaBex.projectManagermentInterface._Instance.GraphicConnection.GraphicToUserInterface.DrawUserText(mssg);
        }
    }
}
