// Stand-in for the ODA Teigha SDK (Teigha.Publish): the PDF publishing classes of the kernel.
// Creating any of them needs the SDK's publish module, which is not installed: it raises OdError.
using Teigha.Core;

namespace Teigha.Publish
{
    public enum OdPdfPublish_Camera_Projection
    {
        kPdfPublish_Parallel = 0,
        kPerspective
    }

    public enum OdPdfPublish_Rendering_Mode
    {
        kPdfPublish_Wireframe = 0,
        kPdfPublish_Hidden_Line
    }

    public enum OdPdfPublish_Lighting_Mode
    {
        kPdfPublish_Lighting_None = 0
    }

    public enum OdPdfPublish_Page_Orientation
    {
        kPdfPublish_Page_Portrait = 0,
        kPdfPublish_Page_Landscape
    }

    public enum OdPdfPublish_Text_StandardFontsType
    {
        kPdfPublish_Text_Standart_Helvetica = 0,
        kPdfPublish_Text_Standart_HelveticaOblique
    }

    public enum OdPdfPublish_Text_Justification
    {
        kPdfPublish_Text_Justification_Left = 0
    }

    public class OdFile : OdRxObject
    {
        public static OdFile createObject() => throw NotInstalled.Core();
        public OdResult exportPdf(OdDocument document, string fileName) => throw NotInstalled.Core();
    }

    public class OdDocument : OdRxObject
    {
        public static OdDocument createObject() => throw NotInstalled.Core();
        public void setInformation(string author, string creator, string title, string producer) => throw NotInstalled.Core();
        public void addPage(OdPage page) => throw NotInstalled.Core();
    }

    public class OdPage : OdRxObject
    {
        public static OdPage createObject() => throw NotInstalled.Core();
        public void setOrientation(OdPdfPublish_Page_Orientation orientation) => throw NotInstalled.Core();
        public void addAnnotation(OdAnnotation annotation, OdGsDCRect rect) => throw NotInstalled.Core();
        public void addText(OdText text, OdGsDCRect rect) => throw NotInstalled.Core();
        public void addImage(OdImage image, OdGsDCRect rect) => throw NotInstalled.Core();
        public void addTextField(OdTextField field, OdGsDCRect rect) => throw NotInstalled.Core();
    }

    public class OdText : OdRxObject
    {
        public static OdText createObject() => throw NotInstalled.Core();
        public void setSize(ushort size) => throw NotInstalled.Core();
        public void setFont(OdPdfPublish_Text_StandardFontsType font) => throw NotInstalled.Core();
        public void setText(string text) => throw NotInstalled.Core();
    }

    public class OdTextField : OdRxObject
    {
        public static OdTextField createObject() => throw NotInstalled.Core();
        public void setName(string name) => throw NotInstalled.Core();
        public void setBorder(bool state) => throw NotInstalled.Core();
        public void setFont(OdPdfPublish_Text_StandardFontsType font) => throw NotInstalled.Core();
        public void setTextJustification(OdPdfPublish_Text_Justification justification) => throw NotInstalled.Core();
        public void setReadOnly(bool state) => throw NotInstalled.Core();
        public void setDefaultValue(string value) => throw NotInstalled.Core();
        public void getDefaultValue(ref string value) => throw NotInstalled.Core();
    }

    public class OdImage : OdRxObject
    {
        public static OdImage createObject() => throw NotInstalled.Core();
        public void setFile(string fileName) => throw NotInstalled.Core();
    }

    public class OdCADModel : OdRxObject
    {
        public static OdCADModel createObject() => throw NotInstalled.Core();
        public void setSource(OdStreamBuf stream) => throw NotInstalled.Core();
    }

    public class OdAnnotation : OdRxObject
    {
        public static OdAnnotation createObject() => throw NotInstalled.Core();
        public void setSource(OdCADModel model) => throw NotInstalled.Core();
        public void setTransparentBackground(bool state) => throw NotInstalled.Core();
        public void setBorderWidth(ushort width) => throw NotInstalled.Core();
        public void setName(string name) => throw NotInstalled.Core();
        public void setModelTreeVisibility(bool state) => throw NotInstalled.Core();
        public void setArtwork(OdArtwork artwork) => throw NotInstalled.Core();
    }

    public class OdArtwork : OdRxObject
    {
        public static OdArtwork createObject() => throw NotInstalled.Core();
        public void addView(OdView view) => throw NotInstalled.Core();
    }

    public class OdCamera : OdRxObject
    {
        public static OdCamera createObject() => throw NotInstalled.Core();
        public void setPosition(OdGePoint3d position) => throw NotInstalled.Core();
        public void setTarget(OdGePoint3d target) => throw NotInstalled.Core();
        public void setUpVector(OdGeVector3d upVector) => throw NotInstalled.Core();
        public void setField(double width, double height) => throw NotInstalled.Core();
        public void setProjection(OdPdfPublish_Camera_Projection projection) => throw NotInstalled.Core();
        public void zoom(double factor) => throw NotInstalled.Core();
        public void roll(double angle) => throw NotInstalled.Core();
    }

    public class OdView : OdRxObject
    {
        public static OdView createObject() => throw NotInstalled.Core();
        public void setCamera(OdCamera camera) => throw NotInstalled.Core();
        public void setExternalName(string name) => throw NotInstalled.Core();
        public void setInternalName(string name) => throw NotInstalled.Core();
        public void setDefault(bool state) => throw NotInstalled.Core();
        public void setBackgroundColor(uint color) => throw NotInstalled.Core();
        public void setLighting(OdPdfPublish_Lighting_Mode mode) => throw NotInstalled.Core();
        public void setRendering(OdPdfPublish_Rendering_Mode mode) => throw NotInstalled.Core();
    }
}
