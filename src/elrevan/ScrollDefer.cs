/*
 * Holds at most one pending scroll target; a new SetScroll replaces it, and PopScroll returns and
 * clears it.
 */
namespace elrevan;

public class ScrollDefer
{
    string? _scrollTo;

    public void SetScroll(string scrollTo)
    {
        if (string.IsNullOrWhiteSpace(scrollTo))
            throw new Exception("should not be empty");
        _scrollTo = scrollTo;
    }
    /// <summary>
    /// A second pop without a new set throws.
    /// </summary>
    public string PopScroll()
    {
        if (HasScroll)
        {
            var t = _scrollTo!;
            _scrollTo = null;
            return t;
        }
        throw new Exception("doesn't have scroll");
    }
    public bool HasScroll => _scrollTo is not null;
}
