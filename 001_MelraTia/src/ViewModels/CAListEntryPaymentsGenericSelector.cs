/*
 * A selector entry that adds no behaviour of its own and passes title, selected item and
 * placeholder straight to CAListEntryGenericSelector.
 */
using System;
using DorroVan;

namespace MelraTia.ViewModels
{
    public class CAListEntryPaymentsGenericSelector : CAListEntryGenericSelector
    {
        public CAListEntryPaymentsGenericSelector(String title, IVMSelectableItem selectedItem = null, String placeholder = null) : base(title, selectedItem, placeholder)
        {

        }
    }
}
