/*
 * Profile editing tool that feeds gm objects into the base profile editor. It records the chosen
 * gm object, hands its internal common line to the base, and supplies gm-specific profile lines
 * and stations through the overridden factories the base calls while editing.
 */
using ixderen;
using ixderen.LineDataFunctions;
using torvaRel;
using calvaTec.DataStructures;

namespace calvaTec
{
    public class ProfileGMLineEditTool : baseModuleProfileEdit
    {
        protected gmObjectBase originalGMObject;

        public override void CallDraggingCheckChangeControlLocal(lorlaZa.graphicInteractiveContext.DraggingData dragging)
        {
            base.CallDraggingCheckChangeControlLocal(dragging);
            // Runs after the base handling, so station dragging is also processed on top of the
            // base's change control.
            CallDraggingStationsLocal(dragging);
        }

        public void EditProfileLine(gmObjectBase selectedGMObject = null)
        {
            originalGMObject = selectedGMObject;
            // A null object or a missing internal line passes null to the base.
            base.EditProfileLine((CommonDataNamedLine)(object)originalGMObject?.GetInternalLine()?.CommonLineObject);
        }

        protected override void SetLineMode()
        {
            currentLineMode = LineMode.ParallelWithBorderOnlyVertical;
        }

        protected override CommonDataProfileLine CreateProfileLine(CommonDataNamedLine line)
        {
            // Geometric gm lines get the gm profile wrapper; any other line falls back to the base
            // factory.
            if (line is gmGeometricLine geomLine)
            {
                return new GMProfileGeometricLine(geomLine);
            }

            return base.CreateProfileLine(line);
        }

        protected override CommonDataProfileLineStation CreateStationObject()
        {
            return new GMProfileGeometricLineStation();
        }

        // display text soll auch auf englisch übersetzt werden -> entspricht required
#pragma warning disable A1403 // required string options.text shall be used

        public override bool SelectLine(string displayText = "Bitte ein GM-Objekt auswählen!")
#pragma warning restore A1403 
        {
            CurrentProfileLine = null;

            // The stored object is replaced by the selection result; a null result leaves it null
            // and the method returns false.
            originalGMObject = gmModuleUI._Instance.SelectGMObject(displayText, gmModuleUI._Instance.CheckLineObjectSelection);

            if (originalGMObject != null)
            {
                CurrentProfileLine = new GMProfileGeometricLine(originalGMObject.GetInternalLine()?.CommonLineObject);
                return true;
            }

            return false;
        }
    }
}
