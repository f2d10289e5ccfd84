/*
 * Event data carrying two strings, stored by the constructor and read back unchanged through the
 * get-only properties P0 and P1.
 */
using Java.Interop;
using System;
using Android.Util;

namespace Lorderio.Elvetix.SW.Belrator.Api
{
    public class QRCodePaymentResultEventArgs : EventArgs
    {

        private string p0;

        private string p1;
        /// <summary>
        /// Neither argument is validated, so null or empty values reach handlers as is.
        /// </summary>
        public QRCodePaymentResultEventArgs(string p0, string p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }
        public string P0
        {
            get
            {
                return p0;
            }
        }
        public string P1
        {
            get
            {
                return p1;
            }
        }
    }
}
