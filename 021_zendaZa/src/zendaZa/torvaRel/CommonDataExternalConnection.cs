/*
 * Wraps an optional positioned image so it can be drawn directly or registered with a display list
 * as a buffered object. The object owns its draw buffer, which is created on first request.
 * Serialization stores nothing, and CalculateCurrentData is an empty hook that the map connection
 * subclass overrides to fill Image.
 */
namespace zendaZa.torvaRel
{
    public class CommonDataExternalConnection : caldero.SerializationInterface, lorlaZa.garvotor_interface_drawable, lorlaZa.garvotor_interface_bufferedDrawable
    {
        public BralaVel.CAD_ImageContainer_Position Image;
        public void DefineSerializationData(caldero.SerializationCallback cb) 
        { }



        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            // A null Image draws nothing, but the call still reports success.
            Image?.drawObject(GL);
            return true;
        }

        private lorlaZa.DrawDataBuffer InternalDrawingBuffer;
        public virtual void CalculateCurrentData(garvotor_wms.ServiceType type)
        {

        }
        public lorlaZa.DrawDataBuffer GetDrawDataBuffer()
        {
            // The buffer is built on first request, with both its 2D and 3D parts bound to the
            // standard data source module; later calls return the same instance.
            if (InternalDrawingBuffer == null)
            {
                InternalDrawingBuffer = new lorlaZa.DrawDataBuffer();
                InternalDrawingBuffer.OwnGL2D.ModuleGraphic = lorlaZa.graphicDataSource.StandardDataSourceModule;
                InternalDrawingBuffer.OwnGL3D.ModuleGraphic = lorlaZa.graphicDataSource.StandardDataSourceModule;
            }
            return InternalDrawingBuffer;
        }

        public void AddToGraphics(lorlaZa.localDisplayList GL)
        {
            // Registers this object rather than Image, so the buffer from GetDrawDataBuffer
            // belongs to the connection.
            GL.AddBufferedObject(this);
        }
    }
}
