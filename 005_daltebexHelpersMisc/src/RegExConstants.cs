namespace daltebex.Helpers.Misc
{
    /// <summary>
    /// Different RegEx
    /// </summary>
    public static class RegExConstants
    {
        /// <summary>
        /// Empty space
        /// </summary>
        public const string SPACE = " ";

        /// <summary>
        /// Regular Expression for verifying email address is in appropriate format
        /// </summary>
        public const string REGEX_Email_Address = 
            @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
    }
}
