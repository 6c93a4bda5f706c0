using System;

namespace AppLogic.Images
{
    public class ImageTools
    {
        /// <summary>
        /// A file name, without extension, that no earlier upload has.
        /// </summary>
        public static string genUniqueName()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
