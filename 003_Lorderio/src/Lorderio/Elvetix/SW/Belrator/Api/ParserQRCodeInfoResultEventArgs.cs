/*
 * Event data wrapping a single Lorderio.Elvetix.SW.Belrator.Model.QRCodeData value, set by the
 * constructor and returned by the get-only P0.
 */
using Java.Interop;
using System;
using Android.Util;

namespace Lorderio.Elvetix.SW.Belrator.Api
{
    public class ParserQRCodeInfoResultEventArgs : EventArgs
    {

        private Lorderio.Elvetix.SW.Belrator.Model.QRCodeData p0;
        /// <summary>
        /// Stored as given, with no null check.
        /// </summary>
        public ParserQRCodeInfoResultEventArgs(Lorderio.Elvetix.SW.Belrator.Model.QRCodeData p0)
        {
            this.p0 = p0;
        }
        public Lorderio.Elvetix.SW.Belrator.Model.QRCodeData P0
        {
            get
            {
                return p0;
            }
        }
    }
}
