/*
 * Blocks a caller on the UI thread until the graphics window delivers a picked point, a selected
 * object or a cancellation. PickPoint3D and SelectObjects3D set InputFunction and then wait
 * through LocalThread.Suspend, which keeps pumping Windows messages so that event handlers can
 * run. Those handlers call SetDataPerformPickPoint3D, SetDataPerformSelectObjects3D or
 * SetCancelledByRightMouseClick, which store the result in shared fields and call Resume to end
 * the wait. The waiting method then maps ResultInputKind to a bool and resets InputFunction to
 * Undefined. A static, replaceable instance holds one shared set of this state.
 */
using GeometrieManager;
using solsaBex;
using System.Collections.Generic;

namespace lorlaZa
{
    public class LocalGraphicWindowInterfaceBase3D
    {
        public enum InputFunctionDef
        {
            Undefined,
            PickPoint,
            SelectSingleObject,
            SelectMultipleObjects
        }

        public bool FlagIsClippedMode3DActive;
        /// <summary>
        /// Tells the input handlers which request is waiting; it is Undefined whenever no
        /// PickPoint3D or SelectObjects3D call is blocked.
        /// </summary>
        public LocalGraphicWindowInterfaceBase3D.InputFunctionDef InputFunction;

        /// <summary>
        /// Written by the SetDataPerform and cancel methods before they release the wait, and read
        /// by the waiting method once Suspend returns.
        /// </summary>
        public InputKind ResultInputKind;
        public double InputCoordX;
        public double InputCoordY;
        public double InputCoordZ;
        public object SelectedObject;

        public GeoExtents ExtentsClippedMode3D = new GeoExtents();

        public LocalSubApplicationThread3D LocalThread = new LocalSubApplicationThread3D();

        public List<object> SelectedObjectList = new List<object>();

        public LocalGraphicWindowInterfaceBase3D()
        {
        }

        public void SetExtentsClippedMode3D(GeoExtents ext)
        {
            ExtentsClippedMode3D = ext;
        }

        public void SetFlagIsClippedMode3DActive(bool flag)
        {
            FlagIsClippedMode3DActive = flag;
        }

        /// <summary>
        /// Copies the last delivered coordinates into point; call it only after PickPoint3D returns
        /// true, because the coordinates are not cleared before waiting.
        /// </summary>
        public void SetInputCoordToPoint(InterfacePointBase point)
        {
            point.X = InputCoordX;
            point.Y = InputCoordY;
            point.Z = InputCoordZ;
        }

        public bool PickPoint3D()
        {
            bool tResult = false;
            SelectedObject = null;

            InputFunction = LocalGraphicWindowInterfaceBase3D.InputFunctionDef.PickPoint;
            WaitForInput();

            // Any other kind, such as InputSelect, leaves the result false.
            switch (ResultInputKind)
            {
                case InputKind.InputCoord:
                    tResult = true;
                    break;

                case InputKind.InputCanceled:
                    SelectedObject = null;
                    break;
            }

            InputFunction = LocalGraphicWindowInterfaceBase3D.InputFunctionDef.Undefined;

            return tResult;
        }

        public void SetDataPerformPickPoint3D(double xc, double yc, double zc, object selobj)
        {
            InputCoordX = xc;
            InputCoordY = yc;
            InputCoordZ = zc;
            SelectedObject = selobj;

            // A pick made during SelectObjects3D counts as a selection, so that call returns true;
            // during PickPoint3D, or with no request pending, it counts as a coordinate.
            if (InputFunction == InputFunctionDef.SelectSingleObject)
            {
                ResultInputKind = InputKind.InputSelect;
            }
            else
            {
                ResultInputKind = InputKind.InputCoord;
            }

            // Sets the wait event so that Suspend in the blocked call returns.
            LocalThread.Resume();
        }

        public bool SelectObjects3D()
        {
            bool tResult = false;
            SelectedObject = null;

            InputFunction = LocalGraphicWindowInterfaceBase3D.InputFunctionDef.SelectSingleObject;
            WaitForInput();

            switch (ResultInputKind)
            {
                case InputKind.InputSelect:
                    tResult = true;
                    break;

                // Single and multiple selection both count as success.
                case InputKind.InputSelectMultiple:
                    tResult = true;
                    break;

                case InputKind.InputCanceled:
                    SelectedObject = null;
                    break;
            }

            InputFunction = LocalGraphicWindowInterfaceBase3D.InputFunctionDef.Undefined;

            return tResult;
        }

        public void SetDataPerformSelectObjects3D(object selobj)
        {
            // Coordinates are zeroed so that no earlier pick point remains alongside a pure
            // selection.
            InputCoordX = 0;
            InputCoordY = 0;
            InputCoordZ = 0;
            SelectedObject = selobj;
            ResultInputKind = InputKind.InputSelect;

            LocalThread.Resume();
        }

        public void SetCancelledByRightMouseClick()
        {
            ResultInputKind = InputKind.InputCanceled;

            LocalThread.Resume();
        }

        public void WaitForInput()
        {
            LocalThread.Suspend();
        }

        /// <summary>
        /// Marks the result as cancelled, releases any wait and clears the thread's running flag;
        /// any exception is caught and ignored, so this call does not throw.
        /// </summary>
        public void CancelCurrentFunction()
        {
            try
            {
                ResultInputKind = InputKind.InputCanceled;
                LocalThread.EndWaiting();
                LocalThread.Abort();
            }
            catch
            {
            }
        }
    }

    public class LocalGraphicWindowInterface3D : LocalGraphicWindowInterfaceBase3D
    {
        public LocalGraphicWindowInterface3D()
        {
        }

        /// <summary>
        /// Created when the type loads; the setter lets callers replace the shared interface.
        /// </summary>
        private static LocalGraphicWindowInterface3D _instance = new LocalGraphicWindowInterface3D();

        /// <summary>
        /// Gets or Sets the current instance of the object
        /// </summary>
        public static LocalGraphicWindowInterface3D _Instance { get => _instance; set => _instance = value; }
    }
}
