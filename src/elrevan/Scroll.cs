using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace elrevan;

public class Scroll
{
    readonly NavigationManager _navigationManager;
    readonly ScrollDefer _scrollDefer;
    readonly IJSRuntime _iJSRuntime;
    public Scroll(NavigationManager navigationManager, ScrollDefer scrollDefer, IJSRuntime iJSRuntime)
    {
        _navigationManager = navigationManager;
        _scrollDefer = scrollDefer;
        _iJSRuntime = iJSRuntime;
    }
    public async Task ScrollToId(string id)
    {
        // An empty base-relative path means the root page, where the target element is already
        // rendered and can be scrolled to right away.
        if (string.IsNullOrWhiteSpace(_navigationManager.ToBaseRelativePath(_navigationManager.Uri)) ) //if in the main page
            await _iJSRuntime.InvokeVoidAsync("ScrollToId", id);
        else // if we are inside of another page
        {
            // The target isn't on this page, so go to the root without forceLoad, which keeps the
            // singleton ScrollDefer alive, and leave the id for a later PopScroll.
            _navigationManager.NavigateTo("", replace: false,forceLoad: false);
            _scrollDefer.SetScroll(id);
        }
    }
    /// <summary>
    /// Unlike ScrollToId, nothing is deferred when leaving another page.
    /// </summary>
    public async Task ScrollToTop()
    {
        if (string.IsNullOrWhiteSpace(_navigationManager.ToBaseRelativePath(_navigationManager.Uri))) //if in the main page
            await _iJSRuntime.InvokeVoidAsync("ScrollToTop");
        else // if we are inside of another page
            _navigationManager.NavigateTo("", replace: false, forceLoad: false);
    }
}
