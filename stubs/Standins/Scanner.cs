// Stand-in for the desk's document scanner (a device, not to be had here): each scan gives a blank
// white page image.
using System.Drawing;

namespace Scanner
{
    public class ScannerDevice
    {
        public Image ScanPage()
        {
            Bitmap page = new Bitmap(850, 1100);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
            }
            return page;
        }
    }
}
