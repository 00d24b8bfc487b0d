/*
 * Renders a clickable card that shows a label over an image and navigates to Link when any part of
 * it is clicked. The div's onclick callback calls GoToLink, which hands Link to NavigationManager.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Components
{
    public class ServiceCategoryCard : ComponentBase
    {
        [Parameter] public string Image { get; set; }
        [Parameter] public string? Link { get; set; }
        [Parameter] public string Label { get; set; }
        [Inject] private NavigationManager NavManager { get; set; }

        /// <summary>
        /// forceLoad false lets Blazor route within the app where the target allows it, and replace
        /// false pushes a new history entry so Back returns here. Link is nullable by type but is
        /// passed on unchecked.
        /// </summary>
        public void GoToLink()
        {
            NavManager.NavigateTo(Link, false, false);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "category-card");
            // With this as the receiver, the card re-renders after GoToLink returns.
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoToLink));

            builder.OpenComponent<MudText>(3);
            builder.AddAttribute(4, "Class", "category-card-label");
            builder.AddAttribute(5, "Typo", Typo.h4);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(label => label.AddContent(7, Label)));
            builder.CloseComponent();
            builder.AddMarkupContent(8, "\n    ");

            builder.OpenElement(9, "img");
            builder.AddAttribute(10, "class", "category-card-image");
            builder.AddAttribute(11, "src", Image);
            builder.AddAttribute(12, "style", "width:100%");
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
