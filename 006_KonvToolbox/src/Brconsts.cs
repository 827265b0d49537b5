namespace KonvToolbox
{
    /// <summary>
    /// Value types of a property in a Delphi component stream; each value is the type code the
    /// stream carries in front of the value.
    /// </summary>
    public enum Brconsts : byte
    {
        BrTypeInteger = 4,
        BrTypeString8 = 6,
        BrTypeString8A = 7,
        BrTypeBooleanFalse = 8,
        BrTypeBooleanTrue = 9,
        BrTypeDateTime = 17,
        BrTypeString8Encoding = 20
    }
}
