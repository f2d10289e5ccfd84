/*
 * Posts a GoalId with a PhotoThumbnailSize and receives the image in a GoalPhoto string field, the
 * same field the full-photo reply uses.
 */
namespace meltania.Proxies.MyProject
{
    public class GetGoalPhotoThumbnailMobileInput : MobileInput<GetGoalPhotoThumbnailInput> { }

    public class GetGoalPhotoThumbnailInput
    {
        public string GoalId { get; set; }
        public PhotoThumbnailSize ThumbnailSize { get; set; }
    }

    public class GetGoalPhotoThumbnailOutput : MethodOutput
    {
        public string GoalPhoto { get; set; }
    }
}
