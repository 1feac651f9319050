namespace daltebex.Helpers.Misc
{
	/// <summary>
	/// Used for constants to define byte dimensions.
	/// </summary>
	public enum ByteDimensions : int
	{
		/// <summary>
		/// Bytes
		/// </summary>
		B = 0,

		/// <summary>
		/// Kilobytes
		/// </summary>
		kB = 10,
		/// <summary>
		/// Megabytes
		/// </summary>
		MB = 20,

		/// <summary>
		/// Gigabytes
		/// </summary>
		GB = 30,

		/// <summary>
		/// Terabytes
		/// </summary>
		TB = 40
	}

	/// <summary>
	/// None is zero, so a default CommentForm value means no comments.
	/// </summary>
	public enum CommentForm : int
	{
        /// <summary>
        /// No comments used
        /// </summary>
        None = 0,
		/// <summary>
		/// comments used in different C-like-languages
		/// </summary>
		CLanguages = 1,
        /// <summary>
        /// comments used in Clarion language
        /// </summary>
        Clarion = 2,
        /// <summary>
        /// DOS comments (ReM ampersend)
        /// </summary>
        DOS = 3,
	}

    /// <summary>
    /// Text output sink. Callers write through Out, and listeners attach to InfoOutEvent using the
    /// InfoOut signature.
    /// </summary>
    public interface IOut
    {
        event InfoOut InfoOutEvent;
        void Out(string info);
    }

    public delegate void InfoOut(string info);
}
