/*
 * Shows a justified body text and a logo image under the screen title; SetData has to run before
 * the view appears, because each appearance rebuilds the list from Body and FooterImage.
 */
using DorroVan;

namespace MelraTia.App
{
    public class TransactionInfoViewModel : BrilaTia
    {
        public string Body { get; private set; }

        public VMUIComponentImage FooterImage { get; private set; }

        public TransactionInfoViewModel()
        {
            BackNavigationEnable = true;
        }

        public void SetData(string title, string body)
        {
            Title = title;
            Body = body;
            FooterImage = new VMUIComponentImage()
            {
                ImageName = "logo_ca_login"
            };
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            CreateDataList();
        }

        /// <summary>
        /// Starts from a new empty list, so repeated appearances don't accumulate rows.
        /// </summary>
        public override void CreateDataList()
        {
            base.CreateDataList();
            VMListEntryDetail bodyEntry = new VMListEntryDetail(Body, 10, EntryDetailType.Justified);
            DataList.List.Add(bodyEntry);
            VMListEntryImage footerImageEntry = new VMListEntryImage(FooterImage);
            DataList.List.Add(footerImageEntry);
            UpdateView();
        }
    }
}
