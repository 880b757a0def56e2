namespace BRAROVO
{
    /// <summary>
    /// Declared by Form1 and never used; it has no members.
    /// </summary>
    public class IconListManager
    {
    }

    /// <summary>
    /// Constructed by Form1 and never used; it has no members.
    /// </summary>
    public class ConversionEngine
    {
    }
}
