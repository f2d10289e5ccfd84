namespace meltania.Proxies.MyProject
{
    public class GetGoalPhotoThumbnailMobileInput
    {
        public GetGoalPhotoThumbnailMobileInput()
        {
            Input = new GetGoalPhotoThumbnailInput();
        }

        public GetGoalPhotoThumbnailInput Input { get; set; }
    }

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
