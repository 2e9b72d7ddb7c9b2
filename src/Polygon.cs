/*
 * Holds an indicator outline as an array of points in a unit space centred on the pivot at (0, 0),
 * transforms it in place, and then maps it to pixel coordinates for drawing. SelectShape fills
 * vectorShape from a built-in table or from a copy of the caller's array. Rotate, the two flips,
 * Maximize and ScaleCartesianShape each rewrite vectorShape in place, so their effects add up
 * until SelectShape is called again. ScaleShape then builds scaledVectorShape from vectorShape and
 * returns its bounds. SetShapeCoordinates shifts that scaled copy, so ScaleShape must have run
 * before it.
 */
using System;
using System.Drawing;

namespace DialAGauge
{
    /// <summary>
    /// Instances are mutable and keep no record of past transforms; the only state is the two
    /// public arrays, which callers can read or replace directly.
    /// </summary>
    public class Polygon
    {
        #region Public_Members

        /// <summary>
        /// The outline in unit space, with coordinates near the range -1 to 1 and the rotation
        /// pivot at the origin; upright pointers such as Plain run from (0, -0.95) to (0, 0). It is
        /// null until SelectShape runs, and every later method except SetShapeCoordinates reads it.
        /// </summary>
        public PointF[] vectorShape;
        /// <summary>
        /// A pixel-space copy built by ScaleShape and replaced by a new array on each call, then
        /// offset in place by SetShapeCoordinates; it stays null until ScaleShape has run.
        /// </summary>
        public PointF[] scaledVectorShape;

        /// <summary>
        /// Replaces vectorShape with a fresh array for the chosen shape, which discards any earlier
        /// rotation, flip or scaling. userDefinedShape is read only for Shapes.UserDefined and may
        /// be null for other shapes; for UserDefined it must be non-null, or reading Length throws.
        /// </summary>
        public void SelectShape(Shapes shape, PointF[] userDefinedShape)
        {
            // Every built-in outline except Plain repeats its first point as its last, so drawing
            // the points as one connected line closes the outline. Plain is a two-point line from
            // the tip down to the pivot.
            switch(shape)
            {
                case Shapes.Aerial:
                    vectorShape = new PointF[32] { 
                        new PointF(-0.84f, -0.36f),
                        new PointF(-0.88f, -0.2f),
                        new PointF(-0.88f, -0.12f),
                        new PointF(-0.8f, 0.0f),
                        new PointF(-0.68f, 0.08f),
                        new PointF(-0.56f, 0.12f),
                        new PointF(-0.2f, 0.16f),
                        new PointF(0.2f, 0.16f),
                        new PointF(0.56f, 0.12f),
                        new PointF(0.68f, 0.08f),
                        new PointF(0.8f, 0.0f),
                        new PointF(0.88f, -0.16f),
                        new PointF(0.88f, -0.24f),
                        new PointF(0.84f, -0.36f),
                        new PointF(0.72f, -0.32f),
                        new PointF(0.52f, -0.24f),
                        new PointF(0.2f, -0.16f),
                        new PointF(0.0f, -0.16f),
                        new PointF(-0.2f, -0.16f),
                        new PointF(-0.52f, -0.24f),
                        new PointF(-0.72f, -0.32f),
                        new PointF(-0.84f, -0.36f),
                        new PointF(-0.72f, -0.32f),
                        new PointF(-0.52f, -0.24f),
                        new PointF(-0.2f, -0.16f),
                        new PointF(-0.2f, -0.08f),
                        new PointF(0.2f, -0.08f),
                        new PointF(0.2f, -0.16f),
                        new PointF(-0.2f, -0.16f),
                        new PointF(-0.52f, -0.24f),
                        new PointF(-0.72f, -0.32f),
                        new PointF(-0.84f, -0.36f) };
                    break;
                case Shapes.AUV:
                    vectorShape = new PointF[20] {
            new PointF(0.0f, -0.16f),
            new PointF(-0.52f, -0.12f),
            new PointF(-0.72f, -0.04f),
            new PointF(-0.76f, -0.04f),
            new PointF(-0.8f, -0.16f),
            new PointF(-0.92f, -0.12f),
            new PointF(-0.92f, 0.0f),
            new PointF(-0.92f, 0.12f),
            new PointF(-0.8f, 0.16f),
            new PointF(-0.76f, 0.04f),
            new PointF(-0.72f, 0.04f),
            new PointF(-0.52f, 0.12f),
            new PointF(0.0f, 0.16f),
            new PointF(0.8f, 0.16f),
            new PointF(0.92f, 0.12f),
            new PointF(0.96f, 0.08f),
            new PointF(0.96f, -0.08f),
            new PointF(0.92f, -0.12f),
            new PointF(0.8f, -0.16f),
            new PointF(0.0f, -0.16f)
        };
                    break;
                case Shapes.Bottle:
                    vectorShape = new PointF[26] {
            new PointF(0.0f, -0.96f),
            new PointF(0.12f, -0.96f),
            new PointF(0.2f, -0.96f),
            new PointF(0.2f, -0.88f),
            new PointF(0.12f, -0.84f),
            new PointF(0.08f, -0.84f),
            new PointF(0.08f, -0.64f),
            new PointF(0.2f, -0.6f),
            new PointF(0.28f, -0.48f),
            new PointF(0.24f, 0.0f),
            new PointF(0.28f, 0.84f),
            new PointF(0.28f, 0.92f),
            new PointF(0.2f, 1.0f),
            new PointF(-0.2f, 1.0f),
            new PointF(-0.28f, 0.92f),
            new PointF(-0.28f, 0.84f),
            new PointF(-0.24f, 0.0f),
            new PointF(-0.28f, -0.48f),
            new PointF(-0.2f, -0.6f),
            new PointF(-0.08f, -0.64f),
            new PointF(-0.08f, -0.84f),
            new PointF(-0.12f, -0.84f),
            new PointF(-0.2f, -0.88f),
            new PointF(-0.2f, -0.96f),
            new PointF(-0.12f, -0.96f),
            new PointF(0.0f, -0.96f) };
                    break;
                case Shapes.Forked:
                    vectorShape = new PointF[5]
                    {
            new PointF(0.0f, -0.9f),
            new PointF(0.1f, 0.2f),
            new PointF(0.0f, 0.0f),
            new PointF(-0.1f, 0.2f),
            new PointF(0.0f, -0.9f)
                    };
                    break;
                case Shapes.Plain:
                    vectorShape = new PointF[2] { new PointF(0.0f, -0.95f), new PointF(0.0f, 0.0f) };
                    break;
                case Shapes.Tapered:
                    vectorShape = new PointF[5] { 
            new PointF(0.0f, -0.95f), 
            new PointF(0.1f, 0.1f), 
            new PointF(0.0f, 0.2f), 
            new PointF(-0.1f, 0.1f), 
            new PointF(0.0f, -0.95f) 
        };
                    break;
                case Shapes.Triangle:
                    vectorShape = new PointF[4] { 
            new PointF(0.0f, -0.95f), 
            new PointF(0.1f, 0.1f), 
            new PointF(-0.1f, 0.1f), 
            new PointF(0.0f, -0.95f) 
        };
                    break;
                case Shapes.ForkedWide:
                    vectorShape = new PointF[5] {
            new PointF(0.0f, -0.9f),
            new PointF(0.2f, 0.2f),
            new PointF(0.0f, 0.0f),
            new PointF(-0.2f, 0.2f),
            new PointF(0.0f, -0.9f)
        };
                    break;
                case Shapes.TaperedWide:
                    vectorShape = new PointF[5] { 
            new PointF(0.0f, -0.95f), 
            new PointF(0.2f, 0.1f), 
            new PointF(0.0f, 0.2f), 
            new PointF(-0.2f, 0.1f), 
            new PointF(0.0f, -0.95f) 
        };
                    break;
                case Shapes.TriangleWide:
                    vectorShape = new PointF[4] { 
            new PointF(0.0f, -0.95f), 
            new PointF(0.2f, 0.1f), 
            new PointF(-0.2f, 0.1f), 
            new PointF(0.0f, -0.95f) 
        };
                    break;
                // This shape and ForkedPointerRight have their tip on +X rather than -Y, so they
                // face right before any rotation, while the other pointer shapes face up.
                case Shapes.TrianglePointerRight:
                    vectorShape = new PointF[4] { 
                        new PointF(0.64f, 0.0f),
                        new PointF(-0.36f, -0.24f),
                        new PointF(-0.36f, 0.28f), 
                        new PointF(0.64f, 0.0f)
                    };
                    break;
                case Shapes.ForkedPointerRight:
                    vectorShape = new PointF[5]
                    { 
                        new PointF(0.72f, 0.0f),
                        new PointF(-0.48f, -0.4f),
                        new PointF(0.0f, 0.0f),
                        new PointF(-0.48f, 0.4f), 
                        new PointF(0.72f, 0.0f)                        
                    };
                    break;
                case Shapes.TestTube:
                    vectorShape = new PointF[11] {
            new PointF(-0.28f, -1.0f),
            new PointF(0.28f, -1.0f),
            new PointF(0.2f, -0.88f),
            new PointF(0.2f, 0.88f),
            new PointF(0.16f, 0.96f),
            new PointF(0.08f, 1.0f),
            new PointF(-0.08f, 1.0f),
            new PointF(-0.16f, 0.96f),
            new PointF(-0.2f, 0.88f),
            new PointF(-0.2f, -0.88f),
            new PointF(-0.28f, -1.0f)
                    };
                    break;
                case Shapes.BattleShipPort:
                    vectorShape = new PointF[27] { 
                        new PointF(-0.84f, -0.14f), 
                        new PointF(-0.4f, -0.1f),
                        new PointF(-0.3f, -0.1f),
                        new PointF(-0.2f, -0.2f), 
                        new PointF(-0.2f, -0.3f), 
                        new PointF(-0.14f, -0.3f), 
                        new PointF(-0.12f, -0.34f), 
                        new PointF(-0.12f, -0.36f),
                        new PointF(-0.2f, -0.36f),
                        new PointF(-0.2f, -0.42f),
                        new PointF(0.0f, -0.42f), 
                        new PointF(0.0f, -0.36f),
                        new PointF(-0.08f, -0.36f),
                        new PointF(-0.08f, -0.34f),
                        new PointF(-0.06f, -0.3f),
                        new PointF(0.1f, -0.3f), 
                        new PointF(0.12f, -0.36f), 
                        new PointF(0.24f, -0.36f),
                        new PointF(0.26f, -0.3f),
                        new PointF(0.3f, -0.3f),
                        new PointF(0.3f, -0.2f),
                        new PointF(0.4f, -0.2f), 
                        new PointF(0.4f, -0.1f), 
                        new PointF(0.7f, -0.1f),
                        new PointF(0.6f, 0.1f),
                        new PointF(-0.6f, 0.1f),
                        new PointF(-0.84f, -0.14f)
                    };
                    break;
                case Shapes.BattleShipAft:
                    vectorShape = new PointF[33] {
                        new PointF(-0.4f, 0.1f), 
                        new PointF(-0.46f, 0.04f), 
                        new PointF(-0.52f, -0.02f), 
                        new PointF(-0.56f, -0.08f),
                        new PointF(-0.58f, -0.14f),
                        new PointF(-0.6f, -0.2f),
                        new PointF(-0.4f, -0.2f),
                        new PointF(-0.4f, -0.3f), 
                        new PointF(-0.3f, -0.4f),
                        new PointF(-0.3f, -0.5f),
                        new PointF(-0.1f, -0.5f), 
                        new PointF(-0.1f, -0.6f), 
                        new PointF(-0.02f, -0.6f),
                        new PointF(-0.02f, -0.64f), 
                        new PointF(-0.1f, -0.64f), 
                        new PointF(-0.1f, -0.7f),
                        new PointF(0.1f, -0.7f), 
                        new PointF(0.1f, -0.64f), 
                        new PointF(0.02f, -0.64f), 
                        new PointF(0.02f, -0.6f),
                        new PointF(0.1f, -0.6f), 
                        new PointF(0.1f, -0.5f), 
                        new PointF(0.3f, -0.5f), 
                        new PointF(0.3f, -0.4f), 
                        new PointF(0.4f, -0.3f),  
                        new PointF(0.4f, -0.2f), 
                        new PointF(0.6f, -0.2f), 
                        new PointF(0.58f, -0.14f), 
                        new PointF(0.56f, -0.08f),
                        new PointF(0.52f, -0.02f), 
                        new PointF(0.46f, 0.04f), 
                        new PointF(0.4f, 0.1f), 
                        new PointF(-0.4f, 0.1f) 
                    };
                    break;
                case Shapes.Submarine:
                    vectorShape = new PointF[35] { 
        new PointF(0.2f, -0.44f), 
        new PointF(0.2f, -0.16f),
        new PointF(0.8f, -0.16f),
        new PointF(0.92f, -0.16f),
        new PointF(0.96f, -0.12f),
        new PointF(1.0f, -0.04f),
        new PointF(1.0f, 0.0f),
        new PointF(0.96f, 0.08f),
        new PointF(0.92f, 0.12f),
        new PointF(0.8f, 0.12f),
        new PointF(-0.64f, 0.12f),
        new PointF(-0.76f, 0.08f),
        new PointF(-0.84f, 0.04f),
        new PointF(-0.84f, 0.12f),
        new PointF(-0.96f, 0.08f),
        new PointF(-0.96f, 0.0f), 
        new PointF(-0.96f, -0.08f),
        new PointF(-0.84f, -0.12f),
        new PointF(-0.84f, -0.04f),
        new PointF(-0.76f, -0.08f),
        new PointF(-0.64f, -0.12f),
        new PointF(-0.12f, -0.16f), 
        new PointF(0.0f, -0.44f), 
        new PointF(0.0f, -0.44f), 
        new PointF(0.0f, -0.44f), 
        new PointF(0.0f, -0.44f), 
        new PointF(0.04f, -0.44f), 
        new PointF(0.04f, -0.72f),
        new PointF(0.08f, -0.72f), 
        new PointF(0.08f, -0.44f), 
        new PointF(0.12f, -0.44f),
        new PointF(0.12f, -0.6f), 
        new PointF(0.16f, -0.6f),
        new PointF(0.16f, -0.44f), 
        new PointF(0.2f, -0.44f)
                    };
                    break;
                case Shapes.PumpLamp:
                    vectorShape = new PointF[21] {
            new PointF(-1.0f, 0.0f), 
            new PointF(-1.0f, -0.24f), 
            new PointF(-0.92f, -0.44f), 
            new PointF(-0.88f, -0.52f),
            new PointF(-0.8f, -0.64f), 
            new PointF(-0.72f, -0.72f),
            new PointF(-0.56f, -0.84f), 
            new PointF(-0.44f, -0.92f), 
            new PointF(-0.32f, -0.96f), 
            new PointF(-0.16f, -1.0f),
            new PointF(0.0f, -1.0f), 
            new PointF(0.0f, 1.0f), 
            new PointF(0.2f, 1.0f), 
            new PointF(0.44f, 0.92f), 
            new PointF(0.64f, 0.8f), 
            new PointF(0.8f, 0.64f), 
            new PointF(0.92f, 0.44f), 
            new PointF(0.96f, 0.32f), 
            new PointF(1.0f, 0.16f), 
            new PointF(1.0f, 0.0f), 
            new PointF(-1.0f, 0.0f) 
        };
                    break;
                case Shapes.CompassRose:
                    vectorShape = new PointF[17] { 
            new PointF(0.0f, -0.8f), 
            new PointF(0.1f, -0.2f), 
            new PointF(0.4f, -0.4f), 
            new PointF(0.2f, -0.1f), 
            new PointF(0.6f, 0.0f), 
            new PointF(0.2f, 0.1f), 
            new PointF(0.4f, 0.4f), 
            new PointF(0.1f, 0.2f), 
            new PointF(0.0f, 0.6f), 
            new PointF(-0.1f, 0.2f),
            new PointF(-0.4f, 0.4f), 
            new PointF(-0.2f, 0.1f), 
            new PointF(-0.6f, 0.0f), 
            new PointF(-0.2f, -0.1f), 
            new PointF(-0.4f, -0.4f), 
            new PointF(-0.1f, -0.2f), 
            new PointF(0.0f, -0.8f) 
        };
                    break;
                case Shapes.UserDefined:
                    // The points are copied into a new array, so later in-place transforms change
                    // only this instance and not the caller's array.
                    vectorShape = new PointF[userDefinedShape.Length];
                    userDefinedShape.CopyTo(vectorShape, 0);
                    break;
                // Every member of Shapes has its own case, so this branch is reached only by a
                // value cast from an integer outside the enum; it falls back to the same line that
                // Plain uses.
                default:
                    vectorShape = new PointF[2] { new PointF(0.0f, -0.95F), new PointF(0.0F, 0.0f) };
                    break;
            }
        }

        /// <summary>Rotate the shape about the origin (0, 0).</summary>
        /// <param name="theta">Angle to rotate the shape, relative to the Vertical (Y-axis) in degrees.</param>
        public void Rotate(double theta)
        {
            // A theta of 90 gives a thetaPrime of -π/2, about -1.5708. The angle is applied to the
            // current points, so repeated calls add up: two calls with 45 equal one call with 90.
            double thetaPrime = theta * Math.PI / -180.0;  // Convert to radians and correct for math routine rotating the wrong direction
            for (int i = 0; i < vectorShape.Length; i++)
            {
                float X = vectorShape[i].X;
                float Y = vectorShape[i].Y;
                // A Y of exactly 0 is nudged to 0.00001 before the radius and angle are computed.
                // For a point such as (0.6, 0), this changes the radius by a negligible amount and
                // gives a Phi near π/2. The origin itself gets a radius of 0.00001, so it stays
                // within that distance of the pivot.
                if (Y == 0.0f) Y = 0.00001f;
                // R is the point's distance from the pivot, which the rotation keeps unchanged;
                // only the angle Phi changes.
                double R = Math.Sqrt(X * X + Y * Y);
                // Atan2 takes X first and Y second, so Phi is measured from the Y-axis, not the
                // X-axis. That is why Sin gives the new X and Cos gives the new Y. A point at (0,
                // -0.95) has Phi = pi, and after theta 90 it lands at about (0.95, 0).
                double Phi = Math.Atan2(X, Y) + thetaPrime;
                // Because Phi is measured from the +Y axis, the new position is (R sin Phi, R cos
                // Phi). In screen space, where Y grows downward, a positive theta turns the shape
                // clockwise: the top-pointing (0, -0.95) moves to the right.
                vectorShape[i].X = (float)(R * Math.Sin(Phi));
                vectorShape[i].Y = (float)(R * Math.Cos(Phi));
            }
        }

        /// <summary>Flip the shape horizontally, mirroring it about the Y-axis.</summary>
        public void HorizontalFlip()
        {
            // Negating X mirrors the shape about the Y-axis in place, and a second call restores
            // it. Plain and Triangle are symmetric in X and keep the same outline, while
            // TrianglePointerRight ends up pointing left.
            for (int i = 0; i < vectorShape.Length; i++)
            {
                vectorShape[i].X = -vectorShape[i].X;
            }
        }

        /// <summary>Flip the shape vertically, mirroring it about the X-axis.</summary>
        public void VerticalFlip()
        {
            // Negating Y turns an upright pointer such as Plain from (0, -0.95) to (0, 0.95), so
            // it points the other way along Y. Like the horizontal flip, this works in place and
            // undoes itself when called twice.
            for (int i = 0; i < vectorShape.Length; i++)
            {
                vectorShape[i].Y = -vectorShape[i].Y;
            }
        }

        /// <summary>Adjust the shape so that it's maximum height or width is 1.</summary>
        public void Maximize()
        {
            // Hmax ends as the largest absolute X or Y of any point. After the division, the shape
            // fits the square from -1 to 1 with at least one coordinate at exactly ±1. For Plain,
            // Hmax is 0.95 and the adjustment is about 1.0526, which moves the tip to (0, -1).
            float Hmax = 0;
            float testWidth, testHeight;
            for (int i = 0; i < vectorShape.Length; i++)
            {
                testWidth = Math.Abs(vectorShape[i].X);
                testHeight = Math.Abs(vectorShape[i].Y);
                if (testWidth > Hmax) Hmax = testWidth;
                if (testHeight > Hmax) Hmax = testHeight;
            }
            // Both axes use the same factor, so the proportions stay the same and only the size
            // changes. Because the points are read as they stand now, a rotated shape is fitted in
            // its rotated position.
            float adjustment = 1.0f / Hmax;
            for (int i = 0; i < vectorShape.Length; i++)
            {
                vectorShape[i].X = vectorShape[i].X * adjustment;
                vectorShape[i].Y = vectorShape[i].Y * adjustment;
            }
        }

        /// <summary>Scale the Cartesian shape using the shrinkFactor value.</summary>
        /// <param name="shrinkFactor">Factor by which the shape is to be scaled.</param>
        public void ScaleCartesianShape(float shrinkFactor)
        {
            // Multiplies every coordinate about the pivot, so the shape grows or shrinks without
            // moving the origin; a factor of 0.5 turns the Plain tip (0, -0.95) into (0, -0.475).
            // ScaleShape reads vectorShape, so this must run before ScaleShape to affect the drawn
            // result.
            for (int i = 0; i < vectorShape.Length; i++)
            {
                vectorShape[i].X = vectorShape[i].X * shrinkFactor;
                vectorShape[i].Y = vectorShape[i].Y * shrinkFactor;
            }
        }

        /// <summary>
        /// Maps unit-space X and Y from the range -1 to 1 onto 0 to width and 0 to height. It
        /// writes a new scaledVectorShape and leaves vectorShape untouched, so it can be called
        /// again for a new size without losing earlier transforms.
        /// </summary>
        public RectangleF ScaleShape(int width, int height, bool scaleGaugeVerticalAdjust=false)
        {
            scaledVectorShape = new PointF[vectorShape.Length];
            double halfWidth = 0.5 * width;
            double halfHeight = 0.5 * height;
            for (int i = 0; i < scaledVectorShape.Length; i++)
            {
                // With a width of 200, halfWidth is 100, so x values of -1, 0 and 1 map to 0, 100
                // and 200; the pivot lands at the centre of the box.
                scaledVectorShape[i].X = (float)(halfWidth + halfWidth * vectorShape[i].X);
                scaledVectorShape[i].Y = (float)(halfHeight + halfHeight * vectorShape[i].Y);
                // The factor is applied after the mapping, so the whole Y result shrinks,
                // including the centre. With a height of 200, a y of -0.95 maps to 5 and then to
                // 1.25, and the pivot moves from 100 to 25.
                if(scaleGaugeVerticalAdjust) scaledVectorShape[i].Y = scaledVectorShape[i].Y * 0.25f;
            }

            // return a RectangleF bounding the scaled shape that can be used for hit-testing
            float maxX = 0.0f;
            // The minimums start at a large value, so the first point checked replaces them; the
            // loop then widens the bounds one point at a time.
            float minX = 1000000.0f;
            float maxY = 0.0f;
            float minY = 1000000.0f;
            for (int i = 0; i < scaledVectorShape.Length; ++i)
            {
                PointF tempPoint = scaledVectorShape[i];
                if (tempPoint.X > maxX) maxX = tempPoint.X;
                if (tempPoint.X < minX) minX = tempPoint.X;
                if (tempPoint.Y > maxY) maxY = tempPoint.Y;
                if (tempPoint.Y < minY) minY = tempPoint.Y;
            }
            // The rectangle uses the point positions as they stand now. A later
            // SetShapeCoordinates moves the points but not this returned rectangle, so the same
            // offset has to be added to the rectangle for it to match the drawn points.
            return new RectangleF(minX, minY, maxX - minX, maxY - minY);
        }

        /// <summary>
        /// Translates the scaled points by (x, y). After ScaleShape with width 200 and height 200
        /// puts the pivot at (100, 100), an offset of (10, 20) moves it to (110, 120). It reads
        /// scaledVectorShape, so ScaleShape must have run first. Each call adds to the earlier
        /// offsets until ScaleShape rebuilds the array.
        /// </summary>
        public void SetShapeCoordinates(float x, float y)
        {
            for (int i = 0; i < scaledVectorShape.Length; i++)
            {
                scaledVectorShape[i].X = scaledVectorShape[i].X + x;
                scaledVectorShape[i].Y = scaledVectorShape[i].Y + y;
            }
        }
        #endregion Public_Members
    }
}
