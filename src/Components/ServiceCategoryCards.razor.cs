/*
 * Lays out one ServiceCategoryCard for each entry in Services.Data.ServiceCategories, in that
 * order. The cards sit inside a centered wrapper and a categories container.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Components;

public class ServiceCategoryCards : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "center");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "work-categories-container");
        foreach (var category in Services.Data.ServiceCategories)
        {
            builder.OpenComponent<ServiceCategoryCard>(4);
            builder.AddAttribute(5, "Image", category.Image);
            // The label also serves as the card's link; a null label becomes an empty link but is
            // still passed as the Label.
            builder.AddAttribute(6, "Link", category.Label ?? "");
            builder.AddAttribute(7, "Label", category.Label);
            builder.CloseComponent();
        }
        builder.CloseElement();
        builder.CloseElement();
    }
}
