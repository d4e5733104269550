/*
 * Holds one entry shaft of a manhole: an upper cover centre with elevation, a lower shaft centre
 * in plan, two diameters and an ordered list of parts. Both centres can be transformed together,
 * or one can be re-placed at a set distance from the other while its elevation is kept. The part
 * list is what GetManholeParts, GetThicknessOfAllParts and Create3Dparts read. Create3Dparts and
 * Refrehs3DParts fill Parts3D. drawShaft and GetPointGeometryType turn the centres into 2D drawing
 * or point output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WeldeLin.FbsManholeOrder;
using solsaBex;
using lorlaZa;
using fennoNor.garvotor_Extensions.Generic;
using galnono;
using CalleVia;
using System.ComponentModel;
using GeometrieManager;
using fennoNor;

namespace WeldeLin
{
    public class EntryShaft
    {
        /// <summary>
        /// Only the ids are set here; the diameters start at the GarvotorSchacht defaults and both
        /// centres start as new empty points.
        /// </summary>
        public EntryShaft(Guid parentId)
        {
            Id = Guid.NewGuid();
            ParentId = parentId;
        }

        public EntryShaft(Guid parentID, Guid id, string description, double upperDiameter, double lowerDiameter, GeoPoint3D centerCover, GeoPoint centerShaft)
        {
            this.ParentId = parentID;
            this.Id = id;
            this.Description = description;
            this.UpperDiameter = upperDiameter;
            this.LowerDiameter = lowerDiameter;
            this.CenterCover = centerCover;
            this.CenterShaft = centerShaft;
        }

        [Browsable(false)]
        public Guid ParentId { get; set; }

        [Browsable(false)]
        public Guid Id { get; set; }

        [Browsable(false)]
        public bool IsStandard { get; set; }

        [DisplayName("Bezeichnung")]
        [Browsable(true)]
        public string Description { get; set; }

        [DisplayName(@"Durchmesser oben [m]")]
        [Browsable(true)]
        public double UpperDiameter { get; set; } = GarvotorSchacht.CoverDiameterDefault;

        [Browsable(true)]
        [DisplayName(@"Durchmesser unten [m]")]
        public double LowerDiameter { get; set; } = GarvotorSchacht.EntryDiameterDefault;

        [DisplayName(@"Deckelhöhe [m +NHN]")]
        [Browsable(true)]
        public double CoverElevation { get { return CenterCover.Z; } set { CenterCover.Z = value; } }

        [ReadOnly(true)]
        [DisplayName(@"Mittelpunkt oben")]
        [Browsable(true)]
        public GeoPoint3D CenterCover { get; set; } = new GeoPoint3D();

        [DisplayName(@"Mittelpunkt unten")]
        [Browsable(true)]
        [ReadOnly(true)]
        public GeoPoint CenterShaft { get; set; } = new GeoPoint();

        /// <summary>
        /// Alle Bauteile beim Standardschacht. Neue Schächte bekommen alle diese Bauteile zugeordnet.
        /// </summary>
        [DisplayName(@"Bauteile")]
        [ReadOnly(true)]
        [Browsable(false)]
        public List<GARVOTOR_Schachtbauteil> Parts { get; } = new List<GARVOTOR_Schachtbauteil>();

        [Browsable(false)]
        public List<SewerParts3D> Parts3D { get; } = new List<SewerParts3D>();

        /// <summary>
        /// Overwrites every value the full constructor sets, including Id; CreateCopy relies on
        /// this to give the copy the original's identity.
        /// </summary>
        public void SetData(Guid parentID, Guid ownID, string description, double upperDiameter, double lowerDiameter,
            GeoPoint3D centerCover, GeoPoint centerShaft)
        {
            this.ParentId = parentID;
            this.Id = ownID;
            this.Description = description;
            this.UpperDiameter = upperDiameter;
            this.LowerDiameter = lowerDiameter;
            this.CenterCover = centerCover;
            this.CenterShaft = centerShaft;
        }

        public override string ToString()
        {
            return Description + @": " + garvotorFormat.format(UpperDiameter,3) + @" / " + 
                garvotorFormat.format(LowerDiameter,3);
        }

        /// <summary>
        /// Schacht verschieben und drehen
        /// </summary>
        /// <param name="transform"></param>
        public void Transform(transformationDefinitionBase transform)
        {
            // Both centres get the same transformation, so the cover and shaft are moved and
            // rotated together.
            CenterCover.Transform(transform);
            CenterShaft.Transform(transform);
        }

        /// <summary>
        /// The cover circle is always drawn at full width. The lower circle is drawn at half width
        /// only when LowerDiameter differs from baseDiameter by more than 0.02 m. For example, base
        /// 1.0 and lower 0.8 gives 0.2, so it is drawn; lower 0.99 gives 0.01, so it is not. The
        /// result is always true.
        /// </summary>
        public bool drawShaft(localDisplayList GL, double baseDiameter, double width)
        {
            //optimum sichtbar machen
            GL.AddCircle2D(CenterCover.X, CenterCover.Y, this.UpperDiameter / 2.0, width);
            //nur zeichnen, wenn die Abweichung signifikant ist
            if (Math.Abs(baseDiameter-this.LowerDiameter)>20.0/1000.0)
            {
                GL.AddCircle2D(CenterShaft.X, CenterShaft.Y, this.LowerDiameter / 2.0, width/2.0);
            }
            return true;
        }

        public EntryShaft CreateCopy()
        {
            // The copy keeps the same Id and ParentId and gets copied centre points. Each part is
            // duplicated through copyValues into a new object, so editing the copy's parts leaves
            // the original's parts as they are. Parts3D and IsStandard keep their defaults in the
            // copy.
            EntryShaft resultEntryShaft = new EntryShaft(ParentId);
            resultEntryShaft.SetData(ParentId, Id, Description, UpperDiameter, LowerDiameter, CenterCover.createCopy(), CenterShaft.createCopy());
            foreach (var p in Parts)
            {
                var part = new GARVOTOR_Schachtbauteil();
                part.copyValues(p);
                resultEntryShaft.Parts.Add(part);
            }
            return resultEntryShaft;
        }

        public double GetThicknessOfAllParts()
        {
            // Adds up Bauhoehe over every part of any type; an empty list gives 0.
            return Parts.Sum(p => p.Bauhoehe);
        }

        public void MoveCover(double standardDist)
        {
            // The direction points from the shaft centre towards the cover, so the cover stays on
            // the same side and only its distance changes.
            double dir = GeoTool.Get().PointDirection(CenterShaft, CenterCover);
            MoveCover(CenterShaft, dir, standardDist);
        }

        public void MoveCover(GeoPoint center, double direction, double standardDist)
        {
            // Only X and Y are written, so the cover elevation in Z is kept.
            var temp = GetMovedPoint(center, direction, standardDist);
            CenterCover.X = temp.X;
            CenterCover.Y = temp.Y;
        }

        public void MoveShaft(double standardDist)
        {
            // Mirrors MoveCover: the direction points from the cover towards the shaft, and the
            // shaft is placed standardDist from the cover.
            double dir = GeoTool.Get().PointDirection(CenterCover, CenterShaft);
            MoveShaft(CenterCover, dir, standardDist);
        }

        public void MoveShaft(GeoPoint center, double direction, double standardDist)
        {
            var temp = GetMovedPoint(center, direction, standardDist);
            CenterShaft.X = temp.X;
            CenterShaft.Y = temp.Y;

        }

        public List<FbsManholeOrder.ManholePart> GetManholeParts()
        {
            // Parts are read in list order. Schachtunterteil is skipped and does not use up an
            // index, so numbering starts at 1 with the next part.
            var result = new List<FbsManholeOrder.ManholePart>();

            int index = 0;

            // Both positions start at the shaft centre and are never reset. Once a part switches
            // them to the cover, every later part uses the cover too. Example: [Schachtunterteil,
            // other, Schachtkonus, Ausgleichsring] gives index 1 shaft/shaft, index 2 cover on top
            // over shaft below, and index 3 cover/cover.
            var currentCenter = CenterShaft;
            var upper = CenterShaft;

            foreach (var item in Parts)
            {
                if (item.Bauteil_Typ == IslSchachtbauteilTyp.Schachtunterteil)
                    continue;

                index++;

                if (item.Bauteil_Typ == IslSchachtbauteilTyp.Abdeckplatte ||
                    item.Bauteil_Typ == IslSchachtbauteilTyp.Schachtkonus)
                {
                    upper = CenterCover;
                }

                if (item.Bauteil_Typ == IslSchachtbauteilTyp.Ausgleichsring ||
                    item.Bauteil_Typ == IslSchachtbauteilTyp.Ausgleichsring)
                {
                    upper = CenterCover;
                    currentCenter = CenterCover;
                }

                var diam = item.Durchmesser_oben;
                // A part with no upper diameter takes its lower diameter as the top size.
                if (item.Durchmesser_oben == 0)
                    diam = item.Durchmesser_unten;
                
                var part = new ManholePart(new ManholePartType(item.Bauteil_Typ, item.Bauhoehe, item.Durchmesser_unten), index,
                    item.Bezeichnung, item.Bauhoehe, diam, upper.X, upper.Y, item.Durchmesser_unten, currentCenter.X,
                    currentCenter.Y, new List<ManholePartPipeConnection>(), false, 0);

                result.Add(part);
            }

            return result;
        }

        public static GeoPoint GetMovedPoint(InterfacePointBase center, double direction, double standardDist)
        {
            GeoPoint p = new GeoPoint();

            // The new point comes back through the ref argument p, which is what the method
            // returns.
            var erg = GeoTool.Get().CalculatePointVector(center, standardDist, direction, ref p);
            return p;
        }

        public void Refrehs3DParts(List<SewerParts3D> parts3D)
        {
            // The list instance is kept and only its contents are replaced, because Parts3D has no
            // setter.
            Parts3D.Clear();
            Parts3D.AddRange(parts3D);
        }

        public void Create3Dparts(GarvotorSchacht parent, double startElevation)
        {
            Parts3D.Clear();
            // The 3D parts start at the shaft centre lifted to startElevation and run up to the
            // cover centre, using UpperDiameter and the parent's colour for this type.
            GarvotorSchacht.Create3DpartsShaft(parent, Parts, new GeoPoint3D(CenterShaft)
            { Z = startElevation }, CenterCover, startElevation, UpperDiameter, 0.1, 0,
                parent.GetManholeColorByType(), out var parts);
            Parts3D.AddRange(parts);
        }

        internal PointGeometryType GetPointGeometryType(Color color)
        {
            // A single vertex at the cover centre, including its elevation, with the colour
            // written as hex.
            PointGeometryType p = new PointGeometryType("Schachtkoordinate", "");
            p.Vertices = new List<BaseVertexType>();
            p.HexColor = color.ToHexString();
            p.Vertices.Add(new VertexType(CenterCover.X, CenterCover.Y, CenterCover.Z));
            return p;
        }
    }
}
