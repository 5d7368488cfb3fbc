/*
 * Applies one of four per-pixel effects (brightness shift, grayscale, negative or black-and-white
 * threshold) to a bitmap and returns the result as a new 24-bit bitmap. The constructor stores the
 * same Bitmap reference in both fields. Transformacja redraws a non-24-bit picture into a 24-bit
 * one, locks the source and the new bitmap, and walks their raw bytes row by row through unsafe
 * pointers. The enum value picks the loop to run. Both bitmaps are unlocked before the result is
 * returned.
 */
using System.Drawing;
using System.Drawing.Imaging;
using AForge.Imaging.Filters;
using AForge.Imaging;

namespace Org.Alrarex.WinForms
{
    class TransformImage
    {
        /// <summary>
        /// Working picture read by Transformacja; a format conversion replaces it with the
        /// converted bitmap.
        /// </summary>
        private Bitmap obrazek;
        private Bitmap obrazekKopia; // tu bedziemy trzymali kopię oryginału

        /// <summary>
        /// A picture set here is the one the next Transformacja call reads; ObrazekKopia is not
        /// updated.
        /// </summary>
        public Bitmap Obrazek
        {
            get { return obrazek; }
            set { obrazek = value; }
        }

        public Bitmap ObrazekKopia
        {
            get { return obrazekKopia; }
        }

        public TransformImage(Bitmap img)
        {
            obrazek = img;
            this.obrazekKopia = img;
        }

        public Bitmap Transformacja(int prog, trans RodzTransformacji)
        {
            // The loops step 3 bytes per pixel, so any other format is first redrawn into a 24-bit
            // bitmap. obrazek then refers to the converted picture; obrazekKopia keeps the original.
            if (obrazek.PixelFormat != PixelFormat.Format24bppRgb)
            {
                Bitmap convBmp = new Bitmap(
                    obrazek.Width,
                    obrazek.Height,
                    PixelFormat.Format24bppRgb);

                // Drawing the old picture onto the new bitmap is what converts its pixels to 24
                // bits.
                Graphics gr = Graphics.FromImage(convBmp);
                gr.DrawImage(obrazek, 0, 0, obrazek.Width, obrazek.Height);
                gr.Dispose();

                obrazek = convBmp;
            }

            Bitmap img = new Bitmap(
                obrazek.Width,
                obrazek.Height,
                PixelFormat.Format24bppRgb);

            BitmapData bitmapDataDst = img.LockBits(
                new Rectangle(0, 0, obrazek.Width, obrazek.Height),
                ImageLockMode.ReadWrite,
                PixelFormat.Format24bppRgb);


            // The source is locked read-only in the same format and size as the destination, so
            // both share one row layout.
            BitmapData bitmapDataSrc = obrazek.LockBits(
                new Rectangle(0, 0, obrazek.Width, obrazek.Height),
                ImageLockMode.ReadOnly,
                PixelFormat.Format24bppRgb);

            unsafe
            {
                // Scan0 is the first byte of the first row; the project must allow unsafe code for
                // these pointers.
                byte* dst = (byte*)(void*)bitmapDataDst.Scan0;
                byte* src = (byte*)(void*)bitmapDataSrc.Scan0;

                // Rows are padded to the stride, so this skips the unused bytes at each row end.
                // For example, width 5 uses 15 bytes per row with a stride of 16, giving offset 1.
                // It is applied to both pointers because both bitmaps have the same width and
                // format.
                int offset = bitmapDataSrc.Stride - obrazek.Width * 3;
                int res;

                switch (RodzTransformacji)
                {
                    case trans.JASNOSC:
                        for (int y = 0; y < obrazek.Height; ++y)
                        {
                            // Every byte is shifted, so all three channels of a pixel change by
                            // prog together.
                            for (int x = 0; x < obrazek.Width * 3; ++x )              
                            {
                                res = *src + prog;
                                

                                // The sum is clamped to a byte. With prog 40, a byte of 230 gives
                                // 270 and is stored as 255; a negative prog darkens and stops at
                                // 0.
                                if (res < 0)
                                {
                                    res = 0;
                                }
                                if (res > 255)
                                {
                                    res = 255;
                                }

                                
                                *dst = (byte)res;
                                ++dst;
                                ++src;
                            }

                            dst += offset;
                            src += offset;
                        }
                        
                        break;
                    case trans.KSZAROSCI:
                        
                        // The integer mean truncates: channels 10, 20 and 31 sum to 61, which
                        // gives 20 in all three bytes.
                        for (int k = 0; k < obrazek.Height; ++k)
                        {
                            for (int u = 0; u < obrazek.Width; ++u)
                            {
                                // zapis zgodnie z elementem tablicy byte
                                *dst = *(dst + 1) = *(dst + 2) = (byte)((*(src) + *(src + 1) + *(src + 2)) / 3);


                                // pomija kolejnych 3 pozycje - przechodzi po jednym pikselu 
                                src += 3;
                                dst += 3;
                            }
                            src += offset;
                            dst += offset;
                        }
                        break;
                    case trans.NEGATYW:
                        
                        // Each channel becomes 255 minus itself, so 200 becomes 55. Byte order
                        // within the pixel does not matter here.
                        for (int i = 0; i < obrazek.Height; ++i)
                        {
                            for (int j = 0; j < obrazek.Width; ++j)                                                                
                            {
                                // zapis zgodnie z elementem tablicy byte
                                *(dst) = (byte)(255 - *(src));
                                *(dst + 1) = (byte)(255 - *(src + 1));
                                *(dst + 2) = (byte)(255 - *(src + 2));

                                // /zmiana pozycji kolejnych skladowych
                                
                                src += 3;
                                dst += 3;
                            }
                            src += offset;
                            dst += offset;
                        }
                        break;

                    case trans.BINARYZACJA:
                        
                        // The pixel goes black when its channel mean is below prog, otherwise
                        // white. Prog 0 makes every pixel white; prog above 255 makes every pixel
                        // black.
                        for (int k = 0; k < obrazek.Height; ++k)
                        {
                            for (int l = 0; l < obrazek.Width; ++l)
                            {
                                //Computing average
                               if(((*(src)+ *(src + 1) + *(src + 2)) / 3) < prog)
                                {
                                    *dst = *(dst + 1) = *(dst + 2) = 0;//kolor tla
                                }
                                else
                                {
                                    *dst = *(dst + 1) = *(dst + 2) = 255;// kolor przodu
                                }
                                // pomija kolejnych 3 pozycje - przechodzi po jednym pikselu 
                                src += 3;
                                dst += 3;
                            }
                                src += offset;
                                dst += offset;
                        }
                        break;
                }
                // Both bitmaps stay locked through the loops; releasing them here, before the
                // return, lets them be drawn or locked again.
                obrazek.UnlockBits(bitmapDataSrc);              
                img.UnlockBits(bitmapDataDst);
            }
            return img;
        }
        

        /// <summary>
        /// Each of these four values has a case in the switch. Any other value runs no loop, so the
        /// new bitmap is returned as created.
        /// </summary>
        public enum trans { JASNOSC, BINARYZACJA, KSZAROSCI, NEGATYW }


    }
}
