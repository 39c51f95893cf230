/*
 * Loads preview images for report types from PNG resources embedded in the executing assembly and
 * keeps them in a static dictionary. GetReportPreview looks up the cache first, then reads the
 * resource named after the report type. It falls back to the "Null" image, or returns null when
 * that resource is missing too. PreloadImages clears the cache and refills it with every PNG under
 * the prefix.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace SolleFen
{
    public static class ReportPreviews
    {
        /// <summary>
        /// The key is the resource name without the prefix and without ".png". Every caller
        /// receives the same Image instance.
        /// </summary>
        private static Dictionary<string, Image> imageCash = new Dictionary<string, Image>();
        private static string imagePath = "SolleFen.ReportPreviews.";

        public static Image GetReportPreview(ReportTypes ReportType)
        {
            string imageName = ReportType.ToString();
            if (imageCash.ContainsKey(imageName))
                return imageCash[imageName];

            Stream imageStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(imagePath + imageName + ".png");
            // The fallback is cached only under "Null". A report type without its own image
            // therefore repeats the resource lookup on each call before finding "Null" in the
            // cache.
            if (imageStream == null)
            {
                imageName = "Null";
                if (imageCash.ContainsKey(imageName))
                    return imageCash[imageName];

                imageStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(imagePath + imageName + ".png");
                if (imageStream == null)
                    return null;
            }

            Image image = new Bitmap(imageStream);
            imageCash.Add(imageName, image);
            return image;
        }

        public static void PreloadImages()
        {
            imageCash.Clear();
            // The extra 4 is the length of ".png", so "SolleFen.ReportPreviews.X.png" yields the
            // key "X". The extension check ignores case, so names differing only in the case of
            // ".png" give the same key and make Add throw.
            int prefixLenght = imagePath.Length + 4;
            
            foreach (string imageName in Assembly.GetExecutingAssembly().GetManifestResourceNames())
            {
                // The length check makes sure the key has at least one character.
                if (imageName.Length > prefixLenght && imageName.StartsWith(imagePath) && imageName.ToLowerInvariant().EndsWith(".png", StringComparison.OrdinalIgnoreCase))
                {
                    Image image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(imageName));
                    imageCash.Add(imageName.Substring(imagePath.Length, imageName.Length - prefixLenght), image);
                }
            }                
        }
    }
}
