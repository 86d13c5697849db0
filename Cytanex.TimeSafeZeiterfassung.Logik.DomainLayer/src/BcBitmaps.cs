/*
 * Builds square day-marker images with GDI+ and shrinks portrait photos for storage. Day markers
 * split into an upper and a lower colour band, either solid or tiled with a hatch tile from
 * ErzeugeSchraffurBild. LegeBilderAufeinander can centre a symbol over such a background. Photo
 * bytes are decoded by ErzeugeBild and measured by BestimmeVerkleinerungsFaktor. If a photo is too
 * large, SkaliereBild resizes it before it is re-encoded as JPEG. Bitmaps created here go to the
 * caller, who disposes them.
 */
using System.IO;
using System.Linq; 
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Cytanex.TimeSafeZeiterfassung.Common;
using Font = System.Drawing.Font;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    public static class BcBitmaps
    {
        /// <summary>
        /// Erzeugt ein Bild mit zweifarbigem Hintergrund
        /// </summary>
        /// <param name="pFarbe1">obere Farbe</param>
        /// <param name="pFarbe2">untere Farbe</param>
        /// <param name="pSeitenlänge">Größe des Bildes</param>
        /// <returns>Zweifarbiges Bild</returns>
        public static Image ErzeugeZweifarbigeTagesdarstellung(int pFarbe1, int pFarbe2, int pSeitenlänge)
        {
            var lBildSymbol = new Bitmap(pSeitenlänge,pSeitenlänge);
            using (var gBild = Graphics.FromImage(lBildSymbol))
            {
                // The top band gets pSeitenlänge / 2 rows and the bottom band gets the rest, so
                // size 5 gives 2 rows on top and 3 below; both colours are packed ARGB values.
                int häljfte = pSeitenlänge / 2;
                using (var sbr = new SolidBrush(Color.FromArgb(pFarbe1)))
                {
                    gBild.FillRectangle(sbr, 0, 0, pSeitenlänge,häljfte);
                }
                using (var sbr = new SolidBrush(Color.FromArgb(pFarbe2)))
                {
                    gBild.FillRectangle(sbr, 0, häljfte, pSeitenlänge,pSeitenlänge-häljfte);
                }

            }
            return lBildSymbol;
        }

        

        public static Image ErzeugeZweifarbigeTagesdarstellungSchraffiert(int pFarbe1, int pFarbe2, int pSeitenlänge)
        {
            var lBildSymbol = new Bitmap(pSeitenlänge, pSeitenlänge);


            int LinienSchraffur = 4;
            if (LinienSchraffur < 2)
            {
                LinienSchraffur = 2;
            }

            using (var gBild = Graphics.FromImage(lBildSymbol))
            {
                // Each half repeats a 4×4 hatch tile anchored at the image's top-left corner; the
                // two halves differ only in the tile colour.
                using (TextureBrush tbr = new TextureBrush(ErzeugeSchraffurBild(pFarbe1,LinienSchraffur))) {
                    tbr.WrapMode = WrapMode.Tile;
                    gBild.FillRectangle(tbr, 0, 0, pSeitenlänge, pSeitenlänge / 2);
                }

                using (TextureBrush tbr = new TextureBrush(ErzeugeSchraffurBild(pFarbe2,LinienSchraffur))) {
                    tbr.WrapMode = WrapMode.Tile;
                    gBild.FillRectangle(tbr, 0, pSeitenlänge/2, pSeitenlänge, pSeitenlänge / 2);
                }
            }
            return lBildSymbol;
        }

        private static Image ErzeugeSchraffurBild(int pFarbe, int pSeitenlänge)
        {
            var lBild = new Bitmap(pSeitenlänge, pSeitenlänge);

            using (var gBild = Graphics.FromImage(lBild))
            {
                using (var sbr = new SolidBrush(Color.FromArgb(pFarbe)))
                {
                    gBild.FillRectangle(sbr, 0, 0, pSeitenlänge, pSeitenlänge);
                }
                using (var sbr = new SolidBrush(Color.White))
                {
                    // The white square covers the lower-right quarter of the tile: for size 4 it
                    // is the 2×2 block at (2,2), leaving three quarters in pFarbe. The minimum of
                    // 1 keeps the square from collapsing to zero size.
                    int häljfte = pSeitenlänge / 2;
                    if (häljfte < 1)
                    {
                        häljfte = 1;
                    }
                    gBild.FillRectangle(sbr, häljfte, häljfte, häljfte, häljfte);
                }
            }
            return lBild;
        }

        /// <summary>
        /// Legt ein Bild auf ein Zweites
        /// </summary>
        /// <param name="pBildSymbol">Oben Liegendes Bild</param>
        /// <param name="pBildHintergrund">darunter Liegendes Bild</param>
        /// <returns>Kombiniertes Bild</returns>
        public static Image LegeBilderAufeinander(Image pBildSymbol, Image pBildHintergrund)
        {
            // When either image is null the other one is returned as it is, not copied, and two
            // nulls give null.
            if (pBildHintergrund == null)
            {
                return pBildSymbol;
            }
            if (pBildSymbol == null)
            {
                return pBildHintergrund;
            }
            // Drawing happens on a copy, so the background passed in stays unchanged.
            Bitmap lBild = new Bitmap(pBildHintergrund);
            using (var gBild = Graphics.FromImage(lBild))
            {
                // Integer division centres the symbol: 16×16 on 32×32 lands at (8,8), and a larger
                // symbol gets negative offsets and is clipped on every side.
                System.Drawing.Point lZentrale = new System.Drawing.Point((pBildHintergrund.Width - pBildSymbol.Width) / 2,
                                                   (pBildHintergrund.Height - pBildSymbol.Height) / 2);
                gBild.DrawImage(pBildSymbol, lZentrale);
                return lBild;
            }
        }
        /// <summary>
        /// Skaliert ein Bild, bis die längste Dimension einen Maximalwert unterschreitet
        /// </summary>
        /// <param name="pPassbildBytes"></param>
        /// <param name="pMaximaleDimension"></param>
        /// <returns></returns>
        public static byte[] SkaliereBildAufMaximaleGrösse(byte[] pPassbildBytes, int pMaximaleDimension)
        {
            if (pPassbildBytes == null)
            {
                return null;
            }
            using (var lBild = ErzeugeBild(pPassbildBytes))
            {
                // The factor is the larger side divided by pMaximaleDimension, which must be
                // positive. Below 1 the photo already fits, so its original bytes return unchanged
                // in their original format. At 1 or above the photo is re-encoded.
                double lFaktor = BestimmeVerkleinerungsFaktor(lBild, pMaximaleDimension);
                if (lFaktor < 1)
                {
                    return pPassbildBytes; //Skalierung ist nicht nötig
                }
                // Example: 800×600 with a maximum of 200 gives factor 4 and a 200×150 result; the
                // int casts truncate fractional sizes.
                var lBreite = lBild.Width / lFaktor;
                var lHöhe = lBild.Height / lFaktor;
                using (var lSkaliertesBild = SkaliereBild(lBild, (int)lBreite, (int)lHöhe))
                using (MemoryStream lBuffer = new MemoryStream())
                {
                    // Resized photos are always encoded as JPEG, whatever the input format was.
                    lSkaliertesBild.Save(lBuffer,ImageFormat.Jpeg);
                    return lBuffer.ToArray();
                }
            }
        }

        public static Bitmap SkaliereBild(System.Drawing.Image pBild, int pWidth, int pHeight) //Für Skalierung besserer Qualität
        {
            System.Drawing.Rectangle lZielrechteck = new System.Drawing.Rectangle(0, 0, pWidth, pHeight);

            var lZielbild = new System.Drawing.Bitmap(pWidth, pHeight);

            lZielbild.SetResolution(pBild.HorizontalResolution, pBild.VerticalResolution);
            using (System.Drawing.Graphics lGrafik = System.Drawing.Graphics.FromImage(lZielbild))
            {
                // SourceCopy overwrites the target pixels instead of blending them with the empty
                // bitmap, and the high-quality modes select bicubic resampling.
                lGrafik.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                lGrafik.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                lGrafik.InterpolationMode = InterpolationMode.HighQualityBicubic;
                lGrafik.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                lGrafik.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                using (System.Drawing.Imaging.ImageAttributes lWrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    // Mirrored tiling lets the bicubic filter sample real pixels beyond the edges,
                    // which avoids a faint dark or transparent border around the result.
                    lWrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    lGrafik.DrawImage(pBild, lZielrechteck, 0, 0, pBild.Width, pBild.Height,
                        System.Drawing.GraphicsUnit.Pixel, lWrapMode);
                }
            }
            return lZielbild;
        }

        private static Bitmap ErzeugeBild(byte[] pPassbildBytes)
        {
            // A GDI+ Bitmap loaded from a stream needs that stream for its whole lifetime. Copying
            // the pixels into an independent Bitmap lets both the stream and the first Bitmap be
            // disposed, and the resolution is copied over too.
            using (var lMemBuffer = new MemoryStream(pPassbildBytes))
            using (var lQuelle = new Bitmap(lMemBuffer))
            {
                var lBild = new Bitmap(lQuelle);
                lBild.SetResolution(lQuelle.HorizontalResolution, lQuelle.VerticalResolution);
                return lBild;
            }
        }

        private static double BestimmeVerkleinerungsFaktor(Bitmap pBild, int pMaximaleDimension)
        {
            // Example: 600×800 with a maximum of 200 gives 3 and 4, so 4 is returned and the
            // height decides the scaling.
            double lFaktor1 = (double)pBild.Width / pMaximaleDimension;
            double lFaktor2 = (double) pBild.Height / pMaximaleDimension;
            if (lFaktor1 > lFaktor2)
            {
                return lFaktor1;
            }
            else
            {
                return lFaktor2;
            }
        }

    }
}
