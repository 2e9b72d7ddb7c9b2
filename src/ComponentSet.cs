using System.Drawing;

namespace DialAGauge
{
    #region Public Enums
    /// <summary>Selects the shape to be used when drawing the dial indicator.</summary>
    public enum Shapes
    {
        /// <summary>Indicator shape resembles an aerial used on an Antique Radio.</summary>
        Aerial,
        /// <summary>Indicator shape resembles an Autonomous Underwater Vehicle.</summary>
        AUV,
        /// <summary>Indicator shape resembles the rear section of a Battle Ship.</summary>
        BattleShipAft,
        /// <summary>Indicator shape resembles the side view of a Battle Ship.</summary>
        BattleShipPort,
        /// <summary>Indicator shape resembles a Bottle.</summary>
        Bottle,
        /// <summary>Indicator shape resembles a Compass Rose.</summary>
        CompassRose,
        /// <summary>Indicator shape resembles a Trident.</summary>
        Forked,
        /// <summary>Indicator shape resembles a Trident, Pointing Right.</summary>
        ForkedPointerRight,
        /// <summary>Indicator shape resembles a wide Trident.</summary>
        ForkedWide,
        /// <summary>Indicator shape resembles a single line.</summary>
        Plain,
        /// <summary>Indicator shape resembles a dial light from a Bomber.</summary>
        PumpLamp,
        /// <summary>Indicator shape resembles a Submarine.</summary>
        Submarine,
        /// <summary>Indicator shape resembles a Dagger.</summary>
        Tapered,
        /// <summary>Indicator shape resembles a Dagger which is tall and wide.</summary>
        TaperedWide,
        /// <summary>Indicator shape resembles a Test Tube.</summary>
        TestTube,
        /// <summary>Indicator shape resembles a Triangle.</summary>
        Triangle,
        /// <summary>Indicator shape resembles a Triangle, Pointing Right.</summary>
        TrianglePointerRight,
        /// <summary>Indicator shape resembles a Triangle which is tall and wide.</summary>
        TriangleWide,
        /// <summary>User Defined Shape.</summary>
        UserDefined,
    }
    /// <summary>Selects the decoration to be used when drawing the dial indicator.</summary>
    public enum Decorations
    {
        /// <summary>Indicator is decorated by a user-selected bitmap.</summary>
        Bitmap,
        /// <summary>Indicator is decorated by a thin line.</summary>
        Line,
        /// <summary>Indicator is decorated by a solid fill.</summary>
        SolidFill,
        /// <summary>Indicator is decorated by a gradient fill.</summary>
        GradientFill
    }
    #endregion Public Enums
}
