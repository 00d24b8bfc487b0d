/*
 * Describes one gallery image: ServiceGallery uses Image for the modal and SmallImage for its
 * thumbnail.
 */
namespace Services;

public class GalleryImageData
{
    public string Image { get; set; }
    public string SmallImage { get; set; }
    public int Span { get; set; }
}
