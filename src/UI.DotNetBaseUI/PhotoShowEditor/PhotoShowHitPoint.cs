/*
 * Holds one point in both client and logic coordinates for element hit tests.
 */
namespace UI.DotNetBaseUI.PhotoShowEditor
{
    public sealed class PhotoShowHitPoint
    {
        internal double _clientX;
        internal double _clientY;
        internal double _logicX;
        internal double _logicY;
    }
}
