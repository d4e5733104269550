/*
 * Supplies the metadata and 3D views for the published PDF, plus a sort key for PRC faces.
 * PdfInformation is a lazily created singleton whose properties read project and company data from
 * WelvaNix singletons on each access, so the values reflect the current state. PdfView holds one
 * camera setup and, in AddView, fits it to the shared PDF extents before adding a view to an
 * artwork. PrcFaceKey orders faces by index, triangle type, color and alpha.
 */
using System;
using System.Drawing;
using WelvaNix;
using Teigha.Core;
using Teigha.PRC;
using Teigha.Publish;

namespace zendaZa.zalroliaPublish
{
    public class PdfInformation
    {
        private static PdfInformation _instance;
        private string companyUrl = string.Empty;
        private string garvotorSmallLogoPath = Pfade._Instance._KonfigurationspfadMisc + @"GARVOTOR_small_logo.bmp";
        private System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("de-DE");

        private PdfInformation()
        {
            // Leerer privater Konstruktor, um die Instanzierung von außen zu verhindern
        }

        public static PdfInformation _Instance
        {
            get
            {
                // Erstellt die Instanz nur, wenn sie noch nicht existiert
                if (_instance == null)
                {
                    _instance = new PdfInformation();
                }

                return _instance;
            }
        }

        public string ProjectName { get { return WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung; } }
        public string Firma { get { return WelvaNix.Firma._Instance._Adresse._Name; } }
        public string Author { get { return WelvaNix.Projekt._Instance._Projektinformationen._ProjektBearbeiter; } }

        public string CompanyAdress
        {
            get
            {
                string companyAdress = string.Empty;

                // An address is built only when street, PLZ and Ort are all non-empty, as "Street,
                // PLZ Ort"; otherwise an empty string is returned.
                if (WelvaNix.Firma._Instance._Adresse._Strasse != string.Empty && WelvaNix.Firma._Instance._Adresse._PLZ != string.Empty && WelvaNix.Firma._Instance._Adresse._Ort != string.Empty)
                {
                    companyAdress = WelvaNix.Firma._Instance._Adresse._Strasse + ", " + WelvaNix.Firma._Instance._Adresse._PLZ + " " + WelvaNix.Firma._Instance._Adresse._Ort;
                }

                return companyAdress;
            }
        }
        public string CompanyUrl { get { return companyUrl; } }
        public string GarvotorSmallLogoPath { get { return garvotorSmallLogoPath; } }

        public string CompanyLogoPath { get { return WelvaNix.Firma._Instance._Adresse._LogoPath; } }
        public Bitmap CompanyLogo { get { return WelvaNix.Firma._Instance._Adresse._LogoBMP; } }
        private int Year { get { return DateTime.Now.Year; } }
        /// <summary>
        /// Formatted with the de-DE culture held in the field, so dates appear in German
        /// day.month.year order.
        /// </summary>
        public string CreationTime { get { return DateTime.Now.ToString(culture); } }
        public string CopyRight { get { return Year.ToString() + ", " + Firma; } }
    }

    /// <summary>
    /// Camera position, field size and view properties for one named view. AddView recomputes and
    /// stores the position and field, so a second call on the same instance starts from the moved
    /// camera.
    /// </summary>
    public class PdfView
    {
        private string internalName;
        private string externalName;
        private bool isDefaultView;
        private OdGePoint3d cameraPosition;
        private OdGeVector3d upVector;
        /// <summary>
        /// Perspective views keep this 100 by 100 field, since only other projections recompute it.
        /// </summary>
        private double fieldWidth = 100;
        private double fieldHeight = 100;
        private double camera_roll_angle;

        public PdfView(string _internalName, string _externalName, OdGePoint3d _cameraPosition, OdGeVector3d _upVector, bool _isDefaultView = false)
        {
            internalName = _internalName;
            externalName = _externalName;
            cameraPosition = _cameraPosition;
            upVector = _upVector;
            isDefaultView = _isDefaultView;
        }

        private static uint color = 0xFFFFFFFFu;

        /// <summary>
        /// Reads the shared PRC extents from PdfFile and adjusts camera position, target and field
        /// for the projection. It then builds a camera zoomed by 0.8 and a view with the given
        /// lighting and rendering, and adds it to the artwork. A roll is applied only for a
        /// positive angle.
        /// </summary>
        public void AddView(OdArtwork pArtwork, OdGePoint3d targPos, OdPdfPublish_Camera_Projection cameraProjection, OdPdfPublish_Rendering_Mode renderingMode, OdPdfPublish_Lighting_Mode lightingMode)
        {
            OdGePoint3d targetPosition = targPos;
            OdGeExtents3d extentsPrc = PdfFile._Instance.ExtentsPrc;
            OdGeBoundBlock3d extents = new OdGeBoundBlock3d(extentsPrc.minPoint(), extentsPrc.maxPoint());

            CalculateCameraHelper(extents, ref targetPosition, cameraProjection);

            OdCamera pCamera = OdCamera.createObject();
            pCamera.setPosition(cameraPosition);
            pCamera.setTarget(targetPosition);
            pCamera.setUpVector(upVector);
            pCamera.setField(fieldWidth, fieldHeight);
            pCamera.setProjection(cameraProjection);
            pCamera.zoom(0.8);
            if (camera_roll_angle > 0) { pCamera.roll(camera_roll_angle); }

            OdView pView = OdView.createObject();
            pView.setCamera(pCamera);
            pView.setExternalName(externalName);
            pView.setInternalName(internalName);
            pView.setDefault(isDefaultView);
            pView.setBackgroundColor(color);
            pView.setLighting(lightingMode);
            pView.setRendering(renderingMode);
            pArtwork.addView(pView);
        }

        /// <summary>
        /// For every projection other than perspective, the field is set to the extents' x and y
        /// spans and both camera and target move to the box center; perspective views keep the
        /// given position and target.
        /// </summary>
        private void CalculateCameraHelper(OdGeBoundBlock3d extents, ref OdGePoint3d targPos, OdPdfPublish_Camera_Projection proj)
        {
            if (proj != OdPdfPublish_Camera_Projection.kPerspective)
            {
                OdGeBoundBlock3d block = extents;
                if (!extents.isBox())
                {
                    OdGeBoundBlock3d ignore = block.setToBox(true);
                }

                OdGePoint3d center = block.center();

                // The vector is not normalized, so its length scales the result. Example: extents
                // (0,0,0)–(4,0,3) give center (2,0,1.5) and dist 2.5; a camera at (0,0,10) with
                // its target at the origin moves to (2,0,26.5), with a field of 4 by 0.
                OdGeVector3d toCamera = (cameraPosition - targPos);

                OdGePoint3d min = extents.minPoint();
                OdGePoint3d max = extents.maxPoint();

                fieldWidth = Math.Abs(max.x - min.x);
                fieldHeight = Math.Abs(max.y - min.y);

                // Distance from the center to the max corner, which is half the box diagonal.
                double dist = center.distanceTo(extents.maxPoint());
                toCamera = toCamera.Mul(dist);
                cameraPosition = center + toCamera;

                targPos = center;
            }
        }
    }

    /// <summary>
    /// Key holding a face index, triangle type, material, color and alpha; the comparison operators
    /// ignore the material.
    /// </summary>
    public class PrcFaceKey
    {
        public uint m_face_index;
        public TriangleInfo.TriangleType m_type;
        public OdDbStub m_materialID;
        public OdCmEntityColor m_color;
        public byte m_alpha;

        public PrcFaceKey(uint face_index, TriangleInfo.TriangleType type, OdDbStub materialID, OdCmEntityColor color, byte alpha)
        {
            m_face_index = face_index;
            m_type = type;
            m_materialID = materialID;
            m_color = color;
            m_alpha = alpha;
        }

        /// <summary>
        /// Defined as not-less, so for two equal keys a &lt; b is false and a &gt; b is true.
        /// </summary>
        public static bool operator >(PrcFaceKey _this, PrcFaceKey other) { return !(_this < other); }

        /// <summary>
        /// Lexicographic order: face index, then type, then the color() value, then alpha. Example:
        /// keys that match in index, type and color with alphas 3 and 5 compare as less; fully
        /// equal keys fall through to false.
        /// </summary>
        public static bool operator <(PrcFaceKey _this, PrcFaceKey other)
        {
            if (_this.m_face_index < other.m_face_index)
            {
                return true;
            }
            else if (_this.m_face_index > other.m_face_index)
            {
                return false;
            }
            else
            {
                if (_this.m_type < other.m_type)
                {
                    return true;
                }
                else if (_this.m_type > other.m_type)
                {
                    return false;
                }
                else
                {
                    if (_this.m_color.color() < other.m_color.color())
                    {
                        return true;
                    }
                    else if (_this.m_color.color() > other.m_color.color())
                    {
                        return false;
                    }
                    else
                    {
                        if (_this.m_alpha < other.m_alpha)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
