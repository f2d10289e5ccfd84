/*
 * Each key property builds a new TextKey on every read. It calls Key() with no argument, so the
 * compiler fills in the property's own name through CallerMemberName. Renaming a property
 * therefore changes the key looked up in the language file. Because each read makes a new instance
 * and TextKey does not override Equals, two reads of the same key are not equal by reference;
 * compare Key and Resource instead. MessageKeys and ControlsKeys differ only in the resource each
 * of their keys carries.
 */
using System.Runtime.CompilerServices;

namespace MelraTia.Core.Language
{
    /// <summary>
    /// A text's key, the list it is in, and what to show while the language file lacks it.
    /// </summary>
    public class TextKey
    {
        /// <summary>
        /// Both values are fixed at construction; TextKey has no setters.
        /// </summary>
        public TextKey(string key, TextResource resource)
        {
            Key = key;
            Resource = resource;
        }

        /// <summary>
        /// The lookup name, which for the static keys below is the property name exactly as
        /// written.
        /// </summary>
        public string Key { get; }
        /// <summary>
        /// Which text list the key is looked up in.
        /// </summary>
        public TextResource Resource { get; }
        /// <summary>
        /// Built on each read, e.g. "!dp_net_balance!" for dp_net_balance, so a missing text shows
        /// up plainly on screen.
        /// </summary>
        public string DefaultValue => "!" + Key + "!";
    }

    /// <summary>
    /// Keys of the MESSAGE texts; each key is its member's name.
    /// </summary>
    public static class MessageKeys
    {
        /// <summary>
        /// The property name is filled in only when Key is called without an argument; passing a
        /// string would replace it.
        /// </summary>
        static TextKey Key([CallerMemberName] string key = null) => new TextKey(key, TextResource.MESSAGE);

        /// <summary>
        /// Gives the key "dp_net_balance" in the MESSAGE list.
        /// </summary>
        public static TextKey dp_net_balance => Key();
        public static TextKey dp_net_error_invalid_amount_description => Key();
        public static TextKey dp_net_error_invalid_amount_procedure_description => Key();
        public static TextKey dp_net_error_invalid_amount_title => Key();
        public static TextKey dp_net_error_partial_equals_total_description => Key();
        public static TextKey dp_net_error_partial_equals_total_information => Key();
        public static TextKey dp_net_error_partial_equals_total_title => Key();
        public static TextKey dp_net_error_partial_liquidation_bold_cancel_description => Key();
        public static TextKey dp_net_error_partial_liquidation_bold_confirm_description => Key();
        public static TextKey dp_net_error_partial_liquidation_cancel_description => Key();
        public static TextKey dp_net_error_partial_liquidation_confirm_description => Key();
        public static TextKey dp_net_error_partial_liquidation_title => Key();
        public static TextKey dp_net_info_partial_liquidation => Key();
        public static TextKey dp_net_info_total_liquidation => Key();
        public static TextKey dp_net_infotitle => Key();
        public static TextKey dp_net_knowmore_dp_net_title => Key();
        public static TextKey dp_net_liquidation_account_label => Key();
        public static TextKey dp_net_liquidation_complete_account => Key();
        public static TextKey dp_net_liquidation_complete_amount => Key();
        public static TextKey dp_net_liquidation_complete_bottom_info => Key();
        public static TextKey dp_net_liquidation_complete_bottom_infoBold => Key();
        public static TextKey dp_net_liquidation_complete_bottom_infoOptional => Key();
        public static TextKey dp_net_liquidation_complete_constitution_date => Key();
        public static TextKey dp_net_liquidation_complete_deadline => Key();
        public static TextKey dp_net_liquidation_complete_do_account => Key();
        public static TextKey dp_net_liquidation_complete_due_date => Key();
        public static TextKey dp_net_liquidation_complete_topinfo2 => Key();
        public static TextKey dp_net_liquidation_constitution_date_label => Key();
        public static TextKey dp_net_liquidation_deadline_label => Key();
        public static TextKey dp_net_liquidation_due_date_label => Key();
        public static TextKey dp_net_liquidation_top_account_label => Key();
        public static TextKey dp_net_liquidation_top_amount_label => Key();
        public static TextKey dp_net_optional_challenge_message => Key();
        /// <summary>
        /// The key is the exact text dp_net_optional_challenge_message_TotalLiquidation, capital
        /// letters included.
        /// </summary>
        public static TextKey dp_net_optional_challenge_message_TotalLiquidation => Key();
        public static TextKey dp_net_partial_liquidation_amount_info => Key();
        public static TextKey dp_net_partial_liquidation_complete_topinfo1 => Key();
        public static TextKey dp_net_partial_liquidation_title => Key();
        public static TextKey dp_net_partial_liquidation_top_info => Key();
        public static TextKey dp_net_select_amount_info_description => Key();
        public static TextKey dp_net_select_amount_info_title => Key();
        public static TextKey dp_net_super_info_partial_liquidation => Key();
        public static TextKey dp_net_super_info_total_liquidation => Key();
        public static TextKey dp_net_super_knowmore_dp_net_title => Key();
        public static TextKey dp_net_super_partial_liquidation_complete_topinfo1 => Key();
        public static TextKey dp_net_total_liquidation_title => Key();
    }

    /// <summary>
    /// Keys of the CONTROLS texts; each key is its member's name.
    /// </summary>
    public static class ControlsKeys
    {
        /// <summary>
        /// Same scheme as MessageKeys, but with CONTROLS. A key put in the wrong class is looked up
        /// in the wrong list.
        /// </summary>
        static TextKey Key([CallerMemberName] string key = null) => new TextKey(key, TextResource.CONTROLS);

        /// <summary>
        /// Gives the key "Label_btnFechar" in the CONTROLS list.
        /// </summary>
        public static TextKey Label_btnFechar => Key();
        public static TextKey dp_net_backToBeginning => Key();
        public static TextKey dp_net_error_partial_liquidation_cancel => Key();
        public static TextKey dp_net_error_partial_liquidation_confirm => Key();
        public static TextKey dp_net_liquidation_continue => Key();
        public static TextKey dp_net_partial_liquidation_continue => Key();
    }
}
