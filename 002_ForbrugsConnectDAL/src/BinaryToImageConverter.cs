using System;
using System.Drawing;
using System.IO;

namespace ForbrugsConnectDAL
{
    public class BinaryToImageConverter

    {
        /// <summary>
        /// Returns null for null input, or for bytes that Image.FromStream rejects with
        /// ArgumentException. Other exceptions still propagate. The stream stays open for the
        /// image's life, as Image.FromStream needs.
        /// </summary>
        public static Image ConvertToImageFromBinary(byte[] image)
        {
            Image newImage = null;
            try
            {
                if (image == null) return null;
                var inputstream = new MemoryStream(image);
                newImage = Image.FromStream(inputstream);
            }
            catch (ArgumentException)
            {
            }

            return newImage;
        }
    }
}
