/*
 * Wraps page content in a full-height block with a centred heading and a divider line whose colour
 * class alternates with the block's position. The wrapper's Id comes from SectionData, and this is
 * the value the ContactUs menu passes when it scrolls. The caller supplies SectionData and Index,
 * and the body comes from ChildContent.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using MudBlazor.Utilities;

namespace Components
{
    public class Section : ComponentBase
    {
        [Parameter] public RenderFragment? ChildContent { get; set; }
        [Parameter] public Services.SectionData SectionData { get; set; }
        [Parameter] public int Index { get; set; }
        /// <summary>
        /// Recomputed on each render. Index 0 gives "section-stroke-line section-stroke-line-black"
        /// and Index 3 gives the white variant. A negative odd Index such as -1 yields -1 from %,
        /// which is not 0, so it also gets white.
        /// </summary>
        private string _strokeClass => new CssBuilder("section-stroke-line")
            .AddClass("section-stroke-line-black", Index % 2 == 0)
            .AddClass("section-stroke-line-white", Index % 2 != 0)
            .Build();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            // SectionData must be set before the first render because its Id and Label are read
            // here. HTML attribute names are case-insensitive, so "Id" acts as the element's id.
            builder.AddAttribute(1, "Id", SectionData.Id);
            builder.AddAttribute(2, "class", "section-wrapper min-full-screen-height");

            // Title with its divider line
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "pt-8");
            builder.OpenComponent<MudText>(5);
            builder.AddAttribute(6, "Typo", Typo.h4);
            builder.AddAttribute(7, "Align", Align.Center);
            builder.AddAttribute(8, "Class", "mb-4");
            builder.AddAttribute(9, "Style", "font-weight: 900;");
            builder.AddAttribute(10, "ChildContent", (RenderFragment)(title => title.AddContent(11, SectionData.Label)));
            builder.CloseComponent();
            builder.AddMarkupContent(12, "\n        ");
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", _strokeClass);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(15, "\n    ");

            // Section body
            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "center-child min-full-height");
            builder.OpenElement(18, "div");
            builder.AddAttribute(19, "class", "section");
            // AddContent accepts a null fragment, so a section without ChildContent renders an
            // empty inner div.
            builder.AddContent(20, ChildContent);
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
