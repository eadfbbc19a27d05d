namespace LMmethod.Delegates {
    /// <summary>
    /// Fit function of one independent variable: fills dyda[0..na-1] with the derivatives with
    /// respect to a[0..na-1] and dyda[na] with the function value, and returns dyda.
    /// </summary>
    public delegate double[] FunctionDoubleDoubleADoubleAIntToDoubleA(double x, double[] a, double[] dyda, int na);

    /// <summary>
    /// Same as FunctionDoubleDoubleADoubleAIntToDoubleA, for two independent variables x1 and x2.
    /// </summary>
    public delegate double[] FunctionDoubleDoubleADoubleAIntToDoubleA2(double x1, double x2, double[] a, double[] dyda, int na);
}
