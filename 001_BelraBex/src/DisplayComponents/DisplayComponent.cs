/*
 * Declares the empty abstract base that display components such as DC_Array derive from.
 */
namespace DisplayComponents
{
    internal abstract class DisplayComponent
    {
        #region Constructors
        internal DisplayComponent()
        { }
        #endregion
    }
}
