namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// Validity checks of OPC A&amp;E argument values.
    /// </summary>
    public static class AEUtilities
    {
        /// <summary>Determines whether a notification rate (milliseconds) is valid (not negative, or -1 for the default).</summary>
        public static bool IsValidNotificationRate(int notificationRate)
        {
            return notificationRate >= -1;
        }

        /// <summary>Determines whether an event category ID is valid (OPC category IDs are 32-bit unsigned).</summary>
        public static bool IsValidCategoryId(long categoryId)
        {
            return (categoryId >= 0) && (categoryId <= uint.MaxValue);
        }

        /// <summary>Determines whether an event attribute ID is valid (OPC attribute IDs are 32-bit unsigned).</summary>
        public static bool IsValidAttributeId(long attributeId)
        {
            return (attributeId >= 0) && (attributeId <= uint.MaxValue);
        }
    } // AEUtilities
}
