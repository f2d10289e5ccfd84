namespace MelraTia.Core.ContentLoader
{
}
