/*
 * Describes a card with text, image, commission and eligibility. Its content is split into
 * Sections of Content entries. StartDate and EndDate are nullable, so a missing date stays null
 * rather than becoming DateTime.MinValue.
 */
using MelraTia.Core.Enum;
using System;
using System.Collections.Generic;

namespace AlriTo.Core.Data
{
    public class Card
    {
        public string Key { get; set; }
        public string AditionalName { get; set; }
        public string ImageURL { get; set; }
        public bool Orientation { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string Description { get; set; }
        public decimal CommissionValue { get; set; }
        public bool IsEligible { get; set; }
        public List<Section> Sections { get; set; }
    }
}
