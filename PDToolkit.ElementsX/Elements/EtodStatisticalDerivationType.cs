/*
 * Lists statistical distribution types, each pinned to an explicit numeric code from 0 to 9.
 */
namespace PDToolkit.Elements
{
    public enum EtodStatisticalDerivationType
    {
        Gaussian = 0,
        T = 1,
        Poisson = 2,
        Weibull = 3,
        Hypergeometric = 4,
        Geometric = 5,
        F = 6,
        Exponential = 7,
        Binomial = 8,
        Cauchy = 9
    }
}
