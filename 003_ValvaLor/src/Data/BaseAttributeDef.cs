namespace Data
{
    public static class BaseAttributeDef
    {
        /// <summary>
        /// How a table attribute value counts (AttrValueType), as GameDefines.RefixType numbers it:
        /// 0 a percentage, 1 a plain value.
        /// </summary>
        public enum PropertyType
        {
            PER = (int)GameDefines.RefixType.VT_PERCENT,
            VAL = (int)GameDefines.RefixType.VT_VALUE
        }
    }
}
