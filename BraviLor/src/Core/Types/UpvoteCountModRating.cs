namespace BraviLor.Core.Types;

/// <summary>
/// A rating given as a count of upvotes (favorites); more upvotes rank higher.
/// </summary>
public record UpvoteCountModRating(int Upvotes) : IComparable<UpvoteCountModRating>
{
    public int CompareTo(UpvoteCountModRating? other) => other is null ? 1 : Upvotes.CompareTo(other.Upvotes);
}
