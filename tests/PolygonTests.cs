/*
 * Tests Polygon one operation at a time. Each test selects a shape through Select, applies one
 * transform, and checks vectorShape or scaledVectorShape against hand-worked points. Unit-space
 * operations change vectorShape, while ScaleShape produces pixel points and bounds that
 * SetShapeCoordinates then offsets.
 */
using System;
using System.Drawing;
using DialAGauge;
using Xunit;

namespace DialAGauge.Tests
{
    /// <summary>One test for each job a caller does with Polygon.</summary>
    public class PolygonTests
    {
        /// <summary>
        /// Each call builds a new Polygon, so no test inherits another test's transforms.
        /// </summary>
        private static Polygon Select(Shapes shape, PointF[] userDefinedShape = null)
        {
            Polygon polygon = new Polygon();
            polygon.SelectShape(shape, userDefinedShape);
            return polygon;
        }

        /// <summary>
        /// Compares to four decimal places because rotated, divided and scaled values are not exact
        /// floats.
        /// </summary>
        private static void AssertNear(float x, float y, PointF actual)
        {
            Assert.Equal(x, actual.X, 4);
            Assert.Equal(y, actual.Y, 4);
        }

        [Fact]
        public void SelectShape_BuiltIn_GivesPlainLineAndClosedOutlines()
        {
            PointF[] plain = { new PointF(0.0f, -0.95f), new PointF(0.0f, 0.0f) };
            Assert.Equal(plain, Select(Shapes.Plain).vectorShape);
            // An undefined enum value is expected to fall back to the Plain line.
            Assert.Equal(plain, Select((Shapes)99).vectorShape);
            foreach (Shapes shape in Enum.GetValues<Shapes>())
            {
                // Plain is a two-point line and UserDefined needs caller points, so only the other
                // shapes are checked for a first point equal to the last.
                if (shape == Shapes.Plain || shape == Shapes.UserDefined) continue;
                PointF[] outline = Select(shape).vectorShape;
                Assert.True(outline[0] == outline[outline.Length - 1], shape + " is not closed");
            }

            Polygon polygon = Select(Shapes.Tapered);
            polygon.Rotate(90);
            // Reselecting after a rotation should restore the unrotated tip, so selection replaces
            // earlier transforms rather than keeping them.
            polygon.SelectShape(Shapes.Tapered, null);
            Assert.Equal(new PointF(0.0f, -0.95f), polygon.vectorShape[0]);
        }

        [Fact]
        public void SelectShape_UserDefined_CopiesCallerPoints()
        {
            PointF[] mine = { new PointF(0.5f, -0.5f), new PointF(-0.25f, 0.25f) };
            Polygon polygon = Select(Shapes.UserDefined, mine);
            Assert.Equal(mine, polygon.vectorShape);
            polygon.HorizontalFlip();
            // The caller's array stays unflipped, which shows that SelectShape copied it.
            Assert.Equal(new PointF(0.5f, -0.5f), mine[0]);
            Assert.Equal(new PointF(-0.5f, -0.5f), polygon.vectorShape[0]);
        }

        [Fact]
        public void Rotate_PositiveAngle_TurnsClockwiseAboutOrigin()
        {
            Polygon polygon = Select(Shapes.Plain);
            // The tip at (0, -0.95) turned by 90 degrees lands at (0.95, 0).
            polygon.Rotate(90);
            AssertNear(0.95f, 0.0f, polygon.vectorShape[0]);
        }

        [Fact]
        public void Flips_NegateOneAxis()
        {
            Polygon polygon = Select(Shapes.TrianglePointerRight);
            // HorizontalFlip negates X and VerticalFlip negates Y, so (0.64, 0) becomes (-0.64, 0)
            // and then -0.24 becomes 0.24.
            polygon.HorizontalFlip();
            Assert.Equal(new PointF(-0.64f, 0.0f), polygon.vectorShape[0]);
            Assert.Equal(new PointF(0.36f, -0.24f), polygon.vectorShape[1]);
            polygon.VerticalFlip();
            Assert.Equal(new PointF(0.36f, 0.24f), polygon.vectorShape[1]);
        }

        [Fact]
        public void Maximize_MakesLargestCoordinateOne()
        {
            Polygon polygon = Select(Shapes.Forked);
            // The tip's 0.9 is the largest magnitude, so dividing by it gives -1 and turns (0.1,
            // 0.2) into (0.1/0.9, 0.2/0.9).
            polygon.Maximize();
            AssertNear(0.0f, -1.0f, polygon.vectorShape[0]);
            AssertNear(0.1f / 0.9f, 0.2f / 0.9f, polygon.vectorShape[1]);
        }

        [Fact]
        public void ScaleCartesianShape_MultipliesEveryPoint()
        {
            Polygon polygon = Select(Shapes.Triangle);
            polygon.ScaleCartesianShape(0.5f);
            Assert.Equal(new PointF(0.0f, -0.475f), polygon.vectorShape[0]);
            Assert.Equal(new PointF(0.05f, 0.05f), polygon.vectorShape[1]);
        }

        [Fact]
        public void ScaleShape_MapsToPixelsAndBoundsThem()
        {
            Polygon polygon = Select(Shapes.Triangle);
            // The centre is (100, 50) and each axis is scaled by half the size. The tip (0, -0.95)
            // maps to (100, 2.5) and (0.1, 0.1) maps to (110, 55).
            RectangleF bounds = polygon.ScaleShape(200, 100);
            AssertNear(100.0f, 2.5f, polygon.scaledVectorShape[0]);
            AssertNear(110.0f, 55.0f, polygon.scaledVectorShape[1]);
            AssertNear(90.0f, 2.5f, bounds.Location);
            AssertNear(20.0f, 52.5f, new PointF(bounds.Width, bounds.Height));

            // With true, the expected y values are a quarter of the earlier ones (2.5 becomes
            // 0.625), while x stays at 100.
            bounds = polygon.ScaleShape(200, 100, true);
            AssertNear(100.0f, 0.625f, polygon.scaledVectorShape[0]);
            Assert.Equal(13.75f, bounds.Bottom, 4);
        }

        [Fact]
        public void SetShapeCoordinates_ShiftsUntilNextScale()
        {
            Polygon polygon = Select(Shapes.Plain);
            polygon.ScaleShape(200, 100);
            // Adding (10, 20) turns (100, 2.5) into (110, 22.5). Calling ScaleShape again drops
            // the offset.
            polygon.SetShapeCoordinates(10.0f, 20.0f);
            AssertNear(110.0f, 22.5f, polygon.scaledVectorShape[0]);
            AssertNear(110.0f, 70.0f, polygon.scaledVectorShape[1]);
            polygon.ScaleShape(200, 100);
            AssertNear(100.0f, 2.5f, polygon.scaledVectorShape[0]);
        }
    }
}
