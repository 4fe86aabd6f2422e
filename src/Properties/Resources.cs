using System.Drawing;

namespace ElreRex.Properties
{
    /// <summary>
    /// The program's images. The art is missing, so each one is a blank placeholder of its size.
    /// </summary>
    internal static class Resources
    {
        static Bitmap Blank(int size) => new Bitmap(size, size);

        internal static Bitmap Apply => Blank(32);
        internal static Bitmap INFo_48X48_C => Blank(48);
        internal static Bitmap Information => Blank(32);
        internal static Bitmap Log_Out_32X32 => Blank(32);
        internal static Bitmap Padlock_User_Control => Blank(32);
        internal static Bitmap apply_48X48 => Blank(48);
        internal static Bitmap cancel_48X48 => Blank(48);
        internal static Bitmap delete_32X32 => Blank(32);
        internal static Bitmap edit_32X32 => Blank(32);
        internal static Bitmap info_48X48 => Blank(48);
        internal static Bitmap print_32X32 => Blank(32);
        internal static Bitmap save_32X32 => Blank(32);
        internal static Bitmap wear_128X128 => Blank(128);
    }
}
