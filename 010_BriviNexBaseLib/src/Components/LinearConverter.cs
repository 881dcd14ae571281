using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Data;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib.Components
{
///////////////////////////////////////////////////////////////////////////////
/// <summary>
/// Converts values using a linear function.
/// </summary>
///////////////////////////////////////////////////////////////////////////////
#region Attributes

[Serializable]
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Description("Converts values using a linear function.")]
[Designable]
[SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
[ToolboxItem("BriviNex.BaseLib.Toolbox.ExtensionsToolboxItem, BriviNex.BaseLibToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[ToolboxBitmap(typeof(LinearConverter))]
[ComVisible(false)]
[CLSCompliant(true)]

#endregion
public class LinearConverter : Component, IDataConverter
{
#region Public Constants

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Default value of the <see cref="OffLimitBehavior"/> property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    public const OffLimitBehavior DefaultOffLimitBehavior = OffLimitBehavior.Normal;

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Default value of the <see cref="X1"/> property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    public const double DefaultX1 = 0;

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Default value of the <see cref="X2"/> property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    public const double DefaultX2 = 100;

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Default value of the <see cref="Y1"/> property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    public const double DefaultY1 = 0;

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Default value of the <see cref="Y2"/> property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    public const double DefaultY2 = 100;

#endregion

#region Private Methods

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Computes the root of a linear function.
    /// </summary>
    ///
    /// <param name="slope">
    /// Slope of the linear function.
    /// </param>
    ///
    /// <param name="yIntercept">
    /// y-intercept of the linear function.
    /// </param>
    ///
    /// <returns>
    /// Root of the linear function, i.e. the value for which the function returns zero.
    /// </returns>
    ////////////////////////////////////////////////////////////////////////
    private static double ComputeRoot(double slope, double yIntercept)
    {
        // With an unchanged X range but Y1 equal to Y2 the slope is zero, so the division yields
        // infinity or NaN rather than throwing, since double division never throws.
        return -yIntercept/slope;
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Computes the slope of a linear function defined by two points.
    /// </summary>
    ///
    /// <param name="x1">
    /// x-coordinate of the first point.
    /// </param>
    ///
    /// <param name="x2">
    /// x-coordinate of the second point.
    /// </param>
    ///
    /// <param name="y1">
    /// y-coordinate of the first point.
    /// </param>
    ///
    /// <param name="y2">
    /// y-coordinate of the second point.
    /// </param>
    ///
    /// <returns>
    /// Slope of a linear function defined by two points.
    /// </returns>
    ///
    /// <remarks>
    /// This method presumes that
    /// <paramref name="x1"/> != <paramref name="x2"/>, but does not check for that condition.
    /// </remarks>
    ////////////////////////////////////////////////////////////////////////
    private static double ComputeSlope(double x1, double x2, double y1, double y2)
    {
        // Equal x values give a zero divisor, so the result is infinity or NaN. EvaluateF and
        // EvaluateInverseF reject that case before using the slope, but the derived properties do
        // not.
        return (y2 - y1)/(x2 - x1);
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Computes the y-intercept of a linear function defined by a point and the slope.
    /// </summary>
    ///
    /// <param name="x1">
    /// x-coordinate of the point.
    /// </param>
    ///
    /// <param name="y1">
    /// y-coordinate of the point.
    /// </param>
    ///
    /// <param name="slope">
    /// Slope of the linear function.
    /// </param>
    ///
    /// <returns>
    /// y-intercept of a linear function defined by the point and the slope.
    /// </returns>
    ////////////////////////////////////////////////////////////////////////
    private static double ComputeYIntercept(double x1, double y1, double slope)
    {
        // Example with the defaults: slope 1 and point (0, 0) give 0 - 1*0 = 0.
        return y1 - slope*x1;
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Evaluates a linear function given by its slope, y-intercept and an argument.
    /// </summary>
    ///
    /// <param name="slope">
    /// Slope of the linear function.
    /// </param>
    ///
    /// <param name="yIntercept">
    /// y-intercept of the linear function.
    /// </param>
    ///
    /// <param name="x">
    /// The argument of the function
    /// </param>
    ///
    /// <returns>
    /// Value of the linear function.
    /// </returns>
    ////////////////////////////////////////////////////////////////////////
    private static double EvaluateF(double slope, double yIntercept, double x)
    {
        // Example: slope 2, y-intercept 5 and x 3 give 2*3 + 5 = 11.
        return slope*x + yIntercept;
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Obtains the input value as a Double.
    /// </summary>
    ///
    /// <param name="value">
    /// <see cref="Object"/> to be converted.
    /// </param>
    ///
    /// <param name="cultureInfo">
    /// Culture to be used.
    /// </param>
    ////////////////////////////////////////////////////////////////////////
    private static double InputValue([CanBeNull] object value, [NotNull] CultureInfo cultureInfo)
    {
        #region Requires

        ContractUtils.RequiresNotNull(cultureInfo, "cultureInfo");

        #endregion

        return System.Convert.ToDouble(value, cultureInfo);
    }


    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Handles a value that is off the limit.
    /// </summary>
    ///
    /// <param name="value">
    /// Value.
    /// </param>
    ///
    /// <param name="limitExceeded">
    /// Value that has been exceeded.
    /// </param>
    ///
    /// <param name="paramName">
    /// Parameter name.
    /// </param>
    ////////////////////////////////////////////////////////////////////////
    private static void OffLimitError(double value, double limitExceeded, [NotNull] string paramName)
    {
        #region Requires

        // Only the argument is checked here, so the Error behavior currently lets evaluation fall
        // through to the normal linear result.
        ContractUtils.RequiresNotNull(paramName, "paramName");

        #endregion
    }

#endregion
    private void Construct()
    {
        InitializeComponent();
        // Assigning the defaults here keeps the fields in step with the DefaultValue attributes,
        // so the designer treats a new instance as unchanged.
        OffX1Limit = DefaultOffLimitBehavior;
        OffX2Limit = DefaultOffLimitBehavior;
        OffY1Limit = DefaultOffLimitBehavior;
        OffY2Limit = DefaultOffLimitBehavior;
        X1 = DefaultX1;
        X2 = DefaultX2;
        Y1 = DefaultY1;
        Y2 = DefaultY2;
    }

#region Public Constructors

    /// <summary>
    /// Construct is private and non-virtual, so only the suppression attribute refers to
    /// overridable calls here.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public LinearConverter()
    {
        Construct();
    }

    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public LinearConverter([NotNull] IContainer container)
    {
        #region Requires

        // This overload adds itself to the container and then calls Construct, so its
        // properties start at the Default constants.
        ContractUtils.RequiresNotNull(container, "container");

        #endregion

        container.Add(this);
        Construct();
    }

#endregion

#region Public Properties

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// The derived property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [Description("The root of the inverse conversion function.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [RefreshProperties(RefreshProperties.All)]
    [Category("Inverse")]
    public double InverseRoot
    {
        // With the defaults the inverse line is y = x, so the root is 0; it becomes NaN or
        // infinite when the inverse slope is zero or the Y values are equal.
        get { return ComputeRoot(InverseSlope, InverseYIntercept); }
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// The derived property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [Category("Inverse")]
    [Description("The slope of the inverse conversion function.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [RefreshProperties(RefreshProperties.All)]
    public double InverseSlope
    {
        // The arguments are swapped relative to Slope, so X is treated as a function of Y; equal Y
        // values give a zero divisor.
        get { return ComputeSlope(Y1, Y2, X1, X2); }
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// The derived property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [Category("Inverse")]
    [Description("The y-intercept of the inverse conversion function.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [RefreshProperties(RefreshProperties.All)]
    public double InverseYIntercept
    {
        // Uses the first point with roles swapped: X1 minus inverse slope times Y1.
        get { return ComputeYIntercept(Y1, X1, InverseSlope); }
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Gets or sets the conversion behavior when the input value is off the <see cref="X1"/> limit.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [Description("Conversion behavior when the input value is off the X1 limit.")]
    [Category("Behavior")]
    [DefaultValue(DefaultOffLimitBehavior)]
    public OffLimitBehavior OffX1Limit { get; set; }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Gets or sets the conversion behavior when the input value is off the <see cref="X2"/> limit.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [Description("Conversion behavior when the input value is off the X2 limit.")]
    [Category("Behavior")]
    [DefaultValue(DefaultOffLimitBehavior)]
    public OffLimitBehavior OffX2Limit { get; set; }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Gets or sets the conversion behavior when the input value is off the <see cref="Y1"/> limit.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [Description("Inverse conversion behavior when the input value is off the Y1 limit.")]
    [Category("Behavior")]
    [DefaultValue(DefaultOffLimitBehavior)]
    public OffLimitBehavior OffY1Limit { get; set; }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Gets or sets the conversion behavior when the input value is off the <see cref="Y2"/> limit.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [Description("Inverse conversion behavior when the input value is off the Y2 limit.")]
    [Category("Behavior")]
    [DefaultValue(DefaultOffLimitBehavior)]
    public OffLimitBehavior OffY2Limit { get; set; }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// The derived property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [Description("The root of the conversion function.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [RefreshProperties(RefreshProperties.All)]
    [Category("Derived")]
    public double Root
    {
        // Example: points (0, 10) and (100, 110) give slope 1, intercept 10 and root -10.
        get { return ComputeRoot(Slope, YIntercept); }
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// The derived property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [RefreshProperties(RefreshProperties.All)]
    [Description("The slope of the conversion function.")]
    [Category("Derived")]
    public double Slope
    {
        // Example with the defaults: (100 - 0)/(100 - 0) = 1.
        get { return ComputeSlope(X1, X2, Y1, Y2); }
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// X coordinate of the first point on the conversion line.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [Description("X coordinate of the first point on the conversion line.")]
    [Category("Parameters")]
    [DefaultValue(DefaultX1)]
    [RefreshProperties(RefreshProperties.All)]
    public double X1 { get; set; }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// X coordinate of the second point on the conversion line.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [Description("X coordinate of the second point on the conversion line.")]
    [Category("Parameters")]
    [DefaultValue(DefaultX2)]
    [RefreshProperties(RefreshProperties.All)]
    public double X2 { get; set; }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// The derived property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [Description("The y-intercept of the conversion function.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [RefreshProperties(RefreshProperties.All)]
    [Category("Derived")]
    public double YIntercept
    {
        get { return ComputeYIntercept(X1, Y1, Slope); }
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Y coordinate of the first point on the conversion line.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [Description("Y coordinate of the first point on the conversion line.")]
    [Category("Parameters")]
    [DefaultValue(DefaultY1)]
    [RefreshProperties(RefreshProperties.All)]
    public double Y1 { get; set; }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Y coordinate of the second point on the conversion line.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [Description("Y coordinate of the second point on the conversion line.")]
    [Category("Parameters")]
    [DefaultValue(DefaultY2)]
    [RefreshProperties(RefreshProperties.All)]
    public double Y2 { get; set; }
#endregion

#region Public Methods

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Evaluates the conversion function.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "x")]
    public double EvaluateF(double x)
    {
        #region Requires

        // Exact equality is enough here because only a zero divisor is excluded; nearly equal
        // values still give a very steep slope.
        if (X1 == X2)
        {
            throw new InvalidOperationException("Conversion cannot be computed when X1 equals to X2.");
        }

        #endregion

        // Is off the X1 limit?
        if (((X1 < X2) && (x < X1)) || ((X2 < X1) && (x > X1)))
        {
            // Check behavior
            switch (OffX1Limit)
            {
                case OffLimitBehavior.Normal:
                    break;
                case OffLimitBehavior.Error:
                    OffLimitError(x, X1, "x");
                    break;
                case OffLimitBehavior.Clamp:
                    // Clamping returns the matching Y of the limit point without evaluating the
                    // line.
                    return Y1;
            }
        }

        // Is off the X2 limit?
        if (((X1 < X2) && (x > X2)) || ((X2 < X1) && (x < X2)))
        {
            // Check behavior
            switch (OffX2Limit)
            {
                case OffLimitBehavior.Normal:
                    break;
                case OffLimitBehavior.Error:
                    OffLimitError(x, X2, "x");
                    break;
                case OffLimitBehavior.Clamp:
                    return Y2;
            }
        }

        // Example with the defaults: x = 150 and Normal behavior give 150; with Clamp on X2 the
        // result is 100.
        return EvaluateF(Slope, YIntercept, x);
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Evaluates the inverse conversion function.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "y")]
    public double EvaluateInverseF(double y)
    {
        #region Requires

        // The inverse needs distinct Y values even when X1 and X2 are valid.
        if (Y1 == Y2)
        {
            throw new InvalidOperationException("Inverse conversion cannot be computed when Y1 equals to Y2.");
        }

        #endregion

        // Is off the Y1 limit?
        if (((Y1 < Y2) && (y < Y1)) || ((Y2 < Y1) && (y > Y1)))
        {
            // Check behavior
            switch (OffY1Limit)
            {
                case OffLimitBehavior.Normal:
                    break;
                case OffLimitBehavior.Error:
                    OffLimitError(y, Y1, "y");
                    break;
                case OffLimitBehavior.Clamp:
                    // Clamping the inverse returns the X of the limit point, mirroring EvaluateF.
                    return X1;
            }
        }

        // Is off the Y2 limit?
        if (((Y1 < Y2) && (y > Y2)) || ((Y2 < Y1) && (y < Y2)))
        {
            // Check behavior
            switch (OffY2Limit)
            {
                case OffLimitBehavior.Normal:
                    break;
                case OffLimitBehavior.Error:
                    OffLimitError(y, Y2, "y");
                    break;
                case OffLimitBehavior.Clamp:
                    return X2;
            }
        }

        // The inverse slope and intercept are recomputed from the four points on each call;
        // nothing is cached.
        return EvaluateF(InverseSlope, InverseYIntercept, y);
    }
#endregion

#region IDataConverter Members

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Converts a value.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    public object Convert(object value, object parameter, CultureInfo culture)
    {
        // The result is boxed as a double whatever type the value had.
        double source = InputValue(value, culture);
        return EvaluateF(source);
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Converts a value back.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    public object ConvertBack(object value, object parameter, CultureInfo culture)
    {
        double source = InputValue(value, culture);
        // The inverse direction applies OffY1Limit and OffY2Limit, not the X behaviors.
        return EvaluateInverseF(source);
    }

#endregion

#region Class Invariant

    [UsedImplicitly]
    [System.Diagnostics.Contracts.ContractInvariantMethod]
    private void ObjectInvariant()
    {
    }

#endregion

#region Should Serialize Methods

    /// <summary>
    /// The derived values are compared with defaults computed from the default points, so they
    /// serialize only when X1, X2, Y1 or Y2 differ from their defaults.
    /// </summary>
    protected bool ShouldSerializeInverseRoot()
    {
        // Compared with ==, so if either side is NaN the result is true and the value serializes.
        return !(InverseRoot == DefaultInverseRoot);
    }

    protected bool ShouldSerializeInverseSlope()
    {
        return !(InverseSlope == DefaultInverseSlope);
    }

    protected bool ShouldSerializeInverseYIntercept()
    {
        return !(InverseYIntercept == DefaultInverseYIntercept);
    }

    protected bool ShouldSerializeRoot()
    {
        return !(Root == DefaultRoot);
    }

    protected bool ShouldSerializeSlope()
    {
        return !(Slope == DefaultSlope);
    }

    protected bool ShouldSerializeYIntercept()
    {
        return !(YIntercept == DefaultYIntercept);
    }

#endregion

    public static double DefaultInverseRoot
    {
        get
        {
            return ComputeRoot(DefaultInverseSlope, DefaultInverseYIntercept);
        }
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Default value of the InverseSlope property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    public static double DefaultInverseSlope
    {
        get
        {
            // With the defaults: (100 - 0)/(100 - 0) = 1.
            return ComputeSlope(DefaultY1, DefaultY2, DefaultX1, DefaultX2);
        }
    }


    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Default value of the InverseYIntercept property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    public static double DefaultInverseYIntercept
    {
        get
        {
            return ComputeYIntercept(DefaultY1, DefaultX1, DefaultInverseSlope);
        }
    }



    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Default value of the <see cref="Root"/> property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    public static double DefaultRoot
    {
        get
        {
            return ComputeRoot(DefaultSlope, DefaultYIntercept);
        }
    }

    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Default value of the <see cref="Slope"/> property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    public static double DefaultSlope
    {
        get
        {
            return ComputeSlope(DefaultX1, DefaultX2, DefaultY1, DefaultY2);
        }
    }


    ////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Default value of the <see cref="YIntercept"/> property.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////
    public static double DefaultYIntercept
    {
        get
        {
            // With the defaults: 0 - 1*0 = 0.
            return ComputeYIntercept(DefaultX1, DefaultY1, DefaultSlope);
        }
    }

#region Component Designer generated code

    [CanBeNull]
    private IContainer components;

    protected override void Dispose(bool disposing)
    {
        // components is null only until InitializeComponent runs.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
    }

#endregion
}
}
