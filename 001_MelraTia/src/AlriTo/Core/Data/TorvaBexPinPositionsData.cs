/*
 * Serializable output model for up to six PIN positions plus a NotRequired flag. Each position is
 * stored as written and read back one higher, the same pattern as ChallengePositionsData.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace AlriTo.Core.Data
{
    /// <summary>
    /// Model for Service - TorvaBexPinPositions
    /// </summary>
    [Serializable]
    public class TorvaBexPinPositionsData : DorroVan.OutputData
    {
        /// <summary>
        /// A boolean flag beside the positions; the positions are still readable when it is set.
        /// </summary>
        public bool NotRequired;

        private int _position1;

        /// <summary>
        /// Reading adds 1 to the stored value: setting 2 reads 3, and an unset position reads 1.
        /// Stored values must stay below int.MaxValue, since adding 1 there wraps to int.MinValue
        /// in the default unchecked context.
        /// </summary>
        public int Position1
        {
            get => _position1 + 1;
            set => _position1 = value;
        }

        private int _position2;

        public int Position2
        {
            get => _position2 + 1;
            set => _position2 = value;
        }

        private int _position3;

        public int Position3
        {
            get => _position3 + 1;
            set => _position3 = value;
        }

        private int _position4;

        public int Position4
        {
            get => _position4 + 1;
            set => _position4 = value;
        }

        private int _position5;

        public int Position5
        {
            get => _position5 + 1;
            set => _position5 = value;
        }

        private int _position6;

        public int Position6
        {
            get => _position6 + 1;
            set => _position6 = value;
        }
    }
}
