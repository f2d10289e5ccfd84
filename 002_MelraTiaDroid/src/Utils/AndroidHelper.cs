/*
 * Turns a byte array into an Android bitmap, returning null when the array is null or decoding
 * throws, and turns a DateTime into Java epoch milliseconds.
 */
using System;
using System.Diagnostics;

using Android.Graphics;

namespace MelraTia.Droid.Utils
{
    public class AndroidHelper
    {
        public static Bitmap GetBitmapFromContent(byte[] bytearray)
        {
            Bitmap bitmap = null;
            
            if (bytearray != null)
            {
                try
                {
                    bitmap = BitmapFactory.DecodeByteArray(bytearray, 0, bytearray.Length);
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e.StackTrace);
                }
            }

            return bitmap;
        }

        public static long JavaDateFromDateTime(DateTime minDate)
        {
            // The Java date constructor takes years since 1900 and zero-based months, so a Year of
            // 2000 becomes 100 and a Month of 1 becomes 0; the time of day is dropped and the
            // midnight is read in the device's default time zone.
            return new Java.Util.Date(minDate.Year - 1900, minDate.Month - 1, minDate.Day).Time;
        }
    }
}
