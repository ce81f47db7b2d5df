/*
 * Integer codes for a component's control kind: 1 for an image path, 2 for text.
 */
namespace NorroTec
{
    public class ControlType
    {
        public const int ImagePath = 1;
        public const int StringText = 2;
    } 

}
