/*
 * Supplies the height and position-transform strategies that a line-construction tool applies to
 * each new vertex. Each height strategy answers in two ways: an event overload fills a
 * VertexHeightEventArgs and marks it handled, and a point overload returns a height or null. The
 * strategies read heights from a triangulated surface through an octree, keep the existing height,
 * use a fixed editable value, or let the user pick a number from drawn text. The interactive ones
 * take a batch value first and otherwise fall back to SetAlternativeHeight. The transform strategy
 * moves the cursor onto one of three directions measured from the line's current heading.
 */
using valtenia.VectorGeometry;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using GeometrieManager;
using ObreDex;
using zendaZa;
using zendaZa.Interactive;
using zendaZa.ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using zendaZa.Interactive;
using solvino.drareTra;
using lorlaZa;
using static lorlaZa.graphicInteractiveContext;
using fennoNor.garvotor_common;
using fennoNor.telnezo;
using fennoNor.telnezo.Octree.Data;
using fennoNor.Extensions.Generic;
using zalroRia;
using gardeZo.Interactive;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using zendaZa.Interactive.Options;

namespace LineConstructionProto
{
    public partial class LineFactory : XtraUserControl, ILineCreationToolModuleConnection, ILineCreationToolPointProvider, ILineFactory, ILineFactoryEvents
    {

        public sealed partial class DgmHeightOptions : HeightOptionsBase
        {
            /// <summary>
            /// Collects the Z of every surface triangle crossed by the vertical through (x, y), in
            /// no particular order; CalculateHeight below reduces the list to one value.
            /// </summary>
            private IReadOnlyList<double> GetHeights(double x, double y)
            {
                // InitializeLookup must run before _tree is read. A null tree means there is no
                // surface, so an empty list is returned and CalculateHeight yields null.
                InitializeLookup();
                if (_tree is null)
                {
                    return Array.Empty<double>();
                }
                // Starting 100 units below the lowest Z puts the start point under every triangle,
                // so an upward line reaches surfaces at any height.
                Line line = new(new Point(x, y, _minZ - 100), Vector3d.Up);
                // The tolerance set here applies to the triangle intersections and must stay
                // paired with the PopEpsilon call below.
                Global.PushEpsilon(0.001, Global.RelativeEpsilon);
                // The octree query is a vertical ray from the same start point with unlimited length.
                // The exact triangle intersections below filter its candidates.
                var heights = _tree.GetColliding(new(new OcVector(x, y, _minZ - 100), new OcVector(0, 0, 1)), double.PositiveInfinity)
                    .Select(t => t.Intersect3d(line))
                    .NotNull()
                    .Select(p => p.Z)
                    .AsReadOnly();
                Global.PopEpsilon();
                return heights;
            }

            /// <summary>
            /// When several triangles are hit, the highest one wins. For example, hits at 12.4 and
            /// 15.1 give 15.1.
            /// </summary>
            public override double? CalculateHeight(Point point)
            {
                var p = point;
                var heights = GetHeights(p.X, p.Y);
                // No triangle lies over (x, y), so the surface gives no height.
                if (heights.Count == 0)
                {
                    return null;
                }
                return heights.Max();
            }
        }

        public sealed class HeightFromOriginalOptions : HeightOptionsBase
        {
            public override bool ShowGrid => false;

            public override ControlCategories Category => ControlCategories.Height;

            public override bool RequiresUserInteraction => true;

            public override void CalculateHeight(VertexHeightEventArgs args)
            {
                // Marked handled without assigning Height, so the height the args already carry is
                // kept.
                if (args.HeightFromSnappedOriginal)
                {
                    args.Handled = true;
                    return;
                }
                if (args.InteractiveBatchValue != null)
                {
                    args.Height = args.InteractiveBatchValue.Value;
                    args.Handled = true;
                    return;
                }
                // Reached only when the vertex is neither snapped nor batch-supplied.
                SetAlternativeHeight(args, false);
            }

            public override double? CalculateHeight(Point point)
            => point.Z;
        }

        public sealed class FixedHeightOptions : HeightOptionsBase
        {
            private readonly RepositoryItemTextEdit _heightEdit;
            /// <summary>
            /// Starts at 0, so the constructor's assignment of 0d raises no PropertyChanged.
            /// </summary>
            private double _height;

            [Browsable(false)]
            public override bool ShowGrid => true;

            public override string MainFieldName => nameof(Height);

            [Browsable(false)]
            public override ControlCategories Category => ControlCategories.Height;

            [Category("Einstellungen"), DisplayName("Höhe")]
            public double Height
            {
                get => _height;
                set
                {
                    // Skipping equal values keeps PropertyChanged from firing on assignments that
                    // change nothing.
                    if (value == _height)
                    {
                        return;
                    }
                    _height = value;
                    RaisePropertyChanged(nameof(Height));
                }
            }

            [Browsable(false)]
            public override bool RequiresUserInteraction => false;

            public FixedHeightOptions()
            {
                Height = 0d;
                _heightEdit = new RepositoryItemTextEdit();
            }

            /// <summary>
            /// Only the Height field gets the shared text editor; every other field gets null.
            /// </summary>
            public override RepositoryItem? GetRepository(string fieldname, Type type)
            {
                if (fieldname == nameof(Height))
                {
                    return _heightEdit;
                }
                return null;
            }

            /// <summary>
            /// No prompt is shown, and every vertex receives the same stored value.
            /// </summary>
            public override void CalculateHeight(VertexHeightEventArgs args)
            {
                args.Height = Height;
                args.Handled = true;
            }

            public override double? CalculateHeight(Point point)
            => Height;
        }

        public sealed class HeightFromTextOptions : HeightOptionsBase
        {
            private readonly graphicDataSourceModule _graphics;

            public HeightFromTextOptions(graphicDataSourceModule graphics)
            {
                _graphics = graphics;
            }

            public override bool RequiresUserInteraction => true;

            public override ControlCategories Category => ControlCategories.Height;
            public override bool ShowGrid => false;

            public override void CalculateHeight(VertexHeightEventArgs args)
            {
                var b = true;
                // A batch value takes precedence and skips the text pick entirely.
                if (args.InteractiveBatchValue != null)
                {
                    args.Height = args.InteractiveBatchValue.Value;
                    args.Handled = true;
                    return;
                }
                double height = args.Height;
                // The callback redraws the preview while the user picks. If the line already has
                // vertices, it draws a dashed segment from the last vertex to the new position. It
                // always draws a dotted segment from the new position to the cursor.
                if (args.TryPickDoubleFromText("Höhe: ", out height, draw =>
                    {
                        RaiseSubDraw(draw);
                        if (args.Current.GetVertexCount() > 0)
                        {
                            DrawCurrent(draw.DGL, args.Current);
                            draw.DGL.AddLineStyle(new GARVOTORStyleLine()
                            {
                                Linienstrich = System.Drawing.Drawing2D.DashStyle.Dash
                            });
                            draw.DGL.AddLine2D(args.Current.GetLastVertex(), new GeoPoint(args.X, args.Y));
                        }
                        draw.DGL.AddLineStyle(new GARVOTORStyleLine()
                        {
                            Linienstrich = System.Drawing.Drawing2D.DashStyle.Dot
                        });
                        var line = draw.DGL.AddLine2D(args.X, args.Y, draw.World.X, draw.World.Y);
                    }))
                {
                    // A skipped pick counts as no value, so control falls through to the
                    // alternative height.
                    if (!args.IsSkipped)
                    {
                        args.Height = height;
                        args.Handled |= b;
                        return;
                    }
                }
                SetAlternativeHeight(args, true);
            }
            /// <summary>
            /// Picks without the line preview that the event overload draws.
            /// </summary>
            public override double? CalculateHeight(Point point)
            {
                var picker = new ElementPicker(_graphics);
                if (picker.TryPickTextValue("Höhe: ", out double height, RaiseSubDraw))
                {
                    return height;
                }
                return null;
            }
        }

        /// <summary>
        /// Constrains a new vertex to lie along the current heading or along the heading turned by
        /// plus or minus the custom angle.
        /// </summary>
        public sealed class ContinueAngleTransform : OptionsBase, ITransformOptions
        {
            private readonly InteractiveDoubleBuilder _customAngle;

            public ContinueAngleTransform()
            {
                // The prompt starts at 90 degrees, which gives straight-ahead, left and right
                // directions.
                _customAngle = new("Winkel: ", 90d);
            }

            public override ControlCategories Category => ControlCategories.PreTransform;

            public override bool ShowGrid => false;

            public override IReadOnlyList<IInteractiveValue> InteractiveValues => new[]
            {
                _customAngle
            };

            public void PreTransform(TransformVertexPositionEventArgs args)
            {
                // With fewer than two vertices there is no heading, so Transformed is left as it
                // was.
                if (args.Current.VertexList.Count < 2)
                {
                    return;
                }
                var worldPoint = args.World.ToValteniaPoint();
                var lastVertex = args.Current.GetLastVertex();
                var referenceDir = new Vector3d(lastVertex, worldPoint);
                // The cursor lies exactly on the last vertex, so no direction can be compared.
                if (referenceDir.Norm == 0)
                {
                    return;
                }
                referenceDir = referenceDir.Normalize();
                var dir = Vector3d.XAxis.RotateAroundNormal(args.Current.GetDirectionAngle(), Vector3d.Up);
                // Without a value, both rotations use pi and reduce to reversing the heading.
                var customRad = _customAngle.HasValue ? Angle.FromDEG(_customAngle.Value).RAD : Math.PI;
                var customDir = dir.RotateAroundNormal(customRad, Vector3d.Up);
                var oppositeCustomDir = dir.RotateAroundNormal(-customRad, Vector3d.Up);

                // Keeps the candidates within 90 degrees of the cursor direction and picks the one
                // with the largest dot product, which is the closest in angle.
                var targetDir = new[] { dir, customDir, oppositeCustomDir }
                    .Select(d => (d, referenceDir.Dot(d)))
                    .Where(t => t.Item2 >= 0.0)
                    .OrderByDescending(t => t.Item2)
                    .Select(t => t.d)
                    .FirstOrDefault();
                // This can happen only when every candidate points away from the cursor. For
                // example, with a 30 degree angle and the cursor straight behind the last vertex,
                // all three dot products are negative.
                if (targetDir is null)
                {
                    args.Transformed = args.Current.GetLastVertex().ToGeoPoint();
                    return;
                }

                var ray = new Line(lastVertex, targetDir);

                // The midpoint of a point and its mirror image in the ray is the foot of the
                // perpendicular. Example: last vertex (0,0), heading along X, cursor (3,1). The
                // forward dot product (about 0.95) beats the two turned directions (about ±0.32).
                // The reflection of (3,1) is (3,-1), and the midpoint (3,0) is the result.
                var edge = new Edge(worldPoint, worldPoint.ReflectIn(ray));
                args.Transformed = edge.MidPoint.ToGeoPoint();
            }
        }
    }
}
