/*
 * Three orientation values, CW, CCW and Collinear, with fixed integer values 0, 1 and 2.
 */
namespace FarseerPhysics.Common.Decomposition.CDT
{
    public enum Orientation
    {
        CW = 0,
        CCW = 1,
        Collinear = 2
    }
}
