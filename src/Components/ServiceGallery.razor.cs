/*
 * Displays one service category's media as up to three grids, for shorts, videos and images, and
 * is also reachable at /testservice. An ImageModal is rendered first so that its OnInitialized
 * sets ImageModal.CurrentObject before any image click can use it. Shorts and videos become lazily
 * loaded YouTube embed iframes that differ only in their CSS classes. Images become buttons with a
 * cropped 320 by 320 thumbnail taken from SmallImage; a click passes the full-size Image to the
 * modal. Each grid is preceded by three line breaks, and a style block is appended at the end.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Services;

namespace Components;

[Route("/testservice")]
public class ServiceGallery : ComponentBase
{
    const string LineBreaks = "<br>\n<br>\n<br>\n";

    const string GalleryStyle = @"<style>
    .my-custom-class {
        backdrop-filter: blur(10px);
    }
</style>";

    [Inject]
    public IDialogService Dialog { get; set; } = default!;

    [Inject]
    public Data Data { get; set; } = default!;

    [Parameter]
    public ServiceCategoryData ServiceCategoryData { get; set; } = default!;

    void OpenModal(string image,bool isImage)
    {
        // Goes through the static instance that the ImageModal rendered at the top of this
        // component registers when it initializes.
        ImageModal.CurrentObject.ShowModal(image, isImage);

    }

    void OpenVideo(string video)
    {
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Rendered first and unconditionally, so a modal instance exists whatever the category
        // data is.
        builder.OpenComponent<ImageModal>(0);
        builder.CloseComponent();

        // Each section and its leading line breaks is skipped when its list is empty or no category
        // is given (the bare /testservice route), so either renders only the modal and style.
        if (ServiceCategoryData?.GalleryShorts.Any() == true)
        {
            builder.AddMarkupContent(1, LineBreaks);
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "short-grid-container");
            foreach (var v in ServiceCategoryData.GalleryShorts)
            {
                var src = $"https://www.youtube.com/embed/{v.Video}?modestbranding=1&rel=0";
                builder.OpenElement(4, "iframe");
                builder.AddAttribute(5, "allow", "fullscreen;");
                builder.AddAttribute(6, "class", "short-preview-container");
                builder.AddAttribute(7, "src", src);
                // Lazy loading defers each embed until it nears the viewport, which matters when a
                // category lists many videos.
                builder.AddAttribute(8, "loading", "lazy");
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        if (ServiceCategoryData?.GalleryVideos.Any() == true)
        {
            builder.AddMarkupContent(9, LineBreaks);
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "video-grid-container");
            foreach (var v in ServiceCategoryData.GalleryVideos)
            {
                // Builds the same embed URL as the shorts grid; only the container and iframe
                // classes differ.
                var src = $"https://www.youtube.com/embed/{v.Video}?modestbranding=1&rel=0";
                builder.OpenElement(12, "iframe");
                builder.AddAttribute(13, "allow", "fullscreen;");
                builder.AddAttribute(14, "class", "video-preview-container");
                builder.AddAttribute(15, "src", src);
                builder.AddAttribute(16, "loading", "lazy");
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        if (ServiceCategoryData?.GalleryImages.Any() == true)
        {
            builder.AddMarkupContent(17, LineBreaks);
            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "image-grid-container");
            foreach (var image in ServiceCategoryData.GalleryImages)
            {
                builder.OpenElement(20, "button");
                builder.AddAttribute(21, "class", "image-grid-child");
                // image is the loop variable, so each handler keeps its own item's full-size Image.
                builder.AddAttribute(22, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs e) => OpenModal(image.Image, isImage:true)));

                builder.OpenComponent<MudImage>(23);
                builder.AddAttribute(24, "ObjectFit", ObjectFit.Cover);
                // With ObjectFit Cover, each thumbnail fills the 320 by 320 box and is cropped
                // rather than distorted.
                builder.AddAttribute(25, "Height", 320);
                builder.AddAttribute(26, "Width", 320);
                builder.AddAttribute(27, "Src", image.SmallImage);
                builder.AddAttribute(28, "Elevation", 25);
                builder.AddAttribute(29, "loading", "lazy");
                builder.CloseComponent();

                builder.CloseElement();
            }
            builder.CloseElement();
        }

        // Adds the my-custom-class blur rule at the end of the component's markup.
        builder.AddMarkupContent(30, GalleryStyle);
    }
}
