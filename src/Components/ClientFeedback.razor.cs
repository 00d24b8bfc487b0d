/*
 * Renders a feedback section with two parts: a badge image in its own container, then a container
 * with one img element per card link, in list order. The image paths are fixed relative links, and
 * styling comes entirely from the two CSS class names.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Components;

public class ClientFeedback : ComponentBase
{
    readonly string _badgeImageLink = "data/imgs-and-videos/feedback/feedbacks_06.jpg";

    readonly List<string> _cardImageLinks = new List<string>()
    {
        "data/imgs-and-videos/feedback/feedbacks_10.jpg",

        "data/imgs-and-videos/feedback/feedbacks_12.jpg",
        "data/imgs-and-videos/feedback/feedbacks_14.jpg",
    };

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");

        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", "client-feedback-badge-image-container");
        builder.OpenElement(3, "img");
        builder.AddAttribute(4, "src", _badgeImageLink);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "client-feedback-cardimages-container");
        // Every img in the loop reuses sequence numbers 7 and 8; Blazor sequence numbers mark code
        // positions, not items, so this is expected for loops without keys.
        foreach (var link in _cardImageLinks)
        {
            builder.OpenElement(7, "img");
            builder.AddAttribute(8, "src", link);
            builder.CloseElement();
        }
        builder.CloseElement();

        builder.CloseElement();
    }
}
