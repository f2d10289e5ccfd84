/*
 * Serializable output model for three challenge positions plus a flag saying the challenge is not
 * required. Each position is stored as written but read back one higher.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace AlriTo.Core.Data
{
    /// <summary>
    /// Model for Service - ChallengePositions
    /// </summary>
    [Serializable]
    public class ChallengePositionsData : DorroVan.OutputData
    {
        public bool NotRequired;

        private int _position1;

        /// <summary>
        /// The getter adds 1 to the stored value and the setter stores the raw value. Setting 0
        /// therefore reads back 1, an unset position reads 1, and copying Position1 into another
        /// instance's Position1 raises it by 1 each time.
        /// </summary>
        public int Position1
        {
            get { return _position1 + 1; }

            set { _position1 = value; }
        }

        private int _position2;

        public int Position2
        {
            get { return _position2 + 1; }

            set { _position2 = value; }
        }

        private int _position3;

        public int Position3
        {
            get { return _position3 + 1; }

            set { _position3 = value; }
        }
    }
}
