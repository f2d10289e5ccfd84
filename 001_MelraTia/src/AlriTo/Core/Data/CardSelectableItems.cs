/*
 * Two small types let a string appear in DorroVan selection lists: ResumeData shows ExtractNo and
 * ChangePaymentMethod shows Method, each through an explicit IVMSelectableItem.Description, so
 * Description is reachable only through the interface.
 */
using DorroVan;

namespace AlriTo.Core.Data
{
    public class ResumeData : DorroVan.IVMSelectableItem
    {
        public string ExtractNo { get; set; }

        string DorroVan.IVMSelectableItem.Description
        {
            get
            {
                return ExtractNo;
            }
        }
    }

    public class ChangePaymentMethod : DorroVan.IVMSelectableItem
    {
        public string Method { get; set; }

        string DorroVan.IVMSelectableItem.Description
        {
            get
            {
                return Method;
            }
        }
    }
}
