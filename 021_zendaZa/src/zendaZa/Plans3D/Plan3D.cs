/*
 * Places a 3D model file in a plan and draws it either as the model itself in 3D mode or as a 2D
 * outline of its bounding box, with an arrow and distance label to its insertion point. Most
 * editable settings live in a nested ExternalFile object, stored beside the model under the same
 * base name with the .plan3d extension, and the public properties read and write that object
 * directly. Building from a model file loads that side file when it exists and can be read, and
 * otherwise makes defaults from the file name and the given point. Serialization stores the model
 * path through the prefab cache and registers the side file as an external resource. drawObject
 * takes the model's bounding box from that cache, loading the model through the captured
 * synchronization context when it is called off the UI thread before the model is cached.
 */
using valtenia.VectorGeometry;
using HelixToolkit.Wpf.SharpDX;
using zendaZa.Properties;
using solsaBex;
using solvino;
using solvino.drareTra;
using lorlaZa;
using caldero;
using fennoNor;
using SharpDX;
using SharpDX.Direct3D11;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Media.Media3D;
using Color = System.Drawing.Color;
using Point = valtenia.VectorGeometry.Point;

namespace zendaZa.Plans3D
{
    public sealed class Plan3D : IPlan3DData, garvotor_interface_bufferedDrawable, garvotor_interface_drawable, SerializationInterface, garvotor_interface_graphicInteractivePropertyData
    {
        public const string CAT_MISC = "Allgemein";
        public const string CAT_BOUNDING_BOX_2D = "Bounding-Box | 2D";

        /// <summary>
        /// Names the four corners of the 2D outline; drawObject keys its corner dictionary by them,
        /// and the corner chosen as TextPosition carries the name label while the other three
        /// compete for the distance marker.
        /// </summary>
        public enum BoundingBoxVertexPosition
        {
            [System.ComponentModel.Description("Unten Links")] BottomLeft,
            [System.ComponentModel.Description("Unten Rechts")] BottomRight,
            [System.ComponentModel.Description("Oben Rechts")] TopRight,
            [System.ComponentModel.Description("Oben Links")] TopLeft
        }

        /// <summary>
        /// Holds every persisted setting; it is replaced as a whole on construction from a file and
        /// on deserialization, so the properties forward to whichever instance is current instead
        /// of copying values.
        /// </summary>
        private Plan3D.ExternalFile _externalFile;

        private readonly DrawDataBuffer _drawDataBuffer;
        private FileInfo _symbol3DFile;

        public Plan3D()
        {
            this._drawDataBuffer = new DrawDataBuffer();
            _drawDataBuffer.OwnGL2D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
            _drawDataBuffer.OwnGL3D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;

            // A default instance lets every property work before a model is assigned or data is
            // deserialized.
            _externalFile = new Plan3D.ExternalFile() { Name = "Plan3D" };
            // Captured so drawObject can later run cache loading synchronously on the thread that
            // built this object.
            this.Context = System.Threading.SynchronizationContext.Current;
        }

        public Plan3D(FileInfo symbol3D, Point replacementPoint = null) : this()
        {
            // The model must be set first, because DataPath, and so the side-file lookup below, is
            // derived from it.
            this.Symbol3DFile = symbol3D ?? throw new ArgumentNullException(nameof(symbol3D));

            // Example: for model dir/pump.obj the side file is dir/pump.plan3d; if it is missing
            // or unreadable, the defaults are named pump.obj and placed at replacementPoint or the
            // origin, while a loaded file keeps its own coordinates and replacementPoint is
            // ignored.
            this._externalFile = Plan3D.ExternalFile.TryLoad(this.DataPath, out var file) ? file : new Plan3D.ExternalFile()
            {
                Name = symbol3D.Name,
                Coordinates = replacementPoint ?? new Point()
            };
        }

        private System.Threading.SynchronizationContext Context { get; }

        #region Get / Set Datenbank_Felder

        [System.ComponentModel.Category(Plan3D.CAT_MISC)]
        [System.ComponentModel.DisplayName("Winkel (Grad)")]
        public double AngleDeg
        {
            get => this._externalFile.AngleDeg;
            set => this._externalFile.AngleDeg = value;
        }

        [System.ComponentModel.DisplayName("Skalierung")]
        [System.ComponentModel.Category(Plan3D.CAT_MISC)]
        public double Scale
        { 
            get => this._externalFile.Scale;
            set => this._externalFile.Scale = value;
        }

        [System.ComponentModel.Category(Plan3D.CAT_MISC)]
        [System.ComponentModel.DisplayName("Name")]
        public string Name
        {
            get => this._externalFile.Name;
            set => this._externalFile.Name = value;
        }

        [System.ComponentModel.DisplayName("BoundingBox füllen")]
        [System.ComponentModel.Category(Plan3D.CAT_BOUNDING_BOX_2D)]
        public bool FillBoundingBox2D
        {
            get => this._externalFile.FillBoundingBox2D;
            set => this._externalFile.FillBoundingBox2D = value;
        }

        [System.ComponentModel.DisplayName("Name anzeigen 2D")]
        [System.ComponentModel.Category(Plan3D.CAT_BOUNDING_BOX_2D)]
        public bool DrawName2D
        {
            get => this._externalFile.DrawName2D;
            set => this._externalFile.DrawName2D = value;
        }

        [System.ComponentModel.Category(Plan3D.CAT_BOUNDING_BOX_2D)]
        [System.ComponentModel.DisplayName("Randfarbe")]
        public Color BoundingBoxBorderColor
        {
            get => this._externalFile.BoundingBoxBorderColor;
            set => this._externalFile.BoundingBoxBorderColor = value;
        }

        [System.ComponentModel.DisplayName("Füllfarbe")]
        [System.ComponentModel.Category(Plan3D.CAT_BOUNDING_BOX_2D)]
        public Color BoundingBoxFillColor
        {
            get => this._externalFile.BoundingBoxFillColor;
            set => this._externalFile.BoundingBoxFillColor = value;
        }

        [System.ComponentModel.Category(Plan3D.CAT_BOUNDING_BOX_2D)]
        [System.ComponentModel.DisplayName("Textposition")]
        public BoundingBoxVertexPosition TextPosition
        {
            get => this._externalFile.TextPosition;
            set => this._externalFile.TextPosition = value;
        }

        [System.ComponentModel.Category(Plan3D.CAT_BOUNDING_BOX_2D)]
        [System.ComponentModel.DisplayName("2D-Zeichnung aktiviert")]
        public bool Draw2D
        {
            get => this._externalFile.Draw2D;
            set => this._externalFile.Draw2D = value;
        }

        [System.ComponentModel.Category(Plan3D.CAT_BOUNDING_BOX_2D)]
        [System.ComponentModel.DisplayName("Orientierung angleichen")]
        public bool TransformBox
        {
            get => this._externalFile.TransformBox;
            set => this._externalFile.TransformBox = value;
        }

        /// <summary>
        /// Getter-only, but it hands out the external file's Point object itself, so nested
        /// property-grid edits change the stored coordinates in place.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(fennoNor.garvotor_common.PropertyGridNested))]
        [System.ComponentModel.DisplayName("Koordinaten")]
        public Point Coordinates => this._externalFile.Coordinates;

        /// <summary>
        /// The Guid is stored in the side file, so every Plan3D loaded from the same side file
        /// reports the same value.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Guid Guid => this._externalFile.Guid;

        [System.ComponentModel.Category(Plan3D.CAT_MISC)]
        [System.ComponentModel.DisplayName("Modell")]
        public FileInfo Symbol3DFile
        {
            get => this._symbol3DFile;
            // Rejects a null or blank path with ArgumentNullException, does nothing when Equals
            // reports the current file, and rejects extensions the prefab cache does not support
            // before storing.
            private set
            {
                if (string.IsNullOrWhiteSpace(value?.FullName))
                {
                    throw new ArgumentNullException(nameof(Symbol3DFile));
                }

                if (value.Equals(this._symbol3DFile))
                {
                    return;
                }

                if (!solvino.lorlaZa.PreFabCache.SupportsFormat(value.Extension))
                {
                    throw new ArgumentException(nameof(Symbol3DFile));
                }

                this._symbol3DFile = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string DataPath => GetDataPath(this.Symbol3DFile?.FullName);

        /// <summary>
        /// Swaps the model's extension for .plan3d in the same folder, e.g. dir/pump.obj gives
        /// dir/pump.plan3d; a null path gives null.
        /// </summary>
        public static string GetDataPath(string modelPath)
        {
            if (modelPath == null)
            {
                return null;
            }

            var directoryName = Path.GetDirectoryName(modelPath);
            var filename = Path.GetFileNameWithoutExtension(modelPath);
            return System.IO.Path.Combine(directoryName, filename + Plan3D.ExternalFile.EXTENSION);
        }

        /// <summary>
        /// True only if the side file exists and deserializes to an ExternalFile; any exception
        /// during loading counts as false.
        /// </summary>
        public static bool HasPlanData(string modelPath)
        {
            return Plan3D.ExternalFile.TryLoad(GetDataPath(modelPath), out var _);
        }

        #endregion

        public void SignalRedraw()
        {
            this._drawDataBuffer.Redraw();
        }

        /// <summary>
        /// Order matters here: the model path is handled first because DataPath, passed as the
        /// external resource location, is derived from it. Writing without a model throws
        /// InvalidOperationException. On reading, a missing side file is logged and replaced by
        /// defaults named "Plan3D" at the origin with a new Guid.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                if (cb.IsWriteMode())
                {
                    if (Symbol3DFile == null)
                    {
                        throw new InvalidOperationException();
                    }
                }

                Symbol3DFile = solvino.lorlaZa.PreFabCache.SerializeRelative(cb, Symbol3DFile);

                this._externalFile = cb.AddExternalRessource<Plan3D.ExternalFile>(DataPath, this._externalFile);

                if (cb.IsReadMode() && this._externalFile == null)
                {
                    GARVOTOR_errorList._Instance.addError("Fehlendes Plan3D Zusatzmaterial für Datei " + Symbol3DFile?.DirectoryName + " erstelle neue Zusatzdaten");
                    this._externalFile = new ExternalFile() { Name = "Plan3D" };
                }
            }
        }

        /// <summary>
        /// Per-model settings kept in their own .plan3d file so they can be loaded with or without
        /// the plan that uses the model.
        /// </summary>
        private sealed class ExternalFile : IPlan3DData, SerializationInterface
        {
            public const string EXTENSION = ".plan3d";

            /// <summary>
            /// Defaults: no rotation, scale 1, blue border and fill, name shown at the bottom-left
            /// corner, 2D drawing on, unfilled box, origin, fresh Guid.
            /// </summary>
            public ExternalFile()
            {
                AngleDeg = 0;
                FillBoundingBox2D = false;
                DrawName2D = true;
                BoundingBoxBorderColor = Color.Blue;
                BoundingBoxFillColor = Color.Blue;
                TextPosition = Plan3D.BoundingBoxVertexPosition.BottomLeft;
                Draw2D = true;
                TransformBox = false;
                Coordinates = new Point();
                Guid = Guid.NewGuid();
                Scale = 1;
            }

            public double AngleDeg { get; set; }

            public double Scale { get; set; }

            public string Name { get; set; }

            public bool FillBoundingBox2D { get; set; }

            public bool DrawName2D { get; set; }

            public Color BoundingBoxBorderColor { get; set; }

            public Color BoundingBoxFillColor { get; set; }

            public Plan3D.BoundingBoxVertexPosition TextPosition { get; set; }

            public bool Draw2D { get; set; }

            public bool TransformBox { get; set; }

            public Point Coordinates { get; set; }

            public Guid Guid { get; private set; }

            /// <summary>
            /// The order of these calls is the version 1 data layout, and reading uses the same
            /// sequence, so reordering or inserting fields breaks existing files.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                if (cb.SerializationVersion == 1)
                {
                    // The point reads and writes itself in place rather than being reassigned.
                    Coordinates.DefineSerializationData(cb);
                    Name = cb.AddString(Name);
                    AngleDeg = cb.AddDouble(AngleDeg);
                    Scale = cb.AddDouble(Scale);
                    Guid = cb.AddGUID(Guid);
                    Draw2D = cb.AddBool(Draw2D);
                    FillBoundingBox2D = cb.AddBool(FillBoundingBox2D);
                    DrawName2D = cb.AddBool(DrawName2D);
                    BoundingBoxBorderColor = cb.AddColor(BoundingBoxBorderColor);
                    BoundingBoxFillColor = cb.AddColor(BoundingBoxFillColor);
                    TextPosition = cb.AddIntEnum(TextPosition);
                }
            }

            /// <summary>
            /// Returns false for a missing file, for any exception while loading, and for content
            /// that is not an ExternalFile, in which case file is null.
            /// </summary>
            public static bool TryLoad(string path, out ExternalFile file)
            {
                file = null;
                if (!File.Exists(path))
                {
                    return false;
                }

                try
                {
                    file = SerializationContainer.LoadFromFile(path) as Plan3D.ExternalFile;
                    return file != null;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns true on every path; the early returns just skip drawing when there is no model,
        /// 2D drawing is off, or no bounding box is available.
        /// </summary>
        public bool drawObject(localDisplayList GL)
        {
            if (Symbol3DFile == null)
            {
                return true;
            }

            // In 3D mode the display list receives the full transform and model path, and no 2D
            // outline is drawn.
            if (GL.IsSpecialMode3D)
            {
                GL.AddModelPrefab(GetTransform(), this.Symbol3DFile.FullName, this);
                return true;
            }

            if (!Draw2D)
            {
                return true;
            }

            // Send blocks until the model is loaded on the captured context, so the bounding-box
            // lookup right after can find it in the cache.
            if (!fennoNor.garvotor_common.Threading.IsUIThread && !solvino.lorlaZa.PreFabCache.HasCached(this.Symbol3DFile.FullName))
            {
                this.Context.Send(state => solvino.lorlaZa.PreFabCache.TryGetOrLoadModel((string)state, out _, out _), this.Symbol3DFile.FullName);
            }

            SharpDX.BoundingBox boundingBox = default;
            if (!solvino.lorlaZa.PreFabCache.TryGetBoundingBox(this.Symbol3DFile.FullName, out boundingBox, true))
            {
                return true;
            }

            var transform = GetTransform();
            // With TransformBox the whole box is transformed before its corners are taken, so the
            // corners are already in plan coordinates; otherwise the corners are taken in model
            // space and each is transformed below, so the outline turns with the model.
            if (TransformBox)
            {
                boundingBox = boundingBox.Transform(transform.ToMatrix());
            }

            // Only X and Y are used; every corner is flattened to Z = 0.
            Dictionary<BoundingBoxVertexPosition, Point> vertices = new Dictionary<BoundingBoxVertexPosition, Point>()
            {
                {BoundingBoxVertexPosition.BottomLeft, new Point(boundingBox.Minimum.X, boundingBox.Minimum.Y, 0)},
                {BoundingBoxVertexPosition.BottomRight, new Point(boundingBox.Maximum.X, boundingBox.Minimum.Y, 0)},
                {BoundingBoxVertexPosition.TopRight, new Point(boundingBox.Maximum.X, boundingBox.Maximum.Y, 0)},
                {BoundingBoxVertexPosition.TopLeft, new Point(boundingBox.Minimum.X, boundingBox.Maximum.Y, 0)}
            };

            if (!TransformBox)
            {
                foreach (var kv in vertices.ToList())
                {
                    vertices[kv.Key] = transform.Transform(kv.Value.ToMediaPoint()).ToValtenia();
                }
            }

            // The text corner is excluded so the marker never sits under the name label; three
            // candidates always remain, so First cannot fail. The nearest remaining corner in 2D
            // to Coordinates is chosen.
            var closestVertex = vertices.Where(kv => kv.Key != TextPosition).Select(kv => kv.Value).Select(p => (p, p.Distance2DTo(Coordinates))).OrderBy(t => t.Item2).First();
            var closestPosition = closestVertex.p;
            var closestDistance = closestVertex.Item2;

            GL.AddAdaptiveModesOn();
            GL.AddLineWidth(0.2);
            GL.AddColorDef(BoundingBoxBorderColor);

            // Below 0.1 a plain line joins corner and point; below 2.5 an arrow reaches the point;
            // farther away a fixed 2.5-long arrow only points toward it, e.g. at distance 4 the
            // arrow is 2.5 long and the label still reads 4.00 m.
            if (closestDistance < 2.5)
            {
                if (closestDistance < 0.1)
                {
                    GL.AddLine2D(closestPosition, Coordinates);
                }
                else
                {
                    GL.AddArrow2D(closestPosition, Coordinates, 0.2, 0.1);
                }
            }
            else
            {
                GL.AddArrow2D(closestPosition, closestPosition + new Vector3d(closestPosition, Coordinates).As2D().Normalize() * 2.5, 0.2, 0.1);
            }
          
            // The angle is folded into -90..90 degrees so the label never reads upside down, e.g.
            // 135 becomes -45 and -120 becomes 60.
            var angleRad = Vector3d.XAxis.SignedAngleUp(new Vector3d(closestPosition, Coordinates));
            var angleDeg = fennoNor.garvotor_common.Angle.FromRAD(angleRad).DEG;
            const double cvAngleLim = 90;
            if (Math.Abs(angleDeg) > cvAngleLim)
            {
                angleDeg -= (180 * Math.Sign(angleDeg));
            }

            // The label starts at the chosen corner and shows the true distance to two decimals.
            GL.AddText2D($"{closestDistance:0.00} m", closestPosition.X, closestPosition.Y, 0.2, angleDeg);

            GL.AddLine2D(vertices[BoundingBoxVertexPosition.BottomLeft], vertices[BoundingBoxVertexPosition.BottomRight]);
            GL.AddLine2D(vertices[BoundingBoxVertexPosition.BottomRight], vertices[BoundingBoxVertexPosition.TopRight]);
            GL.AddLine2D(vertices[BoundingBoxVertexPosition.TopRight], vertices[BoundingBoxVertexPosition.TopLeft]);
            GL.AddLine2D(vertices[BoundingBoxVertexPosition.TopLeft], vertices[BoundingBoxVertexPosition.BottomLeft]);

            // The fill is two triangles split along the BottomLeft–TopRight diagonal, drawn in the
            // fill color at 95 percent transparency.
            if (FillBoundingBox2D)
            {
                var fillContainer = new zalroRia.TriangulationContainer();
                fillContainer.ApplyData(new Triangle[]
                {
                    new Triangle(vertices[BoundingBoxVertexPosition.BottomLeft],
                        vertices[BoundingBoxVertexPosition.BottomRight], vertices[BoundingBoxVertexPosition.TopRight]),
                    new Triangle(vertices[BoundingBoxVertexPosition.TopRight],
                        vertices[BoundingBoxVertexPosition.TopLeft], vertices[BoundingBoxVertexPosition.BottomLeft])
                });

                GL.AddTriangulationOnly2D();
                GL.AddBorderFillModes(false, true);
                GL.AddColorDef(BoundingBoxFillColor);
                GL.StartTransparencyPercent(95);
                GL.AddTriangulationContainer3D(fillContainer);
                GL.StopTransparencyPercent();
            }


            // The name is drawn in black at the TextPosition corner, after adaptive modes are
            // switched off.
            if (DrawName2D)
            {
                var position = vertices[TextPosition];
                GL.AddAdaptiveModesOff();
                GL.AddColorDef(Color.Black);
                GL.AddText2D(this.Name, position.X, position.Y, 0.2);
            }

            return true;
        }

        /// <summary>
        /// Rotation about Z by AngleDeg, uniform scale, then translation to Coordinates; if the
        /// group applies its children in this listed order, as Transform3DGroup does, a model point
        /// (1,0,0) with angle 90, scale 2 and coordinates (10,5,0) lands at (10,7,0).
        /// </summary>
        public Transform3DGroup GetTransform()
        {
            return solvino.lorlaZa.Transforms3D.Group(
                solvino.lorlaZa.Transforms3D.Rotate(AngleDeg, new Vector3D(0, 0, 1)),
                solvino.lorlaZa.Transforms3D.Scale(Scale),
                solvino.lorlaZa.Transforms3D.Translate(Coordinates));
        }

        public DrawDataBuffer GetDrawDataBuffer()
        {
            return this._drawDataBuffer;
        }
    }
}
