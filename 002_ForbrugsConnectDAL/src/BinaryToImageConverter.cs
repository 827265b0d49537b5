using System;
using System.Drawing;
using System.IO;

namespace ForbrugsConnectDAL
{
    public class BinaryToImageConverter

    {
        /// <summary>
        /// Returns null for null input, or for bytes that Image.FromStream rejects with
        /// ArgumentException. Other exceptions still propagate.
        /// </summary>
        public static Image ConvertToImageFromBinary(byte[] image)
        {
            Image newImage = null;
            try
            {
                if (image == null) return null;
                using (var inputstream = new MemoryStream(image))
                    newImage = Image.FromStream(inputstream);
            }
            catch (ArgumentException)
            {
            }

            return newImage;
        }
    }
}
